/*
 * Runs a 120-second power warfare zone battle with the player's own deck and reports a win or loss
 * for the selected zone. SetMapStartState applies acceleration and camera follow, then moves to
 * WAIT. UpdateTimer ends the battle when time runs out and turns the timer red for the last 30
 * seconds. ProcessResult shows a local result window in test mode, and otherwise sends
 * POWER_WARFARE_COMBAT_END. OnReciveEnd shows the scores from the reply and adds the ruby and
 * reward currency it contains.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using noblesse;
using static noblesse.Define;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DungeonManager_PowerWarfare : DungeonManager
{
	private ObscuredFloat MAX_PLAY_TIME = 120f;

	/// <summary>
	/// Makes the red color change happen only once per battle.
	/// </summary>
	private bool m_isTimeColorChange;

	protected override void LoadPlayCharacters()
	{
		// Test runs use the main deck instead of the power warfare deck.
		if (WorldData.isDungeonTest)
		{
			Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN);
		}
		else
		{
			Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_POWERWARFARE);
		}
		DeckInfo curDeck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
		for (int deckPos = 1; deckPos <= NobDefine.Constant.MAX_DECK_COUNT; deckPos++)
		{
			int dataIdx = curDeck.CharacterList[(NobDefine.DECK_POS)deckPos];
			if (dataIdx <= 0)
			{
				continue;
			}
			CharData cData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(dataIdx);
			// Unlike the guild raid, there is no friend lookup: characters the player does not own
			// are skipped.
			if (cData != null)
			{
				GameObject charObj = LoadChar(cData);
				charObj.tag = "Player";
				CharacterBase cb = charObj.gameObject.AddComponent<CharacterBase>();
				Vector3 startPos = MapManager.GetWayPosition();
				Vector3 startDir = MapManager.GetStartDirection();
				cb.Init(cData, TEAM_TYPE.MYTEAM, this);
				cb.Transform.forward = startDir;
				cb.DeckPos = (NobDefine.DECK_POS)deckPos;
				cb.Position = GetDeckPosition(startPos, startDir, cb.DeckPos, 2f);
				cb.Transform.forward = startDir;
				m_myCharList.Add(cb);
			}
		}
	}

	protected override void SetMapStartState()
	{
		// Without the acceleration package buff, acceleration starts at FIRST; with it, the
		// player's dungeon acceleration type is used.
		if (null == Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_Acceleration))
		{
			SetAcceleration(ACCEL_TYPE.FIRST);
		}
		else
		{
			SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);
		}
		CamManager.UpdateFollowGap();
		CamManager.SetFollowStateForced();
		CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
		SetState(DUNGEON_STATE.WAIT);
	}

	/// <summary>
	/// Intro sequence: a close, narrow camera for one second, then the normal follow gap is
	/// restored. Each character then appears 0.1 s apart in the WIN pose, and the dungeon moves to
	/// APPEAR after a final second.
	/// </summary>
	private IEnumerator StartEffect()
	{
		SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);
		CamManager.UpdateFollowGap();
		// The follow gaps are saved so they can be restored after the close-up.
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
		for (int i = 0; i < m_myCharList.Count; i++)
		{
			m_myCharList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR);
			m_myCharList[i].SetActive(true);
			yield return new WaitForSeconds(0.1f);
			m_myCharList[i].SetState(CHAR_STATE.WIN, true);
		}
		yield return new WaitForSeconds(1f);
		SetState(DUNGEON_STATE.APPEAR);
	}

	public override void UpdateTimer(float deltaTime)
	{
		if (!m_isTimer || m_isFreeze)
		{
			return;
		}
		m_playTime += (float)deltaTime;
		float timer = (float)MAX_PLAY_TIME - m_playTime;
		if (timer <= 0f)
		{
			UIManager.UpdateTimer(0f);
			SetState(DUNGEON_STATE.END);
		}
		else
		{
			// Turns the timer red once at 30 s left, i.e. from 90 s of play time.
			if (timer <= 30f && !m_isTimeColorChange)
			{
				m_isTimeColorChange = true;
				UIManager.GetTimerLabel().color = Color.red;
			}
			UIManager.UpdateTimer(timer);
			if (IsHold && m_releaseHoldTime > 0f && m_playTime >= m_releaseHoldTime)
			{
				SetHold(false);
			}
		}
	}

	/// <summary>
	/// Same skill presentation as the guild raid: freeze around the owner, a cut scene with the
	/// owner's time scale at 0 for Extreme skills, and outline effects when camera effects are on.
	/// </summary>
	public override IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true)
	{
		CharacterBase skillOwner = skillData.owner;
		SetDark(skillData);
		SetFreeze(true, skillOwner);
		m_curSkillData = skillData;
		if (skillData.skillData.tableData.type == NobDefine.SKILL_TYPE.Extreme)
		{
			List<CharacterBase> ignoreList = new List<CharacterBase>();
			ignoreList.Add(skillOwner);
			skillOwner.SetTimeScale(0f);
			if (showCutScene)
			{
				yield return UIManager.ShowCutSceneEvent(skillData, skillOwner);
			}
			skillOwner.SetTimeScale(1f);
			if (showCamEffect)
			{
				UIManager.ShowOutLineEffect(0f);
				UIManager.SetActiveSkillUI(true);
				if (skillData.successUseBubble)
				{
					UIManager.ShowBubbleSkillDesc(skillData.skillData.tableData.chainString, skillData.skillData.tableData.applyValue, 2f);
				}
			}
		}
		else if (showCamEffect)
		{
			UIManager.ShowOutLineEffect(0f);
			UIManager.ShowSkillRipEffect(skillData);
			if (skillData.successUseBubble)
			{
				UIManager.ShowBubbleSkillDesc(skillData.skillData.tableData.chainString, skillData.skillData.tableData.applyValue, 2f);
			}
		}
		SkillManager.StopAutoSkillCheck();
	}

	protected override void ProcessResult()
	{
		if (WorldData.isDungeonTest)
		{
			// Test mode skips the server: the result window shows, and OnFinish runs by name after
			// 3 seconds.
			Invoke("OnFinish", 3f);
			UIManager.ShowResultWindow((bool)m_isWin);
		}
		else
		{
			SendEnd();
		}
	}

	protected override void SendEnd()
	{
		Req req = new Req();
		req.protocol = Protocol.name.POWER_WARFARE_COMBAT_END;
		req.power_warfare_combat_end = new noblesse.Packet.PowerWarfareCombatEnd.Req();
		req.power_warfare_combat_end.result_flag = (bool)m_isWin;
		// The zone index comes from the stage record's most recent index, and the zone number from
		// the selected zone.
		req.power_warfare_combat_end.zone_index = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.POWER_WARFARE_MODE).RecentIdx;
		req.power_warfare_combat_end.zone_number = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData.m_zoneNumber;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd);
	}

	protected override void OnReciveEnd(Ack res)
	{
		base.OnReciveEnd(res);
		PlayerData playData = Singleton<WorldData>.Instance.m_playerData;
		PowerWarfareData pwData = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData;
		int zoneNumber = pwData.m_selectZoneData.m_zoneNumber;
		// Zone points are awarded only on a win, taken from the map's point value.
		int zonePoint = ((!m_isWin) ? 0 : MapManager.GetMapInfo().point);
		int obtain_score = res.power_warfare_combat_end.obtain_score;
		int territoryCountRate = pwData.GetPowerwarfareBuffRate(pwData.m_powerWarfareType);
		int user_zone_score = res.power_warfare_combat_end.user_zone_score;
		long user_power_warfare_score = res.power_warfare_combat_end.user_power_warfare_score;
		List<noblesse.Common.UseGoods> rewardItmes = res.power_warfare_combat_end.reward_item;
		int rubyKey = 0;
		ulong rubyValue = 0uL;
		int pRewardKey = 0;
		ulong pRewardValue = 0uL;
		// A null or empty reward list leaves all keys and values at 0. Goods id 1 fills the ruby
		// slot and id 24 the power warfare reward slot; if an id repeats, its last entry wins.
		if (null != rewardItmes && rewardItmes.Count > 0)
		{
			for (int i = 0; i < rewardItmes.Count; i++)
			{
				if (rewardItmes[i].goods_id == 1)
				{
					rubyKey = rewardItmes[i].goods_id;
					rubyValue = rewardItmes[i].goods_value;
				}
				else if (rewardItmes[i].goods_id == 24)
				{
					pRewardKey = rewardItmes[i].goods_id;
					pRewardValue = rewardItmes[i].goods_value;
				}
			}
		}
		UIManager.ShowResultPowerWarfare((bool)m_isWin, territoryCountRate, zonePoint, obtain_score, zoneNumber, user_zone_score, user_power_warfare_score, rubyKey, rubyValue, pRewardKey, pRewardValue);
		// The currencies are added after the result screen is shown; a value of 0 is passed when
		// no such reward came.
		playData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.Ruby, rubyValue);
		playData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.PowerWarfareReward, pRewardValue);
	}

	protected override string GetStageMainStr()
	{
		return LanguageManager.GetText("AreaWarTxt_01");
	}

	protected override string GetStageSubStr()
	{
		return MapManager.GetMapInfo().mapName;
	}

	protected override string GetSectorLabel()
	{
		NobTableData.MapInfoData mapData = MapManager.GetMapInfo();
		// The sector is shown 1-based, e.g. index 0 of 3 sectors gives '1/3'.
		int curSector = MapManager.GetCurSectorIndex() + 1;
		return Util.CombineString(curSector.ToString(), "/", mapData.sectorDic.Count.ToString());
	}
}
