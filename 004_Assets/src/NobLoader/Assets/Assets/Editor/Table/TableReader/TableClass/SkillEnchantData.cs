using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020.09.01(화) SkillEnchantData 작성
    /// 2020. 11. 17 : class name space 수정, csv 수정에 의한 변수명 수정
    /// </summary>
    [Serializable]
    public class SkillEnchantData : TableBase
    {
        /// <summary>
        /// Both costs are ints, capped at 2,147,483,647 per row.
        /// </summary>
        [SerializeField] [HideInInspector] public int Sk_ScrollAmount;
        [SerializeField] [HideInInspector] public int Sk_GoldAmount;
    }
}
