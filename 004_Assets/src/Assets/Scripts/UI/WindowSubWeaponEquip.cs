/*
 * Runs the sub-item (soul weapon) equip window, which holds an inventory scroll list, the
 * character's equip slots and five tab panels, of which PopupType keeps one visible. UiInit must
 * run first: it finds the scroll list, builds the equip slots, gives every tab the same scroll
 * list and wires the buttons. OnEnable and OnDisable add and remove the event listeners.
 * SetCharData has to come before Show, because SetSlotData, DrawItemIcon and the equip checks read
 * m_CharData. SelectedSlot is the state most handlers act on. Equip and unequip go to the server
 * through NetworkManager, and the replies update the character's sub-item list, the player
 * inventory and the scroll list.
 */
using UnityEngine;
using NobDefine;
using System.Collections.Generic;
using noblesse;
using UnionAssets.FLE;
using NetWork;
using NobTableData;

// 소울웨폰.
class WindowSubWeaponEquip : WindowBase
{
    /// <summary>
    /// Each value picks the visible tab panel and the ItemActionType of the scroll list. MAX has no
    /// case and falls to the error log in the PopupType setter.
    /// </summary>
    public enum POPUP_TYPE
    {
        info,       //정보
        strengthen, //강화
        upgrade,    //승급
        mix,        //합성
        sell,       //판매하기
        MAX,
    }
    //인벤토리
    [HideInInspector] public ItemScrollView m_ItemScrollList;

    /// <summary>
    /// dataIndex of the selected slot's item, or 0 when there is no slot or the slot is empty. The
    /// SelectedSlot setter keeps it current, so OnClickClosePopup can find the same item again
    /// after the list is rebuilt.
    /// </summary>
    int m_selectedSlotDataIndex;
    CharData m_CharData;
    /// <summary>
    /// Filled in UiInit from Btn (1) to Btn (4), in the order equip, strengthen/upgrade, mix, sell.
    /// OnClickTabBtn tells the buttons apart by this position.
    /// </summary>
    List<NoblessButton> m_btnTabs;
    UIPanel m_PanelDark;

	UILabel m_lbTabTitle;
	PopupSubItemInfo tab_Info;
	PopupSubItemStrengthen tab_Strengthen;
	PopupSubItemUpgrade tab_upgrade;
	PopupSubItemMix tab_Mix;
	PopupSubItemSell tab_Sell;
	POPUP_TYPE m_popupType;

    public SlotData SelectedSlot
    {
        get
        {
            return m_SelectedSlot;
        }
        set
        {
            // Every assignment, including null, also refreshes m_selectedSlotDataIndex.
            m_SelectedSlot = value;
            if (m_SelectedSlot != null && m_SelectedSlot.GetItemData() != null)
            {
                m_selectedSlotDataIndex = m_SelectedSlot.GetItemData().dataIndex;
            }
            else
            {
                m_selectedSlotDataIndex = 0;
            }
        }
    }

    public int SelectedSlotDataIndex
    {
        get
        {
            return m_selectedSlotDataIndex;
        }
    }

    public POPUP_TYPE PopupType
    {
        get
        {
            return m_popupType;
        }
        set
        {
            // Shows only the tab panel that matches the new type, and shows HelpBtn only on the
            // info tab. When the scroll list exists, it also switches the list's action type and
            // the title text, so the list's click behavior follows the tab.
            m_popupType = value;
            if (tab_Info != null)
            {
                tab_Info.SetActive((m_popupType == POPUP_TYPE.info));
            }

            if (tab_Strengthen != null)
            {
                tab_Strengthen.SetActive((m_popupType == POPUP_TYPE.strengthen));
            }

            if (tab_Mix != null)
            {
                tab_Mix.SetActive((m_popupType == POPUP_TYPE.mix));
            }

            if (tab_upgrade != null)
            {
                tab_upgrade.SetActive((m_popupType == POPUP_TYPE.upgrade));
            }

            if (tab_Sell != null)
            {
                tab_Sell.SetActive((m_popupType == POPUP_TYPE.sell));
            }

            if (this.transform.Find("HelpBtn") != null)
            {
                this.transform.Find("HelpBtn").gameObject.SetActive((m_popupType == POPUP_TYPE.info));
            }

            if (m_ItemScrollList != null)
            {
                switch(m_popupType)
                {
                    case POPUP_TYPE.info:
                        m_ItemScrollList.ActionType = ItemActionType.INVEN;
                        m_lbTabTitle.text = LanguageManager.GetText("soulweapon_32");
                        break;
                    case POPUP_TYPE.strengthen:
                        m_ItemScrollList.ActionType = ItemActionType.STRENGTHEN;
                        m_lbTabTitle.text = LanguageManager.GetText("soulweapon_02");
                        break;
                    case POPUP_TYPE.upgrade:
                        m_ItemScrollList.ActionType = ItemActionType.EVOLUTION;
                        m_lbTabTitle.text = LanguageManager.GetText("soulweapon_03");
                        break;
                    case POPUP_TYPE.mix:
                        m_ItemScrollList.ActionType = ItemActionType.MIX;
                        m_lbTabTitle.text = LanguageManager.GetText("soulweapon_04");
                        break;
                    case POPUP_TYPE.sell:
                        m_ItemScrollList.ActionType = ItemActionType.SELL;
                        m_lbTabTitle.text = LanguageManager.GetText("soulweapon_33");
                        break;
                    default:
                        Debuger.LogError("undefined type : " + m_popupType);
                        break;
                }
            }
        }
    }

    void OnDestroy()
    {
        m_CharData = null;
    }

    List<SlotData> m_EquipSlots = new List<SlotData>();
    SlotData m_SelectedSlot = new SlotData();

    public override void UiInit()
    {
        base.UiInit();
        // The inventory list is set to sub-items and shared with every tab below, so all tabs see
        // the same selection state.
        m_ItemScrollList = transform.Find("Background_StoneScroll").GetComponent<ItemScrollView>();
        m_ItemScrollList.Init(INVENTORY_TYPE.SubItem);
        m_ItemScrollList.SetActive(true);

        // Fade Panel Dark
        m_PanelDark = transform.Find("PanelDark").GetComponent<UIPanel>();
        m_PanelDark.GetComponentInChildren<NoblessButton>(true).setMethod(gameObject, "OnClickDark");
        m_PanelDark.gameObject.SetActive(false);

        // 장착 메세지판
        m_EquipSlots = new List<SlotData>();
        // Looks up the anchors "slotPos (1)" to "slotPos (N)", where N is MAX_EQUIP_SUBITEM_COUNT,
        // and creates one empty slot under each. Clicks on these slots go to OnClickSubWeaponSlot.
        for (int i = 1; i <= Constant.MAX_EQUIP_SUBITEM_COUNT; i++)
        {
            Transform tr = transform.Find("PanelSlots/slotPos (" + i + ")");
            m_EquipSlots.Add(CreateSlot(tr, "OnClickSubWeaponSlot"));
        }

        for (int i = Constant.MAX_EQUIP_SUBITEM_COUNT; i < m_EquipSlots.Count; i++)
        {
            m_EquipSlots[i].GetComponent<NoblessButton>().setMethod(gameObject, "OnClickUnused");
        }

		m_lbTabTitle = transform.Find("TabPanel/Title").GetComponent<UILabel>();
		tab_Info = transform.Find("TabPanel/info").GetComponent<PopupSubItemInfo>();
		tab_Info.UiInit(m_ItemScrollList);

		tab_Strengthen = transform.Find("TabPanel/Strengthen").GetComponent<PopupSubItemStrengthen>();
		tab_Strengthen.UiInit(m_ItemScrollList);

		tab_upgrade = transform.Find("TabPanel/upgrade").GetComponent<PopupSubItemUpgrade>();
		tab_upgrade.UiInit(m_ItemScrollList);

		tab_Mix = transform.Find("TabPanel/mix").GetComponent<PopupSubItemMix>();
		tab_Mix.UiInit(m_ItemScrollList);

		tab_Sell = transform.Find("TabPanel/Sell").GetComponent<PopupSubItemSell>();
		tab_Sell.UiInit(m_ItemScrollList);
        // This is the first PopupType assignment. It comes after the title and all five tabs are
        // found, so the setter can reach each of them.
        PopupType = POPUP_TYPE.info;

        // Tab Button init
        m_btnTabs = new List<NoblessButton>();
        for (int i = 1; i <= 4; i++)
        {
            NoblessButton btnTab = transform.Find("Tab/Btn (" + i + ")").GetComponent<NoblessButton>();
            btnTab.Init();
            btnTab.setMethod(gameObject, "OnClickTabBtn");
            m_btnTabs.Add(btnTab);
        }
        
        transform.Find("HelpBtn").GetComponent<NoblessButton>().setMethod(gameObject, "ShowHelpUI");
	}
	
    public void OnClickClosePopup(CEvent e)
    {
        PopupType = POPUP_TYPE.info;
        m_ItemScrollList.RemoveSelectedSlotAll();
        // Rebuilds the list from the player's current sub-item inventory. A sell or other tab
        // action may have changed it while the tab was open.
        m_ItemScrollList.SetItemDataList( new List<ItemData>( WorldData.Instance.m_playerData.GetItemList(INVENTORY_TYPE.SubItem).Values), false);
        m_ItemScrollList.UpdateItemSlot(true);
        SelectedSlot.SetCheck(false);
        // The previous slot is unchecked before the lookup. The remembered dataIndex then finds
        // the item's new slot. If the lookup returns null, the first equip slot becomes the
        // selection.
        SelectedSlot = m_ItemScrollList.GetSlotByDataInex(SelectedSlotDataIndex);

        if (SelectedSlot != null)
        {
            m_ItemScrollList.AddSelectedSlot(SelectedSlot.GetItemData());
        }
        else
        {
            SelectedSlot = m_EquipSlots[0];
        }

        SelectedSlot.SetCheck(true);
        // DrawUI runs with the info tab active, which turns the tab buttons back on that the
        // sub-tabs turned off.
        DrawUI();
    }

	SlotData CreateSlot(Transform tr, string func)
	{
		// Creates a common slot prefab on the HighUI layer and parks it under tr at zero local
		// position and unit scale. It is initialized to call func on this window when clicked, and
		// starts with no item.
		GameObject obj = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/Slot");
		LayerManager.ChangeLayers(obj, "HighUI");
		obj.transform.parent = tr;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		NGUITools.SetActive(obj, false);
		SlotData data = obj.GetComponent<SlotData>();
		data.Init(true, gameObject, func);
        data.SetItemData(null);
		data.SetActive(true);
		return data;
	}

    void OnEnable()
    {
        // Each listener is added only when its field is set. Before UiInit the fields are
        // unassigned, so no listener is added then.
        if( m_ItemScrollList != null)
        {
            m_ItemScrollList.addEventListener("click", OnClickItemScrollList);
        }

        if (tab_Info != null)
        {
            tab_Info.addEventListener("close", OnClickClosePopup);
        }

        if (tab_Strengthen != null)
        {
            tab_Strengthen.addEventListener("close", OnClickClosePopup);
            // Only strengthen, upgrade and mix listen for FINISHED. Info and sell only listen for
            // close.
            tab_Strengthen.addEventListener("FINISHED", OnFinishEventTabPopup);
        }

        if (tab_upgrade != null)
        {
            tab_upgrade.addEventListener("close", OnClickClosePopup);
            tab_upgrade.addEventListener("FINISHED", OnFinishEventTabPopup);
        }

        if (tab_Mix != null)
        {
            tab_Mix.addEventListener("close", OnClickClosePopup);
            tab_Mix.addEventListener("FINISHED", OnFinishEventTabPopup);
        }

        if (tab_Sell != null)
        {
            tab_Sell.addEventListener("close", OnClickClosePopup);
        }
    }

    void OnDisable()
    {
        if (m_ItemScrollList != null)
        {
            m_ItemScrollList.removeEventListener("click", OnClickItemScrollList);
        }

        if (tab_Info != null)
        {
            tab_Info.removeEventListener("close", OnClickClosePopup);
        }

        if (tab_Strengthen != null)
        {
            tab_Strengthen.removeEventListener("close", OnClickClosePopup);
            tab_Strengthen.removeEventListener("FINISHED", OnFinishEventTabPopup);
        }
        if (tab_upgrade != null)
        {
            tab_upgrade.removeEventListener("close", OnClickClosePopup);
            tab_upgrade.removeEventListener("FINISHED", OnFinishEventTabPopup);
        }

        if (tab_Mix != null)
        {
            tab_Mix.removeEventListener("close", OnClickClosePopup);
            tab_Mix.removeEventListener("FINISHED", OnFinishEventTabPopup);
        }

        if (tab_Sell != null)
        {
            tab_Sell.removeEventListener("close", OnClickClosePopup);
        }

        // Clearing the selection here means the next Show starts from the first equip slot.
        if (SelectedSlot != null)
        {
            SelectedSlot.SetCheck(false);
            SelectedSlot = null;
        }
    }

    private void OnFinishEventTabPopup(CEvent e)
    {
        // After a tab reports FINISHED, the selected slot is redrawn only when its item is
        // equipped to a character (equipedCharDbIndex is not 0).
        if (SelectedSlot != null && SelectedSlot.GetItemData().equipedCharDbIndex != 0)
        {
            // 아이템 장착된 상태..
            SelectedSlot.SetItemData(SelectedSlot.GetItemData(), false, false, true);
        }
    }

	public void SetCharData(CharData data)
	{
		m_CharData = data;
		// A null character sets the list's target index to 0.
		m_ItemScrollList.TargetCharIndex = data != null ? data.tableIndex : 0;
	}

    /// <summary>
    /// 버튼 클릭
    /// </summary>
    /// <param name="obj"></param>
    void OnClickTabBtn(GameObject obj)
    {
        NoblessButton btnBase = obj.GetComponent<NoblessButton>();

        // The item counts as wakeable when its sub-item table row targets this character and the
        // selected slot is one of the equip slots, not an inventory slot. A row targets the
        // character when UniqueTargetCharGroupIdx is 0 and UniqueTargetCharTableIndex equals the
        // character's wakenType as an int, or when that index equals the character's tableIndex.
        // Example: a row with group 0 and index 2 matches a character whose wakenType casts to 2.
        bool isWakeable = false;
        ItemData data = SelectedSlot.GetItemData();
        NobTableData.ItemTableData itemTableData = data.tableData;
        SubItemTableData subItemTableData = null;
        if (WorldData.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(itemTableData.tableIndex, out subItemTableData))
        {
            if( (subItemTableData.UniqueTargetCharGroupIdx == 0 && subItemTableData.UniqueTargetCharTableIndex.Equals((int)m_CharData.tableData.wakenType))
                || m_CharData.tableIndex == subItemTableData.UniqueTargetCharTableIndex)
            {
                if (m_EquipSlots.Contains(SelectedSlot))
                {
                    isWakeable = true;
                }
            }
        }

        //장착하기 탭
        if (btnBase == m_btnTabs[0])
        { 
            OnClickTabEquip();

        }
        //강화 탭
        else if (btnBase == m_btnTabs[1])
        {

            // Chooses by enchant level and grade. An item at level 3 opens strengthen. Level 5
            // with a grade other than SS opens upgrade. Level 5 at SS only shows a toast.
            if (data.enchant_lv != 5)
            {
                PopupType = POPUP_TYPE.strengthen;
                tab_Strengthen.SetSlotData(0, data, isWakeable);
                // All tab buttons stay disabled and grey while the sub-tab is open.
                // OnClickClosePopup turns them back on through DrawUI.
                for (int i = 0; i < m_btnTabs.Count; i++)
                {
                    m_btnTabs[i].GetComponent<BoxCollider>().enabled = false;
                    m_btnTabs[i].GetComponentInChildren<UILabel>().color = Color.gray;
                }
            }
            else if (data.tableData.grade != ITEM_GRADE.SS)
            {
                PopupType = POPUP_TYPE.upgrade;
                tab_upgrade.SetSlotData(0, data, isWakeable);
                for (int i = 0; i < m_btnTabs.Count; i++)
                {
                    m_btnTabs[i].GetComponent<BoxCollider>().enabled = false;
                    m_btnTabs[i].GetComponentInChildren<UILabel>().color = Color.gray;
                }
            }
            else
            {
                CommonMsgBox.ShowToastMessageByStringKey("UiText_5607");
            }
        }
        //합성 탭
        else if (btnBase == m_btnTabs[2])
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5713");        // 준비중입니다....
        }
        //판매탭
        else if (btnBase == m_btnTabs[3])
        {
            // Sell unchecks the selection first. isActive is false, so every tab button is
            // disabled and given the inactive sprite and grey label.
            SelectedSlot.SetCheck(false);
            PopupType = POPUP_TYPE.sell;
            bool isActive = false;
            for(int i = 0; i < m_btnTabs.Count; i++)
            {
                m_btnTabs[i].GetComponent<BoxCollider>().enabled = isActive;

                m_btnTabs[i].GetComponent<UISprite>().spriteName = isActive == true ? "BTN_091" : "BTN_094";
                m_btnTabs[i].GetComponent<UISprite>().type = UIBasicSprite.Type.Sliced;
                m_btnTabs[i].GetComponentInChildren<UILabel>().color = isActive == true ? Color.white : Color.gray;
            }
        }
        else
        {
            Debuger.Log("undefined btn : " + btnBase, btnBase);
        }
    }

    void ShowTabMix()
    {
        // Uses the same wakeable rule as OnClickTabBtn, then opens the mix tab and locks the tab
        // buttons in the same way.
        CommonMsgBox.close();

        bool isWakeable = false;
        ItemData data = SelectedSlot.GetItemData();
        NobTableData.ItemTableData itemTableData = data.tableData;
        SubItemTableData subItemTableData = null;
        if (WorldData.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(itemTableData.tableIndex, out subItemTableData))
        {
            if ((subItemTableData.UniqueTargetCharGroupIdx == 0 && subItemTableData.UniqueTargetCharTableIndex.Equals((int)m_CharData.tableData.wakenType))
                || m_CharData.tableIndex == subItemTableData.UniqueTargetCharTableIndex)
            {
                if (m_EquipSlots.Contains(SelectedSlot))
                {
                    isWakeable = true;
                }
            }
        }

        PopupType = POPUP_TYPE.mix;
        tab_Mix.SetSlotData( 0, data, isWakeable);
        for (int i = 0; i < m_btnTabs.Count; i++)
        {
            m_btnTabs[i].GetComponent<BoxCollider>().enabled = false;
            m_btnTabs[i].GetComponentInChildren<UILabel>().color = Color.gray;
        }
    }

    void OnClickItemScrollList(CEvent e)
    {
        // On the info tab, a click selects the clicked inventory slot, whose GameObject arrives in
        // the event data's values. On the other tabs the click is passed to that tab's
        // ChangeEvent.
        switch(PopupType)
        {
            case POPUP_TYPE.info:
                if (SelectedSlot != null)
                {
                    SelectedSlot.SetCheck(false);
                }

                ExEventData data = (ExEventData)e.data;
                GameObject slotObj = (GameObject)data.values;
                SelectedSlot = slotObj.GetComponent<SlotData>();
                SelectedSlot.SetCheck(true);
                DrawUI();
                break;
            case POPUP_TYPE.strengthen:
                tab_Strengthen.ChangeEvent();
                break;
            case POPUP_TYPE.upgrade:
                tab_upgrade.ChangeEvent();
                break;
            case POPUP_TYPE.mix:
                tab_Mix.ChangeEvent();
                break;
            case POPUP_TYPE.sell:
                tab_Sell.ChangeEvent();
                break;
            default:
                Debuger.LogError("undefined type : " + PopupType);

                break;
        }
    }

    void OnClickSubWeaponSlot(GameObject obj)
	{
        // Outside the info tab, equip slot clicks do not change the selection. The clicked slot is
        // unchecked unless it is already the selected one.
        if (PopupType != POPUP_TYPE.info)
        {
            SlotData data = obj.GetComponent<SlotData>();
            if (SelectedSlot != data)
            {
                data.SetCheck(false);
            }
            return;
        }


        if (SelectedSlot != null)
        {
            SelectedSlot.SetCheck( false);      
        }

        SelectedSlot = obj.GetComponent<SlotData>();
        SelectedSlot.SetCheck(true);
        DrawUI();
    }

    //아직 슬롯이 다 만들어지지않았어요. 
    void OnClickUnused()
    {
        CommonMsgBox.ShowToastMessageByStringKey("UiText_5608");
    }

    public override void Show()
    {
        // Resets in this order: info tab, first equip slot selected, inventory reloaded, equip
        // slots and right panel drawn, then base.Show.
        PopupType = POPUP_TYPE.info;

        SelectedSlot = m_EquipSlots[0];
        SelectedSlot.SetCheck(true);

        m_ItemScrollList.SetItemDataList(new List<ItemData>(WorldData.Instance.m_playerData.GetItemList(INVENTORY_TYPE.SubItem).Values), false);
        m_ItemScrollList.UpdateItemSlot(true);

        SetSlotData();

        base.Show();
    }

    /// <summary>
    /// 슬롯 설정
    /// </summary>
    void SetSlotData()
    {
        // 장착된 데이터 보여주기
        for (int i = 0; i < m_CharData.SubitemDataList.Count; i++)
        {
            // Fills the first SubitemDataList.Count equip slots with the character's sub-items.
            // This relies on the count not being more than MAX_EQUIP_SUBITEM_COUNT.
            m_EquipSlots[i].SetItemData(m_CharData.SubitemDataList[i], false, false, true);
        }

        // Empties the rest. Example: with MAX 1 and an empty list, slot 0 is cleared.
        for (int i = m_CharData.SubitemDataList.Count; i < Constant.MAX_EQUIP_SUBITEM_COUNT; i++)
        {
            m_EquipSlots[i].SetItemData(null, false, false, true);
        }

        // 우측 UI 그려주기
        DrawUI();
    }

    void DrawUI()
    {
        ItemData data = null;
        if (SelectedSlot != null)
        {
            data = SelectedSlot.GetItemData();
        }

        // Tab buttons are usable only when the selected slot holds an item and the info tab is
        // showing.
        bool isActive = (data != null && PopupType == POPUP_TYPE.info);

        #region --Info--
        DrawItemIcon(data);
        #endregion

        #region --Tab--
        string eqText = LanguageManager.GetText("UiText_588");      //장착하기
        string upgradeText = LanguageManager.GetText("UiText_590"); //강화
        // Changes the labels by the item's state. An equipped item (equipedCharDbIndex not 0)
        // shows unequip. Enchant level 5 or higher shows upgrade instead of strengthen.
        if (data != null)
        {
            if (data.equipedCharDbIndex != 0)
            {
                eqText = LanguageManager.GetText("UiText_587");     //장착해제
            }

            if (data.enchant_lv >= 5)
            {
                upgradeText = LanguageManager.GetText("UiText_589");    //승급
            }
        }

        m_btnTabs[0].SetLabel(eqText);
        m_btnTabs[1].SetLabel(upgradeText);

        for (int i = 0; i < m_btnTabs.Count; i++)
        {
            m_btnTabs[i].GetComponent<BoxCollider>().enabled = isActive;

            m_btnTabs[i].GetComponent<UISprite>().spriteName = isActive == true ? "BTN_091" : "BTN_094";
            m_btnTabs[i].GetComponent<UISprite>().type = UIBasicSprite.Type.Sliced;
            m_btnTabs[i].GetComponentInChildren<UILabel>().color = isActive == true ? Color.white : Color.gray;
        }

        #endregion
    }

    void DrawItemIcon(ItemData data)
    {
        #region --Item Slot--

        // Applies the same wakeable rule as OnClickTabBtn, but stays false when data is null.
        bool isWakeable = false;

        if (data != null)
        {
            NobTableData.ItemTableData itemTableData = data.tableData;
            SubItemTableData subItemTableData = null;
            if (WorldData.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(itemTableData.tableIndex, out subItemTableData))
            {                
                if ((subItemTableData.UniqueTargetCharGroupIdx == 0 && subItemTableData.UniqueTargetCharTableIndex.Equals((int)m_CharData.tableData.wakenType))
                    || m_CharData.tableIndex == subItemTableData.UniqueTargetCharTableIndex)
                {
                    if (m_EquipSlots.Contains(SelectedSlot))
                    {
                        isWakeable = true;
                    }
                }
            }
        }

        PopupSubItemBase tab = null;
        switch (PopupType)
        {
            case POPUP_TYPE.info:
                tab = tab_Info;
                break;
            case POPUP_TYPE.strengthen:
                tab = tab_Strengthen;
                break;
            case POPUP_TYPE.upgrade:
                tab = tab_upgrade;
                break;
            case POPUP_TYPE.mix:
                tab = tab_Mix;
                break;
            case POPUP_TYPE.sell:
                tab = tab_Sell;
                break;
            default:
                Debuger.Log("Undefined Type " + PopupType);
                break;
        }

        // Whatever tab PopupType selects gets the data, so null data reaches it as an empty slot.
        if (tab != null)
        {
            tab.SetSlotData(0, data, isWakeable);
        }
        #endregion
    }

    void OnClickTabEquip()
    {
        // 0 means the selected item is not equipped, which leads to the equip path. Any other
        // value leads to unequip.
        int equipCharDBIndex = 0;

        if (SelectedSlot != null && SelectedSlot.GetItemData() != null)
        {
            equipCharDBIndex = SelectedSlot.GetItemData().equipedCharDbIndex;
        }

        if (equipCharDBIndex == 0)
        {
            bool b_overLap = false;
            // Any equip slot that already holds an item blocks equipping, and a message box is
            // shown instead.
            for (int i = 0; i < m_EquipSlots.Count; i++)
            {
                if (m_EquipSlots[i].GetItemData() != null)
                {
                    b_overLap = true;
                    break;
                }
            }

            if (b_overLap)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("soulweapon_09")
                    , null, "CloseWindow", UIWidget.Pivot.Center);
            }
            else
            {
                // Equipping needs tableData.value of at least 6, str of at least 5 and level of at
                // least 40. Example: a character at level 39 only gets the toast.
                if (m_CharData.tableData.value < 6 || m_CharData.str < 5 || m_CharData.level < 40)
                {
                    CommonMsgBox.ShowToastMessageByStringKey("soulweapon_07");    // 캐릭터 최소한 기수이름 돌파해야 착용이 가능합니다.
                    return;
                }                
                StartEquipItem();
            }
        }
        else
        {
            SendRemoveItem();
        }
    }

    void StartEquipItem()
    {
        // StartEquipItem checks the same limits again. When they pass, a two-button confirmation
        // calls SendEquipItem on this object.
        if (m_CharData.tableData.value >= 6 && m_CharData.str >= 5 && m_CharData.level >= 40)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("soulweapon_20"), 26, gameObject, "SendEquipItem"
                , null, "CloseWindow", UIWidget.Pivot.Center);
            
        }
        else
        {
            CommonMsgBox.ShowToastMessageByStringKey("soulweapon_07");    // 캐릭터 최소한 기수이름 돌파해야 착용이 가능합니다.            
            return;
        }
    }

    void SendEquipItem()
    {
        Req newReq = new Req();
        newReq.protocol = Protocol.name.EQUIP_ITEM;
        newReq.equip_item = new Packet.EquipItem.Req();
        // Equip requests use type 3, and SendRemoveItem uses type 4. Both name the character's db
        // index and the sub-item slot index.
        newReq.equip_item.type = 3;
        newReq.equip_item.hero_uid = m_CharData.dbIndex;
        newReq.equip_item.equip_uid = SelectedSlot.GetItemData().dataIndex;
        newReq.equip_item.slot = Constant.SUBITEM_SLOT_INDEX;
        NetworkManager.Instance.Send(newReq, OnReciveEquipItem);
    }

    void OnReciveEquipItem(Ack res)
    {
        CommonMsgBox.close();        
        // SelectedSlot is still the inventory slot at this point, so its item is the one that was
        // equipped.
        ItemData data = SelectedSlot.GetItemData();
        data.equipedCharDbIndex = res.equip_item.hero_uid;
        data.isEquipCharacter = true;
        // The character's list is replaced with just this item, not appended to.
        m_CharData.SubitemDataList.Clear();
        m_CharData.SubitemDataList.Add(data);
        m_ItemScrollList.RemoveSlotData(data.dataIndex);
        // The item leaves both the scroll list and the player's sub-item inventory. Then the first
        // equip slot is selected and everything is redrawn.
        WorldData.Instance.m_playerData.SubtractItemData(INVENTORY_TYPE.SubItem, res.equip_item.equip_uid);
        SelectedSlot = m_EquipSlots[0];
        SelectedSlot.SetCheck(true);
        SetSlotData();
    }

    void SendRemoveItem()
    {
        // The unequipped item goes back to the inventory, so a full inventory stops the request.
        // Example: 50 of a 50 maximum shows the toast.
        if (WorldData.Instance.m_playerData.GetInvenCount(INVENTORY_TYPE.SubItem) >= WorldData.Instance.m_playerData.MaxSubItemCount)
        {
            CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_596"));
            return;
        }

        Req newReq = new Req();
        newReq.protocol = Protocol.name.EQUIP_ITEM;
        newReq.equip_item = new Packet.EquipItem.Req();
        newReq.equip_item.type = 4;
        newReq.equip_item.hero_uid = m_CharData.dbIndex;
        newReq.equip_item.slot = Constant.SUBITEM_SLOT_INDEX;
        NetworkManager.Instance.Send(newReq, OnReciveRemoveItem);
    }
    void OnReciveRemoveItem(Ack res)
    {

        ItemData data = SelectedSlot.GetItemData();
        m_CharData.SubitemDataList.Remove(data);        
        // The item takes the equip_uid from the reply as its inventory dataIndex, amount 1 and
        // cleared equip flags. Then it is added to the player data and the scroll list.
        data.dataIndex = res.equip_item.equip_uid;
        data.amount = 1;
        data.equipedCharDbIndex = 0;
        data.isEquipCharacter = false;
        WorldData.Instance.m_playerData.AddItemData(data);
        SelectedSlot.SetItemData(null, false, false, true);
        m_ItemScrollList.AddSlotData(data);
        m_ItemScrollList.UpdateItemSlot(false);
        
        // The lobby popup box is closed before SetSlotData redraws the now empty slot.
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        SetSlotData();
    }

    void ProcessInfo()
    {

    }

    void ProcessMix()
    {
    }

    void OnClickCloseInnerPopup(GameObject obj)
    {
    }

    void OnClickDark()
    {
        // Hides the dark fade panel. Its button is wired to this method in UiInit.
        m_PanelDark.gameObject.SetActive(false);
    }

    public static string GetSkillOptionToString(List<SkillOptionTableData> list, int enchantLV)
    {
        // Joins the option descriptions with newlines but adds none after the last one. Three
        // entries give "a\nb\nc". An empty list makes iCount -1, so the loop never runs and the
        // result is empty.
        int iCount = list.Count - 1;
        string opt = string.Empty;
        for (int i = 0; i <= iCount; i++)
        {
            opt += SkillData.GetSkillOptionDesc(false, list[i], enchantLV);
            if (i != iCount)
            {
                opt += "\n";
            }
        }

        return opt;
    }

    void ShowHelpUI()
    {
        // Opens help through Util.CafeLinkHelp with the part-breakthrough category and title
        // indexes.
        Util.CafeLinkHelp((int)CafemapCategoryIndex.PART_BREAKTHROUGH, (int)CafeMapTitleIndex.PART_BREAKTHROUGH_1);
    }

}
