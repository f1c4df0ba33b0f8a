/*
 * Runs the lobby panel that converts one owned character into evolution stones. Show clears the
 * panel, sets the character list's action mode to Convert and fills in the stone counts, then Draw
 * shows the chosen character, its stone and gold price, and caches whether the player can afford
 * both. OnClickConvert checks the selection and the cached flags, and may ask for confirmation
 * before SendStartConvert sends the request. ReceiveStartConvert applies the server's result to
 * local player data, plays the result popup and calls Show(null) to reset the panel for the next
 * conversion.
 */
using System.Collections.Generic;

using UnityEngine;

public class OnCharacterConvert : MonoBehaviour
{
    /// <summary>
    /// Cached transform, set in Init; Init must run before any other method because every lookup
    /// goes through it.
    /// </summary>
    Transform m_transform;

    /// <summary>
    /// Slot prefab loaded once in Init and instantiated twice: once for the target slot and once
    /// for the material slot.
    /// </summary>
    Object objectPath;
    /// <summary>
    /// Holds only the most recently instantiated slot; after Init it refers to the material slot.
    /// </summary>
    GameObject slotObj;

    Transform m_targetInfo;
    SlotData m_targetSlot;
    SlotData m_targetStoneSlot;

    OnDefaultStat m_targetStat;
    UILabel m_lbTargetName;

    Transform m_materialInfo;
    SlotData m_materialSlot;

    UILabel m_lbAttackStoneCount;
    UILabel m_lbDefenceStoneCount;
    UILabel m_lbRecoveryStoneCount;
    UISprite m_spRank;
    NoblessButton m_btnHelp;

    NoblessButton m_btnConvert;
    UILabel m_lbConvertPrice;

    /// <summary>
    /// Character currently chosen for conversion; null means nothing is selected, which
    /// OnClickConvert reports as a toast.
    /// </summary>
    CharData m_convertCharData;

    /// <summary>
    /// Affordability flags are computed in Draw, not at click time, so they reflect the balances at
    /// the moment the character was drawn.
    /// </summary>
    bool IsEnoughStone;
    bool isEnoughGold;

    public CharData ConvertCharData
    {
        get
        {
            return this.m_convertCharData;
        }
        set
        {
            this.m_convertCharData = value;
        }
    }

    /// <summary>
    /// Builds the panel: the target slot sits on BG_1's "Default" anchor and the material slot on
    /// BG_2's, and both buttons are routed by method name back to this GameObject. The panel ends
    /// inactive until Show enables it.
    /// </summary>
    public void Init()
    {
        this.objectPath = ResourcesLoader.Load("UI/Common/Slot");
        this.m_transform = this.transform;

        this.m_targetInfo = this.m_transform.Find("BG_1").transform;

        this.slotObj = Instantiate(this.objectPath) as GameObject;
        this.slotObj.transform.parent = this.m_targetInfo;
        this.slotObj.transform.localPosition = this.m_transform.Find("BG_1/Default").transform.localPosition;
        this.slotObj.transform.localScale = Vector3.one;

        this.m_targetSlot = this.slotObj.GetComponent<SlotData>();
        this.m_targetSlot.Init(true);

        this.m_targetStat = this.m_transform.Find("BG_1/DefaultStat").GetComponent<OnDefaultStat>();
        this.m_targetStat.Init();

        this.m_lbTargetName = this.m_transform.Find("BG_1/name").GetComponent<UILabel>();



        this.m_materialInfo = this.m_transform.Find("BG_2").transform;

        this.slotObj = Instantiate(this.objectPath) as GameObject;
        this.slotObj.transform.parent = this.m_materialInfo;
        this.slotObj.transform.localPosition = this.m_transform.Find("BG_2/Default").transform.localPosition;
        this.slotObj.transform.localScale = Vector3.one;

        this.m_materialSlot = this.slotObj.GetComponent<SlotData>();
        this.m_materialSlot.Init(true);

        this.m_lbAttackStoneCount = this.m_transform.Find("BG_StoneInven/Stone_Attack/value").GetComponent<UILabel>();
        this.m_lbDefenceStoneCount = this.m_transform.Find("BG_StoneInven/Stone_Defence/value").GetComponent<UILabel>();
        this.m_lbRecoveryStoneCount = this.m_transform.Find("BG_StoneInven/Stone_Health/value").GetComponent<UILabel>();
        this.m_spRank = this.m_transform.Find("BG_Sucmsg/star").GetComponent<UISprite>();
        this.m_btnHelp = this.m_transform.Find("btnHelp").GetComponent<NoblessButton>();
        this.m_btnHelp.setMethod(gameObject, "ShowHelpUI");
        NGUITools.SetActive(gameObject, false);

        this.m_lbConvertPrice = this.m_transform.Find("BG_NeedGold/value").GetComponent<UILabel>();

        this.m_btnConvert = this.m_transform.Find("Btn_Convert").GetComponent<NoblessButton>();
        this.m_btnConvert.setMethod(gameObject, "OnClickConvert");

        this.m_transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Draws the selected character with its stone cost and gold cost, and records whether the
    /// player can pay each. A null character leaves the panel unchanged.
    /// </summary>
    public void Draw(CharData charData,bool isChangeConvertData = false)
    {
        if (charData == null)
        {
            return;
        }

        // Refreshes the convert list before the selection mark is set below, so the mark lands on
        // the refreshed list.
        if (isChangeConvertData)
        {
            EventLobbyCharacter.Instance.ConvertSlotUpdate();
        }

        //캐릭터 컨버트 슬롯 선택 표시
        EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, true, true);

        m_convertCharData = charData;

        this.m_targetSlot.SetCharData(charData);
        this.m_targetStat.Set(charData, "EFB720FF");
        this.m_lbTargetName.text = charData.tableData.name;

        // Gold price chosen by grade. For grades other than 3 to 6, num stays 0, the label shows
        // "0" and the gold check below passes.
        int num = 0;
        NobTableData.CharCostTableData tableCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
        // The stone item comes from the character's cost table row; only its amount depends on
        // grade.
        ItemData itemData = new ItemData(tableCostData.evolIndex);

        if (charData.tableData.value == 3)
        {
            itemData.amount = NobDefine.CharacterConvertPrice.GRADE_3_STONE;
            num = NobDefine.CharacterConvertPrice.GARDE_3_GOLD;
        }
        else if (charData.tableData.value == 4)
        {
            itemData.amount = NobDefine.CharacterConvertPrice.GRADE_4_STONE;
            num = NobDefine.CharacterConvertPrice.GARDE_4_GOLD;
        }
        else if (charData.tableData.value == 5)
        {
            itemData.amount = NobDefine.CharacterConvertPrice.GRADE_5_STONE;
            num = NobDefine.CharacterConvertPrice.GARDE_5_GOLD;
        }
        else if (charData.tableData.value == 6)
        {
            itemData.amount = NobDefine.CharacterConvertPrice.GRADE_6_STONE;
            num = NobDefine.CharacterConvertPrice.GARDE_6_GOLD;
        }

        this.m_materialSlot.SetItemData(itemData);

        // Marks the material slot as short when the player owns fewer stones of that item type
        // than the amount set above.
        this.m_materialSlot.SetItemEnoughAmountCheck(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(itemData.tableData.type) >= (ulong)itemData.amount);
        // Rank sprite name is "Rank0" plus the grade, e.g. grade 5 gives "Rank05".
        this.m_spRank.spriteName = Util.CombineString("Rank0", m_convertCharData.tableData.value.ToString());
        this.m_spRank.MakePixelPerfect();

        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(itemData.tableData.type) >= (ulong)(long)itemData.amount)
        {
            this.IsEnoughStone = true;
        }
        else
        {
            this.IsEnoughStone = false;
        }

        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) >= (ulong)(long)num)
        {
            this.isEnoughGold = true;
        }
        else
        {
            this.isEnoughGold = false;
        }

        this.m_lbConvertPrice.text = Util.NumToCommaStr(num);
    }

    /// <summary>
    /// Resets all fields and the list's selection marks, then redraws. With a character it draws
    /// that character; with null it only refreshes the convert list, leaving an empty panel with
    /// price "0".
    /// </summary>
    public void Show(CharData charData)
    {
        this.m_targetSlot.Reset();
        this.m_targetStat.Reset();
        this.m_materialSlot.Reset();
        this.m_lbTargetName.text = string.Empty;

        m_convertCharData = null;

        EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
        // Switches the shared character list into convert mode, so list clicks are treated as
        // picking a conversion target.
        EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Convert;

        this.m_lbAttackStoneCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveATK));
        this.m_lbDefenceStoneCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveDEF));
        this.m_lbRecoveryStoneCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveSUP));

        m_lbConvertPrice.text = "0";

        if (charData != null)
        {
            Draw(charData,true);
        }
        else
        {
            EventLobbyCharacter.Instance.ConvertSlotUpdate();
        }

        this.m_transform.gameObject.SetActive(true);
    }

    void ShowHelpUI()
    {
        Util.CafeLinkHelp(3, 7);
    }

    /// <summary>
    /// Checks run in a fixed order and the first match wins. A missing selection, a deck member,
    /// too few stones or too little gold stop the action. Otherwise, only the first matching
    /// warning (transcendence level, strengthening, any enchanted skill, equipped items, grade
    /// above 4) is shown as a two-button box whose confirm calls SendStartConvert. With no warning
    /// the request is sent at once.
    /// </summary>
    void OnClickConvert()
    {
        if (m_convertCharData == null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_286"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(m_convertCharData.dbIndex))
        {
            CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_287"), 26);
            return;
        }

        if (!IsEnoughStone)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_288"));
            return;
        }

        if (!isEnoughGold)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            // Opens the lack-of-goods popup for gold; its callback name targets the popup box
            // itself, not this panel.
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency");
            return;
        }

        if (m_convertCharData.transLv > 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_289"), 26, this.gameObject, "SendStartConvert");
            return;
        }

        if (m_convertCharData.str > 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_290"), 26, this.gameObject, "SendStartConvert");
            return;
        }

        foreach (SkillData data in m_convertCharData.skillDic.Values)
        {
            if (data.enchant > 0)
            {
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_291"), 26, this.gameObject, "SendStartConvert");
                return;
            }
        }

        if (m_convertCharData.itemDataList.Count > 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_292"), 26, this.gameObject, "SendStartConvert");
            return;
        }

        if (m_convertCharData.tableData.value > 4)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_293"), 26, this.gameObject, "SendStartConvert");
            return;
        }

        SendStartConvert();
    }

    /// <summary>
    /// Closes whichever dialog led here (message box or lobby popup) and sends the conversion
    /// request for the selected character.
    /// </summary>
    void SendStartConvert()
    {
        CommonMsgBox.close();
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        noblesse.Req rSend = new noblesse.Req();
        rSend.protocol = noblesse.Protocol.name.CONVERT_HERO_STONE;
        rSend.convert_hero_stone = new noblesse.Packet.ConvertHeroStone.Req();
        rSend.convert_hero_stone.event_info = new noblesse.Common.EventQuestAction();
        List<noblesse.Common.EventQuestAction.UpdateAction> clearUpdateList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_CONVERT);
        // Event quest progress rides along with the request; event_update is true only when there
        // are cleared entries to report.
        if (clearUpdateList.Count == 0)
        {
            rSend.convert_hero_stone.event_info.event_update = false;
        }
        else
        {
            rSend.convert_hero_stone.event_info.event_update = true;
            rSend.convert_hero_stone.event_info.update_list.AddRange(clearUpdateList);
        }

        rSend.convert_hero_stone.hero_uid = this.m_convertCharData.dbIndex;
        Singleton<NetWork.NetworkManager>.Instance.Send(rSend, ReceiveStartConvert);
    }

    /// <summary>
    /// On success, mirrors the server's result locally: removes the consumed character, deducts the
    /// gold and stones the server reports, adds the new character, shows the result popup and
    /// resets the panel. Any other result goes to the network error handler.
    /// </summary>
    void ReceiveStartConvert(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            Singleton<WorldData>.Instance.m_playerData.RemoveCharData(res.convert_hero_stone.delete_uid);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, res.convert_hero_stone.use_money);

            // The deducted stone type follows the converted character's main type: OFFENSE uses
            // attack stones, DEFENSE uses defence stones, and any other type uses support stones.
            NobDefine.ITEM_TYPE type = m_convertCharData.tableData.mainType == NobDefine.CHAR_TYPE.OFFENSE ? NobDefine.ITEM_TYPE.Item_EvolveATK : (m_convertCharData.tableData.mainType == NobDefine.CHAR_TYPE.DEFENSE ? NobDefine.ITEM_TYPE.Item_EvolveDEF : NobDefine.ITEM_TYPE.Item_EvolveSUP);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(type, res.convert_hero_stone.use_stone);

            CharData convertCharData = new CharData(res.convert_hero_stone.new_hero);
            Singleton<WorldData>.Instance.m_playerData.AddCharData(convertCharData.dbIndex, convertCharData,true);

            PopupGacha.instance.Show();
            PopupGacha.instance.CharConvert(null, convertCharData.tableData);

            // Characters above the system-message grade limit are announced through the chat
            // system.
            if(convertCharData.tableData.value > (int)NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
            {
                Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.Character_Convert, true, convertCharData.tableIndex);
            }            

            EventLobbyCharacter.Instance.CharacterData = convertCharData;
            // Show(null) also refreshes the stone counts, which have just changed.
            Show(null);
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
}
