/*
 * A serializable option row with no behavior: a stat type, its float value and an isBestValue
 * flag.
 */
namespace NobTableData
{
    using System;
    using UnityEngine;


    [Serializable]
    public class ItemOptionTableData : TableBase
    {
        [SerializeField, HideInInspector]
        public bool isBestValue;
        [SerializeField, HideInInspector]
        public NobDefine.CHAR_STAT_TYPE statType;
        [SerializeField, HideInInspector]
        public float statValue;
    }
}
