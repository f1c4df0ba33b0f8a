using UnityEngine;
using System;
using System.Collections.Generic;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2021. 03. 24 : 정벌전 버프 테이블
    /// </summary>
    [Serializable]
    public class PowerWarfareBuffTableData : TableBase
    {
        /// <summary>
        /// The three lists are sized from the same count, so one index picks one buff target in all
        /// of them. Keep their lengths equal.
        /// </summary>
        [SerializeField] [HideInInspector] public List<int> buffCharGroupIndexs; //! 버프 대상 캐릭터 개수 넓이만큼 할당
        [SerializeField] [HideInInspector] public List<CHAR_CONDITION_TYPE> buffCharStatTypes;//! 버프 대상 캐릭터 강화 스탯 타입 개수 넓이만큼 할당
        [SerializeField] [HideInInspector] public List<float> buffCharStatValues;//! 버프 대상 캐릭터 강화 스탯 수치 개수 넓이만큼 할당
    }
}
