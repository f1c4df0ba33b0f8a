/*
 * Draws one member node on the guild battle map: icon, shortened name, life gauges, death and
 * battle markers, and a buff badge. Init caches the children, clones four line sprites from the
 * map window's prefab and wires the node's button to OnGarmunBattlePlay; it must run before either
 * SetData. SetData with a member info draws a live member, while the overload taking a placement
 * record builds the member from that record. Clicks open the position editor off the battle map.
 * On the battle map they request combat info, which either opens the battle play window for an
 * enemy or fills the player's defence deck. State is shared through the windowGarmunBattleMap and
 * WorldData singletons.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleMemberInfoRender : MonoBehaviour
{
    NoblessButton m_btnTarget;

    // base object
    Transform m_transform;

    Transform m_trDie;

    // 전투중인지 체크
    Transform m_trBattle;
    
    // 이름
    UILabel m_lbName;

    /// <summary>
    /// The battle marker is shown only for a living member whose isBattleFlag is set.
    /// </summary>
    UISprite m_spBattle;

    // 아이콘(직업)
    UISprite m_spIcon;

    // 버프
    UISprite m_spBuff;

    // 전투 주사위 체력
    List<UISprite> m_spGages;

    /// <summary>
    /// This is the member the node currently stands for; OnGarmunBattlePlay and the combat info
    /// request read its uid, AreaPosition and HP from here.
    /// </summary>
    GarmunBattleMemberInfo curBattleMember;

    /// <summary>
    /// These are pooled line sprites created in Init; a defeated member uses one per linked battle
    /// position.
    /// </summary>
    GameObject[] m_lines= new GameObject[4];
    /// <summary>
    /// This starts true and is assigned only by SetData(GarmunBattleMemberInfo, bool); the position
    /// overload reuses whatever value it last held.
    /// </summary>
    private bool m_isEnemyData = true;

    public void Init()
    {
        m_transform = transform;

        // Init expects the children Die, sp_nameBox/lb_name, sp_Battle, sp_icon, RemainLife/1..N
        // and sp_buff; if any one is missing, calling GetComponent on the null result throws.
        m_trDie = m_transform.Find("Die").transform;

        m_lbName = m_transform.Find("sp_nameBox/lb_name").GetComponent<UILabel>();
        m_spBattle = m_transform.Find("sp_Battle").GetComponent<UISprite>();
        m_spIcon = m_transform.Find("sp_icon").GetComponent<UISprite>();

        m_spGages = new List<UISprite>();
        // Gauge children are named from 1, so index i holds RemainLife/(i+1), and SetRemainLife
        // relies on this order.
        for (int i = 0; i < NobDefine.Constant.MAX_GARMUNBATTLE_LIFE; i++)
        {
            UISprite tempSprite = m_transform.Find("RemainLife/" + (i + 1)).GetComponent<UISprite>();
            m_spGages.Add(tempSprite);
        }

        for (int i = 0; i < m_lines.Length; i++)
        {
            // Lines are cloned from the map window's prefab, so windowGarmunBattleMap.instance
            // must exist before Init; they start hidden.
            m_lines[i] = Instantiate(windowGarmunBattleMap.instance.m_linePrefab);
            m_lines[i].SetActive(false);
        }

        m_spBuff = m_transform.Find("sp_buff").GetComponent<UISprite>();

        m_btnTarget = m_transform.GetComponent<NoblessButton>();
        m_btnTarget.IsScaleChange = false;
        // The click handler is named by a string, so renaming OnGarmunBattlePlay must keep this
        // argument in step.
        m_btnTarget.setMethod(gameObject, "OnGarmunBattlePlay", string.Empty, string.Empty);
    }

    public void SetData(GarmunBattleMemberInfo data, bool isEnemyData)
    {
        // A null member shows the empty placeholder with full gauges and then hides the whole
        // node.
        if (data == null)
        {
            m_spIcon.spriteName = "Default_Image";
            m_lbName.text = LanguageManager.GetText("UiText_507");
            m_trDie.gameObject.SetActive(false);
            SetRemainLife(NobDefine.Constant.MAX_GARMUNBATTLE_LIFE);
            transform.gameObject.SetActive(false);
            return;
        }

        curBattleMember = data;
        m_isEnemyData = isEnemyData;

        // Lines left over from a previous member are hidden before this one is drawn.
        for (int i = 0; i < m_lines.Length; i++)
        {
            m_lines[i].gameObject.SetActive(false);
        }

        NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(curBattleMember.leaderInfo.item_id);
        // If the table has no entry for the leader's item_id, the node is greyed and labelled with
        // UiText_386 filled with the area position.
        if (charData == null)
        {
            transform.GetComponent<UISprite>().color = Color.gray;
            m_spIcon.color = Color.black;

            m_spIcon.spriteName = "Default_Image";
            m_lbName.text = string.Format(LanguageManager.GetText("UiText_386"), curBattleMember.AreaPosition);
        }
        else
        {
			// Names longer than four characters are cut, so ABCDEF shows as ABCD...; shorter names
			// are shown whole.
			if(curBattleMember.name.Length > 4)
			{
				m_lbName.text = curBattleMember.name.Substring(0, 4) + "...";
			}
			else
			{
				m_lbName.text = curBattleMember.name;
			}
            
            m_spIcon.color = Color.white;
            m_spIcon.spriteName = charData.basePath;
        }

        m_trDie.gameObject.SetActive(false);
        m_spBattle.gameObject.SetActive(false);

	    // HP of exactly 0 means defeated. For that case the format table for this area flags with
	    // 1 the positions this node links to.
	    if (curBattleMember.userHP == 0)
        {
            NobTableData.GuildWarFormatTableData formatTableData = Singleton<WorldData>.Instance.m_tableLoader.GetGuildWarFormatTableData(curBattleMember.AreaPosition);
            int index = 0;
            // For each flagged position i, member i is taken from the enemy or player guild list
            // according to m_isEnemyData. It is written into that node and marked able to fight,
            // and a line is drawn from this node to it.
            for (int i = 0; i < formatTableData.BattlePosition.Length; i++)
            {
               if (formatTableData.BattlePosition[i] == 1)
               {
                    Vector3 pos = m_transform.localPosition;
                    Vector3 pos2 = windowGarmunBattleMap.instance.BattleMemberList[i].transform.localPosition;
                    if (m_isEnemyData)
                    {
                        windowGarmunBattleMap.instance.BattleMemberList[i].curBattleMember = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember[i];
                    }
                    else
                    {
                        windowGarmunBattleMap.instance.BattleMemberList[i].curBattleMember = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember[i];
                    }
                    windowGarmunBattleMap.instance.BattleMemberList[i].curBattleMember.isBattleAbleFlag = true;
                    // Each line is reparented under the map's rotation object and placed at
                    // Util.GetBarycentricPos of the two local positions. It is turned by
                    // Util.GetAngle and stretched to their distance, so nodes 120 apart give a
                    // sprite height of 120.
                    m_lines[index].transform.parent = windowGarmunBattleMap.instance.m_objRotation.transform;
                    m_lines[index].transform.localPosition = Util.GetBarycentricPos(pos, pos2);
                    m_lines[index].transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, Util.GetAngle(pos, pos2)));
                    m_lines[index].transform.localScale = Vector3.one;
                    m_lines[index].GetComponent<UISprite>().height = (int)Vector3.Distance(pos, pos2);
                    m_lines[index].SetActive(true);
                    // index counts drawn lines, separately from i, which counts table positions.
                    index++;
                }
            }
            m_trDie.gameObject.SetActive(true);
            SetRemainLife(0);
        }
		else if(curBattleMember.isBattleFlag)
        {
            // A living member in battle shows the battle marker as well as its remaining life.
            m_spBattle.gameObject.SetActive(true);
            SetRemainLife(curBattleMember.userHP);
        }
        else
        {
            SetRemainLife(curBattleMember.userHP);
        }

        // The badge is hidden first and then set by every matching entry, so when several buffs
        // share this area the last one in the list wins.
        m_spBuff.gameObject.SetActive(false);
        List<NobTableData.GuildWarBuffData> buffDataList = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;
        for (int i = 0; i < buffDataList.Count; i++)
        {
            if (buffDataList[i].team == TEAM_TYPE.MYTEAM && buffDataList[i].area == curBattleMember.AreaPosition) 
            {
                // A MYTEAM buff is red at x 80 when this node is on the player's side and cyan at
                // x -80 on the enemy side; ENEMY buffs use the mirror image.
                m_spBuff.color = (m_isEnemyData == false) ? Color.red : new Color(0f, 1f, 0.955f);
                m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_" + buffDataList[i].tableIndex;
                m_spBuff.transform.localPosition = (m_isEnemyData == false) ? new Vector3(80f, 6f, 0f) : new Vector3(-80f, 6f, 0f);
                m_spBuff.gameObject.SetActive(true);
            }
            else if (buffDataList[i].team == TEAM_TYPE.ENEMY && buffDataList[i].area == curBattleMember.AreaPosition)
            {
                m_spBuff.color = (m_isEnemyData == false) ? new Color(0f, 1f, 0.955f) : Color.red;
                // ENEMY buff icons are chosen by an exact match on the first dataGroup value: 0.3,
                // 0.2, 0.15 and 0.1 each map to a fixed sprite, and any other value keeps the icon
                // that was set before.
                if (buffDataList[i].dataGroup[0].value == 0.3f)
                {
                    m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2001";
                }
                else if (buffDataList[i].dataGroup[0].value == 0.2f)
                {
                    m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2002";
                }
                else if (buffDataList[i].dataGroup[0].value == 0.15f)
                {
                    m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2004";
                }
                else if (buffDataList[i].dataGroup[0].value == 0.1f)
                {
                    m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2007";
                }
                m_spBuff.transform.localPosition = (m_isEnemyData == false) ? new Vector3(-80f, 6f, 0f) : new Vector3(80f, 6f, 0f);
                m_spBuff.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Fills the node from a placement record instead of a live member; the buff badge is drawn
    /// first, using the m_isEnemyData left by the other overload.
    /// </summary>
    public void SetData(GarmunBattlePositionData data, int areaPos)
    {
        m_spBuff.gameObject.SetActive(false);
        List<NobTableData.GuildWarBuffData> buffDataList = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;
        for (int i = 0; i < buffDataList.Count; i++)
        {
            if (buffDataList[i].team == TEAM_TYPE.MYTEAM && buffDataList[i].area == areaPos)
            {
                m_spBuff.color = (m_isEnemyData == false) ? Color.red : new Color(0f, 1f, 0.955f);
                m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_" + buffDataList[i].tableIndex;
                m_spBuff.transform.localPosition = (m_isEnemyData == false) ? new Vector3(80f, 6f, 0f) : new Vector3(-80f, 6f, 0f);
                m_spBuff.gameObject.SetActive(true);
            }
            else if (buffDataList[i].team == TEAM_TYPE.ENEMY && buffDataList[i].area == areaPos)
            {
                m_spBuff.color = (m_isEnemyData == false) ? new Color(0f, 1f, 0.955f) : Color.red;

                if (buffDataList[i].dataGroup[0].value == 0.3f)
                {
                    m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2001";
                }
                else if (buffDataList[i].dataGroup[0].value == 0.2f)
                {
                    m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2002";
                }
                else if (buffDataList[i].dataGroup[0].value == 0.15f)
                {
                    m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2004";
                }
                else if (buffDataList[i].dataGroup[0].value == 0.1f)
                {
                    m_spBuff.transform.Find("sp_icon").GetComponent<UISprite>().spriteName = "Buff_2007";
                }
                m_spBuff.transform.localPosition = (m_isEnemyData == false) ? new Vector3(-80f, 6f, 0f) : new Vector3(80f, 6f, 0f);
                m_spBuff.gameObject.SetActive(true);
            }
        }

        if (data == null)
        {
            curBattleMember = new GarmunBattleMemberInfo();
            // With no record, a blank member keeps areaPos, so a click can still send this
            // position to the editor.
            curBattleMember.AreaPosition = areaPos;
            transform.GetComponent<UISprite>().color = Color.gray;
            m_spIcon.color = Color.black;

            m_spIcon.spriteName = "Default_Image";
            m_lbName.text = LanguageManager.GetText("UiText_507");
            m_trDie.gameObject.SetActive(false);

            m_trDie.gameObject.SetActive(false);
            m_spBattle.gameObject.SetActive(false);
            SetRemainLife(NobDefine.Constant.MAX_GARMUNBATTLE_LIFE);
        }
        else
        {
            // Only uid, name, leader, battle flag and position are copied. SetRemainLife is not
            // called on this path, so the gauges keep their previous state.
            curBattleMember = new GarmunBattleMemberInfo();
            curBattleMember.uid = data.user_id;
            curBattleMember.name = data.member_name;
            curBattleMember.leaderInfo = data.member_leaderInfo;
            curBattleMember.isBattleFlag = false;
            curBattleMember.AreaPosition = data.member_position;

            for (int i = 0; i < m_lines.Length; i++)
            {
                m_lines[i].gameObject.SetActive(false);
            }

            NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(curBattleMember.leaderInfo.item_id);
            if (charData == null)
            {
                transform.GetComponent<UISprite>().color = Color.gray;
                m_spIcon.color = Color.black;

                m_spIcon.spriteName = "Default_Image";
                m_lbName.text = string.Format(LanguageManager.GetText("UiText_386"), curBattleMember.AreaPosition);
            }
            else
            {
				if(curBattleMember.name.Length > 4)
				{
					m_lbName.text = curBattleMember.name.Substring(0, 4) + "...";
				}
				else
				{
					m_lbName.text = curBattleMember.name;
				}
                
                m_spIcon.color = Color.white;
                m_spIcon.spriteName = charData.basePath;
            }
            m_trDie.gameObject.SetActive(false);
            m_spBattle.gameObject.SetActive(false);
        }
    }

    void OnGarmunBattlePlay()
    {
        if (!EventLobbyGarmun.instance.m_garmunBattleUI.m_battleInfo.isBattleMap)
        {
            // Off the battle map, a click on any member whose uid differs from
            // GetGarmunMasterData().dbIndex opens the position editor with that member's placement
            // and area.
            if (curBattleMember.uid != Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMasterData().dbIndex)
            {
                windowGarmunBattleMap.instance.m_garmunBattlePosition.SetData(Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunBattlePositionData(curBattleMember.uid), curBattleMember.AreaPosition);
            }
        }
        else
        {
            // On the battle map, a click on the player's own side requests combat info when the
            // member has a nonzero uid, and then stops.
            if (!m_isEnemyData)
            {
                if (curBattleMember.uid != 0)
                {
                    SendGarmunBattleMemberCombatInfo();
                }
                return;
            }
            if (curBattleMember == null) return;

            // isBattleAbleState is false for a member with no HP, or one not yet marked able by a
            // defeated neighbour, and true otherwise.
            if (curBattleMember.userHP <= 0 || !curBattleMember.isBattleAbleFlag)
            {
                windowGarmunBattleMap.instance.isBattleAbleState = false;
            }
            else
            {
                windowGarmunBattleMap.instance.isBattleAbleState = true;
            }
            // A uid of 0 builds combat info locally from curBattleMember and opens the play window
            // without a request.
            if (curBattleMember.uid == 0)
            {
                Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo = new GarmunBattleMemberComBatInfo(curBattleMember);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattlePlay);
            }
            else
            {
                SendGarmunBattleMemberCombatInfo();
            }
        }
    }

    void SendGarmunBattleMemberCombatInfo()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO;
        req.guild_battle_member_combat_info = new noblesse.Packet.GuildBattleMemberCombatInfo.Req();
        req.guild_battle_member_combat_info.target_uid = curBattleMember.uid;
        // The same handler is passed for both callbacks and sorts the outcomes by res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveGarmunBattleMemberCombatInfo, ReceiveGarmunBattleMemberCombatInfo, false);
    }

    void ReceiveGarmunBattleMemberCombatInfo(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // On success, enemy data is stored in the enemy guild data, applied through
            // SetPlayerGarmunBattleData, and the play window is opened; for the player's side the
            // ack fills the defence deck view instead.
            if (m_isEnemyData)
            {
                Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo = new GarmunBattleMemberComBatInfo(res.guild_battle_member_combat_info, curBattleMember);
                Singleton<WorldData>.Instance.m_enemyData.SetPlayerGarmunBattleData(Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo, false);
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattlePlay);
            }
            else
            {
                noblesse.Packet.GuildBattleMemberCombatInfo.Ack ack = res.guild_battle_member_combat_info;
                windowGarmunBattleMap.instance.m_objOurDefenceDeck.SetData(ack, curBattleMember);
            }
        }
        else if (res.result == noblesse.Result.tag.GUILD_CONTENTS_TIME_ERROR)
        {
            // A contents time error shows UiText_387 as a toast, and any other result goes to the
            // network error handler.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_387"));
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    void SetRemainLife(int remainLife)
    {
        // All gauges are hidden and then the first remainLife are turned on, so remainLife 2
        // lights gauges 0 and 1; remainLife must not exceed the gauge count.
        for (int i = 0; i < m_spGages.Count; i++)
        {
            m_spGages[i].gameObject.SetActive(false);
        }

        int tempLife = remainLife;

        for (int i = 0; i < tempLife; i++)
        {
            m_spGages[i].gameObject.SetActive(true);
        }
    }

}
