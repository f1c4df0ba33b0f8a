/*
 * Drives the lobby panel that awakens one owned character into one of two awakened forms. Init
 * must run first: it builds three slots (the owned character and PVP and PVE previews) and binds
 * buttons by method name, then hides the panel. Draw fills the panel for a character and records
 * its dbIndex in AwakenIndex. Clicking a preview slot stores that form's table index in
 * SelectAwakenIndex. The awaken button checks selection, skill enchant and currency, opens a
 * confirmation whose OK runs StartAwaken, and OnAwaken applies the server's answer to the local
 * character and currency data.
 */
using noblesse;
using UnityEngine;
using System;
using static noblesse.Protocol;
using System.Collections.Generic;
using NetWork;

public class OnCharacterAwaken : MonoBehaviour
{

    /// <summary>
    /// dbIndex of the character being awakened; 0 means none, and RequestAwakePopup then does
    /// nothing.
    /// </summary>
    private int m_awakenIndex;
    /// <summary>
    /// Table index of the chosen awakened form; 0 means none is chosen, which turns the arrows gray
    /// and hides the check mark.
    /// </summary>
    private int m_selectAwakenIndex;
    public int AwakenIndex { get { return m_awakenIndex; } set { m_awakenIndex = value; } }
    public int SelectAwakenIndex { get { return m_selectAwakenIndex; } set { m_selectAwakenIndex = value; } }

    Transform m_transform;
    SlotData m_Main_AwakenSlot;
    UILabel m_lbMainName;

    SlotData m_PVP_AwakenSlot;
    UILabel m_lbPvpName;
    SlotData m_PVE_AwakenSlot;
    UILabel m_lbPveName;
    UILabel m_lbAwakenCharacter_Tip;

    /// <summary>
    /// Check mark that OnClickSlot re-parents under whichever preview slot was clicked.
    /// </summary>
    GameObject m_Check;
    UISprite m_spArrow_PVE;
    UISprite m_spArrow_PVP;

    NoblessButton m_btnHelp;
    NoblessButton m_btnInfo_PVE;
    NoblessButton m_btnInfo_PVP;

    UILabel m_lbCurAwakeStone;
    UILabel m_lbCurGold;

    NoblessButton m_btn_awaken;
    UILabel m_lbAwakenStone;
    UILabel m_lbAwakenGold;

    public void Init()
    {
        m_transform = transform;

        // The named children are placeholders: createSlot puts a new slot beside each one, using
        // its position and scale.
        m_Main_AwakenSlot = createSlot(m_transform.Find("SelectAwakenCharacter/Slot1").transform);
        m_PVP_AwakenSlot = createSlot(m_transform.Find("SelectAwakenCharacter/Slot2").transform);
        m_PVE_AwakenSlot = createSlot(m_transform.Find("SelectAwakenCharacter/Slot3").transform);

        m_Check = m_transform.Find("SelectAwakenCharacter/SelectCheck").gameObject;
        // Hidden until a preview slot is chosen; OnAwakenSetActive toggles it from
        // SelectAwakenIndex.
        m_Check.SetActive(false);

        m_spArrow_PVE = m_transform.Find("SelectAwakenCharacter/Arrow_PVE").GetComponent<UISprite>();
        m_spArrow_PVP = m_transform.Find("SelectAwakenCharacter/Arrow_PVP").GetComponent<UISprite>();

        m_lbAwakenStone = m_transform.Find("SelectAwakenCharacter/AwakeStone/NeedAmount/value").GetComponent<UILabel>();
        m_lbAwakenStone.text = "0";

        m_lbAwakenGold = m_transform.Find("SelectAwakenCharacter/GoldStone/NeedAmount/value").GetComponent<UILabel>();
        m_lbAwakenGold.text = "0";


        m_btnInfo_PVE = m_transform.Find("SelectAwakenCharacter/BtnInfoPVE").GetComponent<NoblessButton>();
        // Both info buttons call the same handler, which tells them apart by GameObject name, so
        // these object names must stay as they are.
        m_btnInfo_PVE.setMethod(gameObject, "OnAwakenCharacterInfo");

        m_btnInfo_PVP = m_transform.Find("SelectAwakenCharacter/BtnInfoPVP").GetComponent<NoblessButton>();
        m_btnInfo_PVP.setMethod(gameObject, "OnAwakenCharacterInfo");

        m_lbMainName = m_transform.Find("SelectAwakenCharacter/LB_MainName").GetComponent<UILabel>();
        m_lbMainName.text = string.Empty;

        m_lbPvpName = m_transform.Find("SelectAwakenCharacter/LB_PvpName").GetComponent<UILabel>();
        m_lbPvpName.text = string.Empty;

        m_lbPveName = m_transform.Find("SelectAwakenCharacter/LB_PveName").GetComponent<UILabel>();
        m_lbPveName.text = string.Empty;

        m_lbAwakenCharacter_Tip = m_transform.Find("SelectAwakenCharacter/Sprite/value").GetComponent<UILabel>();
        // 안내문 번역

        m_lbAwakenCharacter_Tip.text = LanguageManager.GetText("00203");
                             


        m_btn_awaken = m_transform.Find("Button_Awaken").GetComponent<NoblessButton>();
        m_btn_awaken.setMethod(gameObject, "RequestAwakePopup");

        m_lbCurAwakeStone = m_transform.Find("NeedAwakenStone/value").GetComponent<UILabel>();
        m_lbCurGold = m_transform.Find("NeedAwakenGold/value").GetComponent<UILabel>();

            
        m_btnHelp = m_transform.Find("IC_Help").GetComponent<NoblessButton>();
        m_btnHelp.setMethod(gameObject, "ShowHelpUI");

        // Starts hidden; Draw activates the panel once it has data.
        NGUITools.SetActive(m_transform.gameObject, false);       
    }

    /// <summary>
    /// Fills the panel for one owned character; a null character leaves everything unchanged. Any
    /// earlier selection is cleared by resetting SelectAwakenIndex to 0.
    /// </summary>
    public void Draw(CharData charData)
    {
        if (charData == null)
        {
            return;
        }

        m_lbCurAwakeStone.text = Util.NumToCommaStr((float)Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Arousal));
        m_lbCurGold.text = Util.NumToCommaStr((float)Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold));

        EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Awaken;
        EventLobbyCharacter.Instance.AwakenSlotUpdate();
        // Sets the scroll list to awaken mode and marks this character's slot in it.
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);
        

        AwakenIndex = charData.dbIndex;
        SelectAwakenIndex = 0;
        OnAwakenSetActive();

        m_Main_AwakenSlot.SetCharData(charData, false, false, false);
        // Splits the name at its last space onto two lines, e.g. "Han Sung Woo" gives "Han Sung"
        // and "Woo"; a name with no space gets a leading line break so it sits on the second line.
        int space = charData.tableData.name.LastIndexOf(" ");
        if (space < 0) {
            m_lbMainName.text = Util.CombineString("\n", charData.tableData.name);
        }
        else {
            m_lbMainName.text = Util.CombineString(charData.tableData.name.Substring(0, space), "\n", charData.tableData.name.Substring(space + 1, charData.tableData.name.Length - (space + 1) ));
        }

        // PVP preview built from the table's first wake index; it takes the owner's level, str,
        // transLv and improveList so the slot shows the awakened form at the owner's progress.
        CharData pvp = new CharData(charData.tableData.wakeIndex1);
        pvp.level = charData.level;
        pvp.str = charData.str;
        pvp.transLv = charData.transLv;
        pvp.improveList = charData.improveList;
        m_PVP_AwakenSlot.SetCharData(pvp, false, false, false);
        space = pvp.tableData.name.LastIndexOf(" ");
        if (space < 0) {
            m_lbPvpName.text = Util.CombineString("\n", pvp.tableData.name);
        }
        else {
            m_lbPvpName.text = Util.CombineString(pvp.tableData.name.Substring(0, space), "\n", pvp.tableData.name.Substring(space + 1, pvp.tableData.name.Length - (space + 1) ));
        }


        // PVE preview uses the second wake index, with the same progress fields copied over.
        CharData pve = new CharData(charData.tableData.wakeIndex2);
        pve.level = charData.level;
        pve.str = charData.str;
        pve.transLv = charData.transLv;
        pve.improveList = charData.improveList;
        m_PVE_AwakenSlot.SetCharData(pve, false, false, false);
        space = pve.tableData.name.LastIndexOf(" ");
        if (space < 0) {
            m_lbPveName.text = Util.CombineString("\n", pve.tableData.name);
        }
        else {
            m_lbPveName.text = Util.CombineString(pve.tableData.name.Substring(0, space), "\n", pve.tableData.name.Substring(space + 1, pve.tableData.name.Length - (space + 1) ));
        }
        // Needed stone count and gold come from the cost row named by the character's coIndex;
        // RequestAwakePopup checks the same row.
        NobTableData.CharCostTableData CharCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
        m_lbAwakenStone.text = CharCostData.wakeCount.ToString();
        m_lbAwakenGold.text = Util.NumToCommaStr(CharCostData.wakeGold);

        m_transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Marks the scroll slot and then draws; Draw marks it again as part of its own setup.
    /// </summary>
    public void Show(CharData charData)
    {
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);
        Draw(charData);
    }

    /// <summary>
    /// Turns SelectAwakenIndex into visuals: with a selection, only the arrow matching that form's
    /// wakenType turns yellow; with 0, both stay gray and the check mark is hidden.
    /// </summary>
    public void OnAwakenSetActive()
    {
        bool isOn = (SelectAwakenIndex == 0)? false : true;
        if(isOn == true)
        {
            //각성 정보 입력
            NobTableData.CharTableData temp = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(SelectAwakenIndex);
            m_spArrow_PVE.color = (temp.wakenType.Equals(NobDefine.AWAKE_TYPE.PVE_Awaken))? Color.yellow : Color.gray;
            m_spArrow_PVP.color = (temp.wakenType.Equals(NobDefine.AWAKE_TYPE.PVP_Awaken))? Color.yellow : Color.gray;
        }
        else
        {
            m_spArrow_PVE.color = Color.gray;
            m_spArrow_PVP.color = Color.gray;
        }
        m_Check.SetActive(isOn);
    }    

    /// <summary>
    /// Instantiates the shared slot prefab as a sibling of the placeholder and copies its local
    /// position and scale. Every slot reports clicks to this object's OnClickSlot.
    /// </summary>
    SlotData createSlot(Transform tr)
    {
        UnityEngine.Object slotObj = ResourcesLoader.Load("UI/Common/Slot");
        GameObject go = UnityEngine.Object.Instantiate(slotObj) as GameObject;
        go.transform.parent = tr.parent;
        go.transform.localPosition = tr.localPosition;
        go.transform.localScale = tr.localScale;
        SlotData slot = go.GetComponent<SlotData>();
        slot.Init(true, gameObject, "OnClickSlot", false);
        return slot;
    }

    
    /// <summary>
    /// Checks run in order and the first failure stops the request: a drawn character, a chosen
    /// form, full skill enchant, enough stones, then enough gold. Only when all pass does the
    /// confirmation popup appear, and its OK calls StartAwaken by name.
    /// </summary>
    void RequestAwakePopup()
    {
        if (AwakenIndex == 0)
        {
            return;
        }

        if (SelectAwakenIndex == 0)
        {
            // 각성할 캐릭터가 선택되지 않았습니다.
            CommonMsgBox.ShowToastMessageByStringKey("00199");
            return;
        }
        // The character is looked up again by dbIndex rather than taken from Draw's argument.
        CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(AwakenIndex);
        
        NobTableData.CharCostTableData CharCostTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
        if (false == EventLobbyCharacter.Instance.IsSkillEnchantFull(charData))
        {
            // 캐릭터 각성을 위해서는 모든 스킬 강화가 필요합니다.
            CommonMsgBox.ShowToastMessageByStringKey("00200");
            return;
        }
        
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Arousal) < (ulong)CharCostTableData.wakeCount)
        {
            // 각성에 필요한 [문양석]이 부족합니다.
            string itemName = LanguageManager.GetText("UiText_268");
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(String.Format(LanguageManager.GetText("00027"), itemName)));
            return;
        }

        // Not enough gold opens the lack-of-goods popup instead of a toast, with the popup box
        // handling its button.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)CharCostTableData.wakeGold)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            return;
        }

        string text = LanguageManager.GetText("00198");
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, this.gameObject, "StartAwaken", text, string.Empty, null, "Close");
    }

    /// <summary>
    /// Sends HERO_WAKE with the character's dbIndex and the chosen form's table index. Any cleared
    /// event quests for hero awakening go with it, and event_update tells the server whether the
    /// list is empty. One method takes both the success and the failure callback.
    /// </summary>
    void StartAwaken()
    {
        noblesse.Req wake = new noblesse.Req();
        wake.protocol = Protocol.name.HERO_WAKE;
        wake.hero_wake = new noblesse.Packet.HeroWake.Req();
        wake.hero_wake.hero_uid = AwakenIndex;
        wake.hero_wake.select_id = SelectAwakenIndex;
        wake.hero_wake.event_info = new noblesse.Common.EventQuestAction();
        List<noblesse.Common.EventQuestAction.UpdateAction> clearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_WAKE);
        if(clearList.Count == 0)
        {
            wake.hero_wake.event_info.event_update = false;
        }
        else
        {
            wake.hero_wake.event_info.event_update = true;
            wake.hero_wake.event_info.update_list.AddRange(clearList);
        }
        Singleton<NetworkManager>.Instance.Send(wake, OnAwaken, OnAwaken);
    }

    /// <summary>
    /// On success, only the server's reply is used to update local state. Costs are subtracted by
    /// the amounts the server reports, and the character takes the new table row. Every other
    /// result ends in a toast, a popup or the network error handler, and local data is left
    /// unchanged.
    /// </summary>
    void OnAwaken(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
            //데이터 갱신.            
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_WAKE, 1);
            if(Singleton<NaviManager>.Instance.IsCompleteQuest())
            {
                Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
            }
                       
            // The character to change is found by the hero_uid in the reply.
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.hero_wake.hero_uid);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, res.hero_wake.use_money);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Item_Arousal, res.hero_wake.use_stone);

            //char_data_name 갱신
            charData.tableIndex = res.hero_wake.select_id;
            // tableIndex and tableData are switched together so that later lookups through
            // tableData match the new form.
            charData.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(res.hero_wake.select_id);


            // 각성시 스킬초기화
            charData.skillDic = new Dictionary<NobDefine.SKILL_TYPE, SkillData>();
            foreach (var skill in charData.tableData.skillDic)
            {
                SkillData newSkillData = new SkillData(skill.Value, 0);
                charData.skillDic.Add(skill.Key, newSkillData);
            }
            
            PopupGacha.instance.Show();
            PopupGacha.instance.CharArousal(null, charData.tableData);
            // Awakened forms whose grade value is above the limit constant are also announced by a
            // system chat message.
            if(charData.tableData.value > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
            {
                Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.Character_Awaken, true, charData.tableIndex);
            }
            EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
            // Slots and cost labels are cleared, but AwakenIndex keeps its value, so the panel
            // still refers to the same dbIndex.
            m_Main_AwakenSlot.Reset();
            m_PVP_AwakenSlot.Reset();
            m_PVE_AwakenSlot.Reset();
            
            m_lbAwakenGold.text = "0";
            m_lbAwakenStone.text = "0";
            // Reassigning the lobby's current character from player data lets the lobby see the
            // updated record.
            EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(AwakenIndex);
        }
        else if (res.result == noblesse.Result.tag.ENCHANT_ERROR)
        {
            // 캐릭터 각성을 위해서는 모든 스킬 강화가 필요합니다.
            CommonMsgBox.ShowToastMessageByStringKey("00200");
            return;
        }
        else if (res.result == noblesse.Result.tag.ITEM_COUNT_LACK)
        {
            // 각성에 필요한 [문양석]이 부족합니다.
            CommonMsgBox.ShowToastMessageByStringKey("00027");
            return;
        }
        else if (res.result == noblesse.Result.tag.CHARACTER_INVALID)
        {
            // 각성할 캐릭터를 선택해주세요.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_269"));
            return;
        }
        else if (res.result == noblesse.Result.tag.GRADE_ERROR)
        {
            // 해당 단계의 각성 캐릭터로 더이상 각성할수 없습니다.
            CommonMsgBox.ShowToastMessageByStringKey("00201");
            return;
        }        
		else if (res.result == noblesse.Result.tag.MONEY_LACK)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
			return;
		}
		else if (res.result == noblesse.Result.tag.ITEM_HIGH_SOUL_FRAGMENT_LACK)
		{
			// 각성에 필요한 [문양석]이 부족합니다.
			string itemName = LanguageManager.GetText("UiText_268");
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(String.Format(LanguageManager.GetText("00027"), itemName)));
			return;
		}
        else
        {
            // Results not handled above go to the shared network error handling.
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Selects an awakened form. Empty slots and characters whose wakenType is None are ignored, so
    /// only the preview slots can set SelectAwakenIndex.
    /// </summary>
    void OnClickSlot(GameObject obj)
    {
        if (obj.GetComponent<SlotData>().GetCharData() == null)
        {
            return;
        }
        CharData charData = obj.GetComponent<SlotData>().GetCharData();
        
        if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.None)
        {
            return;
        }
        // Get Select Awaken Table Index
        SelectAwakenIndex = charData.tableIndex;
        // Highlights the arrow matching the clicked form; OnAwakenSetActive, called through
        // SetAwakeCharacter, sets the same colors again from the table.
        m_spArrow_PVE.color = (charData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVE_Awaken))? Color.yellow : Color.gray;
        m_spArrow_PVP.color = (charData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.PVP_Awaken))? Color.yellow : Color.gray;

        // Moves the check mark under the clicked slot at a fixed offset; its scale is reset so the
        // new parent does not change its size.
        m_Check.transform.parent = obj.transform;
        m_Check.transform.localPosition = new Vector3(0, -44f, 0);
        m_Check.transform.localScale = Vector3.one;
        SetAwakeCharacter();
    }

    void SetAwakeCharacter()
    {
        OnAwakenSetActive();
    }

    /// <summary>
    /// Picks the first (PVP) or second (PVE) wake index of the drawn character by button name and
    /// shows a comparison popup. A preview gets the owner's transLv, level and str, and an index of
    /// 0 shows nothing. The filter button's collider is turned off before any of these checks.
    /// </summary>
    void OnAwakenCharacterInfo(GameObject obj)
    {
        int selectTableIndex = 0;

        EventLobbyCharacter.Instance.m_charScrollUI.m_btnFilter.GetComponent<BoxCollider>().enabled = false;

        CharData home = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(AwakenIndex);

        if (obj.name == "BtnInfoPVP")
        {
            selectTableIndex = home.tableData.wakeIndex1;
        }
        else if (obj.name == "BtnInfoPVE")
        {
            selectTableIndex = home.tableData.wakeIndex2;
        }
        
        if(selectTableIndex == 0)
        {
            return;
        }

        CharData target = new CharData(selectTableIndex);
        target.transLv = home.transLv;
        target.level = home.level;
        target.str = home.str;        
        CommonMsgBox.instance.ShowAwakeCharInfoPopup(home, target, new Vector3(-250.0f, -320.0f), false);
    }

    void ShowHelpUI()
    {
        Util.CafeLinkHelp(3, 8);
    }

}
