/*
 * Holds and updates one character's combat stats: health, skill gauge, attack and defence values,
 * ranges, speeds and the reduction rates, all stored in anti-cheat obscured types. Init must run
 * first. It derives each stat from the character's base and added stat tables, then collects
 * passive entries from own and opposing player skills, dungeon buffs, guild battle buffs and power
 * warfare buffs. It sums them into a per-stat rate dictionary, which GetBuffStatValue later
 * combines with live buff rates. During battle, AddStat sends health changes through shield,
 * absorb, invincibility and death handling, and sends other stat changes to flat additions. Health
 * changes are also reported to the UI, the battle statistics window and the dungeon manager.
 */
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 캐릭터의 스탯을 관리하는 컴포넌트
/// </summary>
public class CharacterStat : MonoBehaviour
{
    private Transform m_transform               = null;                                     //Transform 컴포넌트
    private CharacterBase   m_charBase          = null;                                     //CharacterBase 컴포넌트
    /// <summary>
    /// Filled in Init from the player skill, dungeon buff, guild battle and power warfare sources.
    /// Player skill entries are removed again once their rates are summed, so only the other kinds
    /// remain visible through GetPassiveList.
    /// </summary>
    private List<DungeonPassiveData> m_passiveList = null;                                  //적용해야 할 패시브 리스트
    /// <summary>
    /// Created in Init with one key for every CHAR_STAT_TYPE value. Each value is the sum of the
    /// passive reference values for that stat, with decreasing entries subtracted. GetBuffStatValue
    /// indexes it directly, so it throws if called before Init has filled it.
    /// </summary>
    private Dictionary<NobDefine.CHAR_STAT_TYPE, float> m_statRateList = null;              //패시브로 계산된 스탯 배율 저장 리스트

    [SerializeField]
    private ObscuredDouble m_hp;                                                                 //캐릭터 체력
    [SerializeField]
    private ObscuredDouble m_maxHp;                                                              //캐릭터 최대 체력
    [SerializeField]
    private ObscuredFloat  m_sp;                                                                 //캐릭터 스킬 게이지
    [SerializeField]
    private ObscuredFloat  m_maxSp;                                                              //캐릭터 스킬 게이지 최대치
    [SerializeField]
    private ObscuredFloat  m_atk;                                                                //캐릭터 공격력
    [SerializeField]
    private ObscuredFloat  m_def;                                                                //캐릭터 방어력
    [SerializeField]
    private ObscuredFloat  m_dod;                                                                //캐릭터 회피율
    [SerializeField]
    private ObscuredFloat  m_hit;                                                                //캐릭터 명중률
    [SerializeField]
    private ObscuredFloat  m_cri;                                                                //캐릭터 치명타율
    [SerializeField]
    private ObscuredFloat  m_criDmg;                                                             //캐릭터 치명타 배율
    [SerializeField]
    private ObscuredFloat  m_pen;                                                                //캐릭터 관통력
    [SerializeField]
    private ObscuredFloat  m_asp;                                                                //공격속도
    [SerializeField]
    private ObscuredFloat  m_mass;                                                               //캐릭터의 무게
    [SerializeField]
    private ObscuredFloat  m_searchRange;                                                        //적 탐색 범위
    [SerializeField]
    private ObscuredFloat  m_attackRange;                                                        //공격 범위
    [SerializeField]
    private ObscuredFloat  m_moveSpeed;                                                          //이동속도
    [SerializeField]
    private ObscuredFloat  m_coolTimeRate;                                                       //스킬 쿨타임   
    [SerializeField]
    private ObscuredFloat  m_increaseHP;                                                         //HP 증가율
    [SerializeField]
    private ObscuredFloat  m_increaseAtk;                                                        //공격력 증가율
    [SerializeField]
    private ObscuredFloat  m_increaseDef;                                                        //방어력 증가율
    [SerializeField]
    private ObscuredFloat  m_increaseSkillDamage;                                                //궁극기 데미지 증가율
    [SerializeField]
    private ObscuredFloat  m_decreaseSkillDamage;                                                //궁극기 데미지 감소율
    [SerializeField]
    private ObscuredFloat  m_decreaseCritical;                                                   //치명타율 감소율
    [SerializeField]
    private ObscuredFloat  m_decreaseCriticalDamage;                                             //치명타 데미지 감소율
    [SerializeField]
    private ObscuredFloat  m_decreasePenetarte;                                                  //관통력 감소율

    [SerializeField]
    private float[] m_attack1Time           = null;                                     //평타 공격 시간
    [SerializeField]
    private float[] m_attack2Time           = null;                                     //평타 공격 시간
    /// <summary>
    /// Stored as a double, unlike the other stats. AddHp and AddHP clamp it to the range 0 to MaxHp
    /// after each change.
    /// </summary>
    public  ObscuredDouble Hp               { get { return m_hp; }                      set { m_hp = value; } }
    public  ObscuredDouble MaxHp            { get { return m_maxHp; }                   set { m_maxHp = value; } }
    /// <summary>
    /// Plain double division. If MaxHp is 0 this gives NaN or infinity instead of throwing, and the
    /// result is then narrowed to float.
    /// </summary>
    public  ObscuredFloat  HpRate           { get { return (ObscuredFloat)(float)(Hp / MaxHp); } }
    public  ObscuredFloat Sp                { get { return m_sp; }                      set { m_sp = value; } }
    public  ObscuredFloat MaxSp             { get { return m_maxSp; }                   set { m_maxSp = value; } }
    public  ObscuredFloat Atk               { get { return m_atk; }                     set { m_atk = value; } }
    public  ObscuredFloat Def               { get { return m_def; }                     set { m_def = value; } }
    public  ObscuredFloat Dod               { get { return m_dod; }                     set { m_dod = value; } }
    public  ObscuredFloat Hit               { get { return m_hit; }                     set { m_hit = value; } }
    public  ObscuredFloat Cri               { get { return m_cri; }                     set { m_cri = value; } }
    public  ObscuredFloat CriDmg            { get { return m_criDmg; }                  set { m_criDmg = value; } }
    public  ObscuredFloat Pen               { get { return m_pen; }                     set { m_pen = value; } }
    public  ObscuredFloat Asp               { get { return m_asp; }                     set { m_asp = value; } }
    public  ObscuredFloat Mass              { get { return m_mass; }                    set { m_mass = value; } }
    public  ObscuredFloat SearchRange       { get { return m_searchRange; }             set { m_searchRange = value; } }
    public  ObscuredFloat AttackRange       { get { return m_attackRange; }             set { m_attackRange = value; } }
    public  ObscuredFloat MoveSpeed         { get { return m_moveSpeed; }               set { m_moveSpeed = value; } }
    public  ObscuredFloat CoolTimeRate      { get { return m_coolTimeRate; }            set { m_coolTimeRate = value; } }
    public  ObscuredFloat IncreaseHP        { get { return m_increaseHP; }              set { m_increaseHP = value; } }
    public  ObscuredFloat IncreaseAtk       { get { return m_increaseAtk; }             set { m_increaseAtk = value; } }
    public  ObscuredFloat IncreaseDef       { get { return m_increaseDef; }             set { m_increaseDef = value; } }
    public  ObscuredFloat IncreaseSkillDamage       { get { return m_increaseSkillDamage; }         set { m_increaseSkillDamage = value; } }
    public  ObscuredFloat DecreaseSkillDamage       { get { return m_decreaseSkillDamage; }         set { m_decreaseSkillDamage = value; } }
    public  ObscuredFloat DecreaseCritical          { get { return m_decreaseCritical; }            set { m_decreaseCritical = value; } }
    public  ObscuredFloat DecreaseCriticalDamage    { get { return m_decreaseCriticalDamage; }      set { m_decreaseCriticalDamage = value; } }
    public  ObscuredFloat DecreasePenetarte         { get { return m_decreasePenetarte; }           set { m_decreasePenetarte = value; } }

    /// <summary>
    /// Copied from the character's table data at the end of Init; nothing else in this class reads
    /// it.
    /// </summary>
    public  float[] Attack1Time     { get { return m_attack1Time; }             set { m_attack1Time = value; } }
    public  float[] Attack2Time     { get { return m_attack2Time; }             set { m_attack2Time = value; } }

    /// <summary>
    /// 초기화
    /// </summary>
    /// <param name="cb">캐릭터 정보</param>
    public void Init( CharacterBase cb )
    {
        // Init fills the stats in a fixed order. Real stats come first, then the passive rates,
        // which need m_charBase and fresh lists. UpdateHPByBuff needs those rates, and the
        // table-driven values come last.
        m_transform = transform;
        m_charBase  = cb;
        // Both tables are keyed by stat type. GetRealStatValue indexes them directly, so each stat
        // read below must be present in both, or the indexer throws.
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList = m_charBase.CharData.GetBaseStat( m_charBase.IsMonster );

        Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStatList = m_charBase.CharData.GetAddStat( baseStatList );

        MaxHp = (ObscuredDouble)(double)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.HealthPoint, baseStatList, addStatList );
        // Health starts full. For non-monsters MaxHp stays at this unbuffed value within Init;
        // only monsters have their HP rate folded into MaxHp further down.
        Hp    = MaxHp;
        Atk   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.Attack, baseStatList, addStatList );
        Def   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.Defence, baseStatList, addStatList );
        Cri   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.Critical, baseStatList, addStatList );
        CriDmg   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage, baseStatList, addStatList );
        Dod   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.Dodge, baseStatList, addStatList );
        Hit   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.Hit, baseStatList, addStatList );
        Pen   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.Penetarte, baseStatList, addStatList );
        Asp   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.AttackSpeed, baseStatList, addStatList );
        AttackRange   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.AttackRange, baseStatList, addStatList );
        MoveSpeed   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.MoveSpeed, baseStatList, addStatList );
        CoolTimeRate   = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.CoolTimeRate, baseStatList, addStatList );
        IncreaseHP = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.IncreaseHP, baseStatList, addStatList );
        IncreaseAtk = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.IncreaseAtk, baseStatList, addStatList );
        IncreaseDef = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.IncreaseDef, baseStatList, addStatList );
        IncreaseSkillDamage = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage, baseStatList, addStatList );
        DecreaseSkillDamage = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage, baseStatList, addStatList );
        DecreaseCritical = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.DecreaseCritical, baseStatList, addStatList );
        DecreaseCriticalDamage = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.DecreaseCriticalDamage, baseStatList, addStatList );
        DecreasePenetarte = (ObscuredFloat)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.DecreasePenetarte, baseStatList, addStatList );
        // New lists on each Init, so calling Init again does not double-count passives.
        // CalculatePassiveValue uses Add on the dictionary, which would throw on keys already
        // present.
        m_passiveList = new List<DungeonPassiveData>();
        m_statRateList = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();
        // 자신 플레이어 스킬 패시브 설정
        SetPlayerSkillPassive();
        // 던전 버프 관련 패시브 설정
        SetDungeonBuffPassive();
        // 길드 배틀 패시브 버프설정
        SetGuildBattleBuffPassive();
        // Power warfare entries are added only in POWER_WARFARE_MODE, just as guild entries are
        // added only in guild battle mode.
        SetPowerWarfareBuffPassive();
        // Must come after all four Set calls so that every entry, player skill entries included,
        // is summed into m_statRateList.
        CalculatePassiveValue();                                                                                // 패시브로 인해 변경될 스탯 배율 값 계산
        // The player skill rates are already in m_statRateList, so removing their entries here
        // does not undo their effect. It only hides them from GetPassiveList and GetPassiveCount.
        RemovePlayerSkillPassive();                                                                             // 패시브 발동이 끝났으므로 플레이어 스킬 패시브 제거

        // Runs after CalculatePassiveValue because UpdateHPByBuff reads m_statRateList through
        // GetBuffStatValue.
        if( m_charBase.IsMonster )
            UpdateHPByBuff();                                                                                        // 버프에 의한 체력 업데이트
        // Fixed gauge size of 1000, starting empty. AddSp clamps against this value.
        MaxSp = 1000;
        Sp    = 0;
        Attack1Time = m_charBase.CharData.tableData.atk1Time;
        Attack2Time = m_charBase.CharData.tableData.atk2Time;
        SearchRange = m_charBase.CharData.tableData.searchRange;
        Mass        = m_charBase.CharData.tableData.mass;
    }
    /// <summary>
    /// Recomputes MaxHp from the stat tables and then scales it by the buffed HealthPoint value and
    /// the IncreaseHP rate. Hp is refilled to the new maximum.
    /// </summary>
    public void UpdateHPByBuff()
    {
        Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList = m_charBase.CharData.GetBaseStat( m_charBase.IsMonster );

        Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStatList = m_charBase.CharData.GetAddStat( baseStatList );

        // This reset matters. GetBuffStatValue(HealthPoint) reads MaxHp through GetStatValue, so
        // MaxHp must hold the unbuffed table value before the next line scales it.
        MaxHp = (ObscuredDouble)(double)GetRealStatValue( NobDefine.CHAR_STAT_TYPE.HealthPoint, baseStatList, addStatList );
        // Example: table MaxHp 1000 with a HealthPoint rate of 0.05 gives a buffed value of 1050
        // when HealthPoint is not a percentage stat. If GetBuffStatValue(IncreaseHP) is 0.1, MaxHp
        // becomes 1050 × 1.1 = 1155.
        MaxHp = (ObscuredDouble)(double)(GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.HealthPoint) 
                * (1f+GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.IncreaseHP)));
        Hp = MaxHp;
    }
    /// <summary>
    /// 스킬 패시브 설정
    /// </summary>
    private void SetPlayerSkillPassive()
    {
        // Two passes. The first applies the character's own side's skill options to non-monster
        // characters only. The second applies the opposing side's options to ENEMY-team
        // characters, or to anyone in PvP. In each pass an option must have a stat type and a
        // target type that matches this character's main type.
        bool isPVP = DungeonManager.Instance.IsPvP();
        var myCharType = m_charBase.CharData.tableData.mainType;
        if(m_charBase.IsMonster == false)
        {
            // 내꺼만
            List<DungeonPlayerSkillData> playerOptions = GetMyPlayerSkillOptions(isPVP);                                                                                                                                         // 자신 플레이어 스킬 옵션 리스트
            for( int i = 0; i < playerOptions.Count; ++i )
            {
                for( int j = 0; j < playerOptions[ i ].options.Count; ++j )
                {
                    NobTableData.SkillOptionTableData tableData = playerOptions[ i ].options[ j ];
                    // Null option entries and options with stat type None are skipped and produce
                    // no passive.
                    if( tableData == null )                                                                                                                                                                   continue;

                    // 스탯 타입이 정해지지 않은 경우 패시브 발동 안시킴
                    if( tableData.statType.Equals( NobDefine.CHAR_STAT_TYPE.None ) )                                                                                                                          continue;

                    bool isTarget = false;
                    // 스킬 옵션을 부여받을 캐릭터인지 체크
                    if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.MYTEAM_ALL ) )                                                                                                               isTarget = true;            // 아군 전체는 무조건
                    else if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.MYTEAM_OFFENSE ) && myCharType.Equals( NobDefine.CHAR_TYPE.OFFENSE ) )                                                 isTarget = true;
                    else if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.MYTEAM_DEFENCE ) && myCharType.Equals( NobDefine.CHAR_TYPE.DEFENSE ) )                                                  isTarget = true;
                    else if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.MYTEAM_SUPPORT ) && myCharType.Equals( NobDefine.CHAR_TYPE.SUPPORT ) )                                                  isTarget = true;
                    else if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.MYTEAM_PVP ) && isPVP )                                                                                               isTarget = true;            // PVP에서 자신이 플레이어 진영이면 무조건 발동해야함

                    if( isTarget == true )
                    {
                        DungeonPassiveData data = new DungeonPassiveData();
                        data.passiveType    = NobDefine.DUNGEON_PASSIVE_TYPE.PlayerSkill;
                        data.statType       = tableData.statType;
                        // Options with a condition type, and percentage stats, keep the table
                        // value as is. Other options are stored as value minus 1, turning a
                        // multiplier into a rate change. For example, 1.2 becomes 0.2, which
                        // GetBuffStatValue later applies as ×(1 + 0.2).
                        data.referenceValue = (tableData.conditionType.Equals( NobDefine.CHAR_CONDITION_TYPE.None ) == false ||
                                Util.IsPercentageStat( tableData.statType )) ? tableData.GetReferenceValue( playerOptions[ i ].enchant ) : tableData.GetReferenceValue( playerOptions[ i ].enchant ) - 1; // None 계열은 그냥 설정된 값 반환하기위함, 나머지는 -1 (변경되는 배율로 적용하기 위해)
                        data.isDecrease     = tableData.isDecrease;
                        // The attack speed rate has its sign flipped. For example, 0.1 becomes
                        // -0.1, so a non-decreasing attack speed option lowers the summed rate;
                        // with isDecrease set it raises it instead.
                        if( tableData.statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed)) {
                            data.referenceValue = data.referenceValue * -1f;
                        }
                        m_passiveList.Add( data );
                    }
                }
            }
        }
        // Also runs for monsters, because its condition checks only team type and PvP, not
        // IsMonster.
        if( m_charBase.TeamType.Equals(TEAM_TYPE.ENEMY) || isPVP )
        {

            //반대편꺼도
            List<DungeonPlayerSkillData> playerOptions = GetEnemyPlayerSkillOptions(isPVP);                                                                                                                                      // 상대 플레이어 스킬 옵션 리스트
            for( int i = 0; i < playerOptions.Count; ++i )
            {
                for( int j = 0; j < playerOptions[ i ].options.Count; ++j )
                {
                    NobTableData.SkillOptionTableData tableData = playerOptions[ i ].options[ j ];
                    if( tableData == null )                                                                                                                                                                   continue;

                    // 스탯 타입이 정해지지 않은 경우 패시브 발동 안시킴
                    if( tableData.statType.Equals( NobDefine.CHAR_STAT_TYPE.None ) )                                                                                                                          continue;

                    bool isTarget = false;
                    // 스킬 옵션을 부여받을 캐릭터인지 체크
                    if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.ENEMY_ALL ) )                                                                                                                isTarget    = true; // 적군 전체는 무조건
                    else if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.ENEMY_OFFENSE ) && myCharType.Equals( NobDefine.CHAR_TYPE.OFFENSE ) )                                                 isTarget    = true;
                    else if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.ENEMY_DEFENCE ) && myCharType.Equals( NobDefine.CHAR_TYPE.DEFENSE ) )                                                  isTarget    = true;
                    else if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.ENEMY_SUPPORT ) && myCharType.Equals( NobDefine.CHAR_TYPE.SUPPORT ) )                                                  isTarget    = true;
                    else if( tableData.targetType.Equals( NobDefine.SKILL_TARGET_TYPE.ENEMY_PVP ) && isPVP )                                                                                                isTarget    = true;                                 // PVP에서는 무조건 발동해야함

                    //상대방용
                    if( isTarget == true )
                    {
                        DungeonPassiveData data = new DungeonPassiveData();
                        data.passiveType    = NobDefine.DUNGEON_PASSIVE_TYPE.PlayerSkill;
                        data.statType       = tableData.statType;
                        // Same value conversion as the first pass: the raw value for conditional
                        // or percentage stats, the value minus 1 for others, and a sign flip for
                        // attack speed.
                        data.referenceValue = (tableData.conditionType.Equals( NobDefine.CHAR_CONDITION_TYPE.None ) == false ||
                                Util.IsPercentageStat( tableData.statType )) ? tableData.GetReferenceValue( playerOptions[ i ].enchant ) : tableData.GetReferenceValue( playerOptions[ i ].enchant ) - 1; // None 계열은 그냥 설정된 값 반환하기위함, 나머지는 -1 (변경되는 배율로 적용하기 위해)
                        data.isDecrease     = tableData.isDecrease;
                        if( tableData.statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed)) {
                            data.referenceValue = data.referenceValue * -1f;
                        }
                        m_passiveList.Add( data );
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resolves the character's own side. MYTEAM characters read the player data; any other team
    /// type reads the enemy data.
    /// </summary>
    private List<DungeonPlayerSkillData> GetMyPlayerSkillOptions(bool isPVP)
    {
        if( m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM ))
            return Singleton<WorldData>.Instance.m_playerData.GetPlayerSkillOptions( isPVP );
        return Singleton<WorldData>.Instance.m_enemyData.GetPlayerSkillOptions( isPVP );
    }
    
    /// <summary>
    /// Mirror of GetMyPlayerSkillOptions: MYTEAM characters read the enemy data, and every other
    /// team type reads the player data.
    /// </summary>
    private List<DungeonPlayerSkillData> GetEnemyPlayerSkillOptions(bool isPVP)
    {
        if( m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM ))
            return Singleton<WorldData>.Instance.m_enemyData.GetPlayerSkillOptions( isPVP );
        return Singleton<WorldData>.Instance.m_playerData.GetPlayerSkillOptions( isPVP );
    }
    /// <summary>
    /// 던전 버프 관련 패시브 설정
    /// </summary>
    private void SetDungeonBuffPassive()
    {
        // Only MYTEAM characters receive dungeon buffs; enemies and monsters on other teams get
        // none from here.
        if( m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM))
        {
            // 버프 배율은 모두 5%
            float statRefValue = 0.05f;
            // 공격력 버프
            if( (Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff1) != 0 )
            {
                DungeonPassiveData data = new DungeonPassiveData();
                data.passiveType    = NobDefine.DUNGEON_PASSIVE_TYPE.DungeonBuff;
                data.statType       = NobDefine.CHAR_STAT_TYPE.Attack;
                // Example: with only Buff1 set, the Attack rate becomes 0.05. If Attack is not a
                // percentage stat, an Atk of 1000 then reads as 1050 from GetBuffStatValue.
                data.referenceValue = statRefValue;
                data.isDecrease     = false;                                        // 증가량 -> 패시브이므로 max 값에서 추가할 값을 설정
                m_passiveList.Add( data );
            }

            // 방어력 버프
            if( (Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff2) != 0 )
            {
                DungeonPassiveData data = new DungeonPassiveData();
                data.passiveType    = NobDefine.DUNGEON_PASSIVE_TYPE.DungeonBuff;
                data.statType       = NobDefine.CHAR_STAT_TYPE.Defence;
                data.referenceValue = statRefValue;
                data.isDecrease     = false;                                        // 증가량 -> 패시브이므로 max 값에서 추가할 값을 설정
                m_passiveList.Add( data );
            }

            // 체력 버프
            if( (Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff3) != 0 )
            {
                DungeonPassiveData data = new DungeonPassiveData();
                data.passiveType    = NobDefine.DUNGEON_PASSIVE_TYPE.DungeonBuff;
                data.statType       = NobDefine.CHAR_STAT_TYPE.HealthPoint;
                data.referenceValue = statRefValue;
                data.isDecrease     = false;                                        // 증가량 -> 패시브이므로 max 값에서 추가할 값을 설정
                m_passiveList.Add( data );
            }

            // 치명타 버프
            if( (Singleton<WorldData>.Instance.m_playerData.BuffFlag & NobDefine.Buff_Flag.Buff4) != 0 )
            {
                DungeonPassiveData data = new DungeonPassiveData();
                data.passiveType    = NobDefine.DUNGEON_PASSIVE_TYPE.DungeonBuff;
                data.statType       = NobDefine.CHAR_STAT_TYPE.Critical;
                data.referenceValue = statRefValue;
                data.isDecrease     = false;                                        // 증가량 -> 패시브이므로 max 값에서 추가할 값을 설정
                m_passiveList.Add( data );
            }
        }
    }

    /// <summary>
    /// 길드 배틀 패시브 버프 설정
    /// </summary>
    private void SetGuildBattleBuffPassive()
    {
        // Applies only in GUILD_BATTLE_MODE. This relies on DungeonManager.Instance being a
        // DungeonManager_GarmunPVP in that mode, since the explicit cast throws otherwise.
        if(DungeonManager.Instance.Mode == noblesse.Define.DungeonMode.GUILD_BATTLE_MODE ) {
            var dmG = ((DungeonManager_GarmunPVP)DungeonManager.Instance);
            // MYTEAM characters take their own side's guild buffs; every other team type takes the
            // enemy side's buffs.
            var guildBuffArr = m_charBase.TeamType.Equals(TEAM_TYPE.MYTEAM) ? dmG.m_MyBuffData : dmG.m_EnemyBuffData;
            for(int i = 0;i < guildBuffArr.Count; i++) {
                var dg = guildBuffArr[i];
                // Guild buff values are used as rates directly, never as decreases, and keep their
                // icon name for display.
                var passiveData = new DungeonPassiveData() {
                    passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.GuildBattleBuff,
                    statType = dg.type,
                    isDecrease = false,
                    referenceValue =dg.value,
                    iconName = dg.iconName
                };
                m_passiveList.Add(passiveData);
            }
        }
    }

    private void SetPowerWarfareBuffPassive()
    {
        if(DungeonManager.Instance.Mode.Equals(noblesse.Define.DungeonMode.POWER_WARFARE_MODE)) {
            // Each key-value pair of IncreaseStatus becomes one increasing passive for that stat.
            // Both teams receive the same player-side values, because there is no team check here.
            var statusDict = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.IncreaseStatus;
            foreach(var kv in statusDict) {
                var passiveData = new DungeonPassiveData() {
                    passiveType = NobDefine.DUNGEON_PASSIVE_TYPE.PowerWarfareBuff,
                    statType = kv.Key,
                    isDecrease = false,
                    referenceValue = kv.Value,
                    iconName = string.Empty
                };
                m_passiveList.Add(passiveData);
            }
        } 
    }
    /// <summary>
    /// 패시브 발동을 통해 증감해야할 스탯을 배율형태로 미리 계산
    /// </summary>
    private void CalculatePassiveValue()
    {
        // Seeds every stat type with 0 so that GetBuffStatValue can index any stat without a
        // missing-key error. Calling this twice on the same dictionary would throw on Add.
        foreach( NobDefine.CHAR_STAT_TYPE statType in System.Enum.GetValues( typeof( NobDefine.CHAR_STAT_TYPE ) ) )
        {
            m_statRateList.Add( statType, 0 );
        }

        for( int i = 0; i < m_passiveList.Count; ++i )
        {
            NobDefine.CHAR_STAT_TYPE statType = m_passiveList[ i ].statType;
            // Always true after the seeding loop. Entries with isDecrease subtract their value,
            // and the others add it. Example: +0.05 and +0.1 on Attack, plus a decreasing 0.03,
            // sum to 0.12.
            if( m_statRateList.ContainsKey( statType ) )
            {
                if( m_passiveList[ i ].isDecrease )
                    m_statRateList[ statType ]           -= m_passiveList[ i ].referenceValue;
                else
                    m_statRateList[ statType ]           += m_passiveList[ i ].referenceValue;
            }
        }
    }

    /// <summary>
    /// 패시브로 리스트에 추가된 스킬 버프 패시브 삭제
    /// </summary>
    private void RemovePlayerSkillPassive()
    {
        int i = 0;
        // The index advances only when nothing is removed. After RemoveAt, the next entry shifts
        // into slot i, so adjacent player skill entries are not skipped.
        while(i < m_passiveList.Count)
        {
            DungeonPassiveData temp = m_passiveList[i];
            if(temp.passiveType.Equals(NobDefine.DUNGEON_PASSIVE_TYPE.PlayerSkill))
                m_passiveList.RemoveAt(i);
            else
                ++i;
        }
    }

    /// <summary>
    /// 스탯 체크. 공격속도, 이동속도는 특별 계산법으로 구함
    /// </summary>
    /// <param name="type">스탯 타입</param>
    /// <param name="baseStatList">기본 스탯 리스트</param>
    /// <param name="addStatList">추가 스탯 리스트</param>
    /// <returns></returns>
    private float GetRealStatValue( NobDefine.CHAR_STAT_TYPE type, Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList, Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStatList )
    {
        // Attack speed subtracts the added value. Example: base 1.0 and add 0.2 give 0.8.
        if( type.Equals( NobDefine.CHAR_STAT_TYPE.AttackSpeed ) )
        {
            return baseStatList[ type ] - addStatList[ type ];
        }
        else if( type.Equals( NobDefine.CHAR_STAT_TYPE.AttackRange ) || type.Equals( NobDefine.CHAR_STAT_TYPE.MoveSpeed ) )            // 공격범위, 이동속도 계산 수정
        {
            // Attack range and move speed treat the added value as a fraction of base. Example:
            // base 5 and add 0.2 give 5 + 5 × 0.2 = 6.
            return baseStatList[ type ] + ( baseStatList[ type ] * addStatList[ type ] );
        }
        else
        {
            // 일반 계산
            return baseStatList[ type ] + addStatList[ type ];
        }
    }

    /// <summary>
    /// 스탯 추가
    /// </summary>
    /// <param name="sendChar">스탯 변화를 준 캐릭터</param>
    /// <param name="damageInfo">대상 스탯 타입과 증감량</param>
    public void AddStat( CharacterBase sendChar, DamageInfo damageInfo )
    {
        // Only HealthPoint goes through the damage pipeline. Every other stat type becomes a flat
        // change in AddStatValue.
        if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.HealthPoint ) )
        {
            // Negative resultDamage means damage. Zero or positive values skip the protections and
            // go straight to AddHp.
            if( damageInfo.resultDamage < 0 )                                               // 체력감소
            {
                // Invincibility does not return early. The hit still passes through AddHp with 0
                // damage and no critical, so a damage label is shown.
                if( m_charBase.Buff.IsBuffed( NobDefine.CHAR_CONDITION_TYPE.Unbeatable ) )  // 무적일땐 데미지 0
                {
                    damageInfo.resultDamage = 0;
                    damageInfo.isCritical   = false;
                }
                else
                {
                    // 흡수 버프 체크
                    Buff absorbDefenceDamage = m_charBase.Buff.FindBuff( NobDefine.CHAR_CONDITION_TYPE.Absorb );

                    if( null != absorbDefenceDamage )
                    {
                        // Absorb removes a flat amount from the damage, and the damage cannot turn
                        // into healing. Example: -300 with StatRate 100 gives -200; with StatRate
                        // 500, max(-200, 0) gives 0.
                        damageInfo.resultDamage = -Mathf.Max( -damageInfo.resultDamage - absorbDefenceDamage.StatRate, 0 );     // 최소값 체크 (흡수량 보다 크면 0으로 출력시킴. 원래는 (-) 체력 감소도 낮춰야함)
                    }

                    // 보호막 버프 체크
                    Buff shield = m_charBase.Buff.FindBuff( NobDefine.CHAR_CONDITION_TYPE.Shield );

                    // A shield takes the hit instead and the method returns. HP, the UI, the
                    // statistics and AddHpDamage are all left untouched for this hit.
                    if( null != shield )
                    {
                        shield.DecreaseShieldAmount( damageInfo );
                        return;
                    }
                    else
                    {
                        // The brief white flash happens only for unshielded, non-invincible
                        // damage.
                        m_charBase.Renderer.SetWhiteColorDuringTime( 0.05f );
                    }
                }
            }
            // Captured before AddHp changes Hp, so the dungeon manager receives the health value
            // from before this hit.
            double oldHp = Hp;
            // HP 설정
            AddHp( sendChar, damageInfo );
            // Hits with no sender, such as environmental ones, are not reported to AddHpDamage.
            if(null != sendChar)
                DungeonManager.Instance.AddHpDamage(sendChar, m_charBase, oldHp, damageInfo.resultDamage);
        }
        else
        {
            AddStatValue( damageInfo );
        }
    }

    /// <summary>
    /// 체력 추가
    /// </summary>
    /// <param name="sendChar">체력 변화를 준 캐릭터</param>
    /// <param name="damageInfo">체력 증감 정보</param>
    public void AddHp( CharacterBase sendChar, DamageInfo damageInfo )
    {
        // Healing is dropped entirely while UnableRecovery is active: no HP change, no UI update
        // and no statistics.
        if( damageInfo.resultDamage > 0 )
        {
            Buff unableRecovery = m_charBase.Buff.FindBuff( NobDefine.CHAR_CONDITION_TYPE.UnableRecovery );
            if( null != unableRecovery )
                return;
        }
        // Adds the signed amount, then clamps to 0 to MaxHp. Example: Hp 50 hit by -80 becomes 0;
        // Hp 950 healed by 100 with MaxHp 1000 becomes 1000. The label shows the requested amount,
        // not the clamped one.
        Hp = (ObscuredDouble)(Hp + damageInfo.resultDamage); // 체력 증감
        if( (double)Hp < 0 )        // 체력 0 밑으로 내려가면
            Hp = 0;
        else if( (double)Hp > MaxHp )   // 체력 넘칠 시
            Hp = MaxHp;

        m_charBase.CharUI.UpdateHP();
        m_charBase.CharUI.AddDamageLabel( damageInfo );                    // 데미지 UI 보여줌

        // 전투 진행 상황 표시 - 끝나고 봐야하기 때문에 화면에 보이는것과 관계는 없으므로 바로 적용
        if( !damageInfo.isMiss && !damageInfo.resultDamage.Equals( 0 ) )
        {
            if( damageInfo.resultDamage < 0 )
            {
                AddStatisticsInfo( UIStatisticsWindow.SORT_TYPE.HIT, -damageInfo.resultDamage );
                if( null != sendChar )
                    sendChar.Stat.AddStatisticsInfo( UIStatisticsWindow.SORT_TYPE.ATK, -damageInfo.resultDamage );
            }
            else
            {
                if(null != sendChar)
                    sendChar.Stat.AddStatisticsInfo(UIStatisticsWindow.SORT_TYPE.HEAL, damageInfo.resultDamage);
            }
        }

        m_charBase.UpdateBossGauge();               // 곽스톤 보스 게이지 갱신
        // Zero health first tries the team or own immortal buffs, then the dungeon manager's
        // TryImmortal. Either one leaves the character at 1 HP. Only if both fail is death
        // reported with the sender as the killer.
        if( (double)Hp <= 0 )
        {
            bool ownImmortal    = m_charBase.Buff.IsBuffed( NobDefine.CHAR_CONDITION_TYPE.TeamImmortal ) || m_charBase.Buff.IsBuffed( NobDefine.CHAR_CONDITION_TYPE.OwnImmortal );
            if( ownImmortal == true )
            {
                Hp = 1;                                                                                                                                                                                             // 팀원 or 자신 or 자기 자신 : 죽을 시 살려주기
            }
            else if(DungeonManager.Instance.TryImmortal( m_charBase ) == true )                                                                                                                                     // 죽을 시 살려주기
            {
                Hp = 1;
            }
            else
            {
                DungeonManager.Instance.OnDieCharacter( m_charBase, sendChar );
            }
        }
    }

    /// <summary>
    /// 체력 추가 (트랩의 경우 파라미터 CharacterBase와 데미지 수치가 DOUBLE)
    /// </summary>
    /// <param name="sendTrap">체력 변화를 준 트랩</param>
    /// <param name="damageInfo">체력 증감 정보</param>
    public void AddHP( TrapBase sendTrap, DamageInfo damageInfo )
    {
        // Trap damage skips the invincibility, absorb, shield and recovery-block checks. It also
        // records no battle statistics and sends nothing to AddHpDamage.
        Hp = (ObscuredDouble)(Hp + damageInfo.resultDamage); // 체력 증감
        if( (double)Hp < 0 )        // 체력 0 밑으로 내려가면
            Hp = 0;
        else if( (double)Hp > MaxHp )   // 체력 넘칠 시
            Hp = MaxHp;

        m_charBase.CharUI.UpdateHP();
        m_charBase.CharUI.AddDamageLabel( damageInfo );                    // 데미지 UI 보여줌
        m_charBase.UpdateBossGauge();               // 곽스톤 보스 게이지 갱신
        // Same survival sequence as AddHp, except that death is reported with no killer character.
        if( (double)Hp <= 0 )
        {
            bool ownImmortal    = m_charBase.Buff.IsBuffed( NobDefine.CHAR_CONDITION_TYPE.TeamImmortal ) || m_charBase.Buff.IsBuffed( NobDefine.CHAR_CONDITION_TYPE.OwnImmortal );
            if( ownImmortal == true )
            {
                Hp = 1;                                                                                                                                                                                             // 팀원 or 자신 or 자기 자신 : 죽을 시 살려주기
            }
            else if(DungeonManager.Instance.TryImmortal( m_charBase ) == true )                                                                                                                                     // 죽을 시 살려주기
            {
                Hp = 1;
            }
            else
            {
                DungeonManager.Instance.OnDieCharacter( m_charBase, null );
            }
        }
    }

    /// <summary>
    /// 스킬 게이지 추가
    /// </summary>
    /// <param name="sp"></param>
    public void AddSp( float sp )
    {
        // Monsters never gain skill gauge. For others, the new value is clamped to 0 to MaxSp.
        // Example: 950 + 100 with MaxSp 1000 gives 1000.
        if( m_charBase.IsMonster == false )
        {
            Sp = (ObscuredFloat)Mathf.Clamp( Sp + sp, 0, MaxSp );
            m_charBase.CharUI.UpdateSP();
            // Only own-team characters trigger the skill readiness check. The null checks let this
            // run when no dungeon manager or skill manager exists yet.
            if( m_charBase.TeamType.Equals( TEAM_TYPE.MYTEAM ) )
            {
                if( null == DungeonManager.Instance )
                    return;
                if( null == DungeonManager.Instance.SkillManager )
                    return;
                DungeonManager.Instance.CheckSkillSP( m_charBase );
            }
        }
    }

    /// <summary>
    /// 스킬 게이지 0으로 만들음
    /// </summary>
    public void ResetSp()
    {
        // Unlike AddSp, this has no monster check, so it also clears a monster's gauge and
        // refreshes its SP UI.
        Sp = (ObscuredFloat)0;
        m_charBase.CharUI.UpdateSP();
        if( m_charBase.TeamType.Equals( TEAM_TYPE.MYTEAM ) )
        {
            if( null == DungeonManager.Instance )
                return;
            if( null == DungeonManager.Instance.SkillManager )
                return;
            DungeonManager.Instance.CheckSkillSP( m_charBase );
        }
    }

    /// <summary>
    /// 데미지에 영향을 주는 스탯 값 리턴. (기본 값만)
    /// </summary>
    /// <param name="statType">스탯 타입</param>
    /// <returns></returns>
    public float GetStatValue( NobDefine.CHAR_STAT_TYPE statType )
    {
        // Returns the current stored values, including flat changes from AddStatValue, but not
        // passive or buff rates. HealthPoint returns MaxHp, not current Hp.
        if( statType.Equals( NobDefine.CHAR_STAT_TYPE.HealthPoint ) )
            return (float)MaxHp;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.Attack ) )
            return Atk;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.Defence ) )
            return Def;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.Dodge ) )
            return Dod;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.Hit ) )
            return Hit;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.Critical ) )
            return Cri;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.AttackSpeed ) )
            return Asp;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.AttackRange ) )
            return AttackRange;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.MoveSpeed ) )
            return MoveSpeed;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage ) )
            return CriDmg;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.CoolTimeRate ) )
            return CoolTimeRate;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.Penetarte ) )
            return Pen;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.IncreaseHP ) )
            return IncreaseHP;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.IncreaseAtk ) )
            return IncreaseAtk;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.IncreaseDef ) )
            return IncreaseDef;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage ) )
            return IncreaseSkillDamage;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage ) )
            return DecreaseSkillDamage;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.DecreaseCritical ) )
            return DecreaseCritical;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.DecreaseCriticalDamage ) )
            return DecreaseCriticalDamage;
        else if( statType.Equals( NobDefine.CHAR_STAT_TYPE.DecreasePenetarte ) )
            return DecreasePenetarte;

        // Any stat type not listed above, such as None, falls through to 0. Mass, SearchRange and
        // Sp cannot be read through here.
        return 0;
    }

    /// <summary>
    /// 버프/디버프 스킬 등에 의한 스탯 변화량 읽어옴
    /// </summary>
    /// <param name="damageInfo"></param>
    public void AddStatValue( DamageInfo damageInfo )
    {
        // Flat additions to the stored value; a negative resultDamage lowers the stat. Raising
        // MaxHp here leaves Hp unchanged. AddStat sends HealthPoint to the damage path, so this
        // branch runs only on direct calls.
        if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.HealthPoint ) )
        {
            MaxHp = (ObscuredDouble)(MaxHp + damageInfo.resultDamage);
        }
        else if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.Attack ) )
        {
            Atk = (ObscuredFloat)(Atk + damageInfo.resultDamage);
        }
        else if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.Defence ) )
        {
            Def = (ObscuredFloat)(Def + damageInfo.resultDamage);
        }
        else if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.Dodge ) )
        {
            Dod = (ObscuredFloat)(Dod + damageInfo.resultDamage);
        }
        else if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.Hit ) )
        {
            Hit = (ObscuredFloat)(Hit + damageInfo.resultDamage);
        }
        else if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.Critical ) )
        {
            Cri = (ObscuredFloat)(Cri + damageInfo.resultDamage);
        }
        else if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.AttackSpeed ) )
        {
            Asp = (ObscuredFloat)(Asp + damageInfo.resultDamage);
        }
        else if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.AttackRange ) )
        {
            AttackRange = (ObscuredFloat)(AttackRange + damageInfo.resultDamage);
        }
        else if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.MoveSpeed ) )
        {
            MoveSpeed = (ObscuredFloat)(MoveSpeed + damageInfo.resultDamage);
        }
        else if( damageInfo.statType.Equals( NobDefine.CHAR_STAT_TYPE.CoolTimeRate ) )
        {
            // Only these ten stat types are changed. Any other type, for example IncreaseHP or
            // Penetarte, is silently ignored.
            CoolTimeRate = (ObscuredFloat)(CoolTimeRate + damageInfo.resultDamage);
        }
    }

    /// <summary>
    /// 버프/디버프 스킬 등에 의한 비율로 적용된 스탯 값 리턴
    /// </summary>
    /// <param name="statType"></param>
    /// <returns></returns>
    public float GetBuffStatValue( NobDefine.CHAR_STAT_TYPE statType )
    {
        // Combines the stored value with the passive rate from Init and the live buff rate.
        // Percentage stats add the rate; other stats are multiplied by 1 plus the rate.
        float realStat = GetStatValue( statType );
        float statRate = m_statRateList[ statType ];
        float buffRate = m_charBase.Buff.GetBuffStatRate( statType );
        float totalRate = statRate + buffRate;
        // Move speed can never drop below 30 percent of its value. Example: a total rate of -0.9
        // is raised to -0.7, so a MoveSpeed of 5 becomes 1.5.
        if(statType.Equals(NobDefine.CHAR_STAT_TYPE.MoveSpeed))
            totalRate = Mathf.Max(-0.7f, totalRate);
        if( Util.IsPercentageStat( statType ) )
        {
            // Example: a Critical of 0.1 with a total rate of 0.05 gives 0.15, if Critical is a
            // percentage stat.
            return realStat + totalRate;
        }
        else
        {
            // 일정 수치 이하로 떨어지지 않게 (스피드 0 같은)
            totalRate = Mathf.Max( -1, totalRate );
            // Example: Atk 1000 with a total rate of 0.2 gives 1200. A rate of -1.5 is raised to
            // -1, which gives 0 instead of a negative value.
            return realStat * ( 1 + totalRate );
        }
    }

    #region PASSIVE
    /// <summary>
    /// Returns the live list, not a copy, so callers that change it change this character's
    /// passives. After Init it holds no player skill entries.
    /// </summary>
    public List<DungeonPassiveData> GetPassiveList()
    {
        return m_passiveList;
    }

    /// <summary>
    /// Counts only what is left after RemovePlayerSkillPassive, so it can be smaller than the
    /// number of passives summed into the rates.
    /// </summary>
    public int GetPassiveCount()
    {
        return m_passiveList.Count;
    }
    #endregion

    #region STATISTICS
    /// <summary>
    /// 전투 현황 정보추가
    /// </summary>
    /// <param name="type"></param>
    /// <param name="value"></param>
    public void AddStatisticsInfo( UIStatisticsWindow.SORT_TYPE type, float value )
    {
        // 몬스터는 전투 현황에 추가하지 않음 / 곽스톤도
        if( m_charBase.IsMonster || m_charBase.CharData.tableIndex.Equals( NobDefine.Constant.WAVE_STONE_INDEX ) )
            return;
        // Reached through DungeonManager.Instance.UIManager.ResultWindow. A null statistics window
        // just means nothing is recorded.
        UIStatisticsWindow ssw = DungeonManager.Instance.UIManager.ResultWindow.GetStatisticWindow();
        if( null != ssw )
        {
            ssw.AddStatisticData( m_charBase.CharData, m_charBase.TeamType, type, value );
        }
    }
    #endregion
}
