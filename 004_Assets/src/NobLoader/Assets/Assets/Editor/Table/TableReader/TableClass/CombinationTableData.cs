using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2021. 01. 06 : 조합식(제조, 합성) 테이블 정보 자료구조 class 생성
    /// </summary>
    [Serializable]
    public class CombinationTableData : TableBase
    {
        [SerializeField] [HideInInspector] public int rewardIndex; // 결과 아이템 번호
        [SerializeField] [HideInInspector] public COMBINATION_TYPE combinationType; // 조합식 상위타입 (제조, 합성)
        [SerializeField] [HideInInspector] public COMBINATION_SUBTYPE[] combinationSubType; // 조합식 하위타입
        [SerializeField] [HideInInspector] public ITEM_CATEGORY rewardCategory; // 결과 아이템 타입
        /// <summary>
        /// In minutes, so a value of 90 is an hour and a half. Multiply by 60 before using it as
        /// seconds.
        /// </summary>
        [SerializeField] [HideInInspector] public int coolTime; // (분단위)
        /// <summary>
        /// goodsIndexList and goodsAmountList pair up by position: the amount at [i] is for the
        /// item at [i]. Keep them the same length.
        /// </summary>
        [SerializeField] [HideInInspector] public int[] goodsIndexList; // 재료 아이템 번호 (나열식)
        [SerializeField] [HideInInspector] public int[] goodsAmountList; //  재료 아이템 개수 (나열식)
        [SerializeField] [HideInInspector] public int[] ingredientList; //  재료 아이템 번호 (나열식)
        [SerializeField] [HideInInspector] public int order; // 나열 순서
    }
}
