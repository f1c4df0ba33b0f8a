using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020.11.12(목) : 함정 하나의 요소에 대한 테이블 자료 class
    /// 2020.11.17(화) : csv 수정에 의한 변수명 수정
    /// </summary>
    [Serializable]
    public class TrapTableData : TableBase
    {
        /// <summary>
        /// type, scopeType, conditionType and durationType are saved as int values, so reordering
        /// any of those enums changes saved traps.
        /// </summary>
        [SerializeField] [HideInInspector] public TRAP_TYPE type; //! 함정 설치형 타입
        [SerializeField] [HideInInspector] public float hit; //! 명중률
        [SerializeField] [HideInInspector] public float pen; //! 관통률
        [SerializeField] [HideInInspector] public float cri; //! 치명타 확률
        [SerializeField] [HideInInspector] public float criDmg; //! 치명타 데미지 증가
        [SerializeField] [HideInInspector] public SKILL_SCOPE_TYPE scopeType; //! 함정 범위 타입
        [SerializeField] [HideInInspector] public float scopeParam1; //! 범위 param1
        [SerializeField] [HideInInspector] public float scopeParam2; //! 범위 param2
        [SerializeField] [HideInInspector] public float startDistance; //! 기준점으로부터 타겟과의 거리
        [SerializeField] [HideInInspector] public float atk; //! 함정 공격력
        /// <summary>
        /// Each entry is one attack moment. Check Length, since an empty or null array yields none.
        /// </summary>
        [SerializeField] [HideInInspector] public float[] atkTime; //! 지폭탄 공격 시점 배열
        [SerializeField] [HideInInspector] public float dotAtk; //! 지속형 공격력
        [SerializeField] [HideInInspector] public float statRate; //! 적용받는 능력치
        [SerializeField] [HideInInspector] public CHAR_CONDITION_TYPE conditionType; //! 상태이상 부여 타입
        [SerializeField] [HideInInspector] public SKILL_DURATION_TYPE durationType; //! 지속형 지속시간 타입
        [SerializeField] [HideInInspector] public float conditionTime; //! 상태이상 지속시간
    }
}
