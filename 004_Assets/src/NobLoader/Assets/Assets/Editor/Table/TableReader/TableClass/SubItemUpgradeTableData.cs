using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    /// 2021. 03. 09 : 서브아이템 강화시 필요한 아이템 개수, 강화 값
    /// </summary>
    [Serializable]
    public class SubItemUpgradeTableData : TableBase
    {
        [SerializeField] [HideInInspector] public int amount;
        [SerializeField] [HideInInspector] public int value;
        /// <summary>
        /// The capital letter is part of the saved field name, so renaming it loses stored values.
        /// </summary>
        [SerializeField] [HideInInspector] public int CombineValue;
    }
}
