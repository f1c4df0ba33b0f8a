using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    /// 2020. 11. 12 : Help Table 정보 자료구조 클래스 생성
    /// </summary>
    [Serializable]
    public class HelpTableData
    {
        /// <summary>
        /// This class does not derive from TableBase, so it has none of that base type's members.
        /// </summary>
        [SerializeField] [HideInInspector] public int category;
        [SerializeField] [HideInInspector] public int menu;
        [SerializeField] [HideInInspector] public int cafeIndex;
    }
}
