/*
 * Runs a timed guild raid fight against one boss and tracks how much damage the player's team
 * deals. Init clears the damage total. SetWaitState plays an intro movie, and the movie's end
 * moves the dungeon to BOSSAPPEAR. There ShowBossAppearEffect sets the boss HP and records it as
 * the starting HP. AddHpDamage keeps m_totalDamage as that starting HP minus current HP and never
 * lets it fall. At the end, test and practice runs show a local result, while real runs send
 * GUILD_RAID_END. Leaving early through GoToMain sends the same request with the damage so far and
 * then loads the lobby.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using noblesse;
using static noblesse.Define;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DungeonManager_GuildRaid : DungeonManager
{
	/// <summary>
	/// The fight lasts 120 seconds of play time. Like the other fields, it is held as an anti-cheat
	/// obscured type, so the value is not stored plainly in memory.
	/// </summary>
	private ObscuredFloat MAX_PLAY_TIME = 120f;

	/// <summary>
	/// Boss HP at the moment it appeared; damage for this run is measured against it.
	/// </summary>
	private ObscuredDouble m_startBossHP = 0.0;

	/// <summary>
	/// Damage for this run, shown in the raid UI and sent to the server truncated to int.
	/// </summary>
	private ObscuredDouble m_totalDamage = 0.0;

	public override void Init()
	{
		base.Init();
		UIManager.SetActiveModeUI(DungeonMode.RAID_MODE, true);
		CamManager.SetTargetGapY(0f);
		// Cleared on each Init so no total carries over from an earlier run.
		m_totalDamage = 0.0;
	}

	public override void UpdateTimer(float deltaTime)
	{
		// Play time does not advance while the timer is off or the dungeon is frozen, as during a
		// skill event.
		if (!m_isTimer || m_isFreeze)
		{
			return;
		}
		m_playTime += (float)deltaTime;
		// Remaining time, e.g. after 100.5 s played, 19.5 s are left.
		float timer = (float)MAX_PLAY_TIME - m_playTime;
		// On timeout the UI is clamped to 0 rather than showing a negative time, and the dungeon
		// moves to END.
		if (timer <= 0f)
		{
			UIManager.UpdateTimer(0f);
			SetState(DUNGEON_STATE.END);
		}
		else
		{
			UIManager.UpdateTimer(timer);
			// A hold with a release time is lifted once play time reaches it; a release time of 0
			// leaves the hold in place here.
			if (IsHold && m_releaseHoldTime > 0f && m_playTime >= m_releaseHoldTime)
			{
				SetHold(false);
			}
		}
	}

	protected override void SetWaitState()
	{
		SetNextWave();
		UIManager.SetActiveUiCamera(true);
		UIManager.EndOutLineEffect();
		UIManager.ShowMoveLabel(false);
		UpdateStageLabel();
		for (int i = 0; i < m_myCharList.Count; i++)
		{
			m_myCharList[i].CharUI.SetActive(true);
			m_myCharList[i].Effect.SetActiveBottomEffect(true);
		}
		CamManager.UpdateFollowGap();
		// The passive display only starts in the first sector (index 0 or less).
		if (MapManager.GetCurSectorIndex() <= 0)
		{
			StartCoroutine(ShowPassiveState());
		}
		// The intro movie is chosen by the last digit of the map table index, e.g. index 123 plays
		// Raid3.mp4.
		int idx = MapManager.GetMapInfo().tableIndex % 10;
		string movieName = Util.CombineString("Raid", idx.ToString(), ".mp4");
		// OnEndAppearMovie runs when the movie ends, so the boss appears only after the movie.
		Singleton<MovieManager>.Instance.PlayMovie(movieName, false, OnEndAppearMovie, null, true, false);
	}

	private void OnEndAppearMovie()
	{
		SetState(DUNGEON_STATE.BOSSAPPEAR);
	}

	protected override void ShowBossAppearEffect()
	{
		Boss.SetActive(true, true);
		base.ShowBossAppearEffect();
		// Max HP comes from the guild raid monster table, looked up by the boss monster's table
		// index.
		Boss.Stat.MaxHp = Singleton<WorldData>.Instance.m_tableLoader.GetGuildRaidMonsterTableData(((MonsterBase)Boss).MonsterData.tableIndex).hp;
		// Test runs and practice raids start the boss at full HP; a real raid resumes from the
		// stored current raid boss HP.
		if (WorldData.isDungeonTest)
		{
			Boss.Stat.Hp = Boss.Stat.MaxHp;
		}
		else if (Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
		{
			Boss.Stat.Hp = Boss.Stat.MaxHp;
		}
		else
		{
			Boss.Stat.Hp = Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.curRaidBossHP;
		}
		// Set after HP is chosen so AddHpDamage measures from here, e.g. start 1,000,000 and
		// current 940,000 gives 60,000.
		m_startBossHP = Boss.Stat.Hp;
	}

	/// <summary>
	/// Freezes the dungeon around the skill owner and plays the skill presentation. Extreme skills
	/// set the owner's time scale to 0 during the optional cut scene and restore it to 1
	/// afterwards. Other skills get the rip effect, but only when camera effects are on. This
	/// method does not lift the freeze.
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

	protected override void LoadPlayCharacters()
	{
		// Friend use is allowed only when a dungeon friend is set.
		m_canUseFriend = (null != Singleton<WorldData>.Instance.m_playerData.DungeonFriend);
		// Switches to the raid deck first, so GetCurDeck returns that deck.
		Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_RAID);
		DeckInfo curDeck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
		for (int deckPos = 1; deckPos <= NobDefine.Constant.MAX_DECK_COUNT; deckPos++)
		{
			int dataIdx = curDeck.CharacterList[(NobDefine.DECK_POS)deckPos];
			// Deck slots holding 0 or less are empty and are skipped.
			if (dataIdx <= 0)
			{
				continue;
			}
			CharData cData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(dataIdx);
			if (cData == null)
			{
				// A slot that is not one of the player's own characters is looked up as a raid
				// friend character; if neither lookup finds it, nothing is loaded for that slot.
				cData = Singleton<WorldData>.Instance.m_playerData.GetRaidFriendCharacter(dataIdx);
			}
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
				// Each character is placed from the shared start point by its deck slot, with a
				// spacing of 2.
				cb.Position = GetDeckPosition(startPos, startDir, cb.DeckPos, 2f);
				cb.Transform.forward = startDir;
				m_myCharList.Add(cb);
			}
		}
	}

	public override void AddHpDamage(CharacterBase sendChar, CharacterBase hittedChar, double leftHp, double resultDamage)
	{
		// Only hits on monsters from non-enemy senders count.
		if (sendChar.TeamType.Equals(TEAM_TYPE.ENEMY) || !hittedChar.IsMonster)
		{
			return;
		}
		// The previous total, kept so the total can never decrease.
		ObscuredDouble pastDamage = m_totalDamage;
		// Damage arrives as a negative resultDamage.
		if (sendChar.TeamType.Equals(TEAM_TYPE.MYTEAM) && resultDamage < 0.0)
		{
			// While the boss is alive, the total is recomputed from boss HP lost since it
			// appeared, whichever monster was hit. Once boss HP is 0, each hit is added as
			// -resultDamage, e.g. -500 adds 500.
			if ((double)Boss.Stat.Hp > 0.0)
			{
				m_totalDamage = m_startBossHP - Boss.Stat.Hp;
			}
			else
			{
				m_totalDamage -= resultDamage;
			}
			// If boss HP rises, for example through healing, the total stays at its previous
			// value.
			if (m_totalDamage < pastDamage)
			{
				m_totalDamage = pastDamage;
			}
			UIManager.UpdateGuildRaidUI(m_totalDamage);
		}
	}

	public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
	{
		// The boss's death skips the base handling; every other death goes through it.
		if (!cb.Equals(Boss))
		{
			base.OnDieCharacter(cb, sender);
		}
	}

	protected override void ProcessResult()
	{
		// A win goes to the result at once; otherwise the boss plays its win state and the result
		// follows 2.5 s later.
		if ((bool)m_isWin)
		{
			ProcessRaidResult();
		}
		else
		{
			StartBossEndEvent();
		}
	}

	private void StartBossEndEvent()
	{
		CamManager.SetState(DUNGEON_CAM_STATE.BOSSEFFECT);
		Boss.SetState(CHAR_STATE.WIN, true);
		// Invoke finds the method by its name string, so renaming ProcessRaidResult breaks this
		// call.
		Invoke("ProcessRaidResult", 2.5f);
	}

	private void ProcessRaidResult()
	{
		// Test and practice runs skip the server. They mark the end as processed and show this
		// run's damage as both the run and the accumulated figure, with 0 coin.
		if (WorldData.isDungeonTest || Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
		{
			m_processedEnd = true;
			UIManager.ShowResultGuildRaid((bool)m_isWin, (int)m_totalDamage, (int)m_totalDamage, 0);
		}
		else
		{
			SendEnd();
		}
	}

	protected override void SendEnd()
	{
		Req req = new Req();
		req.protocol = Protocol.name.GUILD_RAID_END;
		req.guild_raid_end = new noblesse.Packet.GuildRaidEnd.Req();
		req.guild_raid_end.boss_damage = (int)(double)m_totalDamage;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd);
	}

	protected override void OnReciveEnd(Ack res)
	{
		base.OnReciveEnd(res);
		Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidRank = res.guild_raid_end.guild_rank;
		Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidGarmunDamage = res.guild_raid_end.total_damage;
		// The player's own damage accumulates across runs. The result screen shows this run, the
		// accumulated total and the guild coin reward.
		Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidMyDamage += (int)(double)m_totalDamage;
		Garmun_Raid.UpdateGarmunRaidPhaseInfo();
		UIManager.ShowResultGuildRaid((bool)m_isWin, (int)m_totalDamage, Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidMyDamage, res.guild_raid_end.reward_guild_coin);
	}

	public override void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
	{
		// Leaving a real raid before the end is processed still reports damage through SendCancel,
		// counted as a loss. Practice runs and processed ends leave through the base path.
		if (!m_processedEnd && !Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
		{
			// The requested lobby UI type is stored before OnReceiveCancel loads the lobby.
			Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
			m_isWin = false;
			SendCancel();
		}
		else
		{
			base.GoToMain(type);
		}
	}

	private void SendCancel()
	{
		Req req = new Req();
		req.protocol = Protocol.name.GUILD_RAID_END;
		req.guild_raid_end = new noblesse.Packet.GuildRaidEnd.Req();
		req.guild_raid_end.boss_damage = (int)(double)m_totalDamage;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveCancel, OnFailedEnd);
	}

	protected void OnReceiveCancel(Ack res)
	{
		// Updates the same raid data as OnReciveEnd but shows no result screen. It restores normal
		// time scale and loads the Lobby scene once, guarded by m_loadingLobby.
		base.OnReciveEnd(res);
		Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidRank = res.guild_raid_end.guild_rank;
		Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidGarmunDamage = res.guild_raid_end.total_damage;
		Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidMyDamage += (int)(double)m_totalDamage;
		Garmun_Raid.UpdateGarmunRaidPhaseInfo();
		Time.timeScale = 1f;
		if (!m_loadingLobby)
		{
			m_loadingLobby = true;
			StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby", true));
		}
	}

	protected override string GetStageMainStr()
	{
		NobTableData.MapInfoData mapInfo = MapManager.GetMapInfo();
		// Map names are split at the last '-'; e.g. 'A-B-3' gives 'A-B' here and '3' in
		// GetStageSubStr.
		int subPosition = mapInfo.mapName.LastIndexOf("-");
		return mapInfo.mapName.Substring(0, subPosition);
	}

	protected override string GetStageSubStr()
	{
		NobTableData.MapInfoData mapInfo = MapManager.GetMapInfo();
		int subPosition = mapInfo.mapName.LastIndexOf("-") + 1;
		return mapInfo.mapName.Substring(subPosition);
	}

	/// <summary>
	/// Selecting a character sets the time scale rate to 0 and shows the selection mark at that
	/// character's position.
	/// </summary>
	protected override void SelectCharacter(CharacterBase cb)
	{
		m_selectedChar = cb;
		SetTimeScaleRate(0f);
		m_selectMark.SetActive(true);
		m_selectMark.UpdateMark(m_selectedChar, m_selectedChar.Position);
	}
}
