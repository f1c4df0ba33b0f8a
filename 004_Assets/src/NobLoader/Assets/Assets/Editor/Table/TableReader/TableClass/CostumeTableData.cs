/*
 * Defines a costume row and its stat bonuses. CostumeAbility pairs a stat type with a float value,
 * and CostumeTableData maps int keys to those abilities through a serializable dictionary
 * subclass.
 */
using UnityEngine;
using System;
using NobDefine;
using SerializableCollections;

namespace NobTableData
{
    /// <summary>
    /// 2021.04.12(목) CostumeTableData 작성
    /// </summary>
    [Serializable]
    public class CostumeAbility
    {
        public CHAR_STAT_TYPE statType;
        public float value;
    }

    [Serializable]
    public class CostumeTableData : TableBase
    {
        /// <summary>
        /// A concrete non-generic subclass is declared so that Unity can serialize the dictionary
        /// field, since it cannot serialize a generic type directly.
        /// </summary>
        [Serializable] public class customDic : SerializableCollections.SerializableDictionary<int, CostumeAbility> { };
        [SerializeField] [HideInInspector] public string name; 
        [SerializeField] [HideInInspector] public string icon;
        [SerializeField] [HideInInspector] public int equipGroupIndex;
        [SerializeField] [HideInInspector] public COSTUMESHOP_PERIOD_TYPE type;
        [SerializeField] [HideInInspector] public int grade;
        /// <summary>
        /// Initialized inline, so a freshly constructed row starts with an empty dictionary rather
        /// than null.
        /// </summary>
        [SerializeField] [HideInInspector] public customDic costumeAbilityDic = new customDic();

    }

}
