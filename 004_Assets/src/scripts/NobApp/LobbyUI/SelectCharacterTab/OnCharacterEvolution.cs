/*
 * Runs the lobby panel that evolves a target character by using up a fixed set of material
 * characters, plus stones and gold. Draw sets the target and resets the material selection. List
 * clicks then go through SetMaterialCharacter, which toggles entries in m_materialCharList and
 * redraws slots 1 and up through SetSlotClickPosition. RequestEvolutionPopup checks gold, stones
 * and material count before opening a confirm popup whose callback, StartEvolution, sends the
 * target and material ids. OnEvolution replaces the target locally with the evolved character and
 * removes the materials.
 */
using System.Collections.Generic;

using UnityEngine;

using NetWork;

public class OnCharacterEvolution : MonoBehaviour
{
    Transform m_transform;

    Object objectPath;
    GameObject slotObj;

    Transform m_targetInfo;
    SlotData m_targetSlot;

    OnDefaultStat m_targetStat;
    UILabel m_lbTargetName;

    NoblessButton m_evolutionButton;
    NoblessButton m_btnClose;
    UILabel m_evolutionPriceLabel;

    /// <summary>
    /// Four slots made in Init: index 0 shows the stone cost, and indexes 1 to 3 show the selected
    /// material characters.
    /// </summary>
    List<SlotData> m_materialSlotList;
    /// <summary>
    /// Selected materials keyed by dbIndex, so selecting a character again removes it instead of
    /// adding a duplicate.
    /// </summary>
    Dictionary<int, CharData> m_materialCharList;

    UILabel m_evolAttackCount;
    UILabel m_evolDefenceCount;
    UILabel m_EvolRecoveryCount;
    UISprite m_spRank;

    /// <summary>
    /// dbIndex of the character being evolved; 0 means no target, which makes RequestEvolutionPopup
    /// do nothing.
    /// </summary>
    int m_evolutionIndex;

    /// <summary>
    /// Anchor objects BG_2/Default_0 to Default_3, which hold the four material slots.
    /// </summary>
    List<GameObject> m_defaults = new List<GameObject>();
    NoblessButton m_btnHelp;

    public Dictionary<int, CharData> MaterialCharList
    {
        get
        {
            return m_materialCharList;
        }
        set
        {
            m_materialCharList = value;
        }
    }

    public int EvolutionIndex
    {
        get
        {
            return this.m_evolutionIndex;
        }
        set
        {
            this.m_evolutionIndex = value;
        }
    }

    /// <summary>
    /// Builds the panel: the target slot goes under BG_1 at a fixed offset and each material slot
    /// under its Default_i anchor. Only slots 1 to 3 get a click handler, routed to the shared
    /// character list controller.
    /// </summary>
    public void Init()
    {
        this.objectPath = ResourcesLoader.Load("UI/Common/Slot");
        this.m_transform = this.transform;
        m_materialCharList = new Dictionary<int, CharData>();

        this.m_targetInfo = this.m_transform.Find("BG_1").transform;

        this.slotObj = Instantiate(this.objectPath) as GameObject;
        this.slotObj.transform.parent = this.m_targetInfo;
        this.slotObj.transform.localPosition = new Vector3(0, 68, 0);
        this.slotObj.transform.localScale = Vector3.one;

        this.m_targetSlot = this.slotObj.GetComponent<SlotData>();
        this.m_targetSlot.Init(true);

        this.m_targetStat = this.m_transform.Find("BG_1/DefaultStat").GetComponent<OnDefaultStat>();
        this.m_targetStat.Init();

        this.m_lbTargetName = this.m_transform.Find("BG_1/name").GetComponent<UILabel>();

        this.m_materialSlotList = new List<SlotData>();

        for (int i = 0; i < 4; i++)
        {
            m_defaults.Add(this.m_transform.Find("BG_2/Default_" + i).gameObject);
            
            this.slotObj = Instantiate(this.objectPath) as GameObject;
            this.slotObj.transform.parent = this.m_transform.Find("BG_2/Default_" + i).transform;
            this.slotObj.transform.localPosition = Vector3.zero;
            this.slotObj.transform.localScale = Vector3.one;

            SlotData slotData = this.slotObj.GetComponent<SlotData>();
            if (i == 0)
            {
                slotData.Init(true);
            }
            else
            {
                slotData.Init(true, EventLobbyCharacter.Instance.gameObject, "OnClickCharSlot");
            }
            this.m_materialSlotList.Add(slotData);
        }

        this.m_evolAttackCount = this.m_transform.Find("BG_StoneInven/Stone_Attack/value").GetComponent<UILabel>();
        this.m_evolDefenceCount = this.m_transform.Find("BG_StoneInven/Stone_Defence/value").GetComponent<UILabel>();
        this.m_EvolRecoveryCount = this.m_transform.Find("BG_StoneInven/Stone_Health/value").GetComponent<UILabel>();
        this.m_spRank = this.m_transform.Find("BG_Sucmsg/star").GetComponent<UISprite>();
        this.m_evolutionButton = this.m_transform.Find("Button_Evolution").GetComponent<NoblessButton>();
        this.m_evolutionButton.setMethod(gameObject, "RequestEvolutionPopup");
        this.m_btnClose = this.m_transform.Find("Btn_Close").GetComponent<NoblessButton>();
        this.m_btnClose.setMethod(gameObject, "Close");
        this.m_evolutionPriceLabel = this.m_transform.Find("BG_NeedGold/value").GetComponent<UILabel>();
        m_btnHelp = this.m_transform.Find("btnHelp").GetComponent<NoblessButton>();
        m_btnHelp.setMethod(gameObject, "ShowHelpUI");
        NGUITools.SetActive(gameObject, false);
    }

    /// <summary>
    /// Starts a fresh evolution for the given character. It drops any previous material picks, puts
    /// the list into evolution mode and fills in the stone cost, gold cost and stone counts. A null
    /// character leaves the panel unchanged.
    /// </summary>
    public void Draw(CharData charData)
    {
        if (charData == null)
        {
            return;
        }

        Singleton<TutorialManager>.Instance.CheckContentTutorial(TUTORIAL_CONTENT.CharacterEvolution);

        m_materialCharList.Clear();

        // Starts at 1 because slot 0 is the stone-cost slot, which is refilled below.
        for (int i = 1; i < m_materialSlotList.Count; i++)
        {
            m_materialSlotList[i].Reset();
        }

        EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Evolution;

        EventLobbyCharacter.Instance.EvolutionSlotUpdate();

        EvolutionIndex = charData.dbIndex;

        NobTableData.CharCostTableData tableCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
        ItemData itemData = new ItemData(tableCostData.evolIndex);
        // Unlike conversion, the stone amount here comes straight from the cost table's evolCount.
        itemData.amount = tableCostData.evolCount;

        this.m_materialSlotList[0].SetItemData(itemData);
        this.m_materialSlotList[0].SetItemEnoughAmountCheck(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(itemData.tableData.type) >= (ulong)itemData.amount);

        this.m_targetSlot.SetCharData(charData);
        this.m_targetStat.Set(charData, "EFB720FF");
        this.m_lbTargetName.text = charData.tableData.name;

        m_evolAttackCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveATK).ToString();
        m_evolDefenceCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveDEF).ToString();
        m_EvolRecoveryCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_EvolveSUP).ToString();
        // Shows the grade after evolution, e.g. grade 4 gives sprite "Rank05".
        m_spRank.spriteName = Util.CombineString("Rank0", (charData.tableData.value + 1).ToString());
        m_spRank.MakePixelPerfect();
        m_spRank.transform.localScale = Vector3.one * 1.2f;

        this.m_evolutionPriceLabel.text = Util.IntToStrBySpecificCulture(tableCostData.evolGold);
    }

    /// <summary>
    /// Toggles a list character as a material. An already selected one is removed and unmarked; a
    /// new one is added only while fewer than MAX_EVOLUTION_CHARACTER_COUNT are selected. Otherwise
    /// a toast is shown and nothing changes.
    /// </summary>
    public void SetMaterialCharacter(CharData charData)
    {
        if (m_materialCharList.ContainsKey(charData.dbIndex))
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charrelease");
            m_materialCharList.Remove(charData.dbIndex);
            //캐릭터 조합 슬롯 선택 표시 
            EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(charData.dbIndex, false, false);
        }
        else
        {
            if (m_materialCharList.Count >= NobDefine.Constant.MAX_EVOLUTION_CHARACTER_COUNT)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_310"));
                return;
            }

            Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
            m_materialCharList.Add(charData.dbIndex, charData);
        }

        MaterialSlotUpdate();
    }

    public bool IsContainCharacter(CharData charData)
    {
        return m_materialCharList.ContainsKey(charData.dbIndex);
    }

    /// <summary>
    /// Clears the character slots, keeping slot 0, and refills them from the current selection.
    /// </summary>
    void MaterialSlotUpdate()
    {
        for (int i = 1; i < this.m_materialSlotList.Count; i++)
        {
            this.m_materialSlotList[i].Reset();
        }

        SetSlotClickPosition();
    }

    //캐릭터 슬롯 선택 상태 업데이트
    public void SetSlotClickPosition()
    {
        // Clears every selection mark in the list, then marks each selected material again and
        // places it in the next slot from 1 in dictionary enumeration order, e.g. two picks fill
        // slots 1 and 2 and leave slot 3 empty.
        Dictionary<int, CharData>.Enumerator enumerator = m_materialCharList.GetEnumerator();

        EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
        int i = 1;
        while (enumerator.MoveNext())
        {
            if (this.m_materialSlotList[i] != null)
            {
                EventLobbyCharacter.Instance.m_charScrollUI.SetSlotClick(enumerator.Current.Key, true, false);
                this.m_materialSlotList[i].SetCharData(enumerator.Current.Value);
                i++;
            }
        }
    }

    /// <summary>
    /// Opening the panel is the same as drawing a new target.
    /// </summary>
    public void Show(CharData charData)
    {
        Draw(charData);
    }

    void Close()
    {
        // Closing returns the lobby to the character info view instead of hiding this object
        // directly.
        EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
    }

    /// <summary>
    /// Checks are ordered gold, then stones, then materials, and only the first failure is
    /// reported. The material count must reach the maximum, which SetMaterialCharacter also caps,
    /// so exactly the maximum passes. The character is looked up again by EvolutionIndex to get
    /// current cost data.
    /// </summary>
    void RequestEvolutionPopup()
    {
        if (EvolutionIndex == 0)
        {
            return;
        }

        CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex((int)EvolutionIndex);
        NobTableData.CharCostTableData tableCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);

        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)tableCostData.evolGold)
        {
            //골드가 부족합니다
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency");
            return;
        }
        else if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency((NobDefine.ITEM_TYPE)tableCostData.evolIndex) < (ulong)tableCostData.evolCount)
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_284"))));
            return;
        }
        else if (m_materialCharList.Count < (int)NobDefine.Constant.MAX_EVOLUTION_CHARACTER_COUNT)
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_295"))));
            return;
        }
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Character_Evolution, false, this.gameObject, "StartEvolution");
    }

    /// <summary>
    /// Sends the evolution request: the target's dbIndex, every selected material's dbIndex, and
    /// any cleared event quest actions.
    /// </summary>
    void StartEvolution()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        noblesse.Req rSend = new noblesse.Req();
        rSend.protocol = noblesse.Protocol.name.HERO_EVOLUTION;
        rSend.hero_evolution = new noblesse.Packet.HeroEvolution.Req();
        rSend.hero_evolution.event_info = new noblesse.Common.EventQuestAction();
        List<noblesse.Common.EventQuestAction.UpdateAction> clearUpdateList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_EVOLUTION);
        if (clearUpdateList.Count == 0)
        {
            rSend.hero_evolution.event_info.event_update = false;
        }
        else
        {
            rSend.hero_evolution.event_info.event_update = true;
            rSend.hero_evolution.event_info.update_list.AddRange(clearUpdateList);
        }

        rSend.hero_evolution.hero_uid = EvolutionIndex;

        foreach (KeyValuePair<int, CharData> pair in m_materialCharList)
        {
            rSend.hero_evolution.material_uids.Add(pair.Key);
        }

        // OnEvolution is passed as both callbacks of Send.
        Singleton<NetworkManager>.Instance.Send(rSend, OnEvolution,OnEvolution,true);
    }

    /// <summary>
    /// Handles the evolution result. On success the evolved character is rebuilt locally, the
    /// materials and costs are removed, and the result popup is shown. MATERIAL_ERROR and
    /// MONEY_LACK get their own messages; any other result goes to the network error handler.
    /// </summary>
    void OnEvolution(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

            LobbyUIManager.Instance.m_lobbyPopupBox.Close();

            CharData beforeCharacter = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(EvolutionIndex);

            // The old entry is removed first so the evolved character can be added under the same
            // dbIndex below.
            Singleton<WorldData>.Instance.m_playerData.RemoveCharData(EvolutionIndex);

            CharData charData = new CharData(res.hero_evolution.new_hero_id);
            charData.dbIndex = EvolutionIndex;
            // Keeps the previous skill dictionary and equipment list, and adds any table skills
            // the evolved form has that are not yet present.
            charData.skillDic = beforeCharacter.skillDic;

            foreach (KeyValuePair<NobDefine.SKILL_TYPE, int> skillData in charData.tableData.skillDic)
            {
                SkillData skill = new SkillData(skillData.Value, 0);

                if (skill.tableData != null && !charData.skillDic.ContainsKey(skill.tableData.type))
                {
                    charData.skillDic.Add(skillData.Key, skill);
                }
            }

            charData.itemDataList = beforeCharacter.itemDataList;

            Singleton<WorldData>.Instance.m_playerData.AddCharData(EvolutionIndex, charData,true);

            EventLobbyCharacter.Instance.CharacterData = charData;

            // Materials are removed from player data, but the selection dictionary stays filled
            // until the next Draw clears it.
            foreach (KeyValuePair<int, CharData> charPair in m_materialCharList)
            {
                Singleton<WorldData>.Instance.m_playerData.RemoveCharData(charPair.Key);
            }

            NobTableData.CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(charData.tableIndex);

            PopupGacha.instance.Show();
            PopupGacha.instance.CharEvol(null, charTableData);

            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_EVOLUTION, 1);

            if (Singleton<NaviManager>.Instance.IsCompleteQuest())
            {
                Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
            }

            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, res.hero_evolution.use_money);

            NobTableData.CharCostTableData tableCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData(charData.tableData.coIndex);
            // Only stones whose cost-table index is 1 are reported to the SDK as spent credits.
            if (tableCostData.evolIndex == 1)
            {
                Singleton<SDKManager>.Instance.LogSpendCredits("Character", "Evolution", res.hero_evolution.use_stone);
            }

            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus((NobDefine.ITEM_TYPE)tableCostData.evolIndex, res.hero_evolution.use_stone);

            if (charData.tableData.value > (int)NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
            {
                Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.Character_Evolution, true, charData.tableIndex);
            }

            // Leaves the panel with no marks, an empty target slot and a blank price, ready for
            // the next Draw.
            EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
            m_targetSlot.Reset();
            m_evolutionPriceLabel.text = string.Empty;
        }
        else if (res.result == noblesse.Result.tag.MATERIAL_ERROR)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_296"));
        }
        else if (res.result == noblesse.Result.tag.MONEY_LACK)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency");
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    void ShowHelpUI()
    {
        Util.CafeLinkHelp(3, 3);
    }
}
