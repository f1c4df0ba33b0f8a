/*
 * A serializable player-skill row: a NeedLevel, three PreSkill and two ChangeSkill ints, a
 * PLAYER_SKILL_TYPE, scroll, gold and cash amounts, and a MaxStep. All of it is plain data: the
 * skill references are bare ints, and nothing here checks that they match real rows or that the
 * amounts are positive.
 */
using System;
using UnityEngine;
using NobDefine;


namespace NobTableData
{
    [Serializable]
    public class PlayerSkillTableData : TableBase
    {
        [SerializeField, HideInInspector]
        public int NeedLevel;
        [SerializeField, HideInInspector]
        public int PreSkill1;
        [SerializeField, HideInInspector]
        public int PreSkill2;
        [SerializeField, HideInInspector]
        public int PreSkill3;
        [SerializeField, HideInInspector]
        public int ChangeSkill1;
        [SerializeField, HideInInspector]
        public int ChangeSkill2;
        [SerializeField, HideInInspector]
        public PLAYER_SKILL_TYPE Type;
        [SerializeField, HideInInspector]
        public int ScrollAmount;
        [SerializeField, HideInInspector]
        public int GoldAmount;
        [SerializeField, HideInInspector]
        public int CashAmount;
        [SerializeField, HideInInspector]
        public int MaxStep;
    }
}
