using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2021. 01. 05 : GuildRaidRewardTableData 작성
    /// </summary>
    [Serializable]
    public class GuildRaidRewardTableData : TableBase
    {
        /// <summary>
        /// An int, so the damage threshold cannot exceed 2,147,483,647.
        /// </summary>
        [SerializeField] [HideInInspector] public int needDamage; // 필요 데미지
        [SerializeField] [HideInInspector] public int rewardGuildPoint; // 보상 길드포인트 개수
    }
}
