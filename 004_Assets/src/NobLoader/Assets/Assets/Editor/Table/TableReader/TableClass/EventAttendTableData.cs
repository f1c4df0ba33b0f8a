using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020.12.18 EventAttendTableData 작성
    /// </summary>
    [Serializable]
    public class EventAttendTableData : TableBase
    {
        [SerializeField] [HideInInspector] public int AttendType; // 출석 타입
        [SerializeField] [HideInInspector] public int AttendDay; // 해당 부차 출석 기간
        /// <summary>
        /// The date parts are strings, so parse them before comparing. As text, "10" sorts before
        /// "9".
        /// </summary>
        [SerializeField] [HideInInspector] public string AttendStartYear; // 출석 시작 연도
        [SerializeField] [HideInInspector] public string AttendStartMonth; // 출석 시작 월
        [SerializeField] [HideInInspector] public string AttendStartDay; // 출석 시작 일
        [SerializeField] [HideInInspector] public string AttendStartHour; // 출석 시작 시간
        [SerializeField] [HideInInspector] public int AttendCategory; // 보상 카테고리
        [SerializeField] [HideInInspector] public int AttendSubType; // 보상 아이템 타입
        [SerializeField] [HideInInspector] public int AttendRewIndex; // 보상 인덱스
        [SerializeField] [HideInInspector] public int AttendAmount; // 보상 수량
    }
}
