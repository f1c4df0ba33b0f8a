using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    /// 2021. 03. 08 : 서브아이템 인챈트시 필요한 골드, 인챈트 값
    /// </summary>
    [Serializable]
    public class SubItemEnchantTableData : TableBase
    {
        /// <summary>
        /// All three are ints, so fractional enchant values cannot be stored.
        /// </summary>
        [SerializeField] [HideInInspector] public int lv;
        [SerializeField] [HideInInspector] public int amount;
        [SerializeField] [HideInInspector] public int value;
    }
}
