/*
 * Fills one shop slot's name, icon, price, bonus badge and purchase-limit or free-draw timer from
 * a ShopData. Init must run once before either SetData overload to cache the child widgets. The
 * two-argument SetData works from shop table data, adds the gold bonus and gacha buff, and calls
 * CalculateLeftShopTime. CalculateLeftShopTime calls CalculateLeftTime for rows that have a free
 * draw. The one-argument SetData works from GoodsInfo with yen prices and the ruby bonus. Both
 * overloads write isBuyAble, isFreeGacha and remainFreeCount on the shared ShopData, and later
 * refreshes read those flags back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static noblesse.Common;

public class ShopInfoData : MonoBehaviour
{
    private ShopData m_shopItemData;
    private Transform m_transform;

    private UILabel m_nameLabel;
    private UISprite m_icon;
    private UISprite m_priceIcon;
    private UISprite m_spEvent;
    private UILabel m_lbEvent;
    private UILabel m_priceLabel;
    private UILabel m_freeTimeLabel;
    private UILabel m_lbAddValue;

    private GameObject m_buffObject;

    /// <summary>
    /// True until Init has cached the widgets; Init sets it to false, so repeated Init calls return
    /// at once.
    /// </summary>
    private bool m_isInit = true;
    private DateTime FreePurchaseTime;
    /// <summary>
    /// Set by each SetData overload and read by CalculateLeftShopTime, which skips free-draw timers
    /// for limited-purchase rows.
    /// </summary>
    private bool isPackage = false;

    private NoblessButton m_btnShowList;

    public ShopData ShopItemData
    {
        get { return m_shopItemData; }
        set { m_shopItemData = value; }
    }

    public void Init()
    {
        if(!m_isInit)
        {
            return;
        }

        m_transform = transform;

        m_nameLabel = m_transform.Find("ItemName").GetComponent<UILabel>();
        m_spEvent = m_transform.Find("sp_event").GetComponent<UISprite>();
        m_lbEvent = m_spEvent.transform.Find("Label").GetComponent<UILabel>();
        m_icon = m_transform.Find("Icon").GetComponent<UISprite>();
        m_priceIcon = m_transform.Find("PriceBG/PriceIcon").GetComponent<UISprite>();
        m_priceLabel = m_transform.Find("PriceBG/Price").GetComponent<UILabel>();
        m_freeTimeLabel = m_transform.Find("freeTime").GetComponent<UILabel>();
        m_lbAddValue = m_transform.Find("lb_addValue").GetComponent<UILabel>();
        m_buffObject = m_transform.Find("Buff").gameObject;
        m_btnShowList = m_transform.Find("btnShowList").GetComponent<NoblessButton>();
        // The list button calls ShowRewardList by name, so that private method must keep its name.
        m_btnShowList.setMethod(gameObject, "ShowRewardList", string.Empty, string.Empty);

        m_isInit = false;
    }

    /// <summary>
    /// Ruby counts as buffed if either ruby bonus buff exists, GOLD only with the gold bonus buff,
    /// and any other shop type never counts.
    /// </summary>
    private bool isCurAccountBuff(NobDefine.SHOP_TYPE type)
    {
        bool isBuffed = false;
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        if(type == NobDefine.SHOP_TYPE.Ruby)
        {
            if (playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_RubyBonus) != null || playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_RubyBonus) != null)
            {
                isBuffed = true;
            }
            else
            {
                isBuffed = false;
            }
        }
        else if(type == NobDefine.SHOP_TYPE.GOLD)
        {
            if (playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GoldBonus) != null)
            {
                isBuffed = true;
            }
            else
            {
                isBuffed = false;
            }
        }
        else
        {
            isBuffed = false;
        }

        return isBuffed;
    }
    public void SetData(ShopData shopData, bool isShowList)
    {
        // Hides the optional widgets first, because a reused slot would otherwise keep the
        // previous row's badge, timer or button.
        NGUITools.SetActive(m_lbAddValue.gameObject, false);
        NGUITools.SetActive(m_freeTimeLabel.gameObject, false);
        NGUITools.SetActive(m_spEvent.gameObject, false);
        NGUITools.SetActive(m_btnShowList.gameObject, isShowList);
        
        m_shopItemData = shopData;
        int curValue = 0;
        int retValue = 0;
        // Outside the package, special-package and hot-deal tabs, the base and extra amounts are
        // the maxAmount of the first entry in each reward list. An index of 0 means none and gives
        // 0.
        if (EventLobbyShop.Instance.CurType != NobDefine.SHOP_TYPE.PACKAGE && EventLobbyShop.Instance.CurType != NobDefine.SHOP_TYPE.SPICAL_PACKAGE && EventLobbyShop.Instance.CurType != NobDefine.SHOP_TYPE.HOTDEAL)
        {
            curValue = m_shopItemData.tableData.rewardIndex == 0 ? 0 : Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_shopItemData.tableData.rewardIndex)[0].maxAmount;
            retValue = m_shopItemData.tableData.retAddIndex == 0 ? 0 : Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_shopItemData.tableData.retAddIndex)[0].maxAmount;
        }

        // Only these four gacha table indices show the buff panel; every other row hides it.
        if (m_shopItemData.tableIndex.Equals(NobDefine.Constant.Character_Gacha_High_1)
            || m_shopItemData.tableIndex.Equals(NobDefine.Constant.Character_Gacha_High_10)
            || m_shopItemData.tableIndex.Equals(NobDefine.Constant.Character_Gacha_Super_1)
            || m_shopItemData.tableIndex.Equals(NobDefine.Constant.Character_Gacha_Super_10) )
        {
            SetGachaBuffIcon();
        }
        else
        {
            m_buffObject.SetActive(false);
        }
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        float additionalRate = 0;
        if (EventLobbyShop.Instance.CurType == NobDefine.SHOP_TYPE.GOLD)
        {
            if (playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GoldBonus) != null)
            {
                // The bonus is a percentage of the base amount: 10000 gold at rate 20 gives 10000
                // * 20 * 0.01 = 2000.
                additionalRate = curValue * playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GoldBonus).rate * 0.01f;
                m_lbEvent.text = Util.CombineString(playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GoldBonus).rate.ToString(), "%");
                m_spEvent.gameObject.SetActive(true);
            }
            else
            {
                m_spEvent.gameObject.SetActive(false);
            }
            float totalValue = 0;
            if (m_shopItemData.tableData.retAddIndex == 0)
            {
                totalValue = curValue + additionalRate;
            }
            else
            {
                // With retValue 500, the total from the previous example is 10000 + 2000 + 500 =
                // 12500, formatted with thousands separators into the name template.
                totalValue = curValue + additionalRate + retValue; 
            }
            m_nameLabel.text = string.Format(LanguageManager.GetText("UiText_614"), Util.NumToCommaStr(totalValue));
        }
        else
        {
            m_nameLabel.text = m_shopItemData.tableData.goodsName;
        }
        // The bonus is rounded to whole units. Its label stays hidden while additionalRate is 0,
        // which is the case for every tab other than GOLD.
        m_lbAddValue.text = string.Format(LanguageManager.GetText("UiText_616"), Util.NumToCommaStr(Util.Round(additionalRate, 0)));
        m_lbAddValue.gameObject.SetActive(additionalRate == 0 ? false : true);

        
        m_icon.spriteName = m_shopItemData.tableData.goodsIcon;
        m_priceIcon.spriteName = GetGoodsBuyTypeIcon(m_shopItemData.tableData.goodsBuyType);
        // The width is reset to 42 on every call before narrowing it for Point_Social, because
        // slots are reused across rows.
        m_priceIcon.width = 42;
        if(m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Point_Social)
        {
            m_priceIcon.width = 32;
        }
        
        // A free draw shows no currency icon and centres the free text in place of the
        // right-aligned price.
        if(!m_shopItemData.isFreeGacha)
        {
            string text = m_shopItemData.tableData.goodsBuyValue.ToString();
            m_priceLabel.pivot = UIWidget.Pivot.Right;
            m_priceLabel.text = text;
        }
        else
        {
            m_priceIcon.spriteName = string.Empty;
            m_priceLabel.pivot = UIWidget.Pivot.Center;
            m_priceLabel.text = LanguageManager.GetText("00117");
        }
        
        // Runs before isPackage is assigned below, so it sees the value left by the previous
        // SetData call on this slot.
        CalculateLeftShopTime();
        // Each row starts as buyable; the limit checks below can only clear the flag.
        m_shopItemData.isBuyAble = true;
        // These goods types carry a purchase cap; a buyMax of 0 means no cap, and then the counter
        // label stays hidden.
        if (m_shopItemData.tableData.goodsType == NobDefine.SHOP_TYPE.GUILD_RAID_POINT
            || m_shopItemData.tableData.goodsType == NobDefine.SHOP_TYPE.HOTDEAL
            || m_shopItemData.tableData.goodsType == NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN
        || m_shopItemData.tableData.goodsType == NobDefine.SHOP_TYPE.PACKAGE)
        {
            isPackage = true;
            // 구매 제한이 없을 때
            if (m_shopItemData.tableData.buyMax == 0)
            {
                m_shopItemData.isBuyAble = true;
                NGUITools.SetActive(m_freeTimeLabel.gameObject, false);
            }
            else
            {
                int buyCnt = 0;
                NobDefine.RubyPackageData data = Singleton<WorldData>.Instance.m_playerData.GetPackageTakeData(m_shopItemData.tableIndex);
                if (data != null)
                {
                    buyCnt = data.buyCnt;
                    if (buyCnt >= m_shopItemData.tableData.buyMax)
                    {
                        m_shopItemData.isBuyAble = false;
                    }
                }
                // Remaining purchases are buyMax minus bought: cap 3 with 1 bought shows 2, and
                // with 3 bought it shows 0 and the row becomes unbuyable. Without a take record,
                // buyCnt is 0 and the full cap shows.
                int calCount = m_shopItemData.tableData.buyMax - buyCnt;
                m_freeTimeLabel.text = string.Format(LanguageManager.GetText("UiText_617"), calCount);
                m_freeTimeLabel.fontSize = 18;
                // The counter label is shrunk and moved for capped rows, and the else branch
                // restores size 20 and the upper position for timer use.
                m_freeTimeLabel.transform.localPosition = new Vector3(60, -90, 0);
                NGUITools.SetActive(m_freeTimeLabel.gameObject, true);
            }
        }
        else
        {
            m_freeTimeLabel.fontSize = 20;
            m_freeTimeLabel.transform.localPosition = new Vector3(0, 105, 0);
            isPackage = false;
        }
        // 구매 가능 여부에 따라 구매 버튼 색상 변환
        transform.Find("PriceBG").GetComponent<UISprite>().color = m_shopItemData.isBuyAble == true ? Color.white : Color.gray;        
    }

    /// <summary>
    /// Fills a slot from GoodsInfo, using the SDK unit name, image and platform price instead of
    /// shop table fields, and never calls the free-draw timer code.
    /// </summary>
    public void SetData(ShopData shopData)
    {
        NGUITools.SetActive(m_lbAddValue.gameObject, false);
        NGUITools.SetActive(m_freeTimeLabel.gameObject, false);
        NGUITools.SetActive(m_spEvent.gameObject, false);
        NGUITools.SetActive(m_btnShowList.gameObject, false);
        m_buffObject.SetActive(false);

        m_shopItemData = shopData;
        int curValue = 0;
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        float additionalRate = 0;
        if (EventLobbyShop.Instance.CurType == NobDefine.SHOP_TYPE.Ruby)
        {
            // Both ruby bonus rates are summed when present, so rates of 10 and 5 show a "15%"
            // badge.
            if (playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_RubyBonus) != null || playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_RubyBonus) != null)
            {
                float rate = 0;
                if(playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_RubyBonus) != null)
                {
                    rate += playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_RubyBonus).rate;
                }
                if(playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_RubyBonus) != null)
                {
                    rate += playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_RubyBonus).rate;
                }
                additionalRate = curValue * rate * 0.01f;
                m_lbEvent.text = Util.CombineString(rate.ToString(), "%");
                m_spEvent.gameObject.SetActive(true);
            }
            else
            {
                m_spEvent.gameObject.SetActive(false);
            }
        }
        m_nameLabel.text = m_shopItemData.GoodsInfo.nusdk_unit_name;
        m_lbAddValue.text = string.Format(LanguageManager.GetText("UiText_616"), Util.NumToCommaStr(Util.Round(additionalRate, 0)));
        m_lbAddValue.gameObject.SetActive(additionalRate == 0 ? false : true);

        m_icon.spriteName = m_shopItemData.GoodsInfo.ui_img_name;
        m_priceIcon.spriteName = string.Empty;

        if (!m_shopItemData.isFreeGacha)
        {
            m_priceLabel.pivot = UIWidget.Pivot.Center;
            string priceText = string.Empty;
            // Android uses aos_price and every other platform uses ios_price, prefixed with "¥ ".
            if(SDKManager.isAndroid)
            {
                priceText = Util.CombineString("¥ ", m_shopItemData.GoodsInfo.aos_price.ToString());
            }
            else
            {
                priceText = Util.CombineString("¥ ", m_shopItemData.GoodsInfo.ios_price.ToString());
            }
            m_priceLabel.text = priceText;
        }
        else
        {
            m_priceIcon.spriteName = string.Empty;
            m_priceLabel.pivot = UIWidget.Pivot.Center;
            m_priceLabel.text = LanguageManager.GetText("00117");
        }

        m_shopItemData.isBuyAble = true;
        // Only goods whose show_panel equals 96 get purchase-limit handling and count as a package
        // here.
        if (m_shopItemData.GoodsInfo.show_panel == 96)
        {
            isPackage = true;
            int goods_idx = m_shopItemData.GoodsInfo.goods_idx;
            int buyCount = 0;
            WindowSpecialPackage.PackageInfo data = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(goods_idx);
            if (data != null)
            {
                // Limit types 1, 2, 4, 5 and 6 count purchases: limit_count 5 with buy_cnt 2 shows
                // 3 left, and buy_cnt reaching limit_count marks the row unbuyable.
                if (m_shopItemData.GoodsInfo.limit_type == 1 ||
                    m_shopItemData.GoodsInfo.limit_type == 2 ||
                    m_shopItemData.GoodsInfo.limit_type == 4 ||
                    m_shopItemData.GoodsInfo.limit_type == 5 ||
                    m_shopItemData.GoodsInfo.limit_type == 6)
                {
                    buyCount = data.buy_cnt;
                    if (buyCount >= m_shopItemData.GoodsInfo.limit_count)
                    {
                        m_shopItemData.isBuyAble = false;
                    }
                    m_freeTimeLabel.text = string.Format(LanguageManager.GetText("UiText_617"), (m_shopItemData.GoodsInfo.limit_count - buyCount));
                    NGUITools.SetActive(m_freeTimeLabel.gameObject, true);
                }
                else if (m_shopItemData.GoodsInfo.limit_type == 3)
                {
                    // remain_day is divided by 86400 with integer division, so 200000 gives 2
                    // days.
                    int remainDay = data.remain_day / (24 * 3600);
                    if (remainDay >= 0)
                    {
                        m_freeTimeLabel.text = string.Format(LanguageManager.GetText("UiText_779"), remainDay);
                        NGUITools.SetActive(m_freeTimeLabel.gameObject, true);
                    }
                }
            }
            else
            {
                // With no package info from the player, nothing counts as bought, so the full
                // limit_count is shown for the counting types.
                if (m_shopItemData.GoodsInfo.limit_type == 1 ||
                m_shopItemData.GoodsInfo.limit_type == 2 ||
                m_shopItemData.GoodsInfo.limit_type == 4 ||
                m_shopItemData.GoodsInfo.limit_type == 5 ||
                m_shopItemData.GoodsInfo.limit_type == 6)
                {
                    m_freeTimeLabel.text = string.Format(LanguageManager.GetText("UiText_617"), m_shopItemData.GoodsInfo.limit_count);
                    NGUITools.SetActive(m_freeTimeLabel.gameObject, true);
                }

            }
            m_freeTimeLabel.fontSize = 18;
            m_freeTimeLabel.transform.localPosition = new Vector3(60, -90, 0);
        }
        else
        {
            m_freeTimeLabel.fontSize = 20;
            m_freeTimeLabel.transform.localPosition = new Vector3(0, 105, 0);
            isPackage = false;
        }
        // 구매 가능 여부에 따라 구매 버튼 색상 변환
        transform.Find("PriceBG").GetComponent<UISprite>().color = m_shopItemData.isBuyAble == true ? Color.white : Color.gray;
    }

    /// <summary>
    /// Looks up the rewards in two steps: the first reward of this row's rewardIndex names an item,
    /// and that item's retIndex gives the list shown. Nothing is shown when the item lookup fails
    /// or the lobby popup box is absent.
    /// </summary>
    private void ShowRewardList()
    {
        List<NobTableData.RewardTableData> RewardIndexDataList = new List<NobTableData.RewardTableData>();
        RewardIndexDataList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_shopItemData.tableData.rewardIndex);
        if(RewardIndexDataList[0] == null)
        {
            return;
        }
        NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(RewardIndexDataList[0].itemIndex);
        if(itemData == null)
        {
            return;
        }
        RewardIndexDataList.Clear();
        RewardIndexDataList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(itemData.retIndex);
        if (LobbyUIManager.Instance != null && LobbyUIManager.Instance.m_lobbyPopupBox != null)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.ShowRewardList(RewardIndexDataList);
        }
    }
    
    /// <summary>
    /// Shows the gacha buff panel for the first char group index in the buff's item list, and hides
    /// it when the buff, its list or the char lookup is missing.
    /// </summary>
    private void SetGachaBuffIcon()
    {
        AccountBuffData buffData = Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Shop_GachaBuff);
        if(buffData == null || buffData.itemList == null || buffData.itemList.Count <= 0)
        {
            m_buffObject.SetActive(false);
            return;
        }
        int charIndex = buffData.itemList[0];
        NobTableData.CharTableData charData = Util.GetCharDataByGroupIndex(charIndex, 5);
        if(charData == null)
        {
            m_buffObject.SetActive(false);
            return;
        }
        m_buffObject.SetActive(true);
        UITexture Icon = m_buffObject.transform.Find("Icon").GetComponent<UITexture>();
        UILabel Name = m_buffObject.transform.Find("Name").GetComponent<UILabel>();
        // The portrait texture is loaded from "UITexture/Character/" plus the char's basePath.
        Icon.mainTexture = ResourcesLoader.Load(Util.CombineString("UITexture/Character/", charData.basePath)) as Texture2D;
        // Only the text after the last space is shown, so "A B C" becomes "C"; a name with no
        // space is shown whole.
        int index = charData.name.LastIndexOf(" ");
        if(index < 0)
        {
            Name.text = string.Format(LanguageManager.GetText("UiText_618"), charData.name);
        }
        else
        {
            string buffName = charData.name.Substring(index + 1, charData.name.Length - (index + 1));
            Name.text = string.Format(LanguageManager.GetText("UiText_618"), buffName);
        }
    }

    /// <summary>
    /// Does nothing while the slot is inactive, and skips rows that are packages or have no table
    /// data. A freeIndex of 0 hides the timer label; any other value refreshes it through
    /// CalculateLeftTime.
    /// </summary>
    public void CalculateLeftShopTime()
    {
        if (gameObject.activeSelf)
        {
            if (isPackage || m_shopItemData.tableData == null)
            {
                return;
            }
            if (m_shopItemData.tableData != null && m_shopItemData.tableData.freeIndex != 0)
            {
                CalculateLeftTime();
                NGUITools.SetActive(m_freeTimeLabel.gameObject, true);
            }
            else
            {
                NGUITools.SetActive(m_freeTimeLabel.gameObject, false);
            }
        }
    }

    public void CalculateLeftTime()
    {
        // The free row's goodsType selects the player's free-draw record. Normal hero draws allow
        // 5 free uses and every other type allows 1.
        NobTableData.ShopTableData shopData = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(m_shopItemData.tableData.freeIndex);
        NobDefine.SHOP_TYPE freeType = shopData.goodsType;
        FreeGachaInfo freeGachaInfo = Singleton<WorldData>.Instance.m_playerData.GetFreeGachaInfo(freeType);
        int freeMaxCount = freeType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO ? 5 : 1;

        // A missing free-draw record is logged and leaves the labels unchanged.
        if (freeGachaInfo == null)
        {
            Debuger.LogError(freeType + " is null : " + m_shopItemData.tableIndex);
            return;
        }

        //무료 횟수 남아있음.
        if (freeGachaInfo.current_cnt < freeMaxCount)
        {
            if (!m_shopItemData.isFreeGacha)
            {
                // The remaining time is recomputed only while the row is not already free: next
                // charge 3600 at realtime 3000 leaves 600 seconds. Once isFreeGacha is set, it
                // stays free here until the count runs out.
                int nowTime = (int)Time.realtimeSinceStartup;
                int nextChargeTime = 0;
                if (freeType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO)
                {
                    nextChargeTime = Singleton<WorldData>.Instance.m_playerData.High_NextChargeTime;
                }
                else if (freeType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO)
                {
                    nextChargeTime = Singleton<WorldData>.Instance.m_playerData.Normal_NextChargeTime;
                }

                freeGachaInfo.remain_time = nextChargeTime - nowTime;
            }
            if (m_shopItemData.isFreeGacha == true || freeGachaInfo.remain_time <= 0)
            {
                m_shopItemData.isFreeGacha = true;
                // Shows the remaining free draws out of the maximum, so 2 used of 5 shows 3 of 5,
                // and stores the same 3 in remainFreeCount.
                m_freeTimeLabel.text = string.Format(LanguageManager.GetText("UiText_619"), (freeMaxCount - freeGachaInfo.current_cnt), freeMaxCount);
                m_shopItemData.remainFreeCount = freeMaxCount - freeGachaInfo.current_cnt;

                freeGachaInfo.remain_time = 0;

                m_priceIcon.spriteName = string.Empty;
                m_priceLabel.pivot = UIWidget.Pivot.Center;
                m_priceLabel.text = LanguageManager.GetText("00117");

                // Tells the shop to refresh its free marker and turns on the main lobby's new
                // icon.
                EventLobbyShop.Instance.SetFreeIcon();
                EventLobbyShop.Instance.SetMainLoobyNewIcon(true);
            }
            else
            {
                m_freeTimeLabel.text = Util.GetTimeStringHHMMSS(freeGachaInfo.remain_time);
                m_priceIcon.spriteName = GetGoodsBuyTypeIcon(m_shopItemData.tableData.goodsBuyType);
                if (m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Ruby || m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Point_Social)
                {
                    m_priceIcon.width = 32;
                }
                else
                {
                    m_priceIcon.width = 42;
                }
                m_priceLabel.pivot = UIWidget.Pivot.Right;
                m_priceLabel.text = m_shopItemData.tableData.goodsBuyValue.ToString();
            }
        }
        //무료 횟수 없음
        else if (freeGachaInfo.current_cnt >= freeMaxCount)
        {

            // When no free draws remain, only the high hero type shows a countdown; other types
            // show a fixed text.
            if (freeType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO)
            {
                int nowTime = (int)Time.realtimeSinceStartup;
                int nextChargeTime = 0;
                if (freeType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO)
                {
                    nextChargeTime = Singleton<WorldData>.Instance.m_playerData.High_NextChargeTime;
                }
                else if (freeType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO)
                {
                    nextChargeTime = Singleton<WorldData>.Instance.m_playerData.Normal_NextChargeTime;
                }

                freeGachaInfo.remain_time = nextChargeTime - nowTime;
                m_freeTimeLabel.text = Util.GetTimeStringHHMMSS(freeGachaInfo.remain_time);
            }
            else
            {
                m_freeTimeLabel.text = LanguageManager.GetText("UiText_620");
            }
            // Restores the paid price display: currency icon, width 32 for Ruby or Point_Social
            // and 42 otherwise, and a right-aligned price.
            m_priceIcon.spriteName = GetGoodsBuyTypeIcon(m_shopItemData.tableData.goodsBuyType);
            if (m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Ruby || m_shopItemData.tableData.goodsBuyType == NobDefine.ITEM_TYPE.Point_Social)
            {
                m_priceIcon.width = 32;
            }
            else
            {
                m_priceIcon.width = 42;
            }
            m_priceLabel.pivot = UIWidget.Pivot.Right;
            m_priceLabel.text = m_shopItemData.tableData.goodsBuyValue.ToString();
            // Clears the free state so the next purchase and refresh treat the row as paid.
            m_shopItemData.isFreeGacha = false;
            m_shopItemData.remainFreeCount = 0;
        }
        else
        {
            m_shopItemData.isFreeGacha = true;
            m_freeTimeLabel.text = string.Format(LanguageManager.GetText("UiText_619"), (freeMaxCount - freeGachaInfo.current_cnt), freeMaxCount);

            freeGachaInfo.remain_time = 0;
            m_priceIcon.spriteName = string.Empty;
            m_priceLabel.pivot = UIWidget.Pivot.Center;
            m_priceLabel.text = LanguageManager.GetText("00117");
            EventLobbyShop.Instance.SetFreeIcon();
            EventLobbyShop.Instance.SetMainLoobyNewIcon(true);

            m_shopItemData.remainFreeCount = freeMaxCount - freeGachaInfo.current_cnt;
        }
    }

    private string GetGoodsBuyTypeIcon(NobDefine.ITEM_TYPE buyType)
    {
        // Currency icons come from the item table at the index equal to the buy type's value, and
        // "0" is used when there is no such item.
        string iconName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData((int)buyType) == null ? "0" : Singleton<WorldData>.Instance.m_tableLoader.GetItemData((int)buyType).iconName;
        return iconName;
    }
}
