/*
 * Combine popup for two sub-items of the same grade: slot 0 holds the target item the caller sets,
 * and slot 1 shows the material picked in the shared scroll view. SetSlotData with index 0 stores
 * the target and looks up the upgrade row for its grade. refresh then fills the scroll list with
 * every other owned sub-item of that grade and shows the cost. ChangeEvent reacts to each
 * scroll-view click, and Draw mirrors the scroll view's last selection into slot 1. OnClickBtn
 * leads through an optional confirmation to Send, whose reply OnRecive applies to the inventory
 * before closing the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class PopupSubItemMix : PopupSubItemBase
{
    /// <summary>
    /// Label groups under this popup; SetSlotData indexes them with the same idx as the slots, and
    /// group 0 shows either the material or the target.
    /// </summary>
    List<SubweaponItemInfoLabelGroup> m_lbGroups;
    UILabel m_lbCost;
    NoblessButton m_btn;
    /// <summary>
    /// Target item set through slot 0; refresh, Send and OnRecive all read it, so SetSlotData(0,
    /// ...) must come before them.
    /// </summary>
    ItemData m_data;
    /// <summary>
    /// Highlight flag stored with the target and reused whenever the target is redrawn.
    /// </summary>
    bool m_requireHilight;
    /// <summary>
    /// Scroll-view slot currently shown as the material; null means nothing is chosen, and
    /// OnClickBtn rejects that case.
    /// </summary>
    SlotData m_selectedSlot;
    /// <summary>
    /// Item of the last clicked slot, kept so the confirm box's AddMaterialData callback can add it
    /// once the dialog returns.
    /// </summary>
    ItemData lastSelectedMaterialData;
    /// <summary>
    /// Upgrade table row for the target's grade; TryGetValue leaves the default value of its type
    /// when the grade has no row, and refresh reads CombineValue from it.
    /// </summary>
    NobTableData.SubItemUpgradeTableData m_UpgradeData;
    GameObject m_objEmptySlot;
    UISprite m_objEmptySlotRank;

    public override void UiInit(ItemScrollView scroll)
    {
        base.UiInit(scroll);
        m_lbGroups = new List<SubweaponItemInfoLabelGroup>(transform.GetComponentsInChildren<SubweaponItemInfoLabelGroup>(true));
        for (int i = 0; i < m_lbGroups.Count; i++)
            m_lbGroups[i].UiInit();

        m_objEmptySlot = transform.Find("empty").gameObject;
        m_objEmptySlotRank = m_objEmptySlot.transform.Find("Rank").GetComponent<UISprite>();
        m_lbCost = transform.Find("LabelMoney").GetComponent<UILabel>();

        m_btn = transform.Find("Btn").GetComponent<NoblessButton>();
        m_btn.setMethod(gameObject, "OnClickBtn");
        m_selectedSlot = null;
    }

    public override void SetSlotData(int idx, ItemData data, bool requireHilight)
    {
        base.SetSlotData(idx, data, m_requireHilight);
        
        m_lbGroups[idx].Draw(data, m_requireHilight);
        if (idx == 0)
        {
            m_data = data;
            m_requireHilight = requireHilight;
            // Index 0 needs a non-null item with table data, since its grade picks both the
            // upgrade row and the empty-slot rank sprite.
            Singleton<WorldData>.Instance.m_tableLoader.SubItemUpgradeTableDataDic.TryGetValue((int)data.tableData.grade, out m_UpgradeData);
            // A new target clears slot 1 and the material choice, so a material picked for an
            // earlier target is not carried over.
            base.SetSlotData(1, null, false);
            m_objEmptySlotRank.spriteName = Util.CombineString("Rank0",((int)data.tableData.grade).ToString());
            m_objEmptySlotRank.MakePixelPerfect();
            m_selectedSlot = null;
        }
        // refresh runs for every index, rebuilding the scroll list and clearing its selection.
        refresh();
    }

    //UI_IndividualionButton은 선택한 슬롯이 없고 다른 슬롯을 누르면 선택한 슬롯을 해제하지 않았었다. 
    //그래서 여기에서 선택한 슬록을 지울 수 있도록 처리해준다.
    public void ChangeEvent()
    {
        bool bAddMaterial = true;
        //여기서 마지막에 클릭한 아이템을 체크해 줘야 한다.
        //이미 선택이 되어 있는 상태면 선택해제 해준다.
        if (m_selectedSlot == m_ItemScrollList.LastSelectedSlot)
        {
            m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
            bAddMaterial = false;
        }
        else if (m_ItemScrollList.GetSelectedSlots().Count > 1)
        {
            m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5717");    //최대재료개수에 도달했다는 메시지.
        }
        else if (m_ItemScrollList.LastSelectedSlot != null)
        {
            lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();

            // An item with enchant experience or level is removed first and only added back if the
            // player confirms the two-button box, whose confirm callback is AddMaterialData; the
            // early return skips drawing until then.
            if (lastSelectedMaterialData != null)
                if (lastSelectedMaterialData.enchant_exp != 0 || lastSelectedMaterialData.enchant_lv != 0)
                {
                    m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
                    bAddMaterial = false;
                    CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("soulweapon_12"), 26, gameObject, "AddMaterialData", null, "CloseWindow");
                    return;
                }
        }
        // bAddMaterial is false here only after a deselect, so that path just redraws; otherwise
        // the click is added as the material.
        if (bAddMaterial == true)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip");
            AddMaterialData();
        }
        else
            Draw();
        
    }
    
    /// <summary>
    /// Also reached by name from the confirm box, so it closes the box first, then re-adds
    /// lastSelectedMaterialData and redraws.
    /// </summary>
    void AddMaterialData()
    {
        CommonMsgBox.close();
        Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip");
        m_ItemScrollList.AddSelectedSlot(lastSelectedMaterialData);
        Draw();
    }

    /// <summary>
    /// With a last selected slot, slot 1 and label group 0 show the material; without one, slot 1
    /// is cleared and slot 0 and label group 0 show the target again.
    /// </summary>
    void Draw()
    {
        m_selectedSlot = m_ItemScrollList.LastSelectedSlot;
        if (m_selectedSlot != null)
        {
            ItemData data = m_selectedSlot.GetItemData();
            base.SetSlotData(1, data, false);
            m_lbGroups[0].Draw(data, false);
        }
        else
        {
            base.SetSlotData(1, null, false);
            base.SetSlotData(0, m_data, m_requireHilight);
            m_lbGroups[0].Draw(m_data, m_requireHilight);
        }
    }

    /// <summary>
    /// Lists each owned sub-item whose grade equals the target's, leaving out the target itself by
    /// dataIndex. It then clears the scroll view's selection and resets its slots and scroll
    /// position before redrawing the target and the cost. For example, owning four sub-items of the
    /// target's grade, the target included, gives a list of three.
    /// </summary>
    void refresh()
    {
        List<ItemData> itemList = new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.SubItem).Values);
        List<ItemData> itemsAtByItemGrade = new List<ItemData>();
        for (int i = 0; i < itemList.Count; i++)
        {
            ItemData item = itemList[i];
            if (m_data.tableData.grade == item.tableData.grade)
                if (m_data.dataIndex != item.dataIndex)
                    itemsAtByItemGrade.Add(item);            
        }

        m_ItemScrollList.RemoveSelectedSlotAll();
        m_ItemScrollList.SetItemDataList(itemsAtByItemGrade, false);
        m_ItemScrollList.UpdateItemSlot(true);
        // ResetScrollPosition yields an enumerator, so it runs as a coroutine on this component.
        StartCoroutine(m_ItemScrollList.ResetScrollPosition());
        m_ItemScrollList.SetReposition();

        m_lbGroups[0].Draw(m_data, m_requireHilight);

        m_lbCost.text = Util.NumToCommaStr(m_UpgradeData.CombineValue);
    }

    void OnClickBtn()
    {
        //선택한 슬롯이 없을때.
        if (m_selectedSlot == null ) 
        {
            m_ItemScrollList.SetReposition();
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5716");   //재료를 선택하세요.
            
        }else if(m_selectedSlot.GetItemData().enchant_lv != 0 || m_data.enchant_lv != 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("soulweapon_29"), 26, gameObject, "Send", null, "CloseWindow");
        }
        else
        {
            Send();
        }
    }

    void Send()
    {        
        // Closes any confirm box, since Send is also that box's confirm callback.
        CommonMsgBox.close();
        Req req = new Req();
        req.protocol = noblesse.Protocol.name.COMPOSE_SOUL_WEAPON;

        // An unequipped target (equipedCharDbIndex 0) is named by its dataIndex with the
        // SubItemUpgrade type; an equipped one is named by equipedCharDbIndex with the
        // SubItemUpgradeToUid type.
        req.compose_soul_weapon = new noblesse.Packet.ComposeSoulWeapon.Req()
        {
            type = (int)(m_data.equipedCharDbIndex == 0 ? NobDefine.CompoSoulWeaponType.SubItemUpgrade : NobDefine.CompoSoulWeaponType.SubItemUpgradeToUid),
            target_uid = m_data.equipedCharDbIndex == 0 ? m_data.dataIndex : m_data.equipedCharDbIndex,
            slot = 7
        };

        // One material is sent: the item shown in slot 1.
        req.compose_soul_weapon.material_list.Add(m_selectedSlot.GetItemData().dataIndex);

        req.compose_soul_weapon.event_info = new Common.EventQuestAction();

        // Event quest updates for the sub-item mix action ride along with the request, and
        // event_update tells the server whether update_list has entries.
        List<Common.EventQuestAction.UpdateAction> update_list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_MIX);

        if (update_list.Count == 0)
        {
            req.compose_soul_weapon.event_info.event_update = false;
        }
        else
        {
            req.compose_soul_weapon.event_info.event_update = true;
            req.compose_soul_weapon.event_info.update_list.AddRange(update_list);
        }

        // OnRecive is passed for both callbacks, so every reply goes through the same handler.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnRecive, OnRecive, true);
    }

    void OnRecive(Ack res)
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        if (res.result == Result.tag.SUCCESS)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(NobDefine.CLEAR_CONDITION_TYPE.TYPE_CRYSTAL_MIX);
            // Only targets whose grade value is A or above trigger a system chat message.
            if ((int)m_data.tableData.grade >= (int)NobDefine.ITEM_GRADE.A)
            {
                Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.SubItem_mix, false, m_data.tableIndex, null, string.Empty);
            }

            // Deducts the PVP point cost the server reports, removes both the material and the
            // target from the inventory, and adds the new item under the server's data index.
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Point_PVP, res.compose_soul_weapon.use_honor);
            Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_selectedSlot.GetItemData().dataIndex);
            Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_data.dataIndex);

            ItemData item = new ItemData(res.compose_soul_weapon.table_index);
            item.dataIndex = res.compose_soul_weapon.data_index;
            Singleton<WorldData>.Instance.m_playerData.AddItemData(item);

            // Shows the result through the gacha popup before telling listeners FINISHED and
            // closing.
            PopupGacha.instance.Show();
            PopupGacha.instance.ItemGet(item);

            dispatchEvent("FINISHED");

            // Clears the selection state so a reopened popup starts without a material.
            m_ItemScrollList.RemoveSelectedSlotAll();
            m_selectedSlot = null;
            lastSelectedMaterialData = null;
            OnClickClose();
        }
        else
        {
            // The two shortage results show a toast and then turn off the transparent indicator;
            // any other result goes to the network error handler and returns before that step.
            switch (res.result)
            {
                case Result.tag.CASH_LACK:
                    CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
                    break;
                case Result.tag.HONOR_POINT_LACK:
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_267"));
                    break;

                default:
                    Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
                    return;
            }
            Singleton<IndicatorManager>.Instance.SetActiveTransparent(false);
        }
    }
}
