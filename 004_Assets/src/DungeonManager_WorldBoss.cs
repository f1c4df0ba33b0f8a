/*
 * Runs the world boss stage on top of DungeonManager. A 120-second countdown ends the round. When
 * the boss appears, its max HP comes from the guild raid monster table and its current HP from one
 * of three sources: the test settings, a full bar for practice, or the saved world boss HP.
 * AddHpDamage builds a damage total from the player team's hits and shows it in the raid UI. The
 * wait state jumps straight to BOSSAPPEAR, and ProcessResult passes the damage total to the result
 * screen for test runs or to the world boss data's EndDungeon otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using noblesse;
using static noblesse.Define;
using CodeStage.AntiCheat.ObscuredTypes;

public class DungeonManager_WorldBoss : DungeonManager
{
    /// <summary>
    /// Round length in seconds; UpdateTimer counts m_playTime up against this limit.
    /// </summary>
    ObscuredFloat MAX_PLAY_TIME = 120f;
    /// <summary>
    /// Boss HP recorded once the appearance effect has chosen it; damage dealt is measured from
    /// this value, not from max HP.
    /// </summary>
    ObscuredDouble m_startBossHP = 0;
    /// <summary>
    /// Running damage total shown in the raid UI and reported as the result; Init resets it so each
    /// run starts at zero.
    /// </summary>
    ObscuredDouble m_totalDamage = 0;
    public DungeonManager_WorldBoss()
    {
    }
    public override void Init()
    {
        base.Init();

        UIManager.SetActiveModeUI(DungeonMode.WORLD_BOSS_MODE, true);
        CamManager.SetTargetGapY(0f);
        m_totalDamage = 0;
    }

    /// <summary>
    /// The clock only advances while the timer runs and the dungeon is not frozen, so skill freezes
    /// do not use up round time. Example: m_playTime 119.9 plus deltaTime 0.2 gives time -0.1, so
    /// the label shows 0 and the state moves to END.
    /// </summary>
    public override void UpdateTimer(float deltaTime)
    {
        if (m_isTimer && !m_isFreeze)
        {
            m_playTime += deltaTime;
            var time = MAX_PLAY_TIME - m_playTime;
            if (time <= 0f)
            {
                UIManager.UpdateTimer(0f);
                SetState(DUNGEON_STATE.END);
            }
            else
            {
                UIManager.UpdateTimer(time);
                // A hold with a positive release time is lifted once play time reaches that mark;
                // a release time of zero or less leaves the hold in place.
                if (IsHold && m_releaseHoldTime > 0f && m_playTime >= m_releaseHoldTime)
                    SetHold(false);
            }
        }
    }

    /// <summary>
    /// Advances the wave, restores the HUD and the per-character UI and bottom effects, then moves
    /// directly to BOSSAPPEAR through OnEndAppearMovie.
    /// </summary>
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

        // The passive display coroutine starts only in the first sector (index 0 or below).
        if (MapManager.GetCurSectorIndex() <= 0)
            StartCoroutine(ShowPassiveState());
        OnEndAppearMovie();
    }

    private void OnEndAppearMovie()
    {
        SetState(DUNGEON_STATE.BOSSAPPEAR);
    }

    protected override void ShowBossAppearEffect()
    {
        // The boss is activated before the base appearance effect runs, because that effect works
        // on a visible boss.
        Boss.SetActive(true, true);

        base.ShowBossAppearEffect();

        // Overrides the max HP set at stat setup with the raid table value for the boss's monster
        // table index; Boss must be a MonsterBase for this cast.
        Boss.Stat.MaxHp = Singleton<WorldData>.Instance.m_tableLoader.GetGuildRaidMonsterTableData(((MonsterBase)Boss).MonsterData.tableIndex).hp;

        // Test runs start at full HP, except in remain mode after at least one play, where the HP
        // left from the previous test play carries over. Practice raids start full. Real runs
        // resume from the saved world boss HP, so the bar can start below max.
        if (Singleton<WorldData>.Instance.worldBossTest || WorldBossTest.damageTest)
        {
            if(WorldBossTest.damageTest_BossHP_RemainMode)
            {
                if(WorldBossTest.m_playCount>0)
                    Boss.Stat.Hp = WorldBossTest.preBossHP;
                else
                    Boss.Stat.Hp = Boss.Stat.MaxHp;
            }
            else
                Boss.Stat.Hp = Boss.Stat.MaxHp;
        }
        else if (Singleton<WorldData>.Instance.m_playerData.m_StageData.m_isRaidPractice)
        {
            Boss.Stat.Hp = Boss.Stat.MaxHp;
        }
        else
        {
            Boss.Stat.Hp = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_WorldBossResultInfo.worldBossHP;
            
        }
        // Recorded after HP is chosen so that AddHpDamage measures only the damage done in this
        // run.
        m_startBossHP = Boss.Stat.Hp;
    }

    /// <summary>
    /// Darkens and freezes the scene around the skill owner and stores the skill data. An Extreme
    /// skill pauses its owner while the cutscene coroutine is awaited, then restores time scale 1
    /// and shows the skill UI. Other skills show the rip effect instead. Both paths end by stopping
    /// the automatic skill check; the freeze is not lifted here.
    /// </summary>
    public override IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true)
    {
        CharacterBase skillOwner = skillData.owner;
        SetDark(skillData);
        SetFreeze(true, skillOwner);
        m_curSkillData = skillData;

        if (skillData.skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme))
        {
            List<CharacterBase> ignoreList = new List<CharacterBase>();
            ignoreList.Add(skillOwner);

            // 스킬 캐릭터 멈춤
            skillOwner.SetTimeScale(0f);

            // 컷씬 연출
            if (showCutScene)
                yield return UIManager.ShowCutSceneEvent(skillData, skillOwner);

            skillOwner.SetTimeScale(1f);

            // 카메라 연출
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
        else
        {
            // 카메라 연출
            if (showCamEffect)
            {
                UIManager.ShowOutLineEffect(0f);
                UIManager.ShowSkillRipEffect(skillData);

                if (skillData.successUseBubble)
                {
                    UIManager.ShowBubbleSkillDesc(skillData.skillData.tableData.chainString, skillData.skillData.tableData.applyValue, 2f);
                }
            }
        }
        SkillManager.StopAutoSkillCheck();
    }

    /// <summary>
    /// Switches to the world boss deck and spawns every filled slot from FRONT through
    /// MAX_DECK_COUNT inclusive. Slot values of 0 or below, and indices with no character data, are
    /// skipped. Every character starts at sector 0, way point 0, and GetDeckPosition offsets it by
    /// its deck slot.
    /// </summary>
    protected override void LoadPlayCharacters()
    {
        Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_WORLDBOSS);
        DeckInfo deck = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();
        for (int i = (int)NobDefine.DECK_POS.FRONT; i <= NobDefine.Constant.MAX_DECK_COUNT; i++)
        {
            int charDataIdx = deck.CharacterList[(NobDefine.DECK_POS)i];
            if (charDataIdx <= 0)
                continue;

            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charDataIdx);
            if (charData == null)
                continue;

            var charObj = LoadChar(charData);
            charObj.tag = "Player";

            CharacterBase cb = charObj.gameObject.AddComponent<CharacterBase>();

            Vector3 pos = MapManager.GetWayPosition(0, 0);
            Vector3 dir = MapManager.GetStartDirection();
            cb.Init(charData, TEAM_TYPE.MYTEAM, this);
            cb.Transform.forward = dir;
            cb.DeckPos = (NobDefine.DECK_POS)i;

            cb.Position = GetDeckPosition(pos, dir, cb.DeckPos);
            cb.Transform.forward = dir;
            m_myCharList.Add(cb);
        }
    }
    
    /// <summary>
    /// Only hits from the player's team on monsters count, and a negative resultDamage marks
    /// damage. While the boss is alive the total is recomputed as start HP minus current HP; for
    /// example, 1,000,000 − 940,000 = 60,000. Once boss HP is 0 or below, each further hit adds its
    /// own amount, so -5,000 raises the total by 5,000.
    /// </summary>
    public override void AddHpDamage(CharacterBase sendChar, CharacterBase hittedChar, double leftHp, double resultDamage)
    {
        if (sendChar.TeamType.Equals(TEAM_TYPE.ENEMY))
            return;

        if (!hittedChar.IsMonster)
            return;

        if (sendChar.TeamType.Equals(TEAM_TYPE.MYTEAM) && resultDamage < 0)
        {
            if (Boss.Stat.Hp > 0)
                m_totalDamage = m_startBossHP - Boss.Stat.Hp;
            else
                m_totalDamage -= resultDamage;

            UIManager.UpdateGuildRaidUI((double)m_totalDamage);
        }
    }
    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        base.OnDieCharacter(cb, sender);
    }
    
	/// <summary>
	/// Damage-test runs compute test results from the play time and load the WorldBossTest scene. A
	/// win reports right away. A loss first starts the boss end event and then reports in the same
	/// call.
	/// </summary>
	protected override void ProcessResult()
    {
        if (WorldBossTest.damageTest)
        {
            WorldBossTest.CalculateResult(m_playTime);
            SceneManager.LoadSceneAsync("WorldBossTest");
        }
        else
        {
            if (m_isWin)
                ProcessWorldBossResult();
            else
            {
                StartBossEndEvent();
                ProcessWorldBossResult();
            }
        }
    }
    /// <summary>
    /// Puts the camera in boss-effect mode and plays the boss win state, then uses Invoke to call
    /// "ProcessRaidResult" by name on this component after 2.5 seconds.
    /// </summary>
    private void StartBossEndEvent()
    {
        CamManager.SetState(DUNGEON_CAM_STATE.BOSSEFFECT);
        Boss.SetState(CHAR_STATE.WIN, true);
        
        Invoke("ProcessRaidResult", 2.5f);       
    }
    /// <summary>
    /// Test runs show the result screen with the damage total. Real runs pass the win flag and the
    /// damage total, cast to ulong, to EndDungeon.
    /// </summary>
    private void ProcessWorldBossResult()
    {
        if (Singleton<WorldData>.Instance.worldBossTest || WorldBossTest.damageTest)
            UIManager.ShowResultWorldBoss(m_isWin, (ulong)m_totalDamage, (long)m_totalDamage, 0);
        else
            Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.EndDungeon(m_isWin, (ulong)m_totalDamage);

    }    

    protected override void SendEnd() { }
    protected override void OnReciveEnd(Ack res) { }
    /// <summary>
    /// Stores the reservation type so the lobby knows which UI to open, and clears the win flag
    /// before the base transition.
    /// </summary>
    public override void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
    {
        Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
        m_isWin = false;
        base.GoToMain(type);
    }

    /// <summary>
    /// Returns the map name up to its last hyphen; for example, "A-3" gives "A". The name must
    /// contain a hyphen, since LastIndexOf returns -1 otherwise.
    /// </summary>
    protected override string GetStageMainStr()
    {
        var mapInfo = MapManager.GetMapInfo();
        int lastText = mapInfo.mapName.LastIndexOf("-");
        return mapInfo.mapName.Substring(0, lastText);
    }

    /// <summary>
    /// Returns the text after the last hyphen ("A-3" gives "3"); with no hyphen the +1 makes the
    /// index 0 and the whole name is returned.
    /// </summary>
    protected override string GetStageSubStr()
    {
        var mapInfo = MapManager.GetMapInfo();
        int lastText = mapInfo.mapName.LastIndexOf("-") + 1;
        return mapInfo.mapName.Substring(lastText);
    }

    /// <summary>
    /// Setting the time-scale rate to 0 pauses play while a character is selected, and the
    /// selection mark is placed at that character.
    /// </summary>
    protected override void SelectCharacter(CharacterBase cb)
    {
        m_selectedChar = cb;
        SetTimeScaleRate(0f);
        m_selectMark.SetActive(true);
        m_selectMark.UpdateMark(m_selectedChar, m_selectedChar.Position);
    }
}
