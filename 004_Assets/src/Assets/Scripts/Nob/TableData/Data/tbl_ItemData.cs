/*
 * A serializable item row: category, inventory type, grade and item type enums, cash and gold buy
 * prices, sell gold, integer fields buffIndex, retIndex, setIndex and upgradeIndex, a stat type
 * with its float value, and display strings. The usings sit inside the namespace, which scopes
 * them to it without changing behavior.
 */
namespace NobTableData
{
    using System;
    using UnityEngine;

    [Serializable]
    public class ItemTableData : TableBase
    {
        [SerializeField, HideInInspector]
        public NobDefine.ITEM_CATEGORY category;
        [SerializeField, HideInInspector]
        public int buyCash;
        [SerializeField, HideInInspector]
        public int buyGold;
        [SerializeField, HideInInspector]
        public int buffIndex;
        [SerializeField, HideInInspector]
        public NobDefine.INVENTORY_TYPE inventoryType;
        [SerializeField, HideInInspector]
        public NobDefine.ITEM_GRADE grade;
        /// <summary>
        /// The three string fields start as string.Empty, so a new instance has non-null strings
        /// before any data is assigned.
        /// </summary>
        [SerializeField, HideInInspector]
        public string iconName = string.Empty;
        [SerializeField, HideInInspector]
        public int OptionAmount;
        [SerializeField, HideInInspector]
        public string name = string.Empty;
        [SerializeField, HideInInspector]
        public string desc = string.Empty;
        [SerializeField, HideInInspector]
        public int retIndex;
        [SerializeField, HideInInspector]
        public int sellGold;
        [SerializeField, HideInInspector]
        public int setIndex;
        [SerializeField, HideInInspector]
        public NobDefine.CHAR_STAT_TYPE statType;
        [SerializeField, HideInInspector]
        public float statValue;
        [SerializeField, HideInInspector]
        public NobDefine.ITEM_TYPE type;
        [SerializeField, HideInInspector]
        public int upgradeIndex;
        [SerializeField, HideInInspector]
        public int enchantPoint;
    }
}
