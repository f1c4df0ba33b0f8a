/*
 * A serializable row of cost values with no behavior: strExp and AddstrExp, then integer gold
 * amounts and index and count pairs for combine, evol and wake, plus tran and sell gold. Unity
 * still stores every public field, while HideInInspector keeps them out of its default inspector.
 */
using System;
using UnityEngine;


namespace NobTableData
{
    [Serializable]
    public class CharCostTableData : TableBase
    {
        /// <summary>
        /// strExp and AddstrExp are floats while every other cost here is an int, so only these two
        /// keep fractional values.
        /// </summary>
        [SerializeField, HideInInspector]
        public float strExp;
        [SerializeField, HideInInspector]
        public float AddstrExp;
        [SerializeField, HideInInspector]
        public int strGold;
        [SerializeField, HideInInspector]
        public int combineGold;
        [SerializeField, HideInInspector]
        public int combineIndex;
        [SerializeField, HideInInspector]
        public int combineCount;
        [SerializeField, HideInInspector]
        public int evolIndex;
        [SerializeField, HideInInspector]
        public int evolCount;
        [SerializeField, HideInInspector]
        public int evolGold;
        [SerializeField, HideInInspector]
        public int wakeCount;
        [SerializeField, HideInInspector]
        public int wakeGold;
        [SerializeField, HideInInspector]
        public int tranGold;
        [SerializeField, HideInInspector]
        public int sellGold;
    }
}
