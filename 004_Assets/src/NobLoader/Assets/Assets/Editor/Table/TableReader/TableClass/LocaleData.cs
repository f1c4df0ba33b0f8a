using UnityEngine;
using System;
using System.Collections.Generic;

namespace NobTableData
{
    /// <summary>
    /// 다국어 지원 1줄별 정보를 담고있는 Table Class
    /// </summary>
    [Serializable]
    public class LocaleData
    {
        [SerializeField] [HideInInspector] public string key; // 키 값

        /// <summary>
        /// Indexed by language position. Check Count, since a row may carry fewer values.
        /// </summary>
        [SerializeField] [HideInInspector] public List<string> values; // 언어별 값

    }
}
