using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020. 10. 6 : 로딩 화면 테이블 정보 자료구조 class 생성
    /// 2020. 11. 17 : class name space 수정, csv 수정에 의한 변수명 수정
    /// </summary>
    [Serializable]
    public class LoadingTableData : TableBase
    {
        /// <summary>
        /// A plain int rather than an enum, so no named values are defined for it here.
        /// </summary>
        [SerializeField] [HideInInspector] public int type;
        [SerializeField] [HideInInspector] public string loadingAtlas;
        [SerializeField] [HideInInspector] public string loadingImage;
        [SerializeField] [HideInInspector] public string loadingLabel;
        [SerializeField] [HideInInspector] public float posX;
        [SerializeField] [HideInInspector] public float posY;
    }
}
