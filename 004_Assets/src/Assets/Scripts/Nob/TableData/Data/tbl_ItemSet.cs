/*
 * A serializable row with no behavior of its own, linking an index and a count to a stat type and
 * a float increaseAbilityRate.
 */
namespace NobTableData
{
    using System;
    using UnityEngine;

    [Serializable]
    public class ItemSetData : TableBase
    {
        [SerializeField, HideInInspector]
        public int index;
        [SerializeField, HideInInspector]
        public int count;
        [SerializeField, HideInInspector]
        public NobDefine.CHAR_STAT_TYPE statType;
        [SerializeField, HideInInspector]
        public float increaseAbilityRate;
        [SerializeField, HideInInspector]
        public float descriptionString;
    }
}
