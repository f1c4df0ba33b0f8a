using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020. 10. 25 : 길드전 진영 테이블 정보 자료구조 class 생성
    /// 2020. 11. 17 : class name space 수정, csv 수정에 의한 변수명 수정
    /// </summary>
    [Serializable]
    public class GuildWarFormatTableData : TableBase
    {
        /// <summary>
        /// The length 30 holds only for new instances. Loaded data brings its own length.
        /// </summary>
        [SerializeField] [HideInInspector] public int[] BattlePosition = new int[30]; 
    }
}
