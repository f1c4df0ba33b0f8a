/*
 * Runs a PvP match in which both teams fight automatically and the player cannot cast skills by
 * hand. Only one team's DungeonSkillManager runs its auto-skill check at a time, and control
 * passes to the other team whenever a skill event ends. CalculateSkillTeamOrder chooses the
 * starting side from average attack speed. As play time passes, CheckTimeOverStep gives every
 * living fighter a rising attack buff. When the last fighter of a side dies, the match ends and
 * ProcessResult may offer to keep the win streak for rubies; SendEnd then reports the result, and
 * OnReciveEnd applies rank, score, currency and streak changes. Leaving a ranked match early sends
 * a cancel through SendCancel, which counts as a loss.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobDefine;
using noblesse;

public class DungeonManager_Pvp : DungeonManager
{
    //패배하고 승리연속 유지하기 루비수
    int m_retainWinCash = 0;
    /// <summary>
    /// Seconds after SetPlayState before the first ChangeSkillTeam call makes one team's auto-skill
    /// check active.
    /// </summary>
    readonly CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat TEAM_CHANGE_CHECK_TIME = 2.0f;

    /// <summary>
    /// Team whose skill manager was last turned on; ChangeSkillTeam flips it each time it runs.
    /// </summary>
    TEAM_TYPE m_curSkillTeamType;
    /// <summary>
    /// Number of skills each character has used, keyed by CharData.dbIndex across both teams;
    /// StartSkillEvent adds one per skill.
    /// </summary>
    Dictionary<int, int> m_skillOrderList;
    /// <summary>
    /// Last time step applied by UpdateTimeOverStep; a new buff is applied only when Util reports a
    /// different step.
    /// </summary>
    CodeStage.AntiCheat.ObscuredTypes.ObscuredInt m_timeOverStep = 0;

    public override void Init()
    {
        if (DialogueManager.isInit)
            DialogueManager.Instance.DestroyUI();

        base.Init();

        // 몬스터를 플레이어가 조작하는 경우대비
        m_enemySkillManager = gameObject.AddComponent<DungeonSkillManager>();
        // The enemy team gets its own skill manager so its auto-skill check can be started and
        // stopped apart from the player's.
        m_enemySkillManager.Init(this, TEAM_TYPE.ENEMY);

        SetAutoType(AUTO_TYPE.MOVE_SKILL);
        UIManager.SetActiveModeUI(noblesse.Define.DungeonMode.PVP_MODE, true);

        m_timeOverStep = 0;
    }
    /// <summary>
    /// Averages buffed attack speed per team, fills the skill count list with zeros and stops both
    /// managers. Example: player average 1.2 against enemy 1.0 stores MYTEAM; a tie stores ENEMY.
    /// The first ChangeSkillTeam flips whatever is stored here, so a stored MYTEAM activates the
    /// enemy first. An empty team gives 0/0, which is NaN, and the comparison then stores ENEMY. A
    /// dbIndex that appears twice across both teams makes Add throw.
    /// </summary>
    void CalculateSkillTeamOrder()
    {
        m_skillOrderList = new Dictionary<int, int>();

        // 아군 공속 합
        float myAtkSpeed = 0.0f;
        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
            myAtkSpeed += m_myCharList[i].Stat.GetBuffStatValue(CHAR_STAT_TYPE.AttackSpeed);
            m_skillOrderList.Add(m_myCharList[i].CharData.dbIndex, 0);
        }
        myAtkSpeed /= m_myCharList.Count;

        // 적 공속
        float enemyAtkSpeed = 0.0f;
        for (int i = 0; i < m_enemyList.Count; ++i)
        {
            m_enemyList[i].SetAutoType(AUTO_TYPE.MOVE_SKILL);
            enemyAtkSpeed += m_enemyList[i].Stat.GetBuffStatValue(CHAR_STAT_TYPE.AttackSpeed);
            m_skillOrderList.Add(m_enemyList[i].CharData.dbIndex, 0);
        }
        enemyAtkSpeed /= m_enemyList.Count;

        SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
        SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);
        if (enemyAtkSpeed < myAtkSpeed)
            m_curSkillTeamType = TEAM_TYPE.MYTEAM;
        else
            m_curSkillTeamType = TEAM_TYPE.ENEMY;            
    }
    /// <summary>
    /// Returns null until ShowPassiveState has run CalculateSkillTeamOrder.
    /// </summary>
    public override Dictionary<int, int> GetSkillOrderList()
    {
        return m_skillOrderList;
    }
    /// <summary>
    /// Empty override, so the base StartPlay does nothing here; the PLAY state is reached through
    /// the delayed change started in SetWaitState.
    /// </summary>
    protected override void StartPlay()
    {
    }
    protected override void LoadPlayCharacters()
    {
        base.LoadPlayCharacters();
        // Enemies are loaded after the player's team, so both lists exist before the appear state
        // runs.
        LoadEnemyCharacters();
    }
    void ChangeSkillTeam()
    {
        // Clears the pending call from SetPlayState, so a switch already made at the end of a
        // skill is not flipped again by the timer.
        CancelInvoke("ChangeSkillTeam");

        // After the game ends both managers stay as they are.
        if (IsGameEndState() == true)
            return;

        if (m_curSkillTeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            SetActiveSkillManager(TEAM_TYPE.ENEMY, true);
            SetActiveSkillManager(TEAM_TYPE.MYTEAM, false);
            m_curSkillTeamType = TEAM_TYPE.ENEMY;
        }
        else
        {
            SetActiveSkillManager(TEAM_TYPE.ENEMY, false);
            SetActiveSkillManager(TEAM_TYPE.MYTEAM, true);
            m_curSkillTeamType = TEAM_TYPE.MYTEAM;
        }
    }
    /// <summary>
    /// Starts or stops the auto-skill check of the team's manager; ENEMY uses EnemySkillManager and
    /// any other team uses SkillManager.
    /// </summary>
    void SetActiveSkillManager(TEAM_TYPE teamType, bool b)
    {
        DungeonSkillManager skillManager = teamType.Equals(TEAM_TYPE.ENEMY) ? EnemySkillManager : SkillManager;
        if (b == true)
            skillManager.StartAutoSkillCheck();
        else
            skillManager.StopAutoSkillCheck();
    }
    /// <summary>
    /// Manual skill use is refused in this mode. The toast names friend battle or PvP depending on
    /// the stage flag.
    /// </summary>
    public override void OnClickSkill(DungeonSkillData skillData)
    {
        string msg = LanguageManager.GetText("ToastMsg.0002");
        string typeStr = Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle ? "00155" : "00074";
        msg = string.Format(msg, LanguageManager.GetText(typeStr));
        CommonMsgBox.ShowToastMessage(msg);
    }
    protected override void SetAppearState()
    {
        base.SetAppearState();

        List<Vector3> positionList = new List<Vector3>();
        // The enemy's first way position is dropped, and the team walks through the rest; RemoveAt
        // throws if the sector returns no positions.
        positionList.AddRange(MapManager.GetCurSector().GetEnemyWayPositions());
        positionList.RemoveAt(0);

        MoveTeam(positionList, TEAM_TYPE.ENEMY);

        UIManager.ShowPvpStartEffect(3.5f, Mode);
    }
    /// <summary>
    /// Runs passive conditions and sets the skill order before the labels appear. The label count
    /// comes from the largest passive count on either team, but labels are shown only over the
    /// player's characters. Example: a largest count of 3 shows labels 0, 1 and 2 with 0.8 s waits
    /// between them, 1.6 s in total, and no wait after the last.
    /// </summary>
    protected override IEnumerator ShowPassiveState()
    {
        ProcessConditionPassiveSkill(null);
        CalculateSkillTeamOrder();

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].CharUI.SetActive(true);
            m_myCharList[i].Effect.SetActiveBottomEffect(true);
        }

        CamManager.UpdateFollowGap();
        CamManager.SetState(DUNGEON_CAM_STATE.READY);

        List<CharacterBase> playerList = new List<CharacterBase>();
        playerList.AddRange(m_myCharList);
        playerList.AddRange(m_enemyList);

        int maxPassiveCount = 0;
        for (int i = 0; i < playerList.Count; ++i)
        {
            int passiveCount = playerList[i].Stat.GetPassiveCount();
            if (maxPassiveCount < passiveCount)
                maxPassiveCount = passiveCount;
        }

        for (int passiveIdx = 0; passiveIdx < maxPassiveCount; ++passiveIdx)
        {
            for (int i = 0; i < m_myCharList.Count; ++i)
            {
                m_myCharList[i].ShowPassiveLabel(passiveIdx, 0.3f, 0.5f);
            }
            if (passiveIdx < maxPassiveCount - 1)
                yield return new WaitForSeconds(0.8f);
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

        // Both coroutines run at the same time; PLAY begins 4 s after this point, whether or not
        // the passive labels have finished.
        StartCoroutine(ShowPassiveState());
        StartCoroutine(SetStateWithDelay(DUNGEON_STATE.PLAY, 4.0f));

    }
    protected override void SetPlayState()
    {
        base.SetPlayState();
        // Waits before the first team switch so one team's auto skills begin to run.
        Invoke("ChangeSkillTeam", TEAM_CHANGE_CHECK_TIME);
    }
    /// <summary>
    /// A friend battle makes no server call and shows the result with zero rank points and honor. A
    /// ranked win is sent at once. A ranked loss may offer to keep the streak first.
    /// </summary>
    protected override void ProcessResult()
    {
        m_retainWinCash = 0;
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle)
        {
            m_processedEnd = true;
            UIManager.ShowResultPvp((bool)m_isWin, Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.allRank, 0, 0);
        }
        else
        {
            if (m_isWin)
            {
                SendEnd();
            }
            else
            {
                ulong curRuby = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Ruby);
                int curWinCount = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.streakWinCnt;
                // Ruby 가 부족한 경우, 또는 3승 이하인 경우
                if (curRuby < (ulong)Constant.RETAIN_COST_PVP_WIN || curWinCount <= 3)
                    OnStopWin();
                else
                {
                    // The price is 3 rubies per streak win, counting at most 40 wins. Example: 10
                    // wins cost 30 rubies, and 55 wins cost 120.
                    int divCount = Mathf.Min(curWinCount, 40);
                    m_retainWinCash = divCount * 3;
                    if (m_retainWinCash <= (int)Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Ruby))
                    {
                        string uiStr = string.Format(LanguageManager.GetText("UiText_131"), m_retainWinCash, curWinCount);
                        // The buttons call OnRetainWin or OnStopWin by name on this object through
                        // the message box.
                        CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, uiStr, 26
                        , gameObject, "OnRetainWin", gameObject, "OnStopWin");
                    }
                    else
                        OnStopWin();
                }
            }
        }

    }
    protected override void CheckInput()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Pressing Escape while the message box is open declines the retain offer and sends
            // the result.
            if (CommonMsgBox.instance.GetIsShow())
                OnStopWin();
            else
                UIManager.OnClickEscape(Mode);
        }
    }
    public override void UpdateTimer(float deltaTime)
    {
        base.UpdateTimer(deltaTime);

        CheckTimeOverStep();
    }
    /// <summary>
    /// Turns the dying character toward its killer. A player character dying during a skill ends
    /// that skill event, so control passes to the other team. A revived character leaves before any
    /// end check.
    /// </summary>
    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        if (null != sender)
            cb.Transform.LookAt(sender.Transform);

        if( cb.IsMonster == false)
        if (cb.State.Equals(CHAR_STATE.SKILL1) || cb.State.Equals(CHAR_STATE.EXSKILL) ||
            cb.State.Equals(CHAR_STATE.SKILL2) || cb.State.Equals(CHAR_STATE.SKILL3) || cb.State.Equals(CHAR_STATE.SKILL4))
        {
            EndSkillEvent();
        }

        if (TryRevive(cb) == true)
            return;

        if (cb.TeamType.Equals(TEAM_TYPE.ENEMY))
        {
            // An enemy death can end the match only on the last sector and wave.
            if (MapManager.IsLastSector() && MapManager.IsLastWave())
            {
                int cnt = 0;
                CharacterBase lastTarget = null;
                for (int i = 0; i < m_enemyList.Count; ++i)
                {
                    if (m_enemyList[i].IsDead() == false)
                    {
                        cnt++;
                        lastTarget = m_enemyList[i];
                    }
                }
                // The match is won only when exactly one enemy still reports not dead and that
                // enemy is cb. When the count is 0, Equals(1) is false, so the null lastTarget is
                // never used.
                if (cnt.Equals(1) && lastTarget.Equals(cb))
                {
                    m_isWin = true;
                    StartCoroutine(CamManager.SetLastAttack(0.6f, 0.6f, cb));
                    SetState(DUNGEON_STATE.END);
                }
            }
        }
        else
        {
            int cnt = 0;
            CharacterBase lastTarget = null;
            for (int i = 0; i < m_myCharList.Count; ++i)
            {
                if (m_myCharList[i].IsDead() == false)
                {
                    cnt++;
                    lastTarget = m_myCharList[i];
                }
            }
            // The same check on the player's side ends the match as a loss.
            if (cnt.Equals(1) && lastTarget.Equals(cb))
            {
                m_isWin = false;
                StartCoroutine(CamManager.SetLastAttack(0.6f, 0.6f, cb));
                SetState(DUNGEON_STATE.END);
            }
        }

        // DIE is set only after the end checks, and also after an end has been triggered.
        cb.SetState(CHAR_STATE.DIE, true);
        UpdateSkillBubbleUI();
    }
    /// <summary>
    /// Stops the enemy's auto check for the length of the event. The owner's dbIndex must already
    /// be in the skill order list, or the indexer throws.
    /// </summary>
    public override IEnumerator StartSkillEvent(DungeonSkillData skillData, bool showCutScene = true, bool showCamEffect = true)
    {
        EnemySkillManager.StopAutoSkillCheck();
        m_skillOrderList[skillData.owner.CharData.dbIndex]++;
        return base.StartSkillEvent(skillData, showCutScene, showCamEffect);
    }
    public override void EndSkillEvent()
    {
        // The guard makes a second call do nothing until a new skill event sets m_curSkillData, so
        // the team is not switched twice.
        if (m_curSkillData != null)
        {
            EndFreeze();
            CamManager.SetFollowStateForced();

            ChangeSkillTeam();
            UIManager.EndOutLineEffect();
            m_curSkillData = null;
        }
    }

    public override void GoToMain( LOBBY_RESERVATION_UI_TYPE type)
    {
        // Pvp 에서 끝나지 않은 상황에서 뒤로가기 했을 때
        if (m_processedEnd == false && Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle == false)
        {
            Singleton<WorldData>.Instance.m_currentUi.reservationType = type;
            // Pvp 의 종료 로직 처리
            m_isWin = false;
            m_retainWinCash = 0;
            SendCancel();
        }
        else
            base.GoToMain(type);
    }
    //돈 내고 승리 연장하기
    void OnRetainWin()
    {
        // m_retainWinCash keeps its price, so SendEnd sends keep_win true and OnReciveEnd later
        // takes the rubies.
        CommonMsgBox.close();
            SendEnd();
    }
    //숭리 연장 끄고 다시 패킷보내기
    void OnStopWin()
    {
        // A zero price sends keep_win false, and a loss then resets the streak in OnReciveEnd.
        CommonMsgBox.close();
        m_retainWinCash = 0;
        SendEnd();
    }
    public int GetRetainWinCash()
    {
        return m_retainWinCash;
    }
    /// <summary>
    /// Called on every timer update; work is done only when the step changes.
    /// </summary>
    void CheckTimeOverStep()
    {
        int overStep = 0;
        float pvpTimeAttackRate = 0f;
        Util.GetPvpAttackRateByTime(m_playTime, ref overStep, ref pvpTimeAttackRate);

        if (overStep != m_timeOverStep)
        {
            UpdateTimeOverStep(overStep, pvpTimeAttackRate);
        }
    }
    void UpdateTimeOverStep( int curStep, float buffRate)
    {
        m_timeOverStep = curStep;

        // Step 6 gives a buff lasting 9999 s, and each other step lasts 15 s.
        float time = curStep == 6 ? 9999.0f : 15.0f;

        DamageInfo noneDamageInfo;
        noneDamageInfo = new DamageInfo();

        // Only fighters still alive at the step change receive the buff, on both teams.
        for (int i = 0; i < m_myCharList.Count; ++i)
            if (m_myCharList[i].IsDead() == false)
                m_myCharList[i].Buff.AddBuff(m_myCharList[i].Position, CHAR_CONDITION_TYPE.IncreaseAtk, SKILL_DURATION_TYPE.BUFF_TIME
                    , time, m_myCharList[i].gameObject, buffRate, noneDamageInfo, 1.0f, false, true);

        for (int i = 0; i < m_enemyList.Count; ++i)
            if (m_enemyList[i].IsDead() == false)
                m_enemyList[i].Buff.AddBuff(m_enemyList[i].Position, CHAR_CONDITION_TYPE.IncreaseAtk, SKILL_DURATION_TYPE.BUFF_TIME
                    , time, m_enemyList[i].gameObject, buffRate, noneDamageInfo, 1.0f, false, true);

        // The rate is shown as a whole percent; for example, 0.25 shows as 25.
        string uiStr = string.Format(LanguageManager.GetText("ToastMsg.0101"), (buffRate*100.0f).ToString( "N0"));
        CommonMsgBox.ShowToastMessage(uiStr);
    }
    #region NetWork
    /// <summary>
    /// Sends the event quests cleared by a PvP win, the result flag, and whether the streak is
    /// kept.
    /// </summary>
    protected override void SendEnd()
    {
        Req msgBody = new Req();
        msgBody.protocol = Protocol.name.END_PVP;
        msgBody.end_pvp = new noblesse.Packet.EndPVP.Req();
        msgBody.end_pvp.event_info = new Common.EventQuestAction();

        List<Common.EventQuestAction.UpdateAction> eventList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_PVP_WIN);
        if (eventList.Count == 0)
            msgBody.end_pvp.event_info.event_update = false;
        else
        {
            msgBody.end_pvp.event_info.event_update = true;
            msgBody.end_pvp.event_info.update_list.AddRange(eventList);
        }


        msgBody.end_pvp.win_flag = m_isWin;
        msgBody.end_pvp.keep_win = m_retainWinCash > 0;

        Singleton<NetWork.NetworkManager>.Instance.Send(msgBody, OnReciveEnd, OnFailedEnd, true);
    }
    /// <summary>
    /// A cancel is sent as a loss with no streak kept and without event quest data.
    /// </summary>
    void SendCancel()
    {
        Req msgBody = new Req();
        msgBody.protocol = Protocol.name.END_PVP;
        msgBody.end_pvp = new noblesse.Packet.EndPVP.Req();
        msgBody.end_pvp.win_flag = false;
        msgBody.end_pvp.keep_win = false;

        Singleton<NetWork.NetworkManager>.Instance.Send(msgBody, OnReceiveCancel, OnFailedEnd, true);
    }
    /// <summary>
    /// The local rank, score and honor points are updated from the server reply.
    /// </summary>
    protected override void OnReciveEnd(noblesse.Ack res)
    {
        base.OnReciveEnd(res);
        PlayerData pd = Singleton<WorldData>.Instance.m_playerData;

        // 랭킹 정보 갱신
        pd.m_pvpInfo.allRank = res.end_pvp.total_rank;
        pd.m_pvpInfo.score += (uint)res.end_pvp.result_rp;

        // 재화 갱신
        Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(ITEM_TYPE.Point_PVP, res.end_pvp.honor_point);

        // 이곳으로 온 경우는 자신의 Pvp가 끝난 상황
        if (m_isWin)
        {
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_PVP_WIN);
            pd.m_pvpInfo.streakWinCnt++;
            pd.m_pvpInfo.winCnt++;
        }
        else
        {
            Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_PVP_LOSE);
            // 연승 유지하기가 실패로 처리된건 아니고, 이기고 유지했을 경우 
            if (m_retainWinCash > 0)
            {
                Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(ITEM_TYPE.Ruby, m_retainWinCash);
            }
            else
            {
                pd.m_pvpInfo.streakWinCnt = 0;
            }
            pd.m_pvpInfo.loseCnt++;
        }

        UIManager.ShowResultPvp((bool)m_isWin, res.end_pvp.total_rank, res.end_pvp.result_rp, res.end_pvp.honor_point);

        // 탐색 인덱스 변경 정보가 있는 경우 갱신
        if (res.end_pvp.adventure_index != 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5729"); // 탐색 첫 구간으로 돌아갑니다.
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_pvp.adventure_index;
        }

        // OnFinish runs 3 s after the result screen is shown.
        Invoke("OnFinish", 3f);
    }
    /// <summary>
    /// Applies the same rank, score and honor updates as OnReciveEnd and always counts a loss, but
    /// shows no result screen. It resets the time scale and loads the lobby once, with
    /// m_loadingLobby guarding against a second load.
    /// </summary>
    void OnReceiveCancel(noblesse.Ack res)
    {
        base.OnReciveEnd(res);
        PlayerData pd = Singleton<WorldData>.Instance.m_playerData;

        // 랭킹 정보 갱신
        pd.m_pvpInfo.allRank = res.end_pvp.total_rank;
        pd.m_pvpInfo.score += (uint)res.end_pvp.result_rp;

        // 재화 갱신
        Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(ITEM_TYPE.Point_PVP, res.end_pvp.honor_point);

        // Cancel 이므로 패배 처리
        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_PVP_LOSE);
        pd.m_pvpInfo.streakWinCnt = 0;
        pd.m_pvpInfo.loseCnt++;

        // 탐색 인덱스 변경 정보가 있는 경우 갱신
        if (res.end_pvp.adventure_index != 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5729"); // 탐색 첫 구간으로 돌아갑니다.
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_pvp.adventure_index;
        }

        // 패배로 처리
        Time.timeScale = 1.0f;
        if (m_loadingLobby == false)
        {
            m_loadingLobby = true;
            StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby"));
        }
    }
    #endregion

    /// <summary>
    /// The main title names a friend battle or PvP.
    /// </summary>
    protected override string GetStageMainStr()
    {
        // 여기는 친구 어택으로 들어가는 경우에는 친구어택 명을, 그렇지 않은경우 데일리 던전명으로 설정
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsFriendBattle == true )
            return LanguageManager.GetText("00155");

        return LanguageManager.GetText("UiText_132");
    }
    protected override string GetStageSubStr()
    {
        // The subtitle is the opponent's nickname.
        return Singleton<WorldData>.Instance.m_enemyData.NickName;
    }
}
