/*
 * A serializable row whose only own data is rewardDic, an int-to-int dictionary created empty on
 * construction.
 */
using System;
using UnityEngine;
using SerializableCollections;

namespace NobTableData
{
    [Serializable]
    public class DayPackageTableData : TableBase
    {
        [Serializable, SerializeField, HideInInspector]
        public class customDic : SerializableDictionary<int, int> { }

        [SerializeField, HideInInspector]
        public customDic rewardDic = new customDic();
    }
}
