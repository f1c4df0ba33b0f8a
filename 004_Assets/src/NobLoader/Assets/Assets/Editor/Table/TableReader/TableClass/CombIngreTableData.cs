using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2021. 01. 06 : 조합식 재료 테이블 정보 자료구조 class 생성
    /// </summary>
    [Serializable]
    public class CombIngreTableData : TableBase
    {
        /// <summary>
        /// This value decides how ingredientGroupID and ingredientLevel are read. Changing one
        /// without the others misreads the row.
        /// </summary>
        [SerializeField] [HideInInspector] public COMB_INGRE_TYPE ingredientType; // 재료 타입 (인덱스, 그룹)
        [SerializeField] [HideInInspector] public ITEM_CATEGORY ingredientCategory; // 보석 타입 (영웅소환권, 서브아이템..)
        [SerializeField] [HideInInspector] public int ingredientGroupID; // 재료 인덱스 (Index면 index, Group이면 그룹 id)
        [SerializeField] [HideInInspector] public int ingredientLevel; // 보석레벨 (그룹이 아닐 경우는 0, 영웅소환권 같은 타입은 Grade)
        [SerializeField] [HideInInspector] public int ingredientGrade; // 보석등급
        [SerializeField] [HideInInspector] public int ingredientOriginValue; // 보석변형치 (1차, 2차)
    }
}
