/*
 * A serializable row of floats: a charMinExp–charMaxExp range and three sum rates for atk, def and
 * hp, with no behavior.
 */
using System;
using UnityEngine;

namespace NobTableData
{
    [Serializable]
    public class CharExpData : TableBase
    {
        [SerializeField, HideInInspector]
        public float charMinExp;
        [SerializeField, HideInInspector]
        public float charMaxExp;
        [SerializeField, HideInInspector]
        public float sumAtkRate;
        [SerializeField, HideInInspector]
        public float sumDefRate;
        [SerializeField, HideInInspector]
        public float sumHpRate;
    }
}
