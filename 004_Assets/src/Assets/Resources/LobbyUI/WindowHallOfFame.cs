/*
 * Shows a five-tab hall-of-fame ranking window, and the shared static hallOfFameType.curType holds
 * which tab is active. Draw aligns the toggles with curType and calls OnclickTabButton, which
 * reads the selected toggle, sets curType and calls SetData. SetData reads the cached list for
 * curType from WorldData's rank data. A null list sends a server request, and the reply handler
 * fills the cache sorted by season_rank, then calls SetData again. A filled list is shown in
 * pooled RankSlot rows and the first row is selected, which fills the info panel and loads the
 * leader's model; UiInit must run before Draw because it looks up every child used later.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using noblesse;
using NetWork;
using NobDefine;
using System.Collections.Generic;

public static class hallOfFameType
{
	/// <summary>
	/// Static, so the value outlives any one window instance; UiInit resets it to PVP each time the
	/// window is built.
	/// </summary>
	public static TYPE curType = TYPE.PVP_HALL_OF_FAME;
	/// <summary>
	/// SendGetHofData casts these values directly to noblesse.Define.HallOfFameType, so the numbers
	/// here must match that enum.
	/// </summary>
	public enum TYPE
	{
		PVP_HALL_OF_FAME = 1,
		WAVE_HALL_OF_FAME = 2,
		RAID_HALL_OF_FAME = 3,
		RAID_GUILD = 4,
		PVP_GUILD = 5,
	}
}

[Guid("0F03CEDA-6545-408D-B5C3-41CED4C47DCD")]
public class WindowHallOfFame : WindowBase
{
	UIToggle m_btnPVP;
	UIToggle m_btnWave;
	UIToggle m_btnGuildRaidSingle;
	UIToggle m_btnGuildRaid;
	UIToggle m_btnGuildPVP;

	GameObject m_charInfoGroup;

	GameObject m_objGUildMark;
	UISprite m_spMarkSymbol;
	UISprite m_spMarkBackground;
	UILabel m_lbGuildLevel;
	UILabel m_lbGuildName;

	UILabel m_lbWaiting;

	UIScrollView m_scrollView;
	UIGrid m_grid;
	List<RankSlot> m_items;

	UILabel m_lbGrade;
	UILabel m_lbName;
	UILabel m_lbSteak;
	UILabel m_lbScore;
	UILabel m_lbScoreName;
	UILabel m_lbRank;
	UILabel m_lbRankName;

	GameObject m_objSelected;
	RankSlot m_SelectSlot;

	int m_refreshDelay = 60;
	int refrashedTime = 0;

	public WindowHallOfFame()
	{
	}

	/// <summary>
	/// Relies on UiInit having created m_items, since Clear is called on it unconditionally.
	/// </summary>
	void OnDestroy()
	{
		m_SelectSlot = null;
		m_objSelected = null;
		m_spMarkSymbol = null;
		m_spMarkBackground = null;
		m_items.Clear();
	}

	/// <summary>
	/// Restores the lobby top menu and removes the displayed character model, skipping both when no
	/// LobbyUIManager instance exists.
	/// </summary>
	public override void Close()
	{
		base.Close();
		if (null != LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.topMenu.gameObject.SetActive(true);
			LobbyUIManager.Instance.characterObjectManager.ClearCharacter();
		}
	}

	public override void UiInit()
	{	
		base.UiInit();

		#region Tabs
		// All five toggles share group 51, so only one can be on at a time, and every toggle's
		// onChange runs OnclickTabButton.
		m_btnPVP = transform.Find("Grid/btnTab (1)").GetComponent<UIToggle>();
		m_btnPVP.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnPVP.group = 51;
		m_btnPVP.GetComponent<UIToggleAddOn>().Init();

		m_btnWave = transform.Find("Grid/btnTab (2)").GetComponent<UIToggle>();
		m_btnWave.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnWave.group = 51;
		m_btnWave.GetComponent<UIToggleAddOn>().Init();

		m_btnGuildRaidSingle = transform.Find("Grid/btnTab (3)").GetComponent<UIToggle>();
		m_btnGuildRaidSingle.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnGuildRaidSingle.group = 51;
		m_btnGuildRaidSingle.GetComponent<UIToggleAddOn>().Init();

		m_btnGuildRaid = transform.Find("Grid/btnTab (4)").GetComponent<UIToggle>();
		m_btnGuildRaid.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnGuildRaid.group = 51;
		m_btnGuildRaid.GetComponent<UIToggleAddOn>().Init();

		m_btnGuildPVP = transform.Find("Grid/btnTab (5)").GetComponent<UIToggle>();
		m_btnGuildPVP.onChange.Add(new EventDelegate(this, "OnclickTabButton"));
		m_btnGuildPVP.group = 51;
		m_btnGuildPVP.GetComponent<UIToggleAddOn>().Init();
		#endregion

		#region Select List
		m_objSelected = transform.Find("SpriteSelect").gameObject;
		m_objSelected.SetActive(false);

		m_objGUildMark = transform.Find("BG_GarmunMark").gameObject;
		m_spMarkBackground = m_objGUildMark.transform.Find("MarkBackground").GetComponent<UISprite>();
		m_spMarkSymbol = m_objGUildMark.transform.Find("MarkSymbol").GetComponent<UISprite>();
		m_lbGuildLevel = m_objGUildMark.transform.Find("LabelLevel").GetComponent<UILabel>();
		m_lbGuildName = m_objGUildMark.transform.Find("LabelName").GetComponent<UILabel>();
		m_objGUildMark.SetActive(false);

		m_scrollView = transform.Find("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_scrollView.GetComponentInChildren<UIGrid>();

		// The row pool starts from every RankSlot already under the grid, inactive ones included;
		// each row's button passes its own gameObject to OnClickListItem. AddSlot clones
		// m_items[0], so the grid must hold at least one RankSlot.
		m_items = new List<RankSlot>(m_grid.GetComponentsInChildren<RankSlot>(true));
		for (int i = 0; i < m_items.Count; ++i)
		{
			m_items[i].Init();
			m_items[i].GetComponent<NoblessButton>().setMethod(gameObject, "OnClickListItem", string.Empty, string.Empty);
			m_items[i].GetComponent<NoblessButton>().IsScaleChange = false;
		}
		#endregion
		#region Char Info
		// Emptying the cached lists makes the first view of each tab in this window fetch fresh
		// data, because SetData requests data only when the list for a type is null.
		Singleton<WorldData>.Instance.m_rankData.RemoveAllHOFList();

		m_charInfoGroup = transform.Find("CharInfo").gameObject;

		m_lbName = m_charInfoGroup.transform.Find("LabelName").GetComponent<UILabel>();
		m_lbSteak = m_charInfoGroup.transform.Find("LabelSteak").GetComponent<UILabel>();
		m_lbGrade = m_charInfoGroup.transform.Find("LabelGrade").GetComponent<UILabel>();
		m_lbScore = m_charInfoGroup.transform.Find("LabelScore").GetComponent<UILabel>();
		m_lbScoreName = m_charInfoGroup.transform.Find("LabelScoreName").GetComponent<UILabel>();
		m_lbRank = m_charInfoGroup.transform.Find("LabelRank").GetComponent<UILabel>();
		m_lbRankName = m_charInfoGroup.transform.Find("LabelRankName").GetComponent<UILabel>();

		m_charInfoGroup.transform.Find("Btn_Ok").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickFight", string.Empty, string.Empty);
		
		#endregion

		m_lbWaiting = transform.Find("LabelWaiting").GetComponent<UILabel>();

		// Each new window starts on the PVP tab.
		hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;
		
	}

	protected override void Draw()
	{
		base.Draw();

		// Puts the toggles in line with curType, then refreshes explicitly through
		// OnclickTabButton.
		m_btnPVP.Set(hallOfFameType.curType == hallOfFameType.TYPE.PVP_HALL_OF_FAME);
		m_btnWave.Set(hallOfFameType.curType == hallOfFameType.TYPE.WAVE_HALL_OF_FAME);
		m_btnGuildRaidSingle.Set(hallOfFameType.curType == hallOfFameType.TYPE.RAID_HALL_OF_FAME);
		m_btnGuildRaid.Set(hallOfFameType.curType == hallOfFameType.TYPE.RAID_GUILD);
		m_btnGuildPVP.Set(hallOfFameType.curType == hallOfFameType.TYPE.PVP_GUILD);

		OnclickTabButton();
	}

	void OnclickTabButton()
	{
		// PVP is the fallback when no toggle in the group is selected; an unrecognized toggle logs
		// an error and also keeps PVP.
		hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;


		GameObject obj = UIToggleAddOn.GetSelectToggle(UI_TOGGLE_GROUP.HallOfFame);
		if (obj != null)
		{
			UIToggle toggle = obj.GetComponent<UIToggle>();
			if (toggle == m_btnPVP) {
				hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;
			} else if (toggle == m_btnWave) {
				hallOfFameType.curType = hallOfFameType.TYPE.WAVE_HALL_OF_FAME;
			} else if (toggle == m_btnGuildRaidSingle) {
				hallOfFameType.curType = hallOfFameType.TYPE.RAID_HALL_OF_FAME;
			} else if (toggle == m_btnGuildRaid) {
				hallOfFameType.curType = hallOfFameType.TYPE.RAID_GUILD;
			} else if (toggle == m_btnGuildPVP) {
				hallOfFameType.curType = hallOfFameType.TYPE.PVP_GUILD;
			} else {
				Debug.LogError("undefined button");
			}
		}

		SetData();
	}

	/// <summary>
	/// Three cases: a null list means the data was never fetched, an empty list means the server
	/// had no entries, and otherwise rows are shown.
	/// </summary>
	void SetData()
	{
		List<RankData.RankInfo> rankList = Singleton<WorldData>.Instance.m_rankData.GetHOFList(hallOfFameType.curType);
		m_lbName.text = string.Empty;
		m_lbSteak.text = string.Empty;
		m_lbGrade.text = string.Empty;
		m_lbScore.text = string.Empty;
		m_lbRank.text = string.Empty;
		// The selection is cleared here, so OnClickFight does nothing until a row is selected
		// again.
		m_SelectSlot = null;

		// Hides every row first so rows from the previous tab never stay visible while a request
		// is pending or the list is empty.
		for (int i = 0; i < m_items.Count; i++)
		{
			m_items[i].SetActive(false);
		}

		if (null == rankList) {
			SendGetHofData();
		} else if (rankList.Count == 0) {
			// Picks the message for an empty ranking per type; an unknown type logs an error and
			// looks up an empty key.
			string key = string.Empty;
			switch (hallOfFameType.curType) {
			case hallOfFameType.TYPE.PVP_HALL_OF_FAME:
				key = "UiText_5487";
				break;
			case hallOfFameType.TYPE.WAVE_HALL_OF_FAME:
				key = "UiText_5488";
				break;
			case hallOfFameType.TYPE.RAID_HALL_OF_FAME:
				key = "UiText_5489";
				break;
			case hallOfFameType.TYPE.RAID_GUILD:
				key = "UiText_5501";
				break;
			case hallOfFameType.TYPE.PVP_GUILD:
				key = "UiText_5500";
				break;
			default:
				Debuger.LogError("undefined type");
				break;
			}
			m_lbWaiting.text = LanguageManager.GetText(key);
			m_charInfoGroup.SetActive(false);
			m_objGUildMark.SetActive(false);
			LobbyUIManager.Instance.characterObjectManager.SetActive(false);
		} else {
			m_charInfoGroup.SetActive(true);
			m_lbWaiting.text = string.Empty;
			
			// Grows the pool to fit, then shows the first Count rows and hides the rest; for
			// example, 12 entries with a pool of 10 clone 2 rows and show all 12.
			AddSlot(rankList.Count);

			for (int i = 0; i < rankList.Count; ++i)
			{
				m_items[i].SetData(rankList[i]);
				m_items[i].SetActive(true);
			}

			for (int i = rankList.Count; i < m_items.Count; i++)
			{
				m_items[i].SetActive(false);
			}

			// Count is at least 1 here, so row 0 exists and is selected to fill the info panel.
			OnClickListItem(m_items[0].gameObject);
		}
		// Scrolls the list back to the top after the content changed.
		m_scrollView.SetDragAmount(0f, 0f, false);
		m_scrollView.ResetPosition();
	}

	/// <summary>
	/// Clones rows until the pool holds count rows; it does nothing when the pool is already large
	/// enough.
	/// </summary>
	void AddSlot(int count)
	{
		// The selection marker may be a child of m_items[0], since OnClickListItem parents it to
		// the selected row, so it is moved out first; otherwise Instantiate would copy the marker
		// into every clone.
		m_objSelected.transform.parent = transform;

		RankSlot boardPref = m_items[0];
		Transform trans = boardPref.transform;

		for (int i = m_items.Count; i < count; ++i)
		{
			Transform t = UnityEngine.Object.Instantiate(trans);

			RankSlot board = t.GetComponent<RankSlot>();
			m_items.Add(board);

			// Reparenting through the parent property keeps the world scale, so the local scale is
			// reset to match the template rows.
			t.parent = m_grid.transform;
			t.localScale = Vector3.one;

			board.Init();
		}
		// Lays out the newly added rows in the grid.
		m_grid.Reposition();
	}

	void OnClickListItem(GameObject go)
	{
		m_SelectSlot = go.GetComponent<RankSlot>();

		// The grade line and the streak line both show season_rank.
		m_lbGrade.text = string.Format(LanguageManager.GetText("UiText_159"), m_SelectSlot.RankInfo.season_rank);
		m_lbName.text = "[FFAE00FF]Lv. " + m_SelectSlot.RankInfo.level.ToString() + "[-] " + m_SelectSlot.RankInfo.nick_name;
		// steak holds consecutive_week from the server, and the displayed count adds one: steak 2
		// shows 3. Guild PVP uses its own message key.
		if (m_SelectSlot.RankInfo.steak > 0)
		{
			string steakMessagekey = "UiText_5479";
			if (hallOfFameType.curType == hallOfFameType.TYPE.PVP_GUILD)
			{
				steakMessagekey = "UiText_5589";
			}
			m_lbSteak.text = string.Format(LanguageManager.GetText(steakMessagekey), m_SelectSlot.RankInfo.steak + 1, m_SelectSlot.RankInfo.season_rank);
			m_lbSteak.gameObject.SetActive(true);
		}
		else
		{
			m_lbSteak.gameObject.SetActive(false);
		}
		switch (hallOfFameType.curType)
		{
			case hallOfFameType.TYPE.PVP_HALL_OF_FAME:
				// The league grade comes from both score and rank and is used as the key into
				// PVPLeagueInfoDic for the league name and label color.
				NobDefine.PVP_League_Grade Grade =  Util.GetPVPLeagueGrade(m_SelectSlot.RankInfo.season_score, m_SelectSlot.RankInfo.season_rank);
				m_lbRank.text = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[(int)Grade].leagueName;

				m_lbRank.color = Util.GetPVPRankLabelColor(Grade);
				m_lbRank.gameObject.SetActive(true);
				m_lbRankName.gameObject.SetActive(true);

				m_objGUildMark.SetActive(false);

				// PVP scores are shown with a floor of 1000: a season_score of 850 displays as
				// 1,000.
				m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"),Util.NumToCommaStr(Mathf.Max(1000f, (float)m_SelectSlot.RankInfo.season_score)));
				break;
			case hallOfFameType.TYPE.WAVE_HALL_OF_FAME:
			case hallOfFameType.TYPE.RAID_HALL_OF_FAME:
				m_lbRank.gameObject.SetActive(false);
				m_lbRankName.gameObject.SetActive(false);

				m_objGUildMark.SetActive(false);

				m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"),Util.NumToCommaStr(m_SelectSlot.RankInfo.season_score));
				break;
			case hallOfFameType.TYPE.RAID_GUILD:
				m_lbRank.gameObject.SetActive(false);
				m_lbRankName.gameObject.SetActive(false);

				// Guild tabs build sprite names from prefix plus id, for example markBackground 3
				// gives Background_3. They also overwrite the name label with guild level and
				// guild name, while the mark area shows the user's level and nickname.
				m_spMarkBackground.spriteName = "Background_" + m_SelectSlot.RankInfo.markBackground;
				m_spMarkSymbol.spriteName = "Symbol_" + m_SelectSlot.RankInfo.markSymbol;

				m_lbName.text = "[FFAE00FF]Lv. " + m_SelectSlot.RankInfo.guildLevel.ToString() + "[-] " + m_SelectSlot.RankInfo.guildName;
				m_lbGuildLevel.text = "Lv" + m_SelectSlot.RankInfo.level.ToString();
				m_lbGuildName.text = m_SelectSlot.RankInfo.nick_name;

				m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"),Util.NumToCommaStr(m_SelectSlot.RankInfo.season_score));

				m_objGUildMark.SetActive(true);
				break;
			case hallOfFameType.TYPE.PVP_GUILD:
				m_lbRank.gameObject.SetActive(false);
				m_lbRankName.gameObject.SetActive(false);

				m_spMarkBackground.spriteName = "Background_" + m_SelectSlot.RankInfo.markBackground;
				m_spMarkSymbol.spriteName = "Symbol_" + m_SelectSlot.RankInfo.markSymbol;

				m_lbName.text = "[FFAE00FF]Lv. " + m_SelectSlot.RankInfo.guildLevel.ToString() + "[-] " + m_SelectSlot.RankInfo.guildName;
				m_lbGuildLevel.text = "Lv" + m_SelectSlot.RankInfo.level.ToString();
				m_lbGuildName.text = m_SelectSlot.RankInfo.nick_name;

				m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"),Util.NumToCommaStr(m_SelectSlot.RankInfo.season_score));

				m_objGUildMark.SetActive(true);
				break;
			default:
				m_objGUildMark.SetActive(false);
				break;
		}
		
		// A model is loaded only when the entry has leader_info, using its item_id to find the
		// character table data.
		if (m_SelectSlot.RankInfo.leader_info != null)
		{
			NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_SelectSlot.RankInfo.leader_info.item_id);
			LobbyUIManager.Instance.characterObjectManager.LoadCharacter(charData, new Vector3(-205f, -220f, -1f), Vector3.one, 0);
			LobbyUIManager.Instance.characterObjectManager.SetActive(true);
		}
		// 선택 이미지 적용
		m_objSelected.transform.parent = m_SelectSlot.transform;
		m_objSelected.transform.localPosition = Vector3.zero;
		// Turning the marker off and on again makes its components receive OnEnable even when it
		// was already active.
		m_objSelected.SetActive(false);
		m_objSelected.SetActive(true);
	}

	/// <summary>
	/// Requests the ranking for the current curType, and the same handler receives both success and
	/// failure replies.
	/// </summary>
	void SendGetHofData()
	{
		Req req = new Req();
		req.protocol = Protocol.name.HALL_OF_FAME;
		req.hall_of_fame = new Packet.HallOfFame.Req();
		req.hall_of_fame.type = (noblesse.Define.HallOfFameType)hallOfFameType.curType;
		Singleton<NetworkManager>.Instance.Send(req, OnReciveGetHofData, OnReciveGetHofData, true);
	}

	/// <summary>
	/// On success, an empty reply goes to MakeHOFList for the type; otherwise each entry is
	/// converted to a RankInfo, with guild level derived from guild_exp through the table loader.
	/// The entries are added in rank order, then SetData runs again to show the result.
	/// </summary>
	void OnReciveGetHofData(Ack res)
	{
		if (res.result == Result.tag.SUCCESS)
		{
			int count = res.hall_of_fame.hall_of_fame_info.Count;
			if (count == 0)
			{
				Singleton<WorldData>.Instance.m_rankData.MakeHOFList(hallOfFameType.curType);
			}
			else
			{
				List<RankData.RankInfo> list = new List<RankData.RankInfo>();
				for (int i = 0; i < count; i++)
				{
					noblesse.Common.HallOfFameInfo info = res.hall_of_fame.hall_of_fame_info[i];
					RankData.RankInfo data = new RankData.RankInfo
					{
						leader_info = info.leader_info,
						level = info.user_level,
						nick_name = info.nick_name,
						season_rank = info.season_rank,
						season_score = info.season_score,
						steak = info.consecutive_week,
						type = hallOfFameType.curType,
						user_id = info.user_id,
						guild_id = info.guild_id,
						guildLevel = Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(info.guild_exp),
						guildName = info.guild_name,
						markBackground = info.guild_mark_id,
						markSymbol = info.guild_symbol_id,
					};
					list.Add(data);
				}
				// Ascending by season_rank, so rank 1 comes first: ranks 3, 1, 2 are added as 1,
				// 2, 3.
				list.Sort((RankData.RankInfo d1,RankData.RankInfo d2) => { return d1.season_rank.CompareTo(d2.season_rank); });
				for (int i = 0; i < list.Count; i++)
				{
					Singleton<WorldData>.Instance.m_rankData.AddHOFInfo(list[i]);
				}
			}

			SetData();
		}
		else 
		{
			// On failure the waiting text is cleared. One result code shows a toast message, and
			// every other error goes to the network manager's generic handling.
			m_lbWaiting.text = string.Empty;
			if ((int)res.result == 3052)
				CommonMsgBox.ShowToastMessageByStringKey("UiText_5478");
			else
				Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	/// <summary>
	/// Starts a battle against the selected entry's user, using its nickname, level and user_id.
	/// </summary>
	void OnClickFight()
	{
		if (m_SelectSlot != null)
		{
			FriendVisit.Instance.StartFriendBattle(m_SelectSlot.RankInfo.nick_name, m_SelectSlot.RankInfo.level, m_SelectSlot.RankInfo.user_id);			
		}
	}

	/// <summary>
	/// Adds random entries of type t to the cache through AddHOFInfo. The integer Random.Range
	/// excludes the upper bound, so between 3 and 9 entries are added, with season_rank from 1 to
	/// 14.
	/// </summary>
	private void makedummy(hallOfFameType.TYPE t)
	{
		int max = UnityEngine.Random.Range(3, 10); 
		for (int j = 0; j < max; ++j)
		{
			RankData.RankInfo rank = new RankData.RankInfo()
			{
				leader_info = new noblesse.Common.ItemInfo() { item_id = 10005, is_character = true, item_uid = j, level = 1 }, 
				steak = UnityEngine.Random.Range(0, 10),
				level = UnityEngine.Random.Range(1, 99),
				nick_name = LanguageManager.GetText("UiText_5609") + t.ToString() + j,
				season_rank = UnityEngine.Random.Range(1, 15),
				season_score = (uint)UnityEngine.Random.Range(1, 9999999),
				type = t,
				user_id = j,
				guildLevel = UnityEngine.Random.Range(1, 25),
				guildName = LanguageManager.GetText("Help_Menu.25")  + j.ToString(),
				guild_id = j,
				markBackground = UnityEngine.Random.Range(1, 5),
				markSymbol = UnityEngine.Random.Range(1, 5),
			};
		
			Singleton<WorldData>.Instance.m_rankData.AddHOFInfo(rank);
		}
	}
}
