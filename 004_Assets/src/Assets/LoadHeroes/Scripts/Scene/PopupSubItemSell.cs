/*
 * Sell popup that mirrors items selected in the shared scroll view into its own slots and totals
 * their sell gold. ChangeEvent handles each scroll-view click, OnClickAutoSelect picks low-grade
 * unenchanted items, and clicking a filled slot cancels that item. All three end in refresh, which
 * rebuilds m_selectedSlots from the scroll view's selection. SendSellItem sends the dataIndex of
 * each selected item, and OnReceveSellItem removes those items from the inventory and the list and
 * credits the gold.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class PopupSubItemSell : PopupSubItemBase
{
    NoblessButton m_btnAutoSelect;
    NoblessButton m_btnSell;
    UILabel m_lbSellCost;
    ItemData lastSelectedMaterialData;
    List<SlotData> m_selectedSlots = new List<SlotData>();
    /// <summary>
    /// Starts at 10, but UiInit replaces it with the number of slot children, and that number caps
    /// auto-select.
    /// </summary>
    int MAX_SLOT_COUNT = 10;
    public override void UiInit(ItemScrollView scroll)
    {
        base.UiInit(scroll);
        MAX_SLOT_COUNT = m_SlotList.Count;
        m_lbSellCost = transform.Find("LabelMoney").GetComponent<UILabel>();
        m_btnSell = transform.Find("Button_Sell").GetComponent<NoblessButton>();
        m_btnSell.setMethod(gameObject, "SendSellItem");
        m_btnAutoSelect = transform.Find("Button_AutoRegister").GetComponent<NoblessButton>();
        m_btnAutoSelect.setMethod(gameObject, "OnClickAutoSelect");

        for (int i = 0; i < m_SlotList.Count; i++)
        {
            // Each slot's click calls OnClicKCancel with the slot's GameObject, so a filled slot
            // works as a remove button.
            m_SlotList[i].SetMetrod(gameObject, "OnClicKCancel");
        }
    }

    void OnClicKCancel(GameObject obj)
    {
        // Empty slots hold null data, so clicking one only refreshes.
        ItemData data = obj.GetComponent<LightWeightSlot>().m_data;
        if (data != null)
        {
            m_selectedSlots.Remove(m_ItemScrollList.GetSlotByDataInex(data.dataIndex));
            m_ItemScrollList.RemoveSelectedSlot(data);
        }
        refresh();
    }
   

    /// <summary>
    /// Showing and hiding both start from a clean state: slots emptied, scroll selection cleared,
    /// slots and scroll position reset, and only then the visibility changes.
    /// </summary>
    public override void SetActive(bool b)
    {
        removeslotAll();
        
        m_ItemScrollList.RemoveSelectedSlotAll();
        m_ItemScrollList.UpdateItemSlot(true);
        // The coroutine runs on the WorldData singleton rather than on this popup, so it does not
        // depend on this GameObject being active.
        Singleton<WorldData>.Instance.StartCoroutine(m_ItemScrollList.ResetScrollPosition());
        m_ItemScrollList.SetReposition();
        
        refresh();
        base.SetActive(b);
    }

    void removeslotAll()
    {
        for (int i = 0; i < m_SlotList.Count; i++)
        {
            m_SlotList[i].SetData(null);
        }
        m_selectedSlots.Clear();
    }

    //UI_IndividualionButton은 선택한 슬롯이 없고 다른 슬롯을 누르면 선택한 슬롯을 해제하지 않았었다. 
    //그래서 여기에서 선택한 슬록을 지울 수 있도록 처리해준다.
    public void ChangeEvent()
    {
        bool bAddMaterial = true;
        //여기서 마지막에 클릭한 아이템을 체크해 줘야 한다.
        //이미 선택이 되어 있는 상태면 선택해제 해준다.
        
        if (m_selectedSlots.Contains( m_ItemScrollList.LastSelectedSlot))
        {
            m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
            bAddMaterial = false;
        }
        else if (m_ItemScrollList.GetSelectedSlots().Count > 10)
        {
            m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5717");    //최대재료개수에 도달했다는 메시지.
        }
        else if (m_ItemScrollList.LastSelectedSlot != null)
        {            
            lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();
            lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();

            if (lastSelectedMaterialData != null)
                if (lastSelectedMaterialData.enchant_exp != 0 || lastSelectedMaterialData.enchant_lv != 0)
                {
                    m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
                    bAddMaterial = false;
                    CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("soulweapon_28"), 26, gameObject, "AddMaterialData", null, "CloseWindow");
                    return;
                }
            if (lastSelectedMaterialData != null && (int)lastSelectedMaterialData.tableData.grade >= ((int)NobDefine.ITEM_GRADE.A))
            {
                m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
                bAddMaterial = false;
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("soulweapon_26"), 26, gameObject, "AddMaterialData", null, "CloseWindow");
                return;
            }
        }
       
        // Every other path ends by rebuilding the slots from the scroll view's selection.
        refresh();
    }

    void AddMaterialData()
    {
        CommonMsgBox.close();
        Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip");
        m_ItemScrollList.AddSelectedSlot(lastSelectedMaterialData);
        refresh();
    }

    /// <summary>
    /// Replaces m_selectedSlots with a copy of the scroll view's selection, shows those items in
    /// the first slots and empties the rest. The selection must not outnumber the slots, since each
    /// item is written to m_SlotList[i]. The cost is the sum of tableData.sellGold, so items worth
    /// 100, 250 and 50 show 400.
    /// </summary>
    void refresh()
    {
        m_selectedSlots = new List<SlotData>(m_ItemScrollList.GetSelectedSlots());
        //각 슬롯에 그냥 뿌려주면 된다.

        int cost = 0;
        for (int i = 0; i < m_selectedSlots.Count; i++)
        {            
            ItemData item = m_selectedSlots[i].GetItemData();
            m_SlotList[i].SetData(item);
            cost += item.tableData.sellGold;
        }
        for (int i = m_selectedSlots.Count; i < m_SlotList.Count; i++)
        {
            m_SlotList[i].SetData(null);
        }

        m_lbSellCost.text = Util.NumToCommaStr(cost);
    }

    //전체 개수보다 적으면 전체에 넣고 크면 최대 개수가 될때가지 넣어준다.
    void OnClickAutoSelect()
    {
        // When the slots are already full, a toast is shown and nothing is selected.
        if (m_selectedSlots.Count >= MAX_SLOT_COUNT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5717");
            return;
        }

        List<SlotData> list = new List<SlotData>();        
        List<SlotData> items = m_ItemScrollList.GetSlotList();
        int autoselectedItemCount = 0;
        for (int i = 0; i < items.Count; i++)
        {
            SlotData slot = items[i];
            ItemData item = slot.GetItemData();
            // Candidates are scroll-view slots not yet selected, with no enchant experience or
            // level and a grade below A.
            if (!m_selectedSlots.Contains(slot) && item.enchant_exp == 0 && item.enchant_lv == 0 && (int)item.tableData.grade < (int)NobDefine.ITEM_GRADE.A)
                list.Add(slot);
        }
        //정렬
        list.Sort(delegate (SlotData d1, SlotData d2)
        {
            if (d1.GetItemData().tableData.grade.Equals(d2.GetItemData().tableData.grade))
            {
                return d1.GetItemData().tableIndex.CompareTo(d2.GetItemData().tableIndex);
            }
            return d1.GetItemData().tableData.grade.CompareTo(d2.GetItemData().tableData.grade);
        });

        // Adds candidates in that order until the selection reaches MAX_SLOT_COUNT; with 3 already
        // selected, 10 slots and 12 candidates, the first 7 are added.
        for (int i = 0; i < list.Count; i++)
        {
            SlotData slot = list[i];
            ItemData item = slot.GetItemData();
            m_selectedSlots.Add(slot);
            m_ItemScrollList.AddSelectedSlot(item);
            autoselectedItemCount++;
            if (m_selectedSlots.Count >= MAX_SLOT_COUNT)
                break;
        }
        // The toast appears only when no candidate qualified.
        if (autoselectedItemCount == 0)
        {
            //선택할 수 있는 장비가 없습니다.
            CommonMsgBox.ShowToastMessageByStringKey("soulweapon_24");
        }
        refresh();
    }

    void StartSellItem()
    {
    }

    void SendSellItem()
    {
        // An empty selection shows a toast and sends nothing.
        if (m_selectedSlots.Count == 0)
        {
            m_ItemScrollList.SetReposition();
            string str1 = string.Format(LanguageManager.GetText("UiText_5715"), LanguageManager.GetText("00084"));
            CommonMsgBox.ShowToastMessageByStringKey("CNUiText_6"); // 판매할 아이템을 선택하세요
            return;
        }

        Req req = new Req();
        req.protocol = Protocol.name.SELL_ITEM;
        req.sell_item = new noblesse.Packet.SellItem.Req();
		// The dataIndex of each selected item goes into one SELL_ITEM request for the sub-item
		// inventory.
		req.sell_item.inven_type = (int)NobDefine.INVENTORY_TYPE.SubItem;

        for (int i = 0; i < m_selectedSlots.Count; i++)
        {
            req.sell_item.uid_list.Add(m_selectedSlots[i].GetItemData().dataIndex);
        }
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceveSellItem);
    }

    void OnReceveSellItem(Ack res)
    {
        CommonMsgBox.close();
        // Removes each sold item from the inventory and the scroll list, credits
        // res.sell_item.money as gold with a toast, then clears the scroll selection and refreshes
        // the slots.
        for (int i = 0; i < m_selectedSlots.Count; i++)
        {
            ItemData item = m_selectedSlots[i].GetItemData();
            Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, item.dataIndex);

            m_ItemScrollList.RemoveSlotData(item.dataIndex);
        }
        m_selectedSlots.Clear();

        Singleton<SoundManager>.Instance.PlayUISound("ui_gold");
        Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.Gold, res.sell_item.money);
        CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_313"), res.sell_item.money));

        m_ItemScrollList.RemoveSelectedSlotAll();
        m_ItemScrollList.UpdateItemSlot(true);
        Singleton<WorldData>.Instance.StartCoroutine(m_ItemScrollList.ResetScrollPosition());
        m_ItemScrollList.SetReposition();
        refresh();
    }
}
