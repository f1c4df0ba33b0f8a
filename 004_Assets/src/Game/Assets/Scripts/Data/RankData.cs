/*
 * Caches ranking data pulled from the server: wave and PVP lists per list type with their last
 * refresh times, hall-of-fame lists per category, and adventure info by index. Init must run
 * first; it creates the wave Top and Friend lists and the three PVP lists, with refresh times set
 * one minute in the past. The update methods refill the stored lists in place and stamp the
 * current time. Getters return the live lists, or null for a type with no entry.
 */
using System;
using System.Collections.Generic;
using static noblesse.Common;
using static noblesse.Define;
using static noblesse.Packet.GetPvpList.Ack;
using static noblesse.Packet.WaveRankingList.Ack;
using noblesse.Serializer;
using UnityEngine;

public class RankData
{
    #region Wave
    Dictionary<WaveListType, List<WaveRankInfo>> m_waveRankInfo;
    Dictionary<WaveListType, DateTime> m_waveLastRefreshTime;
    #endregion

    #region PVP
    Dictionary<PvpListType, List<PVPListInfo>> m_pvpRankInfo;
    Dictionary<PvpListType, DateTime> m_pvpLastRefreshTime;
    #endregion

    #region COLOSSEUM
    Dictionary<hallOfFameType.TYPE, List<RankInfo>> m_HOFInfo;

    /// <summary>
    /// Plain entry for a hall-of-fame list; its type field decides which list AddHOFInfo appends it
    /// to.
    /// </summary>
    public class RankInfo
    {
        public int              user_id;

        public string           nick_name;

        public int              level;

        public ItemInfo         leader_info;

        public long             season_score;

        public int              season_rank;

        public int              steak;

        //HOF
        public hallOfFameType.TYPE type;

        public string guildName;

        public int guild_id;

        public int guildLevel;
        public int markBackground;

        public int markSymbol;
    }
    #endregion

    #region Adventure
    Dictionary<int, AdventureInfo> m_Adventure;
    public int m_CurAdventureIndex;
    #endregion

    public void Init()
    {
        //Wave
        m_waveRankInfo = new Dictionary<WaveListType, List<WaveRankInfo>>();
        m_waveRankInfo.Add(WaveListType.Top, new List<WaveRankInfo>());
        m_waveRankInfo.Add(WaveListType.Friend, new List<WaveRankInfo>());
        m_waveLastRefreshTime = new Dictionary<WaveListType, DateTime>();
        // Matches the fallback the refresh-time getters return for unknown types, so a fresh cache
        // reports a time one minute old.
        m_waveLastRefreshTime.Add(WaveListType.Top, DateTime.Now.AddMinutes(-1));
        m_waveLastRefreshTime.Add(WaveListType.Friend, DateTime.Now.AddMinutes(-1));

        //PVP
        m_pvpRankInfo = new Dictionary<PvpListType, List<PVPListInfo>>();
        m_pvpRankInfo.Add(PvpListType.PVP_LIST_TYPE_TOTAL_RANK, new List<PVPListInfo>());
        m_pvpRankInfo.Add(PvpListType.PVP_LIST_TYPE_FRIEND_RANK, new List<PVPListInfo>());
        m_pvpRankInfo.Add(PvpListType.PVP_LIST_TYPE_DEFENSE_LIST, new List<PVPListInfo>());
        m_pvpLastRefreshTime = new Dictionary<PvpListType, DateTime>();
        m_pvpLastRefreshTime.Add(PvpListType.PVP_LIST_TYPE_TOTAL_RANK, DateTime.Now.AddMinutes(-1));
        m_pvpLastRefreshTime.Add(PvpListType.PVP_LIST_TYPE_FRIEND_RANK, DateTime.Now.AddMinutes(-1));
        m_pvpLastRefreshTime.Add(PvpListType.PVP_LIST_TYPE_DEFENSE_LIST, DateTime.Now.AddMinutes(-1));

        //COLOSSEUM
        m_HOFInfo = new Dictionary<hallOfFameType.TYPE, List<RankInfo>>();

        //ADVENTURE
        m_Adventure = new Dictionary<int, AdventureInfo>();
    }

    #region Wave
    /// <summary>
    /// type must be one of the keys created in Init (Top or Friend); the dictionary indexer throws
    /// KeyNotFoundException for any other. The stored list object is reused, so references from
    /// GetWaveRankList see the new contents.
    /// </summary>
    public void UpdateWaveRankInfo(WaveListType type, List<WaveRank> list)
    {
        m_waveRankInfo[type].Clear();
        for (int i = 0; i < list.Count; ++i)
        {
            m_waveRankInfo[type].Add(WaveRankInfo.Convert(list[i]));
        }
        // The timestamp is taken after the refill, so it marks when the new data arrived.
        m_waveLastRefreshTime[type] = DateTime.Now;
    }

    public List<WaveRankInfo> GetWaveRankList(WaveListType type)
    {
        if (m_waveRankInfo.ContainsKey(type))
        {
            return m_waveRankInfo[type];
        }

        return null;
    }

    public DateTime GetWaveLastRefreshTime(WaveListType type)
    {
        if (m_waveLastRefreshTime.ContainsKey(type))
        {
            return m_waveLastRefreshTime[type];
        }

        return DateTime.Now.AddMinutes(-1);
    }
    #endregion

    #region PVP
    /// <summary>
    /// Copies the packet entries into the stored list for one of the three types created in Init,
    /// then stamps the time.
    /// </summary>
    public void UpdatePvpRankInfo(PvpListType type, List<PVPListInfo> list)
    {
        m_pvpRankInfo[type].Clear();
        for (int i = 0; i < list.Count; ++i)
        {
            m_pvpRankInfo[type].Add(list[i]);
        }
        m_pvpLastRefreshTime[type] = DateTime.Now;

        // 내 위, 밑 랭킹 순서 변경
        if (type.Equals(PvpListType.PVP_LIST_TYPE_DEFENSE_LIST))
        {
            // Only the stored list is reversed; the incoming list keeps its original order because
            // the entries were copied out of it.
            m_pvpRankInfo[type].Reverse();
        }
    }

    public List<PVPListInfo> GetPvpRankList(PvpListType type)
    {
        if (m_pvpRankInfo.ContainsKey(type))
        {
            return m_pvpRankInfo[type];
        }

        return null;
    }

    public DateTime GetPvpLastRefreshTime(PvpListType type)
    {
        if (m_pvpLastRefreshTime.ContainsKey(type))
        {
            return m_pvpLastRefreshTime[type];
        }

        return DateTime.Now.AddMinutes(-1);
    }
    #endregion

    #region Coloseeum
    /// <summary>
    /// Creates the category's list on first use and appends with no duplicate check, so adding the
    /// same info twice stores it twice.
    /// </summary>
    public void AddHOFInfo(RankInfo info)
    {
        if (!m_HOFInfo.ContainsKey(info.type))
        {
            m_HOFInfo.Add(info.type, new List<RankInfo>());
        }
        
        m_HOFInfo[info.type].Add(info);
    }

    /// <summary>
    /// Makes sure an empty list exists, so GetHOFList returns an empty list rather than null for
    /// this category.
    /// </summary>
    public void MakeHOFList(hallOfFameType.TYPE type)
    {
        if (!m_HOFInfo.ContainsKey(type))
        {
            m_HOFInfo.Add(type, new List<RankInfo>());
        }
    }

    public List<RankInfo> GetHOFList(hallOfFameType.TYPE type)
    {
        if (!m_HOFInfo.ContainsKey(type))
            return null;

        return m_HOFInfo[type];
    }

    public void RemoveHOFList(hallOfFameType.TYPE type)
    {
        if(m_HOFInfo.ContainsKey(type))
        {
            // Clearing before removing empties the list for any caller still holding it from
            // GetHOFList.
            m_HOFInfo[type].Clear();
            m_HOFInfo.Remove(type);
        }
    }
    public void RemoveAllHOFList()
    {
        // Only the dictionary is emptied here; lists already handed out keep their contents.
        m_HOFInfo.Clear();
    }
    #endregion

    #region Adventure
    /// <summary>
    /// Inserts, or replaces any existing entry with the same adventure_index.
    /// </summary>
    public void AddAdventure(AdventureInfo data)
    {
        int idx = data.adventure_index;
        if (m_Adventure.ContainsKey(idx))
        {
            m_Adventure[idx] = data;
        }
        else
        {
            m_Adventure.Add(idx, data);
        }
    }

    public Dictionary<int, AdventureInfo> GetAdventureList()
    {
        return m_Adventure;
    }

    public AdventureInfo GetAdventureByIdx(int idx)
    {
        if (m_Adventure.ContainsKey(idx))
        {
            return m_Adventure[idx];
        }

        // A missing index is logged as an error and gives null, so callers must check the result.
        Debuger.LogError("not found data!!! : " + idx);
        return null;
    }

    public void ClearAdventure()
    {
        m_Adventure.Clear();
    }

    #endregion
}
