/*
 * Runs the special-event lobby window. Init caches UI references by hierarchy path, loads the
 * mileage shop rows and asks the server for the event quest list, so the lobby red dot is correct
 * before the window is drawn. Draw fills the event-coin shop panel and then calls UpdateUI, which
 * rebuilds the pooled quest slots and the four mileage reward buttons. Reward buttons send
 * BUY_SHOP for a mileage row. The purchase button opens a confirm popup whose callback,
 * StartPurchaseItem, checks inventory room and coin balance, then sends BUY_SHOP;
 * ProcessPurchaseItem applies the returned result to local currency, characters, items and mail.
 * Button handlers are bound by method-name strings, and most entry points return at once when the
 * static USE_SPECIALEVENT flag is false.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;
using NobDefine;

public class WindowSpecialEvent : WindowBase 
{
    /// <summary>
    /// Sizes both the button array and the reward-list array. UpdateEventRewardItems indexes
    /// EventRewardItemList from 0 to 3, so the mileage shop query is expected to return at least
    /// four rows.
    /// </summary>
    private const int MAX_REWARD_COUNT = 4;

    Transform m_transform;

    /// <summary>
    /// Mileage shop rows loaded once in Init; row i belongs to button Btn_Receive{i} and to
    /// EventRewardList[i].
    /// </summary>
    List<ShopTableData> EventRewardItemList;

    /// <summary>
    /// Row of the reward button last clicked, set just before its BUY_SHOP request is sent.
    /// </summary>
    ShopTableData m_EventRewardItemData;

    /// <summary>
    /// Reward lists cached per button by UpdateEventRewardItems and read by
    /// OnClickEventRewardGoodsList, so a slot is empty until UpdateUI has run.
    /// </summary>
    List<RewardTableData>[] EventRewardList;

    UIScrollView m_scrollView;

    UIGrid m_grid;

    /// <summary>
    /// Template quest slot; it also becomes entry 0 of EventDailyQuestList, and every extra slot is
    /// cloned from it.
    /// </summary>
    InQuestInfoData m_baseSlot;

    /// <summary>
    /// Pool of quest slot instances reused by index across redraws; it grows when the quest count
    /// exceeds its size.
    /// </summary>
    List<InQuestInfoData> EventDailyQuestList;

    NoblessButton[] m_btnEventRewardItems;
    UILabel m_lbTotalEventCoin;

    /// <summary>
    /// Event-coin shop entry built in Draw and used by the purchase popup, StartPurchaseItem and
    /// ShowEventGoodList.
    /// </summary>
    ShopData m_eventShopData;

    UISprite m_spEventIcon;
    UILabel m_lbEventName;
    UILabel m_lbBuyValue;
    NoblessButton m_btnPurchase;
    NoblessButton m_btnShowGoodsList;

    /// <summary>
    /// Runs the base setup first, then this window's own Init.
    /// </summary>
    public override void UiInit() 
    {
        base.UiInit();        
        Init();
    }

    /// <summary>
    /// Static, so one switch covers every instance; each method that checks it returns without work
    /// when it is false.
    /// </summary>
    public static bool USE_SPECIALEVENT = true;

    private void Init()
    {
        if (false == USE_SPECIALEVENT)
            return;

        // Every lookup below depends on the exact names in the prefab hierarchy; a renamed node
        // leaves Find without a result and the chained GetComponent call fails.
        m_transform = transform;
        m_scrollView = m_transform.Find("mainBG/ListBG/ChildList").GetComponent<UIScrollView>();
        m_grid = m_scrollView.transform.Find("Grid").GetComponent<UIGrid>();
        m_baseSlot = m_grid.transform.Find("EventQuestChild").GetComponent<InQuestInfoData>();

        EventDailyQuestList = new List<InQuestInfoData>();

        // Loaded once here and not reloaded on later redraws.
        EventRewardItemList = Util.g_WorldData.m_tableLoader.GetShopDataListByType(NobDefine.SHOP_TYPE.MILEAGE, NobDefine.ITEM_TYPE.Special_Event_Mileage);
        EventRewardList = new List<RewardTableData>[MAX_REWARD_COUNT];

        m_btnEventRewardItems = new NoblessButton[MAX_REWARD_COUNT];
        for (int i = 0; i < m_btnEventRewardItems.Length; i++)
        {
            // The buttons are named Btn_Receive0 to Btn_Receive3; OnClickEventReward turns the
            // last character of the name back into this index.
            m_btnEventRewardItems[i] = m_transform.Find("mainBG/EventAchieve/BG_Top/Btn_Receive" + i.ToString()).GetComponent<NoblessButton>();
        }
        m_lbTotalEventCoin = m_transform.Find("mainBG/EventAchieve/BG_Top/TotalEventCoin/lb_count").GetComponent<UILabel>();

        m_spEventIcon = m_transform.Find("mainBG/EventShop/sp_icon").GetComponent<UISprite>();
        // The same sp_icon node carries both the sprite and a button, so tapping the shop icon
        // opens the goods list.
        m_btnShowGoodsList = m_transform.Find("mainBG/EventShop/sp_icon").GetComponent<NoblessButton>();
        m_btnShowGoodsList.IsScaleChange = false;
        // setMethod finds the handler by its string name, so renaming ShowEventGoodList or
        // OnShopItemBuyBox also requires changing these strings.
        m_btnShowGoodsList.setMethod(gameObject, "ShowEventGoodList");
        m_lbEventName = m_transform.Find("mainBG/EventShop/lb_name").GetComponent<UILabel>();
        m_btnPurchase = m_transform.Find("mainBG/EventShop/btn_Purchase").GetComponent<NoblessButton>();
        m_btnPurchase.setMethod(gameObject, "OnShopItemBuyBox");
        m_lbBuyValue = m_btnPurchase.transform.Find("lb_value").GetComponent<UILabel>();

        // Sent during init so the red dot reflects server state even if the window is never drawn.
        RequestEventList();
    }

    /// <summary>
    /// Asks the server for the event-type quest list; the reply goes to OnReceiveSpecialEventList1.
    /// It is public so other code can request a refresh.
    /// </summary>
    public void RequestEventList()
    {
        if (false == USE_SPECIALEVENT)
            return;

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GET_QUEST_LIST;
        req.get_quest_list = new noblesse.Packet.GetQuestList.Req();
        req.get_quest_list.quest_type = (int)Quest_Type.Quest_Event;

        Util.g_NetworkManager.Send(req, OnReceiveSpecialEventList1);
    }

    /// <summary>
    /// Copies each server action into the matching local QuestInfoData and decides the lobby red
    /// dot; actions with no local match are skipped.
    /// </summary>
    private void OnReceiveSpecialEventList1(noblesse.Ack res)
    {
        if (false == USE_SPECIALEVENT)
            return;

        bool _isRedDot = false;

        for (int i = 0; i < res.get_quest_list.action_list.Count; i++)
        {
            QuestInfoData data = Util.g_WorldData.m_playerData.m_questData.GetQuestInfoData((Quest_Type)res.get_quest_list.quest_type, (Quest_ActionType)res.get_quest_list.action_list[i].action_id);

            if (null != data)
            {
                data.ingCount = res.get_quest_list.action_list[i].action_count;
                // Complete once the count reaches termsNumber: with termsNumber 5, a count of 5 is
                // complete and a count of 4 is not.
                data.isComplete = (data.tableData.termsNumber > res.get_quest_list.action_list[i].action_count) ? false : true;
                // Any nonzero last_reward marks the reward as already claimed.
                data.isReward = (0 == res.get_quest_list.action_list[i].last_reward) ? false : true;
                
                // One quest that is complete but unclaimed is enough to turn the red dot on.
                if (data.isComplete && data.isReward == false)
                {
                    _isRedDot = true;
                }
            }
        }

        // The lobby UI manager may not exist when this reply arrives, so the red dot is only set
        // when it does.
        if (null != LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Event_Special, _isRedDot);
        }
    }

    /// <summary>
    /// Resets the event quest manager's goal flags, switches the top menu to the event-coin
    /// currency, fills the shop panel from the first SPECIAL_EVENT_COIN row, then refreshes the
    /// lists. data[0] needs at least one such row in the table.
    /// </summary>
    protected override void Draw()
    {
        if (false == USE_SPECIALEVENT)
            return;

        Singleton<EventQuestManager>.Instance.isGoal = false;
        Singleton<EventQuestManager>.Instance.isGoalTime = false;

        LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Special_Event_Coin);

        List<ShopTableData> data = Util.g_WorldData.m_tableLoader.GetShopDataListByType(SHOP_TYPE.SPECIAL_EVENT_COIN, ITEM_TYPE.Special_Event_Coin);
        m_spEventIcon.spriteName = data[0].goodsIcon;
        m_lbEventName.text = data[0].goodsName;
        m_lbBuyValue.text = Util.NumToCommaStr(data[0].goodsBuyValue);
        m_eventShopData = new ShopData(data[0].tableIndex);

        if (m_eventShopData == null)
        {
            return;
        }

        UpdateUI();
    }

    /// <summary>
    /// Public refresh entry: quest slots first, then reward buttons; safe to call again after local
    /// quest or currency data changes.
    /// </summary>
    public void UpdateUI()
    {
        if (false == USE_SPECIALEVENT)
            return;

        UpdateEventDailyQuest();
        UpdateEventRewardItems();
    }

    private void UpdateEventDailyQuest()
    {
        if (false == USE_SPECIALEVENT)
            return;

        // The list is sorted in place right after it is fetched.
        List<QuestInfoData> EventQuestList = Util.g_WorldData.m_playerData.m_questData.GetQuestList(Quest_Type.Quest_Event);

        //보상가능여부 > 완료여부 > 퀘스트배열번호
        EventQuestList.Sort((QuestInfoData q1, QuestInfoData q2) =>
            {
                // bool.CompareTo orders false before true. Comparing q1.isReward with q2.isReward
                // puts unclaimed quests first. The reversed q2/q1 comparison of isComplete puts
                // complete before incomplete, and ties fall back to ascending tableIndex. Example:
                // A(unclaimed, complete, 3), B(unclaimed, incomplete, 1), C(claimed, complete, 2)
                // sorts to A, B, C.
                if (q1.isReward.Equals(q2.isReward))
                {
                    if (q1.isComplete.Equals(q2.isComplete))
                    {
                        return q1.tableIndex.CompareTo(q2.tableIndex);
                    }
                    else
                    {
                        return q2.isComplete.CompareTo(q1.isComplete);
                    }
                }
                else
                {
                    return q1.isReward.CompareTo(q2.isReward);
                }
            });

        // The template is hidden first; it is shown again only if index 0 is used, so with no
        // quests nothing is visible from it.
        m_baseSlot.gameObject.SetActive(false);

        // On the first call the template itself is initialised and stored as pool slot 0, so
        // clones are only made for the second quest onward.
        if (0 >= EventDailyQuestList.Count)
        {
            m_baseSlot.Init();
            EventDailyQuestList.Add(m_baseSlot);
        }

        //redDot 초기화
        LobbyUIManager.Instance.underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Event_Special, false);

        // The red dot was cleared just before this loop, so after the loop it is on exactly when
        // some listed quest is complete but unclaimed.
        for (int i = 0; i < EventQuestList.Count; i++)
        {
            //redDot 처리
            if (EventQuestList[i].isComplete && EventQuestList[i].isReward.Equals(false))
            {
                LobbyUIManager.Instance.underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Event_Special, true);
            }

            InQuestInfoData slot;
            // Existing pool slots are reused and re-shown; beyond the pool size a new slot is
            // cloned and added.
            if (i < EventDailyQuestList.Count)
            {
                slot = EventDailyQuestList[i];
                slot.gameObject.SetActive(true);
            }
            else
            {
                GameObject NewEventQuest = GameObject.Instantiate(m_baseSlot.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
                // Setting transform.parent keeps the world transform, so local position and scale
                // are reset afterwards to place the clone under the grid like the template.
                NewEventQuest.transform.parent = m_grid.transform;
                NewEventQuest.transform.localPosition = Vector3.zero;
                NewEventQuest.transform.localScale = Vector3.one;

                slot = NewEventQuest.GetComponent<InQuestInfoData>();
                slot.Init();
                EventDailyQuestList.Add(slot);
            }

            slot.setData(EventQuestList[i], false);
        }

        // The grid is laid out again after the slots change, and the scroll view is moved back to
        // its start.
        m_grid.Reposition();
        m_scrollView.ResetPosition();


    }

    /// <summary>
    /// Shows the mileage balance and sets up the four reward buttons. Each pass binds the click
    /// handlers, caches the reward list, and sets the icon and the required mileage. The button
    /// style is then chosen by comparing the balance with that row's goodsBuyValue.
    /// </summary>
    private void UpdateEventRewardItems()
    {
        if (false == USE_SPECIALEVENT)
            return;

        ulong _regMileage = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Special_Event_Mileage);
        m_lbTotalEventCoin.text = string.Format(LanguageManager.GetText("UiText_156"), _regMileage.ToString());
        // Example: with a balance of 300 and costs of 100, 200, 400 and 800, buttons 0 and 1 get
        // BTN_012 and buttons 2 and 3 get BTN_014.
        for (int i = 0; i < MAX_REWARD_COUNT; i++)
        {
            bool _completeMileage = false;

            m_btnEventRewardItems[i].IsScaleChange = false;
            m_btnEventRewardItems[i].setMethod(gameObject, "OnClickEventReward");

            UISprite spEventIcon= m_btnEventRewardItems[i].transform.Find("sp_icon").GetComponent<UISprite>(); ;
            // The icon inside each button has its own button that opens that reward's item list;
            // its handler reads the index from the parent button's name.
            spEventIcon.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickEventRewardGoodsList");
            spEventIcon.GetComponent<NoblessButton>().IsScaleChange = false;

            UILabel lbRequireMileage = m_btnEventRewardItems[i].transform.Find("lb_count").GetComponent<UILabel>();
            //필요 마일리지

            List<RewardTableData> RewardList = Util.g_WorldData.m_tableLoader.GetRewardList(EventRewardItemList[i].rewardIndex);
            // Cached so the icon popup can show the list without another table lookup.
            EventRewardList[i] = RewardList;

            spEventIcon.spriteName = EventRewardItemList[i].goodsIcon;
            lbRequireMileage.text = string.Format(LanguageManager.GetText("UiText_156"), EventRewardItemList[i].goodsBuyValue.ToString());

            if (_completeMileage)
            {
                m_btnEventRewardItems[i].GetComponent<UISprite>().spriteName = "BTN_014";
                m_btnEventRewardItems[i].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("EventText_06");
            }
            else if (_regMileage >= (ulong)EventRewardItemList[i].goodsBuyValue)
            {
                m_btnEventRewardItems[i].GetComponent<UISprite>().spriteName = "BTN_012";
                m_btnEventRewardItems[i].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("EventText_05");
            }
            else
            {
                m_btnEventRewardItems[i].GetComponent<UISprite>().spriteName = "BTN_014";
                m_btnEventRewardItems[i].transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("EventText_05");
            }
        }
    }

    /// <summary>
    /// Takes the last character of the clicked object's name as the index, so "Btn_Receive2" gives
    /// 2. This works only for single-digit suffixes, which covers the four buttons. It then buys
    /// the matching mileage row through BUY_SHOP.
    /// </summary>
    private void OnClickEventReward(GameObject obj)
    {
        if (false == USE_SPECIALEVENT)
            return;

        int nIndex = System.Convert.ToInt32(obj.name.Substring(obj.name.Length - 1, 1));
        
        m_EventRewardItemData = EventRewardItemList[nIndex];

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.BUY_SHOP;
        req.buy_shop = new noblesse.Packet.BuyShop.Req();

        req.buy_shop.shop_id = m_EventRewardItemData.tableIndex;

        // The same handler is passed for both callback arguments, so success and failure replies
        // take the same path.
        Util.g_NetworkManager.Send(req, OnReciveMileageReward, OnReciveMileageReward, true);
    }

    /// <summary>
    /// Maps the purchase result to a toast. On success the present box is flagged for refresh.
    /// Results not listed here go to the shared network error handler.
    /// </summary>
    private void OnReciveMileageReward(noblesse.Ack res)
    {
        if (false == USE_SPECIALEVENT)
            return;

        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_608"));

            EventLobbyPresent.instance.IsRefresh = true;
        }
        else if (res.result == noblesse.Result.tag.QUEST_ACTION_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_185"));
        }
        else if (res.result == noblesse.Result.tag.DUPLICATION_REWARD)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
        }
        else if (res.result == noblesse.Result.tag.MILEAGE_LACK)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_187"));
        }
        else if (res.result == noblesse.Result.tag.ALREADY_RECEIVED_MILEAGE)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("EventText_10"));
        }
        else if (res.result == noblesse.Result.tag.NOT_ENOUGH_REWARD_COUNT)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("EventText_11"));
        }
        else
        {
            Util.g_NetworkManager.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// The icon's parent is the receive button, so the last character of the parent's name is the
    /// reward index. EventRewardList[nIndex] is filled by UpdateEventRewardItems.
    /// </summary>
    private void OnClickEventRewardGoodsList(GameObject obj)
    {
        int nIndex = System.Convert.ToInt32(obj.transform.parent.name.Substring(obj.transform.parent.name.Length - 1, 1));

        string text = string.Empty;
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, EventRewardList[nIndex], text, ""
                                                    , "UiText_631");
    }

    /// <summary>
    /// Closes any open message box and opens the event goods popup; on confirm the popup calls
    /// StartPurchaseItem by name on this object.
    /// </summary>
    private void OnShopItemBuyBox()
    {
        CommonMsgBox.close();

        LobbyUIManager.Instance.m_lobbyPopupBox.EventGoodsOpen(m_eventShopData, gameObject, "StartPurchaseItem");
    }

    /// <summary>
    /// Closes the popups, then checks the rules below in order before sending the request; a failed
    /// check shows a toast and sends nothing.
    /// </summary>
    private void StartPurchaseItem()
    {
        CommonMsgBox.close();

        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        if (m_eventShopData == null)
            return;

        PlayerData p = Util.g_WorldData.m_playerData;

        switch (m_eventShopData.tableData.InventoryType)
        {
            case NobDefine.INVENTORY_TYPE.Character:
                // Blocks the purchase when the current count plus invenCheckValue would exceed the
                // limit: 98 characters + 3 > 100 is rejected, while 97 + 3 passes.
                if (p.GetCharCount() + m_eventShopData.tableData.invenCheckValue > p.MaxCharCount)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_610"));
                    return;
                }
                break;
            case NobDefine.INVENTORY_TYPE.Item:
                if (p.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) + m_eventShopData.tableData.invenCheckValue > p.MaxItemCount)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_611"));
                    return;
                }
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                if (p.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) + m_eventShopData.tableData.invenCheckValue > p.MaxSubItemCount)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_611"));
                    return;
                }
                break;

            default:
                // Unknown inventory types are only logged, and the purchase continues without a
                // room check.
                Debuger.LogError("undefined type : " + m_eventShopData.tableData.InventoryType);
                break;
        }

        // The balance check runs only when the price is paid in event coins; other currencies are
        // left to the server.
        if (m_eventShopData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Special_Event_Coin && p.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Special_Event_Coin) < (ulong)m_eventShopData.tableData.goodsBuyValue)
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.8"))));
            return;
        }

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.BUY_SHOP;
        req.buy_shop = new noblesse.Packet.BuyShop.Req();
        req.buy_shop.event_info = new noblesse.Common.EventQuestAction();
        // Hero gacha and contract purchases carry the hero-gacha quest actions from the event
        // quest manager, so the server can update event progress; other types send event_update
        // false.
        if (m_eventShopData.tableData.goodsType == SHOP_TYPE.GACHA_HIGH_HERO ||
            m_eventShopData.tableData.goodsType == SHOP_TYPE.GACHA_NORMAL_HERO ||
            m_eventShopData.tableData.goodsType == SHOP_TYPE.CONTRACT)
        {
            List<noblesse.Common.EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_HERO_GACHA);
            if (list.Count == 0)
            {
                req.buy_shop.event_info.event_update = false;
            }
            else
            {
                req.buy_shop.event_info.event_update = true;
                req.buy_shop.event_info.update_list.AddRange(list);
            }
        }
        else
        {
            req.buy_shop.event_info.event_update = false;
        }
        req.buy_shop.shop_id = m_eventShopData.tableIndex;

        // As with the mileage reward, one handler is passed for both callback arguments.
        Util.g_NetworkManager.Send(req, OnRecivePurchaseItem, OnRecivePurchaseItem, true);
    }

    /// <summary>
    /// On success the shop row is looked up from the shop id in the reply, not from
    /// m_eventShopData, before the local state is updated. The failure branches show a money toast,
    /// open the lack-goods popup for Ruby, or open a message box for a full inventory.
    /// </summary>
    private void OnRecivePurchaseItem(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            ShopTableData data = Util.g_WorldData.m_tableLoader.GetShopData(res.buy_shop.shop_id);
            ProcessPurchaseItem(data, res.buy_shop.use_value, res.buy_shop.add_mileage, res.buy_shop.reward_list);
        }
        else if (res.result == noblesse.Result.tag.MONEY_LACK)
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.4"))));
        }
        else if (res.result == noblesse.Result.tag.CASH_LACK)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,
                                                          "RequestEmptyCurrency", "", "", null, "Close");
        }
        else if (res.result == noblesse.Result.tag.INVEN_MAX)
        {
            string text = LanguageManager.GetText("UiText_887");
            CommonMsgBox.ShowMsgBox(text, null, "CloseWindow", UIWidget.Pivot.Center);
        }
        else
        {
            Util.g_NetworkManager.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Applies a successful purchase to local state: currency, mileage, reward characters and
    /// items, and mail refresh. It is public, so other shop flows can reuse it with a reply's
    /// values. The four gacha goods types skip the currency deduction here.
    /// </summary>
    public void ProcessPurchaseItem(NobTableData.ShopTableData data, int use_value, int add_mileage, List<noblesse.Common.ItemInfo> m_reward_list)
    {
        //로컬 갱신
        if (data.goodsType != SHOP_TYPE.GACHA_HIGH_HERO &&
            data.goodsType != SHOP_TYPE.GACHA_HIGH_ITEM &&
            data.goodsType != SHOP_TYPE.GACHA_NORMAL_HERO &&
            data.goodsType != SHOP_TYPE.GACHA_NORMAL_ITEM)
        {
            // Only Ruby spending is reported to the SDK logger, before the local deduction.
            if (data.goodsBuyType == NobDefine.ITEM_TYPE.Ruby)
            {
                Singleton<SDKManager>.Instance.LogSpendCredits("shop", data.goodsType.ToString(), use_value);
            }

            Util.g_WorldData.m_playerData.m_CurrencyData.UpdateCurrencyMinus(data.goodsBuyType, use_value);
        }

        // Mileage is capped at MileagePoint_S. If the current value plus add_mileage exceeds the
        // cap, the value is set to the cap; otherwise add_mileage is added. With the cap at C and
        // the current value at C-10, adding 25 sets it to C.
        if ((ulong)((long)Util.g_WorldData.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Mileage) + add_mileage) > (ulong)NobDefine.Constant.MileagePoint_S)
            Util.g_WorldData.m_playerData.m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Mileage, NobDefine.Constant.MileagePoint_S);
        else
            Util.g_WorldData.m_playerData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.Mileage, add_mileage);

        //보상 아이템 생성
        if (m_reward_list != null)
        {
            // Collected per purchase; they hold the characters and items granted in this reply.
            List<CharTableData> get_chars = new List<CharTableData>();
            List<ItemData> get_items = new List<ItemData>();

            #region 메일로 받기
            bool m_Mailing = false;
            #endregion
            for (int i = 0; i < m_reward_list.Count; i++)
            {
                // A nonzero item_uid means the server placed the reward straight into the account,
                // so it is added locally. A zero uid means the reward did not arrive that way and
                // is flagged for mail.
                if (m_reward_list[i].is_character)
                {
                    if (m_reward_list[i].item_uid != 0)
                    {
                        CharData playerChar = new CharData(m_reward_list[i]);
                        Util.g_WorldData.m_playerData.AddCharData(m_reward_list[i].item_uid, playerChar);
                        get_chars.Add(playerChar.tableData);

                        CHAT_GETPAPH getPath = CHAT_GETPAPH.NONE;
                        // The broadcast path depends on both the reward count and the shop row. A
                        // count of 1 or 10 matched against the single or ten-pull gacha indexes
                        // picks a path. Any other count logs an error and keeps NONE.
                        if (1 == m_reward_list.Count)
                        {
                            if (data.tableIndex.Equals(Constant.Character_Gacha_Super_1)) getPath = CHAT_GETPAPH.Gacha_Super_Hero;
                            else if (data.tableIndex.Equals(Constant.Character_Gacha_High_1)) getPath = CHAT_GETPAPH.Gacha_High_Hero;
                        }
                        else if (10 == m_reward_list.Count)
                        {
                            if (data.tableIndex.Equals(Constant.Character_Gacha_Super_10)) getPath = CHAT_GETPAPH.Gacha_Super_Hero10;
                            else if (data.tableIndex.Equals(Constant.Character_Gacha_High_10)) getPath = CHAT_GETPAPH.Gacha_High_Hero10;
                        }
                        else
                        {
                            Debug.LogError("Err. RewardList count != 10");
                        }

                        // Only characters above the grade limit trigger a system chat message.
                        if (playerChar.tableData.value > Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
                        {
                            ChattingManager.Instance.Send_CS_SystemMessage(getPath, true, playerChar.tableIndex);
                        }

                        // Each granted character counts once toward the hero-get and hero-gacha
                        // quests.
                        Util.g_WorldData.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_HERO_GET, 1);
                        Util.g_WorldData.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_HERO_GACHA, 1, false);
                    }
                    else
                    {
                        #region 메일로 받기
                        m_Mailing = true;
                        #endregion
                    }
                }
                else
                {
                    if (m_reward_list[i].item_uid != 0)
                    {
                        ItemData playerItem = new ItemData(m_reward_list[i]);
                        Util.g_WorldData.m_playerData.AddItemData(playerItem);
                        get_items.Add(playerItem);
                        // A single reward uses the single-item path; any other count uses the
                        // ten-pull path.
                        CHAT_GETPAPH getPath = (1 == m_reward_list.Count) ? CHAT_GETPAPH.Gacha_Super_Item : CHAT_GETPAPH.Gacha_Super_Item10;

                        if ((int)playerItem.tableData.grade > Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
                        {
                            ChattingManager.Instance.Send_CS_SystemMessage(getPath, false, playerItem.tableIndex, playerItem);
                        }

                        // Only items that go to the equipment inventory count toward the equipment
                        // quests.
                        if (playerItem.tableData.inventoryType == INVENTORY_TYPE.Item)
                        {
                            Util.g_WorldData.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_EQUIP_GET, 1, false);
                            Util.g_WorldData.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_EQUIP_GACHA, 1, false);
                        }
                    }
                    else
                    {
                        // The table row of a reward that has no uid decides how it is handled
                        // below.
                        NobTableData.ItemTableData table_data = Util.g_WorldData.m_tableLoader.GetItemData(m_reward_list[i].item_id);

                        // When the row is not mail-only, stamina and ticket rewards update action
                        // points. Ruby removes the Ruby bonus account buff, and gold, PVP points
                        // and Ruby each play their own sound.
                        if (data.isGetByMail == false)
                        {
                            if (table_data.category == NobDefine.ITEM_CATEGORY.Stamina || table_data.category == NobDefine.ITEM_CATEGORY.Ticket)
                            {
                                Util.g_SoundManager.PlayUISound("ui_stamina");

                                Util.g_WorldData.m_playerData.m_ActionPointData.UpdateActionPointData(table_data.type, m_reward_list[i].item_cnt);
                            }
                            else
                            {
                                if (table_data.type.Equals(ITEM_TYPE.Ruby))
                                {
                                    AccountBuffData buff = Util.g_WorldData.m_playerData.GetAccountBuff(AccountBuffIndex.Package_RubyBonus);
                                    if (buff != null)
                                        Util.g_WorldData.m_playerData.RemoveAccountBuff(AccountBuffIndex.Package_RubyBonus);
                                }

                                if (table_data.type == ITEM_TYPE.Gold)
                                {
                                    Util.g_SoundManager.PlayUISound("ui_gold");
                                }
                                else if (table_data.type == ITEM_TYPE.Point_PVP)
                                {
                                    Util.g_SoundManager.PlayUISound("ui_point");
                                }
                                else if (table_data.type == ITEM_TYPE.Ruby)
                                {
                                    Util.g_SoundManager.PlayUISound("ui_cash");
                                }
                            }

                            // This branch also closes the popup, shows a toast and sets the mail
                            // flag.
                            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
                            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_888"));
                            m_Mailing = true;
                        }
                        else
                        {
                            #region 메일로 받기
                            m_Mailing = true;
                            #endregion
                        }
                    }
                }
            }

            #region 메일로 받기
            // Set when any reward went to mail: the present box is flagged and refreshed, the post
            // icon is lit, and a toast is shown once per purchase.
            if (m_Mailing == true)
            {
                EventLobbyPresent.instance.IsRefresh = true;
                LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
                EventLobbyPresent.instance.UpdatePresentList();
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_889"));
            }
            #endregion
        }

        //패키지 일경우 우편 갱신.
        if (data.goodsType.Equals(SHOP_TYPE.PACKAGE) || data.goodsType.Equals(SHOP_TYPE.SPICAL_PACKAGE))
        {
            // Package types refresh the mailbox whether or not the reward list was present.
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(true);
            EventLobbyPresent.instance.UpdatePresentList();
        }
    }

    private void ShowEventGoodList()
    {
        // Goes from the event item's first reward row to that item's table data and then to its
        // retIndex, which names the reward list shown in the popup.
        int retIdex = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_eventShopData.tableData.rewardIndex)[0].itemIndex).retIndex;
        List<RewardTableData> EventRewardList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(retIdex);

        string text = string.Empty;
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, EventRewardList, text, ""
                                                    , "UiText_631");

    }
}
