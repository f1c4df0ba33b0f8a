/*
 * Runs the lobby's hero inventory window. One side shows a hero list or a blood stone list, and
 * the other shows the panel that matches Select_Type: the hero detail card, the deck editor,
 * sell/decomposition, skill enchant, the hero
 * enchant/combine/evolution/transcend/awaken/convert/select/combination panels, or stone
 * enchant/evolution. OnClickActionButton stores the mode, fills the panel, and then SetActionUI
 * switches each panel on or off. Hero slot clicks come back through OnClickCharSlot, which
 * dispatches on m_charSlotActionType, and stone slot clicks come back through OnClickItemSlot,
 * which dispatches on Type_ItemAction. UiInit must run first because InitComponent creates or
 * finds every widget the other methods use. Deck, lock and stone-release changes are sent as
 * requests, and their handlers update the shared player data in WorldData before redrawing.
 */
using UnityEngine;
using System.Collections.Generic;
using UnionAssets.FLE;

public class EventLobbyCharacter : WindowBase {

	/// <summary>
	/// Loaded slot prefab asset; InitComponent keeps one inactive instance of it in slotObj, and
	/// createSlot and the sub-weapon loop clone that instance.
	/// </summary>
	UnityEngine.Object objectPath;

    /// <summary>
    /// Set in Init and reset to null in OnDestroy, so code outside the window reaches whichever
    /// instance was initialised last.
    /// </summary>
    public static EventLobbyCharacter Instance;

	GameObject slotObj;

    /// <summary>
    /// Stays false until OnClickDeckChange runs once, so the first deck toggle change is silent and
    /// every later one plays the tap sound.
    /// </summary>
    bool isToggleSound = false;

    /// <summary>
    /// Backing value for Select_Type; it decides which right-side panel SetActionUI shows and which
    /// branch OnClickActionButton takes.
    /// </summary>
    private NobDefine.CharInven_Type m_select_Type = NobDefine.CharInven_Type.Character_Info;

    private NobDefine.ItemActionType type_ItemAction = NobDefine.ItemActionType.INVEN;

    /// <summary>
    /// Decides what a hero slot click means in OnClickCharSlot; OnClickActionButton sets it to
    /// None, Party, Decomposition or SkillEnchant depending on the mode.
    /// </summary>
    NobDefine.CharSlot_ActionType m_charSlotActionType;

    /// <summary>
    /// Hero currently selected; OnClickCharSlot sets it from the clicked slot, Draw clears it
    /// (except when returning from the sub-weapon window), and opening the deck editor clears it
    /// too. Most button handlers read it without a null check.
    /// </summary>
    CharData m_characterData;

    public NobDefine.CharSlot_ActionType CharSlotActionType
    { get { return m_charSlotActionType; } set { m_charSlotActionType = value; } }

    public CharData CharacterData
    { get { return m_characterData; } set { m_characterData = value; } }

    public NobDefine.CharInven_Type Select_Type
    {
        get 
		{ 
			return m_select_Type;
        }

        set
        {
            if (m_select_Type != value)
            {
                
            }
            m_select_Type = value;
        }
    }

    /// <summary>
    /// Setting this also pushes the value into the stone scroll list, so the list treats slot
    /// clicks for the same action; the null check covers calls made before InitComponent assigns
    /// the list.
    /// </summary>
    public NobDefine.ItemActionType Type_ItemAction
    {
        get { return type_ItemAction; }
        set
        {
            type_ItemAction = value;
            if (m_ItemScrollList != null)
            {
                m_ItemScrollList.ActionType = value;
            }
        }
    }

    public OnCharacterStrengtnen m_onCharacterEnchant;

    public OnCharacterCombine m_onCharacterCombine;

    public OnCharacterEvolution m_onCharacterEvolution;

    public OnCharacterTranscend m_onCharacterTranscend;

    public OnCharacterAwaken m_onCharacterAwaken;

    public OnCharacterAwakenChange m_onCharacterAwakenChange;

    public OnCharacterConvert m_onCharacterConvert;

    public OnCharacterSelect m_onCharacterSelect;

    public OnCharacterCombination m_onCharacterCombination;

    public OnSellProcess m_OnSell;

    /// <summary>
    /// Animation component created in InitComponent under the lobby's in-game camera;
    /// StartStrengthenProcess only forwards to it.
    /// </summary>
    StrengthenProcess m_strengthenProcess;

    /// <summary>
    /// One equip effect object per blood stone slot, at the same index as m_EquipedBloodStoneList;
    /// SetEquipBloodStone switches them.
    /// </summary>
    List<GameObject> list_equipEffects;

    /// <summary>
    /// Stone enchant materials picked so far; GetItemEnchantExp adds their enchantPoint, and
    /// AutoSetStoneEnchant stops adding at MAX_ENCHANT_MATERIAL_COUNT.
    /// </summary>
    List<ItemData> ItemEnchantList = new List<ItemData>();

    public OnBloodStoneStrengthen m_trStoneEnchant;

    public OnBloodStoneEvolution m_StoneEvolution;

    public OnBloodStoneCraft m_BloodStoneCraft;

    public bool IsLeader
    {
        get { return m_Isleader; }
        set { m_Isleader = value; }
    }
    /// <summary>
    /// True while the deck editor waits for the player to click the hero who becomes leader;
    /// OnClickLeaderChange sets it, and OnDeckLeader or SetLeaderChange(null) clear it.
    /// </summary>
    private bool m_Isleader = false;

    /// <summary>
    /// Last fractional enchant level handed to the stone enchant slider as its target; the next
    /// SetSliderData call animates from this value, so each update stores the new target here
    /// afterwards.
    /// </summary>
    float currentItemStrExp;

    /// <summary>
    /// Registers this window as Instance before building widgets, so code run during InitComponent
    /// can already reach it.
    /// </summary>
    void Init()
    {
        Instance = this;
        Select_Type = NobDefine.CharInven_Type.Character_Info;
        InitComponent();
        ItemEnchantList = new List<ItemData>();
    }

    Transform m_trCharacterInfo;
    UISprite m_infoCapa;
    UILabel m_lbCapaName;
    UILabel m_infoLevel;
    UILabel m_infoPrefix;
    UILabel m_infoName;
    UILabel m_infoLimitEvolution;

    /// <summary>
    /// One star sprite per possible grade, found by index in InitComponent and filled by
    /// SetRankStar.
    /// </summary>
    UISprite[] m_infoRank;
    UISlider m_infoExpSlider;
    UILabel m_infoExpValue;

    Transform m_highUITransform;
    OnDefaultStat m_defaultStat;
    /// <summary>
    /// Skill type to skill slot on the detail card; DrawCharData walks every entry, so each key
    /// added in InitComponent is redrawn for each hero.
    /// </summary>
    Dictionary<NobDefine.SKILL_TYPE, SlotData> slotDic;

    NoblessButton m_btn_function_1;
    NoblessButton m_btn_function_2;
    NoblessButton m_btn_function_3;

    NoblessButton m_btnSkillEnchant;
    NoblessButton m_btn_lock;
    NoblessButton m_sellButton;
    NoblessButton m_btn_DeckClean;

    NoblessButton m_btn_convert;
    NoblessButton m_btn_combination;
    NoblessButton m_btn_improve;

    SetCharDetailStat m_setcharDetailStat;
    NoblessButton m_darkBox;

    Transform m_trPartyManager;

    List<NoblessToggle> m_deckToggles;
    SetDeckInfo m_setDeckInfo;
    NoblessButton m_leaderChangeButton;

    UIPanel m_deckPanel;
    UIPanel m_partyRegisterPanel;
    GameObject m_EmptyDeckSlot;
    NoblessButton m_preArrow;
    NoblessButton m_nextArrow;
    /// <summary>
    /// Deck position picked by clicking a deck slot while waiting for a hero; NONE means no
    /// position is pending. StartDeckSetting and PartyManagerDarkClose reset it.
    /// </summary>
    NobDefine.DECK_POS curPos = NobDefine.DECK_POS.NONE;

    /// <summary>
    /// dbIndex of the hero sitting in a deck slot that is being replaced; a nonzero value makes
    /// OnDeckAdd unmark that hero and pass on leadership.
    /// </summary>
    int m_registerDeckIndex;
    /// <summary>
    /// dbIndex of the hero picked from the list for adding to the deck, 0 when none is pending.
    /// </summary>
    int m_partyDataIndex;

    public SkillStrengthenWidget m_trSkillEnchant;

    [HideInInspector]
    public ItemScrollView m_ItemScrollList;

    /// <summary>
    /// One deck-membership indicator per deck kind on the detail card, filled in InitComponent and
    /// lit by DrawCharData.
    /// </summary>
    private List<IncludeDeckNum> list_isInDeck = new List<IncludeDeckNum>();
    private List<SlotData> m_EquipedBloodStoneList;

    /// <summary>
    /// Sub-weapon slots on the detail card; only the first opens the equip window, the others show
    /// a closed-slot toast.
    /// </summary>
    private List<SlotData> m_EquipedSubWeaponList;
    /// <summary>
    /// Same index as m_EquipedSubWeaponList; an entry is null when that slot has no effect child,
    /// so every user checks for null.
    /// </summary>
    List<Transform> m_EquipedSubWeaponEffectList = new List<Transform>();

    /// <summary>
    /// Up to three set-bonus rows under the stone box; SetEquipBloodStone fills them in order.
    /// </summary>
    List<GameObject> m_stoneSets;

    /// <summary>
    /// Box for a stone the hero already wears, set up with the remove action.
    /// </summary>
    private BloodStoneAction m_equip_stoneBox;
    /// <summary>
    /// Box for a stone picked from the inventory, set up with the equip action; SetActive_Inven
    /// re-marks its item in the list.
    /// </summary>
    private BloodStoneAction m_select_stoneBox;

    private GameObject m_ItemDark;

    private StoneInfoBox m_stoneinfoBox;

    /// <summary>
    /// Set bonuses active for the shown hero, rebuilt by SetEquipBloodStone from the per-set stone
    /// counts.
    /// </summary>
    private List<NobTableData.ItemSetData> list_setData = new List<NobTableData.ItemSetData>();

    /// <summary>
    /// Deck chosen by the last deck toggle, read from the toggle's DeckNumData.
    /// </summary>
    private NobDefine.DECK_NUM m_changeDeckNum = NobDefine.DECK_NUM.DECK_MAIN;

    public bool isMainLobbyOpen;

    /// <summary>
    /// Set when a deck switch first sends a pending leader choice; OnDeckLeader then only shows the
    /// leader mark on that hero instead of redrawing the deck.
    /// </summary>
    bool isLeaderChange;

    public override void UiInit()
    {
        // The base class runs first, then Init builds all widgets.
        base.UiInit();
        Init();
    }

    /// <summary>
    /// Redraws the window each time it is shown. The window resets filters, stone panels and stone
    /// slots, then re-enters the current mode through OnClickActionButton.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();
        // The detail card is put back on the HighUI layer on every draw.
        LayerManager.ChangeLayers(m_highUITransform.gameObject, "HighUI");
        // OnPressCharSlot turns this collider off while a hero info popup is open, so it is turned
        // back on here.
        m_charScrollUI.m_btnFilter.GetComponent<BoxCollider>().enabled = true;
        m_charScrollUI.m_FilterNum = 0;
        m_BloodStoneCraft.Close();
        NGUITools.SetActive(m_trStoneEnchant.gameObject, false);
        ResetEquipBloodStone();

        // On return from the sub-weapon window (Select_Type SubWeapon) the selected hero is kept
        // and the mode goes back to Character_Info, so the same hero is selected again. Otherwise
        // the hero is cleared and the list scrolls to the top, which makes Character_Info select
        // the first slot.
        if (Select_Type != NobDefine.CharInven_Type.SubWeapon)
        {
            m_characterData = null;
            m_charScrollUI.m_scrollView.SetDragAmount(0, 0, false);
        }
        else
            Select_Type = NobDefine.CharInven_Type.Character_Info;

        // The detailed stat panel always starts closed.
        closeBox();

        OnClickActionButton(Select_Type);
        // The remove-all button stays hidden until a stone slot is clicked.
        ActiveBloodStoneAllRemoveBtn(false);
    }

    // WindowBase 메소드
    public override void Show()
    {
        base.Show();
    }

    // WindowBase 메소드
    public override void Close()
    {
        // Going back to Character_Info here means the next Draw does not take the sub-weapon
        // branch.
        isMainLobbyOpen = false;	// 메인로비 오픈여부
        Select_Type = NobDefine.CharInven_Type.Character_Info;
        // The 3D hero is cleared and the new-item flags for heroes and both item inventories are
        // set before the base close.
        LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
        Singleton<WorldData>.Instance.m_playerData.SetCharacterNewFlag();
        Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(NobDefine.INVENTORY_TYPE.Item);
        Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(NobDefine.INVENTORY_TYPE.SubItem);
        base.Close();
        m_Popup_Blason.Close();
    }

    public SetCharScrollView m_charScrollUI;

    NoblessButton m_btnCostume;
    NoblessButton m_btn_BloodStoneAllRemove;

    Popup_Blason m_Popup_Blason;
    NoblessButton m_btn_BlasonPopup;

    /// <summary>
    /// Builds the whole window once. The slot template must exist before any createSlot call, and
    /// m_highUITransform must be found before the skill, stone and sub-weapon slots, because they
    /// are placed relative to it.
    /// </summary>
    void InitComponent()
    {
        objectPath = ResourcesLoader.Load("UI/Common/Slot");
        // The template stays inactive under this window; each visible slot is a clone of it.
        slotObj = UnityEngine.Object.Instantiate(objectPath) as GameObject;
        slotObj.transform.parent = this.transform;
        NGUITools.SetActive(slotObj, false);

        // The strengthen animation lives under the lobby's in-game camera rather than this window,
        // at its origin and unit scale.
        GameObject strengthenObj = UnityEngine.Object.Instantiate(ResourcesLoader.Load("UI/Animation/StrengthenAnimation")) as GameObject;
        strengthenObj.transform.parent = LobbyUIManager.Instance.InGameCamera;
        strengthenObj.transform.localPosition = Vector3.zero;
        strengthenObj.transform.localScale = new Vector3(1, 1, 1);
        m_strengthenProcess = strengthenObj.GetComponent<StrengthenProcess>();
        m_strengthenProcess.Init();

        #region 영웅 상세 정보(카드)
        m_trCharacterInfo = transform.Find("Menu/OnCharacterInfo");
        m_infoCapa = m_trCharacterInfo.Find("HighUI/capa").GetComponent<UISprite>();
        m_lbCapaName = m_trCharacterInfo.Find("HighUI/capaName").GetComponent<UILabel>();
        m_infoLevel = m_trCharacterInfo.Find("HighUI/LevelValue").GetComponent<UILabel>();
        m_infoPrefix = m_trCharacterInfo.Find("HighUI/prefix").GetComponent<UILabel>();
        m_infoName = m_trCharacterInfo.Find("HighUI/name").GetComponent<UILabel>();
        m_infoLimitEvolution = m_trCharacterInfo.Find("HighUI/lb_limitEvolution").GetComponent<UILabel>();

        // Child names run Star0 to Star(MAX_CHARACTER_GRADE - 1); for example, a maximum of 5
        // looks up Star0 to Star4.
        m_infoRank = new UISprite[NobDefine.Constant.MAX_CHARACTER_GRADE];
        for (int index = 0; index < NobDefine.Constant.MAX_CHARACTER_GRADE; index++)
        {
            string resultString = Util.CombineString("HighUI/Rank/Star", index.ToString());
            m_infoRank[index] = m_trCharacterInfo.Find(resultString).GetComponent<UISprite>();
        }
        m_infoExpSlider = m_trCharacterInfo.Find("HighUI/ExpSlider").GetComponent<UISlider>();
        m_infoExpValue = m_infoExpSlider.transform.Find("value").GetComponent<UILabel>();
        m_highUITransform = m_trCharacterInfo.Find("HighUI");

		m_defaultStat = m_highUITransform.Find("Base/DefaultStat").GetComponent<OnDefaultStat>();
		m_defaultStat.Init();
		
        // Each marker object gets a cloned slot placed beside it. Extreme uses the slot_awaken
        // marker and Awaken uses slot_special.
        slotDic = new Dictionary<NobDefine.SKILL_TYPE, SlotData>();

        slotDic.Add(NobDefine.SKILL_TYPE.Leader, createSlot(m_highUITransform.Find("SkillObject/slot_leader")));
        slotDic.Add(NobDefine.SKILL_TYPE.Passive1, createSlot(m_highUITransform.Find("SkillObject/slot_passive1")));
        slotDic.Add(NobDefine.SKILL_TYPE.Passive2, createSlot(m_highUITransform.Find("SkillObject/slot_passive2")));
        slotDic.Add(NobDefine.SKILL_TYPE.Active1, createSlot(m_highUITransform.Find("SkillObject/slot_active1")));
        slotDic.Add(NobDefine.SKILL_TYPE.Extreme, createSlot(m_highUITransform.Find("SkillObject/slot_awaken")));
        slotDic.Add(NobDefine.SKILL_TYPE.Awaken, createSlot(m_highUITransform.Find("SkillObject/slot_special")));
		
        m_EquipedBloodStoneList = new List<SlotData>();
        list_equipEffects = new List<GameObject>();
        // EquipStoneData List 생성
        for (int i = 0; i < NobDefine.Constant.MAX_EQUIP_ITEM_COUNT; i++)
        {
            // Markers are named slot_1 upward, so list index i holds slot number i + 1, matching
            // the itemData.slot - 1 indexing in SetEquipBloodStone.
            Transform tr = m_highUITransform.Find("BloodStoneBox/StoneObject/slot_" + (i + 1));
            m_EquipedBloodStoneList.Add(createSlot(tr));
            list_equipEffects.Add(createEffect(tr));
            LayerManager.ChangeLayers(m_EquipedBloodStoneList[i].gameObject, "HighUI");
            LayerManager.ChangeLayers(list_equipEffects[i].gameObject, "HighUI");
            // Clicks on a worn stone go to OnClickItemSlot, the same entry as clicks from the
            // stone list.
            m_EquipedBloodStoneList[i].GetComponent<NoblessButton>().setMethod(gameObject, "OnClickItemSlot");
        }

        m_stoneSets = new List<GameObject>();
        // Exactly three set-bonus rows, set1 to set3, which caps how many set bonuses
        // SetEquipBloodStone can list.
        for (int i = 0; i < 3; i++)
        {
            m_stoneSets.Add(m_highUITransform.Find("BloodStoneBox/Sprite/under/set" + (i + 1)).gameObject);
        }

        // Dark cover over the stone box, shown only while a stone is being inspected.
        m_ItemDark = m_highUITransform.Find("BloodStoneBox/dark").gameObject;
        NGUITools.SetActive(m_ItemDark, false);

        m_equip_stoneBox = m_highUITransform.Find("EquipStoneBox").GetComponent<BloodStoneAction>();
        m_equip_stoneBox.Init();

        m_select_stoneBox = m_highUITransform.Find("SelectStoneBox").GetComponent<BloodStoneAction>();
        m_select_stoneBox.Init();
        #endregion

        m_btn_function_1 = m_trCharacterInfo.Find("HighUI/ButtonGroup/Btn_Function_1").GetComponent<NoblessButton>();
        m_btn_function_2 = m_trCharacterInfo.Find("HighUI/ButtonGroup/Btn_Function_2").GetComponent<NoblessButton>();
        m_btn_function_3 = m_trCharacterInfo.Find("HighUI/ButtonGroup/Btn_Function_3").GetComponent<NoblessButton>();

        m_btnSkillEnchant = m_trCharacterInfo.Find("HighUI/ButtonGroup/Btn_SkillEnchant").GetComponent<NoblessButton>();
        m_btnSkillEnchant.setMethod(gameObject, "OnClickBtnSkillEnchant");
        m_btn_lock = m_trCharacterInfo.Find("HighUI/ButtonGroup/LockButton").GetComponent<NoblessButton>();
        m_btn_lock.setMethod(gameObject, "OnClickCharacterLock");
		m_btn_lock.soundFileName = "ui_lock";
		
        m_sellButton = m_trCharacterInfo.Find("HighUI/ButtonGroup/SellButton").GetComponent<NoblessButton>();
        m_sellButton.setMethod(gameObject, "OnClickBtnCharSell");
        m_btn_DeckClean = m_trCharacterInfo.Find("HighUI/ButtonGroup/DeckClearButton").GetComponent<NoblessButton>();
        m_btn_DeckClean.setMethod(gameObject, "OnClickCharacterDeckInClean");

        m_btn_convert = m_trCharacterInfo.Find("HighUI/ButtonGroup/Btn_Convert").GetComponent<NoblessButton>();
        m_btn_convert.setMethod(gameObject, "OnClickBtnConvert");

        // # 영웅 조합
        m_btn_combination = m_trCharacterInfo.Find("HighUI/ButtonGroup/Btn_Combination").GetComponent<NoblessButton>();
        m_btn_combination.setMethod(gameObject, "OnClickBtnCombination");
        // Hidden unless the content flag in WorldData is on.
        m_btn_combination.gameObject.SetActive(Singleton<WorldData>.Instance.IsContentOpen); // 230928 추가
        // # 영웅 조합

        // 영웅 승급
        m_btn_improve = m_trCharacterInfo.Find("HighUI/ButtonGroup/Btn_IMPROVE").GetComponent<NoblessButton>();
        m_btn_improve.setMethod(gameObject, "OnClickBtnImprove");

        m_setcharDetailStat = m_highUITransform.Find("AllStat").GetComponent<SetCharDetailStat>();
        m_darkBox = m_highUITransform.Find("AllStat/darkBox").GetComponent<NoblessButton>();
        // Clicking the dark backdrop of the detailed stats closes them through closeBox.
        m_darkBox.setMethod(gameObject, "closeBox");

        #region 메인 오른쪽 패널
        Transform personPanel = m_trCharacterInfo.Find("HighUI/InDeckPos");
        // The label key is "Deck.0" plus the indicator's deck number; for example, deck number 3
        // reads key "Deck.03". The label is taken from the child at the same index as the Deck_N
        // object.
        for (int index = 0; index < NobDefine.Constant.MAX_DECK_KIND; index++)
        {
            IncludeDeckNum include = personPanel.Find("Deck_" + (index + 1)).GetComponent<IncludeDeckNum>();
            personPanel.GetChild(index).Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Deck.0" + (int)include.deckNum);
            list_isInDeck.Add(include);
        }
        #endregion

        // 5성 신규 추가 슬롯
        #region SoulWeaponCollider
        m_EquipedSubWeaponList = new List<SlotData>();

        // Every sub-weapon slot is cloned into its marker's transform rather than beside it,
        // unlike createSlot.
        for (int i = 0; i < NobDefine.Constant.SoulWeaponSlot_MaxCnt; i++)
        {
            Transform tr = m_highUITransform.Find("SoulWeapon/t ("+ (i + 1) + ")");

            GameObject obj = UnityEngine.Object.Instantiate(slotObj) as GameObject;
            LayerManager.ChangeLayers(obj, "HighUI");
            obj.transform.parent = tr.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            SlotData slot = obj.GetComponent<SlotData>();

            // Only the first slot reacts to click, press and release; the others are wired to the
            // closed-slot toast.
            if (i == 0)
            {
                slot.Init(true, gameObject, "OnClickSubWeaponSlot");
                slot.GetComponent<NoblessButton>().setMethod(gameObject, "OnClickSubWeaponSlot", "OnPressSubWeaponSlot", "OnReleaseSubWeaponSlot");
            }
            else
            {
                slot.Init(true, gameObject, "OnClickClosedSubWeaponSlot");
			}

            m_EquipedSubWeaponList.Add(slot);

            // 활성화 이펙트.
            tr = tr.Find("SoulWeapon_effect");

            // The activation effect is optional; when it exists, its particle draws behind the
            // slot's rank widget.
            if (tr != null)
            {
                // 뒷배경 갱신
                UIParticle particle = tr.GetComponent<UIParticle>();
                particle.BackWidget = slot.transform.Find("Slot_Item/rank").GetComponent<UIWidget>();
            }
            m_EquipedSubWeaponEffectList.Add(tr);

            // 강제 리셋 처리.
            slot.SetItemData(null, false, false, true);

            // Each slot starts empty and visible; SetEquipBloodStone fills it later.
            slot.SetActive(true);
        }
        #endregion

        #region 계급, 스킬 오른쪽 화면 버튼 관련
        // Each hero action panel is looked up under Menu and initialised once here; SetActionUI
        // later shows at most one of them.
        m_onCharacterEnchant = transform.Find("Menu/OnCharacterStrengthen").GetComponent<OnCharacterStrengtnen>();
        m_onCharacterEnchant.Init();

        m_onCharacterCombine = transform.Find("Menu/OnCharacterCombine").GetComponent<OnCharacterCombine>();
        m_onCharacterCombine.Init();

        m_onCharacterEvolution = transform.Find("Menu/OnCharacterEvolution").GetComponent<OnCharacterEvolution>();
        m_onCharacterEvolution.Init();

        m_onCharacterTranscend = transform.Find("Menu/OnCharacterTranscend").GetComponent<OnCharacterTranscend>();
        m_onCharacterTranscend.Init();

        m_onCharacterAwaken = transform.Find("Menu/OnCharacterAwaken").GetComponent<OnCharacterAwaken>();
        m_onCharacterAwaken.Init();

        m_onCharacterAwakenChange = transform.Find("Menu/OnCharacterAwakenChange").GetComponent<OnCharacterAwakenChange>();
        m_onCharacterAwakenChange.Init();

        m_onCharacterConvert = transform.Find("Menu/OnCharacterConvert").GetComponent<OnCharacterConvert>();
        m_onCharacterConvert.Init();

        m_onCharacterSelect = transform.Find("Menu/OnCharacterSelect").GetComponent<OnCharacterSelect>();
        m_onCharacterSelect.Init();

        m_onCharacterCombination = transform.Find("Menu/OnCharacterCombination").GetComponent<OnCharacterCombination>();
        m_onCharacterCombination.Init();
        #endregion

        #region 필터 리스트
        Object InvenScrollPrefab = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
        GameObject listTemp = UnityEngine.Object.Instantiate(InvenScrollPrefab) as GameObject;
        m_charScrollUI = listTemp.GetComponent<SetCharScrollView>() as SetCharScrollView;
        // The hero list comes from a prefab and is parented to this window at zero offset and unit
        // scale.
        m_charScrollUI.transform.parent = transform;
        m_charScrollUI.transform.localPosition = Vector3.zero;
        m_charScrollUI.transform.localScale = Vector3.one;

        m_charScrollUI.m_FilterNum = 0;
        m_charScrollUI.Init(4, true);
        // The empty message starts blank; the material list refreshers set a text when their
        // filtered list is empty.
        m_charScrollUI.SetEmptyMessage(string.Empty);
        #endregion

        #region 혈석 장비 리스트
        m_ItemScrollList = transform.Find("Background_StoneScroll").GetComponent<ItemScrollView>();
        // The stone list shows the Item inventory type.
        m_ItemScrollList.Init(NobDefine.INVENTORY_TYPE.Item);

        // The window starts in hero-list mode.
        SetScrollSetActive(true);

        Object StoneBoxPrefab = ResourcesLoader.Load("UI/Character/StoneInfoBox");
        // A single shared stone info box; the info and position helpers move and reparent it on
        // demand.
        GameObject m_StoneInfoBox = UnityEngine.Object.Instantiate(StoneBoxPrefab) as GameObject;
        m_StoneInfoBox.transform.parent = transform;
        m_StoneInfoBox.transform.localScale = Vector3.one;
        m_stoneinfoBox = m_StoneInfoBox.GetComponent<StoneInfoBox>();
        m_stoneinfoBox.Init();
        #endregion

        m_trStoneEnchant = transform.Find("Menu/BloodStoneEnchant").GetComponent<OnBloodStoneStrengthen>();
        m_trStoneEnchant.Init();

        m_StoneEvolution = transform.Find("Menu/BloodStone_Evolution").GetComponent<OnBloodStoneEvolution>();
        m_StoneEvolution.Init();

        m_BloodStoneCraft = transform.Find("Menu/Craft").GetComponent<OnBloodStoneCraft>();
        m_BloodStoneCraft.Init();

        #region 덱 편성창
        m_trPartyManager = transform.Find("Menu/OnTeamSetting");
        m_deckToggles = new List<NoblessToggle>();
        // Only USE_DECK_KIND toggles are wired; toggle index i stands for deck number i + 1, which
        // the arrow handlers rely on.
        for (int index = 0; index < NobDefine.Constant.USE_DECK_KIND; index++)
        {
            NoblessToggle toggle = m_trPartyManager.Find("Button_Deck" + (index + 1)).GetComponent<NoblessToggle>();
            // Each toggle calls OnClickDeckChange with its own GameObject as the argument.
            uiToggleOnChange(toggle, toggle.gameObject, "OnClickDeckChange");
            toggle.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("Deck.0" + (index + 1));
            m_deckToggles.Add(toggle);
        }
        m_setDeckInfo = m_trPartyManager.Find("DeckInfo").GetComponent<SetDeckInfo>();
        m_setDeckInfo.Init();
        m_leaderChangeButton = m_trPartyManager.Find("Button_LeaderChange").GetComponent<NoblessButton>();
        m_leaderChangeButton.setMethod(gameObject, "OnClickLeaderChange");

        m_deckPanel = m_setDeckInfo.transform.Find("deckPanel").GetComponent<UIPanel>();
        // Dark overlay used while a deck slot or hero choice is pending; clicking it cancels
        // through PartyManagerDarkClose.
        m_partyRegisterPanel = transform.Find("Menu/OnTeamSetting/Register_Dark").GetComponent<UIPanel>();
        NoblessButton armyLayerButton = m_partyRegisterPanel.GetComponent<NoblessButton>();
        armyLayerButton.setMethod(gameObject, "PartyManagerDarkClose");
        armyLayerButton.IsColorChange = false;
        armyLayerButton.IsScaleChange = false;
        // Marker placed over an empty deck slot that waits for a hero.
        m_EmptyDeckSlot = m_partyRegisterPanel.transform.Find("check_Deck").gameObject;

        m_preArrow = transform.Find("Menu/OnTeamSetting/Button_Pre").GetComponent<NoblessButton>();
        m_preArrow.setMethod(gameObject, "OnClickPreArrowParty");
        m_nextArrow = transform.Find("Menu/OnTeamSetting/Button_Next").GetComponent<NoblessButton>();
        m_nextArrow.setMethod(gameObject, "OnClickNextArrowParty");
        NGUITools.SetActive(m_partyRegisterPanel.gameObject, false);
        #endregion
        //set
        m_trSkillEnchant = transform.Find("Menu/OnSkillStrengthen").GetComponent<SkillStrengthenWidget>();
        m_trSkillEnchant.Init();

        //set
        m_OnSell = transform.Find("Menu/OnSell").GetComponent<OnSellProcess>();
        m_OnSell.Init();

        list_setData = new List<NobTableData.ItemSetData>();

        m_btnCostume = m_trCharacterInfo.Find("HighUI/costume").GetComponent<NoblessButton>();
        m_btnCostume.setMethod(gameObject, "OnClickCostume");
        m_btnCostume.gameObject.SetActive(Singleton<WorldData>.Instance.IsContentOpen); // 230928 추가

        m_btn_BloodStoneAllRemove = m_highUITransform.Find("BloodStoneBox/Btn_AllRemove").GetComponent<NoblessButton>();
        m_btn_BloodStoneAllRemove.setMethod(gameObject, "OnClickAllRemove_BloodStone");

        // #블라썬 (230927)
        m_btn_BlasonPopup = m_trCharacterInfo.Find("HighUI/ButtonGroup/Btn_Blason").GetComponent<NoblessButton>();
        m_btn_BlasonPopup.setMethod(gameObject, "OnClickBtnBlason");
        // Hidden until SetActiveBlasonBtn finds a hero of top grade.
        m_btn_BlasonPopup.gameObject.SetActive(false);

        m_Popup_Blason = transform.Find("Popup_Blason").GetComponent<Popup_Blason>();
        // The popup is deactivated before its Init and is shown only from OnClickBtnBlason.
        m_Popup_Blason.gameObject.SetActive(false);
        m_Popup_Blason.Init();
    }

    /// <summary>
    /// Listeners are added here and removed in OnDisable; the null check covers the time before
    /// InitComponent assigns the list.
    /// </summary>
    void OnEnable()
    {
        if (m_ItemScrollList != null)
        {
            m_ItemScrollList.addEventListener("changed", OnChangedItemScrollList);
            m_ItemScrollList.addEventListener("click", OnClickItemScrollList);
        }
    }

    void OnDisable()
    {
        if (m_ItemScrollList != null)
        {
            m_ItemScrollList.removeEventListener("changed", OnChangedItemScrollList);
            m_ItemScrollList.removeEventListener("click", OnClickItemScrollList);
        }

        // The popup is closed whenever the window is disabled.
        if (m_Popup_Blason != null)
            m_Popup_Blason.Close();
    }

    /// <summary>
    /// Switches between the hero list (true) and the stone list (false); the extend button, list
    /// and under panel follow the same flag.
    /// </summary>
    public void SetActive_Inven(bool isChar)
    {
        NGUITools.SetActive(m_charScrollUI.m_btnExtend.gameObject, isChar ? true : false);
        NGUITools.SetActive(m_charScrollUI.gameObject, isChar ? true : false);
        NGUITools.SetActive(m_charScrollUI.m_underPanel.gameObject, isChar ? true : false);

        m_ItemScrollList.SetActive(!isChar);

        // On switching to stones, all marks are cleared, the slots are refreshed, and the stone in
        // the select box is marked again, so the list matches the open box.
        if (isChar == false)
        {
            m_ItemScrollList.RemoveSelectedSlotAll();
            m_ItemScrollList.UpdateItemSlot(false);
            m_ItemScrollList.AddSelectedSlot(m_select_stoneBox.GetItemData());
        }
    }

    void OnDestroy()
    {
        // Instance is cleared so no stale window is reached after destruction.
        Instance = null;
        slotObj = null;
    }

    /// <summary>
    /// Builds an EventDelegate that calls functionName on this window with obj as its one argument,
    /// and adds it to the toggle's onChange list.
    /// </summary>
    private void uiToggleOnChange(NoblessToggle toggle, GameObject obj, string functionName)
    {
        EventDelegate.Parameter onScoreDelegateParam = new EventDelegate.Parameter();
        onScoreDelegateParam.obj = obj;
        EventDelegate onScoreDelegate = new EventDelegate(this, functionName);
        onScoreDelegate.parameters[0] = onScoreDelegateParam;

        EventDelegate.Add(toggle.onChange, onScoreDelegate);
    }

    /// <summary>
    /// Reacts to list changes only in strengthen and sell modes; other actions ignore the event.
    /// </summary>
    private void OnChangedItemScrollList(CEvent e)
    {
        if (Type_ItemAction == NobDefine.ItemActionType.STRENGTHEN)
        {
            m_trStoneEnchant.SetSlotClickPosition();
        }
        else if (Type_ItemAction == NobDefine.ItemActionType.SELL)
        {
            m_OnSell.UpdateItemSlot();
        }
    }

    /// <summary>
    /// The event key names the slot event and data.values carries the slot GameObject; unknown keys
    /// are only logged.
    /// </summary>
    private void OnClickItemScrollList(CEvent e)
    {
        ExEventData data = (ExEventData)e.data;

        ItemScrollView.EventType eventType = (ItemScrollView.EventType)data.key;
        switch (eventType)
        {
            case ItemScrollView.EventType.OnClickItemSlot:
                OnClickItemSlot((GameObject)data.values);
                break;
            case ItemScrollView.EventType.ShowBloodStoneInfo:
                ShowBloodStoneInfo((GameObject)data.values);
                break;
            case ItemScrollView.EventType.CloseBloodStoneInfo:
                CloseBloodStoneInfo();
                break;
            default:
                Debuger.LogError("undefined type : " + eventType);
                break;
        }
    }

    /// <summary>
    /// Clones the slot template as a sibling of the marker, copying its local position and scale,
    /// and moves it to the HighUI layer. The marker only gives the layout.
    /// </summary>
    private SlotData createSlot(Transform tr)
    {
        GameObject obj = UnityEngine.Object.Instantiate(slotObj) as GameObject;
        LayerManager.ChangeLayers(obj, "HighUI");
        obj.transform.parent = tr.transform.parent;
        obj.transform.localPosition = tr.localPosition;
        obj.transform.localScale = tr.localScale;

        SlotData slot = obj.GetComponent<SlotData>();
        slot.Init(true, null, "OnClickSlot");
        return slot;
    }

    /// <summary>
    /// Effect objects are parented to the stone box, placed at the slot's local position, and start
    /// inactive.
    /// </summary>
    private GameObject createEffect(Transform tr)
    {
        GameObject obj = UnityEngine.Object.Instantiate(ResourcesLoader.Load("UI/Animation/BloodStoneEquip")) as GameObject;
        obj.transform.parent = m_highUITransform.Find("BloodStoneBox").transform;
        obj.transform.localPosition = tr.localPosition;
        obj.transform.localScale = tr.localScale;
        obj.SetActive(false);
        return obj;
    }

    /// <summary>
    /// Shows the filter label for the given index of the filter button's items.
    /// </summary>
    void SetCharacterFilterData(int m_filterValue)
    {
        Transform trSetFilter = m_charScrollUI.m_btnFilter.transform.Find("ListLabel");
        trSetFilter.GetComponent<UILabel>().text = m_charScrollUI.m_btnFilter.items[m_filterValue];
    }

    /// <summary>
    /// The only difference between the two calls is the fourth flag, which is true only in
    /// Character_Info mode.
    /// </summary>
    public void UpdateCharSlot(bool IsScrollReset)
    {
        if (Select_Type == NobDefine.CharInven_Type.Character_Info)
        {
            m_charScrollUI.UpdateMyCharSlotData(gameObject, "OnClickCharSlot", "OnPressCharSlot", true, IsScrollReset);
        }
        else
        {
            m_charScrollUI.UpdateMyCharSlotData(gameObject, "OnClickCharSlot", "OnPressCharSlot", false, IsScrollReset);
        }
    }

    // 각각의 버튼에 대한 작업
    public void OnClickActionButton(NobDefine.CharInven_Type type)
    {
        if (type == NobDefine.CharInven_Type.Character_Info)
        {
            Select_Type = NobDefine.CharInven_Type.Character_Info;
        }

        Select_Type = type;
        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
        // Passing null clears the check marks on every worn stone slot.
        DisEnableEquipCheckObjSetActive(null);

        if (Select_Type == NobDefine.CharInven_Type.Character_Info)
        {
            UpdateCharSlot(true);
        }
        else if (Select_Type == NobDefine.CharInven_Type.PartyManager)
        {
            UpdateCharSlot(true);
        }

        // A leader change started from the profile jumps straight into Party slot handling and
        // skips the normal per-mode setup.
        if (EventLobbyProfile.Instance.b_isLeaderChange)
        {
            EventLobbyProfile.Instance.b_isLeaderChange = false;
            m_setDeckInfo.SetData();
            m_charSlotActionType = NobDefine.CharSlot_ActionType.Party;
            SetActionUI();
            return;
        }

        // Info mode closes stone boxes and reselects the stored hero, or the first list slot when
        // none is stored; the click goes through OnClickCharSlotNone because the action type was
        // just set to None.
        if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Info))
        {
            closeStone();
            m_charSlotActionType = NobDefine.CharSlot_ActionType.None;
            SetCharacterFilterData(m_charScrollUI.m_FilterNum);

            if (m_characterData != null)
            {
                OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex).gameObject);
            }
            else
            {
                OnClickCharSlot(m_charScrollUI.SlotDataList[0].gameObject);
            }
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Info))
        {
            // Stone info mode reselects the stored hero only when one exists.
            if (m_characterData != null)
            {
                OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex).gameObject);
            }
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.PartyManager))
        {
            NGUITools.SetActive(m_partyRegisterPanel.gameObject, false);
            m_charSlotActionType = NobDefine.CharSlot_ActionType.Party;
            m_setDeckInfo.SetData();
            // The toggle whose deck number matches the current deck is clicked, so the deck view
            // shows the active deck.
            for (int index = 0; index < m_deckToggles.Count; index++)
            {
                if (m_deckToggles[index].GetComponent<DeckNumData>().m_deckNum == Singleton<WorldData>.Instance.m_playerData.CurDeckNum())
                {
                    m_deckToggles[index].NobOnClick(false);
                }
            }
            // The deck editor works on deck slots, so no hero stays selected.
            m_characterData = null;
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Decomposition) || Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Sell))
        {
            // Decomposition and blood stone sell share OnSell; the flag passed to SetActive_Inven
            // and OnSell.Show is true for heroes and false for stones.
            if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Decomposition))
                m_charSlotActionType = NobDefine.CharSlot_ActionType.Decomposition;

            SetActive_Inven(Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Sell) ? false : true);

            m_OnSell.Show(Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Sell) ? false : true);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_SkillEnchant))
        {
            m_charSlotActionType = NobDefine.CharSlot_ActionType.SkillEnchant;
            // Skill enchant needs a hero, so the first list slot is used when none is selected.
            if (m_characterData == null)
            {
                OnClickCharSlot(m_charScrollUI.SlotDataList[0].gameObject);
            }
            else
            {
                OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex).gameObject);
            }
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Enchant))
        {
            m_onCharacterEnchant.Show(m_characterData);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Combine))
        {
            m_onCharacterCombine.Show(m_characterData);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Evolution))
        {
            m_onCharacterEvolution.Show(m_characterData);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Transcend))
        {
            m_onCharacterTranscend.Show(m_characterData);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Enchant))
        {
            // EnchantItemData was set by ShowStrengthen before the mode switch.
            m_trStoneEnchant.Show(m_trStoneEnchant.EnchantItemData, true);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Evolution))
        {
            // EvolutionItemData was set by ShowEvolution before the mode switch.
            m_StoneEvolution.Show(EvolutionItemData);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Convert))
        {
            m_onCharacterConvert.Show(m_characterData);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Awaken))
        {
            m_onCharacterAwaken.Show(m_characterData);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_AwakenChange))
        {
            m_onCharacterAwakenChange.Show(m_characterData);
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Select))
        {
            m_onCharacterSelect.Show();
        }
        else if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Combination))
        {
            // The list's slot check marks are cleared before the combination panel opens.
            m_charScrollUI.CharacterSlotCheckOFF();
            m_onCharacterCombination.Show();
        }

        // Party, select and combination have their own titles; every other mode shares one title.
        if (Select_Type == NobDefine.CharInven_Type.PartyManager)
        {
            LobbyUIManager.Instance.topMenu.SetTitleLabel(NobDefine.UI_Type.Character, LanguageManager.GetText("UiText_818"));
        }
        else if (Select_Type == NobDefine.CharInven_Type.Character_Select)
        {
            LobbyUIManager.Instance.topMenu.SetTitleLabel(NobDefine.UI_Type.Character, LanguageManager.GetText("UiText_819"));
        }
        else if (Select_Type == NobDefine.CharInven_Type.Character_Combination)
        {
            LobbyUIManager.Instance.topMenu.SetTitleLabel(NobDefine.UI_Type.Character, LanguageManager.GetText("UiText_820"));
        }
        else
        {
            LobbyUIManager.Instance.topMenu.SetTitleLabel(NobDefine.UI_Type.Character, LanguageManager.GetText("UiText_821"));
        }
        SetActionUI();
    }
    
    public NobDefine.CharInven_Type GetInvenType()
    {
        return Select_Type;
    }

    /// <summary>
    /// Shows or hides widgets for the current Select_Type, then reselects the stone that was being
    /// enchanted or evolved.
    /// </summary>
    private void SetActionUI()
    {
        // The 3D hero is visible only in info, stone info and select modes; leaving them also sets
        // the new flags for heroes and both item inventories.
        if (Select_Type.Equals(NobDefine.CharInven_Type.Character_Info) || Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Info) ||
            Select_Type.Equals(NobDefine.CharInven_Type.Character_Select))
        {
            LobbyUIManager.Instance.characterObjectManager.SetActive(true);
        }
        else
        {
            Singleton<WorldData>.Instance.m_playerData.SetCharacterNewFlag();
            Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(NobDefine.INVENTORY_TYPE.Item);
            Singleton<WorldData>.Instance.m_playerData.SetItemNewFlag(NobDefine.INVENTORY_TYPE.SubItem);
            LobbyUIManager.Instance.characterObjectManager.SetActive(false);
        }

        // All blood stone modes switch the left side to the stone list; the rest use the hero
        // list.
        if (Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Enchant)
            || Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Info)
            || Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Sell)
            || Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Evolution)
        )
        {
            SetScrollSetActive(false);
        }
        else
        {
            SetScrollSetActive(true);
        }

        // Each panel is active only for its own mode, so at most one of these panels is on after
        // this block.
        NGUITools.SetActive(m_trCharacterInfo.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_Info) ||
                                                        Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Info) ? true : false);
        NGUITools.SetActive(m_trPartyManager.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.PartyManager) ? true : false);
        NGUITools.SetActive(m_OnSell.gameObject, (Select_Type.Equals(NobDefine.CharInven_Type.Character_Decomposition) || Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Sell)) ? true : false);
        NGUITools.SetActive(m_trSkillEnchant.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_SkillEnchant) ? true : false);
        NGUITools.SetActive(m_trStoneEnchant.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Enchant) ? true : false);
        NGUITools.SetActive(m_StoneEvolution.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Evolution) ? true : false);
        NGUITools.SetActive(m_onCharacterEnchant.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_Enchant) ? true : false);
        NGUITools.SetActive(m_onCharacterCombine.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_Combine) ? true : false);
        NGUITools.SetActive(m_onCharacterEvolution.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_Evolution) ? true : false);
        NGUITools.SetActive(m_onCharacterTranscend.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_Transcend) ? true : false);
        NGUITools.SetActive(m_onCharacterConvert.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_Convert) ? true : false);
        NGUITools.SetActive(m_onCharacterAwaken.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_Awaken) ? true : false);
        NGUITools.SetActive(m_onCharacterAwakenChange.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_AwakenChange) ? true : false);
        NGUITools.SetActive(m_onCharacterSelect.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_Select) ? true : false);

        NGUITools.SetActive(m_onCharacterCombination.gameObject, Select_Type.Equals(NobDefine.CharInven_Type.Character_Combination) ? true : false);

        // The stone enchant panel sets this static flag when it hands control back; it is cleared
        // here so the reselect runs only once.
        if (OnBloodStoneStrengthen.m_isBloodStoneInven)
        {
            m_ItemScrollList.UpdateItemSlot(false);
            OnBloodStoneStrengthen.m_isBloodStoneInven = false;
            ItemData m_TempItem = m_trStoneEnchant.EnchantItemData;
            if (m_TempItem != null)
            {
                // GetStoneChipsPos returns null when the stone is not worn. The stone is then
                // marked and clicked in the inventory list; otherwise its worn slot is clicked.
                // Both paths force the INVEN action so OnClickItemSlot opens the stone boxes.
                if (null == GetStoneChipsPos(m_TempItem))
                {
                    Type_ItemAction = NobDefine.ItemActionType.INVEN;
                    m_ItemScrollList.GetSlotByDataInex(m_TempItem.dataIndex).SetCheck(true);
                    OnClickItemSlot(m_ItemScrollList.GetSlotByDataInex(m_TempItem.dataIndex).gameObject);
                }
                else
                {
                    Type_ItemAction = NobDefine.ItemActionType.INVEN;
                    OnClickItemSlot(GetStoneChipsPos(m_TempItem));
                }
            }
        }
        else if (OnBloodStoneEvolution.m_isBloodStoneInven)
        {
            m_ItemScrollList.UpdateItemSlot(false);
            OnBloodStoneEvolution.m_isBloodStoneInven = false;

            if (m_StoneEvolution.EvolItemData != null)
            {
                if (null == GetStoneChipsPos(m_StoneEvolution.EvolItemData))
                {
                    Type_ItemAction = NobDefine.ItemActionType.INVEN;
                    OnClickItemSlot(m_ItemScrollList.GetSlotByDataInex(m_StoneEvolution.EvolItemData.dataIndex).gameObject);
                }
                else
                {
                    Type_ItemAction = NobDefine.ItemActionType.INVEN;
                    OnClickItemSlot(GetStoneChipsPos(m_StoneEvolution.EvolItemData));
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the hero list from every owned hero, then restores the selection that the current
    /// material panel needs.
    /// </summary>
    private void UpdateUI()
    {
        bool isIndeck = Select_Type == NobDefine.CharInven_Type.Character_Info ? true : false;
        List<CharData> m_temp_list = new List<CharData>();

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            m_temp_list.Add(pair.Value);
        }

        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", isIndeck, false, true, true);

        if (Select_Type == NobDefine.CharInven_Type.Character_Combine)
        {
            // Combine and transcend reselect their sub-material hero by index; enchant and
            // evolution let their panels restore slot marks.
            OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_onCharacterCombine.SubCombineIndex).gameObject);
        }
        else if (Select_Type == NobDefine.CharInven_Type.Character_Evolution)
        {
            m_onCharacterEvolution.SetSlotClickPosition();
        }
        else if (Select_Type == NobDefine.CharInven_Type.Character_Enchant)
        {
            m_onCharacterEnchant.SetSlotClickPosition();
        }
        else if (Select_Type == NobDefine.CharInven_Type.Character_Transcend)
        {
            OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_onCharacterTranscend.SubTranIndex).gameObject);
        }
        else if (Select_Type == NobDefine.CharInven_Type.Character_Decomposition)
        {
            m_OnSell.UpdateCharSlot();
        }
    }

    // Active됐을때, 오른쪽 패널에 데이터를 그린다.
    public void DrawCharData(CharData charData)
    {
        NobTableData.CharTableData maxData = charData.tableData;
        // For heroes without an awaken type, the skill list comes from the group's max-value table
        // data, so skills the hero has not reached yet still get a slot.
        if (charData.tableData.wakenType == NobDefine.AWAKE_TYPE.None)
        {
            maxData = Singleton<WorldData>.Instance.m_tableLoader.GetCharMaxValueData(charData.tableData.groupIndex, charData.tableData.maxValue, charData.tableData.wakenType);
        }

        // A skill in the max data that the hero owns keeps its enchant; one it does not own shows
        // at enchant 0 as locked; a slot for a skill missing from the max data gets null.
        foreach (KeyValuePair<NobDefine.SKILL_TYPE, SlotData> kv in slotDic)
        {
            SkillData skill = null;
            bool isLock = false;
            if (maxData.skillDic.ContainsKey(kv.Key))
            {
                if (charData.skillDic.ContainsKey(kv.Key))
                {
                    skill = new SkillData(maxData.skillDic[kv.Key], charData.skillDic[kv.Key].enchant);
                    isLock = false;
                }
                else
                {
                    skill = new SkillData(maxData.skillDic[kv.Key], 0);
                    isLock = true;
                }
            }
            kv.Value.SetSkillData(skill, isLock);
        }
        
        // 스킬 상세정보
        m_setcharDetailStat.setData(charData);

        // 종족 상성
        m_defaultStat.Set(charData, "EFB720FF");

        // The model is loaded with the hero's costume at a fixed card position and 1.5 scale.
        LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charData.tableData,
            new Vector3(-245f, -345f, 0f), new Vector3(1.5f, 1.5f, 1.5f),
            charData.costumeIndex);  
        LobbyUIManager.Instance.characterObjectManager.SetActive(true);

        // The clean-deck button shows only when at least one indicator below matches a deck the
        // hero is in.
        NGUITools.SetActive(m_btn_DeckClean.gameObject, false);

        List<NobDefine.DECK_NUM> decks = Singleton<WorldData>.Instance.m_playerData.IsInDeckNum(charData.dbIndex);
        for (int index = 0; index < list_isInDeck.Count; index++)
        {
            if (decks.Contains(list_isInDeck[index].deckNum))
            {
                list_isInDeck[index].invalidate(true);
                NGUITools.SetActive(m_btn_DeckClean.gameObject, true);
            }
            else
            {
                list_isInDeck[index].invalidate(false);
            }
        }

        // The exp ratio drives both the slider and the text; for example, a ratio of 0.1234 shows
        // "12.34%".
        float resultExp = charData.exp / Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(charData.level).charMaxExp;
        m_infoExpSlider.value = resultExp;
        m_infoExpValue.text = Util.CombineString((resultExp * 100f).ToString("N2"), "%");

        //레벨 = 현재 레벨 / 기본 테이블 maxLv + 트랜스 * 2
        if (charData.transLv == 0)
        {
            // The level cap is maxLv + transLv * LEVEL_BY_TRANCENDENCE, and only the color tag
            // changes with transcendence: none, up to NORMAL_TRANSCEND_STEP, or beyond. For
            // example, with maxLv 40, transLv 3 and a per-step bonus of 2, a level-45 hero shows
            // "45 / 46".
            m_infoLevel.text = Util.CombineString("[FFFFFF]", charData.level.ToString(), " / ", (charData.tableData.maxLv + (charData.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE)).ToString(), "[-]");
        }
        else if (charData.transLv <= NobDefine.Constant.NORMAL_TRANSCEND_STEP)
        {
            m_infoLevel.text = Util.CombineString("[FF00E4]", charData.level.ToString(), " / ", (charData.tableData.maxLv + (charData.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE)).ToString(), "[-]");
        }
        else
        {
            m_infoLevel.text = Util.CombineString("[FF2B2F]", charData.level.ToString(), " / ", (charData.tableData.maxLv + (charData.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE)).ToString(), "[-]");
        }

        // The name is split into a prefix line and a short name with the +str suffix.
        SetCharacterInfoName(charData.tableData.name, charData.str);
        SetRankStar(charData.tableData.value, charData.tableData.maxValue, charData.tableData.wakenType);
        LobbyUIManager.Instance.SetAwakenRankEffect(charData, m_trCharacterInfo.Find("HighUI/Rank").transform, "HighUI");

        m_infoCapa.spriteName = Util.GetCharacterCapaIconName(charData.tableData);
        m_infoCapa.color = Util.GetCharacterCapaBackgroundColor(charData.tableData);
        m_lbCapaName.text = Util.GetCharacterCapaToName(charData.tableData);
    }

    // # 블라썬 230920
    private void SetActiveBlasonBtn()
    {
        // 5성 이상 한정. 5성부터 블라썬 획득가능.

        if (CharacterData != null)
        {
            if (CharacterData.tableData != null)
            {
                // 5성 + 컨텐츠 오픈 여부(정령)
                bool isActive = CharacterData.tableData.value >= NobDefine.Constant.MAX_CHARACTER_GRADE;
                // The button needs a hero whose grade value reaches MAX_CHARACTER_GRADE and the
                // content flag on; for lower grades its previous state is kept.
                m_btn_BlasonPopup.gameObject.SetActive(isActive && Singleton<WorldData>.Instance.IsContentOpen);
            }
        }
    }

    // # 영웅 리스트에서 선택.
    public void OnClickCharSlot(GameObject obj)
    {
        if (obj == null) return;

        // The hero of the clicked slot becomes the selected hero before dispatch, even for
        // material picks in other modes.
        m_characterData = obj.GetComponent<SlotData>().GetCharData();
        // Only Party mode accepts a slot without a hero, because empty deck slots are clicked
        // there.
        if (m_characterData == null && m_charSlotActionType != NobDefine.CharSlot_ActionType.Party)
        {
            Debuger.Log("charData is null ");
            return;
        }

        // Each action type has its own handler; a type without a branch does nothing besides the
        // blason button update.
        if (m_charSlotActionType == NobDefine.CharSlot_ActionType.None)
        {
            OnClickCharSlotNone(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Enchant)
        {
            OnClickCharSlotEnchant(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Combine)
        {
            OnClickCharSlotCombine(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Evolution)
        {
            OnClickCharSlotEvolution(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Transcend)
        {
            OnClickCharSlotTranscend(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.LimitTranscend)
        {
            OnClickCharSlotLimitTranscend(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Awaken)
        {
            OnClickCharSlotAwaken(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.AwakenChange)
        {
            OnclickCharSlotAwakenChange(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Party)
        {
            OnClickCharSlotParty(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Decomposition)
        {
            OnClickCharSlotDecomposition(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.SkillEnchant)
        {
            OnClickCharSlotSkillEnchant(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Convert)
        {
            OnClickCharSlotConvert(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Select)
        {
            OnClickCharSlotSelect(obj);
        }
        else if (m_charSlotActionType == NobDefine.CharSlot_ActionType.Combination)
        {
            OnClickCharSlotCombination(obj);
        }

        // # 블라썬 230920
        SetActiveBlasonBtn();
    }

    /// <summary>
    /// Default click. The handler draws the hero and its stones, sets the lock label and the
    /// function buttons by grade, then marks the slot in the list.
    /// </summary>
    private void OnClickCharSlotNone(GameObject obj)        // 기본 상태 터치 시
    {
        SetEquipBloodStone(m_characterData);
        DrawCharData(m_characterData);

        // The label text follows the stored lock state, and the small lock icon shows only when
        // the hero is unlocked.
        m_btn_lock.SetLabel(m_characterData.isLock ? LanguageManager.GetText("UiText_822") : LanguageManager.GetText("UiText_823"));
        m_btn_lock.transform.Find("Lock").gameObject.SetActive(!m_characterData.isLock); // LockButton 우측하단 기본 잠금버튼

        // The limit-evolution label shows only for the hero whose tableIndex equals
        // Default_Raizel_Index.
        m_infoLimitEvolution.gameObject.SetActive(m_characterData.tableIndex == NobDefine.Constant.Default_Raizel_Index ? true : false);

        // Conversion starts at grade value 3, matching the Convert check in IsCheckCharacterTerms.
        if (m_characterData.tableData.value < 3)
        {
            m_btn_convert.gameObject.SetActive(false);
        }
        else
        {
            m_btn_convert.gameObject.SetActive(true);
        }

        m_btn_function_1.gameObject.SetActive(true);
        m_btn_function_2.gameObject.SetActive(true);
        m_btn_function_3.gameObject.SetActive(true);
        // Below top grade the three buttons are enchant, combine and evolution; at top grade they
        // are enchant, transcend and either awaken change (already awakened) or awaken.
        if (m_characterData.tableData.value != NobDefine.Constant.MAX_CHARACTER_GRADE)
        {
            m_btn_function_1.setMethod(gameObject, "OnClickBtnEnchant");
            m_btn_function_1.SetLabelKey("UiText_824");
            m_btn_function_2.setMethod(gameObject, "OnClickBtnCombine");
            m_btn_function_2.SetLabelKey("UiText_825");

            m_btn_function_3.setMethod(gameObject, "OnClickBtnEvolution");
            m_btn_function_3.SetLabelKey("UiText_826");

            if (Singleton<WorldData>.Instance.IsContentOpen) m_btnCostume.gameObject.SetActive(false); // 230928 추가
        }
        else
        {
            m_btn_function_1.setMethod(gameObject, "OnClickBtnEnchant");
            m_btn_function_1.SetLabelKey("UiText_824");
            m_btn_function_2.setMethod(gameObject, "OnClickBtnTrancend");
            // The transcend button label switches once transLv reaches NORMAL_TRANSCEND_STEP.
            m_btn_function_2.SetLabelKey(m_characterData.transLv < NobDefine.Constant.NORMAL_TRANSCEND_STEP ? "UiText_827" : "UiText_5627");

            if (!m_characterData.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.None))
            {
                m_btn_function_3.setMethod(gameObject, "OnClickBtnAwakenChange");
                m_btn_function_3.SetLabelKey("UiText_5327");
                m_btn_function_3.gameObject.SetActive(true);

                if (Singleton<WorldData>.Instance.IsContentOpen) m_btnCostume.gameObject.SetActive(true); // 230928 추가

            }
            else
            {
                m_btn_function_3.setMethod(gameObject, "OnClickBtnAwaken");
                m_btn_function_3.SetLabelKey("UiText_828");

                // The awaken button appears only when IsAwakenCharacter holds, that is, top grade
                // with both wake indices set.
                m_btn_function_3.gameObject.SetActive(IsAwakenCharacter(m_characterData));
                
                if (Singleton<WorldData>.Instance.IsContentOpen) m_btnCostume.gameObject.SetActive(false); // 230928 추가
            }
        }

        SlotData m_temp = obj.GetComponent<SlotData>();

        // The list marks the selected slot by dbIndex, not by slot object.
        if (null != m_temp)
            m_charScrollUI.SetSlotClick(obj.GetComponent<SlotData>().GetCharData().dbIndex, true, true);
    }

    private void OnClickCharSlotEnchant(GameObject obj)     // 강화재료 탭 상태 터치 시
    {
        // Material picks are ignored while escape is disabled or while the enchant slider runs.
        if (LobbyUIManager.Instance.b_ableEscape == false) return;
        if (m_onCharacterEnchant.IsEnchantSlider() == true) return;		// 강화중이라면 선택 불가
        OnCharacterEnchantRegister();
    }

    private void OnClickCharSlotCombine(GameObject obj)     // 조합 탭 상태 터치 시
    {
        // The clicked hero becomes the combine partner, and its slot is marked.
        m_onCharacterCombine.SetCombinePartner(m_characterData);

        SlotData obj2 = obj.GetComponent<SlotData>();
        if (null != obj2)
            m_charScrollUI.SetSlotClick(obj2.GetCharData().dbIndex, true, true);
    }

    private void OnClickCharSlotEvolution(GameObject obj)  // 진화재료 탭 상태 터치 시
    {
        // A hero already registered goes straight to registration, which lets the panel toggle it.
        // A new material with str > 0 or worn items needs confirmation first, and the confirm
        // button calls OnCharacterEvolutionRegister by name.
        if (m_onCharacterEvolution.IsContainCharacter(m_characterData))
        {
            OnCharacterEvolutionRegister();
        }
        else
        {
            string str = string.Empty;
            if (m_characterData.str > 0)
            {
                str = LanguageManager.GetText("UiText_829");
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, gameObject, "OnCharacterEvolutionRegister", null, "CloseWindow", UIWidget.Pivot.Center);
            }
            else if (m_characterData.itemDataList.Count > 0)
            {
                str = LanguageManager.GetText("UiText_830");
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, gameObject, "OnCharacterEvolutionRegister", null, "CloseWindow", UIWidget.Pivot.Center);
            }
            else
            {
                OnCharacterEvolutionRegister();
            }
        }
    }

    private void OnClickCharSlotTranscend(GameObject obj)   // 초월 재료 탭 상태 터치 시
    {
        // A partner is accepted only after a main transcend target is set (MainTranIndex not 0).
        if (m_onCharacterTranscend.MainTranIndex != 0)
        {
            m_onCharacterTranscend.SetTranscendPartner(m_characterData);

            SlotData obj2 = obj.GetComponent<SlotData>();
            if (null != obj2)
                m_charScrollUI.SetSlotClick(obj2.GetCharData().dbIndex, true, true);
        }
    }

    private void OnClickCharSlotLimitTranscend(GameObject obj)  // 초월 대상 탭 상태 터치 시
    {
        // In this mode the click picks the transcend target itself and reopens the transcend panel
        // for it.
        SlotData obj2 = obj.GetComponent<SlotData>();
        if (null != obj2)
        {
            CharData m_data = obj2.GetCharData();
            if (m_data != null)
            {
                m_onCharacterTranscend.Show(m_data);
                m_charScrollUI.SetSlotClick(m_data.dbIndex, true, true);
            }
        }
    }

    private void OnClickCharSlotAwaken(GameObject obj)  // 각성 대상 탭 상태 터치 시
    {
        // Locked heroes and heroes in any deck get a toast; otherwise the awaken panel opens for
        // the clicked hero.
        if (m_characterData.isLock)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_831");
        }
        else if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(m_characterData.dbIndex))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_832");
        }
        else
        {
            m_onCharacterAwaken.Show(m_characterData);
        }
    }

    private void OnclickCharSlotAwakenChange(GameObject obj)  // 각성 변경 대상 탭 상태 터치 시
    {
        if (m_characterData.isLock)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_831");
        }
        else if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(m_characterData.dbIndex))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_832");
        }
        else
        {
            m_onCharacterAwakenChange.Show(m_characterData);
        }
    }

    /// <summary>
    /// Deck editor click, either on a list slot (no SetDeckPosition) or on a deck slot (with one).
    /// In register mode it completes a pending pick; otherwise it starts a pick or removes a deck
    /// hero. The flow is deck slot then hero, or hero then deck slot, and the second click sends
    /// the add request.
    /// </summary>
    private void OnClickCharSlotParty(GameObject obj)       // 덱 상태 선택창 상태 터치 시
    {
        if (obj.GetComponent<SlotData>() == null)
        {
            return;
        }

        CharData m_data = obj.GetComponent<SlotData>().GetCharData();

        SetDeckPosition posObj = obj.GetComponent<SetDeckPosition>();
        // In leader mode every click picks the new leader instead of editing the deck.
        if (IsLeader)
        {
            SetLeaderChange(m_data);
        }
        else
        {
            if (Singleton<WorldData>.Instance.m_playerData.IsPartyRegister())
            {
                // Register mode with no hero clicked and no pending position: the clicked deck
                // slot receives the hero picked earlier.
                if (m_data == null && curPos.Equals(NobDefine.DECK_POS.NONE))
                {
                    StartDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), posObj.m_deckPosition, m_partyDataIndex);
                }
                else
                {
                    // A list hero clicked after a deck position was picked goes into that
                    // position. A hero of the same group already in the deck is refused with a
                    // toast and the pick is cleared.
                    if (posObj == null)
                    {
                        m_partyDataIndex = m_data.dbIndex;
						int groupIndex = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_partyDataIndex).tableData.groupIndex;
                        if (Singleton<WorldData>.Instance.m_playerData.IsInEqualGroup(groupIndex) == true)
                        {
                            m_partyDataIndex = 0;
                            CommonMsgBox.ShowToastMessageByStringKey("00099");
                            return;
                        }
                        StartDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), curPos, m_partyDataIndex);
                    }
                    else
                    {
                        // A deck slot holding a hero is replaced by the picked hero. The main
                        // deck's leader may not be replaced, so that case resets the pick and
                        // closes the overlay.
                        m_registerDeckIndex = m_data.dbIndex;
                        if (Singleton<WorldData>.Instance.m_playerData.IsInCurDeckLeader(m_registerDeckIndex))
                        {
                            if (Singleton<WorldData>.Instance.m_playerData.CurDeckNum().Equals(NobDefine.DECK_NUM.DECK_MAIN))
                            {
                                CommonMsgBox.ShowToastMessageByStringKey("00057");
                                m_registerDeckIndex = 0;
                                curPos = NobDefine.DECK_POS.NONE;
                                PartyManagerDarkClose();
                                return;
                            }
                        }

                        StartDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), posObj.m_deckPosition, m_partyDataIndex);
                    }
                }
            }
            else
            {
                // Not in register mode: an empty deck slot gives index 0, and any other click
                // takes the clicked hero.
                if (m_data == null && posObj != null)
                {
                    m_partyDataIndex = 0;
                }
                else
                {
                    m_partyDataIndex = m_data.dbIndex;
                }

                // A list hero was clicked first: after the same-group check, register mode starts
                // with the deck panel raised so a deck slot can be picked.
                if (posObj == null)
                {
                    if (m_partyDataIndex.Equals(0))
                        return;

                    int groupIndex = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_partyDataIndex).tableData.groupIndex;
                    if (Singleton<WorldData>.Instance.m_playerData.IsInEqualGroup(groupIndex) == true)
                    {
                        m_partyDataIndex = 0;
                        CommonMsgBox.ShowToastMessageByStringKey("00099");
                        return;
                    }

                    Singleton<WorldData>.Instance.m_playerData.SetPartyRegister(true);
                    SetPartyManagerDarkDepth(true);
                }
                else
                {
                    // A deck slot was clicked first. An empty slot starts register mode with the
                    // list raised and the empty marker placed over that slot.
                    curPos = posObj.m_deckPosition;
                    if (m_partyDataIndex.Equals(0))
                    {
                        Singleton<WorldData>.Instance.m_playerData.SetPartyRegister(true);
                        m_EmptyDeckSlot.transform.localPosition = obj.transform.localPosition;
                        SetPartyManagerDarkDepth(false);
                    }
                    else
                    {
                        // A filled deck slot is removed from the deck, except the main deck's
                        // leader, which is refused and leaves no pending position.
                        if (Singleton<WorldData>.Instance.m_playerData.IsInCurDeckLeader(m_partyDataIndex) && Singleton<WorldData>.Instance.m_playerData.CurDeckNum().Equals(NobDefine.DECK_NUM.DECK_MAIN))
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("00057");
                            m_partyDataIndex = 0;
                            curPos = NobDefine.DECK_POS.NONE;
                        }
                        else if (Singleton<WorldData>.Instance.m_playerData.IsInCurDeck(m_partyDataIndex))
                        {
                            StartDeckDelete(Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), m_partyDataIndex);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A null hero leaves leader mode; otherwise a leader-select request for the hero's position in
    /// the current deck is sent. Either way the dark cover is placed one depth below this panel.
    /// </summary>
    private void SetLeaderChange(CharData charData)
    {
        UIPanel panel = (UIPanel)gameObject.GetComponent<UIPanel>();
        if (charData == null)
        {
            IsLeader = false;
            LobbyUIManager.Instance.setDarkData(gameObject, panel.depth - 1);
            return;
        }

        StartDeckLeader(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), Singleton<WorldData>.Instance.m_playerData.IsInCurDeckPos(charData.dbIndex));
        LobbyUIManager.Instance.setDarkData(gameObject, panel.depth - 1);
    }

    private void OnClickCharSlotDecomposition(GameObject obj)   // 분해 대상 탭 상태 터치 시
    {
        // Clicks are ignored while decomposition runs; otherwise the hero is handed to OnSell.Set,
        // which both adds and toggles.
        if (m_OnSell.IsDecomposition)
        {
            return;
        }

        if (m_OnSell.IsContainChar(m_characterData))
        {
            OnCharacterSellRegister();
        }
        else
        {
            OnCharacterSellRegister();
        }
    }

    private void OnClickCharSlotSkillEnchant(GameObject obj)   // 스킬 강화 탭 상태 터치 시
    {
        SlotData obj2 = obj.GetComponent<SlotData>();
        if (null != obj2)
            m_charScrollUI.SetSlotClick(obj2.GetCharData().dbIndex, true, true);

        // The skill enchant panel always shows the clicked hero, whether or not the slot marking
        // happened.
        m_trSkillEnchant.SetData(m_characterData);
    }

    private void OnClickCharSlotConvert(GameObject obj)   // 변환 재료 탭 상태 터치 시
    {
        SlotData obj2 = obj.GetComponent<SlotData>();
        if (null != obj2)
            m_charScrollUI.SetSlotClick(obj2.GetCharData().dbIndex, true, true);

        // The convert panel is redrawn for the clicked hero with false as its second argument.
        m_onCharacterConvert.Draw(m_characterData, false);
    }

    private void OnClickCharSlotSelect(GameObject obj)   // 영웅 선택 대상
    {
        m_onCharacterSelect.OnClickCharSlot(m_characterData);
        // Select mode forwards the hero to the select panel and also redraws the detail card.
        DrawCharData(m_characterData);

        // 230929
        SlotData obj2 = obj.GetComponent<SlotData>();
        if (null != obj2)
            m_charScrollUI.SetSlotClick(obj2.GetCharData().dbIndex, true, true);
    }

    private void OnClickCharSlotCombination(GameObject obj)   // 영웅 조합
    {
        m_onCharacterCombination.OnClickCharSlot(m_characterData);
    }

    /// <summary>
    /// A long press opens the hero info popup only in party and combination modes, and disables the
    /// filter collider until Draw turns it back on.
    /// </summary>
    private void OnPressCharSlot(GameObject obj)
    {
        if (Select_Type != NobDefine.CharInven_Type.PartyManager && Select_Type != NobDefine.CharInven_Type.Character_Combination)
        {
            return;
        }

        CharData temp = obj.GetComponent<SlotData>().GetCharData();
		m_charScrollUI.m_btnFilter.GetComponent<BoxCollider>().enabled = false;
		CommonMsgBox.instance.ShowCharInfoPopup(temp);
    }

    /// <summary>
    /// Called directly or by name from a confirm box, so the box is closed first; the panel
    /// receives m_characterData as it was when the click happened.
    /// </summary>
    private void OnCharacterEnchantRegister()
    {
        CommonMsgBox.close();
        m_onCharacterEnchant.SetEnchantMaterialData(m_characterData);
    }

    private void OnCharacterEvolutionRegister()
    {
        CommonMsgBox.close();
        m_onCharacterEvolution.SetMaterialCharacter(m_characterData);
    }

    private void OnCharacterSellRegister()
    {
        CommonMsgBox.close();
        m_OnSell.Set(m_characterData);
    }

    /// <summary>
    /// Redraws worn stones and sub-weapons and rebuilds the set-bonus rows. The stone slots are
    /// emptied first, so any slot the hero leaves unused stays empty.
    /// </summary>
    private void SetEquipBloodStone(CharData charData)
    {
        ResetEquipBloodStone();
        for (int i = 0; i < list_equipEffects.Count; i++)
        {
            list_equipEffects[i].gameObject.SetActive(false);
        }

        // Counts worn stones per set; set index k is counted at position k - 1, for up to 8 sets.
        int[] setStack = new int[8];

        if (charData.itemDataList != null)
        {
            for (int i = 0; i < charData.itemDataList.Count; i++)
            {
                int setIndex = charData.itemDataList[i].tableData.setIndex;
                setStack[setIndex - 1]++;
                // itemData.slot is 1-based, and each equip effect plays only while
                // isShowEquipEffect is set; the flag is then cleared, so the effect appears once
                // after equipping.
                list_equipEffects[charData.itemDataList[i].slot - 1].gameObject.SetActive(charData.itemDataList[i].isShowEquipEffect);
                m_EquipedBloodStoneList[charData.itemDataList[i].slot - 1].SetItemData(charData.itemDataList[i], false, false, true);
                m_EquipedBloodStoneList[charData.itemDataList[i].slot - 1].EquipBloodSetUI();
                charData.itemDataList[i].isShowEquipEffect = false;
            }
        }

        for (int i = 0; i < m_EquipedSubWeaponList.Count; i++)
        {
            // Sub-weapon slots are visible only for heroes whose table maxValue is at least 6.
            m_EquipedSubWeaponList[i].transform.parent.gameObject.SetActive(charData.tableData.maxValue >= 6);
        }

        if (charData.SubitemDataList != null)
        {
            for (int i = 0; i < charData.SubitemDataList.Count; i++)
            {
                m_EquipedSubWeaponList[i].SetItemData(charData.SubitemDataList[i], false, false, true);

                // 전용 효과표시.
                {
                    NobTableData.SubItemTableData subItemTableData = null;
                    if (m_EquipedSubWeaponEffectList[i] != null)
                        m_EquipedSubWeaponEffectList[i].gameObject.SetActive(false);

                    if (Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(m_EquipedSubWeaponList[i].GetItemData().tableIndex, out subItemTableData) == true)
                    {
                        NobTableData.CharTableData charTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(charData.tableIndex);

                        if (m_EquipedSubWeaponEffectList[i] != null)
                        {
                            // The unique effect lights when the sub-item targets this hero's
                            // tableIndex, or when its group index is 0 and its target index equals
                            // the hero's awaken type as an int.
                            if (subItemTableData.UniqueTargetCharTableIndex == charData.tableIndex
                                || (subItemTableData.UniqueTargetCharGroupIdx == 0 && subItemTableData.UniqueTargetCharTableIndex.Equals((int)charTableData.wakenType)))
                                m_EquipedSubWeaponEffectList[i].gameObject.SetActive(true);
                        }
                    }
                }
            }

            // Slots past the hero's sub-item count are emptied and lose their effect.
            for (int i = charData.SubitemDataList.Count; i < m_EquipedSubWeaponList.Count; i++)
            {
                m_EquipedSubWeaponList[i].SetItemData(null, false, false, true);

                if (m_EquipedSubWeaponEffectList[i] != null)
                {
                    m_EquipedSubWeaponEffectList[i].gameObject.SetActive(false);
                }
            }
        }

        list_setData.Clear();
        // Each of the 8 sets is looked up with its stone count; only counts that reach a bonus
        // return data, and those are kept in set order.
        for (int i = 0; i < 8; i++)
        {
            var tempSetData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData(i + 1, setStack[i]);
            if (tempSetData != null)
                list_setData.Add(tempSetData);
        }

        for (int i = 0; i < m_stoneSets.Count; i++)
        {
            NGUITools.SetActive(m_stoneSets[i].gameObject, false);
        }
        string[] m_result = new string[3];
        for (int i = 0; i < list_setData.Count; i++)
        {
            float resultTemp = 0;
            // The bonus multiplies per full group of the set's count. For example, three stones of
            // a set with count 2 give floor(3 / 2) = 1, so the text shows increaseAbilityRate *
            // 100 * 1.
            resultTemp = Mathf.Floor(setStack[list_setData[i].index - 1] / list_setData[i].count);
            m_result[i] = string.Format(LanguageManager.GetText("UiText_977"), Util.GetStatTitleName(list_setData[i].statType), (list_setData[i].increaseAbilityRate * 100) * resultTemp);

            for (int j = 0; j < m_EquipedBloodStoneList.Count; j++)
            {
                ItemData itemdata = m_EquipedBloodStoneList[j].GetItemData();
                if (itemdata != null && itemdata.tableData.setIndex == list_setData[i].index)
                {
                    // Every worn stone of an active set is redrawn with the set flag on.
                    m_EquipedBloodStoneList[j].SetItemData(itemdata, true, false, true);
                    m_EquipedBloodStoneList[j].EquipBloodSetUI();
                }
            }
        }

        // Rows without text stay hidden; they were all hidden just above.
        for (int i = 0; i < m_result.Length; i++)
        {
            if (m_result[i] != null)
            {
                m_stoneSets[i].transform.Find("value").GetComponent<UILabel>().text = m_result[i];
                NGUITools.SetActive(m_stoneSets[i].gameObject, true);
            }
        }
    }

    /// <summary>
    /// Orders panels for a pending deck pick. True (hero picked first) raises the deck panel (13)
    /// over the dark overlay (12) and the list (9 to 11). False (deck slot picked first) raises the
    /// list (11 to 13) over the overlay (10) and the deck (9).
    /// </summary>
    private void SetPartyManagerDarkDepth(bool InvenSlot)
    {
        if (InvenSlot)
        {
            LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "UI");
            LobbyUIManager.Instance.topMenu.GetComponent<UIPanel>().depth = 11;

            m_charScrollUI.GetComponent<UIPanel>().depth = 9;
            m_charScrollUI.m_scrollView.GetComponent<UIPanel>().depth = 10;

            m_charScrollUI.m_underPanel.depth = 11;
            m_deckPanel.depth = 13;
            m_partyRegisterPanel.depth = 12;
        }
        else
        {
            LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "UI");
            LobbyUIManager.Instance.topMenu.GetComponent<UIPanel>().depth = 9;

            m_charScrollUI.GetComponent<UIPanel>().depth = 11;
            m_charScrollUI.m_scrollView.GetComponent<UIPanel>().depth = 12;

            m_charScrollUI.m_underPanel.depth = 13;
            m_deckPanel.depth = 9;
            m_partyRegisterPanel.depth = 10;
        }

        // The empty-slot marker shows only when a deck slot waits for a hero.
        m_EmptyDeckSlot.SetActive(InvenSlot ? false : true);

        NGUITools.SetActive(m_partyRegisterPanel.gameObject, true);
    }

    /// <summary>
    /// Leaves register mode: the top menu returns to HighUI at depth 101, the pending position and
    /// replacement index are cleared, and the overlay hides. m_partyDataIndex is not touched here.
    /// </summary>
    public void PartyManagerDarkClose()
    {
        LayerManager.ChangeLayers(LobbyUIManager.Instance.topMenu.gameObject, "HighUI");
        LobbyUIManager.Instance.topMenu.GetComponent<UIPanel>().depth = 101;

        curPos = NobDefine.DECK_POS.NONE;
        m_registerDeckIndex = 0;

        Singleton<WorldData>.Instance.m_playerData.SetPartyRegister(false);
        NGUITools.SetActive(m_partyRegisterPanel.gameObject, false);
    }

    /// <summary>
    /// Picks the first free position in the order FRONT, LEFT, RIGHT, BACK, where 0 means empty;
    /// when all four are taken, no request is sent.
    /// </summary>
    private void StartDeckAdd(NobDefine.DECK_NUM deckNum, int dataIndex)
    {
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        NobDefine.DECK_POS pos = NobDefine.DECK_POS.NONE;

        if (playerData.GetDeckCharacter(deckNum, NobDefine.DECK_POS.FRONT) == 0)
        {
            pos = NobDefine.DECK_POS.FRONT;
        }
        else if (playerData.GetDeckCharacter(deckNum, NobDefine.DECK_POS.LEFT) == 0)
        {
            pos = NobDefine.DECK_POS.LEFT;
        }
        else if (playerData.GetDeckCharacter(deckNum, NobDefine.DECK_POS.RIGHT) == 0)
        {
            pos = NobDefine.DECK_POS.RIGHT;
        }
        else if (playerData.GetDeckCharacter(deckNum, NobDefine.DECK_POS.BACK) == 0)
        {
            pos = NobDefine.DECK_POS.BACK;
        }

        if (pos != NobDefine.DECK_POS.NONE)
        {
            StartDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD, deckNum, pos, dataIndex);
        }
    }

    /// <summary>
    /// Sends a delete only when the hero has a position in the current deck.
    /// </summary>
    private void StartDeckDelete(NobDefine.DECK_NUM deckNum, int dataIndex)
    {
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        NobDefine.DECK_POS pos = playerData.IsInCurDeckPos(dataIndex);

        if (pos != NobDefine.DECK_POS.NONE)
        {
            StartDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL, deckNum, pos, dataIndex);
        }
    }

    /// <summary>
    /// Sends one deck edit; the pending position is cleared before sending, so a slow reply cannot
    /// reuse it. Add and change use OnDeckAdd and OnDeckChange, while delete routes both success
    /// and failure to OnDeckDel.
    /// </summary>
    public void StartDeckSetting(noblesse.Define.TeamSettingType type, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int uid)
    {
        curPos = NobDefine.DECK_POS.NONE;

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.TEAM_SETTING;
        req.team_setting = new noblesse.Packet.TeamSetting.Req();
        req.team_setting.type = type;
        req.team_setting.team_idx = (int)deckNum;
        req.team_setting.target_slot = (int)posNum;
        req.team_setting.hero_uid = uid;

        if (type == noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnDeckAdd);
        }
        else if (type == noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charreleasae");
            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnDeckDel, OnDeckDel);
        }
        else if (type == noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnDeckChange);
        }
    }

    /// <summary>
    /// On success the deck data is updated locally from the reply. When a hero was replaced,
    /// leadership moves to the new hero if the old one led, and the old hero loses its deck mark.
    /// Then the overlay closes and the new hero is marked and stored at the reply's slot.
    /// </summary>
    public void OnDeckAdd(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            if (m_registerDeckIndex != 0)
            {
                if (Singleton<WorldData>.Instance.m_playerData.IsInCurDeckLeader(m_registerDeckIndex))
                {
                    Singleton<WorldData>.Instance.m_playerData.GetCurDeck().DeckLeader = res.team_setting.hero_uid;
                    StartDeckLeader(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, Singleton<WorldData>.Instance.m_playerData.CurDeckNum(), Singleton<WorldData>.Instance.m_playerData.IsInCurDeckPos(m_registerDeckIndex));
                }
                m_charScrollUI.SetCharSlotDataUpdate(m_registerDeckIndex, false);
                m_charScrollUI.SetSlotClick(m_registerDeckIndex, false, false);
                Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty((NobDefine.DECK_NUM)res.team_setting.team_idx, (NobDefine.DECK_POS)res.team_setting.target_slot, true);
            }

            PartyManagerDarkClose();
            NobDefine.DECK_POS deckPosNum = (NobDefine.DECK_POS)res.team_setting.target_slot;
            int charDataIndex = res.team_setting.hero_uid;
            m_charScrollUI.SetCharSlotDataUpdate(charDataIndex, true);
            m_charScrollUI.SetSlotClick(charDataIndex, true, false);
            Singleton<WorldData>.Instance.m_playerData.SetCurDeckData(deckPosNum, charDataIndex);
            m_setDeckInfo.SetData();
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    /// <summary>
    /// TEAM_SLOT_INVALID shows the same toast as removing the main leader; other failures go to the
    /// network error handler.
    /// </summary>
    public void OnDeckDel(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            NobDefine.DECK_NUM deckNum = (NobDefine.DECK_NUM)res.team_setting.team_idx;
            NobDefine.DECK_POS deckPosNum = (NobDefine.DECK_POS)res.team_setting.target_slot;
            Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(deckNum, deckPosNum, false);
            m_charScrollUI.SetCharSlotDataUpdate(res.team_setting.hero_uid, false);
            m_charScrollUI.SetSlotClick(res.team_setting.hero_uid, false, false);
            m_setDeckInfo.SetData();
        }
        else if (res.result == noblesse.Result.tag.TEAM_SLOT_INVALID)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00057");
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Swaps the two slot positions from the reply in local deck data, then redraws the deck.
    /// </summary>
    public void OnDeckChange(noblesse.Ack res)
    {
        NobDefine.DECK_NUM deckNum = (NobDefine.DECK_NUM)res.team_setting.team_idx;
        int deckPosNum = res.team_setting.target_slot;
        int movedDeckPosNum = res.team_setting.move_slot;

        Singleton<WorldData>.Instance.m_playerData.SwitchDeckPos(deckNum, deckPosNum, movedDeckPosNum);
        m_setDeckInfo.SetData();
    }

    /// <summary>
    /// Leader requests carry only deck and position; OnDeckLeader reads the result back from the
    /// reply.
    /// </summary>
    public void StartDeckLeader(noblesse.Define.TeamSettingType type, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum)
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.TEAM_SETTING;
        req.team_setting = new noblesse.Packet.TeamSetting.Req();
        req.team_setting.type = type;
        req.team_setting.team_idx = (int)deckNum;
        req.team_setting.target_slot = (int)posNum;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnDeckLeader, null, false);
    }

    /// <summary>
    /// Stores the new leader position, refreshes leader info, and refreshes the top menu profile
    /// when team_idx is 1. It always leaves leader mode and allows escape again.
    /// </summary>
    public void OnDeckLeader(noblesse.Ack res)
    {
        NobDefine.DECK_POS deckPosNum = (NobDefine.DECK_POS)res.team_setting.target_slot;
        Singleton<WorldData>.Instance.m_playerData.SetCurDeckLeader(deckPosNum);
        Singleton<WorldData>.Instance.m_playerData.ResetLeaderInfo();

        if (res.team_setting.team_idx == 1)
        {
            LobbyUIManager.Instance.topMenu.SetProfileData();
        }

        IsLeader = false;
        LobbyUIManager.Instance.b_ableEscape = true;

        if (isLeaderChange)
        {
            isLeaderChange = false;

            // After a deck switch only the leader mark is shown, and only when the hero has a slot
            // in the deck view.
            if (m_setDeckInfo.GetPartySlotPos(res.team_setting.hero_uid) == null)
            {
            }
            else
            {
                m_setDeckInfo.GetPartySlotPos(res.team_setting.hero_uid).GetCharLeaderImage().SetActive(true);
            }
        }
        else
        {
            m_setDeckInfo.SetData();
        }
    }

    /// <summary>
    /// Leader choice needs a non-empty current deck. It then blocks escape and puts the dark cover
    /// just below the deck panel, so only deck slots take clicks.
    /// </summary>
    public void OnClickLeaderChange()
    {
        if (Singleton<WorldData>.Instance.m_playerData.GetCurDeckEmpty())
        {
            string m_str = LanguageManager.GetText("00067").ToString() + "\n" + LanguageManager.GetText("00068").ToString();
            CommonMsgBox.ShowToastMessage(m_str);
            return;
        }

        IsLeader = true;
        LobbyUIManager.Instance.b_ableEscape = false;
        LobbyUIManager.Instance.setDarkData(m_deckPanel.gameObject, m_deckPanel.depth - 1);
    }

    /// <summary>
    /// Marks only the clicked toggle and refreshes label colors. With a pending leader position,
    /// the leader request is sent before the deck switches.
    /// </summary>
    private void OnClickDeckChange(GameObject obj)
    {
        if (isToggleSound)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
        }
        if (!isToggleSound)
        {
            isToggleSound = true;
        }

        for (int index = 0; index < m_deckToggles.Count; index++)
        {
            m_deckToggles[index].Set(obj == m_deckToggles[index].gameObject);
            m_deckToggles[index].GetComponent<UIToggleChangeLabelColor>().invalidate();
        }

        m_changeDeckNum = obj.GetComponent<DeckNumData>().m_deckNum;

        if (Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != NobDefine.DECK_POS.NONE)
        {
            isLeaderChange = true;
            SendDeckLeader();
            Singleton<WorldData>.Instance.m_playerData.SetDeckNum(m_changeDeckNum);
            UpdateCharSlot(false);
            m_setDeckInfo.SetData();
        }
        else
        {
            // A deck number above 6 is logged and replaced by a switch to the first toggle.
            if ((int)m_changeDeckNum > 6)
            {
                Singleton<SDKManager>.Instance.LogHandledException(new System.Exception(Util.CombineString("missmatch deck num." + m_changeDeckNum)));
                OnClickDeckChange(m_deckToggles[0].gameObject);
            }
            else
            {
                Singleton<WorldData>.Instance.m_playerData.SetDeckNum(m_changeDeckNum);
                UpdateCharSlot(false);
                m_setDeckInfo.SetData();
            }
        }
    }

    private void OnClickPreArrowParty()
    {
        // Steps to the previous deck and wraps from 1 to USE_DECK_KIND; toggle deckIndex - 1 is
        // clicked to match. A pending leader position is sent instead, and the deck stays where it
        // is.
        int deckIndex = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        if (deckIndex == 1)
        {
            deckIndex = NobDefine.Constant.USE_DECK_KIND;
        }
        else
        {
            deckIndex--;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != NobDefine.DECK_POS.NONE)
        {
            isLeaderChange = true;
            SendDeckLeader();
        }
        else
        {
            for (int index = 0; index < m_deckToggles.Count; index++)
            {
                m_deckToggles[index].GetComponent<UIToggleChangeLabelColor>().invalidate();
                if (index == deckIndex - 1)
                {
                    m_deckToggles[index].NobOnClick(false);
                }
            }
            Singleton<WorldData>.Instance.m_playerData.SetDeckNum((NobDefine.DECK_NUM)deckIndex);
            UpdateCharSlot(false);
            m_setDeckInfo.SetData();
        }
    }

    private void OnClickNextArrowParty()
    {
        // Mirror of the previous arrow: wraps from USE_DECK_KIND back to 1.
        int deckIndex = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        if (deckIndex == NobDefine.Constant.USE_DECK_KIND)
        {
            deckIndex = 1;
        }
        else
        {
            deckIndex++;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetSendDeckPos() != NobDefine.DECK_POS.NONE)
        {
            isLeaderChange = true;
            SendDeckLeader();
        }
        else
        {
            for (int index = 0; index < m_deckToggles.Count; index++)
            {
                m_deckToggles[index].GetComponent<UIToggleChangeLabelColor>().invalidate();
                if (index == deckIndex - 1)
                {
                    m_deckToggles[index].NobOnClick(false);
                }
            }
            Singleton<WorldData>.Instance.m_playerData.SetDeckNum((NobDefine.DECK_NUM)deckIndex);
            UpdateCharSlot(false);
            m_setDeckInfo.SetData();
        }
    }

    /// <summary>
    /// Sends the pending leader position only when the current deck is not empty, removing the old
    /// leader mark first.
    /// </summary>
    public void SendDeckLeader()
    {
        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        NobDefine.DECK_POS pos = playerData.GetSendDeckPos();

        if (pos != NobDefine.DECK_POS.NONE && !playerData.GetCurDeckEmpty())
        {
            m_setDeckInfo.RemoveLeaderImage();
            StartDeckLeader(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, playerData.CurDeckNum(), pos);
        }
    }

    void OnClickCharacterLock()
    {
        // The new state is the opposite of the stored lock state in player data.
        bool isLock = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_characterData.dbIndex).isLock ? false : true;
        StartCharacterLock(m_characterData.dbIndex, isLock);
    }

    public void StartCharacterLock(int dataIndex, bool isLock)
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.ITEM_LOCK;
        req.item_lock = new noblesse.Packet.ItemLock.Req();
        // Heroes use inven_type 1 in the lock request, with the hero's dbIndex as item_uid.
        req.item_lock.inven_type = 1;
        req.item_lock.item_uid = dataIndex;
        req.item_lock.is_lock = isLock;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnCharacterLock);
    }

    /// <summary>
    /// Stores the lock state from the reply, refreshes the list, and reclicks the hero so the lock
    /// button label updates.
    /// </summary>
    void OnCharacterLock(noblesse.Ack res)
    {
        int dataIndex = res.item_lock.item_uid;

        Singleton<WorldData>.Instance.m_playerData.SetCharacterLockData(dataIndex, res.item_lock.is_lock);
        UpdateCharSlot(false);

        OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(dataIndex).gameObject);
    }

    void OnClickCharacterDeckInClean()
    {
        // The hero is refused when it leads the main deck, the first GARMUN deck, or any of the
        // three FIERCEBATTLE decks, each with its own toast; otherwise one request removes it from
        // every deck.
        if (Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(NobDefine.DECK_NUM.DECK_MAIN, m_characterData.dbIndex))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_836");
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(NobDefine.DECK_NUM.GARMUN_DECK_1, m_characterData.dbIndex))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_1000");
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1, m_characterData.dbIndex) ||
            Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2, m_characterData.dbIndex) ||
            Singleton<WorldData>.Instance.m_playerData.IsInDeckLeader(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3, m_characterData.dbIndex))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5731");
            return;
        }

        StartCharacerDeleteDeckAll();
    }

    void StartCharacerDeleteDeckAll()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.DELETE_TEAM_ALL;
        req.delete_team_all = new noblesse.Packet.DeleteTeamAll.Req();
        req.delete_team_all.item_uid = m_characterData.dbIndex;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnCharacterDeleteDeckAll, OnCharacterDeleteDeckAll);
    }

    /// <summary>
    /// On success, leaders named in leader_list are reassigned, the hero is cleared from all decks,
    /// and it is reselected when its slot still exists. Two specific errors show toasts, and any
    /// other goes to the network error handler.
    /// </summary>
    void OnCharacterDeleteDeckAll(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_837");

            if (res.delete_team_all.leader_list != null)
            {
                for (int index = 0; index < res.delete_team_all.leader_list.Count; index++)
                {
                    Singleton<WorldData>.Instance.m_playerData.SetDeckLeader((NobDefine.DECK_NUM)res.delete_team_all.leader_list[index].team_index, (NobDefine.DECK_POS)res.delete_team_all.leader_list[index].slot_num);
                    Singleton<WorldData>.Instance.m_playerData.ResetLeaderInfo();
                }
            }

            Singleton<WorldData>.Instance.m_playerData.SetDeckAllEmpty(m_characterData.dbIndex);
            m_setDeckInfo.SetData();
            UpdateCharSlot(false);

            if (m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex) != null)
            {
                OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(m_characterData.dbIndex).gameObject);
            }
        }
        else if (res.result == noblesse.Result.tag.DELETE_LEADER_ERROR)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_838");
        }
        else if (res.result == noblesse.Result.tag.TEAM_SLOT_INVALID)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_839");
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    // 요술보 상세보기창
    void openBox()
    {
        // The detail panel slides in from the start of its tween each time.
        TweenPosition tmpTween = m_setcharDetailStat.GetComponent<TweenPosition>();
        tmpTween.ResetToBeginning();
        NGUITools.SetActive(m_setcharDetailStat.gameObject, true);
        tmpTween.PlayForward();
    }

    // 요술보 상세보기창 닫기
    void closeBox()
    {
        NGUITools.SetActive(m_setcharDetailStat.gameObject, false);
    }

    /// <summary>
    /// Redraws the worn stones of the hero with that dbIndex from player data and clears all slot
    /// checks.
    /// </summary>
    public void DrawEquipBloodStone(int charDbIndex)
    {
        CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charDbIndex);
        SetEquipBloodStone(charData);
        ResetEquipBloodStoneClickUI();
    }

    /// <summary>
    /// Returns the set's increaseAbilityRate once the hero wears at least count stones of that set,
    /// else 0; for example, 3 worn stones against a count of 2 return the rate.
    /// </summary>
    public float GetTalbeSetItem(CharData charData, int setIndex)
    {
        NobTableData.ItemSetData itemSetData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData(setIndex);
        int count = 0;
        for (int index = 0; index < charData.itemDataList.Count; index++)
        {
            if (charData.itemDataList[index].tableData.setIndex.Equals(setIndex))
            {
                count++;
            }
        }

        if (count >= itemSetData.count)
        {
            return itemSetData.increaseAbilityRate;
        }
        return 0;
    }

    /// <summary>
    /// Entry for every stone slot click, from the list or from a worn slot. It shows the remove-all
    /// button, then dispatches on Type_ItemAction.
    /// </summary>
    public void OnClickItemSlot(GameObject obj)
    {
        ActiveBloodStoneAllRemoveBtn(true);
        ItemData itemData = null;
        if (null == obj)
        {
            m_ItemScrollList.RemoveSelectedSlotAll();
        }
        else
        {
            itemData = obj.GetComponent<SlotData>().GetItemData();
        }

        // An empty slot outside the inventory action and outside info mode only clears the list
        // marks.
        if (itemData == null && Type_ItemAction != NobDefine.ItemActionType.INVEN && Select_Type != NobDefine.CharInven_Type.Character_Info)
        {
            m_ItemScrollList.RemoveSelectedSlotAll();
            return;
        }

        if (Type_ItemAction == NobDefine.ItemActionType.INVEN)
        {
            OnClickItemSlotInven(obj);
        }
        else if (Type_ItemAction == NobDefine.ItemActionType.STRENGTHEN)
        {
            OnClickItemSlotStrengthen(obj);
        }
        else if (Type_ItemAction == NobDefine.ItemActionType.EVOLUTION)
        {
            OnClickItemSlotEvolution(obj);
        }
        else if (Type_ItemAction == NobDefine.ItemActionType.SELL)
        {
            OnClickItemSlotSell(obj);
        }
        else
        {
            Debuger.LogError("undefined type :: " + Type_ItemAction);
        }
    }

    private void OnClickClosedSubWeaponSlot()
    {
        CommonMsgBox.ShowToastMessageByStringKey("UiText_5713");
    }

    /// <summary>
    /// Opens the sub-weapon window for the selected hero. Select_Type SubWeapon makes the next Draw
    /// keep that hero.
    /// </summary>
    public void OnClickSubWeaponSlot(GameObject obj)
    {
        WindowSubWeaponEquip window = (WindowSubWeaponEquip)LobbyUIManager.Instance.GetWindowCreate(NobDefine.UI_Type.SubWeaponEquip);
        window.SetCharData(m_characterData);

        LobbyUIManager.Instance.Open(NobDefine.UI_Type.SubWeaponEquip);
        Select_Type = NobDefine.CharInven_Type.SubWeapon;
    }

    /// <summary>
    /// The info popup appears only for a slot holding an item, at the slot's world position.
    /// </summary>
    public void OnPressSubWeaponSlot(GameObject obj)
    {
        SlotData slot = obj.GetComponent<SlotData>();
        if (slot != null && slot.GetItemData() != null)
        {
            LobbyUIManager.Instance.m_SimpleItemInfoPopup.ShowSubItem(obj.transform.position, slot.GetItemData(), m_characterData);
        }
    }

    public void OnClickArmsSlot(GameObject obj)
    {
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.SubWeaponEquip);
        Select_Type = NobDefine.CharInven_Type.SubWeapon;
    }

    public void OnReleaseSubWeaponSlot(GameObject obj)
    {
        LobbyUIManager.Instance.m_SimpleItemInfoPopup.CloseSubItem();
    }

    #region
    /// <summary>
    /// Before asking for confirmation, at least one slot must hold a stone, and the released stones
    /// plus the list's slot count must not exceed MaxItemCount. For example, 4 worn stones with 97
    /// listed and a cap of 100 are refused.
    /// </summary>
    void OnClickAllRemove_BloodStone()
    {
        if (m_equip_stoneBox == null) return;
        int countEmpty = 0;
        int countNotEmpty = 0;
        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
        {
            ItemData itemData = m_EquipedBloodStoneList[i].GetItemData();

            if (itemData != null){
                countNotEmpty++;               
            }else{
                countEmpty++;
            }
        }

        if (m_EquipedBloodStoneList.Count == countEmpty)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_1004");
            return;
        }

        int maxItemCount = Singleton<WorldData>.Instance.m_playerData.MaxItemCount;
        int selectedItemCount = m_ItemScrollList.GetSlotList().Count;

        if (countNotEmpty + selectedItemCount > maxItemCount)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_928");
            return;
        }

        // 팝업 띄움
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, gameObject, "RequestAllRemoveItem", LanguageManager.GetText("UiText_1006"), (string.Empty), null, "Close");
    }

    /// <summary>
    /// The request lists one entry per slot in slot order, with 0 for an empty slot.
    /// </summary>
    public void RequestAllRemoveItem()
    {
        // 서버에게 전체 리무브 요청.
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.EQUIP_ITEM_ALL_RELEASE;
        req.equip_item_all_release = new noblesse.Packet.EquipItemAllRelease.Req();
        req.equip_item_all_release.hero_uid = CharacterData.dbIndex;

        List<int> equipList = new List<int>();
        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
        {
            ItemData itemData = m_EquipedBloodStoneList[i].GetItemData();
            equipList.Add(itemData != null ? itemData.dataIndex : 0);
        }

        req.equip_item_all_release.equip_uid_list.AddRange(equipList);
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ResponeAllCleanItem, ResponeAllCleanItem);
    }

    /// <summary>
    /// On success, all stones come off the hero in player data. Each released stone in the reply is
    /// added back to the inventory with amount 1 and its equip link cleared. The hero is then
    /// reselected and both stone boxes close.
    /// </summary>
    void ResponeAllCleanItem(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            LobbyUIManager.Instance.m_lobbyPopupBox.Close();

            Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");

            m_charScrollUI.CharacterSlotCheckOFF();
            Singleton<WorldData>.Instance.m_playerData.RemoveAllBloodStone(res.equip_item_all_release.hero_uid);

            List<ItemData> currentItemData = new List<ItemData>(); // 갱신 전 리스트.
            
            for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
            {
                ItemData savedData = m_EquipedBloodStoneList[i].GetItemData();
                if (savedData != null)
                {
                    currentItemData.Add(savedData);
                }
            }

            List<int> removeList = new List<int>();
            removeList = res.equip_item_all_release.equip_uid_list;
            // 장착중인 혈석은 RemoveList에 등록해준다.
            for (int ia = 0; ia < currentItemData.Count; ia++) // 현재 리스트 반복문.
            {
                for (int ib = 0; ib < removeList.Count; ib++) // 인벤토리에 추가해준다.
                {
                    // Only positive ids in the reply are matched against the stones shown before
                    // the release.
                    if (removeList[ib] > 0 && currentItemData[ia].dataIndex == removeList[ib])
                    {
                        currentItemData[ia].amount = 1;
                        currentItemData[ia].equipedCharDbIndex = 0; // 장착정보를 해지해준다.
                        currentItemData[ia].isEquipCharacter = false; // 장착정보를 해지해준다.
                        Singleton<WorldData>.Instance.m_playerData.AddItemData(currentItemData[ia]);
                    }
                    m_EquipedBloodStoneList[ib].EquipBloodSetUI();
                }
            }

            m_ItemScrollList.UpdateItemSlot(false);
            OnClickCharSlot(m_charScrollUI.GetCharacterSlotPos(CharacterData.dbIndex).gameObject);
            m_equip_stoneBox.close();
            m_select_stoneBox.close();

            LobbyUIManager.Instance.m_lobbyPopupBox.Close();
            CommonMsgBox.ShowToastMessageByStringKey("UiText_1007");
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }

    }

    /// <summary>
    /// Shows or hides the remove-all button.
    /// </summary>
    public void ActiveBloodStoneAllRemoveBtn(bool b)
    {
        NGUITools.SetActive(m_btn_BloodStoneAllRemove.gameObject, b);
    }

    /// <summary>
    /// Inventory action: switches to stone info and dims the stone box. A worn stone opens the
    /// remove box. An unworn stone opens the equip box; if the hero wears a stone of the same type,
    /// that stone opens in the remove box beside it.
    /// </summary>
    private void OnClickItemSlotInven(GameObject obj)
    {
        Select_Type = NobDefine.CharInven_Type.BloodStone_Info;
        NGUITools.SetActive(m_ItemDark, true);
        // The stone list is switched on when it is not already visible.
        if (!m_ItemScrollList.gameObject.activeSelf)
        {
            SetScrollSetActive(false);
        }

        SlotData slot = obj.GetComponent<SlotData>();
        // A click without a SlotData closes both boxes and scrolls the list to the start.
        if (null == slot)
        {
            m_equip_stoneBox.gameObject.SetActive(false);
            m_select_stoneBox.gameObject.SetActive(false);
            m_ItemScrollList.ScrollView.SetDragAmount(0, 0, false);

            ActiveBloodStoneAllRemoveBtn(true);
        }
        else
        {
            ItemData itemData = slot.GetItemData();
            if (itemData != null && itemData.equipedCharDbIndex != 0)
            {
                ActiveBloodStoneAllRemoveBtn(true);
                if (null != GetStoneChipsPos(itemData))
                {
                    DisEnableEquipCheckObjSetActive(itemData);
                }
                m_equip_stoneBox.setData(NobDefine.ItemEquip_Action_Type.BloodStone_Remove, itemData);
                m_select_stoneBox.gameObject.SetActive(false);
                m_ItemScrollList.ScrollView.SetDragAmount(0, 0, false);
            }
            else
            {
                m_select_stoneBox.setData(NobDefine.ItemEquip_Action_Type.BloodStone_Equip, itemData);
                bool isSame = false;
             
                if (itemData != null)
                {
                    ActiveBloodStoneAllRemoveBtn(false);
                    for (int i = 0; i < m_characterData.itemDataList.Count; i++)
                    {
                        if (m_characterData.itemDataList[i].tableData.type == itemData.tableData.type)
                        {  
                            if (null != GetStoneChipsPos(m_characterData.itemDataList[i]))
                            {
                                DisEnableEquipCheckObjSetActive(m_characterData.itemDataList[i]);

                            }
                            m_equip_stoneBox.setData(NobDefine.ItemEquip_Action_Type.BloodStone_Remove, m_characterData.itemDataList[i]);

                            isSame = true;
                            break;
                        }
                    }   
                }

                // Without a worn stone of the same type, the remove box closes and no worn slot
                // stays checked.
                if (!isSame)
                {
                    m_equip_stoneBox.close();
                    ResetEquipBloodStoneClickUI();
                }
            }
        }
    }

    /// <summary>
    /// Toggles one enchant material. A second click removes it and animates the slider down. A new
    /// one is refused at the level cap or at the material cap; an already enchanted material needs
    /// confirmation before AddEnchantMaterialData runs by name.
    /// </summary>
    private void OnClickItemSlotStrengthen(GameObject obj)
    {
        lastSelectedEnchantMaterialData = obj.GetComponent<SlotData>().GetItemData();
        if (lastSelectedEnchantMaterialData == null)
        {
        }
        else
        {
            if (ItemEnchantList.Contains(lastSelectedEnchantMaterialData))
            {
                Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
                ItemEnchantList.Remove(lastSelectedEnchantMaterialData);
                m_ItemScrollList.RemoveSelectedSlot(lastSelectedEnchantMaterialData);

                // The level is clamped into 0 to 5 before animating; for example, 5.4 animates to
                // 5.
                float temp4 = GetItemEnchantExp() < 0 ? 0 : GetItemEnchantExp() > 5 ? 5 : GetItemEnchantExp();
                m_trStoneEnchant.SetSliderData(m_trStoneEnchant.EnchantItemData, NobDefine.Slider_Type.STRENGTHEN, currentItemStrExp, temp4, 3f);
                currentItemStrExp = temp4;
                m_trStoneEnchant.ItemStrengthenSlotUpdate(ItemEnchantList);
                lastSelectedEnchantMaterialData = null;
            }
            else
            {
                if (GetItemEnchantExp() >= NobDefine.Constant.MAX_ITEM_ENCHANT)
                {
                    m_ItemScrollList.RemoveSelectedSlot(lastSelectedEnchantMaterialData);

                    CommonMsgBox.ShowToastMessageByStringKey("00126");
                    lastSelectedEnchantMaterialData = null;
                    return;
                }

                if (ItemEnchantList.Count >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
                {
                    m_ItemScrollList.RemoveSelectedSlot(lastSelectedEnchantMaterialData); 

                    CommonMsgBox.ShowToastMessageByStringKey("UiText_840");
                    lastSelectedEnchantMaterialData = null;
                    return;
                }

                if (lastSelectedEnchantMaterialData.enchant_lv > 0 || lastSelectedEnchantMaterialData.special_enchant_lv > 0)
                {
                    // The mark is removed until the player confirms, and AddEnchantMaterialData
                    // adds it back.
                    m_ItemScrollList.RemoveSelectedSlot(lastSelectedEnchantMaterialData);
                    CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_841"), 26, gameObject, "AddEnchantMaterialData", null, "CloseWindow", UIWidget.Pivot.Center);
                }
                else
                {
                    AddEnchantMaterialData();
                }
            }
        }
    }

    /// <summary>
    /// Adds lastSelectedEnchantMaterialData, which was stored before any confirm box, so this works
    /// both directly and as the confirm callback.
    /// </summary>
    public void AddEnchantMaterialData()
    {
        CommonMsgBox.close();
        m_ItemScrollList.AddSelectedSlot(lastSelectedEnchantMaterialData);
        Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip");

        ItemEnchantList.Add(lastSelectedEnchantMaterialData);
        // At or beyond MAX_ITEM_ENCHANT the slider target is pinned at 5.
        float temp4 = GetItemEnchantExp() >= NobDefine.Constant.MAX_ITEM_ENCHANT ? 5 : GetItemEnchantExp();
        m_trStoneEnchant.SetSliderData(m_trStoneEnchant.EnchantItemData, NobDefine.Slider_Type.STRENGTHEN, currentItemStrExp, temp4, 1f);
        currentItemStrExp = temp4;
        m_trStoneEnchant.ItemStrengthenSlotUpdate(ItemEnchantList);
        lastSelectedEnchantMaterialData = null;    
    }

    /// <summary>
    /// Evolution action: the clicked stone is shown in the evolution panel.
    /// </summary>
    private void OnClickItemSlotEvolution(GameObject obj)
    {
        SlotData slot = obj.GetComponent<SlotData>();
        if (slot != null)
        {
            m_StoneEvolution.Show(slot.GetItemData());
        }
    }

    private void OnClickItemSlotSell(GameObject obj)
    {
        SlotData slot = obj.GetComponent<SlotData>();
        if (slot == null)
        {
            Debuger.LogError("data null");
            return;
        }

        ItemData itemData = slot.GetItemData();
        // A stone already in the sell list is toggled straight away. A new stone above grade SSS
        // or with enchant_lv above 0 needs confirmation, and both confirm callbacks use the list's
        // LastSelectedSlot.
        if (m_OnSell.IsContainItem(itemData))
        {
            m_OnSell.Set(itemData);
        }
        else
        {
            string str = string.Empty;
			
			if (itemData.tableData.grade > NobDefine.ITEM_GRADE.SSS)
            {
				str = LanguageManager.GetText("UiText_842");

                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, 
                    gameObject, "OnBloodStoneSellRegister", gameObject, "OnBloodStoneSellRegisterCancel", UIWidget.Pivot.Center);
            }
            else if (itemData.enchant_lv > 0)
            {
                str = LanguageManager.GetText("UiText_843");
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, str, 26, 
                    gameObject, "OnBloodStoneSellRegister", gameObject, "OnBloodStoneSellRegisterCancel", UIWidget.Pivot.Center);
            }
            else
            {
                m_OnSell.Set(itemData);
            }
        }
    }

    private void OnBloodStoneSellRegister()
    {
        SlotData slot = m_ItemScrollList.LastSelectedSlot;
        if (slot == null)
        {
            Debuger.LogError("data null");
            return;
        }
        CommonMsgBox.close();
        m_OnSell.Set(slot.GetItemData());
    }

    /// <summary>
    /// Cancelling clears the mark and takes the stone out of the selection.
    /// </summary>
    private void OnBloodStoneSellRegisterCancel()
    {
        CommonMsgBox.close();
        SlotData slot = m_ItemScrollList.LastSelectedSlot;
        if (slot == null)
        {
            Debuger.LogError("data null");
            return;
        }
        slot.SetCheck(false);
        m_ItemScrollList.RemoveSelectedSlot(slot.GetItemData());
    }

    /// <summary>
    /// Finds the worn slot holding this exact ItemData object and returns null for stones not worn
    /// by the shown hero.
    /// </summary>
    public GameObject GetStoneChipsPos(ItemData itemData)
    {
        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
        {
            if (m_EquipedBloodStoneList[i].GetItemData() == itemData)
            {
                return m_EquipedBloodStoneList[i].gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// Clears every worn slot check, then checks the slot holding this item; null only clears.
    /// </summary>
    public void DisEnableEquipCheckObjSetActive(ItemData itemData)
    {
        if (itemData == null)
        {
            ResetEquipBloodStoneClickUI();
        }

        else
        {
            ResetEquipBloodStoneClickUI();
            for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
            {
                ItemData clickItemData = m_EquipedBloodStoneList[i].GetItemData();
                if (clickItemData != null && clickItemData == itemData)
                {
                    m_EquipedBloodStoneList[i].SetCheck(true);
                }
            }
        }
    }

    /// <summary>
    /// obj is a button inside a BloodStoneAction box; the box's item becomes the enchant target. A
    /// stone at MAX_ITEM_ENCHANT for both normal and special enchant is refused; otherwise the
    /// slider baseline is stored and the window enters stone enchant mode.
    /// </summary>
    private void ShowStrengthen(GameObject obj)
    {
        if (obj.transform.parent.GetComponent<BloodStoneAction>() == null) return;

        m_ItemScrollList.RemoveSelectedSlotAll();
        DisEnableEquipCheckObjSetActive(null);

        m_trStoneEnchant.EnchantItemData = obj.transform.parent.GetComponent<BloodStoneAction>().GetItemData();

        if (m_trStoneEnchant.EnchantItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT
            && m_trStoneEnchant.EnchantItemData.special_enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00098");
            return;
        }

        closeStone();
        currentItemStrExp = GetItemEnchantExp();
        m_equip_stoneBox.close();
        m_select_stoneBox.close();
        Type_ItemAction = NobDefine.ItemActionType.STRENGTHEN;
        OnClickActionButton(NobDefine.CharInven_Type.BloodStone_Enchant);
    }

    public void SetCurrentEnchantExp()
    {
        currentItemStrExp = GetItemEnchantExp();
    }

    /// <summary>
    /// Turns the target's total exp plus all picked materials into a fractional level by taking off
    /// each level's requirement in turn. For example, needs of 100 and 200 with 250 total exp give
    /// level 1 + 150 / 200 = 1.75. The special branch uses the main enchant table instead of the
    /// grade table.
    /// </summary>
    private float GetItemEnchantExp()
    {
        float exp = 0;
        if (m_trStoneEnchant.IsSpecialEnchant)
        {
            exp = GetCurrentItemSpecialEnchantExp(m_trStoneEnchant.EnchantItemData);

            for (int i = 0; i < ItemEnchantList.Count; i++)
            {
                exp += ItemEnchantList[i].tableData.enchantPoint;
            }

            int level = 1;
            while (exp >= GetSpecialNeedExp(level) && level < NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                exp -= GetSpecialNeedExp(level);
                level++;
            }
            if (level > NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                return NobDefine.Constant.MAX_ITEM_ENCHANT;
            }
            return level - 1 + exp / GetSpecialNeedExp(level);
        }
        else
        {
            exp = GetCurrentItemEnchantExp(m_trStoneEnchant.EnchantItemData);
            for (int i = 0; i < ItemEnchantList.Count; i++)
            {
                exp += ItemEnchantList[i].tableData.enchantPoint;
            }

            int level = 1;
            while (exp >= GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, level) && level < NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                exp -= GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, level);
                level++;
            }
            if (level > NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                return NobDefine.Constant.MAX_ITEM_ENCHANT;
            }
            return level - 1 + exp / GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, level);
        }
    }

    /// <summary>
    /// Cumulative exp of an item: every expMax for levels 1 to enchant_lv plus its current
    /// enchant_exp. For example, level 2 with needs 100 and 200 and 30 exp gives 330.
    /// </summary>
    public float GetCurrentItemEnchantExp(ItemData curData)
    {
        int grade = (int)curData.tableData.grade;
        int currentItemStrLevel = curData.enchant_lv;
        float exp = curData.enchant_exp;
        for (int i = 1; i <= currentItemStrLevel; i++)
        {
            NobTableData.ItemEnchantData itemEnchantData = Singleton<WorldData>.Instance.m_tableLoader.GetItemEnchantData(grade, i);
            exp += itemEnchantData.expMax;
        }

        return exp;
    }

    /// <summary>
    /// Same sum as GetCurrentItemEnchantExp, using special_enchant_lv and special_enchant_exp with
    /// the main enchant table.
    /// </summary>
    public float GetCurrentItemSpecialEnchantExp(ItemData curData)
    {
        int currentItemStrLevel = curData.special_enchant_lv;
        float exp = curData.special_enchant_exp;
        for (int i = 1; i <= currentItemStrLevel; i++)
        {
            NobTableData.ItemMainEnchantData itemMainEnchantData = Singleton<WorldData>.Instance.m_tableLoader.GetItemMainEnchantData(i);
            exp += itemMainEnchantData.expMax;
        }

        return exp;
    }

    /// <summary>
    /// Level 0 has no requirement, so 0 is returned without a table lookup.
    /// </summary>
    public float GetNeedExp(int grade, int enchant)
    {
        if (enchant != 0)
        {
            NobTableData.ItemEnchantData itemEnchantData = Singleton<WorldData>.Instance.m_tableLoader.GetItemEnchantData(grade, enchant);
            return itemEnchantData.expMax;
        }
        return 0;
    }

    public float GetSpecialNeedExp(int enchant)
    {
        if (enchant != 0)
        {
            NobTableData.ItemMainEnchantData itemMainEnchantData = Singleton<WorldData>.Instance.m_tableLoader.GetItemMainEnchantData(enchant);
            return itemMainEnchantData.expMax;
        }
        return 0;
    }
    /// <summary>
    /// Material waiting for a click to finish or for a confirm box; reset to null once handled.
    /// </summary>
    ItemData lastSelectedEnchantMaterialData;

    /// <summary>
    /// Stone chosen for evolution by ShowEvolution and read by OnClickActionButton in evolution
    /// mode.
    /// </summary>
    ItemData EvolutionItemData = null;

    /// <summary>
    /// obj is a button inside a BloodStoneAction box. SS grade stones are refused, and only stones
    /// at MAX_ITEM_ENCHANT enter evolution mode; all others get a toast.
    /// </summary>
    private void ShowEvolution(GameObject obj)
    {

        if (obj.transform.parent.GetComponent<BloodStoneAction>() == null) return;

        m_ItemScrollList.RemoveSelectedSlotAll();
        DisEnableEquipCheckObjSetActive(null);
        EvolutionItemData = obj.transform.parent.GetComponent<BloodStoneAction>().GetItemData();

        if (EvolutionItemData.tableData.grade == NobDefine.ITEM_GRADE.SS)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_845");
        }
        else if (EvolutionItemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
            m_equip_stoneBox.close();
            m_select_stoneBox.close();
            Type_ItemAction = NobDefine.ItemActionType.EVOLUTION;
            OnClickActionButton(NobDefine.CharInven_Type.BloodStone_Evolution);
        }
        else
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_844");
        }
    }
    #endregion
    #region
    /// <summary>
    /// Fills the shared info box from the slot's item and moves it next to the slot.
    /// </summary>
    public void ShowBloodStoneInfo(GameObject obj)
    {
        m_stoneinfoBox.set(obj.GetComponent<SlotData>().GetItemData());
        setStoneInfoBoxPos(m_stoneinfoBox.transform, obj);
    }

    public void CloseBloodStoneInfo()
    {
        NGUITools.SetActive(m_stoneinfoBox.gameObject, false);
    }

    /// <summary>
    /// Moves the box to the slot, raises it by half its height, then caps it below the top edge.
    /// Mathf.Clamp with the value as its own minimum only applies the upper bound. For example,
    /// with DEFAULT_SCREEN_HEIGHT 720 and a 200-high box the cap is 360 - 100 - 110 = 150, so 220
    /// becomes 150 and 80 stays 80.
    /// </summary>
    protected void setStoneInfoBoxPos(Transform tr, GameObject obj)
    {
        if (tr == null) return;
        UISprite spBG = tr.Find("BG").GetComponent<UISprite>();

        if (spBG == null) return;
        Vector3 tarWorldPos = obj.transform.position;

        tr.position = tarWorldPos;

        float boxHeight = spBG.height;
        float topDistanceFromCenter = NobDefine.Constant.DEFAULT_SCREEN_HEIGHT / 2f;
        float boxYOffset = boxHeight / 2f;

        float posX = tr.localPosition.x;
        float posY = tr.localPosition.y + (boxHeight / 2f);

        posY = Mathf.Clamp(posY, posY, topDistanceFromCenter - boxYOffset - 110);
        tr.localPosition = new Vector3(posX, posY, 0);
    }
    #endregion

    /// <summary>
    /// Enchant materials are unlocked heroes outside every deck, except the enchant target.
    /// </summary>
    public void EnchantSlotUpdate()
    {
        List<CharData> m_temp_list = new List<CharData>();
        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            if (pair.Value.isLock == false)
            {
                if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(pair.Value.dbIndex) == false)
                {
                    if (pair.Value.dbIndex != m_onCharacterEnchant.EnchantTargetIndex)
                    {
                        m_temp_list.Add(pair.Value);
                    }
                }
            }
        }

        // Like every material refresher below, this moves the filter off index 0 to index 1 before
        // filling the list.
        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }
        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }
	
	// 조합 재료
    public void CombineSlotUpdate()
    {
        List<CharData> m_temp_list = new List<CharData>();

        // When the selected hero is no longer in player data, its cached grade is used; otherwise
        // the hero itself is excluded and the grade is read fresh. Either way a material must be
        // max level, max str, unlocked, outside decks, and of the same grade.
        if (Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_characterData.dbIndex) == null)
        {
            foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
            {
                if (pair.Value.level.Equals(pair.Value.tableData.maxLv))
                {
                    if (pair.Value.str.Equals(NobDefine.Constant.MAX_CHAR_ENCHANT))
                    {
                        if (pair.Value.isLock == false)
                        {
                            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(pair.Value.dbIndex) == false)
                            {
                                if (pair.Value.tableData.value == m_characterData.tableData.value)
                                {
                                    m_temp_list.Add(pair.Value);
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
            {
                if (pair.Value.level.Equals(pair.Value.tableData.maxLv))
                {
                    if (pair.Value.str.Equals(NobDefine.Constant.MAX_CHAR_ENCHANT))
                    {
                        if (pair.Value.isLock == false)
                        {
                            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(pair.Value.dbIndex) == false)
                            {
                                if (!pair.Value.dbIndex.Equals(m_characterData.dbIndex))
                                {
                                    if (pair.Value.tableData.value == Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_characterData.dbIndex).tableData.value)
                                    {
                                        m_temp_list.Add(pair.Value);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }
        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);

        if (m_temp_list.Count == 0)
        {
            m_charScrollUI.SetEmptyMessage(LanguageManager.GetText("UiText_847"));
        }
    }
	
	// 진화 재료
    public void EvolutionSlotUpdate()
    {
        // Evolution materials: another hero of the same grade value, unlocked and outside every
        // deck.
        List<CharData> m_temp_list = new List<CharData>();

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            if (pair.Value.dbIndex != m_characterData.dbIndex)
            {
                if (pair.Value.tableData.value == m_characterData.tableData.value)
                {
                    if (pair.Value.isLock == false)
                    {
                        if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(pair.Value.dbIndex) == false)
                        {
                            m_temp_list.Add(pair.Value);
                        }
                    }
                }
            }
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }
        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);

        if (m_temp_list.Count == 0)
        {
            m_charScrollUI.SetEmptyMessage(LanguageManager.GetText("UiText_848"));
        }
    }
	
	// 초월 재료
    public void TranscendSlotUpdate()
    {
        // Transcend materials: another hero of the same group and grade, outside every deck and
        // unlocked.
        List<CharData> m_temp_list = new List<CharData>();

        CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_characterData.dbIndex);

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            if (pair.Value.tableData.groupIndex.Equals(charData.tableData.groupIndex))
            {
                if (pair.Value.tableData.value.Equals(charData.tableData.value))
                {
                    if (!pair.Value.dbIndex.Equals(m_characterData.dbIndex))
                    {
                        if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(pair.Value.dbIndex) == false)
                        {
                            if (pair.Value.isLock == false)
                            {
                                m_temp_list.Add(pair.Value);
                            }
                        }
                    }
                }
            }
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }
        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);

        if (m_temp_list.Count == 0)
        {
            m_charScrollUI.SetEmptyMessage(LanguageManager.GetText("UiText_849"));
        }
    }

    /// <summary>
    /// Transcend targets: unlocked heroes with transLv from NORMAL_TRANSCEND_STEP up to but not at
    /// MAX_TRANSCEND_STEP, sitting at level maxLv + transLv * 2. For example, maxLv 60 and transLv
    /// 3 need level 66.
    /// </summary>
    public void LimitTranscendSlotList() // 2017-08-15
    {
        List<CharData> m_temp_list = new List<CharData>();

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            if (pair.Value.transLv >= NobDefine.Constant.NORMAL_TRANSCEND_STEP)
            {
                if (pair.Value.isLock == false)
                {
                    if (pair.Value.transLv != NobDefine.Constant.MAX_TRANSCEND_STEP)
                    {
                        if (pair.Value.level == pair.Value.tableData.maxLv + (pair.Value.transLv * 2))
                        {
                            m_temp_list.Add(pair.Value);
                        }
                    }
                }
            }
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }
        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);

        if (m_temp_list.Count == 0)
        {
            m_charScrollUI.SetEmptyMessage(LanguageManager.GetText("UiText_849"));
        }
    }

    /// <summary>
    /// Awaken targets must pass IsAwakenCharacter, be level 40 or more with str 5, unlocked,
    /// outside decks, and have the four checked skills at enchant 5.
    /// </summary>
    public void AwakenSlotUpdate()
    {
        List<CharData> m_temp_list = new List<CharData>();

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            if (IsAwakenCharacter(pair.Value))
            {
                if (pair.Value.level >= 40)
                {
                    if (pair.Value.str == 5)
                    {
                        if (pair.Value.isLock == false)
                        {
                            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(pair.Value.dbIndex) == false)
                            {
                                if (IsSkillEnchantFull(pair.Value) == true)
                                {
                                    m_temp_list.Add(pair.Value);
                                }
                            }
                        }
                    }
                }
            }
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }
        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }

    /// <summary>
    /// Awaken change lists every hero that already has an awaken type.
    /// </summary>
    public void AwakeChangeSlotUpdate()
    {
        List<CharData> m_temp_list = new List<CharData>();

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            if (!pair.Value.tableData.wakenType.Equals(NobDefine.AWAKE_TYPE.None))
            {
                m_temp_list.Add(pair.Value);
            }
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }
        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }

    /// <summary>
    /// True only at top grade with both wake indices nonzero.
    /// </summary>
    private bool IsAwakenCharacter(CharData charData)
    {
        if (charData.tableData.value.Equals(NobDefine.Constant.MAX_CHARACTER_GRADE) && charData.tableData.wakeIndex1 != 0 && charData.tableData.wakeIndex2 != 0)
        {
            return true;
        }
        return false;
    }

    public bool IsSkillEnchantFull(CharData charData)
    {
        bool isFull = false;
        // Only Active1, Extreme, Passive1 and Passive2 are checked; Leader and Awaken skills do
        // not count.
        if (charData.skillDic[NobDefine.SKILL_TYPE.Active1].enchant >= 5
            && charData.skillDic[NobDefine.SKILL_TYPE.Extreme].enchant >= 5
            && charData.skillDic[NobDefine.SKILL_TYPE.Passive1].enchant >= 5
            && charData.skillDic[NobDefine.SKILL_TYPE.Passive2].enchant >= 5)
        {
            isFull = true;
        }
        else
        {
            isFull = false;
        }

        return isFull;
    }

    /// <summary>
    /// Decomposition lists every unlocked hero outside every deck.
    /// </summary>
    public void CharacterDecompositionSlotUpdate()
    {
        List<CharData> m_temp_list = new List<CharData>();

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            if (pair.Value.isLock == false)
            {
                if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(pair.Value.dbIndex) == false)
                {
                    m_temp_list.Add(pair.Value);
                }
            }
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }

    public void ConvertSlotUpdate()
    {
        List<CharData> m_temp_list = new List<CharData>();

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            // Grade value above 2, matching the value-3 minimum that the Convert checks use.
            if (pair.Value.tableData.value > 2)
            {
                if (pair.Value.isLock == false)
                {
                    if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(pair.Value.dbIndex) == false)
                    {
                        m_temp_list.Add(pair.Value);
                    }
                }
            }
        }

        if (m_charScrollUI.m_FilterNum == 0)
        {
            m_charScrollUI.m_FilterNum = 1;
        }

        m_charScrollUI.UpdateSlotData(m_temp_list, 4, gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true, true, true);
    }

    private void SetCharacterInfoName(string fullName, int str)
    {
        // Splits at the last space: the part before it becomes the prefix line, and the rest plus
        // " +str" becomes the name. For example, "Old Red Knight" with str 3 shows "Old Red" over
        // "Knight +3"; a name without spaces gets an empty prefix.
        int lastIndex = fullName.LastIndexOf(" ");
        string strText = str > 0 ? Util.CombineString(" +", str.ToString()) : string.Empty;

        if (lastIndex < 0)
        {
            m_infoPrefix.text = string.Empty;
            m_infoName.text = Util.CombineString(fullName, strText);
        }
        else
        {
            m_infoPrefix.text = fullName.Substring(0, lastIndex);
            string name = fullName.Substring(lastIndex + 1, fullName.Length - (lastIndex + 1));
            m_infoName.text = Util.CombineString(name, strText);
        }
    }

    // PVE,PVP TYPE 별 LEGEND SPRITE 설정.
    private void SetRankStar(int rank, int maxRank, NobDefine.AWAKE_TYPE type)
    {
        // Stars below rank are full, stars up to maxRank are empty, and the rest hide; the sprite
        // set follows the awaken type. For example, rank 3 of 5 shows 3 full and 2 empty.
        for (int i = 0; i < NobDefine.Constant.MAX_CHARACTER_GRADE; i++)
        {
            if (i < rank)
            {
                NGUITools.SetActive(m_infoRank[i].gameObject, true);
                if (type == NobDefine.AWAKE_TYPE.None)
                {
                    m_infoRank[i].spriteName = "Star_Full";
                }
                else if (type == NobDefine.AWAKE_TYPE.PVE_Awaken)
                {
                    m_infoRank[i].spriteName = "PVE_Star_Full";
                }
                else if (type == NobDefine.AWAKE_TYPE.PVP_Awaken)
                {
                    m_infoRank[i].spriteName = "PVP_Star_Full";
                }
            }
            else if (i < maxRank)
            {
                NGUITools.SetActive(m_infoRank[i].gameObject, true);
                if (type == NobDefine.AWAKE_TYPE.None)
                {
                    m_infoRank[i].spriteName = "Star_Empty";
                }
                else if (type == NobDefine.AWAKE_TYPE.PVE_Awaken)
                {
                    m_infoRank[i].spriteName = "PVE_Star_Empty";
                }
                else if (type == NobDefine.AWAKE_TYPE.PVP_Awaken)
                {
                    m_infoRank[i].spriteName = "PVP_Star_Empty";
                }
            }
            else
            {
                NGUITools.SetActive(m_infoRank[i].gameObject, false);
            }
        }
    }
    #region EventSkillEnchant Link
    public OnCharacterStrengtnen GetStrengthenData()
    {
        return m_onCharacterEnchant;
    }

    public void SetButtonState(bool isActive)
    {
        m_onCharacterEnchant.SetButtonState(isActive);
    }

    public int ResultCharacterStrengthen(CharData charData)
    {
        return m_onCharacterEnchant.ResultCharacterStrengthen(charData);
    }

    public void SetEnchantData(int dbIndex)
    {
        m_onCharacterEnchant.Draw(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(dbIndex));
    }

    public void ResultEnchantData(int resultStr)
    {
        m_onCharacterEnchant.ResultEnchantData(resultStr);
    }

    public void SetStoneButtonState(bool isActive)
    {
        m_trStoneEnchant.SetButtonState(isActive);
    }

    /// <summary>
    /// Predicts the enchant level after adding one material, using the same walk as
    /// GetItemEnchantExp but returning whole levels; past MAX_ITEM_ENCHANT it returns 5.
    /// </summary>
    public int ResultBloodStoneEnchantLevel(ItemData materialData)
    {
        float temp = GetCurrentItemEnchantExp(m_trStoneEnchant.EnchantItemData);
        temp += materialData.tableData.enchantPoint;
        int level = 1;
        while (level <= NobDefine.Constant.MAX_ITEM_ENCHANT && temp >= GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, level))
        {
            temp -= GetNeedExp((int)m_trStoneEnchant.EnchantItemData.tableData.grade, level);
            level++;
        }
        if (level > NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
            return 5;
        }
        return level - 1;
    }

    public void ResultStoneEnchantData()
    {
        m_trStoneEnchant.ResultEnchantData();
    }

    /// <summary>
    /// Opens the deck editor and switches to the first deck through its toggle, then writes the
    /// saved deck number back into player data only.
    /// </summary>
    public void MoveLeaderChange()
    {
        NobDefine.DECK_NUM m_backUpDeckNum = Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
        OnClickActionButton(NobDefine.CharInven_Type.PartyManager);
        OnClickDeckChange(m_deckToggles[0].gameObject);
        Singleton<WorldData>.Instance.m_playerData.SetDeckNum(m_backUpDeckNum);
    }
    #endregion
    /// <summary>
    /// Besides switching lists, the extend button hides in stone info, select and combination
    /// modes.
    /// </summary>
    private void SetScrollSetActive(bool isCharInven)
    {
        SetActive_Inven(isCharInven);
        m_charScrollUI.m_btnExtend.gameObject.SetActive(!
            (Select_Type.Equals(NobDefine.CharInven_Type.BloodStone_Info)
            || Select_Type.Equals(NobDefine.CharInven_Type.Character_Select)
            || Select_Type.Equals(NobDefine.CharInven_Type.Character_Combination)));
    }

    /// <summary>
    /// Each action button runs IsCheckCharacterTerms for its action and enters the matching mode
    /// only when the check passes.
    /// </summary>
    public void OnClickBtnEnchant()
    {
        if (IsCheckCharacterTerms(m_characterData, NobDefine.CharSlot_ActionType.Enchant))
        {
            OnClickActionButton(NobDefine.CharInven_Type.Character_Enchant);
        }
    }

    void OnClickBtnCombine()
    {
        if (IsCheckCharacterTerms(m_characterData, NobDefine.CharSlot_ActionType.Combine))
        {
            OnClickActionButton(NobDefine.CharInven_Type.Character_Combine);
        }
    }

    void OnClickBtnEvolution()
    {
        if (IsCheckCharacterTerms(m_characterData, NobDefine.CharSlot_ActionType.Evolution))
        {
            OnClickActionButton(NobDefine.CharInven_Type.Character_Evolution);
        }
    }

    void OnClickBtnTrancend()
    {
        if (IsCheckCharacterTerms(m_characterData, NobDefine.CharSlot_ActionType.Transcend))
        {
            OnClickActionButton(NobDefine.CharInven_Type.Character_Transcend);
        }
    }

    void OnClickBtnAwaken()
    {
        if (IsCheckCharacterTerms(m_characterData, NobDefine.CharSlot_ActionType.Awaken))
        {
            OnClickActionButton(NobDefine.CharInven_Type.Character_Awaken);
        }
    }

    void OnClickBtnAwakenChange()
    {
        if (IsCheckCharacterTerms(m_characterData, NobDefine.CharSlot_ActionType.AwakenChange))
        {
            OnClickActionButton(NobDefine.CharInven_Type.Character_AwakenChange);
        }
    }

    public void OnClickBtnPartyManager()
    {
        OnClickActionButton(NobDefine.CharInven_Type.PartyManager);
    }

    void OnClickBtnCharSell()
    {
        OnClickActionButton(NobDefine.CharInven_Type.Character_Decomposition);
    }

    public void OnClickBtnSkillEnchant()
    {
        OnClickActionButton(NobDefine.CharInven_Type.Character_SkillEnchant);
    }

    public void OnClickBtnConvert()
    {
        if (IsCheckCharacterTerms(m_characterData, NobDefine.CharSlot_ActionType.Convert))
        {
            OnClickActionButton(NobDefine.CharInven_Type.Character_Convert);
        }
    }

    public void OnClickBtnCombination()
    {
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Combination);
    }

    public void OnClickBtnImprove()
    {
        // Improvement opens only for a hero at top grade and max str; otherwise a toast explains
        // the refusal.
        if (m_characterData.tableData.value == NobDefine.Constant.MAX_CHARACTER_GRADE
            && m_characterData.str == NobDefine.Constant.MAX_CHAR_ENCHANT)
        {
            // 영웅승급 초기화 추가 20230731
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Improve);
        }
        else
        {
            CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.17");
        }
    }

    /// <summary>
    /// Closes both stone boxes, removes the dim and hides remove-all.
    /// </summary>
    private void closeStone()
    {
        m_select_stoneBox.close();
        m_equip_stoneBox.close();
        NGUITools.SetActive(m_ItemDark, false);
        ActiveBloodStoneAllRemoveBtn(false);
    }

    public BloodStoneAction GetSelectStoneBox()
    {
        return m_select_stoneBox;
    }

    /// <summary>
    /// Closes the stone boxes and returns to hero info mode.
    /// </summary>
    private void CloseStoneDark()
    {
        closeStone();
        OnClickActionButton(NobDefine.CharInven_Type.Character_Info);
    }

    /// <summary>
    /// Bulk sell candidates: str 0, unlocked, outside decks, grade value below 5. They are sorted
    /// by grade then tableIndex, both ascending, and cut to MAX_SELL_COUNT.
    /// </summary>
    public void AutoSetCharacterGroupSell()
    {
        List<CharData> resultList = new List<CharData>();

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            CharData charData = pair.Value;
            if (charData.str == 0)
            {
                if (charData.isLock == false)
                {
                    if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex) == false)
                    {
                        if (charData.tableData.value < 5)
                        {
                            resultList.Add(charData);
                        }
                    }
                }
            }
        }

        if (resultList.Count == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_867");
            return;
        }

        resultList.Sort(delegate (CharData d1, CharData d2)
        {
            if (d1.tableData.value.Equals(d2.tableData.value))
            {
                return d1.tableIndex.CompareTo(d2.tableIndex);
            }
            return d1.tableData.value.CompareTo(d2.tableData.value);
        });

        if (resultList.Count > NobDefine.Constant.MAX_SELL_COUNT)
        {
            resultList.RemoveRange(NobDefine.Constant.MAX_SELL_COUNT, resultList.Count - NobDefine.Constant.MAX_SELL_COUNT);
        }
        m_OnSell.GroupSet(resultList);
    }

    /// <summary>
    /// Bulk stone sell candidates: enchant level 0, unlocked, grade SSS or lower. They are sorted
    /// by grade then tableIndex and cut to the first 20.
    /// </summary>
    public void AutoSetStoneGroupSell()
    {
        List<ItemData> resultList = new List<ItemData>();

        foreach (KeyValuePair<int, ItemData> pair in Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.Item))
        {
            if (pair.Value.enchant_lv == 0)
            {
                if (pair.Value.isLock == false)
                {
                    if (pair.Value.tableData.grade <= NobDefine.ITEM_GRADE.SSS)
                    {
                        resultList.Add(pair.Value);
                    }
                }
            }
        }

        if (resultList.Count == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_868");
            return;
        }

        resultList.Sort(delegate (ItemData d1, ItemData d2)
        {
            if (d1.tableData.grade.Equals(d2.tableData.grade))
            {
                return d1.tableIndex.CompareTo(d2.tableIndex);
            }
            return d1.tableData.grade.CompareTo(d2.tableData.grade);
        });

        if (resultList.Count > 20)
        {
            resultList.RemoveRange(20, resultList.Count - 20);
        }
        m_OnSell.GroupSet(resultList);
    }

    public void AutoSetCharacterEnchant()
    {
        // Fills enchant materials up to the cap. Candidates are str 0 and transLv 0, unlocked,
        // outside decks, not the target, and lower in grade than the target. They are sorted by
        // grade ascending, then level and tableIndex descending, so the weakest grade goes first.
        if (m_onCharacterEnchant.GetEnchatMaterialDic().Count >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_869");
            return;
        }

        List<CharData> resultList = new List<CharData>();

        foreach (KeyValuePair<int, CharData> pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
            CharData charData = pair.Value;
            if (charData.str == 0 && charData.transLv == 0)
            {
                if (charData.isLock == false)
                {
                    if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex) == false)
                    {
                        if (charData.dbIndex.Equals(m_onCharacterEnchant.EnchantTargetIndex) == false)
                        {
                            if (charData.tableData.value < Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_onCharacterEnchant.EnchantTargetIndex).tableData.value)
                            {
                                if (!resultList.Contains(charData))
                                {
                                    resultList.Add(charData);
                                }
                            }
                        }
                    }
                }
            }
        }

        if (resultList.Count == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_867");
            return;
        }

        // Nothing is added once the panel's enchant exp already reaches 5.
        if (m_onCharacterEnchant.GetEnchantExp() >= 5)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00126");
            return;
        }

        resultList.Sort(delegate (CharData d1, CharData d2)
        {
            if (d1.tableData.value.Equals(d2.tableData.value))
            {
                if (d1.level.Equals(d2.level))
                {
                    return d2.tableIndex.CompareTo(d1.tableIndex);
                }
                return d2.level.CompareTo(d1.level);
            }
            return d1.tableData.value.CompareTo(d2.tableData.value);
        });

        // Heroes already registered are taken out of the candidates and appended after them.
        foreach (KeyValuePair<int, CharData> pair in m_onCharacterEnchant.GetEnchatMaterialDic())
        {
            if (resultList.Contains(pair.Value))
            {
                resultList.Remove(pair.Value);
            }
        }

        if (resultList.Count > NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
        {
            resultList.RemoveRange(NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT - (m_onCharacterEnchant.GetEnchatMaterialDic().Count), resultList.Count - NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT);
        }
        if (m_onCharacterEnchant.GetEnchatMaterialDic().Count != 0)
        {
            resultList.AddRange(m_onCharacterEnchant.GetEnchatMaterialDic().Values);
        }

        // Adding stops at MAX_ENCHANT_MATERIAL_COUNT entries or as soon as the enchant exp reaches
        // 5.
        for (int i = 0; i < resultList.Count; i++)
        {
            if (i >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
            {
                return;
            }

            m_onCharacterEnchant.SetEnchantMaterialData(resultList[i], true);

            if (m_onCharacterEnchant.GetEnchantExp() >= 5)
            {
                break;
            }
        }

        Singleton<SoundManager>.Instance.PlayUISound("ui_charequip");
    }

    public void AutoSetStoneEnchant()
    {
        // Stone version of the auto fill. Candidates are unenchanted, unlocked, lower in grade
        // than the target, not already material and not the target. They are sorted by grade
        // ascending and then tableIndex descending.
        int materialCount = m_trStoneEnchant.GetEnchatMaterialList().Count;
        if (materialCount >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_869");
            return;
        }

        List<ItemData> resultList = new List<ItemData>();
        foreach (KeyValuePair<int, ItemData> pair in Singleton<WorldData>.Instance.m_playerData.GetItemList(NobDefine.INVENTORY_TYPE.Item))
        {
            ItemData itemData = pair.Value;
            if (itemData.enchant_lv == 0 && itemData.isLock == false &&
                (int)itemData.tableData.grade < (int)m_trStoneEnchant.EnchantItemData.tableData.grade && !m_trStoneEnchant.IncludeMaterial(itemData.dataIndex)
                && m_trStoneEnchant.EnchantItemData != itemData
            )
            {
                if (!resultList.Contains(itemData))
                {
                    resultList.Add(itemData);
                }
            }
        }

        if (resultList.Count == 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_868");
            return;
        }
        
        if (GetItemEnchantExp() >= NobDefine.Constant.MAX_ITEM_ENCHANT)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00126");
            return;
        }

        resultList.Sort(delegate (ItemData d1, ItemData d2)
        {
            if (d1.tableData.grade.Equals(d2.tableData.grade))
            {
                return d2.tableIndex.CompareTo(d1.tableIndex);
            }
            return d1.tableData.grade.CompareTo(d2.tableData.grade);
        });

        for (int i = 0; i < m_trStoneEnchant.GetEnchatMaterialList().Count; i++)
        {
            if (resultList.Contains(m_trStoneEnchant.GetEnchatMaterialList()[i]))
            {
                resultList.Remove(m_trStoneEnchant.GetEnchatMaterialList()[i]);
            }
        }

        if (resultList.Count > NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
        {
            resultList.RemoveRange(NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT - materialCount, resultList.Count - NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT);
        }
        if (materialCount != 0)
        {
            resultList.AddRange(m_trStoneEnchant.GetEnchatMaterialList());
        }
        for (int i = 0; i < resultList.Count; i++)
        {
            if (i >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
            {
                return;
            }

            // ItemEnchantList is also capped at MAX_ENCHANT_MATERIAL_COUNT, so stones from earlier
            // picks count toward the limit.
            if (ItemEnchantList.Count >= NobDefine.Constant.MAX_ENCHANT_MATERIAL_COUNT)
            {
                return;
            }

            if (ItemEnchantList.Contains(resultList[i]) == false)
            {
                m_stoneinfoBox.close();
                ItemEnchantList.Add(resultList[i]);
                // Each added stone animates the slider from the last target, like a manual pick,
                // with the target pinned at 5 once the cap is reached.
                float temp4 = GetItemEnchantExp() >= NobDefine.Constant.MAX_ITEM_ENCHANT ? 5 : GetItemEnchantExp();
                m_trStoneEnchant.SetSliderData(m_trStoneEnchant.EnchantItemData, NobDefine.Slider_Type.STRENGTHEN, currentItemStrExp, temp4, 3f);
                currentItemStrExp = temp4;
                m_trStoneEnchant.ItemStrengthenSlotUpdate(ItemEnchantList);

                if (GetItemEnchantExp() >= 5)
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Reparents the shared info box under the given slot at a fixed offset and 1.5 scale before
    /// filling it; the sell variant below uses a smaller offset and 0.7 scale.
    /// </summary>
    public void ShowStoneInfoBoxPosition(GameObject slotPos, ItemData itemData)
    {
        m_stoneinfoBox.transform.parent = slotPos.transform;
        m_stoneinfoBox.transform.localPosition = new Vector3(440, 140, 0);
        m_stoneinfoBox.transform.localScale = Vector3.one * 1.5f;
        m_stoneinfoBox.set(itemData);
    }


    public void ShowStoneInfoBoxPositionSell(GameObject slotPos, ItemData itemData)
    {
        m_stoneinfoBox.transform.parent = slotPos.transform;
        m_stoneinfoBox.transform.localPosition = new Vector3(210, 60, 0);
        m_stoneinfoBox.transform.localScale = Vector3.one * 0.7f;
        m_stoneinfoBox.set(itemData);
    }

    public void CloseStoneInfoBox()
    {
        NGUITools.SetActive(m_stoneinfoBox.gameObject, false);
    }

    public void SetBloodStoneInvenLayerChange(string layerName)
    {
        LayerManager.ChangeLayers(m_ItemScrollList.gameObject, layerName);
    }

    /// <summary>
    /// Forwards to the animation created in InitComponent; acFinish is passed on unchanged.
    /// </summary>
    public void StartStrengthenProcess(List<SlotData> list, Transform target, int cnt, NobDefine.INVENTORY_TYPE type, int resultEnchant, System.Action acFinish = null)
    {
        m_strengthenProcess.GoAni(list, target, cnt, type, resultEnchant, acFinish);
    }

    /// <summary>
    /// Empties every worn stone slot and clears their checks.
    /// </summary>
    private void ResetEquipBloodStone()
    {
        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
        {
            m_EquipedBloodStoneList[i].SetItemData(null, false, false, true);
        }

        ResetEquipBloodStoneClickUI();
    }

    private void ResetEquipBloodStoneClickUI()
    {
        for (int i = 0; i < m_EquipedBloodStoneList.Count; i++)
        {
            m_EquipedBloodStoneList[i].SetCheck(false);
        }
    }

    // 9월28일 코스튬 추가
    void OnClickCostume()
    {
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Costume);
    }

    /// <summary>
    /// # 블라썬 (230927)
    /// 블라썬 버튼 클릭 시.
    /// </summary>
    private void OnClickBtnBlason()
    {
        // The popup gets the selected hero before Show, then is activated.
        m_Popup_Blason.SetCurretChar(CharacterData);
        m_Popup_Blason.Show();

        m_Popup_Blason.gameObject.SetActive(true);
    }

    /// <summary>
    /// Checks whether a hero may start an action and shows the toast for the first failed rule. A
    /// null hero always fails. Action types without a case pass, and Awaken checks its rules only
    /// for heroes that pass IsAwakenCharacter.
    /// </summary>
    private bool IsCheckCharacterTerms(CharData charData, NobDefine.CharSlot_ActionType type)
    {
        if (charData == null)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_850");
            return false;
        }
        switch (type)
        {
            case NobDefine.CharSlot_ActionType.Enchant:
                {
                    if (charData.str >= NobDefine.Constant.MAX_CHAR_ENCHANT)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("00098");
                        return false;
                    }
                }
                break;
            case NobDefine.CharSlot_ActionType.Combine:
                {
                    if (charData.tableData.value == NobDefine.Constant.MAX_CHARACTER_GRADE)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_852");
                        return false;
                    }
                    if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_853");
                        return false;
                    }
                    if (charData.isLock)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
                        return false;
                    }
                    // Combine needs max str and at least the table's maxLv.
                    if (charData.str < NobDefine.Constant.MAX_CHAR_ENCHANT || charData.level < charData.tableData.maxLv)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_855");
                        return false;
                    }
                }
                break;
            case NobDefine.CharSlot_ActionType.Evolution:
                {
                    if (charData.isLock)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
                        return false;
                    }
                    // Evolution is refused when the hero's grade equals the selected hero's
                    // maxValue or the top grade.
                    if (charData.tableData.value == m_characterData.tableData.maxValue || charData.tableData.value == NobDefine.Constant.MAX_CHARACTER_GRADE)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_857");
                        return false;
                    }
                    if (charData.str < NobDefine.Constant.MAX_CHAR_ENCHANT || charData.level < charData.tableData.maxLv)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_858");
                        return false;
                    }
                }
                break;
            case NobDefine.CharSlot_ActionType.Transcend:
                {
                    if (charData.transLv == NobDefine.Constant.MAX_TRANSCEND_STEP)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_859");
                        return false;
                    }
                    // Transcend needs level at least maxLv + transLv * LEVEL_BY_TRANCENDENCE and
                    // grade equal to maxValue; the toast differs before and after
                    // NORMAL_TRANSCEND_STEP.
                    if (charData.level < charData.tableData.maxLv + charData.transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE || charData.tableData.value != charData.tableData.maxValue)
                    {
                        if (charData.transLv < NobDefine.Constant.NORMAL_TRANSCEND_STEP)
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("UiText_860");
                            return false;
                        }
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_5631");
                        return false;
                    }
                }
                break;
            case NobDefine.CharSlot_ActionType.Awaken:
                {
                    if (IsAwakenCharacter(charData))
                    {
                        if (charData.level < 40)
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("UiText_861");
                            return false;
                        }
                        if (charData.str < NobDefine.Constant.MAX_CHAR_ENCHANT)
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0011");
                            return false;
                        }
                        if (!IsSkillEnchantFull(charData))
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("00200");
                            return false;
                        }
                        if (charData.isLock)
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
                            return false;
                        }
                        if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex))
                        {
                            CommonMsgBox.ShowToastMessageByStringKey("UiText_863");
                            return false;
                        }
                    }
                }
                break;
            case NobDefine.CharSlot_ActionType.AwakenChange:
                {
                    if (charData.isLock)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
                        return false;
                    }
                    if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_863");
                        return false;
                    }
                }
                break;
            case NobDefine.CharSlot_ActionType.Convert:
                {
                    // Conversion starts at grade value 3.
                    if (charData.tableData.value < 3)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_864");
                        return false;
                    }
                    if (charData.isLock)
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_854");
                        return false;
                    }
                    if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(charData.dbIndex))
                    {
                        CommonMsgBox.ShowToastMessageByStringKey("UiText_866");
                        return false;
                    }
                }
                break;
        }

        return true;
    }
}
