/*
 * Runs the first tutorial dungeon as a linear state machine on top of DungeonManager, driving
 * scripted dialogues, camera placement and a guided skill use. The state only moves forward,
 * through SetNextTutorialState. Dialogue callbacks, the per-frame Update polling, a UI indicator
 * click, a timed Invoke and ChangeCharacter each trigger that step. Input, skill use and the death
 * of the first own character are restricted while the tutorial runs. When the dungeon ends, a
 * tutorial-step reply supplies extra rewards, and then a stage-end request follows. Its reply
 * fills the result screen, which walks the player through the level-up window and the go-to-main
 * button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using noblesse;
using UnityEngine;
using NetWork;
using NobTableData;

public class DungeonManager_Tutorial1 : DungeonManager
{
	/// <summary>
	/// Starts as NONE, the enum default, so the first SetNextTutorialState call enters TALK1.
	/// </summary>
	private DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE m_curState;

	private TutorialUI m_tutorialUI;

	private List<noblesse.Common.ItemInfo> m_tutoRewardList;

	private CharacterBase m_boss;

	/// <summary>
	/// Puts the tutorial in a fixed setup: first acceleration level, no auto play, and the accel,
	/// auto, focus and hold buttons locked so the player cannot change it.
	/// </summary>
	public override void Init()
	{
		base.Init();
		this.m_tutorialUI = Singleton<TutorialManager>.Instance.GetTutorialUI();
		Singleton<TutorialManager>.Instance.EndStep(null);
		this.m_tutorialUI.SetActiveBlack(false);
		base.SetAcceleration(ACCEL_TYPE.FIRST);
		base.SetAutoType(AUTO_TYPE.NONE);
		UIManager.SetLockAccelBtn(true);
		UIManager.SetLockAutoBtn(true);
		UIManager.SetLockFocusBtn(true);
		UIManager.SetLockHoldBtn(true);
	}

	/// <summary>
	/// Moves to the next enum value unless that value is END, so after USESKILL the state stays at
	/// USESKILL. For example, TALK3 (6) + 1 gives SELECTSKILL (7), which is entered; USESKILL (8) +
	/// 1 gives END (9), which is ignored.
	/// </summary>
	private void SetNextTutorialState()
	{
		DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE nextState = this.m_curState + 1;
		if (!nextState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.END))
		{
			this.SetTutorialState(nextState);
		}
	}

	/// <summary>
	/// Records the new state first, then runs that state's one-time entry actions; later per-state
	/// behaviour is polled in UpdateTutorialState.
	/// </summary>
	private void SetTutorialState(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE tutoState)
	{
		this.m_curState = tutoState;
		if (tutoState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.TALK1))
		{
			// The camera is switched to APPEAR before its transform is set, so the fixed intro
			// shot is applied to the camera that state makes current.
			base.CamManager.SetState(DUNGEON_CAM_STATE.APPEAR);
			base.CamManager.GetCurCamera().transform.position = new Vector3(-6f, 2.2f, 16f);
			base.CamManager.GetCurCamera().transform.rotation = Quaternion.Euler(new Vector3(0.8f, 160f, 0f));
			// Own characters are hidden during the intro talk and shown again on MAPSTART.
			for (int i = 0; i < base.m_myCharList.Count; i++)
			{
				base.m_myCharList[i].SetActive(false, false);
			}
			base.SetTimeScaleRate(0f);
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
			Queue<DialogueTableData> queue = new Queue<DialogueTableData>();
			queue.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 20030, 2, LanguageManager.GetText("TutoTalk.101"), string.Empty));
			queue.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 20030, 2, LanguageManager.GetText("TutoTalk.102"), string.Empty));
			queue.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 20090, 20030, 1, LanguageManager.GetText("TutoTalk.103"), string.Empty));
			queue.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 20090, 20030, 1, LanguageManager.GetText("TutoTalk.104"), string.Empty));
			queue.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 20090, 20030, 2, LanguageManager.GetText("TutoTalk.105"), string.Empty));
			queue.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 20090, 20030, 2, LanguageManager.GetText("TutoTalk.106"), string.Empty));
			queue.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 20090, 20030, 2, LanguageManager.GetText("TutoTalk.107"), string.Empty));
			queue.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 20090, 20030, 1, LanguageManager.GetText("TutoTalk.108"), string.Empty));
			// When this queue finishes, DialogueCallback advances to MAPSTART.
			Singleton<DialogueManager>.Instance.StartDialogue(queue, new Action(this.DialogueCallback), 0.5f, 0.5f, false, true);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.MAPSTART))
		{
			for (int j = 0; j < base.m_myCharList.Count; j++)
			{
				base.m_myCharList[j].SetActive(true, false);
			}
			// Calls the base implementation directly, because this class's override would only
			// advance the tutorial state again.
			base.SetMapStartState();
		}
		else if (tutoState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.TALK2))
		{
			base.SetTimeScaleRate(0f);
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
			UIManager.SetActiveBackUiCamera(false);
			Queue<DialogueTableData> queue2 = new Queue<DialogueTableData>();
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 20030, 2, LanguageManager.GetText("TutoTalk.109"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 0, 20030, 2, LanguageManager.GetText("TutoTalk.110"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20030, 1, LanguageManager.GetText("TutoTalk.111"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20030, 1, LanguageManager.GetText("TutoTalk.112"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20030, 2, LanguageManager.GetText("TutoTalk.113"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20030, 1, LanguageManager.GetText("TutoTalk.114"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20030, 1, LanguageManager.GetText("TutoTalk.115"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20030, 1, LanguageManager.GetText("TutoTalk.116"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20030, 2, LanguageManager.GetText("TutoTalk.117"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20090, 2, LanguageManager.GetText("TutoTalk.118"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20090, 2, LanguageManager.GetText("TutoTalk.119"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20090, 1, LanguageManager.GetText("TutoTalk.120"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20090, 2, LanguageManager.GetText("TutoTalk.121"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10301, 20090, 2, LanguageManager.GetText("TutoTalk.122"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10005, 20090, 1, LanguageManager.GetText("TutoTalk.123"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10005, 10301, 2, LanguageManager.GetText("TutoTalk.124"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10005, 20090, 2, LanguageManager.GetText("TutoTalk.125"), string.Empty));
			queue2.Enqueue(new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10005, 0, 1, LanguageManager.GetText("TutoTalk.126"), string.Empty));
			// Ends by advancing to PLAY, which restores the time scale rate of 1 and shows the
			// indicator.
			Singleton<DialogueManager>.Instance.StartDialogue(queue2, new Action(this.DialogueCallback), 0.5f, 0.5f, false, true);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.PLAY))
		{
			this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
			base.SetTimeScaleRate(1f);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.WAITENEMY))
		{
			// The 2-second delay is the only thing that leads from WAITENEMY to TALK3.
			base.Invoke("SetNextTutorialState", 2f);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.TALK3))
		{
			base.SetTimeScaleRate(0f);
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
			DialogueTableData value = new DialogueTableData(NobDefine.Dialogue_Type.Talk, 10005, 0, 1, LanguageManager.GetText("TutoTalk.211"), string.Empty);
			Singleton<DialogueManager>.Instance.StartDialogue(value, new Action(this.DialogueCallback), 0.5f, 0.5f, false, true);
		}
		else if (tutoState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.SELECTSKILL))
		{
			this.m_tutorialUI.ShowNotice("TutoTalk.212", true);
			// Assumes at least two own characters, because the second one (index 1) is the one
			// whose first active skill the player is guided to.
			GameObject gameObject = UIManager.GetSkillButton(base.m_myCharList[1], NobDefine.SKILL_TYPE.Active1).gameObject;
			Camera uICamera = Singleton<WorldData>.Instance.m_currentUi.UICamera;
			// Clicking the highlighted skill button calls SetNextTutorialState and enters
			// USESKILL.
			this.m_tutorialUI.SetActiveIndicator(true, uICamera, gameObject, new Action(this.SetNextTutorialState));
		}
		else if (tutoState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.USESKILL))
		{
			base.SetTimeScaleRate(1f);
			this.m_tutorialUI.HideNotice();
			this.m_tutorialUI.SetActiveIndicator(false, null, null, null);
			// The skill is cast by code on the first enemy, so it fires whatever the player
			// targets; CanUseSkill allows it only in this state.
			base.m_myCharList[1].TargetChar = base.m_enemyList[0];
			DungeonSkillData dataSkill = base.m_myCharList[1].Skill.GetSkillList()[0];
			base.StartCoroutine(base.m_myCharList[1].UseSkill(dataSkill, true));
		}
	}

	/// <summary>
	/// Overridden so that, when called, it advances the tutorial state in place of the base map
	/// start; the real base start is run later from the MAPSTART branch.
	/// </summary>
	protected override void SetMapStartState()
	{
		this.SetNextTutorialState();
	}

	private void Update()
	{
		this.UpdateTutorialState();
	}

	/// <summary>
	/// Polls the conditions of the states that wait on game progress, not on a callback.
	/// </summary>
	private void UpdateTutorialState()
	{
		if (this.m_curState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.MAPSTART))
		{
			if (base.State.Equals(DUNGEON_STATE.WAIT))
			{
				// Waiting for the base dungeon to reach WAIT keeps TALK2 from starting while the
				// map start is still running.
				this.SetNextTutorialState();
			}
		}
		else if (this.m_curState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.TALK1))
		{
			// Registers DialogueCallback again on every frame while in TALK1.
			Singleton<DialogueManager>.Instance.SetCallback(new Action(this.DialogueCallback));
		}
		else if (this.m_curState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.PLAY))
		{
			// Reaching phase 2 of the current sector ends free play and starts the enemy wait.
			if (base.MapManager.GetCurSector().NowPhase.Equals(2))
			{
				this.SetNextTutorialState();
			}
		}
		else if (this.m_curState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.USESKILL) && null != this.Boss)
		{
			// Once the boss enters SKILL1 or EXSKILL the step is tried, but the next value is END,
			// so the state does not change.
			if (this.Boss.State.Equals(CHAR_STATE.SKILL1) || this.Boss.State.Equals(CHAR_STATE.EXSKILL))
			{
				this.SetNextTutorialState();
			}
		}
	}

	/// <summary>
	/// Both parameters are ignored; any call just advances one state.
	/// </summary>
	public void ChangeCharacter(CharacterBase changeChar, bool showEffect)
	{
		this.SetNextTutorialState();
	}

	public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
	{
		// The first own character is kept out of the base death handling, so its death does not
		// count in the dungeon.
		if (cb.Equals(base.m_myCharList[0]))
		{
			return;
		}
		base.OnDieCharacter(cb, sender);
	}

	/// <summary>
	/// After the base end handling, two tutorial steps are ended, in that order. Only the second
	/// one passes a callback, so the reward flow continues in CallbackReward.
	/// </summary>
	protected override void SendEnd()
	{
		base.SendEnd();
		Singleton<TutorialManager>.Instance.EndStep(null);
		Singleton<TutorialManager>.Instance.EndStep(new Action<Ack>(this.CallbackReward));
		Singleton<TutorialManager>.Instance.SetNextStep();
	}

	private void CallbackReward(Ack res)
	{
		// The tutorial rewards are stored before the mode check so OnReciveEnd can merge them.
		// Outside story mode no stage-end request is sent and the flow stops here.
		this.m_tutoRewardList = res.set_tutorial_lv.reward_list;
		if (base.Mode != Define.DungeonMode.STORY_MODE)
		{
			Debuger.LogError("is not storymode");
			return;
		}
		Req req = new Req();
		req.protocol = Protocol.name.TUTORIAL_STAGE_END;
		req.tutorial_stage_end = new Packet.TutorialStageEnd.Req();
		req.tutorial_stage_end.star_cnt = (int)base.StarCount;
		req.tutorial_stage_end.team_index = (int)Singleton<WorldData>.Instance.m_playerData.CurDeckNum();
		req.tutorial_stage_end.stage_id = (int)Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(Define.DungeonMode.STORY_MODE).RecentIdx;
		// Sends the star count, current deck index and most recent story stage so the server can
		// settle the stage; the reply comes back in OnReciveEnd or OnFailedEnd.
		Singleton<NetworkManager>.Instance.Send(req, new Action<Ack>(this.OnReciveEnd), new Action<Ack>(this.OnFailedEnd), true);
	}

	protected override void OnReciveEnd(Ack res)
	{
		base.OnReciveEnd(res);
		Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL, Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(Define.DungeonMode.STORY_MODE).RecentInfo.monsterAmount, false);
		base.SetFreeze(false, null);
		MapInfoData mapInfo = base.MapManager.GetMapInfo();
		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		playerData.m_StageData.AddClearStory(mapInfo.groupIndex, mapInfo.tableIndex, (int)base.StarCount);
		playerData.m_StageData.SetLastInfo(Define.DungeonMode.STORY_MODE, mapInfo.tableIndex);
		int act_level = res.tutorial_stage_end.act_level;
		// Only a real level gain raises the story stamina cap, taken from the account table row
		// for the new level, and logs the level event. Level and exp are then always overwritten
		// with the server values.
		if (playerData.Level < act_level)
		{
			int maxEnergy = Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(act_level).maxEnergy;
			playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story).maxCount = maxEnergy;
			Singleton<SDKManager>.Instance.LogAppEvent("fb_mobile_level_achieved", act_level.ToString());
		}
		playerData.Level = res.tutorial_stage_end.act_level;
		playerData.Exp = res.tutorial_stage_end.act_exp;
		base.ProcessResultCharExp(res.tutorial_stage_end.hero_exp_list);
		// Inserts the tutorial rewards before the last stage reward. With stage rewards a, b, c
		// the index is 2, giving a, b, t1, t2, c. With an empty stage list the index is clamped to
		// 0 and the list holds only the tutorial rewards.
		res.tutorial_stage_end.reward_list.InsertRange(Math.Max(res.tutorial_stage_end.reward_list.Count - 1, 0), this.m_tutoRewardList);
		base.ProcessResultReward(res.tutorial_stage_end.reward_list);
		Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.CalculateLeftTime(NobDefine.ITEM_TYPE.Stamina_Story);
		UIManager.ShowResultTutorial(this.m_isWin, (int)base.StarCount, res.tutorial_stage_end);
		this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
		// The 3-second delay starts the guided chain: level-up close button, then go-to-main
		// button, then CallbackResult.
		base.Invoke("NoticeLevelupButton", 3f);
	}

	private void NoticeLevelupButton()
	{
		UILevelupWindow levelupWindow = UIManager.ResultWindow.GetLevelupWindow();
		// Clicking the highlighted close button calls NoticeEndButton.
		this.m_tutorialUI.SetActiveIndicator(true, Singleton<WorldData>.Instance.m_currentUi.UICamera, levelupWindow.GetCloseButton(), new Action(this.NoticeEndButton));
	}

	private void NoticeEndButton()
	{
		UILevelupWindow levelupWindow = UIManager.ResultWindow.GetLevelupWindow();
		// The window is closed from code because the indicator callback replaces the button's
		// normal click handling here.
		levelupWindow.OnClickClose();
		NoblessButton goToMainButton = UIManager.ResultWindow.GetGoToMainButton();
		this.m_tutorialUI.SetActiveIndicator(true, Singleton<WorldData>.Instance.m_currentUi.UICamera, goToMainButton.gameObject, new Action(this.CallbackResult));
	}

	private void CallbackResult()
	{
		this.m_tutorialUI.SetActiveIndicator(true, null, null, null);
		// Ends the tutorial step after the player presses the go-to-main button.
		Singleton<TutorialManager>.Instance.EndStep(null);
	}

	private void DialogueCallback()
	{
		this.SetNextTutorialState();
	}

	/// <summary>
	/// Left empty so the base dungeon input handling never runs during this tutorial.
	/// </summary>
	protected override void CheckInput()
	{
	}

	/// <summary>
	/// Skills can be used only in the USESKILL state, which blocks the player from casting during
	/// the earlier scripted parts.
	/// </summary>
	public override bool CanUseSkill(CharacterBase useChar)
	{
		return this.m_curState.Equals(DungeonManager_Tutorial1.DUNGEON_TUTORIAL_STATE.USESKILL);
	}

	/// <summary>
	/// The order of these values is the tutorial order, because SetNextTutorialState steps by
	/// adding 1. END is a sentinel that is never entered.
	/// </summary>
	private enum DUNGEON_TUTORIAL_STATE
	{
		NONE,
		TALK1,
		MAPSTART,
		TALK2,
		PLAY,
		WAITENEMY,
		TALK3,
		SELECTSKILL,
		USESKILL,
		END
	}
}
