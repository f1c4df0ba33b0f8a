/*
 * Base class for table rows, giving each one a serialized int tableIndex.
 */
using System;
using UnityEngine;

namespace NobTableData
{
    [Serializable]
    public class TableBase
    {
        [SerializeField, HideInInspector]
        public int tableIndex;
    }
}
