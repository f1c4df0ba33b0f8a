/*
 * Builds and drives the in-battle NGUI layer for a dungeon run. Init, called once with the
 * DungeonManager, finds every widget under this object's hierarchy, creates per-character skill
 * slots, cut scenes and whichever mode-specific panel the current DungeonMode needs, and wires
 * button clicks back to this component by method name. After that, the DungeonManager pushes state
 * in through the Update*, Show*, SetActive* and SetLock* methods and ticks UpdateCoroutine each
 * frame. Button handlers check the tutorial state and the dungeon state, then forward to the
 * manager. The pause menu, the settings window and the result window share the escape-key path in
 * OnClickEscape.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static noblesse.Define;
using static noblesse.Packet;
using NobDefine;

/// <summary>
/// Init must run before any other member is used, because every field here is assigned there or in
/// the loaders it calls.
/// </summary>
public class DungeonUIManager : MonoBehaviour
{
	private Transform m_transform;
	/// <summary>
	/// Owning dungeon manager, set in Init; mode checks, state checks and most button actions go
	/// through it.
	/// </summary>
	private DungeonManager m_dunManager;

	/// <summary>
	/// Shared UI camera taken from WorldData's current UI rather than from this hierarchy; the
	/// motion blur component is added to it.
	/// </summary>
	private Camera m_uiCamera;
	private Camera m_backUiCamera;
	private Camera m_outlineCamera;

	private UIPanel m_basePanel;

	/// <summary>
	/// Label text is rewritten by UpdateTimer in the mm:ss:cc format produced by
	/// Util.GetTimeStringMMSSCC.
	/// </summary>
	private UILabel m_timeLabel;
	private UILabel m_stageMainLabel;
	private UILabel m_stageSubLabel;
	private UILabel m_sectorLabel;// world dungeon에서는 해당 라벨이 남은 적 수로 사용된다. 모드에 따라 다르게 사용하기 위해 미리 체크하는 함수때문에 bool 변수추가.
    private bool m_isUseSectorLabel; // 월드 던전에서는 섹터 라벨을 사용하지 않기 때문에 사용 여부를 체크한다. 

	// 캐릭터 스킬 버튼
	private Dictionary<CharacterBase, CharacterSkillUI> m_skillUIList;

	/// <summary>
	/// Each of the accel, auto and hold buttons has a child "Effect" sprite; UpdateCoroutine spins
	/// it while it is active.
	/// </summary>
	private UIButton m_accelBtn;
	private UISprite m_accelLock;
	private UISprite m_accelEffect;

	private UIButton m_autoBtn;
	private UISprite m_autoLock;
	private UISprite m_autoEffect;

	private UIButton m_focusBtn;
	private UISprite m_focusLock;

	private UIButton m_holdBtn;
	private UISprite m_holdLock;
	private UISprite m_holdEffect;

	private UIButton m_viewBtn;
	private UILabel m_viewLabel;

	private NoblessButton m_tutorialSkipBtn = null;

	private UILabel m_moveLabel;

	// boss
	private UIBossGauge m_bossGauge;

	/// <summary>
	/// Center label, trap count, skill name, outline and boss gauge helpers are added with
	/// AddComponent in Init rather than found on the prefab, so each instance gets a fresh
	/// component whose Init is called right after.
	/// </summary>
	private UICenterLabelEffect m_centerEffect;

	// friend ship Skill desc
	private UILabel m_bubbleSkillLabel = null;

	// Start
	private Transform m_mapStart;
	private UISectorStart m_sectorStart;
	private UIBossAppear m_bossAppear;

	// CutScene
	private Dictionary<int, UICutScene> m_cutSceneList;

	// OutLineEffect
	private UIOutLineEffect m_outlineEffect;

	// SkillNameEffect
	private UISkillNameEffect m_skillNameEffect;

	/// <summary>
	/// Reward box widget; GetDropBoxUIScreenPosition asks it for a box position using the UI
	/// camera.
	/// </summary>
	private UIRewardBox m_rewardBoxUI;

	/// <summary>
	/// Result window found under Panel_Result; every ShowResult* method forwards to it, and
	/// OnClickEscape hands escape to it once the dungeon has ended.
	/// </summary>
	private DungeonResultWindow m_resultWindow;

	private UIRipEffect	m_ripEffect;

	/// <summary>
	/// Destroyed in LoadFriendSlot when the dungeon has no friend character.
	/// </summary>
	private GameObject m_friendSlot;

	private UITrapCount m_trapCountUI;

	/// <summary>
	/// Holds four buff icons; Init shows each one by its account buff flag, and SetActiveModeUI
	/// shifts the grid in wave mode.
	/// </summary>
	private UIGrid m_buffGrid;

	private UIBubbleGauge m_bubbleGauge;

	private UIBossSkillWarning m_bossSkillWarning;

	/// <summary>
	/// MotionBlur image effect added to the UI camera in Init and left disabled until StartBlur.
	/// </summary>
	private UnityStandardAssets.ImageEffects.MotionBlur m_blur;

	#region pause
	/// <summary>
	/// Pause menu root; its activeSelf doubles as the pause state read by IsPaused and
	/// OnClickEscape.
	/// </summary>
	private Transform m_pauseMenu = null;
	/// <summary>
	/// All five pause-related buttons send clicks to OnClickPauseMenuBtn, which tells them apart by
	/// comparing the clicked component to these fields.
	/// </summary>
	private NoblessButton m_BtnPause;
	private NoblessButton m_BtnPauseClose;
    private NoblessButton m_BtnGameRestart;
	private NoblessButton m_BtnGameLobby;
	private NoblessButton m_BtnGameSetting;

	#endregion

	#region mode

	/// <summary>
	/// One root GameObject per mode panel created in Init; the raid panel is stored under RAID_MODE
	/// even in WORLD_BOSS_MODE, so lookups for that panel must use the RAID_MODE key.
	/// </summary>
	private Dictionary<DungeonMode, GameObject> m_modeUIList;

	//pvp
	private UIPvpStart m_pvpStartUI;
	private UISprite m_pvpVS;

	//wave
    private UILabel m_leftWaveTime;
    /// <summary>
    /// Shared by wave and raid modes: whichever mode branch in Init runs assigns it, and
    /// UpdateWaveUI and UpdateGuildRaidUI both write to it.
    /// </summary>
    private UILabel m_score;
    private UISprite m_feverGauge;
    private UILabel m_feverLabel;
	private GameObject m_feverEffect;
	private UISprite m_stoneGauge;
	private UILabel m_timeTitleLabel;
	private UILabel m_feverBonusLabel;
	private UILabel m_timeBonusLabel;
	/// <summary>
	/// Created lazily by LoadWaveLoadingUI; stays null until then.
	/// </summary>
	private LobbyDark m_waveLoadingUI;
	private NoblessButton m_feverBtn;
	private UILabel m_feverTouch;
	private UILabel m_stoneDesc;
	#endregion

    private UILabel m_frameLabel;

	/// <summary>
	/// Settings window created in Init; its close button calls CloseSettingWindow by name.
	/// </summary>
	private EventLobbySetting m_settingWindow;

	/// <summary>
	/// Decorative texture under the map start effect; Init loads it only when empty and
	/// EndMapStartUI clears it.
	/// </summary>
	private UITexture m_TexToonDeco;
    
	public DungeonResultWindow ResultWindow
	{
		get { return m_resultWindow; }
	}
	
	/// <summary>
	/// Order matters here: m_transform and m_dunManager are set before LoadSkillUI, LoadCutScenes
	/// and LoadFriendSlot, which all read them. Several lookups use hierarchy paths, so renaming a
	/// child in the prefab breaks the matching Find.
	/// </summary>
	public void Init(DungeonManager dunManager)
	{
		// 채팅창
		Object chattingObj = ResourcesLoader.Load("UI/Chatting/window(chat)");
		// The chat window is parented to the shared UI camera, not to this object, and registered
		// with ChattingManager after its own UiInit.
		GameObject chatting = Instantiate(chattingObj) as GameObject;
		chatting.transform.parent = WorldData.Instance.m_currentUi.UICamera.transform;
		chatting.transform.localPosition = Vector3.zero;
		chatting.transform.localScale = Vector3.one;

		WindowChatting wc = chatting.GetComponent<WindowChatting>();
		wc.UiInit();
		ChattingManager.Instance.RegisterChattingWindow(wc);

		m_transform = transform;
		m_dunManager = dunManager;

		m_uiCamera = WorldData.Instance.m_currentUi.UICamera;
		m_backUiCamera = m_transform.Find("BackgroundUICamera").GetComponent<Camera>();
		m_outlineCamera = m_transform.Find("OutLineCamera").GetComponent<Camera>();
		
		m_basePanel = m_transform.Find("Camera/Panel_Base").GetComponent<UIPanel>();

		// Clears the UIToggleAddOn registry before the skill slots are built.
		UIToggleAddOn.Clear();

		LoadSkillUI();

		m_timeLabel = m_transform.Find("Camera/Panel_Base/CommonUI/Timer/Time").GetComponent<UILabel>();
		// Initializes the label to the zero-time string before the first real tick.
		UpdateTimer(0.0f);

		m_stageMainLabel = m_transform.Find("Camera/Panel_Base/CommonUI/Timer/StageMain").GetComponent<UILabel>();
		m_stageSubLabel = m_transform.Find("Camera/Panel_Base/CommonUI/Timer/StageSub").GetComponent<UILabel>();
		m_sectorLabel = m_transform.Find("Camera/Panel_Base/CommonUI/Timer/Sector").GetComponent<UILabel>();

		m_accelBtn = m_transform.Find("Camera/Panel_Base/CommonUI/Btn_Accel").GetComponent<UIButton>();
		// EventDelegate binds by method name, so renaming OnClickAccelation or the other handlers
		// below silently breaks the buttons; tweenTarget is nulled to stop NGUI's own hover and
		// press tweens on them.
		m_accelBtn.onClick.Add(new EventDelegate(this, "OnClickAccelation"));
		m_accelBtn.tweenTarget = null;
		m_accelLock = m_accelBtn.transform.Find("Lock").GetComponent<UISprite>();
		m_accelEffect = m_accelBtn.transform.Find("Effect").GetComponent<UISprite>();

		m_autoBtn = m_transform.Find("Camera/Panel_Base/CommonUI/Btn_Auto").GetComponent<UIButton>();
		m_autoBtn.onClick.Add(new EventDelegate(this, "OnClickAuto"));
		m_autoBtn.tweenTarget = null;
		m_autoLock = m_autoBtn.transform.Find("Lock").GetComponent<UISprite>();
		m_autoEffect = m_autoBtn.transform.Find("Effect").GetComponent<UISprite>();

		m_focusBtn = m_transform.Find("Camera/Panel_Base/CommonUI/Btn_Focus").GetComponent<UIButton>();
		m_focusBtn.onClick.Add(new EventDelegate(this, "OnClickFocus"));
		m_focusBtn.tweenTarget = null;
		m_focusLock = m_focusBtn.transform.Find("Lock").GetComponent<UISprite>();

		m_holdBtn = m_transform.Find("Camera/Panel_Base/CommonUI/Btn_Hold").GetComponent<UIButton>();
		m_holdBtn.onClick.Add(new EventDelegate(this, "OnClickHold"));
		m_holdBtn.tweenTarget = null;
		m_holdLock = m_holdBtn.transform.Find("Lock").GetComponent<UISprite>();
		m_holdEffect = m_holdBtn.transform.Find("Effect").GetComponent<UISprite>();

		// The hold button starts hidden; nothing else in this class shows it again.
		NGUITools.SetActive(m_holdBtn.gameObject, false);

		m_viewBtn = m_transform.Find("Camera/Panel_Base/CommonUI/Btn_CameraView").GetComponent<UIButton>();
		m_viewBtn.onClick.Add(new EventDelegate(this, "OnClickView"));
		m_viewBtn.tweenTarget = null;
		m_viewLabel = m_viewBtn.transform.Find("Label").GetComponent<UILabel>();

		// PvP locks auto, focus and hold but leaves acceleration unlocked; every other mode leaves
		// all four unlocked.
		if (dunManager.IsPvP())
		{
			SetLockAccelBtn(false);
			SetLockAutoBtn(true);
			SetLockFocusBtn(true);
			SetLockHoldBtn(true);
		}
		else
		{
			SetLockAccelBtn(false);
			SetLockAutoBtn(false);
			SetLockFocusBtn(false);
			SetLockHoldBtn(false);
		}

		m_tutorialSkipBtn = m_transform.Find("Camera/Panel_Base/CommonUI/TutorialSkip").GetComponent<NoblessButton>();
		m_tutorialSkipBtn.gameObject.SetActive(false);

		m_moveLabel = m_transform.Find("Camera/Panel_Base/CommonUI/MoveLabel").GetComponent<UILabel>();
		ShowMoveLabel(false);

		m_bossGauge = m_transform.Find("Camera/Panel_Base/CommonUI/BossGauge").gameObject.AddComponent<UIBossGauge>();
		m_bossGauge.Init();

		m_mapStart = m_transform.Find("BackgroundUICamera/StartEffect");
		
		m_TexToonDeco	= m_mapStart.transform.Find("Texture").GetComponent<UITexture>();
		// Only loads the background texture when the prefab has none, for example after
		// EndMapStartUI cleared it.
		if (null == m_TexToonDeco.mainTexture)
		{
			m_TexToonDeco.mainTexture = ResourcesLoader.Load("UITexture/Dungeon/BackgroundUI") as Texture2D;
		}

		// Hidden until StartMapStartUI turns it on for the opening zoom.
		NGUITools.SetActive(m_mapStart.gameObject, false);

		// NaviManager
		NaviManager.Instance.Init();

		CollectionManager.Instance.Init();

		m_sectorStart = m_transform.Find("Camera/Panel_Base/CommonUI/SectorStart").gameObject.GetComponent<UISectorStart>();
		m_sectorStart.Init();

		m_bossAppear = m_transform.Find("Camera/Panel_BossAppear").gameObject.GetComponent<UIBossAppear>();
		m_bossAppear.Init();

		m_centerEffect = m_transform.Find("Camera/Panel_Base/CommonUI/CenterLabel").gameObject.AddComponent<UICenterLabelEffect>();
		m_centerEffect.Init();
		
		m_outlineEffect = m_outlineCamera.transform.Find("OutLineEffect").gameObject.AddComponent<UIOutLineEffect>();
		m_outlineEffect.Init();
		
		m_skillNameEffect = m_transform.Find("Camera/Panel_Base/CommonUI/SkillName").gameObject.AddComponent<UISkillNameEffect>();
		m_skillNameEffect.Init();

		m_ripEffect = m_transform.Find("Camera/Panel_Base/CommonUI/RipEffect").GetComponent<UIRipEffect>();
		m_ripEffect.Init(dunManager);

		// cutscene
		LoadCutScenes();

		m_rewardBoxUI = m_transform.Find("Camera/Panel_Base/CommonUI/RewardBox").GetComponent<UIRewardBox>();
		m_rewardBoxUI.Init();

		m_resultWindow = m_transform.Find("Camera/Panel_Result/ResultWindow").GetComponent<DungeonResultWindow>();
		m_resultWindow.Init();

		LoadFriendSlot();
		
		m_trapCountUI = m_transform.Find("Camera/Panel_Base/CommonUI/TrapCount").gameObject.AddComponent<UITrapCount>();
		m_trapCountUI.Init();

		m_bubbleSkillLabel = m_transform.Find("Camera/Panel_Base/CommonUI/SkillDescPanel/Background/ChainSkillDesc").GetComponent<UILabel>();
		// The skill description label stays in place; only its parent panel is toggled on and off.
		NGUITools.SetActive(m_bubbleSkillLabel.parent.gameObject, false);

		m_bossSkillWarning = m_transform.Find("Camera/Panel_Base/CommonUI/Warning").GetComponent<UIBossSkillWarning>();
		m_bossSkillWarning.Init();

		m_frameLabel = m_transform.Find("Camera/Panel_Base/CommonUI/Frame").gameObject.GetComponent<UILabel>();
		m_frameLabel.gameObject.SetActive(false);

        // The common message box window is instantiated under this object and not kept in a field.
        GameObject window = Instantiate(ResourcesLoader.Load("UI/Common/window(CommonBox)")) as GameObject;
        window.transform.parent = m_transform;
        window.transform.localScale = Vector3.one;
        window.transform.localPosition = Vector3.zero;

        m_blur = m_uiCamera.gameObject.AddComponent<UnityStandardAssets.ImageEffects.MotionBlur>();
        m_blur.shader = Shader.Find("Hidden/MotionBlur");
		m_blur.enabled = false;

        m_pvpVS = m_transform.Find("Camera/Panel_Base/CommonUI/Vs").GetComponent<UISprite>();
        m_pvpVS.gameObject.SetActive(false);

		{
            m_pauseMenu = m_transform.Find("Camera/Panel_Pause/window(pauseMenu)");

			// pause button
			m_BtnPause = FindBtnAndAddEvent(m_transform, "Camera/Panel_Base/CommonUI/Btn_Pause", "OnClickPauseMenuBtn");

            // The raid warning line in the pause menu is shown only in GUILD_BATTLE_MODE.
            m_pauseMenu.Find("RaidWarningText").gameObject.SetActive(m_dunManager.Mode.Equals(DungeonMode.GUILD_BATTLE_MODE));

			// 일시정지 enable 후에 버튼관련 스크립트 사용하도록
            Transform pause = m_pauseMenu.transform;
			// The pause children are found through the pause transform while it is still active,
			// and are hidden only afterwards.
			m_BtnGameSetting = FindBtnAndAddEvent(pause, "btnSetting", "OnClickPauseMenuBtn");
			m_BtnGameLobby = FindBtnAndAddEvent(pause, "btnLobby", "OnClickPauseMenuBtn");
			m_BtnGameRestart = FindBtnAndAddEvent(pause, "btnRestart", "OnClickPauseMenuBtn");
			m_BtnPauseClose = FindBtnAndAddEvent(pause, "btnClose", "OnClickPauseMenuBtn");

			NGUITools.SetActive(m_pauseMenu.gameObject, false);
		}

		// UI for DungeonMode
		m_modeUIList = new Dictionary<DungeonMode, GameObject>();

		// Wave mode panel: positioned at (44, 282) on the base panel, then filled with its initial
		// state of wave 1, zero time, zero score and an empty fever gauge.
		if (m_dunManager.Mode.Equals(DungeonMode.WAVE_MODE))
		{
			GameObject waveObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/WaveUI");
			m_modeUIList.Add(DungeonMode.WAVE_MODE, waveObj);
			waveObj.transform.parent = m_basePanel.transform;
			waveObj.transform.localPosition = new Vector3(44.0f, 282.0f, 0.0f);
			waveObj.transform.localScale = Vector3.one;

			m_leftWaveTime	= waveObj.transform.Find("Timer/LeftTime").GetComponent<UILabel>();
			m_timeTitleLabel = waveObj.transform.Find("Timer/Label").GetComponent<UILabel>();
			m_score = waveObj.transform.Find("Score/Label").GetComponent<UILabel>();
			m_stoneGauge = waveObj.transform.Find("Stone/Gauge").GetComponent<UISprite>();
			m_stoneDesc = waveObj.transform.Find("Stone/Desc").GetComponent<UILabel>();
			m_timeBonusLabel = waveObj.transform.Find("Score/Bonus").GetComponent<UILabel>();
			m_feverBtn = waveObj.transform.Find("Fever").GetComponent<NoblessButton>();
            // The fever button uses NoblessButton's target/functionName pair, so
            // OnClickFeverButton is reached by name.
            m_feverBtn.target = gameObject;
            m_feverBtn.functionName = "OnClickFeverButton";
			m_feverGauge = m_feverBtn.transform.Find("Gauge").GetComponent<UISprite>();
			m_feverLabel = m_feverBtn.transform.Find("Label").GetComponent<UILabel>();
			m_feverEffect = m_feverBtn.transform.Find("UI_Wave_Fever").gameObject;
			m_feverBonusLabel = m_feverBtn.transform.Find("Bonus").GetComponent<UILabel>();
			m_feverTouch = m_feverBtn.transform.Find("Touch").GetComponent<UILabel>();
            
			UpdateWaveUI(1, 0, 0, 0.0f, false, 0.0f);
			HideTimeBonusLabel();
		}

		// PvP panel goes under Camera rather than the base panel; in a friend battle the restart
		// button gets a different label text.
		if (m_dunManager.Mode.Equals(DungeonMode.PVP_MODE))
		{
			GameObject pvpStartObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/Panel_PVPStart");
			m_modeUIList.Add(DungeonMode.PVP_MODE, pvpStartObj);
			pvpStartObj.transform.parent = m_transform.Find("Camera");
			pvpStartObj.transform.localPosition = Vector3.zero;
			pvpStartObj.transform.localScale = Vector3.one;

			if (WorldData.Instance.m_playerData.m_StageData.IsFriendBattle)
			{
				m_BtnGameRestart.SetLabel(LanguageManager.GetText("UiText_137"));
			}

			LoadPVPCharacterSlots();
		}

		// RAID_MODE and WORLD_BOSS_MODE share the guild raid panel and its score label, both
		// stored under RAID_MODE.
		if (m_dunManager.Mode.Equals(DungeonMode.RAID_MODE) || m_dunManager.Mode.Equals(DungeonMode.WORLD_BOSS_MODE))
		{
			GameObject guildObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/GuildRaidUI");
			m_modeUIList.Add(DungeonMode.RAID_MODE, guildObj);
			guildObj.transform.parent = m_basePanel.transform;
			guildObj.transform.localPosition = new Vector3(44.0f, 282.0f, 0.0f);
			guildObj.transform.localScale = Vector3.one;

			m_score = guildObj.transform.Find("Score/Label").GetComponent<UILabel>();
			// Passes a long, which widens to the double parameter of UpdateGuildRaidUI.
			UpdateGuildRaidUI((long)0);
		}

        // Only the world boss endure dungeon type turns the sector label off; every other mode and
        // type keeps it.
        m_isUseSectorLabel = true;
        if (m_dunManager.Mode.Equals(DungeonMode.WORLD_BOSS_MODE))
        {
            if (WorldData.Instance.m_playerData.m_WorldBossData.m_DungeonType == NobDefine.WORLDBOSS_DUNGE0N_TYPE.WORLD_DUNGE0N_2_TIME_ENDURE)
                m_isUseSectorLabel = false;
        }

        // The chaos mode panel is initialized through its own UIFierceBattle component right after
        // creation.
        if (m_dunManager.Mode.Equals(DungeonMode.CHAOS_MODE))
        {
			// 격전 UI 생성				
			GameObject FierceBattleObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/FierceBattleUI");
			m_modeUIList.Add(DungeonMode.CHAOS_MODE, FierceBattleObj);
			FierceBattleObj.transform.parent = m_basePanel.transform;
			FierceBattleObj.transform.localPosition = Vector3.zero;
			FierceBattleObj.transform.localScale = Vector3.one;
			FierceBattleObj.GetComponent<UIFierceBattle>().Init();
        }

        if (m_dunManager.Mode.Equals(DungeonMode.GUILD_BATTLE_MODE))
        {
            GameObject guildGvgObj = ResourcesLoader.InstantiateAndReAssignShader("UI/Dungeon/GuildPVPUI");
            m_modeUIList.Add(DungeonMode.GUILD_BATTLE_MODE, guildGvgObj);
            guildGvgObj.transform.parent = m_basePanel.transform;
            guildGvgObj.transform.localPosition = Vector3.zero;
            guildGvgObj.transform.localScale = Vector3.one;
			guildGvgObj.GetComponent<UIGuildPVP>().Init();
        }

		// Every mode panel starts hidden; SetActiveModeUI turns them on later.
		var _objEnumerator = m_modeUIList.GetEnumerator();
		while (_objEnumerator.MoveNext())
		{
			NGUITools.SetActive(_objEnumerator.Current.Value, false);
		}

        // UI_Buff
        {
            m_buffGrid = m_transform.Find("Camera/Panel_Base/CommonUI/BuffGrid").GetComponent<UIGrid>();

            UISprite[] buffSprite = new UISprite[4];
            buffSprite[0] = m_buffGrid.transform.Find("Buff0").GetComponent<UISprite>();
            buffSprite[1] = m_buffGrid.transform.Find("Buff1").GetComponent<UISprite>();
            buffSprite[2] = m_buffGrid.transform.Find("Buff2").GetComponent<UISprite>();
            buffSprite[3] = m_buffGrid.transform.Find("Buff3").GetComponent<UISprite>();

            // Each icon is visible only when its bit is set in the player's BuffFlag; for example
            // flags with just Buff1 and Buff3 set show Buff0 and Buff2.
            buffSprite[0].gameObject.SetActive((WorldData.Instance.m_playerData.BuffFlag & Buff_Flag.Buff1) != 0);
            buffSprite[1].gameObject.SetActive((WorldData.Instance.m_playerData.BuffFlag & Buff_Flag.Buff2) != 0);
            buffSprite[2].gameObject.SetActive((WorldData.Instance.m_playerData.BuffFlag & Buff_Flag.Buff3) != 0);
            buffSprite[3].gameObject.SetActive((WorldData.Instance.m_playerData.BuffFlag & Buff_Flag.Buff4) != 0);

            // Reposition packs the visible icons together so hidden ones leave no gaps.
            m_buffGrid.repositionNow = true;
            m_buffGrid.Reposition();
        }

		// Bubble UI
		{
			m_bubbleGauge = m_transform.Find("Camera/Panel_Base/CommonUI/Bubble").GetComponent<UIBubbleGauge>();
			m_bubbleGauge.Init();
			// The bubble gauge starts at zero.
			SetBubbleCount(0);
		}

		// setting창 생성
		Object settingObj = ResourcesLoader.Load("UI/Option/window(setting)");
		GameObject settingWindow = Instantiate(settingObj) as GameObject;
		settingWindow.transform.parent = m_uiCamera.transform;
		settingWindow.transform.localPosition = Vector3.zero;
		settingWindow.transform.localScale = Vector3.one;
		// The settings window is created hidden; ShowSettingWIndow opens only its system tab.
		NGUITools.SetActive(settingWindow, false);

		m_settingWindow = settingWindow.GetComponent<EventLobbySetting>();
		m_settingWindow.UiInit();
		m_settingWindow.SetCloseBtn(this.gameObject, "CloseSettingWindow");
	}

	/// <summary>
	/// Per-frame tick driven by the dungeon manager rather than by Unity's Update; it advances
	/// every skill slot and each timed helper with the same deltaTime.
	/// </summary>
	public void UpdateCoroutine(float deltaTime)
	{
		Dictionary<CharacterBase, CharacterSkillUI>.Enumerator _skillEnumerator = m_skillUIList.GetEnumerator();
		while (_skillEnumerator.MoveNext())
		{
			_skillEnumerator.Current.Value.UpdateCoroutine(deltaTime);
		}

		m_bossGauge.UpdateCoroutine(deltaTime);
		
		m_skillNameEffect.UpdateCoroutine(deltaTime);

		m_trapCountUI.UpdateCoroutine(deltaTime);

		m_bossSkillWarning.UpdateCoroutine(deltaTime);

		m_bubbleGauge.UpdateCoroutine(deltaTime);

		if (m_accelEffect.gameObject.activeSelf)
		{
			// Active effects spin at 180 degrees per second, so a 0.5 second delta turns one 90
			// degrees.
			m_accelEffect.transform.Rotate(0.0f, 0.0f, deltaTime * 180.0f);
		}

		if (m_autoEffect.gameObject.activeSelf)
		{
			m_autoEffect.transform.Rotate(0.0f, 0.0f, deltaTime * 180.0f);
		}

		if (m_holdEffect.gameObject.activeSelf)
		{
			m_holdEffect.transform.Rotate(0.0f, 0.0f, deltaTime * 180.0f);
		}
	}
	
	/// <summary>
	/// Shows or hides one mode panel, then adjusts other widgets for that mode; an unknown mode
	/// just skips the toggle.
	/// </summary>
	public void SetActiveModeUI(DungeonMode mode, bool b)
	{
		if (m_modeUIList.ContainsKey(mode))
		{
			NGUITools.SetActive(m_modeUIList[mode], b);
		}

		if (mode.Equals(DungeonMode.WAVE_MODE))
		{
			// Adds a 42-unit downward offset to the grid's current position, so each call for
			// WAVE_MODE moves it again regardless of b.
			m_buffGrid.transform.localPosition += new Vector3(0, -42.0f, 0);
		}
        else if (mode.Equals(DungeonMode.RAID_MODE) || (mode.Equals(DungeonMode.WORLD_BOSS_MODE) && WorldData.Instance.m_playerData.m_WorldBossData.IsWorldBossMode()))
        {
            // The focus button is hidden for raids and, in world boss mode, only when
            // IsWorldBossMode is true.
            m_focusBtn.gameObject.SetActive(false);
        }
	}

	/// <summary>
	/// Finds a NoblessButton at the given path under targetTr and routes its click to FunctionName
	/// on this object; a missing path fails with a null reference.
	/// </summary>
	private NoblessButton FindBtnAndAddEvent(Transform targetTr, string btnName, string FunctionName)
	{
		NoblessButton currentBtn = null;

		currentBtn = targetTr.Find(btnName).GetComponent<NoblessButton>();
		currentBtn.target = gameObject;
		currentBtn.functionName = FunctionName;
		
		return currentBtn;
	}

	/// <summary>
	/// Rebuilds the skill slot dictionary from scratch and places one slot per own character along
	/// a row by deck position.
	/// </summary>
	public void LoadSkillUI()
	{
		m_skillUIList = new Dictionary<CharacterBase, CharacterSkillUI>();

		List<CharacterBase> myCharacterList = m_dunManager.GetMyCharList();
		
		GameObject skillSlot = ResourcesLoader.Load("Dungeon/CharacterSkillUI") as GameObject;

		int reserveSlotCount = 0;

        // TRIAL_MODE uses a smaller scale and tighter spacing; in other modes slots are at 1.6
        // scale, 130 units apart, from x = 545.
        bool isTrueDungeon = m_dunManager.Mode.Equals(DungeonMode.TRIAL_MODE);
        float areaScale = isTrueDungeon ? 1.3f : 1.6f;
        float basePositionX = isTrueDungeon ? 555.0f : 545.0f;
        float basePositionY = isTrueDungeon ? -260.0f : -249.0f;
        float dividePositionX = isTrueDungeon ? 110.0f : 130.0f;
		
		for (int i = 0; i < myCharacterList.Count; i++)
		{
			GameObject slotObj = Instantiate(skillSlot) as GameObject;
			slotObj.transform.parent = m_transform.Find("Camera/Panel_Base/CommonUI");
            slotObj.transform.localScale = new Vector3(areaScale, areaScale, 1.0f);

			CharacterSkillUI skillUI = slotObj.GetComponent<CharacterSkillUI>();
			skillUI.Init(myCharacterList[i], myCharacterList[i].Equals(m_dunManager.FriendChar));

			m_skillUIList.Add(myCharacterList[i], skillUI);

			// Outside trial mode FRONT lands at 545 - 390 = 155, LEFT at 285, RIGHT at 415 and
			// BACK at 545, all at y = -249.
			if (myCharacterList[i].DeckPos.Equals(DECK_POS.FRONT))
			{
				slotObj.transform.localPosition = new Vector3(basePositionX - (dividePositionX * 3.0f), basePositionY, 0.0f);
			}
			else if (myCharacterList[i].DeckPos.Equals(DECK_POS.LEFT))
			{
				slotObj.transform.localPosition = new Vector3(basePositionX - (dividePositionX * 2.0f), basePositionY, 0.0f);
			}
			else if (myCharacterList[i].DeckPos.Equals(DECK_POS.RIGHT))
			{
				slotObj.transform.localPosition = new Vector3(basePositionX - dividePositionX, basePositionY, 0.0f);
			}
            else if (myCharacterList[i].DeckPos.Equals(DECK_POS.BACK))
			{
                slotObj.transform.localPosition = new Vector3(basePositionX, basePositionY, 0.0f);
			}
			else
			{
                // Positions past the four deck slots continue leftward: the first goes to 545 - (1
                // + 3) * 130 = 25, the second to 545 - 5 * 130 = -105.
                slotObj.transform.localPosition = new Vector3(basePositionX - (((++reserveSlotCount) + 3) * dividePositionX), basePositionY, 0.0f);
			}
		}
	}

	/// <summary>
	/// Re-keys an existing slot from hideChar to showChar and reinitializes it, reusing the same
	/// GameObject. Nothing happens if hideChar has no slot, and showChar must not already have one
	/// because Dictionary.Add throws on a duplicate key.
	/// </summary>
	public void ChangeSkillUI(CharacterBase hideChar, CharacterBase showChar, bool showFriendLabel)
	{
		if (m_skillUIList.ContainsKey(hideChar))
		{
			CharacterSkillUI skillUI = m_skillUIList[hideChar];
			m_skillUIList.Remove(hideChar);
			m_skillUIList.Add(showChar, skillUI);
			skillUI.Init(showChar, showFriendLabel);
		}
	}

	/// <summary>
	/// Every slot whose character has the given db index shows the friend icon; none is turned off
	/// here.
	/// </summary>
	public void ShowSkillUIFriendIcon(int CharDbIndex)
	{
		foreach(KeyValuePair<CharacterBase, CharacterSkillUI> pair in m_skillUIList)
		{
			if(pair.Key.CharData.dbIndex == CharDbIndex)
			{
				pair.Value.ActiveFriendIcon(true);
			}
		}
	}

	/// <summary>
	/// The slot objects are only deactivated, not destroyed, before the dictionary is emptied.
	/// </summary>
	public void ClearSkillSlot()
	{
		foreach (KeyValuePair<CharacterBase, CharacterSkillUI> slot in m_skillUIList) {
			slot.Value.gameObject.SetActive(false);
		}
		m_skillUIList.Clear ();
	}
	
	/// <summary>
	/// Shows and fills the friend slot when the dungeon has a friend character, and otherwise
	/// destroys its object.
	/// </summary>
	private void LoadFriendSlot()
	{
        m_friendSlot = m_transform.Find("Camera/Panel_Base/CommonUI/FriendSlot").gameObject;

		if (null != m_dunManager.FriendChar)
		{
            UpdateFriendSlot(m_dunManager.FriendChar);
		}
		else
		{
			Destroy(m_friendSlot.gameObject);
		}
	}

	/// <summary>
	/// Loads one cut scene per character group, keyed like ShowCutSceneEvent and EndCutSceneEvent.
	/// The dictionary is created before the mode checks, so in the listed modes it stays empty and
	/// later lookups simply miss.
	/// </summary>
	private void LoadCutScenes()
	{
		List<CharacterBase> myCharacterList = m_dunManager.GetMyCharList();

		m_cutSceneList = new Dictionary<int, UICutScene>();
		if (m_dunManager.Mode.Equals(DungeonMode.WAVE_MODE))
		{
			return;
		}

        if (m_dunManager.Mode.Equals(DungeonMode.RAID_MODE))
		{
			return;
		}

        if (m_dunManager.Mode.Equals(DungeonMode.WORLD_BOSS_MODE) && WorldData.Instance.m_playerData.m_WorldBossData.IsWorldBossMode())
		{
			return;
		}

        if (m_dunManager.Mode.Equals(DungeonMode.GUILD_BATTLE_MODE))
        {
            return;
        }

        if (m_dunManager.Mode.Equals(DungeonMode.CHAOS_MODE))
		{
			return;
		}

		if (m_dunManager.Mode.Equals(DungeonMode.TRIAL_MODE))
		{
			return;
		}

		for (int i=0; i<myCharacterList.Count; ++i)
		{
			// Only characters whose table has an Extreme skill get a cut scene.
			if (!myCharacterList[i].CharData.tableData.skillDic.ContainsKey(SKILL_TYPE.Extreme))
			{
				continue;
			}

			int groupIndex = myCharacterList[i].CharData.tableData.groupIndex;
			// Awakened characters use the next key: group 1200 with a waken type other than None
			// becomes 1201 and loads "UI/CutScene/CutScene_1201".
			if (!myCharacterList[i].CharData.tableData.wakenType.Equals(AWAKE_TYPE.None))
			{
				groupIndex++;
			}

			// Characters sharing a key share one instance; a missing resource is skipped without
			// error.
			if (!m_cutSceneList.ContainsKey(groupIndex))
			{
				string path = Util.CombineString("UI/CutScene/CutScene_", groupIndex.ToString());
				GameObject cutSceneObj = ResourcesLoader.Load(path) as GameObject;
				if (null != cutSceneObj)
				{
					GameObject cScene = GameObject.Instantiate(cutSceneObj) as GameObject;
					cScene.name = Util.CombineString("CutScene_", groupIndex.ToString());

					UICutScene cutSceneUI = cScene.GetComponent<UICutScene>();
					if (null == cutSceneUI)
					{
						cutSceneUI = cScene.AddComponent<UICutScene>();
					}

					cutSceneUI.Init(m_transform.Find("Camera"));
					m_cutSceneList.Add(groupIndex, cutSceneUI);
				}
			}
		}
	}
	
	/// <summary>
	/// Marks the slot dead only for characters on the player's team that have a slot.
	/// </summary>
	public void SetDieCharacter(CharacterBase cb)
	{
		if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM) && m_skillUIList.ContainsKey(cb))
		{
			m_skillUIList[cb].SetDie();
		}
	}

	public void UpdateTimer(float time)
	{
		m_timeLabel.text = Util.GetTimeStringMMSSCC(time);
	}

	public UILabel GetTimerLabel()
	{
		return m_timeLabel;
	}

	/// <summary>
	/// The sector text is skipped when m_isUseSectorLabel is false, so UpdateWorldDungeonDeadCnt's
	/// value is not overwritten.
	/// </summary>
	public void UpdateStageLabel(string mainStr, string subStr, string sectorStr)
	{
		m_stageMainLabel.text = mainStr;
		m_stageSubLabel.text = subStr;

        if( m_isUseSectorLabel )
		    m_sectorLabel.text = sectorStr;
	}

    // 월드 던전 에서 섹터 라벨은 남은 몬스터 수 로 표시 된다.
    public void UpdateWorldDungeonDeadCnt(string curCnt)
    {
        m_sectorLabel.text = curCnt;
    }

	/// <summary>
	/// Returns true when any collider hit by a ray from the UI camera through the input position is
	/// on this object's layer; no hits, or hits only on other layers, give false.
	/// </summary>
	public bool OverdGUI(Vector3 inputPos)
	{
		RaycastHit[] hits;
		hits = Physics.RaycastAll(m_uiCamera.ScreenPointToRay(inputPos));

		if (hits.Length > 0)
		{
			for (int i=0; i<hits.Length; ++i)
			{
				if (hits[i].collider.gameObject.layer.Equals(m_transform.gameObject.layer))
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Ignored until all tutorials are complete and while in FOCUSATTACK; without the acceleration
	/// account buff it shows a toast instead of stepping the speed.
	/// </summary>
	public void OnClickAccelation()
	{
		if (!TutorialManager.Instance.IsAllComplete())
		{
			return;
		}

		if (m_dunManager.State.Equals(DUNGEON_STATE.FOCUSATTACK))
		{
			return;
		}

		if (WorldData.Instance.m_playerData.GetAccountBuff(AccountBuffIndex.Package_Acceleration) == null)
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_4001");
			return;
		}

        SoundManager.Instance.PlayUISound("ui_battlebutton");
		m_dunManager.SetNextAcceleration();
	}

	/// <summary>
	/// The click sound plays before the PvP check, so PvP gets the sound plus the unusable toast;
	/// outside PvP the auto-skill account buff is required.
	/// </summary>
	public void OnClickAuto()
	{
		if (!TutorialManager.Instance.IsAllComplete())
		{
			return;
		}

		if (m_dunManager.State.Equals(DUNGEON_STATE.FOCUSATTACK))
		{
			return;
		}

        SoundManager.Instance.PlayUISound("ui_battlebutton");

		if(m_dunManager.IsPvP())
		{
			ShowPvpUnUsableMessage();
		}
		else
		{
			if (WorldData.Instance.m_playerData.GetAccountBuff(AccountBuffIndex.Package_AutoSkill) == null)
			{
				CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_4002");
				return;
			}

			m_dunManager.SetNextAuto();
		}
	}

	/// <summary>
	/// Unlike acceleration and auto, focus and hold are not blocked during FOCUSATTACK here; the
	/// manager decides.
	/// </summary>
	public void OnClickFocus()
	{
		if (!TutorialManager.Instance.IsAllComplete())
		{
			return;
		}

        SoundManager.Instance.PlayUISound("ui_battlebutton");

        if(m_dunManager.IsPvP())
		{
			ShowPvpUnUsableMessage();
		}
		else
		{
			m_dunManager.OnClickFocus();
		}
	}

	public void OnClickHold()
	{
		if (!TutorialManager.Instance.IsAllComplete())
		{
			return;
		}

        SoundManager.Instance.PlayUISound("ui_battlebutton");
		
		if(m_dunManager.IsPvP())
		{
			ShowPvpUnUsableMessage();
		}
		else
		{
			m_dunManager.OnClickHold();
		}
	}

	/// <summary>
	/// Fills a {0} slot in a shared template with a mode name; chaos and guild battle are checked
	/// before friend battle, and any other PvP case keeps the default key.
	/// </summary>
	private void ShowPvpUnUsableMessage()
	{
		string message = LanguageManager.GetText("ToastMsg.0002");
		string pvpModeKey = "00074";

		if(m_dunManager.Mode.Equals(DungeonMode.CHAOS_MODE))
		{
			pvpModeKey = "00204";
		}
        else if (m_dunManager.Mode.Equals(DungeonMode.GUILD_BATTLE_MODE))
		{
			pvpModeKey = "00205";
		}
		else if(WorldData.Instance.m_playerData.m_StageData.IsFriendBattle)
		{
			pvpModeKey = "00155";
		}

		message = string.Format(message, LanguageManager.GetText(pvpModeKey));

		CommonMsgBox.ShowToastMessage(message);
	}

	/// <summary>
	/// Camera view cycling is ignored while the manager reports a skill event.
	/// </summary>
	public void OnClickView()
	{
		if (!TutorialManager.Instance.IsAllComplete())
		{
			return;
		}

		if (m_dunManager.IsSkillEvent())
		{
			return;
		}

        SoundManager.Instance.PlayUISound("ui_battlebutton");
		m_dunManager.SetNextViewType();
	}

	/// <summary>
	/// The button's children named "0" up to COUNT-1 act as one state image each, and only the one
	/// matching type stays active. Every such child must exist or Find returns null; the spinning
	/// effect shows for any type other than OFF.
	/// </summary>
	public void SetAutoBtn(AUTO_TYPE type)
	{
		int index = (int)type;
		
		for (int i = 0; i < (int)AUTO_TYPE.COUNT; ++i)
		{
			Transform child = m_autoBtn.transform.Find(i.ToString());
			NGUITools.SetActive(child.gameObject, i.Equals(index));
		}

		NGUITools.SetActive(m_autoEffect.gameObject, !index.Equals((int)AUTO_TYPE.OFF));
	}

	public void SetAccelerationBtn(ACCEL_TYPE accelType)
	{
		int index = (int)accelType;

		for (int i = 0; i < (int)ACCEL_TYPE.COUNT; ++i)
		{
			Transform child = m_accelBtn.transform.Find(i.ToString());
			NGUITools.SetActive(child.gameObject, i.Equals(index));
		}
		// The effect shows for every speed except X1.
		NGUITools.SetActive(m_accelEffect.gameObject, !index.Equals((int)ACCEL_TYPE.X1));
	}

	public void SetHoldBtn(bool b)
	{
		// Child "0" is the off image and "1" the on image.
		NGUITools.SetActive(m_holdBtn.transform.Find("0").gameObject, !b);
		NGUITools.SetActive(m_holdBtn.transform.Find("1").gameObject, b);
		NGUITools.SetActive(m_holdEffect.gameObject, b);
	}

	public void SetViewTypeBtn(DUNGEON_CAM_TARGET_TYPE viewType)
	{
		// Displays the enum value plus one, so the first value (0) reads "CAM1".
		m_viewLabel.text = Util.CombineString("CAM", ((int)(viewType + 1)).ToString());
	}

	public void UpdateSkillReservUI(List<DungeonSkillData> reservList)
	{
		Dictionary<CharacterBase, CharacterSkillUI>.Enumerator _enumerator = m_skillUIList.GetEnumerator();
		while (_enumerator.MoveNext())
		{
			_enumerator.Current.Value.UpdateSkillReservUI(reservList);
		}
	}

	public void UpdateBubbleSkillEffect(List<DungeonSkillData> usableList)
	{
		Dictionary<CharacterBase, CharacterSkillUI>.Enumerator _enumerator = m_skillUIList.GetEnumerator();
		while (_enumerator.MoveNext())
		{
			_enumerator.Current.Value.UpdateBubbleSkillEffect(usableList);
		}
	}
	
	public void HideSkillBubbleEffect()
	{
		Dictionary<CharacterBase, CharacterSkillUI>.Enumerator _enumerator = m_skillUIList.GetEnumerator();
		while (_enumerator.MoveNext())
		{
			_enumerator.Current.Value.HideBubbleSkillEffect();
		}
	}
	
	public void ShowMoveLabel(bool b)
	{
		ShowMoveLabel(b, string.Empty);
	}

	public void ShowMoveLabel(bool b, string str)
	{
		m_moveLabel.text = str;

		NGUITools.SetActive(m_moveLabel.gameObject, b);
	}

	/// <summary>
	/// Coroutine: after the delay it shows the boss gauge for this boss and plays the appear panel
	/// with its data.
	/// </summary>
	public IEnumerator StartBossAppear(CharacterBase boss, float delay)
	{
		yield return new WaitForSeconds(delay);
		
		SetActiveBossGauge(true, boss);
		m_bossAppear.Show(boss.CharData);
	}

	public void SetActiveUiCamera(bool b)
	{
		m_uiCamera.gameObject.SetActive(b);
	}

	public bool IsActiveUiCamera()
	{
		return m_uiCamera.gameObject.activeSelf;
	}

	public void SetActiveBasePanel(bool b)
	{
		NGUITools.SetActive(m_basePanel.gameObject, b);
	}

	public void SetActiveBackUiCamera(bool b)
	{
		m_backUiCamera.gameObject.SetActive(b);
	}

	public void SetActiveOutLineCamera(bool b)
	{
		m_outlineCamera.gameObject.SetActive(b);
	}

	/// <summary>
	/// Swaps the front UI camera off and the background UI camera on, then scales the start effect
	/// from 1 to 1.6 / rate (rate 2 gives 0.8). iTween calls EndMapStartUI by name on this object
	/// when done; the outline effect starts with no duration.
	/// </summary>
	public void StartMapStartUI(float rate, float duringTime, float delay, iTween.EaseType easeType)
	{
		SetActiveUiCamera(false);
		SetActiveBackUiCamera(true);

		NGUITools.SetActive(m_mapStart.gameObject, true);
		m_mapStart.localScale = Vector3.one;
		float scaleValue = 1.6f / rate;

		Hashtable args	= new Hashtable();
		args.Add("scale", new Vector3(scaleValue, scaleValue, scaleValue));
		args.Add("islocal", true);
		args.Add("time", duringTime);
		args.Add("delay", delay);
		args.Add("easetype", easeType);
		args.Add("oncompletetarget", gameObject);
		args.Add("oncomplete", "EndMapStartUI");
		iTween.ScaleTo(m_mapStart.gameObject, args);
		
		ShowOutLineEffect(0.0f);
	}

	/// <summary>
	/// Turns off the background camera and outline and drops the decorative texture; it does not
	/// turn the UI camera back on.
	/// </summary>
	public void EndMapStartUI()
	{
		SetActiveBackUiCamera(false);
		EndOutLineEffect();
		m_TexToonDeco.mainTexture	= null;
	}

	public void UpdateCameraRect(Rect val)
	{
		m_uiCamera.rect = val;
	}

	public Vector3 GetUIWorldPos(Vector3 screenPos)
	{
		return m_uiCamera.ScreenToWorldPoint(screenPos);
	}

	/// <summary>
	/// The map manager's sector index is zero-based, so the first of three sectors is shown as
	/// Show(1, 3).
	/// </summary>
	public void ShowStartTextEffect()
	{
		NobTableData.MapInfoData map = m_dunManager.MapManager.GetMapInfo();
		int cursector = m_dunManager.MapManager.GetCurSectorIndex() + 1;

        SoundManager.Instance.PlayUISound("ui_sectorstart");
		m_sectorStart.Show(cursector, map.sectorDic.Count);
	}

	/// <summary>
	/// Fetches the PvP start component on first use; the PVP_MODE entry exists only when Init ran
	/// in PvP mode, otherwise the dictionary lookup throws.
	/// </summary>
	public void ShowPvpStartEffect(float duringTime, DungeonMode mode)
	{
		if (null == m_pvpStartUI)
		{
			m_pvpStartUI = m_modeUIList[DungeonMode.PVP_MODE].GetComponent<UIPvpStart>();
			m_pvpStartUI.Init();
		}

		m_pvpStartUI.ShowDuringTime(duringTime, mode);
	}

	/// <summary>
	/// A non-positive duration starts the effect with its own default length; a positive one is
	/// passed through.
	/// </summary>
	public void ShowOutLineEffect(float duringTime = 0.0f)
	{
		SetActiveOutLineCamera(true);

		if (duringTime <= 0.0f)
		{
			m_outlineEffect.StartEffect();
		}
		else
		{
			m_outlineEffect.StartEffect(duringTime);
		}
	}
	
	public void EndOutLineEffect()
	{
		SetActiveOutLineCamera(false);
		m_outlineEffect.Hide();
	}

	public void ShowSkillRipEffect(DungeonSkillData skillData)
	{
		m_ripEffect.ShowRipEffect(skillData);
		// The skill name effect receives the rip effect so the two can coordinate.
		m_skillNameEffect.StartEffect(skillData.skillData.tableData, m_ripEffect);
	}

	public void SetActiveBossGauge(bool b, CharacterBase boss = null)
	{
		if (b)
		{
			m_bossGauge.ShowBossGauge(boss);
		}
		else
		{
			m_bossGauge.HideBossGauge();
		}
	}

	public void UpdateBossGauge()
	{
		m_bossGauge.UpdateBossGauge();
	}

	public void UpdateBossBuff(Buff newBuff = null)
	{
		m_bossGauge.UpdateBuff(newBuff);
	}

	public void ShowMainButton()
	{
		m_resultWindow.ShowMainButton();
	}

	public void AddTrap(TrapBase trap)
	{
		m_trapCountUI.AddTrapSlot(trap);
	}
	
	/// <summary>
	/// Shows the generic result first, then a mode-specific result with no server data for daily,
	/// secret, tower and event modes; the mode comes from the player's stage data, not from the
	/// dungeon manager.
	/// </summary>
	public void ShowResultWindow(bool isWin)
	{
		m_resultWindow.ShowResult(isWin, null, null, 0, 0);

		if (WorldData.Instance.m_playerData.m_StageData.CurMode == DungeonMode.DAILY_MODE)
        {
			m_resultWindow.ShowResultDaily(isWin, null);
        }
		else if (WorldData.Instance.m_playerData.m_StageData.CurMode == DungeonMode.SECRET_MODE)
		{
			m_resultWindow.ShowResultSecret(isWin, null);
		}
		else if (WorldData.Instance.m_playerData.m_StageData.CurMode == DungeonMode.TOWER_MODE)
		{
			m_resultWindow.ShowResultTower(isWin, null, false);
        }
		else if (WorldData.Instance.m_playerData.m_StageData.CurMode == DungeonMode.EVENT_MODE)
		{
			m_resultWindow.ShowResultEvnetMap(isWin, null);
		}
	}

	public void ShowResultStory(bool isWin, int starCnt, EndStoryStage.Ack endData)
	{
		m_resultWindow.ShowResultStory(isWin, endData, starCnt);
	}

	public void ShowResultTutorial(bool isWin, int starCnt, TutorialStageEnd.Ack endData)
	{
		m_resultWindow.ShowResultTutorial(isWin, endData, starCnt);
	}

	public void ShowResultDaily(bool isWin, EndDailyDungeon.Ack endData)
	{
        m_resultWindow.ShowResultDaily(isWin, endData);
    }

	public void ShowResultEvnetMap(bool isWin, EventStageEnd.Ack endData)
	{
        m_resultWindow.ShowResultEvnetMap(isWin, endData);
    }

	public void ShowResultSecret(bool isWin, EndSecretDungeon.Ack endData)
	{
		m_resultWindow.ShowResultSecret(isWin, endData);
	}

	public void ShowResultWave(bool isWin, EndWaveDungeon.Ack endData, int score, float time, int wave)
	{
		m_resultWindow.ShowResultWave(isWin, endData, score, time, wave);
	}

	public void ShowResultTower(bool isWin, EndTowerDungeon.Ack endData, bool isPost)
	{
		m_resultWindow.ShowResultTower(isWin, endData, isPost);
	}

	public void ShowResultPvp(bool isWin, int totalRank, int resultRp, int honorPoint)
	{
		m_resultWindow.ShowResultPvp(isWin, totalRank, resultRp, honorPoint);
	}

	public void ShowResultFierceBattle(bool isWin, int winCount, int loseCount, int honorPoint, int blasonPoint, int rank, int score)
	{
		m_resultWindow.ShowResultFierceBattle(isWin, winCount, loseCount, honorPoint, blasonPoint, rank, score);
	}	

	public void ShowResultGuildRaid(bool isWin, int totalDamage, long stackDamage, int guildCoin)
	{
		m_resultWindow.ShowResultGuildRaid(isWin, totalDamage, stackDamage, guildCoin);
	}

    public void ShowResultGuildPVP(bool isWin, string colectScore, int totalScore, int beforeHP, int curHP)
    {
        m_resultWindow.ShowResultGuildPVP(isWin, colectScore, totalScore, beforeHP, curHP);
    }

	public void ShowResultPowerWarfare(bool isWin, float buffRate, int winPoint, int getPoint, int areaIdx, int areaPoint, long totalPoint, int rewardIndex_ruby, ulong rewardCount_ruby, int rewardIndex_Blason, ulong rewardCount_Blason)
	{
		m_resultWindow.ShowResultPowerWarfare(isWin, buffRate, winPoint, getPoint, areaIdx, areaPoint, totalPoint, rewardIndex_ruby, rewardCount_ruby, rewardIndex_Blason, rewardCount_Blason);
	}

    public void ShowResultWorldDungeon(bool isWin, int rewardCount, bool isErr = false)
    {
        m_resultWindow.ShowResultWorldDungeon(isWin, rewardCount, isErr);
    }

	public void ShowResultWorldBoss(bool isWin, ulong totalDamage, long stackDamage, int worldCoin, bool isErr = false)
    {
		m_resultWindow.ShowResultWorldBoss(isWin, totalDamage, stackDamage, worldCoin, isErr);
    }

	/// <summary>
	/// Coroutine that plays a character's cut scene when one was loaded under its group key,
	/// otherwise it falls back to the rip effect and name banner and ends at once.
	/// </summary>
	public IEnumerator ShowCutSceneEvent(DungeonSkillData skillData, CharacterBase cb)
	{
		int groupIndex = cb.CharData.tableData.groupIndex;
		if (!cb.CharData.tableData.wakenType.Equals(AWAKE_TYPE.None))
		{
			groupIndex++;
		}

		if (m_cutSceneList.ContainsKey(groupIndex))
		{
			// The same camera manager call is made with (0.01, 0.02) before the cut scene and
			// (0.01, 150) after it, so the pair brackets StartCutScene.
			DungeonManager.Instance.CamManager.SetClipDaitance(0.01f, 0.02f);

			yield return m_cutSceneList[groupIndex].StartCutScene(skillData, cb);

			DungeonManager.Instance.CamManager.SetClipDaitance(0.01f, 150.0f);
		}
		else
		{
			ShowSkillRipEffect(skillData);
			yield break;
		}
	}

	/// <summary>
	/// Uses the same key derivation as LoadCutScenes, and only finishes a cut scene that is
	/// currently active; a null character or an unknown key is a no-op.
	/// </summary>
	public void EndCutSceneEvent(CharacterBase cb)
	{
		if (null == cb)
		{
			return;
		}

		int groupIndex = cb.CharData.tableData.groupIndex;

		if (!cb.CharData.tableData.wakenType.Equals(AWAKE_TYPE.None))
		{
			groupIndex++;
		}

		if (!m_cutSceneList.ContainsKey(groupIndex))
		{
			return;
		}
		
		UICutScene cutScene = m_cutSceneList[groupIndex];
		if (null != cutScene && cutScene.gameObject.activeSelf)
		{
			cutScene.OnAniFinish();
		}
	}	

	public void ShowCenterLabelEffect(string text, Color color, UICenterLabelEffect.EFFECT_TYPE type = UICenterLabelEffect.EFFECT_TYPE.NONE, int fontSize = 50, float showTime = 3.0f)
	{
		m_centerEffect.Show(text, color, type, fontSize, showTime);
	}

	public void HideCenterlabelEffect()
	{
		m_centerEffect.SetActive(false);
	}
	
	public void UpdateFriendSlot(CharacterBase cb)
	{
		NGUITools.SetActive(m_friendSlot, true);
		// Face sprite, rank label and level text are all read from the character's table and char
		// data.
		m_friendSlot.transform.Find("Face").GetComponent<UISprite>().spriteName = cb.CharData.tableData.basePath;
		m_friendSlot.transform.Find("Rank/Label").GetComponent<UILabel>().text = cb.CharData.tableData.value.ToString();
		m_friendSlot.transform.Find("Level").GetComponent<UILabel>().text = Util.CombineString("Lv.", cb.CharData.GetCharLevelString());
	}
	
	public void SetActiveFriendSlot(bool b)
	{
		NGUITools.SetActive(m_friendSlot.gameObject, b);
	}

	public GameObject GetFriendSlot()
	{
		return m_friendSlot;
	}

	public void UpdateFrameLabel(int frame)
	{
		m_frameLabel.text = frame.ToString();
	}

	public void SetActiveSkillUI(bool b)
	{
		Dictionary<CharacterBase, CharacterSkillUI>.Enumerator _enumerator = m_skillUIList.GetEnumerator();
		while (_enumerator.MoveNext())
		{
			_enumerator.Current.Value.SetActive(b);
		}
	}

	public ButtonSkill GetSkillButton(CharacterBase targetChar, SKILL_TYPE skillType)
	{
		// Throws when targetChar has no slot, because the indexer is used rather than a lookup
		// check.
		return m_skillUIList[targetChar].GetButton(skillType);
	}

	/// <summary>
	/// Substitutes value * 100 formatted with N0 into desc, so 0.25 shows "25", then slides the
	/// label from x = -1000 to 0 in half a second. Cancelling both pending invokes first lets a new
	/// call restart the whole show, wait, slide-out and hide timeline.
	/// </summary>
	public void ShowBubbleSkillDesc(string desc, float value, float time)
	{
		CancelInvoke("DisappearBubbleSkillDesc");
		CancelInvoke("HideBubbleSkillDesc");

		NGUITools.SetActive(m_bubbleSkillLabel.parent.gameObject, true);

		string resultDesc = string.Format(desc, (value*100.0f).ToString("N0"));
		m_bubbleSkillLabel.text = string.Format(LanguageManager.GetText("UiText_138"), resultDesc);
		m_bubbleSkillLabel.transform.localPosition = new Vector3(-1000.0f, 0.0f, 0.0f);
		Hashtable args = new Hashtable();
		args.Add("position", new Vector3(0.0f, 0.0f, 0.0f));
		args.Add("islocal", true);
		args.Add("time", 0.5f);
		args.Add("easetype", iTween.EaseType.easeInOutBack);
		iTween.MoveTo(m_bubbleSkillLabel.gameObject, args);

		// Two seconds later DisappearBubbleSkillDesc slides it away.
		Invoke("DisappearBubbleSkillDesc", 2.0f);
	}

	private void DisappearBubbleSkillDesc()
	{
		Hashtable args = new Hashtable();
		args.Add("position", new Vector3(1000.0f, 0.0f, 0.0f));
		args.Add("islocal", true);
		args.Add("time", 0.5f);
		args.Add("easetype", iTween.EaseType.easeInOutBack);
		iTween.MoveTo(m_bubbleSkillLabel.gameObject, args);

		// Hides the panel 0.6 seconds later, just after the 0.5 second slide has finished.
		Invoke("HideBubbleSkillDesc", 0.6f);
	}

	public void HideBubbleSkillDesc()
	{
		NGUITools.SetActive(m_bubbleSkillLabel.parent.gameObject, false);
	}

	public void ShowBossSkillWarning(float time)
	{
		m_bossSkillWarning.ShowWarning(time);
	}

	public void SetLockAccelBtn(bool b)
	{
		NGUITools.SetActive(m_accelLock.gameObject, b);
	}
	public void SetLockFocusBtn(bool b)
	{
		NGUITools.SetActive(m_focusLock.gameObject, b);
	}
	public void SetLockAutoBtn(bool b)
	{
		NGUITools.SetActive(m_autoLock.gameObject, b);
	}
	public void SetLockHoldBtn(bool b)
	{
		NGUITools.SetActive(m_holdLock.gameObject, b);
	}

	public UIButton GetFocusBtn()
	{
		return m_focusBtn;
	}

	public void AddRewardBox(int boxIndex, int count)
	{
		m_rewardBoxUI.AddRewardBox(boxIndex, count);
	}

	public void SetBubbleCount(byte count)
	{
		m_bubbleGauge.SetBubbleCount(count);
	}

	#region pause

	/// <summary>
	/// Handler for all five pause buttons; it does nothing until tutorials are complete. Restart
	/// and lobby open a two-button box whose confirm calls OnClickRestart or OnClickMain by name on
	/// this object, so those private methods must keep their names.
	/// </summary>
	public void OnClickPauseMenuBtn(GameObject btn)
	{
		if (!TutorialManager.Instance.IsAllComplete())
		{
			return;
		}

        SoundManager.Instance.PlayUISound("ui_battlebutton");
		var btnNo = btn.GetComponent<NoblessButton>();
		if (btnNo == m_BtnPause)
		{
			ShowPauseMenu();
		}
		else if (btnNo == m_BtnPauseClose)
		{
			ClosePauseMenu();
        }
		else if (btnNo == m_BtnGameRestart)
		{
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, GetForcedOutText(), 26, gameObject, "OnClickRestart", null, "CloseWindow");
        }
		else if (btnNo == m_BtnGameLobby)
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, GetForcedOutText(), 26, gameObject, "OnClickMain", null, "CloseWindow");
		}
		else if (btnNo == m_BtnGameSetting)
		{
			ShowSettingWIndow();
		}
    }

	/// <summary>
	/// PvP gets only the base line; raid appends one extra line and every other mode appends
	/// another.
	/// </summary>
	private string GetForcedOutText()
	{
		string msg = LanguageManager.GetText("DunOutText.01");

		if (m_dunManager.Mode != DungeonMode.PVP_MODE)
        {
			if (m_dunManager.Mode.Equals(DungeonMode.RAID_MODE))
			{
				msg = Util.CombineString(msg, "\n", LanguageManager.GetText("DunOutText.03"));
			}
			else
			{
				msg = Util.CombineString(msg, "\n", LanguageManager.GetText("DunOutText.02"));
			}
        }

		return msg;
    }

	#region result sel
	/// <summary>
	/// Ends any continue state and closes the box and pause menu before leaving, with no lobby
	/// reservation.
	/// </summary>
	private void OnClickMain()
	{
        SoundManager.Instance.PlayUISound("ui_battlebutton");

		// 컨티뉴 실패 후 메인으로 이동시에는 컨티뉴 종료 신호를 보낸다.
		ContinueManager.Instance.EndContinue();

		CommonMsgBox.close();
		ClosePauseMenu();
		
		GoToMain(LOBBY_RESERVATION_UI_TYPE.NONE);
	}

    private void OnClickRestart()
    {
        SoundManager.Instance.PlayUISound("ui_battlebutton");

		ContinueManager.Instance.EndContinue();

		CommonMsgBox.close();
		ClosePauseMenu();

		// Restart
		GoToMain(WorldData.Instance.m_playerData.m_StageData.GetReservationTypeFromDungeonSelectMode(m_dunManager.Mode));
    }

	#endregion
	#region Tools
	private void ShowSettingWIndow()
	{
		m_settingWindow.ShowOnlySystemTab();
	}

	private void CloseSettingWindow()
	{
		m_settingWindow.Close();
	}

	#endregion
	/// <summary>
	/// Escape priority is the result window once the dungeon has ended with no continue pending,
	/// then the settings window, then closing the pause menu, and only otherwise opening it.
	/// </summary>
	public void OnClickEscape(DungeonMode mode)
	{
		if (m_dunManager.State.Equals(DUNGEON_STATE.RESULT) && m_dunManager.ProcessedEnd && !ContinueManager.Instance.IsContinue)
		{
			m_resultWindow.OnClickEscape(mode) ;
		}
		else if (m_settingWindow.gameObject.activeSelf)
		{
            CloseSettingWindow();
		}
		else if (m_pauseMenu.gameObject.activeSelf)
		{
			ClosePauseMenu();
		}
		else
		{
			ShowPauseMenu();
		}
	}

	/// <summary>
	/// Refuses to pause during start or end dialogue, map start and result. A focus attack is
	/// switched back to PLAY first, then the time scale drops to zero while the menu shows.
	/// </summary>
	public void ShowPauseMenu()
	{
		if(null == m_pauseMenu)
		{
			return;
		}

		if (m_dunManager.State.Equals(DUNGEON_STATE.STARTDIALOGUE) || m_dunManager.State.Equals(DUNGEON_STATE.ENDDIALOGUE) || m_dunManager.State.Equals(DUNGEON_STATE.MAPSTART) || m_dunManager.State.Equals(DUNGEON_STATE.RESULT))
		{
			return;
		}
		
		if (m_dunManager.State.Equals(DUNGEON_STATE.FOCUSATTACK))
		{
			m_dunManager.SetState(DUNGEON_STATE.PLAY);
		}

		m_dunManager.SetTimeScaleRate(0.0f);
        NGUITools.SetActive(m_pauseMenu.gameObject, true);
        
    }

	public bool IsPaused()
	{
		return m_pauseMenu.gameObject.activeSelf;
	}

	/// <summary>
	/// Returns early when the app is not paused or tutorials are incomplete; the state and loading
	/// checks below also return.
	/// </summary>
	private void OnApplicationPause(bool pause)
	{	
		if(pause && TutorialManager.Instance.IsAllComplete() == true)
		{		
			if(DungeonManager.Instance.State.Equals(DUNGEON_STATE.STARTDIALOGUE)
			|| DungeonManager.Instance.State.Equals(DUNGEON_STATE.MAPSTART)
			|| DungeonManager.Instance.State.Equals(DUNGEON_STATE.APPEAR)
			|| DungeonManager.Instance.State.Equals(DUNGEON_STATE.ENDDIALOGUE)
			|| null == m_waveLoadingUI
			|| m_waveLoadingUI.isActive())
			{
				return;
			}

		}
	}

	/// <summary>
	/// Restores the manager's acceleration, which is how the time scale set to zero in
	/// ShowPauseMenu comes back.
	/// </summary>
	public void ClosePauseMenu()
	{
		if(null == m_pauseMenu)
		{
			return;
		}

		m_dunManager.SetOriginAcceleration();
        NGUITools.SetActive(m_pauseMenu.gameObject, false);
    }
	
	#endregion

	/// <summary>
	/// Enables the motion blur added to the UI camera in Init with the given strength.
	/// </summary>
	public void StartBlur(float amount)
	{
		m_blur.enabled = true;
		m_blur.blurAmount = amount;
	}

	public void EndBlur()
	{
		m_blur.enabled = false;
	}

    /// <summary>
	/// 튜토리얼 관련 설정
	/// </summary>
	public void SetTutorialUI() 
	{
		// Hides the timer, chat, accel, auto, focus, view and pause buttons; the hold button and
		// tutorial skip button are left as they are.
		m_transform.Find("Camera/Panel_Base/CommonUI/Timer").gameObject.SetActive(false);
        m_transform.Find("Camera/Panel_Base/CommonUI/Btn_Chat").gameObject.SetActive(false);

		m_accelBtn.gameObject.SetActive(false);
		m_autoBtn.gameObject.SetActive(false);
		m_focusBtn.gameObject.SetActive(false);

		m_viewBtn.gameObject.SetActive(false);
		m_BtnPause.gameObject.SetActive(false);
	}	

    public void GoToMain(LOBBY_RESERVATION_UI_TYPE type)
    {
        m_dunManager.GoToMain(type);
    }

	public Vector3 GetDropBoxUIScreenPosition(int boxIndex)
	{
		return m_rewardBoxUI.GetDropBoxUIScreenPosition(boxIndex, m_uiCamera);
	}

	/// <summary>
	/// Creates the loading shutter once under the base panel and closes it immediately;
	/// StartLoadingUI needs this to have run.
	/// </summary>
	public void LoadWaveLoadingUI()
	{
		if(null == m_waveLoadingUI)
		{
			m_waveLoadingUI = ResourcesLoader.InstantiateAndReAssignShader("UI/Lobby/LobbyDark").GetComponent<LobbyDark>();
			m_waveLoadingUI.transform.parent = m_basePanel.transform;
			m_waveLoadingUI.transform.localScale = Vector3.one;
			m_waveLoadingUI.transform.localPosition = Vector3.zero;
			m_waveLoadingUI.Init();
			m_waveLoadingUI.Close();
		}
	}

	public void StartLoadingUI(string text, string textureName)
	{
		m_waveLoadingUI.ShowShutter(text, textureName);
	}

	/// <summary>
	/// Refreshes the wave panel; the labels exist only after Init ran in WAVE_MODE. The time title
	/// switches text when leftTime reaches zero, and the touch hint shows once the fever gauge is
	/// full.
	/// </summary>
	public void UpdateWaveUI(int curWave, float leftTime, int score, float feverValue, bool isFever, float stoneRate)
	{
		m_leftWaveTime.text = Util.GetTimeStringSSCC(leftTime);
		m_timeTitleLabel.text = leftTime > 0.0f ? LanguageManager.GetText("UiText_5222") : LanguageManager.GetText("UiText_5774");
		m_score.text = Util.CombineString(Util.IntToStrBySpecificCulture(score));
        m_feverGauge.fillAmount = feverValue;
		m_stoneGauge.fillAmount = stoneRate;
		m_feverTouch.gameObject.SetActive(feverValue >= 1.0f);

		if(isFever)
		{
			m_feverLabel.color = Color.yellow;
			m_score.color = Color.yellow;
			NGUITools.SetActive(m_feverBonusLabel.gameObject, true);
			m_feverEffect.SetActive(true);
			// Tracks the fill across a 210-unit bar centred on zero: fever 0 gives x = -105, 0.75
			// gives 52.5 and 1 gives 105.
			m_feverEffect.transform.localPosition = new Vector3((feverValue - 0.5f) * 210.0f, 0.0f, 0.0f);
		}
		else
		{
			m_feverLabel.color = Color.gray;
			m_score.color = Color.white;
			m_feverEffect.SetActive(false);
			NGUITools.SetActive(m_feverBonusLabel.gameObject, false);
		}
	}

	/// <summary>
	/// Snaps the label off to x = 400, then OnAppearTimeBonusLabel slides it in to 100 over 0.5
	/// seconds. OnDisappearTimeBonusLabel then waits two seconds and slides it back, and
	/// HideTimeBonusLabel pins it at 400.
	/// </summary>
	public void ShowTimeBonusLabel(int score)
	{
		NGUITools.SetActive(m_timeBonusLabel.gameObject, true);
		m_timeBonusLabel.transform.localPosition = new Vector3(400.0f, -32.0f, 0.0f);
        string temp = Util.CombineString("Time Bonus + ", Util.IntToStrBySpecificCulture(score));
        m_timeBonusLabel.text = temp;
		OnAppearTimeBonusLabel();
    }

	private void OnAppearTimeBonusLabel()
	{
		Hashtable args = new Hashtable();
		args.Add("position", new Vector3(100.0f, -32.0f, 0.0f));
		args.Add("islocal", true);
		args.Add("time", 0.5f);
		args.Add("easetype", iTween.EaseType.easeOutExpo);
		args.Add("oncompletetarget", gameObject);
		args.Add("oncomplete", "OnDisappearTimeBonusLabel");
		iTween.MoveTo(m_timeBonusLabel.gameObject, args);
	}

	private void OnDisappearTimeBonusLabel()
	{
		Hashtable args = new Hashtable();
		args.Add("position", new Vector3(400.0f, -32.0f, 0.0f));
		args.Add("islocal", true);
		args.Add("delay", 2.0f);
		args.Add("time", 0.5f);
		args.Add("easetype", iTween.EaseType.easeInExpo);
		args.Add("oncompletetarget", gameObject);
		args.Add("oncomplete", "HideTimeBonusLabel");
		iTween.MoveTo(m_timeBonusLabel.gameObject, args);
	}

	public void HideTimeBonusLabel()
	{
		m_timeBonusLabel.transform.localPosition = new Vector3(400.0f, -32.0f, 0.0f);
	}

    /// <summary>
    /// Reached by name from the fever button; the cast requires the manager to be a
    /// DungeonManager_Wave, which holds when the button exists only in wave mode.
    /// </summary>
    private void OnClickFeverButton()
    {
        ((DungeonManager_Wave)m_dunManager).StartFever();
    }

	/// <summary>
	/// Colours the stone gauge and description by stone type; a type outside the five listed keeps
	/// white and an empty text key.
	/// </summary>
	public void SetWaveStoneUI(WAVE_STONE_TYPE type)
	{
		Color stoneColor  = Color.white;
		string str = string.Empty;
		if(type.Equals(WAVE_STONE_TYPE.BLACK))
		{
			stoneColor = Color.gray;
			str = "UiText_139";
		}
		else if(type.Equals(WAVE_STONE_TYPE.BLUE))
		{
			stoneColor = new Color(0, 0.6f, 1);
			str = "UiText_140";
		}
		else if(type.Equals(WAVE_STONE_TYPE.GREEN))
		{
			stoneColor = Color.green;
			str = "UiText_141";
		}
		else if(type.Equals(WAVE_STONE_TYPE.RED))
		{
			stoneColor = Color.red;
			str = "UiText_142";
		}
		else if(type.Equals(WAVE_STONE_TYPE.YELLOW))
		{
			stoneColor = Color.yellow;
			str = "UiText_143";
		}

		m_stoneGauge.color = stoneColor;
		m_stoneDesc.color = stoneColor;
		m_stoneDesc.text = LanguageManager.GetText(str);
	}

	/// <summary>
	/// Places my deck left of the VS mark and the enemy's main deck right of it, one index per
	/// DECK_POS starting at 1. My x starts at -70 and moves left 75 per index while the enemy's
	/// starts at 110 and moves right, so index 2 gives -220 and 260, all at y = 305.
	/// </summary>
	private void LoadPVPCharacterSlots()
	{
		m_pvpVS.gameObject.SetActive(true);

		PlayerData myData = WorldData.Instance.m_playerData;
		PlayerData enemyData = WorldData.Instance.m_enemyData;

		DeckInfo myDeck = myData.GetCurDeck();
		DeckInfo enemyDeck = enemyData.GetDeck(DECK_NUM.DECK_MAIN);

		Transform commonUITr = m_transform.Find("Camera/Panel_Base/CommonUI");
		GameObject pvpSlot = ResourcesLoader.Load("UI/Dungeon/PvpSlot") as GameObject;
		GameObject characterSlot = ResourcesLoader.Load("UI/Common/Slot") as GameObject;

		List<CharacterBase> mycharacterList = m_dunManager.GetMyCharList();
		List<CharacterBase> enemycharacterList = m_dunManager.GetEnemyCharList();

		float basePosX = -70.0f;
		float enemyBasePosX = 110.0f;
		float dividend = 75.0f;
        float basePosY = 305.0f;

		for (int i=0; i<Constant.MY_DECK_COUNT; ++i)
		{
			CharData cData = null;
			DECK_POS pos = (DECK_POS)(i+1);
			if(myDeck.CharacterList.ContainsKey(pos))
			{
				cData = WorldData.Instance.m_playerData.GetCharByDataIndex(myDeck.CharacterList[pos]);
			}
			if(null != cData)
			{
				CharacterBase cb = null;
				for (int j = 0; j < mycharacterList.Count; j++)
				{
					// When several characters match the same data, the last one in the list wins.
					if(mycharacterList[j].CharData.Equals(cData))
					{
						cb = mycharacterList[j];
					}
				}
				if (null != cb)
				{
					Vector3 pvpSlotPosition = new Vector3(basePosX, basePosY, 0.0f);

					GameObject slotObj = Instantiate(pvpSlot) as GameObject;
					slotObj.transform.parent = commonUITr;
					slotObj.transform.localPosition = pvpSlotPosition;
					slotObj.transform.localScale = Vector3.one;

					UIPvpSlot pvpSlotScript = slotObj.GetComponent<UIPvpSlot>();
					pvpSlotScript.Init(cb, characterSlot, 0.7f, true);
				}

				
			}
			// The position advances even when the deck slot is empty, so gaps keep their place.
			basePosX -= dividend;

			CharData ecData = null;
			if(enemyDeck.CharacterList.ContainsKey(pos))
			{
				ecData = WorldData.Instance.m_enemyData.GetCharByDataIndex(enemyDeck.CharacterList[pos]);
			}
			if(null != ecData)
			{
				CharacterBase ecb = null;
				for (int j = 0; j < enemycharacterList.Count; j++)
				{
					if(enemycharacterList[j].CharData.Equals(ecData))
					{
						ecb = enemycharacterList[j];
					}
				}
				if (null != ecb)
				{
					Vector3 pvpSlotPosition = new Vector3(enemyBasePosX, basePosY, 0.0f);

					GameObject slotObj = Instantiate(pvpSlot) as GameObject;
					slotObj.transform.parent = commonUITr;
					slotObj.transform.localPosition = pvpSlotPosition;
					slotObj.transform.localScale = Vector3.one;

					UIPvpSlot pvpSlotScript = slotObj.GetComponent<UIPvpSlot>();
					pvpSlotScript.Init(ecb, characterSlot, 0.7f, true);
				}
			}
			enemyBasePosX += dividend;
		}
	}

	public void UpdateGuildRaidUI(double score)
    {
        // The fraction is dropped by the cast to long before formatting.
        m_score.text = Util.IntToStrBySpecificCulture((long)score);
    }

	public Transform GetAccountBuffGrid()
	{
		return m_transform.Find("Camera/Panel_Base/CommonUI/AccountBuffGrid");
	}

    public UIGuildPVP GetGuildPVPUI()
    {
        // Valid only in GUILD_BATTLE_MODE; in other modes the key is absent and the lookup throws.
        return m_modeUIList[DungeonMode.GUILD_BATTLE_MODE].GetComponent<UIGuildPVP>();
    }

	public UIFierceBattle GetFierceBattleUI()
    {
        // Valid only in CHAOS_MODE, the sole mode that adds this panel.
        return m_modeUIList[DungeonMode.CHAOS_MODE].GetComponent<UIFierceBattle>();
    }
	public NoblessButton GetTutorialSkipButton()
	{
		return m_tutorialSkipBtn;
	}
}
