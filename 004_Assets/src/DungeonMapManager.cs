/*
 * Loads the stage map and serves as the sector lookup for the dungeon. LoadMap finds the map
 * object already in the scene, places it, and instantiates the way-marker prefab. It then builds
 * one DungeonSector per table sector, preloads trap objects if any sector has traps, activates
 * sector 0 and applies weather and quality settings. Init must run first, because UpdateCoroutine
 * reads the dungeon manager. Most sector queries index m_mapList with m_curSectorIndex, so they
 * depend on LoadMap having built the list. Each frame the current sector's wave timer ticks, and
 * its trap timer ticks only during play outside skill events.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static noblesse.Define;
using AssetBundles;

public class DungeonMapManager : MonoBehaviour
{
    public GameObject m_mapPos;

    const float MAP_RANGE = 20f;

    Transform m_transform;
    DungeonManager m_dunManager;

    /// <summary>
    /// Sectors in table key order; the list index equals the sector key.
    /// </summary>
    List<DungeonSector> m_mapList;
    /// <summary>
    /// One instance per trap type; GetTrapObject returns that same shared object on every call.
    /// </summary>
    Dictionary<NobDefine.TRAP_TYPE, GameObject> m_trapPool;

    NobTableData.MapInfoData m_mapData;
    /// <summary>
    /// Index into m_mapList; SetCurSectorIndex keeps exactly this sector active.
    /// </summary>
    int m_curSectorIndex;

    GameObject m_map;
    Transform m_particleObject;
    List<Transform> m_weatherList;
    /// <summary>
    /// The chosen weather effect; null means clear weather.
    /// </summary>
    Transform m_curWeather;


    public DungeonMapManager()
    { }
    public void Init(DungeonManager dunManager)
    {
        m_transform = transform;
        m_dunManager = dunManager;
    }

    public void LoadMap()
    {
        // The map data is the current mode's recent entry. Tower mode resolves its scene object
        // path separately.
        m_mapData = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;
        if (m_mapData == null)
        {
            Debuger.LogError("map Data Not Found!");
            return;
        }

        string mapPath = m_mapData.mapPath;
        if (m_mapData.mode.Equals(DungeonMode.TOWER_MODE))
            mapPath = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetTowerDungeonMapPath(m_mapData);


        // The map must already exist in the scene under the path name; if it is missing, loading
        // stops with only an error log.
        m_map = GameObject.Find(mapPath);
        if (null == m_map)
        {
            Debuger.LogError("map Not Found!");
            return;
        }
		
        if (BuildDefine.isCDN) m_map.ReAssignShader();

        m_particleObject = m_map.transform.Find("Particle System");

        m_map.transform.localPosition = new Vector3(0f, -0.03f, 0f);
        // The map is lowered slightly and turned -90° around Y, the same rotation given to the
        // way-marker instance, so markers line up with the map.
        m_map.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
        

        
        Util.SetParticleShadowOff(m_map.gameObject);
        
        string mapPosPath = Util.CombineString("MapPos/", m_mapData.mapPosPath);

        m_mapPos = ResourcesLoader.Load(mapPosPath) as GameObject;

        // The loaded prefab reference is replaced by its scene instance.
        m_mapPos = GameObject.Instantiate(m_mapPos, new Vector3(0, 0, 0), Quaternion.Euler(0f, -90f, 0f)) as GameObject;


        m_mapList = new List<DungeonSector>();
        int sectorCount = m_mapData.sectorDic.Count;

        int gimmickCount = 0;
        // Sectors are built for keys 0, 1, 2 and so on; a missing key ends the loop, so sectors
        // after a gap are not loaded.
        for (int i = 0; i < sectorCount; i++)
        {
            if (!m_mapData.sectorDic.ContainsKey(i))
                break;

            NobTableData.MapSectorData sectorData = m_mapData.sectorDic[i];
            DungeonSector sector = new DungeonSector();
            sector.Init(i, sectorData);
            m_mapList.Add(sector);

            gimmickCount += sector.GetTrapCount();
        }

        // Checks the markers Sector0 to Sector9 and hides those at or beyond the sector count;
        // with 3 sectors, Sector3 to Sector9 are hidden if present.
        for (int i = 0; i < 10; i++)
        {
            string sectorStr = Util.CombineString("Sector", i.ToString());
            Transform visibleWayPos = m_mapPos.transform.Find(sectorStr);
            
            if (null != visibleWayPos && i >= sectorCount)
            {
                visibleWayPos.gameObject.SetActive(false);
            }
        }

        if (gimmickCount > 0)
            LoadTrapPool();

        // Sector 0 becomes active and weather is rolled before the quality settings are applied.
        SetCurSectorIndex(0);
        UpdateCurWeather();

        // 퀄리티 셋팅
        SetMapQuality(Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality));
    }

    void LoadWeather()
    {
        m_weatherList = new List<Transform>();
        var rain = m_map.transform.Find("Weather/Rain");
        if (null != rain) m_weatherList.Add(rain);
        var leaves = m_map.transform.Find("Weather/Leaves");
        if (null != leaves) m_weatherList.Add(leaves);

        m_curWeather = null;
        if(m_weatherList.Count > 0)
        {
            // The integer Range includes -1 and excludes Count, so with both Rain and Leaves the
            // roll is -1, 0 or 1, and one run in three has no weather.
            int randval = UnityEngine.Random.Range(-1, m_weatherList.Count);
            if (randval >= 0) m_curWeather = m_weatherList[randval];
        }
    }

    public void SetRainForced()
    {
        if (null == m_weatherList) LoadWeather();
        // Takes the first list entry, which is Rain when that child exists and Leaves otherwise;
        // at least one weather child is needed here.
        m_curWeather = m_weatherList[0];
        UpdateCurWeather();
    }

    public void SetClearWeather()
    {
        if (null == m_weatherList) LoadWeather();
        for (int i = 0; i < m_weatherList.Count; ++i) m_weatherList[i].gameObject.SetActive(false);
    }

    /// <summary>
    /// Weather is visible only at high graphics quality, and only the chosen entry is visible;
    /// every other entry, or every entry at lower quality, is hidden.
    /// </summary>
    void UpdateCurWeather()
    {
        if (null == m_weatherList) LoadWeather();
        var quality = Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality);
        for (int i = 0; i < m_weatherList.Count; ++i)
        {
            if (quality.Equals(OptionManager.GraphicQuality.high) && m_weatherList[i].Equals(m_curWeather)) m_weatherList[i].gameObject.SetActive(true);
            else m_weatherList[i].gameObject.SetActive(false);
        }
    }

    public void SetMapQuality(OptionManager.GraphicQuality quality)
    {
        // Map particles are hidden only at low quality.
        if (null != m_particleObject)
            m_particleObject.gameObject.SetActive(!quality.Equals(OptionManager.GraphicQuality.low));

        UpdateCurWeather();
    }

    /// <summary>
    /// Creates one hidden instance per trap type from fixed resource paths; this runs only when
    /// some sector reports traps.
    /// </summary>
    void LoadTrapPool()
    {
        m_trapPool = new Dictionary<NobDefine.TRAP_TYPE, GameObject>();
        m_trapPool.Add(NobDefine.TRAP_TYPE.Dron, ResourcesLoader.InstantiateAndReAssignShader("Trap/Trap_1"));
        m_trapPool.Add(NobDefine.TRAP_TYPE.Razer, ResourcesLoader.InstantiateAndReAssignShader("Trap/Trap_2"));
        m_trapPool.Add(NobDefine.TRAP_TYPE.Fire, ResourcesLoader.InstantiateAndReAssignShader("Trap/Trap_3"));
        m_trapPool.Add(NobDefine.TRAP_TYPE.Missile_Big, ResourcesLoader.InstantiateAndReAssignShader("Trap/Trap_4"));
        m_trapPool.Add(NobDefine.TRAP_TYPE.Missile_Small, ResourcesLoader.InstantiateAndReAssignShader("Trap/Trap_5"));
        m_trapPool.Add(NobDefine.TRAP_TYPE.Satellite, ResourcesLoader.InstantiateAndReAssignShader("Trap/Trap_6"));
        m_trapPool.Add(NobDefine.TRAP_TYPE.Spear, ResourcesLoader.InstantiateAndReAssignShader("Trap/Trap_7"));
        m_trapPool.Add(NobDefine.TRAP_TYPE.Stone, ResourcesLoader.InstantiateAndReAssignShader("Trap/Trap_8"));
        foreach (var obj in m_trapPool) obj.Value.SetActive(false);
    }

    /// <summary>
    /// Returns null for any type not in the pool; the pool exists only if LoadMap found traps.
    /// </summary>
    public GameObject GetTrapObject(NobDefine.TRAP_TYPE type)
    {
        if (m_trapPool.ContainsKey(type))
            return m_trapPool[type];

        return null;
    }

    public void UpdateCoroutine(float deltaTime)
    {
        if (null != m_mapList)
        {
            if (m_curSectorIndex < m_mapList.Count && null != m_mapList[m_curSectorIndex])
                m_mapList[m_curSectorIndex].UpdateWaveTimer();
        }

        // Trap timers run only in PLAY state, outside skill events, and only in a sector that has
        // traps.
        if (m_dunManager.State.Equals(DUNGEON_STATE.PLAY) && !m_dunManager.IsSkillEvent() &&
            m_mapList[m_curSectorIndex].GetTrapCount() > 0)
            m_mapList[m_curSectorIndex].UpdateTrapTimer();
    }

    public NobTableData.MapInfoData GetMapInfo() { return m_mapData; }
    public void SetCurSectorIndex(int index)
    {
        m_curSectorIndex = index;
        for (int i = 0; i < m_mapList.Count; i++)
            m_mapList[i].SetActive(i.Equals(index));
    }
    public int GetCurSectorIndex() { return m_curSectorIndex; }
    /// <summary>
    /// Compares against the table's sector count rather than the number of loaded sectors.
    /// </summary>
    public bool IsLastSector() { return m_curSectorIndex >= m_mapData.sectorDic.Count - 1; }
    public bool IsLastWave()
    {
        if (m_mapList[m_curSectorIndex].IsLastWave())
            return true;

        return false;
    }
    /// <summary>
    /// Returns false and leaves the index unchanged at the last sector; otherwise moves forward one
    /// sector and activates it.
    /// </summary>
    public bool SetNextSector()
    {
        if (IsLastSector())
            return false;

        SetCurSectorIndex(m_curSectorIndex + 1);
        return true;
    }

    public DungeonSector GetCurSector() { return m_mapList[m_curSectorIndex]; }

    public List<Vector3> GetCurSectorWayPositions() { return m_mapList[m_curSectorIndex].GetWayPositions(); }
    public Vector3 GetWayPosition(int sectorIdx = 0, int wayIdx = 0) { return m_mapList[sectorIdx].GetWayPosition(wayIdx); }

    public Vector3 GetStartPosition(int mapIdx) { return m_mapList[mapIdx].GetStartPosition(); }
    /// <summary>
    /// The start direction always comes from sector 0, whatever sector is current.
    /// </summary>
    public Vector3 GetStartDirection() { return m_mapList[0].GetSectorDirection(); }

    public Vector3 GetEnemyWayPosition(int sectorIdx, int wayIdx) { return m_mapList[sectorIdx].GetEnemyWayPosition(wayIdx); }
    public Vector3 GetEnemyStartDirection() { return m_mapList[0].GetEnemySectorDirection(); }

    public bool IsInCurMap(Vector3 pos)
    {
        return m_mapList[m_curSectorIndex].IsInSector(pos);
    }

    /// <summary>
    /// Toggles every map child except the particle and weather roots, which keep their own quality
    /// and weather state.
    /// </summary>
    public void SetActiveMap(bool b)
    {
        for (int i = 0; i < m_map.transform.childCount; i++)
        {
            Transform t = m_map.transform.GetChild(i);
            if (t.name.Equals("Particle System") || t.name.Equals("Weather")) continue;
            t.gameObject.SetActive(b);
        }
    }

    /// <summary>
    /// Collects the monsters of every sector, not just the current one.
    /// </summary>
    public List<MonsterBase> GetAllMapMonsterList()
    {
        List<MonsterBase> mapMonList = new List<MonsterBase>();
        for(int i = 0 ; i < m_mapList.Count; i++)
        {
            mapMonList.AddRange(m_mapList[i].GetAllSectorMonsterList());
        }
         
        return mapMonList;
    }
}
