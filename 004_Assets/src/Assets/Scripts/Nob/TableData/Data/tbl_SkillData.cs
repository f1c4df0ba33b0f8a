/*
 * A skill row with stored and runtime-only parts. Name, type, timing, range, damage arrays and
 * integer option indices are serialized. mainOption, bubbleOption and the options array are marked
 * NonSerialized, so they are not saved with the data.
 */
using UnityEngine;
using System;
using NobDefine;


namespace NobTableData
{
    [Serializable]
    public class SkillTableData : TableBase
    {
        [SerializeField, HideInInspector]
        public string name;
        [SerializeField, HideInInspector]
        public string desc;
        [SerializeField, HideInInspector]
        public SKILL_TYPE type;
        [SerializeField, HideInInspector]
        public SKILL_EXCEPTION_TYPE exceptionType;
        [SerializeField, HideInInspector]
        public int bubbleOptionIndex;
        /// <summary>
        /// Because they are NonSerialized, mainOption and bubbleOption are null after loading until
        /// code assigns them.
        /// </summary>
        [NonSerialized]
        public SkillOptionTableData mainOption;
        [NonSerialized]
        public SkillOptionTableData bubbleOption;
        [SerializeField, HideInInspector]
        public float coolTime;
        [SerializeField, HideInInspector]
        public float skillRange;
        [SerializeField, HideInInspector]
        public DUNGEON_CAM_EFFECT_TYPE effectType;
        [SerializeField, HideInInspector]
        public float freezeTime;
        [SerializeField, HideInInspector]
        public string iconName;
        [SerializeField, HideInInspector]
        public string effectText;
        [SerializeField, HideInInspector]
        public float[] damageTiming;
        [SerializeField, HideInInspector]
        public float[] damageRate;
        [SerializeField, HideInInspector]
        public float[] exceptTiming;
        /// <summary>
        /// These are byte fields, so stackBubble and useBubble range from 0 to 255.
        /// </summary>
        [SerializeField, HideInInspector]
        public byte stackBubble;
        [SerializeField, HideInInspector]
        public byte useBubble;
        /// <summary>
        /// options and optionIndex are both sized by Constant.MAX_SKILLOPTION_COUNT on
        /// construction, so slot i of each lines up; options starts as all nulls and optionIndex as
        /// all zeros. After loading, optionIndex holds whatever length was stored.
        /// </summary>
        [NonSerialized]
        public SkillOptionTableData[] options = new SkillOptionTableData[Constant.MAX_SKILLOPTION_COUNT];
        [SerializeField, HideInInspector]
        public int[] optionIndex = new int[Constant.MAX_SKILLOPTION_COUNT];
        [SerializeField, HideInInspector]
        public SKILL_APPLY_TYPE applyType;
        [SerializeField, HideInInspector]
        public float applyValue;
        [SerializeField, HideInInspector]
        public string chainString;
        [SerializeField, HideInInspector]
        public int effectStringType;
    }
}
