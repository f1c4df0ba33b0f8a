using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020.08.28(금) AttendTableData 작성
    /// </summary>
    [Serializable]
    public class AttendTableData : TableBase
    {
        [SerializeField] [HideInInspector] public int Day; // 보상 획득 일자
        /// <summary>
        /// Saved as the enum's int value, so reordering ITEM_CATEGORY changes which category saved
        /// rows point to.
        /// </summary>
        [SerializeField] [HideInInspector] public ITEM_CATEGORY category; // 보상 아이템 종류
        [SerializeField] [HideInInspector] public int itemIndex; // 아이템 인덱스
        [SerializeField] [HideInInspector] public int Amount; // 아이템 수량
        [SerializeField] [HideInInspector] public int AttendType; // 출석 타입
    }
}
