/*
 * Serializable row that pairs an origin value, a grade and an awakening flag with a soulfragment
 * count and a gold amount.
 */
using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    /// 2021. 04. 08(목) : 무지개 톱니 획득, 소모 기준 
    /// </summary>
    [Serializable]
    public class SoulFragmentData : TableBase
    {
        [SerializeField] [HideInInspector] public int originValue;
        [SerializeField] [HideInInspector] public int grade;
        [SerializeField] [HideInInspector] public bool isWaken;
        [SerializeField] [HideInInspector] public int soulfragment;
        [SerializeField] [HideInInspector] public int gold;
    }
}
