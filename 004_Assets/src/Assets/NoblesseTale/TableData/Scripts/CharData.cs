/*
 * Builds a character's runtime record from a server item entry, a server hero entry, or a bare
 * table index, and computes its stats. Each constructor copies the progress fields and resolves
 * the character table row through SetTableData. Only when that row is found does it build skills,
 * equipment and improvements. It then settles the costume and the blason step. GetBaseStat gives
 * the table-and-level stats, and GetAddStat takes that result and layers on bonuses from
 * equipment, sets, passives, improvements, blason and costume. Several steps read shared state
 * through the WorldData singleton's table loader and player data.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;


/// <summary>
/// Table rows, equipped items, skills and improvements are resolved once at construction, and the
/// stat methods read those cached references rather than reloading them.
/// </summary>
[System.Serializable]
public class CharData {
	public int dbIndex = 0;
	public int tableIndex = 0;
	public int exp = 0;
	public int level = 0;
	public int str = 0;
	public int amount = 0;
	public float strExp = 0.0f;
	public bool isLock = false;
	public bool isNew = false;
	public int transLv;

	//초월 글래시아 때문에 추가 - 던전 출입 중인지 확인
	public bool goingAventure = false;

    /// <summary>
    /// Starts as a step-0 placeholder from SetBlasonData and is only replaced by a table row with a
    /// higher step.
    /// </summary>
    public NobTableData.BlasonTableData curBlasonData;
	public NobTableData.CharTableData tableData;
	/// <summary>
	/// Zero means no costume; constructors fall back to it when the costume row is missing or a
	/// limited or resale costume is not owned.
	/// </summary>
	public int costumeIndex;
	public List<ItemData> itemDataList = new List<ItemData>();
	/// <summary>
	/// Holds equipped items whose table type is Item_SubEquipItem; every other equipped item goes
	/// to itemDataList.
	/// </summary>
	public List<ItemData> SubitemDataList = new List<ItemData>();
	/// <summary>
	/// Keyed by the slot type from the character table's skill map, so each slot holds at most one
	/// skill.
	/// </summary>
	public Dictionary<NobDefine.SKILL_TYPE,SkillData> skillDic = new Dictionary<NobDefine.SKILL_TYPE, SkillData>(); 
	public List<NobTableData.CharacterImproveTableData> improveList = new List<NobTableData.CharacterImproveTableData>();

	public CharData(noblesse.Common.ItemInfo info)
	{
		dbIndex = info.item_uid;
		tableIndex = info.item_id;
		exp = info.exp;
		// Clamped so a server level of 0 or below becomes 1; the level is later used to look up
		// exp-table rows.
		level = Mathf.Max(1, info.level);
		str = info.enchant_lv;
		amount = info.item_cnt;
		strExp = info.enchant_exp;
		isLock = info.is_lock;
		isNew = true;
		transLv = info.trans_lv;

		SetTableData();

		// Skills, equipment and improvements all read tableData, so they are skipped for an
		// unknown character.
		if(tableData != null)
		{
			SetSkillData(info);
			SetEquipItemData(info.equip_list, info.item_uid);
			SetImproveData(info);
			// Uses the server's owning-item uid as the equipped items' owner index.
			tableData.originValue = Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(tableData.groupIndex);
		}

		var costumeData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(info.costume_index);
		if(costumeData != null)
		{
			// Limited and resale costumes are kept only if the player still owns them, e.g. an
			// unowned limited costume resets costumeIndex to 0; other costume types are kept as
			// sent.
			if(costumeData.type.Equals(NobDefine.COSTUMESHOP_PERIOD_TYPE.LIMIT) || costumeData.type.Equals(NobDefine.COSTUMESHOP_PERIOD_TYPE.Resale))
			{
				if(Singleton<WorldData>.Instance.m_playerData.IsOwnCostume(info.costume_index))
				{
					costumeIndex = info.costume_index;
				}
				else
				{
					costumeIndex = 0;
				}
			}
			else
			{
				costumeIndex = info.costume_index;
			}
		}
		else
		{
			costumeIndex = 0;
		}

		SetBlasonData(info.blason_index);
	}

	public CharData(noblesse.Common.HeroInfo info)
	{
		dbIndex = info.uid;
		tableIndex = info.hero_index;
		exp = info.exp;
		level = Mathf.Max(1, info.level);
		str = info.enchant_lv;
		// Hero entries carry no count, so each one counts as a single character.
		amount = 1;
		strExp = info.enchant_exp;
		isLock = info.is_lock;
		isNew = true;
		transLv = info.trans_lv;

		SetTableData();

		if(tableData != null)
		{
			SetSkillData(info);
			// Hero entries list only inventory indices, so items are looked up in the player's
			// inventory instead of being built from server data.
			SetEquipItemData(info.slot_list);
			SetImproveData(info);
			tableData.originValue = Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(tableData.groupIndex);
		}

		var costumeData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(info.costume_index);
		if(costumeData != null)
		{
			if(costumeData.type.Equals(NobDefine.COSTUMESHOP_PERIOD_TYPE.LIMIT) || costumeData.type.Equals(NobDefine.COSTUMESHOP_PERIOD_TYPE.Resale))
			{
				if(Singleton<WorldData>.Instance.m_playerData.IsOwnCostume(info.costume_index))
				{
					costumeIndex = info.costume_index;
				}
				else
				{
					costumeIndex = 0;
				}
			}
			else
			{
				costumeIndex = info.costume_index;
			}
		}
		else
		{
			costumeIndex = 0;
		}

		SetBlasonData(info.blason_index);
	}

	/// <summary>
	/// Builds an unowned level-1 preview with default skills and no equipment, improvements or
	/// costume; amount keeps its field default of 0.
	/// </summary>
	public CharData(int tableIdx)
	{
		dbIndex = 0;
		tableIndex = tableIdx;
		exp = 0;
		level = 1;
		str = 0;
		strExp = 0.0f;
		isLock = false;
		isNew = true;
		transLv = 0;

		SetTableData();

		if(tableData != null)
		{
			SetSkillData();
			tableData.originValue = Singleton<WorldData>.Instance.m_tableLoader.GetCharMinValue(tableData.groupIndex);
		}

		costumeIndex = 0;
		SetBlasonData(0);
	}

    /// <summary>
    /// Takes the highest blason row reached; an index of 0 or an unknown index leaves the current
    /// data unchanged, and a row never lowers the current step.
    /// </summary>
    public void SetBlasonData(int blasonLastIdx)
    {
        if(curBlasonData == null)
        {
            curBlasonData = new NobTableData.BlasonTableData();
            curBlasonData.tableIndex = 0;
            curBlasonData.Blason_Status = NobDefine.CHAR_STAT_TYPE.None;
            curBlasonData.Blason_Step = 0;
            curBlasonData.Blason_Value = 0.0f;
        }

        if(blasonLastIdx > 0)
        {
		    var blasonData = Singleton<WorldData>.Instance.m_tableLoader.GetBlasonTableByIndex(blasonLastIdx);
		    if(blasonData != null)
		    {
                if(blasonData.Blason_Step > curBlasonData.Blason_Step)
                {
			        curBlasonData = blasonData;
                }
		    }
        }
    }

	/// <summary>
	/// Sums the level of each non-null improvement row, giving 0 when the list is empty.
	/// </summary>
	public int GetImproveLevel()
	{
		int addedLv = 0;
		for(int i = 0; i < improveList.Count; i++)
		{
			if(improveList[i] == null)
				continue;

			addedLv += improveList[i].level;
		}

		return addedLv;
	}

	void SetTableData()
	{
		// Index 0 means no character, so a missing row is only logged for nonzero indices.
		tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(tableIndex);
		if(tableData == null && tableIndex != 0)
		{
			Debuger.LogError("not found Char Data :"+tableIndex);
		}
	}
	/// <summary>
	/// For each skill slot in the character table, creates a SkillData at enchant 0 and copies
	/// skill_lv from any server skill with the same id, where the last match wins. Dictionary.Add
	/// throws on a repeated key, so this must run once per instance.
	/// </summary>
	public void SetSkillData(noblesse.Common.ItemInfo info)
	{
		foreach(var data in tableData.skillDic)
		{
			SkillData skillData = new SkillData(data.Value,0);
			
			if(skillData.tableData != null)
			{
				if(info != null && info.skill_list != null)
				{
					foreach(var skill in info.skill_list)
					{
						int skillIndex = skill.skill_id;
						if(skillIndex.Equals(data.Value))
							skillData.enchant = skill.skill_lv;
					}
				}
				skillDic.Add(data.Key, skillData);
			}
		}
	}
	
	public void SetSkillData(noblesse.Common.HeroInfo info)
	{
		foreach(var data in tableData.skillDic)
		{
			SkillData skillData = new SkillData(data.Value, 0);
			
			if(skillData.tableData != null)
			{
				if(info != null && info.skill_list != null)
				{
					foreach(var skill in info.skill_list)
					{
						int skillIndex = skill.skill_id;
						if(skillIndex.Equals(data.Value))
							skillData.enchant = skill.skill_lv;
					}
				}
				skillDic.Add(data.Key, skillData);
			}
		}
	}

	/// <summary>
	/// Same as the server overloads but leaves every skill at enchant 0.
	/// </summary>
	public void SetSkillData()
	{
		foreach(var data in tableData.skillDic)
		{
			SkillData skillData = new SkillData(data.Value,0);
			if(skillData.tableData != null)
				skillDic.Add(data.Key, skillData);
		}
	}

	/// <summary>
	/// Builds new ItemData objects from server equip entries, capped at the main plus sub slot
	/// maximum. Each gets its item-table base stat as option 0, followed by the server's option
	/// rows. It reads tableData.statType without a null check, so every item_id must exist in the
	/// item table.
	/// </summary>
	void SetEquipItemData(List<noblesse.Common.EquipItem> itemlist, int itemUID)
	{
		if(itemlist.Count.Equals(0))
			return;

		for(int i = 0; i < Mathf.Min(itemlist.Count, NobDefine.Constant.MAX_EQUIP_ITEM_COUNT + NobDefine.Constant.MAX_EQUIP_SUBITEM_COUNT); i++)
		{
			ItemData itemData = new ItemData();
			itemData.slot = itemlist[i].slot;
			itemData.tableIndex = itemlist[i].item_id;
			itemData.enchant_lv = itemlist[i].enchant_lv;
			itemData.enchant_exp = itemlist[i].enchant_exp;
			itemData.special_enchant_lv = itemlist[i].main_enchant_lv;
			itemData.special_enchant_exp = itemlist[i].main_enchant_exp;
			itemData.isLock = false;
			itemData.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(itemlist[i].item_id);
			itemData.equipedCharDbIndex = itemUID;
			
			itemData.optionList = new List<NobTableData.ItemOptionTableData>();
			
			NobTableData.ItemOptionTableData defaultOption = new NobTableData.ItemOptionTableData();
			defaultOption.tableIndex = 0;
			defaultOption.statType = itemData.tableData.statType;
			defaultOption.statValue = itemData.tableData.statValue;
			
			itemData.optionList.Add(defaultOption); //기본 옵션값 서버에서 내려오지 않음
			
			if(itemlist[i].option_list != null)
			{
				for(int j = 0; j < itemlist[i].option_list.Count; j++)
				{
					var optionData = Singleton<WorldData>.Instance.m_tableLoader.GetItemOptionData(itemlist[i].option_list[j]);
					itemData.optionList.Add(optionData);
				}
			}
			
			if(itemData.tableData.type == NobDefine.ITEM_TYPE.Item_SubEquipItem)
			{
				SubitemDataList.Add(itemData);
			}
			else
			{
				itemDataList.Add(itemData);
			}
		}
	}
	
	/// <summary>
	/// Entries below MAX_EQUIP_ITEM_COUNT are looked up in the Item inventory and the rest in
	/// SubItem. Each found item is given slot i+1 (1-based) and this character's dbIndex, and
	/// missing ones are skipped.
	/// </summary>
	void SetEquipItemData(List<int> slotList)
	{
		if(slotList.Count.Equals(0))
			return;
		
		for(int i = 0; i < Mathf.Min(slotList.Count, NobDefine.Constant.MAX_EQUIP_ITEM_COUNT + NobDefine.Constant.MAX_EQUIP_SUBITEM_COUNT); i++)
		{
			ItemData itemData = null;
			
			if(i < NobDefine.Constant.MAX_EQUIP_ITEM_COUNT)
				itemData = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(NobDefine.INVENTORY_TYPE.Item, slotList[i]);
			else
				itemData = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex(NobDefine.INVENTORY_TYPE.SubItem, slotList[i]);
			
			if(itemData != null)
			{
				itemData.slot = i+1;
				itemData.equipedCharDbIndex = dbIndex;
			}
			
			if(itemData == null)
				continue;
			
			if(itemData.tableData.type == NobDefine.ITEM_TYPE.Item_SubEquipItem)
			{
				SubitemDataList.Add(itemData);
			}
			else
			{
				itemDataList.Add(itemData);
			}
		}	
	}

	/// <summary>
	/// Rebuilds improveList from remodeling ids; unknown ids are logged and dropped, and a null
	/// list leaves the existing entries untouched.
	/// </summary>
	void SetImproveData(noblesse.Common.ItemInfo info)
	{
		if(info == null || info.remodeling_list == null)
			return;

		improveList.Clear();

		for(int i = 0; i < info.remodeling_list.Count; i++)
		{
			var improveData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(info.remodeling_list[i]);
			if(improveData == null)
			{
				Debuger.LogError("Can't Find ImproveData : " + info.remodeling_list[i]);
				continue;
			}
			else
			{
				improveList.Add(improveData);
			}
		}
	}

	void SetImproveData(noblesse.Common.HeroInfo info)
	{
		if(info == null || info.remodeling_list == null)
			return;

		improveList.Clear();

		for(int i = 0; i < info.remodeling_list.Count; i++)
		{
			var improveData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(info.remodeling_list[i]);
			if(improveData == null)
			{
				Debuger.LogError("Can't Find ImproveData : " + info.remodeling_list[i]);
				continue;
			}
			else
			{
				improveList.Add(improveData);
			}
		}
	}


	/// <summary>
	/// Returns one entry per CHAR_STAT_TYPE value, None included, so GetAddStat can index any stat.
	/// </summary>
	public Dictionary<NobDefine.CHAR_STAT_TYPE, float> GetBaseStat(bool isMonster = false)
	{
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();
		
		foreach(NobDefine.CHAR_STAT_TYPE type in System.Enum.GetValues(typeof(NobDefine.CHAR_STAT_TYPE)))
		{
			baseStatList.Add(type, CalculateBaseStat(type, isMonster));
		}
		
		return baseStatList;
	}
	
	/// <summary>
	/// Attack, Defence and HP scale with level, and every other stat is the raw table value. For
	/// example, a monster with tableValue 100, baseValue 10, level 5 (addValue 4) and str 5 gives
	/// (100 + 10×4) × (1 + 5×0.06) = 182. Non-monsters instead take cumulative rates from the exp
	/// table row for the current level.
	/// </summary>
	float CalculateBaseStat(NobDefine.CHAR_STAT_TYPE statType, bool isMonster)
	{
		float baseValue = 0.0f;
		float addValue = 0.0f;
		float sumValue = 0.0f;
		
		
		float tableValue = GetTableStatValue(statType);
		
		if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Attack))
		{
			baseValue = tableData.addAtk;
			addValue = isMonster? level-1 : Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(level).sumAtkRate;
		}
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Defence))
		{
			baseValue = tableData.addDef;
			addValue = isMonster? level-1 : Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(level).sumDefRate;
		}
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint))
		{
			baseValue = tableData.addHp;
			addValue = isMonster? level-1 : Singleton<WorldData>.Instance.m_tableLoader.GetCharExpTableData(level).sumHpRate;
		}
		else
		{
			return tableValue;
		}
		sumValue = (tableValue + (baseValue * addValue)) * (1.0f + str * 0.06f);
		return sumValue;
	}
	
	/// <summary>
	/// Shows "MAX" once level reaches the transcendence-adjusted cap.
	/// </summary>
	public string GetCharLevelString()
	{
		if(level >= GetMaxLevel())
			return "MAX";
		else
			return level.ToString();
	}
	
	public int GetMaxLevel()
	{
		// Each transcendence level raises the table cap by LEVEL_BY_TRANCENDENCE.
		int maxLevel = tableData.maxLv + transLv * NobDefine.Constant.LEVEL_BY_TRANCENDENCE;
		return maxLevel;
	}

	/// <summary>
	/// Returns bonuses only, not totals. They are applied in order: item stats, set bonuses,
	/// unconditional passive and awaken options, improvements, blason steps and costume abilities.
	/// Set bonuses for non-percentage stats scale with base plus what has already accumulated, so
	/// reordering these blocks changes the results.
	/// </summary>
	public Dictionary<NobDefine.CHAR_STAT_TYPE, float> GetAddStat(Dictionary<NobDefine.CHAR_STAT_TYPE, float> baseStatList)
	{
		Dictionary<NobDefine.CHAR_STAT_TYPE, float> addStatList = new Dictionary<NobDefine.CHAR_STAT_TYPE, float>();
		
		foreach(NobDefine.CHAR_STAT_TYPE type in System.Enum.GetValues(typeof(NobDefine.CHAR_STAT_TYPE)))
		{
			addStatList.Add(type, 0.0f);
			for(int i = 0; i < itemDataList.Count; i++)
			{
				ItemData data = itemDataList[i];
				addStatList[type] += data.GetSumStat(type);
			}
		}
		
		// 장비세트 옵션 처리 추가
		int[] sameSetCount = new int[8];
		// Counts equipped main items per set; setIndex is treated as 1-based.
		for(int i = 0; i < itemDataList.Count; i++)
		{
			int setIdx = itemDataList[i].tableData.setIndex;
			sameSetCount[setIdx-1]++;
		}
		
		for(int i = 0; i < itemDataList.Count; i++)
		{
			int setIdx = itemDataList[i].tableData.setIndex;
			var setData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData(setIdx);
			// The bonus is applied at the first item of a set whose count meets the table
			// threshold. Zeroing the counter afterwards stops later items of the same set from
			// adding it again.
			if(sameSetCount[setIdx-1] >= setData.count)
			{
				if(Util.IsPercentageStat(setData.statType))
				{
					addStatList[setData.statType] += setData.increaseAbilityRate * (sameSetCount[setIdx-1]/setData.count);
					sameSetCount[setIdx-1] = 0;
				}
				else
				{
					addStatList[setData.statType] += (baseStatList[setData.statType] + addStatList[setData.statType]) * (setData.increaseAbilityRate * (sameSetCount[setIdx-1]/setData.count));
					sameSetCount[setIdx-1] = 0;
				}
			}
		}
		
		List<NobTableData.SkillOptionTableData> nonConditionSubOption= new List<NobTableData.SkillOptionTableData>();
		
		foreach(var data in skillDic)
		{
			if(data.Value == null)
				continue;
			
			var tableData = (data.Value).tableData;
			if(tableData == null)
				continue;
			if(data.Value.tableData.type.Equals(NobDefine.SKILL_TYPE.Passive1) || data.Value.tableData.type.Equals(NobDefine.SKILL_TYPE.Passive2) || data.Value.tableData.type.Equals(NobDefine.SKILL_TYPE.Awaken))
			{
				for(int i = 0; i < data.Value.tableData.options.Length; i++)
				{
					if(data.Value.tableData.options[i] == null)
						continue;
					
					// Only options with no trigger condition count as permanent stats; conditional
					// ones are left to battle logic.
					if(data.Value.tableData.options[i].conditionType.Equals(NobDefine.CHAR_CONDITION_TYPE.None))
					{
						int skillEnchant = data.Value.enchant;
						
						NobDefine.CHAR_STAT_TYPE statType = data.Value.tableData.options[i].statType;
						if(!statType.Equals(NobDefine.CHAR_STAT_TYPE.None))
						{
							addStatList[statType] += data.Value.tableData.options[i].GetReferenceValue(skillEnchant);
						}
					}
				}
			}
		}
		
		//패시브 스킬로 등록된 개조가 치료력 강화 등 추가개조내용으로 override되는 경우 처리
		for(int i = 0; i < improveList.Count; i++)
		{
			NobDefine.CHAR_STAT_TYPE statType = improveList[i].statType;
			float val = improveList[i].value;
			if(!statType.Equals(NobDefine.CHAR_STAT_TYPE.None))
			{
				// Improvement rows either add or subtract their value, depending on grow type.
				if(improveList[i].growType.Equals(NobDefine.CHAR_IMPROVE_GROW_TYPE.Increase))
					addStatList[statType] += val;
				else
					addStatList[statType] -= val;
			}
		}

		//컬렉션 화방 스탯 통합
		if(curBlasonData != null)
		{
			var blasonTableList = Singleton<WorldData>.Instance.m_tableLoader.GetBlasonTable();
			for(int i = 0; i < blasonTableList.Count; i++)
			{
				// Blason bonuses are cumulative, so every table row at or below the current step
				// adds its value.
				if(blasonTableList[i].Blason_Step <= curBlasonData.Blason_Step)
				{
					if(!blasonTableList[i].Blason_Status.Equals(NobDefine.CHAR_STAT_TYPE.None))
					{
						addStatList[blasonTableList[i].Blason_Status] += blasonTableList[i].Blason_Value;
					}
				}
			}
		}

		var costumeData = Singleton<WorldData>.Instance.m_tableLoader.GetCostumeData(costumeIndex);
		// Costume indices ending in 0 (costumeIndex % 10 == 0, including 0) give no ability bonus.
		if (GetBasicCostume() == false)
        {
			if (costumeData != null)
			{
				// The ability dictionary is read with keys 1 to 3, and null entries are skipped.
				for (int i = 1; i <= 3; i++) //코스튬 능력치는 3개
				{
					NobDefine.CHAR_STAT_TYPE statType = (costumeData.costumeAbilityDic[i] == null ? NobDefine.CHAR_STAT_TYPE.None : costumeData.costumeAbilityDic[i].statType);
					float value = (costumeData.costumeAbilityDic[i] == null ? 0.0f : costumeData.costumeAbilityDic[i].value);

					if(!statType.Equals(NobDefine.CHAR_STAT_TYPE.None))
					{
						addStatList[statType] += value;
					}
				}
			}
        }
		
		return addStatList;
	}
	
	/// <summary>
	/// Maps a stat type to its raw character-table field; percentage-style and any unlisted stats
	/// have no table base and return 0.
	/// </summary>
	public float GetTableStatValue(NobDefine.CHAR_STAT_TYPE statType)
	{
		if(statType.Equals(NobDefine.CHAR_STAT_TYPE.HealthPoint))
			return tableData.maxHp;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Attack))
			return tableData.atk;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Defence))
			return tableData.def;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Dodge))
			return tableData.dod;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Hit))
			return tableData.hit;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Critical))
			return tableData.cri;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseCriticalDamage))
			return tableData.criDmg;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackSpeed))
			return tableData.asp;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.Penetarte))
			return tableData.pen;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.AttackRange))
			return tableData.attackRange;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.MoveSpeed))
			return tableData.moveSpeed;
		else if(statType.Equals(NobDefine.CHAR_STAT_TYPE.CoolTimeRate) || 
		        statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseHP) ||
		        statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseAtk) ||
		        statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseDef) ||
		        statType.Equals(NobDefine.CHAR_STAT_TYPE.IncreaseSkillDamage) ||
		        statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreaseSkillDamage) ||
		        statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreaseCritical) ||
		        statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreaseCriticalDamage) ||
		        statType.Equals(NobDefine.CHAR_STAT_TYPE.DecreasePenetarte))
		{
			return 0.0f;
		}

		return 0.0f;
	}

	public bool GetBasicCostume()
    {
		var value = (costumeIndex % 10);
		return value.Equals(0);
    }
}
