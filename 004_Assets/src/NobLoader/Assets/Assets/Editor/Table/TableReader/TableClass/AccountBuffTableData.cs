using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020.09.22(화) AccountBuffTableData 작성 (AccountBuffType, iconName, buffDesc, value)
    /// 2020. 11. 17 : class name space 수정, csv 수정에 의한 변수명 수정
    /// </summary>
    [Serializable]
    public class AccountBuffTableData : TableBase
    {
        /// <summary>
        /// Enums are saved as their int value, so reordering or inserting AccountBuffType members
        /// changes what saved rows mean.
        /// </summary>
        [SerializeField] [HideInInspector] public AccountBuffType buffType;
        [SerializeField] [HideInInspector] public string iconName;
        [SerializeField] [HideInInspector] public string buffDesc;
        [SerializeField] [HideInInspector] public int value;
    }
}
