/*
 * Runs a wave-defense dungeon in which the player protects a stone while monster waves are spawned
 * through the current map sector, up to a fixed maximum. UpdateTimer recomputes the remaining wave
 * time each tick and drains the fever gauge. SetNextWave advances the wave, adds a time bonus, and
 * when a phase ends runs a coroutine that saves the score, frees memory and loads the next phase's
 * monsters. Damage dealt to monsters raises the score and, outside fever, fills the fever gauge.
 * OnDieCharacter decides win or loss. The result goes to the server through SendEnd on a normal
 * finish or through SendForcedEnd when the player leaves via GoToMain, and both replies update the
 * stored wave dungeon data.
 */
using noblesse;
using static noblesse.Common;
using static noblesse.Define;
using NobDefine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class DungeonManager_Wave : DungeonManager
{
    /// <summary>
    /// Waves per phase. SetNextWave reloads the sector's monsters when m_currentWave % 3 == 2,
    /// which is after wave indices 2, 5, 8 and so on.
    /// </summary>
    private const int WAVE_COUNT_IN_PHASE = 3;

    /// <summary>
    /// m_currentWave is zero-based, so with 30 the last wave is index 29.
    /// </summary>
    readonly ObscuredInt MAX_WAVE_COUNT = 30;                   //최대 웨이브 수
    readonly ObscuredFloat TIME_RATE = 10f;                     //웨이브 시간 비율
    readonly ObscuredFloat BONUS_SCORE_RATE = 1.5f;             //보너스 점수 비율
    /// <summary>
    /// Gauge units drained per second while fever is active, so a full gauge of 500 empties in
    /// about 16.7 seconds.
    /// </summary>
    readonly ObscuredFloat FEVER_DECREASE_SPEED = 30f;          //피버 모드 HP감소 속도
    /// <summary>
    /// AddFeverValue clamps the gauge to this value, StartFever requires it, and UpdateTimer
    /// divides by it to send the UI a 0..1 rate.
    /// </summary>
    readonly ObscuredFloat MAX_FEVER_VALUE = 500f;          //피버 모드 게이지 MAX 수치

    /// <summary>
    /// Created lazily by AddRegenPos and stays null until its first call.
    /// </summary>
    List<Vector3> m_regenPosList;

    /// <summary>
    /// Found by scene path in Init; OpenCastleDoor plays it during the boss appearance.
    /// </summary>
    Animation m_bossAppearAni;

    /// <summary>
    /// Set only by SendEnd. GoToMain reads it to choose between loading the lobby directly and
    /// sending a forced end first.
    /// </summary>
    bool m_isValidEnd;

    /// <summary>
    /// Kept as a double while damage accumulates and truncated to int whenever it is sent or shown.
    /// </summary>
    ObscuredDouble m_score;                                     //획득 점수
    ObscuredFloat m_leftWaveTime;                               //남아있는 웨이브 시간
    /// <summary>
    /// -1 before the first wave; after each successful regen it copies the sector's NowPhase.
    /// </summary>
    ObscuredInt m_currentWave;                                  //현재 웨이브
    ObscuredFloat m_feverValue;                                 
    ObscuredBool m_isFever;

    /// <summary>
    /// Set while the end request is built and read in the reply handlers to decide whether event
    /// quest clears are recorded.
    /// </summary>
    bool isUpdateEventQuestUI;


    public override void Init()
    {
        if (Singleton<DialogueManager>.isInit)
        { Singleton<DialogueManager>.Instance.DestroyUI(); }

        base.Init();
        UIManager.SetActiveModeUI(DungeonMode.WAVE_MODE, true);
        UIManager.LoadWaveLoadingUI();

        m_score = 0;
        m_isFever = false;
        // -1 makes the first SetNextWave take the first-wave branch, which gives no time bonus.
        m_leftWaveTime = TIME_RATE;
        m_currentWave = -1;
        m_feverValue = 0;

        // If no object exists at this scene path, Find returns null and this line throws.
        m_bossAppearAni = GameObject.Find("Map_5001_0/defence01/bg_defence01_door01").GetComponent<Animation>();

        GameObject effect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Protal");
        effect.transform.rotation = Quaternion.Euler(Vector3.zero);
        effect.transform.position = new Vector3(48.68f, 3.98f, 0f);

        Stone.SetRandomStoneType();

        UpdateAccountBuffList();
    }

    /// <summary>
    /// 계정버프 목록 갱신 
    /// </summary>
    public void UpdateAccountBuffList()
    {
        // A null list returns before the grid is moved or any button is created.
        Dictionary<int, AccountBuffData> accountBuffList = Singleton<WorldData>.Instance.m_playerData.UpdateAccountBuffList();
        if(null == accountBuffList)
        { return; }

        Transform grid = UIManager.GetAccountBuffGrid();

        // The grid sits at y 210 when the buff flag is None and at y 156 otherwise.
        if (Singleton<WorldData>.Instance.m_playerData.BuffFlag.Equals(Buff_Flag.None))
        {
            grid.localPosition = new Vector3(-610f, 210f, 0f);
        }
        else
        {
            grid.localPosition = new Vector3(-610f, 156f, 0f);
        }

        int index = 0;
        // Only buffs that have table data and whose type is not Guild, PlayerSkill or Package get
        // a button. index counts shown buttons only, so their slots stay contiguous.
        foreach (KeyValuePair<int, AccountBuffData> buff in accountBuffList)
        {
            //문양 버프는 표시 하지 않는다
            if (!(null == buff.Value.tableData || buff.Value.tableData.buffType.Equals(AccountBuffType.Guild)
                || buff.Value.tableData.buffType.Equals(AccountBuffType.PlayerSkill)
                || buff.Value.tableData.buffType.Equals(AccountBuffType.Package)))
            {
                UnityEngine.Object resource = ResourcesLoader.Load("UI/Lobby/AccountBuffBtn");

                GameObject go = GameObject.Instantiate(resource) as GameObject;

                AccountBuffBtn buffObj = go.GetComponent<AccountBuffBtn>();
                buffObj.Init();
                buffObj.Show(buff.Value, grid, index);

                ++index;
            }
        }
    }

    public void AddRegenPos(Vector3 pos)
    {
        if (null == m_regenPosList)
        { m_regenPosList = new List<Vector3>(); }

        m_regenPosList.Add(pos);
    }

    protected override string GetStageMainStr()
    {
        return LanguageManager.GetText("UiText_746");
    }
    /// <summary>
    /// 서브 스테이지 문자열을 리턴.
    /// </summary>
    protected override string GetStageSubStr()
    {
        // The wave is shown one-based, so m_currentWave 0 shows as "1" followed by the localized
        // suffix.
        return Util.CombineString((m_currentWave + 1).ToString(), LanguageManager.GetText("UiText_5773"));
    }

    /// <summary>
    /// 캐릭터 로드
    /// </summary>
    protected override void LoadPlayCharacters()
    {
        base.LoadPlayCharacters();        

        // The stone is loaded after the base characters so its appear effect can be removed
        // together with theirs.
        LoadWaveStone();

        m_stone.Effect.DestroyAppearEffect();

        for (int i = 0; i < m_myCharList.Count; ++i)
        {
            m_myCharList[i].Effect.DestroyAppearEffect();
        }
    }

    private void LoadWaveStone()
    {
        CharData charData = new CharData(50000);
        GameObject go = LoadChar(charData) as GameObject;
        m_stone = go.gameObject.AddComponent<WaveStoneBase>();
        m_stone.Init(charData, TEAM_TYPE.MYTEAM, this);
        m_stone.Position = Vector3.zero;
        // Zero search and attack ranges leave the stone at the origin with no reach.
        m_stone.Stat.SearchRange = 0f;
        m_stone.Stat.AttackRange = 0f;
    }

    public override void UpdateTimer(float deltaTime)
    {
        base.UpdateTimer(deltaTime);

        DungeonSector curSector = MapManager.GetCurSector();

        //스킬 이벤트 종료 되었고, 던전 타이머가 돌아갈 때만 실시
        if(!IsSkillEvent() && m_isTimer)
        {
            if (State.Equals(DUNGEON_STATE.PLAY))
            {
                //피버 상태라면
                if(m_isFever)
                {
                    //게이지 감소
                    m_feverValue -= Time.deltaTime * FEVER_DECREASE_SPEED;

                    if(m_feverValue <= 0)
                    { EndFever(); }
                }

                //남은 웨이브 시간
                m_leftWaveTime = (int)(m_currentWave / 2) + TIME_RATE - (GetPlayTime() - curSector.PhaseStartTime);
                m_leftWaveTime = Mathf.Max(0f, m_leftWaveTime);
            }
        }

        // A missing or dead stone sends an HP rate of 0 to the UI.
        float stoneHP = 0f;
        if(null != Stone && !Stone.IsDead())
        { stoneHP = Stone.GetRate(); }
        
        UIManager.UpdateWaveUI(m_currentWave, m_leftWaveTime, (int)m_score, m_feverValue / MAX_FEVER_VALUE, m_isFever, stoneHP);
    }

    /// <summary>
    /// Returns false and changes nothing on the last wave. Otherwise it shows the danger effect for
    /// the next wave index before spawning.
    /// </summary>
    public override bool SetNextWave()
    {
        //마지막 웨이브 체크
        if (IsLastWave())
        { return false; }

        DungeonSector curSector = MapManager.GetCurSector();
        curSector.ShowWaveDangerEffect(m_currentWave + 1);

        if(m_currentWave < 0)
        {
            //first
            RegenMonster(true);
        }
        else if(m_currentWave % WAVE_COUNT_IN_PHASE == 2)
        {
            //페이즈 로드
            AddTimeBonus();

            // Phase change is asynchronous, and m_currentWave only moves when RegenMonster
            // succeeds at the end of the coroutine.
            StartCoroutine(StartLoadAndRegen());
        }
        else
        {
            AddTimeBonus();
            RegenMonster(true);
        }
        return true;
    }

    private void AddTimeBonus()
    {
        // The bonus grows with wave and leftover time. At wave index 4 with 6.5 seconds left it is
        // 5 × 6.5 × 4000 = 130000.
        float score = (m_currentWave + 1) * m_leftWaveTime * 4000;

        UIManager.ShowTimeBonusLabel((int)score);

        m_score += score;
    }

    IEnumerator StartLoadAndRegen()
    {
        // The score is saved before the phase is torn down, with wave_stage sent one-based.
        SaveScore();

        UIManager.StartLoadingUI(string.Empty, "ScreenAction_Wave");

        yield return new WaitForSeconds(0.5f);

        // Monsters of the finished wave are cleared first. Inactive draw calls, unused assets and
        // bundle memory are then released, and unloading completes before the next phase's
        // monsters are loaded.
        MapManager.GetCurSector().ClearMonster(m_currentWave);

        yield return new WaitForEndOfFrame();
        UIDrawCall.ReleaseInactive();

        AsyncOperation ao = Resources.UnloadUnusedAssets();

        while ( !ao.isDone )
        { yield return null; }

        System.GC.Collect();
        ResourcesLoader.ReleaseBundleMemory(true);
        yield return new WaitForEndOfFrame();

        // Passives are removed before loading and reapplied to the player's characters after the
        // new regen.
        RemoveAllPassive();

        MapManager.GetCurSector().LoadMonster(m_currentWave + 1);
        yield return new WaitForSeconds(0.5f);
        RegenMonster(true);
        ProcessConditionPassiveSkill(m_myCharList);

        // Restores the follow camera after the loading sequence.
        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);
    }

    public void ShowStoneHPWarning(int rate)
    {
        StringBuilder sb = new StringBuilder();
        // The localized format receives the HP rate as its argument.
        sb.AppendFormat(LanguageManager.GetText("sys.def.01"), rate.ToString());

        UIManager.ShowCenterLabelEffect(sb.ToString(),
            Color.white, UICenterLabelEffect.EFFECT_TYPE.NONE, 36, 3f);
    }

    public override void OnDieCharacter(CharacterBase cb, CharacterBase sender)
    {
        if (null != sender)
        {
            // A character with a known killer turns to face it.
            cb.Transform.LookAt(sender.Transform);
        }

        //스톤이 죽은 경우
        if (cb.Equals(m_stone))
        {
            m_isWin = false;

            SetState(DUNGEON_STATE.END);
            cb.SetState(CHAR_STATE.DIE);
            return;
        }else if (TryRevive(cb))
        {
            return;
        }
        else
        {
            if (cb.TeamType.Equals(TEAM_TYPE.ENEMY))
            {
                //마지막 웨이브인지 체크하고, 마지막이면 드롭 멈춘다.
                if (IsLastWave())
                {
                    int aliveCnt = 0;
                    CharacterBase survivor = null;

                    for (int i = 0; i < m_enemyList.Count; ++i)
                    {
                        if (!m_enemyList[i].IsDead())
                        {
                            ++aliveCnt;
                            survivor = m_enemyList[i];
                        }
                    }

                    //마지막 남은 몬스터 전멸
                    if (1 == aliveCnt && survivor.Equals(cb))
                    {
                        AddTimeBonus();

                        m_isWin = true;
                        SetState(DUNGEON_STATE.END);
                    }
                }
            }
            else
            {
                // The same count over the player's characters; losing the last one ends the
                // dungeon as a loss.
                int aliveCnt = 0;
                CharacterBase survivor = null;

                for (int i = 0; i < m_myCharList.Count; ++i)
                {
                    if (!m_myCharList[i].IsDead())
                    {
                        ++aliveCnt;
                        survivor = m_myCharList[i];
                    }
                }

                //마지막 남은 아군 전멸
                if (1 == aliveCnt && survivor.Equals(cb))
                {
                    m_isWin = false;
                    SetState(DUNGEON_STATE.END);
                }
            }

            // The DIE state is set after the counts above, and the skill bubbles are refreshed
            // because a character is gone.
            cb.SetState(CHAR_STATE.DIE);

            //캐릭터 사망으로인한 대군주 스킬버튼 갱신
            UpdateSkillBubbleUI();
        }
    }

    bool IsLastWave()
    {
        // True only at wave index MAX_WAVE_COUNT - 1, which is 29.
        return m_currentWave.Equals(MAX_WAVE_COUNT - 1);
    }

    private void RegenMonster(bool resetTimer)
    {
        // If the sector refuses the next phase, the wave index and stage label stay unchanged.
        bool bResult = MapManager.GetCurSector().SetNextPhase(resetTimer);

        if (bResult)
        {
            m_currentWave = MapManager.GetCurSector().NowPhase;
            UpdateStageLabel();
        }
    }

    /// <summary>
    /// 몬스터가 피해받는 경우 피해대미지에 따라 점수 추가됨.
    /// </summary>
    public override void AddHpDamage(CharacterBase sendChar, CharacterBase hittedChar, double leftHP, double resultDamage)
    {
        //적 팀 캐릭터 일 경우
        if (sendChar.TeamType.Equals(TEAM_TYPE.ENEMY))
        { return; }
        //몬스터 가 아닐 때
        if(!hittedChar.IsMonster)
        { return; }
        
        // Negative damage means HP loss, and overkill is cut to the HP left. With leftHP 300 and
        // resultDamage -500, damage becomes -300.
        double damage = resultDamage;
        //HP 감소하면서 0 이하가되면
        if(damage < 0 && leftHP + damage < 0)
        { damage = -leftHP; }
        
        //몬스터에게 대미지를 가해 스코어 등록
        if (sendChar.TeamType.Equals(TEAM_TYPE.MYTEAM) && (damage < 0))
        {
            // In that example the score gains 300, or 450 during fever (× 1.5).
            m_score += m_isFever ? (-damage) * BONUS_SCORE_RATE : -damage;
        }

        //피버 모드가 아닐 때만 추가
        if (!m_isFever)
        { 
            // Outside fever each damaging hit adds 5 to the gauge, plus 5, 10 or 20 when the
            // target is dead, depending on its type. A killing hit on a boss therefore adds 25.
            float addScore = 0f;

            //몬스터가 죽음
            if(hittedChar.IsDead())
            {
                MONSTER_TYPE monType = (hittedChar as MonsterBase).MonsterData.type;

                if (monType.Equals(MONSTER_TYPE.NORMAL))
                {
                    addScore += 5f;
                }
                else if (monType.Equals(MONSTER_TYPE.CRACK))
                {
                    addScore += 10f;
                }
                else if (monType.Equals(MONSTER_TYPE.BOSS))
                {
                    addScore += 20f;
                }
            }

            //음수 인 경우는 스코어 추가
            if (damage < 0)
            { addScore += 5f; }

            AddFeverValue(addScore);
        }
    }

    private void AddFeverValue(float val)
    {
        // The gauge is clamped at MAX_FEVER_VALUE and does not grow during fever.
        if(!m_isFever)
        { m_feverValue = Mathf.Min(MAX_FEVER_VALUE, m_feverValue + val); }
    }

    public override void OnEndSkill(DungeonSkillData skillData)
    {
        base.OnEndSkill(skillData);
        
        // Each finished skill adds 20 to the gauge, through the same clamp.
        AddFeverValue(20);
    }

    public void StartFever()
    {
        // Does nothing unless the gauge is full. Once fever starts, UpdateTimer drains it and
        // EndFever ends it at 0.
        if(m_feverValue >= MAX_FEVER_VALUE)
        {
            m_feverValue = MAX_FEVER_VALUE;
            m_isFever = true;
        }
    }

    private void EndFever()
    {
        m_feverValue = 0;
        m_isFever = false;
    }

    /// <summary>
    /// Boss 등장 이펙트 연출
    /// </summary>
    protected override void ShowBossAppearEffect()
    {
        //캐릭터 이동정지
        SetFreeze(true, Boss);

        // The near-zero search range holds the boss on its run toward x 35; WarpBoss restores the
        // table value.
        Boss.Stat.SearchRange = 0.0001f;
        Boss.TargetPos.Enqueue(new Vector3(35f, 0f, 0f));
        Boss.CharUI.SetActive(false);
        Boss.SetState(CHAR_STATE.RUN);

        //시간 속도 Percent 비율로 멈추기
        SetTimeScaleRate(1f);

        CamManager.SetState(DUNGEON_CAM_STATE.WAVEBOSSEFFECT);

        // Invoke calls the method by name, so renaming OpenCastleDoor breaks the door opening
        // without a compile error. The BOSSAPPEAR state follows 3 seconds after this call.
        base.Invoke("OpenCastleDoor", 1f);
        StartCoroutine( Boss.SetStateWithDelay(CHAR_STATE.BOSSAPPEAR, 3f));
    }

    private void OpenCastleDoor()
    {
        m_bossAppearAni.Play();
    }

    /// <summary>
    /// 몹 등단 이펙트가 끝난 후 호출 
    /// </summary>
    public override void EndBossAppearEffect()
    {
        SetSkillEventDark(false, null, null);

        CamManager.SetState(DUNGEON_CAM_STATE.FOLLOW);

        //시전자가 사라졌다가 나타나게.
        StartCoroutine(WarpBoss());
    }

    /// <summary>
    /// Timeline: the disappear effect plays, the boss is hidden at 0.1 s, moved at 0.5 s and shown
    /// again at 1.0 s. Its search range and the PLAY state return at 1.3 s.
    /// </summary>
    IEnumerator WarpBoss()
    {
        Boss.Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.DISAPPEAR, "Effect");

        yield return new WaitForSeconds(0.1f);

        Boss.SetActive(false, false);
        //대군주의 분노 연출 끝나는 시간
        yield return new WaitForSeconds(0.4f);

        Boss.Position = new Vector3(10.7f, 0, 0);

        yield return new WaitForSeconds(0.5f);

        Boss.Effect.PlayAppearEffect( APPEAR_EFFECT_TYPE.APPEAR, "Effect");
        Boss.CharUI.SetActive(true);
        Boss.SetActive(true, false);

        yield return new WaitForSeconds(0.3f);

        Boss.Stat.SearchRange = Boss.CharData.tableData.searchRange;
        //대군주 스킬 예전처럼 갱신.
        UpdateSkillBubbleUI();
        SetState(DUNGEON_STATE.PLAY);
    }

    protected override void ProcessResult()
    {
        SendEnd();
    }

    public override void GoToMain(LOBBY_RESERVATION_UI_TYPE type)
    {
        // Ignored while the lobby is already loading.
        if(m_loadingLobby)
        { return; }

        Time.timeScale = 1.0f;

        Singleton<WorldData>.Instance.m_currentUi.reservationType = type;

        // After a normal end the result was already sent, so the lobby loads directly. Otherwise a
        // forced end is reported first, and its reply loads the lobby.
        if (m_isValidEnd)
        {
            StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby", true));
        }
        else
        {
            SendForcedEnd();
        }
    }

    /// <summary>
    /// Builds the same request as SendEnd, but leaves m_isValidEnd unset and replies to
    /// OnReciveForcedEnd, which skips the result screen.
    /// </summary>
    void SendForcedEnd()
    {
        Req req = new Req();
        req.protocol = Protocol.name.END_WAVE_DUNGEON;
        req.end_wave_dungeon = new noblesse.Packet.EndWaveDungeon.Req();

        req.end_wave_dungeon.wave_info = new WaveInfo();
        req.end_wave_dungeon.wave_info.wave_score = (int)m_score;
        req.end_wave_dungeon.wave_info.wave_stage = m_currentWave + 1;
        req.end_wave_dungeon.event_info = new EventQuestAction();

        #region 이벤트행사
        List<EventQuestAction.UpdateAction> updateList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE);
        if (updateList.Count == 0)
        {
            req.end_wave_dungeon.event_info.event_update = false;
            isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
        }
        else
        {
            // 24웨이브 이상 클리어시에만 쌓고 전송
            if (m_currentWave + 1 >= 24)
            {
                req.end_wave_dungeon.event_info.event_update = true;
                isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
                req.end_wave_dungeon.event_info.update_list.AddRange(updateList);
            }
            else
            {
                req.end_wave_dungeon.event_info.event_update = false;
                isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
            }
        }
        #endregion

        Singleton<NetWork.NetworkManager>
            .Instance.Send(req, OnReciveForcedEnd, OnFailedEnd);
    }

    void OnReciveForcedEnd(Ack res)
    {
        if (isUpdateEventQuestUI)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(m_currentWave + 1);
        }

        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE, m_currentWave + 1, false);

        MyWaveDungeonInfo info = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;

        // The stored best score is replaced only by a higher score, and its stage is stored as
        // m_currentWave.
        if(m_score > info.cur_info.wave_score)
        {
            info.cur_info.wave_score = (int)m_score;
            info.cur_info.wave_stage = (int)m_currentWave;
        }

        info.cur_ranking = res.end_wave_dungeon.ranking;
        info.total_cnt = res.end_wave_dungeon.total_cnt;
        // Incremented once for every end reply received.
        info.guage_score ++;

        Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData = info;

        // A nonzero adventure index shows a toast and stores the new map id.
        if (0 != res.end_wave_dungeon.adventure_index)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5729");
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_wave_dungeon.adventure_index;
        }

        StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby", true));
    }

    protected override void SendEnd()
    {
        Req req = new Req();
        req.protocol = Protocol.name.END_WAVE_DUNGEON;
        req.end_wave_dungeon = new noblesse.Packet.EndWaveDungeon.Req();

        req.end_wave_dungeon.wave_info = new WaveInfo();
        req.end_wave_dungeon.wave_info.wave_score = (int)m_score;
        req.end_wave_dungeon.wave_info.wave_stage = m_currentWave + 1;
        req.end_wave_dungeon.event_info = new EventQuestAction();

        #region 이벤트행사
        List<EventQuestAction.UpdateAction> updateList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE);
        if (updateList.Count == 0)
        {
            req.end_wave_dungeon.event_info.event_update = false;
            isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
        }
        else
        {
            // 24웨이브 이상 클리어시에만 쌓고 전송
            if (m_currentWave + 1 >= 24)
            {
                req.end_wave_dungeon.event_info.event_update = true;
                isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
                req.end_wave_dungeon.event_info.update_list.AddRange(updateList);
            }
            else
            {
                req.end_wave_dungeon.event_info.event_update = false;
                isUpdateEventQuestUI = req.end_wave_dungeon.event_info.event_update;
            }
        }
        #endregion

        // Marked before sending, so a later GoToMain does not send a forced end.
        m_isValidEnd = true;
        Singleton<NetWork.NetworkManager>
            .Instance.Send(req, OnReciveEnd, OnFailedEnd);
    }

    protected override void OnReciveEnd(Ack res)
    {
        base.OnReciveEnd(res);

        if (isUpdateEventQuestUI)
        {
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(m_currentWave + 1);
        }

        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE, m_currentWave + 1, false);

        MyWaveDungeonInfo info = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;

        if (m_score > info.cur_info.wave_score)
        {
            info.cur_info.wave_score = (int)m_score;
            info.cur_info.wave_stage = (int)m_currentWave;
        }

        info.cur_ranking = res.end_wave_dungeon.ranking;
        info.total_cnt = res.end_wave_dungeon.total_cnt;
        info.guage_score++;

        Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData = info;

        if (0 != res.end_wave_dungeon.adventure_index)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5729");
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_wave_dungeon.adventure_index;
        }

        // Unlike the forced end, this also credits honor points and shows the result screen before
        // OnFinish runs 3 seconds later through Invoke.
        Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(ITEM_TYPE.Point_PVP, res.end_wave_dungeon.honor_point);

        UIManager.ShowResultWave(m_isWin, res.end_wave_dungeon, (int)m_score, GetPlayTime(), m_currentWave + 1);

        Invoke("OnFinish", 3f);
    }

    /// <summary>
    /// Sends the current score and one-based wave, and OnReceiveSave does nothing with the reply.
    /// </summary>
    void SaveScore()
    {
        Req req = new Req();
        req.protocol = Protocol.name.WAVE_DUNGEON_SAVE;
        req.wave_dungeon_save = new noblesse.Packet.WaveDungeonSave.Req();

        req.wave_dungeon_save.wave_info = new noblesse.Common.WaveInfo();
        req.wave_dungeon_save.wave_info.wave_score = (int)m_score;
        req.wave_dungeon_save.wave_info.wave_stage = m_currentWave + 1;

        Singleton<NetWork.NetworkManager>
            .Instance.Send(req, OnReceiveSave);
    }

    void OnReceiveSave(Ack res)
    {
    }
}
