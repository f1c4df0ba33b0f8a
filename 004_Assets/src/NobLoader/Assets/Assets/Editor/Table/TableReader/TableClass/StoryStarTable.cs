using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020.12.11(금) Phase 일때, 3스타 달성 시 3개의 보상, 4스타 달성시 1개의 보상을 가짐.
    /// SST_StarCount[0], SST_StarReward[0] = 3 Star Condition & Reward
    /// SST_StarCount[1], SST_StarReward[1] = 4 Star Condition & Reward
    /// SST_StarCount[2], SST_StarReward[2] = Star Renewal
    /// SST_StarCount[3], SST_StarReward[3] = Free Renewal
    /// </summary>
    [Serializable]
    public class StoryStarTable : TableBase
    {
        /// <summary>
        /// The summary gives meanings to indexes 0 through 3. Loaded data can bring a different
        /// length, so check Length before reading [3].
        /// </summary>
        [SerializeField] [HideInInspector] public int[] SST_StarCount = new int[4] {0, 0, 0, 0};
        [SerializeField] [HideInInspector] public int[] SST_StarReward = new int[4] { 0, 0, 0, 0 };
    }
}
