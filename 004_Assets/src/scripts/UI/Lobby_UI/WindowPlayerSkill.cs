/*
 * Runs the lobby window that shows and enchants player skills, using two panels that replace each
 * other. The read-only board groups the ATTACK, DEFECE or Util skill tables by NeedLevel, with a
 * PVP/PVE switch. The enchant panel lists every OffenceType, DefenceType or HealthType skill with
 * the player's current step and shows costs for the selected skill. UiInit runs Init once to find
 * child objects and bind buttons and toggles by method-name strings. Show then clicks the attack
 * toggle, and every toggle change goes through OnClickToggleButton, which picks a panel. An
 * enchant checks the selection, level, scrolls and gold, asks for confirmation and sends
 * PLAYERSKILL_ENHANCE; a successful reply deducts currency, plays a seven-frame effect and
 * redraws.
 */
using UnityEngine;
using noblesse;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 플레이어 스킬 창 처리. 네트워크 액션.
/// </summary>
public class WindowPlayerSkill : WindowBase
{
    /// <summary>
    /// Tells AddSlot which slot pool to fill: the NeedLevel group slots of the read-only board or
    /// the skill slots of the enchant panel.
    /// </summary>
    public enum PlayerSkillKind
    {
        Impossible_Enchant_PlayerSkill,     // 강화할 수 없는 스킬(6레벨 단위로 오픈 챠트)
        Possible_Enchant_PlayerSkill        // 강화할 수 있는 스킬(습득한 스킬)
    }

    /// <summary>
    /// Keeps the first toggle change after Show silent: Show resets it to false and
    /// OnClickToggleButton sets it to true instead of playing the tap sound.
    /// </summary>
    private bool isToggleSound = false;
    
    private Transform m_transform;
    private UISprite m_spMatIcon;
    private UILabel m_lbMatCount;

    private NoblessButton m_btnHelp;
    private NoblessButton m_btnClose;
    private NoblessToggle m_toggle_Attack;
    private NoblessToggle m_toggle_Defence;
    private NoblessToggle m_toggle_Util;
    private NoblessToggle m_toggle_OffenceType;
    private NoblessToggle m_toggle_DefenceType;
    private NoblessToggle m_toggle_HealthType;
    private UILabel m_lbPlayerSkillAdvice;

    /// <summary>
    /// One slot per NeedLevel group, created once in Init up to MAX_ACCOUNT_SKILL_COUNT and reused
    /// on every redraw; slots past the group count are hidden.
    /// </summary>
    private List<PlayerSkillInfoData> m_PlayerBasicSkillList;
    private Transform m_trImpossiblePlayerSkillUI;
    private UIScrollView m_scrollBasic;
    private UIGrid m_gridBasic;

    private NoblessButton m_btnChangePVP;
    private NoblessButton m_btnChangePVE;
    
    /// <summary>
    /// Grows on demand in DrawPossiblePlayerSkill to the number of tables of the current type and
    /// never shrinks; extra entries are hidden rather than destroyed.
    /// </summary>
    private List<PlayerNewSkillRender> m_PlayerNewSkillRenderList;
    private Transform m_trPossiblePlayerSkillUI;
    private UIScrollView m_scrollNew;
    private UIGrid m_gridNew;

    private UILabel m_lbSkillOption;
    private UILabel m_lbEnchantBefore;
    private UILabel m_lbEnchantAfter;

    private UILabel m_lbNeedScrollAmount;
    private UILabel m_lbNeedGoldAmount;
    private NoblessButton m_btnEnchant;

    private GameObject m_prefabChild = null;                    // 새로만든 아이템 슬롯 프리팹, 스크롤 구역
    private GameObject m_prefabEnchantEffect;                   // 강화 성공 연출 프리팹
    /// <summary>
    /// Created on the first successful enchant, then kept and moved under whichever slot was
    /// enchanted most recently.
    /// </summary>
    private GameObject m_EnchantEffect = null;                  // 강화 성공 연출 이펙트
    /// <summary>
    /// Sprite inside the enchant effect whose spriteName TextureRotation steps through Strengthen_1
    /// to Strengthen_7.
    /// </summary>
    private UISprite m_sp;

    private int m_change_target_index = 0; // 변경할 대상의 인덱스
    
    /// <summary>
    /// Current tab. OnClickToggleButton sets it, and both draw methods and the PVP/PVE handlers
    /// read it.
    /// </summary>
    private NobDefine.PLAYER_SKILL_TYPE curType = NobDefine.PLAYER_SKILL_TYPE.ATTACK;
    /// <summary>
    /// These public fields are named as strings in Init's uiToggleOnChange calls. NGUI reads the
    /// named field's value when the toggle fires and passes it to OnClickToggleButton, so renaming
    /// a field breaks that binding without any compile error.
    /// </summary>
    public NobDefine.PLAYER_SKILL_TYPE type_attack = NobDefine.PLAYER_SKILL_TYPE.ATTACK;
    public NobDefine.PLAYER_SKILL_TYPE type_defence = NobDefine.PLAYER_SKILL_TYPE.DEFECE;
    public NobDefine.PLAYER_SKILL_TYPE type_add = NobDefine.PLAYER_SKILL_TYPE.Util;
    public NobDefine.PLAYER_SKILL_TYPE type_offenceType = NobDefine.PLAYER_SKILL_TYPE.OffenceType;
    public NobDefine.PLAYER_SKILL_TYPE type_defenceType = NobDefine.PLAYER_SKILL_TYPE.DefenceType;
    public NobDefine.PLAYER_SKILL_TYPE type_healthType = NobDefine.PLAYER_SKILL_TYPE.HealthType;

    /// <summary>
    /// Skill selected in the enchant panel; null means nothing is selected. OnClickToggleButton
    /// clears it, and SetNewPlayerSkill, the enchant checks, the request and GetPlayerSkillSlot all
    /// read it.
    /// </summary>
    private PlayerSkillInfo m_playerSkillData;
    public PlayerSkillInfo PlayerSkillData
    {
        get { return m_playerSkillData; }
        set { m_playerSkillData = value; }
    }

    public int checkLevel = 0;
    /// <summary>
    /// Chooses the PVP or PVE variant passed to each board slot's setData. Every switch to the
    /// ATTACK or DEFECE tab resets it to true; the Util tab keeps whatever value it had last.
    /// </summary>
    public bool isChangePVP = true;
    /// <summary>
    /// Show sets this to true and CloseMsgBox sets it to false; nothing in this class reads it.
    /// </summary>
    public bool isEscapeCheck = true;

    /// <summary>
    /// Frame number for the enchant effect, cycling from 1 to 7; it is reset to 1 before each
    /// playback and after the last frame.
    /// </summary>
    int rotationCount = 1; //강화 1~7

    // ---------------------------------------------------------
    /// <summary>
    /// 창이 처음 생성 될 때 초기화
    /// </summary>
    public override void UiInit()
    {
        // Base setup runs before Init, and Init runs once when the window is created, so every
        // cached reference below exists before Show is first called.
        base.UiInit();
        Init();
    }

    // ---------------------------------------------------------
    /// <summary>
    /// 창을 열때 설정들을 한다.
    /// </summary>
    public override void Show()
    {
        // Runs on every opening. It resets the escape and sound flags before ShowWindow selects
        // the attack tab.
        base.Show();
        // 화면 UI 세팅
        isEscapeCheck = true;
        isToggleSound = false;
        ShowWindow();
    }

    //---------------------------------------------------
    void OnDisable()
    {
        // Clears the lobby darkening whenever this component is disabled; the null check covers a
        // disable that happens after the manager instance is gone.
        if(LobbyUIManager.Instance != null)
            LobbyUIManager.Instance.ClearDarkData();
    }

    //---------------------------------------------------
    void closeWindow()
    {
        // Bound by name to the close button in Init.
        LobbyUIManager.Instance.CloseWindow();
    }

    // ---------------------------------------------------------
    void Init()
    {
        // Every Find path below must match the prefab hierarchy; a missing child makes the
        // following GetComponent call throw, and the window never finishes initialising.
        m_transform = transform;

        // Fixed panel depth of 70 for this window's UIPanel.
        m_transform.GetComponent<UIPanel>().depth = 70;

        m_spMatIcon = m_transform.Find("Material_Background/Material_Icon").GetComponent<UISprite>();
        m_lbMatCount = m_transform.Find("Material_Background/Material_Count").GetComponent<UILabel>();

        m_btnHelp = m_transform.Find("btnHelp").GetComponent<NoblessButton>();
        // NoblessButton calls the named method on this gameObject, so ShowHelpUI, closeWindow and
        // the other private handlers are reached only through these strings.
        m_btnHelp.setMethod(gameObject, "ShowHelpUI", "", "");

        m_btnClose = m_transform.Find("btnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "closeWindow", "", "");


        m_lbPlayerSkillAdvice = m_transform.Find("background/box_dark/Label").GetComponent<UILabel>();
        // ----------------------------------------------------------------------
        // [UI] 배워야 할 스킬 보드판.
        m_PlayerBasicSkillList = new List<PlayerSkillInfoData>();
        m_trImpossiblePlayerSkillUI = m_transform.Find("ImpossiblePlayerSkill");
        m_scrollBasic = m_trImpossiblePlayerSkillUI.Find("ScrollView").GetComponent<UIScrollView>();
        m_gridBasic = m_trImpossiblePlayerSkillUI.Find("ScrollView/grid").GetComponent<UIGrid>();

        m_btnChangePVP = m_transform.Find("background/Btn_PVP").GetComponent<NoblessButton>();
        m_btnChangePVP.setMethod(gameObject, "OnClickChangePVP", "", "");
        m_btnChangePVE = m_transform.Find("background/Btn_PVE").GetComponent<NoblessButton>();
        m_btnChangePVE.setMethod(gameObject, "OnClickChangePVE", "", "");

        GameObject prefab_childImpossible = ResourcesLoader.Load("UI/PlayerSkill/childSkill") as GameObject;
        // The board slot list is still empty here, so this creates exactly MAX_ACCOUNT_SKILL_COUNT
        // slots; that count is the most NeedLevel groups the board can ever show.
        AddSlot(PlayerSkillKind.Impossible_Enchant_PlayerSkill, prefab_childImpossible, m_gridBasic, NobDefine.Constant.MAX_ACCOUNT_SKILL_COUNT);
        //_____________________________________________________________________________________________________________________________________________________


        // ----------------------------------------------------------------------
        // [UI] 강화 할 수 있는 스킬 보드판.
        m_PlayerNewSkillRenderList = new List<PlayerNewSkillRender>();
        m_trPossiblePlayerSkillUI = m_transform.Find("PossiblePlayerSkill");
        m_scrollNew = m_trPossiblePlayerSkillUI.Find("ScrollView").GetComponent<UIScrollView>();
        m_gridNew = m_trPossiblePlayerSkillUI.Find("ScrollView/grid").GetComponent<UIGrid>();

        m_lbSkillOption = m_trPossiblePlayerSkillUI.Find("lb_skillOption").GetComponent<UILabel>();
        m_lbEnchantBefore = m_trPossiblePlayerSkillUI.Find("lb_enchantBefore").GetComponent<UILabel>();
        m_lbEnchantAfter = m_trPossiblePlayerSkillUI.Find("lb_enchantAfter").GetComponent<UILabel>();
        m_lbNeedScrollAmount = m_trPossiblePlayerSkillUI.Find("lb_needScroll").GetComponent<UILabel>();
        m_lbNeedGoldAmount = m_trPossiblePlayerSkillUI.Find("lb_needGold").GetComponent<UILabel>();

        m_btnEnchant = m_trPossiblePlayerSkillUI.Find("btnSkillEnchant").GetComponent<NoblessButton>();
        m_btnEnchant.IsScaleChange = false;
        m_btnEnchant.setMethod(gameObject, "OnClickPlayerSkillEnchant", "", "");

        // Prefab for enchant-panel slots. No slots are built here because how many are needed
        // depends on the selected type, so DrawPossiblePlayerSkill creates them.
        m_prefabChild = ResourcesLoader.Load("UI/PlayerSkill/prefab_newSkill") as GameObject;
        m_prefabEnchantEffect = ResourcesLoader.Load("UI/Animation/SkillEnchant_Effect") as GameObject;
        //_____________________________________________________________________________________________________________________________________________________


        m_toggle_Attack = m_transform.Find("Toggle_Attack").GetComponent<NoblessToggle>();
        m_toggle_Defence = m_transform.Find("Toggle_Defence").GetComponent<NoblessToggle>();
        m_toggle_Util = m_transform.Find("Toggle_Add").GetComponent<NoblessToggle>();
        m_toggle_OffenceType = m_transform.Find("Toggle_OffenceType").GetComponent<NoblessToggle>();
        m_toggle_DefenceType = m_transform.Find("Toggle_DefenceType").GetComponent<NoblessToggle>();
        m_toggle_HealthType = m_transform.Find("Toggle_HealthType").GetComponent<NoblessToggle>();

        // Each toggle's onChange is bound to OnClickToggleButton with the value of the named type
        // field. This runs only once because Init runs only once, so the handlers are not added
        // twice.
        uiToggleOnChange(m_toggle_Attack, "type_attack");
        uiToggleOnChange(m_toggle_Defence, "type_defence");
        uiToggleOnChange(m_toggle_Util, "type_add");
        uiToggleOnChange(m_toggle_OffenceType, "type_offenceType");
        uiToggleOnChange(m_toggle_DefenceType, "type_defenceType");
        uiToggleOnChange(m_toggle_HealthType, "type_healthType");
    }

    // ---------------------------------------------------------
    void OnClickChangePVP()
    {
        // Does nothing on the Util tab, where OnClickToggleButton hides both PVP/PVE buttons.
        if (curType == NobDefine.PLAYER_SKILL_TYPE.Util) return;
        
        // BTN_013 with a visible check mark marks the active button and BTN_012 marks the inactive
        // one; OnClickChangePVE applies the reverse pair.
        m_btnChangePVE.GetComponent<UISprite>().spriteName = "BTN_012";
        m_btnChangePVE.transform.Find("sp_check").gameObject.SetActive(false);
        m_btnChangePVP.GetComponent<UISprite>().spriteName = "BTN_013";
        m_btnChangePVP.transform.Find("sp_check").gameObject.SetActive(true);

        isChangePVP = true;
        // Redraws the board so every group slot gets the PVP variant.
        DrawImpossiblePlayerSkill();
    }

    // ---------------------------------------------------------
    void OnClickChangePVE()
    {
        if (curType == NobDefine.PLAYER_SKILL_TYPE.Util) return;

        m_btnChangePVE.GetComponent<UISprite>().spriteName = "BTN_013";
        m_btnChangePVE.transform.Find("sp_check").gameObject.SetActive(true);
        m_btnChangePVP.GetComponent<UISprite>().spriteName = "BTN_012";
        m_btnChangePVP.transform.Find("sp_check").gameObject.SetActive(false);

        isChangePVP = false;
        // Redraws the board so every group slot gets the PVE variant.
        DrawImpossiblePlayerSkill();
    }

    // ---------------------------------------------------------
    void ShowWindow()
    {
        // Marks the skill window as open for LobbyUIManager. It then selects the attack tab, so
        // each opening starts on the ATTACK board with PVP chosen.
        LobbyUIManager.Instance.isPlayerSkillOpen = true;
        m_toggle_Attack.NobOnClick(false);

        // 소지한 재화 보여주기
        m_spMatIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(1201).iconName;
        // Shows the Item_Skill currency count with comma grouping next to the icon of item table
        // entry 1201.
        m_lbMatCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill));
    }

    // ---------------------------------------------------------
    // [UI]플레이어 스킬 처리 싲.
    public void DrawImpossiblePlayerSkill()
    {
        // Hides the enchant panel and shows the board; only one of the two panels is visible at a
        // time.
        m_trPossiblePlayerSkillUI.gameObject.SetActive(false);
        m_trImpossiblePlayerSkillUI.gameObject.SetActive(true);

        // 소지한 재화 보여주기
        m_spMatIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(1201).iconName;
        m_lbMatCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill));

        // All skill tables of the current tab's type; each one ends up in exactly one NeedLevel
        // group.
        List<NobTableData.PlayerSkillTableData> m_allSkillTables = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillList(curType);

        // Groups tables by NeedLevel. For example, tables with levels 6, 6 and 12 give key 6 with
        // two tables and key 12 with one, so two board slots are used.
        Dictionary<int, List<NobTableData.PlayerSkillTableData>> map = new Dictionary<int, List<NobTableData.PlayerSkillTableData>>();

        // 6레벨 단위로 봤을때 어디까지 열을 할것인가
        for (int j=0; j < m_allSkillTables.Count; ++j)
        {
            // The first table seen at a level creates its list; later tables at the same level are
            // appended to it.
            if (!map.ContainsKey(m_allSkillTables[j].NeedLevel))
            {
                List<NobTableData.PlayerSkillTableData> tempData = new List<NobTableData.PlayerSkillTableData>();
                tempData.Add(m_allSkillTables[j]);
                map.Add(m_allSkillTables[j].NeedLevel, tempData);
            }

            else
                map[m_allSkillTables[j].NeedLevel].Add(m_allSkillTables[j]);
        }

        // Slots are filled in map's enumeration order. Groups beyond the available slot count are
        // dropped by the break below.
        int index = 0;
        // 레벨 순서대로 보여준다.
        foreach(KeyValuePair<int, List<NobTableData.PlayerSkillTableData>> s in map)
        {
            if (index >= m_PlayerBasicSkillList.Count)
                break;

            // Each slot receives a whole group and the PVP/PVE flag.
            m_PlayerBasicSkillList[index].setData(s.Value, isChangePVP);
            index += 1;
        }

        // map의 수보다 리스트가 크다면 꺼지게 한다.
        for (int i = map.Count; i < m_PlayerBasicSkillList.Count; ++i)
        {
            NGUITools.SetActive(m_PlayerBasicSkillList[i].gameObject, false);
        }
    }
    /// <summary>
    /// Possible 강화할 수 있는 스킬
    /// </summary>
    public void DrawPossiblePlayerSkill()
    {

        // 스킬 강화 가능한 토글에는 어떤 스킬(공격, 방어, 유틸) 이 가능한지에 대한 정보가 출력된다.
        string advice = string.Empty;
        // Picks the advice line for the enchant types. For any other type the advice is empty, so
        // the label starts with a newline followed by UiText_1011.
        if (curType == NobDefine.PLAYER_SKILL_TYPE.OffenceType)
            advice = LanguageManager.GetText("UiText_1009");
        else if (curType == NobDefine.PLAYER_SKILL_TYPE.DefenceType)
            advice = LanguageManager.GetText("UiText_1008");
        else if (curType == NobDefine.PLAYER_SKILL_TYPE.HealthType)
            advice = LanguageManager.GetText("UiText_1010");

        m_lbPlayerSkillAdvice.text = Util.CombineString(advice, "\n", LanguageManager.GetText("UiText_1011"));

        m_trImpossiblePlayerSkillUI.gameObject.SetActive(false);
        m_trPossiblePlayerSkillUI.gameObject.SetActive(true);

        // Fills the detail area from the current selection. After a tab switch the selection is
        // null, so all values show 0.
        SetNewPlayerSkill(PlayerSkillData);

        // 소지한 재화 보여주기
        m_spMatIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(1201).iconName;
        m_lbMatCount.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill));

        // 강화 가능한 타입의 모든 스킬의 테이블을 가져온다.
        List<NobTableData.PlayerSkillTableData> m_allSkillTables = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillList(curType);

        // Tops up the slot pool only. For example, 4 existing slots and 6 tables add 2 slots,
        // while 6 existing slots and 3 tables add none and the loop further down hides the extras.
        AddSlot(PlayerSkillKind.Possible_Enchant_PlayerSkill, m_prefabChild, m_gridNew, m_allSkillTables.Count);

        // 강화 가능한 타입의 모든 스킬의 테이블을 순회한다
        for (int i = 0; i < m_allSkillTables.Count; ++i)
        {
            // 플레이어가 이 스킬을 습득했는지 체크.
            int step = 0;
            // A skill the player has not learned returns null here and is shown at step 0; a
            // learned skill shows its stored enchant step.
            if (Singleton<WorldData>.Instance.m_playerData.GetPlayerSkillIdx(m_allSkillTables[i].tableIndex) != null)
                step = Singleton<WorldData>.Instance.m_playerData.GetPlayerSkillIdx(m_allSkillTables[i].tableIndex).enchant;

            // Each slot gets a fresh PlayerSkillInfo built from the table index and step, so the
            // redraw always reflects the current player data.
            PlayerSkillInfo skill = new PlayerSkillInfo(m_allSkillTables[i].tableIndex, step);
            m_PlayerNewSkillRenderList[i].SetData(skill);
        }

        // Hides the slots above the current type's table count that are left from a type with more
        // tables.
        for (int i = m_allSkillTables.Count; i < m_PlayerNewSkillRenderList.Count; ++i)
        {
            m_PlayerNewSkillRenderList[i].gameObject.SetActive(false);
        }
    }

    // 토글 버튼 만들어주기
    void uiToggleOnChange(NoblessToggle toggle, string fieldValue)
    {
        // With obj and field set, NGUI reads the field of this object by name when the event fires
        // and uses its value as the handler's argument.
        EventDelegate.Parameter param = new EventDelegate.Parameter();
        param.obj = this;
        param.field = fieldValue;

        // The handler is found by name, and parameters[0] assumes OnClickToggleButton takes
        // exactly one parameter.
        EventDelegate ev = new EventDelegate(this, "OnClickToggleButton");
        ev.parameters[0] = param;
        EventDelegate.Add(toggle.onChange, ev);
    }

    // --------------------------------------------------------
    void OnClickToggleButton(NobDefine.PLAYER_SKILL_TYPE type)
    {
        // The tap sound plays on every change except the first one after Show.
        if (isToggleSound)
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
        else
            isToggleSound = true;

        // All six toggles refresh their label colour so the labels follow the new on/off state.
        m_toggle_Attack.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_Defence.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_Util.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_OffenceType.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_DefenceType.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_HealthType.GetComponent<UIToggleChangeLabelColor>().invalidate();


        // Scrolls the board back to its start for the new tab.
        m_scrollBasic.SetDragAmount(0, 0, false);
        curType = type;


        // ATTACK and DEFECE show the PVP/PVE buttons and always restart on PVP; OnClickChangePVP
        // redraws the board as well as the call that follows.
        if(curType.Equals(NobDefine.PLAYER_SKILL_TYPE.ATTACK) || curType.Equals(NobDefine.PLAYER_SKILL_TYPE.DEFECE))
        {
            m_lbPlayerSkillAdvice.text = LanguageManager.GetText("00020");
            
            m_btnChangePVP.gameObject.SetActive(true);
            m_btnChangePVE.gameObject.SetActive(true);

            OnClickChangePVP();
            DrawImpossiblePlayerSkill();
        }

        else
        {
            // The PVP/PVE switch does not apply to Util or to the enchant types, so both buttons
            // are hidden.
            m_btnChangePVP.gameObject.SetActive(false);
            m_btnChangePVE.gameObject.SetActive(false);

            if (curType.Equals(NobDefine.PLAYER_SKILL_TYPE.Util))
            {
                m_lbPlayerSkillAdvice.text = LanguageManager.GetText("00020");
                // The Util board uses whatever isChangePVP value was set last on the ATTACK or
                // DEFECE tab.
                DrawImpossiblePlayerSkill();
            }

            else
            {
                // The selection is cleared and all slot checks are removed before drawing, so the
                // detail area starts empty for the new type.
                PlayerSkillData = null;
                SetAccountNewSkillCheckOFF();
                DrawPossiblePlayerSkill();
            }
        }
    }

    void ShowHelpUI()
    {
        // Opens help through Util.CafeLinkHelp with the fixed arguments 1 and 2.
        Util.CafeLinkHelp( 1, 2 );
    }

    // 스킬 강화 가능한지 체크
    public bool isPlayerSkillAble()
    {
        // Returns true as soon as any of five next skills can be learned now: it is not null, the
        // level is at least NeedLevel, and the scrolls and gold are at least the base ScrollAmount
        // and GoldAmount. For example, level 30 with 10 scrolls and 500000 gold passes a next
        // skill that needs level 24, 8 scrolls and 400000 gold.
        int lv = Singleton<WorldData>.Instance.m_playerData.Level;
        ulong scroll = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill);
        ulong gold = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold);

        NobTableData.PlayerSkillTableData data_pvpOffence = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetNextOffencePlayerSkillTable();
        NobTableData.PlayerSkillTableData data_pveOffence = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.GetNextOffencePlayerSkillTable();
        NobTableData.PlayerSkillTableData data_pvpDefence = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetNextDefencePlayerSkillTable();
        NobTableData.PlayerSkillTableData data_pveDefence = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.GetNextDefencePlayerSkillTable();
        // The utility candidate is taken from the PVP skill data only.
        NobTableData.PlayerSkillTableData data_Utility = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.GetNextUtilPlayerSkillTable();

        // 학습 가능한 PVP 공격 스킬이 있을 경우.
        if (data_pvpOffence != null && lv >= data_pvpOffence.NeedLevel
            && scroll >= (ulong)data_pvpOffence.ScrollAmount && gold >= (ulong)data_pvpOffence.GoldAmount)
        {
            return true;
        }

            // 학습 가능한 PVP 방어 스킬이 있을 경우.
            else if (data_pvpDefence != null && lv >= data_pvpDefence.NeedLevel
                && scroll >= (ulong)data_pvpDefence.ScrollAmount && gold >= (ulong)data_pvpDefence.GoldAmount)
        {
            return true;
        }

        // 학습 가능한 PVE 공격 스킬이 있을 경우.
        else if (data_pveOffence != null && lv >= data_pveOffence.NeedLevel
            && scroll >= (ulong)data_pveOffence.ScrollAmount && gold >= (ulong)data_pveOffence.GoldAmount)
        {
            return true;
        }

        // 학습 가능한 PVE 방어 스킬이 있을 경우.
        else if (data_pveDefence != null && lv >= data_pveDefence.NeedLevel
            && scroll >= (ulong)data_pveDefence.ScrollAmount && gold >= (ulong)data_pveDefence.GoldAmount)
        {
            return true;
        }

        // 학습 가능한 유틸 스킬이 있을 경우.
        else if (data_Utility != null && lv >= data_Utility.NeedLevel
            && scroll >= (ulong)data_Utility.ScrollAmount && gold >= (ulong)data_Utility.GoldAmount)
        {
            return true;
        }


        // Reached only when none of the five candidates passes every check.
        return false;
    }

    public void CloseMsgBox()
    {
        // Clears the escape flag, then closes the common message box and the lobby window, in that
        // order.
        isEscapeCheck = false;
        CommonMsgBox.close();
        LobbyUIManager.Instance.CloseWindow();
    }

    // --------------------------------------------------------
    // [UI구성] UI 슬롯을 생성 후 설정 및 배치
    void AddSlot(PlayerSkillKind type, GameObject m_object, UIGrid m_grid, int cnt)
    {
        // A null prefab leaves the slot list unchanged and skips Reposition.
        if (null == m_object) return;

        Transform m_trObject = m_object.transform;

        switch (type)
        {
            // [UI구성] 배워야 할 스킬 보드
            case PlayerSkillKind.Impossible_Enchant_PlayerSkill:
                // Starts at the current slot count, so repeated calls only add up to cnt and never
                // remove slots.
                for (int i = m_PlayerBasicSkillList.Count; i < cnt; ++i)
                {
                    // Each clone is initialised, placed under the grid and added to the list that
                    // the draw methods index by position.
                    Transform cInfo = Instantiate(m_trObject);
                    PlayerSkillInfoData child = cInfo.GetComponent<PlayerSkillInfoData>();
                    child.Init();
                    // Setting Transform.parent keeps the clone's world transform, so its local
                    // position and scale are reset afterwards to sit correctly in the grid.
                    cInfo.parent = m_grid.transform;
                    cInfo.localPosition = Vector3.zero;
                    cInfo.localScale = Vector3.one;
                    m_PlayerBasicSkillList.Add(child);
                }
                break;

            // [UI구성] 강화 가능한 스킬 보드
            case PlayerSkillKind.Possible_Enchant_PlayerSkill:
                for (int i = m_PlayerNewSkillRenderList.Count; i < cnt; ++i)
                {
                    Transform cInfo = Instantiate(m_trObject);
                    PlayerNewSkillRender child = cInfo.GetComponent<PlayerNewSkillRender>();
                    child.Init();
                    cInfo.parent = m_grid.transform;
                    cInfo.localPosition = Vector3.zero;
                    cInfo.localScale = Vector3.one;
                    m_PlayerNewSkillRenderList.Add(child);
                }
                break;
        }

        // Lays out all grid children, including the newly added slots.
        m_grid.Reposition();
    }

    // 새로만든 플레이어 스킬 세팅
    public void SetNewPlayerSkill(PlayerSkillInfo data)
    {
        // Without a selection, the detail area shows an empty name, 0% before and after, and zero
        // costs.
        if(data == null)
        {
            m_lbSkillOption.text = string.Empty;
            m_lbEnchantBefore.text = "0%";
            m_lbEnchantAfter.text = "0%";

            m_lbNeedScrollAmount.text = "0";
            m_lbNeedGoldAmount.text = "0";
        }

        else
        {
            // Current step and the step an enchant would reach; both index the option table's
            // per-step values.
            int bStep = data.skillData.enchant;         // 현재 강화단계
            int aStep = data.skillData.enchant + 1;     // 강화 후 강화단계

            // At or above MaxStep, both the before and after values show the current step and the
            // costs show "-". The option table is looked up through PlayerSkillData, not through
            // data, so callers pass the current selection here.
            if(bStep >= data.tableData.MaxStep)
            {
                // 옵션의 테이블을 가져온다.
                NobTableData.SkillOptionTableData optionTable = Singleton<WorldData>.Instance.m_tableLoader.GetSkillOptionTableData(PlayerSkillData.skillData.tableData.optionIndex[0]);

                // 정보 셋팅
                m_lbSkillOption.text = data.skillData.tableData.name;

                m_lbNeedScrollAmount.text = "-";
                m_lbNeedGoldAmount.text = "-";

                // Percentage stats show the probability times 100, rounded to 2 decimals; for
                // example, 0.125 shows as 12.5%.
                if (Util.IsPercentageStat(optionTable.statType))
                {
                    m_lbEnchantBefore.text = Util.CombineString(Util.Round(optionTable.GetProbability(bStep) * 100, 2).ToString(), "%");
                    m_lbEnchantAfter.text = Util.CombineString(Util.Round(optionTable.GetProbability(bStep) * 100, 2).ToString(), "%");
                }

                else if (!Util.IsPercentageStat(optionTable.statType))
                {
                    // Other stats treat the reference value as a multiplier and show its excess
                    // over 1; for example, 1.15 shows as about 15%.
                    m_lbEnchantBefore.text = Util.CombineString(Util.Round((optionTable.GetReferenceValue(bStep) - 1) * 100, 2).ToString(), "%");
                    m_lbEnchantAfter.text = Util.CombineString(Util.Round((optionTable.GetReferenceValue(bStep) - 1) * 100, 2).ToString(), "%");
                }

                return;
            }


            // 최대레벨이 아닐경우..
            // 옵션의 테이블을 가져온다.
            NobTableData.SkillOptionTableData optionTable2 = Singleton<WorldData>.Instance.m_tableLoader.GetSkillOptionTableData(PlayerSkillData.skillData.tableData.optionIndex[0]);

            // 정보 셋팅
            m_lbSkillOption.text = data.skillData.tableData.name;

            // Costs come from the step-based formulas at the end of the class, not from the plain
            // table amounts.
            m_lbNeedScrollAmount.text = Util.NumToCommaStr(GetPlayerSkillEnchantNeedScroll(PlayerSkillData));
            m_lbNeedGoldAmount.text = Util.NumToCommaStr(GetPlayerSkillEnchantNeedGold(PlayerSkillData));


            
            if (Util.IsPercentageStat(optionTable2.statType))
            {
                // The after value uses the next step. For example, probabilities 0.10 at step 2
                // and 0.12 at step 3 show 10% and 12%.
                m_lbEnchantBefore.text = Util.CombineString(Util.Round(optionTable2.GetProbability(bStep) * 100, 2).ToString(), "%");
                m_lbEnchantAfter.text = Util.CombineString(Util.Round(optionTable2.GetProbability(aStep) * 100, 2).ToString(), "%");
            }

            else if (!Util.IsPercentageStat(optionTable2.statType))
            {
                m_lbEnchantBefore.text = Util.CombineString(Util.Round((optionTable2.GetReferenceValue(bStep) - 1) * 100, 2).ToString(), "%");
                m_lbEnchantAfter.text = Util.CombineString(Util.Round((optionTable2.GetReferenceValue(aStep) - 1) * 100, 2).ToString(), "%");
            }
        }
    }


    void OnClickPlayerSkillEnchant()
    {
        // The checks below run in order, and the first one that fails shows its message and stops:
        // selection, max step, level, scrolls, then gold.
        if(PlayerSkillData == null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_315"));
            return;
        }

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;

        if (PlayerSkillData.tableData.MaxStep <= PlayerSkillData.skillData.enchant)
        {
            CommonMsgBox.ShowToastMessageByStringKey("00098");
            return;
        }

        // The required level rises by 2 per step. For example, NeedLevel 10 at enchant 2 requires
        // level 10 + 3 × 2 = 16.
        int needLevel = PlayerSkillData.tableData.NeedLevel + (PlayerSkillData.skillData.enchant + 1) * 2;
        if (playerData.Level < needLevel)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_861");
            return;
        }

        // Compares the owned scrolls with the step-scaled scroll cost from
        // GetPlayerSkillEnchantNeedScroll.
        if (playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Item_Skill) < (ulong)GetPlayerSkillEnchantNeedScroll(PlayerSkillData))
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_317"))));
            return;
        }

        // 강화를 위해 필요한 재화를 가지고 있지않은 경우
        if (playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)GetPlayerSkillEnchantNeedGold(PlayerSkillData))
        {
            // Not enough gold opens the lack-goods popup for Gold instead of the confirmation; its
            // confirm button calls RequestEmptyCurrency on the popup object.
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods,	// 팝업 창 종류
                                            false,	                                        // 닫기 버튼 표시 여부
                                            LobbyUIManager.Instance.m_lobbyPopupBox.gameObject,	// 각 버튼이 호출할 메서드를 포함하는 오브젝트
                                            "RequestEmptyCurrency",			                // 확인 버튼을 눌렀을 때 호출할 메서드
                                            string.Empty,		                            // 취소 버튼을 눌렀을 때 호출할 메서드
                                            string.Empty,		                            // X 버튼을 눌렀을 때 호출할 메서드
                                            null,					                        // 타겟 오브젝트
                                            "Close");						                // 텍스트
        }
        else
        {
            // The confirmation popup calls SendPlayerSkillEnhance on this gameObject when
            // confirmed; no request is sent before that.
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Skill_Learn, false, gameObject, "SendPlayerSkillEnhance", string.Empty,
                                                string.Empty, null, "Close");
        }
    }

    // 선택한 스킬 강화 요청
    void SendPlayerSkillEnhance()
    {
        // Sends only the selected skill's table index. The same method handles both the success
        // and the failure callback.
        Req req = new Req();
        req.protocol = Protocol.name.PLAYERSKILL_ENHANCE;
        req.playerskill_enhance = new noblesse.Packet.PlayerskillEnhance.Req();
        req.playerskill_enhance.index = PlayerSkillData.tableIndex;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceivePlayerSkillEnhance, ReceivePlayerSkillEnhance, true);
    }

    void ReceivePlayerSkillEnhance(noblesse.Ack res)
    {
        // The confirmation popup is closed whatever the result is.
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        if (res.result == Result.tag.SUCCESS)
        {
            // Deducts every goods entry that the server reports as spent, so the local currency
            // matches the server.
            for (int i = 0; i < res.playerskill_enhance.use_list.Count; i++)
            {
                NobDefine.ITEM_TYPE type = (NobDefine.ITEM_TYPE)res.playerskill_enhance.use_list[i].goods_id;
                ulong value = res.playerskill_enhance.use_list[i].goods_value;
                Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(type, value);
            }

            // The effect is created only once; its tween child starts hidden, and TextureRotation
            // shows it.
            if(null == m_EnchantEffect)
            {
                m_EnchantEffect = Instantiate(m_prefabEnchantEffect);
                m_EnchantEffect.transform.Find("tween").gameObject.SetActive(false);
                m_EnchantEffect.transform.parent = this.transform;
                m_EnchantEffect.transform.localScale = Vector3.one;
            }
            
            // Each playback restarts at frame 1. The effect is disabled, moved under the enchanted
            // skill's slot at its SlotData position, and enabled again.
            rotationCount = 1;
            m_sp = m_EnchantEffect.transform.Find("tween/Texture").GetComponent<UISprite>();
            m_EnchantEffect.SetActive(false);
            m_EnchantEffect.transform.parent = GetPlayerSkillSlot().transform;
            m_EnchantEffect.transform.localPosition = GetPlayerSkillSlot().SlotData.transform.localPosition;
            m_EnchantEffect.SetActive(true);

            Singleton<SoundManager>.Instance.PlayUISound("ui_skillenchant");

            // Starts the frame animation that TextureRotation drives.
            StartCoroutine(TextureRotation());

            // 스킬 강화 정보 업데이트
            PlayerSkillData.skillData.enchant = res.playerskill_enhance.level;

            // 업데이트 된 스킬 정보를 알려준다.
            Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.Add(PlayerSkillData.skillData);
            // The server's new level has already been written into the shared skillData, which is
            // then added to both the PVP and the PVE collections. The redraw reads player data
            // again, so both the slot and the detail area show the new step.
            Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE.Add(PlayerSkillData.skillData);
            DrawPossiblePlayerSkill();
        }
        else
        {
            // Any result other than SUCCESS goes to the network manager's common error handling;
            // nothing is deducted and nothing is redrawn.
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// 스킬 강화 전부 끄기
    /// </summary>
    public void SetAccountNewSkillCheckOFF()
    {
        // Unchecks every slot in the enchant pool, including the hidden ones.
        for (int i = 0; i < m_PlayerNewSkillRenderList.Count; ++i)
        {
            m_PlayerNewSkillRenderList[i].SlotData.SetCheck(false);
        }
    }

    /// <summary>
    /// 해당 스킬 슬롯 가져오기
    /// </summary>
    PlayerNewSkillRender GetPlayerSkillSlot()
    {
        // Linear search by table index for the slot of the current selection; returns null when no
        // slot matches.
        for (int i = 0; i < m_PlayerNewSkillRenderList.Count; ++i)
        {
            if (m_PlayerNewSkillRenderList[i].PlayerSkillInfo.tableIndex == PlayerSkillData.tableIndex)
                return m_PlayerNewSkillRenderList[i];
        }

        return null;
    }

    // ---------------------------------------------------------
    // [강화 습득 시 연출] 
    IEnumerator TextureRotation()
    {
        // Each call shows frame rotationCount, waits 0.1 s, then either moves to the next frame by
        // running itself as a nested coroutine or, after frame 7, hides the sprite and the effect.
        // That makes 7 frames over about 0.7 s.
        NGUITools.SetActive(m_sp.gameObject, true);
        m_sp.spriteName = Util.CombineString("Strengthen_", rotationCount.ToString());

        yield return new WaitForSeconds(0.1f);

        if(rotationCount < 7 )
        {
            rotationCount++;
        }
        else
        {
            rotationCount = 1;
            NGUITools.SetActive(m_sp.gameObject, false);                  
            m_EnchantEffect.gameObject.SetActive(false);

            StopCoroutine(TextureRotation());

            yield break;
        }

        // Waits for the nested run of the next frame, so the chain ends only after the last frame.
        yield return StartCoroutine(TextureRotation());
    }

    /// <summary>
    /// 스킬 강화에 필요한 골드량 계산
    /// </summary>
    public int GetPlayerSkillEnchantNeedGold(PlayerSkillInfo info)
    {
        // Gold cost grows by 300000 per current step. For example, a base of 100000 at enchant 2
        // costs 700000.
        return info.tableData.GoldAmount + 300000 * info.skillData.enchant;
    }

    /// <summary>
    /// 스킬 강화에 필요한 스크롤량 계산
    /// </summary>
    public int GetPlayerSkillEnchantNeedScroll(PlayerSkillInfo info)
    {
        // Scroll cost grows by 4 per current step. For example, a base of 5 at enchant 3 costs 17.
        return info.tableData.ScrollAmount + 4 * info.skillData.enchant;
    }
}
