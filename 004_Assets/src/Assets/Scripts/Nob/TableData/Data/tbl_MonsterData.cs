/*
 * A serializable monster row: a charIndex, a MONSTER_TYPE, index and enchant pairs for the sk1,
 * sk2, skPs1, skPs2, skAwake and skEx slots, cool and wait times for sk1, sk2 and skEx, and a
 * stat-to-rate dictionary. Its attributes are written as separate [SerializeField] and
 * [HideInInspector] lines, which behave the same as the combined form used in the other rows.
 */
using System;
using UnityEngine;
using NobDefine;
using SerializableCollections;

namespace NobTableData
{
    [Serializable]
    public class MonsterData : TableBase
    {
        [SerializeField]
        [HideInInspector]
        public int charIndex;
        [SerializeField]
        [HideInInspector]
        public MONSTER_TYPE type;

        /// <summary>
        /// A concrete subclass so that Unity can store a CHAR_STAT_TYPE-to-float dictionary; since
        /// keys are unique, each stat has at most one rate.
        /// </summary>
        [Serializable]
        public class customDic : SerializableDictionary<CHAR_STAT_TYPE, float> { }

        [SerializeField]
        [HideInInspector]
        public int sk1Index;
        [SerializeField]
        [HideInInspector]
        public int sk1Enchant;
        [SerializeField]
        [HideInInspector]
        public float sk1CoolTime;
        [SerializeField]
        [HideInInspector]
        public float sk1WatiTime;

        [SerializeField]
        [HideInInspector]
        public int sk2Index;
        [SerializeField]
        [HideInInspector]
        public int sk2Enchant;
        [SerializeField]
        [HideInInspector]
        public float sk2CoolTime;
        [SerializeField]
        [HideInInspector]
        public float sk2WatiTime;

        [SerializeField]
        [HideInInspector]
        public int skPs1Index;
        [SerializeField]
        [HideInInspector]
        public int skPs1Enchant;
        [SerializeField]
        [HideInInspector]
        public int skPs2Index;
        [SerializeField]
        [HideInInspector]
        public int skPs2Enchant;
        [SerializeField]
        [HideInInspector]
        public int skAwakeIndex;
        [SerializeField]
        [HideInInspector]
        public int skAwakeEnchant;

        [SerializeField]
        [HideInInspector]
        public int skExIndex;
        [SerializeField]
        [HideInInspector]
        public int skExEnchant;
        [SerializeField]
        [HideInInspector]
        public float skExCoolTime;
        [SerializeField]
        [HideInInspector]
        public float skExWaitTime;

        /// <summary>
        /// Unlike the dictionaries in other rows, statRateList has no initializer, so a monster
        /// created with new holds null here until it is assigned.
        /// </summary>
        [SerializeField]
        [HideInInspector]
        public customDic statRateList;
    }
}
