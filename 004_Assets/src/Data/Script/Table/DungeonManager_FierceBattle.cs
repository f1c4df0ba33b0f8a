/*
 * Runs a best-of-three team battle against another player's decks. Each round loads one of the
 * player's attack decks and the matching enemy deck, lets only one team use skills at a time, and
 * raises both teams' attack with buffs as round time grows. A round ends when a team's last
 * standing member dies; two round wins or two losses end the match, and otherwise OnNextRound
 * destroys every loaded character and loads the next deck pair. Start-up runs StartEffect, then
 * AppearEffect, then PLAY, and the final tally goes out through SendEnd and OnReciveEnd, or is
 * shown locally in test mode.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NetWork;
using noblesse;
using static noblesse.Packet.EndDailyDungeon;
using static noblesse.Common;
using static noblesse.Packet.EventStageEnd;
using static noblesse.Packet.FerociousBattlefieldEnd;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public class DungeonManager_FierceBattle : DungeonManager
{
    private const int MAX_ROUND = 3;
    /// <summary>
    /// Round number shown on the round banner; OnNextRound raises it to 2 and 3, which select deck
    /// order 1 and 2.
    /// </summary>
    private int m_curRound = 1;

    /// <summary>
    /// Rounds won and lost; either one reaching 2 ends the match in SetEndState.
    /// </summary>
    private int m_winCount;
    private int m_loseCount;

    /// <summary>
    /// Holds every character loaded by LoadMyChar or LoadEnemyChar this round, so OnNextRound can
    /// destroy them all before loading the next decks.
    /// </summary>
    private List<CharacterBase> m_removeCharList = new List<CharacterBase>();

    /// <summary>
    /// The team whose turn it is to use skills and the play time that turn began; CanUseSkill reads
    /// both.
    /// </summary>
    private TEAM_TYPE m_curSkillTeamType;
    private float m_startUsableSkillTime;

    /// <summary>
    /// The last applied time-based attack buff step, and the play time from which the current
    /// round's elapsed time is measured, both held in anti-cheat obscured types.
    /// </summary>
    private ObscuredInt m_timeOverStep = 0;
    private ObscuredFloat m_RoundTime = 0;

    private UIFierceBattle m_battleUI;

    /// <summary>
    /// Set when the player quits mid-match (Escape with a message box open, or GoToMain before the
    /// end); SendEnd then reports zero round wins and OnReciveEnd returns to the lobby instead of
    /// showing results.
    /// </summary>
    private bool m_IsForceCancel;

    public override void Init()
    {
        base.Init();

        // Enemy skills are driven by a separate DungeonSkillManager added to this object and bound
        // to the enemy team.
        m_enemySkillManager = gameObject.AddComponent<DungeonSkillManager>();
        m_enemySkillManager.Init(this, TEAM_TYPE.ENEMY);

        SetAutoType(AUTO_TYPE.MOVE_SKILL);

        UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.CHAOS_MODE, true);
        UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.CHAOS_MODE, true);

        UIManager.LoadWaveLoadingUI();

        m_battleUI = UIManager.GetFierceBattleUI();

        // Both character lists must already hold round one's characters here: they feed the UI and
        // the skill turn order, and are hidden below until StartEffect reveals them.
        m_battleUI.SetMainGroup(TEAM_TYPE.ENEMY, m_enemyList);
        m_battleUI.SetMainGroup(TEAM_TYPE.MYTEAM, m_myCharList);

        m_battleUI.SetRoundGroup(m_winCount, m_loseCount, m_curRound);
        
        UpdateStageLabel();

        CalculateSkillTeamOrder();

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].SetActive(false);
        }

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds m_myCharList from the given player deck, where each entry's key is the slot
    /// position and its value the character data index. Entries with no character data or no
    /// loadable model are skipped. Each character is placed by slot around the first waypoint,
    /// faces the start direction and is also tracked in m_removeCharList.
    /// </summary>
    void LoadMyChar(NobDefine.DECK_NUM deckNum)
    {
        m_myCharList.Clear();

        Singleton<WorldData>.Instance.m_playerData.SetDeckNum(deckNum);
        DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetCurDeck();

        foreach (var data in deckInfo.CharacterList)
        {
            CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(data.Value);
            if (charData == null )
            {
                continue;
            }

            GameObject obj = LoadChar(charData);

            if (obj == null)
            {
                Debug.LogError("obj Not found : " + charData.tableData.modelPath);
                continue;
            }

            obj.tag = "Player";

            CharacterBase cBase = obj.gameObject.AddComponent<CharacterBase>();

            Vector3 area = MapManager.GetWayPosition(0, 0);
            Vector3 dir = MapManager.GetStartDirection();

            cBase.Init(charData, TEAM_TYPE.MYTEAM, this);
            cBase.DeckPos = data.Key;
            cBase.Position = GetDeckPosition(area, dir, cBase.DeckPos);

            cBase.Transform.forward = dir;

            m_myCharList.Add(cBase);
            m_removeCharList.Add(cBase);
        }
    }

    /// <summary>
    /// Mirrors LoadMyChar for the enemy data, using the enemy waypoint and start direction; enemy
    /// objects get the same "Player" tag.
    /// </summary>
    void LoadEnemyChar(NobDefine.DECK_NUM deckNum)
    {
        m_enemyList.Clear();

        Singleton<WorldData>.Instance.m_enemyData.SetDeckNum(deckNum);
        DeckInfo deckInfo = Singleton<WorldData>.Instance.m_enemyData.GetCurDeck();

        foreach (var data in deckInfo.CharacterList)
        {
            CharData charData = Singleton<WorldData>.Instance.m_enemyData.GetCharByDataIndex(data.Value);
            if (charData == null)
            {
                Debuger.Log("charData is null!" + data.Value);
                continue;
            }

            GameObject obj = LoadChar(charData);

            if (obj == null)
            {
                Debug.LogError("obj Not found : " + charData.tableData.modelPath);
                continue;
            }

            obj.tag = "Player";

            CharacterBase cBase = obj.gameObject.AddComponent<CharacterBase>();

            Vector3 area = MapManager.GetEnemyWayPosition(0, 0);
            Vector3 dir = MapManager.GetEnemyStartDirection();

            cBase.Init(charData, TEAM_TYPE.ENEMY, this);
            cBase.DeckPos = data.Key;
            cBase.Position = GetDeckPosition(area, dir, cBase.DeckPos);

            cBase.Transform.forward = dir;

            m_enemyList.Add(cBase);
            m_removeCharList.Add(cBase);
        }
    }
    
    /// <summary>
    /// Round one uses deck order 0 for both teams, and condition passives are processed once both
    /// teams are loaded.
    /// </summary>
    protected override void LoadPlayCharacters()
    {
        LoadTeam(TEAM_TYPE.MYTEAM,0);
        LoadTeam(TEAM_TYPE.ENEMY,0);
        
        ProcessConditionPassiveSkill();
    }

    /// <summary>
    /// Averages each team's buffed attack speed, sets every character to MOVE_SKILL auto mode and
    /// stops both skill managers. The faster team is stored as current, with ties going to ENEMY,
    /// and since the next ChangeSkillTeam flips the turn, the other team gets the first active
    /// turn. Example: my average of 1.2 against 1.0 stores MYTEAM, and the scheduled switch hands
    /// the turn to ENEMY. An empty list divides 0 by 0, giving NaN, so the comparison is false and
    /// ENEMY is stored.
    /// </summary>
    void CalculateSkillTeamOrder()
    {
        float totalMyAtkSpeed = 0f;
        float totalEnemyAtkSpeed = 0f;

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
            totalMyAtkSpeed += m_myCharList[i].Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed);
        }
        totalMyAtkSpeed /= m_myCharList.Count;

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
            totalEnemyAtkSpeed += m_enemyList[i].Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.AttackSpeed);
        }
        totalEnemyAtkSpeed /= m_enemyList.Count;

        SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
        SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);

        if (totalEnemyAtkSpeed < totalMyAtkSpeed)
        {
            m_curSkillTeamType = TEAM_TYPE.MYTEAM;
        }
        else
        {
            m_curSkillTeamType = TEAM_TYPE.ENEMY;
        }
    }

    void SetActiveSkillManager(TEAM_TYPE teamType, bool b)
    {
        // ENEMY maps to EnemySkillManager and any other team to SkillManager; a missing manager is
        // ignored.
        DungeonSkillManager manager = teamType.Equals(TEAM_TYPE.ENEMY) ? EnemySkillManager : SkillManager;
        if (manager == null)
        {
            return;
        }

        if(b)
        {
            manager.StartAutoSkillCheck();
        }
        else
        {
            manager.StopAutoSkillCheck();
        }
    }

    public override bool CanUseSkill(CharacterBase useChar)
    {
        // Only the team holding the turn may use a skill, and only more than 2 seconds after that
        // turn began: a turn starting at play time 10 allows skills after 12.
        return (useChar.TeamType.Equals(m_curSkillTeamType) && (m_playTime - m_startUsableSkillTime) > 2f);
    }


    void ChangeSkillTeam()
    {
        // Cancels any pending scheduled switch, so a switch caused by a finished skill is not
        // followed by a second one from Invoke.
        CancelInvoke("ChangeSkillTeam");

        if (m_curSkillTeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            SetActiveSkillManager(TEAM_TYPE.ENEMY, true);
            SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);
            
            m_curSkillTeamType = TEAM_TYPE.ENEMY;
            m_startUsableSkillTime = m_playTime;
        }
        else
        {
            SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
            SetActiveSkillManager(TEAM_TYPE.MYTEAM, true);

            m_curSkillTeamType = TEAM_TYPE.MYTEAM;
            m_startUsableSkillTime = m_playTime;
        }
    }
    /// <summary>
    /// Removes the team's passives before replacing its characters. The player deck is the fierce
    /// battle attack deck for the order; the enemy deck is DECK_FIERCEBATTLE_1 plus the order,
    /// which relies on the enemy deck values being consecutive.
    /// </summary>
    void LoadTeam(TEAM_TYPE team,int deckOrder)
    {
        //팀 패시브 제거
        RemoveTeamPassive(team);
        if (team == TEAM_TYPE.MYTEAM)
        {
            LoadMyChar(Singleton<WorldData>.Instance.m_playerData.GetFierceBattleAttackDeck(deckOrder));
        }
        else
        {
            LoadEnemyChar(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1 + deckOrder);
        }
    }

    /// <summary>
    /// True when the deck exists and at least one slot holds a nonzero character index; a null deck
    /// or all-empty slots give false.
    /// </summary>
    bool isLoadable(TEAM_TYPE team, NobDefine.DECK_NUM decknum)
    {
        DeckInfo deckInfo = null;
        if (team == TEAM_TYPE.MYTEAM)
        {
            deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(decknum);
        }
        else
        {
            deckInfo = Singleton<WorldData>.Instance.m_enemyData.GetDeck(decknum);
        }

        if (deckInfo != null)
        {
            foreach (var data in deckInfo.CharacterList)
            {
                if (data.Value != 0 )
                {
                    return true;
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// This empty override makes the base team movement check do nothing in this mode.
    /// </summary>
    protected override void CheckTeamMove()
    {
    }

    public override void UpdateTimer(float deltaTime)
    {
        base.UpdateTimer(deltaTime);

        // Checked on every timer tick so the attack buffs step up as the round runs long.
        CheckTimeOverStep();
    }

    void CheckTimeOverStep()
    {
        int stepIndex = 0;
        float rate = 0f;
        // Elapsed time of the current round, since SetEndState resets m_RoundTime to the play
        // time.
        float deltaTime = m_playTime - m_RoundTime;
        Util.GetPvpAttackRateByTime(deltaTime, ref stepIndex, ref rate);

        //처음 상태를 0이라고 했으므로 0이면 처리하지 않는다.
        if (stepIndex != m_timeOverStep)
        {
            UpdateTimeOverStep(stepIndex, rate);
        }
    }


    /// <summary>
    /// Applies the attack increase for curStep to every living character on both teams. Step 6
    /// buffs last 9999 seconds and other steps last 15. A nonzero rate also shows a toast with the
    /// rate as a whole percent, so 0.25 appears as 25.
    /// </summary>
    void UpdateTimeOverStep(int curStep , float buffRate)
    {
        Debuger.Log("suddendeath : " + curStep);

        // Recording the step first keeps CheckTimeOverStep from reapplying it on the next tick.
        m_timeOverStep = curStep;
        
        float lifeTime = (curStep.Equals(6)) ? 9999f : 15f;
        DamageInfo info = new DamageInfo();

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            if (m_myCharList[i].IsDead())
            {
                continue;
            }

            m_myCharList[i].Buff.AddBuff(m_myCharList[i].Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk,
                NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, lifeTime, m_myCharList[i].transform.gameObject, buffRate, info, 1f, false, true);
        }

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            if (m_enemyList[i].IsDead())
            {
                continue;
            }

            m_enemyList[i].Buff.AddBuff(m_enemyList[i].Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk,
                NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, lifeTime, m_enemyList[i].transform.gameObject, buffRate, info, 1f, false, true);
        }

        if (buffRate != 0f)
        {
            string msg = string.Format(LanguageManager.GetText("ToastMsg.0101"), (buffRate * 100f).ToString("N0"));
            CommonMsgBox.ShowToastMessage(msg);
        }
    }
    
    protected override void SetMapStartState()
    {
        StartCoroutine(StartEffect());
    }

    /// <summary>
    /// Opening sequence: set acceleration, hold a zoomed camera offset for a second, reveal my team
    /// and then the enemies one by one 0.1 seconds apart in a win pose, and finally enter APPEAR.
    /// </summary>
    IEnumerator StartEffect()
    {
        // Without the acceleration package buff the FIRST acceleration type is used; with it, the
        // player's stored acceleration type is kept.
        if (Singleton<WorldData>.Instance.m_playerData.GetAccountBuff(NobDefine.AccountBuffIndex.Package_Acceleration) == null)
        {
            // 프리미엄은 처음 시작 가속은 걸리지 않도록
            SetAcceleration(ACCEL_TYPE.FIRST);
        }
        else
        {
            // 프리미엄 상자 구입 후 버프가 끊어졌는지 계속 적용되고 있는지 체크
            SetAcceleration(Singleton<WorldData>.Instance.m_playerData.DungeonAccelType);
        }

        CamManager.UpdateFollowGap();

        // The original gaps are saved so they can be restored once the camera switches to FOLLOW.
        float oldY = CamManager.m_followGapY;
        float oldX = CamManager.m_followGapX;

        //대미지 밑에까지. 그리고 오른쪽으로 최대한 밀어줌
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

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            //각자의 등장스킬에 연동하여 이펙트 출현
            m_myCharList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
            m_myCharList[i].SetActive(true, false);
            yield return new WaitForSeconds(0.1f);
            m_myCharList[i].SetState(CHAR_STATE.WIN, true);
        }

        yield return new WaitForSeconds(1f);

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            //각자의 등장스킬에 연동하여 이펙트 출현
            m_enemyList[i].Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
            m_enemyList[i].SetActive(true, false);
            yield return new WaitForSeconds(0.1f);
            m_enemyList[i].SetState(CHAR_STATE.WIN, true);
        }

        yield return new WaitForSeconds(1f);
        SetState(DUNGEON_STATE.APPEAR);
        yield break;
    }

    protected override void SetAppearState()
    {
        base.SetAppearState();
        StartCoroutine(AppearEffect());
    }


    /// <summary>
    /// Shared by the first round and by OnNextRound: waits 2 seconds, shows the banner for
    /// m_curRound, then after 3 more seconds enters PLAY.
    /// </summary>
    IEnumerator AppearEffect()
    {
        yield return new WaitForSeconds(2f);

        m_battleUI.ShowRound(m_curRound);

        yield return new WaitForSeconds(3f);

        SetState(DUNGEON_STATE.PLAY);
    }

    /// <summary>
    /// Turns on my team's character UI, then plays as many label steps as the largest passive count
    /// on either team, though only my team's labels are shown. Example: a maximum of 3 shows
    /// indices 0, 1 and 2 with 0.8 second waits between them, 1.6 seconds in all; no wait follows
    /// the last.
    /// </summary>
    protected override IEnumerator ShowPassiveState()
    {
        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].CharUI.SetActive(true);
            m_myCharList[i].Effect.SetActiveBottomEffect(true);
        }

        List < CharacterBase > playerList = new List<CharacterBase>();
        playerList.AddRange(m_myCharList);
        playerList.AddRange(m_enemyList);

        //여기서 제일 많은 패시브 스킬을 가지고 있는 캐릭터를 찾는다.
        int maxPassiveCount = 0;
        for (int i = 0; i < playerList.Count; ++i)
        {
            int curCount = playerList[i].Stat.GetPassiveCount();
            if (maxPassiveCount < curCount)
            {
                maxPassiveCount = curCount;
            }
        }

        //가장 큰값만큼 패시브 이펙트 프레임 설정을 해준다.

        for (int passiveIdx = 0; passiveIdx < maxPassiveCount; ++passiveIdx)
        {
            for (int i = 0; i < m_myCharList.Count; ++i)
            {
                m_myCharList[i].ShowPassiveLabel(passiveIdx, 0.3f, 0.5f);
            }
            if (passiveIdx < maxPassiveCount - 1)
            {
                yield return new WaitForSeconds(0.8f);
            }
        }
    }
    
    protected override void SetWaitState()
    {
        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
        UIManager.SetActiveUiCamera(true);
        UIManager.EndOutLineEffect();

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].CharUI.SetActive(true);
        }

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].CharUI.SetActive(true);
        }

        StartCoroutine(ShowPassiveState());

        // The first skill turn switch comes 4 seconds after the wait state begins.
        Invoke("ChangeSkillTeam", 4f);
    }

    protected override void CheckInput()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape with a message box open quits the match as a loss and reports it at once;
            // otherwise the escape goes to the UI manager.
            if (CommonMsgBox.instance.GetIsShow())
            {            
                m_isWin = false;
                m_IsForceCancel = true;
                SendEnd();
            }
            else
            {
                UIManager.OnClickEscape(Mode);
            }
        }
    }

    /// <summary>
    /// Extreme skills need full SP, and other skills need their leftUseTime at zero or below. A
    /// blocked click shows a toast instead of reaching the base handler.
    /// </summary>
    public override void OnClickSkill(DungeonSkillData skillData)
    {
        bool isUse = true;

        if (skillData.skillData.tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme))
        {
            if (skillData.owner.Stat.Sp < skillData.owner.Stat.MaxSp)
            {
                isUse = false;
            }
        }
        else if(skillData.leftUseTime > 0f)
        {
            isUse = false;
        }

        if (isUse)
        {
            base.OnClickSkill(skillData);
        }
        else
        {
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0801");
        }
    }

    public override IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true,bool showCamEffect = true)
    {
        // Enemy auto skills stop while any skill event runs; the next ChangeSkillTeam restarts the
        // manager of whichever team takes the turn.
        EnemySkillManager.StopAutoSkillCheck();

        return base.StartSkillEvent(skillData, showCutScene, showCamEffect);
    }

    public override void EndSkillEvent()
    {
        // Runs only while a skill event is active; clearing m_curSkillData at the end makes later
        // calls, such as those from SetEndState or OnDieCharacter, do nothing.
        if (m_curSkillData != null)
        {
            EndFreeze();
            CamManager.SetFollowStateForced();
            // Finishing a skill passes the skill turn to the other team.
            ChangeSkillTeam();
            UIManager.EndOutLineEffect();
            m_curSkillData = null;
        }
    }

    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        if (null != sender)
        {
            cb.Transform.LookAt(sender.Transform);
        }
        
        // A non-monster dying in a skill state ends the skill event, which also passes the skill
        // turn.
        if (!cb.IsMonster)
        {
            if(cb.State.Equals(CHAR_STATE.SKILL1) || 
                cb.State.Equals(CHAR_STATE.EXSKILL) || 
                cb.State.Equals(CHAR_STATE.SKILL2) ||
                 cb.State.Equals(CHAR_STATE.SKILL3) ||
                  cb.State.Equals(CHAR_STATE.SKILL4))
            {
                EndSkillEvent();
            }
        }

        // A successful revive cancels the death, so no round check runs.
        if (TryRevive(cb))
        {
            return;
        }

        if (cb.TeamType.Equals(TEAM_TYPE.ENEMY))
        {
            //남은 몬스터 수를 계속 체크해줌.
            int aliveEnemyCount = 0;
            CharacterBase remainChar = null;
            for (int i = 0; i < m_enemyList.Count; ++i)
            {
                if (!m_enemyList[i].IsDead())
                {
                    aliveEnemyCount++;
                    remainChar = m_enemyList[i];
                }
            }

            // The round ends only when cb is the sole member of its team not reported dead,
            // meaning this death empties the team. With none alive the count check fails first, so
            // the null remainChar is never used.
            if (aliveEnemyCount.Equals(1) && remainChar.Equals(cb))
            {
                m_winCount++;
                m_battleUI.ShowRoundEnd(true);

                SetState(DUNGEON_STATE.END);
            }
            cb.SetState(CHAR_STATE.DIE);
        }
        else
        {
            int alivePlayerCount = 0;
            CharacterBase remainChar = null;
            for (int i = 0; i < m_myCharList.Count; ++i)
            {
                if (!m_myCharList[i].IsDead())
                {
                    alivePlayerCount++;
                    remainChar = m_myCharList[i];
                }
            }

            // The same check for my team: losing the last member counts as a lost round.
            if (alivePlayerCount.Equals(1) && remainChar.Equals(cb))
            {
                m_loseCount++;
                m_battleUI.ShowRoundEnd(false);

                SetState(DUNGEON_STATE.END);
            }
        }

        cb.SetState(CHAR_STATE.DIE);

        //다른 스킬시전자들의 타겟이 자신일 경우가 존재하기 때문에 스킬 버블 업데이트
        UpdateSkillBubbleUI();
    }


    /// <summary>
    /// The timer stops while the round result is decided. Two wins or two losses end the match: the
    /// losing side's survivors are killed, play unfreezes and RESULT follows after 3 seconds.
    /// Otherwise OnNextRound starts and the timer resumes. Example: at 1-1, winning round 3 makes
    /// 2-1 and the match is won.
    /// </summary>
    protected override void SetEndState()
    {
        //타이머를 잠시 멈춘다.
        m_isTimer = false;
        EndSkillEvent();
        UIManager.HideSkillBubbleEffect();
        ReleaseSelectCharacter();

        bool isLast = true;

        if (m_winCount >= 2)
        {
            m_isWin = true;
            isLast = false;
        }
        else if (m_loseCount >= 2)
        {
            m_isWin = false;
            isLast = false;
        }
        else
        {
            StartCoroutine(OnNextRound());
        }

        // Round elapsed time for the attack buff steps restarts from here.
        m_RoundTime = m_playTime;
        if (!isLast)
        {
            if (m_isWin)
            {        
                for (int i = 0; i < m_enemyList.Count; ++i)
                {
                    if (!m_enemyList[i].IsDead(true))
                    {
                        m_enemyList[i].SetDieForced();
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_myCharList.Count; ++i)
                {
                    if (!m_myCharList[i].IsDead(true))
                    {
                        m_myCharList[i].SetDieForced();
                    }
                }
            }

            SetFreeze(false);
            StartCoroutine(SetStateWithDelay(DUNGEON_STATE.RESULT, 3f));
            return;
        }
        else
        {
            m_isTimer = true;
        }
    }

    /// <summary>
    /// Waits 4 seconds for the round end display and shows a loading screen. It then destroys every
    /// character of the finished round and frees unused assets, bundle memory and garbage before
    /// loading the next deck pair. Round 2 loads deck order 1 and round 3 loads order 2; any other
    /// round number loads no characters.
    /// </summary>
    IEnumerator OnNextRound()
    {
        yield return new WaitForSeconds(4f);

        UIManager.StartLoadingUI("", "ScreenAction_GuildBattle");

        yield return new WaitForSeconds(0.5f);

        //스테이지 이동
        m_curRound++;

        UIManager.UpdateStageLabel(GetStageMainStr(), GetStageSubStr(), GetSectorLabel());

        // Destroying through m_removeCharList covers both teams, after which all three lists are
        // emptied for the reload.
        for (int i = 0; i < m_removeCharList.Count; ++i)
        {
            DeatroyCharacterForced(m_removeCharList[i]);
        }
        m_myCharList.Clear();
        m_enemyList.Clear();
        m_removeCharList.Clear();


        UIDrawCall.ReleaseInactive();
        AsyncOperation ao = Resources.UnloadUnusedAssets();
        // Waits frame by frame until unloading completes before collecting garbage.
        while (!ao.isDone)
        {
            yield return null;
        }

        System.GC.Collect();

        ResourcesLoader.ReleaseBundleMemory(true);

        RemoveAllPassive();

        if (m_curRound.Equals(2))
        {
            LoadTeam(TEAM_TYPE.MYTEAM, 1);
            LoadTeam(TEAM_TYPE.ENEMY, 1);
        }
        else if(m_curRound.Equals(3))
        {
            LoadTeam(TEAM_TYPE.MYTEAM, 2);
            LoadTeam(TEAM_TYPE.ENEMY, 2);
        }

        UIManager.ClearSkillSlot();
        UIManager.LoadSkillUI();

        SkillManager.RemoveAllReservationSkill();
        EnemySkillManager.RemoveAllReservationSkill();
        
        // Each new character is reset to its slot position, with its targets and timed buffs
        // cleared.
        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            CharacterBase cBase = m_myCharList[i];

            Vector3 area = MapManager.GetWayPosition(0, 0);
            Vector3 dir = MapManager.GetStartDirection();
            cBase.Position = GetDeckPosition(area, dir, cBase.DeckPos);
            cBase.Transform.forward = dir;

            cBase.TargetChar = null;
            cBase.TargetPos.Clear();

            cBase.Buff.RemoveAllTimeBuff();
        }

        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            CharacterBase cBase = m_enemyList[i];
            Vector3 area = MapManager.GetEnemyWayPosition(0, 0);
            Vector3 dir = MapManager.GetEnemyStartDirection();
            cBase.Position = GetDeckPosition(area, dir, cBase.DeckPos);
            cBase.Transform.forward = dir;

            cBase.TargetChar = null;
            cBase.TargetPos.Clear();

            cBase.Buff.RemoveAllTimeBuff();
        }

        m_battleUI.SetMainGroup(TEAM_TYPE.MYTEAM, m_myCharList);
        m_battleUI.SetMainGroup(TEAM_TYPE.ENEMY, m_enemyList);
        
        m_battleUI.SetRoundGroup(m_winCount, m_loseCount, m_curRound);

        // Follows the same set-up order as round one: passives, then skill turn order, then a
        // switch scheduled 4 seconds later.
        ProcessConditionPassiveSkill();

        //새로 스킬 정렬 대기
        CalculateSkillTeamOrder();
        Invoke("ChangeSkillTeam", 4f);

        CamManager.SetTargetList(m_myCharList, m_enemyList);
        StartCoroutine(AppearEffect());
        yield break;
    }



    /// <summary>
    /// Test mode shows the result locally with zero points and finishes after 3 seconds; otherwise
    /// the tally is sent to the server. m_processedEnd marks the match as ended, so GoToMain stops
    /// forcing a loss.
    /// </summary>
    protected override void ProcessResult()
    {
        if (WorldData.isDungeonTest)
        {
            Invoke("OnFinish", 3f);
            UIManager.ShowResultFierceBattle(m_isWin, m_winCount, m_loseCount, 0, 0,0,0);
        }
        else
        {
            SendEnd();
        }
        
        m_processedEnd = true;
    }

    protected override void SendEnd()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.FEROCIOUS_BATTLEFIELD_END;
        req.ferocious_battlefield_end = new noblesse.Packet.FerociousBattlefieldEnd.Req();
        // A forced quit reports zero round wins; losses are sent as counted.
        req.ferocious_battlefield_end.round_win = (m_IsForceCancel) ? 0 : m_winCount;
        req.ferocious_battlefield_end.round_lose = m_loseCount;

        Singleton<NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);
    }

    /// <summary>
    /// Honor and blason points from the reply are added even on a forced quit. A normal end shows
    /// the result with rank and battle point. A forced quit goes straight to the reserved lobby
    /// destination through the base GoToMain, skipping this class's override, and sets the time
    /// scale rate to 0. Either way the stored battle info is cleared and the deck reset.
    /// </summary>
    protected override void OnReciveEnd(noblesse.Ack res)
    {
        base.OnReciveEnd(res);

        PlayerData pData = Singleton<WorldData>.Instance.m_playerData;
        
        pData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.Point_PVP, res.ferocious_battlefield_end.honor_point);
        pData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.PowerWarfareReward, res.ferocious_battlefield_end.blason_point);

        //강제종료가 아니면
        if (!m_IsForceCancel)
        {
            //던전 끝.
            int curHonor = res.ferocious_battlefield_end.honor_point;
            int curRank = res.ferocious_battlefield_end.cur_rank;
            int battlePoint = res.ferocious_battlefield_end.battle_point;
            int blasonPoint = res.ferocious_battlefield_end.blason_point;

            UIManager.ShowResultFierceBattle(m_isWin, m_winCount, m_loseCount,curHonor, blasonPoint, curRank, battlePoint);
        }
        else
        {
            //강제로 예약해둔 위치로 돌아가고 방치모드의 경우 모드를 끈다
            base.GoToMain(Singleton<WorldData>.Instance.m_currentUi.reservationType);
            SetTimeScaleRate(0f);
        }

        pData.m_fierceBattleData.fierceBattle_Info = null;
        pData.m_fierceBattleData.ResetDeck();
    }

    /// <summary>
    /// Leaving before the match ends stores the requested lobby destination, forces a loss and
    /// sends the end request; OnReciveEnd later travels to that destination. After the end, the
    /// base handler runs directly.
    /// </summary>
    public override void GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE type)
    {
        //아직 던전이 끝나지 않았는데 GotoMain이 들어오면
        if (!m_processedEnd)
        {
            Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
            //true로 가게되면 승리하게 된다. false로 끝내는 수밖에 없다.
            m_isWin = false;
            m_IsForceCancel = true;
            SendEnd();
        }
        else
        {
            base.GoToMain(type);
        }
    }


    protected override string GetStageMainStr()
    {
        return LanguageManager.GetText("00204");
    }
    protected override string GetStageSubStr()
    {
        return Singleton<WorldData>.Instance.m_enemyData.NickName;
    }

    /// <summary>
    /// The match number is the battle log count plus one, so four logged battles give "5", and a
    /// null or empty log gives "1". fierceBattle_Info must be non-null here, and OnReciveEnd sets
    /// it to null.
    /// </summary>
    protected override string GetSectorLabel()
    {
        List<noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog> listLog = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.battle_log;
        if (listLog == null || listLog.Count.Equals(0))
        {            
            return string.Format(LanguageManager.GetText("UiText_386"), "1");
        }
        else
        {
            return string.Format(LanguageManager.GetText("UiText_386"), (listLog.Count + 1).ToString());
        }
    }
}
