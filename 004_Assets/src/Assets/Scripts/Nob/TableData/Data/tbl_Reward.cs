/*
 * A serializable reward row with no logic of its own: a mapIndex, an item category and itemIndex,
 * a minAmount–maxAmount range, an int type and a float probability.
 */
using System;
using UnityEngine;
using NobDefine;


namespace NobTableData
{
    [Serializable]
    public class RewardTableData : TableBase
    {
        [SerializeField, HideInInspector]
        public int mapIndex;
        [SerializeField, HideInInspector]
        public ITEM_CATEGORY category;
        [SerializeField, HideInInspector]
        public int itemIndex;
        [SerializeField, HideInInspector]
        public int minAmount;
        [SerializeField, HideInInspector]
        public int maxAmount;
        [SerializeField, HideInInspector]
        public int type;
        [SerializeField, HideInInspector]
        public float probability;
    }
}
