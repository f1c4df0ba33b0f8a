/*
 * Runs a scripted tutorial dungeon as a linear state machine that teaches the forced attack and
 * the focus attack. Init starts a coroutine that polls UpdateTutorialState and enters the first
 * state. From then on, states advance one step at a time through SetNextTutorialState, triggered
 * by polled conditions, Invoke timers, dialogue callbacks, indicator callbacks or the drag handled
 * in CheckInput. Skill use and input handling both depend on the current state. At the end,
 * SendEnd chains tutorial steps, CallbackReward sends the stage end request, and OnReciveEnd
 * applies the result and then guides the player through the result window buttons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static noblesse.Common;
using NetWork;
using noblesse;
using static noblesse.Protocol;
using TouchScript.Gestures;
using EventTable;

public class DungeonManager_Tutorial3 : DungeonManager
{
	/// <summary>
	/// States are entered in declaration order because SetNextTutorialState adds one to the current
	/// value, so reordering or inserting members changes the tutorial sequence. END only marks the
	/// bound and is never entered.
	/// </summary>
	enum DUNGEON_TUTORIAL_STATE
	{
		NONE = 0,
        START,
        PLAY1,
        WAIT_FORCED_ATTACK,
		TALK1,
		NOTICE_FORCED_ATTACK,
        PLAY2,
        WAIT_FOCUS_ATTACK,
        TALK2,
        NOTICE_FOCUS_ATTACK,
		SELECT_TARGET,
        PLAY3,
        END,
	}

	/// <summary>
	/// Starts at NONE, the enum default, so the first SetNextTutorialState call in Init moves to
	/// START.
	/// </summary>
	DUNGEON_TUTORIAL_STATE m_curState;			// 현재 튜토리얼 상태

	TutorialUI m_tutorialUI;					// 튜토리얼용 UI
	/// <summary>
	/// Filled by CallbackReward and later merged into the server's result reward list in
	/// OnReciveEnd, so it must be set before that response is handled.
	/// </summary>
	List<ItemInfo> m_tutoRewardList;			// 튜토리얼 연출용 보상 리스트

	CharacterBase m_boss;						// 보스 캐릭터

    public override void Init()
    {
        base.Init();
        m_tutorialUI = TutorialManager.Instance.GetTutorialUI();
        TutorialManager.Instance.EndStep();         // 0

        SetAcceleration(ACCEL_TYPE.FIRST);
        SetAutoType(AUTO_TYPE.NONE);

        // Accel, auto and hold are locked while the focus button stays usable, because
        // NOTICE_FOCUS_ATTACK later points the player at it.
        UIManager.SetLockAccelBtn(true);
        UIManager.SetLockAutoBtn(true);
        UIManager.SetLockHoldBtn(true);
        UIManager.SetLockFocusBtn(false);

        // The coroutine is started by its name string, so renaming StartUpdateTutorialState breaks
        // it without a compile error. Its loop never exits, so polling continues after PLAY3,
        // where UpdateTutorialState matches nothing.
        StartCoroutine("StartUpdateTutorialState");
        // Moves NONE to START, whose entry action advances again in the same call, so play begins
        // in PLAY1.
        SetNextTutorialState();
    }


    /// <summary>
    /// 다음 튜토리얼 상태로 전환
    /// </summary>
    void SetNextTutorialState()
    {
		// Example: from PLAY3 the next value is END, so the call returns and PLAY3 stays current
		// for the rest of the dungeon.
		DUNGEON_TUTORIAL_STATE nextState = m_curState + 1;

		if(nextState.Equals(DUNGEON_TUTORIAL_STATE.END))
		{
			// 마지막 상태로는 전환하지 않음
			return;
		}

        SetTutorialState(nextState);
    }

    /// <summary>
    /// 특정 튜토리얼 상태로 변환
    /// </summary>
    /// <param name="tutoState"></param>
    void SetTutorialState(DUNGEON_TUTORIAL_STATE tutoState)
    {
        // The state is stored before its entry actions run, so the nested SetNextTutorialState in
        // START reads START and advances to PLAY1. WAIT_FORCED_ATTACK and WAIT_FOCUS_ATTACK only
        // schedule the next step by Invoke after 0.5 s and 1 s.
        m_curState = tutoState;

        // Only entry actions are handled here. PLAY1 has none and is left through polling in
        // UpdateTutorialState.
        if (tutoState.Equals(DUNGEON_TUTORIAL_STATE.START))
		{
			// 인디게이터 출력 후
			// 다음 튜토리얼 상태로 전환
            m_tutorialUI.SetActiveIndicator(true);
			SetNextTutorialState();
		}
		
        else if(tutoState.Equals(DUNGEON_TUTORIAL_STATE.WAIT_FORCED_ATTACK))
		{
			// 보호 캐릭터 일정 이상 위치로 이동 대기
            Invoke("SetNextTutorialState", 0.5f);
		}
		
        else if(tutoState.Equals(DUNGEON_TUTORIAL_STATE.TALK1))
		{
			// 연출 출력 후
			// 주인공 강제 일격 가능 설명을 위해 대기
			SetTimeScaleRate(0);
			// Time is stopped before the dialogue starts. The three lines are queued in order, and
			// DialogueCallback then advances to NOTICE_FORCED_ATTACK.
			m_tutorialUI.SetActiveIndicator(false);

			Queue<NobTableData.DialogueTableData> dialogList = new Queue<NobTableData.DialogueTableData>();
			NobTableData.DialogueTableData chat = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1, 
				LanguageManager.GetText("TutoTalk.501"), string.Empty);

			NobTableData.DialogueTableData chat2 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 1,
				LanguageManager.GetText("TutoTalk.502"), string.Empty);

			NobTableData.DialogueTableData chat3 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 10301, 2,
				LanguageManager.GetText("TutoTalk.503"), string.Empty);
			
			dialogList.Enqueue(chat);
			dialogList.Enqueue(chat2);
			dialogList.Enqueue(chat3);

			DialogueManager.Instance.StartDialogue(dialogList, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		
        else if(tutoState.Equals(DUNGEON_TUTORIAL_STATE.NOTICE_FORCED_ATTACK))
		{
			// 일정 이상 위치로 이동한 캐릭터를 원으로 강조
			// 보호 캐릭터가 닿아야 채워지는 강제 일격 게이지는 드레그로 표시
            m_tutorialUI.ShowNotice("TutoTalk.504");

            // Screen positions for the drag hint are computed once on entry, from world positions
            // converted by the current camera.
            Camera cam = CamManager.GetCurCamera();

            // The hero is the third entry of m_myCharList, and the protected character is the
            // enemy with table index 20070. CheckInput accepts the drag only between these two, so
            // both must exist when this state is entered.
            CharacterBase mainChar = m_myCharList[2];
            CharacterBase protectChar = FindEnemyCharacter(20070);

            Vector3 highlightStartPos = cam.WorldToScreenPoint(mainChar.Position);
            Vector3 highlightEndPos = cam.WorldToScreenPoint(protectChar.Position);

            // 강조
            List<CharacterBase> focusChars = new List<CharacterBase>();
            focusChars.Add(mainChar);
            focusChars.Add(protectChar);

            SetCharacterDark(true, focusChars);

            // UI 강조
            CamManager.SetDark(true, 0.7f);

            // 드레그 시작
            m_tutorialUI.StartDragSprite(highlightStartPos, highlightEndPos);
		}
		
        else if(tutoState.Equals(DUNGEON_TUTORIAL_STATE.PLAY2))
		{
			// 플레이 상태 복귀
			// 튜토리얼 연출 종료 후 주인공 강제 일격 선택하도록 선택된 타겟 강조
            SetCharacterDark(false);
            CamManager.SetDark(false, 1f);

            // Time resumes only here. It stays stopped from TALK1 through NOTICE_FORCED_ATTACK,
            // across the whole drag lesson.
            SetTimeScaleRate(1);
            m_tutorialUI.HideNotice();
            m_tutorialUI.HideDragSprite();

            // 강제 일격 할 캐릭터 강조
            SelectedChar.ForcedTargetChar = m_selectMark.GetTargetChar();
		}
		
        else if(tutoState.Equals(DUNGEON_TUTORIAL_STATE.WAIT_FOCUS_ATTACK))
		{
			// 강제 일격 게이지가 채워질 때까지 대기
            Invoke("SetNextTutorialState", 1f);
		}
		
        else if(tutoState.Equals(DUNGEON_TUTORIAL_STATE.TALK2))
		{
			// 연출 출력 후
			// 강제 일격 게이지 채워짐 대기
			SetTimeScaleRate(0);
			Queue<NobTableData.DialogueTableData> dialogList = new Queue<NobTableData.DialogueTableData>();
			NobTableData.DialogueTableData chat = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 0, 1, 
				LanguageManager.GetText("TutoTalk.511"), string.Empty);
			NobTableData.DialogueTableData chat2 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 0, 1,
                LanguageManager.GetText("TutoTalk.512"), string.Empty);
			NobTableData.DialogueTableData chat3 = new NobTableData.DialogueTableData(NobDefine.Dialogue_Type.Talk, 10681, 0, 1,
				LanguageManager.GetText("TutoTalk.513"), string.Empty);
			
			dialogList.Enqueue(chat);
			dialogList.Enqueue(chat2);
			dialogList.Enqueue(chat3);

			// Same flow as TALK1, but the callback now moves to NOTICE_FOCUS_ATTACK.
			DialogueManager.Instance.StartDialogue(dialogList, DialogueCallback, 0.5f, 0.5f, false, true);
		}
		
        else if(tutoState.Equals(DUNGEON_TUTORIAL_STATE.NOTICE_FOCUS_ATTACK))
		{
			// 강제 일격 게이지가 채워지면 강제 일격 버튼 강조
			SetTimeScaleRate(0);
            m_tutorialUI.ShowNotice("TutoTalk.514");

			GameObject focusButton = UIManager.GetFocusBtn().gameObject;
            Camera uicam = WorldData.Instance.m_currentUi.UICamera;
            // The indicator gets SetNextTutorialState as its callback, which is the only way out
            // of this state into SELECT_TARGET.
            m_tutorialUI.SetActiveIndicator(true, uicam, focusButton, SetNextTutorialState); 
		}
		
        else if(tutoState.Equals(DUNGEON_TUTORIAL_STATE.SELECT_TARGET))
		{
			// 강제 일격 버튼을 눌러 게이지 리셋
			// 적 캐릭터 선택 하도록 출력
			// 선택시 다음 스텝으로 진행
			// 강제 일격 버튼을 누르면 시간 진행 정지 상태 해제
			OnClickFocus();
            // OnClickFocus has already run on entry, before the notice and the enemy indicator
            // appear.
            m_tutorialUI.ShowNotice("TutoTalk.515");

            // Keeps the last CRACK monster in m_enemyList, not the first. Every entry is cast to
            // MonsterBase, so each enemy in the list must be one.
            CharacterBase enemy = null;
            for(int i=0; i<m_enemyList.Count; i++)
            	if(((MonsterBase)m_enemyList[i]).MonsterData.type.Equals(MONSTER_TYPE.CRACK))
                    enemy = m_enemyList[i];

            // Without a CRACK monster, no indicator is shown and nothing calls
            // SetNextTutorialState, so the tutorial remains in SELECT_TARGET.
            if(null != enemy)
            {
                // Raises the indicator by 100 on the y axis relative to the enemy object.
                Vector3 offset = new Vector3(0f, 100f, 0);
                GameObject enemyOBJ = enemy.Transform.gameObject;
                m_tutorialUI.SetActiveIndicatorWithGap(true, offset, CamManager.GetCurCamera(), enemyOBJ, SetNextTutorialState);
            }
        }
		
        else if(tutoState.Equals(DUNGEON_TUTORIAL_STATE.PLAY3))
		{
			// 플레이 화면으로 전환
			SetTimeScaleRate(1);
            m_tutorialUI.HideNotice();
			m_tutorialUI.SetActiveIndicator(false);

            // Repeats the SELECT_TARGET search, so SetFocusAttack receives the same last CRACK
            // monster, or null if there is none.
            CharacterBase enemy = null;
            for(int i=0; i<m_enemyList.Count; i++)
                if(((MonsterBase)m_enemyList[i]).MonsterData.type.Equals(MONSTER_TYPE.CRACK))
                    enemy = m_enemyList[i];

            SetFocusAttack(enemy);
		}
    }

    IEnumerator StartUpdateTutorialState()
    {
        while (true)
        {
            // Polls every 0.03 seconds instead of every frame.
            yield return new WaitForSeconds(0.03f);
            UpdateTutorialState();
        }
    }

    /// <summary>
    /// 특정 인덱스의 적 캐릭터 찾아 반환
    /// </summary>
    /// <param name="charIndex"></param>
    /// <returns></returns>
    CharacterBase FindEnemyCharacter(int charIndex)
    {
        // Returns the first enemy whose table index matches, or null if none matches.
        for (int i = 0; i < m_enemyList.Count; i++)
            if (m_enemyList[i].CharData.tableIndex.Equals(charIndex))
                return m_enemyList[i];

        return null;
    }

    /// <summary>
    /// 튜토리얼 상태 갱신
    /// </summary>
    void UpdateTutorialState()
    {
        // Only PLAY1 and PLAY2 have exit conditions checked here. Every other state advances
        // through timers, callbacks or input.
        if(m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY1))
        {
            // 첫번째 스테이지에서 스킬이 끝난 상황을 체크
            if(MapManager.GetCurSector().NowPhase.Equals(2) &&
               !IsSkillEvent())
            {
                // Fires once the current sector's phase equals 2 and no skill event is running,
                // and moves to WAIT_FORCED_ATTACK. Until both hold, each poll simply rechecks.
                SetNextTutorialState();
            }
        }
        else if (m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY2))
        {
            // 두번째 스테이지에 접속하고 적이 출몰한 상태 체크
            if (MapManager.GetCurSectorIndex().Equals(1) &&
                m_enemyList.Count > 0)
            {
                // 강제일격 알람 UI가 출력되기 위해 스킬연출이 끝난 뒤 다음 상태로 이동
                if (State.Equals(DUNGEON_STATE.PLAY) &&
                    !IsSkillEvent())
                {
                    // Requires sector index 1, at least one enemy, the dungeon in PLAY and no
                    // skill event, then moves to WAIT_FOCUS_ATTACK.
                    SetNextTutorialState();
                }
            }

        }
    }

    /// <summary>
    /// Only deaths of characters outside MYTEAM reach the base handling.
    /// </summary>
    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        // 우리편 캐릭터 사망시 동작 제외
        if (cb.TeamType.Equals(TEAM_TYPE.MYTEAM))
            return;

        base.OnDieCharacter(cb, sender);
    }

    /// <summary>
    /// 던전 종료에 사용되는 액션
    /// </summary>
    protected override void SendEnd()
    {
        // base.SendEnd runs first, then three TutorialManager calls in fixed order. Only the
        // second passes CallbackReward, where the stage end request is built.
        base.SendEnd();

		// 0
        TutorialManager.Instance.EndStep();

		// 1
        TutorialManager.Instance.EndStep(CallbackReward);

		// 2
		TutorialManager.Instance.SetNextStep();
    }

    /// <summary>
    /// The reward list is stored before the mode check, so it is kept even when no request is sent.
    /// </summary>
    void CallbackReward(noblesse.Ack res)
    {
        // 튜토리얼 보상 정보 저장
        m_tutoRewardList = res.set_tutorial_lv.reward_list;

        // 튜토리얼 엔드 패킷 전송
        if (!Mode.Equals(noblesse.Define.DungeonMode.STORY_MODE))
        {
            // Outside story mode, TUTORIAL_STAGE_END is never sent, so OnReciveEnd and the result
            // window flow do not run.
            Debuger.LogError("is not storymode");
            return;
        }

        noblesse.Req packet = new noblesse.Req();
        packet.protocol = Protocol.name.TUTORIAL_STAGE_END;
        packet.tutorial_stage_end = new noblesse.Packet.TutorialStageEnd.Req();
        // The request carries this dungeon's star count, the current deck number and the story
        // mode's recent stage index.
        packet.tutorial_stage_end.star_cnt = (int)this.StarCount;
        packet.tutorial_stage_end.team_index = (int)WorldData.Instance.m_playerData.CurDeckNum();
        packet.tutorial_stage_end.stage_id = WorldData.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY_MODE).RecentIdx;
        // On success, this class's OnReciveEnd override runs; on failure, OnFailedEnd runs.
        NetworkManager.Instance.Send(packet, OnReciveEnd, OnFailedEnd);    
    }

    protected override void OnReciveEnd(noblesse.Ack res)
    {
        base.OnReciveEnd(res);

        // Credits monster kill quests with the monster amount of the recent story stage.
        WorldData.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL,
            WorldData.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY_MODE).RecentInfo.monsterAmount);
        
        SetFreeze(false);

        NobTableData.MapInfoData curStageInfo = MapManager.GetMapInfo();
        PlayerData playerData = WorldData.Instance.m_playerData;

        // Records the clear with its star count, then marks this map as the last story stage.
        playerData.m_StageData.AddClearStory(curStageInfo.groupIndex, curStageInfo.tableIndex, (int)this.StarCount);
        playerData.m_StageData.SetLastInfo(noblesse.Define.DungeonMode.STORY_MODE, curStageInfo.tableIndex);

        // 레벨업
        int curlvAct = res.tutorial_stage_end.act_level;
        // Example: at level 3 with act_level 4, Story stamina max comes from the account table row
        // for level 4 and a level event is logged. If the levels are equal, only level and exp are
        // overwritten.
        if (playerData.Level < curlvAct)
        {
            int maxEnergy = WorldData.Instance.m_tableLoader.GetAccountTableData(curlvAct).maxEnergy;
            playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).maxCount = maxEnergy;
            SDKManager.Instance.LogAppEvent("fb_mobile_level_achieved", curlvAct.ToString());
        }
        playerData.Level = res.tutorial_stage_end.act_level;
        // The tutorial rewards are then inserted before the last server reward. For example,
        // server [A,B,C] plus tutorial [T1,T2] gives [A,B,T1,T2,C]. The server list needs at least
        // one entry, because index Count-1 must not be negative.
        playerData.Exp = res.tutorial_stage_end.act_exp;

        // 결과 경험치 저장
        ProcessResultCharExp(res.tutorial_stage_end.hero_exp_list);

        // 튜토리얼 보상 정보를 결과 보상에 추가
        res.tutorial_stage_end.reward_list.InsertRange(res.tutorial_stage_end.reward_list.Count - 1, m_tutoRewardList);

        // 보상 처리
        ProcessResultReward(res.tutorial_stage_end.reward_list);

        // 스태미나 정보 갱신
        WorldData.Instance.m_playerData.m_ActionPointData.CalculateLeftTime(NobDefine.ITEM_TYPE.Stamina_Story);

        // 결과창 출력
        UIManager.ShowResultTutorial(m_isWin, (int)this.StarCount, res.tutorial_stage_end);

        // 튜토리얼 UI 출력
        m_tutorialUI.SetActiveIndicator(true);
        // Invoked by name after three seconds. The indicator then walks the level up close button,
        // then the go-to-main button, then CallbackResult.
        Invoke("NoticeLevelupButton", 3f);
    }

    void NoticeLevelupButton()
    {
        UILevelupWindow levelupWindow = UIManager.ResultWindow.GetLevelupWindow();
        // NoticeEndButton is the indicator's callback for this button.
        m_tutorialUI.SetActiveIndicator(true, WorldData.Instance.m_currentUi.UICamera, levelupWindow.GetCloseButton(), NoticeEndButton);
    }

    void NoticeEndButton()
    {
        UILevelupWindow levelupWindow = UIManager.ResultWindow.GetLevelupWindow();
        // Closes the level up window from code before the indicator moves to the go-to-main
        // button.
        levelupWindow.OnClickClose();

        NoblessButton nextButton = UIManager.ResultWindow.GetGoToMainButton();
        m_tutorialUI.SetActiveIndicator(true, WorldData.Instance.m_currentUi.UICamera, nextButton.gameObject, CallbackResult);
    }

    void CallbackResult()
    {
        m_tutorialUI.SetActiveIndicator(true);
        // Closes the tutorial step that follows the three calls made in SendEnd.
        TutorialManager.Instance.EndStep();
    }

	/// <summary>
	/// 튜토리얼 대사 종료 후 동작
	/// </summary>
    void DialogueCallback()
    {
        // Both dialogues advance exactly one state: TALK1 to NOTICE_FORCED_ATTACK, and TALK2 to
        // NOTICE_FOCUS_ATTACK.
        SetNextTutorialState();
    }

    /// <summary>
    /// Does not call the base version, so no input is handled outside NOTICE_FORCED_ATTACK.
    /// </summary>
    protected override void CheckInput()
    {
        // 강제 일격 시작 알림 상태의 입력 체크
        if(m_curState.Equals(DUNGEON_TUTORIAL_STATE.NOTICE_FORCED_ATTACK))
        {
            // 멀티 터치 체크
            if(Input.touchCount > 1)
                return;

            // A press away from UI and outside skill events selects only when it hits the hero at
            // m_myCharList[2]. Presses on other characters are ignored.
            if(Input.GetMouseButtonDown(0) && 
               !UIManager.OverdGUI(Input.mousePosition) &&
               !IsSkillEvent())
            {
                // 강제 일격할 캐릭터 이외 선택 금지
                bool col = FindHitObject(m_myCharList[2].Transform, Input.mousePosition);
                if(col)
                {
                    m_selectMark.SetLayer("Highlight");
                    SelectCharacter(m_myCharList[2]);
                }
            }

            if (Input.GetMouseButton(0))
            {
                // While the button is held, the mark follows the pointer. A monster hit aims at
                // that monster, and a ground hit aims at the hit point flattened to y = 0.
                RaycastHit hitInfo = FindHitObject(new string[] { "Monster", "Ground" }, Input.mousePosition);

                if (hitInfo.collider == null)
                    return;

                // With nothing selected, dragging only raycasts and changes nothing.
                if (m_selectedChar != null)
                {
                    if (hitInfo.collider.CompareTag("Monster"))
                    {
                        m_selectMark.UpdateMark(m_selectedChar, hitInfo.collider.GetComponent<CharacterBase>());
                    }
                    else if (hitInfo.collider.CompareTag("Ground"))
                    {
                        Vector3 targetPos = new Vector3(hitInfo.point.x, 0, hitInfo.point.z);
                        m_selectMark.UpdateMark(m_selectedChar, targetPos);
                    }
                }
            }
            else
            {

                // This branch runs on every frame the button is not held, not only on release, so
                // the selection and mark are reset on each such frame.
                if (m_selectedChar != null && !IsSkillEvent())
                {
                    CharacterBase otarget = m_selectMark.GetTargetChar();

                    // Only a release whose target is the enemy with table index 20070 advances to
                    // PLAY2. PLAY2 reads the same target from m_selectMark as the forced target,
                    // before anything else changes it.
                    if (otarget != null)
                    {
                        // 강제일격으로 설정 가능한 대상은 보호캐릭터 하나
                        if (otarget.Equals(FindEnemyCharacter(20070)))
                            SetNextTutorialState();
                    }
                    
                }

                m_selectedChar = null;
                // Re-enables the UI camera and hides the mark after every release, whether or not
                // the state advanced.
                UIManager.SetActiveUiCamera(true);
                m_selectMark.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Skills are allowed only in the three PLAY states. They are blocked during waits, dialogues,
    /// notices and target selection.
    /// </summary>
    public override bool CanUseSkill(CharacterBase useChar)
    {
        bool ret = false;

        if (m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY1) ||
            m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY2) ||
            m_curState.Equals(DUNGEON_TUTORIAL_STATE.PLAY3))
        {
            ret = true;
        }

        return ret;
    }
}
