/*
 * Serializable sub item row holding base skill options and a unique target character, named by
 * both table index and group index, with its own list of unique skill options.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2021. 03. 08 : 서브 장비 추가 옵션 관련 class 추가
    /// </summary>
    [Serializable]
    public class SubItemTableData : TableBase
    {
        [SerializeField] [HideInInspector] public List<SkillOptionTableData> BaseSkillOptionList;

        [SerializeField] [HideInInspector] public int UniqueTargetCharTableIndex;
        [SerializeField] [HideInInspector] public int UniqueTargetCharGroupIdx;
        /// <summary>
        /// ArmsTableData shares the first three fields, and this second option list is what sets
        /// this row apart from it.
        /// </summary>
        [SerializeField] [HideInInspector] public List<SkillOptionTableData> UniqueSkillOptionList;

    }
}
