/*
 * Drives a Garmun browse-and-search panel. Init builds a fixed pool of
 * Constant.LIMIT_SEARCH_GARMUN hidden GarmunInfoData rows under the grid and wires each button to
 * a method of this object, so Init must run before ShowRegister or any button press. ShowRegister
 * requests a type 2 list from the server, fills the retry-time label and shows the panel.
 * OnRequestGarmunList writes the results into the pooled rows in order and hides the unused tail.
 * Search sends a name lookup whose reply goes into row 0 or row 1, depending on the player's
 * WaitGuild value, and hides the rows after it.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using NobDefine;

public class SearchGarmun : MonoBehaviour
{
	/// <summary>
	/// Guards Init so that a second call does not instantiate another row pool or bind the buttons
	/// again.
	/// </summary>
	bool m_isInit;

	Transform m_transform;
	Object m_childObject;

	UIScrollView m_scrollView;
	UIGrid m_grid;

	NoblessButton m_btnRefresh;

	NoblessButton m_btnSearchGarmun;
	Transform m_SearchGarmunUI;

	NoblessButton m_btnSearchGarmunClose;
	NoblessButton m_btnSearchGarmunStart;
	
	UIInput input_garmunName;

	List<GarmunInfoData> garmunList;

	/// <summary>
	/// Realtime timestamp of the last accepted list request. It is seeded in Init, so a refresh
	/// within five seconds of Init is also refused.
	/// </summary>
	float lastRefreshTime;

	UILabel m_lbRetryTime;

	int RefreshRemainTime;

	// Use this for initialization
	public void Init ()
	{
		if (!m_isInit)
		{
			m_transform = this.transform;
			// Row prefab, instantiated once per pool slot in the loop below.
			m_childObject = ResourcesLoader.Load ("UI/Garmun/GarmunChild");

			m_scrollView = m_transform.Find ("ScrollView").GetComponent<UIScrollView> ();
			m_grid = m_transform.Find ("ScrollView/Grid").GetComponent<UIGrid> ();
		
			m_btnRefresh = m_transform.Find ("Btn_Refresh").GetComponent<NoblessButton> ();
			m_btnRefresh.IsColorChange = false;
			m_btnRefresh.setMethod (gameObject, "RefreshGarmunList");
			m_btnRefresh.transform.Find ("Label").GetComponent<UILabel> ().text = LanguageManager.GetText ("UiText_575");

			m_btnSearchGarmun = m_transform.Find ("Btn_GarmunSearch").GetComponent<NoblessButton> ();
			m_btnSearchGarmun.setMethod (gameObject, "ShowSearchGarmun");
			
			m_SearchGarmunUI = m_transform.Find ("SearchGarmun");
			m_btnSearchGarmunClose = m_transform.Find ("SearchGarmun/Btn_close").GetComponent<NoblessButton> ();
			m_btnSearchGarmunClose.setMethod (gameObject, "CloseSearchGarmun");
			m_btnSearchGarmunStart = m_transform.Find ("SearchGarmun/Btn_ok").GetComponent<NoblessButton> ();
			m_btnSearchGarmunStart.setMethod (gameObject, "Search");
			input_garmunName = m_transform.Find ("SearchGarmun/InputGarmunName").GetComponent<UIInput> ();

			// 가루므신 data
			garmunList = new List<GarmunInfoData> ();

			// Rows are created once and reused for every list and search result, and indices into
			// garmunList follow the order of the grid children.
			for (int i = 0; i < Constant.LIMIT_SEARCH_GARMUN; i++)
			{
				GameObject child = Instantiate (m_childObject) as GameObject;
				child.transform.parent = m_grid.transform;
				child.transform.localPosition = Vector3.zero;
				child.transform.localScale = Vector3.one;
				NGUITools.SetActive (child, false);
				GarmunInfoData garmunInfo = child.GetComponent<GarmunInfoData> ();
				garmunInfo.Init ();
				garmunList.Add (garmunInfo);
			}

			NGUITools.SetActive (m_SearchGarmunUI.gameObject, false);
			NGUITools.SetActive (m_transform.gameObject, false);

			// 새로고침 딜레이 세팅. 5초 간격
			lastRefreshTime = Time.realtimeSinceStartup;

			// Filled by ShowRegister each time the panel opens.
			m_lbRetryTime = m_transform.Find ("lb_retryTime").GetComponent<UILabel>();

			m_scrollView.disableDragIfFits = true;
			m_isInit = true;
		}
	}

	#region 가루므신 타입
	// 가루므신 찾기
	public void ShowRegister()
	{
		// The list request is sent before the panel is shown, and the rows fill in only when
		// OnRequestGarmunList runs.
		RequestGarmunList ();

		// 회원가입 대기시간
		if (LobbyUIManager.Instance.m_garmunRegisterLeftTime < 1)
		{
			// A left time under 1 fills the format with the second text key in place of an HH:MM
			// time string.
			m_lbRetryTime.text = string.Format(LanguageManager.GetText("UiText_5491"), LanguageManager.GetText("UiText_5492"));
		}
		else
		{
			m_lbRetryTime.text = string.Format(LanguageManager.GetText("UiText_5491"), Util.GetTimeStringHHMM(LobbyUIManager.Instance.m_garmunRegisterLeftTime));
		}

		NGUITools.SetActive(m_transform.gameObject, true);
	}

	// 찾기 팝업 show
	void ShowSearchGarmun()
	{
		NGUITools.SetActive (m_SearchGarmunUI.gameObject, true);
	}

	// 찾기 close
	void CloseSearchGarmun()
	{
		input_garmunName.value = string.Empty;
		NGUITools.SetActive (m_SearchGarmunUI.gameObject, false);
	}

	// 갸루므신 검색 type 에 따라
	// 가입 > 이름으로 찾기
	void Search()
	{
		// Search type 2 with uid 0 looks up by the typed name only.
		StartSearchGarmun (2, 0, input_garmunName.value);
	}

	void StartSearchGarmun(int searchType, int uid, string m_guildName)
	{
		Req packet = new Req();

		packet.protocol = noblesse.Protocol.name.FIND_GUILD_INFO;

		packet.find_guild_info = new noblesse.Packet.FindGuildInfo.Req ();
		packet.find_guild_info.find_type = searchType;
		packet.find_guild_info.guild_uid = uid;
		packet.find_guild_info.guild_name = m_guildName;

		// 새로운 가루므신에 가입한 상태에서 가루므 검색한 값을 노출하지 않음
		if (Singleton< WorldData >.Instance.m_playerData.m_guildData.WaitGuild == 0)
		{
			// The same handler is passed for both outcomes, so OnSearchGarmun has to branch on
			// res.result itself.
			Singleton<NetWork.NetworkManager>.Instance.Send (packet, OnSearchGarmun, OnSearchGarmun);
		}
		else
		{
			// A nonzero WaitGuild routes the reply to OnWaitGarmunRegister, which writes into row
			// 1 instead of row 0.
			Singleton<NetWork.NetworkManager>.Instance.Send (packet, OnWaitGarmunRegister, OnWaitGarmunRegister);
		}
	}

	void OnSearchGarmun(Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			CloseSearchGarmun ();
			// The found entry goes into the first row and every later row is hidden, so a single
			// result remains on screen.
			garmunList [0].setData(new GarmunData (res.find_guild_info.guild_info));

			for (int i = 1; i < garmunList.Count; i++)
			{
				garmunList [i].SetActive (false);
			}
		}
		else if ((int)res.result == 5103)
		{
			// Result code 5103 gets its own toast, and any other failure goes to the network
			// manager's generic handler.
			CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_576"));
		}
		else
		{
			Singleton< NetWork.NetworkManager >.Instance.OnHandleNetworkError (res); 
		}
	}

	/// <summary>
	/// 길드 가입 대기 중인 유저가 가루므신 찾기하면 나타나는 화면
	/// </summary>
	/// <param name="res">Response.</param>
	void OnWaitGarmunRegister(Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			CloseSearchGarmun ();
			// Row 0 is left as it was. The result goes into row 1, and rows from index 2 on are
			// hidden.
			garmunList [1].setData(new GarmunData (res.find_guild_info.guild_info));

			for (int i = 2; i < garmunList.Count; i++)
			{
				garmunList [i].SetActive (false);
			}
		}
		else if ((int)res.result == 5103)
		{
			CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_576"));
		}
		else
		{
			Singleton< NetWork.NetworkManager >.Instance.OnHandleNetworkError (res); 
		}
	}

	// 가루므신 list
	void RequestGarmunList()
	{
		StartRequestGarmunList (2);
	}

	void StartRequestGarmunList(int type)
	{
		noblesse.Req packet = new Req ();
		packet.protocol = noblesse.Protocol.name.GUILD_LIST;
		packet.guild_list = new noblesse.Packet.GuildList.Req ();
		packet.guild_list.list_type = type;

		Singleton<NetWork.NetworkManager>.Instance.Send (packet, OnRequestGarmunList);
	}

	void OnRequestGarmunList(Ack res)
	{
		// Entries past LIMIT_SEARCH_GARMUN are ignored. An entry whose guild_uid equals the
		// player's WaitGuild is not written, so that row keeps whatever it held before.
		for (int Count = 0; Count < res.guild_list.guild_info.Count; Count++)
		{
			if (Count < Constant.LIMIT_SEARCH_GARMUN)
			{
				if(res.guild_list.guild_info[Count].guild_uid != Singleton<WorldData >.Instance.m_playerData.m_guildData.WaitGuild)
				garmunList [Count].setData (new GarmunData (res.guild_list.guild_info [Count]));
			}
		}

		// Hides the rest of the pool. For example, with a limit of 10 and 4 entries, rows 4 to 9
		// are hidden. When the server sends at least the limit, this loop does not run.
		for (int Count = res.guild_list.guild_info.Count; Count < Constant.LIMIT_SEARCH_GARMUN; Count++)
		{
			garmunList [Count].SetActive (false);
		}

		// Lays out the grid again after rows were toggled, then moves the scroll view back to its
		// start.
		m_grid.Reposition ();
		m_scrollView.ResetPosition ();
		m_scrollView.SetDragAmount (0, 0, false);
	}

	// 가루므신 새로 고침
	void RefreshGarmunList()
	{
		// Strictly more than 5 seconds must pass. With lastRefreshTime at 10, a click at 15 shows
		// the wait toast, while a click at 15.5 sends the request and moves the timestamp to 15.5.
		if (lastRefreshTime + 5.0f < Time.realtimeSinceStartup)
		{
			lastRefreshTime = Time.realtimeSinceStartup;
			StartRequestGarmunList (2);
		}
		else
		{
			CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_577"));
		}
	}

	public bool isSearchGarmunActive()
	{
		// Reflects only the popup's own active flag, not that of the whole panel.
		return m_SearchGarmunUI.gameObject.activeSelf;
	}

	public void CloseActive()
	{
		// Unlike CloseSearchGarmun, this hides the popup without clearing the typed name.
		m_SearchGarmunUI.gameObject.SetActive (false);
	}
	#endregion
}
