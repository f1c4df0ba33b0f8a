/*
 * A Unity-serializable data row with no behavior: a maxEnergy value, a minExp–maxExp pair, a
 * reward index and a SmartLocalKey string, layered on TableBase.
 */
using System;
using UnityEngine;
using NobDefine;

namespace NobTableData
{
    [Serializable]
    public class AccountTableData : TableBase
    {
        [SerializeField, HideInInspector]
        public int maxEnergy;
        [SerializeField, HideInInspector]
        public int minExp;
        [SerializeField, HideInInspector]
        public int maxExp;
        [SerializeField, HideInInspector]
        public int rewardIndex;
        [SerializeField, HideInInspector]
        public string SmartLocalKey;
    }
}
