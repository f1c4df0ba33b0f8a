/*
 * Caches the player's guild state on the client: the guild info, the member table keyed by
 * dbIndex, raid data, and siege battle records, positions and season figures. Most of this state
 * is exposed through plain get/set properties that callers fill from server data. Init must run
 * before any member, raid or battle-position method, because those collections are created only
 * there. RemoveGarmunData and SetGarmunOut both clear the member table; SetGarmunOut also
 * disconnects GarmunTCPNetwork.
 */
using UnityEngine;
using System.Collections.Generic;

using NobDefine;

using static noblesse.Packet;
using nobCommonPacket;

public class GuildData
{
	/// <summary>
	/// Set to null by RemoveGarmunData and SetGarmunOut; AddGarmunData never stores null.
	/// </summary>
	GarmunData m_guildData;
	int m_registerGuild;
	int m_waitGuild;
	int m_guildRetryTime;
	bool m_isAttend;

	// 맴버 자신의 개인 정보
	GarmunMemberData m_garmunMemberData;
	// 현재 길드원 리스트 (key : uid, value : garmunData
	Dictionary<int, GarmunMemberData> m_guildMemberDic;
	bool m_isGarmunInfoRefresh;

	// 가르문 레이드 정보
	public GarmunRaidData m_myGarmunRaidData;

	List<int> m_benCharacterList;

	//길드원 레이드 캐릭터 리스트 ex) 고블린로드, 키커프
	List<GarmunMemberRaidData> m_garmunMemberRaidData;

	//가르문 공성전 기록
	noblesse.Common.GuildBattleRecord m_garmunBattleRecord;

	//가르문 공성전 자신 캐릭터 리스트
	List<GarmunBattleMemberInfo> m_garmunBattleMember;

	//가르문 공성전 자신의 랭킹 정보
	GarmunBattleMemberComBatInfo m_garmunBattleMemberCombatInfo;

	//가르문 공성전 영토 전날 정보
	GarmunBattleYesterDayData m_isGarmunBattleYesterDayData;

	//가르문 공성전 거점 정보
	Dictionary<int, GarmunBattlePositionData> m_garmunBattlePositionDataDic;

	//가르문 공성전 해당 유저 거점 리스트
	List<int> m_garmunBattlePositionList;

	/// <summary>
	/// These three season figures are stored only through their properties; nothing in this class
	/// computes or resets them.
	/// </summary>
	int m_garmunBattleSeasonRank;
	int m_garmunBattleSeasonScore;
	int m_garmunBattleSeasonReward;


	public int RegisterGuild
	{
		get
		{
			return m_registerGuild;
		}
		set
		{
			m_registerGuild = value;
		}
	}
	public int WaitGuild
	{
		get
		{
			return m_waitGuild;
		}
		set
		{
			m_waitGuild = value;
		}
	}
	public int GuildRetryTime
	{
		get
		{
			return m_guildRetryTime;
		}
		set
		{
			m_guildRetryTime = value;
		}
	}

	public bool IsAttend
	{
		get
		{
			return m_isAttend;
		}
		set
		{
			m_isAttend = value;
		}
	}

	public GarmunMemberData GarmunMemberData
	{
		get
		{
			return m_garmunMemberData;
		}
		set
		{
			m_garmunMemberData = value;
		}
	}

	public bool IsGarmunInfoRefresh
	{
		get
		{
			return m_isGarmunInfoRefresh;
		}
		set
		{
			m_isGarmunInfoRefresh = value;
		}
	}

	public List<int> BenCharacterList
	{
		get
		{
			return m_benCharacterList;
		}
		set
		{
			m_benCharacterList = value;
		}
	}

	public List<GarmunMemberRaidData> GarmunMemberRaidData
	{
		get
		{
			return m_garmunMemberRaidData;
		}
		set
		{
			m_garmunMemberRaidData = value;
		}
	}

	public noblesse.Common.GuildBattleRecord GarmunBattleRecord
	{
		get
		{
			return m_garmunBattleRecord;
		}
		set
		{
			m_garmunBattleRecord = value;
		}
	}

	public List<GarmunBattleMemberInfo> GarmunBattleMember 
	{ 
		get 
		{ 
			return m_garmunBattleMember; 
		} 
		set 
		{ 
			m_garmunBattleMember = value; 
		} 
	} 

	public GarmunBattleMemberComBatInfo GarmunBattleMemberCombatInfo
	{ 
		get 
		{ 
			return m_garmunBattleMemberCombatInfo; 
		} 
		set 
		{ 
			m_garmunBattleMemberCombatInfo = value;
		}
	}

	public GarmunBattleYesterDayData IsGarmunBattleYesterDayData
	{ 
		get 
		{ 
			return m_isGarmunBattleYesterDayData; 
		} 
		set 
		{ 
			m_isGarmunBattleYesterDayData = value;
		} 
	}

	public Dictionary<int, GarmunBattlePositionData> GarmunBattlePositionDataDic
	{
		get
		{
			return m_garmunBattlePositionDataDic;
		}
		set
		{
			m_garmunBattlePositionDataDic = value;
		}
	}

	public List<int> GarmunBattlePositionList
	{
		get
		{
			return m_garmunBattlePositionList;
		}
		set
		{
			m_garmunBattlePositionList = value;
		}
	}

	public int GarmunBattleSeasonRank
	{
		get
		{
			return m_garmunBattleSeasonRank;
		}
		set
		{
			m_garmunBattleSeasonRank = value;
		}
	}

	public int GarmunBattleSeasonScore
	{
		get
		{
			return m_garmunBattleSeasonScore;
		}
		set
		{
			m_garmunBattleSeasonScore = value;
		}
	}

	public int GarmunBattleSeasonReward
	{
		get
		{
			return m_garmunBattleSeasonReward;
		}
		set
		{
			m_garmunBattleSeasonReward = value;
		}
	}

	/// <summary>
	/// Replaces the member table, raid list, banned list, battle member list and battle position
	/// table with new empty ones, so a second call discards their contents.
	/// m_garmunBattlePositionList, m_guildData and the scalar fields are left untouched.
	/// </summary>
	public void Init()
	{
		m_guildMemberDic 			= new Dictionary<int, GarmunMemberData>();
		m_garmunMemberRaidData		= new	List<GarmunMemberRaidData>();
		m_benCharacterList 			= new List<int>();
		m_garmunBattleMember 		= new List<GarmunBattleMemberInfo>();
		m_garmunBattlePositionDataDic = new Dictionary<int, GarmunBattlePositionData>();
	}

	public void AddGarmunData(GarmunData data)
	{
		// A null argument is logged and ignored, so any previously stored guild info is kept.
		if (data == null) {
			Debuger.Log("Is invalid garmun info!");
			return;
		}

		m_guildData = data;
	}

	/// <summary>
	/// Unlike SetGarmunOut, this does not disconnect. It resets RegisterGuild and WaitGuild, but
	/// leaves the retry time, attendance flag and battle data as they are.
	/// </summary>
	public void RemoveGarmunData()
	{
		m_guildData = null;
		m_registerGuild = 0;
		m_waitGuild = 0;
		AllRemoveGarmunMember();
	}

	public GarmunData GetGarmunData()
	{
		return m_guildData;
	}

	/**
	 * 현재 접속중인 가문을 자진 탈퇴
	 */
	public void			SetGarmunOut()
	{
		// Disconnects first, then clears members and guild info. WaitGuild keeps its value here,
		// unlike in RemoveGarmunData.
		Singleton<GarmunTCPNetwork>.Instance.Disconnect();
		AllRemoveGarmunMember();
		m_guildData = null;
		
		RegisterGuild = 0;
	}

	/**
	 * 가르문 가입 옵션 변경
	 */
	public void SetGarmunJoinOptionChange(JoinOption option)
	{
		m_guildData.joinOption = option;
	}

	/**
	 * 가르문 멤버 관리
	 */
	public	void AddGarmunMember(int dbIndex, GarmunMemberData data)
	{
		// The check rejects a dbIndex of 0 or below and a null member; both cases are only logged.
		if (dbIndex <= 0 || data == null) {
			Debuger.Log("Is invalid garmunMember info! dbIndex : " + dbIndex +")");
			return;
		}

		// 맵 안에 없을 때만 add, 있으면 무시함.
		if (!m_guildMemberDic.ContainsKey(dbIndex)) {
			m_guildMemberDic.Add(dbIndex, data);
		}
	}
	/// <summary>
	/// Replaces data only for a dbIndex already in the table, so a new member has to go in through
	/// AddGarmunMember first.
	/// </summary>
	public void SetGarmunMember(int dbIndex, GarmunMemberData data)
	{
		if (m_guildMemberDic.ContainsKey(dbIndex)) {
			m_guildMemberDic[dbIndex] = data;
		}
	}
	public	void RemoveGarmunMember(int dbIndex)
	{
		if (m_guildMemberDic.ContainsKey(dbIndex)) {
			m_guildMemberDic.Remove(dbIndex);
		}
	}
	public	void AllRemoveGarmunMember()
	{
		m_guildMemberDic.Clear();
	}

	// 가맹된 대기자를 제외한 리스트 반환
	public	List<GarmunMemberData>	GetMemberList()
	{
		// The order follows dictionary enumeration, not rank or points, so callers must sort the
		// result if order matters.
		List<GarmunMemberData>	result	=	new List<GarmunMemberData>();

		foreach (KeyValuePair<int, GarmunMemberData> item in m_guildMemberDic) {
			if (item.Value.grade != MemberGrade.Garmun_Grade_Wait) {
				result.Add(item.Value);
			}
		}

		return result;
	}

	// 대기자 리스트 반환
	public List<GarmunMemberData> GetWaitMemberList()
	{
		List<GarmunMemberData> result	=	new List<GarmunMemberData>();
		
		foreach (KeyValuePair<int, GarmunMemberData>	pair in m_guildMemberDic) {
			if (pair.Value.grade == MemberGrade.Garmun_Grade_Wait) {
				result.Add(pair.Value);
			}
		}
		
		return result;
	}

	public	GarmunMemberData	GetGarmunMemberData(int dbIndex)
	{
		if (m_guildMemberDic.ContainsKey(dbIndex)) {
			return m_guildMemberDic[dbIndex];
		}
		return null;
	}

	public	GarmunMemberData	GetGarmunMasterData()
	{
		// Returns the first member found with Master grade, or null when the table holds none.
		foreach (KeyValuePair<int, GarmunMemberData> i in m_guildMemberDic) {
			if (i.Value.grade == MemberGrade.Garmun_Grade_Master) {
				return i.Value;
			}
		}
		return null;
	}

	/// <summary>
	/// Sorts every member, waiting ones included, by point in descending order and returns the
	/// 1-based position of the member whose dbIndex equals uid. For example, points 300, 500 and
	/// 100 give the 300-point member rank 2. Returns 9999 when the member is absent. Members with
	/// equal points have no fixed relative order, because List.Sort is unstable.
	/// </summary>
	public	int					GetGarmunMemberPointRank(int uid)
	{
		List<GarmunMemberData> result	=	new List<GarmunMemberData>();
		
		foreach (KeyValuePair<int, GarmunMemberData> item in m_guildMemberDic) {
			result.Add(item.Value);
		}
		
		result.Sort((GarmunMemberData d1, GarmunMemberData d2) => { return d2.point.CompareTo(d1.point); });
		for (int i = 0; i < result.Count; i++) {
			if (result[i].dbIndex == uid) {
				return i+1;
			}
		}

		return 9999;
	}

	public	void				AddGarmunMemberRaidInfo(GarmunMemberRaidData data)
	{
		// Appends through the property, so it requires Init or an earlier assignment to
		// GarmunMemberRaidData.
		this.GarmunMemberRaidData.Add(data);
	}
	
	public	void				ClearGarmunMemberRaidInfo()
	{
		this.GarmunMemberRaidData.Clear();
	}

	public GarmunBattlePositionData GetGarmunBattlePositionData(int dbIndex)
	{
		if(m_garmunBattlePositionDataDic.ContainsKey(dbIndex))
			return m_garmunBattlePositionDataDic[dbIndex];
		return null;
	}

	/// <summary>
	/// Scans the position table linearly for a matching member_position and returns the first hit,
	/// or null.
	/// </summary>
	public GarmunBattlePositionData GetGarmunBattlePosition(int areaIndex)
	{
		foreach (var i in m_garmunBattlePositionDataDic)
		{
			if(i.Value.member_position == areaIndex)
			{
				return i.Value;
			}
		}
		return null;
	}

	public GarmunBattleMemberInfo GetGarmunBattleMember(int uid)
	{
		GarmunBattleMemberInfo memberInfo =null;
		// The loop does not stop at a match, so when a uid appears twice the later entry is
		// returned; null is returned when the uid is absent.
		for (int i = 0; i < m_garmunBattleMember.Count; i++) 
		{
			if(m_garmunBattleMember[i].uid == uid)
			{
				memberInfo = m_garmunBattleMember[i];
			}
		}
		return memberInfo;
	}
}
