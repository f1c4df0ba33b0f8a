/*
 * Holds one adventure condition row for Unity serialization, extending TableBase with a group, a
 * condition kind, list-valued indexes and rewards, and name and story strings. The fields are
 * saved with the asset but hidden from the Inspector, and the class has no behavior of its own.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace NobTableData
{
    /// <summary>
    ///  2021.03.16 탐험 자료구조 생성
    /// </summary>
    [Serializable]
    public class AdventureConditionTableData : TableBase
    {
        /// <summary>
        /// Stored as ints: none is 0, Char 1 and SubType 2, while max is 3 and sits after the last
        /// real kind.
        /// </summary>
        public enum CONDITION_TYPE : int
        {
            none = 0,
            Char,
            SubType,
            max
        }
        [SerializeField] [HideInInspector] public int ConditionGroup;

        [SerializeField] [HideInInspector] public CONDITION_TYPE ConditionType;
        /// <summary>
        /// ConditionIndex and RewardIndex are lists, so one condition can name several indexes and
        /// several rewards.
        /// </summary>
        [SerializeField] [HideInInspector] public List<int> ConditionIndex;
        [SerializeField] [HideInInspector] public int ConditionValue;

        [SerializeField] [HideInInspector] public List<int> RewardIndex;
        [SerializeField] [HideInInspector] public int SuccessRewardIndex;

        [SerializeField] [HideInInspector] public string NameString;
        [SerializeField] [HideInInspector] public string StoryString;

    }
}
