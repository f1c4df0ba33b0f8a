using UnityEngine;
using System;

namespace NobTableData
{
    /// <summary>
    /// 2020.12.21 CollectTableData 작성
    /// </summary>
    [Serializable]
    public class CollectTableData : TableBase
    {
        /// <summary>
        /// The length 5 applies only to instances made in code. Deserialization replaces the array
        /// with the saved length, so check Length before indexing.
        /// </summary>
        [SerializeField] [HideInInspector] public int[] CharGroupIndex = new int[5]; // 캐릭터 그룹 인덱스
        [SerializeField] [HideInInspector] public int CollectRewardIndex; // 지금까지 캐릭터 보상 인덱스
        [SerializeField] [HideInInspector] public int CollectRewardAmount; // 지금까지 캐릭터 보상 수량
        [SerializeField] [HideInInspector] public int LevelRewardIndex; // 레벨 보상 인덱스
        [SerializeField] [HideInInspector] public int LevelRewardAmount; // 레벨 보상 수량
        [SerializeField] [HideInInspector] public string NameString; // 탭 버튼 이름
        [SerializeField] [HideInInspector] public int Order; // 그룹 설정
    }
}
