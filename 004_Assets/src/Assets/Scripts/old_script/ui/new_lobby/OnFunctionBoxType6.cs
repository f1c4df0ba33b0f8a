/*
 * Fills a purchase confirmation popup from one ShopData entry. Init caches children by name and
 * hides both the limited-period ribbon and the panel. Set then takes the icon atlas and sprite,
 * the price text, the description and the remaining-purchase counter from the entry's table data,
 * and shows the panel. Set also writes back to the entry: for package goods it can clear
 * isBuyAble, and for some capped shop types with no cap it sets it.
 */
using UnityEngine;

/// <summary>
/// 일반 구매 팝업 UI
/// </summary>
public class OnFunctionBoxType6 : MonoBehaviour
{
    private Transform m_transform;

    private UISprite m_spIcon;				//!<구매시 나올 캐릭터 아이템
    private UISprite m_spGoodsIcon;			//!<구매시 사용될 재화 아이콘
    private UILabel m_lbTitle;				//!<제목
    private UILabel m_lbMsg;				//!<내용
    private UILabel m_lbGoodsValue;			//!<구매시 사용될 재화 수치
    private UILabel m_lbLeftCount;			//!<구매가능한 횟수
    private GameObject m_bgGoodsValue;		//!<구매시 사용될 재화 배경

    /// <summary>
    /// Ribbon shown only for costume goods whose period type is LIMIT; Init and every Set start
    /// with it hidden.
    /// </summary>
    private GameObject m_LimitTerm;

    public void Init()
    {
        m_transform = transform;

        m_spIcon = m_transform.Find("icon").GetComponent<UISprite>();
        m_spGoodsIcon = m_transform.Find("goodsIcon").GetComponent<UISprite>();
        m_lbTitle = m_transform.Find("lbTitle").GetComponent<UILabel>();
        m_lbMsg = m_transform.Find("lbMsg").GetComponent<UILabel>();
        m_lbGoodsValue = m_transform.Find("lbGoodsValue").GetComponent<UILabel>();
        m_lbLeftCount = m_transform.Find("lbLeftCount").GetComponent<UILabel>();
        m_bgGoodsValue = m_transform.Find("Sprite").gameObject;
        m_LimitTerm = m_transform.Find("Ribon").gameObject;
        NGUITools.SetActive(m_LimitTerm, false );
        NGUITools.SetActive(transform.gameObject, false);
    }

    public void Set(ShopData shopData)
    {
        m_lbTitle.text = shopData.tableData.goodsName;
        // Reset first so a ribbon turned on by an earlier costume entry does not carry over to
        // this one.
        NGUITools.SetActive(m_LimitTerm, false);

        // The atlas is set before the sprite name below so the name is looked up in this atlas.
        // Mileage buy types and SPECIAL_EVENT_COIN goods use "BloodStone"; all other goods use
        // "NoblessShop".
        if (shopData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.Mileage) || shopData.tableData.goodsType.Equals(NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN))
        {
            m_spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
        }
        else
        {
            m_spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("NoblessShop");
        }

        // Mileage goods show the reward item's own icon at 1.3 times scale and clear the price
        // label, which also hides the price background further down.
        if (shopData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.Mileage))
        {
            NobTableData.ItemTableData itemTable = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(shopData.tableData.rewardIndex);
            m_spIcon.spriteName = itemTable.iconName;
            m_spIcon.MakePixelPerfect();
            m_spIcon.transform.localPosition = new Vector3(0f, 85f, 0f);
            m_spIcon.transform.localScale = Vector3.one * 1.3f;

            m_lbGoodsValue.text = string.Empty;
            m_lbMsg.text = Util.CombineString(new string[]{"\n", LanguageManager.GetText("PopTxt.001")});
        }
        else
        {
            // Other goods use the table's goodsIcon at the same position; only the scale differs,
            // 1 for costumes and 0.8 for the rest.
            if (shopData.tableData.goodsType == NobDefine.SHOP_TYPE.COSTUMESHOP)
            {
                // Relies on every COSTUMESHOP entry being a CostumeShopData; for any other subtype
                // the cast yields null and reading periodType throws.
                CostumeShopData costumeShopData = shopData as CostumeShopData;
                NGUITools.SetActive(m_LimitTerm, false);
                if( costumeShopData.periodType == NobDefine.COSTUMESHOP_PERIOD_TYPE.LIMIT )
                {
                    NGUITools.SetActive(m_LimitTerm, true);
                }
                m_spIcon.spriteName = shopData.tableData.goodsIcon;
                m_spIcon.MakePixelPerfect();
                m_spIcon.transform.localPosition = new Vector3(0f, 85f, 0f);
                m_spIcon.transform.localScale = Vector3.one;
            }
            else
            {
                m_spIcon.spriteName = shopData.tableData.goodsIcon;
                m_spIcon.MakePixelPerfect();
                m_spIcon.transform.localPosition = new Vector3(0f, 85f, 0f);
                m_spIcon.transform.localScale = Vector3.one * 0.8f;
            }


            // A price of 0 shows the localized text for key "00117" instead of a number.
            if (shopData.tableData.goodsBuyValue.Equals(0))
            {
                m_lbGoodsValue.text = LanguageManager.GetText("00117");
            }
            else
            {
                m_lbGoodsValue.text = Util.NumToCommaStr(shopData.tableData.goodsBuyValue);
            }

            if (shopData.tableData.goodsType.Equals(NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO))
            {
                m_lbMsg.text = LanguageManager.GetText("ShopText.01");
            }
            else if (shopData.tableData.goodsType.Equals(NobDefine.SHOP_TYPE.GACHA_HIGH_HERO))
            {
                m_lbMsg.text = LanguageManager.GetText("ShopText.02");
            }
            else if (shopData.tableData.goodsType.Equals(NobDefine.SHOP_TYPE.CONTRACT))
            {
                // For contract goods the message depends first on the buy type and then on the
                // table index matching one of four gacha constants; if none matches, m_lbMsg keeps
                // the text it already had.
                if (shopData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.Point_Social))
                {
                    m_lbMsg.text = LanguageManager.GetText("ShopText.03");
                }
                else if (shopData.tableIndex.Equals(NobDefine.Constant.Character_Gacha_High_1))
                {
                    m_lbMsg.text = LanguageManager.GetText("ShopText.04");
                }
                else if (shopData.tableIndex.Equals(NobDefine.Constant.Character_Gacha_High_10))
                {
                    m_lbMsg.text = LanguageManager.GetText("ShopText.05");
                }
                else if (shopData.tableIndex.Equals(NobDefine.Constant.Character_Gacha_Super_1))
                {
                    m_lbMsg.text = LanguageManager.GetText("ShopText.07");
                }
                else if (shopData.tableIndex.Equals(NobDefine.Constant.Character_Gacha_Super_10))
                {
                    m_lbMsg.text = LanguageManager.GetText("ShopText.08");
                }
            }
            else
            {
                m_lbMsg.text = LanguageManager.GetText("UiText_632");
            }
        }
        // The price background is shown only when the price label has text; the Mileage branch
        // empties that label, so mileage goods get no background.
        m_bgGoodsValue.gameObject.SetActive(m_lbGoodsValue.text == string.Empty ? false : true);

        // The currency sprite is named by the integer value of the buy-type enum, so an enum value
        // of 3 looks up sprite "3".
        m_spGoodsIcon.spriteName = ((int)shopData.tableData.goodsBuyType).ToString();
        m_spGoodsIcon.MakePixelPerfect();
        m_spGoodsIcon.transform.localScale = Vector3.one * 0.6f;

        // Package goods show how many purchases remain. The index comes from GoodsInfo when
        // present and from the table index otherwise, and the player's package record supplies the
        // purchase count.
        if (shopData.tableData.goodsType.Equals(NobDefine.SHOP_TYPE.SPICAL_PACKAGE) || shopData.tableData.goodsType.Equals(NobDefine.SHOP_TYPE.PACKAGE))
        {
            int goodsIndex = shopData.tableIndex;
            if (shopData.GoodsInfo != null)
            {
                goodsIndex = shopData.GoodsInfo.goods_idx;
            }
            var packageInfo = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(goodsIndex);
            int buyCount = 0;
            if (packageInfo != null)
            {
                buyCount = packageInfo.buy_cnt;

                // This step can only clear isBuyAble, never set it: with buyMax 3 and buy_cnt 3
                // the flag becomes false, while buy_cnt 1 leaves it as it was.
                if (buyCount >= shopData.tableData.buyMax)
                {
                    shopData.isBuyAble = false;
                }
            }

            // Without a package record the count stays 0, so buyMax 3 shows 3 left; with buy_cnt 1
            // it shows 2.
            int leftCount = shopData.tableData.buyMax - buyCount;

            m_lbLeftCount.transform.localPosition = new Vector3(47f, 68f, 0f);
            m_lbLeftCount.fontSize = 16;
            m_lbLeftCount.text = string.Format(LanguageManager.GetText("UiText_617"), leftCount);
            m_lbLeftCount.gameObject.SetActive(true);


        }
        else if (shopData.tableData.goodsType == NobDefine.SHOP_TYPE.GUILD_RAID_POINT ||
                 shopData.tableData.goodsType == NobDefine.SHOP_TYPE.HOTDEAL ||
                 shopData.tableData.goodsType == NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN)
        {
            // For these types a buyMax of 0 hides the counter and forces isBuyAble to true. A
            // non-zero buyMax is shown as it is, without subtracting any purchases.
            if (shopData.tableData.buyMax == 0)
            {
                shopData.isBuyAble = true;
                NGUITools.SetActive(m_lbLeftCount.gameObject, false);
            }
            else
            {
                int leftCount = shopData.tableData.buyMax;

                m_lbLeftCount.transform.localPosition = new Vector3(47f, 68f, 0f);
                m_lbLeftCount.fontSize = 16;
                m_lbLeftCount.text = string.Format(LanguageManager.GetText("UiText_617"), leftCount);
                m_lbLeftCount.gameObject.SetActive(true);
            }
        }    
        else
        {
            // All other goods reuse the counter label: mileage goods show the reward item's name
            // in it, at font size 20 and moved down to (0, -25), and other goods hide it.
            if (shopData.tableData.goodsBuyType.Equals(NobDefine.ITEM_TYPE.Mileage))
            {
                NobTableData.ItemTableData itemTable = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(shopData.tableData.rewardIndex);
                m_lbLeftCount.text = itemTable.name;
                m_lbLeftCount.fontSize = 20;
                m_lbLeftCount.transform.localPosition = new Vector3(0f, -25f, 0f);
                m_lbLeftCount.gameObject.SetActive(true);
            }
            else
            {
                m_lbLeftCount.gameObject.SetActive(false);
            }
        }

        NGUITools.SetActive(transform.gameObject, true);
    }
}
