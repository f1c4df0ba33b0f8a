using UnityEngine;
using System;
using System.Collections.Generic;

namespace NobTableData
{
    /// <summary>
    /// 2021. 03. 24 : 정벌전 루트 데이터
    /// </summary>
    [Serializable]
    public class PowerWarfareLinkTableData : TableBase
    {
        [SerializeField] [HideInInspector] public List<int> linkAreas; //! 연결된 영역
        /// <summary>
        /// Two separate floats rather than a Vector2, so build the position from both.
        /// </summary>
        [SerializeField] [HideInInspector] public float posX; //! 위치 관련 X
        [SerializeField] [HideInInspector] public float posY; //! 위치 관련 Y
    }
}
