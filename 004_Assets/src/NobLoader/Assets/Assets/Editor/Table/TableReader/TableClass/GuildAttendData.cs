using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020. 10. 6 : 길드 출석 테이블 정보 자료구조 class 생성
    /// 2020. 11. 17 : class name space 수정
    /// </summary>
    [Serializable]
    public class GuildAttendData : TableBase
    {
        /// <summary>
        /// All three are ints, so each table value must fit within 2,147,483,647.
        /// </summary>
        [SerializeField] [HideInInspector] public int attendCount; 
        [SerializeField] [HideInInspector] public int rewardEnergy; 
        [SerializeField] [HideInInspector] public int rewardGold; 
    }
}
