/*
 * Shows one tier of the lobby player skill tree: up to three skill slots, the connector lines to
 * the next tier, and the learn and swap flows started by tapping a slot. Init builds the slots and
 * finds the line sprites, and setData fills them from table rows each time the tier is drawn. A
 * tap goes through onclickPlayerSkillSlot, which stores the chosen skill in m_playerSkillData and,
 * for a swap, the owned skill to replace in m_skillChangeIndex. Popup confirm buttons then call
 * StartChangePlayerSkill, StartPlayerSkill or AddPlayerSkillPVE by name, so the tap must come
 * before any of them. PVE changes are applied locally, while PVP changes and all paid learning
 * wait for a server ack before the local skill dictionaries change and the window redraws.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Base;
using NobTableData;
using noblesse;

public class PlayerSkillInfoData : MonoBehaviour
{
    /// <summary>
    /// Cached in Init; Init must run before setData or any click handler, since all of them go
    /// through this transform or the lists built there.
    /// </summary>
    private Transform m_transform;

    /// <summary>
    /// Three slots created in Init, stacked at local y = 60 - 90 * j, so index 0 sits at 60, index
    /// 1 at -30 and index 2 at -120.
    /// </summary>
    private List<SlotData> m_playerSkillSlotList;
    /// <summary>
    /// Connector sprites found by the child names playerSkill_Line0 to playerSkill_Line2, so index
    /// j lines up with slot j.
    /// </summary>
    private List<UISprite> m_playerSkillLineList;
    private UILabel m_lbLearnLevel;
    private UISlider m_slider;
    private UISprite m_foreground;

    /// <summary>
    /// Looked up from LobbyUIManager on every access rather than cached; the cast expects the
    /// PlayerSkill window to be a WindowPlayerSkill.
    /// </summary>
    private WindowPlayerSkill m_windowPlayerSkill { get { return (WindowPlayerSkill)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.PlayerSkill); } }

    /// <summary>
    /// Skill picked by the last slot tap, read later by the popup callbacks and the server ack
    /// handlers.
    /// </summary>
    private PlayerSkillInfo m_playerSkillData;

    public PlayerSkillInfo PlayerSkillData { get { return m_playerSkillData; } }

    /// <summary>
    /// Table index of the owned skill that a swap will remove, set only when a ChangeSkill match
    /// opens the change popup.
    /// </summary>
    private int m_skillChangeIndex;

    public void Init()
    {
        m_transform = transform;

        m_playerSkillSlotList = new List<SlotData>();
        m_playerSkillLineList = new List<UISprite>();

        for (int j = 0; j < 3; j++)
        {
            GameObject tmpSlot = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;

            tmpSlot.transform.parent = m_transform;
            tmpSlot.transform.localPosition = new Vector3(0, 60 - 90 * j, 0);
            tmpSlot.transform.localScale = Vector3.one * 0.7f;

            // Names onclickPlayerSkillSlot on this component's object as the slot's tap handler,
            // so renaming that method breaks slot taps.
            tmpSlot.GetComponent<SlotData>().Init(true, this.gameObject, "onclickPlayerSkillSlot", false);
            tmpSlot.AddComponent<UIDragScrollView>();

            NoblessButton tmpButton = tmpSlot.GetComponent<NoblessButton>();
            // A press held for pressEventTime (0.5 s) is routed by name to skillslotClick at the
            // bottom of this class.
            tmpButton.pressFunctionName = "skillslotClick";
            tmpButton.pressEventTime = 0.5f;

            m_playerSkillSlotList.Add(tmpSlot.GetComponent<SlotData>());

            // A missing child with this name leaves Find returning null, and GetComponent then
            // throws, so the prefab must have all three line objects.
            m_playerSkillLineList.Add(m_transform.Find("playerSkill_Line" + j).GetComponent<UISprite>());
        }


        m_lbLearnLevel = m_transform.Find("Level").GetComponent<UILabel>();

        // The row stays hidden until setData has filled it.
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    /// <summary>
    /// Redraws the tier from its table rows. Slots and lines are reset first so nothing from an
    /// earlier tier stays visible; callers must pass at least one row, because the label and the
    /// next-tier lookup read the last row.
    /// </summary>
    public void setData(List<PlayerSkillTableData> data, bool isPlayerSkill_PVP)
    {
        for (int i = 0; i < m_playerSkillSlotList.Count; i++)
            m_playerSkillSlotList[i].Reset();
        for (int i = 0; i < m_playerSkillLineList.Count; i++)
            m_playerSkillLineList[i].gameObject.SetActive(false);

        // More than three rows cannot fit the three slots, so the row is left reset and is not
        // shown again.
        if (data.Count > 3)
            return;

        Dictionary<int, SkillData> playerSkillData = new Dictionary<int, SkillData>();
        if (isPlayerSkill_PVP)
        {
            playerSkillData = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetList();
        }
        else
        {
            playerSkillData = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.GetList();
        }

        // The tier's level label comes from the last row's NeedLevel.
        m_lbLearnLevel.text = Util.CombineString("Lv.", data[data.Count - 1].NeedLevel.ToString());
        #region skill_line
        // The next tier is found as the row right after this tier's last table index. A null
        // result means no tier follows, which leaves nextSkillArray null and nextSkillCount 0.
        NobTableData.PlayerSkillTableData nextSkillTable = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(data[data.Count - 1].tableIndex + 1);
        // Number of table skills sharing this tier's type and NeedLevel, which picks the line
        // layout below.
        int CurrSkillCount = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillCount(data[data.Count - 1].Type, data[data.Count - 1].NeedLevel).Count;
        List<NobTableData.PlayerSkillTableData> nextSkillArray = nextSkillTable == null ? null : Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillCount(nextSkillTable.Type, nextSkillTable.NeedLevel);
        int nextSkillCount = nextSkillTable == null ? 0 : nextSkillArray.Count;
        // Position within the next tier of an owned skill, or -1 if none is owned. The loop
        // overwrites it, so with several owned skills the last position wins: owning next-tier
        // positions 0 and 2 gives 2.
        int nextcheckCount = -1;


        if (nextSkillArray != null)
        {
            for (int k = 0; k < nextSkillArray.Count; k++)
            {
                if (playerSkillData.ContainsKey(nextSkillArray[k].tableIndex))
                    nextcheckCount = k;
            }
        }
        
        // Only a 1-to-1 tier, a 1-to-3 fan and a 3-to-1 merge draw lines. Any other pairing, or no
        // next tier, leaves every line hidden from the reset.
        if (CurrSkillCount == 1)
        {
            if (nextSkillCount == 1)
            {
                for(int j = 0; j < data.Count; j++)
                {
                    if (nextcheckCount == -1)
                    {
                        m_playerSkillLineList[1].color = new Color(0.313f, 0.313f, 0.313f);
                        m_playerSkillLineList[1].depth = 5;
                    }
                    else
                    {
                        m_playerSkillLineList[1].color = playerSkillData.ContainsKey(data[j].tableIndex) ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
                        m_playerSkillLineList[1].depth = playerSkillData.ContainsKey(data[j].tableIndex) ? 6 : 5;
                    }
                }
                m_playerSkillLineList[1].spriteName = "playerSkill_Line02";
                m_playerSkillLineList[1].gameObject.SetActive(true);
            }
            else if (nextSkillCount == 3)
            {
                m_playerSkillLineList[0].spriteName = "playerSkill_Line01";
                // In the fan, line k is highlighted only when the owned next-tier skill is at
                // position k. For example, nextcheckCount 2 lights only the flipped right-hand
                // line.
                m_playerSkillLineList[0].color = nextcheckCount == 0 ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
                m_playerSkillLineList[0].depth = nextcheckCount == 0 ? 6 : 5;
                m_playerSkillLineList[0].flip = UIBasicSprite.Flip.Nothing;
                m_playerSkillLineList[0].gameObject.SetActive(true);

                m_playerSkillLineList[1].spriteName = "playerSkill_Line02";
                m_playerSkillLineList[1].color = nextcheckCount == 1 ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
                m_playerSkillLineList[1].depth = nextcheckCount == 1 ? 6 : 5;
                m_playerSkillLineList[1].flip = UIBasicSprite.Flip.Nothing;
                m_playerSkillLineList[1].gameObject.SetActive(true);

                m_playerSkillLineList[2].spriteName = "playerSkill_Line01";
                m_playerSkillLineList[2].color = nextcheckCount == 2 ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
                m_playerSkillLineList[2].depth = nextcheckCount == 2 ? 6 : 5;
                m_playerSkillLineList[2].flip = UIBasicSprite.Flip.Horizontally;
                m_playerSkillLineList[2].gameObject.SetActive(true);
            }
        }
        else if(CurrSkillCount == 3)
        {
            // Line j takes its colour from whether this tier's skill j is owned, given that some
            // next-tier skill is owned. Colours are set even when nextSkillCount is not 1, but the
            // lines then stay hidden.
            for (int j = 0; j < data.Count; j++)
            {
                if (nextcheckCount == -1)
                {
                    m_playerSkillLineList[j].color = new Color(0.313f, 0.313f, 0.313f);
                    m_playerSkillLineList[j].depth = 5;
                }
                else
                {
                    m_playerSkillLineList[j].color = playerSkillData.ContainsKey(data[j].tableIndex) ? Color.yellow : new Color(0.313f, 0.313f, 0.313f);
                    m_playerSkillLineList[j].depth = playerSkillData.ContainsKey(data[j].tableIndex) ? 6 : 5;
                }
            }
            if (nextSkillCount == 1)
            {
                m_playerSkillLineList[0].spriteName = "playerSkill_Line01";
                m_playerSkillLineList[0].flip = UIBasicSprite.Flip.Horizontally;
                m_playerSkillLineList[0].gameObject.SetActive(true);

                m_playerSkillLineList[1].spriteName = "playerSkill_Line02";
                m_playerSkillLineList[1].flip = UIBasicSprite.Flip.Nothing;
                m_playerSkillLineList[1].gameObject.SetActive(true);

                m_playerSkillLineList[2].spriteName = "playerSkill_Line01";
                m_playerSkillLineList[2].flip = UIBasicSprite.Flip.Nothing;
                m_playerSkillLineList[2].gameObject.SetActive(true);
            }
        }
#endregion
        #region set_column_image
        bool lockData = false;
        bool isMount = false;
        for(int i = 0; i < data.Count; i++)
        {
            // A row is locked while the player's level is below its NeedLevel.
            lockData = Singleton<WorldData>.Instance.m_playerData.Level < data[i].NeedLevel ? true : false;
            //chcek_purchased
            isMount = playerSkillData.ContainsKey(data[i].tableIndex);
            // Built only for display, with level 0.
            SkillData skillInfo = new SkillData(data[i].tableIndex, 0);
            // A single-skill tier goes to the middle slot (index data.Count = 1, y = -30), leaving
            // slots 0 and 2 empty.
            if(data.Count == 1)
                m_playerSkillSlotList[data.Count].SetSkillData(skillInfo, isMount ? false : lockData, true, isMount);
            else
                m_playerSkillSlotList[i].SetSkillData(skillInfo, isMount ? false : lockData, true, isMount);


        }
        // After the loop, isMount holds the last row's ownership only, so lock icons are cleared
        // on all filled slots just when that last row is owned.
        if(isMount)
        {
            for(int i = 0; i < data.Count; i++)
            {
                if(data.Count == 1)
                    m_playerSkillSlotList[data.Count].SetSkillLockIconActive(!isMount);
                else
                    m_playerSkillSlotList[i].SetSkillLockIconActive(!isMount);
            }
        }

        #endregion
        NGUITools.SetActive(m_transform.gameObject, true);

    }

    /// <summary>
    /// Routes a tap on a slot. Empty slots are ignored, and only ATTACK, DEFECE and Util skills
    /// react.
    /// </summary>
    public void onclickPlayerSkillSlot(GameObject obj)
    {
        SkillData skillData = obj.GetComponent<SlotData>().GetSkillData();

        if (skillData == null)
            return;

        PlayerData myinfo = Singleton<WorldData>.Instance.m_playerData;

        m_playerSkillData = new PlayerSkillInfo(skillData.tableIndex, 0);

        if (m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.ATTACK ||
            m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.DEFECE ||
            m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.Util)
        {
            // Ownership is checked against the PVP or PVE set, depending on the window's mode
            // toggle.
            Dictionary<int, SkillData> tabledata = m_windowPlayerSkill.isChangePVP ? myinfo.m_playerSkillData_PVP.GetList() : myinfo.m_playerSkillData_PVE.GetList();
      
            // The prerequisite passes if any of PreSkill1 to PreSkill3 is owned, or outright when
            // PreSkill1 is 0.
            if (tabledata.ContainsKey(m_playerSkillData.tableData.PreSkill1) || tabledata.ContainsKey(m_playerSkillData.tableData.PreSkill2)
                || tabledata.ContainsKey(m_playerSkillData.tableData.PreSkill3) || m_playerSkillData.tableData.PreSkill1 == 0)
            {
                // Tapping an already owned skill only hands the tap to the slot's own
                // skillslotClick.
                if (tabledata.ContainsKey(m_playerSkillData.tableIndex))
                {
                    obj.GetComponent<SlotData>().skillslotClick(obj);

                    return;
                }
                else
                {
                    CommonMsgBox.close();
                    string msg = string.Format(LanguageManager.GetText("UiText_581"), LanguageManager.GetText("00019"));

                    // Owning ChangeSkill1 or ChangeSkill2 means this tap swaps skills;
                    // ChangeSkill1 is checked first. The popup shows the old and new skills and
                    // calls StartChangePlayerSkill on confirm.
                    if (tabledata.ContainsKey(m_playerSkillData.tableData.ChangeSkill1))
                    {
                        m_skillChangeIndex = m_playerSkillData.tableData.ChangeSkill1;
                        LobbyUIManager.Instance.m_lobbyPopupBox.OpenPlayerSkillChange(LanguageManager.GetText("UiText_5588"), new PlayerSkillInfo(m_skillChangeIndex, 0),
                                    m_playerSkillData, gameObject, "StartChangePlayerSkill");
                        return;
                    }

                    else if (tabledata.ContainsKey(m_playerSkillData.tableData.ChangeSkill2))
                    {
                        m_skillChangeIndex = m_playerSkillData.tableData.ChangeSkill2;
                        LobbyUIManager.Instance.m_lobbyPopupBox.OpenPlayerSkillChange(LanguageManager.GetText("UiText_5588"), new PlayerSkillInfo(m_skillChangeIndex, 0),
                                    m_playerSkillData, gameObject, "StartChangePlayerSkill");
                        return;
                    }
                    // The level check runs after the swap checks, so a swap popup can open before
                    // the level is checked.
                    if (myinfo.Level < m_playerSkillData.tableData.NeedLevel)
                    {
                        obj.GetComponent<SlotData>().skillslotClick(obj);

                        CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_582"))));

                        return;
                    }
                    // Opens the paid learn popup; the same path serves both PVP and PVE mode here.
                    OnPlayerSkillPVP();
                }
            }
            else
            {
                // No prerequisite owned: the slot's own tap handling still runs, followed by a
                // toast.
                obj.GetComponent<SlotData>().skillslotClick(obj);
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_583"));
                return;
            }
        }



    }

    /// <summary>
    /// Confirm handler for the swap popup. In PVE the swap is done locally; in PVP it is sent to
    /// the server and applied only in OnChangePlayerSkill.
    /// </summary>
    void StartChangePlayerSkill()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        // PVE
        if (!m_windowPlayerSkill.isChangePVP)
        {
            Dictionary<int, SkillData> tabledata = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.GetList();

            if (tabledata.ContainsKey(m_skillChangeIndex))
            {

                // Removing first matters because Dictionary.Add throws on a key that is already
                // present.
                tabledata.Remove(m_skillChangeIndex);

                tabledata.Add(m_playerSkillData.tableIndex, new SkillData(m_playerSkillData.tableIndex, 0));

                if (m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.ATTACK)
                {
                    int SkillGroupNumber = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillGroupNumber(m_playerSkillData.tableData.Type, m_playerSkillData.tableData.NeedLevel);
                    // The chosen skill is stored under the prefix plus the tier's group number,
                    // for example prefixAttackSkill followed by "2" for group 2.
                    BetterPlayerPrefs.SetInt(Util.CombineString(PlayerPrefsDefine.prefixAttackSkill, SkillGroupNumber.ToString()), m_playerSkillData.tableData.tableIndex);
                }
                else if (m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.DEFECE)
                {
                    int SkillGroupNumber = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillGroupNumber(m_playerSkillData.tableData.Type, m_playerSkillData.tableData.NeedLevel);
                    BetterPlayerPrefs.SetInt(Util.CombineString(PlayerPrefsDefine.prefixDefenceSkill, SkillGroupNumber.ToString()), m_playerSkillData.tableData.tableIndex);
                }
            }
            // Redraws whether or not the old skill was found.
            m_windowPlayerSkill.DrawImpossiblePlayerSkill();
            return;
        }



        // skill_id is the owned skill being replaced and change_skill_id the new one.
        Req sendPacket = new Req();
        sendPacket.protocol = Protocol.name.CHANGE_PLAYER_SKILL;
        sendPacket.change_player_skill = new Packet.ChangePlayerSkill.Req();
        sendPacket.change_player_skill.skill_type = (int)m_playerSkillData.tableData.Type;
        sendPacket.change_player_skill.skill_id = m_skillChangeIndex;
        sendPacket.change_player_skill.change_skill_id = m_playerSkillData.tableIndex;
        Singleton<NetWork.NetworkManager>.Instance.Send(sendPacket, OnChangePlayerSkill);
    }

    /// <summary>
    /// On success, repeats the local remove-then-add swap on the PVP set; on failure, hands the ack
    /// to the network manager's error handling and leaves local data unchanged.
    /// </summary>
    void OnChangePlayerSkill(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            Dictionary<int, SkillData> tabledata = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetList();

            if (tabledata.ContainsKey(m_skillChangeIndex))
            {
                tabledata.Remove(m_skillChangeIndex);

                tabledata.Add(m_playerSkillData.tableIndex, new SkillData(m_playerSkillData.tableIndex, 0));
            }

            m_windowPlayerSkill.DrawImpossiblePlayerSkill();
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// Gives the chosen skill to the window and opens the learn popup, whose confirm calls
    /// StartPlayerSkill.
    /// </summary>
    void OnPlayerSkillPVP()
    {
        m_windowPlayerSkill.PlayerSkillData = m_playerSkillData;
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Skill_Learn, false, this.gameObject,
            "StartPlayerSkill", "", "", null, "Close");
    }

    /// <summary>
    /// Checks skill scrolls first, then gold. Lacking scrolls shows a toast; lacking gold opens the
    /// lack-goods popup instead. The request is sent only when both are enough.
    /// </summary>
    void StartPlayerSkill()
    {
        PlayerData myinfo = Singleton<WorldData>.Instance.m_playerData;

        if (myinfo.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill) < (ulong)m_playerSkillData.tableData.ScrollAmount)
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_317"))));
            return;
        }

        if (myinfo.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)m_playerSkillData.tableData.GoldAmount)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,
                "RequestEmptyCurrency", "", "", null, "Close");
            return;
        }

        Req sendPacket = new Req();
        sendPacket.protocol = Protocol.name.ADD_PLAYER_SKILL;
        sendPacket.add_player_skill = new Packet.AddPlayerSkill.Req();
        sendPacket.add_player_skill.skill_id = m_playerSkillData.tableData.tableIndex;
        sendPacket.add_player_skill.skill_type = (int)m_playerSkillData.tableData.Type;

        Singleton<NetWork.NetworkManager>.Instance.Send(sendPacket, OnPlayerSkill);
    }
    /// <summary>
    /// Handles the learn ack. The server's use_list drives the local currency deduction, and
    /// entries with goods_id 1 are also logged as spent credits.
    /// </summary>
    private void OnPlayerSkill(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();

            //리턴 패킷에 대해 처리
            for (int i = 0; i < res.add_player_skill.use_list.Count; i++)
            {
                if (res.add_player_skill.use_list[i].goods_id == 1)
                {
                    Singleton<SDKManager>.Instance.LogSpendCredits("Character", "PlayerSkill", res.add_player_skill.use_list[i].goods_value);
                }

                Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus((NobDefine.ITEM_TYPE)res.add_player_skill.use_list[i].goods_id,
                                                res.add_player_skill.use_list[i].goods_value);
            }

            // Unlike the swap path, learning records Util skills too, each type under its own
            // prefix.
            int SkillGroupNumber = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillGroupNumber(m_playerSkillData.tableData.Type, m_playerSkillData.tableData.NeedLevel);
            if (m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.ATTACK)
            {
                BetterPlayerPrefs.SetInt(Util.CombineString(PlayerPrefsDefine.prefixAttackSkill, SkillGroupNumber.ToString()), m_playerSkillData.tableData.tableIndex);
            }
            else if (m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.DEFECE)
            {
                BetterPlayerPrefs.SetInt(Util.CombineString(PlayerPrefsDefine.prefixDefenceSkill, SkillGroupNumber.ToString()), m_playerSkillData.tableData.tableIndex);
            }
            else if (m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.Util)
            {
                BetterPlayerPrefs.SetInt(Util.CombineString(PlayerPrefsDefine.prefixUtilSkill, SkillGroupNumber.ToString()), m_playerSkillData.tableData.tableIndex);
            }

            // A paid skill is added to both the PVP and the PVE sets.
            Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.Add(m_playerSkillData.skillData);
            Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.Add(m_playerSkillData.skillData);

            m_windowPlayerSkill.DrawImpossiblePlayerSkill();
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// If the tier is not free, it shows a toast and falls back to the paid learn popup; otherwise
    /// its popup confirms into AddPlayerSkillPVE.
    /// </summary>
    void OnPlayerSkillPVE()
    {
        if (!IsPlayerSkillFree(m_playerSkillData))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5720");
            OnPlayerSkillPVP();
            return;
        }
        m_windowPlayerSkill.PlayerSkillData = m_playerSkillData;
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Skill_Learn, false, this.gameObject,
            "AddPlayerSkillPVE", "", "", null, "Close");
    }

    /// <summary>
    /// Adds the skill to the PVE set only, with no server call or cost, recording ATTACK and DEFECE
    /// choices in prefs.
    /// </summary>
    void AddPlayerSkillPVE()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        int SkillGroupNumber = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillGroupNumber(m_playerSkillData.tableData.Type, m_playerSkillData.tableData.NeedLevel);
        if (m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.ATTACK)
        {
            BetterPlayerPrefs.SetInt(Util.CombineString(PlayerPrefsDefine.prefixAttackSkill, SkillGroupNumber.ToString()), m_playerSkillData.tableData.tableIndex);
        }
        else if (m_playerSkillData.tableData.Type == NobDefine.PLAYER_SKILL_TYPE.DEFECE)
        {
            BetterPlayerPrefs.SetInt(Util.CombineString(PlayerPrefsDefine.prefixDefenceSkill, SkillGroupNumber.ToString()), m_playerSkillData.tableData.tableIndex);
        }
        Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.Add(m_playerSkillData.skillData);
        m_windowPlayerSkill.DrawImpossiblePlayerSkill();
    }

    /// <summary>
    /// True when any owned PVP skill shares the given skill's type and NeedLevel. For example,
    /// owning a PVP attack skill at level 10 makes every level 10 attack skill free.
    /// </summary>
    private bool IsPlayerSkillFree(PlayerSkillInfo data)
    {

        var inum = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetList().GetEnumerator();
        while (inum.MoveNext())
        {
            var pst = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(inum.Current.Key);
            if (pst.Type == data.tableData.Type && pst.NeedLevel == data.tableData.NeedLevel)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Target of the long-press set in Init; it forwards the press to the slot's own handler and
    /// ignores a null object.
    /// </summary>
    void skillslotClick(GameObject obj)
    {
        if (obj == null)
            return;

        obj.GetComponent<SlotData>().skillslotClick(obj);

    }
}
