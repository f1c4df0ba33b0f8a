/*
 * Drives the lobby shop window: it builds one ShopData per shop table row, fills a pooled grid of
 * slots for the selected tab, and runs two purchase paths that share the selected item in
 * m_shopData. In-game currency goods go from PurchaseItemRequest through ShowBuyBox and a
 * confirmation popup to StartPurchaseItem, which sends BUY_SHOP; ProcessPurchaseItem then applies
 * the reply to currency, inventory, mileage and the gacha popups. Cash goods go through
 * SendPurchaseMake and the platform store, then a player-pressed box starts PURCHASE_INFO and
 * PURCHASE_TAKE, whose reply is reported to the SDK and applied by ProcessPurchaseTake. A
 * three-tier mileage meter and server lists for packages and daily ruby packages redraw the grid
 * whenever they change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using NetWork;
using noblesse;
using Protocol = noblesse.Protocol;
using NobDefine;
using NobTableData;
using SimpleJSON;
using NetEaseSDK;

/// <summary>
/// Many callbacks here are bound by method-name strings (setMethod, EventDelegate, message-box and
/// popup handlers, and the store's "PayResult"), so renaming one of those methods breaks its
/// binding without a compile error. Several handlers read m_shopData rather than a parameter, so
/// the selection must be stored before a purchase step starts and must not change until its reply
/// is handled.
/// </summary>
public class EventLobbyShop : WindowBase
{
    /// <summary>
    /// Holds one store purchase result, either parsed from JSON by Convert or built by hand in
    /// OnRecivePurchaseInfo, where only response_code, pay_id, store_product_id and goodsInfo are
    /// filled.
    /// </summary>
    public class PPPurchaseData
    {
        /// <summary>
        /// Last instance that went through Convert; OnRecivePurchaseFailItem reads its pay_id and
        /// store_product_id for its error text. Instances built by hand never replace it.
        /// </summary>
        public static PPPurchaseData lastData = new PPPurchaseData();

        /// <summary>
        /// Zero means success; Convert fills the purchase fields only in that case and the error
        /// fields (result_code, result_msg, error_message) otherwise.
        /// </summary>
        public int response_code;
        public string store_product_id;
        public bool is_already_purchased;
        public int purchased_time;
        public string developer_payload;
        public string user_payload;
        public string purchase_token;
        public string transaction_id;
        public string store_product_type;

        public int result_code;
        public string result_msg;
        public string error_message;

        /// <summary>
        /// Parsed from JSON text with its quotes stripped; Convert treats 0 as missing purchase
        /// data.
        /// </summary>
        public int pay_id;

        /// <summary>
        /// Set only by OnRecivePurchaseInfo; SendPurchaseTake reads its goods_idx, so an instance
        /// filled by Convert alone has it null.
        /// </summary>
        public Packet.PurchaseList.Ack.InfoGoods goodsInfo;

        public PPPurchaseData()
        {
        }

        /// <summary>
        /// Fills the fields from a SimpleJSON node and stores this instance as lastData at the end,
        /// in the success branch and the error branch alike.
        /// </summary>
        public void Convert(JSONNode node)
        {
            Debuger.Log("PPPurchaseData : " + node.ToString());

            // A missing response_code reads as 0 through AsInt, which sends the node down the
            // success branch.
            response_code = node["response_code"].AsInt;
            if (response_code.Equals(0))
            {
                store_product_id = node["store_product_id"];
                is_already_purchased = node["is_already_purchased"].AsBool;
                purchased_time = node["purchased_time"].AsInt;
                developer_payload = node["developer_payload"];
                user_payload = node["user_payload"];

                // ToString on a SimpleJSON string node returns its JSON form with quotes, so they
                // are removed before parsing: a quoted 1234 becomes the text 1234 and then the
                // number 1234. Text that is not a number makes int.Parse throw, which ends Convert
                // before lastData is set.
                pay_id = int.Parse(node["pay_id"].ToString().Replace("\"", string.Empty));
                purchase_token = node["purchase_token"];
                // Same quote stripping as pay_id, but the value stays text.
                transaction_id = node["transaction_id"].ToString().Replace("\"", string.Empty);

                store_product_type = node["store_product_type"];

                // Missing data does not stop parsing: an empty transaction id or token, or a
                // pay_id of 0, is only logged and reported through the SDK as a handled exception,
                // and the instance still becomes lastData.
                if (string.IsNullOrEmpty(transaction_id) ||
                    string.IsNullOrEmpty(purchase_token) ||
                    pay_id == 0)
                {
                    Debuger.Log("node: " + node.ToString());
                    Debuger.Log("transaction_id : " + transaction_id);
                    Debuger.Log("purchase_token : " + purchase_token);
                    Debuger.Log("pay_id : " + pay_id);

                    // The report joins the user token, the three values and the full node into one
                    // exception message.
                    string log = "pay data not found!? : " +
                        WorldData.userToken + ", pid : " + pay_id + ", tid : " + transaction_id + ", pt : " + purchase_token + ", full" + node.ToString();

                    Singleton<SDKManager>.Instance.LogHandledException(new Exception(log));
                }
            }
            else
            {
                // In the error branch values are read through ToString without quote stripping, so
                // the text fields keep their JSON quotes.
                result_code = node["result_code"].AsInt;

                // The product id of a failed purchase sits inside a nested error_params object,
                // not at the top level.
                store_product_id = (node["error_params"])["store_product_id"].ToString();
                result_msg = node["result_msg"].ToString();
                error_message = node["error_message"].ToString();
            }

            lastData = this;
        }
    }

    // Singleton관련
    public static EventLobbyShop Instance = null;

    // share variable area
    NobDefine.SHOP_TYPE m_curType = NobDefine.SHOP_TYPE.CONTRACT;

    /// <summary>
    /// One ShopData per shop table row, filled once by setShopData; the non-cash tabs filter this
    /// list, and ProcessPurchaseItem changes free-gacha state in its entries.
    /// </summary>
    public List<ShopData> shopDataList = new List<ShopData>();
    /// <summary>
    /// Slot components of every grid child instantiated so far; slots are reused across tabs, so a
    /// lookup by table index only finds rows currently bound to a slot.
    /// </summary>
    List<ShopInfoData> shopInfoDataList = new List<ShopInfoData>();

    /// <summary>
    /// Shop table indices listed on the event tab (SPICALSHOP) whatever their own goodsType or
    /// isShowShop flag.
    /// </summary>
    public List<int> eventIdList = new List<int>()
    {
        844,845,846,847,848,849,850
    };

    /// <summary>
    /// False right after Show so the first tab change plays no tap sound; setShopList turns it on
    /// so later tab changes do.
    /// </summary>
    bool isToggleSound = false;

    // Object 선언 부분
    Transform m_transform;
    UIScrollView m_scrollview;
    UIGrid m_grid;
    UILabel m_warringMsgLabel;
    UILabel m_probabilityMsgLabel;

    /// <summary>
    /// Slot prefab loaded once in InitComponent and instantiated by setShopItemRenderer whenever
    /// the grid has no child at an index.
    /// </summary>
    UnityEngine.Object childPrefab;

    /// <summary>
    /// Icon on the contract tab; SetFreeIcon shows it while GetFreeShopItem is true.
    /// </summary>
    GameObject m_NewIcon;
    /// <summary>
    /// Copy of the new icon parented under the lobby menu's shop button, outside this window, so it
    /// stays visible while the shop is closed.
    /// </summary>
    GameObject m_lobbyNewIcon;

    //Befor shop purchase  data
    ShopData m_shopData;

    NoblessToggle m_ContractToggle;
    NoblessToggle m_CashToggle;
    NoblessToggle m_GoldToggle;
    NoblessToggle m_ActionPointToggle;
    NoblessToggle m_HonorToggle;

    NoblessToggle m_PackageToggle;
    NoblessToggle m_GuildRaidToggle;
    NoblessToggle m_EventToggle;
    NoblessToggle m_HotDealToggle;
    NoblessToggle m_WorldBossCoinToggle;
    NoblessToggle m_CostumeShopToggle;
    public Tap_CostumeShop m_Tap_CostumeShop;

    /// <summary>
    /// Tier sprites on the main meter; MileageCheck turns white each tier the owned mileage has
    /// reached and leaves the rest gray.
    /// </summary>
    UISprite m_spMainMileageBox_B;
    UISprite m_spMainMileageBox_A;
    UISprite m_spMainMileageBox_S;
    NoblessButton m_btnMileageBack;
    UISlider m_sliderMileage;
    NoblessButton m_btnMileageChange;
    /// <summary>
    /// Shop row of the highest reached mileage tier, set by MileageCheck; it is null below tier B,
    /// and OnClickMileageChange then refuses to redeem.
    /// </summary>
    ShopData m_MileageData;

    /// <summary>
    /// Popup listing the three tier rewards, opened by OnClickMileageGoodsList and hidden by Draw,
    /// OnClickMileageClose and each successful BUY_SHOP.
    /// </summary>
    Transform m_MileageGoodsListUI;
    UISprite m_spMileageBox_B;
    UISprite m_spMileageReward_B;
    UILabel m_lbMileageReward_B;
    NoblessButton m_btnMileage_B;
    Transform m_trMileageDark_B;
    UISprite m_spMileageBox_A;
    UISprite m_spMileageReward_A;
    UILabel m_lbMileageReward_A;
    NoblessButton m_btnMileage_A;
    Transform m_trMileageDark_A;
    UISprite m_spMileageBox_S;
    UISprite m_spMileageReward_S;
    UILabel m_lbMileageReward_S;
    NoblessButton m_btnMileage_S;
    Transform m_trMileageDark_S;
    NoblessButton m_btnMileageClose;
    UILabel m_lbMileagePopupText;
    UISprite m_spMileageLight;

    RollingBanner m_rollingBanner;

    RealMoneyPackageGoodsList m_realMoneyPackageUI;

    /// <summary>
    /// Costume bought in the costume tab, waiting for the COSTUME_INFO reply to supply its uid;
    /// that reply clears it when it succeeds with data.
    /// </summary>
    CostumeShopData puchaseCostumeData;

    static NetEaseSDK.EventHandler.OnListener acv;
    static NetEaseSDK.EventHandler.OnListener acw;

    /// <summary>
    /// Warning text passed from ShowBuyBox to the purchase popup opened in OnShopItemBuyBox; empty
    /// except for the mileage redeem path.
    /// </summary>
    string m_msg = string.Empty;

    public NobDefine.SHOP_TYPE CurType
    {
        get
        {
            return m_curType;
        }
    }

    public Transform MileageGoodsListUI
    {
        get
        {
            return m_MileageGoodsListUI;
        }
    }

    public List<ShopInfoData> ShopInfoDataList
    {
        get { return shopInfoDataList; }
    }

    public RealMoneyPackageGoodsList RealMoneyPackageUI
    {
        get { return m_realMoneyPackageUI; }
    }

    /// <summary>
    /// Starts true so the first empty PURCHASE_INFO reply is silent; once cleared, later empty
    /// replies show the UiText_5770 box. OnClickUnfinishedPurchase sets it back before asking
    /// again.
    /// </summary>
    bool isCallByLogin = true;

    /// <summary>
    /// Runs the base window setup first and then this shop's own setup.
    /// </summary>
    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    void Init()
    {
        // The static handle is set before component setup so code reached during setup already
        // sees this window; OnDestroy clears it.
        Instance = this;

        InitComponent();

        // The costume tab component is found in InitComponent, so its Init has to follow that
        // call.
        m_Tap_CostumeShop.Init();

        // MileageCheck uses the slider and tier sprites found in InitComponent and replaces the
        // all-gray state set there; SetFreeIcon needs both new icons.
        MileageCheck();
        SetFreeIcon();

		// The rolling banner is looked up after component setup and initialised with this window
		// as its owner.
		m_rollingBanner = m_transform.Find ("RollingBanner").GetComponent<RollingBanner>();
		m_rollingBanner.Init (this);
    }

    void InitComponent()
    {
        // Clears any pending navigation target, so Show falls back to the contract tab unless a
        // caller sets m_naviShopType again before opening the shop.
        LobbyUIManager.Instance.m_lobbyPopupBox.m_naviShopType = SHOP_TYPE.NONE;
        childPrefab = ResourcesLoader.Load("UI/SHOP/child");

        m_transform = transform;
        // The panel depth of this window is fixed at 50.
        m_transform.GetComponent<UIPanel>().depth = 50;

        m_Tap_CostumeShop = m_transform.Find("CostumeShop").GetComponent<Tap_CostumeShop>();
        m_Tap_CostumeShop.gameObject.SetActive(false);

        //메인에서 상점 깜빡이는 (뉴) 아이콘
        m_lobbyNewIcon = Instantiate(ResourcesLoader.Load("UI/Common/NewIcon")) as GameObject;
        // The icon copy is placed at a fixed offset under the lobby's Lobby_Shop button with unit
        // scale.
        m_lobbyNewIcon.transform.parent = LobbyUIManager.Instance.underMenu.transform.Find("Lobby_Shop").transform;
        m_lobbyNewIcon.transform.localPosition = new Vector3(48, 41, 0);
        m_lobbyNewIcon.transform.localScale = Vector3.one;

        // Every Find below assumes the prefab hierarchy has these child paths; a missing path
        // makes GetComponent fail on a null transform.
        m_scrollview = m_transform.Find("List").GetComponent<UIScrollView>();
        m_grid = m_scrollview.transform.Find("Grid").GetComponent<UIGrid>();
        m_warringMsgLabel = m_transform.Find("WarringMsg").GetComponent<UILabel>();
        m_probabilityMsgLabel = m_transform.Find("ProbabilityMsg").GetComponent<UILabel>();

        m_NewIcon = m_transform.Find("Menu/Tap_Contract/NewIcon").gameObject;

        m_ContractToggle = m_transform.Find("Menu/Tap_Contract").GetComponent<NoblessToggle>();
        m_CashToggle = m_transform.Find("Menu/Tap_Cash").GetComponent<NoblessToggle>();
        m_GoldToggle = m_transform.Find("Menu/Tap_Gold").GetComponent<NoblessToggle>();
        m_ActionPointToggle = m_transform.Find("Menu/Tap_ActionPoint").GetComponent<NoblessToggle>();
        m_HonorToggle = m_transform.Find("Menu/Tap_Honor").GetComponent<NoblessToggle>();
        m_PackageToggle = m_transform.Find("Menu/Tap_Package").GetComponent<NoblessToggle>();
        m_GuildRaidToggle = m_transform.Find("Menu/Tap_GuildRaid").GetComponent<NoblessToggle>();
        m_EventToggle = m_transform.Find("Menu/Tap_Event").GetComponent<NoblessToggle>();
        m_HotDealToggle = m_transform.Find("Menu/Tap_HotDeal").GetComponent<NoblessToggle>();
        m_WorldBossCoinToggle = m_transform.Find("Menu/Tap_WorldBoss").GetComponent<NoblessToggle>();
        m_CostumeShopToggle = m_transform.Find("Menu/Tap_CostumeShop").GetComponent<NoblessToggle>();

        // Each toggle's onChange is bound to setShopList with the toggle's own GameObject as its
        // argument, which setShopList compares against the stored toggles to choose the tab.
        uiToggleOnChange(m_ContractToggle, m_ContractToggle.gameObject);
        uiToggleOnChange(m_CashToggle, m_CashToggle.gameObject);
        uiToggleOnChange(m_GoldToggle, m_GoldToggle.gameObject);
        uiToggleOnChange(m_ActionPointToggle, m_ActionPointToggle.gameObject);
        uiToggleOnChange(m_HonorToggle, m_HonorToggle.gameObject);
        uiToggleOnChange(m_PackageToggle, m_PackageToggle.gameObject);
        uiToggleOnChange(m_GuildRaidToggle, m_GuildRaidToggle.gameObject);
        uiToggleOnChange(m_EventToggle, m_EventToggle.gameObject);
        uiToggleOnChange(m_HotDealToggle, m_HotDealToggle.gameObject);
        uiToggleOnChange(m_WorldBossCoinToggle, m_WorldBossCoinToggle.gameObject);
        uiToggleOnChange(m_CostumeShopToggle, m_CostumeShopToggle.gameObject);

        m_spMainMileageBox_B = m_transform.Find("MileageBG/IC_MileageBox(B)").GetComponent<UISprite>();
        m_spMainMileageBox_A = m_transform.Find("MileageBG/IC_MileageBox(A)").GetComponent<UISprite>();
        m_spMainMileageBox_S = m_transform.Find("MileageBG/IC_MileageBox(S)").GetComponent<UISprite>();
        m_btnMileageBack = m_transform.Find("MileageBG/Btn_MileageBox").GetComponent<NoblessButton>();
        // The meter button and the tier buttons call back by method name on this GameObject.
        m_btnMileageBack.setMethod(this.gameObject, "OnClickMileageGoodsList");
        m_sliderMileage = m_transform.Find("MileageBG/MileageSlider").GetComponent<UISlider>();

        m_MileageGoodsListUI = m_transform.Find("MileageGoodsList");

        m_spMileageBox_B = m_transform.Find("MileageGoodsList/Sprite/MileageB/icon").GetComponent<UISprite>();
        m_spMileageReward_B = m_transform.Find("MileageGoodsList/Sprite/MileageB/reward").GetComponent<UISprite>();
        m_lbMileageReward_B = m_transform.Find("MileageGoodsList/Sprite/MileageB/Label").GetComponent<UILabel>();
        m_btnMileage_B = m_transform.Find("MileageGoodsList/Sprite/MileageB/Btn_Receive").GetComponent<NoblessButton>();
        // All three tier buttons start bound to OnClickMileageChange; MileageCheck later blanks
        // functionName on every tier not currently reached.
        m_btnMileage_B.setMethod(this.gameObject, "OnClickMileageChange");
        m_trMileageDark_B = m_transform.Find("MileageGoodsList/Sprite/MileageB/Dark").transform;

        m_spMileageBox_A = m_transform.Find("MileageGoodsList/Sprite/MileageA/icon").GetComponent<UISprite>();
        m_spMileageReward_A = m_transform.Find("MileageGoodsList/Sprite/MileageA/reward").GetComponent<UISprite>();
        m_lbMileageReward_A = m_transform.Find("MileageGoodsList/Sprite/MileageA/Label").GetComponent<UILabel>();
        m_btnMileage_A = m_transform.Find("MileageGoodsList/Sprite/MileageA/Btn_Receive").GetComponent<NoblessButton>();
        m_btnMileage_A.setMethod(this.gameObject, "OnClickMileageChange");
        m_trMileageDark_A = m_transform.Find("MileageGoodsList/Sprite/MileageA/Dark").transform;

        m_spMileageBox_S = m_transform.Find("MileageGoodsList/Sprite/MileageS/icon").GetComponent<UISprite>();
        m_spMileageReward_S = m_transform.Find("MileageGoodsList/Sprite/MileageS/reward").GetComponent<UISprite>();
        m_lbMileageReward_S = m_transform.Find("MileageGoodsList/Sprite/MileageS/Label").GetComponent<UILabel>();
        m_btnMileage_S = m_transform.Find("MileageGoodsList/Sprite/MileageS/Btn_Receive").GetComponent<NoblessButton>();
        m_btnMileage_S.setMethod(this.gameObject, "OnClickMileageChange");
        m_trMileageDark_S = m_transform.Find("MileageGoodsList/Sprite/MileageS/Dark").transform;

        m_lbMileagePopupText = m_transform.Find("MileageGoodsList/UnderDarkBox/Label").GetComponent<UILabel>();
        // The popup footer text comes from the language table key UiPopTxt.001.
        m_lbMileagePopupText.text = LanguageManager.GetText("UiPopTxt.001");

        m_spMileageLight = m_transform.Find("MileageBG/FullMileage").GetComponent<UISprite>();
        // The full-mileage glow starts hidden; MileageCheck shows it under the reached tier.
        m_spMileageLight.gameObject.SetActive(false);

        m_btnMileageClose = m_transform.Find("MileageGoodsList/BtnClose").GetComponent<NoblessButton>();
        m_btnMileageClose.setMethod(this.gameObject, "OnClickMileageClose");

        // Each tier reward is found in two steps: the shop row for the tier constant, then the
        // item at that row's rewardIndex. A missing item leaves the icon and name empty. Every
        // tier starts gray with its dark overlay on.
        NobTableData.ItemTableData rewardB = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetShopData(NobDefine.Constant.B_ClassIndex).rewardIndex);
        m_spMileageReward_B.spriteName = rewardB == null ? string.Empty : rewardB.iconName;
        m_lbMileageReward_B.text = rewardB == null ? string.Empty : rewardB.name;
        m_spMileageBox_B.color = Color.gray;
        m_trMileageDark_B.gameObject.SetActive(true);

        NobTableData.ItemTableData rewardA = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetShopData(NobDefine.Constant.A_ClassIndex).rewardIndex);
        m_spMileageReward_A.spriteName = rewardA == null ? string.Empty : rewardA.iconName;
        m_lbMileageReward_A.text = rewardA == null ? string.Empty : rewardA.name;
        m_spMileageBox_A.color = Color.gray;
        m_trMileageDark_A.gameObject.SetActive(true);

        NobTableData.ItemTableData rewardS = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetShopData(NobDefine.Constant.S_ClassIndex).rewardIndex);
        m_spMileageReward_S.spriteName = rewardS == null ? string.Empty : rewardS.iconName;
        m_lbMileageReward_S.text = rewardS == null ? string.Empty : rewardS.name;
        m_spMileageBox_S.color = Color.gray;
        m_trMileageDark_S.gameObject.SetActive(true);

        // The tier list popup starts closed.
        NGUITools.SetActive(m_MileageGoodsListUI.gameObject, false);

        m_realMoneyPackageUI = m_transform.Find("RealMoneyPackagePopup").GetComponent<RealMoneyPackageGoodsList>();
        // The real-money package popup is initialised here and then hidden on each Draw until a
        // package is selected.
        m_realMoneyPackageUI.Init();

        // The loot-box button is optional in the prefab and is wired only when present.
        Transform lootBoxButton = transform.Find("BtnLootBox");
        if (lootBoxButton != null)
        {
            lootBoxButton.GetComponent<NoblessButton>().setMethod(this.gameObject, "ShowLootBoxArticle");
            lootBoxButton.GetComponent<NoblessButton>().IsColorChange = true;
        }

        // Has to run last: setShopData renders the contract tab, which needs the toggles, grid,
        // labels and prefab found above.
        setShopData();
    }

    /// <summary>
    /// Clears the static handle so no caller reaches a destroyed window through it.
    /// </summary>
    void OnDestroy()
    {
        Instance = null;
    }

    protected override void Draw()
    {
        base.Draw();

        // Both the tier list and the package popup start hidden every time the window draws.
        NGUITools.SetActive(m_MileageGoodsListUI.gameObject, false);
        NGUITools.SetActive(m_realMoneyPackageUI.gameObject, false);
    }

    public override void Close()
    {
        base.Close();


        // The costume tab needs its own Close after the base close.
        m_Tap_CostumeShop.Close();
    }

    /// <summary>
    /// Selects the tab from the lobby's m_naviShopType, asks the server for both package lists, and
    /// after the tutorial may open a seasonal package popup.
    /// </summary>
    public override void Show()
    {
        base.Show();

        // Reset so the programmatic tab selection below plays no tap sound.
        isToggleSound = false;

        // NONE and any unlisted type fall to the default branch, which selects the contract tab.
        NoblessToggle showShop = m_ContractToggle;
        switch (LobbyUIManager.Instance.m_lobbyPopupBox.m_naviShopType)
        {
            case NobDefine.SHOP_TYPE.CONTRACT:
                showShop = m_ContractToggle;
                m_curType = NobDefine.SHOP_TYPE.CONTRACT;
                break;
            case NobDefine.SHOP_TYPE.Ruby:
                showShop = m_CashToggle;
                m_curType = NobDefine.SHOP_TYPE.Ruby;
                break;
            case NobDefine.SHOP_TYPE.GOLD:
                m_curType = NobDefine.SHOP_TYPE.GOLD;
                showShop = m_GoldToggle;
                break;
            case NobDefine.SHOP_TYPE.ACTIONPOINT:
                m_curType = NobDefine.SHOP_TYPE.ACTIONPOINT;
                showShop = m_ActionPointToggle;
                break;
            case NobDefine.SHOP_TYPE.FRIENDPOINT:
                m_curType = NobDefine.SHOP_TYPE.FRIENDPOINT;
                showShop = m_HonorToggle;
                break;
            case NobDefine.SHOP_TYPE.PACKAGE:
                m_curType = NobDefine.SHOP_TYPE.PACKAGE;
                showShop = m_PackageToggle;
                break;
            case NobDefine.SHOP_TYPE.GUILD_RAID_POINT:
                m_curType = NobDefine.SHOP_TYPE.GUILD_RAID_POINT;
                showShop = m_GuildRaidToggle;
                break;
            // Both event shop types select the event toggle; setShopList then records SPICALSHOP
            // for that toggle.
            case NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN:
                m_curType = NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN;
                showShop = m_EventToggle;
                break;
            case NobDefine.SHOP_TYPE.SPICALSHOP:
                m_curType = NobDefine.SHOP_TYPE.SPICALSHOP;
                showShop = m_EventToggle;
                break;
            case NobDefine.SHOP_TYPE.HOTDEAL:
                m_curType = NobDefine.SHOP_TYPE.HOTDEAL;
                showShop = m_HotDealToggle;
                break;
            case NobDefine.SHOP_TYPE.COSTUMESHOP:
                m_curType = NobDefine.SHOP_TYPE.COSTUMESHOP;
                showShop = m_CostumeShopToggle;
                break;
            default:
                showShop = m_ContractToggle;
                m_curType = NobDefine.SHOP_TYPE.CONTRACT;
                break;
        }
        // Clicks the chosen toggle so the tab is selected through the same path as a player tap.
        showShop.NobOnClick(false);

        // Both replies redraw the grid when they arrive, so the list drawn now can change shortly
        // after Show returns.
        SendGetPackageTakeList();
        SendGetTodayRubyPackageList();

        // The seasonal popup is considered only after the tutorial, and opens only when that view
        // exists, reports it can show, is the multi-row kind and is still buyable.
        if (Singleton<WorldData>.Instance.m_playerData.TutorialStep == TUTORIAL_STEP.TutorialEnd)
        {
            SpecialPackageViewBase kFestivalPackageView = WindowSpecialPackage.instance.GetView(WindowSpecialPackage.type.Seasonal_3_2);
            if (kFestivalPackageView != null)
            {
                if (kFestivalPackageView.isShowAble())
                {
                    SpecialPackageViewRefShopTableMultyData kFestivalPackageViewMultyData = kFestivalPackageView as SpecialPackageViewRefShopTableMultyData;
                    if (kFestivalPackageViewMultyData != null)
                    {
                        if (kFestivalPackageViewMultyData.isBuyable())
                        {
                            WindowSpecialPackage.instance.ShowByType(WindowSpecialPackage.type.Seasonal_3_2);
                        }
                    }
                }
            }
        }
    }

    // 무료 아이템 존재시 아이콘
    public void SetFreeIcon()
    {
        // GetFreeShopItem is read once for the tab icon and once for the lobby icon, so both
        // follow the same player state.
        NGUITools.SetActive(m_NewIcon, Singleton<WorldData>.Instance.m_playerData.GetFreeShopItem());
        NGUITools.SetActive(m_lobbyNewIcon, Singleton<WorldData>.Instance.m_playerData.GetFreeShopItem());
    }

    /// <summary>
    /// Lets other screens set the lobby shop icon directly, without consulting GetFreeShopItem.
    /// </summary>
    public void SetMainLoobyNewIcon(bool b)
    {
        NGUITools.SetActive(m_lobbyNewIcon.gameObject, b);
    }

    /// <summary>
    /// Builds a delegate to setShopList by name with its single parameter set to obj; the delegate
    /// finds the method by reflection, so the string must match the method name.
    /// </summary>
    void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
    {
        EventDelegate.Parameter param1 = new EventDelegate.Parameter();
        param1.obj = obj;
        // The delegate is bound to this component, so the call lands on this window's setShopList.
        EventDelegate au = new EventDelegate(this, "setShopList");
        au.parameters[0] = param1;
        EventDelegate.Add(toggle.onChange, au);
    }

    void setShopData()
    {
        // Walks the table dictionary in its enumeration order, which sets the order of
        // shopDataList and so the order of rows in each tab.
        Dictionary<int, NobTableData.ShopTableData>.Enumerator data = Singleton<WorldData>.Instance.m_tableLoader.ShopDic.GetEnumerator();
        while (data.MoveNext())
        {
            ShopData sData = new ShopData(data.Current.Value.tableIndex);
            shopDataList.Add(sData);
        }
        // The contract tab is drawn immediately so the grid is filled before Show picks a tab.
        setShopList(m_ContractToggle.gameObject);
    }

    /// <summary>
    /// Linear search by table index; returns null when no row matches.
    /// </summary>
    ShopData getShopData(int tableIdx)
    {
        for (int i = 0; i < shopDataList.Count; i++)
        {
            if (shopDataList[i].tableIndex == tableIdx)
            {
                return shopDataList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Maps the toggle to m_curType, sets the top-bar currency for that tab, and redraws the grid
    /// scrolled to its start.
    /// </summary>
    void setShopList(GameObject obj)
    {
        NoblessToggle tmpToggle = obj.GetComponent<NoblessToggle>();

        // The tap sound plays from the second call after Show onward.
        if (isToggleSound)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
        }

        if (isToggleSound == false)
        {
            isToggleSound = true;
        }

        NobDefine.SHOP_TYPE tmpType = m_curType;

        if (tmpToggle == m_ActionPointToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.ACTIONPOINT;
        }
        else if (tmpToggle == m_ContractToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.CONTRACT;
        }
        else if (tmpToggle == m_GoldToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.GOLD;
        }
        else if (tmpToggle == m_HonorToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.FRIENDPOINT;
        }
        else if (tmpToggle == m_PackageToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.PACKAGE;
        }
        else if (tmpToggle == m_CashToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.Ruby;
        }
        else if (tmpToggle == m_GuildRaidToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.GUILD_RAID_POINT;
        }
        else if (tmpToggle == m_EventToggle)
        {
                // The event toggle always becomes SPICALSHOP here, even when Show set
                // SPECIAL_EVENT_COIN for it.
                m_curType = NobDefine.SHOP_TYPE.SPICALSHOP;

        }
        else if (tmpToggle == m_HotDealToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.HOTDEAL;
        }
        else if (tmpToggle == m_CostumeShopToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.COSTUMESHOP;
        }
        else if (tmpToggle == m_WorldBossCoinToggle)
        {
            m_curType = NobDefine.SHOP_TYPE.WORLDBOSS_COIN;
        }
        else
        {
            // An unknown toggle only logs an error and keeps the previous m_curType.
            Debuger.LogError("undefined toggle : " + tmpToggle.name);
        }

        // The top bar is switched only while this window's GameObject is active.
        if (this.gameObject.activeSelf)
        {
            // Contract and action-point tabs show social points; guild raid, event coin and world
            // boss tabs show their own coin; every other tab shows gold.
            if (m_curType == NobDefine.SHOP_TYPE.CONTRACT ||
                m_curType == NobDefine.SHOP_TYPE.ACTIONPOINT)
            {
                LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Point_Social);
            }
            else if (m_curType == NobDefine.SHOP_TYPE.GUILD_RAID_POINT)
            {
                LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Point_Guild);
            }
            else if (m_curType == NobDefine.SHOP_TYPE.SPECIAL_EVENT_COIN)
            {
                LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Special_Event_Coin);
            }
            else if (m_curType == NobDefine.SHOP_TYPE.WORLDBOSS_COIN)
            {
                LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.WorldBossCoin);
            }
            else
            {
                LobbyUIManager.Instance.topMenu.SetMode(ITEM_TYPE.Gold);
            }
        }

        // After the slots are rebound, Reposition lays them out again and SetDragAmount(0, 0)
        // returns the scroll view to its start.
        setShopItemRenderer();
        m_grid.Reposition();
        m_scrollview.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// Handler for the hot-deal list reply: it resets the local hot-deal list, sets the hot-deal
    /// tab's visibility from that list unless the hot-deal tab is open, and redraws.
    /// </summary>
    void OnReciveGetTodayHotDealList(noblesse.Ack res)
    {
        Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Clear();

        if (m_curType != NobDefine.SHOP_TYPE.HOTDEAL)
        {
            m_HotDealToggle.gameObject.SetActive(Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Count != 0);
        }

        setShopItemRenderer();
        m_grid.Reposition();
        m_scrollview.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// Refreshes every tab label, the two message labels and the costume tab, then fills the grid.
    /// Slots are pooled: grid child i shows entry i of the filtered list, a child is instantiated
    /// only when missing, and children past the list length are hidden.
    /// </summary>
    public void setShopItemRenderer()
    {
        // Each tab label recolours itself through its own UIToggleChangeLabelColor component.
        m_ContractToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_CashToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_GoldToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_ActionPointToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_HonorToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_PackageToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_GuildRaidToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_EventToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_HotDealToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_WorldBossCoinToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_CostumeShopToggle.GetComponent<UIToggleChangeLabelColor>().invalidate();

        // On the iOS QA server the warning label is hidden on every tab; elsewhere it shows for
        // hot deals and for the Ruby and PACKAGE tabs.
        if (BuildDefine.TargetServer == TargetServer.iOSQA)
        {
            NGUITools.SetActive(m_warringMsgLabel.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(m_warringMsgLabel.gameObject, m_curType == NobDefine.SHOP_TYPE.HOTDEAL || GetIsBuyRealMoneyType(m_curType));
        }
        // The probability note appears only on the contract tab.
        NGUITools.SetActive(m_probabilityMsgLabel.gameObject, m_curType.Equals(NobDefine.SHOP_TYPE.CONTRACT));
        // The costume tab draws its own content and the grid is left as it was.
        m_Tap_CostumeShop.gameObject.SetActive(m_curType == SHOP_TYPE.COSTUMESHOP);
        if (m_curType == SHOP_TYPE.COSTUMESHOP)
        {
            m_Tap_CostumeShop.Draw();
        }
        else
        {
            List<ShopData> curDataList = new List<ShopData>();

            // 현재 타입이 결제 정보 일때.
            if (CurType == NobDefine.SHOP_TYPE.Ruby)
            {
                if (Singleton<WorldData>.Instance.m_playerData.PurchaseList != null)
                {
                    for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.PurchaseList.Count; i++)
                    {
                        ShopData data = new ShopData(Singleton<WorldData>.Instance.m_playerData.PurchaseList[i]);

                        if (data.GoodsInfo.show_panel == 91)
                        {
                            curDataList.Add(data);
                        }
                    }
                }
            }
            // 패키지 탭 일경우.
            else if (CurType == NobDefine.SHOP_TYPE.PACKAGE)
            {
                if (Singleton<WorldData>.Instance.m_playerData.PurchaseList != null)
                {
                    for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.PurchaseList.Count; i++)
                    {
                        ShopData data = new ShopData(Singleton<WorldData>.Instance.m_playerData.PurchaseList[i]);

                        if (data.GoodsInfo.show_panel == 96)
                        {
                            curDataList.Add(data);
                        }
                    }
                }

                // The ruby package list holds shop table indices, so each becomes a table-backed
                // ShopData rather than a cash one.
                for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_TodayRubyPackageList.Count; i++)
                {
                    ShopData data = new ShopData(Singleton<WorldData>.Instance.m_playerData.m_TodayRubyPackageList[i]);
                    if (data.tableData.isShowShop && m_curType == data.tableData.goodsType)
                    {
                        curDataList.Add(data);
                    }
                }
            }
            else
            {
                // Other tabs: a row is kept when it is in today's hot-deal list on the hot-deal
                // tab, in eventIdList on the event tab, or flagged isShowShop with goodsType equal
                // to the tab. The branches are exclusive, so a row is added at most once.
                for (int i = 0; i < shopDataList.Count; i++)
                {
                    ShopData data = shopDataList[i];
                    if (CurType == SHOP_TYPE.HOTDEAL && Singleton<WorldData>.Instance.m_playerData.m_TodayHotDealList.Contains(data.tableIndex))
                    {
                        curDataList.Add(data);
                    }
                    else if (CurType == NobDefine.SHOP_TYPE.SPICALSHOP && eventIdList.Contains(data.tableIndex))
                    {
                        curDataList.Add(data);
                    }
                    else if (data.tableData.isShowShop && m_curType == data.tableData.goodsType)
                    {
                        curDataList.Add(data);
                    }
                }

                // Only this branch returns early on an empty list; an empty Ruby or PACKAGE tab
                // falls through with tmpCnt 0, and the trailing loop hides every child.
                if (curDataList == null || curDataList.Count == 0)
                {
                    Debuger.Log(m_curType.ToString() + "is null");
                    for (int i = 0; i < m_grid.transform.childCount; i++)
                    {
                        NGUITools.SetActive(m_grid.transform.GetChild(i).gameObject, false);
                    }
                    return;
                }
            }

            int tmpCnt = curDataList.Count;


            for (int i = 0; i < tmpCnt; i++)
            {
                ShopData data = curDataList[i];

                // UIGrid.GetChild returns null for an index past the last child, which is how a
                // missing slot is detected.
                if (m_grid.GetChild(i) == null)
                {
                    // apply 
                    GameObject go = Instantiate(childPrefab) as GameObject;
                    go.transform.parent = m_grid.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    // New slots are initialised before SetData so their widgets exist when the
                    // data is bound.
                    ShopInfoData tData = go.GetComponent<ShopInfoData>();

                    // Only newly created slots are added, so this list holds one entry per grid
                    // child in creation order.
                    shopInfoDataList.Add(tData);
                    tData.Init();
                    // Button Setting
                    if (data.GoodsInfo == null)
                    {
                        tData.SetData(data, data.tableData.goodsType.Equals(SHOP_TYPE.WORLDBOSS_COIN));
                    }
                    else
                    {
                        tData.SetData(data);
                    }
                    // Repositioned after each insert so the new child moves to its grid place.
                    m_grid.Reposition();

                    NoblessButton btn = go.GetComponent<NoblessButton>();
                    btn.IsScaleChange = false;
                    // Each slot's button calls onPurchaseItemRequest(GameObject) by name, with
                    // scale animation off.
                    btn.setMethod(this.gameObject, "onPurchaseItemRequest");
                }
                else
                {
                    // set data
                    if (data.GoodsInfo == null)
                    {
                        m_grid.GetChild(i).GetComponent<ShopInfoData>().SetData(data, data.tableData.goodsType.Equals(SHOP_TYPE.WORLDBOSS_COIN));
                    }
                    else
                    {
                        m_grid.GetChild(i).GetComponent<ShopInfoData>().SetData(data);
                    }
                    // A reused slot is rebound first and then shown, since a previous tab may have
                    // hidden it.
                    NGUITools.SetActive(m_grid.GetChild(i).gameObject, true);
                }
            }

            // Hides the children from tmpCnt on; the bound reaches childCount and depends on
            // GetChild returning null at that index.
            for (int i = tmpCnt; i <= m_grid.transform.childCount; i++)
            {
                if (m_grid.GetChild(i) != null)
                {
                    NGUITools.SetActive(m_grid.GetChild(i).gameObject, false);
                }
            }
        }
    }

    /// <summary>
    /// True only for the Ruby and PACKAGE types, which decides whether the warning label shows.
    /// </summary>
    bool GetIsBuyRealMoneyType(NobDefine.SHOP_TYPE type)
    {
        if (type == NobDefine.SHOP_TYPE.Ruby || type == NobDefine.SHOP_TYPE.PACKAGE)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resets to the contract tab and refreshes the mileage meter.
    /// </summary>
    void Open()
    {
        setShopList(m_ContractToggle.gameObject);
        MileageCheck();
    }

    /// <summary>
    /// Slot button handler: stores the ShopData bound to the clicked slot as the current selection,
    /// then applies the same checks as a direct call.
    /// </summary>
    public void onPurchaseItemRequest(GameObject obj)
    {
        m_shopData = obj.GetComponent<ShopInfoData>().ShopItemData;
        onPurchaseItemRequest(m_shopData);
    }

    /// <summary>
    /// This overload does not store shopData; PurchaseItemRequest works on m_shopData, which the
    /// GameObject overload sets first. Guest accounts buying cash goods get a popup whose two
    /// handlers are showLinkAccount and PurchaseItemRequest; every other case goes straight to
    /// PurchaseItemRequest.
    /// </summary>
    public void onPurchaseItemRequest(ShopData shopData)
    {
        if (shopData.GoodsInfo != null && WorldData.curAccountType == noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST)
        {
            string msg = LanguageManager.GetText("UiText_878");
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Common_Msg, false, this.gameObject, "showLinkAccount", msg, string.Empty, this.gameObject, "PurchaseItemRequest");
            return;
        }



        PurchaseItemRequest();
    }

    /// <summary>
    /// Closes the prompt and opens settings with the account-link tab flagged to show.
    /// </summary>
    void showLinkAccount()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        EventLobbySetting.instance.isShowLinkAccountTab = true;
        LobbyUIManager.Instance.Open(UI_Type.Setting);
    }

    /// <summary>
    /// Entry for other screens: stores the selection, then applies the same buyability check and
    /// buy box as a slot tap.
    /// </summary>
    public void PurchaseItemRequestByData(ShopData shopData)
    {
        m_shopData = shopData;
        PurchaseItemRequest();
    }

    /// <summary>
    /// Closes any lobby popup such as the guest prompt, rejects an item whose isBuyAble is false
    /// with a toast, and otherwise opens the buy box with no custom texts.
    /// </summary>
    void PurchaseItemRequest()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        if (!m_shopData.isBuyAble)
        {
            // 구매 불가능한 상품.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_879"));
            return;
        }

        ShowBuyBox(m_shopData, string.Empty, string.Empty);
    }

    /// <summary>
    /// Returns true and tells the player when the balance of the item's buy currency is below
    /// goodsBuyValue; Ruby opens the lack-goods popup and the other listed currencies show a toast.
    /// Buy types not listed are not checked and return false.
    /// </summary>
    bool ShopItemPriceEmpty(ShopData data)
    {
        bool empty = false;

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        switch (data.tableData.goodsBuyType)
        {
            case NobDefine.ITEM_TYPE.Ruby:
                // goodsBuyValue is cast to ulong to compare with the ulong balance; 90 rubies
                // owned against a cost of 100 sets empty and opens the popup.
                if (playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby) < (ulong)data.tableData.goodsBuyValue)
                {
                    empty = true;
                    LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
                    LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
                }
                break;

            case NobDefine.ITEM_TYPE.Gold:
                if (playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)data.tableData.goodsBuyValue)
                {
                    empty = true;
                    // The toast fills the currency name into the 00027 template, and
                    // JosaTranslator adjusts the resulting text.
                    CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.2"))));
                }
                break;

            case NobDefine.ITEM_TYPE.Point_Social:
                if (playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_Social) < (ulong)data.tableData.goodsBuyValue)
                {
                    empty = true;
                    CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.4"))));
                }
                break;

            case NobDefine.ITEM_TYPE.Point_Guild:
                if (playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_Guild) < (ulong)data.tableData.goodsBuyValue)
                {
                    empty = true;
                    CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.5"))));
                }
                break;

            case NobDefine.ITEM_TYPE.Special_Event_Coin:
                if (playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Special_Event_Coin) < (ulong)data.tableData.goodsBuyValue)
                {
                    empty = true;
                    CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.8"))));
                }
                break;

            default:
                break;
        }

        return empty;
    }

    /// <summary>
    /// Repeat callback given to the hero gacha popup: when mileage is already at MileagePoint_S and
    /// the item grants mileage it asks for confirmation first, otherwise it buys at once.
    /// </summary>
    public void CheckPurchaseItem()
    {
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Mileage) >= (ulong)NobDefine.Constant.MileagePoint_S &&
            m_shopData.tableData.getMileageValue > 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5482"), 26, this.gameObject, "StartPurchaseItem", null, "CloseWindow", UIWidget.Pivot.Center);
        }
        else
        {
            StartPurchaseItem();
        }
    }

    /// <summary>
    /// Runs the local checks for m_shopData and sends the request: inventory room, free-pull
    /// substitution or currency check, package buy limit, then PURCHASE_MAKE for cash goods or
    /// BUY_SHOP for the rest. Any failed check returns after showing a message.
    /// </summary>
    public void StartPurchaseItem()
    {
        // Reached from popups, so both message boxes are closed before anything else.
        CommonMsgBox.close();
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        // A null selection ends the call quietly after the popups close.
        if (m_shopData == null)
        {
            return;
        }

        switch (m_shopData.tableData.InventoryType)
        {
            case NobDefine.INVENTORY_TYPE.None:
                break;
            case NobDefine.INVENTORY_TYPE.Character:
                {
                    // The room check adds the item's invenCheckValue to the current count: 48
                    // heroes plus a value of 3 gives 51, which exceeds a limit of 50 and stops the
                    // buy.
                    if ((Singleton<WorldData>.Instance.m_playerData.GetCharCount() + m_shopData.tableData.invenCheckValue) > Singleton<WorldData>.Instance.m_playerData.MaxCharCount)
                    {
                        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_610"));
                        return;
                    }
                }
                break;
            case NobDefine.INVENTORY_TYPE.Item:
                {
                    if ((Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) + m_shopData.tableData.invenCheckValue) > Singleton<WorldData>.Instance.m_playerData.MaxItemCount)
                    {
                        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_611"));
                        return;
                    }
                }
                break;
            case NobDefine.INVENTORY_TYPE.SubItem:
                {
                    if ((Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.SubItem) + m_shopData.tableData.invenCheckValue) > Singleton<WorldData>.Instance.m_playerData.MaxSubItemCount)
                    {
                        CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_611"));
                        return;
                    }
                }
                break;

            // Unknown inventory types are only logged, and the purchase continues.
            default:
                {
                    Debuger.LogError("undefined type : " + m_shopData.tableData.InventoryType);
                }
                break;
        }

        int buyShopId = m_shopData.tableIndex;

        // A free pull sends the row's freeIndex instead of its own index and skips the currency
        // check.
        if (m_shopData.tableData.freeIndex != 0 && m_shopData.isFreeGacha)
        {
            buyShopId = m_shopData.tableData.freeIndex;
        }
        else
        {
            if (ShopItemPriceEmpty(m_shopData))
            {
                return;
            }
        }

        // The package limit uses the package info held in player data; with no info for the row
        // the limit is not checked.
        if (m_shopData.tableData.goodsType == NobDefine.SHOP_TYPE.SPICAL_PACKAGE || m_shopData.tableData.goodsType == NobDefine.SHOP_TYPE.PACKAGE)
        {
            WindowSpecialPackage.PackageInfo buyPackageInfo = Singleton<WorldData>.Instance.m_playerData.GetPackageInfo(m_shopData.tableIndex);

            if (buyPackageInfo != null)
            {
                // A buy_cnt of 1 against a buyMax of 1 stops the buy with the UiText_880 toast.
                if (buyPackageInfo.buy_cnt >= m_shopData.tableData.buyMax)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_880"));
                    return;
                }
            }
        }

        // Cash goods leave here for the store flow, after every local check above has passed.
        if (m_shopData.GoodsInfo != null)
        {
            SendPurchaseMake(m_shopData);
        }
        else
        {
            noblesse.Req req = new noblesse.Req();
            req.protocol = Protocol.name.BUY_SHOP;

            req.buy_shop = new Packet.BuyShop.Req();

            // Gacha-hero and contract buys attach any event quests cleared by a hero gacha; every
            // other buy sends event_update false. SetEventQuestAction builds the same object.
            req.buy_shop.event_info = new Common.EventQuestAction();

            if (m_shopData.tableData.goodsType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO ||
                m_shopData.tableData.goodsType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO ||
                m_shopData.tableData.goodsType == NobDefine.SHOP_TYPE.CONTRACT)
            {
                List<Common.EventQuestAction.UpdateAction> eventQuestClearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GACHA);

                if (eventQuestClearList.Count == 0)
                {
                    req.buy_shop.event_info.event_update = false;
                }
                else
                {
                    req.buy_shop.event_info.event_update = true;
                    req.buy_shop.event_info.update_list.AddRange(eventQuestClearList);
                }
            }
            else
            {
                req.buy_shop.event_info.event_update = false;
            }

            // The id sent is buyShopId, so a free pull requests the free row.
            req.buy_shop.shop_id = buyShopId;
            // OnRecivePurchaseItem is passed as both the success and the failure handler.
            Singleton<NetworkManager>.Instance.Send(req, OnRecivePurchaseItem , OnRecivePurchaseItem);
        }
    }

    // 가격검증과 구매코드 생성, 서버는 검증후 DB에 기록, 문제없으면 응답함.
    public void SendPurchaseMake(ShopData shopData)
    {

        // On the REAL server only Android continues; any other platform gets a fixed toast and
        // nothing is sent.
        if(BuildDefine.TargetServer == TargetServer.REAL && !SDKManager.isAndroid)
        {
            CommonMsgBox.ShowToastMessage("本次测试IOS版本无法充值！");
            return;
        }
        // Stored so OnRecivePurchaseMake can read the goods' prices and ids once the reply
        // arrives.
        m_shopData = shopData;

        string product_id = string.Empty;

        // Android uses aos_pid and every other platform ios_pid.
        if (SDKManager.isAndroid)
        {
            product_id = m_shopData.GoodsInfo.aos_pid;
        }
        else
        {
            product_id = m_shopData.GoodsInfo.ios_pid;
        }

        // An empty id or the text "0" means the goods have no store product, so an error box with
        // the goods index is shown and no request is sent.
        if (string.IsNullOrEmpty(product_id) || product_id.Equals("0"))
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_881") + "tidx : " + m_shopData.GoodsInfo.goods_idx, null, "CloseWindow");
            return;
        }

        // The reply carries callback_info and callback_url, which OnRecivePurchaseMake hands to
        // the store purchase.
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.PURCHASE_MAKE;

        req.purchase_make = new Packet.PurchaseMake.Req();
        req.purchase_make.goods_idx = m_shopData.GoodsInfo.goods_idx;
        req.purchase_make.goods_pid = product_id;
        req.purchase_make.ne_ch = string.Empty;
        req.purchase_make.ne_ch_sub = 0;
        // Channel ids are filled only outside the editor and when an online user object exists;
        // otherwise empty text and 0 are sent.
        if (!WorldData.isEditor && Singleton<WorldData>.Instance.m_NEOnlineUser != null)
        {
            req.purchase_make.ne_ch = Singleton<WorldData>.Instance.m_NEOnlineUser.getChannelId();
            req.purchase_make.ne_ch_sub = Singleton<WorldData>.Instance.m_NEOnlineUser.getSubChannelId();
        }

        // OnRecivePurchaseMake handles both success and failure replies.
        Singleton<NetworkManager>.Instance.Send(req, OnRecivePurchaseMake , OnRecivePurchaseMake );
    }

    /// <summary>
    /// On success, opens a box whose button calls OnPayFinish and then starts the platform store
    /// purchase; the player presses that button after paying, which starts the server check.
    /// BUY_PACKAGE_ITEM_MAX shows a fixed text and any other result shows its name.
    /// </summary>
    void OnRecivePurchaseMake(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // The box opens before the store so it is waiting once the store closes.
            CommonMsgBox.ShowMsgBox("购买完毕后请点击按钮", gameObject, "OnPayFinish");

            if (SDKManager.isAndroid)
            {
                // Android: the price is passed in hundredths, with nusdk_price cast to int before
                // the multiply, so 6 becomes 600; the SDK reports back by calling PayResult on the
                // GameObject whose name is passed first.
                NeOnlineHelperWrapper.purchase(name, (int)m_shopData.GoodsInfo.nusdk_price * 100, m_shopData.GoodsInfo.aos_pid
                    , "CNY", m_shopData.GoodsInfo.nusdk_unit_name, 1, res.purchase_make.callback_info, res.purchase_make.callback_url, "PayResult");
            }
            else
            {
                // iOS: the order id reuses callback_info, OrderType is 1 only on the REAL server,
                // and the price is ios_price cast to int times 100.
                BotrendPayInfoHelper tempData = new BotrendPayInfoHelper()
                {
                    CallbackInfo = res.purchase_make.callback_info,
                    CallbackURL = res.purchase_make.callback_url,
                    OrderId = res.purchase_make.callback_info,
                    OrderType = BuildDefine.TargetServer == TargetServer.REAL ? 1 : 0,
                    ProductCount = 1,
                    ProductId = m_shopData.GoodsInfo.ios_pid,
                    ProductName = m_shopData.GoodsInfo.nusdk_unit_name,
                    CurrencyType = "CNY",
                    ProductPrice = (int)m_shopData.GoodsInfo.ios_price * 100,
                    RoleId = WorldData.userToken,
                    RoleName = Singleton<WorldData>.Instance.m_playerData.NickName,
                    ServerId = new SelectedServerIdx().Get(BuildDefine.TargetServer).ToString(),
                    ServerName = "TEST_SERVER_NAME",
                };

                // Order creation is uploaded before the purchase, with Amount fixed at 1.0 and the
                // same order number.
                OrderCreatingDataForUpload creatingData = new OrderCreatingDataForUpload()
                {
                    OrderNo = tempData.OrderId,
                    CurrencyType = "CNY",
                    Amount = 1.0f,
                };

                // The upload and the purchase both go through the iOS bridge singleton.
                NetEaseiOSBridge.Instance.UploadOrderCreatingData(creatingData);

                // A blocking indicator stays up until the bridge calls back; a failure also logs
                // an error_shop event and shows the reason after the UiText_884 text.
                Singleton<IndicatorManager>.Instance.show(true, true);
                NetEaseiOSBridge.Instance.Purchase(tempData, new NetEaseSDK.EventHandler((string success) => {
                    Singleton<IndicatorManager>.Instance.show(false, true);
                    Debuger.Log(success);
                }, (string fail) => {
                    Singleton<IndicatorManager>.Instance.show(false, true);
                    Singleton<SDKManager>.Instance.LogErrorEvent("error_shop", fail, fail);
                    CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_884") + " : " + fail, null, "CloseWindow");
                }));
            }


        }
        else if (res.result == noblesse.Result.tag.BUY_PACKAGE_ITEM_MAX)
        {
            // The package limit is also enforced by the server here, before any payment.
            CommonMsgBox.ShowMsgBox("无法再购买商品", null, "CloseWindow");
        }
        else
        {
            CommonMsgBox.ShowMsgBox(res.result.ToString(), null, "CloseWindow");
        }
    }

    // Android only
    private void PayResult(string result)
    {
        // Reads result and data from the JSON text; mode "1" logs an error_shop event and shows a
        // failure box, while "0" and "2" do nothing, leaving the OnPayFinish box for the player.
        Debuger.Log("#payResult=" + result);
        NEJSONObject jo = new NEJSONObject(result);
        String mode = (String)jo.get("result");
        String data = (String)jo.get("data");
        if ("0".Equals(mode))
        {
        }
        else if ("1".Equals(mode))
        {

            Singleton<SDKManager>.Instance.LogErrorEvent("error_shop", result, result);
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_884"), null, "CloseWindow");
        }
        else if ("2".Equals(mode))
        {

        }
    }

    /// <summary>
    /// Button handler of the box opened in OnRecivePurchaseMake; it starts the delayed server
    /// check.
    /// </summary>
    void OnPayFinish()
    {
        StartCoroutine(yieldSendPurchaseInfo());
    }

    IEnumerator yieldSendPurchaseInfo()
    {
        Singleton<IndicatorManager>.Instance.show(true);
        // Shows the indicator for 3 seconds before asking the server for purchase tickets.
        yield return new WaitForSeconds(3.0f);
        Singleton<IndicatorManager>.Instance.show(false);
        SendPurchaseInfo();


        yield break;
    }

    // 구매 티켓 정보 가져옴
    void SendPurchaseInfo()
    {
        // Only a reply handler is passed; OnRecivePurchaseInfo checks the result itself.
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.PURCHASE_INFO;

        Singleton<NetworkManager>.Instance.Send(req, OnRecivePurchaseInfo);
    }

    // 완료위해서 내려옴.
    void OnRecivePurchaseInfo(noblesse.Ack res)
    {
        // 내려온 데이터중 미완료된 결재 데이터가 있을경우 영수증 검증으로 보냄.
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // An empty list is silent once after login or a manual retry (isCallByLogin), then
            // shows UiText_5770 on later calls.
            if (res.purchase_info == null || res.purchase_info.purchase_list.Count == 0)
            {
                if (isCallByLogin)
                {
                    isCallByLogin = false;
                }
                else
                {
                    CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_5770"), null, "CloseWindow");
                }
            }
            else
            {
                // Only the last entry of the list is claimed per reply.
                noblesse.Packet.PurchaseInfo.Ack.InfoPurchase infoPurchase = res.purchase_info.purchase_list[res.purchase_info.purchase_list.Count - 1];

                // A null last entry is only flagged in the log and nothing is claimed.
                if (infoPurchase == null)
                {
                    Debuger.FixMe("null?");
                    return;
                }

                // Goods info comes from the locally held purchase list by goods_idx; the store id
                // is chosen by platform as in SendPurchaseMake.
                noblesse.Packet.PurchaseList.Ack.InfoGoods goodsInfo = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(infoPurchase.goods_idx);
                // Built by hand instead of through Convert, so lastData keeps its earlier value.
                PPPurchaseData purchaseData = new PPPurchaseData();
                purchaseData.response_code = 0;
                purchaseData.pay_id = infoPurchase.pay_id;
                purchaseData.store_product_id = SDKManager.isAndroid ? goodsInfo.aos_pid : goodsInfo.ios_pid;
                purchaseData.goodsInfo = goodsInfo;

                // The claim goes out with the entry's pay_id, tying it to the server's purchase
                // record.
                SendPurchaseTake(purchaseData);
            }
        }
        else
        {
            CommonMsgBox.ShowMsgBox(res.result.ToString(), null, "CloseWindow");
        }
    }

    /// <summary>
    /// Sends goods_idx and pay_id to claim the paid goods, with no event quest update.
    /// </summary>
    void SendPurchaseTake(PPPurchaseData purchaseData)
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.PURCHASE_TAKE;

        req.purchase_take = new Packet.PurchaseTake.Req();
        req.purchase_take.goods_idx = purchaseData.goodsInfo.goods_idx;
        req.purchase_take.pay_id = purchaseData.pay_id;

        req.purchase_take.event_info = new Common.EventQuestAction();
        req.purchase_take.event_info.event_update = false;

        // Only a reply handler is passed; OnRecivePurchaseTake checks the result.
        Singleton<NetworkManager>.Instance.Send(req, OnRecivePurchaseTake);
    }

    void OnRecivePurchaseTake(noblesse.Ack res)
    {
        // Goods info is looked up before the result is checked, from the goods_idx echoed in the
        // reply.
        noblesse.Packet.PurchaseList.Ack.InfoGoods goodsInfo = Singleton<WorldData>.Instance.m_playerData.GetGoodsInfo(res.purchase_take.goods_idx);

        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            if (SDKManager.isAndroid)
            {
                PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

                // The Android report goes through the shared gameinfo object, serialised to text
                // for submitPayment, with the receipt's pay_id as the transaction id and aos_price
                // as the amount.
                Singleton<WorldData>.Instance.gameinfo.put("transactionId", res.purchase_take.receipt.pay_id);
                Singleton<WorldData>.Instance.gameinfo.put("paymentType", "aos");
                Singleton<WorldData>.Instance.gameinfo.put("currencyType", "CNY");
                Singleton<WorldData>.Instance.gameinfo.put("currencyAmount", goodsInfo.aos_price);

                NeOnlineHelperWrapper.setData("submitPayment", Singleton<WorldData>.Instance.gameinfo.toString());
                // 현재 가격은 무조건 CNY 화페로 보내기로 되어 있습니다.
            }
            else
            {
                // The iOS report uses the receipt pay_id as order number and ios_price as the
                // amount.
                PaymentDataForUpload uploadData = new PaymentDataForUpload()
                {
                    OrderNo = res.purchase_take.receipt.pay_id.ToString(),
                    Amount = goodsInfo.ios_price,
                    CurrencyType = "CNY",
                    PayType = "ios",
                };
                NetEaseiOSBridge.Instance.UploadPaymentData(uploadData);
            }

            // The goods are applied only after the platform report has been sent.
            ProcessPurchaseTake(goodsInfo, res.purchase_take);
        }
        else
        {
            // Failures go to the shared network error handler and nothing is applied.
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
            
        }
    }

    /// <summary>
    /// Applies claimed rewards, marks the mail box for refresh, shows a result box and then asks
    /// for package info.
    /// </summary>
    void ProcessPurchaseTake(noblesse.Packet.PurchaseList.Ack.InfoGoods goods, noblesse.Packet.PurchaseTake.Ack res)
    {
        // Closes the OnPayFinish box before the result box opens.
        CommonMsgBox.close();

        // A null reward_list skips the grants and the no-reward box and ends with the success box.
        if (res.reward_list != null)
        {
            Debuger.Log("RewardList Count == " + res.reward_list.Count);
            ProcessRewardItem(res.reward_list);
        }

        EventLobbyPresent.instance.IsRefresh = true;
        LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
        EventLobbyPresent.instance.UpdatePresentList();

        // An empty, non-null list shows UiText_889; any other case, null included, shows the fixed
        // success text.
        if (res.reward_list != null && res.reward_list.Count.Equals(0))
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_889"), null, "CloseWindow");
        }
        else
        {
            CommonMsgBox.ShowMsgBox("充值成功",null,"CloseWindow");
        }

        // Package info is asked for after every claim so buffs and package counts follow the
        // purchase.
        GetPakageInfo();
    }
    /// <summary>
    /// Builds the event quest part of a request: cleared hero-gacha quests are attached only for
    /// gacha-hero and contract goods, and event_update is true only when that list is not empty.
    /// </summary>
    noblesse.Common.EventQuestAction SetEventQuestAction(NobDefine.SHOP_TYPE goodsType)
    {
        noblesse.Common.EventQuestAction reqEventAction = new noblesse.Common.EventQuestAction();
        if (goodsType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO ||
            goodsType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO ||
            goodsType == NobDefine.SHOP_TYPE.CONTRACT)
        {
            List<Common.EventQuestAction.UpdateAction> eventQuestClearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GACHA);

            if (eventQuestClearList.Count == 0)
            {
                reqEventAction.event_update = false;
            }
            else
            {
                reqEventAction.event_update = true;
                reqEventAction.update_list.AddRange(eventQuestClearList);
            }
        }
        else
        {
            reqEventAction.event_update = false;
        }

        return reqEventAction;
    }

    /// <summary>
    /// Reply to BUY_SHOP for both success and failure; success looks up the table row by the
    /// shop_id echoed in the reply, which is the free row for a free pull.
    /// </summary>
    void OnRecivePurchaseItem(noblesse.Ack res)
    {
        UnityEngine.Debug.LogError(res.result);
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            NobTableData.ShopTableData tempData = Singleton<WorldData>.Instance.m_tableLoader.GetShopData(res.buy_shop.shop_id);
            ProcessPurchaseItem(tempData , res.buy_shop.use_value , res.buy_shop.add_mileage,res.buy_shop.reward_list);
        }
        else
        {
            // Known failures map to toasts or popups; every other result goes to the network error
            // handler.
            if (res.result == noblesse.Result.tag.BUY_PACKAGE_ITEM_MAX)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_886"));
            }
            else if (res.result == noblesse.Result.tag.FRIEND_POINT_LACK)
            {
                CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.4"))));
            }
            else if (res.result == noblesse.Result.tag.CASH_LACK)
            {
                // A ruby shortfall opens the same lack-goods popup as ShopItemPriceEmpty.
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
            }
            else if (res.result == noblesse.Result.tag.FREE_TIME_ERROR)
            {
                string msg = LanguageManager.GetText("UiText_887");
                CommonMsgBox.ShowMsgBox(msg, null, "CloseWindow");
            }
            else if (res.result == noblesse.Result.tag.GUILD_COIN_LACK)
            {
                CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.6"))));
                return;
            }
            else
            {
                Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
                return;
            }
        }
    }

    /// <summary>
    /// Asks for the bought package info; the reply rebuilds package buffs and redraws the shop.
    /// </summary>
    void GetPakageInfo()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.GET_PACKAGE_INFO;

        Singleton<NetworkManager>.Instance.Send(req, OnRecivePackageInfo);
    }

    /// <summary>
    /// For each package: a nonzero buff_id adds that account buff for remain_day, ruby_bonus 1 adds
    /// the daily ruby buff for 24*60*60 = 86400, and the result is then stored with SetPackageInfo,
    /// null included.
    /// </summary>
    void OnRecivePackageInfo(noblesse.Ack res)
    {
        int count = res.get_package_info.package_list.Count;

        Debuger.Log("buyed package cnt " + count);

        for (int i = 0; i < count; i++)
        {
            // Convert can return null, which skips both buff steps for that entry.
            WindowSpecialPackage.PackageInfo temp = WindowSpecialPackage.PackageInfo.Convert(res.get_package_info.package_list[i]);
            if (temp != null)
            {
                if (temp.buff_id != 0)
                {
                    Singleton<WorldData>.Instance.m_playerData.AddAccountBuff(temp.buff_id, temp.remain_day , 100f , temp.reward_list);
                }
            }

            if (temp != null)
            {
                if (temp.ruby_bonus == 1)
                {
                    Singleton<WorldData>.Instance.m_playerData.AddAccountBuff(NobDefine.Constant.DailyRubyBuffIdx, 24 * 60 * 60 , 30f , temp.reward_list);
                }
            }

            Singleton<WorldData>.Instance.m_playerData.SetPackageInfo(temp);
        }

        // Lobby package buttons refresh after every info is stored, so they see the new state.
        if (WindowSpecialPackage.m_dicLobbyBtns != null)
        {
            foreach (var tBtn in WindowSpecialPackage.m_dicLobbyBtns)
            {
                tBtn.Value.Refresh();
            }
        }

        // Redraws the grid so package counts and buyability follow the new info.
        setShopItemRenderer();
        // The top menu may be absent; its buff list is updated only when it exists.
        if (LobbyUIManager.Instance.topMenu != null)
        {
            LobbyUIManager.Instance.topMenu.UpdateAccountBuffList();
        }
    }

    /// <summary>
    /// Applies a successful BUY_SHOP locally: event quest data, free-pull counters and timers,
    /// currency spent, mileage, each reward and the follow-up popup, then package and costume
    /// bookkeeping and a redraw. It writes to m_shopData, so that field must still hold the bought
    /// item.
    /// </summary>
    public void ProcessPurchaseItem(NobTableData.ShopTableData  data , int use_value,int add_mileage , List<noblesse.Common.ItemInfo> m_reward_list)
    {
        // Contract and all four gacha types record event quest clears, passing invenCheckValue.
        if (data.goodsType.Equals(NobDefine.SHOP_TYPE.GACHA_HIGH_HERO) ||
            data.goodsType.Equals(NobDefine.SHOP_TYPE.GACHA_HIGH_ITEM) ||
            data.goodsType.Equals(NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO) ||
            data.goodsType == NobDefine.SHOP_TYPE.GACHA_NORMAL_ITEM ||
            data.goodsType.Equals(NobDefine.SHOP_TYPE.CONTRACT))
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(data.invenCheckValue);
        }

        // Gacha only: the selection is pointed at the free row, and that row in shopDataList loses
        // its free state.
        if (data.goodsType == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO ||
                data.goodsType == NobDefine.SHOP_TYPE.GACHA_HIGH_ITEM ||
                data.goodsType == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO ||
                data.goodsType == NobDefine.SHOP_TYPE.GACHA_NORMAL_ITEM)
        {
            m_shopData.tableIndex = data.freeIndex;

            for (int i = 0; i < shopDataList.Count; i++)
            {
                if (shopDataList[i].tableIndex == data.freeIndex)
                {
                    NobDefine.SHOP_TYPE type = data.goodsType;
                    // current_cnt counts free pulls used; the next free time is freeTime hours in
                    // seconds plus seconds since startup, so freeTime 24 at 1000 seconds gives
                    // 86400 + 1000 = 87400.
                    noblesse.Common.FreeGachaInfo info = Singleton<WorldData>.Instance.m_playerData.GetFreeGachaInfo(type);
                    info.current_cnt++;

                    if (type == NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO)
                    {
                        info.remain_time = (int)(data.freeTime * 3600) + (int)Time.realtimeSinceStartup;
                        Singleton<WorldData>.Instance.m_playerData.Normal_NextChargeTime = (int)(data.freeTime * 3600) + (int)Time.realtimeSinceStartup;
                    }
                    else if (type == NobDefine.SHOP_TYPE.GACHA_HIGH_HERO)
                    {
                        info.remain_time = (int)(data.freeTime * 3600) + (int)Time.realtimeSinceStartup;
                        Singleton<WorldData>.Instance.m_playerData.High_NextChargeTime = (int)(data.freeTime * 3600) + (int)Time.realtimeSinceStartup;
                    }

                    // The row loses its free flag and one remaining free pull.
                    shopDataList[i].isFreeGacha = false;
                    shopDataList[i].remainFreeCount--;

                    // The slot showing this row is updated too, so its free state clears without
                    // rebuilding the grid.
                    GetShopInfoData(shopDataList[i].tableIndex).ShopItemData.isFreeGacha = false;

                    break;
                }
            }
        }

        // Gacha buys are not subtracted here; every other buy subtracts use_value from its buy
        // currency, and ruby spends are also logged as spent credits.
        if (data.goodsType != NobDefine.SHOP_TYPE.GACHA_HIGH_HERO &&
                data.goodsType != NobDefine.SHOP_TYPE.GACHA_HIGH_ITEM &&
                data.goodsType != NobDefine.SHOP_TYPE.GACHA_NORMAL_HERO &&
                data.goodsType != NobDefine.SHOP_TYPE.GACHA_NORMAL_ITEM)
        {
            if (data.goodsBuyType == NobDefine.ITEM_TYPE.Ruby)
            {
                Singleton<SDKManager>.Instance.LogSpendCredits("shop", data.goodsType.ToString(), use_value);
            }
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(data.goodsBuyType, use_value);
        }

        // Mileage is capped at MileagePoint_S: if the balance plus add_mileage passes the cap the
        // balance is set to the cap, otherwise add_mileage is added. With a cap of 100, 95 owned
        // and 10 added, 105 passes 100, so it becomes 100.
        if ((ulong)((long)Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Mileage) + add_mileage) > (ulong)NobDefine.Constant.MileagePoint_S)
        {
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.SetCurrency(NobDefine.ITEM_TYPE.Mileage, NobDefine.Constant.MileagePoint_S);
        }
        else
        {
            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.Mileage, add_mileage);
        }

        // 마일리지 아이템 구매 대기중인 팝업 닫기.
        OnClickMileageClose();
        // Refreshed after the mileage change so the meter and the redeem button match the new
        // balance.
        MileageCheck();


        if (m_reward_list != null)
        {
            // Collect the new heroes and items for the collection update and the gacha popups
            // below.
            List<NobTableData.CharTableData> newCharList = new List<NobTableData.CharTableData>();
            List<ItemData> newItemList = new List<ItemData>();

            bool isPresent = false;
            bool isCharGacha = false;
            bool isItemGacha = false;

            // Each reward is sorted: heroes and items with a uid are new objects, heroes without a
            // uid go to mail, and items without a uid are applied at once or go to mail.
            for (int i = 0; i < m_reward_list.Count; i++)
            {
                if (m_reward_list[i].is_character)
                {
                    if (m_reward_list[i].item_uid != 0)
                    {
                        isCharGacha = true;
                        CharData charData = new CharData(m_reward_list[i]);
                        Singleton<WorldData>.Instance.m_playerData.AddCharData(m_reward_list[i].item_uid, charData, true);
                        newCharList.Add(charData.tableData);

                        CHAT_GETPAPH getPath = CHAT_GETPAPH.NONE;

                        // The chat path depends on the list size: 1 or 10 rewards with matching
                        // gacha table indices; other sizes log an error and leave the path NONE.
                        if (m_reward_list.Count.Equals(1))
                        {
                            if (data.tableIndex.Equals(NobDefine.Constant.Character_Gacha_Super_1))
                            {
                                getPath = CHAT_GETPAPH.Gacha_Super_Hero;
                            }
                            else if (data.tableIndex.Equals(NobDefine.Constant.Character_Gacha_High_1) ||
                                data.tableIndex.Equals(5002))
                            {
                                getPath = CHAT_GETPAPH.Gacha_High_Hero;
                            }

                        }
                        else if (m_reward_list.Count.Equals(10))
                        {
                            if (data.tableIndex.Equals(NobDefine.Constant.Character_Gacha_Super_10))
                            {
                                getPath = CHAT_GETPAPH.Gacha_Super_Hero10;
                            }
                            else if (data.tableIndex.Equals(NobDefine.Constant.Character_Gacha_High_10))
                            {
                                getPath = CHAT_GETPAPH.Gacha_High_Hero10;
                            }
                        }
                        else
                        {
                            UnityEngine.Debug.LogError("서버에서 리스트 잘못 내려줌. 지훈님한테 말해줘야함.");
                        }

                        // Only heroes graded above LIMIT_SYSTEM_MESSAGE_GRADE are announced in
                        // chat.
                        if (charData.tableData.value > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
                        {
                            Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(getPath, true, charData.tableIndex);
                        }

                        // Each new hero counts once for the hero-get and hero-gacha quests.
                        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET, 1, true);
                        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GACHA, 1, false);
                    }
                    else
                    {
                        isPresent = true;
                    }
                }
                else
                {
                    if (m_reward_list[i].item_uid != 0)
                    {
                        isItemGacha = true;
                        ItemData itemData = new ItemData(m_reward_list[i]);
                        Singleton<WorldData>.Instance.m_playerData.AddItemData(itemData);
                        newItemList.Add(itemData);
						// One reward uses the single-pull chat path and any other count the
						// ten-pull path.
						CHAT_GETPAPH getPath = m_reward_list.Count == 1 ? CHAT_GETPAPH.Gacha_Item : CHAT_GETPAPH.Gacha_Item10;
                        if ((int)itemData.tableData.grade > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
                        {
                            Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(getPath, false, itemData.tableIndex, itemData);
                        }

                        // Only equipment in the Item inventory counts for the equipment quests.
                        if (itemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.Item)
                        {
                            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET, 1, false);
                            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GACHA, 1, false);
                        }
                    }
                    else
                    {
                        // Costume rewards carry no uid; the costume is resolved later through
                        // COSTUME_INFO.
                        if (data.goodsType == SHOP_TYPE.COSTUMESHOP)
                        {
                            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
                            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_888"));
                        }
                        else
                        {
                            NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_reward_list[i].item_id);

                            // Rewards from rows not marked isGetByMail, with a known item, are
                            // added to stamina or currency at once; the others mark the mail box
                            // for refresh.
                            if (!data.isGetByMail && itemData != null)
                            {
                                if (itemData.category == NobDefine.ITEM_CATEGORY.Stamina || itemData.category == NobDefine.ITEM_CATEGORY.Ticket)
                                {
                                    Singleton<SoundManager>.Instance.PlayUISound("ui_stamina");
                                    Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(itemData.type, m_reward_list[i].item_cnt);
                                }
                                else
                                {
                                    // 루비보유시 루비 보너스 패키지에 의한 루비 획득량 증가 효과 끝.
                                    if (itemData.type.Equals(NobDefine.ITEM_TYPE.Ruby))
                                    {
                                        // Gaining rubies here ends the package ruby bonus buff, if
                                        // the player has it.
                                        AccountBuffData accountBuffData = Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(AccountBuffIndex.Package_RubyBonus);
                                        if (accountBuffData != null)
                                        {
                                            Singleton<WorldData>.Instance.m_playerData.RemoveAccountBuff(AccountBuffIndex.Package_RubyBonus);
                                        }
                                    }

                                    if (itemData.type == NobDefine.ITEM_TYPE.Gold)
                                    {
                                        Singleton<SoundManager>.Instance.PlayUISound("ui_gold");
                                    }
                                    else if (itemData.type == NobDefine.ITEM_TYPE.Point_PVP)
                                    {
                                        Singleton<SoundManager>.Instance.PlayUISound("ui_point");
                                    }
                                    else if (itemData.type == NobDefine.ITEM_TYPE.Ruby)
                                    {
                                        Singleton<SoundManager>.Instance.PlayUISound("ui_cash");
                                    }

                                    // The item's type is the currency key, and item_cnt is added
                                    // to it.
                                    Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(itemData.type, m_reward_list[i].item_cnt);
                                }

                                LobbyUIManager.Instance.m_lobbyPopupBox.Close();
                                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_888"));
                            }
                            else
                            {
                                isPresent = true;
                            }
                        }
                    }
                }
            }

            // Only one follow-up runs, in this order: mail notice, hero gacha popup, item gacha
            // popup.
            if (isPresent)
            {
                EventLobbyPresent.instance.IsRefresh = true;
                LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
                EventLobbyPresent.instance.UpdatePresentList();

                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_889"));
            }
            else if (isCharGacha)
            {
                // New heroes are sent to the collection before the popup opens.
                Singleton<CollectionManager>.Instance.SendSetCollection(newCharList);
                // The popup is closed and reopened so it restarts for this result.
                PopupGacha.instance.Close();
                PopupGacha.instance.Show();

                if (newCharList.Count == 1)
                {
                    // The repeat callback is CheckPurchaseItem for heroes and PurchaseItemRequest
                    // for items; both act on m_shopData, which the gacha branch above pointed at
                    // the free row.
                    PopupGacha.instance.CharGacha(this.CheckPurchaseItem, newCharList[0]);
                }
                else if (newCharList.Count == 10)
                {
                    PopupGacha.instance.CharGacha10(this.CheckPurchaseItem, newCharList);
                }
                else
                {
                    // Hero counts other than 1 or 10 open no popup and are reported as a handled
                    // exception.
                    Exception Ex = new Exception("char count missmatch : " + newCharList.Count);
                    Singleton<SDKManager>.Instance.LogHandledException(Ex);
                }
            }
            else if (isItemGacha)
            {
                PopupGacha.instance.Close();
                PopupGacha.instance.Show();

                // Any item count other than 1 uses the ten-item popup.
                if (newItemList.Count == 1)
                {
                    PopupGacha.instance.ItemGacha(PurchaseItemRequest, newItemList[0]);
                }
                else
                {
                    PopupGacha.instance.ItemGacha10(PurchaseItemRequest, newItemList);
                }
            }
        }

        // Package buys mark the mail box for refresh.
        if (data.goodsType.Equals(NobDefine.SHOP_TYPE.PACKAGE) || data.goodsType.Equals(NobDefine.SHOP_TYPE.SPICAL_PACKAGE))
        {
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(true);
            EventLobbyPresent.instance.UpdatePresentList();
        }
        
        // For packages with a buy limit, the local taken record gains one, and a first buy creates
        // the record.
        if (data.goodsType == NobDefine.SHOP_TYPE.PACKAGE && data.buyMax != 0)
        {
            NobDefine.RubyPackageData takenData = Singleton<WorldData>.Instance.m_playerData.GetPackageTakeData(data.tableIndex);
            if (takenData == null)
            {
                takenData = new NobDefine.RubyPackageData();
                takenData.shopTableIdx = data.tableIndex;
                takenData.shopData = new ShopData(data.tableIndex);
            }

            ++takenData.buyCnt;

            Singleton<WorldData>.Instance.m_playerData.SetPackageTakeData(takenData);
        }
        // Takes the first nonzero costume_index; the costume lookup runs only when the costume tab
        // is current and an index was found.
        if (data.goodsType.Equals(NobDefine.SHOP_TYPE.COSTUMESHOP))
        {
            int getCostumeIdx = 0;
            for (int i = 0; i < m_reward_list.Count; i++)
            {
                if (m_reward_list[i].costume_index != 0)
                {
                    getCostumeIdx = m_reward_list[i].costume_index;
                    break;
                }
            }
            if (m_curType == SHOP_TYPE.COSTUMESHOP)
            {
                Debuger.Log("코스튬 샵에서 구매한 CostumeIdx  : " + getCostumeIdx);
                if (getCostumeIdx > 0)
                {
                    SetPurchaseCostume(getCostumeIdx);
                }
            }
        }
        // The final redraw picks up free-pull, currency and package count changes.
        SetFreeIcon();
        setShopItemRenderer();
    }

    /// <summary>
    /// Remembers which costume was bought and asks the server for the costume list to find its uid.
    /// </summary>
    public void SetPurchaseCostume(int costumeIdx)
    {
        puchaseCostumeData = new CostumeShopData(0);
        puchaseCostumeData.costumeIdx = costumeIdx;
        RequestCostumeShopData();
    }

    public void RequestCostumeShopData()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.COSTUME_INFO;
        Singleton<NetworkManager>.Instance.Send(req, OnReciveCostuemShopData);
    }
    /// <summary>
    /// On success with data, finds the bought costume by index to take its uid and mark it not
    /// buyable. An open costume tab gets that one entry and it is added to owned costumes; a closed
    /// tab hands the whole list to player data.
    /// </summary>
    public void OnReciveCostuemShopData(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS && res.costume_info != null)
        {
            List<noblesse.Common.CostumeData> costumeList = res.costume_info.costume_list;
            if (m_Tap_CostumeShop != null)
            {
                for (int i = 0; i < costumeList.Count; i++)
                {
                    if (puchaseCostumeData != null && puchaseCostumeData.costumeIdx == costumeList[i].index)
                    {
                        puchaseCostumeData.uID = costumeList[i].uid;
                        puchaseCostumeData.isBuyAble = false;
                        break;
                    }
                }

                if (m_Tap_CostumeShop.gameObject.activeSelf)
                {
                    CostumeShopData indexData = m_Tap_CostumeShop.UpdateCostumeShopData(puchaseCostumeData);
                    Singleton<WorldData>.Instance.m_playerData.OwnCostumeList.Add(indexData);
                }
                else
                {
                    Singleton<WorldData>.Instance.m_playerData.SetCostumePurchaseList(costumeList);
                }
            }
            // Cleared only after a successful reply that carries data.
            puchaseCostumeData = null;
        }
    }

    /// <summary>
    /// First slot whose bound data has this table index; null if none.
    /// </summary>
    ShopInfoData GetShopInfoData(int tableIndex)
    {
        for (int i = 0; i < shopInfoDataList.Count; i++)
        {
            if (shopInfoDataList[i].ShopItemData.tableIndex == tableIndex)
            {
                return shopInfoDataList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Shows the limit or free-time message, and for any other result a box with the protocol,
    /// result and the pay_id and product id from PPPurchaseData.lastData.
    /// </summary>
    void OnRecivePurchaseFailItem(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.BUY_PACKAGE_ITEM_MAX)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_886"));
        }
        else if (res.result == noblesse.Result.tag.FREE_TIME_ERROR)
        {
            // 구매 할 수 없습니다.
            string msg = LanguageManager.GetText("UiText_887");
            CommonMsgBox.ShowMsgBox(msg, null, "CloseWindow");
        }
        else
        {
            // 서버에서 걸러 지지만 어뷰징 방지 핑계 오류.
            string msg = "(GF)" + LanguageManager.GetText("UiText_792");

            msg += "command : " + res.protocol + "\n";
            msg += "result : " + res.result + "\n";

            msg += "pay_id : " + EventLobbyShop.PPPurchaseData.lastData.pay_id + "\n";
            msg += "store_product_id : " + EventLobbyShop.PPPurchaseData.lastData.store_product_id;

            CommonMsgBox.ShowMsgBox(msg, null, "CloseWindow");
        }
    }

    /// <summary>
    /// Manual retry: setting isCallByLogin makes an empty reply silent, as after login.
    /// </summary>
    public void OnClickUnfinishedPurchase()
    {
        isCallByLogin = true;
        SendPurchaseInfo();
    }

    /// <summary>
    /// Sets the meter and the active tier from owned mileage. Below tier B the slider is ownMileage
    /// * 0.000033, so 10000 gives 0.33; the B-to-A and A-to-S bands each add 0.33 in 10000-point
    /// steps; at or above S it is 1. Only the reached top tier keeps OnClickMileageChange, and
    /// m_MileageData becomes that tier's shop row.
    /// </summary>
    void MileageCheck()
    {
        float ownMileage = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Mileage);
        m_sliderMileage.value = ownMileage / NobDefine.Constant.MileagePoint_S;

        if (ownMileage >= NobDefine.Constant.MileagePoint_S)
        {
            m_sliderMileage.value = 1f;
            m_spMainMileageBox_S.color = Color.white;
            m_spMainMileageBox_A.color = Color.white;
            m_spMainMileageBox_B.color = Color.white;
            m_btnMileage_B.functionName = string.Empty;
            m_btnMileage_A.functionName = string.Empty;
            m_btnMileage_S.functionName = "OnClickMileageChange";
            m_MileageData = new ShopData(NobDefine.Constant.S_ClassIndex);
            // The glow is moved under the reached tier sprite and centred on it.
            m_spMileageLight.transform.parent = m_spMainMileageBox_S.transform;
            m_spMileageLight.transform.localPosition = Vector3.zero;
            m_spMileageLight.gameObject.SetActive(true);
        }
        else if (ownMileage >= NobDefine.Constant.MileagePoint_A)
        {
            // Within the A band the value is 0.66 plus the steps past A scaled to a third: with A
            // at 60000 and S at 90000, 75000 gives 1.5 steps of 3, so 0.66 + 1.5 * 0.11 = 0.825.
            float plusMileage = (ownMileage - NobDefine.Constant.MileagePoint_A) / 10000;
            int totalCnt = (NobDefine.Constant.MileagePoint_S - NobDefine.Constant.MileagePoint_A) / 10000;
            m_sliderMileage.value = 0.66f + plusMileage * (0.33f / totalCnt);

            m_spMainMileageBox_S.color = Color.gray;
            m_spMainMileageBox_A.color = Color.white;
            m_spMainMileageBox_B.color = Color.white;
            m_btnMileage_B.functionName = string.Empty;
            m_btnMileage_A.functionName = "OnClickMileageChange";
            m_btnMileage_S.functionName = string.Empty;
            m_MileageData = new ShopData(NobDefine.Constant.A_ClassIndex);
            m_spMileageLight.transform.parent = m_spMainMileageBox_A.transform;
            m_spMileageLight.transform.localPosition = Vector3.zero;
            m_spMileageLight.gameObject.SetActive(true);
        }
        else if (ownMileage >= NobDefine.Constant.MileagePoint_B)
        {
            // Same scaling for the B band, starting at 0.33.
            float plusMileage = (ownMileage - NobDefine.Constant.MileagePoint_B) / 10000;
            int totalCnt = (NobDefine.Constant.MileagePoint_A - NobDefine.Constant.MileagePoint_B) / 10000;
            m_sliderMileage.value = 0.33f + plusMileage * (0.33f / totalCnt);

            m_spMainMileageBox_S.color = Color.gray;
            m_spMainMileageBox_A.color = Color.gray;
            m_spMainMileageBox_B.color = Color.white;
            m_btnMileage_B.functionName = "OnClickMileageChange";
            m_btnMileage_A.functionName = string.Empty;
            m_btnMileage_S.functionName = string.Empty;
            m_MileageData = new ShopData(NobDefine.Constant.B_ClassIndex);
            m_spMileageLight.transform.parent = m_spMainMileageBox_B.transform;
            m_spMileageLight.transform.localPosition = Vector3.zero;
            m_spMileageLight.gameObject.SetActive(true);
        }
        else
        {
            m_sliderMileage.value = ownMileage * 0.000033f;

            m_spMainMileageBox_S.color = Color.gray;
            m_spMainMileageBox_A.color = Color.gray;
            m_spMainMileageBox_B.color = Color.gray;
            m_btnMileage_B.functionName = string.Empty;
            m_btnMileage_A.functionName = string.Empty;
            m_btnMileage_S.functionName = string.Empty;
            // Below tier B no tier is selected and the glow is hidden.
            m_MileageData = null;
            m_spMileageLight.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Redeems the reached tier: with none a toast is shown; otherwise the tier row becomes the
    /// selection and the buy box opens with the mileage texts.
    /// </summary>
    void OnClickMileageChange()
    {
        if (m_MileageData == null)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00112");
            return;
        }
        m_shopData = m_MileageData;
        string msg = LanguageManager.GetText("00114");    // 마일리지 상품을 구입하시겠습니까?
        string warringMsg = Util.CombineString(new string[] { LanguageManager.GetText("00115"), "\n", LanguageManager.GetText("00116") });    // 구매 즉시 사용되며, 마일리지가 사용됩니다
        ShowBuyBox(m_MileageData, msg, warringMsg);
    }

    /// <summary>
    /// Opens the tier list with only the reached top tier white, undimmed and using sprite BTN_012;
    /// the other tiers are gray, dimmed and use BTN_014. Below tier B all three are dimmed.
    /// </summary>
    void OnClickMileageGoodsList()
    {
        float ownMileage = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Mileage);

        // 모든 상품 가능.
        if (ownMileage >= NobDefine.Constant.MileagePoint_S)
        {
            m_spMileageBox_B.color = Color.gray;
            m_spMileageBox_A.color = Color.gray;
            m_spMileageBox_S.color = Color.white;

            m_trMileageDark_B.gameObject.SetActive(true);
            m_trMileageDark_A.gameObject.SetActive(true);
            m_trMileageDark_S.gameObject.SetActive(false);

            m_btnMileage_B.GetComponent<UISprite>().spriteName = "BTN_014";
            m_btnMileage_A.GetComponent<UISprite>().spriteName = "BTN_014";
            m_btnMileage_S.GetComponent<UISprite>().spriteName = "BTN_012";
        }
        else if (ownMileage >= NobDefine.Constant.MileagePoint_A && ownMileage < NobDefine.Constant.MileagePoint_S)
        {
            m_spMileageBox_B.color = Color.gray;
            m_spMileageBox_A.color = Color.white;
            m_spMileageBox_S.color = Color.gray;

            m_trMileageDark_B.gameObject.SetActive(true);
            m_trMileageDark_A.gameObject.SetActive(false);
            m_trMileageDark_S.gameObject.SetActive(true);

            m_btnMileage_B.GetComponent<UISprite>().spriteName = "BTN_014";
            m_btnMileage_A.GetComponent<UISprite>().spriteName = "BTN_012";
            m_btnMileage_S.GetComponent<UISprite>().spriteName = "BTN_014";
        }
        else if (ownMileage >= NobDefine.Constant.MileagePoint_B && ownMileage < NobDefine.Constant.MileagePoint_A)
        {
            m_spMileageBox_B.color = Color.white;
            m_spMileageBox_A.color = Color.gray;
            m_spMileageBox_S.color = Color.gray;

            m_trMileageDark_B.gameObject.SetActive(false);
            m_trMileageDark_A.gameObject.SetActive(true);
            m_trMileageDark_S.gameObject.SetActive(true);

            m_btnMileage_B.GetComponent<UISprite>().spriteName = "BTN_012";
            m_btnMileage_A.GetComponent<UISprite>().spriteName = "BTN_014";
            m_btnMileage_S.GetComponent<UISprite>().spriteName = "BTN_014";
        }
        else
        {
            m_spMileageBox_B.color = Color.gray;
            m_spMileageBox_A.color = Color.gray;
            m_spMileageBox_S.color = Color.gray;

            m_trMileageDark_B.gameObject.SetActive(true);
            m_trMileageDark_A.gameObject.SetActive(true);
            m_trMileageDark_S.gameObject.SetActive(true);

            m_btnMileage_B.GetComponent<UISprite>().spriteName = "BTN_014";
            m_btnMileage_A.GetComponent<UISprite>().spriteName = "BTN_014";
            m_btnMileage_S.GetComponent<UISprite>().spriteName = "BTN_014";
        }

        NGUITools.SetActive(m_MileageGoodsListUI.gameObject, true);
    }

    public void OnClickMileageClose()
    {
        // Closing the list does not change the selection or the meter.
        NGUITools.SetActive(m_MileageGoodsListUI.gameObject, false);
    }

    public ShopData GetShopData()
    {
        return m_shopData;
    }

    public void SetShopData(ShopData shopData)
    {
        m_shopData = shopData;
    }

    /// <summary>
    /// Sends the player back to the shop on the tab for the missing currency, closing the gacha
    /// popup first.
    /// </summary>
    public void EmptyCurrency(NobDefine.SHOP_TYPE shopType)
    {
        PopupGacha.instance.Close();

        LobbyUIManager.Instance.m_lobbyPopupBox.m_naviShopType = shopType;
        LobbyUIManager.Instance.Open(UI_Type.Shop);
        LobbyUIManager.Instance.ClearDarkData();
    }

    /// <summary>
    /// Picks the confirmation for data, stores warringMsg for it, and for a free gacha with pulls
    /// left swaps m_shopData to the free row. Callers set m_shopData first, since the later steps
    /// read it rather than data.
    /// </summary>
    void ShowBuyBox(ShopData data, string msg, string warringMsg)
    {
        m_msg = warringMsg;

        if (data.GoodsInfo == null && data.tableData != null)
        {
            // 무과금 가챠 이면서 구매 가능 횟수가 남았을 경우 무료 구매 shop index 로 변경.
            if (data.isFreeGacha && data.tableData.freeIndex != 0 && data.remainFreeCount > 0)
            {
                m_shopData = new ShopData(data.tableData.freeIndex);
            }

            // At full mileage, an item that grants mileage shows the full-mileage warning whose
            // confirm leads to OnShopItemBuyBox.
            if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Mileage) >= (ulong)NobDefine.Constant.MileagePoint_S)
            {
                if (m_shopData.tableData != null && m_shopData.tableData.getMileageValue > 0)
                {
                    //마일리지 100% 확인.
                    OnFullMileageWarringBox();
                }
                else
                {
                    OnShopItemBuyBox();
                }
            }
            else
            {
                OnShopItemBuyBox();
            }
        }

        else if (data.GoodsInfo != null)
        {
            // In the editor the buy box still opens, followed by a toast.
            if (WorldData.isEditor)
            {
                OnShopItemBuyBox();
                CommonMsgBox.ShowToastMessage("에디터에서 현금상품은 구매되지 않음");
                return;
            }
            OnShopItemBuyBox();
        }
        else
        {
            OnShopItemBuyBox();
        }
    }

    void OnFullMileageWarringBox()
    {
        CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5482"), 26, this.gameObject, "OnShopItemBuyBox", null, "CloseWindow");
    }

    /// <summary>
    /// Final dispatch: cash goods with show_panel 96 and table packages open the package popup,
    /// other cash goods go straight to SendPurchaseMake, and the rest open the lobby purchase popup
    /// whose confirm calls StartPurchaseItem with m_msg.
    /// </summary>
    void OnShopItemBuyBox()
    {
        CommonMsgBox.close();

        if (m_shopData.GoodsInfo != null)
        {
            // 패키지의 경우 처리 하기 위해서 
            if (m_shopData.GoodsInfo.show_panel == 96)
            {
                Debuger.FixMe("패키지 상품리스트 보여주는 팝업으로 이동시켜줘야한다.");
                m_realMoneyPackageUI.Show(m_shopData);
            }
            else
            {
                SendPurchaseMake(m_shopData);
            }
        }
        else if (m_shopData.tableData.goodsType == SHOP_TYPE.PACKAGE)
        {
            m_realMoneyPackageUI.Show(m_shopData);
        }
        else
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Purchase_ShopItem, false, this.gameObject, "StartPurchaseItem", m_msg, string.Empty, null, "Close");
        }
    }

    /// <summary>
    /// Returns the slot GameObject for a table index, or null; only rows currently bound to a slot
    /// are found.
    /// </summary>
    public GameObject FindSlotByTableIndex(int index)
    {
        for (int i = 0; i < shopInfoDataList.Count; i++)
        {
            if (shopInfoDataList[i].ShopItemData.tableIndex.Equals(index))
            {
                return shopInfoDataList[i].gameObject;
            }
        }

        return null;
    }

    private void ShowLootBoxArticle()
    {
        LobbyUIManager.Instance.ShowLootBoxArticle();
    }

    // 오늘의 루비 쿠폰 리스트.
    private void SendGetTodayRubyPackageList()
    {
        // The reply is handled by OnReciveGetTodayRubyPackageList, which the PACKAGE tab depends
        // on.
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.PACKAGE_SHOP_LIST;

        Singleton<NetworkManager>.Instance.Send(req, OnReciveGetTodayRubyPackageList);
    }

    /// <summary>
    /// Rebuilds today's ruby package ids from the reply, dropping duplicates, and redraws the grid
    /// from its start.
    /// </summary>
    void OnReciveGetTodayRubyPackageList(noblesse.Ack res)
    {
        Singleton<WorldData>.Instance.m_playerData.m_TodayRubyPackageList.Clear();

        for (int i = 0; i < res.package_shop_list.shop_id_list.Count; i++)
        {
            if (!Singleton<WorldData>.Instance.m_playerData.m_TodayRubyPackageList.Contains(res.package_shop_list.shop_id_list[i]))
            {
                Singleton<WorldData>.Instance.m_playerData.m_TodayRubyPackageList.Add(res.package_shop_list.shop_id_list[i]);
            }
        }

        setShopItemRenderer();
        m_grid.Reposition();
        m_scrollview.SetDragAmount(0, 0, false);
    }

    // 전체 패키지 구매 리스트 가져옴.
    private void SendGetPackageTakeList()
    {
        // The reply refreshes the per-package take counts used for package limits.
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.PACKAGE_TAKE_LIST;

        Singleton<NetworkManager>.Instance.Send(req, OnReciveGetPackageTakeList);
    }

    /// <summary>
    /// On success, an empty take list passes null to SetPackageTakeData; otherwise each converted
    /// entry is stored one at a time, then the grid redraws. A failed reply leaves both the data
    /// and the grid as they were.
    /// </summary>
    void OnReciveGetPackageTakeList(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // 리스트 초기화
            if (res.package_take_list.take_list.Count == 0)
            {
                Singleton<WorldData>.Instance.m_playerData.SetPackageTakeData(null);
            }
            else
            {
                for (int i = 0; i < res.package_take_list.take_list.Count; i++)
                {
                    NobDefine.RubyPackageData tData = NobDefine.RubyPackageData.Convert(res.package_take_list.take_list[i]);
                    Singleton<WorldData>.Instance.m_playerData.SetPackageTakeData(tData);
                }
            }

            setShopItemRenderer();
            m_grid.Reposition();
            m_scrollview.SetDragAmount(0, 0, false);
        }
    }

    /// <summary>
    /// Grants PURCHASE_TAKE rewards: every hero is added even without a uid, items with a uid are
    /// added, and id-only rewards raise stamina or currency at once. Unlike ProcessPurchaseItem
    /// nothing goes to mail, and gaining rubies ends the daily ruby bonus buff.
    /// </summary>
    void ProcessRewardItem(List<noblesse.Common.ItemInfo> rewardList)
    {
        if (rewardList != null)
        {
            for (int i = 0; i < rewardList.Count; i++)
            {
                if (rewardList[i].is_character)
                {
                    CharData charData = new CharData(rewardList[i]);
                    Singleton<WorldData>.Instance.m_playerData.AddCharData(rewardList[i].item_uid, charData, true);
                }
                else if (rewardList[i].item_uid != 0)
                {
                    ItemData itemData = new ItemData(rewardList[i]);
                    Singleton<WorldData>.Instance.m_playerData.AddItemData(itemData);
                }
                else // id type
                {
                    NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardList[i].item_id);

                    if (itemData != null)
                    {
                        if (itemData.category == NobDefine.ITEM_CATEGORY.Stamina || itemData.category == NobDefine.ITEM_CATEGORY.Ticket)
                        {
                            Singleton<SoundManager>.Instance.PlayUISound("ui_stamina");
                            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(itemData.type, rewardList[i].item_cnt);
                        }
                        else
                        {
                            // 루비보유시 루비 보너스 패키지에 의한 루비 획득량 증가 효과 끝.
                            if (itemData.type.Equals(NobDefine.ITEM_TYPE.Ruby))
                            {
                                AccountBuffData accountBuffData = Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(AccountBuffIndex.Daily_RubyBonus);
                                if (accountBuffData != null)
                                {
                                    Singleton<WorldData>.Instance.m_playerData.RemoveAccountBuff(AccountBuffIndex.Daily_RubyBonus);
                                }
                            }

                            if (itemData.type.Equals(NobDefine.ITEM_TYPE.Gold))
                            {
                                Singleton<SoundManager>.Instance.PlayUISound("ui_gold");
                            }
                            else if (itemData.type.Equals(NobDefine.ITEM_TYPE.Point_PVP))
                            {
                                Singleton<SoundManager>.Instance.PlayUISound("ui_point");
                            }
                            else if (itemData.type.Equals(NobDefine.ITEM_TYPE.Ruby))
                            {
                                Singleton<SoundManager>.Instance.PlayUISound("ui_cash");
                            }

                            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(itemData.type, rewardList[i].item_cnt);
                        }
                    }
                }
            }
        }
    }
}
