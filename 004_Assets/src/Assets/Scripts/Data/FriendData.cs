/*
 * Keeps the client's friend relation list and a separate list of helper characters lent by other
 * players. The friend list is created lazily by Add, Del or Clear, so GetList can return null
 * before any of them runs; the other readers treat a null list as empty. Friend entries are
 * matched by friend_uid. Helper entries are matched by the pair of owner playerUID and character
 * dbIndex, so one player can supply several helpers.
 */
using UnityEngine;
using System.Collections.Generic;

using nobCommonPacket;
using static noblesse.Packet;

public class FriendData
{
	List<FriendInfo> m_FriendInfoList;
	public List<HelpPlayerData> m_ListHelpChar = new List<HelpPlayerData>();
	
	public class HelpPlayerData
	{
		public int playerUID;
		public CharData data;
	}

	/// <summary>
	/// When the uid already exists, the entry is not replaced: only its state is set to Confirm,
	/// and the rest of the incoming info is dropped. Only new entries get MakeDateTime before they
	/// are appended.
	/// </summary>
	public void Add(FriendInfo info)
	{
		if (m_FriendInfoList == null)
			m_FriendInfoList = new List<FriendInfo>();

		//이미 있으면 .. 변경 되어서 온 경우다...
		for (int i = 0; i < m_FriendInfoList.Count; i++)
		{
			if (m_FriendInfoList[i].friend_uid.Equals(info.friend_uid))
			{
				m_FriendInfoList[i].state = FriendInfo.RELATION.Confirm;
				return;
			}
		}

		info.MakeDateTime();
		m_FriendInfoList.Add(info);
	}
	
	/// <summary>
	/// Removes only the first entry with a matching friend_uid; an unknown uid leaves the list
	/// unchanged.
	/// </summary>
	public void Del(FriendInfo info)
	{
		if (m_FriendInfoList == null)
			m_FriendInfoList = new List<FriendInfo>();

		for (int i = 0; i < m_FriendInfoList.Count; i++)
		{
			if (m_FriendInfoList[i].friend_uid.Equals(info.friend_uid))
			{
				m_FriendInfoList.RemoveAt(i);
				return;
			}
		}
	}

	/// <summary>
	/// Updates only the first entry with that uid. An unknown uid, or a list not yet created, is
	/// ignored.
	/// </summary>
	public void SetHeartSendTime(int uid, System.DateTime time)
	{
		if (m_FriendInfoList == null)
			return;
		foreach (var i in m_FriendInfoList)
		{
			if (i.friend_uid.Equals(uid))
			{
				i.lastSendHeartTime = time;
				return;
			}
		}
	}
	
	public void Clear()
	{
		if (m_FriendInfoList == null)
			m_FriendInfoList = new List<FriendInfo>();
		m_FriendInfoList.Clear();
	}
	
	public List<FriendInfo> GetList()
	{
		return m_FriendInfoList;
	}

	//친구 내역
	public List<FriendInfo> GetMyFriendList()
	{
		// A new list is built on each call, so callers can add or remove items without touching
		// m_FriendInfoList; the FriendInfo objects themselves are shared.
		List<FriendInfo> Result = new List<FriendInfo>();
		if (m_FriendInfoList == null)
			return Result;

		for (int i = 0; i < m_FriendInfoList.Count; i++)
		{
			if (m_FriendInfoList[i].state == FriendInfo.RELATION.Confirm)
			{
				Result.Add(m_FriendInfoList[i]);
			}
		}

		return Result;
	}

	public bool IsAlreadyFriend(int uid)
	{
		if (m_FriendInfoList == null)
			return false;
		for (int i = 0; i < m_FriendInfoList.Count; i++)
		{
			// Both conditions are required, so a uid that is present only as a pending Request
			// returns false.
			if( uid == m_FriendInfoList[i].friend_uid && m_FriendInfoList[i].state ==  FriendInfo.RELATION.Confirm)
			{
				return true;
			}
		}
		return false;
	}
	
	public int GetWaitFriendListCount()
	{
		if (m_FriendInfoList == null)
			return 0;
		
		int result = 0;
		for (int i = 0; i < m_FriendInfoList.Count; i++)
		{
			// Only entries in the Request state are counted; Confirm and any other states are
			// excluded.
			if (m_FriendInfoList[i].state == FriendInfo.RELATION.Request)
				result++;
		}
		
		return result;
	}
	
	// 특정 친구 데이터에 사용했다는 기록을 남김
	public void SuccessUseFriend(int uid)
	{
		// A uid of 0 or below is ignored, and only the first matching entry has its summon_flag
		// cleared.
		if (uid <= 0 || m_FriendInfoList == null)
			return;

		for (int i = 0; i < m_FriendInfoList.Count; i++)
		{
			if (uid == m_FriendInfoList[i].friend_uid)
			{
				m_FriendInfoList[i].summon_flag = false;
				return;
			}
		}
	}
		

	// 도우미 영웅들
	public void AddHelpData(int in_playerUID,CharData in_data)
	{
		// A match on both owner and dbIndex refreshes the data in place and keeps the entry's
		// position in the list; otherwise a new entry is appended at the end.
		for (int i = 0; i < m_ListHelpChar.Count; i++)
		{
			HelpPlayerData checkData = m_ListHelpChar[i];
			//도우미 CharData는 dp table이 아니기 때문에 dbIndex로 비교해봐야함.(영웅의 칭호개수가 달라질 수 있으므로)
			if (checkData.playerUID == in_playerUID && checkData.data.dbIndex == in_data.dbIndex)
			{
				m_ListHelpChar[i].data = in_data;
				return;
			}
		}
		
		HelpPlayerData helpData = new HelpPlayerData();
		helpData.playerUID 		= in_playerUID;
		helpData.data 			= in_data;
		
		m_ListHelpChar.Add(helpData);
	}

	[System.ObsoleteAttribute("playerUID가 동일한 값이 두개 이상 들어갈 수 있습니다. 이 함수는 더이상 유효하지 않습니다.")]
	//도우미 CharData 참조
	public CharData GetHelpDataByPlayerUID(int in_playerUID)
	{
		// Returns the first entry for the player; any further helpers from the same player cannot
		// be reached through this method.
		for (int i = 0; i < m_ListHelpChar.Count; i++)
		{
			HelpPlayerData checkData = m_ListHelpChar[i];
			if (checkData.playerUID == in_playerUID)
			{
				return checkData.data;
			}
		}
		
		return null;
	}

	[System.ObsoleteAttribute("playerUID가 동일한 값이 두개 이상 들어갈 수 있습니다. 이 함수는 더이상 유효하지 않습니다.")]
	public void RemoveHelpDataByPlayerUID(int in_playerUID)
	{
		// The list is rebuilt and its reference swapped instead of being edited in place, so a
		// reference to the old m_ListHelpChar taken earlier still holds the removed entries.
		List<HelpPlayerData> checkList = new List<HelpPlayerData>();
		
		for (int i = 0; i < m_ListHelpChar.Count; i++)
		{
			HelpPlayerData checkData = m_ListHelpChar[i];
			if (checkData.playerUID != in_playerUID)
			{
				checkList.Add(checkData);
			}
		}
		
		m_ListHelpChar = 	checkList;
	}

	public CharData GetHelpCharData(int in_CharUID)
	{
		// The lookup goes by character dbIndex across all players and takes the first match; null
		// is returned when nothing matches.
		HelpPlayerData checkData	=	GetHelpdata(in_CharUID);
		if(null ==	checkData)	return null;
		
		return	checkData.data;
	}

	public HelpPlayerData	GetHelpdata(int in_CharUID)
	{
		for (int i = 0; i < m_ListHelpChar.Count; i++)
		{
			HelpPlayerData checkData = m_ListHelpChar[i];
			if (checkData.data.dbIndex == in_CharUID)
			{
				return checkData;
			}
		}
		
		return null;
	}

	public void RemoveHelpData(int in_CharUID)
	{
		// Like RemoveHelpDataByPlayerUID, this swaps in a new list, but it drops every helper with
		// the given dbIndex regardless of owner.
		List<HelpPlayerData> checkList	=	new List<HelpPlayerData>();

		for (int i = 0; i < m_ListHelpChar.Count; i++)
		{
			HelpPlayerData checkData	=	m_ListHelpChar[i];
			if (checkData.data.dbIndex != in_CharUID)
			{
				checkList.Add(checkData);
			}
		}
		
		m_ListHelpChar = 	checkList;
	}
		
	public List<int>	GetHelpPlayerUIDs()
	{
		// Returns each owner once, in the order of first appearance in m_ListHelpChar.
		List<int>	result	=	new List<int>();

		for (int i = 0; i < m_ListHelpChar.Count; i++)
		{
			int	playerUID	=	m_ListHelpChar[i].playerUID;
			if (false	==	result.Contains(playerUID))	result.Add(playerUID);
		}

		return result;
	}

	public void ClearHelpData()
	{
		m_ListHelpChar.Clear();
	}
}
