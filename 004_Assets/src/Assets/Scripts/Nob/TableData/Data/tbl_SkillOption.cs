/*
 * A skill option row plus the rules for scaling it by enchant level. referenceValue, durationTime
 * and probability are private serialized fields reached only through Set and Get pairs. Each
 * getter adds enchant * growRate only when growType names its own quantity, so growType decides
 * which of the three grows. IsMyTeamOption classifies the option from statType, isDecrease and
 * conditionType.
 */
using NobDefine;
using System;
using UnityEngine;

namespace NobTableData
{
    [Serializable]
    public class SkillOptionTableData : TableBase
    {
        [SerializeField, HideInInspector]
        public SKILL_DURATION_TYPE durationType;
        [SerializeField, HideInInspector]
        public SKILL_TARGET_TYPE targetType;
        [SerializeField, HideInInspector]
        public bool isScope;
        [SerializeField, HideInInspector]
        public SKILL_SCOPE_TYPE scopeType;
        [SerializeField, HideInInspector]
        public float scopeParam1;
        [SerializeField, HideInInspector]
        public float scopeParam2;
        [SerializeField, HideInInspector]
        public CHAR_STAT_TYPE statType;
        [SerializeField, HideInInspector]
        public bool isDecrease;
        [SerializeField, HideInInspector]
        public int referenceTarget;
        [SerializeField, HideInInspector]
        public CHAR_STAT_TYPE referenceStatType;

        [SerializeField, HideInInspector]
        public CHAR_CONDITION_TYPE conditionType;
        [SerializeField, HideInInspector]
        public int conditionTiming;
        [SerializeField, HideInInspector]
        public SKILL_GROW_TYPE growType;
        [SerializeField, HideInInspector]
        public float growRate;
        [SerializeField, HideInInspector]
        public string optionDesc;

        [SerializeField, HideInInspector]
        float referenceValue;

        [SerializeField, HideInInspector]
        float durationTime;

        [SerializeField, HideInInspector]
        float probability;

        public void SetReferenceValue(float val) { referenceValue = val; }
        /// <summary>
        /// Example with Value growth, referenceValue 0.2, growRate 0.05 and enchant 3: 0.2 + 0.15 =
        /// 0.35, or 1.35 when there is no condition and Util.IsPercentageStat(statType) is false.
        /// With any other growType the enchant level is ignored, giving 0.2 or 1.2.
        /// </summary>
        public float GetReferenceValue(int enchant)
        {
            if (growType.Equals(SKILL_GROW_TYPE.Value))
            {
                if (conditionType.Equals(CHAR_CONDITION_TYPE.None) && !Util.IsPercentageStat(statType))
                    return referenceValue + (enchant * growRate) + 1f;
                else
                    return referenceValue + (enchant * growRate);
            }
            else
            {
                if (conditionType.Equals(CHAR_CONDITION_TYPE.None) && !Util.IsPercentageStat(statType))
                    return referenceValue + 1f;
                else
                    return referenceValue;
            }
        }

        public void SetDurationTime(float val) { durationTime = val; }
        public float GetDurationTime(int enchant)
        {
            // With Time growth, durationTime 5, growRate 0.5 and enchant 4 give 7; with any other
            // growType the result stays 5 for every enchant level.
            if (growType.Equals(SKILL_GROW_TYPE.Time))
                return durationTime + (enchant * growRate);
            else
                return durationTime;
        }
        public void SetProbability(float val) { probability = val; }
        public float GetProbability(int enchant)
        {
            if (growType.Equals(SKILL_GROW_TYPE.Probability))
                return probability + (enchant * growRate);
            else
                return probability;
        }

        /// <summary>
        /// 해당 옵션이 자신의 팀의 능력치인지 확인합니다.
        /// </summary>
        /// <returns></returns>
        public bool IsMyTeamOption()
        {
            // An option counts as own-team when it raises a stat (statType set and isDecrease
            // false), or when its condition is set and declared before SelfHp_up_1. The second
            // test compares enum values, so it depends on the member order in CHAR_CONDITION_TYPE.
            if (!statType.Equals(CHAR_STAT_TYPE.None) && !isDecrease)
                return true;
            //증감 컨디션 타입
            if (!conditionType.Equals(CHAR_CONDITION_TYPE.None) && conditionType < CHAR_CONDITION_TYPE.SelfHp_up_1)
                return true;

            return false;
        }
    }
}
