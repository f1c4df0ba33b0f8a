/*
 * Serializable reward row holding a group, a play count and the reward's category, index, amount
 * and icon. It does not extend TableBase, and its category is a plain int rather than
 * ITEM_CATEGORY.
 */
using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    /// 2020--1216(목) RewardScoreTableData 작성 (RS_Group, RS_PlayCount, RS_RewCategory, RS_RewIndex, RS_RewAmount)
    /// </summary>
    [Serializable]
    public class RewardScoreTableData
    {
        [SerializeField] [HideInInspector] public int RS_Group;
        [SerializeField] [HideInInspector] public int RS_PlayCount;
        [SerializeField] [HideInInspector] public int RS_RewCategory;
        [SerializeField] [HideInInspector] public int RS_RewIndex;
        [SerializeField] [HideInInspector] public int RS_RewAmount;
        [SerializeField] [HideInInspector] public string RS_RewIcon;
    }
}
