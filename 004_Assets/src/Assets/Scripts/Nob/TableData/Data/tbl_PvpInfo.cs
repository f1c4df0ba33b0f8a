/*
 * A serializable league row: a leagueName, a minScore–maxScore band, a RubyAmount and a
 * rewardIndex; nothing here checks that the bands of different rows do not overlap.
 */
using System;
using UnityEngine;
using NobDefine;

namespace NobTableData
{
    [Serializable]
    public class PVPLeagueInfoData : TableBase
    {
        [SerializeField, HideInInspector]
        public string leagueName;
        [SerializeField, HideInInspector]
        public int minScore;
        [SerializeField, HideInInspector]
        public int maxScore;
        [SerializeField, HideInInspector]
        public int RubyAmount;
        [SerializeField, HideInInspector]
        public int rewardIndex;
    }
}
