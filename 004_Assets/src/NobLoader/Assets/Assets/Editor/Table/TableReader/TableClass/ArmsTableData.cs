using UnityEngine;
using System;
using System.Collections.Generic;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2021. 03. 08 : 강화 무기 데이터 관련 추가
    /// 2021. 03. 08 : 유일무기 관련 ArmsTbaleData에 추가
    /// </summary>
    [Serializable]
    public class ArmsTableData : TableBase
    {
        /// <summary>
        /// When the object is built in code, the list is null until it is assigned or deserialized.
        /// </summary>
        [SerializeField] [HideInInspector] public List<SkillOptionTableData> BaseSkillOptionList;

        [SerializeField] [HideInInspector] public int UniqueTargetCharTableIndex;
        [SerializeField] [HideInInspector] public int UniqueTargetCharGroupIdx;
    }
}
