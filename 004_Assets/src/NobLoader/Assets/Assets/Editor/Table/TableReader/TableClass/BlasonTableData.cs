using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020.12.15(화) BlasonTableData 작성 (Blason_Icon, Blason_Name, Blason_Grade, Blason_Step, Blason_Prob, Blason_Status, Blason_Value)
    /// </summary>
    [Serializable]
    public class BlasonTableData : TableBase
    {
        /// <summary>
        /// A closed, non-generic subclass gives Unity a concrete type to serialize. It needs its
        /// own [Serializable] attribute for that.
        /// </summary>
        [Serializable]public class customDic : SerializableCollections.SerializableDictionary<ITEM_TYPE, int> { };

        [SerializeField] [HideInInspector] public string Blason_Icon; // 문장 아이콘
        [SerializeField] [HideInInspector] public string Blason_Name; // 문장 이름
        [SerializeField] [HideInInspector] public int Blason_Grade; // 문장 등급
        [SerializeField] [HideInInspector] public int Blason_Step; // 문장 최대 단계
        [SerializeField] [HideInInspector] public float Blason_Prob; // 문장 소환 확률
        [SerializeField] [HideInInspector] public CHAR_STAT_TYPE Blason_Status; // 문장 해금 보너스 타입
        [SerializeField] [HideInInspector] public float Blason_Value; // 문장 해금 보너스 퍼센트값

        /// <summary>
        /// Created in the initializer so a new instance never starts with a null dictionary. Loaded
        /// data replaces the contents.
        /// </summary>
        [SerializeField] [HideInInspector] public customDic Blason_Normal_Mat_Dic = new customDic(); // 일반 문장 강화재료 만큼
        [SerializeField] [HideInInspector] public customDic Blason_Legend_Mat_Dic = new customDic(); // 전설 문장 강화재료 만큼
    }
}
