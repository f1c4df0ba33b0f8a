/*
 * Serializable quest row extending TableBase. It places a quest in a group and gives its type,
 * action kind and required number, an event value, title and text, a reward, a format type, a next
 * index and an icon.
 */
using UnityEngine;
using System;
using NobDefine;

namespace NobTableData
{
    /// <summary>
    /// 2020. 11. 17 : class name space 수정, csv 수정에 의한 변수명 수정
    /// </summary>
    [Serializable]
    public class QuestTableData : TableBase
    {
        [SerializeField] [HideInInspector] public int group;
        [SerializeField] [HideInInspector] public Quest_Type type;
        /// <summary>
        /// terms uses the same Quest_ActionType as AchieveEventTableData.Terms, and termsNumber
        /// plays the role of that class's TermsAmount.
        /// </summary>
        [SerializeField] [HideInInspector] public Quest_ActionType terms;
        [SerializeField] [HideInInspector] public int termsNumber;
        [SerializeField] [HideInInspector] public int eventValue;
        [SerializeField] [HideInInspector] public string title;
        [SerializeField] [HideInInspector] public string text;
        /// <summary>
        /// The reward is a single int, whereas AchieveEventTableData spells out its reward
        /// category, index and amount separately.
        /// </summary>
        [SerializeField] [HideInInspector] public int reward;
        [SerializeField] [HideInInspector] public int formatType;
        [SerializeField] [HideInInspector] public int nextIndex;
        [SerializeField] [HideInInspector] public string icon;
    }
}
