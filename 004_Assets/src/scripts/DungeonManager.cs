/*
 * Runs one dungeon battle scene. Init builds the map, the player's deck, the skill manager, the
 * camera, the UI and the touch effects, then starts a state machine. SetState dispatches each
 * DUNGEON_STATE in turn, from start dialogue through map start, appear, wait, play and boss
 * appearance to end, end dialogue and result. FixedUpdate advances the timer, every character,
 * trap, camera, map and UI manager in a fixed order, while Update reads touch and mouse input. The
 * two team lists are the shared state that targeting, freezing, passive, skill-event and death
 * handling all read and change. Virtual hooks such as SendEnd, LoadPlayCharacters and the state
 * setters let subclasses replace parts of the flow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using static noblesse.Common;

public class DungeonManager : MonoBehaviour
{
    /// <summary>
    /// Default spacing in world units between the anchor point and each deck slot in
    /// GetDeckPosition; used when placing teams at load, when walking waypoints and after warping
    /// (MoveMyTeamAll passes 1 instead).
    /// </summary>
    protected const float DECK_POS_GAP = 2f;
    /// <summary>
    /// Seconds of play time after a SetHold call until UpdateTimer turns hold off again.
    /// </summary>
    private const float HOLD_TIME = 5f;

    /// <summary>
    /// Static handle to the running manager, assigned in Init and cleared in OnDestroy, so it is
    /// null before Init and after the scene object is destroyed.
    /// </summary>
    public static DungeonManager Instance;

    private Transform m_transform;
    /// <summary>
    /// Makes Init run its setup only once; later calls do nothing.
    /// </summary>
    private bool m_isInit = false;
    /// <summary>
    /// Number of the player's own deck characters spawned at load, not counting a friend placed
    /// into an empty slot; CalculateStarCnt subtracts survivors from it.
    /// </summary>
    private int m_startCharCount;

    /// <summary>
    /// Own team in deck-slot order. RegenFriend replaces a dead entry in place, and RemoveMyChar
    /// drops the dead entry when no friend swap happens; FixedUpdate updates entries in this list
    /// order.
    /// </summary>
    protected List<CharacterBase> m_myCharList;
    protected List<CharacterBase> m_enemyList;
    protected List<TrapBase> m_trapList;

    /// <summary>
    /// Condition passives registered through AddConditionPassive and reapplied by
    /// ProcessConditionPassiveSkill; entries whose owner became null are pruned lazily during that
    /// pass.
    /// </summary>
    protected List<PassiveSkillData> m_conditionPassivList;

    protected CharacterTargetMark m_selectMark;

    /// <summary>
    /// Set by RemoveEnemyChar when a sector's last enemy dies and a next sector exists; FixedUpdate
    /// turns it into the MOVE state only once no skill event is running.
    /// </summary>
    private bool m_reservMoveNextSector = false;

    private DungeonMapManager m_mapManager;
    private DungeonCamManager m_camManager;
    private DungeonUIManager m_uiManager;
    private DungeonSkillManager m_skillManager;
    protected DungeonSkillManager m_enemySkillManager;

    /// <summary>
    /// Current dungeon state, written only by SetState and read back through State.
    /// </summary>
    protected DUNGEON_STATE wy;

    private CharacterBase m_boss;
	protected CharacterBase m_selectedChar;
	protected CharacterBase m_friendChar;

    protected WaveStoneBase m_stone;

    /// <summary>
    /// Star rating, filled in the RESULT state only after a win.
    /// </summary>
    private ObscuredInt m_starCount;
    /// <summary>
    /// Player level captured at Init, before any experience from this run is applied.
    /// </summary>
    private int m_entryLevel;

    private bool m_isHold;

	protected bool m_processedEnd;

    /// <summary>
    /// Elapsed battle time, advanced in UpdateTimer only while the timer runs and nothing is
    /// frozen; it drives hold release and the star limits.
    /// </summary>
    protected float m_playTime;
    protected float m_releaseHoldTime;

    /// <summary>
    /// Skill whose cinematic event is running. While non-null, world input is ignored, waves do not
    /// advance, focus cannot toggle and the boss appearance waits.
    /// </summary>
    protected DungeonSkillData m_curSkillData;

    protected ObscuredBool m_isWin;
    private ObscuredBool m_isCleared = false;

    /// <summary>
    /// Turned on by SetPlayState only while play time is still zero, and off again in SetEndState.
    /// </summary>
    protected bool m_isTimer;

    /// <summary>
    /// Raised by EndCurWave and consumed by CheckWave, which advances the wave once no skill event
    /// is running.
    /// </summary>
    private bool m_curWaveEnd;
    /// <summary>
    /// Mirrors the last SetFreeze call and pauses the battle timer while true.
    /// </summary>
    protected bool m_isFreeze;

    /// <summary>
    /// True while a friend character is still available and unused; cleared when the friend fills a
    /// deck slot or is swapped in by TryRegenFriend.
    /// </summary>
    protected bool m_canUseFriend;
    /// <summary>
    /// Friend identifier reported by ProcessResult: zero means no friend was used, a negative value
    /// is stored locally by its negation, and a positive one is sent to the server.
    /// </summary>
    protected int m_useFriendUID;
    /// <summary>
    /// dbIndex of the friend's character; CalculateStarCnt skips it so the friend neither adds to
    /// nor takes from the star count.
    /// </summary>
    protected int m_useFriendCharIndex;

    private int m_curFrame;
    private float m_lastCheckTime;

    public List<EventQuestAction.UpdateAction> m_updateActionList = new List<EventQuestAction.UpdateAction>();

    /// <summary>
    /// Stops GoToMain from starting the lobby scene load a second time.
    /// </summary>
    protected bool m_loadingLobby = false;

    /// <summary>
    /// Double tap on the ground: the second tap must follow the first within this many real seconds
    /// and within MAP_CLICK_POS_GAP world units.
    /// </summary>
    protected const float MAP_CLICK_TIME_GAP = 0.5f;
    protected const float MAP_CLICK_POS_GAP = 10f;

    /// <summary>
    /// NO_POS here means no first tap is waiting to be paired.
    /// </summary>
    protected Vector3 m_lastMapClickPos = NobDefine.Constant.NO_POS;
    protected float m_lastMapClickTime = 0;
    protected Transform m_mapClickEffect;

    public int isAppoint;

	////////////////////////////////////////////////////////////
	// Get~Set
	////////////////////////////////////////////////////////////
	#region Get~Set
	public DungeonMapManager MapManager { get { return m_mapManager; } }
	public DungeonCamManager CamManager { get { return m_camManager; } }
	public DungeonUIManager UIManager { get { return m_uiManager; } }
    public DungeonSkillManager SkillManager { get { return m_skillManager; } }
    public DungeonSkillManager EnemySkillManager { get { return m_enemySkillManager; } }

    /// <summary>
    /// Read from stage data on each access rather than cached, so it follows any change to the
    /// current mode.
    /// </summary>
    public noblesse.Define.DungeonMode Mode { get { return Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode; } }
	public DUNGEON_STATE State{	get { return wy; } }
	public CharacterBase Boss{ get { return m_boss; } }
	public CharacterBase SelectedChar{ get { return m_selectedChar; } }
	public CharacterBase FriendChar{ get { return m_friendChar; } }
	public WaveStoneBase Stone{	get { return m_stone; }	}
	public ObscuredInt StarCount { get { return m_starCount; } }
	public ObscuredBool IsCleared { get { return m_isCleared; }	set { m_isCleared = value; } }
	public int EntryLevel { get { return m_entryLevel; } }
    public bool IsHold { get { return m_isHold; } }
	public bool ProcessedEnd { get { return m_processedEnd; } }
	#endregion

    ////////////////////////////////////////////////////////////
    // 기본 함수들
    ////////////////////////////////////////////////////////////
    #region Basic
    public virtual void Init()
    {
        // Setup order matters: the map loads before characters because LoadMyCharacters asks
        // MapManager for way positions; characters exist before the camera receives the team
        // lists; the UI exists before UpdateStageLabel, SetAutoType and SetHold, which all call
        // into it.
        if (!m_isInit)
        {
            // Numbered time-log markers bracket each setup stage so a slow step can be located.
            WorldData.ClearTimeLog();
            WorldData.addTimeLog("start");

            // Keeps the device screen from dimming during battle.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            Instance = this;
            m_transform = transform;

            m_curSkillData = null;
            m_isWin = false;
            m_isTimer = false;
            m_curWaveEnd = false;
            m_isFreeze = false;

            WorldData.addTimeLog(1);

            m_myCharList = new List<CharacterBase>();
            m_enemyList = new List<CharacterBase>();
            m_trapList = new List<TrapBase>();

            m_selectedChar = null;
            m_stone = null;
            m_conditionPassivList = new List<PassiveSkillData>();

            WorldData.addTimeLog(2);

            NobTableData.MapInfoData info = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;
            // Whether the stage was cleared before decides later whether the start and end
            // dialogues are skipped.
            IsCleared = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(info);

            m_mapManager = m_transform.gameObject.AddComponent<DungeonMapManager>();
            m_mapManager.Init(this);
            m_mapManager.LoadMap();

            WorldData.addTimeLog(3);

            LoadPlayCharacters();

            WorldData.addTimeLog(4);

            // 전투모듈 생성
            m_skillManager = m_transform.gameObject.AddComponent<DungeonSkillManager>();
            m_skillManager.Init(this, TEAM_TYPE.MYTEAM);
            // No enemy skill manager in the base setup, so GetSkillManager(ENEMY) returns null;
            // EndSkillEvent checks for that before use.
            m_enemySkillManager = null;

            WorldData.addTimeLog(5);

            //카메라 생성
            GameObject camObj = ResourcesLoader.InstantiateAndReAssignShader("Dungeon/Main Camera");
            camObj.name = "Main Camera";
            m_camManager = camObj.AddComponent<DungeonCamManager>();
            m_camManager.Init(this);
            // The camera receives the live list objects, not copies, so later additions and
            // removals reach it through the same lists as well as through AddTarget and
            // RemoveTarget.
            m_camManager.SetTargetList(m_myCharList, m_enemyList);
            m_camManager.SetState(DUNGEON_CAM_STATE.MAPSTART);

            WorldData.addTimeLog(6);

            //UI 생성
            GameObject uiObj = ResourcesLoader.InstantiateAndReAssignShader("Dungeon/UI Root");
            uiObj.name = "UI Root";
            m_uiManager = uiObj.AddComponent<DungeonUIManager>();
            m_uiManager.Init(this);
            UpdateStageLabel();

            WorldData.addTimeLog(7);

            GameObject mark = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/CharacterTargetMark");
            m_selectMark = mark.AddComponent<CharacterTargetMark>();
            m_selectMark.Init();

            WorldData.addTimeLog(8);

            // A single touch-arrow effect is reused for every ground double tap;
            // StartMapClickEffect repositions and replays it.
            m_mapClickEffect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Touch_Arrow").transform;
            m_mapClickEffect.gameObject.SetActive(false);

            WorldData.addTimeLog(9);


            // NONE matches no branch in SetState, so this only records the state before the real
            // start.
            SetState(DUNGEON_STATE.NONE);

            // Auto play is available only with the auto-skill account buff; without it the mode is
            // forced to NONE and that choice is also saved to prefs by SetAutoType.
            if (Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_AutoSkill) == null)
            {
                SetAutoType(AUTO_TYPE.NONE);
            }
            else
            {
                SetAutoType(Singleton<WorldData>.Instance.m_playerData.DungeonAutoType);
            }

            SetViewType(Singleton<WorldData>.Instance.m_playerData.DungeonViewType);
            // Hold starts off, which also sets the first hold release time to five seconds of play
            // time.
            SetHold(false);

            WorldData.addTimeLog(10);

            m_entryLevel = Singleton<WorldData>.Instance.m_playerData.Level;
            m_processedEnd = false;
            // OnCompleteFade removes itself on its first call, so this subscription fires once.
            Singleton<LoadingManager>.Instance.OnComplete += this.OnCompleteFade;

            WorldData.addTimeLog(11);

            // Must run before STARTDIALOGUE: in continue mode it overrides auto and acceleration,
            // and SetStartDialogueState skips the dialogue for continued runs.
            CheckContinue();
            // This call does not return until the start-dialogue branch has either begun the
            // dialogue coroutine or moved straight on to MAPSTART.
            SetState(DUNGEON_STATE.STARTDIALOGUE);

            m_isInit = true;

            WorldData.addTimeLog(12);
        }
    }

    public virtual void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
	{
		// Time scale is reset because battle code leaves it at 0, slowed or accelerated, and the
		// lobby must start at normal speed.
		if (!m_loadingLobby)
		{
			Time.timeScale = 1f;
			Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
			m_loadingLobby = true;
			StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby", true));
		}
    }

    private void CallClearStageList()
    {
        // Requests the cleared-stage list for the current story act with stage_type 1; the reply
        // is stored by OnReciveClearStageList.
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.CLEAR_STAGE_LIST;
        req.clear_stage_list = new noblesse.Packet.ClearStageList.Req();
        req.clear_stage_list.stage_type = 1;
        req.clear_stage_list.act = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveClearStageList);
    }

    public void OnReciveClearStageList(noblesse.Ack res)
    {
        // The act page is read again when the reply arrives, so it must not have changed between
        // request and reply.
        Singleton<WorldData>.Instance.m_playerData.m_StageData.AddClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage, new ClearStageList(res.clear_stage_list));
    }

    protected void UpdateStageLabel()
    {
        // The map name is split at its last space: for "Forest Ruins 3" the main label is "Forest
        // Ruins" and the sub label is "3".
        string mainStr = GetStageMainStr();
        UIManager.UpdateStageLabel(mainStr, GetStageSubStr(), GetSectorLabel());
    }

    protected virtual string GetStageMainStr()
    {
        NobTableData.MapInfoData info = MapManager.GetMapInfo();
        // With no space in the name, LastIndexOf gives -1 and the whole name is used as the main
        // label.
        int endIndex = info.mapName.LastIndexOf(" ");
        if (endIndex < 0)
        {
            return info.mapName;
        }

        return info.mapName.Substring(0, endIndex);
    }

    protected virtual string GetStageSubStr()
    {
        NobTableData.MapInfoData info = MapManager.GetMapInfo();
        // With no space, LastIndexOf gives -1, startIndex becomes 0 and Substring(0) returns the
        // whole name.
        int startIndex = info.mapName.LastIndexOf(" ") + 1;
        if (startIndex < 0)
        {
            return info.mapName;
        }

        return info.mapName.Substring(startIndex);
    }

    protected virtual string GetSectorLabel()
    {
        NobTableData.MapInfoData info = MapManager.GetMapInfo();

        // Sector index is zero-based, so the first of five sectors shows "1/5".
        int curSector = MapManager.GetCurSectorIndex() + 1;
        return curSector + "/" + info.sectorDic.Count;
    }

    private void OnCompleteFade()
    {
        // Unsubscribes itself so the fade callback runs once per subscription.
        Singleton<LoadingManager>.Instance.OnComplete -= OnCompleteFade;
    }

    public Vector3 GetLightDir()
    {
        NobTableData.MapInfoData info = MapManager.GetMapInfo();
        // Uses the first sector's camera position as a direction and takes a horizontal vector
        // perpendicular to it. For a camera at (0,0,10), Cross with up gives (-10,0,0), negated
        // and halved to (0.5,0,0), so the result is (0.5,1,0).
        Vector3 camDir = new Vector3(info.sectorDic[0].camPosX, info.sectorDic[0].camPosY, info.sectorDic[0].camPosZ);
        Vector3 pureDir = (-Vector3.Cross(camDir, Vector3.up).normalized) * 0.5f;
        return new Vector3(pureDir.x, 1, pureDir.z);
    }
    #endregion  Basic

    #region State
    protected IEnumerator SetStateWithDelay(DUNGEON_STATE state, float delay)
    {
        // WaitForSeconds follows Time.timeScale, so the delay stretches under slow motion and
        // stalls while the scale is 0.
        yield return new WaitForSeconds(delay);
        SetState(state);
    }

    public void SetState(DUNGEON_STATE state)
    {
        // The state is stored before dispatch, and several branches call SetState again
        // (ENDDIALOGUE can go straight to RESULT), so the state after return may differ from the
        // argument.
        wy = state;
        if (wy.Equals(DUNGEON_STATE.STARTDIALOGUE))
        {
            SetStartDialogueState();
        }
        else if (wy.Equals(DUNGEON_STATE.MAPSTART))
        {
            SetMapStartState();
        }
        else if (wy.Equals(DUNGEON_STATE.APPEAR))
        {
            SetAppearState();
        }
        else if (wy.Equals(DUNGEON_STATE.READY))
        {
            // Surviving own characters play WIN after one second, and play starts half a second
            // after entering READY; Invoke also runs on scaled time.
            SetTeamState(TEAM_TYPE.MYTEAM, CHAR_STATE.WIN, 1f);

            Invoke("StartPlay", 0.5f);
        }
        else if (wy.Equals(DUNGEON_STATE.SHOWPASSIVE))
        {
        }
        else if (wy.Equals(DUNGEON_STATE.PLAY))
        {
            UIManager.ShowMoveLabel(false);
            SetPlayState();
        }
        else if (wy.Equals(DUNGEON_STATE.MOVE))
        {
            // Leaving a sector ends any running skill event and restores the normal speed;
            // WarpTeam then moves the team and sets WAIT when done.
            EndSkillEvent();
            SetOriginAcceleration();
            StartCoroutine(WarpTeam(TEAM_TYPE.MYTEAM));
        }
        else if (wy.Equals(DUNGEON_STATE.SWAPCHARACTER))
        {
        }
        else if (wy.Equals(DUNGEON_STATE.FOCUSATTACK))
        {
            // Everything except enemies is darkened at 0.7 alpha and the time scale drops to 0,
            // which stops FixedUpdate; Update keeps running so CheckInput can take the tap that
            // picks the focus target.
            UIManager.ShowMoveLabel(true, LanguageManager.GetText("UiText_114"));
            SetSkillEventDark(true, m_enemyList, null, 0.7f);
            SetTimeScaleRate(0f);
        }
        else if (wy.Equals(DUNGEON_STATE.WAIT))
        {
            SetWaitState();
        }
        else if (wy.Equals(DUNGEON_STATE.BOSSAPPEAR))
        {
            // When a skill event is running, the boss effect waits in DelayEffectSkillCo until it
            // ends; the coroutine is started by name so the END branch can stop it.
            if (IsSkillEvent())
            {
                StartCoroutine("DelayEffectSkillCo");
            }
            else
            {
                ShowBossAppearEffect();
            }
        }
        else if (wy.Equals(DUNGEON_STATE.END))
        {
            // Stops any boss effect still waiting, so it cannot fire after the battle is decided.
            StopCoroutine("DelayEffectSkillCo");
            SetEndState();
        }
        else if (wy.Equals(DUNGEON_STATE.ENDDIALOGUE))
        {
            int startMessageType = MapManager.GetMapInfo().dialogueType;
            int endFile = MapManager.GetMapInfo().endDialogue;
            // End dialogue is skipped when the map has no end file, during continue mode, or when
            // the stage was already cleared and dialogue replays are off.
            if (endFile <= 0 || Singleton<ContinueManager>.Instance.IsContinue || (IsCleared == true && Singleton<WorldData>.Instance.m_playerData.m_StageData.m_showDialogue == false))
            {
                SetState(DUNGEON_STATE.RESULT);
            }
            else
            {
                if (startMessageType.Equals(1) || startMessageType.Equals(4))
                {
                    StartCoroutine(Singleton<DialogueManager>.Instance.StartDialogue(MapManager.GetMapInfo().endDialogue, OnEndEndDialogue, 0, 1f, true));
                }
                else
                {
                    StartCoroutine(Singleton<DialogueManager>.Instance.StartDialogue(MapManager.GetMapInfo().endDialogue, OnEndEndDialogue, 0, 1f, true));
                }
            }
        }
        else if (wy.Equals(DUNGEON_STATE.RESULT))
        {
            if (m_isWin == true)
            {
                // Stars are computed only on a win, before the team's victory pose.
                m_starCount = CalculateStarCnt();
                SetTeamState(TEAM_TYPE.MYTEAM, CHAR_STATE.WIN);
            }

            if (Singleton<ContinueManager>.Instance.IsContinue)
            {
                Singleton<ContinueManager>.Instance.SetActiveContinueUI(true, true);
            }

            // ProcessResult runs for both outcomes; wins go to the server through SendEnd, except
            // in dungeon test mode.
            ProcessResult();
        }
    }

    protected virtual void StartPlay()
    {
        // SetWaitState, reached through the WAIT state below, also calls SetNextWave.
        SetNextWave();
        UpdateStageLabel();
        SetState(DUNGEON_STATE.WAIT);
    }

    protected virtual void StartAppear()
    {
        SetState(DUNGEON_STATE.APPEAR);
    }

    public bool IsGameEndState()
    {
        // True once the battle is decided; removals, input, focus and the skill bubble UI all stop
        // reacting in these states.
        return State.Equals(DUNGEON_STATE.END) || State.Equals(DUNGEON_STATE.ENDDIALOGUE) || State.Equals(DUNGEON_STATE.RESULT);
    }

    public void OnFinish()
    {
        // Continue mode is handled on a local copy, which each stop condition below clears without
        // ending continue mode until EndContinue runs.
        bool isContinue = Singleton<ContinueManager>.Instance.IsContinue;

        // The completed-quest UI shows whether or not the run continues.
        if (Singleton<NaviManager>.Instance.IsCompleteQuest())
        {
            Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
        }

        if (isContinue == true)
        {
            // A loss ends the repeat run when the continue settings ask to stop on defeat.
            if (m_isWin == false && Singleton<ContinueManager>.Instance.EndLose)
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_115"), null, "CloseWindow", UIWidget.Pivot.Center);
                isContinue = false;
            }

            // Story mode clears secret_dungeon_id; PVP, TOWER and WAVE clear adventure_map_id;
            // other modes keep both.
            switch (Mode)
            {
                case noblesse.Define.DungeonMode.STORY_MODE:
                    Singleton<WorldData>.Instance.m_playerData.secret_dungeon_id = 0;
                    break;
                case noblesse.Define.DungeonMode.PVP_MODE:
                case noblesse.Define.DungeonMode.TOWER_MODE:
                case noblesse.Define.DungeonMode.WAVE_MODE:
                    Singleton<WorldData>.Instance.m_playerData.adventure_map_id = 0;
                    break;
            }

            // The repeat run also stops when the continue settings ask to stop at max level and
            // the result window reports a max-level character.
            if (isContinue == true && Singleton<ContinueManager>.Instance.EndMaxLevel && UIManager.ResultWindow.IsMaxLevelCharacter())
            {
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_116"), null, "CloseWindow", UIWidget.Pivot.Center);
                isContinue = false;
            }

            if (isContinue == true)
            {
                // Going on waits 3.5 s so the result is visible first; stopping restores the main
                // button at once and ends continue mode.
                Invoke("OnContinue", 3.5f);
            }
            else
            {
                UIManager.ShowMainButton();
                Singleton<ContinueManager>.Instance.EndContinue(true);
            }
        }
    }

    private void OnContinue()
    {
        // Checked again because continue mode may have been ended during the 3.5 s delay.
        if (Singleton<ContinueManager>.Instance.IsContinue == true)
        {
            Time.timeScale = 1f;
            Instance.UIManager.GoToMain(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetReservationTypeFromDungeonMode(Instance.Mode));
        }
    }

    protected virtual void SetEndState()
    {
        // Stops the clock, clears skill event, bubble and selection, then plays a slow-down: scale
        // 0.3 for 0.6 scaled seconds, about 2 real seconds, then back to 1.
        m_isTimer = false;
        EndSkillEvent();
        UIManager.HideSkillBubbleEffect();
        ReleaseSelectCharacter();
        StartCoroutine(StartEndSlow(0.3f, 0.6f, 1f));

        if (m_isWin == true)
        {
            // On a win, enemies still alive are killed so nothing keeps acting during the outro,
            // and the end dialogue follows one second later.
            for (int i = 0; i < m_enemyList.Count; i++)
            {
                if (m_enemyList[i].IsDead(true) == false)
                {
                    m_enemyList[i].SetDieForced();
                }
            }

            StartCoroutine(SetStateWithDelay(DUNGEON_STATE.ENDDIALOGUE, 1f));
		}
        else
        {
            // On a loss, own survivors are killed, everything is unfrozen, and RESULT follows one
            // second later with no end dialogue.
            for (int k = 0; k < m_myCharList.Count; k++)
            {
                if (m_myCharList[k].IsDead(true) == false)
                {
                    m_myCharList[k].SetDieForced();
                }
            }

			SetFreeze(false, null);
			StartCoroutine(SetStateWithDelay(DUNGEON_STATE.RESULT, 1f));
		}
    }

    protected virtual void ProcessResult()
    {
        // Friend use is reported before the result: a negative id is stored locally once the
        // tutorial is done, a positive one is sent with SendUseFriend, and zero reports nothing.
        if (m_useFriendUID != 0)
        {
            if (m_useFriendUID < 0)
            {
                if (Singleton<TutorialManager>.Instance.IsAllComplete())
                {
                    // The key is the prefix followed by the id with its sign flipped: an id of -7
                    // writes the current ticks under the prefix plus "7".
                    BetterPlayerPrefs.SetLong(PlayerPrefsDefine.prefixUseEventChar + -m_useFriendUID, System.DateTime.Now.Ticks);

                    Singleton<WorldData>.Instance.m_playerData.DungeonFriendUID = 0;
                    Singleton<WorldData>.Instance.m_playerData.DungeonFriend = null;
                }
            }
            else
            {
                SendUseFriend(m_useFriendUID);
            }
        }

		if (m_isWin == true)
        {
            // Test runs skip the server and show the result window locally, calling OnFinish after
            // 3 s as a loss does.
            if (WorldData.isDungeonTest == true)
            {
                Invoke("OnFinish", 3f);
                UIManager.ShowResultWindow(m_isWin);
            }
            else
            {
                // For a win the result window comes from the subclass's SendEnd flow, not from
                // here.
                SendEnd();
            }
        }
        else
        {
            Invoke("OnFinish", 3f);
            UIManager.ShowResultWindow(m_isWin);
        }
    }

    protected void SendUseFriend(int friendUID)
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.USE_FRIEND_SUMMON;

        req.use_friend_summon = new noblesse.Packet.UseFriendSummon.Req();
        req.use_friend_summon.event_info = new noblesse.Common.EventQuestAction();

        // The friend-summon event-quest entries ride along with the request; event_update is false
        // when there are none.
        List<EventQuestAction.UpdateAction> clearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_SUMMON);
        if (clearList.Count == 0)
        {
            req.use_friend_summon.event_info.event_update = false;
        }
        else
        {
            req.use_friend_summon.event_info.event_update = true;
            req.use_friend_summon.event_info.update_list.AddRange(clearList);
        }

        req.use_friend_summon.friend_uid = friendUID;

        // The reply handler is OnReciveUseFriend.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveUseFriend, null, false);
    }

    protected void OnReciveUseFriend(noblesse.Ack res)
    {
        Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
        // Reads m_useFriendUID when the reply arrives, so that field must still hold the friend
        // that was reported.
        Singleton<WorldData>.Instance.m_playerData.m_FriendData.SuccessUseFriend(m_useFriendUID);

        // Clearing the dungeon friend stops the same friend from being offered again in the next
        // run.
        Singleton<WorldData>.Instance.m_playerData.DungeonFriendUID = 0;
        Singleton<WorldData>.Instance.m_playerData.DungeonFriend = null;
    }

    protected void OnFailedUseFriend(noblesse.Ack res)
    {
        // Only these two results produce a toast; any other failure shows nothing here.
        switch (res.result)
        {
            case noblesse.Result.tag.FIND_FRIEND_FAIL:
            case noblesse.Result.tag.FRIEND_SUMMON_TIME_ERROR:
                CommonMsgBox.ShowToastMessage("error : " + res.result);
                break;
        }
    }
    #endregion State

    #region Continue
    protected virtual void CheckContinue()
    {
        // A continued run counts the play, records whether a friend and buffs were used, and
        // forces its own auto and speed settings.
        if (Singleton<ContinueManager>.Instance.IsContinue == true)
        {
            Singleton<ContinueManager>.Instance.SetActiveContinueUI(true, false);

            Singleton<ContinueManager>.Instance.AddPlayCount();

            Singleton<ContinueManager>.Instance.UseFriend = (Singleton<WorldData>.Instance.m_playerData.DungeonFriend == null) ? false : true;
            Singleton<ContinueManager>.Instance.BuffFlag = Singleton<WorldData>.Instance.m_playerData.BuffFlag;

            if (Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_AutoSkill) == null)
            {
                SetAutoType(AUTO_TYPE.NONE);
            }
            else
            {
                // Continued runs use MOVE_SKILL auto when the auto buff exists, not the player's
                // saved auto type.
                SetAutoType(AUTO_TYPE.MOVE_SKILL);
            }

            // Editor and debug builds get THIRD speed; release builds get SECOND with the
            // acceleration buff and FIRST without it.
            if (WorldData.isEditor || BuildDefine.isDebugMode)
            {
                SetAcceleration(ACCEL_TYPE.THIRD);
            }
            else
            {
                if (Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_Acceleration) == null)
                {
                    SetAcceleration(ACCEL_TYPE.FIRST);
                }
                else
                {
                    SetAcceleration(ACCEL_TYPE.SECOND);
                }
            }

        }
        else
        {
            // Outside continue mode, any leftover continue session is ended with false.
            Singleton<ContinueManager>.Instance.EndContinue(false);
        }
    }
    #endregion Continue

    #region Dialogue
    private void OnEndStartDialogue()
    {
        // Callback from DialogueManager once the start dialogue closes.
        SetState(DUNGEON_STATE.MAPSTART);
    }

    private void OnEndEndDialogue()
    {
        // Callback from DialogueManager once the end dialogue closes.
        SetState(DUNGEON_STATE.RESULT);
    }
    #endregion Dialogue

    ////////////////////////////////////////////////////////////
    // 타이머
    ////////////////////////////////////////////////////////////
	#region Timer
    public virtual void UpdateTimer(float deltaTime)
    {
		// deltaTime comes from FixedUpdate, so play time is scaled time: at speed 2 the clock runs
		// twice as fast as real time.
		if (m_isTimer && !m_isFreeze)
        {
			m_playTime += deltaTime;
			UIManager.UpdateTimer(m_playTime);

            // Releases hold automatically: hold set at play time 30 ends at 35, since SetHold
            // stored 30 + HOLD_TIME.
            if (IsHold && m_releaseHoldTime > 0 && m_playTime >= m_releaseHoldTime)
            {
                SetHold(false);
            }
        }
    }

    public float GetPlayTime()
    {
        return m_playTime;
    }
    #endregion Timer

    ////////////////////////////////////////////////////////////
    // 로딩
    ////////////////////////////////////////////////////////////
    #region Load
    public GameObject LoadChar(NobTableData.CharTableData charData)
    {
        // Returns null for missing data; the path repeats the model folder name, e.g.
        // "Character/Hero/Hero".
        if (charData == null)
        {
            return null;
        }

        string path = "Character/" + charData.modelPath + "/" + charData.modelPath;
        return ResourcesLoader.InstantiateAndReAssignShader(path);
    }

    public GameObject LoadChar(CharData charData)
    {
        if (charData == null)
        {
            return null;
        }

        // A non-basic costume appends "_" and its index, so model Hero with costume 2 loads
        // "Character/Hero/Hero_2".
        string path = "Character/" + charData.tableData.modelPath + "/" + charData.tableData.modelPath;
        if (charData.GetBasicCostume() == false)
        {
            path = "Character/" + charData.tableData.modelPath + "/" + charData.tableData.modelPath + "_" + charData.costumeIndex;
        }

        return ResourcesLoader.InstantiateAndReAssignShader(path);
    }

    protected virtual void LoadPlayCharacters()
    {
        // The base class loads only the player's side; subclasses can override this to add an
        // opposing team.
        LoadMyCharacters();
    }

    protected void LoadMyCharacters()
    {
        // Whether a friend was chosen for this run is read once here.
        m_canUseFriend = (null == Singleton<WorldData>.Instance.m_playerData.DungeonFriend) ? false : true;

        DeckInfo curDeck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
        m_startCharCount = 0;

        // Deck slots run from 1 to MY_DECK_COUNT and are cast straight to DECK_POS, so the enum
        // values must line up with those slot numbers.
        for (int i = 1; i <= NobDefine.Constant.MY_DECK_COUNT; i++)
        {
            int charUID = curDeck.CharacterList[(NobDefine.DECK_POS)i];
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charUID);
            // An empty slot is filled by the friend once if one was chosen, otherwise skipped; a
            // friend placed this way is not counted in m_startCharCount.
            if (charData == null)
            {
                if (m_canUseFriend)
                {
                    charData = Singleton<WorldData>.Instance.m_playerData.DungeonFriend;
                    // Clearing the flag means LoadFriendCharacter will not spawn a second, reserve
                    // copy of the friend.
                    m_canUseFriend = false;
                    m_useFriendUID = Singleton<WorldData>.Instance.m_playerData.DungeonFriendUID;
                    m_useFriendCharIndex = charData.dbIndex;
                }
                else
                {
                    continue;
                }
            }
            else
            {
                ++m_startCharCount;
            }

            GameObject newMyChar = LoadChar(charData);
            newMyChar.tag = "Player";

            CharacterBase charBase = newMyChar.gameObject.AddComponent<CharacterBase>();

            // Every own character is placed around the first way position, offset by its deck slot
            // along the start direction.
            Vector3 posForward = MapManager.GetWayPosition(0, 0);
            Vector3 dirForward = MapManager.GetStartDirection();
            charBase.Init(charData, TEAM_TYPE.MYTEAM, this);
            // Facing is set before the deck slot and position and set again afterwards.
            charBase.Transform.forward = dirForward;
            charBase.DeckPos = (NobDefine.DECK_POS)i;
            charBase.Position = GetDeckPosition(posForward, dirForward, charBase.DeckPos, DECK_POS_GAP);
            charBase.Transform.forward = dirForward;

            m_myCharList.Add(charBase);
        }
        // If the friend did not take an empty slot, it is spawned as a hidden reserve.
        LoadFriendCharacter();
    }

    protected void LoadFriendCharacter()
    {
        CharData charData = Singleton<WorldData>.Instance.m_playerData.DungeonFriend;
        // Skipped when no friend was chosen or the friend already took a deck slot.
        if (null == charData || false == m_canUseFriend)
        {
            m_canUseFriend = false;
            return;
        }

        GameObject newMyChar = LoadChar(charData);
        newMyChar.tag = "Player";

        // The reserve stays out of m_myCharList and inactive until TryRegenFriend swaps it in.
        m_friendChar = newMyChar.gameObject.AddComponent<CharacterBase>();
        m_friendChar.Init(charData, TEAM_TYPE.MYTEAM, this);
        m_friendChar.Transform.gameObject.SetActive(false);
    }

    protected IEnumerator RegenFriend(CharacterBase dieChar, CharacterBase friendChar, bool showEffect)
    {
        // The current state is saved so the swap can restore it; the SWAPCHARACTER branch of
        // SetState has no action, and input stays open in it.
        DUNGEON_STATE originState = State;
        SetState(DUNGEON_STATE.SWAPCHARACTER);

		// With the effect, everything but the friend freezes and all but the friend and the dying
		// character go dark.
		if (showEffect)
        {
            SetFreeze(true, friendChar);

            List<CharacterBase> ignoreList = new List<CharacterBase>();
            ignoreList.Add(friendChar);
            if (null != dieChar)
            {
                ignoreList.Add(dieChar);
            }
            SetSkillEventDark(true, ignoreList, null, 0.7f);
        }

        // The friend takes the dead character's place, facing and deck slot, so formation offsets
        // stay valid.
        friendChar.Position = dieChar.Position;
        friendChar.Transform.rotation = dieChar.Transform.rotation;
        friendChar.DeckPos = dieChar.DeckPos;

        dieChar.SetActive(false, false);
        dieChar.RemoveReservationSkill();

		if (showEffect)
        {
            dieChar.Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.DISAPPEAR, "Highlight");

            // Disappear and appear effects are spaced by 0.5 scaled seconds.
            yield return new WaitForSeconds(0.5f);

            friendChar.Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Highlight");
        }

        CamManager.RemoveTarget(dieChar);

        friendChar.SetActive(true, true);
        // The friend starts paused; the SetFreeze(false) inside EndFreeze below restores it, and
        // that runs after the friend is in m_myCharList.
        friendChar.SetTimeScale(0f);

        // Replaced in place so list order, and thus update order, is kept.
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            if (m_myCharList[i].Equals(dieChar))
            {
                m_myCharList[i] = friendChar;
            }
        }
        // Enemies aimed at the dead character switch to the friend instead of losing their target.
        for (int i = 0; i < m_enemyList.Count; i++)
        {
            if (null != m_enemyList[i].TargetChar && m_enemyList[i].TargetChar.Equals(dieChar))
            {
                m_enemyList[i].TargetChar = friendChar;
            }
        }

        UIManager.ChangeSkillUI(dieChar, friendChar, true);

		if (showEffect)
        {
            yield return new WaitForSeconds(0.5f);

            EndFreeze();
        }

        // Records the friend's use for ProcessResult and its dbIndex for the star count.
        m_useFriendUID = Singleton<WorldData>.Instance.m_playerData.DungeonFriendUID;
        m_useFriendCharIndex = friendChar.CharData.dbIndex;

        // Restores the state saved at the start, undoing the SWAPCHARACTER marker.
        SetState(originState);
	}

	protected void SetFocusAttack(CharacterBase cb)
	{
		// Every own character gets the same forced target, then PLAY restores speed and clears the
		// focus darkness through SetPlayState.
		for (int i = 0; i < m_myCharList.Count; i++)
		{
			m_myCharList[i].SetForcedTarget(cb);
		}

		SetState(DUNGEON_STATE.PLAY);
	}

    protected virtual void LoadEnemyCharacters()
    {
        // Enemy characters come from the enemy data's current deck, keyed by deck position.
        DeckInfo curDeck = Singleton<WorldData>.Instance.m_enemyData.GetCurDeck();
        foreach (var item in curDeck.CharacterList)
        {
            CharData charData = Singleton<WorldData>.Instance.m_enemyData.GetCharByDataIndex(item.Value);
            if (charData == null)
            {
                // A missing character is logged and its slot left empty.
                Debuger.Log("charData is null!" + item.Value);
                continue;
            }

            GameObject enemyObj = LoadChar(charData);
            // Enemies carry the "Player" tag too, so the tag raycast in CheckInput finds them, and
            // the team type decides what a tap does.
            enemyObj.tag = "Player";

            CharacterBase charBase = enemyObj.gameObject.AddComponent<CharacterBase>();
            Vector3 posForward = MapManager.GetEnemyWayPosition(0, 0);
            Vector3 dirForward = MapManager.GetEnemyStartDirection();
            charBase.Init(charData, TEAM_TYPE.ENEMY, this);
            charBase.Transform.forward = dirForward;
            charBase.DeckPos = item.Key;
            charBase.Position = GetDeckPosition(posForward, dirForward, charBase.DeckPos, DECK_POS_GAP);
            charBase.Transform.forward = dirForward;

            m_enemyList.Add(charBase);
        }
    }

    public virtual void AddEnemy(MonsterBase mb)
    {
        // Used for monsters that join mid-battle; each one is also added as a camera target.
        m_enemyList.Add(mb);
        m_camManager.AddTarget(mb);

        // The counter is reset to the current enemy count on each addition; OnDieCharacter counts
        // it down in one world-boss dungeon type.
        m_WorldDungeon3_BossCnt = m_enemyList.Count;
    }

    private int m_WorldDungeon3_BossCnt = 0;

    public void OnRegenBoss(MonsterBase boss)
    {
        // The boss field is set even outside PLAY, but the boss appearance only starts when play
        // is running.
        m_boss = boss;

        if (State.Equals(DUNGEON_STATE.PLAY))
        {
            // A character held in drag selection is released first so the time scale and UI camera
            // are restored before the boss cutscene.
            if (null != m_selectedChar)
            {
                ReleaseSelectCharacter();
            }
            SetState(DUNGEON_STATE.BOSSAPPEAR);
        }

        if (null != m_boss)
        {
            // && binds tighter than ||, so raid mode alone hides the boss, while world-boss mode
            // needs IsWorldBossMode as well.
            if (Mode.Equals(noblesse.Define.DungeonMode.RAID_MODE) || Mode.Equals(noblesse.Define.DungeonMode.WORLD_BOSS_MODE) && Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.IsWorldBossMode())
            {
                m_boss.SetActive(false, true);
            }
        }
    }
    #endregion Load

    public List<CharacterBase> GetMyCharList()
    {
        return m_myCharList;
    }

    public List<CharacterBase> GetEnemyCharList()
    {
        return m_enemyList;
    }

	private void SetTeamState(TEAM_TYPE teamType, CHAR_STATE state, float delay = 0f)
	{
		// Dead members are skipped; a positive delay runs each character's own delayed state
		// change as a coroutine here.
		List<CharacterBase> charList = GetTeamCharList(teamType);
		for (int i = 0; i < charList.Count; i++)
		{
			if (charList[i].IsDead(false))
			{
				continue;
			}

			if (delay <= 0)
			{
				charList[i].SetState(state);
			}
			else
			{
				StartCoroutine(charList[i].SetStateWithDelay(state, delay));
			}
		}
	}

    public DungeonSkillManager GetSkillManager(TEAM_TYPE teamType)
    {
        // Any team type other than ENEMY gets the player's skill manager.
        if(teamType.Equals(TEAM_TYPE.ENEMY))
        {
            return m_enemySkillManager;
        }

        return SkillManager;
    }

    ////////////////////////////////////////////////////////////
    // 업데이트
    ////////////////////////////////////////////////////////////
    #region OnUpdate
    private void Update()
    {
        // Input is read every rendered frame, including while the time scale is 0 and FixedUpdate
        // is not running.
        CheckInput();
    }

    private void FixedUpdate()
    {
        // Stops the physics update from running before Init has created the lists.
        if (null == m_myCharList)
        {
            return;
        }

        // Inside FixedUpdate, Time.deltaTime returns the fixed step scaled by the time scale.
        float deltaTime = Time.deltaTime;

        // Arrival checks, wave advance and the timer run before any character moves this step.
        CheckTeamMove();
        CheckWave();

        UpdateTimer(deltaTime);

        // 업데이트 순서 중요함
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            // Own team first, then enemies, then traps, then camera, map and UI, so each later
            // system sees the character positions from this same step.
            m_myCharList[i].UpdateCoroutine(deltaTime);
        }

        for (int i = 0; i < m_enemyList.Count; i++)
        {
            m_enemyList[i].UpdateCoroutine(deltaTime);
        }

        for (int i = 0; i < m_trapList.Count; i++)
        {
            m_trapList[i].UpdateCoroutine(deltaTime);
        }

        CamManager.UpdateCoroutine(deltaTime);
        MapManager.UpdateCoroutine(deltaTime);
        UIManager.UpdateCoroutine(deltaTime);

        // A pending sector change starts only here and only outside a skill event, so MOVE never
        // cuts into a cinematic.
        if (m_reservMoveNextSector && IsSkillEvent() == false)
        {
            SetState(DUNGEON_STATE.MOVE);
            m_reservMoveNextSector = false;
        }

        // The wave stone, when present, is updated last.
        if (null != Stone)
        {
            Stone.UpdateCoroutine(deltaTime);
        }
    }
    #endregion OnUpdate

    ////////////////////////////////////////////////////////////
    // 입력 처리
    ////////////////////////////////////////////////////////////
    #region Input
    protected virtual void CheckInput()
    {
        // Escape (the Android back key) works in any state once the tutorial is complete: it
        // closes chat when open, otherwise the UI handles it by mode.
        if (Input.GetKeyUp(KeyCode.Escape) && Singleton<TutorialManager>.Instance.IsAllComplete())
        {
            if(Singleton<ChattingManager>.Instance.IsOpenedChattingWindow())
            {
                Singleton<ChattingManager>.Instance.Close();
            }
            else
            {
                UIManager.OnClickEscape(Mode);
            }
            UIManager.SetActiveUiCamera(true);
            return;
        }

        // With multi-touch or a running skill event, world input is ignored and the UI camera is
        // kept active.
        if (Input.touchCount > 1 || null != m_curSkillData)
        {
            UIManager.SetActiveUiCamera(true);
            return;
        }

        // World taps are handled only in PLAY, SWAPCHARACTER and FOCUSATTACK.
        if (!State.Equals(DUNGEON_STATE.PLAY) && !State.Equals(DUNGEON_STATE.SWAPCHARACTER) && !State.Equals(DUNGEON_STATE.FOCUSATTACK))
        {
            return;
        }

        if (IsGameEndState())
        {
            return;
        }

        // The press raycast prefers Player, then Monster, then Ground tags; a press over the GUI
        // is left to the UI.
        if (Input.GetMouseButtonDown(0) && m_uiManager.OverdGUI(Input.mousePosition) == false && null == m_curSkillData)
        {
            RaycastHit hit = FindHitObject(new string[] { "Player", "Monster", "Ground" }, Input.mousePosition);
            Collider hitedCollider = hit.collider;
            if (null == hitedCollider)
            {
                UIManager.SetActiveUiCamera(true);
                return;
            }

            CharacterBase charBase = hitedCollider.GetComponent<CharacterBase>();

            if (null != charBase)
            {
                if (charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
                {
                    // Own characters can be picked only in PLAY and only when not fixed; enemies
                    // respond only while choosing a focus target.
                    if (State.Equals(DUNGEON_STATE.PLAY) && charBase.IsFixed() == false)
                    {
                        SelectCharacter(charBase);
                    }
                }
                else if (charBase.TeamType.Equals(TEAM_TYPE.ENEMY))
                {
                    if (State.Equals(DUNGEON_STATE.FOCUSATTACK))
                    {
                        SetFocusAttack(charBase);
                    }
                }
            }
            else if (hitedCollider.CompareTag("Ground"))
            {
                // Two ground taps 0.3 real seconds apart at (5,0,5) and (6,0,5), 1 unit apart,
                // move the whole team to (6,0,5); realtime is used so slow motion does not change
                // the window.
                if (m_lastMapClickPos.Equals(NobDefine.Constant.NO_POS) == false && m_lastMapClickTime.Equals(0) == false && (Time.realtimeSinceStartup - m_lastMapClickTime <= MAP_CLICK_TIME_GAP) && Vector3.Distance(m_lastMapClickPos, hit.point) <= MAP_CLICK_POS_GAP)
                {
                    MoveMyTeamAll(new Vector3(hit.point.x, 0, hit.point.z));

                    // Both stored values reset, so a third tap starts a new pair.
                    m_lastMapClickPos = NobDefine.Constant.NO_POS;
                    m_lastMapClickTime = 0f;
                }
                else
                {
                    // The first tap of a possible pair is only stored.
                    m_lastMapClickPos = hit.point;
                    m_lastMapClickTime = Time.realtimeSinceStartup;
                }
            }
        }

        if (Input.GetMouseButton(0))
        {
            // While held, the mark follows a monster or a ground point for the selected character.
            RaycastHit hit = FindHitObject(new string[] { "Monster", "Ground" }, Input.mousePosition);
            if (null == hit.collider)
            {
                return;
            }

            if (null != m_selectedChar)
            {
                if (hit.collider.CompareTag("Monster"))
                {
                    m_selectMark.UpdateMark(m_selectedChar, hit.collider.GetComponent<CharacterBase>());
                }
                else if (hit.collider.CompareTag("Ground"))
                {
                    m_selectMark.UpdateMark(m_selectedChar, new Vector3(hit.point.x, 0, hit.point.z));
                }
            }
        }
        else if (null != m_selectedChar)
        {
            // On release, a marked monster becomes a forced target, otherwise the character walks
            // to the marked point, and the selection ends.
            if (null != m_selectMark.GetTargetChar())
            {
                m_selectedChar.SetForcedTarget(m_selectMark.GetTargetChar());
            }
            else
            {
                MoveChar(m_selectedChar, m_selectMark.GetTargetPosition());
            }

            ReleaseSelectCharacter();
        }
        else if (UIManager.IsActiveUiCamera() == false)
        {
            // With no button held and the UI camera off, any leftover selection mode is cleared.
            ReleaseSelectCharacter();
        }
    }

    protected bool FindHitObject(Transform tr, Vector3 inputPos)
    {
        // Casts a ray 100 units from the current camera through the screen point and reports
        // whether any hit is the given transform.
        Camera cam = m_camManager.GetCurCamera();
        RaycastHit[] hits = Physics.RaycastAll(cam.ScreenPointToRay(inputPos), 100f);
        for (int i = 0; i < hits.Length; i++)
        {
			if(hits[i].collider.transform.Equals(tr))
            {
                return true;
            }
        }

        return false;
    }

    protected RaycastHit FindHitObject(string tag, Vector3 inputPos)
    {
        Camera cam = m_camManager.GetCurCamera();
        // Returns the first tagged hit in the order RaycastAll gives, which is not sorted by
        // distance; with no match the default hit has a null collider, which callers test.
        RaycastHit[] hits = Physics.RaycastAll(cam.ScreenPointToRay(inputPos), 100f);
        for (int i = 0; i < hits.Length; i++)
        {
            if (hits[i].collider.tag.Equals(tag))
            {
                return hits[i];
            }
        }

        return new RaycastHit();
    }

    protected RaycastHit FindHitObject(string[] tags, Vector3 inputPos)
    {
        Camera cam = m_camManager.GetCurCamera();
        RaycastHit[] hits = Physics.RaycastAll(cam.ScreenPointToRay(inputPos), 100f);
        // The tag loop is outer, so tag order is priority: a Player hit wins over a closer Ground
        // hit.
        for (int tagIdx = 0; tagIdx < tags.Length; tagIdx++)
        {
            for (int i = 0; i < hits.Length; i++)
            {
                if (tags[tagIdx].Equals(hits[i].collider.tag))
                {
                    return hits[i];
                }
            }
        }

        return new RaycastHit();
    }

    protected void MoveMyTeamAll(Vector3 pos)
    {
        // A working copy lets each character be taken once without touching the team list.
        List<CharacterBase> charList = new List<CharacterBase>();
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            charList.Add(m_myCharList[i]);
        }

        Vector3 sectorCamDir = MapManager.GetCurSector().GetSectorDirection();

        List<Vector3> wayPosList = new List<Vector3>();
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            // Slot targets sit around the tap point along the sector direction with gap 1; with
            // three characters the casts give DECK_POS values 3, 2 and 1.
            wayPosList.Add(GetDeckPosition(pos, sectorCamDir, (NobDefine.DECK_POS)(m_myCharList.Count - i), 1f));
        }

        for (int i = 0; i < wayPosList.Count; i++)
        {
            if(charList.Count <= 0)
            {
                break;
            }

            Vector3 curPos = wayPosList[i];
            // Greedy matching: each slot takes the closest character still free; minDis starts at
            // 9999, so if none is closer than that the first free one is used.
            float minDis = 9999f;
            CharacterBase minChar = charList[0];

            for (int j = 0; j < charList.Count; j++)
            {
                float dis = Vector3.Distance(charList[j].Position, curPos);
                if (dis < minDis)
                {
                    minChar = charList[j];
                    minDis = dis;
                }
            }

            charList.Remove(minChar);

            MoveChar(minChar, curPos);
        }

        StartMapClickEffect(pos);
    }

    protected void StartMapClickEffect(Vector3 pos)
    {
        // Cancels a pending hide so quick repeat taps restart the 0.5 s window; the Invoke strings
        // must match the method name's spelling.
        CancelInvoke("EndMapCilckEffect");
        
        m_mapClickEffect.gameObject.SetActive(true);
        m_mapClickEffect.position = pos;
        var particleSystem = m_mapClickEffect.GetComponentInChildren<ParticleSystem>();
        // Rewinding to time 0 makes the particle replay from the start even if it was still
        // playing.
        particleSystem.time = 0;
        particleSystem.Play(true);

        Invoke("EndMapCilckEffect", 0.5f);
    }

    protected void EndMapCilckEffect()
    {
        m_mapClickEffect.gameObject.SetActive(false);
    }
    #endregion Input

    ////////////////////////////////////////////////////////////
    // 캐릭터 조작
    ////////////////////////////////////////////////////////////
    #region Manipulate
    protected virtual void SelectCharacter(CharacterBase cb)
    {
        // Time stops while the player drags from the chosen character, and the UI camera turns off
        // so the drag reaches the world.
        m_selectedChar = cb;
        SetTimeScaleRate(0f);
        UIManager.SetActiveUiCamera(false);
        m_selectMark.SetActive(true);
        m_selectMark.UpdateMark(m_selectedChar, m_selectedChar.Position);
    }

    protected void ReleaseSelectCharacter()
    {
        // SetOriginAcceleration restores the time scale that SelectCharacter set to 0 and also
        // saves the speed setting.
        m_selectedChar = null;
        SetOriginAcceleration();
        UIManager.SetActiveUiCamera(true);
        m_selectMark.SetActive(false);
    }
    #endregion Manipulate

    ////////////////////////////////////////////////////////////
    // 이동 및 웨이브
    ////////////////////////////////////////////////////////////
    #region Wave, Move
    private void CheckWave()
    {
        // The wave ended by EndCurWave advances only once no skill event is running.
        if (m_curWaveEnd && null == m_curSkillData)
        {
            SetNextWave();
            m_curWaveEnd = false;
        }
    }

    protected virtual void CheckTeamMove()
    {
        // Only during the map-start walk: once every living own character has arrived, APPEAR
        // begins; an empty team counts as arrived at once.
        if (!State.Equals(DUNGEON_STATE.MAPSTART))
        {
            return;
        }

        bool isComplete = true;
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            if (m_myCharList[i].IsDead(true))
            {
                continue;
            }

            if (!m_myCharList[i].Movement.IsArrived())
            {
                isComplete = false;
                break;
            }
        }

        if (isComplete)
        {
            SetState(DUNGEON_STATE.APPEAR);
        }
    }

    protected void MoveChar(CharacterBase cb, Vector3 pos)
    {
        // A null character or the NO_POS sentinel is ignored.
        if (null == cb || pos.Equals(NobDefine.Constant.NO_POS))
        {
            return;
        }

        // Moving cancels hold, any target and any queued path so the character goes straight to
        // the new point, flattened to y 0.
        cb.IsHold = false;
        cb.TargetChar = null;
        cb.ForcedTargetChar = null;
        cb.TargetPos.Clear();
        cb.TargetPos.Enqueue(new Vector3(pos.x, 0, pos.z));
    }

    protected void MoveTeam(List<Vector3> wayPositions, TEAM_TYPE teamType)
    {
        // An empty team is left alone.
        List<CharacterBase> charList = GetTeamCharList(teamType);
        if (charList.Count <= 0)
        {
            return;
        }

        List<Vector3> dirList = new List<Vector3>();

        for (int i = 0; i < charList.Count; i++)
        {
            // Each character drops its target, idles, hides its UI and then queues one formation
            // point per waypoint.
            charList[i].TargetChar = null;
            charList[i].TargetPos.Clear();
            charList[i].SetState(CHAR_STATE.IDLE);
            charList[i].CharUI.SetActive(false);

            for (int j = 0; j < wayPositions.Count; j++)
            {
                Vector3 prevPos;
                Vector3 nextPos;

                // The direction for waypoint j points toward the next one, and the last waypoint
                // reuses the previous segment. For A(0,0,0), B(0,0,10), C(10,0,10) the directions
                // are (0,0,1), (1,0,0), (1,0,0); a single waypoint uses the first character's
                // direction toward it.
                if (j.Equals(wayPositions.Count - 1))
                {
                    if (j.Equals(0))
                    {
                        prevPos = charList[i].Position;
                        nextPos = wayPositions[j];
                    }
                    else
                    {
                        prevPos = wayPositions[j - 1];
                        nextPos = wayPositions[j];
                    }
                }
                else
                {
                    prevPos = wayPositions[j];
                    nextPos = wayPositions[j + 1];
                }

                // Directions are computed only for the first character, so the whole team shares
                // one path shape and differs only by deck offset.
                if (i.Equals(0))
                {
                    dirList.Add((nextPos - prevPos).normalized);
                }

                charList[i].TargetPos.Enqueue(GetDeckPosition(wayPositions[j], dirList[j], charList[i].DeckPos, DECK_POS_GAP));
            }
        }
    }

    private IEnumerator WarpTeam(TEAM_TYPE teamType)
    {
        // The warp takes 1.0 scaled second: vanish at once, hide after 0.1 s, reposition and go to
        // WAIT after 0.4 s more, and reappear 0.5 s after that. Dead members are skipped at each
        // step.
        List<CharacterBase> charList = GetTeamCharList(teamType);
        DungeonSector curSector = MapManager.GetCurSector();
        Vector3 startPos = curSector.GetStartPosition();
        Vector3 forward = curSector.GetSectorDirection();

        for (int i = 0; i < charList.Count; i++)
        {
            if (charList[i].IsDead(false))
            {
                continue;
            }

            charList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.DISAPPEAR, "Effect");
            charList[i].TargetChar = null;
            charList[i].SetState(CHAR_STATE.FLY);
        }

        yield return new WaitForSeconds(0.1f);

        for (int i = 0; i < charList.Count; i++)
        {
            if (charList[i].IsDead(false))
            {
                continue;
            }

            charList[i].SetActive(false, false);
        }

        yield return new WaitForSeconds(0.4f);
        // WAIT is set while the team is still hidden, so the wave and UI are ready before the
        // characters reappear.
        SetState(DUNGEON_STATE.WAIT);

        for (int i = 0; i < charList.Count; i++)
        {
            if (charList[i].IsDead(false))
            {
                continue;
            }

            // Characters are placed at the new sector's start point in formation around it.
            charList[i].Transform.position = GetDeckPosition(startPos, forward, charList[i].DeckPos, DECK_POS_GAP);
        }
        yield return new WaitForSeconds(0.5f);

        for (int i = 0; i < charList.Count; i++)
        {
            if (charList[i].IsDead(false))
            {
                continue;
            }

            charList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
            charList[i].SetActive(true, false);
            charList[i].Transform.forward = forward;
        }
    }

    private void SetActiveMyTeamCollider(bool b)
    {
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            // Turns every own character's collider on or off; SetPlayState turns them on.
            m_myCharList[i].Collider.enabled = b;
        }
    }

    public NobDefine.MAP_MOVE_TYPE GetCurrentMoveType()
    {
        // The map's movement style applies only while walking in MOVE or MAPSTART; any other state
        // reports RUN.
        if (State.Equals(DUNGEON_STATE.MOVE) || State.Equals(DUNGEON_STATE.MAPSTART))
        {
            return MapManager.GetMapInfo().moveType;
        }

        return NobDefine.MAP_MOVE_TYPE.RUN;
    }

    /// <summary>
    /// forwardDir은 반드시 노말라이즈 된 상태로 들어와야 함!!!
    /// </summary>
    public virtual Vector3 GetDeckPosition(Vector3 pos, Vector3 forwardDir, NobDefine.DECK_POS deckPos, float gap = DECK_POS_GAP)
    {
        // Sideways vectors are renormalized but forward offsets are not, so an unnormalized
        // forward would stretch only the forward part. With forward (0,0,1), gap 2 and origin pos:
        // FRONT (0,0,2), LEFT (-2,0,0), RIGHT (2,0,0), BACK (0,0,-2), FRONTLEFT (-3,0,2),
        // FRONTRIGHT (3,0,2), BACKLEFT (-5,0,-2), BACKRIGHT (5,0,-2).
        if (deckPos.Equals(NobDefine.DECK_POS.FRONT))
        {
            return pos + forwardDir * gap;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.LEFT))
        {
            Vector3 up = new Vector3(0f, 1f, 0f);
            Vector3 left = Vector3.Cross(forwardDir, up).normalized;
            return pos + left * gap;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.RIGHT))
        {
            Vector3 up = new Vector3(0f, 1f, 0f);
            Vector3 right = -Vector3.Cross(forwardDir, up).normalized;
            return pos + right * gap;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.BACK))
        {
            Vector3 back = -forwardDir;
            return pos + back * gap;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.FRONTLEFT))
        {
            Vector3 up = new Vector3(0f, 1f, 0f);
            Vector3 left = Vector3.Cross(forwardDir, up).normalized;
            return pos + forwardDir * gap + left * gap * 1.5f;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.FRONTRIGHT))
        {
            Vector3 up = new Vector3(0f, 1f, 0f);
            Vector3 right = -Vector3.Cross(forwardDir, up).normalized;
            return pos + forwardDir * gap + right * gap * 1.5f;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.BACKLEFT))
        {
            Vector3 up = new Vector3(0f, 1f, 0f);
            Vector3 left = Vector3.Cross(forwardDir, up).normalized;
            return pos - forwardDir * gap + left * gap * 2.5f;
        }
        else if (deckPos.Equals(NobDefine.DECK_POS.BACKRIGHT))
        {
            Vector3 up = new Vector3(0f, 1f, 0f);
            Vector3 right = -Vector3.Cross(forwardDir, up).normalized;
            return pos - forwardDir * gap + right * gap * 2.5f;
        }

        // Any other deck position stands on the anchor point itself.
        return pos;
    }
    #endregion Wave, Move

    private void OnClickMonster(CharacterBase mon)
    {
        // Sets the same plain target on every own character; unlike SetFocusAttack it does not
        // force the target.
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].TargetChar = mon;
        }
    }

    public List<CharacterBase> GetTeamCharList(TEAM_TYPE teamType)
    {
        // Any team type other than ENEMY selects the player's list.
        return teamType.Equals(TEAM_TYPE.ENEMY) ? m_enemyList : m_myCharList;
    }

    ////////////////////////////////////////////////////////////
    // 캐릭터 생성 및 삭제
    ////////////////////////////////////////////////////////////
    #region Create, Remove, Regen
    #region Remove
    public virtual void Remove(CharacterBase cb)
    {
        // Visual cleanup happens for both sides before the team-specific removal, and the animator
        // is frozen so the body holds its final pose while fading.
        cb.Shadow.HideShadow();
        cb.Renderer.SetDisappear(1f);
        cb.CharUI.SetActive(false);
        cb.Animator.speed = 0f;

        if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            RemoveMyChar(cb);
        }
        else
        {
            RemoveEnemyChar(cb);
        }
    }

    public void RemoveMyChar(CharacterBase cb)
    {
        // After the battle is decided, removals are ignored and the lists stay as they were.
        if (IsGameEndState())
        {
            return;
        }

        // A friend swap is tried first; when it starts, the dead entry stays listed until
        // RegenFriend replaces it in place.
        if (false == TryRegenFriend(cb) && m_myCharList.Contains(cb))
        {
            m_myCharList.Remove(cb);
			m_camManager.RemoveTarget(cb);
            m_uiManager.SetDieCharacter(cb);
        }
    }

    public void RemoveEnemyChar(CharacterBase cb)
    {
        if (IsGameEndState())
        {
            return;
        }

        // A dying boss clears the boss field and hides its gauge.
        if (cb.IsMonster && ((MonsterBase)cb).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
        {
            m_boss = null;
            UIManager.SetActiveBossGauge(false);
        }

        if (m_enemyList.Contains(cb))
        {
            m_enemyList.Remove(cb);
			m_camManager.RemoveTarget(cb);
            m_uiManager.SetDieCharacter(cb);
        }

        // Only during PLAY: an empty enemy list first tries the next wave, then the next sector,
        // whose move is reserved for FixedUpdate; if neither exists, the victory check in
        // OnDieCharacter decides the end.
        if (State.Equals(DUNGEON_STATE.PLAY))
        {
            if (m_enemyList.Count <= 0)
            {
                if (SetNextWave())
                {
                }
                else if (m_mapManager.SetNextSector())
                {
                    m_reservMoveNextSector = true;
                }
            }
            else
            {
                // With enemies left, the sector's monster count is refreshed.
                m_mapManager.GetCurSector().SetMonsterCount(m_enemyList.Count);
            }
        }
    }

    private IEnumerator ReservateMoveNextSector(float delay)
    {
        // After the delay, the move waits behind a running skill event by leaving the reservation
        // for FixedUpdate.
        yield return new WaitForSeconds(delay);

        if (IsSkillEvent())
        {
            m_reservMoveNextSector = true;
        }
        else
        {
            m_reservMoveNextSector = false;
            SetState(DUNGEON_STATE.MOVE);
        }
    }

    public virtual void DestroyCharacter(CharacterBase cb)
    {
        // Monsters are destroyed and removed from the camera; heroes are only deactivated so they
        // can still be referenced.
        if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM) && m_myCharList.Contains(cb))
        {
            m_myCharList.Remove(cb);
        }
        else if (cb.TeamType.Equals(TEAM_TYPE.ENEMY) && m_enemyList.Contains(cb))
        {
            m_enemyList.Remove(cb);
        }

        if (cb.IsMonster)
        {
            CamManager.RemoveTarget(cb);
            cb.Effect.DestroyAppearEffect();
            cb.Effect.DestroyConditionEffect();
            Destroy(cb.Transform.gameObject);
        }
        else
        {
            cb.SetActive(false, true);
        }
    }

    public virtual void DeatroyCharacterForced(CharacterBase cb)
    {
        // Destroys the object whatever its team and does not take it out of the team lists.
        CamManager.RemoveTarget(cb);
        cb.Effect.DestroyAppearEffect();
        cb.Effect.DestroyConditionEffect();
        cb.Skill.DestroyExSkillCamera();

        Destroy(cb.gameObject);
    }

    public void EndCurWave()
    {
        // Only raises a flag; CheckWave advances the wave in a later physics step.
        m_curWaveEnd = true;
    }

    public virtual bool SetNextWave()
    {
        // Returns whether the current sector had another phase to start.
        return m_mapManager.GetCurSector().SetNextPhase();
    }

    ////////////////////////////////////////////////////////////
    // 부활
    ////////////////////////////////////////////////////////////
    public virtual void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        // A character already dead is ignored, so duplicate death reports do nothing.
        if (cb.IsDead(false))
        {
            return;
        }

        if(null != sender)
        {
            // The victim turns to face its killer before dying.
            cb.Transform.LookAt(sender.Transform);
        }

        // A successful revive skips the whole death path, including the win and loss checks.
        if (TryRevive(cb))
        {
        }
        else
        {
            cb.SetState(CHAR_STATE.DIE);

            if (cb.TeamType.Equals(TEAM_TYPE.ENEMY))
            {
                // Only a boss dying in the last sector ends the battle as a win; other enemy
                // deaths leave progress to RemoveEnemyChar.
                if (MapManager.IsLastSector() && cb.IsMonster && ((MonsterBase)cb).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
                {
                    if(Mode == noblesse.Define.DungeonMode.WORLD_BOSS_MODE 
                        && Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_3_ALL_ENEMY_DEAD)
                    {
                        // In this world-boss dungeon type every boss must die: with 3 enemies
                        // added through AddEnemy the counter starts at 3 and the win comes on the
                        // third boss death.
                        m_WorldDungeon3_BossCnt--;
                        
                        if(m_WorldDungeon3_BossCnt <= 0)
                        {
                            m_isWin = true;
                            StartCoroutine(CamManager.SetLastAttack(0.6f, 0.6f, cb));
                            SetState(DUNGEON_STATE.END);
                        }
                    }
                    else
                    {
                        m_isWin = true;
                        StartCoroutine(CamManager.SetLastAttack(0.6f, 0.6f, cb));
                        SetState(DUNGEON_STATE.END);
                    }                   
                }
                
            }
            else
            {
                // Every listed member is checked, including those already dead; the battle is lost
                // only when none is alive.
                bool isAllDie = true;
                for (int i = 0; i < m_myCharList.Count; i++)
                {
                    if (!m_myCharList[i].IsDead(false))
                    {
                        isAllDie = false;
                    }
                }
                if (isAllDie == true)
                {
                    m_isWin = false;

                    StartCoroutine(CamManager.SetLastAttack(0.6f, 0.6f, cb));
                    SetState(DUNGEON_STATE.END);
                }
            }

            // A dead monster's registered condition passives of all four types are dropped so they
            // stop applying.
            if(cb.IsMonster)
            {
                RemovePassive(cb, NobDefine.SKILL_TYPE.Passive1);
                RemovePassive(cb, NobDefine.SKILL_TYPE.Passive2);
                RemovePassive(cb, NobDefine.SKILL_TYPE.Awaken);
                RemovePassive(cb, NobDefine.SKILL_TYPE.Leader);
            }

            // The bubble UI is refreshed because the dead character's skills no longer count as
            // usable.
            UpdateSkillBubbleUI();
        }
    }

    protected virtual bool TryRevive(CharacterBase cb)
    {
        // The wave stone never revives.
        if (cb.Equals(Stone))
        {
            return false;
        }

        // The character's own revive passive is used first, then the first teammate, the victim
        // included, whose team revive option is available.
        PassiveSkillData passivSkillData = cb.Skill.GetOwnReviveOption();
        if (null != passivSkillData)
        {
            cb.Revive(passivSkillData);
            return true;
        }

        List<CharacterBase> charList = GetTeamCharList(cb.TeamType);
        for (int i = 0; i < charList.Count; i++)
        {
            passivSkillData = charList[i].Skill.GetTeamReviveOption();
            if (null != passivSkillData)
            {
                cb.Revive(passivSkillData);
                return true;
            }
        }

        return false;
    }

    public virtual bool TryImmortal(CharacterBase cb)
    {
        if (cb.Equals(Stone))
        {
            return false;
        }

        PassiveSkillData data = null;

        // A team immortality option from any teammate is applied to every teammate; only without
        // one is the character's own option applied to that character alone.
        List<CharacterBase> charList = GetTeamCharList(cb.TeamType);
        for (int i = 0; i < charList.Count; i++)
        { 
            data = charList[i].Skill.GetTeamImmortalOption();
            if (null != data)
            {
                break;
            }
        }

        if (null != data)
        {
            for (int i = 0; i < charList.Count; i++)
            {
                charList[i].Skill.ProcessImmortal(data);
            }

            return true;
        }

        data = cb.Skill.GetOwnImmortalOption();
        if (null != data)
        {
            cb.Skill.ProcessImmortal(data);
            return true;
        }

        return false;
    }
    #endregion Remove, Regen
    #endregion Create, Remove, Regen

    ////////////////////////////////////////////////////////////
    // 타임스케일 및 자동, 텀형
    ////////////////////////////////////////////////////////////
    #region TimeScale, Auto, View
    public void SetNextAuto()
    {
        // Steps to the next AUTO_TYPE value and wraps to 0 at COUNT; the auto buff is not checked
        // here.
        int cur = (int)Singleton<WorldData>.Instance.m_playerData.DungeonAutoType;
        cur++;

        if (cur >= (int)AUTO_TYPE.COUNT)
        {
            cur = 0;
        }

        SetAutoType((AUTO_TYPE)cur);
    }

    protected void SetAutoType(AUTO_TYPE type)
    {
        // Saves the choice to prefs and player data, updates the button, and applies it to every
        // character currently in m_myCharList.
        BetterPlayerPrefs.SetInt("DungeonAuto", (int)type);
        Singleton<WorldData>.Instance.m_playerData.DungeonAutoType = type;

        m_uiManager.SetAutoBtn(type);

        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].SetAutoType(type);
        }
    }

    public void SetOriginAcceleration()
    {
        // Without the acceleration buff the speed always falls back to FIRST, whatever was saved.
        if (Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_Acceleration) == null)
        {
            SetAcceleration(ACCEL_TYPE.FIRST);
        }
        else
        {
            SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);
        }
    }

    protected void SetAcceleration(ACCEL_TYPE type)
    {
        // Saves the choice and applies its rate to the global time scale at once.
        BetterPlayerPrefs.SetInt("DungeonAccel", (int)type);
        Singleton<WorldData>.Instance.m_playerData.DungeonAccelType = type;

        float rate = GetTimeRate(type);
        Time.timeScale = rate;

        m_uiManager.SetAccelerationBtn(type);
    }

    public void SetTimeScaleRate(float rate)
    {
        // Multiplies the saved speed's rate: SECOND in story mode gives 1.3, so a rate of 1.2
        // yields 1.56 and a rate of 0 pauses the game.
        Time.timeScale = GetTimeRate(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType) * rate;
    }

    public void SetNextAcceleration()
    {
        int cur = (int)Singleton<WorldData>.Instance.m_playerData.DungeonAccelType;
        cur++;

        // Debug builds cycle through every speed up to COUNT; release builds wrap to 0 once the
        // next value reaches THIRD's value.
        if (WorldData.isEditor || BuildDefine.isDebugMode)
        {
            if (cur >= (int)ACCEL_TYPE.COUNT)
            {
                cur = 0;
            }
        }
        else
        {
            if (cur >= (int)ACCEL_TYPE.THIRD)
            {
                cur = 0;
            }
        }

        SetAcceleration((ACCEL_TYPE)cur);
    }

    public void OnClickHold()
    {
        SetHold(!IsHold);
    }

    public void SetHold(bool b)
    {
        // The release time is reset on both set and clear, to current play time plus HOLD_TIME.
        m_isHold = b;
        m_releaseHoldTime = m_playTime + HOLD_TIME;

        for (int i = 0; i < m_myCharList.Count; i++)
        {
            // Living own characters drop queued moves and take the new hold flag.
            if (m_myCharList[i].IsDead(false) == false)
            {
                m_myCharList[i].ResetTargetPos();
                m_myCharList[i].IsHold = b;
            }
        }

        UIManager.SetHoldBtn(m_isHold);
    }

    public void SetNextViewType()
    {
        // Steps to the next view type and wraps to 0 at COUNT.
        int cur = (int)Singleton<WorldData>.Instance.m_playerData.DungeonViewType;
        cur++;

        if (cur >= (int)DUNGEON_CAM_TARGET_TYPE.COUNT)
        {
            cur = 0;
        }

        SetViewType((DUNGEON_CAM_TARGET_TYPE)cur);
    }

    protected void SetViewType(DUNGEON_CAM_TARGET_TYPE type)
    {
        Singleton<WorldData>.Instance.m_playerData.DungeonViewType = type;

        // Each view type sets the camera's field-of-view range: NEAR 20–40, MIDDLE 25–45, FAR
        // 30–50; another value keeps the previous range.
        if (type.Equals(DUNGEON_CAM_TARGET_TYPE.NEAR))
        {
            CamManager.MIN_CAM_FOV = 20f;
            CamManager.MAX_CAM_FOV = 40f;
        }
        else if (type.Equals(DUNGEON_CAM_TARGET_TYPE.MIDDLE))
        {
            CamManager.MIN_CAM_FOV = 25f;
            CamManager.MAX_CAM_FOV = 45f;
        }
        else if (type.Equals(DUNGEON_CAM_TARGET_TYPE.FAR))
        {
            CamManager.MIN_CAM_FOV = 30f;
            CamManager.MAX_CAM_FOV = 50f;
        }

        // Both the main and highlight cameras start at the narrow end of the range.
        CamManager.GetCurCamera().fieldOfView = CamManager.MIN_CAM_FOV;
        CamManager.GetHightlightCamera().fieldOfView = CamManager.MIN_CAM_FOV;
        m_uiManager.SetViewTypeBtn(type);
    }

    private float GetTimeRate(ACCEL_TYPE type)
    {
        // SECOND runs at 1.8 in PvP modes, 1.3 in story mode and 1.6 elsewhere; THIRD runs at 2;
        // anything else runs at 1.
        if (type.Equals(ACCEL_TYPE.SECOND))
        {
			if (IsPvP())
            {
                return 1.8f;
            }
			if (Mode.Equals(noblesse.Define.DungeonMode.STORY_MODE))
            {
                return 1.3f;
            }
			return 1.6f;
        }
        else 
        { 
            if (type.Equals(ACCEL_TYPE.THIRD))
            {
                return 2f;
            }
        }

        return 1f;
    }
    #endregion TimeScale, Auto, View

    ////////////////////////////////////////////////////////////
    // Focus, Freeze
    ////////////////////////////////////////////////////////////
    #region Focus, Freeze
    public void OnClickFocus()
    {
		// Ignored during a skill event or after the battle is decided.
		if (null != m_curSkillData)
		{
			return;
		}

		if (IsGameEndState())
		{
			return;
		}

        // From PLAY it enters focus mode only if some enemy is alive; pressing again in focus mode
        // returns to PLAY.
        if (State.Equals(DUNGEON_STATE.PLAY))
        {
            bool existAliveMonster = false;
            for (int i = 0; i < m_enemyList.Count; i++)
            {
                if (!m_enemyList[i].IsDead(false))
                {
                    existAliveMonster = true;
                    break;
                }
            }

            if (existAliveMonster)
            {
                SetState(DUNGEON_STATE.FOCUSATTACK);
            }
        }
		else if (State.Equals(DUNGEON_STATE.FOCUSATTACK))
		{
			SetState(DUNGEON_STATE.PLAY);
		}
    }

    public void SetFreeze(bool b, CharacterBase ignoreChar = null)
    {
        // Each entity's own time scale is set to 0 or 1, except ignoreChar, which keeps its
        // current scale; null entries are skipped.
        m_isFreeze = b;
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            if (null == m_myCharList[i])
            {
                continue;
            }

            if (null == ignoreChar || false == ignoreChar.Equals(m_myCharList[i]))
            {
                m_myCharList[i].SetTimeScale(b ? 0f : 1f);
            }
        }

        for (int i = 0; i < m_enemyList.Count; i++)
        {
            if (null == m_enemyList[i])
            {
                continue;
            }

            if (null == ignoreChar || false == ignoreChar.Equals(m_enemyList[i]))
            {
                m_enemyList[i].SetTimeScale(b ? 0f : 1f);
            }
        }

        for (int i = 0; i < m_trapList.Count; i++)
        {
            m_trapList[i].SetTimeScale(b ? 0f : 1f);
        }

        // The wave stone freezes with everyone else.
        if (null != Stone)
        {
            Stone.SetTimeScale(b ? 0f : 1f);
        }
    }

    private IEnumerator SetFreezeDuringTime(float time, CharacterBase ignoreChar)
    {
        // Freezes all but one character for a scaled duration, then unfreezes everyone.
        SetFreeze(true, ignoreChar);
        yield return new WaitForSeconds(time);
        SetFreeze(false, null);
    }

    protected IEnumerator StartEndSlow(float startScale, float duringTime, float endScale)
    {
        // The slowed stretch uses scaled time: 0.6 s at scale 0.3 takes about 2 real seconds.
        Time.timeScale = startScale;

        yield return new WaitForSeconds(duringTime);

        Time.timeScale = endScale;
    }
    
    public void SetSkillEventDark(bool b, CharacterBase cb, float alpah = 1f)
    {
        // The acting character and its current target stay highlighted while the rest darkens.
        List<CharacterBase> ignoreCharList = new List<CharacterBase>();
        ignoreCharList.Add(cb);
        ignoreCharList.Add(cb.TargetChar);

        SetSkillEventDark(b, ignoreCharList, cb, alpah);
    }
    
    public void SetSkillEventDark(bool b, List<CharacterBase> ignoreCharList, CharacterBase skillChar, float alpha = 1f)
    {
        SetCharacterDark(b, ignoreCharList, skillChar);
        CamManager.SetDark(b, alpha, skillChar);

        // The map is hidden only for full darkness or when a skill owner is given; removing
        // darkness always shows it again. Focus mode (0.7, no owner) and the boss effect (0, no
        // owner) keep the map visible.
        if (b)
        {
            if (alpha >= 1f || null != skillChar)
            {
                MapManager.SetActiveMap(false);
            }
        }
        else
        {
            MapManager.SetActiveMap(true);
        }
    }

    public void SetCharacterDark(bool b, List<CharacterBase> ignoreCharList = null, CharacterBase skillChar = null)
    {
        // Darkening only moves the listed characters and the skill owner to the Highlight layer;
        // undarkening puts every character in both team lists back on the Player layer.
        if (b)
        {
            if (null != ignoreCharList)
            {
                for (int i = 0; i < ignoreCharList.Count; i++)
                {
                    ignoreCharList[i].SetLayer("Highlight");
                }
            }

            if (null != skillChar)
            {
                skillChar.SetLayer("Highlight");
            }
        }
        else
        {
            for (int i = 0; i < m_myCharList.Count; i++)
            {
                m_myCharList[i].SetLayer("Player");
            }

            for (int i = 0; i < m_enemyList.Count; i++)
            {
                m_enemyList[i].SetLayer("Player");
            }
        }
    }
    #endregion Focus, Freeze



    ////////////////////////////////////////////////////////////
    // 스킬처리
    ////////////////////////////////////////////////////////////
    #region Skill Process

    public virtual void OnClickSkill(DungeonSkillData skillData)
    {
        // Skills are queued in the player's skill manager rather than started here.
        SkillManager.ReservationSkill(skillData);
    }

    public virtual void CheckSkillSP(CharacterBase charBase)
    {
    }

    public virtual IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true)
    {
        CharacterBase skillOwner = skillData.owner;

        // Dark, freeze and m_curSkillData are set before any wait, so input, waves and the boss
        // effect are blocked for the whole event.
        SetDark(skillData);
        SetFreeze(true, skillOwner);

        m_curSkillData = skillData;

        if (skillData.skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme))
        {
            // For Extreme skills the owner is paused while the cutscene plays, then resumed for
            // its own action.
            skillOwner.SetTimeScale(0f);

			if (showCutScene)
			{
				// Waits for the UI cutscene coroutine to finish before going on.
				yield return UIManager.ShowCutSceneEvent(skillData, skillOwner);
			}

			skillOwner.SetTimeScale(1f);

			if (showCamEffect)
			{
				UIManager.ShowOutLineEffect(0f);
				UIManager.SetActiveSkillUI(true);

				if (skillData.successUseBubble)
				{
					UIManager.ShowBubbleSkillDesc(skillData.skillData.tableData.chainString
												, skillData.skillData.tableData.applyValue
												, 2f);
				}

				if (Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowSkillEvent) && showCamEffect == true)
				{
					m_camManager.StartExtremeSkill(skillData, skillOwner);
				}
			}
        }
        else if (showCamEffect)
        {
            UIManager.ShowOutLineEffect(0f);
            UIManager.ShowSkillRipEffect(skillData);

            if (skillData.successUseBubble)
            {
                UIManager.ShowBubbleSkillDesc(skillData.skillData.tableData.chainString
                                            , skillData.skillData.tableData.applyValue
                                            , 2f);
            }

			if (Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.ShowSkillEvent))
			{
				m_camManager.StartNormalSkill(skillData, skillOwner);
			}
        }

        // Auto skill checks stop for the event; EndSkillEvent starts them again.
        SkillManager.StopAutoSkillCheck();
    }

	protected void SetDark(DungeonSkillData skillData)
	{
		// Full alpha with an owner given means SetSkillEventDark also hides the map.
		float alpah = 1f;
		// The owner's main-option targets stay highlighted along with the owner.
		List<CharacterBase> ignoreCharList = skillData.owner.Skill.GetMainOptionTargetList();

		SetSkillEventDark(true, ignoreCharList, skillData.owner, alpah);
	}

    protected void EndFreeze()
    {
        // Removes darkness, shows the map and unfreezes every character, trap and the stone.
        SetSkillEventDark(false, null, null);
		SetFreeze(false, null);
    }

    public virtual void EndSkillEvent()
    {
        // Does nothing without a running event, so repeated calls are harmless.
        if (null != m_curSkillData)
        {
            EndFreeze();

            m_camManager.SetFollowStateForced();
            SkillManager.StartAutoSkillCheck();
            // The enemy skill manager exists only when a subclass creates one.
            if (null != EnemySkillManager)
            {
                EnemySkillManager.StartAutoSkillCheck();
            }

            UIManager.EndCutSceneEvent(m_curSkillData.owner);
            UIManager.EndOutLineEffect();

            // Cleared last; this releases DelayEffectSkillCo, wave advance and input.
            m_curSkillData = null;
        }
    }

    public virtual void OnEndSkill(DungeonSkillData skillData)
    {
		// Only non-monster owners earn a bubble, into their own team's manager; only the player's
		// side refreshes the bubble UI.
		if (!skillData.owner.IsMonster)
		{
			if (skillData.owner.TeamType.Equals(TEAM_TYPE.MYTEAM))
			{
				SkillManager.AddBubble(skillData);
				UpdateSkillBubbleUI();
			}
			else
			{
				EnemySkillManager.AddBubble(skillData);
			}
		}
    }

    public bool IsSkillEvent()
    {
        // True while a skill cinematic is running.
        return !(null == m_curSkillData);
    }

    public bool IsCurrentSkill(DungeonSkillData skillData)
    {
        // Without a running skill, no skill is current.
        if (m_curSkillData == null)
        {
            return false;
        }

        return m_curSkillData.Equals(skillData);
    }

    public bool IsCurrentSkillCharacter(CharacterBase cb)
    {
        // False when no skill runs or it has no owner.
        if (m_curSkillData == null)
        {
            return false;
        }

        if(null == m_curSkillData.owner)
        {
            return false;
        }

        return m_curSkillData.owner.Equals(cb);
    }
    #endregion Skill Process

    ////////////////////////////////////////////////////////////
    // 타겟팅
    ////////////////////////////////////////////////////////////
    #region Targetting
    public CharacterBase GetLowestHPChar(TEAM_TYPE type)
    {
        List<CharacterBase> charList = GetTeamCharList(type);

        // Starting at 2 means any living character with a rate below 2 is taken; dead ones and
        // those with MaxHp at or below 0 are skipped, ties keep the earlier entry, and null comes
        // back when none qualifies.
        float cur = 2f;
        CharacterBase minChar = null;

        for (int i = 0; i < charList.Count; i++)
        {
            if (charList[i].IsDead(true))
            {
                continue;
            }

            if(charList[i].Stat.MaxHp <= 0)
            {
                continue;
            }

            float hpRate = (float)charList[i].Stat.HpRate;
            if (hpRate < cur)
            {
                minChar = charList[i];
                cur = hpRate;
            }
        }

        return minChar;
    }

    public CharacterBase GetCharByCharType(NobDefine.CHAR_TYPE charType, TEAM_TYPE teamType)
    {
        // Returns the first living character of the given main type, or null.
        List<CharacterBase> charList = GetTeamCharList(teamType);

        for (int i = 0; i < charList.Count; i++)
        {
            if (charList[i].IsDead(true))
            {
                continue;
            }

            if (charList[i].CharData.tableData.mainType.Equals(charType))
            {
                return charList[i];
            }
        }

        return null;
    }

    public List<CharacterBase> GetCharListByCharType(NobDefine.CHAR_TYPE charType, TEAM_TYPE teamType)
    {
        // Collects every living character of the given main type, possibly none.
        List<CharacterBase> charList = GetTeamCharList(teamType);
        List<CharacterBase> retList = new List<CharacterBase>();

        for (int i = 0; i < charList.Count; i++)
        {
            if (charList[i].IsDead(true))
            {
                continue;
            }

            if (charList[i].CharData.tableData.mainType.Equals(charType))
            {
                retList.Add(charList[i]);
            }
        }

        return retList;
    }

    public CharacterBase GetRandomChar(TEAM_TYPE type)
    {
        List<CharacterBase> charList = GetTeamCharList(type);

        // Empty list gives null; otherwise any listed entry is picked uniformly, including ones
        // already dead but still listed.
        if (charList.Count <= 0)
        {
            return null;
        }

        int addIndex = UnityEngine.Random.Range(0, charList.Count);
        return charList[addIndex];
    }
    #endregion Targetting

    ////////////////////////////////////////////////////////////
    // 페시브
    ////////////////////////////////////////////////////////////
    #region PassiveSkill
    public void AddConditionPassive(PassiveSkillData data)
    {
        // Added without a duplicate check.
        m_conditionPassivList.Add(data);
    }

    public void ProcessConditionPassiveSkillByTeaamType(TEAM_TYPE ignoreType)
    {
        // The named team's list is passed as the ignore list, so MYTEAM refreshes only passives
        // owned by enemies and enemy HP, and the reverse.
        ProcessConditionPassiveSkill(ignoreType.Equals(TEAM_TYPE.MYTEAM) ? m_myCharList : m_enemyList);
    }

    protected virtual void ProcessConditionPassiveSkill(List<CharacterBase> ignoreList = null)
    {
        // The index advances by hand so RemoveAt can drop null-owner entries without skipping the
        // next one.
        for (int i = 0; i < m_conditionPassivList.Count;)
        {
            PassiveSkillData curPassiveData = m_conditionPassivList[i];

            if (null == curPassiveData.owner)
            {
                m_conditionPassivList.RemoveAt(i);
                continue;
            }

            if (null == ignoreList || false == ignoreList.Contains(curPassiveData.owner))
            {
                // A passive without infinite duration applies to its owner alone; an infinite buff
                // applies to each target its option selects.
                if (false == curPassiveData.option.durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE))
                {
                    curPassiveData.owner.Skill.SetConditionPassive(curPassiveData);
                }
                else
                {
                    List<CharacterBase> targetList = curPassiveData.owner.Skill.GetTargetList(curPassiveData.option);
                    for (int targetIdx = 0; targetIdx < targetList.Count; targetIdx++)
                    {
                        CharacterBase curTarget = targetList[targetIdx];

                        if (null != curTarget)
                        {
                            curTarget.Skill.SetConditionPassive(curPassiveData);
                        }
                    }
                }
            }

            ++i;
        }

        // After passives are reapplied, HP from buffs and the HP bars are refreshed for
        // non-ignored own characters and non-monster enemies.
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            if (null != ignoreList && ignoreList.Contains(m_myCharList[i]))
            {
                continue;
            }

            m_myCharList[i].Stat.UpdateHPByBuff();
            m_myCharList[i].CharUI.UpdateHP();
        }
        for (int i = 0; i < m_enemyList.Count; i++)
        {
            if (m_enemyList[i].IsMonster)
            {
                continue;
            }

            if (null != ignoreList && ignoreList.Contains(m_enemyList[i]))
            {
                continue;
            }

            m_enemyList[i].Stat.UpdateHPByBuff();
            m_enemyList[i].CharUI.UpdateHP();
        }
    }

    public void RemovePassive(CharacterBase cb, NobDefine.SKILL_TYPE type)
    {
        // Removes every entry with this owner and type, so duplicates go too; the index stays put
        // after a removal.
        int i = 0;
        while (i < m_conditionPassivList.Count)
        {
            if (m_conditionPassivList[i].owner.Equals(cb) && m_conditionPassivList[i].type.Equals(type))
            {
                m_conditionPassivList.RemoveAt(i);
                continue;
            }

            ++i;
        }
    }

    public void RemoveTeamPassive(TEAM_TYPE team)
    {
        // Rebuilds the list keeping only passives owned by other teams.
        List<PassiveSkillData> resultList = new List<PassiveSkillData>();

        for (int i = 0; i < m_conditionPassivList.Count; i++)
        {
            PassiveSkillData current = m_conditionPassivList[i];
            if (current.owner.TeamType != team)
            {
                resultList.Add(current);
            }
        }

        m_conditionPassivList = resultList;
    }

    public void RemoveAllPassive()
    {
        // Drops every registered condition passive at once.
        m_conditionPassivList.Clear();
    }
    #endregion PassiveSkill

    ////////////////////////////////////////////////////////////
    // Appear 시작지점
    ////////////////////////////////////////////////////////////
    #region Appear
    public CharacterBase FindBoss()
    {
        // Every enemy entry is cast to MonsterBase, so the list must hold only monsters here;
        // returns the first boss or null.
        for (int i = 0; i < m_enemyList.Count; i++)
        {
            if (((MonsterBase)m_enemyList[i]).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
            {
                return m_enemyList[i];
            }
        }

        return null;
    }

    protected virtual void SetStartDialogueState()
    {
        int startMessageType = MapManager.GetMapInfo().dialogueType;
        int startFile = MapManager.GetMapInfo().startDialogue;

        // Start dialogue is skipped with no start file, in continue mode, or for an
        // already-cleared stage when replays are off.
        if (startFile <= 0 || Singleton<ContinueManager>.Instance.IsContinue || (IsCleared == true && Singleton<WorldData>.Instance.m_playerData.m_StageData.m_showDialogue == false))
        {
            SetState(DUNGEON_STATE.MAPSTART);
        }
        else
        {
            if (startMessageType.Equals(1) || startMessageType.Equals(3))
            {
                StartCoroutine(Singleton<DialogueManager>.Instance.StartDialogue(MapManager.GetMapInfo().startDialogue, OnEndStartDialogue, 0.5f));
            }
            else
            {
                StartCoroutine(Singleton<DialogueManager>.Instance.StartDialogue(MapManager.GetMapInfo().startDialogue, OnEndStartDialogue, 0.5f));
            }
        }
    }

    protected virtual void SetMapStartState()
    {
        // Sets the normal speed, then runs the entry walk 1.2 times faster.
        if (Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_Acceleration) == null)
        {
            SetAcceleration(ACCEL_TYPE.FIRST);
        }
        else
        {
            SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);
        }
        SetTimeScaleRate(1.2f);


        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].Effect.SetActiveBottomEffect(false);
            m_myCharList[i].CharUI.SetActive(false);
        }

        // The map-start banner takes 0.72 s to slide in and stays for 3.2 s.
        const float moveTime = 0.72f;
        const float playTime = 3.2f;

        UIManager.StartMapStartUI(moveTime, playTime, 1.0f, iTween.EaseType.easeOutQuad);

        CamManager.SetState(DUNGEON_CAM_STATE.MAPSTART);
        CamManager.ShowViewPortZoomEffect(moveTime, 0.7f, 1.0f, iTween.EaseType.easeOutQuad);

        List<Vector3> posList = new List<Vector3>();
        posList.AddRange(MapManager.GetCurSector().GetWayPositions());
        // The first waypoint is dropped so the walk begins at the second; the sector must list at
        // least one waypoint.
        posList.RemoveAt(0);

        MoveTeam(posList, TEAM_TYPE.MYTEAM);

        // In story mode the current act is recorded and its cleared list requested if not already
        // held.
        if (this.Mode == noblesse.Define.DungeonMode.STORY_MODE)
        {
            Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage = m_mapManager.GetMapInfo().groupIndex;
            if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsExistActInfo(m_mapManager.GetMapInfo().tableIndex) == false)
                CallClearStageList();
        }
    }

    protected virtual void SetAppearState()
    {
        // Normal speed returns, and WAIT follows after 0.5 scaled seconds.
        SetTimeScaleRate(1f);
        CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
        StartCoroutine(SetStateWithDelay(DUNGEON_STATE.WAIT, 0.5f));
    }

    protected virtual void SetWaitState()
    {
        // Advances the wave before the UI and camera are refreshed for it.
        SetNextWave();

        UIManager.SetActiveUiCamera(true);
        UIManager.EndOutLineEffect();
        UIManager.ShowMoveLabel(false);
        UpdateStageLabel();

        // The start text is not shown on map 100001.
        if (!State.Equals(DUNGEON_STATE.BOSSAPPEAR) && !MapManager.GetMapInfo().tableIndex.Equals(100001))
        {
            UIManager.ShowStartTextEffect();
        }

        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].CharUI.SetActive(true);
            m_myCharList[i].Effect.SetActiveBottomEffect(true);
        }

        CamManager.UpdateFollowGap();
        
        // Coming from APPEAR the camera enters READY; otherwise it follows directly.
        if (CamManager.GetState().Equals(DUNGEON_CAM_STATE.APPEAR))
        {
            CamManager.SetState(DUNGEON_CAM_STATE.READY);
        }
        else
        {
            CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
        }

        // Passive labels are shown only on the first sector.
        if (MapManager.GetCurSectorIndex() <= 0)
        {
            StartCoroutine(ShowPassiveState());
        }

        // On map 100001, the boss-or-play decision comes 2.5 s later through
        // OnFinishSectorStartEffect.
        if (MapManager.GetMapInfo().tableIndex.Equals(100001))
        {
            Invoke("OnFinishSectorStartEffect", 2.5f);
        }
    }

    public void OnFinishSectorStartEffect()
    {
        // Picks BOSSAPPEAR when the enemy list holds a boss, else PLAY.
        m_boss = FindBoss();
        if (null != m_boss)
        {
            SetState(DUNGEON_STATE.BOSSAPPEAR);
        }
        else
        {
            SetState(DUNGEON_STATE.PLAY);
        }
    }

    protected virtual void SetPlayState()
    {
        // The timer starts only on the first entry to PLAY; later entries leave it as it is.
        if (m_playTime.Equals(0f))
        {
            m_isTimer = true;
        }
		// The camera keeps its skill-event view while a cinematic runs.
		if (null == m_curSkillData)
		{
			m_camManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
		}
		SkillManager.StartAutoSkillCheck();
		EndFreeze();
		SetActiveMyTeamCollider(true);
        SetOriginAcceleration();
    }

    protected virtual IEnumerator ShowPassiveState()
    {
        // Passives are applied for both teams before their labels are shown.
        ProcessConditionPassiveSkill();

        int maxPassiveCount = 0;
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            int curCount = m_myCharList[i].Stat.GetPassiveCount();
            if (maxPassiveCount < curCount)
            {
                maxPassiveCount = curCount;
            }
        }

        // Labels come in rounds, one index per round across the team; counts of 2, 3 and 1 give 3
        // rounds with 0.9 s waits between them and none after the last.
        for (int passiveIdx = 0; passiveIdx < maxPassiveCount; passiveIdx++)
        {
            for (int i = 0; i < m_myCharList.Count; i++)
            {
                m_myCharList[i].ShowPassiveLabel(passiveIdx, 0.3f, 0.5f);
            }

            if (passiveIdx < maxPassiveCount - 1)
            {
                yield return new WaitForSeconds(0.9f);
            }
        }
    }

    public void UpdateSkillBubbleUI()
    {
        // After the battle is decided the bubble effects and descriptions are hidden.
        if (IsGameEndState())
        {
            UIManager.HideSkillBubbleEffect();
            UIManager.HideBubbleSkillDesc();
            return;
        }

        List<DungeonSkillData> useableList = new List<DungeonSkillData>();
        for (int charIdx = 0; charIdx < m_myCharList.Count; charIdx++)
        {
            if (m_myCharList[charIdx].IsDead(true))
            {
                continue;
            }
            List<DungeonSkillData> skillList = m_myCharList[charIdx].Skill.GetSkillList();
            
            for (int skillIdx = 0; skillIdx < skillList.Count; skillIdx++)
            {
                NobTableData.SkillTableData skillTable = skillList[skillIdx].skillData.tableData;

                if (skillTable.type.Equals(NobDefine.SKILL_TYPE.Active1) 
                    || skillTable.type.Equals(NobDefine.SKILL_TYPE.Active2)
                    || skillTable.type.Equals(NobDefine.SKILL_TYPE.Extreme))
                {
                    // Only Active1, Active2 and Extreme skills with a positive cost count: with 3
                    // bubbles, a cost of 2 is usable, 4 is not, and 0 is never shown.
                    if (skillTable.useBubble > 0 && SkillManager.CurBubbleCount >= skillTable.useBubble)
                    {
                        useableList.Add(skillList[skillIdx]);
                    }
                }
            }
        }

        if (null != UIManager)
        {
            UIManager.SetBubbleCount(SkillManager.CurBubbleCount);
            UIManager.UpdateBubbleSkillEffect(useableList);
        }
    }

    private IEnumerator DelayEffectSkillCo()
    {
        Debuger.Log("DelayEffectSkillCo 시작 Time  " + Time.realtimeSinceStartup);
        // WaitUntil checks the condition once per frame until the skill event ends.
        yield return new WaitUntil(() => null == m_curSkillData);
        Debuger.Log("DelayEffectSkillCo 완료 Time  " + Time.realtimeSinceStartup);
        
        ShowBossAppearEffect();
    }

    protected virtual void ShowBossAppearEffect()
    {
        // All but the boss freeze; hiding its UI and a near-zero search range keep the boss from
        // engaging during the cutscene.
        SetFreeze(true, Boss);
        Boss.CharUI.SetActive(false);
        Boss.Stat.SearchRange = 0.0001f;

        List<CharacterBase> ignoreChar = new List<CharacterBase>();
        ignoreChar.Add(Boss);

        // Alpha 0 with no owner keeps the map visible while the boss stands out.
        SetSkillEventDark(true, ignoreChar, null, 0f);
        SetTimeScaleRate(1f);

        CamManager.SetState(DUNGEON_CAM_STATE.BOSSEFFECT);
        Boss.SetState(CHAR_STATE.BOSSAPPEAR);

        // Other living enemies and the whole own team are hidden for the cutscene.
        for (int i = 0; i < m_enemyList.Count; i++)
        {
            if (false == m_enemyList[i].Equals(Boss) && !m_enemyList[i].IsDead(false))
            {
                m_enemyList[i].SetActive(false, false);
            }
        }
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].SetActive(false, false);
        }
    }

    public virtual void StartBossAppearUI()
    {
        // With the boss-effect option off, the gauge shows at once and play resumes; otherwise the
        // UI runs the appearance.
        if (Singleton<OptionManager>.Instance.GetValue<bool>(OptionManager.Group.BossEffect).Equals(false))
        {
            UIManager.SetActiveBossGauge(true, Boss);
            EndBossAppearEffect();
        }
        else
        {
            StartCoroutine(UIManager.StartBossAppear(Boss, 0f));
        }
    }

    public virtual void EndBossAppearEffect()
    {
        // Restores the boss's UI and its table search range that ShowBossAppearEffect reduced.
        Boss.CharUI.SetActive(true);
        Boss.Stat.SearchRange = Boss.CharData.tableData.searchRange;

        UpdateSkillBubbleUI();

        // Every listed non-boss enemy and every own character is shown again, then PLAY resumes
        // with the camera forced back to follow.
        for (int i = 0; i < m_enemyList.Count; i++)
        {
            if (false == m_enemyList[i].Equals(Boss))
            {
                m_enemyList[i].SetActive(true, false);
            }
        }
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            m_myCharList[i].SetActive(true, false);
        }

        SetState(DUNGEON_STATE.PLAY);
        m_camManager.SetFollowStateForced();
    }
    #endregion Appear

    public virtual void AddHpDamage(CharacterBase sendChar, CharacterBase hittedChar, double leftHP, double resultDamage)
    {
    }

    ////////////////////////////////////////////////////////////
    // 함정
    ////////////////////////////////////////////////////////////
    #region Trap
    public void AddTrap(TrapBase trap)
    {
        // A trap already listed is neither added nor announced to the UI again.
        if (!m_trapList.Contains(trap))
        {
            m_trapList.Add(trap);
            UIManager.AddTrap(trap);
        }
    }

    public void RemoveTrap(TrapBase trap)
    {
        // Removes the trap from the update list only; the UI is not told.
        if (m_trapList.Contains(trap))
        {
            m_trapList.Remove(trap);
        }
    }

    public List<int> GetUsableTrapList(List<int> trapList)
    {
        // Gathers the distinct types of the traps already placed.
        List<NobDefine.TRAP_TYPE> exisingTrapType = new List<NobDefine.TRAP_TYPE>();
        for (int i = 0; i < m_trapList.Count; i++)
        {
            NobDefine.TRAP_TYPE curType = m_trapList[i].GetData().type;

            if (false == exisingTrapType.Contains(curType))
            {
                exisingTrapType.Add(curType);
            }
        }

        List<int> retList = new List<int>();
        for (int i = 0; i < trapList.Count; i++)
        {
            NobDefine.TRAP_TYPE curType = Singleton<WorldData>.Instance.m_tableLoader.GetTrapData(trapList[i]).type;

            // Candidates whose type is already placed are dropped: with type A placed and
            // candidates of types A, B, B, both B ids are returned.
            if (exisingTrapType.Contains(curType) == false)
            {
                retList.Add(trapList[i]);
            }
        }

        return retList;
    }
    #endregion Trap

    ////////////////////////////////////////////////////////////
    // 옵션 - 그래픽 퀄리티
    ////////////////////////////////////////////////////////////
    #region OptionProcess
	public void SetGraphicQuality(OptionManager.GraphicQuality quality)
	{
		// Map, shadows and renderers of both teams follow the new quality.
		MapManager.SetMapQuality(quality);

		for (int i = 0; i < m_myCharList.Count; i++)
		{
			m_myCharList[i].Shadow.SetQuality(quality);
			m_myCharList[i].Renderer.SetQuality(quality);
		}
		for (int i = 0; i < m_enemyList.Count; i++)
		{
			m_enemyList[i].Shadow.SetQuality(quality);
			m_enemyList[i].Renderer.SetQuality(quality);
		}
	}
    #endregion OptionProcess

    private int CalculateStarCnt()
    {
        // Survivors exclude the friend by dbIndex, so a friend that replaced a dead member leaves
        // that member counted as dead.
        int curCount = 0;
        for (int i = 0; i < m_myCharList.Count; i++)
        {
            if (!m_myCharList[i].IsDead(false) && !m_myCharList[i].CharData.dbIndex.Equals(m_useFriendCharIndex))
            {
                curCount++;
            }
        }

        // With 4 starters: 4 survivors within 120 s give 3 stars, 3 survivors within 180 s give 2,
        // anything else gives 1.
        int deadCount = m_startCharCount - curCount;
        if (deadCount < 1 && m_playTime <= 120f)
        {
            return 3;
        }
        else if (deadCount < 2 && m_playTime <= 180f)
        {
            return 2;
        }

        return 1;
    }

	public virtual bool CanUseSkill(CharacterBase useChar)
	{
		// Base rule lets every character use skills; subclasses may restrict.
		return true;
	}

    ////////////////////////////////////////////////////////////
    // 보상 처리
    ////////////////////////////////////////////////////////////
    #region Reward Process
    protected void SetRewardMonster()
    {
        // Nothing happens without story rewards; reward i goes to monster i of the shuffled list.
        List<int> rewardList = Singleton<WorldData>.Instance.m_playerData.GetStoryRewardList();
        if (null == rewardList || rewardList.Count <= 0)
        {
            return;
        }

        List<MonsterBase> monList = MapManager.GetAllMapMonsterList();
        SortRewardMonsterList(ref monList);

        for (int i = 0; i < rewardList.Count; i++)
		{
			if (i < monList.Count)
			{
                monList[i].AddRewardIndex(rewardList[i]);
			}
			else
			{
                // Extra rewards go to the first monster, which is the boss when one exists; at
                // least one monster must exist in that case.
                monList[0].AddRewardIndex(rewardList[i]);
			}
		}
    }

    private void SortRewardMonsterList(ref List<MonsterBase> monList)
    {
        // Each position is swapped with a random one to mix the order.
        for (int i = 0; i < monList.Count; i++)
        {
            int randomIndex = UnityEngine.Random.Range(0, monList.Count);

            if (false == randomIndex.Equals(i))
            {
                MonsterBase bufferMon = monList[i];
                monList[i] = monList[randomIndex];
                monList[randomIndex] = bufferMon;
            }
        }

        // The first boss found is then moved to the front.
        for (int i = 0; i < monList.Count; i++)
        {
            if (monList[i].MonsterData.type.Equals(MONSTER_TYPE.BOSS) && false == i.Equals(0))
            {
                MonsterBase bufferMon = monList[0];
                monList[0] = monList[i];
                monList[i] = bufferMon;
                break;
            }
        }
    }

    public IEnumerator StartBoxDrop(MonsterBase mon)
    {
        // Boxes rise one by one, 0.5 scaled seconds apart, from the position the monster had when
        // the drop began.
        List<DropBox> dropList = mon.GetRewardObjectList();

        Vector3 pos = mon.Position;
        if (dropList.Count > 0)
        {
            for (int i = 0; i < dropList.Count; i++)
            {
                dropList[i].StartAppear(pos);
                yield return new WaitForSeconds(0.5f);
            }
        }
    }
    #endregion Reward Process

    private bool TryRegenFriend(CharacterBase dieChar)
    {
        // The friend is used at most once: the flag is cleared before the swap coroutine starts.
        if (false == m_canUseFriend || null == m_friendChar)
        {
            return false;
        }

        // A death swaps the friend in; with no dead character, the friend joins only when the team
        // is short of MY_DECK_COUNT.
        if (null != dieChar)
        {
            m_canUseFriend = false;
            StartCoroutine(RegenFriend(dieChar, m_friendChar, true));
            UIManager.SetActiveFriendSlot(false);
            return true;
        }
        else if(m_myCharList.Count < NobDefine.Constant.MY_DECK_COUNT)
        {
            m_canUseFriend = false;
            StartCoroutine(RegenFriend(null, m_friendChar, true));
            UIManager.SetActiveFriendSlot(false);
            return true;
        }

        return false;
    }

    public bool IsPaused()
    {
        // Pause state comes from the UI manager.
        return UIManager.IsPaused();
    }

    public virtual Dictionary<int, int> GetSkillOrderList()
	{
		// Base class gives no skill order.
		return null;
	}

	////////////////////////////////////////////////////////////
	// 통신
	////////////////////////////////////////////////////////////
	#region Send, Recive, Error
	protected virtual void SendEnd()
    {
    }

    protected virtual void OnReciveEnd(noblesse.Ack res)
    {
        // Marks the end exchange as finished.
        m_processedEnd = true;
    }

    protected virtual void OnFailedStart(noblesse.Ack res)
    {
        // Three results show a short toast; any other shows a box with protocol and result.
        switch(res.result)
        {
            case noblesse.Result.tag.WORLDBOSS_ALREADY_CLEARED:
            case noblesse.Result.tag.WORLDBOSS_REWARD_TIME:
            case noblesse.Result.tag.INVALID_POWER_WARFARE_UID:
                CommonMsgBox.ShowToastMessage("error : " + res.result);
                break;
            default:
                CommonMsgBox.ShowMsgBox(res.protocol + " error : " + res.result, null, "CloseWindow", UIWidget.Pivot.Center);
                break;
        }
    }

    protected virtual void OnFailedEnd(noblesse.Ack res)
    {
        // Marks the end as processed even on failure.
        m_processedEnd = true;

        string msgKey = string.Empty;
        switch (res.result)
        {
            case noblesse.Result.tag.WORLDBOSS_TIME_OVER:
            case noblesse.Result.tag.WORLDBOSS_ALREADY_CLEARED:
                Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
                return;

            case noblesse.Result.tag.WORLDBOSS_CLEAR:
                msgKey = "UiText_118";
                break;

            case noblesse.Result.tag.WORLDBOSS_RECORD_ITEM_INVALID:
                msgKey = "UiText_119";
                break;

            case noblesse.Result.tag.WORLDBOSS_INFO_ITEM_INVALID:
                msgKey = "UiText_120";
                break;

            case noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_DATA:
            case noblesse.Result.tag.INVALID_POWER_WARFARE_TIME:
                msgKey = "AreaWarToast_06";
                break;
            default:
                Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
                return;
        }

        // The message is the localized text followed by the numeric result code in parentheses;
        // closing it calls GoToMainForced on this object.
        msgKey = LanguageManager.GetText(msgKey) + "(" + ((int)res.result) + ")";
        CommonMsgBox.ShowMsgBox(msgKey, gameObject,"GoToMainForced", UIWidget.Pivot.Center);
    }

    protected void GoToMainForced()
    {
        // Returns to the lobby with no reserved UI.
        GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE);
    }
    #endregion Send, Recive, Error

    protected void ProcessResultCharExp(List<noblesse.Common.HeroExpInfo> expList)
    {
        // A missing list is ignored; each entry updates one hero's level and experience.
        if(null == expList)
        {
            return;
        }

        for (int i = 0; i < expList.Count; i++)
        {
            noblesse.Common.HeroExpInfo curInfo = expList[i];
            Singleton<WorldData>.Instance.m_playerData.UpdateCharLevelAndExp(curInfo.hero_uid, curInfo.exp, curInfo.level);
        }
    }

    protected void ProcessResultReward(List<noblesse.Common.ItemInfo> itemList)
    {
        // A missing list is ignored; each item is added to the player's inventory.
        if (null == itemList)
        {
            return;
        }

        for (int i = 0; i < itemList.Count; i++)
        {
            noblesse.Common.ItemInfo curInfo = itemList[i];
            
            Singleton<WorldData>.Instance.m_playerData.AddItem(curInfo);
        }
    }

    private void OnDestroy()
    {
        // Clears the static handle and restores the world-boss data's main deck when the scene
        // object goes away.
        Instance = null;
        Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.SetToMainDeck();
    }

    private void OnApplicationQuit()
    {
        // Restores the main deck on quit as well.
        Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.SetToMainDeck();
    }

    public bool IsPvP()
    {
        // True for PVP, power-warfare and chaos modes; GetTimeRate uses it to pick the faster
        // SECOND speed.
        return Mode.Equals(noblesse.Define.DungeonMode.PVP_MODE) || Mode.Equals(noblesse.Define.DungeonMode.PVP_MODE) || Mode.Equals(noblesse.Define.DungeonMode.POWER_WARFARE_MODE) || Mode.Equals(noblesse.Define.DungeonMode.CHAOS_MODE);
    }
}
