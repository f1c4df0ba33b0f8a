/*
 * Wraps one skill-table row with an enchant level and turns it into display text. The constructor
 * resolves the table row by index. GetSkillDesc then appends one localized line per option, and
 * the static GetSkillOptionDesc picks how each option's enchant-scaled value is formatted. The
 * value is then inserted into the option's text template.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SkillData
{
	public int dataIndex;
	public int tableIndex;
	public NobTableData.SkillTableData tableData;
	public bool isLock;
	public int enchant;
		
	/// <summary>
	/// tableData is null when the index is not in the skill table; CharData checks this before
	/// keeping the skill.
	/// </summary>
	public SkillData(int index, int str)
	{
		tableIndex = index;
		tableData = Singleton<WorldData>.Instance.m_tableLoader.GetSkillTableData(index);
		enchant = str;
	}
	
	
	/// <summary>
	/// Starts from the table description and adds a newline before each non-null option, but only
	/// once the text is non-empty. Active-type skills format their options with isActive true.
	/// </summary>
	public string GetSkillDesc()
	{
		string desc = tableData.desc;
		
		for(int i = 0; i < tableData.options.Length; i++)
		{
			NobTableData.SkillOptionTableData option = tableData.options[i];
			if(option == null)
				continue;
			
			if(!string.IsNullOrEmpty(desc))
			{
				desc = Util.CombineString(desc, "\n");
			}
			
			if(tableData.type.Equals(NobDefine.SKILL_TYPE.Active1) || 
			   tableData.type.Equals(NobDefine.SKILL_TYPE.Active2) || 
			   tableData.type.Equals(NobDefine.SKILL_TYPE.Extreme) || 
			   tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive1) ||
			   tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive2) ||
			   tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive3) ||
			   tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossActive4) ||
			   tableData.type.Equals(NobDefine.SKILL_TYPE.RaidBossExtreme))
			{
				NobDefine.SKILL_EXCEPTION_TYPE exceptionType = tableData.mainOption.Equals(option) ? tableData.exceptionType : NobDefine.SKILL_EXCEPTION_TYPE.None;
				
				desc = Util.CombineString(desc, GetSkillOptionDesc(true, option, enchant));
			}
			else
			{
				bool acctiveSkillMerge = tableData.type.Equals(NobDefine.SKILL_TYPE.Passive2);
				acctiveSkillMerge = acctiveSkillMerge && i.Equals(2);
				desc = Util.CombineString(desc, GetSkillOptionDesc(false, option, enchant));
			}
		}
		
		return desc;
	}
	
	/// <summary>
	/// Chooses a number format from grow type, active flag and condition, then fills it into the
	/// localized template as {0}. If no branch applies, for example a non-positive value, the
	/// placeholder gets an empty string.
	/// </summary>
	public static string GetSkillOptionDesc(bool isActive, NobTableData.SkillOptionTableData option, int enchant)
	{
		string value = string.Empty;
		
		if(option.growType.Equals(NobDefine.SKILL_GROW_TYPE.Probability))
			value = Util.Round(option.GetProbability(enchant) * 100.0f, 2).ToString();
		else if(option.growType.Equals(NobDefine.SKILL_GROW_TYPE.Time))
			value = option.GetDurationTime(enchant).ToString("N1");
		else if(option.growType.Equals(NobDefine.SKILL_GROW_TYPE.Value))
		{
			if(isActive == true)
			{
				if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
				{
					if(option.GetReferenceValue(enchant) > 0.0f)
					{
						if(option.statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint) && !option.isDecrease)
						{
							// Healing HP multipliers are shown as the percentage above 1, e.g.
							// 1.25 becomes 25.0.
							var basefloat = ((option.GetReferenceValue(enchant) - 1.0f) * 100.0f);
							value = Util.FloatToStrN1(basefloat);
						}
						else
						{
							var basefloat = (option.GetReferenceValue(enchant) * 100.0f);
							value = Util.FloatToStrN1(basefloat);
						}
					}
				}						
				else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseBuff1) ||
				        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseDebuff1) ||
				        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.StealBuff) ||
				        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseBuffAndDamage))
				{
					// Buff removal and steal values are counts, so they are rounded to whole
					// numbers.
					value = Mathf.RoundToInt(option.GetReferenceValue(enchant)).ToString();
				}
				else
				{
					if(option.GetReferenceValue(enchant) > 0.0f)
					{
						value = Util.FloatToStrN1(option.GetReferenceValue(enchant) * 100.0f);
					}
				}
			}
			else
			{
				if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
				{
					// Percentage stats are shown as value×100; other stats are multipliers, shown
					// as the percentage above 1.
					if(Util.IsPercentageStat(option.statType))
					{
						value = Util.FloatToStrN1(option.GetReferenceValue(enchant) * 100.0f);
					}
					else
					{
						value = Util.FloatToStrN1((option.GetReferenceValue(enchant) - 1.0f) * 100.0f);
					}
				}
				else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseBuff1) ||
				        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.ReleaseDebuff1) ||
				        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.StealBuff))
				{
					value = Mathf.RoundToInt(option.GetReferenceValue(enchant)).ToString();
				}
				else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.OwnRevive) ||
				        option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.TeamRevive))
				{
					value = Util.FloatToStrN1(option.GetReferenceValue(enchant) * 100.0f);
				}
				else if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.TeamImmortal) || option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.OwnImmortal))
				{
					value = option.GetDurationTime(enchant).ToString("N1");
				}
				else if(option.conditionType >= NobDefine.CHAR_CONDITION_TYPE.ElementAttackDmg &&
				        option.conditionType <= NobDefine.CHAR_CONDITION_TYPE.ExtremeUpElementResist)
				{
					value = Mathf.RoundToInt(option.GetReferenceValue(enchant)).ToString();
				}
				else
				{
					if(option.GetReferenceValue(enchant) > 0.0f)
					{
						if(option.conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.Absorb))
						{
							// Absorb values are shown as-is without ×100.
							value = Util.FloatToStrN1(option.GetReferenceValue(enchant));
						}
						else
						{
							value = Util.FloatToStrN1(option.GetReferenceValue(enchant) * 100.0f);
						}
					}
				}
			}
		}

		return string.Format(LanguageManager.GetText(option.optionDesc), value);
	}
}
