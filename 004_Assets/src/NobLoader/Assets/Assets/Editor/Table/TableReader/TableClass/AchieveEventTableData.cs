using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020.12.23 AchieveEventTableData 작성
    /// </summary>
    [Serializable]
    public class AchieveEventTableData : TableBase
    {
        /// <summary>
        /// A plain int here, unlike the Quest_Type enum field in QuestTableData, so comparisons
        /// need a cast.
        /// </summary>
        [SerializeField] [HideInInspector] public int Quest_Type; // 수행해야하는 퀘스트 타입
        [SerializeField] [HideInInspector] public Quest_ActionType Terms; // 퀘스트 조건 타입
        [SerializeField] [HideInInspector] public int TermsAmount; // 조건의 수
        /// <summary>
        /// The spelling is part of the saved data. Renaming the field without migrating drops the
        /// stored categories.
        /// </summary>
        [SerializeField] [HideInInspector] public ITEM_CATEGORY RewCateory; // 아이템 카테고리
        [SerializeField] [HideInInspector] public int RewIndex; // 보상 인덱스
        [SerializeField] [HideInInspector] public int RewAmount; // 보상 수량
        [SerializeField] [HideInInspector] public string RewIcon; // 보상 아이콘
        [SerializeField] [HideInInspector] public string TextMsg; // 수행 제목
    }
}
