/*
 * Keeps the list of Buff components a character carries and answers queries about that list.
 * AddBuff attaches a new Buff to the character's GameObject and starts it. The removal methods
 * walk the list, and UpdateCoroutine forwards each frame's delta time to every buff. Init must run
 * first, since every other method uses the list it creates.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterBuff : MonoBehaviour 
{
	CharacterBase m_charBase;
	List<Buff>	m_buffList;
	
	public void Init(CharacterBase charBase)
	{
		m_charBase = charBase;
		m_buffList = new List<Buff>();
	}
	
	public void AddBuff(Vector3 impactPos, NobDefine.CHAR_CONDITION_TYPE conditionType, NobDefine.SKILL_DURATION_TYPE durationType, float durationTime, GameObject senderObject, float statRate, DamageInfo damageInfo, 
					float probability, bool canRelease = true, bool showUI = true)
	{
		// Each buff is its own component on the character's GameObject, so several buffs of one
		// condition type can exist at once.
		var buff = m_charBase.Transform.gameObject.AddComponent<Buff>();
		m_buffList.Add(buff);
		buff.StartBuff(m_charBase, impactPos, conditionType, durationType, durationTime, senderObject, statRate, damageInfo, probability, canRelease, showUI);
	}
	
	public void RemoveBuff(Buff buff)
	{
		if(m_buffList.Contains(buff))
		{
			m_buffList.Remove(buff);
			Destroy(buff);
		}
	}
	
	public void RemoveAllTimeBuff()
	{
		int idx = 0;
		// The index advances only past infinite-duration buffs, so this loop ends only if EndBuff
		// takes the buff out of m_buffList.
		while(idx < m_buffList.Count)
		{
			if(false == m_buffList[idx].DurationType.Equals(NobDefine.SKILL_DURATION_TYPE.BUFF_INFINITE))
				m_buffList[idx].EndBuff();
			else
				++idx;
		}
	}

	public void ReleaseBuff(bool isBuff, int count)
	{
		int idx = 0;
		// A successful TryRelease leaves the index unchanged, expecting the released buff to leave
		// the list; count caps how many buffs are released.
		while(idx < m_buffList.Count)
		{
			if(count <= 0)
				break;

		    if(m_buffList[idx].TryRelease(isBuff))
				--count;
			else
				++idx;
		}
	}
	
	public void ReleaseBuffAndDamage(int count, CharacterBase sendChar)
	{
		 int releaseCnt = 0;
		int idx = 0;
		while(idx < m_buffList.Count)
		{
			if(count <= 0)
				break;

		    if(m_buffList[idx].TryRelease(true))
				{
					--count;
					++releaseCnt;
				}
			else
				++idx;
		}
		if(releaseCnt > 0)
		{
			DamageInfo damageInfo = new DamageInfo();
			damageInfo.isCritical = false;
			damageInfo.isMiss = false;
			// The amount is negative and scales with the number of buffs released: with the
			// sender's buffed Attack at 50 and three buffs released, resultDamage is -(50*3*2) =
			// -300 on HealthPoint.
			damageInfo.resultDamage =  -(sendChar.Stat.GetBuffStatValue(NobDefine.CHAR_STAT_TYPE.Attack)*releaseCnt*2);
			damageInfo.statType = NobDefine.CHAR_STAT_TYPE.HealthPoint;
			m_charBase.Stat.AddStat(sendChar, damageInfo);
		}
	}

	public void StealBuff(int count, CharacterBase sendChar)
	{
		int idx = 0;
		while(idx < m_buffList.Count)
		{
			if(count <= 0)
				break;
			
		    if(m_buffList[idx].TryStealBuff(sendChar))
				--count;
			else
				++idx;
		}
	}

	void OnDestroy()
	{
		for(int i=0;i<m_buffList.Count;i++)
			m_buffList[i] = null;
		m_buffList.Clear();
		m_buffList = null;
	}

	public void UpdateCoroutine(float deltaTime) 
	{
		for(int i=0;i<m_buffList.Count;i++)
			m_buffList[i].UpdateCoroutine(deltaTime);
	}

	/// <summary>
	/// Returns the first buff in list order whose condition type matches.
	/// </summary>
	public bool GetBuff(NobDefine.CHAR_CONDITION_TYPE type, out Buff curBuff)
	{
		curBuff = null;
		for(int i=0;i<m_buffList.Count;i++)
		{
			if(null == m_buffList[i])
				continue;
			
			if(m_buffList[i].ConditionType.Equals(type))
			{
				curBuff = m_buffList[i];
				return true;
			}
		}
		return false;
	}
	
	public Buff FindBuff(NobDefine.CHAR_CONDITION_TYPE type)
	{
		Buff curBuff = null;
		for(int i=0;i<m_buffList.Count;i++)
		{
			if(null == m_buffList[i])
				continue;
			
			// Among matching buffs the highest Probability wins, ties go to the larger absolute
			// StatRate, and full ties keep the earlier buff; for example, probabilities 0.5 and
			// 0.5 with rates -0.3 and 0.2 pick the -0.3 buff.
			if(m_buffList[i].ConditionType.Equals(type))
			{
				if(null == curBuff)
					curBuff = m_buffList[i];
				else
				{
					if(m_buffList[i].Probability > curBuff.Probability)
						curBuff = m_buffList[i];
					else if(m_buffList[i].Probability.Equals(curBuff.Probability) && Mathf.Abs(m_buffList[i].StatRate) > Mathf.Abs(curBuff.StatRate))
						curBuff = m_buffList[i];
				}
			}
		}
		return curBuff;
	}

	public bool IsBuffed(NobDefine.CHAR_CONDITION_TYPE type)
	{
		for(int i=0;i<m_buffList.Count;i++)
		{
			if(null == m_buffList[i])
				continue;
			
			if(m_buffList[i].ConditionType.Equals(type))
				return true;
		}
		return false;
	}
	
	public float GetBuffStatRate(NobDefine.CHAR_STAT_TYPE type)
	{
		float total = 0.0f;
		for(int i=0;i<m_buffList.Count;i++)
			total += m_buffList[i].GetStatRate(type);
		return total;
	}
	
	public float GetIgnoreImmunRate(NobDefine.CHAR_CONDITION_TYPE conditionType)
	{
		// Looks up the condition type paired with conditionType and sums the StatRate of buffs of
		// that type; None means there is no pairing, so the rate is 0.
		NobDefine.CHAR_CONDITION_TYPE targetType = Util.GetImmunConditionType(conditionType, true);
		
		if(targetType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
			return 0.0f;
		
		float total = 0.0f;
		for(int i=0;i<m_buffList.Count;i++)
		{
			if(m_buffList[i].ConditionType.Equals(targetType))
				total += m_buffList[i].StatRate;
		}
		
		return total;
	}
	
	public List<Buff> GetBuffList()
	{
		// Returns the live list, so changes made by callers affect this component.
		return m_buffList;
	}

	public bool IsFixedByBuff()
	{
		for(int i=0;i<m_buffList.Count;i++)
		{
			var type = m_buffList[i].ConditionType;
			bool isFixed = type.Equals(NobDefine.CHAR_CONDITION_TYPE.Restrict) || type.Equals(NobDefine.CHAR_CONDITION_TYPE.Stun) ||
					type.Equals(NobDefine.CHAR_CONDITION_TYPE.Paralysis) || type.Equals(NobDefine.CHAR_CONDITION_TYPE.Sleep) || 
					type.Equals(NobDefine.CHAR_CONDITION_TYPE.Freeze) || type.Equals(NobDefine.CHAR_CONDITION_TYPE.Fear);

			if(isFixed)
				return true;
		}
		return false;
	}

	public bool UpdateStateByCondition()
	{
		// The first matching buff in list order decides the state: sleep, freeze, stun and
		// paralysis set STUN, with freeze and paralysis also setting time scale to 0 and hiding
		// the skill scope, while fear updates the fear position.
		for(int i=0;i<m_buffList.Count;i++)
		{
			var type = m_buffList[i].ConditionType;

			bool isCharState = type.Equals(NobDefine.CHAR_CONDITION_TYPE.Sleep) || type.Equals(NobDefine.CHAR_CONDITION_TYPE.Freeze) ||
					type.Equals(NobDefine.CHAR_CONDITION_TYPE.Stun) || type.Equals(NobDefine.CHAR_CONDITION_TYPE.Paralysis); 

			if(isCharState)
			{
				m_charBase.SetState(CHAR_STATE.STUN, true);
				if(type.Equals(NobDefine.CHAR_CONDITION_TYPE.Freeze) || type.Equals(NobDefine.CHAR_CONDITION_TYPE.Paralysis))
				{
					m_charBase.SetTimeScale(0.0f);
					m_charBase.Skill.HideScope();
				}
				return true;
			}
			else if(type.Equals(NobDefine.CHAR_CONDITION_TYPE.Fear))
			{
				m_charBase.UpdateFearPosition();
				return true;
			}
		}
		return false;
	}
}
