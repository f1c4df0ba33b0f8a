/*
 * Builds and refreshes the deck panel. Init clones one slot prefab per deck position under
 * deckPanel, sends each slot's clicks to EventLobbyCharacter, caches the team-status labels, and
 * then calls SetData. SetData reads the current deck from the shared WorldData player data, fills
 * or empties each slot, totals attack, defence and health over the filled slots, and shows the
 * leader skill. If the deck has no leader, it picks one and sends a TEAM_SETTING request; the
 * reply, OnDeckLeader, stores the leader and calls SetData again.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using NetWork;

public class SetDeckInfo : MonoBehaviour 
{
    Transform m_transform;
    UILabel m_leaderLabel;

    Transform m_teamStatusPanel;
    UILabel m_healthpointLabel;
    UILabel m_attackLabel;
    UILabel m_defenceLabel;

    /// <summary>
    /// Slot components and "+" markers share the indices 0 to MY_DECK_COUNT-1, and index i maps to
    /// DECK_POS i+1.
    /// </summary>
    List<SlotData> list_deckSlot = new List<SlotData>();
    List<GameObject> list_plus = new List<GameObject>();

	public void Init()
	{
        m_transform = this.transform;

        
        // Each clone copies the local position and scale of the matching default_i placeholder and
        // is named slot_deck<i>. The second loop finds the clones by that exact name, so the two
        // names must agree.
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
        {
            UnityEngine.Object prefab = ResourcesLoader.Load("UI/Common/Slot");
            GameObject m_clone = UnityEngine.Object.Instantiate(prefab) as GameObject;
            m_clone.AddComponent<SetDeckPosition>().m_deckPosition = (NobDefine.DECK_POS)(i + 1);
            m_clone.transform.parent = m_transform.Find("deckPanel").transform;
            m_clone.name = Util.CombineString("slot_deck", i.ToString());
            m_clone.transform.localPosition = m_transform.Find("deckPanel/default_" + i).transform.localPosition;
            m_clone.transform.localScale = m_transform.Find("deckPanel/default_" + i).transform.localScale; 
        }
        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
        {
            string namebuilder = Util.CombineString("deckPanel/slot_deck" , i.ToString());
            SlotData data = m_transform.Find(namebuilder).GetComponent<SlotData>();
            // Every slot reports clicks to OnClickCharSlot on EventLobbyCharacter.Instance, so
            // that instance must exist before Init runs.
            data.Init(true, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot", false);

            list_deckSlot.Add(data);

            GameObject plus = m_transform.Find("deckPanel/default_" + i + "/plus").gameObject;
            list_plus.Add(plus);
        }
        m_leaderLabel = m_transform.Find("deckPanel/BG_Leader/Text").GetComponent<UILabel>();
        m_teamStatusPanel = m_transform.Find("TeamStatus");
        m_healthpointLabel = m_teamStatusPanel.Find("Vital/value").GetComponent<UILabel>();
        m_attackLabel = m_teamStatusPanel.Find("Attack/value").GetComponent<UILabel>();
        m_defenceLabel = m_teamStatusPanel.Find("Defense/value").GetComponent<UILabel>();

        SetData();
        
	}
    

    public void SetData()
    {
        PlayerData WorldPlayerData = Singleton<WorldData>.Instance.m_playerData;
        NobDefine.DECK_NUM curDeckNum = WorldPlayerData.CurDeckNum();
        DeckInfo deckInfo = WorldPlayerData.GetCurDeck();

        // Reset to the default leader text on each refresh; it is replaced only when the leader's
        // character is found in a slot.
        if (m_leaderLabel != null)
            m_leaderLabel.text = LanguageManager.GetText("UiText_489");

        float m_totalHp=0;
        float m_totalAttack=0;
        float m_totalDefence = 0;

        // A leader value of 0 means none is set. The first non-empty entry of CharacterList, in
        // the dictionary's enumeration order, becomes the leader locally and is sent to the server
        // at once.
        if (deckInfo.DeckLeader.Equals(0))
        {
            foreach (KeyValuePair<NobDefine.DECK_POS, int> pair in deckInfo.CharacterList)
            {
                if (!pair.Value.Equals(0))
                {
                    deckInfo.DeckLeader = pair.Value;
                    StartDeckLeader(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, curDeckNum, pair.Key);
                    break;
                }
            }
        }

        for (int i = 0; i < NobDefine.Constant.MY_DECK_COUNT; i++)
        {
            // Position i+1 is read for slot i; 0 means the position is empty.
            int dataIndex = WorldPlayerData.GetDeckCharacter(curDeckNum, (NobDefine.DECK_POS)(i + 1));
            if ( dataIndex != 0)
            {
                CharData data = WorldPlayerData.GetCharByDataIndex(dataIndex);

                Dictionary<NobDefine.CHAR_STAT_TYPE, float> BaseStatDic = data.GetBaseStat(false);
                Dictionary<NobDefine.CHAR_STAT_TYPE, float> AddStatDic = data.GetAddStat(BaseStatDic);

                if (data.tableData != null)
                {
                    NGUITools.SetActive(list_plus[i].gameObject , false);
                    NGUITools.SetActive(list_deckSlot[i].gameObject , true);
                    list_deckSlot[i].SetCharData(data, (deckInfo.DeckLeader.Equals(dataIndex)) , false , false , false);
                    NGUITools.SetActive(list_deckSlot[i].GetCharSlotLockIcon(), false);
                    // Base and bonus are rounded separately before summing. For example, a base of
                    // 100.4 and a bonus of 20.4 add 100 + 20 = 120, whereas rounding their sum of
                    // 120.8 would give 121.
                    m_totalAttack += Mathf.Round( BaseStatDic[NobDefine.CHAR_STAT_TYPE.Attack] ) + Mathf.Round( AddStatDic[NobDefine.CHAR_STAT_TYPE.Attack] );
                    m_totalDefence += Mathf.Round( BaseStatDic[NobDefine.CHAR_STAT_TYPE.Defence] ) + Mathf.Round( AddStatDic[NobDefine.CHAR_STAT_TYPE.Defence] );
                    m_totalHp += Mathf.Round( BaseStatDic[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round( AddStatDic[NobDefine.CHAR_STAT_TYPE.HealthPoint]);

                    if (deckInfo.DeckLeader.Equals(dataIndex))
                    {
                        // A leader without a Leader skill shows the fallback text instead of a
                        // skill description.
                        if (!data.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader))
                        {
                            m_leaderLabel.text = LanguageManager.GetText("UiText_340");
                        }
                        else
                        {
                            m_leaderLabel.text = data.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
                        }
                    }
                }
            }
            else
            {
                // An empty position clears its slot and shows the "+" marker; the slot object
                // itself is not deactivated here.
                list_deckSlot[i].SetCharData(null, false ,false, false , false);
                NGUITools.SetActive(list_plus[i].gameObject, true);
            }
        }

        m_attackLabel.text = Util.NumToCommaStr(m_totalAttack);
        m_defenceLabel.text = Util.NumToCommaStr(m_totalDefence);
        m_healthpointLabel.text = Util.NumToCommaStr(m_totalHp);
    }

    /// <summary>
    /// Returns the first slot whose character has the given dbIndex, or null when no slot matches
    /// or every slot is empty.
    /// </summary>
    public SlotData GetPartySlotPos(int dataIndex)
    {
        for (int i = 0; i < list_deckSlot.Count; i++)
        {
            if (list_deckSlot[i].GetCharData() != null && list_deckSlot[i].GetCharData().dbIndex.Equals(dataIndex))
            {
                return list_deckSlot[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Hides the leader marker on all slots, empty ones included, so GetCharLeaderImage must return
    /// an object for each slot.
    /// </summary>
    public void RemoveLeaderImage()
    {
        for (int i = 0; i < list_deckSlot.Count; i++)
        {
            list_deckSlot[i].GetCharLeaderImage().SetActive(false);
        }
    }

    /// <summary>
    /// 덱에 리더 설정
    /// </summary>
    public void StartDeckLeader(Define.TeamSettingType type, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum)
    {
        Req req = new Req();
        req.protocol = Protocol.name.TEAM_SETTING;
        req.team_setting = new Packet.TeamSetting.Req();
        req.team_setting.type = type;
        req.team_setting.team_idx = (int)deckNum;
        req.team_setting.target_slot = (int)posNum;

        Singleton<NetworkManager>.Instance.Send(req, OnDeckLeader);
    }

    /// <summary>
    /// Handles the reply to StartDeckLeader. It stores the leader from the echoed target_slot and
    /// refreshes the derived leader info. It updates the top-menu profile only for team index 1,
    /// re-enables Escape, and then redraws the panel.
    /// </summary>
    public void OnDeckLeader(Ack res)
    {
        NobDefine.DECK_POS deckPos = (NobDefine.DECK_POS)res.team_setting.target_slot;
        Singleton<WorldData>.Instance.m_playerData.SetCurDeckLeader(deckPos);
        Singleton<WorldData>.Instance.m_playerData.ResetLeaderInfo();
		if( res.team_setting.team_idx == 1 )
		{
	        LobbyUIManager.Instance.topMenu.SetProfileData();
		}
        LobbyUIManager.Instance.b_ableEscape = true;

        SetData();
    }
}
