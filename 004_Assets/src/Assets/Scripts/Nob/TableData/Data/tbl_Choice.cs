/*
 * A serializable row: an ITEM_CATEGORY and an initially empty list of ChoiceCharInfo entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NobDefine;


namespace NobTableData
{
    [Serializable]
    public class ChoiceTableData : TableBase
    {
        /// <summary>
        /// Because this is a struct, list[i].level = x does not compile; change an entry by copying
        /// it out, editing it and storing it back.
        /// </summary>
        [Serializable]
        public struct ChoiceCharInfo
        {
            public int charIndex;
            public int level;
            public int str;
            public int transLv;
        }

        [SerializeField, HideInInspector]
        public ITEM_CATEGORY category;
        [SerializeField, HideInInspector]
        public List<ChoiceCharInfo> list = new List<ChoiceCharInfo>();
    }

}
