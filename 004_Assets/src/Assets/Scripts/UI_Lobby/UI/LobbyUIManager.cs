/*
 * Runs the lobby scene's user interface from one MonoBehaviour that other scripts reach through
 * the static Instance. Init, run once from Awake, finds scene objects by hierarchy path, builds
 * the UI_Type-to-window table in MakeList and queues start-up popups in m_popAction, which
 * CheckNext drains one action per call. Windows open through Open, which sends some types through
 * LobbyDark transitions and the rest to OpenWithoutDark, and every shown window is pushed onto
 * openUIList, used as a stack whose last entry is on top. Escape runs isEscapeCheck's ordered
 * chain of overlays before CloseWindow pops the top window and reshows the one beneath it, or
 * restores the bare lobby when the stack is empty. UpdateTimer polls the server about once a
 * minute, re-sends login when the day of the month changes, and refreshes countdowns and badges.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NetWork;
using ProtocolDefine;
using System;
using noblesse;
using NobDefine;
using login;

using Debug = UnityEngine.Debug;
using AssetBundles;
using DSAManager;
using static BuildDefine;

public class LobbyUIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Init and cleared in OnDestroy. It is null before Awake and after destruction, which
    /// OnReciveStartLogin checks before touching lobby state.
    /// </summary>
    public static LobbyUIManager Instance;

    /// <summary>
    /// Found by path in Init. Open calls OnClose on both side buttons before every open. Windows on
    /// a non-default layer hide the left button and the right button's parent, and returning to the
    /// bare lobby shows them again.
    /// </summary>
    EventLeftAniButton m_leftButton;
    EventLeftAniButton m_rightButton;

    /// <summary>
    /// Parent of every window CreateWindowBase instantiates, and owner of the DarkPanel and
    /// UnderArea children looked up below it.
    /// </summary>
    public Transform InGameCamera;
    /// <summary>
    /// Taken from WorldData's current UI camera and moved to the HighUI layer in Init. The popups,
    /// top menu, item info box and LobbyDark all live under it.
    /// </summary>
    public Transform HighUICamera;

    /// <summary>
    /// One shared dimming panel. setDarkData moves it one depth below a chosen window and gives it
    /// that window's layer, and ClearDarkData hides it.
    /// </summary>
    private Transform darkPanel;

    public VillageTopMenu topMenu; // 상단 메뉴
    public VillageUnderMenu underMenu; // 하단 메뉴
    public VillageLeftMenu leftMenu; //왼쪽 메뉴
    public VillageRightMenu rightMenu; // 오른쪽 메뉴

    /// <summary>
    /// Found as the LobbyBackground sibling of this object. In CloseWindow, an active background
    /// with an empty window stack means the bare lobby is showing, so Escape opens the quit dialog
    /// there.
    /// </summary>
    public LobbyBackgroundManager lobbyBackgroundManager; //가운데 백그라운드

    public CharacterObjectManager characterObjectManager;

    public PopupAttendReward m_popupAttendReward;
    public WindowSpecialAttend m_windowSpecialAttend_1;
    public WindowSpecialAttend m_windowSpecialAttend_2;
    PopupSecretOpenNotice m_popupSecretOpenNotice;
    public PopupCupon m_popupCupon;
    
    public SimpleItemInfoPopup m_SimpleItemInfoPopup;

    public WindowFirstRubyCharge m_windowFirstRubyCharge;

    /// <summary>
    /// Registry of every window this manager can open, keyed by UI_Type. Each entry holds the
    /// prefab path, title text, m_showModel (whether the background stays visible) and
    /// m_isCloseBefore (whether opening it closes the window below). Entries hold a null
    /// m_windowBase until the window is instantiated.
    /// </summary>
    Dictionary<NobDefine.UI_Type, newUIStruct> m_uiDic;
    /// <summary>
    /// Stack of open windows, with the last element on top. OpenWithoutDark removes an entry before
    /// adding it again, so each window appears at most once and moves to the top when reopened.
    /// </summary>
    public List<newUIStruct> openUIList;

    public LobbyDark m_lobbyDark;
    public OnLobbyPopupBox m_lobbyPopupBox;

    /// <summary>
    /// When false, Open and CloseWindow do nothing. It is cleared while a modal choice is pending
    /// (the streak-win box, MoveToUIMessage) and set back to true when that choice is resolved.
    /// </summary>
    public bool b_ableEscape = true;

    public int LootBoxArticleNumber = 9210; // 유료상품 확률 카페글 번호

    /// <summary>
    /// Read by GetCheckInven. While true, the player-skill badge stays off even when the player's
    /// level meets a next skill's requirement.
    /// </summary>
    public bool isPlayerSkillOpen = false;

    /// <summary>
    /// True while a friend's lobby is being visited. CloseWindow clears it when the FriendVisit
    /// window itself closes. While it is still true, closing any other window reserves FriendVisit
    /// so the visit view returns.
    /// </summary>
    bool m_IsVisit = false;
    public bool IsVisit
    {
        get
        {
            return m_IsVisit;
        }
        set
        {
            m_IsVisit = value;
        }
    }

    /// <summary>
    /// Reset to false whenever CloseWindow returns to the bare lobby.
    /// </summary>
    bool m_isRefreshFriend = false;
    public bool IsRefreshFriend
    {
        get
        {
            return m_isRefreshFriend;
        }
        set
        {
            m_isRefreshFriend = value;
        }
    }

    /// <summary>
    /// Makes Init a one-time call even though it is public. It is set only at the very end of Init,
    /// so an Init that throws partway leaves it false and a later call starts again.
    /// </summary>
    bool m_isInit = false;
    //성능 이슈가 있다면 길게~
    const float CHECKUPDATE_TERM = 60.0f;
    /// <summary>
    /// Zero means no check has been sent yet, so the first UpdateTimer call always sends
    /// CHECK_UPDATE. Otherwise it holds realtimeSinceStartup from the last send. Example: last send
    /// at 60 and now 130 gives 70 &gt; 60, so another request goes out.
    /// </summary>
    float m_lastCheckUpdateTime = 0;

    /// <summary>
    /// Seconds until the buff-item list should be fetched again, computed by CalculateLeftTime from
    /// an absolute charge time.
    /// </summary>
    int leftTime;

    /// <summary>
    /// First-in, first-out list of popups to show one after another. Only CheckNext dequeues here,
    /// and it runs one action per call. A queued action must lead to another CheckNext call, as the
    /// link-account handlers and intoOpenWindow do, or the entries behind it wait.
    /// </summary>
    public Queue<Action> m_popAction = new Queue<Action>();
    /// <summary>
    /// One-shot reservation. After CloseWindow pops a window, a reserved type is opened and reset
    /// to None.
    /// </summary>
    private NobDefine.UI_Type m_reservUIType = NobDefine.UI_Type.None;
    
    private void Awake()
    {
        Init();
    }

    /// <summary>
    /// Drops pending popups, the two awaken effects and the static Instance, so network callbacks
    /// that arrive after the scene is gone find Instance null.
    /// </summary>
    void OnDestroy()
    {
        m_popAction.Clear();
        Sal_Effect = null;
        Tu_Effect = null;
        LobbyUIManager.Instance = null;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Home))
        {
        }
        else if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Back presses are ignored until every tutorial step is complete and while
            // ContinueManager's IsContinue is set. GetKeyUp fires once per release, so holding the
            // key closes only one layer.
            if (TutorialManager.Instance.IsAllComplete() && !ContinueManager.Instance.IsContinue)
            {
                CloseWindow();
            }
        }
        else if (Input.GetKey(KeyCode.Menu))
        {
        }
    }

    /// <summary>
    /// The order below matters. Cameras are found before anything is parented under them, darkPanel
    /// before ClearDarkData, the menus and popups before MakeList and CheckPopup use them, and the
    /// background before any queued window can toggle it.
    /// </summary>
    public void Init()
    {
        if (m_isInit == true)
            return;

        // Assigned before anything else so the static is valid for the rest of start-up, including
        // popups queued below that call back through LobbyUIManager.Instance.
        LobbyUIManager.Instance = this;

        // When ms_bInit is false, GetInstance is called first, because almost every step below
        // reads WorldData.Instance.
        if (!WorldData.ms_bInit)
        {
            WorldData.GetInstance();
        }

        CommonMsgBox commonMsgBox;

        // GameObject.Find resolves a full hierarchy path. If any path used in Init is renamed, the
        // GetComponent call on the result throws and the rest of start-up is skipped.
        commonMsgBox = GameObject.Find("UI Root/Camera/window(CommonBox)").GetComponent<CommonMsgBox>();
        commonMsgBox.Init();

        OnEnterLobby();

        m_leftButton = GameObject.Find("UI Root/Camera/LeftPanel/Group_L/Btn_Left").GetComponent<EventLeftAniButton>();
        m_leftButton.Init();
        m_rightButton = GameObject.Find("UI Root/Camera/LeftPanel/Group_R/Btn_Right").GetComponent<EventLeftAniButton>();
        m_rightButton.Init();

        InGameCamera = GameObject.Find("UI Root/Camera_InGame").transform;
        HighUICamera = WorldData.Instance.m_currentUi.UICamera.transform;

        // Putting the whole HighUI camera tree on the HighUI layer is what IsTouchedGUI tests for
        // when it decides whether a touch landed on this UI.
        LayerManager.ChangeLayers(HighUICamera.gameObject, "HighUI");

        m_lobbyPopupBox = HighUICamera.Find("LobbyPopupBox").GetComponent<OnLobbyPopupBox>();
        m_lobbyPopupBox.Init();

        darkPanel = InGameCamera.Find("DarkPanel");
        // The shared dark panel starts hidden; it is shown only through setDarkData.
        ClearDarkData();

        underMenu = InGameCamera.Find("UnderArea").GetComponent<VillageUnderMenu>();
        underMenu.Init();

        leftMenu = GameObject.Find("UI Root/Camera/LeftPanel/Group_L/LeftMenu").GetComponent<VillageLeftMenu>();
        leftMenu.Init();

        rightMenu = GameObject.Find("UI Root/Camera/LeftPanel/Group_R/RightMenu").GetComponent<VillageRightMenu>();
        rightMenu.Init();

        topMenu = HighUICamera.Find("TopArea").GetComponent<VillageTopMenu>();
        topMenu.Init();

        m_popupAttendReward = HighUICamera.Find("Popup(AttendReward)").GetComponent<PopupAttendReward>();
        m_popupAttendReward.UiInit();
        m_windowSpecialAttend_1 = HighUICamera.Find("window(SpecialAttend)").GetComponent<WindowSpecialAttend>();
        // The two special-attendance windows share one class and are told apart only by the attend
        // type each is initialized with. CheckPopup, EndTutorialAction and OnReciveStartLogin
        // check each one against its own type.
        m_windowSpecialAttend_1.Init(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1);
        m_windowSpecialAttend_2 = HighUICamera.Find("window(SpecialAttend2)").GetComponent<WindowSpecialAttend>();
        m_windowSpecialAttend_2.Init(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2);

        m_popupCupon = HighUICamera.Find("Popup(Cupon)").GetComponent<PopupCupon>();
        m_popupCupon.Init();

        m_popupSecretOpenNotice = HighUICamera.Find("Popup(SecretOpenNotice)").GetComponent<PopupSecretOpenNotice>();
        m_popupSecretOpenNotice.UiInit();

        m_windowFirstRubyCharge = HighUICamera.Find("window(firstRuby)").GetComponent<WindowFirstRubyCharge>();
        m_windowFirstRubyCharge.Init();

        characterObjectManager = GameObject.Find("UI Root/Camera_Hero/").GetComponent<CharacterObjectManager>();
        characterObjectManager.Init();

        // Instantiated from resources, not found in the scene. Assigning transform.parent keeps
        // the world transform, so the local scale is reset to one to match the camera tree's
        // scale.
        m_SimpleItemInfoPopup = ResourcesLoader.InstantiateAndReAssignShader("UI/Lobby/SimpleItemInfoBox").GetComponent<SimpleItemInfoPopup>();
        m_SimpleItemInfoPopup.transform.parent = HighUICamera.transform;
        m_SimpleItemInfoPopup.transform.localScale = Vector3.one;
        m_SimpleItemInfoPopup.UiInit();  
        
        NaviManager.Instance.Init();
        CollectionManager.Instance.Init();

        // Initialized here, before CheckPopup queues WindowSpecialPackage.instance.ShowByLobby.
        HighUICamera.Find("window(SpecialPackage)").GetComponent<WindowSpecialPackage>().UiInit();
        
        LoadLobbyBackground();

        // The LobbyDark prefab is spawned under the HighUI camera at local origin and unit scale.
        // Open's dark transitions are played through it.
        var lobbyDarkPrefab = ResourcesLoader.Load("UI/Lobby/LobbyDark");

        var lobbyDarkGo = Instantiate(lobbyDarkPrefab) as GameObject;
        lobbyDarkGo.transform.parent = this.HighUICamera;
        lobbyDarkGo.transform.localPosition = Vector3.zero;
        lobbyDarkGo.transform.localScale = Vector3.one;
        m_lobbyDark = lobbyDarkGo.GetComponent<LobbyDark>();
        m_lobbyDark.Init();

        // Sets how the screen times out, based on the player's option.
        ApplySleepTimeOut();

        // Created fresh on each Init, so no window is listed as open at start.
        openUIList = new List<newUIStruct>();
        UIToggleAddOn.Clear();
        // Builds the registry and instantiates the first group of windows. This must follow the
        // InGameCamera lookup, because CreateWindowBase parents new windows under that camera.
        MakeList();

        underMenu.ActiveSpecialPackageBtn();
        underMenu.ActiveHotDealIcon(false);

        #region Popup Check
        // Queues the start-up popups and starts the first one; while the tutorial is unfinished
        // nothing is queued.
        CheckPopup();
        #endregion

        // Sets the under menu's new-item badges from current player data before the lobby is
        // shown.
        GetCheckInven();
        m_savePresentData = null;

        IsVisit = false;

        m_isInit = true;

    }

    void ApplySleepTimeOut()
    {
        // Screen.sleepTimeout uses Unity's constants, where -1 is SleepTimeout.NeverSleep and -2
        // is SleepTimeout.SystemSetting. With the option on, the device's own setting applies
        // unless a DungeonManager exists, in which case the screen never sleeps. With the option
        // off, it never sleeps.
        bool isOn = OptionManager.Instance.GetValue<bool>(OptionManager.Group.AutoTurnOffDisplay);

        int sleepTimeout = -1;

        if (isOn)
        {
            sleepTimeout = -2;

            if (DungeonManager.Instance != null)
            {
                sleepTimeout = -1;
            }
        }

        Screen.sleepTimeout = sleepTimeout;

        Debuger.Log("ApplySleepTimeOut : " + sleepTimeout);
    }

    /// <summary>
    /// Per-call housekeeping. It runs a throttled server check, detects a day change, then
    /// refreshes countdowns only for menus and widgets that are currently active.
    /// </summary>
    public void UpdateTimer()
    {
        // The first call (last time still 0) or any call more than CHECKUPDATE_TERM seconds after
        // the last send triggers CHECK_UPDATE. The timestamp is set when the request is sent, not
        // when the reply arrives.
        if (m_lastCheckUpdateTime <= 0 || UnityEngine.Time.realtimeSinceStartup - m_lastCheckUpdateTime > CHECKUPDATE_TERM)
        {
            GetCheckUpdate();
            m_lastCheckUpdateTime = UnityEngine.Time.realtimeSinceStartup;
        }

        // A day change is detected by comparing day-of-month numbers. Example: last login at 23:59
        // on the 14th and now 00:01 on the 15th gives 14 != 15, so login is sent again.
        // OnReciveStartLogin then stores the new login time, which makes the days match once more.
        if (WorldData.Instance.m_playerData.LoginTime.Day != System.DateTime.Now.Day)
        {
            System.DateTime nowTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
            if (System.DateTime.Now > nowTime)
            {
                SendLogin();
                WorldData.Instance.m_playerData.LoginTime.AddDays(1.0d);
            }
        }

        // The action-point countdown is recalculated only while the top menu is visible, and the
        // hot-deal label only while the under menu is visible.
        if (topMenu.gameObject.activeSelf)
        {
            WorldData.Instance.m_playerData.m_ActionPointData.CalculateAllLeftTime();
        }
        if (underMenu.gameObject.activeSelf)
        {
            underMenu.ChangeHotdealLabel();
        }

        // Every lobby shop entry's remaining time is recalculated on each call, whether or not the
        // shop is open.
        for (int i = 0; i < EventLobbyShop.Instance.ShopInfoDataList.Count; i++)
        {
            EventLobbyShop.Instance.ShopInfoDataList[i].CalculateLeftShopTime();
        }

        // Secret-list items are updated only when the widget exists and is active, and only for
        // items that are themselves active.
        if (SecretListWidget.Instance != null && SecretListWidget.Instance.gameObject.activeSelf)
        {
            for (int i = 0; i < SecretListWidget.Instance.Items.Count; i++)
            {
                if (SecretListWidget.Instance.Items[i].gameObject.activeSelf)
                {
                    SecretListWidget.Instance.Items[i].CalculateLeftShopTime();
                }
            }
        }

        if (EventLobbyPresent.instance.gameObject.activeSelf)
        {
            EventLobbyPresent.instance.CalculateLeftTime();
        }

        // GetWindow does not create windows, and Garmun is registered in MakeList's lazy group.
        // This stays null until the guild window has been opened once, and then the battle
        // countdown runs only while its battle UI is active.
        EventLobbyGarmun garmun = (EventLobbyGarmun)GetWindow(NobDefine.UI_Type.Garmun);
        if (garmun != null && garmun.m_garmunBattleUI != null && garmun.m_garmunBattleUI.gameObject.activeSelf)
        {
            garmun.m_garmunBattleUI.m_battleInfo.CalculateLeftTime();
        }
        // Checks whether the buff-item list is due for a refresh.
        CalculateLeftTime();

        // Guild registration cooldown, then the event playing-time UI.
        GarmunCalculateLeftTime();
        windowNoblessEvent.Instance.m_EventPlayingGame.UpdateUI();
    }

    void GarmunCalculateLeftTime()
    {
        // GuildRetryTime is an absolute time on the realtimeSinceStartup clock, in whole seconds.
        // Example: retry time 500 and now 420 gives 80 seconds left, so registration stays as it
        // is. At 500 or later, registration is allowed again.
        if (WorldData.Instance.m_playerData.m_guildData.GuildRetryTime > 0)
        {
            int time = (int)UnityEngine.Time.realtimeSinceStartup;
            int compareTime = WorldData.Instance.m_playerData.m_guildData.GuildRetryTime;
            m_garmunRegisterLeftTime = compareTime - time;

            if (m_garmunRegisterLeftTime <= 0)
            {
                WorldData.Instance.m_playerData.IsRegisterGarmun = true;
            }
        }
        else
        {
            // With no retry time stored (zero or less), registration is allowed straight away.
            // Neither branch ever sets IsRegisterGarmun back to false.
            WorldData.Instance.m_playerData.IsRegisterGarmun = true;
        }
    }

    void CalculateLeftTime()
    {
        // EventBuffItem_NextChargeTime is an absolute realtimeSinceStartup second written by
        // ReceiveBuffItem. When it has passed, or when it has never been set (zero or less), the
        // list is requested.
        if (WorldData.Instance.m_playerData.EventBuffItem_NextChargeTime > 0)
        {
            int time = (int)UnityEngine.Time.realtimeSinceStartup;
            int compareTime = WorldData.Instance.m_playerData.EventBuffItem_NextChargeTime;

            leftTime = compareTime - time;

            if (leftTime <= 0)
                RequestBuffItem();
        }
        else
        {
            if (WorldData.Instance.m_playerData.EventBuffItem_NextChargeTime <= 0)
            {
                RequestBuffItem();
            }
        }
    }

    void RequestBuffItem()
    {
        // Fetches the event list, which carries the account buff list. The same handler is passed
        // for both callbacks, so ReceiveBuffItem must check the result itself.
        Req req = new Req();
        req.protocol = Protocol.name.GET_EVENT_LIST;
        NetworkManager.Instance.Send(req,
            new Action<Ack>(ReceiveBuffItem),
            new Action<Ack>(ReceiveBuffItem), true);
    }

    private void ReceiveBuffItem(Ack res)
    {
        // On success, the next fetch is scheduled EVENT_BUFF_ITEM_REFRESH_TIME seconds ahead.
        // Example: a refresh time of 600 and now 1000 give 1600.
        if (res.result == Result.tag.SUCCESS)
        {
            WorldData.Instance.m_playerData.EventBuffItem_NextChargeTime = (Constant.EVENT_BUFF_ITEM_REFRESH_TIME + (int)UnityEngine.Time.realtimeSinceStartup);
            // A reply without an event list keeps the stored buffs and only redraws them;
            // otherwise the stored list is replaced before the redraw.
            if (res.get_event_list == null)
            {
                topMenu.UpdateAccountBuffList();
            }
            else
            {
                WorldData.Instance.m_playerData.SetAccountBuffList(res.get_event_list.event_list);
                topMenu.UpdateAccountBuffList();
            }

        }
        else
        {
            // On failure the charge time is left unchanged, so CalculateLeftTime asks again on a
            // later UpdateTimer call.
            NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    void OnEnterLobby()
    {
        // Restores normal time scale so lobby animations and timers run at real speed whatever
        // value it was left at. It also drops any dungeon friend selection and rechecks the
        // world-boss deck.
        Time.timeScale = 1.0f;
        WorldData.Instance.m_playerData.DungeonFriend = null;
        WorldData.Instance.m_playerData.m_WorldBossData.CheckWorldBossDeck();
    }

    private void CheckPopup()
    {
        // While the tutorial is incomplete, no start-up popup is queued; EndTutorialAction queues
        // them once the tutorial ends.
        Debuger.Log("CheckPopup : " + TutorialManager.Instance.IsAllComplete());

        if (!TutorialManager.Instance.IsAllComplete())
        {
            return;
        }

        // 로그인 후 첫 로비 진입 시
        if (LoadingManager.Instance.prevSceneName == "Login")
        {
            if (!WorldData.isEditor)
            {
            }
            leftMenu.ShowNotice(WorldData.Instance.m_playerData.GetNoticeInfo(11));
        }

        // 로그인 후 첫 로비 및 튜토리얼 완료 후 첫 진입 시
        if (LoadingManager.Instance.prevSceneName == "Login")
        {   
            //초기화 되지 않았다.
            if (WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT) == null)
            {
                // Without default attendance data the method returns here. The secret notice,
                // reservation, special package, review and CheckNext steps below are all skipped.
                Debuger.LogError("not found attend info, contact server part");
                return;
            }
            //표시 설정시
            if (!(WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT).attend_reward))
            {
                // The default attendance popup is queued when its attend_reward flag is false.
                // Each special-attendance window additionally needs IsOpenSpecialAttend to be true
                // for its own type.
                m_popAction.Enqueue(m_popupAttendReward.Show);
            }
            if (!(WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1).attend_reward) && m_windowSpecialAttend_1.IsOpenSpecialAttend(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1))
            {
                m_popAction.Enqueue(m_windowSpecialAttend_1.Show);
            }
            if (!(WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2).attend_reward) && m_windowSpecialAttend_2.IsOpenSpecialAttend(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2))
            {
                m_popAction.Enqueue(m_windowSpecialAttend_2.Show);
            }
            
            // The special package popup is always queued last among the login popups. Unfinished
            // purchases, by contrast, are handled immediately and not through the queue.
            m_popAction.Enqueue(WindowSpecialPackage.instance.ShowByLobby);   
            EventLobbyShop.Instance.OnClickUnfinishedPurchase();
        }

        // Only one of the two is queued. When a secret dungeon or adventure map id is set, the
        // secret notice is queued and any reservationType stays pending until a later entry.
        if (WorldData.Instance.m_playerData.secret_dungeon_id  != 0 || WorldData.Instance.m_playerData.adventure_map_id != 0)
        {
            m_popAction.Enqueue(m_popupSecretOpenNotice.Show);
        }
        else if (WorldData.Instance.m_currentUi.reservationType != NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE)
        {
            m_popAction.Enqueue(intoOpenWindow);
        }

        // A pending special package is shown at once rather than queued, then reset to None so it
        // fires only once.
        if (WorldData.Instance.m_playerData.m_SpecialPackageType != WindowSpecialPackage.type.None)
        {
            WindowSpecialPackage.instance.ShowByType(WorldData.Instance.m_playerData.m_SpecialPackageType);
            WorldData.Instance.m_playerData.m_SpecialPackageType = WindowSpecialPackage.type.None;
        }

        // The review prompt appears once. The flag is cleared first, and the preference is stored
        // before the native popup opens; declining passes no callback.
        if (WorldData.Instance.m_currentUi.showReview == true)
        {
            WorldData.Instance.m_currentUi.showReview = false;

            BetterPlayerPrefs.SetBool("isShowReviewPopup", true);

            NativeManager.sharedInstance().ShowPopup(
                LanguageManager.GetText("UiText_709"),
                LanguageManager.GetText("UiText_710"),
                LanguageManager.GetText("UiText_711"),
                null,
                LanguageManager.GetText("UiText_712"),
                OnAcceptReview);
        }

        // Starts the queue. If nothing was queued, CheckNext only flushes preferences, which also
        // writes the review flag set above.
        CheckNext();
    }

    void OnAcceptReview()
    {
        // UrlLink 처리
        if (!WorldData.isEditor)
        {
            Debuger.FixMe("리뷰 등록용 팝업");

            Application.OpenURL("https://review.example/");
        }
    }

    /// <summary>
    /// Used when the tutorial finishes while in the lobby, in place of CheckPopup's login block.
    /// Unlike CheckPopup, it queues the default attendance popup without checking attend_reward,
    /// and for guest accounts it adds the link-account prompt at the end of the queue.
    /// </summary>
    public void EndTutorialAction()
    {
        Debuger.Log("EndTutorialAction");

        if (!WorldData.isEditor)
        {
        }

        {
            m_popAction.Enqueue(m_popupAttendReward.Show);
        }
        if (!(WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1).attend_reward) && m_windowSpecialAttend_1.IsOpenSpecialAttend(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1))
        {
            m_popAction.Enqueue(m_windowSpecialAttend_1.Show);
        }

        if (!(WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2).attend_reward) && m_windowSpecialAttend_2.IsOpenSpecialAttend(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2))
        {
            m_popAction.Enqueue(m_windowSpecialAttend_2.Show);
        }

        m_popAction.Enqueue(WindowSpecialPackage.instance.ShowByLobby);   
        underMenu.SetEventBubbleData();

        if (WorldData.curAccountType == noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST)
        {
            m_popAction.Enqueue(CheckLinkAccount);
        }

        CheckNext();
    }
    

    void CheckLinkAccount()
    {
        // The popup's handlers are named by string together with this object, so renaming
        // CloseLinkPopup or ShowLinkAccount breaks the buttons without a compile error.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, this.gameObject,
            "CloseLinkPopup", LanguageManager.GetText("UiText_713"), LanguageManager.GetText("UiText_714"), this.gameObject, "ShowLinkAccount");
    }

    void ShowLinkAccount()
    {
        // Closes the prompt and opens Settings before setting isShowLinkAccountTab, then resumes
        // the popup queue.
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Setting);
        EventLobbySetting.instance.isShowLinkAccountTab = true;

        CheckNext();
    }

    void CloseLinkPopup()
    {
        // Declining only closes the prompt and moves on to the next queued popup.
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        CheckNext();
    }

    void intoOpenWindow()
    {
        // Replays a destination reserved before the lobby was entered by opening each window in
        // the chain without dark transitions. Example: DUNGEON_STORY pushes SelectAct,
        // StoryStageInfo and DeckAndFriend, so DeckAndFriend is on top and back presses walk down
        // through the other two. Earlier windows in a chain may be closed by the next one's
        // m_isCloseBefore, but they stay in openUIList and CloseWindow shows them again.
        LOBBY_RESERVATION_UI_TYPE type = WorldData.Instance.m_currentUi.reservationType;

        switch (type)
        {
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.SHOP_RUBY:
                // The three shop reservations pass the matching shop type to
                // EventLobbyShop.EmptyCurrency instead of pushing a window onto the stack.
                EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.Ruby);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.SHOP_GOLD:
                EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.GOLD);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.SHOP_ACTIONPOINT:
                EventLobbyShop.Instance.EmptyCurrency(NobDefine.SHOP_TYPE.ACTIONPOINT);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.CHARACTER_INFO:
                OpenWithoutDark(NobDefine.UI_Type.Character);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.FRIEND_LIST:
                OpenWithoutDark(NobDefine.UI_Type.Friend);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY_STAGE:
                OpenWithoutDark(NobDefine.UI_Type.SelectAct);
                OpenWithoutDark(NobDefine.UI_Type.StoryStageInfo);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE_STAGE:
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET_STAGE:
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY_STAGE:
                OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                OpenWithoutDark(NobDefine.UI_Type.StageInfo);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER_STAGE:
                OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                OpenWithoutDark(NobDefine.UI_Type.TowerDungeonInfo);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY:
                OpenWithoutDark(NobDefine.UI_Type.SelectAct);
                OpenWithoutDark(NobDefine.UI_Type.StoryStageInfo);
                OpenWithoutDark(NobDefine.UI_Type.DeckAndFriend);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP:
                // A friend battle returns to the friend list; any other PvP match rebuilds the
                // mode-select, PvP and deck chain.
                if (WorldData.Instance.m_playerData.m_StageData.IsFriendBattle == true)
                {
                    OpenWithoutDark(NobDefine.UI_Type.Friend);
                }
                else
                {
                    OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                    OpenWithoutDark(NobDefine.UI_Type.PVP);
                    OpenWithoutDark(NobDefine.UI_Type.DeckAndFriend);
                }
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP_STAGE:
                OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                OpenWithoutDark(NobDefine.UI_Type.PVP);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY:
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET:
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE:
                OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                OpenWithoutDark(NobDefine.UI_Type.StageInfo);
                OpenWithoutDark(NobDefine.UI_Type.DeckAndFriend);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER:
                OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                OpenWithoutDark(NobDefine.UI_Type.TowerDungeonInfo);
                OpenWithoutDark(NobDefine.UI_Type.DeckAndFriend);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.SelectExtraMode:
                OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.Quest:
                OpenWithoutDark(NobDefine.UI_Type.Quest);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.PlayerSkill:
                OpenWithoutDark(NobDefine.UI_Type.PlayerSkill);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILDRAID_STAGE:
                // The static move flag is set before the guild window opens. This is the only case
                // that uses Open, so it gets the dark transition and is skipped while b_ableEscape
                // is false.
                EventLobbyGarmun.IsRaidMove = true;
                Open(NobDefine.UI_Type.Garmun);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_CHAOS_STAGE:
                OpenWithoutDark(NobDefine.UI_Type.FierceBattle);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILD_BATTLE_STAGE:
                EventLobbyGarmun.IsGuildBattleMove = true;
                OpenWithoutDark(NobDefine.UI_Type.Garmun);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.Event:
                OpenWithoutDark(NobDefine.UI_Type.EventUI);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.SpecialEvent:
                OpenWithoutDark(NobDefine.UI_Type.SpecialEvent);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_POWER_WARFARE:
                OpenWithoutDark(NobDefine.UI_Type.PowerWarfareInfo);
                break;
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WORLDBOSS_READY:
                OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
                OpenWithoutDark(NobDefine.UI_Type.WorldBoss);
                break;
            case LOBBY_RESERVATION_UI_TYPE.DUNGEON_WORLDBOSS_MAP:
                OpenWithoutDark(UI_Type.SelectExtraMode);
                OpenWithoutDark(UI_Type.WorldBoss);
                break;
            case LOBBY_RESERVATION_UI_TYPE.DUNGEON_EVENTMAP:
                OpenWithoutDark(UI_Type.StageInfo);
                break;
            // Unknown types are only logged, and then the reservation is cleared like a handled
            // one.
            default:
                Debuger.Log("undefind type : " + type);
                break;
            // NONE leaves the reservation untouched and just continues the queue.
            case NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE:
                CheckNext();
                return;
        }

        // The reservation is consumed so that later lobby entries do not replay it.
        WorldData.Instance.m_currentUi.reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE;

        CheckNext();
    }

    public void CheckNext()
    {
        // An empty queue ends the popup sequence by flushing preferences written during it, such
        // as the review flag.
        if (m_popAction.Count == 0)
        {
            BetterPlayerPrefs.Flush();
            return;
        }

        // Exactly one action runs per call; the next only starts when CheckNext is called again.
        Action action = m_popAction.Dequeue();

        action();
    }

    void MakeList()
    {
        // Entries added before the foreach below are instantiated now. Entries added after it keep
        // a null window until OpenWithoutDark or GetWindowCreate first builds them. Dictionary.Add
        // throws on a repeated key, so each UI_Type may be registered only once. Titles are looked
        // up once, here, in the language active at Init.
        m_uiDic = new Dictionary<NobDefine.UI_Type, newUIStruct>();
        m_uiDic.Add(NobDefine.UI_Type.Present, new newUIStruct { type = NobDefine.UI_Type.Present, m_path = "UI/Present/window(present)", m_title = LanguageManager.GetText("UiText_715") });
        m_uiDic.Add(NobDefine.UI_Type.Setting, new newUIStruct { type = UI_Type.Setting, m_path = "UI/Option/window(setting)", m_title = LanguageManager.GetText("UiText_716") });
        m_uiDic.Add(NobDefine.UI_Type.Shop, new newUIStruct { type = UI_Type.Shop, m_path = "UI/Shop/window(shop)", m_title = LanguageManager.GetText("UiText_717") });
        m_uiDic.Add(NobDefine.UI_Type.Profile, new newUIStruct { type = NobDefine.UI_Type.Profile, m_path = "UI/Profile/window(profile)", m_title = LanguageManager.GetText("UiText_718"), m_showModel = true });
        m_uiDic.Add(NobDefine.UI_Type.Character, new newUIStruct { type = NobDefine.UI_Type.Character, m_path = "UI/Character/window(character)", m_title = LanguageManager.GetText("UiText_719"), m_showModel = true });

        m_uiDic.Add(NobDefine.UI_Type.SelectAct, new newUIStruct { type = NobDefine.UI_Type.SelectAct, m_path = "UI/Dungeon/window(SelectAct)", m_title = LanguageManager.GetText("00188") });
        m_uiDic.Add(NobDefine.UI_Type.StageInfo, new newUIStruct { type = NobDefine.UI_Type.StageInfo, m_path = "UI/Dungeon/window(StageInfo)", m_title = LanguageManager.GetText("UiText_720") });
        m_uiDic.Add(NobDefine.UI_Type.DeckAndFriend, new newUIStruct { type = NobDefine.UI_Type.DeckAndFriend, m_path = "UI/Dungeon/window(DeckAndFrendSelect)", m_title = LanguageManager.GetText("00189") });
        m_uiDic.Add(NobDefine.UI_Type.SelectExtraMode, new newUIStruct { type = NobDefine.UI_Type.SelectExtraMode, m_path = "UI/ExtraMode/window(SelectExtraMode)", m_title = LanguageManager.GetText("UiText_721") });

        m_uiDic.Add(NobDefine.UI_Type.Friend, new newUIStruct { type = NobDefine.UI_Type.Friend, m_path = "UI/Friend/window(FriendList)", m_title = LanguageManager.GetText("UiText_722") });
        m_uiDic.Add(NobDefine.UI_Type.FriendVisit, new newUIStruct { type = NobDefine.UI_Type.FriendVisit, m_path = "UI/Friend/window(visit)", m_title = LanguageManager.GetText("UiText_723"), m_showModel = false });
        m_uiDic.Add(NobDefine.UI_Type.Codex, new newUIStruct { type = NobDefine.UI_Type.Codex, m_path = "UI/Codex/Panel(CharCodex)", m_title = LanguageManager.GetText("UiText_724"), m_showModel = true });
        m_uiDic.Add(NobDefine.UI_Type.PVP, new newUIStruct { type = NobDefine.UI_Type.PVP, m_path = "UI/PVP/Window(PVPInfo)", m_title = LanguageManager.GetText("UiText_725") });
        m_uiDic.Add(NobDefine.UI_Type.StoryStageInfo, new newUIStruct { type = NobDefine.UI_Type.StoryStageInfo, m_path = "UI/Dungeon/window(StoryStageInfo)", m_title = LanguageManager.GetText("UiText_726") });
        m_uiDic.Add(NobDefine.UI_Type.Chatting, new newUIStruct { type = NobDefine.UI_Type.Chatting, m_path = "UI/Chatting/window(chat)", m_title = LanguageManager.GetText("UiText_727") });
        m_uiDic.Add(NobDefine.UI_Type.Quest, new newUIStruct { type = NobDefine.UI_Type.Quest, m_path = "UI/Quest/window(quest)", m_title = LanguageManager.GetText("UiText_728") });
        m_uiDic.Add(NobDefine.UI_Type.Collection, new newUIStruct { type = NobDefine.UI_Type.Collection, m_path = "UI/Collection/window(collection)", m_title = LanguageManager.GetText("UiText_729") });
        m_uiDic.Add(NobDefine.UI_Type.Gacha, new newUIStruct { type = NobDefine.UI_Type.Gacha, m_path = "UI/Lobby/Window(PopupGacha)", m_title = LanguageManager.GetText("UiText_730") });

        m_uiDic.Add(NobDefine.UI_Type.EventUI, new newUIStruct { type = NobDefine.UI_Type.EventUI, m_path = "UI/Lobby/window(EventUI)", m_title = LanguageManager.GetText("UiText_731") });
        m_uiDic.Add(NobDefine.UI_Type.GarmunRaid, new newUIStruct { type = NobDefine.UI_Type.GarmunRaid, m_path = "UI/Garmun/window(garmunRaid)", m_title = LanguageManager.GetText("UiText_732") });
        m_uiDic.Add(NobDefine.UI_Type.Combination, new newUIStruct { type = NobDefine.UI_Type.Combination, m_path = "UI/Combination/window(combination)", m_title = LanguageManager.GetText("UiText_733") });

        // 신화의 서
        m_uiDic.Add(NobDefine.UI_Type.SecretReady, new newUIStruct { type = NobDefine.UI_Type.SecretReady, m_path = "UI/Dungeon/Window(SecretParty)", m_title = LanguageManager.GetText("UiText_916") });
        // With m_isCloseBefore false the window opens over the current one without closing it, and
        // the empty title blanks the top menu label.
        m_uiDic.Add(NobDefine.UI_Type.SecretRewardOpen, new newUIStruct { type = NobDefine.UI_Type.SecretRewardOpen, m_path = "UI/Lobby/SecretRewardOpenPopup", m_isCloseBefore = false, m_title = string.Empty});
        
        // 명예의 전당
        m_uiDic.Add(NobDefine.UI_Type.HallOfFame, new newUIStruct { type = NobDefine.UI_Type.HallOfFame, m_path = "UI/Dungeon/Window(HallOfFame)", m_title = LanguageManager.GetText("UiText_5545"), m_showModel = true });

        m_uiDic.Add(NobDefine.UI_Type.SpecialEvent, new newUIStruct { type = NobDefine.UI_Type.SpecialEvent, m_path = ("UI/Lobby/window(SpecialEvent)"), m_title = LanguageManager.GetText("EventText_08") });
        m_uiDic.Add(NobDefine.UI_Type.SoulWeaponChoice, new newUIStruct { type = NobDefine.UI_Type.SoulWeaponChoice, m_path = ("UI/Character/window(SoulweaponChoice)"), m_title = LanguageManager.GetText("soulweapon_35") });

        WorldData.addTimeLog("start");
        // Writing data.Value.m_windowBase inside this loop compiles only because newUIStruct is a
        // reference type, and it does not change the dictionary's keys, so the enumeration is not
        // invalidated. The addTimeLog calls bracket each creation.
        foreach (var data in m_uiDic)
        {
            WorldData.addTimeLog(null);
            data.Value.m_windowBase = CreateWindowBase(data.Value.m_path);
            WorldData.addTimeLog(data.Key);
        }

        // Registered after the loop, so these windows are not created until first use. Until then
        // GetWindow returns null for them, which IsActiveFierceBattleMatching and UpdateTimer's
        // guild check rely on.
        m_uiDic.Add(NobDefine.UI_Type.Garmun, new newUIStruct { type = NobDefine.UI_Type.Garmun, m_path = "UI/Garmun/window(garmun)", m_title = LanguageManager.GetText("UiText_970") });
        m_uiDic.Add(NobDefine.UI_Type.PVP_AddInfo, new newUIStruct { type = NobDefine.UI_Type.PVP_AddInfo, m_path = "UI/PVP/Window(PVPAddInfo)", m_title = LanguageManager.GetText("UiText_971"), m_isCloseBefore = false });
        m_uiDic.Add(NobDefine.UI_Type.WaveDungeonAddInfo, new newUIStruct { type = NobDefine.UI_Type.WaveDungeonAddInfo, m_path = "UI/Dungeon/window(WaveDungeonAddInfo)", m_title = LanguageManager.GetText("UiText_972"), m_isCloseBefore = false });
        m_uiDic.Add(NobDefine.UI_Type.PlayerSkill, new newUIStruct { type = NobDefine.UI_Type.PlayerSkill, m_path = "UI/PlayerSkill/window(PlayerSkill)", m_title = LanguageManager.GetText("00019") });
        m_uiDic.Add(NobDefine.UI_Type.TowerDungeonInfo, new newUIStruct { type = NobDefine.UI_Type.TowerDungeonInfo, m_path = "UI/Dungeon/window(TowerDungeon)", m_title = LanguageManager.GetText("UiText_973") });

        m_uiDic.Add(NobDefine.UI_Type.FierceBattle, new newUIStruct { type = NobDefine.UI_Type.FierceBattle, m_path = "UI/Dungeon/window(FierceBattle)", m_title = LanguageManager.GetText("UiText_974") });
        m_uiDic.Add(NobDefine.UI_Type.FierceBattleParty, new newUIStruct { type = NobDefine.UI_Type.FierceBattleParty, m_path = "UI/Dungeon/window(FierceBattleParty)", m_title = LanguageManager.GetText("UiText_5181") });
        m_uiDic.Add(NobDefine.UI_Type.GarmunBattleParty, new newUIStruct { type = NobDefine.UI_Type.GarmunBattleParty, m_path = "UI/Garmun/window(GarmunBattleParty)", m_title = LanguageManager.GetText("UiText_975") });
        m_uiDic.Add(NobDefine.UI_Type.GarmunBattleMap, new newUIStruct { type = NobDefine.UI_Type.GarmunBattleMap, m_path = "UI/Garmun/window(battleMap)", m_title = LanguageManager.GetText("UiText_976") });
        m_uiDic.Add(NobDefine.UI_Type.GarmunBattlePlay, new newUIStruct { type = NobDefine.UI_Type.GarmunBattlePlay, m_path = "UI/Garmun/window(garmunBattlePlay)", m_title = LanguageManager.GetText("UiText_975") });

        m_uiDic.Add(NobDefine.UI_Type.Improve, new newUIStruct { type = NobDefine.UI_Type.Improve, m_path = "UI/Improve/window(improve)", m_title = LanguageManager.GetText("Lab.sys.01") });
        
        m_uiDic.Add(NobDefine.UI_Type.FierceBattleReward, new newUIStruct { type = NobDefine.UI_Type.FierceBattleReward, m_path = "UI/Dungeon/window(FierceBattleRewardInfo)", m_title = LanguageManager.GetText("UiText_5571"), m_isCloseBefore = false });
        m_uiDic.Add(NobDefine.UI_Type.FierceBattleMatching, new newUIStruct { type = NobDefine.UI_Type.FierceBattleMatching, m_path = "UI/Dungeon/window(FierceBattleMatching)", m_title = LanguageManager.GetText("UiText_974") });
        m_uiDic.Add(NobDefine.UI_Type.FierceBattleRank, new newUIStruct { type = NobDefine.UI_Type.FierceBattleRank, m_path = "UI/Dungeon/window(FierceBattleRank)", m_title = LanguageManager.GetText("UiText_974"), m_isCloseBefore = false });

        m_uiDic.Add(NobDefine.UI_Type.AdventureDeck, new newUIStruct { type = NobDefine.UI_Type.AdventureDeck, m_path = "UI/Adventure/window(AdventureDeck)", m_title = LanguageManager.GetText("UiText_5591") });
        
        m_uiDic.Add(NobDefine.UI_Type.AdventureMap, new newUIStruct { type = NobDefine.UI_Type.AdventureMap, m_path = "UI/Adventure/window(AdventureMap)", m_title = LanguageManager.GetText("UiText_5590") });

        m_uiDic.Add(NobDefine.UI_Type.SubWeaponEquip, new newUIStruct { type = NobDefine.UI_Type.SubWeaponEquip, m_path = "UI/Character/window(SubWeaponEquip)", m_title = LanguageManager.GetText("soulweapon_01") });
        
        //파워전쟁
        m_uiDic.Add(NobDefine.UI_Type.PowerWarfareDeck, new newUIStruct { type = NobDefine.UI_Type.PowerWarfareDeck, m_path = "UI/PowerWarfare/Window(PowerWarfareDeck)", m_title = LanguageManager.GetText("AreaWarTxt_01")});
        m_uiDic.Add(NobDefine.UI_Type.PowerWarfareInfo, new newUIStruct { type = NobDefine.UI_Type.PowerWarfareInfo, m_path = "UI/PowerWarfare/Window(PowerWarfareInfo)", m_title = LanguageManager.GetText("AreaWarTxt_01") });
        m_uiDic.Add(NobDefine.UI_Type.PowerWarfarePlay, new newUIStruct { type = NobDefine.UI_Type.PowerWarfarePlay, m_path = "UI/PowerWarfare/Window(PowerWarfarePlay)", m_title = LanguageManager.GetText("AreaWarTxt_01") });
        m_uiDic.Add(NobDefine.UI_Type.PowerWarfareRank, new newUIStruct { type = NobDefine.UI_Type.PowerWarfareRank, m_path = "UI/PowerWarfare/Window(PowerWarfareRank)", m_title = LanguageManager.GetText("AreaWarTxt_01"), m_isCloseBefore = false });
        m_uiDic.Add(NobDefine.UI_Type.PowerWarfareReward, new newUIStruct { type = NobDefine.UI_Type.PowerWarfareReward, m_path = "UI/PowerWarfare/Window(PowerWarfareReward)", m_title = LanguageManager.GetText("AreaWarTxt_01"), m_isCloseBefore = false });

        m_uiDic.Add(NobDefine.UI_Type.Costume, new newUIStruct { type = NobDefine.UI_Type.Costume, m_path = "UI/Costume/window(costume)", m_title = LanguageManager.GetText("Costume.01"), m_showModel = true });

        //월드보스
        m_uiDic.Add(NobDefine.UI_Type.WorldBoss, new newUIStruct { type = NobDefine.UI_Type.WorldBoss, m_path = "UI/WorldBoss/Window(WorldBoss)", m_title = LanguageManager.GetText("UiText_5634") });
        m_uiDic.Add(NobDefine.UI_Type.WorldBossReady, new newUIStruct { type = NobDefine.UI_Type.WorldBossReady, m_path = "UI/WorldBoss/Window(WorldBossReady)", m_title = LanguageManager.GetText("UiText_5634") });
        m_uiDic.Add(NobDefine.UI_Type.WorldBossDeck, new newUIStruct { type = NobDefine.UI_Type.WorldBossDeck, m_path = "UI/WorldBoss/Window(WorldBossDeck)", m_title = LanguageManager.GetText("UiText_5634") });
        m_uiDic.Add(NobDefine.UI_Type.WorldBossRewardInfo, new newUIStruct { type = NobDefine.UI_Type.WorldBossRewardInfo, m_path = "UI/WorldBoss/Window(WorldBossRewardInfo)", m_title = LanguageManager.GetText("UiText_5634"), m_isCloseBefore = false });
        m_uiDic.Add(NobDefine.UI_Type.WorldBossRank, new newUIStruct { type = NobDefine.UI_Type.WorldBossRank, m_path = "UI/WorldBoss/Window(WorldBossRank)", m_title = LanguageManager.GetText("UiText_5634"), m_isCloseBefore = false });
    }

    /// <summary>
    /// Lookup only, with no creation. Returns null for an unregistered type and for a lazy window
    /// that has not been built yet.
    /// </summary>
    public WindowBase GetWindow(NobDefine.UI_Type type)
    {
        newUIStruct window = null;

        if (m_uiDic.TryGetValue(type, out window))
        {
            return window.m_windowBase;
        }

        return null;
    }

    /// <summary>
    /// Like GetWindow, but builds a lazy window on first request and stores it in the entry. window
    /// and m_uiDic[type] are the same object, so the return value sees the new window. Null comes
    /// back for an unregistered type or when the prefab fails to load.
    /// </summary>
    public WindowBase GetWindowCreate(NobDefine.UI_Type type)
    {
        if (m_uiDic.ContainsKey(type))
        {
            var window = m_uiDic[type];

            if (window.m_windowBase == null)
            {
                m_uiDic[type].m_windowBase = CreateWindowBase(window.m_path);
            }

            return window.m_windowBase;
        }
        return null;
    }

    private WindowBase CreateWindowBase(string path)
    {
        WindowBase baseUI = null;

        // Every window is created under InGameCamera at local origin and unit scale, inactive,
        // with UiInit called once here. Show later activates it. The prefab must carry a
        // WindowBase component. When the load fails, null is returned and the caller stores null.
        UnityEngine.Object newObj = ResourcesLoader.Load(path);

        if (newObj != null)
        {
            GameObject go = Instantiate(newObj) as GameObject;
            go.transform.parent = InGameCamera;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            NGUITools.SetActive(go, false);

            baseUI = go.GetComponent<WindowBase>();
            baseUI.UiInit();
        }

        return baseUI;
    }

    private void LoadLobbyBackground()
    {
        GameObject backgroundGo = null;

        // The background is a sibling of this manager under the same parent, not a child of it.
        Transform t = this.transform.parent;

        backgroundGo = t.Find("LobbyBackground").gameObject;

        // ReAssignShader runs on the background object before its manager is initialized.
        backgroundGo.ReAssignShader();

        lobbyBackgroundManager = backgroundGo.GetComponent<LobbyBackgroundManager>();
        lobbyBackgroundManager.Init();
    }

    private void GetCheckUpdate()
    {
        // The periodic server poll. Only a success handler is given, and OnReciveCheckUpdate still
        // checks the result before using the reply.
        Req req = new Req();
        req.protocol = Protocol.name.CHECK_UPDATE;

        NetworkManager.Instance.Send(req,
            new Action<Ack>(OnReciveCheckUpdate),
            null, false);
    }

    private void GetCheckInven()
    {
        // Badges are computed only in the Lobby scene; elsewhere this does nothing.
        if(WorldData.Instance.curScene == "Lobby")
        {
            bool isNewCharacter = WorldData.Instance.m_playerData.isNewCharacter();
            bool isNewItemChange = WorldData.Instance.m_playerData.isNewItem(INVENTORY_TYPE.Item);
            bool isNewSubItemChange = WorldData.Instance.m_playerData.isNewItem(INVENTORY_TYPE.SubItem);
            // The character badge is lit when there is a new character, a new item or a new
            // sub-item.
            underMenu.SetNewIconActive(LobbyNewIconType.Lobby_Character, (isNewCharacter || isNewItemChange || isNewSubItemChange));

            int playerLevel = WorldData.Instance.m_playerData.Level;
            NobTableData.PlayerSkillTableData offence_skill_data = WorldData.Instance.m_playerData.m_playerSkillData_PVP.GetNextOffencePlayerSkillTable();
            NobTableData.PlayerSkillTableData defence_skill_data = WorldData.Instance.m_playerData.m_playerSkillData_PVP.GetNextDefencePlayerSkillTable();
            NobTableData.PlayerSkillTableData util_skill_data = WorldData.Instance.m_playerData.m_playerSkillData_PVP.GetNextUtilPlayerSkillTable();

            // The skill badge is updated only when all three next-skill rows exist; if any is
            // null, it keeps its previous state. Otherwise it lights when the level meets any one
            // requirement. Example: level 30 with needs of 32, 28 and 40 gives 30 >= 28, so the
            // badge lights, unless isPlayerSkillOpen is true.
            if (offence_skill_data != null && defence_skill_data != null && util_skill_data != null)
            {
                if (playerLevel >= offence_skill_data.NeedLevel || playerLevel >= defence_skill_data.NeedLevel || playerLevel >= util_skill_data.NeedLevel)
                {
                    if (isPlayerSkillOpen == false)
                    {
                        topMenu.SetPlayerSkillNewIcon(true);
                    }
                    else
                    {
                        topMenu.SetPlayerSkillNewIcon(false);
                    }
                }
                else
                {
                    topMenu.SetPlayerSkillNewIcon(false);
                }
            }

            underMenu.SetNewIconActive(LobbyNewIconType.Lobby_Collection, WorldData.Instance.m_playerData.m_collectionData.isCollectionRewardAble());

            // The event badge is first set from achievements, guide rewards and the action-point
            // event. PlayingInfo can then only switch it on, so it shows when any of the four has
            // a reward.
            if (WorldData.Instance.m_playerData.AchieveInfo.isReward || WorldData.Instance.m_playerData.GuideInfo.isReward || windowNoblessEvent.Instance.m_EventActionPoint.IsNewReward())
            {
                underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Event, true);
            }
            else
            {
                underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Event, false);
            }

            if(WorldData.Instance.m_playerData.PlayingInfo.IsReward() == true)
            {
                underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Event, true);
            }

            // The guild badge shows when the player is registered in a guild (RegisterGuild
            // non-zero) and IsAttend is false.
            bool isGarmunAttend = !WorldData.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0) && !WorldData.Instance.m_playerData.m_guildData.IsAttend;
            underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Garmun, isGarmunAttend);

            underMenu.SetEventBubbleData();
        }
    }

    private void OnReciveCheckUpdate(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            // The lobby package buttons refresh on every successful poll, before the reply is
            // stored.
            if (WindowSpecialPackage.m_dicLobbyBtns != null)
            {
                foreach (var dic in WindowSpecialPackage.m_dicLobbyBtns)
                {
                    dic.Value.Refresh();
                }
            }

            // Stored so that later code, such as the friend badge below and OnRecivedMyFriendData,
            // reads the latest flags.
            WorldData.Instance.m_playerData.CheckUpdate = res.check_update;

            //편지에서는 체크하지 않으므로 가지고 있는 데이터를 활용해서 체크해준다.
            if (null != EventLobbyPresent.instance && res.check_update.post_update)
            {
                topMenu.SetPostIcon(res.check_update.post_update);
            }

            if (LobbyUIManager.Instance != null && LobbyUIManager.Instance.topMenu)
            {
                LobbyUIManager.Instance.topMenu.SetPostIcon(WorldData.Instance.m_playerData.GetPostCount() == 0 ? false : true);
            }

            if (underMenu != null)
            {
                if (SecretListWidget.Instance != null)
                {
                    // The secret entry counts as open if either the local widget or the server
                    // flag says so.
                    bool isOpenSecret = SecretListWidget.Instance.CheckSecretOpen() || res.check_update.sercret_update;
                    underMenu.IsOpenSecret(isOpenSecret);
                }

                // With friend data loaded, the badge can only be turned on, by waiting friend
                // requests. Without friend data, it follows the server's friend_update flag.
                if (WorldData.Instance.m_playerData.m_FriendData != null)
                {
                    if (WorldData.Instance.m_playerData.m_FriendData.GetWaitFriendListCount() > 0)
                    {
                        underMenu.SetNewIconActive(LobbyNewIconType.Lobby_Friend, true);
                    }
                }
                else
                {
                    underMenu.SetNewIconActive(LobbyNewIconType.Lobby_Friend, WorldData.Instance.m_playerData.CheckUpdate.friend_update);
                }
            }

            // The server's attendance flag replaces the local one. If it reports the reward as
            // unclaimed, the popup is shown directly, outside the popup queue.
            WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT).attend_reward = res.check_update.attend_reward;
            if (!res.check_update.attend_reward)
            {
                if (m_popupAttendReward != null)
                {
                    m_popupAttendReward.Show();
                }
            }
        }
        else
        {
            NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    private void SendLogin()
    {
        // Re-login used for the daily reset. It sends the stored token, build version and OS type,
        // with required_check false, and the reply goes to OnReciveStartLogin.
        Req req = new Req();
        req.protocol = Protocol.name.LOGIN_USER;

        req.login_user = new Packet.LoginUser.Req();
        req.login_user.account_type = (int)WorldData.curAccountType;
        req.login_user.user_token = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefNameTokenID);
        req.login_user.build_info = BuildDefine.BundleVersion;
        req.login_user.required_check = false;
        req.login_user.os_type = SDKManager.isAndroid ? noblesse.Define.OSType.OS_AOS : noblesse.Define.OSType.OS_IOS;

        NetworkManager.Instance.Send(req,
        new Action<Ack>(OnReciveStartLogin));
    }

    //GET_DAILY
    public void OnReciveStartLogin(Ack res)
    {
        // Ignores a reply that arrives after the scene changed or after this manager was
        // destroyed.
        if (!WorldData.Instance.curScene.Equals("Lobby") || null == Instance)
        {
            return;
        }

        WorldData.Instance.m_playerData.IsWebEvent = res.login_user.webview_flag;
        WorldData.Instance.m_playerData.NickName = res.login_user.nickname;

        // Daily resets: quest data is cleared, the normal hero gacha free count goes back to zero,
        // and the daily quest list is requested again.
        WorldData.Instance.m_playerData.m_questData.ResetQuestData();
        WorldData.Instance.m_playerData.GetFreeGachaInfo(SHOP_TYPE.GACHA_NORMAL_HERO).current_cnt = 0;

        WindowQuest.instance.GetQuestList(Quest_Type.Quest_Daily);

        // The special event list is refreshed only when that window has already been instantiated.
        if (m_uiDic.ContainsKey(NobDefine.UI_Type.SpecialEvent) && m_uiDic[NobDefine.UI_Type.SpecialEvent] != null && m_uiDic[NobDefine.UI_Type.SpecialEvent].m_windowBase != null)
        {
            ((WindowSpecialEvent)m_uiDic[NobDefine.UI_Type.SpecialEvent].m_windowBase).RequestEventList();
        }

        // Storing the new login time makes UpdateTimer's day comparison match again, which stops
        // further re-logins.
        WorldData.Instance.m_playerData.LoginTime = System.DateTime.Now;

        GetFriendList();

        // Each dungeon ticket type is raised to its maximum when below it. A count already at or
        // above the maximum is left as it is, so the value is never lowered.
        if (WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Wave).curCount < NobDefine.Constant.MAX_WAVE_DUNGEON_TICKET)
        {
            WorldData.Instance.m_playerData.m_ActionPointData.SetActionPointData(ITEM_TYPE.Stamina_Wave, NobDefine.Constant.MAX_WAVE_DUNGEON_TICKET, 0);
        }
        if (WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Daily).curCount < NobDefine.Constant.MAX_DAILY_DUNGEON_TICKET)
        {
            WorldData.Instance.m_playerData.m_ActionPointData.SetActionPointData(ITEM_TYPE.Stamina_Daily, NobDefine.Constant.MAX_DAILY_DUNGEON_TICKET, 0);
        }

        if (WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Raid).curCount < NobDefine.Constant.MAX_RAID_DUNGEON_TICKET)
        {
            WorldData.Instance.m_playerData.m_ActionPointData.SetActionPointData(ITEM_TYPE.Stamina_Raid, NobDefine.Constant.MAX_RAID_DUNGEON_TICKET, 0);
        }

        if (WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Chaos).curCount < NobDefine.Constant.MAX_CHAOS_DUNGEON_TICKET)
        {
            WorldData.Instance.m_playerData.m_ActionPointData.SetActionPointData(ITEM_TYPE.Stamina_Chaos, NobDefine.Constant.MAX_CHAOS_DUNGEON_TICKET, 0);
        }

        if (WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Garmun).curCount < NobDefine.Constant.MAX_GARMUN_BATTLE_TICKET)
        {
            WorldData.Instance.m_playerData.m_ActionPointData.SetActionPointData(ITEM_TYPE.Stamina_Garmun, NobDefine.Constant.MAX_GARMUN_BATTLE_TICKET, 0);
        }

        if (WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_PowerWarfare).curCount < NobDefine.Constant.MAX_POWER_WARFARE_TICKET)
        {
            WorldData.Instance.m_playerData.m_ActionPointData.SetActionPointData(ITEM_TYPE.Stamina_PowerWarfare, NobDefine.Constant.MAX_POWER_WARFARE_TICKET, 0);
        }

        if (WorldData.Instance.m_playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_WorldBoss).curCount < NobDefine.Constant.MAX_WORLDBOSS_TICKET)
        {
            WorldData.Instance.m_playerData.m_ActionPointData.SetActionPointData(ITEM_TYPE.Stamina_WorldBoss, NobDefine.Constant.MAX_WORLDBOSS_TICKET, 0);
        }
        
        // Only the EVENT_1 and DEFAULT attendance flags are cleared; EVENT_2 keeps its stored
        // value.
        if (WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1) != null)
        {
            WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1).attend_reward = false;
        }
        if (WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT) != null)
        {
            WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT).attend_reward = false;
        }

        NobTableData.AccessEventTableData rewardItem = WorldData.Instance.m_tableLoader.GetAccessEventTableData(1);
        // The playing-time reward progress restarts from zero for the new day, and its UI is
        // redrawn at once.
        WorldData.Instance.m_playerData.PlayingInfo.StackTime = 0;
        WorldData.Instance.m_playerData.PlayingInfo.LastRewardIdx = 0;
        windowNoblessEvent.Instance.m_EventPlayingGame.UpdateUI();

        // Purchased packages are fetched again, and the daily package button under UnderArea is
        // refreshed when present.
        GetPakageInfo();
        var package = InGameCamera.Find("UnderArea").GetComponentInChildren<SpecialPackageLobbyButtonDaily>();
        if (null != package)
        {
            package.Refresh();
        }

        if (TutorialManager.Instance.IsAllComplete())
        {
            // The default attendance flag was cleared above, so its popup is queued
            // unconditionally here. EVENT_1's flag was also cleared, so only its
            // IsOpenSpecialAttend check still decides. The queue is started only after the
            // tutorial is complete.
            m_popAction.Enqueue(m_popupAttendReward.Show);
            
            if (!(WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1).attend_reward) && m_windowSpecialAttend_1.IsOpenSpecialAttend(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1))
            {
                m_popAction.Enqueue(m_windowSpecialAttend_1.Show);
            }
            if (!(WorldData.Instance.m_playerData.GetAttendInfo(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2).attend_reward) && m_windowSpecialAttend_2.IsOpenSpecialAttend(noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2))
            {
                m_popAction.Enqueue(m_windowSpecialAttend_2.Show);
            }

            m_popAction.Enqueue(WindowSpecialPackage.instance.ShowByLobby);   

            CheckNext();
        }
    }

    private void GetPakageInfo()
    {
        Req req = new Req();
        req.protocol = Protocol.name.GET_PACKAGE_INFO;

        NetworkManager.Instance.Send(req,
            new Action<Ack>(OnRecivePackageInfo));
    }

    private void OnRecivePackageInfo(Ack res)
    {
        // One entry per purchased package. Entries with a buff id add that buff for remain_day,
        // and entries with ruby_bonus equal to 1 also add the daily ruby buff. SetPackageInfo runs
        // for every entry, including one whose conversion returned null.
        int cnt = res.get_package_info.package_list.Count;

        Debuger.Log("buyed package cnt : " + cnt);

        for (int i = 0; i < cnt; ++i)
        {
            WindowSpecialPackage.PackageInfo info = WindowSpecialPackage.PackageInfo.Convert(res.get_package_info.package_list[i]);
            if (info != null && info.buff_id != 0)
            {
                WorldData.Instance.m_playerData.AddAccountBuff(info.buff_id, info.remain_day, 100f, info.reward_list);
            }

            if (info != null && info.ruby_bonus == 1)
            {
                WorldData.Instance.m_playerData.AddAccountBuff(Constant.DailyRubyBuffIdx, 86400f, 30f, info.reward_list);
            }
            
            WorldData.Instance.m_playerData.SetPackageInfo(info);
        }
    }

    public void GetFriendList()
    {
        Req req = new Req();
        req.protocol = Protocol.name.GET_FRIEND_LIST;
        req.get_friend_list = new Packet.GetFriendList.Req();
        // GET_FRIEND_TYPE_NONE is the type used to fetch the player's own friend list.
        req.get_friend_list.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_NONE;

        NetworkManager.Instance.Send(req,
            new Action<Ack>(OnRecivedMyFriendData));
    }

    private void OnRecivedMyFriendData(Ack res)
    {
        // The stored list is rebuilt from scratch, so friends missing from the reply disappear.
        // friend_update is then cleared to mark the stored list as current.
        WorldData.Instance.m_playerData.m_FriendData.Clear();

        foreach (noblesse.Common.FriendInfo info in res.get_friend_list.friend_list)
        {
            WorldData.Instance.m_playerData.m_FriendData.Add(FriendInfo.Convert(info));
        }

        WorldData.Instance.m_playerData.CheckUpdate.friend_update = false;
    }

    public void CheckPvpRematching()
    {
        // One-shot check: the rematch flag is cleared before the offer is made, so the choice is
        // offered once.
        if (WorldData.Instance.m_playerData.m_pvpInfo.isContainRematching.Equals(true))
        {
            WorldData.Instance.m_playerData.m_pvpInfo.isContainRematching = false;

            int streak = WorldData.Instance.m_playerData.m_pvpInfo.streakWinCnt;

            // Keeping the streak is offered only above 3 wins. The cost is three rubies per win,
            // capped at 40 wins. Example: a streak of 10 costs 30, and a streak of 55 costs 40 * 3
            // = 120. A streak of 3 or less is ended at once without a prompt.
            if (streak > 3)
            {
                int newStreak = Mathf.Min(streak, 40);
                int addRuby = newStreak * 3;

                // Escape is blocked while the choice box is open; both handlers set it back to
                // true.
                b_ableEscape = false;
                CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, string.Format(LanguageManager.GetText("UiText_735"), addRuby), 26,
                    gameObject, "OnKeepStreakWin",
                    gameObject, "CancelStreakWin");
            }
            else
            {
                CancelStreakWin();
            }
        }
    }

    /// <summary>
    /// 방생 -> 네
    /// </summary>
    void OnKeepStreakWin()
    {
        // Recomputes the same cost as the offer and compares it with the player's rubies, cast to
        // ulong to match GetCurrency. With enough rubies it sends END_PVP as a loss with keep_win
        // set; otherwise it shows a box whose buttons name CloseWindow.
        b_ableEscape = true;
        CommonMsgBox.close();

        int streak = WorldData.Instance.m_playerData.m_pvpInfo.streakWinCnt;
        int newStreak = Mathf.Min(streak, 40);
        int addRuby = newStreak * 3;

        if ((ulong)addRuby <= WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Ruby))
        {
            Req req = new Req();
            req.protocol = Protocol.name.END_PVP;
            req.end_pvp = new Packet.EndPVP.Req();
            req.end_pvp.win_flag = false;
            req.end_pvp.keep_win = true;

            // Success and failure both go to OnRecieveKeepStreakWin, which handles each result
            // code.
            NetworkManager.Instance.Send(req,
                new Action<Ack>(OnRecieveKeepStreakWin),
                ex => OnRecieveKeepStreakWin(ex), true);
        }
        else
        {
            CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_983"), 26,
                null, "CloseWindow",
                null, "CloseWindow");
        }
    }

    /// <summary>
    /// 방생 -> 아니오
    /// </summary>
    void CancelStreakWin()
    {
        // Also reached directly from CheckPvpRematching when the streak is 3 or less. In that case
        // no box is open, and close is still called before the loss is reported.
        b_ableEscape = true;
        CommonMsgBox.close();

        Req req = new Req();
        req.protocol = Protocol.name.END_PVP;
        req.end_pvp = new Packet.EndPVP.Req();
        req.end_pvp.win_flag = false;
        req.end_pvp.keep_win = false;

        NetworkManager.Instance.Send(req,
            new Action<Ack>(OnRecieveCancelStreakWin),
            ex => OnRecieveCancelStreakWin(ex), true);
    }

    private void OnRecieveKeepStreakWin(Ack res)
    {
        // Applies the loss locally. It sets rank, adds rating and honour points, subtracts the
        // same cost the offer showed, adds one to the lose quest and lose count, and leaves
        // streakWinCnt untouched so the streak carries on.
        if (res.result == Result.tag.SUCCESS)
        {
            PlayerData pd = WorldData.Instance.m_playerData;

            int streak = pd.m_pvpInfo.streakWinCnt;
            int newStreak = Mathf.Min(streak, 40);
            int addRuby = newStreak * 3;
            CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_736"), addRuby));

            pd.m_pvpInfo.allRank = res.end_pvp.total_rank;
            pd.m_pvpInfo.score += (uint)res.end_pvp.result_rp;

            WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(ITEM_TYPE.Point_PVP, res.end_pvp.honor_point);
            WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(ITEM_TYPE.Ruby, addRuby);
            WorldData.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_PVP_LOSE, 1);

            pd.m_pvpInfo.loseCnt += 1;

            // A non-zero adventure index is stored in adventure_map_id, which CheckPopup reads on
            // a later lobby entry to queue the secret notice.
            if (res.end_pvp.adventure_index != 0)
            {
                CommonMsgBox.ShowToastMessageByStringKey("UiText_5729");
                WorldData.Instance.m_playerData.adventure_map_id = res.end_pvp.adventure_index;
            }
        }
        else if (res.result == Result.tag.PVP_NOT_STREAK_BONUS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_737"));
        }
        else
        {
            NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    private void OnRecieveCancelStreakWin(Ack res)
    {
        // Same bookkeeping as the keep path but with no ruby change, and streakWinCnt is reset to
        // zero.
        if (res.result == Result.tag.SUCCESS)
        {
            PlayerData pd = WorldData.Instance.m_playerData;

            CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("UiText_982"), 26,
                null, "CloseWindow",
                null, "CloseWindow");

            pd.m_pvpInfo.allRank = res.end_pvp.total_rank;
            pd.m_pvpInfo.score += (uint)res.end_pvp.result_rp;
            WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(ITEM_TYPE.Point_PVP, res.end_pvp.honor_point);
            WorldData.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_PVP_LOSE, 1);
            pd.m_pvpInfo.streakWinCnt = 0;
            pd.m_pvpInfo.loseCnt += 1;
            if (res.end_pvp.adventure_index != 0)
            {
                CommonMsgBox.ShowToastMessageByStringKey("UiText_5729");
                WorldData.Instance.m_playerData.adventure_map_id = res.end_pvp.adventure_index;
            }
        }
        else if (res.result == Result.tag.PVP_NOT_STREAK_BONUS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_737"));
        }
        else
        {
            NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    private void Open(GameObject obj)
    {
        // Reads the target type from the object's SetUIType component.
        var uiType = obj.GetComponent<SetUIType>();
        Open(uiType.type);
    }


    public void Open(NobDefine.UI_Type type)
    {
        // While FierceBattle matching is showing, the Quest, Present, Chatting and Setting windows
        // are refused with a toast.
        if (IsActiveFierceBattleMatching() == true)
        {
            if (type == NobDefine.UI_Type.Quest || type == NobDefine.UI_Type.Present || type == NobDefine.UI_Type.Chatting || type == NobDefine.UI_Type.Setting)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5735"));
                return;
            }
        }

        if (this.b_ableEscape == false)
            return;

        if (type.Equals(NobDefine.UI_Type.FierceBattle))
        {
            SoundManager.Instance.PlayBGM("BGM_FierceBattle");
        }

        // Both side buttons are told to close before any window opens.
        m_leftButton.OnClose();
        m_rightButton.OnClose();


        // Stage and mode selection screens use the left-right screen animation (type 1), the
        // character, guild, shop and deck screens use the dark fade (type 2), and all others open
        // directly. For the first two groups the window is not opened here; that is left to
        // LobbyDark.
        if (type.Equals(NobDefine.UI_Type.StoryStageInfo)
            || type.Equals(NobDefine.UI_Type.SelectExtraMode)
            || type.Equals(NobDefine.UI_Type.SelectAct)
            || type.Equals(NobDefine.UI_Type.StageInfo)
            || type.Equals(NobDefine.UI_Type.TowerDungeonInfo)
            || type.Equals(NobDefine.UI_Type.PVP)
            || type.Equals(NobDefine.UI_Type.FierceBattle)
            || type.Equals(NobDefine.UI_Type.AdventureMap)
            || type.Equals(NobDefine.UI_Type.PowerWarfareInfo)
            || type.Equals(NobDefine.UI_Type.PowerWarfarePlay)
            || type.Equals(NobDefine.UI_Type.WorldBoss)
            || type.Equals(NobDefine.UI_Type.WorldBossReady))
        {
            OpenWithDark(type, 1);
        }
        else if (type.Equals(NobDefine.UI_Type.Character)
            || type.Equals(NobDefine.UI_Type.Codex)
            || type.Equals(NobDefine.UI_Type.Garmun)
            || type.Equals(NobDefine.UI_Type.Friend)
            || type.Equals(NobDefine.UI_Type.Shop)
            || type.Equals(NobDefine.UI_Type.DeckAndFriend) 
            || type.Equals(NobDefine.UI_Type.PowerWarfareDeck)
            || type.Equals(NobDefine.UI_Type.WorldBossDeck))
        {
            OpenWithDark(type,2);
        }
        else
        {
            OpenWithoutDark(type);
        }
    }

    private void OpenWithDark(NobDefine.UI_Type type, int darkType)
    {
        // Any value other than 1 or 2 does nothing.
        if (darkType.Equals(1))
        {
            m_lobbyDark.ScreenLeftRightAniPlay(type);
        }
        else if (darkType.Equals(2))
        {
            m_lobbyDark.DarkAniPlay(type);
    }
    }


    public void OpenWithoutDark(NobDefine.UI_Type type)
    {
        newUIStruct window = null;

        // Unregistered types are logged and ignored, without touching the stack.
        if (!m_uiDic.ContainsKey(type))
        {
            Debug.LogError(type + " window not found");
            return;
        }

        window = m_uiDic[type];
        // A window from MakeList's lazy group is built the first time it is opened here.
        if (window.m_windowBase == null)
        {
            WorldData.addTimeLog(null);

            window.m_windowBase = CreateWindowBase(window.m_path);
        }

        if (window != null)
        {
            // Removing the entry first means reopening a window moves it to the top instead of
            // listing it twice. When it was already on top, GetLast below then refers to the
            // window beneath it.
            if (openUIList.Contains(window))
            {
                openUIList.Remove(window);
            }

            // These window types get the shared dark panel placed one depth beneath them.
            if (window.type == NobDefine.UI_Type.PlayerSkill |
                window.type == NobDefine.UI_Type.Quest ||
                window.type == NobDefine.UI_Type.Chatting ||
                window.type == NobDefine.UI_Type.Quest ||
                window.type == NobDefine.UI_Type.Setting ||
                window.type == NobDefine.UI_Type.Present)
            {
                setDarkData(window.m_windowBase);
            }

            // With m_isCloseBefore set, the current top window is closed. It stays in the stack
            // for CloseWindow to reshow, except for Quest, Chatting, Present and Setting, which
            // are removed so that going back skips them.
            if (window.m_isCloseBefore && openUIList.Count != 0)
            {
                GetLast().m_windowBase.Close();

                if (GetLast().type == NobDefine.UI_Type.Quest ||
                    GetLast().type == NobDefine.UI_Type.Chatting ||
                    GetLast().type == NobDefine.UI_Type.Present ||
                    GetLast().type == NobDefine.UI_Type.Setting)
                {
                    openUIList.Remove(GetLast());
                }
            }

            // The window is pushed, titled and shown, and the background is shown or hidden from
            // its m_showModel.
            openUIList.Add(window);
            topMenu.SetTitleLabel(window.type, window.m_title);
            window.m_windowBase.Show();
            lobbyBackgroundManager.SetActive(window.m_showModel);
            // Windows on a non-default layer cover the lobby completely, so the background and
            // side buttons are hidden whatever m_showModel says.
            if (window.m_windowBase.gameObject.layer != (int)GameLayerType.DEFAULT)
            {
                lobbyBackgroundManager.SetActive(false);
                NGUITools.SetActive(m_leftButton.gameObject, false);
                NGUITools.SetActive(m_rightButton.transform.parent.gameObject, false);
            }

            // The friend visit view shows the background and hides the side buttons, under menu
            // and any dark layer.
            if (window.type == UI_Type.FriendVisit)
            {
                lobbyBackgroundManager.SetActive(true);
                NGUITools.SetActive(m_leftButton.gameObject, false);
                NGUITools.SetActive(m_rightButton.transform.parent.gameObject, false);
                NGUITools.SetActive(underMenu.gameObject, false);
                m_lobbyDark.Close();
                ClearDarkData();
            }
        }
    }

    bool isEscapeCheck()
    {
        // Checked in a fixed order of priority. Each check closes the topmost overlay it finds and
        // returns false so that CloseWindow stops there. Only a true result lets CloseWindow pop
        // the window stack.
        if (null != m_windowFirstRubyCharge && m_windowFirstRubyCharge.gameObject.activeSelf)
        {
            m_windowFirstRubyCharge.OnClose();
            return false;
        }

        if (null != CommonNoticeWindow.instance && CommonNoticeWindow.instance.gameObject.activeSelf)
        {
            CommonNoticeWindow.instance.OnClickBtn();
            return false;
        }

        if (Singleton<MovieManager>.Instance.m_movieUI != null && Singleton<MovieManager>.Instance.m_movieUI.gameObject.activeSelf)
        {
            Singleton<MovieManager>.Instance.m_movieUI.OnEndMovie();
            return false;
        }

        if (EventLobbySetting.instance.m_tabInfo.m_introPopup.gameObject.activeSelf)
        {
            EventLobbySetting.instance.m_tabInfo.CloseIntroPopup();
            return false;
        }

        if (CommonMsgBox.instance.GetIsShow())
        {
            CommonMsgBox.close();
            return false;
        }

        if (m_lobbyPopupBox.gameObject.activeSelf)
        {
            m_lobbyPopupBox.Close();
            return false;
        }

        WindowPlayerSkill playerSkillWindow = (WindowPlayerSkill)GetWindow(NobDefine.UI_Type.PlayerSkill);
        // Leaving the player skill window with unsaved changes asks for confirmation instead of
        // closing.
        if (null != playerSkillWindow && playerSkillWindow.gameObject.activeSelf && playerSkillWindow.isPlayerSkillAble() && playerSkillWindow.isEscapeCheck)
        {           
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5496"), 26,
                    playerSkillWindow.gameObject, "CloseMsgBox",
                    null, "CloseWindow");

            return false;
        }

        if (WindowSpecialPackage.instance.gameObject.activeSelf)
        {
            // closebyBackButton returns true when it closed nothing, so checking continues; false
            // stops here.
            bool isRemain = WindowSpecialPackage.instance.closebyBackButton();
            if (false == isRemain)
            {
                return false;
            }
        }

        if (PopupGacha.instance.gameObject.activeSelf)
        {
            PopupGacha.instance.OnClickBtnOk();
            return false;
        }


        //가르문 관련
        EventLobbyGarmun garmun = (EventLobbyGarmun)GetWindow(NobDefine.UI_Type.Garmun);

        // Guild sub-panels are checked from the innermost outward, so one back press closes only
        // the innermost open panel.
        if (null != garmun)
        {
            if (null != garmun.m_unLikeInfoUI && garmun.m_unLikeInfoUI.gameObject.activeSelf)
            {
                garmun.OnUnLikeGarmunClose();
                return false;
            }
            if (null != garmun.m_infoUI)
            {
                if (garmun.m_infoUI.IsGarmunLog() || garmun.m_infoUI.IsGarmunAttendUI())
                {
                    garmun.m_infoUI.CloseEnableObject();
                    return false;
                }
            }
            if (null != garmun.m_ManagerUI)
            {
                if (garmun.m_ManagerUI.isGarmunMarkActive() || garmun.m_ManagerUI.isOverLapActive())
                {
                    garmun.m_ManagerUI.CloseActive();
                    return false;
                }
            }

            if (null != garmun.m_registerTab && garmun.m_registerTab.isSearchGarmunActive())
            {
                garmun.m_registerTab.CloseActive();
                return false;
            }

            if (null != garmun.m_createGarmunTab && garmun.m_createGarmunTab.isOverLapActive())
            {
                garmun.m_createGarmunTab.CloseActive();
                return false;
            }

            // The raid detail panel is closed here only while not visiting a friend.
            if (null != garmun.m_raidUI && null != garmun.m_raidUI.RaidDetailInfoData && garmun.m_raidUI.RaidDetailInfoData.gameObject.activeSelf && IsVisit == false)
            {
                garmun.m_raidUI.RaidDetailInfoData.Close();
                return false;
            }
            if (null != garmun.m_raidUI)
            {
                if (garmun.m_raidUI.RaidTestPlay.activeSelf)
                {
                    garmun.m_raidUI.RaidTestPlayPopupClose();
                    return false;
                }
            }
            if (null != garmun.m_garmunBattleUI)
            {
                if (null != garmun.m_garmunBattleUI.m_battleInfo.m_trRewardUI) //보상확인
                {
                    if(garmun.m_garmunBattleUI.m_battleInfo.m_seasonResult.gameObject.activeSelf)
                    {
                        garmun.m_garmunBattleUI.m_battleInfo.OnSeasonResultClose();
                        return false;
                    }
                    else if(garmun.m_garmunBattleUI.m_battleInfo.m_battleResult.gameObject.activeSelf)
                    {
                        garmun.m_garmunBattleUI.m_battleInfo.OnResultClose();
                        return false;
                    }
                    else if (garmun.m_garmunBattleUI.m_battleInfo.m_trRewardUI.gameObject.activeSelf)
                    {
                        garmun.m_garmunBattleUI.m_battleInfo.OnCloseReward();
                        return false;
                    }
                }
            }
        }
        
        if (WorldData.Instance.m_playerData.IsPartyRegister())
        {
            EventLobbyCharacter.Instance.PartyManagerDarkClose();
            return false;
        }

        if (EventLobbyCharacter.Instance.m_BloodStoneCraft.gameObject.activeSelf)
        {
            EventLobbyCharacter.Instance.m_BloodStoneCraft.Close();
            return false;
        }

        CharInven_Type invenType = EventLobbyCharacter.Instance.GetInvenType();
        // The character window's current inventory view decides the next step. Blood stone
        // sub-views step back inside the window, while Character_Select, Combination and SubWeapon
        // return true at once, skipping every check after this switch.
        switch (invenType)
        {
            case CharInven_Type.BloodStone_Enchant:
                EventLobbyCharacter.Instance.m_trStoneEnchant.closeWindow();
                return false;
            case CharInven_Type.BloodStone_Evolution: case CharInven_Type.BloodStone_Sell:
                EventLobbyCharacter.Instance.OnClickActionButton(CharInven_Type.BloodStone_Info);
                return false;
            case CharInven_Type.Character_Select: case CharInven_Type.Character_Combination: case CharInven_Type.SubWeapon:
                return true;
            case CharInven_Type.Character_Info:
            default:
                // A character sub-view other than Info, not opened from the main lobby, first
                // steps back to Character_Info. This is skipped when the window beneath it is
                // DeckAndFriend or SecretReady. Example: a stack of SelectAct, DeckAndFriend,
                // Character checks DeckAndFriend and falls through to the checks below. With a
                // single window open, it always steps back to Info.
                if (invenType != CharInven_Type.Character_Info && !EventLobbyCharacter.Instance.isMainLobbyOpen)
                {
                    if (openUIList.Count > 1)
                    {
                        // 덱 또는 신화의 서 준비 창이면 아래 영역 실행하지 않는다.
                        if (openUIList[openUIList.Count - 2].type != UI_Type.DeckAndFriend && openUIList[openUIList.Count - 2].type != UI_Type.SecretReady)
                        {
                            //불가능한 경우 영웅 상세 정보로 이동
                            EventLobbyCharacter.Instance.OnClickActionButton(CharInven_Type.Character_Info);
                            return false;
                        }
                    }
                    else
                    {
                        EventLobbyCharacter.Instance.OnClickActionButton(CharInven_Type.Character_Info);
                        return false;
                    }
                }

                if (PopupGacha.instance.gameObject.activeSelf)
                {
                    return false;
                }

                if (m_popupCupon.gameObject.activeSelf)
                {
                    m_popupCupon.Close();
                    return false;
                }
                

                if (m_popupAttendReward.gameObject.activeSelf)
                {
                    m_popupAttendReward.Close();
                    return false;
                }

                if (m_windowSpecialAttend_1.gameObject.activeSelf)
                {
                    m_windowSpecialAttend_1.Close();
                    return false;
                }

                
                if (m_windowSpecialAttend_2.gameObject.activeSelf)
                {
                    m_windowSpecialAttend_2.Close();
                    return false;
                }


                //샵 쿠폰 리스트 창이면 닫기 처리
                if (EventLobbyShop.Instance.MileageGoodsListUI.gameObject.activeSelf == true)
                {
                    EventLobbyShop.Instance.OnClickMileageClose();
                    return false;
                }

                // idx 104 실제 상품 정보 창이 열려있으면 끄기
                if (EventLobbyShop.Instance.RealMoneyPackageUI.gameObject.activeSelf == true)
                {
                    EventLobbyShop.Instance.RealMoneyPackageUI.OnClose();
                    return false;
                }


                #region 
                // 덱 선택창 중 조건 창(모드별 조건창)이 활성화되어있을 경우
                if (WindowDeckAndFrendSelect.instance.m_contiWindow.gameObject.activeSelf == true)
                {
                    WindowDeckAndFrendSelect.instance.CloseContiWindow();
                    return false;

                }
         
                // 가르문 레이드 팀 설정창이 켜저있으면 닫는다.
                if(GarmunRaidReady.instance.m_raidTeamSetting.m_raidRegisterPanel.gameObject.activeSelf == true)
                {
                    GarmunRaidReady.instance.m_raidTeamSetting.CloseDark();
                    return false;
                }
                #endregion

                if (windowGarmunBattleMap.instance != null)
                {
                    if (windowGarmunBattleMap.instance.m_objOurDefenceDeck.gameObject.activeSelf)
                    {
                        windowGarmunBattleMap.instance.m_objOurDefenceDeck.OnClose();
                        return false;
                    }
                    if (windowGarmunBattleMap.instance.ObjBattleRecord.activeSelf)
                    {
                        windowGarmunBattleMap.instance.CloseBattleRecord();
                        return false;
                    }
                    if (windowGarmunBattleMap.instance.m_garmunBattlePosition.gameObject.activeSelf && !EventLobbyGarmun.instance.m_garmunBattleUI.m_battleInfo.isBattleMap)
                    {
                        windowGarmunBattleMap.instance.m_garmunBattlePosition.OnClose();
                        return false;
                    }

                    // Leaving the battle map with an unsaved position asks for confirmation;
                    // confirming calls BattlePositionClose on the map.
                    if (windowGarmunBattleMap.instance.gameObject.activeSelf && !windowGarmunBattleMap.instance.isGarmunBattlePositionSave)
                    {
                        CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("GuildMsg.015"), 26,
                            windowGarmunBattleMap.instance.gameObject, "BattlePositionClose",
                            null, "CloseWindow");

                        return false;
                    }
                }

                if (m_uiDic.ContainsKey(NobDefine.UI_Type.FierceBattle))
                {
                    WindowFierceBattle fierceBattle = (WindowFierceBattle)GetWindow(NobDefine.UI_Type.FierceBattle);
                    if (null != fierceBattle)
                    {
                        // The FierceBattle window can veto the back press by returning false.
                        if (fierceBattle.CheckEscape() == false)
                        {
                            return false;
                        }
                    }
                }

                break;
        }


        

        return true;
    }

    /// <summary>
    /// The back action. Checks run in this order: the FierceBattle season rank popup, the matching
    /// confirmation, an incomplete defence deck, the b_ableEscape gate, isEscapeCheck's overlays,
    /// and dialogue advance. Only then is the top window popped and the new top reshown. When the
    /// stack is empty, the bare lobby is restored or the quit dialog toggled.
    /// </summary>
    public void CloseWindow()
    {
        if (m_uiDic.ContainsKey(NobDefine.UI_Type.FierceBattle))
        {
            WindowFierceBattle fierceBattle = (WindowFierceBattle)GetWindow(NobDefine.UI_Type.FierceBattle);
            if (null != fierceBattle && null != fierceBattle.m_seasonRankPopup && fierceBattle.m_seasonRankPopup.gameObject.activeSelf)
            {
                fierceBattle.m_seasonRankPopup.OnClose();
                return;
            }
        }

        // 결투 매칭 중에는 백 키 불가
        if (IsActiveFierceBattleMatching() == true)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5747"), 26,
                GetWindow(NobDefine.UI_Type.FierceBattleMatching).gameObject, "OnClickBackButton",
                null, "CloseWindow");

            return;
        }

        // Leaving the defence-deck party screen before the deck is full asks for confirmation
        // first.
        if(IsActiveFierceBattleDefenceDeck() == true &&
            WorldData.Instance.m_playerData.m_fierceBattleData.IsFullDefenceDeck() == false)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5767"), 26,
                GetWindow(NobDefine.UI_Type.FierceBattleParty).gameObject, "OnClickBackPopupButton",
                null, "CloseWindow");

            return;
        }

        if (this.b_ableEscape == false)
            return;

        if (isEscapeCheck() == false)
        {
            return;
        }

        // A running dialogue consumes the back press by advancing instead.
        if (DialogueManager.Instance.OnNext())
        {
            return;
        }

        newUIStruct newUI = GetLast();

        ContinueManager.Instance.IsContinue = false;

        if (newUI != null)
        {
            // Leaving FierceBattle restores the lobby music.
            if (newUI.type == NobDefine.UI_Type.FierceBattle)
            {
                SoundManager.Instance.PlayBGM("BGM_Lobby");
            }
            // Closing the visit view ends the visit. Closing any other window during a visit
            // reserves FriendVisit, so it is reopened right after this pop.
            if (newUI.type == UI_Type.FriendVisit)
            {
                IsVisit = false;
                lobbyBackgroundManager.SetActive(false);
            }
            else if (IsVisit == true)
            {
                SetReservationUI(UI_Type.FriendVisit);
            }

            if (newUI.type == NobDefine.UI_Type.SubWeaponEquip)
            {
                WindowSubWeaponEquip subWeapon = (WindowSubWeaponEquip)newUI.m_windowBase;
                // In any popup mode other than info, back only closes the sub-weapon popup and
                // keeps the window open.
                if (subWeapon.PopupType != WindowSubWeaponEquip.POPUP_TYPE.info)
                {
                    subWeapon.OnClickClosePopup(null);
                    return;
                }
            }

            ClearDarkData();
            newUI.m_windowBase.Close();
            RemoveLast();

            //창을 닫을때 해야할 일이 필요할때 Setting Type의 값을 받아서 실행해준다.
            if (!m_reservUIType.Equals(UI_Type.None))
            {
                // A reserved window is opened after the pop, so it lands on the stack top, and the
                // GetLast below makes it the window that gets reshown.
                Open(m_reservUIType);
                m_reservUIType = UI_Type.None;
            }

            newUI = GetLast();
        }

        if (newUI != null)
        {
            // The new top regains the dark panel when it is one of these window types. Model
            // visibility then comes from its m_showModel through characterObjectManager.
            if (newUI.type == UI_Type.PlayerSkill |
            newUI.type == UI_Type.Quest ||
            newUI.type == UI_Type.Chatting ||
            newUI.type == UI_Type.Quest ||
            newUI.type == UI_Type.Setting ||
            newUI.type == UI_Type.Present)
            {
                setDarkData(newUI.m_windowBase);
            }

            newUI.m_windowBase.Show();

            if (newUI.type == UI_Type.FriendVisit)
            {
                m_lobbyDark.Close();
                ClearDarkData();
            }
            characterObjectManager.SetActive(newUI.m_showModel);
            topMenu.SetTitleLabel(newUI.type, newUI.m_title);
        }
        else
        {
            // Empty stack: a pending deck leader change is sent before anything else.
            if (EventLobbyCharacter.Instance != null && (WorldData.Instance.m_playerData.GetSendDeckPos() != NobDefine.DECK_POS.NONE))
            {
                EventLobbyCharacter.Instance.SendDeckLeader();
            }

            // An active background with no windows means the bare lobby is already showing. Back
            // then opens the quit dialog, or cancels it when it is already open, and nothing else
            // runs.
            if (lobbyBackgroundManager.gameObject.activeSelf)
            {
                if (null == WindowApplicationQuit.Instance.m_ApplicationQuit || !WindowApplicationQuit.Instance.m_ApplicationQuit.activeSelf)
                {
                    WindowApplicationQuit.Instance.OpenWindow();
                    ClearDarkData();
                    return;
                }
                else
                {
                    WindowApplicationQuit.Instance.ApplicationCancel();
                    return;
                }
            }
            
            // Otherwise the lobby home state is rebuilt: characters reloaded, menus and side
            // buttons shown, models hidden, dark cleared, the title blanked, the action-point menu
            // set back to story stamina, the top bar switched to gold mode, and badges and buffs
            // refreshed.
            lobbyBackgroundManager.LoadCharacterList();
            m_lobbyPopupBox.m_naviShopType = NobDefine.SHOP_TYPE.NONE;
            WorldData.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;
            if (null != EventLobbyGarmun.instance)
            {
                EventLobbyGarmun.instance.ToggleReset();
            }
            lobbyBackgroundManager.SetActive(true);
            NGUITools.SetActive(underMenu.gameObject, true);
            NGUITools.SetActive(m_leftButton.gameObject, true);
            NGUITools.SetActive(m_rightButton.transform.parent.gameObject, true);
            characterObjectManager.SetActive(false);
            ClearDarkData();
            m_lobbyDark.Close();
            topMenu.SetTitleLabel(NobDefine.UI_Type.None, string.Empty);
            topMenu.m_apMenu.m_CurType = NobDefine.ITEM_TYPE.Stamina_Story;
            topMenu.m_apMenu.OnChange(topMenu.m_apMenu.m_CurType);
            topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);


            GetCheckInven();

            m_isRefreshFriend = false;

            topMenu.UpdateAccountBuffList();
        }
    }

    private void setDarkData(WindowBase in_Base)
    {
        // A window without a UIPanel gets no dark layer, and any showing dark panel is hidden.
        if (in_Base.GetComponent<UIPanel>() == null)
        {
            ClearDarkData();
            return;
        }

        // The dark panel goes one depth below the window, so it dims everything behind the window
        // but not the window itself. Example: a panel at depth 20 puts the dark panel at 19.
        setDarkData(in_Base.gameObject, (in_Base.GetComponent<UIPanel>().depth - 1));
    }

    /// <summary>
    /// Top of the window stack, or null when no window is open.
    /// </summary>
    public newUIStruct GetLast()
    {
        if (openUIList.Count == 0)
        {
            return null;
        }

        return openUIList[openUIList.Count - 1];
    }

    /// <summary>
    /// Does nothing on an empty stack.
    /// </summary>
    void RemoveLast()
    {
        if (openUIList.Count == 0)
        {
            return;
        }

        openUIList.RemoveAt(openUIList.Count - 1);
    }

    /// <summary>
    /// Decides whether a screen point hits lobby UI drawn above objectCamera. The HighUI camera is
    /// tested only when its depth is at least objectCamera's, and any HighUI-layer collider hit
    /// returns true. The in-game camera and its UI layer are tested only inside that branch, under
    /// the same depth rule.
    /// </summary>
    public bool IsTouchedGUI(Vector3 inputPos, Camera objectCamera)
    {
        Camera highCamera = LobbyUIManager.Instance.HighUICamera.GetComponent<Camera>();

        if (highCamera.depth >= objectCamera.depth)
        {
            RaycastHit[] hits = Physics.RaycastAll(highCamera.ScreenPointToRay(inputPos));
            for (int i = 0; i < hits.Length; i++)
            {
                if (hits[i].collider.gameObject.layer.Equals(LayerMask.NameToLayer("HighUI")))
                {
                    return true;
                }
            }

            Camera inGameCamera = LobbyUIManager.Instance.InGameCamera.GetComponent<Camera>();
            if (inGameCamera.depth >= objectCamera.depth)
            {
                hits = Physics.RaycastAll(inGameCamera.ScreenPointToRay(inputPos));
                for (int i = 0; i < hits.Length; i++)
                {
                    if (hits[i].collider.gameObject.layer.Equals(LayerMask.NameToLayer("UI")))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    public void setDarkData(GameObject go, int depth)
    {
        if (go == null)
            return;

        if (go.GetComponent<UIPanel>() == null)
        {
            return;
        }

        // The panel takes the window's layer so that the same camera draws both.
        darkPanel.GetComponent<UIPanel>().depth = depth;
        darkPanel.gameObject.layer = go.layer;
        NGUITools.SetActive(darkPanel.gameObject, true);
    }

    public void ClearDarkData()
    {
        if (darkPanel != null)
        {
            // Does nothing when darkPanel is not assigned.
            NGUITools.SetActive(darkPanel.gameObject, false);
        }
    }

    public void ClearUI()
    {
        // Closes every open window from the bottom up and empties the stack. Unlike CloseWindow,
        // it does not restore lobby home state; MoveToUI does that afterwards.
        for (int i = 0; i < openUIList.Count; i++)
        {
            openUIList[i].m_windowBase.Close();
        }

        openUIList.Clear();
        ClearDarkData();
    }

    public void SetReservationUI(NobDefine.UI_Type type)
    {
        // Read and reset by the next CloseWindow that pops a window.
        m_reservUIType = type;
    }

    public void ShowLootBoxArticle()
    {
        Debuger.FixMe("유료상품 뽑기 확률 카페글 Url 넣어줘야한다.");
        // Delegates to Util.CafeLinkHelp with fixed arguments.
        Util.CafeLinkHelp(11, 1);
    }

    public void MoveToUIMessage(Result.tag result)
    {
        // Blocks Escape until the player confirms. Two power-warfare results get localized text,
        // and any other result shows its enum name. Confirming calls MoveToUI.
        b_ableEscape = false;
        string message = "";
        if(result == Result.tag.INVALID_POWER_WARFARE_TIME)
        {
            message = LanguageManager.GetText("AreaWarToast_01");
        }
        else if(result == Result.tag.POWER_WARFARE_TRUCE_TIME)
        {
            message = LanguageManager.GetText("AreaWarToast_02");
        }
        else
        {
            message = result.ToString();
        }

        CommonMsgBox.ShowMsgBox(message, this.gameObject, "MoveToUI");
    }

    void MoveToUI()
    {
        // Drops every open window and rebuilds the lobby home state, matching CloseWindow's
        // empty-stack path without the quit dialog or badge refresh. Escape is allowed again only
        // at the end.
        CommonMsgBox.close();
        ClearUI();
        lobbyBackgroundManager.LoadCharacterList();
        m_lobbyPopupBox.m_naviShopType = NobDefine.SHOP_TYPE.NONE;
        WorldData.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;
        if (null != EventLobbyGarmun.instance)
        {
            EventLobbyGarmun.instance.ToggleReset();
        }
        lobbyBackgroundManager.SetActive(true);
        NGUITools.SetActive(underMenu.gameObject, true);
        NGUITools.SetActive(m_leftButton.gameObject, true);
        NGUITools.SetActive(m_rightButton.transform.parent.gameObject, true);
        characterObjectManager.SetActive(false);
        ClearDarkData();
        m_lobbyDark.Close();
        topMenu.SetTitleLabel(NobDefine.UI_Type.None, string.Empty);
        topMenu.m_apMenu.m_CurType = NobDefine.ITEM_TYPE.Stamina_Story;
        topMenu.m_apMenu.OnChange(topMenu.m_apMenu.m_CurType);
        topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
        b_ableEscape = true;
    }

    public void SetAwakenRankEffect(CharData charData, Transform parent, string layerName = "UI")
    {
        // Shows the awaken star effect for one character. Each kind has a single shared instance,
        // so both are hidden first and the matching one is moved under the new parent.
        if (charData == null)
        {
            return;
        }

        if (Sal_Effect != null)
            Sal_Effect.SetActive(false);

        if (Tu_Effect != null)
            Tu_Effect.SetActive(false);

        // PVP_Awaken characters past NORMAL_TRANSCEND_STEP get one effect and PVE_Awaken
        // characters the other. Any other character ends up with both effects hidden. Each effect
        // is instantiated on first use and then reused.
        if (charData.tableData.wakenType == AWAKE_TYPE.PVP_Awaken
            && charData.transLv > Constant.NORMAL_TRANSCEND_STEP)
        {
            if (Sal_Effect == null)
            {
                Sal_Effect = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Sal")) as GameObject;
            }

            Sal_Effect.transform.parent = parent;
            Sal_Effect.transform.localPosition = Vector3.zero;
            Sal_Effect.transform.localScale = Vector3.one;
            // The effect is moved onto layerName, by default UI, so the camera drawing the parent
            // renders it.
            LayerManager.ChangeLayers(Sal_Effect, layerName);

            Sal_Effect.SetActive(true);
        }
        else if (charData.tableData.wakenType == AWAKE_TYPE.PVE_Awaken
            && charData.transLv > Constant.NORMAL_TRANSCEND_STEP)
        {
            if (Tu_Effect == null)
            {
                Tu_Effect = Instantiate(ResourcesLoader.Load("UI/Effect/StarShine_Tu")) as GameObject;
            }

            Tu_Effect.transform.parent = parent;
            Tu_Effect.transform.localPosition = Vector3.zero;
            Tu_Effect.transform.localScale = Vector3.one;
            LayerManager.ChangeLayers(Tu_Effect, layerName);

            Tu_Effect.SetActive(true);
        }
    }
    /// <summary>
    /// Shared effect instances reused by SetAwakenRankEffect; OnDestroy drops both references.
    /// </summary>
    GameObject Sal_Effect;
    GameObject Tu_Effect;

    /// <summary>
    /// Set to null in Init.
    /// </summary>
    public PresentData m_savePresentData = null;
    /// <summary>
    /// Seconds until guild registration opens again, from GarmunCalculateLeftTime. It changes only
    /// while a retry time is stored.
    /// </summary>
    public int m_garmunRegisterLeftTime = 0;

    public void OpenEventMap()
    {
        // The dungeon mode is set to EVENT_MODE before StageInfo is opened.
        WorldData.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.EVENT_MODE;
        Instance.Open(UI_Type.StageInfo);
    }

    public bool IsActiveFierceBattleMatching()
    {
        // False until the matching window, one of MakeList's lazy entries, has been created. After
        // that it reports whether the window is active. Open and CloseWindow rely on it.
        if (GetWindow(UI_Type.FierceBattleMatching) != null)
        {
            return GetWindow(UI_Type.FierceBattleMatching).gameObject.activeSelf;
        }

        return false;
    }
    public bool IsActiveFierceBattleDefenceDeck()
    {
        // Same as the matching check, for the FierceBattle party window that CloseWindow checks
        // before leaving an incomplete defence deck.
        if (GetWindow(UI_Type.FierceBattleParty) != null)
        {
            return GetWindow(UI_Type.FierceBattleParty).gameObject.activeSelf;
        }

        return false;
    }
}
