using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020.12.22 AccessEventTable 작성
    /// </summary>
    [Serializable]
    public class AccessEventTableData : TableBase
    {
        /// <summary>
        /// Unity saves these fields by name, so renaming one loses the value already stored in
        /// existing assets.
        /// </summary>
        [SerializeField] [HideInInspector] public int AccessTime; // 접속 시간
        /// <summary>
        /// A plain int here, so comparing it with an ITEM_CATEGORY needs an explicit cast.
        /// </summary>
        [SerializeField] [HideInInspector] public int RewCategory; // 보상 카테고리
        [SerializeField] [HideInInspector] public int RewIndex; // 보상 인덱스
        [SerializeField] [HideInInspector] public int RewAmount; // 보상 수량
        [SerializeField] [HideInInspector] public string RewIcon; // 보상 아이콘
    }
}
