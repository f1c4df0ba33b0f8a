/*
 * Runs a guild PvP battle between the player's guild deck and an enemy member's deck, fought as up
 * to two rounds per side with turn-based skill use and a time-scaled attack buff. Init loads the
 * area buffs and UI, LoadPlayCharacters spawns both first decks, and the overridden state hooks
 * stage the intro, appearance, wait and play phases. OnDieCharacter decides a round when a team's
 * last living character falls. SetEndState then either brings in that team's second deck through
 * LoadDeck2 or finishes the battle. SendEnd reports the outcome, and OnReciveEnd adds up the
 * displayed score and applies the server's daily points.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using CodeStage.AntiCheat.ObscuredTypes;
using noblesse;
using NetWork;
using NobDefine;
using NobTableData;
using static noblesse.Define;
using static noblesse.Packet;

public class DungeonManager_GarmunPVP : DungeonManager {
	/// <summary>
	/// Outcome of the round in progress; set by OnDieCharacter, read and reset to none by
	/// SetEndState.
	/// </summary>
	private enum ROUND_STATE {
		none,
		win,
		lose,
		max,
	};

	/// <summary>
	/// Deck each side is fielding now; SetEndState compares these with GARMUN_DECK_1 to decide
	/// whether a second deck can still come in.
	/// </summary>
	private DECK_NUM m_curMyDeckNum;
	private DECK_NUM m_curEnemyDeckNum;

	/// <summary>
	/// Buff groups from the guild war buff table that apply to each side, filled by LoadBuff and
	/// shown as icons by ShowBuffSlot.
	/// </summary>
	public List<GuildWarBuffData.DataGroup> m_MyBuffData = new List<GuildWarBuffData.DataGroup>();
	public List<GuildWarBuffData.DataGroup> m_EnemyBuffData = new List<GuildWarBuffData.DataGroup>();
	private Transform m_tMyBuff;
	private Transform m_tEnemyBuff;

	/// <summary>
	/// Round number shown in the stage label and round banner; LoadDeck2 raises it by one each time
	/// a second deck enters.
	/// </summary>
	private int m_CurRound = 1;

	/// <summary>
	/// Every character spawned by LoadMyChar or LoadEnemyChar, so LoadDeck2 can destroy one team's
	/// models before loading its next deck.
	/// </summary>
	private List<CharacterBase> m_removeCharList = new List<CharacterBase>();

	private ROUND_STATE m_CurRoundState = ROUND_STATE.none;

	/// <summary>
	/// Team whose turn it is to use skills, and the play time when that turn began; CanUseSkill
	/// reads both.
	/// </summary>
	private TEAM_TYPE m_curSkillTeamType;
	private float m_startUsableSkillTime;

	/// <summary>
	/// Last time-over step applied and the play time at which the current round began, so the step
	/// is worked out from round time, not total time.
	/// </summary>
	private ObscuredInt m_timeOverStep = 0;
	private ObscuredFloat m_RoundTime = 0f;
	
	/// <summary>
	/// Score parts shown in the result text: killing the area master or a member, and a fixed win
	/// or loss amount.
	/// </summary>
	private readonly int score_kill_master = 100;
	private readonly int score_kill_member = 20;
	private readonly int score_win = 2;
	private readonly int score_lose = -2;

	/// <summary>
	/// Set when the player leaves or forfeits; it sends a loss, skips the result window and goes to
	/// the lobby once the server answers.
	/// </summary>
	private bool m_IsForceCancel = false;

	/// <summary>
	/// Buffs are loaded before base.Init so the lists are full when ShowBuffSlot runs at the end of
	/// this method.
	/// </summary>
	public override void Init() {
		LoadBuff(TEAM_TYPE.MYTEAM);
		LoadBuff(TEAM_TYPE.ENEMY);

		base.Init();
		m_enemySkillManager = base.gameObject.AddComponent<DungeonSkillManager>();
		m_enemySkillManager.Init(this, TEAM_TYPE.ENEMY);
		SetAutoType(AUTO_TYPE.MOVE_SKILL);
		UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.GUILD_BATTLE_MODE, true);
		UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.GUILD_BATTLE_MODE, true);
		UIManager.LoadWaveLoadingUI();

		UIManager.GetGuildPVPUI().SetMainGroup(TEAM_TYPE.ENEMY, m_enemyList);
		UIManager.GetGuildPVPUI().SetMainGroup(TEAM_TYPE.MYTEAM, m_myCharList);

		// The sub group previews each side's second deck; a side with no character in
		// GARMUN_DECK_2 has that group hidden.
		if (isLoadable(TEAM_TYPE.MYTEAM, DECK_NUM.GARMUN_DECK_2)) {
			DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.GARMUN_DECK_2);
			List<CharData> charDataList = new List<CharData>();
			foreach (KeyValuePair<NobDefine.DECK_POS, int> item in deckInfo.CharacterList) {
				charDataList.Add(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(item.Value));
			}
			UIManager.GetGuildPVPUI().SetSubGroup(TEAM_TYPE.MYTEAM, charDataList);
		}
		else {
			UIManager.GetGuildPVPUI().ActiveGroup(TEAM_TYPE.MYTEAM, false, false);
		}
		
		if (isLoadable(TEAM_TYPE.ENEMY, DECK_NUM.GARMUN_DECK_2)) {
			DeckInfo deckInfo = Singleton<WorldData>.Instance.m_enemyData.GetDeck(DECK_NUM.GARMUN_DECK_2);
			List<CharData> charDataList = new List<CharData>();
			foreach (KeyValuePair<NobDefine.DECK_POS, int> item in deckInfo.CharacterList) {
				charDataList.Add(Singleton<WorldData>.Instance.m_enemyData.GetCharByDataIndex(item.Value));
			}
			UIManager.GetGuildPVPUI().SetSubGroup(TEAM_TYPE.ENEMY, charDataList);
		}
		else {
			UIManager.GetGuildPVPUI().ActiveGroup(TEAM_TYPE.ENEMY, false, false);
		}
		
		m_tMyBuff = UIManager.GetGuildPVPUI().transform.Find("BuffMy");
		m_tEnemyBuff = UIManager.GetGuildPVPUI().transform.Find("BuffEnemy");
		UIManager.UpdateStageLabel(GetStageMainStr(), GetStageSubStr(), m_CurRound+"Round"); 
		CalculateSkillTeamOrder();

		// Characters stay hidden until StartEffect shows them one by one.
		for (int i = 0; i < m_myCharList.Count; ++i) {
			m_myCharList[i].SetActive(false, false);
		}

		for (int i = 0; i < m_enemyList.Count; ++i) {
			m_enemyList[i].SetActive(false, false);
		}

		ShowBuffSlot(TEAM_TYPE.MYTEAM);
		ShowBuffSlot(TEAM_TYPE.ENEMY);
	}

	/// <summary>
	/// Makes deckNum the player's current deck and spawns each of its characters, skipping any slot
	/// with no char data or no loadable model, and places each at its slot's offset from way point
	/// (0,0).
	/// </summary>
	private void LoadMyChar(DECK_NUM deckNum) {
		m_curMyDeckNum = deckNum;
		m_myCharList.Clear();

		// GetCurDeck below reads the deck chosen here, so this call must come first.
		Singleton<WorldData>.Instance.m_playerData.SetDeckNum(m_curMyDeckNum, false);
		DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
		foreach (KeyValuePair<NobDefine.DECK_POS, int> item in deckInfo.CharacterList) {
			CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(item.Value);
			if (null == charData) continue;

			GameObject obj = LoadChar(charData);

			if (obj == null) {
				Debug.LogError("obj Not found : " + charData.tableData.modelPath);
				continue;
			}

			obj.tag = "Player";
			CharacterBase cb = obj.gameObject.AddComponent<CharacterBase>();
			Vector3 startPos = MapManager.GetWayPosition(0, 0);
			Vector3 startDirection = MapManager.GetStartDirection();
			cb.Init(charData, TEAM_TYPE.MYTEAM, this, false);
			cb.DeckPos = item.Key;
			cb.Position = GetDeckPosition(startPos, startDirection, cb.DeckPos, 2f);
			cb.Transform.forward = startDirection;
			m_myCharList.Add(cb);
			m_removeCharList.Add(cb);
		}
	}

	/// <summary>
	/// Enemy twin of LoadMyChar: spawns the enemy data's deck at the enemy way point and direction.
	/// </summary>
	private void LoadEnemyChar(DECK_NUM deckNum) {
		m_curEnemyDeckNum = deckNum;
		m_enemyList.Clear();

		Singleton<WorldData>.Instance.m_enemyData.SetDeckNum(m_curEnemyDeckNum, false);
		DeckInfo deckInfo = Singleton<WorldData>.Instance.m_enemyData.GetCurDeck();
		foreach (KeyValuePair<NobDefine.DECK_POS, int> item in deckInfo.CharacterList) {
			CharData charData = Singleton<WorldData>.Instance.m_enemyData.GetCharByDataIndex(item.Value);
			if (null == charData) {
				Debuger.Log("charData is null!" + item.Value);
				continue;
			}

			GameObject obj = LoadChar(charData);

			if (obj == null) {
				Debug.LogError("obj Not found : " + charData.tableData.modelPath);
				continue;
			}

			obj.tag = "Player";
			CharacterBase cb = obj.gameObject.AddComponent<CharacterBase>();
			Vector3 startPos = MapManager.GetEnemyWayPosition(0, 0);
			Vector3 startDirection = MapManager.GetEnemyStartDirection();
			cb.Init(charData, TEAM_TYPE.ENEMY, this, false);
			cb.DeckPos = item.Key;
			cb.Position = GetDeckPosition(startPos, startDirection, cb.DeckPos, 2f);
			cb.Transform.forward = startDirection;
			m_enemyList.Add(cb);
			m_removeCharList.Add(cb);
		}
	}

	/// <summary>
	/// Builds the flags of areas whose buffs apply to a team, then adds every buff table group for
	/// that team whose area flag is set.
	/// </summary>
	private void LoadBuff(TEAM_TYPE team) {
		int flag = 0;
		// For the player's side, each enemy guild battle member with userHP 0 marks its area
		// position.
		if (team == TEAM_TYPE.MYTEAM) {
			List<GarmunBattleMemberInfo> buffmaster = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember;
			for (int i = 0; i < buffmaster.Count; i++) {
				if (buffmaster[i].userHP == 0) {
					Util.OnFlag(ref flag, buffmaster[i].AreaPosition);
				}
			}
		}
		else {
			// For the enemy side, only the area position of the member being fought is marked.
			Util.OnFlag(ref flag,
				Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMemberCombatInfo.memberInfo
					.AreaPosition);
		}

		List<GuildWarBuffData.DataGroup> buff = team == TEAM_TYPE.MYTEAM
			? m_MyBuffData
			: m_EnemyBuffData;

		List<GuildWarBuffData> datalist = Singleton<WorldData>.Instance.m_tableLoader.GuildWarBuffList;
		for (int i = 0; i < datalist.Count; i++) {
			GuildWarBuffData data = datalist[i];
			if (data.team == team && Util.IsFlag(flag, data.area)) {
				buff.AddRange(data.dataGroup);
			}
		}
	}

	/// <summary>
	/// Writes one buff icon per UISprite under the team's buff root, in list order, and hides the
	/// sprites left over.
	/// </summary>
	private void ShowBuffSlot(TEAM_TYPE team) {
		Transform trans = team == TEAM_TYPE.MYTEAM
			? m_tMyBuff
			: m_tEnemyBuff;

		UISprite[] slot = trans.GetComponentsInChildren<UISprite>();
		List<GuildWarBuffData.DataGroup> buff = team == TEAM_TYPE.MYTEAM
			? m_MyBuffData
			: m_EnemyBuffData;

		for (int i = 0; i < buff.Count; i++) {
			GuildWarBuffData.DataGroup t = buff[i];
			slot[i].spriteName = t.iconName;
		}
		for (int i = buff.Count; i < slot.Length; i++) {
			slot[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Both sides start on their first deck; LoadDeck2 later swaps one side to GARMUN_DECK_2.
	/// </summary>
	protected override void LoadPlayCharacters() {
		LoadTeam(TEAM_TYPE.MYTEAM, DECK_NUM.GARMUN_DECK_1);
		LoadTeam(TEAM_TYPE.ENEMY, DECK_NUM.GARMUN_DECK_1);
		ProcessConditionPassiveSkill(null);
	}

	/// <summary>
	/// Sets both teams to auto move-and-skill, stops both skill managers, and gives the turn to the
	/// team with the higher average attack speed, with ties going to the enemy. For example,
	/// averages 1.2 for mine and 1.0 for the enemy give MYTEAM; the ChangeSkillTeam call that
	/// SetWaitState schedules then hands the first active turn to ENEMY.
	/// </summary>
	private void CalculateSkillTeamOrder() {
		float myAvg = 0f;
		float enemyAvg = 0;

		for (int i = 0; i < m_myCharList.Count; ++i) {
			m_myCharList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
			myAvg += m_myCharList[i].Stat.GetBuffStatValue(CHAR_STAT_TYPE.AttackSpeed);
		}
		myAvg /= m_myCharList.Count;

		for (int i = 0; i < m_enemyList.Count; ++i) {
			m_enemyList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
			enemyAvg += m_enemyList[i].Stat.GetBuffStatValue(CHAR_STAT_TYPE.AttackSpeed);
		}
		enemyAvg /= m_enemyList.Count;

		SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
		SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);
		if (enemyAvg < myAvg) {
			m_curSkillTeamType = TEAM_TYPE.MYTEAM;
		}
		else {
			m_curSkillTeamType = TEAM_TYPE.ENEMY;
		}
	}

	/// <summary>
	/// Starts or stops the auto skill check of the team's skill manager, doing nothing if that
	/// manager is missing.
	/// </summary>
	private void SetActiveSkillManager(TEAM_TYPE teamType, bool b) {
		DungeonSkillManager skillManager = teamType.Equals(TEAM_TYPE.ENEMY) ? EnemySkillManager : SkillManager;
		if (skillManager == null) return;

		if (b) skillManager.StartAutoSkillCheck();
		else skillManager.StopAutoSkillCheck();
	}

	/// <summary>
	/// A character may use a skill only while its team holds the turn and more than 2 seconds of
	/// play time have passed since the turn began.
	/// </summary>
	public override bool CanUseSkill(CharacterBase useChar) {
		return useChar.TeamType.Equals(m_curSkillTeamType) && (m_playTime - m_startUsableSkillTime) > 2f;
	}

	/// <summary>
	/// Cancels any pending scheduled call first, so the delayed call from SetWaitState cannot flip
	/// the turn a second time after a skill has already passed it.
	/// </summary>
	private void ChangeSkillTeam() {
		CancelInvoke("ChangeSkillTeam");
		if (m_curSkillTeamType.Equals(TEAM_TYPE.MYTEAM)) {
			SetActiveSkillManager(TEAM_TYPE.ENEMY, true);
			SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);
			m_curSkillTeamType = TEAM_TYPE.ENEMY;
			m_startUsableSkillTime = m_playTime;
		}
		else {
			SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
			SetActiveSkillManager(TEAM_TYPE.MYTEAM, true);
			m_curSkillTeamType = TEAM_TYPE.MYTEAM;
			m_startUsableSkillTime = m_playTime;
		}
	}

	/// <summary>
	/// Drops the team's passive effects before its characters are replaced.
	/// </summary>
	private void LoadTeam(TEAM_TYPE team, DECK_NUM decknum) {
		RemoveTeamPassive(team);

		if (team == TEAM_TYPE.MYTEAM) {
			LoadMyChar(decknum);
		}
		else {
			LoadEnemyChar(decknum);
		}
	}

	/// <summary>
	/// True when the deck exists and any slot holds a non-zero character data index; a missing deck
	/// or all-zero slots give false.
	/// </summary>
	private bool isLoadable(TEAM_TYPE team, DECK_NUM decknum) {
		DeckInfo info = null;
		if (team == TEAM_TYPE.MYTEAM) {
			info = Singleton<WorldData>.Instance.m_playerData.GetDeck(decknum);
		}
		else {
			info = Singleton<WorldData>.Instance.m_enemyData.GetDeck(decknum);
		}

		if (info != null) {
			foreach (KeyValuePair<NobDefine.DECK_POS, int> item in info.CharacterList) {
				if (item.Value != 0) return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Empty override: this mode does no team-move check of its own and does not run the base
	/// version.
	/// </summary>
	protected override void CheckTeamMove() {

	}

	public override void UpdateTimer(float deltaTime) {
		base.UpdateTimer(deltaTime);
		CheckTimeOverStep();
	}

	/// <summary>
	/// Asks Util for the step and attack multiplier that match time since the round began, and
	/// applies them only when the step differs from the last one.
	/// </summary>
	private void CheckTimeOverStep() {
		int curStep = 0;
		float multipleValue = 0f;
		float playTime = m_playTime - m_RoundTime;
		Util.GetPvpAttackRateByTime(playTime, ref curStep, ref multipleValue);

		if (curStep != m_timeOverStep) {
			UpdateTimeOverStep(curStep, multipleValue);
		}
	}

	private void UpdateTimeOverStep(int curStep, float buffRate) {
		Debuger.Log("suddendeath : " + curStep);

		m_timeOverStep = curStep;
		// Step 6 gives a buff that lasts 9999 seconds; every other step gives one lasting 15
		// seconds.
		float time = curStep.Equals(6) ? (9999) : 15f;
		DamageInfo dmgInfo = new DamageInfo();
		// Only living characters on both sides get the IncreaseAtk buff at buffRate.
		for (int i = 0; i < m_myCharList.Count; ++i) {
			if (m_myCharList[i].IsDead(false)) continue;
			m_myCharList[i].Buff.AddBuff(
				m_myCharList[i].Position,
				CHAR_CONDITION_TYPE.IncreaseAtk,
				SKILL_DURATION_TYPE.BUFF_TIME,
				time,
				m_myCharList[i].transform.gameObject,
				buffRate,
				dmgInfo, 1f, false
			);
		}

		for (int i = 0; i < m_enemyList.Count; ++i) {
			if (m_enemyList[i].IsDead(false)) continue;
			m_enemyList[i].Buff.AddBuff(
				m_enemyList[i].Position,
				CHAR_CONDITION_TYPE.IncreaseAtk,
				SKILL_DURATION_TYPE.BUFF_TIME,
				time,
				m_enemyList[i].transform.gameObject,
				buffRate,
				dmgInfo, 1f, false
			);
		}

		// A rate of 0 applies the buff but shows no toast; otherwise the rate is shown as a
		// percentage, e.g. 0.3 shows as 30.
		if (buffRate != 0f) {
			string str = string.Format(LanguageManager.GetText("ToastMsg.0101"), (buffRate * 100f).ToString("N0"));
			CommonMsgBox.ShowToastMessage(str);
		}
	}

	protected override void SetMapStartState() {
		StartCoroutine(StartEffect());
	}

	/// <summary>
	/// Chooses the acceleration from the account buff, then zooms the camera in close and restores
	/// the follow gaps. It shows my characters and then the enemy's, 0.1 seconds apart, and moves
	/// to APPEAR.
	/// </summary>
	IEnumerator StartEffect() {
		if (Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(AccountBuffIndex.Package_Acceleration) == null)
			SetAcceleration(ACCEL_TYPE.FIRST);
		else
			SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);

		CamManager.UpdateFollowGap();
		// The follow gaps are saved so the close-up can change them and the follow state gets them
		// back afterwards.
		float oldY = CamManager.m_followGapY;
		float oldX = CamManager.m_followGapX;
		CamManager.m_followGapY = 3f;
		CamManager.m_followGapX -= 20f;
		CamManager.GetCurCamera().fieldOfView = 10f;
		CamManager.SetFollowStateForced();
		yield return new WaitForSeconds(1f);
		CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
		CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
		CamManager.m_followGapY = oldY;
		CamManager.m_followGapX = oldX;

		yield return new WaitForSeconds(1f);
		for (int i = 0 ; i < m_myCharList.Count ; ++i) {
			m_myCharList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
			m_myCharList[i].SetActive(true, false);
			yield return new WaitForSeconds(0.1f);
			m_myCharList[i].SetState(CHAR_STATE.WIN);
		}
		yield return new WaitForSeconds(1f);

		for (int i = 0 ; i < m_enemyList.Count ; ++i) {
			m_enemyList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
			m_enemyList[i].SetActive(true, false);
			yield return new WaitForSeconds(0.1f);
			m_enemyList[i].SetState(CHAR_STATE.WIN);
		}

		yield return new WaitForSeconds(1f);

		SetState(DUNGEON_STATE.APPEAR);
	}

	protected override void SetAppearState() {
		base.SetAppearState();
		StartCoroutine(AppearEffect());
	}

	/// <summary>
	/// Shows the round banner after 2 seconds and starts play 3 seconds later; LoadDeck2 reuses it
	/// at each new round.
	/// </summary>
	IEnumerator AppearEffect() {
		yield return new WaitForSeconds(2f);
		UIManager.GetGuildPVPUI().ShowRound(m_CurRound);
		yield return new WaitForSeconds(3f);
		SetState(DUNGEON_STATE.PLAY);
	}

	/// <summary>
	/// The label count is the highest passive count over both teams, but labels are shown only for
	/// my characters. There is a 0.8 second pause between indexes and none after the last.
	/// </summary>
	protected override IEnumerator ShowPassiveState() {
		for (int i = 0; i < m_myCharList.Count; ++i) {
			m_myCharList[i].CharUI.SetActive(true);
			m_myCharList[i].Effect.SetActiveBottomEffect(true);
		}

		List<CharacterBase> playerList = new List<CharacterBase>();
		playerList.AddRange(m_myCharList);
		playerList.AddRange(m_enemyList);

		int maxPassiveCount = 0;
		for (int j = 0; j < playerList.Count; j++) {
			int passiveCount = playerList[j].Stat.GetPassiveCount();
			if (maxPassiveCount < passiveCount) maxPassiveCount = passiveCount;
		}

		for (int passiveIdx = 0; passiveIdx < maxPassiveCount; passiveIdx++) {
			for (int i = 0; i < m_myCharList.Count; ++i) {
				m_myCharList[i].ShowPassiveLabel(passiveIdx, 0.3f, 0.5f);
			}

			if (passiveIdx < maxPassiveCount - 1)
				yield return new WaitForSeconds(0.8f);
		}
	}

	/// <summary>
	/// Shows every character's UI, starts the passive labels, and hands over the first skill turn
	/// after 4 seconds.
	/// </summary>
	protected override void SetWaitState() {
		CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
		UIManager.SetActiveUiCamera(true);
		UIManager.EndOutLineEffect();

		for (int i = 0; i < m_myCharList.Count; ++i) {
			m_myCharList[i].CharUI.SetActive(true);
		}

		for (int i = 0; i < m_enemyList.Count; ++i) {
			m_enemyList[i].CharUI.SetActive(true);
		}

		StartCoroutine(ShowPassiveState());
		Invoke("ChangeSkillTeam", 4f);
	}

	/// <summary>
	/// Escape while a message box is shown forfeits the battle as a loss; otherwise the UI handles
	/// it.
	/// </summary>
	protected override void CheckInput() {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			if (CommonMsgBox.instance.GetIsShow()) {
				m_isWin = false;
				m_IsForceCancel = true;
				SendEnd();
			}
			else UIManager.OnClickEscape(Mode);
		}
	}

	/// <summary>
	/// An Extreme skill needs full SP, and any other skill needs its remaining cooldown at 0 or
	/// below; a blocked click shows a toast and does not reach the base handler.
	/// </summary>
	public override void OnClickSkill(DungeonSkillData skillData) {
		bool canUse = true;

		if (skillData.skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme)) {
			if (skillData.owner.Stat.Sp < skillData.owner.Stat.MaxSp) {
				canUse = false;
			}
		}
		else if (skillData.leftUseTime > 0f) {
			canUse = false;
		}

		if (canUse) {
			base.OnClickSkill(skillData);
		}
		else {
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0801");
		}
	}

	public override void CheckSkillSP(CharacterBase charBase) {
		SkillManager.CheckSkillSP(charBase);
	}

	/// <summary>
	/// Enemy auto skill checks stop while a skill event plays.
	/// </summary>
	public override IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true) {
		EnemySkillManager.StopAutoSkillCheck();
		return base.StartSkillEvent(skillData, showCutScene, showCamEffect);
	}

	/// <summary>
	/// Runs only while a skill is in progress, so repeated calls from death or round end do
	/// nothing. It unfreezes, passes the skill turn, and clears the current skill.
	/// </summary>
	public override void EndSkillEvent() {
		if (m_curSkillData != null) {
			EndFreeze();
			CamManager.SetFollowStateForced();
			ChangeSkillTeam();
			UIManager.EndOutLineEffect();
			m_curSkillData = null;
		}
	}

	public override void OnDieCharacter(CharacterBase cb, CharacterBase sender) {
		if (null != sender) {
			cb.Transform.LookAt(sender.Transform);
		}

		// A non-monster that dies during a skill state would leave that skill event open, so it is
		// ended here.
		if (!cb.IsMonster) {
			if (
				cb.State.Equals(CHAR_STATE.SKILL1)
				|| cb.State.Equals(CHAR_STATE.EXSKILL)
				|| cb.State.Equals(CHAR_STATE.SKILL2)
				|| cb.State.Equals(CHAR_STATE.SKILL3)
				|| cb.State.Equals(CHAR_STATE.SKILL4)
			) {
				EndSkillEvent();
			}
		}

		// A revived character ends no round and is not set to DIE.
		if (TryRevive(cb)) {
			return;
		}

		if (cb.TeamType.Equals(TEAM_TYPE.ENEMY)) {
			int liveCount = 0;
			CharacterBase lastChar = null;

			// The dying character still counts as living here because DIE is set afterwards. So a
			// count of 1 that is cb itself means cb was the team's last survivor. With a count of
			// 0, lastChar stays null and Equals is never called.
			for (int i = 0; i < m_enemyList.Count; i++) {
				if (!m_enemyList[i].IsDead(false)) {
					liveCount++;
					lastChar = m_enemyList[i];
				}
			}

			if (liveCount.Equals(1) && lastChar.Equals(cb)) {
				m_CurRoundState = ROUND_STATE.win;
				SetState(DUNGEON_STATE.END);
			}
			cb.SetState(CHAR_STATE.DIE);
		}
		else {
			int liveCount = 0;
			CharacterBase lastChar = null;

			for (int i = 0; i < m_myCharList.Count; i++) {
				if (!m_myCharList[i].IsDead(false)) {
					liveCount++;
					lastChar = m_myCharList[i];
				}
			}

			if (liveCount.Equals(1) && lastChar.Equals(cb)) {
				m_CurRoundState = ROUND_STATE.lose;
				SetState(DUNGEON_STATE.END);
			}
		}
		cb.SetState(CHAR_STATE.DIE);

		UpdateSkillBubbleUI();
	}

	/// <summary>
	/// Stops the timer and any skill, then acts on the round result. A win moves the enemy to its
	/// second deck if it is still on the first and has one; a loss does the same for my team.
	/// Otherwise the battle is over.
	/// </summary>
	protected override void SetEndState() {
		m_isTimer = false;
		EndSkillEvent();
		UIManager.HideSkillBubbleEffect();
		ReleaseSelectCharacter();

		bool notEndBattle = true;
		switch (m_CurRoundState) {
			case ROUND_STATE.win:
			{
				if (m_curEnemyDeckNum == DECK_NUM.GARMUN_DECK_1
					&& isLoadable(TEAM_TYPE.ENEMY, DECK_NUM.GARMUN_DECK_2)) {
					StartCoroutine(LoadDeck2(TEAM_TYPE.ENEMY));
				}
				else {
					m_isWin = true;
					notEndBattle = false;
				}
				UIManager.GetGuildPVPUI().ShowRoundEnd(true, m_curMyDeckNum);
			}
				break;
			case ROUND_STATE.lose:
			{
				if (m_curMyDeckNum == DECK_NUM.GARMUN_DECK_1
					&& isLoadable(TEAM_TYPE.MYTEAM, DECK_NUM.GARMUN_DECK_2)) {
					StartCoroutine(LoadDeck2(TEAM_TYPE.MYTEAM));
				}
				else {
					m_isWin = false;
					notEndBattle = false;
				}
				UIManager.GetGuildPVPUI().ShowRoundEnd(false, m_curMyDeckNum);
			}
				break;
			default:
				// With no round result the method returns here, leaving the timer stopped and the
				// state unchanged.
				Debug.LogError("undefind type : " + m_CurRoundState);
				return;
		}

		// LoadDeck2 compares this with the team it loads and flips the turn when they differ, so
		// the side bringing in a new deck gets the skill turn.
		m_curSkillTeamType = (m_CurRoundState == ROUND_STATE.win ? TEAM_TYPE.MYTEAM : TEAM_TYPE.ENEMY);

		m_CurRoundState = ROUND_STATE.none;
		// Resetting the round start makes time-over steps count again from the new round.
		m_RoundTime = m_playTime;
		if (notEndBattle) {
			m_isTimer = true;
			return;
		}

		// On a final result, the losing side's survivors are killed outright, and the result state
		// follows 3 seconds later.
		if (m_isWin) {
			for (int i = 0; i < m_enemyList.Count; i++) {
				if (!m_enemyList[i].IsDead(true)) {
					m_enemyList[i].SetDieForced();
				}
			}
		}
		else {
			for (int i = 0; i < m_myCharList.Count; i++) {
				if (!m_myCharList[i].IsDead(true)) {
					m_myCharList[i].SetDieForced();
				}
			}
		}

		SetFreeze(false);
		StartCoroutine(SetStateWithDelay(DUNGEON_STATE.RESULT, 3f));
	}

	/// <summary>
	/// Swaps one team to its second deck during a loading screen. It removes the old models and
	/// frees unused assets, loads the new deck, and resets the other team's survivors to their
	/// start positions. Then it replays the round appearance.
	/// </summary>
	IEnumerator LoadDeck2(TEAM_TYPE team) {
		yield return new WaitForSeconds(4f);
		UIManager.StartLoadingUI(string.Empty, "ScreenAction_GuildBattle");
		
		yield return new WaitForSeconds(0.5f);
		m_CurRound++;
		UIManager.UpdateStageLabel(GetStageMainStr(), GetStageSubStr(), m_CurRound+"Round");

		// The index advances only when nothing is removed, since RemoveAt shifts the next entry
		// into the same index.
		for (int i = 0; i < m_removeCharList.Count;) {
			if (m_removeCharList[i].TeamType.Equals(team)) {
				DeatroyCharacterForced(m_removeCharList[i]);
				m_removeCharList.RemoveAt(i);
			}
			else {
				++i;
			}
		}

		if (team.Equals(TEAM_TYPE.MYTEAM)) {
			m_myCharList.Clear();
		} else {
			m_enemyList.Clear();
		}

		UIDrawCall.ReleaseInactive();
		AsyncOperation ao = Resources.UnloadUnusedAssets();
		// Waits for the asset unload to finish before the collection and bundle release, so the
		// new deck loads into freed memory.
		while (!ao.isDone) {
			yield return null;
		}
		System.GC.Collect();
		ResourcesLoader.ReleaseBundleMemory();

		LoadTeam(team, DECK_NUM.GARMUN_DECK_2);

		if (team == TEAM_TYPE.MYTEAM)
		{
			// The skill slots belong to my characters, so they are rebuilt only when my deck
			// changed.
			UIManager.ClearSkillSlot();
			UIManager.LoadSkillUI();
		}

		SkillManager.RemoveAllReservationSkill();
		EnemySkillManager.RemoveAllReservationSkill();
		if (!m_curSkillTeamType.Equals(team)) {
			ChangeSkillTeam();
		}

		List<CharacterBase> charList = team == TEAM_TYPE.MYTEAM
			? m_myCharList
			: m_enemyList;
		UIManager.GetGuildPVPUI().SetMainGroup(team, charList);

		UIManager.GetGuildPVPUI().GetGroup(team, true).transform.Find("LabelName").GetComponent<UILabel>().text =
			LanguageManager.GetText(team == TEAM_TYPE.ENEMY ? "UiText_123" : "UiText_124") + " 2";

		UIManager.GetGuildPVPUI().ActiveGroup(team, false, false);
		var otherteam = (team == TEAM_TYPE.MYTEAM ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM);
		charList = otherteam == TEAM_TYPE.MYTEAM
			? m_myCharList
			: m_enemyList;
		// The surviving team keeps its HP but returns to its start slots with no target, no queued
		// move points and no timed buffs, and its condition passives are applied again.
		for (int i = 0; i < charList.Count; ++i) {
			CharacterBase cb = charList[i];
			Vector3 startPos = otherteam == TEAM_TYPE.MYTEAM
				? MapManager.GetWayPosition(0, 0)
				: MapManager.GetEnemyWayPosition(0, 0);
			Vector3 startDirection = otherteam == TEAM_TYPE.MYTEAM
				? MapManager.GetStartDirection()
				: MapManager.GetEnemyStartDirection();
			cb.Position = GetDeckPosition(startPos, startDirection, cb.DeckPos, 2f);
			cb.Transform.forward = startDirection;
			cb.TargetChar = null;
			cb.TargetPos.Clear();
			cb.Buff.RemoveAllTimeBuff();
		}
		ProcessConditionPassiveSkill(charList);

		CamManager.SetTargetList(m_myCharList, m_enemyList);
		StartCoroutine(AppearEffect());
	}

	/// <summary>
	/// Test mode shows the result window locally and finishes after 3 seconds; otherwise the
	/// outcome goes to the server.
	/// </summary>
	protected override void ProcessResult() {
		if( WorldData.isDungeonTest ) {
			Invoke ("OnFinish", 3f);
			UIManager.ShowResultWindow(m_isWin);
		}
		else {
			SendEnd();
		}
		m_processedEnd = true;
	}

	/// <summary>
	/// Sends the win flag, the enemy guild's uid, and the area position of the member fought.
	/// </summary>
	protected override void SendEnd() {
		noblesse.Req req = new noblesse.Req();
		PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;
		GarmunBattleMemberComBatInfo info = enemyData.m_guildData.GarmunBattleMemberCombatInfo;

		req.protocol = (noblesse.Protocol.name)862;
		req.guild_battle_member_combat_end = new noblesse.Packet.GuildBattleMemberCombatEnd.Req();
		req.guild_battle_member_combat_end.combat_end_flag = m_isWin;
		req.guild_battle_member_combat_end.target_guild_uid = enemyData.m_guildData.GarmunBattleRecord.guild_uid;
		req.guild_battle_member_combat_end.target_pos = info.memberInfo.AreaPosition;

		Singleton<NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);
	}

	protected override void OnReciveEnd(noblesse.Ack res) {
		base.OnReciveEnd(res);

		// The score text is rebuilt here from the constants. A win adds member 20 and win 2, plus
		// master 100 when the area position is 1, giving 22 or 122. A loss costs 2; if the member
		// had 1 HP left or less, the member score (and master score) is added as well, e.g. 20 - 2
		// = 18.
		if (res.result == 0) {
			int sumScore = 0;
			var sb = new System.Text.StringBuilder();
			if( WorldData.isDungeonTest )
				sb.AppendLine("dummyData");
			
			PlayerData enemyData = Singleton<WorldData>.Instance.m_enemyData;
			GarmunBattleMemberComBatInfo info = enemyData.m_guildData.GarmunBattleMemberCombatInfo;
			if (m_isWin) {
				if (info.memberInfo.AreaPosition == 1) {
					sb.AppendLine(string.Format(LanguageManager.GetText("UiText_125"), score_kill_master));
					sumScore += score_kill_master;
				}
				sb.AppendLine(string.Format(LanguageManager.GetText("UiText_126"), score_kill_member));
				sumScore += score_kill_member;

				sb.AppendLine(string.Format(LanguageManager.GetText("UiText_127"), score_win));
				sumScore += score_win;
			}
			else {
				if (info.memberInfo.userHP - 1 < 1) {
					if (info.memberInfo.AreaPosition == 1) {
						sb.AppendLine(string.Format(LanguageManager.GetText("UiText_125"), score_kill_master));
						sumScore += score_kill_master;
					}
					sb.AppendLine(string.Format(LanguageManager.GetText("UiText_126"), score_kill_member));
					sumScore += score_kill_member;
				}

				sb.AppendLine(string.Format(LanguageManager.GetText("UiText_128"), score_lose));
				sumScore += score_lose;
			}

			// A win drops the fought member's HP to 0, and a loss takes off 1 point, e.g. 3
			// becomes 2.
			int targetHp = m_isWin ? 0 : info.memberInfo.userHP - 1;
			if (sumScore != res.guild_battle_member_combat_end.daily_point) {
				Debug.LogError("score missmatch : sumScore = " + sumScore + "," + res.guild_battle_member_combat_end.daily_point);
			}
			// The guild total takes the server's daily_point, not the local sum, which is only
			// checked and logged.
			Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleRecord.guild_daily_point
				+= res.guild_battle_member_combat_end.daily_point;

			if (!m_IsForceCancel)
				UIManager.ShowResultGuildPVP(m_isWin, sb.ToString(), sumScore, info.memberInfo.userHP, targetHp);
			info.memberInfo.userHP = targetHp;

			if (m_IsForceCancel)
				GotoLobby();
		}
	}

	/// <summary>
	/// One result code leads to the main screen, straight away on a forced cancel or after a
	/// message box otherwise; every other failure goes to the base handler.
	/// </summary>
	protected override void OnFailedEnd(noblesse.Ack res) {
		m_processedEnd = true;
		if (res.result == (noblesse.Result.tag)5116) {
			if (m_IsForceCancel)
				GoToMainForced();
			else
				CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_129"), gameObject, "GoToMainForced", UIWidget.Pivot.Center);
		}
		else base.OnFailedEnd(res);
	}

	/// <summary>
	/// Restores normal time scale, and the m_loadingLobby guard makes the lobby scene load only
	/// once.
	/// </summary>
	private void GotoLobby() {
		Time.timeScale = 1f;
		if (!m_loadingLobby) {
			m_loadingLobby = true;
			StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby", true));
		}
	}

	/// <summary>
	/// Leaving before the end is processed, outside a friend battle, is sent as a forced loss; the
	/// server reply then moves to the lobby. Otherwise the base handles it.
	/// </summary>
	public override void GoToMain(LOBBY_RESERVATION_UI_TYPE type) {
		if (!m_processedEnd && !Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle) {
			Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
			m_isWin = false;
			m_IsForceCancel = true;
			SendEnd();
		}
		else base.GoToMain(type);
	}

	protected override string GetStageMainStr() {
		return LanguageManager.GetText("UiText_130");
	}

	/// <summary>
	/// The stage sub text is the enemy player's nickname.
	/// </summary>
	protected override string GetStageSubStr() {
		return Singleton<WorldData>.Instance.m_enemyData.NickName;
	}

	protected override string GetSectorLabel() {
		return string.Empty;
	}
}
