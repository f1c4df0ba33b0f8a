/*
 * Shows a purchase popup for one shop entry and sends the purchase. Show stores the entry and
 * hides both renderers. It then fills the price, name and contents through ShowPackage or
 * ShowDailyPackage, and finally activates the popup and the top menu's dark overlay. Entries with
 * table data are bought with a BUY_SHOP request whose reply OnRecivePurchaseItem handles, while
 * entries with store goods info go to EventLobbyShop. OnClose clears the stored entry, so the
 * purchase button does nothing until Show runs again.
 */
using UnityEngine;
using System.Collections.Generic;
using NetWork;

public class RealMoneyPackageGoodsList : MonoBehaviour
{
    Transform m_transform;

    ShopData curShopData;

    UILabel m_lbPackageName;

    NoblessButton m_btnPurchase;
    UILabel m_lbPurchase;

    NoblessButton m_btnClose;

    NormalPackageRender m_normalPackgeRender;
    DailyPackageRender m_dailyPackageRender;

    UIScrollView m_scrollView;
    UIGrid m_grid;
    GameObject m_rewardItem;
    List<GameObject> rewardItems;
    Transform m_storeChild;

    /// <summary>
    /// Must run before Show. It caches the renderers, labels and buttons, initialises both
    /// renderers and leaves the popup hidden.
    /// </summary>
    public void Init()
    {
        m_transform = transform;

        m_normalPackgeRender = m_transform.Find("NormalPackage").GetComponent<NormalPackageRender>();
        m_normalPackgeRender.Init();
        m_dailyPackageRender = m_transform.Find("DailyPackage").GetComponent<DailyPackageRender>();
        m_dailyPackageRender.Init();

        m_lbPackageName = m_transform.Find("PackageBox/PackageName").GetComponent<UILabel>();
        m_lbPackageName.text = string.Empty;

        m_btnPurchase = m_transform.Find("btn_purchase").GetComponent<NoblessButton>();
        m_btnPurchase.setMethod(gameObject, "OnPurchase", string.Empty, string.Empty);

        m_lbPurchase = m_transform.Find("btn_purchase/Label").GetComponent<UILabel>();
        m_lbPurchase.text = string.Empty;

        m_btnClose = m_transform.Find("btn_close").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "OnClose", string.Empty, string.Empty);

        m_transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Table-backed entries show goodsBuyValue as it is. Store goods show the platform's price with
    /// a ¥ prefix and no comma grouping, unlike ShowDailyPackage.
    /// </summary>
    public void ShowPackage()
    {
        if(curShopData.tableData != null)
        {
            if(SDKManager.isAndroid)
            {
                m_lbPurchase.text = curShopData.tableData.goodsBuyValue.ToString() + " " + LanguageManager.GetText("UiText_695");
            }
            else
            {
                m_lbPurchase.text = curShopData.tableData.goodsBuyValue.ToString() + " " + LanguageManager.GetText("UiText_695");
            }
            m_lbPackageName.text = curShopData.tableData.goodsName;

            m_normalPackgeRender.Show_TableShopData(curShopData);
        }
        else
        {
            if(SDKManager.isAndroid)
            {
                m_lbPurchase.text = "¥" + curShopData.GoodsInfo.aos_price.ToString() + " " + LanguageManager.GetText("UiText_695");
            }
            else
            {
                m_lbPurchase.text = "¥" + curShopData.GoodsInfo.ios_price.ToString() + " " + LanguageManager.GetText("UiText_695");
            }
            m_lbPackageName.text = curShopData.GoodsInfo.nusdk_unit_name;

            m_normalPackgeRender.Show_PurchaseShopData(curShopData);
        }
    }

    /// <summary>
    /// Assumes GoodsInfo is set. The price is comma-grouped and the contents go to the daily
    /// renderer.
    /// </summary>
    public void ShowDailyPackage()
    {
        if(SDKManager.isAndroid)
        {
            m_lbPurchase.text = "¥" + Util.NumToCommaStr(curShopData.GoodsInfo.aos_price) + " " + LanguageManager.GetText("UiText_695"); 
        }
        else
        {
            m_lbPurchase.text = "¥" + Util.NumToCommaStr(curShopData.GoodsInfo.ios_price) + " " + LanguageManager.GetText("UiText_695");
        }
        m_lbPackageName.text = curShopData.GoodsInfo.nusdk_unit_name;

        m_dailyPackageRender.Show(curShopData.GoodsInfo);
    }

    public void Show(ShopData shopData)
    {
        curShopData = shopData;

        m_normalPackgeRender.gameObject.SetActive(false);
        m_dailyPackageRender.gameObject.SetActive(false);

        // Table data takes priority over goods info. Goods without table data are drawn only when
        // show_panel is 96. Otherwise neither renderer is shown and the labels are not updated,
        // though the popup still opens.
        if(shopData.tableData != null)
        {
            ShowPackage();
        }
        else
        {
            if(shopData.GoodsInfo.show_panel == 96)
            {
                // Both daily goods types use the daily layout. Every other goods type under panel
                // 96 uses the normal one.
                if(shopData.GoodsInfo.goods_type == noblesse.Define.GoodsType.GOODS_DAILY_DIFF || shopData.GoodsInfo.goods_type == noblesse.Define.GoodsType.GOODS_DAILY_SAME)
                {
                    ShowDailyPackage();
                }
                else
                {
                    ShowPackage();
                }
            }
        }

        LobbyUIManager.Instance.topMenu.OnTopDarkImageActive(true);
        m_transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// The branch is picked by GoodsInfo, not by tableData, so an entry carrying both goes through
    /// the store purchase path.
    /// </summary>
    void OnPurchase()
    {
        if (curShopData == null)
            return;

        if (curShopData.GoodsInfo != null)
        {
            // Store purchases are refused in the editor with a toast.
            if (WorldData.isEditor)
            {
                CommonMsgBox.ShowToastMessage("에디터에서 현금상품은 구매되지 않음");
                return;
            }
            EventLobbyShop.Instance.SendPurchaseMake(curShopData);
        }
        else
        {
            noblesse.Req request = new noblesse.Req();
            request.protocol = noblesse.Protocol.name.BUY_SHOP;
            request.buy_shop = new noblesse.Packet.BuyShop.Req();
            request.buy_shop.event_info = new noblesse.Common.EventQuestAction();
            request.buy_shop.event_info.event_update = false;
            // The server identifies the item by its shop table index.
            request.buy_shop.shop_id = curShopData.tableIndex;

            // The same handler is given for success and failure, so every reply goes through the
            // result checks in OnRecivePurchaseItem.
            Singleton<NetworkManager>.Instance.Send(request, OnRecivePurchaseItem, OnRecivePurchaseItem, true);
        }
    }

    void OnRecivePurchaseItem(noblesse.Ack res)
    {
        Debug.LogError(res.result);

        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // The shop row is looked up from the shop_id the server returns, not from curShopData.
            var shop = WorldData.Instance.m_tableLoader.GetShopData(res.buy_shop.shop_id);

            EventLobbyShop.Instance.ProcessPurchaseItem(shop, res.buy_shop.use_value, res.buy_shop.add_mileage, res.buy_shop.reward_list);

            OnClose();
        }
        else if (res.result == noblesse.Result.tag.USER_INVALID)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_886"));
            OnClose();
        }
        else if (res.result == noblesse.Result.tag.ITEM_COUNT_LACK)
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.4"))));
            OnClose();
        }
        else if (res.result == noblesse.Result.tag.CASH_LACK)
        {
            // The lacking currency type is set before Open so the popup knows which currency to
            // report.
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,
                                "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            OnClose();
        }
        else if (res.result == noblesse.Result.tag.BUY_PACKAGE_ITEM_MAX)
        {
            var content = LanguageManager.GetText("UiText_887");
            CommonMsgBox.ShowMsgBox(content, null, "CloseWindow", UIWidget.Pivot.Center);
            OnClose();
        }
        else if (res.result == noblesse.Result.tag.MILEAGE_LACK)
        {
            // Unlike the cases above, a mileage shortage and a plain failure leave the popup open.
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.6"))));
        }
        else if (res.result == noblesse.Result.tag.FAILURE)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_879");
        }
        else
        {
            // Any other result goes to the shared network error handling.
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }


    public void OnClose()
    {
        curShopData = null;

        LobbyUIManager.Instance.topMenu.OnTopDarkImageActive(false);
        m_transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Grows rewardItems up to count by cloning m_rewardItem under m_storeChild, and each clone
    /// starts inactive. Existing entries are kept, and a count at or below the current size adds
    /// nothing. For example, with 2 items and a count of 5, three clones are added.
    /// </summary>
    void AddSlot(int count)
    {
        var tr = m_rewardItem.transform;

        for (int i = rewardItems.Count; i < count; ++i)
        {
            var trInstance = Instantiate(tr) as Transform;
            rewardItems.Add(trInstance.gameObject);

            trInstance.parent = m_storeChild;

            trInstance.gameObject.SetActive(false);
        }
    }
}
