/*
 * One character row: identity and asset strings, enum type tags, integer and float stat fields,
 * per-attack timing and rate arrays, descriptive text and a per-skill-type dictionary. It has no
 * methods, and HideInInspector only keeps the stored fields out of the default inspector. Fields
 * such as nextIndex, wakeIndex1, wakeIndex2, coIndex and groupIndex are plain ints, so nothing
 * here checks that they match existing rows.
 */
using System;
using UnityEngine;
using NobDefine;
using SerializableCollections;


namespace NobTableData
{
    [Serializable]
    public class CharTableData : TableBase
    {
        /// <summary>
        /// Unity stores enum fields such as wakenType, mainType and subType as their underlying
        /// integers, so reordering or renumbering members of those enums changes the meaning of
        /// data already saved.
        /// </summary>
        [SerializeField, HideInInspector]
        public AWAKE_TYPE wakenType;
        [SerializeField, HideInInspector]
        public int category;
        [SerializeField, HideInInspector]
        public int groupIndex;
        [SerializeField, HideInInspector]
        public string name;
        [SerializeField, HideInInspector]
        public string modelPath;
        [SerializeField, HideInInspector]
        public string basePath;
        [SerializeField, HideInInspector]
        public string atlasName;
        [SerializeField, HideInInspector]
        public bool isThrow;
        [SerializeField, HideInInspector]
        public int value;
        [SerializeField, HideInInspector]
        public int originValue;
        [SerializeField, HideInInspector]
        public int maxValue;
        [SerializeField, HideInInspector]
        public int maxLv;
        [SerializeField, HideInInspector]
        public int nextIndex;
        [SerializeField, HideInInspector]
        public int wakeIndex1;
        [SerializeField, HideInInspector]
        public int wakeIndex2;
        [SerializeField, HideInInspector]
        public CHAR_TYPE mainType;
        [SerializeField, HideInInspector]
        public CHAR_SUB_TYPE subType;
        [SerializeField, HideInInspector]
        public float maxHp;
        [SerializeField, HideInInspector]
        public float addHp;
        [SerializeField, HideInInspector]
        public float atk;
        [SerializeField, HideInInspector]
        public float addAtk;
        [SerializeField, HideInInspector]
        public float def;
        [SerializeField, HideInInspector]
        public float addDef;
        [SerializeField, HideInInspector]
        public float dod;
        [SerializeField, HideInInspector]
        public float hit;
        [SerializeField, HideInInspector]
        public float cri;
        [SerializeField, HideInInspector]
        public float criDmg;
        [SerializeField, HideInInspector]
        public int aspPoint;
        [SerializeField, HideInInspector]
        public float asp;
        [SerializeField, HideInInspector]
        public float pen;
        [SerializeField, HideInInspector]
        public float moveSpeed;
        [SerializeField, HideInInspector]
        public float colRadius;
        [SerializeField, HideInInspector]
        public float mass;
        [SerializeField, HideInInspector]
        public float searchRange;
        [SerializeField, HideInInspector]
        public float attackRange;
        [SerializeField, HideInInspector]
        public int coIndex;
        /// <summary>
        /// collectIndexs and the four float arrays after it have no initializer, so an instance
        /// built with new holds null in them until they are assigned or filled from serialized
        /// data.
        /// </summary>
        [SerializeField, HideInInspector]
        public int[] collectIndexs;
        [SerializeField, HideInInspector]
        public float[] atk1Time;
        [SerializeField, HideInInspector]
        public float[] atk2Time;
        /// <summary>
        /// Nothing in this class keeps atk1Rate the same length as atk1Time, or atk2Rate the same
        /// length as atk2Time; any index-by-index pairing depends on the data.
        /// </summary>
        [SerializeField, HideInInspector]
        public float[] atk1Rate;
        [SerializeField, HideInInspector]
        public float[] atk2Rate;
        [SerializeField, HideInInspector]
        public int season;
        [SerializeField, HideInInspector]
        public string desc;
        [SerializeField, HideInInspector]
        public int facePositionX;
        [SerializeField, HideInInspector]
        public int facePositionY;
        [SerializeField, HideInInspector]
        public string lobbyMent;
        [SerializeField, HideInInspector]
        public string bossMent;

        /// <summary>
        /// A closed, non-generic subclass gives Unity's serializer a concrete type to store, the
        /// usual way a generic SerializableDictionary is made storable.
        /// </summary>
        [Serializable]
        public class customDic : SerializableDictionary<SKILL_TYPE, int> { }

        /// <summary>
        /// Created here, so skillDic is not null on a new instance; its keys are SKILL_TYPE values,
        /// so it holds at most one int per skill type.
        /// </summary>
        [SerializeField, HideInInspector]
        public customDic skillDic = new customDic();

    }
}
