/*
 * A serializable row pairing an ActIndex with a list of reward indices; the list is created empty
 * on construction, so it is not null on a new instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NobTableData
{
    [Serializable]
    public class ActInfoData : TableBase
    {
        [SerializeField, HideInInspector]
        public int ActIndex;
        [SerializeField, HideInInspector]
        public List<int> rewardIdxList = new List<int>();
    }
}
