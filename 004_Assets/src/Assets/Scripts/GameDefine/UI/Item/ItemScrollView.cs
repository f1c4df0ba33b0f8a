/*
 * Shows one inventory type as a pooled, sortable grid of item slots, tracks which slots are
 * selected, and reports clicks and filter changes to listeners through events. Init binds the
 * widgets and hides the view. UpdateItemSlot drives a refresh: it reloads the item list for the
 * Item inventory, then SlotSetting maps items to slots, DataCleaning hides slots that don't fit
 * the character window's current mode, and SlotSorting writes the display order into the grid's
 * child order. Every slot sits in either m_useSlotDic, keyed by item dataIndex, or
 * m_UnusedSlotQueue, and moves between the two instead of being destroyed. Slot extension runs
 * from RequestItemSlotExtend through a purchase popup, StartExtendSlot and a network request, and
 * ends in OnExtendSlot.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnionAssets.FLE;

/// <summary>
/// Dispatches "click" with an ExEventData whose key is an EventType and whose values hold the slot
/// GameObject, and dispatches "LIST_FILTER_CHANGED" with the current ActionType.
/// </summary>
public class ItemScrollView : EventDispatcher
{
    /// <summary>
    /// Values placed in ExEventData.key for "click" dispatches; none and max are never dispatched
    /// by this class.
    /// </summary>
    public enum EventType
    {
        none,

        OnClickItemSlot,
        ShowBloodStoneInfo,
        CloseBloodStoneInfo,

        max,
    }

    public UIScrollView ScrollView;
    /// <summary>
    /// Parent of every slot object, pooled ones included, so its sibling order is the display order
    /// that SlotSorting writes.
    /// </summary>
    UIGrid m_itemGrid;
    UIPopupList m_itemKindPopupList;
    NoblessButton m_btnItemReverse;
    UILabel m_itemCountLabel;
    NoblessButton m_itemExtendButton;
    UILabel m_lbTitle;
    /// <summary>
    /// Set only by SetItemDataList. When true, SlotSetting keeps slots whose items left the list
    /// and UpdateItemSlot skips sorting.
    /// </summary>
    bool isChoiceItem = false;                                                         // 선택형 아이템들 보여줄 때

    /// <summary>
    /// Read from the popup's selected index in OnChangeItemFilter, so the popup entries must follow
    /// the enum order.
    /// </summary>
    NobDefine.ItemFilterType m_FilterType;
    /// <summary>
    /// When true, SlotSorting reverses the entire sorted list, including the hidden-before-shown
    /// split.
    /// </summary>
    bool m_FilterIsReverse = false;

    public NobDefine.INVENTORY_TYPE invenType;                   // 보여지는 인벤토리
    /// <summary>
    /// Decides single or multiple selection through IsMultySelected.
    /// </summary>
    public NobDefine.ItemActionType ActionType;
    /// <summary>
    /// Character table index used only by the SubItem ordering in SlotSorting.
    /// </summary>
    public int TargetCharIndex;

    // 슬롯
    Dictionary<int, SlotData> m_useSlotDic = new Dictionary<int, SlotData>();              // 스크롤뷰 출력중인 슬롯들, 키값은 아이템 dataIndex
    Queue<SlotData> m_UnusedSlotQueue = new Queue<SlotData>();                          // 사용하지 않는 슬롯, 메모리절약 및 끊김현상 방지

    // 선택
    List<SlotData> m_selectedSlotList = new List<SlotData>();                              // 선택된 슬롯들
    SlotData m_LastSelectedSlot;                                                      // 가장 마지막에 선택된 슬롯

    /// <summary>
    /// Held by reference. For the Item inventory, UpdateItemSlot replaces it from player data; for
    /// other types it comes only from SetItemDataList and is edited in place by AddItemData and
    /// RemoveItemData.
    /// </summary>
    List<ItemData> m_ItemDatas = new List<ItemData>();
    /// <summary>
    /// Emphasis markers currently parented under slots, with their pool below, handled like the
    /// slot pool.
    /// </summary>
    List<GameObject> m_UsedSlotEmphasis = new List<GameObject>();
    Queue<GameObject> m_UnusedSlotEmphasis = new Queue<GameObject>();

    /// <summary>
    /// Creates a marker only when the pool is empty, marks it used and active, and leaves parenting
    /// to the caller. The fixed name "SlotEmphasis" lets SlotSorting find an existing marker under
    /// a slot with transform.Find, so a slot never gets a second one.
    /// </summary>
    GameObject GetSlotEmphasis()
    {
        if (m_UnusedSlotEmphasis.Count == 0)
        {
            GameObject go = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/SlotEmphasis");
            go.name = "SlotEmphasis";
            m_UnusedSlotEmphasis.Enqueue(go);
        }

        GameObject target = m_UnusedSlotEmphasis.Dequeue();
        m_UsedSlotEmphasis.Add(target);
        target.SetActive(true);


        return target;
    }
    /// <summary>
    /// Detaches the marker from its slot so a later Find no longer sees it, then returns it to the
    /// pool.
    /// </summary>
    void RemoveSlotEmphasis(GameObject go)
    {
        go.SetActive(false);
        go.transform.parent = null;
        m_UsedSlotEmphasis.Remove(go);
        m_UnusedSlotEmphasis.Enqueue(go);
    }
    /// <summary>
    /// Returns every used marker to the pool. The used list is cleared once after the loop so that
    /// indexing stays valid while iterating.
    /// </summary>
    void ClearSlotEmphasis()
    {
        for (int i = 0; i < m_UsedSlotEmphasis.Count; i++)
        {
            GameObject target = m_UsedSlotEmphasis[i];

            m_UnusedSlotEmphasis.Enqueue(target);

            target.SetActive(false);
            target.transform.parent = null;

        }
        m_UsedSlotEmphasis.Clear();
    }
    #region multy Selections

    /// <summary>
    /// True for STRENGTHEN, SELL and for EVOLUTION on the SubItem inventory; every other action
    /// allows one selection. AddSelectedSlot and RemoveSelectedSlot branch on it.
    /// </summary>
    public bool IsMultySelected
    {
        get
        {
            switch (ActionType)
            {
                case NobDefine.ItemActionType.INVEN:      //인벤토리
                case NobDefine.ItemActionType.MIX:        //조합
                    return false;

                case NobDefine.ItemActionType.EVOLUTION:  //진화,서브아이템용
                    return invenType == NobDefine.INVENTORY_TYPE.SubItem;

                case NobDefine.ItemActionType.STRENGTHEN: //혈석강화
                case NobDefine.ItemActionType.SELL:
                    return true;
            }

            return false;
        }
    }
    #endregion

    /// <summary>
    /// Looked up from LobbyUIManager on every access; the cast throws if the registered Character
    /// window is of another type.
    /// </summary>
    public EventLobbyCharacter ParentInstance
    {
        get { return (EventLobbyCharacter)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.Character); }
    }
    #region init, settings

    /// <summary>
    /// Must run before any other member, because it fills every widget field by child path, and
    /// those paths must match the prefab hierarchy. It starts in INVEN mode with the GRADE filter
    /// and ends hidden.
    /// </summary>
    public void Init(NobDefine.INVENTORY_TYPE in_type)
    {
        invenType = in_type;
        ActionType = NobDefine.ItemActionType.INVEN;
        m_FilterType = NobDefine.ItemFilterType.GRADE;

        ScrollView = transform.Find("ScrollView").GetComponent<UIScrollView>();

        Transform scrollBar = transform.Find("ScrollBar");
        if (scrollBar != null)
        {
            ScrollView.verticalScrollBar = scrollBar.GetComponent<UIScrollBar>();
        }

        m_itemGrid = ScrollView.transform.Find("Grid").GetComponent<UIGrid>();

        m_itemKindPopupList   = transform.Find("Panel/underButton/Button_Filter").GetComponent<UIPopupList>();
        m_itemKindPopupList.highlightSprite = "border";
        // The popup label shows the entry whose index equals the filter's enum value, so GRADE's
        // value must be a valid index into the popup items.
        m_itemKindPopupList.transform.Find("ListLabel").GetComponent<UILabel>().text = m_itemKindPopupList.items[((int)m_FilterType)];

        m_btnItemReverse = transform.Find("Panel/underButton/Btn_Reverse").GetComponent<NoblessButton>();
        // The button calls the method by its name string, so renaming OnChangeItemReverse or
        // RequestItemSlotExtend breaks these bindings without a compile error.
        m_btnItemReverse.setMethod(gameObject, "OnChangeItemReverse", string.Empty, string.Empty);
        // UiText_19 is shown while the order is reversed and UiText_20 otherwise;
        // OnChangeItemReverse repeats the same choice.
        m_btnItemReverse.transform.Find("Label").GetComponent<UILabel>().text = m_FilterIsReverse ? LanguageManager.GetText("UiText_19") : LanguageManager.GetText("UiText_20");
            
        m_itemCountLabel = transform.Find("Panel/underButton/value").GetComponent<UILabel>();

        m_itemExtendButton = transform.Find("Panel/underButton/Button_Extend").GetComponent<NoblessButton>();
        m_itemExtendButton.setMethod(gameObject, "RequestItemSlotExtend", string.Empty, string.Empty);

        m_lbTitle = transform.Find("Panel/DefaultWidget/Title").GetComponent<UILabel>();

        switch (invenType)
        {
            case NobDefine.INVENTORY_TYPE.Item:
                m_lbTitle.text = LanguageManager.GetText("UiText_5423");
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                m_lbTitle.text = LanguageManager.GetText("soulweapon_06");
                break;
            default:
                Debuger.Log("undefined type ; " + invenType);
                break;
        }


        // Goes through this class's SetActive, so any selection is cleared before the object is
        // hidden.
        this.SetActive(false);
    }

    /// <summary>
    /// Unity calls this on deactivation; it empties the selection and returns every emphasis marker
    /// to the pool.
    /// </summary>
    void OnDisable()
    {
        m_selectedSlotList.Clear();
        ClearSlotEmphasis();
        LastSelectedSlot = null;

    }

    /// <summary>
    /// Tops the pool up so that used slots whose key is still in m_ItemDatas, plus queued slots,
    /// reach slotCount. Example: 10 items, 6 matching used slots and 2 queued slots gives i from 8
    /// to 9, so 2 new slots are created. Used slots whose item has left the list are not counted,
    /// so extra slots may be made before SlotSetting recycles them.
    /// </summary>
    void CreateItemSlot(int slotCount)
    {
        int usedSlotCount = m_useSlotDic.Keys.Count(k => m_ItemDatas.Any(d => d.dataIndex == k));
        int unusedSlotCount = m_UnusedSlotQueue.Count;

        for (int i = unusedSlotCount + usedSlotCount; i < slotCount; ++i)
        {
            GameObject slotObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/Slot");
            slotObj.SetActive(false);

            slotObj.AddComponent<UIDragScrollView>();
            slotObj.transform.parent = m_itemGrid.transform;
            // This offset is only a starting point; the Reposition call below lays the grid out
            // again.
            slotObj.transform.localPosition = new Vector3(i * 114, 0, 0);
            slotObj.transform.localScale = Vector3.one;
            SlotData slotData = slotObj.GetComponent<SlotData>();
            // A slot click calls OnClickItemSlot on this object.
            slotData.Init(true, this.gameObject, "OnClickItemSlot");

            LayerManager.ChangeLayers(slotData.gameObject, "HighUI");

            m_UnusedSlotQueue.Enqueue(slotData);
            // Named after its sibling index at creation; later sorting changes the order but not
            // the name.
            slotObj.name = slotObj.transform.GetSiblingIndex().ToString();
        }

        m_itemGrid.Reposition();

        ScrollView.disableDragIfFits = true;
    }

    /// <summary>
    /// Showing loads data only when the item list is empty, so a list from an earlier call stays
    /// until UpdateItemSlot runs. Hiding clears the selection and unchecks its slots.
    /// </summary>
    public void SetActive(bool b)
    {
        Debuger.Log("SetActive : " + b);
        if (b)
        {
            if (m_ItemDatas.Count == 0)
            {
                UpdateItemSlot();
            }
        }

        else
        {
            RemoveSelectedSlotAll();
        }

        this.gameObject.SetActive(b);
    }

    #endregion

    #region 슬롯 목록 정렬

    /// <summary>
    /// Flips the order, updates the button label, then re-sorts through the normal filter path.
    /// </summary>
    void OnChangeItemReverse()
    {
        m_FilterIsReverse = !m_FilterIsReverse;
        m_btnItemReverse.transform.Find("Label").GetComponent<UILabel>().text = m_FilterIsReverse ? LanguageManager.GetText("UiText_19") : LanguageManager.GetText("UiText_20");

        OnChangeItemFilter();
    }

    /// <summary>
    /// If the popup value is not in its items, IndexOf gives -1, and SlotSorting treats that value
    /// through its default branch, which is the GRADE order.
    /// </summary>
    public void OnChangeItemFilter()
    {
        Debuger.Log("OnChangeItemFilter");

        // Called for the shown inventory type before re-sorting.
        Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(this.invenType);

        m_FilterType = (NobDefine.ItemFilterType)m_itemKindPopupList.items.IndexOf(m_itemKindPopupList.value);

        SlotSorting();
        UpdateCountLabel();

        dispatchEvent("LIST_FILTER_CHANGED", ActionType);
    }

    /// <summary>
    /// Binds each item to a slot keyed by dataIndex. For the Item inventory, each list entry is
    /// first swapped for player data's current object. New bindings show the item's isNew flag;
    /// reused slots are refreshed with it off. Outside choice mode, slots whose key left the list
    /// or left player data go back to the pool, the rest are unchecked, and every pooled slot is
    /// hidden.
    /// </summary>
    private void SlotSetting()
    {
        Debuger.Log("DataSetting");
 

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        CreateItemSlot(m_ItemDatas.Count);

        List<int> newSlotList = new List<int>();

        for (int i = 0; i < m_ItemDatas.Count; ++i)
        {
            ItemData slotItemData = m_ItemDatas[i];

            if (invenType == NobDefine.INVENTORY_TYPE.Item)
            {
                slotItemData = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(invenType, slotItemData.dataIndex);
                m_ItemDatas[i] = slotItemData;
            }

            if (m_useSlotDic.ContainsKey(slotItemData.dataIndex))
            {
                if (invenType == NobDefine.INVENTORY_TYPE.Item)
                {
                    m_useSlotDic[slotItemData.dataIndex].SetItemData(slotItemData, false, false);
                }
            }
            else
            {
                // Dequeue throws on an empty queue; the CreateItemSlot call above sizes the pool
                // so that a slot is available here.
                SlotData unusedSlotData = m_UnusedSlotQueue.Dequeue();
                unusedSlotData.SetItemData(slotItemData, false, slotItemData.isNew);
                m_useSlotDic.Add(slotItemData.dataIndex, unusedSlotData);
            }

            newSlotList.Add(slotItemData.dataIndex);
        }

        if (isChoiceItem == false)
        {
            // Iterates over a copy because removing entries from a Dictionary while enumerating it
            // throws.
            Dictionary<int, SlotData> usedSlotTemp = new Dictionary<int, SlotData>(m_useSlotDic);
            foreach (KeyValuePair<int, SlotData> pair in usedSlotTemp)
            {
                int dataIndex = pair.Key;
                SlotData slot = pair.Value;

                if (newSlotList.Contains(dataIndex) == false)
                {
                    m_UnusedSlotQueue.Enqueue(slot);
                    m_useSlotDic.Remove(dataIndex);
                    continue;
                }

                // A key can still be listed but no longer owned by the player; such slots are
                // recycled too.
                if (playerData.GetItemByDataIndex(invenType, dataIndex) == null)
                {
                    m_UnusedSlotQueue.Enqueue(slot);
                    m_useSlotDic.Remove(dataIndex);
                    continue;
                }

                // Only the check mark is reset; m_selectedSlotList is left as it is.
                slot.SetCheck(false);
            }

            // Pooled slots stay under the grid, so they are hidden to keep them out of the layout.
            foreach (SlotData slot in m_UnusedSlotQueue)
            {
                slot.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows or hides each used slot according to the character window's Select_Type. Enchant hides
    /// locked items and the item being enchanted. Evolution shows only items at MAX_ITEM_ENCHANT
    /// that are not SS grade. Sell hides equipped items (equipedCharDbIndex not 0) and locked ones.
    /// Info and unknown types show all. SlotSorting then uses this visibility as its first key.
    /// </summary>
    private void DataCleaning()
    {
        Debuger.Log("DataCleaning");
        if (m_useSlotDic.Count == 0)
        {
            return;
        }

        var slotiter = m_useSlotDic.GetEnumerator();
        ItemData item;

        switch (EventLobbyCharacter.Instance.Select_Type)
        {
            case NobDefine.CharInven_Type.BloodStone_Enchant:

                ItemData enchantItem = ((EventLobbyCharacter)LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.Character)).m_trStoneEnchant.EnchantItemData;
                // With no item being enchanted, the value stays 0.
                int enchantTableIndex = 0;
                if(enchantItem != null)
                {
                    enchantTableIndex = enchantItem.dataIndex;
                }
                while (slotiter.MoveNext())
                {
                    item = slotiter.Current.Value.GetItemData();

                    if (item == null ||  item.isLock || item.dataIndex == enchantTableIndex)
                        slotiter.Current.Value.SetActive(false);
                    else
                        slotiter.Current.Value.SetActive(true);
                }
                break;
            case NobDefine.CharInven_Type.BloodStone_Evolution:
                while (slotiter.MoveNext())
                {
                    item = slotiter.Current.Value.GetItemData();

                    if (item == null || item.enchant_lv != NobDefine.Constant.MAX_ITEM_ENCHANT || item.tableData.grade == NobDefine.ITEM_GRADE.SS)
                        slotiter.Current.Value.SetActive(false);
                    else
                        slotiter.Current.Value.SetActive(true);
                }
                break;
            case NobDefine.CharInven_Type.BloodStone_Sell:

                while (slotiter.MoveNext())
                {
                    item = slotiter.Current.Value.GetItemData();

                    if (item == null || item.equipedCharDbIndex != 0 || item.isLock)
                        slotiter.Current.Value.SetActive(false);
                    else
                        slotiter.Current.Value.SetActive(true);
                }
                break;
            case NobDefine.CharInven_Type.BloodStone_Info:

                while (slotiter.MoveNext())
                {
                    slotiter.Current.Value.SetActive(true);
                }
                break;
            default:
                Debuger.Log("undefined type : " + EventLobbyCharacter.Instance.Select_Type);
                while (slotiter.MoveNext())
                {
                    slotiter.Current.Value.SetActive(true);
                }

                break;
        }
    }

    /// <summary>
    /// Orders the used slots, then calls SetAsLastSibling on each in turn, so the grid's child
    /// order equals the list order. The first key is activeInHierarchy ascending, and false sorts
    /// before true, so hidden slots come first. Ties end on dataIndex descending. Example, GRADE
    /// filter: two shown slots of equal grade with setIndex 3 and 1 come out setIndex 1 first.
    /// </summary>
    private void SlotSorting()
    {
        Debuger.Log("SlotSorting");

        List<SlotData> temp;

        switch (m_FilterType)
        {
            case NobDefine.ItemFilterType.ENCHANT:
                temp = m_useSlotDic.Values.OrderBy(x => x.gameObject.activeInHierarchy)
                                     .ThenByDescending(x => x.GetItemData().enchant_lv)
                                     .ThenByDescending(x => x.GetItemData().tableData.grade)
                                     .ThenBy(x => x.GetItemData().tableData.setIndex)
                                     .ThenBy(x => x.GetItemData().tableIndex)
                                     .ThenByDescending(x => x.GetItemData().dataIndex)
                                     .ToList();
                break;
            case NobDefine.ItemFilterType.SETINDEX:
                temp = m_useSlotDic.Values.OrderBy(x => x.gameObject.activeInHierarchy)
                                     .ThenBy(x => x.GetItemData().tableData.setIndex)
                                     .ThenByDescending(x => x.GetItemData().tableData.grade)
                                     .ThenByDescending(x => x.GetItemData().enchant_lv)
                                     .ThenBy(x => x.GetItemData().tableIndex)
                                     .ThenByDescending(x => x.GetItemData().dataIndex)
                                     .ToList();
                break;
            case NobDefine.ItemFilterType.PART:
                temp = m_useSlotDic.Values.OrderBy(x => x.gameObject.activeInHierarchy)
                                     .ThenBy(x => x.GetItemData().tableData.type)
                                     .ThenByDescending(x => x.GetItemData().tableData.grade)
                                     .ThenBy(x => x.GetItemData().tableData.setIndex)
                                     .ThenByDescending(x => x.GetItemData().enchant_lv)
                                     .ThenBy(x => x.GetItemData().tableIndex)
                                     .ThenByDescending(x => x.GetItemData().dataIndex)
                                     .ToList();
                break;
            case NobDefine.ItemFilterType.GRADE:
            default:
                temp = m_useSlotDic.Values.OrderBy(x => x.gameObject.activeInHierarchy)
                                     .ThenByDescending(x => x.GetItemData().tableData.grade)
                                     .ThenBy(x => x.GetItemData().tableData.setIndex)
                                     .ThenByDescending(x => x.GetItemData().enchant_lv)
                                     .ThenBy(x => x.GetItemData().tableIndex)
                                     .ThenByDescending(x => x.GetItemData().dataIndex)
                                     .ToList();
                break;
        }

        if (m_FilterIsReverse)
        {
            temp.Reverse();
        }
        for (int i = 0; i < temp.Count; ++i)
        {
            temp[i].transform.SetAsLastSibling();
        }


        // For the SubItem inventory, items meant for the target character move to the front with
        // an emphasis marker, and other items whose group matches come next. A match needs
        // UniqueTargetCharGroupIdx to be 0 or the character's group, and then either group 0 with
        // a table index equal to the character's wakenType, or a table index equal to
        // TargetCharIndex.
        if(invenType == NobDefine.INVENTORY_TYPE.SubItem)
        {
            int groupIndex = 0;

            NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(TargetCharIndex);
            if (charData != null)
            {
                groupIndex = charData.groupIndex;
            }

            List<SlotData> otherIds = new List<SlotData>();
            List<SlotData> selfId= new List<SlotData>();
            for (int i = 0; i < temp.Count; ++i)
            {
                SlotData slot = temp[i];

                NobTableData.SubItemTableData table = null;
                if (Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(slot.GetItemData().tableIndex, out table))
                {
                    //유니크 대상 캐릭 있음, 대상 캐릭 그룹번호 일치 or 유니크 (캐릭번호 일치 or 속성대상 일치)
                    if (table.UniqueTargetCharGroupIdx == 0 || table.UniqueTargetCharGroupIdx == groupIndex)
                    {
                        if( (table.UniqueTargetCharGroupIdx == 0 && charData != null && (table.UniqueTargetCharTableIndex.Equals(System.Convert.ToInt32(charData.wakenType))) || table.UniqueTargetCharTableIndex == TargetCharIndex ) )
                        {
                            Transform tr = slot.transform.Find("SlotEmphasis");
                            if (tr == null)
                            {
                                // A marker is taken from the pool only when the slot has none, and
                                // it is centred at unit scale under the slot.
                                tr = GetSlotEmphasis().transform;
                                tr.transform.parent = slot.transform;
                            }
                            tr.localPosition = Vector3.zero;
                            tr.localScale = Vector3.one;

                            selfId.Add(slot);
                        }
                        else
                        {
                            otherIds.Add(slot);
                        }
                    }
                    else
                    {
                        Transform tr = slot.transform.Find("SlotEmphasis");
                        if (tr != null)
                        {
                            RemoveSlotEmphasis(tr.gameObject);
                        }
                    }
                }
            }

            // Both loops run backwards with SetAsFirstSibling so each group keeps its sorted
            // order. Example: sorted [a,b,c,d], self [c], other [a,d] gives [a,d,b,c] after the
            // first loop and [c,a,d,b] after the second.
            for (int i = otherIds.Count - 1; i >= 0; --i)
            {
                otherIds[i].transform.SetAsFirstSibling();
            }
            for (int i = selfId.Count - 1; i >= 0; --i)
            {
                selfId[i].transform.SetAsFirstSibling();
            }
        }


        UpdateCountLabel();
  
        // ResetScrollPosition has no yield before its work, so it runs at once inside
        // StartCoroutine, before SetReposition.
        Singleton<WorldData>.Instance.StartCoroutine(ResetScrollPosition());

        SetReposition();
    }

    /// <summary>
    /// Shows used slot count over the inventory's capacity, for example 37 shown slots and
    /// MaxItemCount 100 give "37/100"; SubItem uses MaxSubItemCount.
    /// </summary>
    public void UpdateCountLabel()
    {
        int maxCount = Singleton<WorldData>.Instance.m_playerData.MaxItemCount;

        if (invenType == NobDefine.INVENTORY_TYPE.SubItem)
        {
            maxCount = Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount;
        }

        m_itemCountLabel.text = string.Concat(m_useSlotDic.Count.ToString(), "/", maxCount);
    }
    #endregion

    #region Get, Set Slot

    /// <summary>
    /// The order of steps matters: DataCleaning reads the item data bound by SlotSetting, and
    /// SlotSorting sorts on the visibility DataCleaning sets. The grid is laid out again three
    /// frames later, and b_AutoScroll returns the scroll to the start.
    /// </summary>
    public void UpdateItemSlot(bool b_AutoScroll = false)
    {
        Debuger.Log("UpdateItemSlot");

        if (invenType == NobDefine.INVENTORY_TYPE.Item)
        {
            SetItemDataList(new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(invenType).Values));
        }

        SlotSetting();
        DataCleaning();
        
        if(isChoiceItem == false)
        {
            SlotSorting();
        }

        Singleton<WorldData>.Instance.StartCoroutine(SetRepositionCorutine());

        if (b_AutoScroll)
        {
            ScrollView.SetDragAmount(0, 0, false);
        }
    }

    /// <summary>
    /// Waits until the end of three frames before forcing the grid layout.
    /// </summary>
    public IEnumerator SetRepositionCorutine()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        SetReposition();
    }

    /// <summary>
    /// The drag amount, bounds and scroll bar are all reset so the list shows from its start; the
    /// coroutine does all of it before its only yield.
    /// </summary>
    public IEnumerator ResetScrollPosition()
    {
        ScrollView.SetDragAmount(0, 0, false);
        ScrollView.UpdateScrollbars(true);
        ScrollView.ResetPosition();
        ScrollView.InvalidateBounds();
        ScrollView.Scroll(0);

        if (ScrollView.verticalScrollBar != null)
            ScrollView.verticalScrollBar.value = 0f;

        yield break;
    }

    /// <summary>
    /// Setting repositionNow makes the UIGrid lay out its children again; the press and release
    /// pair is then sent to the scroll view.
    /// </summary>
    public void SetReposition()
    {
        m_itemGrid.repositionNow = true;
        ScrollView.Press(true);
        ScrollView.Press(false);
    }

    /// <summary>
    /// Stores the caller's list itself, so later AddSlotData and RemoveSlotData calls change that
    /// list. A null list is refused with an error log and the state is left unchanged. Choice mode
    /// hides the extend, filter and reverse buttons and the count label.
    /// </summary>
    public void SetItemDataList(List<ItemData> data, bool isChoice = false)
    {
        if (data == null)
        {
            Debuger.LogError("null은 받지 않습니다. new 키워드라도 써서 빈값으로 던지세요");
            return;
        }
        m_ItemDatas = data;
        isChoiceItem = isChoice;

        m_itemExtendButton.gameObject.SetActive(!isChoiceItem);
        m_itemKindPopupList.gameObject.SetActive(!isChoiceItem);
        m_btnItemReverse.gameObject.SetActive(!isChoiceItem);

        if (isChoiceItem)
        {
            m_itemCountLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Does nothing for a key that is not shown. Otherwise it recycles the slot, drops it from the
    /// selection and from the item list, then unchecks and hides it. It does not re-sort.
    /// </summary>
    public void RemoveSlotData(int dataIndex)
    {
        if (m_useSlotDic.ContainsKey(dataIndex))
        {
            SlotData slotData = m_useSlotDic[dataIndex];
            m_UnusedSlotQueue.Enqueue(m_useSlotDic[dataIndex]);
            m_useSlotDic.Remove(dataIndex);
            m_selectedSlotList.Remove(slotData);

            RemoveItemData(slotData.GetItemData());

            slotData.SetCheck(false);
            slotData.SetActive(false);

            UpdateCountLabel();
            SetReposition();
        }
    }

    /// <summary>
    /// Removes only the first entry with the same dataIndex.
    /// </summary>
    private void RemoveItemData(ItemData data)
    {
        for (int i = 0; i < m_ItemDatas.Count; i++)
        {
            if (m_ItemDatas[i].dataIndex == data.dataIndex)
            {
                m_ItemDatas.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Inserts or replaces the item in the list. A new key gets a slot from the pool, shown and
    /// unchecked. For a key already shown, only the list entry changes; the slot keeps its old data
    /// until SlotSetting runs.
    /// </summary>
    public void AddSlotData(ItemData data)
    {
        AddItemData(data);

        if (!m_useSlotDic.ContainsKey(data.dataIndex))
        {
            CreateItemSlot(m_ItemDatas.Count);
            SlotData slotData = m_UnusedSlotQueue.Dequeue();
            slotData.SetItemData(data, false, false);
            m_useSlotDic.Add(data.dataIndex, slotData);
            slotData.SetCheck(false);
            slotData.SetActive(true);

            UpdateCountLabel();
            SetReposition();
        }
    }

    /// <summary>
    /// Replaces the entry with a matching dataIndex, or appends when there is none.
    /// </summary>
    private void AddItemData(ItemData data)
    {
        for (int i = 0; i < m_ItemDatas.Count; i++)
        {
            if (m_ItemDatas[i].dataIndex == data.dataIndex)
            {
                m_ItemDatas[i] = data;
                return;
            }
        }

        m_ItemDatas.Add(data);
    }

    /// <summary>
    /// Returns the first shown slot whose table index matches, in Dictionary enumeration order,
    /// which is unspecified; returns null when none matches.
    /// </summary>
    public SlotData GetSlotByTableIndex(int tableIndex)
    {
        var iter = m_useSlotDic.GetEnumerator();

        while (iter.MoveNext())
        {
            SlotData slot = iter.Current.Value;
            ItemData item = slot.GetItemData();
            if (item == null)
            {
                continue;
            }

            if (item.tableData.tableIndex.Equals(tableIndex) == true)
                return slot;
        }

        return null;
    }

    public SlotData GetSlotByDataInex(int dataIndex)
    {
        if (m_useSlotDic.ContainsKey(dataIndex))
        {
            return m_useSlotDic[dataIndex];
        }

        return null;
    }

    /// <summary>
    /// The index counts every grid child in display order, including hidden and pooled slots.
    /// </summary>
    public SlotData GetSlotByListCount(int index)
    {
        if (m_itemGrid.transform.childCount > index)
        {
            return m_itemGrid.transform.GetChild(index).GetComponent<SlotData>();
        }

        return null;
    }
    #endregion

    #region StoneInfo UI

    /// <summary>
    /// Only the Item inventory is bound. Outside INVEN, slots get the info show and close handlers;
    /// in INVEN, empty method names are passed.
    /// </summary>
    void SetStoneMethod()
    {
        string ShowMethod = string.Empty;
        string CloseMethod = string.Empty;

        switch (invenType)
        {
            case NobDefine.INVENTORY_TYPE.Item:

                if (ActionType != NobDefine.ItemActionType.INVEN)
                {
                    ShowMethod = "ShowBloodStoneInfo";
                    CloseMethod = "CloseBloodStoneInfo";
                }
                
                var iter = m_useSlotDic.GetEnumerator();
                while (iter.MoveNext())
                {
                    iter.Current.Value.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickItemSlot", ShowMethod, CloseMethod);
                }
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                break;
            default:
                Debuger.Log("undefined type : " + invenType);
                break;
        }

    }
    #endregion

    #region event execute

    /// <summary>
    /// Selects the clicked slot's item first, so listeners already see it in GetSelectedSlots.
    /// </summary>
    void OnClickItemSlot(GameObject obj)
    {
        SlotData slotData = obj.GetComponent<SlotData>();

        AddSelectedSlot(slotData.GetItemData());

        ExEventData exEventData = new ExEventData();
        exEventData.key = ItemScrollView.EventType.OnClickItemSlot;
        exEventData.values = obj;
        base.dispatch("click", exEventData);
    }

    void ShowBloodStoneInfo(GameObject obj)
    {
        ExEventData exEventData = new ExEventData();
        exEventData.key = ItemScrollView.EventType.ShowBloodStoneInfo;
        exEventData.values = obj;
        base.dispatch("click", exEventData);
    }

    void CloseBloodStoneInfo()
    {
        ExEventData exEventData = new ExEventData();
        exEventData.key = ItemScrollView.EventType.CloseBloodStoneInfo;
        base.dispatch("click", exEventData);
    }
    #endregion

    #region SlotExtend

    /// <summary>
    /// Item and SubItem capacity at MAX_ITEM_SLOT_COUNT shows a toast and stops; other types skip
    /// the check. The purchase popup calls StartExtendSlot on confirm.
    /// </summary>
    public void RequestItemSlotExtend()
    {
        switch (invenType)
        {
            case NobDefine.INVENTORY_TYPE.Item:
                if (Singleton<WorldData>.Instance.m_playerData.MaxItemCount >= NobDefine.Constant.MAX_ITEM_SLOT_COUNT)
                {
                    CommonMsgBox.ShowToastMessageByStringKey("UiText_846");
                    return;
                }
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                if (Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount >= NobDefine.Constant.MAX_ITEM_SLOT_COUNT)
                {
                    CommonMsgBox.ShowToastMessageByStringKey("UiText_846");
                    return;
                }
                break;
        }

        LobbyUIManager.Instance.m_lobbyPopupBox.inventoryExtendsPopup.Set(invenType);
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Purchase_SlotExtend, false, this.gameObject, "StartExtendSlot");
    }

    /// <summary>
    /// When Util.IsSlotExtendAble fails, a Ruby shortage popup opens instead. Otherwise an
    /// INVEN_EXTEND request for this inventory type is sent, with OnExtendSlot used for both the
    /// success and the error callback.
    /// </summary>
    void StartExtendSlot()
    {
        if (!Util.IsSlotExtendAble())
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency");
            return;
        }

        noblesse.Req packet = new noblesse.Req();
        packet.protocol = noblesse.Protocol.name.INVEN_EXTEND;
        packet.inven_extend = new noblesse.Packet.InvenExtend.Req();
        packet.inven_extend.inven_type = (int)invenType;
        Singleton<NetWork.NetworkManager>.Instance.Send(packet, OnExtendSlot, OnExtendSlot);
    }

    /// <summary>
    /// Closes the popup in every case. On SUCCESS it stores the server's new capacity, refreshes
    /// the label and deducts use_cash Ruby; EXTEND_INVEN_MAX shows the capacity toast; other
    /// results go to the network error handler.
    /// </summary>
    void OnExtendSlot(noblesse.Ack res)
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            switch (invenType)
            {
                case NobDefine.INVENTORY_TYPE.Item:
                    Singleton<WorldData>.Instance.m_playerData.MaxItemCount = res.inven_extend.inven_max;
                    break;
                case NobDefine.INVENTORY_TYPE.SubItem:
                    Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount = res.inven_extend.inven_max;
                    break;
                default:
                    Debuger.Log("undefined type" + invenType);
                    break;
            }

            UpdateCountLabel();

            Singleton<SDKManager>.Instance.LogSpendCredits("Item", "InvenExtend", res.inven_extend.use_cash);
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Ruby, res.inven_extend.use_cash);
        }
        else if (res.result == noblesse.Result.tag.EXTEND_INVEN_MAX)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_846");
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
    #endregion

    #region Slot Select


    /// <summary>
    /// Written only inside this class, by selection changes and OnDisable.
    /// </summary>
    public SlotData LastSelectedSlot
    {
        get
        {
            return m_LastSelectedSlot;
        }

        private set
        {
            m_LastSelectedSlot = value;
        }
    }

    /// <summary>
    /// Returns the live list, not a copy, so the caller sees later changes.
    /// </summary>
    public List<SlotData> GetSelectedSlots()
    {
        return m_selectedSlotList;
    }

    /// <summary>
    /// Ignores null and items that are not shown. In multi mode it appends; in single mode it
    /// unchecks the old entry and replaces index 0. For example, selecting A then B leaves [B]. A
    /// slot that is already selected is checked again and becomes the last selected slot.
    /// </summary>
    public void AddSelectedSlot(ItemData item)
    {
        if (item == null)
            return;

        if (m_useSlotDic.ContainsKey(item.dataIndex))
        {
            SlotData slot = m_useSlotDic[item.dataIndex];

            if (m_selectedSlotList.Contains(slot) == false)
            {
                if (IsMultySelected)
                {
                    m_selectedSlotList.Add(slot);
                }
                else
                {
                    if (m_selectedSlotList.Count != 0)
                    {
                        m_selectedSlotList[0].SetCheck(false);
                        m_selectedSlotList[0] = slot;
                    }
                    else
                    {
                        m_selectedSlotList.Add(slot);
                    }
                }
            }

            slot.SetCheck(true);

            LastSelectedSlot = slot;
        }
    }

    /// <summary>
    /// First makes every check mark match the list, then removes the item: single mode clears the
    /// whole selection. The last selected slot becomes the list's tail, or null when the list is
    /// empty.
    /// </summary>
    public void RemoveSelectedSlot(ItemData item)
    {
        if (item == null)
            return;

        SetCheckSelectedSlot();

        if (m_useSlotDic.ContainsKey(item.dataIndex))
        {
            SlotData slot = m_useSlotDic[item.dataIndex];

            if (m_selectedSlotList.Contains(slot))
            {
                if (IsMultySelected)
                {
                    m_selectedSlotList.Remove(slot);
                }
                else
                {
                    RemoveSelectedSlotAll();
                }
            }

            slot.SetCheck(false);
        }

        LastSelectedSlot = GetSelectedLastSlot();
    }

    /// <summary>
    /// Unchecks each selected slot before emptying the list.
    /// </summary>
    public void RemoveSelectedSlotAll()
    {
        for (int i = 0; i < m_selectedSlotList.Count; ++i)
        {
            m_selectedSlotList[i].SetCheck(false);
        }

        m_selectedSlotList.Clear();

        LastSelectedSlot = null;
    }

    SlotData GetSelectedLastSlot()
    {
        if (m_selectedSlotList.Count == 0)
            return null;

 
        return m_selectedSlotList[m_selectedSlotList.Count - 1];
    }

    /// <summary>
    /// Each shown slot is checked exactly when the selection list contains it.
    /// </summary>
    void SetCheckSelectedSlot()
    {
        var iter = m_useSlotDic.GetEnumerator();

        while (iter.MoveNext())
        {
            SlotData slot = iter.Current.Value;
            slot.SetCheck(m_selectedSlotList.Contains(slot));
        }

    }

    /// <summary>
    /// Returns a new list, so the caller may change it without touching the dictionary; its order
    /// is the dictionary's enumeration order.
    /// </summary>
    public List<SlotData> GetSlotList()
    {
        return new List<SlotData>(m_useSlotDic.Values);
    }
        #endregion

}
