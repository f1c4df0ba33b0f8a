using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2021. 01. 05 : GuildMonsterTableData 작성
    /// </summary>
    [Serializable]
    public class GuildMonsterTableData : TableBase
    {
        /// <summary>
        /// A long, so hp can exceed int.MaxValue (2,147,483,647). Assigning it to an int needs a
        /// cast and may truncate.
        /// </summary>
        [SerializeField] [HideInInspector] public long hp; // 길드몬스터 생명력
        /// <summary>
        /// The skill arrays share an index: passiveSkillLevel[i] goes with passiveSkillIndex[i],
        /// and the active arrays likewise.
        /// </summary>
        [SerializeField] [HideInInspector] public int[] passiveSkillIndex; //길드몬스터의 패시브 스킬 인덱스
        [SerializeField] [HideInInspector] public int[] activeSkillIndex; //길드몬스터의 액티브 스킬 인덱스
        [SerializeField] [HideInInspector] public int[] passiveSkillLevel; //패시브 스킬 레벨
        [SerializeField] [HideInInspector] public int[] activeSkillLevel; // 액티브 스킬 레벨
        [SerializeField] [HideInInspector] public float[] activeSkillPreCoolTime; // 액티브 스킬 시전 시간
        [SerializeField] [HideInInspector] public float[] activeSkillWaitTime; // 액티브 스킬 대기 시간
        [SerializeField] [HideInInspector] public string bossPracString; // 보스 이름
    }
}
