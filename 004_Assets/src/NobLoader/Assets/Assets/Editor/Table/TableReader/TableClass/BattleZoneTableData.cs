using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    /// 2021. 03. 15 : BattleZone 출력 테이블 정보를 담는 class
    /// </summary>
    [Serializable]
    public class BattleZoneTableData : TableBase
    {
        /// <summary>
        /// This class declares its own index field. If TableBase declares one with the same name,
        /// this field hides it.
        /// </summary>
        [SerializeField] [HideInInspector] public int index;
        [SerializeField] [HideInInspector] public int step;
        [SerializeField] [HideInInspector] public int match; // 매칭 범위
        [SerializeField] [HideInInspector] public int matchUp; // 매칭 위쪽 범위
        [SerializeField] [HideInInspector] public int matchDown; // 매칭 아래쪽 범위
        [SerializeField] [HideInInspector] public int battlePoint; // 무지개톱니 전투력
    }
}
