using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    /// 2020.12.15 수정사항, 아이템 카테고리 == 골드로만 고정, 골드로 설정.
    /// </summary>
    [Serializable]
    public class WorldBossRewardTableData
    {
        /// <summary>
        /// There is no category field because the summary fixes rewards to gold. This class does
        /// not derive from TableBase.
        /// </summary>
        [SerializeField] [HideInInspector] public int Boss_RewardIdx; // 보상 인덱스
        [SerializeField] [HideInInspector] public int Boss_NeedDamge; // 골드 보상이라 보류
        [SerializeField] [HideInInspector] public int Boss_RewardAmount; // 보상량
    }
}
