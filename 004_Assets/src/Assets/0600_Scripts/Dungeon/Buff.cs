/*
 * Applies, times and removes a single status condition on one character. StartBuff stores the
 * caster, rate, duration and damage data, then branches on the duration type. ONCE and most
 * converting conditions act immediately and end themselves. BUFF_TIME and BUFF_DOT stay alive
 * while the owner calls UpdateCoroutine each frame, which ticks damage and ends the buff when its
 * time runs out. EndBuff is the single exit point: it removes the component from the owner's buff
 * list, restores state and UI, and destroys the component. Condition values at or below
 * DEBUFF_MAXINDEX are treated as debuffs, and values above it as buffs.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using NobzSerializer;
using protocol;
using Debug = UnityEngine.Debug;

/// <summary>
/// DungeonScene.
/// </summary>
public class Buff : MonoBehaviour
{
	/// <summary>
	/// Dividing line between debuffs and buffs. Values up to and including this number get a red
	/// label in ShowBuffUI, and values above it get a green label and a flipped sign in
	/// GetStatRate.
	/// </summary>
	private const int DEBUFF_MAXINDEX = 285;

	private CharacterBase m_charBase = null;
	private CharacterBase m_sendChar;
	private TrapBase m_sendTrap;
	private GameObject m_sendObject;
	/// <summary>
	/// Holds the amount applied per DOT tick for BUFF_DOT buffs. Shield buffs use it as the
	/// remaining absorb amount, counted down by DecreaseShieldAmount.
	/// </summary>
	private DamageInfo m_damageInfo; // DOT damage 계산시 damage value로 사용
	/// <summary>
	/// The meaning depends on the condition. Most conditions use it as a stat ratio. Release, steal
	/// and immunity conditions use it as a count, rounded with Mathf.RoundToInt, so 2.4 gives 2.
	/// </summary>
	private float m_statRate;
	
	private NobDefine.SKILL_DURATION_TYPE m_durationType;
	private float m_durationTime;
	private float m_curDurationTime;
	private float m_curDotTime;
	private NobDefine.CHAR_CONDITION_TYPE m_conditionType;
	/// <summary>
	/// For immunity buffs, this is the chance in the 0 to 1 range that IsImmuned blocks an incoming
	/// condition.
	/// </summary>
	private float m_probability;
	/// <summary>
	/// Gates TryRelease and TryStealBuff. When false, the buff cannot be dispelled or stolen.
	/// </summary>
	private bool m_canRelease;

	public float StatRate
	{
		get { return m_statRate; }
	}

    /// <summary>
    /// Duration type
    /// </summary>
    public NobDefine.SKILL_DURATION_TYPE DurationType
    {
        get { return m_durationType; }
    }		// skill duration type

    /// <summary>
    /// Condition Type
    /// </summary>
    public NobDefine.CHAR_CONDITION_TYPE ConditionType
    {
        get { return m_conditionType;}
    }

    /// <summary>
    /// Probability
    /// </summary>
    public float Probability
    {
        get{return m_probability;}
    }

    /// <summary>
    /// 해제가 가능한가
    /// </summary>
    public bool CanRelease
    {
        get{return m_canRelease;}
    }

    /// <summary>
    ///buff를 시작함
    /// </summary>
    public void StartBuff(CharacterBase charBase, Vector3 impactPos, NobDefine.CHAR_CONDITION_TYPE conditionType, NobDefine.SKILL_DURATION_TYPE durationType, float durationTime, GameObject senderObject,
								float statRate, DamageInfo damageInfo, float probability, bool canRelease, bool showUI = true)
	{
		m_charBase = charBase;
		if (m_charBase.IsDead())
			return;

		// 거대석은 적용되지 않도록 함
		if (null != DungeonManager.Instance.Stone && m_charBase.Equals(DungeonManager.Instance.Stone))
			return;

		m_sendObject = senderObject;
		// Either lookup may return null. Later branches choose AddStat (character caster) or AddHP
		// (trap caster), and they skip caster-only effects when m_sendChar is null.
		m_sendChar = senderObject.GetComponent<CharacterBase>();
		m_sendTrap = senderObject.GetComponent<TrapBase>();

		// Immunity is rolled only for condition values above DEBUFF_MAXINDEX. A blocked condition
		// removes itself from the owner's list before any fields are stored.
		if (((int)conditionType > DEBUFF_MAXINDEX) && IsImmuned(conditionType))
		{
			m_charBase.Buff.RemoveBuff(this);
			return;
		}

		m_statRate = statRate;
		m_damageInfo = damageInfo;
		m_conditionType = conditionType;
		m_durationType = durationType;
		m_durationTime = durationTime;
		m_curDurationTime = 0f;
		m_curDotTime = 0f;
		m_probability = probability;
		m_canRelease = canRelease;

		// Infinite buffs never show a label or a condition effect. Callers can also suppress both
		// with showUI false, as the Anger and Rage conversions below do.
		if (!m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE) && showUI)
		{
			ShowBuffUI(m_conditionType);
			m_charBase.Effect.PlayConditionEffect(m_conditionType, impactPos);
		}

		// ONCE conditions apply their effect right away, and EndBuff at the end of this branch
		// removes them in the same call.
		if (m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.ONCE))
		{
			if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Knockback))
			{
				m_charBase.Movement.StartKnockBack(m_sendObject, impactPos);
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.KnockDown))
			{
				m_charBase.SetState(CHAR_STATE.KNOCKDOWN);
				m_charBase.Movement.StartKnockBack(m_sendObject, impactPos);
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Pulling))
			{
				m_charBase.SetState(CHAR_STATE.KNOCKDOWN);
				m_charBase.Movement.StartPulling(m_sendObject, impactPos);
			}
			// HP 즉시 회복, DOT는 계속해서 회복
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.RecoveryImmediately))
			{
				m_damageInfo = new DamageInfo();
				m_damageInfo.isCritical = false;
				m_damageInfo.isMiss = false;
				// Heal equals MaxHp times the rate. For example, 5000 max HP at rate 0.2 gives a
				// one-time heal of 1000.
				m_damageInfo.resultDamage = (float)(m_charBase.Stat.MaxHp * m_statRate);
				m_damageInfo.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;

				if (null != m_sendChar)
					m_charBase.Stat.AddStat(m_sendChar, m_damageInfo);
				else if (null != m_sendTrap)
					m_charBase.Stat.AddHP(m_sendTrap, m_damageInfo);
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseDebuff1))
			{
				int charCount = Mathf.RoundToInt(m_statRate);
				m_charBase.Buff.ReleaseBuff(false, charCount);
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseBuff1))
			{
				int charCount = Mathf.RoundToInt(m_statRate);
				m_charBase.Buff.ReleaseBuff(true, charCount);
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseBuffAndDamage))
			{
				// 중첩 버프 풀면서 StatRate의 데미지를 줌
				if (null != m_sendChar)
				{
					int charCount = Mathf.RoundToInt(m_statRate);
					m_charBase.Buff.ReleaseBuffAndDamage(charCount, m_sendChar);
				}
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.StealBuff))
			{
				if(null != m_sendChar)
				{
					int charCount = Mathf.RoundToInt(m_statRate);
					m_charBase.Buff.StealBuff(charCount, m_sendChar);
				}
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.IncreaseCoolTime))
			{
				m_charBase.Skill.IncreaseCoolTime(m_statRate);
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseCoolTime))
			{
				m_charBase.Skill.DecreaseCoolTime(m_statRate);
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.IncreaseSp))
			{
				m_charBase.Stat.AddSp(charBase.Stat.MaxSp * m_statRate);
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ChargeBubble))
			{
				DungeonSkillManager skillManager = DungeonManager.Instance.GetSkillManager(m_charBase.TeamType);
				if(null != skillManager)
				{
					skillManager.AddBubble(1);
				}
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseSP))
			{
				m_charBase.Stat.AddSp(-(m_charBase.Stat.MaxSp * m_statRate));
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.StealSP))
			{
				if (null != m_sendChar)
				{
					// The amount taken is a fraction of the target's current SP, not its maximum.
					// For example, 80 SP at rate 0.25 moves 20 SP to the caster.
					float amount = m_charBase.Stat.Sp * m_statRate;
					m_charBase.Stat.AddSp(-amount);
					m_sendChar.Stat.AddSp(amount);
				}
			}

			EndBuff();
		}
		else if (m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_DOT))
		{
			// Forcing the stat type to HealthPoint makes every UpdateDot tick apply m_damageInfo
			// to HP. No UpdateStateByCondition call is made for DOT buffs.
			m_damageInfo.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
			m_charBase.CharUI.UpdateBuff(this);
			if (m_charBase.IsMonster && (m_charBase as MonsterBase).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
			{
				DungeonManager.Instance.UIManager.UpdateBossBuff(this);
			}
		}
		else if (m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE))
		{
			if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.IncreaseSp))
			{
				charBase.Stat.AddSp(charBase.Stat.MaxSp * m_statRate);
				EndBuff();
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Anger1))
			{
				float defence = Mathf.Max(m_charBase.Stat.GetStatValue(NobDefine.CHAR_STAT_TYPE.Defence), 0f);
				// The bonus is scaled against Attack. For example, 200 defence at rate 0.5 with
				// 400 attack gives an IncreaseAtk rate of 100 / 400 = 0.25. The divisor is at
				// least 1, so zero attack does not divide by zero.
				float value = (defence * m_statRate) / Mathf.Max(1f, m_charBase.Stat.GetStatValue(NobDefine.CHAR_STAT_TYPE.Attack));

				// Adds a permanent IncreaseAtk without a label, using this component's gameObject
				// as the sender.
				m_charBase.Buff.AddBuff(m_charBase.Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk, NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE, 0f, gameObject, value, new DamageInfo(), 1f, true, false);
				EndBuff();
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Rage1))
			{
				float hp = Mathf.Max((float)m_charBase.Stat.Hp, 0f);
				float value = (hp * m_statRate) / Mathf.Max(1f, m_charBase.Stat.GetStatValue(NobDefine.CHAR_STAT_TYPE.Attack));

				m_charBase.Buff.AddBuff(m_charBase.Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk, NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE, 0f, gameObject, value, new DamageInfo(), 1f, true, false);
				EndBuff();
			}
		}
		// 비영구 버프들 처리
		else
		{
			if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Anger1))
			{
				float defence = Mathf.Max(m_charBase.Stat.GetStatValue(NobDefine.CHAR_STAT_TYPE.Defence), 0f);
				float value = (defence * m_statRate) / Mathf.Max(1f, m_charBase.Stat.GetStatValue(NobDefine.CHAR_STAT_TYPE.Attack));

				// Same conversion as the infinite Anger1, but the IncreaseAtk inherits this buff's
				// duration.
				m_charBase.Buff.AddBuff(m_charBase.Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk, NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, m_durationTime, gameObject, value, new DamageInfo(), 1f, true, false);
				EndBuff();
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Anger2))
			{
				float defence = Mathf.Max(m_charBase.Stat.GetStatValue(NobDefine.CHAR_STAT_TYPE.Defence), 0f);
				float value = (defence * m_statRate) / Mathf.Max(1f, m_charBase.Stat.GetStatValue(NobDefine.CHAR_STAT_TYPE.Attack));

				// Anger2 also lowers defence by the raw rate with a visible label. The attack
				// bonus is still based on the defence value read before that debuff is added.
				m_charBase.Buff.AddBuff(m_charBase.Position, NobDefine.CHAR_CONDITION_TYPE.DecreaseDef, NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, m_durationTime, gameObject, m_statRate, new DamageInfo(), 1f, true, true);
				m_charBase.Buff.AddBuff(m_charBase.Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk, NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, m_durationTime, gameObject, value, new DamageInfo(), 1f, true, false);
				EndBuff();
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Rage1))
			{
				float hp = Mathf.Max((float)m_charBase.Stat.Hp, 0f);
				float value = (hp * m_statRate) / Mathf.Max(1f, m_charBase.Stat.GetStatValue(NobDefine.CHAR_STAT_TYPE.Attack));

				m_charBase.Buff.AddBuff(m_charBase.Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk, NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, m_durationTime, gameObject, value, new DamageInfo(), 1f, true, false);
				EndBuff();
			}
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Rage2))
			{
				float hp = Mathf.Max((float)m_charBase.Stat.Hp, 0f);
				float value = (hp * m_statRate) / Mathf.Max(1f, m_charBase.Stat.GetStatValue(NobDefine.CHAR_STAT_TYPE.Attack));
				// The HP cost is the same hp * rate used for the bonus. For example, 1000 HP at
				// rate 0.1 costs 100 HP, and the result is floored at 0 before the HP bar is
				// refreshed.
				m_charBase.Stat.Hp = m_charBase.Stat.Hp - (hp * m_statRate);
				if (m_charBase.Stat.Hp < 0d)
				{
					m_charBase.Stat.Hp = 0;
				}
				m_charBase.CharUI.UpdateHP();
				m_charBase.Buff.AddBuff(m_charBase.Position, NobDefine.CHAR_CONDITION_TYPE.IncreaseAtk, NobDefine.SKILL_DURATION_TYPE.BUFF_TIME, m_durationTime, gameObject, value, new DamageInfo(), 1f, true, false);
				EndBuff();
			}
            // 도발시 강제로 타겟을 설정 해줌
			else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Provocation))
			{
				if( null != m_sendChar )
				{
					// Provocation pins the owner's target to the caster. With no character caster,
					// it changes no target.
					m_charBase.SetForcedTarget(m_sendChar);
				}
			}
            else if (m_conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Confusion))
            {
                // 혼란에 걸렸을때 공격 중이 아니면 새로 타겟을 잡게 함
                if (!m_charBase.IsAttacking())
                {
                    m_charBase.SetTarget();
                }
            }

			// Only timed conditions reach this call, which lets the buff list recompute the
			// character's state from its active conditions.
			m_charBase.Buff.UpdateStateByCondition();
			m_charBase.CharUI.UpdateBuff(this);

			if (m_charBase.IsMonster && (m_charBase as MonsterBase).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
			{
				DungeonManager.Instance.UIManager.UpdateBossBuff(this);
			}
		}
	}

	/// <summary>
	/// Only BUFF_TIME and BUFF_DOT buffs advance here. While a skill event runs, or when
	/// DungeonManager is absent, their timers freeze and no DOT ticks happen.
	/// </summary>
	public void UpdateCoroutine(float deltaTime)
	{
		if (!m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_TIME) && !m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_DOT))
			return;

		// 던전이 끝나는 시점도 제외시킴
		if (null == DungeonManager.Instance || DungeonManager.Instance.IsSkillEvent())
			return;

		if (m_charBase.IsDead())
		{
			EndBuff();
			return;
		}

		if (m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_DOT))
		{
			m_curDotTime += deltaTime;

			// At most one tick runs per call, and the overflow carries over. If the delay is D and
			// a frame reaches D + 0.02, the next tick starts from 0.02.
			if (m_curDotTime >= NobDefine.Constant.DOT_SKILL_DELAY)
			{
				UpdateDot();
				m_curDotTime -= NobDefine.Constant.DOT_SKILL_DELAY;
			}
		}

		// 시간 갱신
		m_curDurationTime += deltaTime;
		// The DOT check runs first, so a tick that falls due on the final frame still applies
		// before the buff ends.
		if (m_curDurationTime >= m_durationTime)
		{
			EndBuff();
		}
	}

	public float GetLeftTime()
	{
		// AddTime extends this value. For example, a 10 s buff at 7 s elapsed that gains 5 s
		// reports 8 s left.
		return m_durationTime - m_curDurationTime;
	}


	/// <summary>
	/// After this call the component is destroyed, so callers must not use the buff again.
	/// </summary>
	public void EndBuff()
	{
        // The condition is saved before RemoveBuff so that the checks below test whether another
        // buff of the same condition is still active.
        var tempConditionType = this.m_conditionType;
		m_charBase.Buff.RemoveBuff(this);

        // End Buff 시점에 Confusion 해제
        if (!m_charBase.IsAttacking() && tempConditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Confusion))
        {
            m_charBase.SetTarget();
        }

		bool isExist = m_charBase.Buff.IsBuffed(tempConditionType);
        // The effect and state are restored only when no other buff of this condition remains.
        // This keeps stacked copies from cancelling each other's visuals early.
        if(!isExist)
		{
	        // End Buff 시점에 끝나는 상태에 따른 상태 변화. state에도 동일하게 종료처리
	        m_charBase.Effect.HideConditionEffect(m_conditionType);
	        // The STUN test checks the character's current state regardless of which condition
	        // ended. Fear instead clears the movement target and the target character.
	        if (m_charBase.State.Equals(CHAR_STATE.STUN))
	        {
	            m_charBase.SetState(CHAR_STATE.IDLE);
	            m_charBase.SetTimeScale(1f);
	        }
	        else if (tempConditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Fear))
	        {
	            m_charBase.TargetPos.Clear();
	            m_charBase.TargetChar = null;
	            m_charBase.SetState(CHAR_STATE.IDLE);
	        }
		}

		m_charBase.CharUI.UpdateBuff(null);
		if (m_charBase.IsMonster && (m_charBase as MonsterBase).MonsterData.type.Equals(MONSTER_TYPE.BOSS))
		{
			DungeonManager.Instance.UIManager.UpdateBossBuff(null);
		}

		// Destroys only this component, not the GameObject it sits on.
		GameObject.Destroy(this);
	}

	private void UpdateDot()
	{
		if (m_charBase.IsDead())
			return;
		
		if (null != m_sendChar)
			m_charBase.Stat.AddStat(m_sendChar, m_damageInfo);
		else if (null != m_sendTrap)
			m_charBase.Stat.AddHP(m_sendTrap, m_damageInfo);

		// Electric shock also interrupts the owner on each tick, but only when it is flying,
		// running or idle.
		if (ConditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ElectricShock))
		{
			if (m_charBase.State.Equals(CHAR_STATE.FLY) || m_charBase.State.Equals(CHAR_STATE.RUN) || m_charBase.State.Equals(CHAR_STATE.IDLE))
			{
				m_charBase.SetState(CHAR_STATE.HITTED);
			}
		}
	}

	/// <summary>
	/// 시간을 더해줌
	/// </summary>
	public void AddTime(float time)
	{
		m_durationTime += time;
	}

	public void AddValue(float rate)
	{
		// Scales the tick or shield amount and the rate together. For example, rate 1.5 turns 100
		// into 150.
		m_damageInfo.resultDamage *= rate;
		m_statRate *= rate;
	}

	public void DecreaseShieldAmount(DamageInfo damageInfo)
	{
		// The incoming resultDamage is added to the remaining amount. For example, 300 left plus
		// an incoming -120 leaves 180. At zero or below, the shield ends.
		m_damageInfo.resultDamage += damageInfo.resultDamage;
		m_charBase.CharUI.AddDamageLabel(damageInfo, true);

		if (m_damageInfo.resultDamage <= 0f)
		{
			EndBuff();
		}
	}

	public void DecreaseImmunAmount()
	{
		// Immunity charges live in m_statRate. For example, 2.6 rounds to 3 and is stored back as
		// 2. A value of 1 drops to 0 and ends the buff.
		int charCount = Mathf.RoundToInt(m_statRate);
		if (charCount < 0)
			return;

		m_statRate = charCount = charCount - 1;

		if (charCount.Equals(0))
		{
			EndBuff();					// 면역 처리 횟수를 모두 소진 할시 해제
		}
	}

	public bool IsImmuned(NobDefine.CHAR_CONDITION_TYPE conditionType)
	{
        // 증가 확률 계산
        float increaseProb = null == m_sendChar ? 0f : m_sendChar.Buff.GetIgnoreImmunRate(conditionType);

		bool isImmuned = false;
		Buff findBuff = null;

		// Only the first ImmunCombine buff found in the order 3, 1, 2 is checked. ImmunCombine3
		// covers every condition, while 1 and 2 each cover a fixed set.
		if (m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.ImmunCombine3))
		{
			isImmuned = true;
			findBuff = m_charBase.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.ImmunCombine3);
		}
		else if(m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.ImmunCombine1))
		{
			isImmuned = 
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ElectricShock) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Stun) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Restrict) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.KnockDown) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Paralysis) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Confusion) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Pulling) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseMoveSpeed);

			if (isImmuned)
			{
				findBuff = m_charBase.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.ImmunCombine1);
			}
		}
		else if (m_charBase.Buff.IsBuffed(NobDefine.CHAR_CONDITION_TYPE.ImmunCombine2))
		{
			isImmuned =
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Poisoning) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Bleeding) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Silent) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseAtk) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseCri) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseDod) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseHit) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreasePen) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseAsp) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseDef) ||
				conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.DecreaseCriDamage);

			if (isImmuned)
			{
				findBuff = m_charBase.Buff.FindBuff(NobDefine.CHAR_CONDITION_TYPE.ImmunCombine2);
			}
		}

        // A successful combined immunity blocks without spending charges. A failed roll still
        // falls through to the per-condition immunity below.
        if (isImmuned)
        {
            float prob = Mathf.Max(0f, findBuff.Probability - increaseProb);
            if (UnityEngine.Random.Range(0f, 1f) <= prob)
			{
				string msg = string.Format(LanguageManager.GetText("UiText_111"), LanguageManager.GetText("StatusName." + ((int)conditionType).ToString()));
				m_charBase.CharUI.ShowBuffLabel(msg, BUFFLABEL_COLOR_TYPE.BLUE, 50, 1f, 1f);
				return true;
			}
        }
		
		// 개별 버프에 면역처리
		NobDefine.CHAR_CONDITION_TYPE immunType = Util.GetImmunConditionType(conditionType);
		if (immunType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
			return false;

		findBuff = m_charBase.Buff.FindBuff(immunType);
		if (null != findBuff)
		{
            float prob = Mathf.Max(0f, findBuff.Probability - increaseProb);
            if (UnityEngine.Random.Range(0f, 1f) <= prob)
			{
				// Per-condition immunity spends one charge on each successful block.
				findBuff.DecreaseImmunAmount();
				string msg = string.Format(LanguageManager.GetText("UiText_111"), Util.CombineString(new string[] { LanguageManager.GetText("StatusName." + ((int)conditionType).ToString()) }));
				m_charBase.CharUI.ShowBuffLabel(msg, BUFFLABEL_COLOR_TYPE.BLUE, 50, 1f, 1f);
				return true;
			}
		}

		return false;
	}
	
	public void ShowBuffUI(NobDefine.CHAR_CONDITION_TYPE conditionType)
	{
		// 쓰러지는건 별도로 표시 안함
		if (conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.KnockDown))
			return;

		// Condition values up to DEBUFF_MAXINDEX are shown in red and the rest in green. The label
		// text is looked up as StatusName plus the numeric value.
		BUFFLABEL_COLOR_TYPE colorType = ((int)conditionType <= DEBUFF_MAXINDEX) ? BUFFLABEL_COLOR_TYPE.RED : BUFFLABEL_COLOR_TYPE.GREEN;
		string statusName = Util.CombineString(new string[] { "StatusName.", ((int)conditionType).ToString() });
		string msg = LanguageManager.GetText(statusName);
		m_charBase.CharUI.ShowBuffLabel(msg, colorType, 50, 1f, 1f);
	}

	/// <summary>
	/// buff, debuff 중첩 해제
	/// </summary>
	public bool TryRelease(bool isBuff)
	{
		// The isBuff argument selects which side of DEBUFF_MAXINDEX may be released. ONCE and
		// infinite buffs, and buffs with m_canRelease false, are never released.
		if (isBuff && ((int)m_conditionType) > DEBUFF_MAXINDEX)
			return false;
		else if (!isBuff && ((int)m_conditionType) < DEBUFF_MAXINDEX)
			return false;

		if (!m_canRelease)
			return false;

		if (m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.ONCE) || m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE))
			return false;

		EndBuff();
		return true;
	}

	/// <summary>
	/// buff, debuff 훔침
	/// </summary>
	public bool TryStealBuff(CharacterBase sendChar)
	{
		// Only condition values up to DEBUFF_MAXINDEX can be stolen, with the same release and
		// duration gates as TryRelease.
		if (((int)m_conditionType) > DEBUFF_MAXINDEX)
			return false;

		if (!m_canRelease)
			return false;

		if (m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.ONCE) || m_durationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE))
			return false;

		// The caster gets a copy with the remaining time, this buff's rate and damage data, and
		// this character as the sender. The original is then ended.
		sendChar.Buff.AddBuff(sendChar.Position, ConditionType, DurationType, GetLeftTime(), m_charBase.gameObject, m_statRate, m_damageInfo, Probability, true);
		EndBuff();

		return true;
	}

	public CharacterBase GetBuffSender()
	{
		return m_sendChar;
	}

	public float GetStatRate(NobDefine.CHAR_STAT_TYPE statType)
	{
		float value = m_statRate;
		// Returns this buff's contribution only when its condition maps to the requested stat, and
		// 0 otherwise.
		if (Util.GetStatTypeByCondition(ConditionType).Equals(statType))
		{
			// The sign flips for conditions above DEBUFF_MAXINDEX and flips again for AttackSpeed
			// and CoolTimeRate. Rate 0.2 above the index gives -0.2 for Attack but 0.2 for
			// AttackSpeed.
			if ((int)ConditionType > DEBUFF_MAXINDEX)
			{
				value *= -1;
			}

			if (statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed) || statType.Equals(NobDefine.CHAR_STAT_TYPE.CoolTimeRate))
			{
				value *= -1;
			}

			return value;
		}

		return 0f;
	}
}
