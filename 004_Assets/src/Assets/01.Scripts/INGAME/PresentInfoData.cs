/*
 * Drives one row of the present (mailbox) list. setData fills the row's labels and icon from a
 * PresentData and starts a one-second countdown that removes the post from player data when it
 * expires. StartPresentReceive checks the player's capacity limits for the reward kind, then
 * either opens a selection or improve window or sends a claim request. Claim responses come back
 * through OnReciveItem or OnReciveChoiceItem, which drop the claimed posts and pass the rewards to
 * Process. Process applies the rewards, clears m_presentData and refreshes the present list. Init
 * must run before setData, because setData writes to the widgets Init caches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PresentInfoData : MonoBehaviour
{
    /// <summary>
    /// The post this row currently shows. Null means the row is empty or already claimed, and
    /// StartPresentReceive refuses to act on null.
    /// </summary>
    public PresentData m_presentData;
    private Transform m_transform;
    private UILabel m_senduserLabel;
    private UILabel m_sendtimeLabel;
    private UILabel m_sendmsgLabel;
    private UISprite m_presentIcon;
    private UILabel m_presentcountLabel;

    /// <summary>
    /// Absolute local expiry time, computed in setData from remainTime. updateTimer compares the
    /// current time against it on every tick.
    /// </summary>
    public DateTime RemovePostTime;

    /// <summary>
    /// Caches the child widgets by fixed hierarchy paths. If a child is missing, Find returns null
    /// and the GetComponent call on it throws.
    /// </summary>
    public void Init()
    {
        m_transform = this.transform;

        m_senduserLabel = m_transform.Find("sendUserText").GetComponent<UILabel>();
        m_sendtimeLabel = m_transform.Find("remainText/Text").GetComponent<UILabel>();
        m_sendmsgLabel = m_transform.Find("Text").GetComponent<UILabel>();
        m_presentIcon = m_transform.Find("BG_Reward/Image").GetComponent<UISprite>();
        m_presentcountLabel = m_transform.Find("BG_Reward/Text").GetComponent<UILabel>();
    }

    public void setData(PresentData InfoData)
    {
        // Passing null hides the row and cancels its countdown, so a reused row stops ticking.
        m_presentData = InfoData;
        if (m_presentData == null)
        {
            CancelInvoke();
            m_transform.gameObject.SetActive(false);
            return;
        }

        // Character rewards take their icon from the hero atlas and the character table; every
        // other category uses the item table. A missing table row is only logged, and the icon
        // keeps whatever sprite it already had.
        if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.Character))
        {
            var charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_presentData.tableIndex);
            if (charData == null)
            {
                Singleton<SDKManager>.Instance.LogHandledException(new Exception("char data not found : " + m_presentData.tableIndex));
            }
            else
            {
                m_presentIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
                m_presentIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_presentData.tableIndex).basePath;
            }
        }
        else
        {
            NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_presentData.tableIndex);
            if (itemData == null)
            {
                Singleton<SDKManager>.Instance.LogHandledException(new Exception("item data not found : " + m_presentData.tableIndex));
            }
            else
            {
                m_presentIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
                m_presentIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_presentData.tableIndex).iconName;
            }
        }

        // An empty sender nickname falls back to a localized default sender text.
        m_senduserLabel.text = m_presentData.send_nick == string.Empty ? LanguageManager.GetText("UiText_609") : m_presentData.send_nick;

        // These four mail types show the message text the server sent. Every other type gets a
        // message composed by SetSystemMsg.
        if (m_presentData.mailType.Equals(NobDefine.PRESENT_CATEGORY.Regular_Push_Reward)
            || m_presentData.mailType.Equals(NobDefine.PRESENT_CATEGORY.Operation_Reward)
            || m_presentData.mailType.Equals(NobDefine.PRESENT_CATEGORY.Operation_Reward_Chat)
            || m_presentData.mailType.Equals(NobDefine.PRESENT_CATEGORY.Garmun_Battle_Daily_Reward))
        {
            m_sendmsgLabel.text = m_presentData.sendMsg;
        }
        else
        {
            m_sendmsgLabel.text = SetSystemMsg(m_presentData);
        }

        m_presentcountLabel.text = Util.NumToCommaStr(m_presentData.count);

        // remainTime is read as seconds from now, so a remainTime of 3600 puts the expiry one hour
        // ahead. At zero or below the label is left as it was, and the first timer tick removes
        // the post.
        RemovePostTime = DateTime.Now.AddSeconds((double)m_presentData.remainTime);

        if (RemovePostTime > DateTime.Now)
        {
            m_sendtimeLabel.text = Util.GetTimeToString(RemovePostTime - DateTime.Now);
        }

        // The first tick comes after one second, then one every second until CancelInvoke.
        InvokeRepeating("updateTimer", 1f, 1f);
        m_transform.gameObject.SetActive(true);
    }

    void updateTimer()
    {
        // The post is kept while more than one second remains. For expiry 10:00:05, a tick at
        // 10:00:03.5 refreshes the label, but a tick at 10:00:04.2 fails the test and removes the
        // post.
        if (RemovePostTime.AddSeconds(-1) > DateTime.Now)
        {
            if (RemovePostTime > DateTime.Now)
            {
                m_sendtimeLabel.text = Util.GetTimeToString(RemovePostTime - DateTime.Now);
            }
        }
        else
        {
            // The timer is stopped first so no later tick runs against the cleared data. The post
            // is then removed by its dataIndex and the present list is asked to redraw.
            CancelInvoke();

            Singleton<WorldData>.Instance.m_playerData.RemovePostData(m_presentData.dataIndex);
            m_presentData = null;
            EventLobbyPresent.instance.UpdateUI();
        }
    }

    /// <summary>
    /// Fills localized template "00127" with the mail type title, a count and the reward's table
    /// name. Counts below 2 pass an empty string for the count slot, so a single reward shows no
    /// number. Larger counts go through NumToCommaStr. The formatted text is passed through
    /// JosaTranslator.Translate twice.
    /// </summary>
    private string SetSystemMsg(PresentData preData)
    {
        string tableName = string.Empty;
        if (preData.category.Equals(NobDefine.ITEM_CATEGORY.Character))
        {
            tableName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(preData.tableIndex).name;
        }
        else
        {
            tableName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(preData.tableIndex).name;
        }

        string retMsg = "";
        if (preData.count < 2)
        {
            retMsg = JosaTranslator.Instance().Translate(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00127"), Util.GetMailTypeTitle(preData.mailType), "", tableName)));
        }
        else
        {
            retMsg = JosaTranslator.Instance().Translate(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00127"), Util.GetMailTypeTitle(preData.mailType), Util.NumToCommaStr(preData.count), tableName)));
        }

        return retMsg;
    }

    /// <summary>
    /// 아이템값이 타입이 캐릭터이면 캐릭터 보유 수 체크, 아이템이면 아이템 보유 수 체크
    /// </summary>
    public void StartPresentReceive()
    {
        // Each capacity check blocks the claim when holding one more would go over the maximum.
        // For example, with 50 characters and MaxCharCount 50, the test 51 > 50 shows a toast and
        // returns. Only when every check passes does the method reach the dispatch at the end.
        if (m_presentData == null)
        {
            Debuger.LogError("PresentData is null");
            return;
        }

        // The item table row is looked up for every category. The Equip and SubItem branches read
        // its inventoryType, and the package branch passes it to the popup.
        NobTableData.ItemTableData itemTable = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_presentData.tableIndex);
        // Gacha and choice-character boxes are checked against whatever they yield, picked by item
        // type. A type outside these three pairs passes with no capacity check.
        if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.Gacha) || m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.ChoiceCharacter))
        {
            //table data, inven type에 대한 체크
            if (itemTable == null)
            {
                Debuger.LogError("itemTableData is null == " + m_presentData.tableIndex);
                return;
            }

            if (itemTable.type.Equals(NobDefine.ITEM_TYPE.Chacter_Gacha) || itemTable.type.Equals(NobDefine.ITEM_TYPE.Character_Select))
            {
                if (Singleton<WorldData>.Instance.m_playerData.GetCharCount() + 1 > Singleton<WorldData>.Instance.m_playerData.MaxCharCount)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_610"));
                    return;
                }
            }
            else if (itemTable.type.Equals(NobDefine.ITEM_TYPE.Item_Gacha) || itemTable.type.Equals(NobDefine.ITEM_TYPE.Item_Select))
            {
                if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) + 1 > Singleton<WorldData>.Instance.m_playerData.MaxItemCount)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_611"));
                    return;
                }
            }
            else if (itemTable.type.Equals(NobDefine.ITEM_TYPE.SubItem_Gacha) || itemTable.type.Equals(NobDefine.ITEM_TYPE.SubItem_Select))
            {
                if (Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) + 1 > Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("soulweapon_18"));
                    return;
                }
            }
        }
        else if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.Character))
        {
            if (Singleton<WorldData>.Instance.m_playerData.GetCharCount() + 1 > Singleton<WorldData>.Instance.m_playerData.MaxCharCount)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_610"));
                return;
            }
        }
        else if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.Equip))
        {
            // Equip counts the inventory named by the table row but compares that count against
            // MaxItemCount.
            int equipInvenCount = Singleton<WorldData>.Instance.m_playerData.GetInvenCount(itemTable.inventoryType);
            if (equipInvenCount + 1 > Singleton<WorldData>.Instance.m_playerData.MaxItemCount)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_611"));
                return;
            }
        }
        else if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.SubItem))
        {
            int subItemInvenCount = Singleton<WorldData>.Instance.m_playerData.GetInvenCount(itemTable.inventoryType);
            if (subItemInvenCount + 1 > Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("soulweapon_18"));
                return;
            }
        }
        else if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.Item_Package))
        {
            // Setdata receives this row's GameObject and the method name "GetItem". Packages are
            // settled entirely by the returned check result and return before the final dispatch:
            // REQUIRED_KEY shows a toast, OPENABLE opens the popup, INVALID_ITEM claims directly,
            // and anything else reports the table index.
            var canOpen = SecretRewardOpenPopup.instance.Setdata(itemTable, this.gameObject, "GetItem");
            switch (canOpen)
            {
                case SecretRewardOpenPopup.CHECK_TYPE.REQUIRED_KEY:
                    CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_1004");
                    break;
                case SecretRewardOpenPopup.CHECK_TYPE.OPENABLE:
                    LobbyUIManager.Instance.Open(NobDefine.UI_Type.SecretRewardOpen);
                    break;
                case SecretRewardOpenPopup.CHECK_TYPE.INVALID_ITEM:
                    GetItem();
                    break;
                default:
                    CommonMsgBox.ShowToastMessage("undefined item : " + itemTable.tableIndex);
                    break;
            }

            return;
        }

        // Choice characters go to character selection, choice items go to the soul weapon choice
        // window, and improve items go to the Improve window. Everything else is claimed at once
        // through GetItem.
        if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.ChoiceCharacter))
        {
            ShowSelectReward();
        }
        else if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.ChoiceItem))
        {
            ShowSelectSoulWeaponReward();
        }
        else if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.ImproveItem))
        {
            ShowImproveItem(m_presentData);
        }
        else
        {
            GetItem();
        }
    }

    /// <summary>
    /// Sets the character window to Character_Select mode and hands it this row. It reserves the
    /// Present UI for refresh, then opens the Character window without the dark overlay.
    /// </summary>
    private void ShowSelectReward()
    {
        EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.Character_Select;
        EventLobbyCharacter.Instance.m_onCharacterSelect.SetCharacterSelectPresentInfo(this);
        LobbyUIManager.Instance.ClearDarkData();
        LobbyUIManager.Instance.SetReservationUI(NobDefine.UI_Type.Present); // 결과 화면이 출력될 때 갱신 될 UI 등록
        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.Character);
    }

    private void ShowSelectSoulWeaponReward()
    {
        // The window is fetched and given this row before it is opened, so it already holds the
        // row when it appears.
        WindowSoulweaponChoice soulweaponChoice = (LobbyUIManager.Instance.GetWindow(NobDefine.UI_Type.SoulWeaponChoice)) as WindowSoulweaponChoice;
        soulweaponChoice.SetSelectPresentInfoData(this);
        LobbyUIManager.Instance.ClearDarkData();
        LobbyUIManager.Instance.SetReservationUI(NobDefine.UI_Type.Present); // 결과 화면이 출력될 때 갱신 될 UI 등록
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.SoulWeaponChoice);
    }

    /// <summary>
    /// Sends a choice claim carrying this post's uid and the chosen table index. The response is
    /// handled by OnReciveChoiceItem.
    /// </summary>
    public void GetChoiceItem(int tableIndex)
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GET_POST_CHOICE_ITEM;
        req.get_post_choice_item = new noblesse.Packet.GetPostChoiceItem.Req();
        req.get_post_choice_item.post_uid = m_presentData.dataIndex;
        req.get_post_choice_item.choice_id = tableIndex;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveChoiceItem);
    }

    private void OnReciveChoiceItem(noblesse.Ack res)
    {
        // The single returned item is wrapped in a list so Process handles it the same way as a
        // multi-reward claim.
        var m_itemList = new List<noblesse.Common.ItemInfo>();

        m_itemList.Add(res.get_post_choice_item.item_info);

        // The post is removed before Process runs, because Process clears m_presentData. The post
        // icon then shows whether any posts remain.
        Singleton<WorldData>.Instance.m_playerData.RemovePostData(m_presentData.dataIndex);
        Process(m_itemList);
        LobbyUIManager.Instance.topMenu.SetPostIcon(Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);
    }

    /// <summary>
    /// protocol.GET_POST_ITEM
    /// message.get_post_item = new noblesse.Packet.GetPostItem.Req {
    /// 	type = (noblesse.Define.GetPostType) 1,
    /// 	get_uids = { "post_uid_1", "post_uid_2", ..., "post_uid_n" },
    /// },
    /// </summary>
    private void GetItem()
    {
        // Maps the post's sendType to the server's claim type. An unknown sendType is logged and
        // nothing is sent. The request carries a uid list, but only this post's uid is added.
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GET_POST_ITEM;
        req.get_post_item = new noblesse.Packet.GetPostItem.Req();

        noblesse.Define.GetPostType getPostType;
        if (m_presentData.sendType.Equals(NobDefine.PRESENT_TYPE.FriendPoint))
        {
            getPostType = noblesse.Define.GetPostType.GET_POST_FRIEND;
        }
        else if (m_presentData.sendType.Equals(NobDefine.PRESENT_TYPE.ActionPoint))
        {
            getPostType = noblesse.Define.GetPostType.GET_POST_TICKET;
        }
        else if (m_presentData.sendType.Equals(NobDefine.PRESENT_TYPE.GoodsPoint))
        {
            getPostType = noblesse.Define.GetPostType.GET_POST_GOODS;
        }
        else if (m_presentData.sendType.Equals(NobDefine.PRESENT_TYPE.Item) || m_presentData.sendType.Equals(NobDefine.PRESENT_TYPE.BuffItem))
        {
            getPostType = noblesse.Define.GetPostType.GET_POST_HERO_AND_ITEM;
        }
        else
        {
            Debuger.LogError("Not Found Post Type == " + m_presentData.sendType);
            return;
        }

        req.get_post_item.type = getPostType;
        req.get_post_item.get_uids.Add(m_presentData.dataIndex);

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveItem);
    }

    private void OnReciveItem(noblesse.Ack res)
    {
        // Removes from player data both the uids the server reports as claimed (get_uids) and
        // those it reports as deleted (del_uids). This happens before the post icon is updated and
        // the rewards are applied.
        for (int i = 0; i < res.get_post_item.get_uids.Count; i++)
        {
            Singleton<WorldData>.Instance.m_playerData.RemovePostData(res.get_post_item.get_uids[i]);
        }

        for (int i = 0; i < res.get_post_item.del_uids.Count; i++)
        {
            Singleton<WorldData>.Instance.m_playerData.RemovePostData(res.get_post_item.del_uids[i]);
        }

        LobbyUIManager.Instance.topMenu.SetPostIcon(Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);

        Process(res.get_post_item.reward_list);
    }

    void Process(List<noblesse.Common.ItemInfo> itemList)
    {
        // There are three paths. Packages show the whole reward list in one popup and reload the
        // post list. Buff items apply a buff from the post's own tableIndex and ignore itemList.
        // Every other category walks itemList entry by entry. All three paths then clear
        // m_presentData and refresh the present menu.
        if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.Item_Package))
        {
            // 정상적으로 받을경우 박스 팝업 띄우기
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, itemList, LanguageManager.GetText("UiText_612"), string.Empty);
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            EventLobbyPresent.instance.StartGetPostList();

            // 상자 열기 성공시
            NobTableData.ItemTableData itemTable = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_presentData.tableIndex);
            // Opening a secret-dungeon random box also deducts its OptionAmount from secret
            // stamina. An OptionAmount of 5 is applied as -5.
            if (itemTable.type.Equals(NobDefine.ITEM_TYPE.SecretDungeonRandomBox))
            {
                Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret, -itemTable.OptionAmount);
            }
        }
        else if (m_presentData.category.Equals(NobDefine.ITEM_CATEGORY.BuffItem))
        {
            Singleton<WorldData>.Instance.m_playerData.AddAccountBuffByItem(m_presentData.tableIndex);
            LobbyUIManager.Instance.topMenu.UpdateAccountBuffList();
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_Present, m_presentData.tableIndex, m_presentData.count, false, LanguageManager.GetText("UiText_612"), string.Empty);
        }
        else
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                // A character is built from the response fields, with enchant_lv stored in str. It
                // is added as new and counts once toward the hero-get quest.
                if (itemList[i].is_character == true)
                {
                    // 캐릭터 추가
                    CharData charData = new CharData(itemList[i].item_id);
                    charData.dbIndex = itemList[i].item_uid;
                    charData.level = itemList[i].level;
                    charData.str = itemList[i].enchant_lv;
                    charData.transLv = itemList[i].trans_lv;
                    charData.isNew = true;
                    
                    Singleton<WorldData>.Instance.m_playerData.AddCharData(itemList[i].item_uid, charData, true);

                    // A chat system message is broadcast for rewards that are not Operation_Reward
                    // and whose grade value is above the limit constant. The arg is
                    // "mailType/tableIndex"; for table index 1001 that is the mail type name, "/",
                    // then "1001".
                    if (m_presentData.mailType != NobDefine.PRESENT_CATEGORY.Operation_Reward
                        && charData.tableData.value > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
                    {
                        string arg = Util.CombineString(new string[] { m_presentData.mailType.ToString(), "/", m_presentData.tableIndex.ToString() });
                        Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.PresentReceive, true, charData.tableIndex, null, arg);
                    }

                    // 캐릭뽑기
                    Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET, 1);
                    if (Singleton<NaviManager>.Instance.IsCompleteQuest())
                    {
                        Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
                    }

                    PopupGacha.instance.Show();
                    PopupGacha.instance.CharGet(Singleton<WorldData>.Instance.m_tableLoader.GetCharData(itemList[i].item_id));
                }
                else
                {
                    // 장비 or 아이템 보상일때
                    if (itemList[i].item_uid != 0)
                    {
                        var itemData = new ItemData(itemList[i]);
                        Singleton<WorldData>.Instance.m_playerData.AddItemData(itemData);
                        if (m_presentData.mailType != NobDefine.PRESENT_CATEGORY.Operation_Reward
                            && (int)itemData.tableData.grade > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
                        {
                            string arg = Util.CombineString(new string[] { m_presentData.mailType.ToString(), "/", m_presentData.tableIndex.ToString() });
                            Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.PresentReceive, false, itemData.tableIndex, itemData, arg);
                        }

                        // 장비뽑기
                        if (itemData.tableData.inventoryType.Equals(NobDefine.INVENTORY_TYPE.Item))
                        {
                            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET, 1, false);
                        }

                        if (Singleton<NaviManager>.Instance.IsCompleteQuest())
                        {
                            Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
                        }

                        PopupGacha.instance.Show();
                        PopupGacha.instance.ItemGet(itemData);
                    }
                    else
                    {
                        NobTableData.ItemTableData _itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(itemList[i].item_id);
                        //스테미나, 티켓일때
                        switch (_itemTableData.category)
                        {
                            case NobDefine.ITEM_CATEGORY.Stamina:
                            case NobDefine.ITEM_CATEGORY.Ticket:
                                Singleton<SoundManager>.Instance.PlayUISound("ui_stamina");
                                Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(_itemTableData.type, itemList[i].item_cnt);
                                break;
                            //재화, 소모품일때
                            case NobDefine.ITEM_CATEGORY.Goods:
                            case NobDefine.ITEM_CATEGORY.Consume:
                                if (_itemTableData.type.Equals(NobDefine.ITEM_TYPE.Gold))
                                {
                                    Singleton<SoundManager>.Instance.PlayUISound("ui_gold");
                                }
                                else if (_itemTableData.type.Equals(NobDefine.ITEM_TYPE.Point_PVP))
                                {
                                    Singleton<SoundManager>.Instance.PlayUISound("ui_point");
                                }
                                else if (_itemTableData.type.Equals(NobDefine.ITEM_TYPE.Ruby))
                                {
                                    Singleton<SoundManager>.Instance.PlayUISound("ui_cash");
                                }
                                Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(_itemTableData.type, itemList[i].item_cnt);
                                break;
                        }

                        if (Singleton<NaviManager>.Instance.IsCompleteQuest())
                        {
                            Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
                        }

                        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_Present, itemList[i].item_id, itemList[i].item_cnt, itemList[i].is_character, LanguageManager.GetText("UiText_612"), string.Empty);
                    }
                }
            }
        }
        // sendType is saved before m_presentData is cleared, because the menu move needs it
        // afterwards.
        var _sendType = m_presentData.sendType;
        m_presentData = null;
        EventLobbyPresent.instance.OnMovePresentMenu(_sendType);
        EventLobbyPresent.instance.IsRefresh = true;
        LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
        EventLobbyPresent.instance.UpdatePresentList();
    }

    /// <summary>
    /// Stores the post in LobbyUIManager.m_savePresentData and reserves the Present UI for refresh,
    /// then opens the Improve window without the dark overlay.
    /// </summary>
    void ShowImproveItem(PresentData _choicePresentData)
    {
        LobbyUIManager.Instance.m_savePresentData = _choicePresentData;
        LobbyUIManager.Instance.ClearDarkData();
        LobbyUIManager.Instance.SetReservationUI(NobDefine.UI_Type.Present); // 결과 화면이 출력될 때 갱신 될 UI 등록
        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.Improve);
    }
}
