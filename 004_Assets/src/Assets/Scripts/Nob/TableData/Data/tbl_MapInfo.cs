/*
 * Row types for the map table, forming a hierarchy from stage to sector to wave. Each MapInfoData
 * row holds its sectors in sectorDic, and each MapSectorData holds its waves in waveDic. Fields
 * are public and marked SerializeField with HideInInspector, so Unity serializes them but hides
 * them in the Inspector. TableChunk's JSON reader fills the same fields through its IncludeFields
 * option.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NobDefine;
using SerializableCollections;


namespace NobTableData
{
    /// <summary>
    /// Adds the stage fields on top of the tableIndex inherited from TableBase.
    /// </summary>
    [Serializable]
    public class MapInfoData : TableBase
    {
        [SerializeField, HideInInspector]
        public noblesse.Define.DungeonMode mode;
        [SerializeField, HideInInspector]
        public int groupIndex;
        [SerializeField, HideInInspector]
        public int stageIndex;
        [SerializeField, HideInInspector]
        public int prevIndex;
        /// <summary>
        /// prevIndex and nextIndex are plain ints, and nothing in this type checks that they point
        /// to existing rows.
        /// </summary>
        [SerializeField, HideInInspector]
        public int nextIndex;
        [SerializeField, HideInInspector]
        public int energyUse;
        [SerializeField, HideInInspector]
        public int rewardAccountExp;
        [SerializeField, HideInInspector]
        public int rewardCharacterExp;
        [SerializeField, HideInInspector]
        public int rewardGold;
        [SerializeField, HideInInspector]
        public int rewardIndex;
        [SerializeField, HideInInspector]
        public int rewardAmount;
        [SerializeField, HideInInspector]
        public int rewardAddIndex;
        [SerializeField, HideInInspector]
        public int monsterAmount;
        [SerializeField, HideInInspector]
        public string mapName;
        [SerializeField, HideInInspector]
        public string mapPath;
        [SerializeField, HideInInspector]
        public string sceneName;
        [SerializeField, HideInInspector]
        public string nextMapPath;
        [SerializeField, HideInInspector]
        public string nextSceneName;
        [SerializeField, HideInInspector]
        public string mapPosPath;
        [SerializeField, HideInInspector]
        public MAP_MOVE_TYPE moveType;
        [SerializeField, HideInInspector]
        public int dialogueType;
        [SerializeField, HideInInspector]
        public int startDialogue;
        [SerializeField, HideInInspector]
        public int endDialogue;
        /// <summary>
        /// The four box id and box reward slots are separate numbered fields rather than a list, so
        /// a fifth slot needs a new field and a new data key.
        /// </summary>
        [SerializeField, HideInInspector]
        public int boxID_1;
        [SerializeField, HideInInspector]
        public int boxID_2;
        [SerializeField, HideInInspector]
        public int boxID_3;
        [SerializeField, HideInInspector]
        public int boxID_4;
        [SerializeField, HideInInspector]
        public int boxReward_1;
        [SerializeField, HideInInspector]
        public int boxReward_2;
        [SerializeField, HideInInspector]
        public int boxReward_3;
        [SerializeField, HideInInspector]
        public int boxReward_4;
        [SerializeField, HideInInspector]
        public int EvolutionReward;
        [SerializeField, HideInInspector]
        public int EvolutionRewardCount;
        [SerializeField, HideInInspector]
        public int dummyLevel;
        /// <summary>
        /// Starts as an empty list when built in code, unlike trapList in MapSectorData, which has
        /// no initializer.
        /// </summary>
        [SerializeField, HideInInspector]
        public List<int> dummyList = new List<int>();
        [SerializeField, HideInInspector]
        public int stageIconCover;
        [SerializeField, HideInInspector]
        public bool showBossIcon;
        [SerializeField, HideInInspector]
        public string stageTitle;
        [SerializeField, HideInInspector]
        public string stageStory;
        [SerializeField, HideInInspector]
        public int point;
        [SerializeField, HideInInspector]
        public int BossIndex;

        /// <summary>
        /// A closed, non-generic subclass of SerializableDictionary, giving Unity a concrete type
        /// to serialize. Its int keys are not checked against sectorIndex.
        /// </summary>
        [Serializable]
        public class customDic : SerializableDictionary<int, MapSectorData> { }

        [SerializeField, HideInInspector]
        public customDic sectorDic = new customDic();
    }

    [Serializable]
    public class MapSectorData
    {
        [SerializeField, HideInInspector]
        public int mapIndex;
        [SerializeField, HideInInspector]
        public int sectorIndex;
        [SerializeField, HideInInspector]
        public float camPosX;
        [SerializeField, HideInInspector]
        public float camPosY;
        [SerializeField, HideInInspector]
        public float camPosZ;
        [SerializeField, HideInInspector]
        public float sectorPosY;
        /// <summary>
        /// Has no initializer, so code that builds a sector by hand must assign it before reading
        /// it.
        /// </summary>
        [SerializeField, HideInInspector]
        public List<int> trapList;
        [SerializeField, HideInInspector]
        public float frontDelay;
        [SerializeField, HideInInspector]
        public float trapDelay;
        [SerializeField, HideInInspector]
        public int trapRegenAmount;
        [SerializeField, HideInInspector]
        public float warningTime;

        /// <summary>
        /// Shares its name with MapInfoData.customDic but is a different type, since each is nested
        /// in its own class.
        /// </summary>
        [Serializable]
        public class customDic : SerializableDictionary<int, MapWaveData> { }

        [SerializeField, HideInInspector]
        public customDic waveDic = new customDic();
    }

    [Serializable]
    public class MapWaveData
    {
        [SerializeField, HideInInspector]
        public int waveIdx;
        [SerializeField, HideInInspector]
        public WAVE_TYPE type;
        [SerializeField, HideInInspector]
        public int typeValue;
        [SerializeField, HideInInspector]
        public int monLevel;
        /// <summary>
        /// Uses the generic SerializableDictionary directly, unlike the two customDic subclasses,
        /// and maps int keys to int values.
        /// </summary>
        [SerializeField, HideInInspector]
        public SerializableDictionary<int, int> monList = new SerializableDictionary<int, int>();
    }
}
