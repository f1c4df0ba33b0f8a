/*
 * Tracks a player's dungeon progress and maps dungeon modes to lobby reservation UI types. It
 * holds three dictionaries: story clear lists by act, the highest cleared index for each daily
 * dungeon flag, and a DungeonModeInfo for each mode carrying RecentIdx and LastIdx. Init must run
 * before any method that touches them, because until then they are null. IsClearedStage answers
 * from LastIdx for story and tower stages, and from the daily dictionary for daily stages. The
 * tower scene and map lookups use it to pick the next-stage assets.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;
using static noblesse.Common;

public class StageData 
{
    /// <summary>
    /// Keyed by act index. AddClearStory uses the act index and IsExistActInfo uses a map's
    /// groupIndex, so both must refer to the same numbering.
    /// </summary>
    Dictionary<int, ClearStageList> m_clearStoryList;
    /// <summary>
    /// Holds the highest cleared table index per flag. AddClearDailyIdx only raises it, but
    /// GetClearDailyIdx inserts a 0 entry for an unknown flag.
    /// </summary>
    Dictionary<NobDefine.DAY_DUNGEON_FLAG, int> m_clearDailyList;
    /// <summary>
    /// Entries are created on demand by GetInfo, SetRecentInfo and SetLastInfo, so a mode has no
    /// entry until one of them is called for it.
    /// </summary>
    Dictionary<noblesse.Define.DungeonMode, DungeonModeInfo> m_playModeInfoDic;

    int m_CurStoryActPage = 0;	// default is zero

    public int CurStoryActPage
    {
        get { return m_CurStoryActPage; }
        set { m_CurStoryActPage = value; }
    }

	public int CurSecretFriendUid = 0;

    public noblesse.Define.DungeonMode CurMode;

	public bool m_isFriendBattle = false;

	public bool m_isRaidPractice = false;

	public int				m_storySelctedIndex = 0;

	public bool				m_showDialogue = false;


	/// <summary>
	/// Any mode not listed here logs an error and returns NONE. GUILD_BATTLE_MODE and
	/// POWER_WARFARE_MODE are not listed here, though the Select variant below handles them.
	/// </summary>
	public NobDefine.LOBBY_RESERVATION_UI_TYPE GetReservationTypeFromDungeonMode( noblesse.Define.DungeonMode mode)
    {
        NobDefine.LOBBY_RESERVATION_UI_TYPE reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE;
        switch (mode)
        {
		case noblesse.Define.DungeonMode.DAILY_MODE:
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY;
                break;
		case noblesse.Define.DungeonMode.PVP_MODE:
            // The result depends on IsFriendBattle, so that flag must be set before this is called
            // for PVP.
            if( IsFriendBattle )
                reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.FRIEND_LIST;
            else
                reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP;
			break;
		case noblesse.Define.DungeonMode.SECRET_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET;
			break;
		case noblesse.Define.DungeonMode.STORY_MODE:
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY;
			break;
		case noblesse.Define.DungeonMode.TOWER_MODE:
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER;
			break;
		case noblesse.Define.DungeonMode.WAVE_MODE : 
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE;
			break;
		case noblesse.Define.DungeonMode.RAID_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILDRAID_STAGE;
			break;
		case noblesse.Define.DungeonMode.CHAOS_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_CHAOS_STAGE;
			break;
		case noblesse.Define.DungeonMode.WORLD_BOSS_MODE :
			// Goes to the ready screen only when the world boss data's selected dungeon type is
			// WORLD_BOSS; otherwise it goes to the world boss map.
			if(Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.IsWorldBossMode())
			{
				reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WORLDBOSS_READY;
			}
			else
			{
				reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WORLDBOSS_MAP;
			}
			break;
		case noblesse.Define.DungeonMode.EVENT_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_EVENTMAP;
            break;
        default:
            Debuger.LogError("undefined type : " + mode);
            break;
        }
        return reservationType;
    }

	/// <summary>
	/// Same mapping as above, but it returns the stage-select variants. It also covers guild battle
	/// and power warfare, and world boss always maps to the map screen here.
	/// </summary>
	public NobDefine.LOBBY_RESERVATION_UI_TYPE GetReservationTypeFromDungeonSelectMode( noblesse.Define.DungeonMode mode)
	{
		NobDefine.LOBBY_RESERVATION_UI_TYPE reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE;
		switch (mode)
		{
		case noblesse.Define.DungeonMode.DAILY_MODE:
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_DAILY_STAGE;
			break;
		case noblesse.Define.DungeonMode.PVP_MODE:
			if( IsFriendBattle )
				reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.FRIEND_LIST;
			else
				reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_PVP_STAGE;
			break;
		case noblesse.Define.DungeonMode.SECRET_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_SECRET_STAGE;
			break;
		case noblesse.Define.DungeonMode.STORY_MODE:
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY_STAGE;
			break;
		case noblesse.Define.DungeonMode.TOWER_MODE:
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_TOWER_STAGE;
			break;
		case noblesse.Define.DungeonMode.WAVE_MODE : 
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WAVE_STAGE;
			break;
		case noblesse.Define.DungeonMode.RAID_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILDRAID_STAGE;
			break;
		case noblesse.Define.DungeonMode.CHAOS_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_CHAOS_STAGE;
			break;
		case noblesse.Define.DungeonMode.GUILD_BATTLE_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_GUILD_BATTLE_STAGE;
			break;
		case noblesse.Define.DungeonMode.POWER_WARFARE_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_POWER_WARFARE;
			break;
		case noblesse.Define.DungeonMode.WORLD_BOSS_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_WORLDBOSS_MAP;
			break;
		case noblesse.Define.DungeonMode.EVENT_MODE :
			reservationType = NobDefine.LOBBY_RESERVATION_UI_TYPE.DUNGEON_EVENTMAP;
			break;
		default:
			Debuger.LogError("undefined type : " + mode);
			break;
		}
		return reservationType;
	}    
    
    
    public bool IsFriendBattle
    {
        get {return m_isFriendBattle;}
        set {m_isFriendBattle = value;}
    }
    
    public void Init()
    {
        // Replaces all three dictionaries, so calling this again discards every recorded clear and
        // mode info.
        m_clearStoryList = new Dictionary<int, ClearStageList>(); 
        m_clearDailyList = new Dictionary<NobDefine.DAY_DUNGEON_FLAG, int>();
        m_playModeInfoDic = new Dictionary<noblesse.Define.DungeonMode, DungeonModeInfo>();
    }

    /// <summary>
    /// Never returns null: a missing mode gets a fresh DungeonModeInfo stored before it is
    /// returned, so even a read adds an entry.
    /// </summary>
    public DungeonModeInfo GetInfo(noblesse.Define.DungeonMode mode)
    {
        if (!m_playModeInfoDic.ContainsKey(mode ))
        {
            m_playModeInfoDic.Add(mode , new DungeonModeInfo());
        }
        return m_playModeInfoDic[mode];
    }

    public DungeonModeInfo GetCurModeInfo()
    {
        return GetInfo(CurMode);
    }

    public bool IsClearedStage (int mapTableIndex)
    {
        // Table index 0 counts as cleared without a table lookup.
        if (mapTableIndex == 0)
            return true;

        NobTableData.MapInfoData mapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapTableIndex);

        // If the loader yields null, the overload below returns false.
        return IsClearedStage (mapInfo);
    }

    public bool IsClearedStage (NobTableData.MapInfoData mapInfo)
    {
        if (mapInfo == null)
            return false;

        if (mapInfo.mode.Equals (noblesse.Define.DungeonMode.STORY_MODE))
        {
            // A stage is cleared when its table index is at or below the furthest recorded index.
            // For example, with LastIdx 1005, stage 1003 counts as cleared and 1006 does not.
            return mapInfo.tableIndex <= GetInfo ( noblesse.Define.DungeonMode.STORY_MODE).LastIdx;
        }
        else if (mapInfo.mode.Equals (noblesse.Define.DungeonMode.DAILY_MODE))
        {
            // The map's groupIndex is cast to a day-dungeon flag. A flag with no entry means not
            // cleared, without adding an entry.
            return m_clearDailyList.TryGetValue ((NobDefine.DAY_DUNGEON_FLAG)mapInfo.groupIndex, out int clearIdx) && mapInfo.tableIndex <= clearIdx;
        }
        else if (mapInfo.mode.Equals (noblesse.Define.DungeonMode.TOWER_MODE))
        {
            return mapInfo.tableIndex <= GetInfo ( noblesse.Define.DungeonMode.TOWER_MODE).LastIdx;
        }

        // Every mode other than story, daily and tower reports not cleared.
        return false;
    }

    /// <summary>
    /// Looks up the map's group index in the story clear list to tell whether that act has any
    /// recorded clears.
    /// </summary>
    public bool IsExistActInfo (int idx)
    {
        MapInfoData MapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData (idx);
        return m_clearStoryList.ContainsKey (MapInfo.groupIndex);
    }
    
	/// <summary>
	/// Overwrites RecentIdx unconditionally, unlike SetLastInfo, which only moves forward. Daily
	/// stores the map's groupIndex in PlayerPrefs and story stores idx itself; other modes are only
	/// logged.
	/// </summary>
	public void SetRecentInfo( noblesse.Define.DungeonMode mode, int idx)
    {
        if (m_playModeInfoDic.ContainsKey ( mode))
        {
            m_playModeInfoDic[mode].RecentIdx = idx;
        }
        else
        {
            DungeonModeInfo info = new DungeonModeInfo();
            info.RecentIdx = idx;

            m_playModeInfoDic.Add(mode, info);
        }
        
        switch (mode)
        {
            case noblesse.Define.DungeonMode.DAILY_MODE:
                {
                    NobTableData.MapInfoData MapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData (idx);
                    if (MapInfo != null)
                        BetterPlayerPrefs.SetInt( PlayerPrefsDefine.recentDailyDifficult, MapInfo.groupIndex);
                }
                break;
			case noblesse.Define.DungeonMode.STORY_MODE :
                BetterPlayerPrefs.SetInt( PlayerPrefsDefine.prefNamePlayStoryDunIndex, idx);

                break;
            default :
                Debuger.Log("undefined type : " + mode);
                break;
        }
    }

	public void SetLastInfo( noblesse.Define.DungeonMode mode, int idx)
    {
        if (m_playModeInfoDic.ContainsKey (mode))
        {
            // LastIdx only grows. Replaying stage 3 after clearing stage 5 leaves it at 5.
            if(m_playModeInfoDic[mode].LastIdx >= idx)
            {
                return;
            }
            m_playModeInfoDic[mode].LastIdx = idx;
        }
        else
        {
            DungeonModeInfo info = new DungeonModeInfo();
            info.LastIdx = idx;

            m_playModeInfoDic.Add(mode, info);
        }
    }

    /// <summary>
    /// Returns null when the act has no recorded clears.
    /// </summary>
    public ClearStageList GetClearStoryList(int ActIndex)
    {
        if (m_clearStoryList.ContainsKey(ActIndex))
            return m_clearStoryList[ActIndex];
        else
            return null;        
    }

    /// <summary>
    /// Replaces the act's whole list rather than merging stage entries.
    /// </summary>
    public void AddClearStoryList(int ActIndex, ClearStageList clearList)
    {
        if (m_clearStoryList.ContainsKey(ActIndex))
        {
            m_clearStoryList[ActIndex] = clearList;
        }
        else 
        { 
            m_clearStoryList.Add(ActIndex, clearList);
        }
    }

    /// <summary>
    /// Keeps the best star count per stage. For example, clearing with 2 stars and then 3 stores 3.
    /// A later 1-star clear returns early and leaves both the stage and the total unchanged.
    /// </summary>
    public void AddClearStory(int actIndex, int stageIndex, int star)
    {
        if (!m_clearStoryList.ContainsKey(actIndex))
            m_clearStoryList.Add(actIndex, new ClearStageList());

        List<StageInfo> stageList = m_clearStoryList[actIndex].stage_list;
        foreach (StageInfo stageInfo in stageList)
        {
            //이미 클리어 했던 스테이지.
            if (stageInfo.stage_id == stageIndex)
            {
                if (stageInfo.star_cnt < star)
                {
                    stageInfo.star_cnt = star;
                    // The total is recomputed only when a stage's stars actually rise, or below
                    // when a new stage is added.
                    calculateAllStar(actIndex);
                }
                return;
            }
        }

        //클리어한 적이 없었음.
        StageInfo info = new StageInfo();
        info.stage_id = stageIndex;
        info.star_cnt = star;

        m_clearStoryList[actIndex].stage_list.Add(info);
        calculateAllStar(actIndex);
    }

    /// <summary>
    /// Sums every stage's star_cnt into Story_total_star; stages with 3, 2 and 1 stars give 6. The
    /// act must already exist in the dictionary.
    /// </summary>
    void calculateAllStar(int actIndex)
    {
        List<StageInfo> stage_list = m_clearStoryList[actIndex].stage_list;
        int totalStar = 0;
        foreach (StageInfo stage in stage_list)
        {
            totalStar += stage.star_cnt;
        }
        m_clearStoryList[actIndex].Story_total_star = totalStar;
    }
    
    /// <summary>
    /// Counts flags that have an entry, including 0 entries inserted by GetClearDailyIdx.
    /// </summary>
    public int DailyClearCnt()
    {
        return m_clearDailyList.Count;
    }

    /// <summary>
    /// Stores idx for a new flag; for an existing flag it raises the value only when idx is higher.
    /// </summary>
    public void AddClearDailyIdx(NobDefine.DAY_DUNGEON_FLAG flag, int idx)
    {
        if (m_clearDailyList.ContainsKey (flag))
        {
            if (m_clearDailyList [flag] < idx)
                m_clearDailyList[flag] = idx;
        }
        else 
        { 
            m_clearDailyList.Add (flag , idx);
        }
    }

    /// <summary>
    /// A missing flag is inserted with 0 and then returned, so the dictionary grows on read.
    /// </summary>
    public int GetClearDailyIdx (NobDefine.DAY_DUNGEON_FLAG flag )
    {
        if (!m_clearDailyList.ContainsKey (flag))
            m_clearDailyList.Add (flag, 0);
        
        return m_clearDailyList [flag];
    }


    public string GetTowerDungeonSceneName(NobTableData.MapInfoData mapInfo)
    {
        // A cleared stage switches to nextSceneName unless that field is the literal "0", which
        // this code treats as having no next scene.
        if (IsClearedStage(mapInfo) && !mapInfo.nextSceneName.Equals ("0"))
            return mapInfo.nextSceneName;
        else
            return mapInfo.sceneName;
    }

    public string GetTowerDungeonMapPath(NobTableData.MapInfoData mapInfo)
    {
        // Same rule as the scene name: the map path of a cleared stage switches to nextMapPath
        // unless it is "0".
        if (IsClearedStage(mapInfo) && !mapInfo.nextMapPath.Equals ("0"))
            return mapInfo.nextMapPath;
        else
            return mapInfo.mapPath;
    }
}
