/*
 * Drives one combatant in a dungeon battle, either a player character or a monster, as a
 * MonoBehaviour that owns a set of per-character helper components. Init attaches and initializes
 * the movement, renderer, skill, buff, stat, UI and effect components, along with a Rigidbody, a
 * capsule collider, a shadow and a per-state sound table, and then enters IDLE. SetState is the
 * central transition: it records the previous state, plays the matching animation, effect and
 * sound, cancels an interrupted skill, and adjusts mass, effects and the attack cooldown for the
 * new state. Combat runs through SetTarget or SearchTargetChar to pick a target, ShootNormalAttack
 * or ShootSkillAttack to deliver hits, and Hitted, which gets numbers from CalculateCharDamage and
 * GetDamageResult and then applies the buff side effects. UpdateCoroutine is the per-tick entry
 * point that advances movement, UI, buffs and skills with a delta time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using static noblesse.Define;
using NobDefine;
using NobTableData;

/// <summary>
/// Init or InitTutorialCharacter must run before other members are used, because every component
/// reference, the path queue and the sound table are created there.
/// </summary>
public class CharacterBase : MonoBehaviour
{
    DungeonManager m_dungeonManager;				// 인게임 매니저
    int m_id = 0;										// ID(캐릭터는 DB인덱스, 몬스터는 생성 순으로 배정)
    Animator m_animator;						// 애니메이터
    string m_curAnimationName;			// 현재 애니메이션 이름
    /// <summary>
    /// Public copy of the Animator state name last requested by PlayCurrentAnimation. It is an
    /// empty string when the current state has no mapped name.
    /// </summary>
    public string CurAnimationName;

    CharacterMovement m_movement;		// 이동 담당 스크립트
    CharacterRenderer m_renderer;		// 렌더 담당 스크립트
    CharacterUI m_charUI;					// 캐릭터UI 담당 스크립트
    Transform m_transform;				// 자신의 Transform
    CharacterStat m_stat;						// 자신의 스탯
    CharacterSkill m_skill;					// 자신의 스킬
    CharData m_charData;					// 중앙 서버로부터 받은 해당 캐릭터의 데이터(던전,레이드 시작 요청 패킷으로 전달됨.)
    CharacterShadow m_shadow;			// 자신의 그림자 관련 스크립트
    CharacterEffect m_effect;				// 자신의 이펙트 스크립트
    CharacterBuff m_buff;					// 자신의 상태이상 스크립트

    bool m_successBubbleSkill = false;			// 말풍선 스킬 성공여부

    CHAR_STATE m_prevState;					// 캐릭터의 이전상태
    CHAR_STATE m_curState;						// 캐릭터의 현재상태
    CharacterBase m_forcedTargetChar;	// 강제로 공격해야하는 타겟 캐릭터
    CharacterBase m_targetChar;		// 현재 타겟 캐릭터
    Queue<Vector3> m_targetPos;		// 현재 이동 중인 좌표 목록
    TEAM_TYPE m_teamType;					// 캐릭터의 팀 소속
    bool m_isMonster;							// 몬스터의 여부
    bool m_isTutorialCharacter;				// 튜토리얼 캐릭터 여부
    DECK_POS m_deckPos;						// 덱에서 지정한 캐릭터의 위치
    bool m_isFarAttack;						// 원거리 공격 타입여부
    float m_timeScale = 1.0f;					// 애니메이션 진행속도
    AUTO_TYPE m_autoType = AUTO_TYPE.FOLLOW_NEAREST;	// 캐릭터의 플레이 상황에서 타겟을 자동으로 잡는 방식

    public int Id  // 캐릭터ID(몬스터는 생성 순으로 부여)
    {
        get { return m_id; }
    }

    public Animator Animator  // 애니메이터
    {
        get { return m_animator; }
    }

    public CharacterMovement Movement  // 이동처리 스크립트
    {
        get { return m_movement; }
    }

    public CharacterRenderer Renderer // 렌더처리 스크립트
    {
        get { return m_renderer; }
    }

    public CharacterUI CharUI // 캐릭터 UI 처리 스크립트
    {
        get { return m_charUI; }
    }

    public Transform Transform // 자신의 트랜스폼 캐시
    {
        get { return m_transform; }
    }

    public CharacterStat Stat // 캐릭터의 스탯
    {
        get { return m_stat; }
    }

    public CharacterSkill Skill // 캐릭터의 스킬
    {
        get { return m_skill; }
    }

    public CharData CharData // 캐릭터의 서버 데이터
    {
        get { return m_charData; }
    }

    public CharacterShadow Shadow // 캐릭터의 그림자
    {
        get { return m_shadow; }
    }

    public CharacterEffect Effect // 캐릭터의 이펙트
    {
        get { return m_effect; }
    }

    public CharacterBuff Buff // 캐릭터의 상태이상
    {
        get { return m_buff; }
    }

    public bool SuccessBubbleSkill // 말풍선 스킬 성공여부
    {
        get { return m_successBubbleSkill; }
        set { m_successBubbleSkill = value; }
    }

    public CHAR_STATE PrevState // 이전 상태
    {
        get { return m_prevState; }
        set { m_prevState = value; }
    }

    public CHAR_STATE State // 현재 상태
    {
        get { return m_curState; }
        set { m_curState = value; }
    }

    public Vector3 Position // 캐릭터의 현재 위치
    {
        get { return m_transform.position; }
        set { m_transform.position = value; }
    }

    public CharacterBase ForcedTargetChar // 강제로 타겟으로 정한 캐릭터
    {
        get { return m_forcedTargetChar; }
        set { m_forcedTargetChar = value; }
    }

    public CharacterBase TargetChar	// 캐릭터가 가장 가까이에 있는 타겟
    {
        get { return m_targetChar; }
        set { m_targetChar = value; }
    }

    public Queue<Vector3> TargetPos // 캐릭터가 이동 중인 좌표 목록
    {
        get { return m_targetPos; }
        set { m_targetPos = value; }
    }

    public TEAM_TYPE TeamType	// 팀 타입
    {
        get { return m_teamType; }
        set { m_teamType = value; }
    }

    public bool IsMonster // 몬스터 여부
    {
        get { return m_isMonster; }
        set { m_isMonster = value; }
    }

    public bool IsTutorialCharacter // 튜토리얼 캐릭터 여부
    {
        get { return m_isTutorialCharacter; }
        set { m_isTutorialCharacter = value; }
    }

    public DECK_POS DeckPos  // 설정한 덱에서의 캐릭터 위치
    {
        get { return m_deckPos; }
        set { m_deckPos = value; }
    }

    public bool IsFarAttack // 원거리 공격 캐릭터 여부
    {
        get { return m_isFarAttack; }
        set { m_isFarAttack = value; }
    }

    public float TimeScale // 캐릭터 애니메이션 속도
    {
        get { return m_timeScale; }
        set { m_timeScale = value; }
    }
    /// <summary>
    /// A frozen or paralyzed character that is still alive is pinned at 0 whatever t is, and Update
    /// uses that 0 to hold the current pose. Dead characters and characters without those buffs
    /// take t directly. When the new scale is non-zero and layer 0 of the Animator is not in the
    /// state that matches State, the current state's animation is started again. This keeps the
    /// character from staying in a clip left over from while time was stopped.
    /// </summary>
    public void SetTimeScale(float t) // 캐릭터 애니메이션 속도 설정
    {
        if (!IsDead() && (Buff.IsBuffed(CHAR_CONDITION_TYPE.Freeze) || Buff.IsBuffed(CHAR_CONDITION_TYPE.Paralysis)))  // 냉동/마비 상태일때
        {
            TimeScale = 0.0f; // 캐릭터 애니메이션 속도를 0.0으로 처리
        }
        else
        {
            TimeScale = t;
            Effect.SetNormalEffectSpeed(t);
            // 일반 이펙트는 별개의 애니메이션이기 때문에 캐릭터의 애니메이션 speed 값 설정으로 불가능함. 그래서 이펙트의 애니메이터는 직접 speed 값을 건드림. 혹시 몰라서 Set메서드 따로 파놓음.

            if (!TimeScale.Equals(0))
            {
                if (!Animator.GetCurrentAnimatorStateInfo(0).IsName(GetAnimationStateNameByState(State)))
                {
                    // 캐릭터 애니메이션의 속도가 0이되는 시점에 애니메이션 state가 바뀌면 애니메이터의 진행시간이 약간 어긋나는 경우가 생김.

                    // Animator.ResetInterpolation은 제대로 적용되지 않아서 사용하지 않음.
                    // Animator.DeactivateAnimator 함수가 너무 극단적으로 동작해서 사용하지 않음.
                    PlayCurrentAnimation();
                }
            }
        }
    }

    public AUTO_TYPE AutoType
    {
        get { return m_autoType; }
        set { m_autoType = value; }
    }

    public void SetAutoType(AUTO_TYPE type) // 자동 타겟 방식 설정
    {
        AutoType = type;
    }

    /// <summary>
    /// While the character is attacking or casting (IsAttacking), TargetChar is left alone so the
    /// running action keeps its target. The new character is still stored as ForcedTargetChar, and
    /// SetTarget adopts it the next time it runs, as long as it is alive and no living Provocation
    /// sender overrides it.
    /// </summary>
    public void SetForcedTarget(CharacterBase cb) // 강제 공격 타겟 지정
    {
        if (!IsAttacking())
        {
            TargetChar = cb;
        }

        IsHold = false;
        ForcedTargetChar = cb;
    }

    bool m_isAttackWait = false;

    public bool IsAttackWait // 공격모션 겹침 방지를 위해서 쿨타임을 체크. 쿨타임이 다 돌아가기 전까지는 무시.
    {
        get { return m_isAttackWait; }
        set { m_isAttackWait = value; }
    }
    bool m_isHold = false;

    public bool IsHold // 이동중일때 다른 타겟을 공격으로 드래그 혹은 지정하면 해당 타겟 이동을 일시정지하고 새 타겟을 향해 이동후 공격. 이때 프로퍼티에 따라 원래 타겟과 거리가 멀어지면 다시 이동 재개 여부
    {
        get { return m_isHold; }
        set { m_isHold = value; }
    }

    Rigidbody m_rigidbody; // 캐릭터 몸체의 물리적 정보
    public Rigidbody Rigidbody   // 캐릭터 몸체의 물리적 정보
    {
        get { return m_rigidbody; }
        set { m_rigidbody = value; }
    }
    CapsuleCollider m_collider; // 캐릭터의 충돌 정보
    public CapsuleCollider Collider  // 캐릭터의 충돌 정보
    {
        get { return m_collider; }
        set { m_collider = value; }
    }

    /// <summary>
    /// Effective world radius: the collider radius scaled by the X scale only. For example, scale
    /// 1.5 and colRadius 0.4 give 0.6. Init must have created the collider first.
    /// </summary>
    public float Radius // 캐릭터 충돌 반경.(크기에 따라 가변적)
    {
        get { return Transform.localScale.x * Collider.radius; }
    }

    /// <summary>
    /// Int copies taken from CharData during Init, so later changes to CharData do not alter these
    /// entry values.
    /// </summary>
    int m_enetryLevel = 0; // 던전 입장시 레벨
    int m_enetryExp = 0; // 던전 입장시 경험치

    public int EnetryLevel
    {
        get { return m_enetryLevel; }
    }

    public int EnetryExp
    {
        get { return m_enetryExp; }
    }

    /// <summary>
    /// With a null charData this returns before creating anything, which leaves every component
    /// reference null. Order matters below: Stat is initialized before the Rigidbody reads
    /// Stat.Mass, Renderer before the collider asks it for height and center, the collider before
    /// Radius sizes the shadow, and LoadSounds before SetState, because playing the IDLE animation
    /// looks up the sound table.
    /// </summary>
    public virtual void Init(CharData charData, // 캐릭터(몬스터) 초기화
        TEAM_TYPE teamType, // 캐릭터가 소속될 팀 종류
        DungeonManager dunManager, // 캐릭터가 소속될 던전 매니저
        bool isMonster = false) // 몬스터 여부
    {
        if (charData == null)
        {
            Debuger.Log("charData not found!");
            return;
        }

        gameObject.ReAssignShader();

        // Id is taken from charData.dbIndex here for monsters as well.
        m_id = charData.dbIndex;
        TeamType = teamType;
        IsMonster = isMonster;
        m_charData = charData;
        m_enetryExp = m_charData.exp;
        m_enetryLevel = m_charData.level;
        m_dungeonManager = dunManager;

        m_transform = this.transform;
        m_transform.gameObject.SetActive(true);
        m_animator = m_transform.gameObject.GetComponent<Animator>();

        // Each helper is added to the same GameObject and handed this instance, so helpers reach
        // their siblings through the CharacterBase properties. A helper's own Init runs while the
        // helpers initialized after it are still null.
        m_movement = m_transform.gameObject.AddComponent<CharacterMovement>();
        m_movement.Init(this);

        m_renderer = m_transform.gameObject.AddComponent<CharacterRenderer>();
        m_renderer.Init(this);

        m_skill = m_transform.gameObject.AddComponent<CharacterSkill>();
        m_skill.Init(this);

        m_buff = m_transform.gameObject.AddComponent<CharacterBuff>();
        m_buff.Init(this);

        m_stat = m_transform.gameObject.AddComponent<CharacterStat>();
        m_stat.Init(this);

        m_charUI = m_transform.gameObject.AddComponent<CharacterUI>();
        m_charUI.Init(this);

        TargetChar = null;

        // The path queue is created only here. Afterwards it is only cleared or refilled
        // (ResetTargetPos, UpdateFearPosition), unless a caller replaces it through TargetPos.
        m_targetPos = new Queue<Vector3>();

        TimeScale = 1.0f;

        // Drag 100 damps any velocity almost at once and gravity is off, so the body only moves
        // where it is pushed. SetState later swaps this mass between Stat.Mass while running and
        // ten times that in other states.
        Rigidbody = m_transform.gameObject.AddComponent<Rigidbody>();
        Rigidbody.mass = Stat.Mass;
        Rigidbody.drag = 100;
        Rigidbody.useGravity = false;
        // Freezing all rotation and the Y position keeps collisions from tipping the character or
        // lifting it off the ground plane; pushes can only slide it horizontally.
        Rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionY;

        Collider = m_transform.gameObject.AddComponent<CapsuleCollider>();
        Collider.center = Vector3.zero;
        Collider.radius = this.CharData.tableData.colRadius;
        // Height and center come from the renderer, so the capsule follows the model's local
        // bounds, while the radius comes from the table's colRadius.
        Collider.height = Renderer.GetLocalHeight();
        Collider.center = Renderer.GetRenderLocalCenter();

        // The shadow is sized by Radius, which is why it is attached only after the collider
        // radius is set.
        m_shadow = Singleton<ShadowManager>.Instance.AttachChildShadow(m_transform, Radius, false);

        m_effect = m_transform.gameObject.AddComponent<CharacterEffect>();
        m_effect.Init(this);

        gameObject.ReAssignShader();

        IsAttackWait = false;
        // Must run before the SetState below: PlayCurrentAnimation calls PlayStateSound, which
        // reads m_StateSounds.
        LoadSounds();

        SetState(CHAR_STATE.IDLE, true);
    }

    public void InitTutorialCharacter(CharData charData, // 튜토리얼 캐릭터 초기화
        TEAM_TYPE teamType, // 캐릭터가 소속될 팀 종류
        DungeonManager dunManager, // 튜토리얼 캐릭터가 소속될 던전 매니저
        bool isMonster)
    {
        // The flag is set before Init, so it is already true while the components are being
        // initialized.
        IsTutorialCharacter = true;
        Init(charData, teamType, dunManager, isMonster);
    }

    /// <summary>
    /// Drops references to the helpers and managers. Because m_transform becomes null, a later
    /// UpdateCoroutine call on this instance returns immediately.
    /// </summary>
    void OnDestroy() // 캐릭터(몬스터) 파괴
    {
        m_transform = null;
        m_shadow = null;
        m_charUI = null;
        m_effect = null;
        m_StateSounds = null;

        m_animator = null;
        m_renderer = null;

        m_dungeonManager = null;
        m_stat = null;
        m_skill = null;
        m_charData = null;
        m_buff = null;
    }

    // 캐릭터(몬스터)를 전투에 활성화시키거나 비활성화. 
    // applyCameraTarget false면 카메라 흔들림 등 카메라 링크를 걸린 캐릭터가 특정 조건으로 원래 포지션으로 돌아가지 않거나 원하지않은 연출이 나오게되므로,
    // 그런경우에는 false로 처리해서 카메라 타겟으로 설정되는 것을 막음.
    public void SetActive(bool b, bool applyCameraTarget = false)
    {
        Transform.gameObject.SetActive(b);

        if (b)
        {
            // Resets speed and state so the character can be reused. SetTimeScale still keeps 0 if
            // the character is alive and frozen or paralyzed, and a buff condition can take over
            // the IDLE request. Condition effects are redrawn from the current buff list because
            // deactivation hid every effect.
            SetTimeScale(1.0f);
            SetState(CHAR_STATE.IDLE, true);

            Renderer.ResetShader();

            Effect.ShowConditionEffect(Buff.GetBuffList());
            Effect.SetActiveBottomEffect(true);

            // 캐릭터가 비활성화 될 때는 false값으로 요청이 들어와 처리가 될 수 있으므로..
            if (applyCameraTarget)
            {
                m_dungeonManager.CamManager.AddTarget(this);
            }

            // Shadow and renderer read the graphic quality option on every activation, so an
            // option changed while the character was hidden is applied when it reappears.
            OptionManager.GraphicQuality quality = Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality);
            Shadow.SetQuality(quality);
            Renderer.SetQuality(quality);
        }
        else
        {
            // Cancelling clears TargetChar and, for a player character that owns the current skill
            // event, ends that event. Emptying the path queue means reactivation does not resume
            // an old route.
            CancelSkill();

            Effect.HideAllEffect();
            CharUI.HideBuffLabel();
            ResetTargetPos();

            if (applyCameraTarget)
            {
                m_dungeonManager.CamManager.RemoveTarget(this);
            }
        }
    }

    /// <summary>
    /// Every skill in Skill.GetSkillList is passed to the skill manager's reservation removal,
    /// whether or not it was reserved.
    /// </summary>
    public void RemoveReservationSkill() // 예약된 스킬 취소
    {
        List<DungeonSkillData> skillDataList = Skill.GetSkillList();

        for (int i = 0; i < skillDataList.Count; i++)
        {
            m_dungeonManager.SkillManager.RemoveReservationSkill(skillDataList[i]);
        }
    }

    public Dictionary<CHAR_STATE, AudioClip> m_StateSounds = null; // 캐릭터(몬스터) 사운드 Dictionary

    /// <summary>
    /// Builds the state-to-clip table by trying one resource path per CHAR_STATE value. A state
    /// whose clip does not load is simply absent, and PlayStateSound then plays nothing for it.
    /// </summary>
    void LoadSounds() // 캐릭터(몬스터) 사운드 로드
    {
        m_StateSounds = new Dictionary<CHAR_STATE, AudioClip>();

        string basePath = m_charData.tableData.basePath;
        foreach (CHAR_STATE state in System.Enum.GetValues(typeof(CHAR_STATE)))
        {
            // Path pattern is Character/<basePath>/<basePath>_<state as int>_se_shoot. For
            // example, basePath B and a state whose value is 3 give Character/B/B_3_se_shoot.
            string path = Util.CombineString("Character/", basePath, "/", basePath, "_", ((int)state).ToString(), "_se_shoot");
            Object clip = ResourcesLoader.Load(path);

            if (null != clip)
            {
                m_StateSounds.Add(state, clip as AudioClip);
            }
        }
    }

    /// <summary>
    /// Waits delay seconds of scaled time and then calls SetState whatever the state has become in
    /// the meantime. UseSkillWithoutCutSceneAndCamera uses it to leave SKILLWAIT.
    /// </summary>
    public IEnumerator SetStateWithDelay(CHAR_STATE state, float delay, bool showEffect = true)
    {
        yield return new WaitForSeconds(delay);
        SetState(state, showEffect);
    }

    // 캐릭터(몬스터) 상태 변경. showEffect = 이펙트 출력여부
    public virtual void SetState(CHAR_STATE state, bool showEffect = true)
    {
        // An IDLE request goes to the buff component first. When it reports that a condition state
        // was applied instead, nothing below runs, so PrevState, the animation and the mass stay
        // untouched.
        if (state.Equals(CHAR_STATE.IDLE) && Buff.UpdateStateByCondition())
        {
            // IDLE 상태일때 - 바닥이미지나 이펙트를 이용하는 버프가 유지되고 있는지 체크 후 부여해줌.
            return;
        }

        // 내부 개발팀 요청, 일정기간동안 종족침공 테스트 하는데 보스의 피격상태는 무시해야함.
        if ((DungeonMode.RAID_MODE == m_dungeonManager.Mode ||
            (DungeonMode.WORLD_BOSS_MODE == m_dungeonManager.Mode && Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.IsWorldBossMode())) &&
            IsMonster == true && state.Equals(CHAR_STATE.HITTED) &&
            ((MonsterBase)this).MonsterData.type == MONSTER_TYPE.BOSS)
            return;

        // The filter just above drops HITTED for boss monsters in raid mode, or in world boss mode
        // while the player data reports world boss mode on, so struck bosses keep their current
        // animation. PrevState must be captured before State is overwritten, because the
        // skill-cancel check below compares the two.
        PrevState = State;
        State = state;

        // Animation, effect and sound switch to the new State before the per-state side effects
        // below run.
        PlayCurrentAnimation(showEffect); // 캐릭터 애니메이션 변경

        // For example, SKILL2 to SKILL3 keeps the skill going, while SKILL1 to HITTED or IDLE
        // cancels it, which also clears TargetChar.
        if ((PrevState.Equals(CHAR_STATE.SKILL1) ||
            PrevState.Equals(CHAR_STATE.EXSKILL) ||
            PrevState.Equals(CHAR_STATE.SKILLWAIT) ||     // 보스 스킬 출력대기동안 스킬 취소하는 경우 대비.
            PrevState.Equals(CHAR_STATE.SKILL2) ||
            PrevState.Equals(CHAR_STATE.SKILL3) ||
            PrevState.Equals(CHAR_STATE.SKILL4)) &&
            ((State.Equals(CHAR_STATE.SKILL1) ||
            State.Equals(CHAR_STATE.EXSKILL) ||
            State.Equals(CHAR_STATE.SKILLWAIT) ||     // 보스 스킬 출력대기동안 스킬 취소하는 경우 대비.
            State.Equals(CHAR_STATE.SKILL2) ||
            State.Equals(CHAR_STATE.SKILL3) ||
            State.Equals(CHAR_STATE.SKILL4)) == false))
        {
            // 원거리 공격의 경우 첫 타격이 날라가기 전 혹은 연계 스킬의 경우 중간 스킬로 넘어가기 전에 스킬 상태 타입이 다른 상태로 바뀌면 리셋해줌.
            CancelSkill();
        }

        if (state.Equals(CHAR_STATE.IDLE))
        {
            Effect.HideNormalEffect();
        }
        else if (state.Equals(CHAR_STATE.DIE))
        {
            // Dying forces the time scale back to 1: State is already DIE, so SetTimeScale skips
            // its freeze check. It then clears all skills and effects and disables the collider so
            // the body no longer blocks others. Monsters start the box-drop coroutine on the
            // WorldData singleton rather than on themselves.
            SetTimeScale(1.0f);
            Skill.ResetAllSkill();
            Effect.HideAllEffect();

            Collider.enabled = false;

            if (IsMonster)
            {
                Singleton<WorldData>.Instance.StartCoroutine(m_dungeonManager.StartBoxDrop((MonsterBase)this));
            }
        }
        else if (state.Equals(CHAR_STATE.REVIVE))
        {
            // REVIVE also counts as dead in IsDead, so the time scale returns to 1 here too, and
            // the UI and all effects are hidden.
            SetTimeScale(1.0f);
            CharUI.SetActive(false);
            Effect.HideAllEffect();
        }
        else if (state.Equals(CHAR_STATE.STUN) || state.Equals(CHAR_STATE.KNOCKDOWN))
        {
            Effect.HideNormalEffect();
        }
        else if (state.Equals(CHAR_STATE.HITTED))
        {
        }
        else if (state.Equals(CHAR_STATE.ATTACK1) || state.Equals(CHAR_STATE.ATTACK2))
        {
            // Starts the attack cooldown. IsAttackWait stays true for the attacker's buffed
            // AttackSpeed value in seconds, then ReleaseAttackWait clears it. For example, 1.2
            // keeps it set for 1.2 s.
            IsAttackWait = true;
            Invoke("ReleaseAttackWait", Stat.GetBuffStatValue(CHAR_STAT_TYPE.AttackSpeed));
        }

        // A running character uses its normal mass and every other state uses ten times it, so 50
        // becomes 500. A runner pushing into a standing or attacking character mostly moves itself
        // rather than the other.
        if (state.Equals(CHAR_STATE.RUN))
        {
            if (null != Rigidbody)
            {
                Rigidbody.mass = Stat.Mass;
            }

            Effect.HideNormalEffect();
        }
        else
        {
            if (null != Rigidbody)
            {
                Rigidbody.mass = Stat.Mass * 10.0f;
            }
        }
    }

    /// <summary>
    /// Maps the current State to the Animator state name used by PlayCurrentAnimation and
    /// SetTimeScale. The branches test State, and both callers pass State. Any unlisted state
    /// yields an empty string.
    /// </summary>
    string GetAnimationStateNameByState(CHAR_STATE state) // 상태에 따른 애니메이션 name을 가져옴.
    {
        if (State.Equals(CHAR_STATE.IDLE))
        {
            return "Idle";
        }
        else if (State.Equals(CHAR_STATE.RUN))
        {
            return "Run";
        }
        else if (State.Equals(CHAR_STATE.FLY))
        {
            return "Fly";
        }
        else if (State.Equals(CHAR_STATE.ATTACK1))
        {
            return "Attack1";
        }
        else if (State.Equals(CHAR_STATE.ATTACK2))
        {
            return "Attack2";
        }
        else if (State.Equals(CHAR_STATE.HITTED))
        {
            return "Hit";
        }
        else if (State.Equals(CHAR_STATE.DIE))
        {
            return "Die";
        }
        else if (State.Equals(CHAR_STATE.SKILL1))
        {
            return "Sk1";
        }
        else if (State.Equals(CHAR_STATE.EXSKILL))
        {
            return "ExSkill";
        }
        else if (State.Equals(CHAR_STATE.STUN))
        {
            return "Stun";
        }
        else if (State.Equals(CHAR_STATE.WIN))
        {
            return "Win";
        }
        else if (State.Equals(CHAR_STATE.KNOCKDOWN))
        {
            return "KnockDown";
        }
        else if (State.Equals(CHAR_STATE.LOBBYIDLE))
        {
            return "LobbyIdle";
        }
        else if (State.Equals(CHAR_STATE.LOBBYTOUCH))
        {
            return "LobbyTouch";
        }
        else if (State.Equals(CHAR_STATE.REVIVE))
        {
            return "Revive";
        }
        else if (State.Equals(CHAR_STATE.SKILLWAIT))
        {
            return "SkillWait";
        }
        else if (State.Equals(CHAR_STATE.BOSSAPPEAR))
        {
            return "BossAppear";
        }
        else if (State.Equals(CHAR_STATE.LOBBYIDLE2))
        {
            return "LobbyIdle2";
        }
        else if (State.Equals(CHAR_STATE.SKILL2))
        {
            return "Sk2";
        }
        else if (State.Equals(CHAR_STATE.SKILL3))
        {
            return "Sk3";
        }
        else if (State.Equals(CHAR_STATE.SKILL4))
        {
            return "Sk4";
        }

        return string.Empty;
    }

    /// <summary>
    /// IDLE cross-fades over 0.2 s; run, fly, die, stun, win, lobby, revive, skill wait and boss
    /// appear cross-fade over 0.1 s. Attack, hit, knockdown and skill states instead Play from
    /// normalized time 0, so entering the same state again restarts the clip. A state with no
    /// branch changes no clip but still gets the speed reset, effect and sound below.
    /// </summary>
    void PlayCurrentAnimation(bool showEffect = true) // 현재 상태로 애니메이션 변경
    {
        string animationStateName = GetAnimationStateNameByState(State);

        // 상태 변화에 따라 현재 animation을 변경한다.
        if (State.Equals(CHAR_STATE.IDLE))
        {
            Animator.CrossFade(animationStateName, 0.2f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.RUN))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.FLY))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.ATTACK1))
        {
            Animator.Play(animationStateName, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.ATTACK2))
        {
            Animator.Play(animationStateName, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.HITTED))
        {
            Animator.Play(animationStateName, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.DIE))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.SKILL1))
        {
            Animator.Play(animationStateName, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.EXSKILL))
        {
            Animator.Play(animationStateName, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.STUN))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.WIN))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.KNOCKDOWN))
        {
            Animator.Play(animationStateName, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.LOBBYIDLE))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.LOBBYTOUCH))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.REVIVE))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.SKILLWAIT))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.BOSSAPPEAR))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.LOBBYIDLE2))
        {
            Animator.CrossFade(animationStateName, 0.1f, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.SKILL2))
        {
            Animator.Play(animationStateName, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.SKILL3))
        {
            Animator.Play(animationStateName, 0, 0f);
        }
        else if (State.Equals(CHAR_STATE.SKILL4))
        {
            Animator.Play(animationStateName, 0, 0f);
        }

        CurAnimationName = animationStateName;
        // Animator speed returns to 1 on every state change. A zero time scale is held by Update
        // replaying the pose, not by this speed.
        Animator.speed = 1.0f;

        // Skill states pass the current skill data so the effect can use skill-specific settings
        // and the skill event camera; other states play the plain effect for their state. The
        // state sound plays whatever showEffect is.
        if (showEffect)
        {
            if (State.Equals(CHAR_STATE.SKILL1) ||
            State.Equals(CHAR_STATE.EXSKILL) ||
            State.Equals(CHAR_STATE.SKILL2) ||
            State.Equals(CHAR_STATE.SKILL3) ||
            State.Equals(CHAR_STATE.SKILL4))
            {
                DungeonSkillData data = Skill.GetCurSkillData();

                bool useSkillEventCamera = true;

                Effect.PlayEffect(State, useSkillEventCamera, data);
            }
            else
            {
                Effect.PlayEffect(State, true);
            }
        }

        PlayStateSound(State);
    }
    /// <summary>
    /// The clip is delayed by the state effect's SoundDelay so the sound lines up with the effect.
    /// With no effect the delay is 0, and a state without a loaded clip plays nothing.
    /// </summary>
    public void PlayStateSound(CHAR_STATE state)
    {
        if (m_StateSounds.ContainsKey(state))
        {
            // sound는 effect의 딜레이 시간에 출력되게 한다.
            Effect effect = Effect.GetEffect(state);
            float delay = (null != effect) ? effect.SoundDelay : 0;

            Singleton<SoundManager>.Instance.PlaySe(m_StateSounds[state], delay);
        }
    }

    // 캐릭터 AI 및 버프 관련 코루틴 처리
    public virtual void UpdateCoroutine(float deltaTime)
    {
        // Returns once OnDestroy has cleared m_transform.
        if (null == m_transform)
        {
            return;
        }

        // 캐릭터가 활성화되어있을 때만 업데이트;
        if (Transform.gameObject.activeSelf)
        {
            // Movement and UI tick only while the GameObject is active. Buffs and skills tick even
            // when it is inactive, but only outside skill events, the boss-appear phase and the
            // game-end state.
            Movement.UpdateCoroutine(deltaTime);
            CharUI.UpdateCoroutine(deltaTime);
        }

        // 캐릭터는 보스등장 도중이거나 승패처리가 된 경우에도 버프 및 스킬처리는 계속 진행됨. 사실 진행될 필요가 없는데. 기존 로직에 변화로직을 넣으면 이슈가 발생할 수 있을 것 같아 최소화
        if (false == m_dungeonManager.IsSkillEvent())
        {
            if (!m_dungeonManager.State.Equals(DUNGEON_STATE.BOSSAPPEAR) && !m_dungeonManager.IsGameEndState())
            {
                Buff.UpdateCoroutine(deltaTime);
                Skill.UpdateCoroutine(deltaTime);
            }
        }
    }
    /// <summary>
    /// While TimeScale is exactly 0, each frame plays the current layer-0 state again at its own
    /// normalized time, which pins the pose. A non-zero SetTimeScale ends this.
    /// </summary>
    void Update()
    {
        if (TimeScale.Equals(0))
        {
            AnimatorStateInfo stateInfo = Animator.GetCurrentAnimatorStateInfo(0);
            Animator.Play(stateInfo.shortNameHash, 0, stateInfo.normalizedTime);	// 시간 정지
        }
    }

    /// <summary>
    /// SetForcedTarget uses this to keep the current target during an action.
    /// </summary>
    public bool IsAttacking() // State가 Attack이면 true 아니면 false
    {
        return State.Equals(CHAR_STATE.ATTACK1) ||
            State.Equals(CHAR_STATE.ATTACK2) ||
            State.Equals(CHAR_STATE.SKILL1) ||
            State.Equals(CHAR_STATE.EXSKILL) ||
            State.Equals(CHAR_STATE.SKILL2) ||
            State.Equals(CHAR_STATE.SKILL3) ||
            State.Equals(CHAR_STATE.SKILL4) ||
            State.Equals(CHAR_STATE.SKILLWAIT);       // 보스 스킬 출력 대기동안 공격 판정이 나오면 이상하기 때문
    }

    void ReleaseAttackWait() // 모션출력이 완료되어 모션겹침을 방지하를 위해 대기하는 상황이 끝난 경우
    {
        IsAttackWait = false;
    }

    // 타겟 캐릭터 정하기
    // 도발 버프로 인해 강제로 타겟이 지정되었다면 그 캐릭터를 타겟팅함.
    // 강제 공격 타겟이 지정되어 있으며 그 타겟이 죽지 않았다면 그 캐릭터를 타겟팅
    // 그 외에는 강제 타겟을 리셋하고 일반 상황에서의 타겟 찾기

    public void SetTarget()
    {
        // If the Provocation sender is missing or dead, the code falls through to the
        // forced-target check instead of returning.
        Buff buff = Buff.FindBuff(CHAR_CONDITION_TYPE.Provocation);
        if (null != buff)
        {
            CharacterBase t = buff.GetBuffSender();
            if (null != t && !t.IsDead())
            {
                TargetChar = t;
                // 도발 상태이면 기존 강제 타겟은 무시.
                ForcedTargetChar = null;
                return;
            }
        }

        if (null != ForcedTargetChar && !ForcedTargetChar.IsDead())
        {
            TargetChar = ForcedTargetChar;
        }
        else
        {
            // A forced target found dead is cleared, so it is not checked again on later calls.
            ForcedTargetChar = null;

            SearchTargetChar();
        }
    }
    /// <summary>
    /// Picks the closest living character of the opposing team within Stat.SearchRange, or of its
    /// own team excluding itself while confused. Monsters that are not confused also consider the
    /// dungeon's Stone. With nothing in range, TargetChar becomes null.
    /// </summary>
    public void SearchTargetChar()
    {
        TEAM_TYPE targetTeamType = m_teamType.Equals(TEAM_TYPE.MYTEAM) ? TEAM_TYPE.ENEMY : TEAM_TYPE.MYTEAM;
        bool isConfusion = Buff.IsBuffed(CHAR_CONDITION_TYPE.Confusion);
        if (isConfusion)
        {
            targetTeamType = m_teamType;
        }

        List<CharacterBase> charList = m_dungeonManager.GetTeamCharList(targetTeamType);
        // 99999 only seeds the comparison; the SearchRange test is what limits candidates. Because
        // the comparison is strict, a tie keeps the earlier list entry, and the Stone replaces a
        // character only when it is strictly closer.
        float minDist = 99999;
        CharacterBase t = null;

        for (int i = 0; i < charList.Count; i++)
        {
            if (charList[i].IsDead())
            {
                continue;
            }

            if (charList[i].Equals(this))
            {
                continue;
            }

            float dist = Vector3.Distance(this.Position, charList[i].Position);
            if (dist <= Stat.SearchRange && dist < minDist)
            {
                minDist = dist;
                t = charList[i];
            }
        }

        if (IsMonster && null != m_dungeonManager.Stone && !m_dungeonManager.Stone.IsDead() && !isConfusion)
        {
            float dist = Vector3.Distance(this.Position, m_dungeonManager.Stone.Position);

            if (dist <= Stat.SearchRange && dist < minDist)
            {
                minDist = dist;
                t = m_dungeonManager.Stone;
            }
        }

        TargetChar = t;
    }

    /// <summary>
    /// Returns at game end before any damage. If the state's effect has a projectile, the hit goes
    /// to Effect.Shoot with the counts; otherwise TargetChar is hit at once, so TargetChar must be
    /// set on that path. The aroused passive fires only on the hit where curAtkCount equals
    /// lastAtkCount, and only if that hit did not miss.
    /// </summary>
    public void ShootNormalAttack(CHAR_STATE state, float damageRate, int curAtkCount, int lastAtkCount)
    {
        if (DungeonManager.Instance.IsGameEndState())
        {
            return;
        }

        Effect effect = this.Effect.GetEffect(state);
        if (null != effect && null != effect.GetProjectile())
        {
            Effect.Shoot(state, damageRate, curAtkCount, lastAtkCount, effect.ProjectileSpeed, null);
        }
        else
        {
            DamageInfo di = TargetChar.Hitted(this, state, damageRate, 0f);

            // 반복 공격 발사체 출력이 끝났을 때 궁극기 상승.
            if (curAtkCount.Equals(lastAtkCount) && di.isMiss.Equals(false))
            {
                Skill.ProcessArousedPassive();
            }
        }

        // The explosion plays once per sequence, with or without a projectile: on count 0 for
        // FIRST_ATTACK, or on the count equal to lastAtkCount for LAST_ATTACK. For example,
        // lastAtkCount 2 with LAST_ATTACK explodes on the third call (counts 0, 1, 2).
        if (null != effect && null != effect.GetExplosionEffect())
        {
            if (effect.ExplosionTiming.Equals(EXPLOSION_TIMING_TYPE.FIRST_ATTACK) && curAtkCount.Equals(0))
            {
                Effect.Explosion(effect);
            }
            else if (effect.ExplosionTiming.Equals(EXPLOSION_TIMING_TYPE.LAST_ATTACK) && curAtkCount.Equals(lastAtkCount))
            {
                Effect.Explosion(effect);
            }
        }
    }

    /// <summary>
    /// Skill.GetCurSkillData must return data whenever this runs, since both branches read it. The
    /// final-hit count given to Shoot and ProcessSkill is skillData.GetLastDamageTiming(), while
    /// the explosion check below compares against the lastAtkCount argument. Projectile skills stop
    /// after Shoot, with no chain, camera or explosion step here.
    /// </summary>
    public void ShootSkillAttack(CHAR_STATE state, float damageRate, int curAtkCount, int lastAtkCount)
    {
        DungeonSkillData skillData = Skill.GetCurSkillData();

        Effect effect = this.Effect.GetEffect(state);

        if (null != effect && null != effect.GetProjectile())
        {
            Effect.Shoot(state, damageRate, curAtkCount, skillData.GetLastDamageTiming(), effect.ProjectileSpeed, skillData);
        }
        else
        {

            if (null != effect && effect.ProjectileType.Equals(PROJECTILE_TYPE.CHAINING))
            {
                effect.ShowChainLightning(skillData);
            }

            // Non-projectile skills apply their effect through Skill.ProcessSkill; chaining
            // effects draw the chain lightning just before, and only MYTEAM casters shake the
            // camera.
            Skill.ProcessSkill(damageRate, curAtkCount, skillData.GetLastDamageTiming());

            // 내 팀 캐릭터이면 카메라 흔들림 이벤트 발생.
            if (this.TeamType.Equals(TEAM_TYPE.MYTEAM) && null != effect)
            {
                m_dungeonManager.CamManager.SkillVibrate(effect);
            }

            if (null != effect && null != effect.GetExplosionEffect())
            {
                if (effect.ExplosionTiming.Equals(EXPLOSION_TIMING_TYPE.FIRST_ATTACK) && curAtkCount.Equals(0))
                {
                    Effect.Explosion(effect, skillData);
                }
                else if (effect.ExplosionTiming.Equals(EXPLOSION_TIMING_TYPE.LAST_ATTACK) && curAtkCount.Equals(lastAtkCount))
                {
                    Effect.Explosion(effect, skillData);
                }
            }
        }
    }


    /// <summary>
    /// Returns the DamageInfo after applying it. resultDamage is negative for damage and 0 for a
    /// miss, and both take the first branch; positive values are heals and take the second.
    /// skillData supplies the enchant level and the Extreme check, and optionData decides whether
    /// the skill formula is used.
    /// </summary>
    public virtual DamageInfo Hitted(     // 공격받기
        CharacterBase sendChar,    // 공격자
        CHAR_STATE state,   // 공격받은 상태
        float damageRate,     // 데미지 퍼센트
        float applyValue,      // 부가 수치
        DungeonSkillData skillData = null,
        SkillOptionTableData optionData = null)
    {
        int enchant = (null == skillData) ? 0 : skillData.skillData.enchant;

        // applyValue scales the finished result after hit, defence and crit. For example, -100
        // with applyValue 0.2 becomes -120.
        DamageInfo di = CalculateCharDamage(sendChar, damageRate, enchant, optionData);

        // 이렉터용 데미지 조정( HP는 건드리지 않음 - 부가 수치 )
        di.resultDamage *= (1.0f + applyValue);

        // 체력회복 이펙트는 데미지가 0일때조차 나와야 하기 때문에 이쪽을 건드릴 수 없다.
        if (di.resultDamage <= 0.0f)
        {
            // Damage is applied before the death check below. If applying it leaves the target
            // dead (DIE or REVIVE), the else branch rewards the attacker with SP instead of
            // running the buff reactions.
            Stat.AddStat(sendChar, di);

            // A miss still goes through AddStat above with 0 damage, but it skips every reaction,
            // SP change and hit effect.
            if (!di.isMiss)
            {
                if (!IsDead())
                {
                    // 대기 상태일 때만 피격 모션으로 바뀜
                    if (State.Equals(CHAR_STATE.IDLE))
                    {
                        // Only an idle target flinches; a target that is running, attacking or
                        // stunned keeps its state.
                        SetState(CHAR_STATE.HITTED);
                    }

                    // 반사 효과
                    Buff buff = Buff.FindBuff(CHAR_CONDITION_TYPE.Reflect);

                    if (null != buff)
                    {
                        // Reflect sends a share of the already negative damage back to the
                        // attacker, credited to this character. For example, -1000 with StatRate
                        // 0.3 deals -300 to sendChar. It also plays a thorn effect parented to
                        // this character's Body effect point.
                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;
                        sendChar.Stat.AddStat(this, newDi);

                        GameObject go = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/B_Thorne");
                        go.AddComponent<EffectAutoDestroy>();
                        go.transform.parent = Effect.GetEffectPositionObject("Body").transform;
                        go.transform.localPosition = Vector3.zero;
                    }

                    // 흡혈 효과
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.BloodSucking);

                    if (null != buff)
                    {
                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        // Multiplying by -1 turns the negative damage into healing for the
                        // attacker. For example, -1000 with StatRate 0.2 restores 200 HP to
                        // sendChar.
                        newDi.resultDamage = di.resultDamage * buff.StatRate * -1.0f;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;
                        sendChar.Stat.AddStat(sendChar, newDi);

                        sendChar.Effect.ShowVampEffect();
                    }

                    // 데미지 증폭 효과
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.AddDamage);

                    // Each AddDamage variant adds a separate extra hit on this character worth the
                    // damage times StatRate. The plain variant always applies. The Boss, Crack and
                    // Normal variants apply only when this is a monster of that type, and the
                    // Offense, Defence and Support variants only when this character's table
                    // mainType matches. Several variants can stack on one hit.
                    if (null != buff)
                    {
                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;
                        Stat.AddStat(sendChar, newDi);
                    }

                    // 데미지 증폭 보스 효과
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.AddDamage_Boss);

                    // IsMonster is tested before the MonsterBase cast, so the cast is only reached
                    // for monsters.
                    if (null != buff && IsMonster && ((MonsterBase)this).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
                    {
                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;
                        Stat.AddStat(sendChar, newDi);
                    }

                    // 데미지 증폭 틈새 효과
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.AddDamage_Crack);

                    if (null != buff && IsMonster && ((MonsterBase)this).MonsterData.type.Equals(MONSTER_TYPE.CRACK))
                    {
                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;
                        Stat.AddStat(sendChar, newDi);
                    }

                    // 데미지 증폭 일반 효과
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.AddDamage_Normal);

                    if (null != buff && IsMonster && ((MonsterBase)this).MonsterData.type.Equals(MONSTER_TYPE.NORMAL))
                    {
                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;
                        Stat.AddStat(sendChar, newDi);
                    }

                    // 데미지 증폭 타입공격자 효과
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.AddDamage_Offense);

                    if (null != buff && CharData.tableData.mainType.Equals(CHAR_TYPE.OFFENSE))
                    {
                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;
                        Stat.AddStat(sendChar, newDi);
                    }

                    // 데미지 증폭 타입수비 효과
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.AddDamage_Defence);

                    if (null != buff && CharData.tableData.mainType.Equals(CHAR_TYPE.DEFENSE))
                    {
                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;
                        Stat.AddStat(sendChar, newDi);
                    }

                    // 데미지 증폭 타입지원 효과
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.AddDamage_Support);

                    if (null != buff && CharData.tableData.mainType.Equals(CHAR_TYPE.SUPPORT))
                    {
                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;
                        Stat.AddStat(sendChar, newDi);
                    }

                    // 스플래쉬 효과( 공격자 )
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.Splash_Attacker);

                    if (null != buff)
                    {
                        // Splash_Attacker damages every other member of this character's team
                        // standing within 2.5 units of the attacker, for the damage times
                        // StatRate. Splash_Hitter below measures the same 2.5 units from this
                        // character instead. One DamageInfo instance is shared by all receivers.
                        List<CharacterBase> charList = DungeonManager.Instance.GetTeamCharList(TeamType);

                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;

                        for (int i = 0; i < charList.Count; i++)
                        {
                            if (!charList[i].Equals(this) && Vector3.Distance(charList[i].Position, sendChar.Position) <= 2.5f)
                            {
                                charList[i].Stat.AddStat(sendChar, newDi);
                            }
                        }
                    }

                    // 스플래쉬 효과( 피격자 )
                    buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.Splash_Hitter);

                    if (null != buff)
                    {
                        List<CharacterBase> charList = DungeonManager.Instance.GetTeamCharList(TeamType);

                        DamageInfo newDi = new DamageInfo();
                        newDi.isCritical = false;
                        newDi.isMiss = false;
                        newDi.resultDamage = di.resultDamage * buff.StatRate;
                        newDi.statType = CHAR_STAT_TYPE.HealthPoint;

                        for (int i = 0; i < charList.Count; i++)
                        {
                            if (!charList[i].Equals(this) && Vector3.Distance(charList[i].Position, Position) <= 2.5f)
                            {
                                charList[i].Stat.AddStat(sendChar, newDi);
                            }
                        }
                    }
                }
                else
                {
                    // 궁극기 캐릭터의 경우 스킬 발동 출력 동안은 게이지를 상승 시키지 않음.
                    if (skillData == null || skillData.skillData.tableData.type.Equals(SKILL_TYPE.Extreme) == false)
                    {
                        // Reached when the target is dead after the damage. The attacker gains a
                        // flat 50 SP unless the hit came from an Extreme skill; a null skillData
                        // counts as not Extreme.
                        sendChar.Stat.AddSp(50.0f);
                    }
                }

                // Runs for every hit that did not miss, whether or not the target is dead. Because
                // resultDamage is negative, this adds SP to the target in proportion to HP lost:
                // 500 damage with MaxHp 10000 and MaxSp 1000 gives 500/10000*1000*0.8 = 40 SP. The
                // attacker then gains 30 times damageRate, for example 45 at 1.5.
                Stat.AddSp(-di.resultDamage / (float)(double)Stat.MaxHp * (float)Stat.MaxSp * 0.8f);
                sendChar.Stat.AddSp(30.0f * damageRate);

                sendChar.Effect.PlayHitEffect(state, this);

                // 공격한 캐릭터가 내 팀일 경우 크리발동시 카메라 여진 출력
                if (sendChar.TeamType.Equals(TEAM_TYPE.MYTEAM) && di.isCritical)
                {
                    m_dungeonManager.CamManager.Vibrate(0.2f, true, true, true, 0.3f);
                }
            }
        }
        else if (di.resultDamage > 0.0f)
        {
            // Positive results are heals and are applied with no miss, death or buff handling.
            Stat.AddStat(sendChar, di);

            // 체력회복 이펙트 출력
            sendChar.Effect.PlayHitEffect(state, this);
        }

        return di;
    }

    /// <summary>
    /// Trap hits always land and never crit, because CalculateTrapDamage passes
    /// isConditionSkillRate as true into GetDamageResult. An active Shield buff takes the whole hit
    /// through DecreaseShieldAmount and skips the flash, the HP change and the state change.
    /// </summary>
    public void Hitted(TrapBase sendTrap, float damageRate)
    {
        DamageInfo di = CalculateTrapDamage(sendTrap, damageRate, sendTrap.GetData().atk);

        Buff buff = Buff.FindBuff(CHAR_CONDITION_TYPE.Shield);
        if (null != buff)
        {
            buff.DecreaseShieldAmount(di);
        }
        else
        {
            Renderer.SetWhiteColorDuringTime(0.05f);
            Stat.AddHP(sendTrap, di);

            if (!di.isMiss && !IsDead())
            {
                // Dropping to IDLE first lets a character already in HITTED enter it again and
                // restart the Hit clip. If a buff condition takes over the IDLE request, the
                // second check fails and no hit state follows.
                if (State.Equals(CHAR_STATE.HITTED))
                {
                    SetState(CHAR_STATE.IDLE);
                }

                if (State.Equals(CHAR_STATE.IDLE))
                {
                    SetState(CHAR_STATE.HITTED);
                }
            }
        }
    }

    public void Buffed(Vector3 impactPos,
        CHAR_CONDITION_TYPE conditionType,
        SKILL_DURATION_TYPE durationType,
        float durationTime,
        GameObject senderObj,
        float statRate,
        DamageInfo damageInfo,
        float probability)
    {
        // Forwards to CharacterBuff.AddBuff with both trailing flags set to true.
        Buff.AddBuff(impactPos, conditionType, durationType, durationTime, senderObj, statRate, damageInfo, probability, true, true);
    }

    // DIE, REVIVE 상태면 true
    //  containRevive == true일 경우 : Revive 상태도 Die로 취급
    public bool IsDead(bool containRevive = true) // 캐릭터가 사망상태 또는 부활상태일 경우 true
    {
        // By default REVIVE counts as dead, so reviving characters are skipped as targets and by
        // SetTimeScale's freeze check. Pass false to treat only DIE as dead.
        if (containRevive)
            return State.Equals(CHAR_STATE.DIE) || State.Equals(CHAR_STATE.REVIVE);
        else
            return State.Equals(CHAR_STATE.DIE);
    }
    public virtual void UpdateBossGauge()
    {

    }



    /// <summary>
    /// Checks run in order, and any failure returns false with no side effects: a skill manager
    /// exists for this team, a skill is reserved for this character, no character is currently
    /// selected, the dungeon is in PLAY, buffs do not block the skill, and the dungeon lets this
    /// character cast. Only then is UseSkill started as a coroutine on this object, and true is
    /// returned before it completes.
    /// </summary>
    public bool TrySkill()
    {
        DungeonSkillManager manager = m_dungeonManager.GetSkillManager(TeamType);
        if (null == manager) return false;

        DungeonSkillData skillData = manager.GetFirstReservSkillByChar(this);
        if (null == skillData) return false;

        if (null != DungeonManager.Instance.SelectedChar) return false;

        if (!DungeonManager.Instance.State.Equals(DUNGEON_STATE.PLAY)) return false;

        if (false == Skill.IsUsableSkill(skillData, true, true, true))     // 버프에 의해 금지되었는지 판별
        {
            return false;
        }

        if (false == DungeonManager.Instance.CanUseSkill(this))
        {
            return false;
        }

        StartCoroutine(UseSkill(skillData, true));
        return true;
    }

    // 스킬을 사용
    public IEnumerator UseSkill(DungeonSkillData skillData, bool useBubble = true)
    {
        // Skill.UseSkill runs even when the team has no skill manager, in which case no state
        // change follows. Otherwise the coroutine waits for the dungeon's skill event to finish
        // before entering the skill state.
        Skill.UseSkill(skillData);

        DungeonSkillManager manager = m_dungeonManager.GetSkillManager(TeamType);
        if (null != manager)
        {
            // 스킬 사용은 스킬매니저에서 관리함
            manager.UseSkill(skillData, useBubble);

            yield return StartCoroutine(m_dungeonManager.StartSkillEvent(skillData));

            // Only monsters can have a pre-skill wait; player characters use 0 and go straight to
            // the skill state.
            float waitTime = IsMonster ? ((MonsterBase)this).GetSkillWaitTime(skillData.Type) : 0f;

            // Skill types not listed below keep this SKILL1 default.
            CHAR_STATE skillState = CHAR_STATE.SKILL1;
            
            if (skillData.Type.Equals(SKILL_TYPE.Active1) || skillData.Type.Equals(SKILL_TYPE.RaidBossActive1))
            {
                skillState = CHAR_STATE.SKILL1;
            }
            else if (skillData.Type.Equals(SKILL_TYPE.Active2) || skillData.Type.Equals(SKILL_TYPE.RaidBossActive2))
            {
                skillState = CHAR_STATE.SKILL2;
            }
            else if (skillData.Type.Equals(SKILL_TYPE.RaidBossActive3))
            {
                skillState = CHAR_STATE.SKILL3;
            }
            else if (skillData.Type.Equals(SKILL_TYPE.RaidBossActive4))
            {
                skillState = CHAR_STATE.SKILL4;
            }
            else if (skillData.Type.Equals(SKILL_TYPE.Extreme) || skillData.Type.Equals(SKILL_TYPE.RaidBossExtreme))
            {
                skillState = CHAR_STATE.EXSKILL;
            }

            // With a wait, the character shows SKILLWAIT and the real state waits in
            // m_reserveSkillState until OnEndSkillWait fires after waitTime seconds. For example,
            // RaidBossActive3 with 1.5 s plays SkillWait, then Sk3.
            if (waitTime > 0)
            {
                SetState(CHAR_STATE.SKILLWAIT, true);
                m_reserveSkillState = skillState;
                Invoke("OnEndSkillWait", waitTime);
            }
            else
            {
                SetState(skillState, true);
            }
        }
    }

    /// <summary>
    /// Skill state to enter when a SKILLWAIT started by UseSkill ends; each new wait overwrites it.
    /// </summary>
    CHAR_STATE m_reserveSkillState = CHAR_STATE.SKILL1;

    /// <summary>
    /// SetState calls this whenever a skill state is left for a non-skill state, and
    /// SetActive(false) calls it too. Clearing TargetChar makes the next SetTarget choose again.
    /// </summary>
    public void CancelSkill()
    {
        TargetChar = null;

        Skill.HideScope();

        // 선택 캐릭터한하여 동작하는데 몬스터의 스킬 시간을 강제로 넘어가는 경우에 몬스터의 스킬 사용으로 인해 SkillEvent가 끝나버림.
        if (!IsMonster && m_dungeonManager.IsCurrentSkillCharacter(this))
        {
            m_dungeonManager.EndSkillEvent();
        }
    }

    /// <summary>
    /// Runs through Invoke from UseSkill. If the state has moved on from SKILLWAIT, for instance to
    /// STUN or DIE, nothing happens. Otherwise the reserved state is entered only if the current
    /// skill is still usable under the relaxed checks; if not, the character returns to IDLE.
    /// </summary>
    void OnEndSkillWait()
    {
        if (State.Equals(CHAR_STATE.SKILLWAIT))
        {
            if (Skill.IsUsableSkill(Skill.GetCurSkillData(), false, false, false))
                SetState(m_reserveSkillState);
            else
                SetState(CHAR_STATE.IDLE);
        }
    }

    /// <summary>
    /// Player characters start the skill event with both extra flags false, and monsters start
    /// none. Only Extreme maps to EXSKILL; every other type becomes SKILL1. Monster waits come from
    /// MonsterData (skExWaitTime for Extreme, sk1WatiTime otherwise) and end through
    /// SetStateWithDelay, which does not recheck the state or usability the way OnEndSkillWait
    /// does.
    /// </summary>
    public void UseSkillWithoutCutSceneAndCamera(DungeonSkillData skillData)
    {
        Skill.UseSkill(skillData);

        if (!IsMonster)
        {
            StartCoroutine(m_dungeonManager.StartSkillEvent(skillData, false, false));
        }

        if (IsMonster)
        {
            if (skillData.Type.Equals(SKILL_TYPE.Extreme))
            {
                float wait = ((MonsterBase)this).MonsterData.skExWaitTime;

                if (wait > 0)
                {
                    SetState(CHAR_STATE.SKILLWAIT);
                    StartCoroutine(SetStateWithDelay(CHAR_STATE.EXSKILL, wait));
                }
                else
                    SetState(CHAR_STATE.EXSKILL);
            }
            else
            {
                float wait = ((MonsterBase)this).MonsterData.sk1WatiTime;

                if (wait > 0)
                {
                    SetState(CHAR_STATE.SKILLWAIT);
                    StartCoroutine(SetStateWithDelay(CHAR_STATE.SKILL1, wait));
                }
                else
                    SetState(CHAR_STATE.SKILL1);
            }
        }
        else
        {
            if (skillData.Type.Equals(SKILL_TYPE.Extreme))
            {
                SetState(CHAR_STATE.EXSKILL);
            }
            else
            {
                SetState(CHAR_STATE.SKILL1);
            }
        }
    }

    /// <summary>
    /// HP is zeroed and the HP bar refreshed before entering DIE, so the death side effects in
    /// SetState run with HP already at 0.
    /// </summary>
    public void SetDieForced()
    {
        Stat.Hp = 0.0f;
        CharUI.UpdateHP(true);

        SetState(CHAR_STATE.DIE);
    }

    /// <summary>
    /// Removing the character from the battle is left entirely to the dungeon manager.
    /// </summary>
    public void Remove()
    {
        // 임시로 던전매니저에서 지움
        m_dungeonManager.Remove(this);
    }

    public void Revive(PassiveSkillData reviveOption)
    {
        // HP is restored to a fraction of MaxHp taken from the revive option at its enchant level;
        // for example, MaxHp 10000 and a reference value of 0.3 give 3000. SP is emptied and the
        // Extreme skill reset before REVIVE hides the UI and effects.
        Stat.Hp = Stat.MaxHp * reviveOption.option.GetReferenceValue(reviveOption.enchant);
        Stat.Sp = 0;
        Skill.ResetExtremeSkill();

        SetState(CHAR_STATE.REVIVE);
    }

    /// <summary>
    /// Gathers the attacker's and defender's buffed stats, applies conditional modifiers, and
    /// leaves the random rolls to GetDamageResult. Net values are the attacker's stat minus the
    /// defender's reduction, so Penetrate 0.5 against DecreasePenetrate 0.2 gives 0.3, clamped
    /// later. Without optionData this is a normal attack; with it, the skill formula uses the
    /// option's reference stat and value.
    /// </summary>
    public DamageInfo CalculateCharDamage(    // 캐릭터 물리 데미지 산출
        CharacterBase sendChar,   // 데미지 전달 캐릭터
        float damageRate,    // 데미지 비율
        int enchant,		// 스킬 데미지 인챈트 
        SkillOptionTableData optionData)
    {
        // 각 스탯별 계산
        bool isSkill = false;
        CHAR_STAT_TYPE statType = CHAR_STAT_TYPE.None;
        float referenceValue = 0;
        bool isDecrease = true;

        // For example, Attack 1000 and IncreaseAtk 0.2 give atk 1200; defence is built the same
        // way from Defence and IncreaseDef.
        float atk = sendChar.Stat.GetBuffStatValue(CHAR_STAT_TYPE.Attack) *
            (1 + sendChar.Stat.GetBuffStatValue(CHAR_STAT_TYPE.IncreaseAtk));

        float def = Stat.GetBuffStatValue(CHAR_STAT_TYPE.Defence) *
            (1 + Stat.GetBuffStatValue(CHAR_STAT_TYPE.IncreaseDef));

        float pen = sendChar.Stat.GetBuffStatValue(CHAR_STAT_TYPE.Penetarte) -
            Stat.GetBuffStatValue(CHAR_STAT_TYPE.DecreasePenetarte);

        float hit = sendChar.Stat.GetBuffStatValue(CHAR_STAT_TYPE.Hit);

        float dod = Stat.GetBuffStatValue(CHAR_STAT_TYPE.Dodge);

        float cri = sendChar.Stat.GetBuffStatValue(CHAR_STAT_TYPE.Critical) -
            Stat.GetBuffStatValue(CHAR_STAT_TYPE.DecreaseCritical);

        float criDmg = sendChar.Stat.GetBuffStatValue(CHAR_STAT_TYPE.IncreaseCriticalDamage) -
            Stat.GetBuffStatValue(CHAR_STAT_TYPE.DecreaseCriticalDamage);

        float skillRate = sendChar.Stat.GetBuffStatValue(CHAR_STAT_TYPE.IncreaseSkillDamage) -
            Stat.GetBuffStatValue(CHAR_STAT_TYPE.DecreaseSkillDamage);

        bool isConditionSkillRate = false;

        // 방어력 무시효과에 따른 처리
        if (sendChar.Buff.IsBuffed(CHAR_CONDITION_TYPE.IgnoreDef))
        {
            // IgnoreDef on the attacker zeroes defence unless the target is immune to it. In that
            // case defence is kept and a blue label announces the immunity.
            if (Buff.IsBuffed(CHAR_CONDITION_TYPE.ImmunIgnoreDef))
            {
                CharUI.ShowBuffLabel(
                    string.Format(
                        LanguageManager.GetText("UiText_111"),
                        LanguageManager.GetText(Util.CombineString("StatusName.", ((int)CHAR_CONDITION_TYPE.ImmunIgnoreDef).ToString()))
                        ),
                    BUFFLABEL_COLOR_TYPE.BLUE,
                    50,
                    1.0f,
                    1.0f);
            }
            else
            {

                def = 0;
            }
        }

        // 광폭화1 효과에 따른 잃은 체력에 비례해서 공격력 증가처리↓
        Buff berserk1Buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.Berserk1);
        if (null != berserk1Buff)
        {
            // Berserk1 scales with missing HP: at 40% HP with StatRate 0.5, atk 1200 gains
            // 1200*0.6*0.5 = 360 and reaches 1560. Berserk2 below adds a flat StatRate share once
            // HP is at or below half, on top of the Berserk1 result, so the two compound.
            atk += (atk * (1 - (float)(sendChar.Stat.Hp / sendChar.Stat.MaxHp)) * berserk1Buff.StatRate);
        }

        // 광폭화 2효과 <50%면 50%증가시키는 효과↓						
        Buff berserk2Buff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.Berserk2);
        if (null != berserk2Buff)
        {
            float percent = (float)(sendChar.Stat.Hp / sendChar.Stat.MaxHp);
            if (percent <= 0.5f)
            {
                atk += atk * berserk2Buff.StatRate;
            }
        }

        // 스킬 데미지를 계산할 때는 위의 계산식과  CalculateDamage 계산 방식이 다름. 스킬의 경우 계산식에 쓰이는 수치를 고려해서 데미지 간략 계산식을 함수로 따로 뺌.
        // 스킬정보가 아니면 단순 공격력의 0.9-1.1 취합으로 계산
        if (optionData == null)
        {
            isSkill = false;
            statType = CHAR_STAT_TYPE.HealthPoint;
            isConditionSkillRate = false;
        }
        else
        {
            isSkill = true;
            statType = optionData.statType;

            // 기준 스텟 설정
            CharacterBase referenceCharacter = (optionData.referenceTarget.Equals(0)) ? sendChar : this;
            float referenceStat = 0f;
            // referenceTarget 0 reads the stat from the attacker and any other value reads it from
            // this character. An Attack reference uses the atk computed above, with buffs and
            // berserk already included, whichever side was chosen.
            if (optionData.referenceStatType.Equals(CHAR_STAT_TYPE.Attack))
                referenceStat = atk;
            else
                referenceStat = referenceCharacter.Stat.GetBuffStatValue(optionData.referenceStatType);

            // 스킬 데미지 결정
            isDecrease = optionData.isDecrease;
            // For example, referenceStat 1560 and a reference value of 1.5 at this enchant give
            // referenceValue 2340.
            referenceValue = referenceStat * optionData.GetReferenceValue(enchant);

            // 상태이상 효과일 경우
            isConditionSkillRate = (optionData.conditionType != CHAR_CONDITION_TYPE.None);

            // 받는 스킬데미지 감소효과↓
            Buff decSkillBuff = Buff.FindBuff(CHAR_CONDITION_TYPE.DecreaseSkillDamage);
            // An option with a condition type is treated as condition damage, which
            // GetDamageResult always lands and never crits. The two skill-damage buffs then shift
            // skillRate, which is clamped to -0.8..0.8 before use, so 0.5 + 0.6 becomes 0.8.
            if (null != decSkillBuff)
            {
                skillRate -= decSkillBuff.StatRate;
            }

            // 주는 스킬데미지  증가효과↓
            Buff incSkillBuff = sendChar.Buff.FindBuff(CHAR_CONDITION_TYPE.IncreaseSkillDamage);
            if (null != incSkillBuff)
            {
                skillRate += incSkillBuff.StatRate;
            }

            // 스킬데미지 효과량 감소증가 제한↓
            skillRate = Mathf.Clamp(skillRate, -0.8f, 0.8f);
        }

        return GetDamageResult(isSkill, statType, referenceValue, isDecrease, isConditionSkillRate, damageRate, atk, def, pen, hit, dod, cri, criDmg, skillRate);
    }

    /// <summary>
    /// The caller supplies the attack value, and Hitted passes the trap's atk. Penetration and the
    /// other attacker stats come from the trap table, while defence and dodge come from this
    /// character. isSkill is false, so damage is a random roll around atk, and skillRate is 0.
    /// </summary>
    public DamageInfo CalculateTrapDamage(    // 캐릭터 물리 데미지 산출
        TrapBase sendTrap,   // 데미지 전달 캐릭터
        float damageRate,     // 데미지 비율
        float atkValue)
    {
        TrapTableData td = sendTrap.GetData();

        bool isSkill = false;
        CHAR_STAT_TYPE statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
        float referenceValue = 0;
        bool isDecrease = true;
        float atk = atkValue;

        float def = Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Defence) *
            (1 + Stat.GetBuffStatValue(CHAR_STAT_TYPE.IncreaseDef));

        float pen = td.pen;

        float hit = td.hit;

        float dod = Stat.GetBuffStatValue(CHAR_STAT_TYPE.Dodge);

        float cri = td.cri;

        float criDmg = td.criDmg;

        bool isConditionSkillRate = true;
        float skillRate = 0f;

        return GetDamageResult(isSkill, statType, referenceValue, isDecrease, isConditionSkillRate, damageRate, atk, def, pen, hit, dod, cri, criDmg, skillRate);
    }

    /// <summary>
    /// Negative resultDamage means HP loss. A skill option with isDecrease false returns
    /// referenceValue as a positive amount at once, with no hit roll, damageRate, defence or crit.
    /// </summary>
    DamageInfo GetDamageResult(bool isSkill,
        CHAR_STAT_TYPE statType,
        float referenceValue,
        bool isDecrease,
        bool isBuffDamage, // 상태이상 등 다른 수치에 의해 계산된 변수일 경우
        float damageRate,
        float atk,
        float def,
        float pen,
        float hit,
        float dod,
        float cri,
        float criDmg,
        float skillRate)
    {
        DamageInfo di = new DamageInfo();

        bool isDamageCal = false;

        if (isSkill)
        {
            di.statType = statType;
            di.resultDamage = referenceValue;

            if (isDecrease)
            {
                isDamageCal = true;
                di.resultDamage *= -1;
                // For example, referenceValue 2000 with skillRate 0.3 becomes -2000 - 600 = -2600.
                di.resultDamage += di.resultDamage * skillRate;
            }
        }
        else
        {
            di.statType = CHAR_STAT_TYPE.HealthPoint;

            atk = Mathf.Max(0, atk);
            // Normal attacks roll uniformly within ±10% of atk, so atk 1000 gives between -900 and
            // -1100; a negative atk is treated as 0.
            di.resultDamage = -Random.Range(atk * 0.9f, atk * 1.1f);
            isDamageCal = true;
        }

        // Hit chance is hit minus dodge with a floor of 0.2, passed as a percentage: 0.9 - 0.3
        // gives 60, while 0.3 - 0.5 still gives 20. Condition damage skips the roll and always
        // hits.
        if (isDamageCal)
        {
            // 물리 타입 계산식
            float finalHit = Mathf.Max(hit - dod, 0.2f);
            if (Util.GetRandomResult(finalHit * 100) || isBuffDamage)
            {
                di.isMiss = false;
                di.resultDamage *= damageRate;

                def = Mathf.Max(0, def);
                pen = Mathf.Clamp(pen, 0, 0.8f);
                cri = Mathf.Clamp(cri, 0, 0.8f);

                // Defence removes def / (def + 7000) of the damage, so def 7000 removes half and
                // def 3000 removes 30%. A successful penetration roll, with pen clamped to 0..0.8,
                // ignores defence entirely.
                float defCoef = (float)def / (float)(def + 7000);
                defCoef = (Util.GetRandomResult(pen * 100)) ? 0f : defCoef;
                di.resultDamage = di.resultDamage * (1.0f - defCoef);

                // damageRate was applied before defence, and criDmg is then used as a direct
                // multiplier: -1000 with criDmg 1.5 becomes -1500. The crit chance is capped at
                // 0.8, and condition damage never crits.
                if (Util.GetRandomResult(cri * 100) && !isBuffDamage)
                {
                    di.isCritical = true;
                    di.resultDamage = di.resultDamage * criDmg;
                }
                else
                {
                    di.isCritical = false;
                }
            }
            else
            {
                // A miss returns 0 damage, which Hitted still routes through its damage branch and
                // then treats as a miss.
                di.isMiss = true;
                di.resultDamage = 0;
                di.isCritical = false;
            }

        }

        return di;
    }

    public void ResetTargetPos()
    {
        // Empties the movement queue without touching TargetChar.
        m_targetPos.Clear();
    }

    public void SetLayer(string layerName)
    {
        int layer = LayerMask.NameToLayer(layerName);
        // The named layer is applied to the root, to every child through NGUITools, and to the
        // effect objects.
        Transform.gameObject.layer = layer;
        NGUITools.SetChildLayer(Transform, layer);
        Effect.SetLayer(layer);
    }

    // 해당 유저가 적용한 던전패시브를 알려줌.
    public void ShowPassiveLabel(int idx, float effectTime, float showTime)
    {
        List<DungeonPassiveData> dataList = Stat.GetPassiveList();
        // An out-of-range idx shows nothing. Passive types other than the three listed below get
        // an empty title and the default green color.
        if (idx < dataList.Count)
        {
            string title = string.Empty;
            BUFFLABEL_COLOR_TYPE color = BUFFLABEL_COLOR_TYPE.GREEN;

            // 리더 스킬
            if (dataList[idx].passiveType.Equals(DUNGEON_PASSIVE_TYPE.LeaderSkill))
            {
                title = LanguageManager.GetText("UiText_108");
                color = BUFFLABEL_COLOR_TYPE.YELLOW;
            }
            // 던전서 자동 제공
            else if (dataList[idx].passiveType.Equals(DUNGEON_PASSIVE_TYPE.DungeonBuff))
            {
                title = LanguageManager.GetText("UiText_109");
                color = BUFFLABEL_COLOR_TYPE.PURPLE;
            }
            // 세트 효과
            else if (dataList[idx].passiveType.Equals(DUNGEON_PASSIVE_TYPE.SetBuff))
            {
                title = LanguageManager.GetText("UiText_110");
                color = BUFFLABEL_COLOR_TYPE.PURPLE;
            }

            string statTitle = Util.GetStatTitleName(dataList[idx].statType);
            // The percentage is truncated, so 0.155 shows as 15%. The text joins the title, stat
            // name, a space, the percentage and the increase or decrease word with no further
            // spacing.
            int percent = (int)(dataList[idx].referenceValue * 100);
            string risePer = Util.CombineString(percent.ToString(), "%");
            string decOrInc = LanguageManager.GetText((dataList[idx].isDecrease) ? "UiText_112" : "UiText_113");
            string content = Util.CombineString(title, statTitle, " ", risePer, decOrInc);

            CharUI.ShowBuffLabel(content, color, 50, effectTime, showTime);
        }
    }

    /// <summary>
    /// Sends the character to a random point in the current map sector. The target is dropped, the
    /// queue is replaced by that single point flattened to y 0, and RUN is entered, which also sets
    /// the Rigidbody mass back to Stat.Mass.
    /// </summary>
    public void UpdateFearPosition()
    {
        Vector3 pos = m_dungeonManager.MapManager.GetCurSector().GetRandomPosition();

        TargetChar = null;
        TargetPos.Clear();
        TargetPos.Enqueue(new Vector3(pos.x, 0, pos.z));

        SetState(CHAR_STATE.RUN);
    }

    /// <summary>
    /// True while dead or reviving, knocked down, stunned, or held by a fixing buff.
    /// </summary>
    public bool IsFixed()
    {
        if (IsDead() || State.Equals(CHAR_STATE.KNOCKDOWN) || State.Equals(CHAR_STATE.STUN))
        {
            return true;
        }

        if (Buff.IsFixedByBuff())
        {
            return true;
        }

        return false;
    }
}
