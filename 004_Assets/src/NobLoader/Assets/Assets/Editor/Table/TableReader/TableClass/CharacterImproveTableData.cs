/*
 * Serializable row for one character improvement entry, placed by group and level. It carries an
 * improvement type, a stat type and a skill type with one float value, plus material costs,
 * display strings, a grow type and exchange amounts. Every field is hidden from the Inspector but
 * still serialized.
 */
using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2021. 03. 08 : CharacterImproveTableData 작성
    /// 2020. 09. 01 : exchangeAmount 1, 2
    /// </summary>
    [Serializable]
    public class CharacterImproveTableData : TableBase
    {
        [SerializeField] [HideInInspector] public int group;
        [SerializeField] [HideInInspector] public int level;
        [SerializeField] [HideInInspector] public CHAR_IMPROVE_TYPE type;
        [SerializeField] [HideInInspector] public CHAR_STAT_TYPE statType;
        [SerializeField] [HideInInspector] public SKILL_TYPE skillType;
        [SerializeField] [HideInInspector] public float value;
        /// <summary>
        /// Materials come as two numbered slots, where materialIndex1 pairs with materialAmount1
        /// and materialIndex2 with materialAmount2, so a third material would need new fields.
        /// </summary>
        [SerializeField] [HideInInspector] public int materialIndex1;
        [SerializeField] [HideInInspector] public int materialAmount1;
        [SerializeField] [HideInInspector] public int materialIndex2;
        [SerializeField] [HideInInspector] public int materialAmount2;
        [SerializeField] [HideInInspector] public string iconName;
        [SerializeField] [HideInInspector] public string improveName;
        [SerializeField] [HideInInspector] public CHAR_IMPROVE_GROW_TYPE growType;
        /// <summary>
        /// exchangeAmount1 and exchangeAmount2 follow the same two-slot numbering as the material
        /// fields.
        /// </summary>
        [SerializeField] [HideInInspector] public int exchangeAmount1;
        [SerializeField] [HideInInspector] public int exchangeAmount2;
    }
}
