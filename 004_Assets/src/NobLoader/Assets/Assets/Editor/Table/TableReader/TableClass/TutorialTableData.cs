using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    /// 2020. 08.12 : tutorial Table 정보 자료구조 클래스 생성
    /// 2020. 09. 18 : Tutorial skip, save 관련 파라미터 추가
    /// </summary>
    [Serializable]
    public class TutorialTableData : TableBase
    {
        /// <summary>
        /// Both flags are false on an instance built in code until set.
        /// </summary>
        [SerializeField] [HideInInspector] public bool isSkip;
        [SerializeField] [HideInInspector] public bool isSave;
    }
}
