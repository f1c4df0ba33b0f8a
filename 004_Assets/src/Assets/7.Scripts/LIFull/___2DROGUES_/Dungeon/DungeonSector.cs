/*
 * Builds one dungeon sector from the scene child named "Sector" plus its index. Init copies camera
 * and trap settings from the DungeonSectorData component, caches the BoxCollider's world XZ
 * rectangle and picks a loader by the player's current dungeon mode. Each loader reads marker
 * transforms (waypoints, start point, spawn points) into positions and destroys the markers. The
 * normal and wave loaders also spawn monsters inactive into m_monPool, keyed by wave. During play,
 * SetNextPhase advances NowPhase and activates that wave's pool, UpdateWaveTimer and
 * SetMonsterCount ask DungeonManager to move on when the next wave's timer or kill-count condition
 * is met, and UpdateTrapTimer fires random traps on a delay.
 */
using System;
using System.Collections.Generic;
using NobTableData;
using noblesse;
using UnityEngine;

public class DungeonSector
{
	private const int WAVE_MAPPOS_COUNT = 6;
	private Transform m_transform;
	/// <summary>
	/// Inactive monsters grouped by wave key. RegenMonster and IsLastWave only test whether a key
	/// is present, so a wave none of whose monsters loaded counts as absent.
	/// </summary>
	private Dictionary<int, List<MonsterBase>> m_monPool;
	/// <summary>
	/// Wave-mode spawn centres from markers pos1..pos6, indexed by wave index modulo 6.
	/// </summary>
	private List<Vector3> m_waveRegenPosList;
	private MapSectorData m_sectorData;
	/// <summary>
	/// True until PlayTrap first starts traps, so the first wait uses frontDelay and later waits
	/// use trapDelay.
	/// </summary>
	private bool m_isFirstTrap;
	private BoxCollider m_collider;
	/// <summary>
	/// World-space XZ bounds of the sector collider; Rect.y and Rect.height hold Z values.
	/// </summary>
	private Rect m_colRect;
	/// <summary>
	/// Waypoints in posWay1..posWayN order with posStart appended as the last entry.
	/// </summary>
	private List<Vector3> m_wayPos;
	private Vector3 m_progressDir;
	private List<Vector3> m_wayPosEnemy;
	private Vector3 m_progressDirEnemy;
	private int m_index;
	private bool m_isPlaying;
	/// <summary>
	/// Starts at -1, so the first SetNextPhase activates wave 0.
	/// </summary>
	private int m_nowPhase;
	/// <summary>
	/// Stays -1 until a wave is regenerated with resetTimer; while it is negative, the timer and
	/// kill-count checks do nothing.
	/// </summary>
	private float m_phaseStartTime;
	/// <summary>
	/// Enemy count taken right after the latest regen; SetMonsterCount measures kills against it.
	/// </summary>
	private int m_phaseStartMonCount;
	private float m_trapCheckTime;

	public int Index
	{
		get
		{
			return m_index;
		}
		set
		{
			m_index = value;
		}
	}

	public bool IsPlaying
	{
		get
		{
			return m_isPlaying;
		}
		set
		{
			m_isPlaying = value;
		}
	}

	public int NowPhase
	{
		get
		{
			return m_nowPhase;
		}
		set
		{
			m_nowPhase = value;
		}
	}

	public float PhaseStartTime
	{
		get
		{
			return m_phaseStartTime;
		}
		set
		{
			m_phaseStartTime = value;
		}
	}

	public int PhaseStartMonCount
	{
		get
		{
			return m_phaseStartMonCount;
		}
		set
		{
			m_phaseStartMonCount = value;
		}
	}

	public float TrapCheckTime
	{
		get
		{
			return m_trapCheckTime;
		}
		set
		{
			m_trapCheckTime = value;
		}
	}

	public void Init(int index, MapSectorData in_mapSectorData)
	{
		Index = index;
		m_sectorData = in_mapSectorData;
		NowPhase = -1;
		PhaseStartTime = -1f;
		PhaseStartMonCount = 0;
		TrapCheckTime = 0f;
		m_isFirstTrap = true;
		// The sector object is found by name under the map position object, e.g. index 2 looks for
		// child "Sector2".
		m_transform = DungeonManager.Instance.MapManager.m_mapPos.transform.Find("Sector" + Index);
		DungeonSectorData component = m_transform.GetComponent<DungeonSectorData>();
		m_sectorData.camPosX = component.CamPosX;
		m_sectorData.camPosY = component.CamPosY;
		m_sectorData.camPosZ = component.CamPosZ;
		m_sectorData.sectorPosY = component.SectorPosY;
		// Trap settings are copied only when the component lists at least one trap; a null
		// trapList makes GetTrapCount return 0.
		if (component.TrapIndexList.Length > 0)
		{
			m_sectorData.trapList = new List<int>();
			for (int i = 0; i < component.TrapIndexList.Length; i++)
			{
				m_sectorData.trapList.Add(component.TrapIndexList[i]);
			}
			m_sectorData.frontDelay = component.FrontDelay;
			m_sectorData.trapDelay = component.TrapDelay;
			m_sectorData.trapRegenAmount = component.RegenAmount;
			m_sectorData.warningTime = component.WarningTime;
		}
		m_monPool = new Dictionary<int, List<MonsterBase>>();
		m_wayPos = new List<Vector3>();
		m_collider = m_transform.GetComponent<BoxCollider>();
		// Computed once here, so later moves of the sector transform are not reflected in
		// IsInSector or GetRandomPosition.
		m_colRect = GetColliderWorldRect(m_collider);
		// Wave mode uses spawn areas and a three-wave monster window. PvP, trial, chaos and guild
		// battle modes load two waypoint paths and no monsters. Every other mode spawns all table
		// waves up front.
		if (Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.WAVE_MODE))
		{
			LoadWaveSectorData();
		}
		else if (Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.PVP_MODE) || Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.TRIAL_GLACIESSS_MODE) || Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.CHAOS_MODE) || Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode.Equals(noblesse.Define.DungeonMode.GUILD_BATTLE_MODE))
		{
			LoadPvpSectorData();
		}
		else
		{
			LoadNormalSectorData();
		}
	}

	public void SetActive(bool b)
	{
		IsPlaying = b;
		// The collider is toggled together with the playing flag.
		m_collider.enabled = b;
	}

	public void LoadNormalSectorData()
	{
		// Reads at most ten posWayN markers and stops at the first missing number. With posWay1
		// and posWay2 present, m_wayPos becomes [way1, way2, start].
		for (int i = 1; i <= 10; i++)
		{
			Transform transform = m_transform.Find(Util.CombineString("posWay", i.ToString()));
			if (null == transform)
			{
				break;
			}
			m_wayPos.Add(transform.position);
			UnityEngine.Object.Destroy(transform.gameObject);
		}
		Transform transform2 = m_transform.Find("posStart");
		m_wayPos.Add(transform2.position);
		UnityEngine.Object.Destroy(transform2.gameObject);
		// With only posStart present there is no second point, so m_progressDir keeps its default
		// zero vector.
		if (m_wayPos.Count > 1)
		{
			m_progressDir = (m_wayPos[1] - m_wayPos[0]).normalized;
		}
		Dictionary<int, Transform> dictionary = new Dictionary<int, Transform>();
		// Missing spawn markers are stored as null, so each monster slot key from the table maps
		// straight to its marker.
		for (int j = 1; j <= NobDefine.Constant.WAVE_MON_COUNT_MAX; j++)
		{
			Transform value = m_transform.Find(Util.CombineString("pos", j.ToString()));
			dictionary.Add(j, value);
		}
		foreach (KeyValuePair<int, MapWaveData> waveDic in m_sectorData.waveDic)
		{
			MapWaveData value2 = waveDic.Value;
			SerializableCollections.SerializableDictionary<int, int> monList = value2.monList;
			List<MonsterBase> list = new List<MonsterBase>();
			SerializableCollections.SerializableDictionary<int, int>.Enumerator enumerator2 = monList.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				Transform transform3 = dictionary[enumerator2.Current.Key];
				// A slot whose marker is missing is logged and skipped.
				if (null == transform3)
				{
					Debuger.LogError("posNotPound(sector:" + m_sectorData.sectorIndex + ", pos:" + enumerator2.Current.Key + ")");
					continue;
				}
				Vector3 position = transform3.position;
				int value3 = enumerator2.Current.Value;
				MonsterData monsterData = Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(value3);
				if (monsterData == null)
				{
					Debuger.LogError("monData not found " + value3);
					continue;
				}
				CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monsterData.charIndex);
				if (charData == null)
				{
					Debuger.LogError("chardata not found " + monsterData.charIndex);
					continue;
				}
				GameObject gameObject = DungeonManager.Instance.LoadChar(charData);
				if (gameObject != null)
				{
					gameObject.tag = "Monster";
					// Spawned on the ground plane at y = 0 and turned to face the start position,
					// which is the last waypoint.
					gameObject.transform.position = new Vector3(position.x, 0f, position.z);
					gameObject.transform.rotation = Quaternion.LookRotation((m_wayPos[m_wayPos.Count - 1] - gameObject.transform.position).normalized);
					MonsterBase monsterBase = gameObject.AddComponent<MonsterBase>();
					// Monsters on map index 100001 are flagged as tutorial characters before Init.
					if (m_sectorData.mapIndex.Equals(100001))
					{
						monsterBase.IsTutorialCharacter = true;
					}
					monsterBase.Init(monsterData, DungeonManager.Instance, value2.monLevel);
					// Kept inactive until RegenMonster activates its wave.
					gameObject.SetActive(false);
					list.Add(monsterBase);
				}
				else
				{
					Debuger.LogError(charData.name + " not found!!");
				}
			}
			// Only waves with at least one monster enter the pool.
			if (list.Count != 0)
			{
				m_monPool.Add(waveDic.Key, list);
			}
		}
		// Spawn markers are destroyed only after every wave has used them, because several waves
		// can share one marker.
		Dictionary<int, Transform>.Enumerator enumerator4 = dictionary.GetEnumerator();
		while (enumerator4.MoveNext())
		{
			if (null != enumerator4.Current.Value)
			{
				UnityEngine.Object.Destroy(enumerator4.Current.Value.gameObject);
			}
		}
	}

	/// <summary>
	/// Transforms the box centre and its four X and Z face midpoints into world space and takes
	/// their min and max. Corners are not sampled. Example: size (4, h, 2) at the origin with an
	/// identity transform gives Rect(-2, -1, 4, 2).
	/// </summary>
	public Rect GetColliderWorldRect(BoxCollider col)
	{
		Vector3[] array = new Vector3[4];
		Vector3 vector = col.transform.TransformPoint(col.center);
		array[0] = col.transform.TransformPoint(col.center + new Vector3(col.size.x * 0.5f, 0f, 0f));
		array[1] = col.transform.TransformPoint(col.center - new Vector3(col.size.x * 0.5f, 0f, 0f));
		array[2] = col.transform.TransformPoint(col.center + new Vector3(0f, 0f, col.size.z * 0.5f));
		array[3] = col.transform.TransformPoint(col.center - new Vector3(0f, 0f, col.size.z * 0.5f));
		float num = vector.x;
		float num2 = vector.x;
		float num3 = vector.z;
		float num4 = vector.z;
		for (int i = 0; i < 4; i++)
		{
			if (array[i].x < num)
			{
				num = array[i].x;
			}
			if (array[i].x > num2)
			{
				num2 = array[i].x;
			}
			if (array[i].z < num4)
			{
				num4 = array[i].z;
			}
			if (array[i].z > num3)
			{
				num3 = array[i].z;
			}
		}
		return new Rect(num, num4, num2 - num, num3 - num4);
	}

	/// <summary>
	/// Needs at least one posWay marker, because index [1] is read without a count check, and all
	/// six markers pos1..pos6. Finally it spawns waves 0 to 2.
	/// </summary>
	public void LoadWaveSectorData()
	{
		for (int i = 1; i <= 10; i++)
		{
			Transform transform = m_transform.Find(Util.CombineString("posWay", i.ToString()));
			if (null == transform)
			{
				break;
			}
			m_wayPos.Add(transform.position);
			UnityEngine.Object.Destroy(transform.gameObject);
		}
		Transform transform2 = m_transform.Find("posStart");
		m_wayPos.Add(transform2.position);
		UnityEngine.Object.Destroy(transform2.gameObject);
		m_progressDir = (m_wayPos[1] - m_wayPos[0]).normalized;
		m_waveRegenPosList = new List<Vector3>();
		for (int j = 1; j <= 6; j++)
		{
			string name = Util.CombineString("pos", j.ToString());
			Transform transform3 = m_transform.Find(name);
			m_waveRegenPosList.Add(transform3.position);
			UnityEngine.Object.Destroy(transform3.gameObject);
		}
		LoadMonster(0);
	}

	/// <summary>
	/// Removes the pools for every key from 0 to wave inclusive, playing the disappear effect on
	/// each live monster. Keys already absent are skipped.
	/// </summary>
	public void ClearMonster(int wave)
	{
		for (int i = 0; i <= wave; i++)
		{
			if (m_monPool.ContainsKey(i) && m_monPool[i] != null)
			{
				int count = m_monPool[i].Count;
				for (int j = 0; j < count; j++)
				{
					if (m_monPool[i][j] != null && m_monPool[i][j].gameObject != null)
					{
						m_monPool[i][j].Renderer.DisAppear();
					}
					m_monPool[i][j] = null;
				}
				m_monPool[i].Clear();
				m_monPool[i] = null;
				m_monPool.Remove(i);
			}
		}
	}

	/// <summary>
	/// Spawns a window of three waves, e.g. wave 3 loads keys 3, 4 and 5, and keys missing from
	/// waveDic are skipped. Those keys must not already be in m_monPool, since Dictionary.Add
	/// rejects duplicates.
	/// </summary>
	public void LoadMonster(int wave)
	{
		SerializableCollections.SerializableDictionary<int, MapWaveData> serializableDictionary = m_sectorData.waveDic;
		for (int i = wave; i < wave + 3; i++)
		{
			if (!serializableDictionary.ContainsKey(i))
			{
				continue;
			}
			MapWaveData mapWaveData = serializableDictionary[i];
			SerializableCollections.SerializableDictionary<int, int> monList = mapWaveData.monList;
			List<MonsterBase> list = new List<MonsterBase>();
			SerializableCollections.SerializableDictionary<int, int>.Enumerator enumerator = monList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				float num = 2f;
				// Each monster lands at a random point within ±2 units on X and Z of the wave's
				// centre. For example, waveIdx 7 uses index 1, the pos2 marker.
				Vector3 vector = m_waveRegenPosList[mapWaveData.waveIdx % 6];
				float x = UnityEngine.Random.Range(vector.x - num, vector.x + num);
				float z = UnityEngine.Random.Range(vector.z - num, vector.z + num);
				Vector3 vector2 = new Vector3(x, 0f, z);
				int value = enumerator.Current.Value;
				MonsterData monsterData = Singleton<WorldData>.Instance.m_tableLoader.GetMonsterData(value);
				if (monsterData == null)
				{
					Debuger.LogError("monData not found " + value);
					continue;
				}
				CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(monsterData.charIndex);
				if (charData == null)
				{
					Debuger.LogError("chardata not found " + monsterData.charIndex);
					continue;
				}
				GameObject gameObject = DungeonManager.Instance.LoadChar(charData);
				gameObject.tag = "Monster";
				gameObject.transform.position = new Vector3(vector2.x, 0f, vector2.z);
				gameObject.transform.rotation = Quaternion.LookRotation((m_wayPos[m_wayPos.Count - 1] - gameObject.transform.position).normalized);
				MonsterBase monsterBase = gameObject.AddComponent<MonsterBase>();
				monsterBase.Init(monsterData, DungeonManager.Instance, mapWaveData.monLevel);
				gameObject.SetActive(false);
				list.Add(monsterBase);
			}
			if (list.Count != 0)
			{
				m_monPool.Add(i, list);
			}
		}
	}

	public void ShowWaveDangerEffect(int waveIndex)
	{
		// Placed on the same spawn centre that LoadMonster uses for this wave index; it relies on
		// m_waveRegenPosList, which only the wave loader fills.
		GameObject gameObject = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Danger_Line");
		gameObject.AddComponent<EffectAutoDestroy>();
		gameObject.transform.position = m_waveRegenPosList[waveIndex % 6];
	}

	/// <summary>
	/// Builds the own-side path from posWay/posStart and the enemy path from
	/// posWayEnemy/posStartEnemy, each ending with its start marker. No monsters are pooled, so
	/// IsLastWave is true for these modes.
	/// </summary>
	private void LoadPvpSectorData()
	{
		m_wayPosEnemy = new List<Vector3>();
		for (int i = 1; i <= 10; i++)
		{
			Transform transform = m_transform.Find(Util.CombineString("posWay", i.ToString()));
			if (null == transform)
			{
				break;
			}
			m_wayPos.Add(transform.position);
			UnityEngine.Object.Destroy(transform.gameObject);
		}
		Transform transform2 = m_transform.Find("posStart");
		m_wayPos.Add(transform2.position);
		UnityEngine.Object.Destroy(transform2.gameObject);
		for (int j = 1; j <= 10; j++)
		{
			Transform transform3 = m_transform.Find(Util.CombineString("posWayEnemy", j.ToString()));
			if (null == transform3)
			{
				break;
			}
			m_wayPosEnemy.Add(transform3.position);
			UnityEngine.Object.Destroy(transform3.gameObject);
		}
		Transform transform4 = m_transform.Find("posStartEnemy");
		m_wayPosEnemy.Add(transform4.position);
		UnityEngine.Object.Destroy(transform4.gameObject);
		m_progressDir = (m_wayPos[1] - m_wayPos[0]).normalized;
		m_progressDirEnemy = (m_wayPosEnemy[1] - m_wayPosEnemy[0]).normalized;
	}

	/// <summary>
	/// Asks for the next wave when that wave (NowPhase + 1) is pooled, has Timer type, and elapsed
	/// play time reaches its typeValue. Example: PhaseStartTime 12 and typeValue 10 trigger once
	/// GetPlayTime reaches 22. It waits while a skill event runs.
	/// </summary>
	public void UpdateWaveTimer()
	{
		if (NowPhase < m_sectorData.waveDic.Count && m_monPool.ContainsKey(NowPhase + 1) && !(PhaseStartTime < 0f))
		{
			MapWaveData mapWaveData = m_sectorData.waveDic[NowPhase + 1];
			if (mapWaveData.type.Equals(NobDefine.WAVE_TYPE.Timer))
			{
				float num = DungeonManager.Instance.GetPlayTime() - PhaseStartTime;
				if (num >= (float)mapWaveData.typeValue && !DungeonManager.Instance.IsSkillEvent())
				{
					DungeonManager.Instance.SetNextWave();
				}
			}
		}
	}

	public void SetMonsterCount(int nowCount)
	{
		if (NowPhase < m_sectorData.waveDic.Count && m_monPool.ContainsKey(NowPhase + 1) && !(PhaseStartTime < 0f))
		{
			MapWaveData mapWaveData = m_sectorData.waveDic[NowPhase + 1];
			// Kills counted since the last regen, e.g. 8 enemies then and 5 now give 3. A
			// KillCount wave with typeValue 3 or less then advances.
			int num = PhaseStartMonCount - nowCount;
			if (mapWaveData.type.Equals(NobDefine.WAVE_TYPE.KillCount) && num >= mapWaveData.typeValue)
			{
				DungeonManager.Instance.SetNextWave();
			}
		}
	}

	public List<Vector3> GetWayPositions()
	{
		return m_wayPos;
	}

	public List<Vector3> GetEnemyWayPositions()
	{
		return m_wayPosEnemy;
	}

	public bool SetNextPhase(bool resetTimer = true)
	{
		// NowPhase advances even when the new wave has no pool; in that case the method returns
		// false.
		NowPhase++;
		return RegenMonster(NowPhase, resetTimer);
	}

	/// <summary>
	/// Activates every pooled monster of waveIndex and registers each as an enemy. The appear
	/// effect is skipped for phase 0, and if a wave holds several bosses, the last one found is
	/// announced. The pool entry is kept, so these monsters still appear in
	/// GetAllSectorMonsterList.
	/// </summary>
	public bool RegenMonster(int waveIndex, bool resetTimer)
	{
		if (m_monPool.ContainsKey(waveIndex))
		{
			MonsterBase monsterBase = null;
			for (int i = 0; i < m_monPool[waveIndex].Count; i++)
			{
				MonsterBase monsterBase2 = m_monPool[waveIndex][i];
				monsterBase2.SetActive(true, true);
				if (NowPhase > 0)
				{
					monsterBase2.Effect.PlayAppearEffect(APPEAR_EFFECT_TYPE.APPEAR, "Effect");
				}
				DungeonManager.Instance.AddEnemy(monsterBase2);
				if (monsterBase2.MonsterData.type.Equals(MONSTER_TYPE.BOSS))
				{
					monsterBase = monsterBase2;
				}
			}
			if (null != monsterBase)
			{
				DungeonManager.Instance.OnRegenBoss(monsterBase);
			}
			if (resetTimer)
			{
				PhaseStartTime = DungeonManager.Instance.GetPlayTime();
			}
			// Read after the new enemies are added, so survivors of earlier waves are included and
			// SetMonsterCount counts kills from this moment.
			PhaseStartMonCount = DungeonManager.Instance.GetTeamCharList(TEAM_TYPE.ENEMY).Count;
			return true;
		}
		return false;
	}

	public MapWaveData GetNextWave()
	{
		int key = NowPhase + 1;
		if (m_sectorData.waveDic.ContainsKey(key))
		{
			return m_sectorData.waveDic[NowPhase + 1];
		}
		return null;
	}

	public List<MonsterBase> GetAllSectorMonsterList()
	{
		Dictionary<int, List<MonsterBase>>.Enumerator enumerator = m_monPool.GetEnumerator();
		List<MonsterBase> list = new List<MonsterBase>();
		while (enumerator.MoveNext())
		{
			list.AddRange(enumerator.Current.Value);
		}
		return list;
	}

	public bool IsLastWave()
	{
		// Based on the pool, not the table, so a wave that is not pooled or has no loadable
		// monsters counts as last.
		return !m_monPool.ContainsKey(NowPhase + 1);
	}

	public Vector3 GetCameraPosition()
	{
		return new Vector3(m_sectorData.camPosX, m_sectorData.camPosY, m_sectorData.camPosZ);
	}

	public Vector3 GetWayPosition(int wayIdx)
	{
		return m_wayPos[wayIdx];
	}

	public Vector3 GetStartPosition()
	{
		// posStart is always appended after the waypoints, so it is the last entry.
		return m_wayPos[m_wayPos.Count - 1];
	}

	public Vector3 GetSectorDirection()
	{
		return m_progressDir;
	}

	public Vector3 GetEnemyWayPosition(int wayIdx)
	{
		return m_wayPosEnemy[wayIdx];
	}

	public Vector3 GetEnemySectorDirection()
	{
		return m_progressDirEnemy;
	}

	public bool IsInSector(Vector3 pos)
	{
		// Only X and Z are tested against the cached rectangle; height is ignored.
		return Util.PtInRect(new Vector2(pos.x, pos.z), m_colRect);
	}

	public void UpdateTrapTimer()
	{
		// Example: frontDelay 3 and trapDelay 5 fire at about 3 s, then every 5 s. Resetting to
		// zero drops any overshoot past the threshold.
		TrapCheckTime += Time.deltaTime;
		float num = ((!m_isFirstTrap) ? m_sectorData.trapDelay : m_sectorData.frontDelay);
		if (TrapCheckTime >= num)
		{
			PlayTrap();
			TrapCheckTime = 0f;
		}
	}

	public void PlayTrap()
	{
		// If no trap is usable, the method returns before clearing m_isFirstTrap, so the front
		// delay applies again.
		List<int> randomTrapList = GetRandomTrapList(m_sectorData.trapRegenAmount);
		if (randomTrapList == null || randomTrapList.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < randomTrapList.Count; i++)
		{
			TrapTableData trapData = Singleton<WorldData>.Instance.m_tableLoader.GetTrapData(randomTrapList[i]);
			GameObject trapObject = DungeonManager.Instance.MapManager.GetTrapObject(trapData.type);
			TrapBase trapBase = trapObject.GetComponent<TrapBase>();
			if (null == trapBase)
			{
				trapBase = trapObject.AddComponent<TrapBase>();
			}
			trapBase.Init(trapData);
			// Each trap targets a random character of the player's team, after warningTime.
			trapBase.StartTrap(DungeonManager.Instance.GetRandomChar(TEAM_TYPE.MYTEAM), m_sectorData.warningTime);
		}
		m_isFirstTrap = false;
	}

	/// <summary>
	/// Returns null when no trap is usable, and the single trap when only one is usable and count
	/// is at least 1. Otherwise it does 20 random swaps on the usable list and takes the first
	/// min(count, usable) entries, e.g. count 2 of 5 gives two distinct traps.
	/// </summary>
	public List<int> GetRandomTrapList(int count)
	{
		List<int> usableTrapList = DungeonManager.Instance.GetUsableTrapList(m_sectorData.trapList);
		int count2 = usableTrapList.Count;
		if (count2 <= 0)
		{
			return null;
		}
		if (count2 == 1 && count >= 1)
		{
			return new List<int> { usableTrapList[0] };
		}
		for (int i = 0; i < 20; i++)
		{
			int index = UnityEngine.Random.Range(0, count2);
			int index2 = UnityEngine.Random.Range(0, count2);
			int value = usableTrapList[index];
			usableTrapList[index] = usableTrapList[index2];
			usableTrapList[index2] = value;
		}
		List<int> list = new List<int>();
		for (int j = 0; j < count && j < count2; j++)
		{
			list.Add(usableTrapList[j]);
		}
		return list;
	}

	public int GetTrapCount()
	{
		return (m_sectorData.trapList != null) ? m_sectorData.trapList.Count : 0;
	}

	public void SetTrapTimeScale(float scale)
	{
	}

	public Vector3 GetRandomPosition()
	{
		// A uniform random point inside the collider rectangle at y = 0.
		return new Vector3(UnityEngine.Random.Range(m_colRect.xMin, m_colRect.xMax), 0f, UnityEngine.Random.Range(m_colRect.yMin, m_colRect.yMax));
	}
}
