/*
 * Two serializable rows that share increaseAbility, strengthen and expMax fields; only
 * ItemEnchantData adds an int grade.
 */
namespace NobTableData
{
    using System;
    using UnityEngine;

    [Serializable]
    public class ItemEnchantData : TableBase
    {
        [SerializeField, HideInInspector]
        public float increaseAbility;
        [SerializeField, HideInInspector]
        public int strengthen;
        [SerializeField, HideInInspector]
        public int expMax;
        [SerializeField, HideInInspector]
        public int grade;
    }

    /// <summary>
    /// A separate class rather than a subclass of ItemEnchantData, so neither can be used in place
    /// of the other.
    /// </summary>
    [Serializable]
    public class ItemMainEnchantData : TableBase
    {
        [SerializeField, HideInInspector]
        public float increaseAbility;
        [SerializeField, HideInInspector]
        public int strengthen;
        [SerializeField, HideInInspector]
        public int expMax;
    }
}
