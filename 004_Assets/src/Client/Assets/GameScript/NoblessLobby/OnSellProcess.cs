/*
 * Drives the lobby sell panel for either characters or items. Show picks the mode and clears the
 * selection. Set and GroupSet toggle or add entries up to MaxCount, and each change mirrors the
 * selection into the lobby scroll views and refreshes the count, gold and soul fragment labels.
 * Selling opens a confirmation popup whose callback sends one request, and m_isDecomposition
 * blocks edits and resends until a reply clears it. Init must run before Show, because Show and
 * Refresh use the transform and labels it looks up.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using NobDefine;

public class OnSellProcess : MonoBehaviour
{
    /// <summary>
    /// Item-mode cap; character mode uses the shared constant instead.
    /// </summary>
    private const int MAX_STONE_SELL_COUNT = 20;

    private Transform m_transform;

    private NoblessButton m_btnSell;
    private NoblessButton m_btnAutoRegister;
    private UILabel m_lbCount;
    private UILabel m_lbGold;
    private UILabel m_lbSoulFragment;

    private bool m_isCharMode;
    /// <summary>
    /// True while a sell or decomposition request is pending; Set, OnClickAutoRegister, OnClickSell
    /// and SendSell return early while it is set.
    /// </summary>
    private bool m_isDecomposition;

    /// <summary>
    /// Selected characters keyed by dbIndex, so each character is held at most once; the keys
    /// become the uid list sent to the server.
    /// </summary>
    private Dictionary<int, CharData> m_sellCharDic = new Dictionary<int, CharData>();
    /// <summary>
    /// Selected items in selection order; membership is checked with List.Contains.
    /// </summary>
    private List<ItemData> m_itemList = new List<ItemData>();

    public bool IsDecomposition
    {
        get { return m_isDecomposition; }
    }

    public Dictionary<int, CharData> Dic_SellChar
    {
        get { return m_sellCharDic; }
    }

    public INVENTORY_TYPE SendSellType
    {
        get { return m_isCharMode ? INVENTORY_TYPE.Character : INVENTORY_TYPE.Item; }
    }

    private int MaxCount
    {
        get { return m_isCharMode ? NobDefine.Constant.MAX_SELL_COUNT : MAX_STONE_SELL_COUNT; }
    }

    public void Init()
    {
        m_transform = transform;

        m_lbCount = m_transform.Find("Count/LabelValue").GetComponent<UILabel>();
        m_lbGold = m_transform.Find("Gold/LabelValue").GetComponent<UILabel>();
        m_lbSoulFragment = m_transform.Find("SoulFragment/LabelValue").GetComponent<UILabel>();

        m_btnSell = m_transform.Find("Button_Sell").GetComponent<NoblessButton>();
        m_btnSell.setMethod(gameObject, "OnClickSell");

        m_btnAutoRegister = m_transform.Find("Button_AutoRegister").GetComponent<NoblessButton>();
        m_btnAutoRegister.setMethod(gameObject, "OnClickAutoRegister");

        // The panel starts hidden until Show.
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Show(bool isCharMode)
    {
        m_isCharMode = isCharMode;
        m_isDecomposition = false;
        // Show always starts from an empty selection with the pending flag cleared, so reopening
        // the panel drops earlier picks.
        m_sellCharDic.Clear();
        m_itemList.Clear();

        if (m_isCharMode)
        {
            EventLobbyCharacter.Instance.CharacterDecompositionSlotUpdate();
            UpdateCharSlot();
        }
        else
        {
            // Item mode switches the lobby's item action to SELL; OnDisable restores INVEN.
            EventLobbyCharacter.Instance.Type_ItemAction = ItemActionType.SELL;
            UpdateItemSlot();
        }

        NGUITools.SetActive(m_transform.gameObject, true);
        Refresh();
    }

    void OnDisable()
    {
        // Restores INVEN only while the action is still SELL, so a value another screen set in the
        // meantime is left alone.
        if (m_isCharMode == false && EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.Type_ItemAction == ItemActionType.SELL)
        {
            EventLobbyCharacter.Instance.Type_ItemAction = ItemActionType.INVEN;
        }
    }

    public bool IsContainChar(CharData charData)
    {
        return charData != null && m_sellCharDic.ContainsKey(charData.dbIndex);
    }

    public bool IsContainItem(ItemData itemData)
    {
        return itemData != null && m_itemList.Contains(itemData);
    }

    public void Set(CharData charData)
    {
        if (charData == null || m_isDecomposition)
            return;

        // Selecting an already selected character deselects it. A new one is added only while
        // under MaxCount; otherwise a toast is shown and nothing changes.
        if (m_sellCharDic.ContainsKey(charData.dbIndex))
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charrelease");
            m_sellCharDic.Remove(charData.dbIndex);
        }
        else if (m_sellCharDic.Count >= MaxCount)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5717");
        }
        else
        {
            m_sellCharDic.Add(charData.dbIndex, charData);
        }

        // Slots and labels are redrawn even when the cap blocked the change.
        UpdateCharSlot();
        Refresh();
    }

    /// <summary>
    /// Same toggle-or-add rule as the character overload, with items matched by List.Contains.
    /// </summary>
    public void Set(ItemData itemData)
    {
        if (itemData == null || m_isDecomposition)
            return;

        if (m_itemList.Contains(itemData))
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
            m_itemList.Remove(itemData);
        }
        else if (m_itemList.Count >= MaxCount)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5717");
        }
        else
        {
            m_itemList.Add(itemData);
        }

        UpdateItemSlot();
        Refresh();
    }

    public void GroupSet(List<CharData> charList)
    {
        // Adds unselected characters in list order and stops at MaxCount; unlike Set, it never
        // deselects, plays no sound and shows no toast.
        for (int i = 0; i < charList.Count && m_sellCharDic.Count < MaxCount; i++)
        {
            if (m_sellCharDic.ContainsKey(charList[i].dbIndex) == false)
                m_sellCharDic.Add(charList[i].dbIndex, charList[i]);
        }

        UpdateCharSlot();
        Refresh();
    }

    public void GroupSet(List<ItemData> itemList)
    {
        // With 18 of 20 items selected, only the first two new entries of itemList are added.
        for (int i = 0; i < itemList.Count && m_itemList.Count < MaxCount; i++)
        {
            if (m_itemList.Contains(itemList[i]) == false)
                m_itemList.Add(itemList[i]);
        }

        UpdateItemSlot();
        Refresh();
    }

    public void UpdateCharSlot()
    {
        SetCharScrollView scroll = EventLobbyCharacter.Instance.m_charScrollUI;
        // Clears every check mark, then marks each selected dbIndex, so the scroll view matches
        // the dictionary exactly.
        scroll.CharacterSlotCheckOFF();
        foreach (KeyValuePair<int, CharData> pair in m_sellCharDic)
        {
            scroll.SetSlotClick(pair.Key, true);
        }
    }

    public void UpdateItemSlot()
    {
        ItemScrollView scroll = EventLobbyCharacter.Instance.m_ItemScrollList;
        // Rebuilds the scroll view's selection from scratch in list order.
        scroll.RemoveSelectedSlotAll();
        for (int i = 0; i < m_itemList.Count; i++)
        {
            scroll.AddSelectedSlot(m_itemList[i]);
        }
    }

    private void Refresh()
    {
        int count = 0;
        int gold = 0;
        int soulFragment = 0;

        // Characters add gold and soul fragments from their table entry, skipping characters that
        // have no entry. Items add only their sell gold, so soul fragment stays 0.
        if (m_isCharMode)
        {
            count = m_sellCharDic.Count;
            foreach (KeyValuePair<int, CharData> pair in m_sellCharDic)
            {
                NobTableData.SoulFragmentData data = Singleton<WorldData>.Instance.m_tableLoader.GetSoulFragmentData(pair.Value.tableData);
                if (data != null)
                {
                    gold += data.gold;
                    soulFragment += data.soulfragment;
                }
            }
        }
        else
        {
            count = m_itemList.Count;
            for (int i = 0; i < m_itemList.Count; i++)
            {
                gold += m_itemList[i].tableData.sellGold;
            }
        }

        // Shows text such as "3/20" in item mode.
        m_lbCount.text = Util.CombineString(count.ToString(), "/", MaxCount.ToString());
        m_lbGold.text = Util.NumToCommaStr(gold);
        m_lbSoulFragment.text = Util.NumToCommaStr(soulFragment);
        // The soul fragment row is visible only in character mode.
        NGUITools.SetActive(m_lbSoulFragment.transform.parent.gameObject, m_isCharMode);
    }

    void OnClickAutoRegister()
    {
        if (m_isDecomposition)
            return;

        if (m_isCharMode)
            EventLobbyCharacter.Instance.AutoSetCharacterGroupSell();
        else
            EventLobbyCharacter.Instance.AutoSetStoneGroupSell();
    }

    /// <summary>
    /// Returns 1 as soon as any item's grade is above SSS. Otherwise it returns 2 if any item has
    /// an enchant level, and 0 otherwise, including for an empty list.
    /// </summary>
    public int HighItemCheck()
    {
        bool isEnchanted = false;
        for (int i = 0; i < m_itemList.Count; i++)
        {
            if (m_itemList[i].tableData.grade > ITEM_GRADE.SSS)
                return 1;
            if (m_itemList[i].enchant_lv > 0)
                isEnchanted = true;
        }

        return isEnchanted ? 2 : 0;
    }

    void OnClickSell()
    {
        if (m_isDecomposition)
            return;

        // An empty selection shows a toast instead of opening the popup.
        if ((m_isCharMode ? m_sellCharDic.Count : m_itemList.Count) == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("CNUiText_6");
            return;
        }

        // SendSell is passed by name as the popup's callback on this object.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Sell, false, gameObject, "SendSell", string.Empty, string.Empty, null, "Close");
    }

    void SendSell()
    {
        // Closes the popup first, so it goes away even when a request is already pending.
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        if (m_isDecomposition)
            return;

        // Set before sending so that a second confirm cannot send twice; the success handlers or
        // OnReceiveFail clear it.
        m_isDecomposition = true;

        Req req = new Req();
        if (m_isCharMode)
        {
            req.protocol = Protocol.name.CHARACTER_DECOMPOSITION;
            req.character_decomposition = new noblesse.Packet.CharacterDecomposition.Req();
            req.character_decomposition.character_uid_list.AddRange(m_sellCharDic.Keys);

            req.character_decomposition.event_info = new noblesse.Common.EventQuestAction();
            // Attaches any hero-decomposition event quest updates; event_update is true only when
            // that list is non-empty.
            List<noblesse.Common.EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_HERO_DECOMPOSITION);
            req.character_decomposition.event_info.event_update = list.Count > 0;
            req.character_decomposition.event_info.update_list.AddRange(list);

            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveDecomposition, OnReceiveFail);
        }
        else
        {
            req.protocol = Protocol.name.SELL_ITEM;
            req.sell_item = new noblesse.Packet.SellItem.Req();
            req.sell_item.inven_type = (int)INVENTORY_TYPE.Item;
            // The uid list holds each selected item's dataIndex, in selection order.
            for (int i = 0; i < m_itemList.Count; i++)
            {
                req.sell_item.uid_list.Add(m_itemList[i].dataIndex);
            }

            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveSellItem, OnReceiveFail);
        }
    }

    void OnReceiveFail(Ack res)
    {
        m_isDecomposition = false;
    }

    void OnReceiveDecomposition(Ack res)
    {
        // Reports the decomposed count before the dictionary is cleared, because the count is read
        // from it.
        Singleton<EventQuestManager>.Instance.SetEventQuestClearData(m_sellCharDic.Count);

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        foreach (KeyValuePair<int, CharData> pair in m_sellCharDic)
        {
            // Removes each decomposed character from player data. Currency is then increased by
            // the amounts the server returned, not by the totals shown on the labels.
            playerData.RemoveCharData(pair.Key);
        }
        m_sellCharDic.Clear();

        playerData.m_CurrencyData.UpdateCurrencyPlus(ITEM_TYPE.Gold, res.character_decomposition.money);
        playerData.m_CurrencyData.UpdateCurrencyPlus(ITEM_TYPE.SoulFragment, res.character_decomposition.soul_fragment_count);
        playerData.m_CurrencyData.UpdateCurrencyPlus(ITEM_TYPE.HighSoulFragment, res.character_decomposition.high_soul_fragment_count);

        Singleton<SoundManager>.Instance.PlayUISound("ui_gold");
        CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_313"), res.character_decomposition.money));

        // Clears the pending flag, then rebuilds slots and labels, which now show 0 selected.
        m_isDecomposition = false;
        EventLobbyCharacter.Instance.CharacterDecompositionSlotUpdate();
        UpdateCharSlot();
        Refresh();
    }

    void OnReceiveSellItem(Ack res)
    {
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        ItemScrollView scroll = EventLobbyCharacter.Instance.m_ItemScrollList;
        // Each sold item leaves player data and the scroll list before the selection is cleared.
        for (int i = 0; i < m_itemList.Count; i++)
        {
            playerData.SubtractItemData(INVENTORY_TYPE.Item, m_itemList[i].dataIndex);
            scroll.RemoveSlotData(m_itemList[i].dataIndex);
        }
        m_itemList.Clear();

        playerData.m_CurrencyData.UpdateCurrencyPlus(ITEM_TYPE.Gold, res.sell_item.money);

        Singleton<SoundManager>.Instance.PlayUISound("ui_gold");
        CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_313"), res.sell_item.money));

        m_isDecomposition = false;
        // Clears the selection marks, then refreshes the slots and repositions the list.
        scroll.RemoveSelectedSlotAll();
        scroll.UpdateItemSlot(true);
        scroll.SetReposition();
        Refresh();
    }
}
