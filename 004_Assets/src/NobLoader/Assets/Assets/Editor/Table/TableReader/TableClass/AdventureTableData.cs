/*
 * Serializable record of adventure settings as six plain ints. Unlike AdventureConditionTableData,
 * it does not extend TableBase, so these ints are all it carries.
 */
using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    ///  2021.03.16 탐험 자료구조 생성
    /// </summary>
    [Serializable]
    public class AdventureTableData
    {
        [SerializeField] [HideInInspector] public int Difficulty;
        [SerializeField] [HideInInspector] public int Time;
        [SerializeField] [HideInInspector] public int Success;
        [SerializeField] [HideInInspector] public int EnergyUse;
        /// <summary>
        /// PartyMin and PartyMax are two separate ints that give the party size range.
        /// </summary>
        [SerializeField] [HideInInspector] public int PartyMin;
        [SerializeField] [HideInInspector] public int PartyMax; 
    }
}
