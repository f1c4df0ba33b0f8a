using UnityEngine;
using System;
using System.Collections.Generic;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2021. 01. 06 : 길드 진영 버프 테이블 정보 자료구조 class 생성
    /// </summary>
    /// 2021. 01. 26 : TEAM_TYPE enum 추가로 인한 parameter 변경
    [Serializable]
    public class GuildWarBuffData : TableBase
    {
        /// <summary>
        /// Because DataGroup is a struct, dataGroup[i].value = x won't compile. Copy the element,
        /// change the copy, and assign it back.
        /// </summary>
        [Serializable] public struct DataGroup //! 버프룰 그룹
        {
            public CHAR_STAT_TYPE type; //! 스탯 타입
            public float value; //! 스탯 상승치
            public string iconName; //! 이미지 스트링 아이콘
        }

        [SerializeField] [HideInInspector] public TEAM_TYPE team; //! 진영 타입
        [SerializeField] [HideInInspector] public int area; //! 진영 영역 (본진, 1~4 구역)
        [SerializeField] [HideInInspector] public List<DataGroup> dataGroup; //! 버프를 그룹으로 관리
    }
}
