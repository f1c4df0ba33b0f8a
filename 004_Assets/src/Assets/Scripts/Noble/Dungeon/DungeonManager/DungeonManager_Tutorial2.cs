/*
 * Runs a scripted combat tutorial on top of DungeonManager as a linear state machine over
 * DUNGEON_TUTORIAL_STATE. Each state's setup happens in SetTutorialState. SetNextTutorialState
 * moves to the next state and is called in several ways: directly, after an Invoke delay, from
 * dialogue and indicator callbacks, from the polling loop in UpdateTutorialState, or after a
 * ground double-tap in CheckInput. Along the way it pauses and resumes time, fires party skills
 * itself, and limits input and skill use to what the current state allows. At the end, SendEnd
 * hands off to TutorialManager, CallbackReward sends the stage-end request, and OnReciveEnd
 * applies the result and points the player at the return-to-main button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobDefine;
using NobTableData;

using noblesse;
using NetWork;

using System;

/// <summary>
/// Party deaths are suppressed, manual skills are gated by CanUseSkill, and ground input is
/// accepted only while the team-move notice is shown.
/// </summary>
public class DungeonManager_Tutorial2 : DungeonManager
{
	// 타입정의
	private enum DUNGEON_TUTORIAL_STATE
	{
		/// <summary>
		/// Order matters: SetNextTutorialState adds 1 to the current value, so inserting or
		/// reordering entries changes the flow. NONE is the field default, so the first advance in
		/// Init lands on START. END is never entered; PLAY5 is the last live state.
		/// </summary>
		NONE,
		// 
		START,

		// 소개 강조
		PLAY1,

		// 페도르 스킬 사용 대기		
		WAIT_FEDOR_SKILL,

		// 대화1	
		TALK1,

		// 페도르 스킬 강조
		NOTICE_FEDOR_SKILL,

		// 한신우 스킬 사용 대기
		WAIT_HANSINWOO_SKILL,

		// 대화 2
		TALK2,

		// 한신우 스킬 강조
		NOTICE_HANSINWOO_SKILL,

		// 상황 보기
		PLAY2,

		// 대화 3
		TALK3,

		// 상황 보기
		PLAY3,

		// 우익한 스킬 사용 대기
		WAIT_WOOIKHAN_SKILL,

		// 대화 4
		TALK4,

		// 우익한 스킬 강조
		NOTICE_WOOIKHAN_SKILL,

		// 상황 보기
		PLAY4,

		// 보스 스킬 대기
		WAIT_BOSS_SKILL,

		// 대화 5
		TALK5,

		// 파티 이동 강조1
		NOTICE_TEAM_MOVE1,
		// 파티 이동 강조2
		NOTICE_TEAM_MOVE2,

		// 상황 보기
		PLAY5,

		//
		END
	}

	// 튜토리얼 종료 프로토콜
	private const int PROTOCOL_TUTORIAL_END = 612;

	// 멤버변수
	DUNGEON_TUTORIAL_STATE m_curState;
	/// <summary>
	/// Fetched in Init before any state is set. Every notice and indicator call below goes through
	/// it.
	/// </summary>
	TutorialUI m_tutorialUI = null;
	/// <summary>
	/// Filled by CallbackReward from the step-end response, then merged into the stage-end rewards
	/// in OnReciveEnd.
	/// </summary>
	List<noblesse.Common.ItemInfo> m_tutoRewardList = new List<noblesse.Common.ItemInfo>();

	CharacterBase m_boss = null;

	// 가상함수

	// 초기화
	public override void Init()
	{
		base.Init();

		// Must be assigned before SetNextTutorialState, because the START branch uses it right
		// away.
		m_tutorialUI = Singleton<TutorialManager>.Instance.GetTutorialUI();

		Singleton<TutorialManager>.Instance.EndStep(null);

		// 가속 제한
		SetAcceleration(ACCEL_TYPE.FIRST);
		// The accelerate, auto, focus and hold buttons are locked so the player cannot skip or
		// automate the scripted steps.
		SetAutoType(AUTO_TYPE.NONE);

		// 우측 버튼 Lock
		UIManager.SetLockAccelBtn(true);
		UIManager.SetLockAutoBtn(true);
		UIManager.SetLockFocusBtn(true);
		UIManager.SetLockHoldBtn(true);

		// Started by name, so it is tied to this MonoBehaviour. It polls every 0.03 seconds for
		// the states that wait on game conditions.
		StartCoroutine("StartUpdateTutorialState");

		// NONE + 1 = START, which in turn advances straight into PLAY1.
		SetNextTutorialState();
	}

	// 튜토리얼 단계 넘기기
	void SetNextTutorialState()
	{
		// Example: from PLAY5, the next value is END, so the call returns and the tutorial stays
		// in PLAY5 for the rest of the dungeon.
		DUNGEON_TUTORIAL_STATE nextState = m_curState + 1;

		if (nextState.Equals(DUNGEON_TUTORIAL_STATE.END))
			return;

		SetTutorialState(nextState);
	}

	// 튜토리얼 단계 설정
	void SetTutorialState(DUNGEON_TUTORIAL_STATE tutoState)
	{
		// Stored before branching, so nested advances such as START to PLAY1 read the updated
		// value. States with no branch here (PLAY1) wait for UpdateTutorialState.
		m_curState = tutoState;

		// 튜토리얼 시작
		if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.START))
		{
			// 화살표 표시 세팅
			m_tutorialUI.SetActiveIndicator(true);
			SetNextTutorialState();
		}
		// 페도르 스킬 사용대기
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.WAIT_FEDOR_SKILL))
		{        
			// After a short delay this moves to TALK1, which pauses time and opens the dialogue.
			Invoke("SetNextTutorialState", 0.5f);
		}
		// 대화1
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.TALK1))
		{
			// Time stays paused during the dialogue and the following skill notice, until
			// WAIT_HANSINWOO_SKILL resumes it.
			SetTimeScaleRate(0.0f);

			// 화살표 끄기
			m_tutorialUI.SetActiveIndicator(false);

			// The queue plays lines in enqueue order. DialogueCallback advances the state once the
			// whole queue has finished.
			Queue<DialogueTableData> talkList = new Queue<DialogueTableData>();
			
			DialogueTableData talk1 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.401"));
			DialogueTableData talk2 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.402"));
			DialogueTableData talk3 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 2, LanguageManager.GetText("TutoTalk.403"));
			DialogueTableData talk4 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.404"));
			DialogueTableData talk5 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.406"));
			DialogueTableData talk6 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.407"));
			DialogueTableData talk7 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.408"));
			DialogueTableData talk8 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 2, LanguageManager.GetText("TutoTalk.409"));
			talkList.Enqueue(talk1);
			talkList.Enqueue(talk2);
			talkList.Enqueue(talk3);
			talkList.Enqueue(talk4);
			talkList.Enqueue(talk5);
			talkList.Enqueue(talk6);
			talkList.Enqueue(talk7);
			talkList.Enqueue(talk8);

			// 대화 시작
			Singleton<DialogueManager>.Instance.StartDialogue(talkList, 
				DialogueCallback, 
				0.5f, 
				0.5f,
				false,
				true);
		}
		// 페도르 스킬 강조
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.NOTICE_FEDOR_SKILL))
		{
			// 스킬 강조
			m_tutorialUI.ShowNotice("TutoTalk.410");

			// 스킬버튼과 카메라 Gameobject를 보내서 indicator 세팅
			GameObject skillButton = UIManager.GetSkillButton(m_myCharList[0], SKILL_TYPE.Active1).gameObject;
			// The UI camera is passed because the indicator targets a screen-space button.
			// NOTICE_TEAM_MOVE2 uses the world camera instead.
			Camera cam = WorldData.Instance.m_currentUi.UICamera;
			// SetNextTutorialState is handed to the UI as the callback that moves on from this
			// notice.
			m_tutorialUI.SetActiveIndicator(true, cam, skillButton, SetNextTutorialState);
		}
		// 한신우 스킬 사용대기
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.WAIT_HANSINWOO_SKILL))
		{
			// Resumes time, then fires the first party member's first skill on the player's
			// behalf.
			SetTimeScaleRate(1.0f);

			// 강조 제거
			m_tutorialUI.HideNotice();
			m_tutorialUI.SetActiveIndicator(true);

			// 타겟 설정
			if (null == m_myCharList[0].TargetChar)
			{
				// An existing target is kept. Only a missing one falls back to the first enemy, so
				// UseSkill always has a target.
				m_myCharList[0].TargetChar = m_enemyList[0];
			}

			// 스킬 사용
			DungeonSkillData skill = m_myCharList[0].Skill.GetSkillList()[0];
			StartCoroutine(m_myCharList[0].UseSkill(skill, true));

			// The delay gives the skill time to play before TALK2 pauses again.
			Invoke("SetNextTutorialState", 3.0f);
		}
		// 틱타임&HOLD 상태 설명
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.TALK2))
		{
			SetTimeScaleRate(0.0f);

			// 화살표 끄기
			m_tutorialUI.SetActiveIndicator(false);

			Queue<DialogueTableData> talkList = new Queue<DialogueTableData>();
			
			DialogueTableData talk1 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.411"));
			DialogueTableData talk2 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, LanguageManager.GetText("TutoTalk.412"));
			DialogueTableData talk3 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 2, LanguageManager.GetText("TutoTalk.413"));
			talkList.Enqueue(talk1);
			talkList.Enqueue(talk2);
			talkList.Enqueue(talk3);

			Singleton<DialogueManager>.Instance.StartDialogue(talkList,
				 DialogueCallback,
				 0.5f,
				 0.5f,
				 false,
				 true);
		}
		// 한신우 스킬 강조
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.NOTICE_HANSINWOO_SKILL))
		{
			// 스킬 강조
			m_tutorialUI.ShowNotice("TutoTalk.414");

			// 스킬버튼과 카메라 Gameobject를 보내서 indicator 세팅
			GameObject skillButton = UIManager.GetSkillButton(m_myCharList[2], SKILL_TYPE.Active1).gameObject;
			// Points at the third party member's button. PLAY2 then fires that member's skill
			// itself.
			Camera cam = WorldData.Instance.m_currentUi.UICamera;
			m_tutorialUI.SetActiveIndicator(true, cam, skillButton, SetNextTutorialState);

		}
		// 한신우 스킬 사용
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.PLAY2))
		{
			SetTimeScaleRate(1.0f);

			// 강조 제거
			m_tutorialUI.HideNotice();
			m_tutorialUI.SetActiveIndicator(true);

			// 타겟 설정
			if (null == m_myCharList[2].TargetChar)
			{
				m_myCharList[2].TargetChar = m_enemyList[0];
			}

			// 스킬 사용
			DungeonSkillData skill = m_myCharList[2].Skill.GetSkillList()[0];
			StartCoroutine(m_myCharList[2].UseSkill(skill, true));

			// The next state is TALK3, after a longer four-second window than the first skill's
			// three seconds.
			Invoke("SetNextTutorialState", 4.0f);
		}
		// 틱타임 상황 설명
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.TALK3))
		{
			SetTimeScaleRate(0.0f);

			// 화살표 끄기
			m_tutorialUI.HideNotice();
			// HideNotice is repeated here because PLAY2 may have left the notice open when the
			// timer fired.
			m_tutorialUI.SetActiveIndicator(false);

			Queue<DialogueTableData> talkList = new Queue<DialogueTableData>();
			
			DialogueTableData talk1 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.421"));
			DialogueTableData talk2 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.422"));
			DialogueTableData talk3 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.423"));
			talkList.Enqueue(talk1);
			talkList.Enqueue(talk2);
			talkList.Enqueue(talk3);

			Singleton<DialogueManager>.Instance.StartDialogue(talkList,
				 DialogueCallback,
				 0.5f,
				 0.5f,
				 false,
				 true);
		}
		// 틱타임을 파악하며 진행
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.PLAY3))
		{
			// There is no timer: UpdateTutorialState moves on once sector 0 reaches phase 4.
			SetTimeScaleRate(1.0f);
			m_tutorialUI.SetActiveIndicator(true);
		}
		// 우익한 스킬 사용 대기        
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.WAIT_WOOIKHAN_SKILL))
		{
			// The next state is TALK4, which points at the second party member's skill.
			Invoke("SetNextTutorialState", 2.0f);
		}
		// 대화 4
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.TALK4))
		{
			SetTimeScaleRate(0.0f);
			m_tutorialUI.SetActiveIndicator(false);

			Queue<DialogueTableData> talkList = new Queue<DialogueTableData>();
			
			DialogueTableData talk1 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10671, 1, LanguageManager.GetText("TutoTalk.431"));
			DialogueTableData talk2 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10671, 2, LanguageManager.GetText("TutoTalk.432"));
			DialogueTableData talk3 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10671, 2, LanguageManager.GetText("TutoTalk.433"));
			talkList.Enqueue(talk1); 
			talkList.Enqueue(talk2);
			talkList.Enqueue(talk3);

			Singleton<DialogueManager>.Instance.StartDialogue(talkList,
				 DialogueCallback,
				 0.5f,
				 0.5f,
				 false,
				 true);
		}
		// 우익한 스킬 강조
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.NOTICE_WOOIKHAN_SKILL))
		{
			// 우익한 스킬 강조
			m_tutorialUI.ShowNotice("TutoTalk.434");

			// 스킬버튼과 카메라 Gameobject를 보내서 indicator 세팅
			GameObject skillButton = UIManager.GetSkillButton(m_myCharList[1], SKILL_TYPE.Active1).gameObject;
			Camera cam = WorldData.Instance.m_currentUi.UICamera;
			m_tutorialUI.SetActiveIndicator(true, cam, skillButton, SetNextTutorialState);
		}
		// 우익한 스킬 사용
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.PLAY4))
		{
			SetTimeScaleRate(1.0f);

			// 화살표 제거
			m_tutorialUI.HideNotice();
			// Unlike the earlier skill steps, the indicator is turned off here. PLAY4 then waits
			// on the boss in UpdateTutorialState rather than on a timer.
			m_tutorialUI.SetActiveIndicator(false);

			// 타겟 설정      
			if (null == m_myCharList[1].TargetChar)
			{
				m_myCharList[1].TargetChar = m_enemyList[0];
			}

			// 우익한 스킬 사용
			DungeonSkillData skill = m_myCharList[1].Skill.GetSkillList()[0];
			StartCoroutine(m_myCharList[1].UseSkill(skill, true));
		}
		// 보스 스킬 대기
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.WAIT_BOSS_SKILL))
		{
			// The brief delay lets the boss skill start before TALK5 pauses time.
			Invoke("SetNextTutorialState", 0.2f);
		}
		// 대화 5
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.TALK5))
		{
			// The indicator is left as PLAY4 set it (off). MOVE2 turns it back on at a world
			// position.
			SetTimeScaleRate(0.0f);

			Queue<DialogueTableData> talkList = new Queue<DialogueTableData>();
			
			DialogueTableData talk1 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText("TutoTalk.441"));
			DialogueTableData talk2 = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText("TutoTalk.442"));
			talkList.Enqueue(talk1);
			talkList.Enqueue(talk2);

			Singleton<DialogueManager>.Instance.StartDialogue(talkList,
				 DialogueCallback,
				 0.5f,
				 0.5f,
				 false,
				 true);
		}
		// 파티 이동 강조1
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.NOTICE_TEAM_MOVE1))
		{
			// A pass-through state that goes straight on to NOTICE_TEAM_MOVE2.
			SetNextTutorialState();
		}
		// 파티 이동 강조2
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.NOTICE_TEAM_MOVE2))
		{
			// Time stays paused until CheckInput accepts a valid double-tap and advances to PLAY5.
			SetTimeScaleRate(0.0f);

			// 화살표 표시
			m_tutorialUI.ShowNotice("TutoTalk.443");

			// 캐릭터 위치 계산
			Vector3 checkPos = m_myCharList[2].Position + (m_myCharList[2].Transform.right * 2.0f) + (m_myCharList[2].Transform.forward * 2.0f);
			m_tutorialUI.SetActiveIndicatorWithTargetPosition(true, CamManager.GetCurCamera(), checkPos);
		}
		// 타임 활성화
		else if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.PLAY5))
		{
			// The final state: time resumes and CanUseSkill now allows every skill.
			SetTimeScaleRate(1.0f);

			// 화살표 끄기
			m_tutorialUI.HideNotice();
			m_tutorialUI.SetActiveIndicator(false);
		}
	}

	// 튜토리얼 진행 상황에 따른 업데이트
	IEnumerator StartUpdateTutorialState()
	{
		while (true)
		{
			// A scaled-time wait, so a tick can be skipped or delayed if time scaling affects it.
			yield return new WaitForSeconds(0.03f);
			UpdateTutorialState();
		}
	}

	/// <summary>
	/// Checked each poll tick. It advances only PLAY1, PLAY3 and PLAY4; every other state is driven
	/// by timers, callbacks or input.
	/// </summary>
	void UpdateTutorialState()
	{
		// PLAY1 - 던전 플레이 시작 대기
		if (m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY1))
		{
			// Waits for the base dungeon to enter PLAY, so the tutorial starts only once combat is
			// live.
			if (State.Equals(DUNGEON_STATE.PLAY))
			{
				SetNextTutorialState();
			}
		}
		// PLAY3 - 틱타임 상황 체크
		else if (m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY3))
		{
			if (MapManager.GetCurSectorIndex().Equals(0) && MapManager.GetCurSector().NowPhase.Equals(4))
				SetNextTutorialState();
		}
		// WAIT_BOSS_SKILL - 보스 스킬 사용
		else if (m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY4))
		{
			// Boss may be null before it spawns or after it dies; in either case the tutorial
			// keeps waiting.
			if (null != Boss)
			{
				// Either of these boss states moves on to WAIT_BOSS_SKILL.
				if (Boss.State.Equals(CHAR_STATE.SKILL1) ||
					Boss.State.Equals(CHAR_STATE.EXSKILL))
				{
					SetNextTutorialState();
				}
			}
		}
	}

	/// <summary>
	/// Deaths on the player's team return early and never reach the base handling. Only enemy
	/// deaths are processed.
	/// </summary>
	public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
	{
		// 나의 캐릭터는 죽지 않는다
		if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM))
			return;

		// 그외는 패스
		base.OnDieCharacter(cb, sender);
	}

	// 튜토리얼 종료 요청
	protected override void SendEnd()
	{
		// The base end handling runs first, then TutorialManager is told to end the step twice
		// (the second call carries CallbackReward) and to set the next step.
		base.SendEnd();

		// 튜토리얼 step 종료
		Singleton<TutorialManager>.Instance.EndStep(null);

		// 보상을 받기위해 튜토리얼 step 종료 요청
		Singleton<TutorialManager>.Instance.EndStep(CallbackReward);

		// 다음 스텝 설정
		Singleton<TutorialManager>.Instance.SetNextStep();
	}

	// 튜토리얼 보상 요청
	void CallbackReward(Ack res)
	{
		// Saved before the mode check, so the rewards are stored even when no end request follows.
		m_tutoRewardList = res.set_tutorial_lv.reward_list;

		if (Mode != noblesse.Define.DungeonMode.STORY_MODE)
		{
			Debuger.LogError("is not storymode");
			return;
		}

		Req req = new Req();
		// The numeric protocol constant is cast into the Protocol.name enum.
		req.protocol = (Protocol.name)PROTOCOL_TUTORIAL_END;

		req.tutorial_stage_end = new noblesse.Packet.TutorialStageEnd.Req();
		req.tutorial_stage_end.star_cnt = (int)StarCount;
		req.tutorial_stage_end.team_index = (int)WorldData.Instance.m_playerData.CurDeckNum();
		// The stage id is the most recent story-mode index, so the stage data must already point
		// at this tutorial stage.
		req.tutorial_stage_end.stage_id = WorldData.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY_MODE).RecentIdx;

		// A success response arrives in OnReciveEnd; a failure goes to OnFailedEnd.
		NetworkManager.Instance.Send(req, OnReciveEnd, OnFailedEnd);
	}

	// 튜토리얼 종료 응답
	protected override void OnReciveEnd(Ack res)
	{
		base.OnReciveEnd(res);

		// 퀘스트 이벤트 처리
		WorldData.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL, WorldData.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY_MODE).RecentInfo.monsterAmount, false);
		// Unfreezes the dungeon before the result UI is shown.
		SetFreeze(false);

		MapInfoData mapInfo = MapManager.GetMapInfo();

		PlayerData playerData = WorldData.Instance.m_playerData;
		playerData.m_StageData.AddClearStory(mapInfo.groupIndex, mapInfo.tableIndex, (int)StarCount);
		playerData.m_StageData.SetLastInfo(noblesse.Define.DungeonMode.STORY_MODE, mapInfo.tableIndex);

		// 레벨이 올랐으면 최대 스테미나 갱신해주고
		int levelBefore = res.tutorial_stage_end.act_level;
		// Despite its name, levelBefore holds the level from the response. Example: current level
		// 3, response 4, so the maximum stamina is taken from the account table row for level 4.
		if (playerData.Level < levelBefore)
		{
			int maxEnergy = Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(levelBefore).maxEnergy;
			playerData.m_ActionPointData.GetActionPointData(ITEM_TYPE.Stamina_Story).maxCount = maxEnergy;

			Singleton<SDKManager>.Instance.LogAppEvent("fb_mobile_level_achieved", levelBefore.ToString());
		}

		// 그 다음 경험치 갱신
		playerData.Level = res.tutorial_stage_end.act_level;
		playerData.Exp = res.tutorial_stage_end.act_exp;

		ProcessResultCharExp(res.tutorial_stage_end.hero_exp_list);

		// Inserts the stored tutorial rewards before the last entry. Example: [A,B,C] plus [T]
		// gives [A,B,T,C].
		res.tutorial_stage_end.reward_list.InsertRange(res.tutorial_stage_end.reward_list.Count - 1, m_tutoRewardList);
		ProcessResultReward(res.tutorial_stage_end.reward_list);

		// 회복되 스테미나 갱신시간 갱신
		WorldData.Instance.m_playerData.m_ActionPointData.CalculateLeftTime(ITEM_TYPE.Stamina_Story);

		// 결과 창 표시
		UIManager.ShowResultTutorial(m_isWin, (int)StarCount, res.tutorial_stage_end);

		// 선택 표시
		m_tutorialUI.SetActiveIndicator(true);

		// 종료 버튼 강조
		Invoke("NoticeEndButton", 5.0f);
	}

	void NoticeEndButton()
	{
		// 메인으로 가기 버튼 강조
		NoblessButton noblessButton = UIManager.ResultWindow.GetGoToMainButton();
		// Indicator callback: tapping the go-to-main button runs CallbackResult.
		m_tutorialUI.SetActiveIndicator(true, WorldData.Instance.m_currentUi.UICamera, noblessButton.gameObject, CallbackResult);
	}

	void CallbackResult()
	{
		m_tutorialUI.SetActiveIndicator(true);

		// 다음단계로!
		Singleton<TutorialManager>.Instance.EndStep(null);
	}

	void DialogueCallback()
	{
		// A shared callback for all five dialogues. Each one simply moves to the next state.
		SetNextTutorialState();
	}

	// 입력 처리 ( 드래그 )
	protected override void CheckInput()
	{
		// 한손가락 터치만 가능
		if (Input.touchCount > 1)
			return;

		// Input is ignored outside the PLAY, SWAPCHARACTER and FOCUSATTACK dungeon states.
		if (!State.Equals(DUNGEON_STATE.PLAY) &&
			!State.Equals(DUNGEON_STATE.SWAPCHARACTER) &&
			!State.Equals(DUNGEON_STATE.FOCUSATTACK))
			return;

		// 스킬 이벤트 중에는 입력 처리를 하지 않는다.
		if (IsSkillEvent())
			return;

		// 튜토리얼 에서는 파티 이동 커멘드 만 허용함
		if (!m_curState.Equals(DUNGEON_TUTORIAL_STATE.NOTICE_TEAM_MOVE2))
			return;

		if (Input.GetMouseButtonDown(0) && !UIManager.OverdGUI(Input.mousePosition))
		{
			// The raycast checks three layers. Only a Ground hit is acted on; Player or Monster
			// hits fall through with no effect.
			RaycastHit hit = FindHitObject(new string[] {"Player", "Monster", "Ground"}, Input.mousePosition);

			if (hit.collider == null)
				return;

			// Ground 위치를 찍었다는 것은 캐릭터나 몬스터가 아니라는 것이다.
			if (hit.collider.CompareTag("Ground"))
			{
				// 더블 탭을 했는지 확인
				if (!m_lastMapClickPos.Equals(Constant.NO_POS) &&
					!m_lastMapClickTime.Equals(0.0f) &&
					Time.realtimeSinceStartup - m_lastMapClickTime <= 0.5f &&
					Vector3.Distance(m_lastMapClickPos, hit.point) <= 10.0f)
				{
					Vector3 hitPos = new Vector3(hit.point.x, 0, hit.point.z);
					// Assumes the boss is alive with an active skill, which holds in this state
					// because PLAY4 advanced on the boss casting.
					DungeonSkillData skillData = Boss.Skill.GetCurSkillData();
					// Height is dropped before comparing. Example: boss skill base (0,0,0),
					// scopeParam1 8, tap (12,0,6): distance 13.4 > 8, so the team moves. A tap
					// inside the radius keeps the stored first tap.
					if (Vector3.Distance(hitPos, skillData.skillBasePos) > skillData.skillData.tableData.mainOption.scopeParam1)
					{
						MoveMyTeamAll(new Vector3(hit.point.x, 0, hit.point.z));
						// The stored tap is reset so the next tap starts a new double-tap.
						m_lastMapClickPos = Constant.NO_POS;
						m_lastMapClickTime = 0.0f;

						SetNextTutorialState();
					}
				}
				else
				{
					// A first tap, or a tap too late or too far from the last one, becomes the new
					// reference tap.
					m_lastMapClickPos = hit.point;
					m_lastMapClickTime = Time.realtimeSinceStartup;
				}
			}
		}
	}

	/// <summary>
	/// Manual skills are allowed only after the boss is gone during PLAY4, or in PLAY5. The
	/// scripted skills in earlier states go through UseSkill directly.
	/// </summary>
	public override bool CanUseSkill(CharacterBase useChar)
	{
		// 보스 처치 후 또는 마지막 단계에서만 사용 가능
		return (m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY4) && null == Boss) ||
			m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY5);
	}
}
