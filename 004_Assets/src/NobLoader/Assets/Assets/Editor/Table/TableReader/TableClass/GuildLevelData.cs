using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020. 10. 1 : 길드 레벨 테이블 정보 자료구조 class 생성
    /// 2020. 11. 17 : class name space 수정, csv 수정에 의한 변수명 수정
    /// </summary>
    [Serializable]
    public class GuildLevelData : TableBase
    {
        /// <summary>
        /// A float holds whole numbers exactly only up to 16,777,216, so larger experience totals
        /// round.
        /// </summary>
        [SerializeField] [HideInInspector] public float maxExp; 
        [SerializeField] [HideInInspector] public int guildSkill; 
    }
}
