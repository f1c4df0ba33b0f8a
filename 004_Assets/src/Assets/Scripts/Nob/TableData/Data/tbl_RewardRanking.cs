/*
 * A serializable ranking-reward row: a DungeonStartIdx category, a minRank–maxRank range, an int
 * type, a RubyAmount, a rewardIndex and a msg string. Unity stores the category enum as its
 * underlying integer.
 */
using System;
using UnityEngine;
using NobDefine;

namespace NobTableData
{
    [Serializable]
    public class RewardRankingData : TableBase
    {
        [SerializeField, HideInInspector]
        public DungeonStartIdx category;
        [SerializeField, HideInInspector]
        public int minRank;
        [SerializeField, HideInInspector]
        public int maxRank;
        [SerializeField, HideInInspector]
        public int type;
        [SerializeField, HideInInspector]
        public int RubyAmount;
        [SerializeField, HideInInspector]
        public int rewardIndex;
        [SerializeField, HideInInspector]
        public string msg;
    }
}
