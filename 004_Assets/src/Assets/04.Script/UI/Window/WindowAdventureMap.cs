/*
 * Lists the player's adventures and drives starting, collecting and cancelling them through the
 * server. Show clears the adventure cache in WorldData's rank data, sends ADVENTURE_INFO and
 * draws, and the reply rebuilds that cache and draws again. Clicking a row opens a two-button box
 * chosen by the row's state, and its confirm handler re-checks the state before opening the deck
 * UI or sending ADVENTURE_END. m_SelectedItem carries the clicked row from the click, through the
 * confirm, to the server reply. Each successful end or cancel refetches the whole list.
 * AdventureInfo turns a server report into the cached form that Draw sorts and shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using noblesse;
using NetWork;

public class WindowAdventureMap : WindowBase
{
	/// <summary>
	/// Scroll view and grid that hold the row renderers; Draw resets both after rows are shown or
	/// hidden.
	/// </summary>
	UIScrollView m_scrollView;
	UIGrid m_grid;
	/// <summary>
	/// Pool of row renderers; UiInit grows it to at least five, and Draw fills it in sorted order.
	/// </summary>
	List<AdventureMapItemRenderer> m_items;
	/// <summary>
	/// Row picked in OnClickItems; the confirm handlers and both reply handlers read its m_curData,
	/// and a confirm whose state no longer matches sets it back to null.
	/// </summary>
	AdventureMapItemRenderer m_SelectedItem = null;

	public WindowAdventureMap()
    {
    }

	/// <summary>
	/// Only one row needs to exist in the prefab, because AddSlot clones m_items[0] up to five
	/// rows. GetComponentsInChildren with true also finds inactive rows.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();
		m_scrollView = transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_grid = m_scrollView.GetComponentInChildren<UIGrid>();
		m_items = new List<AdventureMapItemRenderer>(m_grid.transform.GetComponentsInChildren<AdventureMapItemRenderer>(true));
		AddSlot(5);

		for (int i = 0; i < m_items.Count; ++i)
		{
			// Each row reports clicks by calling OnClickItems on this window's GameObject by name,
			// so that method's name must not change.
			m_items[i].Init(this.gameObject, "OnClickItems");
		}

		NoblessButton helpButton = transform.Find("Panel/btnHelp").GetComponent<NoblessButton>();
		helpButton.setMethod(this.gameObject, "ShowHelpUI", string.Empty, string.Empty);
	}

	/// <summary>
	/// base.Show runs UiInit on first use and draws the old cache. The fetch then empties the
	/// cache, so the Draw below hides every row until the reply arrives.
	/// </summary>
	public override void Show()
	{
		base.Show();
		GetAdventeureData();
		m_SelectedItem = null;
		Draw();
	}

	void GetAdventeureData()
	{
		// The cache is cleared before sending, so the reply's AddAdventure calls rebuild the list
		// from scratch and no longer entries from an earlier fetch survive.
		Singleton<WorldData>.Instance.m_rankData.ClearAdventure();
		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.ADVENTURE_INFO;
		Singleton<NetworkManager>.Instance.Send(req, OnReciveAdventureData);
	}

	void OnReciveAdventureData(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			// Counts adventures that are not Playing, so Enable and Finish both count. For flags
			// Playing, Finish, Playing the count is 1 and the lobby new-icon turns on; with all
			// Playing it turns off.
			int count = 0;
			for (int i = 0; i < res.adventure_info.adventure_data.Count; ++i)
			{
				AdventureInfo info = AdventureInfo.Convert(res.adventure_info.adventure_data[i]);
				Singleton<WorldData>.Instance.m_rankData.AddAdventure(info);

				// Characters in Playing or Finish adventures get goingAventure set. Characters in
				// Enable adventures are left as they are, and the end and cancel replies clear the
				// flag.
				if (info.adventure_flag != AdventureInfo.STATE.Enable)
				{
					for (int j = 0; j < info.character_list.Count; ++j)
					{
						CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(info.character_list[j]);
						if (data != null)
							data.goingAventure = true;
					}
				}

				if (info.adventure_flag != AdventureInfo.STATE.Playing)
				{
					count++;
				}
			}

			LobbyUIManager.Instance.underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Adventrue, count == 0 ? false : true);

			Draw();
		}
		else
		{
			// On failure the cache stays empty from the clear in GetAdventeureData, and the result
			// code is formatted into the toast text.
			CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_5599"), res.result));
		}
	}

	protected override void Draw()
	{
		base.Draw();
			
		Dictionary<int, AdventureInfo> adventureList = Singleton<WorldData>.Instance.m_rankData.GetAdventureList();
		if (adventureList.Count == 0)
		{
			for (int i = 0; i < m_items.Count; ++i)
				m_items[i].gameObject.SetActive(false);
			return;
		}

		// The dictionary is copied into a list so it can be sorted. Rows are then ordered by the
		// numeric STATE value: Enable 0, Playing 1, Finish 2.
		List<System.Collections.Generic.KeyValuePair<int, AdventureInfo>> adventureVec = adventureList.ToList();

		// 진행 상황 기준 정렬 (Enable < Playing < Finish)
		adventureVec.Sort((pair1, pair2) => pair1.Value.adventure_flag.CompareTo(pair2.Value.adventure_flag));

		for (int i = 0; i < adventureVec.Count; ++i)
		{
			// The i-th sorted entry goes to the i-th pooled row, with its dictionary key passed to
			// the row along with the data.
			m_items[i].setData(adventureVec[i].Key, adventureVec[i].Value);
			m_items[i].gameObject.SetActive(true);
		}

		// Starts at the list count, so every row after the last filled one is hidden.
		for (int i = adventureList.Count; i < m_items.Count; ++i)
		{
			m_items[i].gameObject.SetActive(false);
		}

		// Reposition lays out only the rows that are now active, and ResetPosition scrolls back to
		// the start.
		m_grid.Reposition();
		m_scrollView.ResetPosition();
	}

	/// <summary>
	/// Clones the first row until the pool holds count rows, and does nothing if it already has
	/// that many. With 2 rows and count 5, three clones are added.
	/// </summary>
	void AddSlot(int count)
	{
		AdventureMapItemRenderer inst = m_items[0];
		Transform source = inst.transform;
		for (int i = m_items.Count; i < count; ++i)
		{
			Transform trans = (Transform)MonoBehaviour.Instantiate(source);
			AdventureMapItemRenderer item = trans.GetComponent<AdventureMapItemRenderer>();
			m_items.Add(item);
			// Setting parent keeps the clone's world scale, so the local scale is set back to one
			// under the grid.
			trans.parent = m_grid.transform;
			trans.localScale = Vector3.one;
		}
		m_grid.Reposition();
	}

	void OnClickItems(GameObject obj)
	{
		// The clicked object may be a child widget, so the row is found by searching upward from
		// it.
		m_SelectedItem = obj.GetComponentInParent<AdventureMapItemRenderer>();

		switch (m_SelectedItem.m_curData.adventure_flag)
		{
			case AdventureInfo.STATE.Finish:
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5594"), 26, this.gameObject, "OnClickFinishAdventure", null, "CloseWindow");
			break;

			case AdventureInfo.STATE.Enable:
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5592"), 26, this.gameObject, "OnClickEnableAdventure", null, "CloseWindow");
			break;

			case AdventureInfo.STATE.Playing:
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5593"), 26, this.gameObject, "OnClickPlayingAdventure", null, "CloseWindow");
			break;
		}
	}

	/// <summary>
	/// Confirm for an Enable adventure. It stores the row's index in WorldData's rank data before
	/// opening the AdventureDeck UI.
	/// </summary>
	void OnClickEnableAdventure()
	{
		CommonMsgBox.close();

		// The state is read again at confirm time, and a mismatch drops the selection without
		// doing anything.
		if (m_SelectedItem.m_curData.adventure_flag != AdventureInfo.STATE.Enable)
		{
			m_SelectedItem = null;
			return;
		}

		Singleton<WorldData>.Instance.m_rankData.m_CurAdventureIndex = m_SelectedItem.m_curIndex;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.AdventureDeck);
	}

	/// <summary>
	/// Confirm for a Finish adventure. It sends ADVENTURE_END with decision_flag 1, and the same
	/// handler is given for both Send callbacks.
	/// </summary>
	void OnClickFinishAdventure()
	{
		CommonMsgBox.close();

		if (m_SelectedItem.m_curData.adventure_flag != AdventureInfo.STATE.Finish)
		{
			m_SelectedItem = null;
			return;
		}

		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.ADVENTURE_END;
		req.adventure_end = new noblesse.Packet.AdventureEnd.Req()
		{
			adventure_index = m_SelectedItem.m_curIndex,
			decision_flag = 1,
		};
		Singleton<NetworkManager>.Instance.Send(req, OnReciveAdventureEnd, OnReciveAdventureEnd);
	}

	/// <summary>
	/// After a success or an invalid-adventure result, the list is refetched and drawn. Any other
	/// result goes to the network manager and returns without a refetch.
	/// </summary>
	void OnReciveAdventureEnd(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			List<ItemData> items = new List<ItemData>();

			NobTableData.AdventureConditionTableData eventData = Singleton<WorldData>.Instance.m_tableLoader.GetAdventureConditionTableData(m_SelectedItem.m_curData.adventure_index);
			// The base reward list is picked by difficulty, so difficulty 1 reads RewardIndex[0]
			// and difficulty 3 reads RewardIndex[2].
			List<NobTableData.RewardTableData> rewardData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(eventData.RewardIndex[res.adventure_end.adventure_difficulty - 1]);

			string title = "UiText_5569";
			// A successful run adds the success rewards to the base list and swaps the title text
			// key.
			if (res.adventure_end.adventure_success == 1)
			{
				rewardData.AddRange(Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(eventData.SuccessRewardIndex));

				title = "UiText_5570";
			}

			// The ended adventure's characters are freed by clearing goingAventure, using the
			// character list cached on the selected row.
			List<int> charIdxList = m_SelectedItem.m_curData.character_list;
			for (int i = 0; i < charIdxList.Count; ++i)
			{
				CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charIdxList[i]);
				if (data != null) data.goingAventure = false;
			}

			EventLobbyPresent.instance.IsRefresh = true;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, rewardData, string.Empty, LanguageManager.GetText("UiText_5705"), title);
		}
		else if (res.result == noblesse.Result.tag.INVALID_ADVENTURE || res.result == noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MIN)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_5702");
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}

		// The refetch empties the cache first, so this Draw hides all rows until
		// OnReciveAdventureData redraws.
		GetAdventeureData();
		Draw();
	}

	/// <summary>
	/// Confirm for a Playing adventure. It sends ADVENTURE_END with decision_flag 0, which
	/// OnReciveAdventureCancel handles.
	/// </summary>
	void OnClickPlayingAdventure()
	{
		CommonMsgBox.close();

		if (m_SelectedItem.m_curData.adventure_flag != AdventureInfo.STATE.Playing)
		{
			m_SelectedItem = null;
			return;
		}

		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.ADVENTURE_END;
		req.adventure_end = new noblesse.Packet.AdventureEnd.Req()
		{
			adventure_index = m_SelectedItem.m_curIndex,
			decision_flag = 0,
		};
		Singleton<NetworkManager>.Instance.Send(req, OnReciveAdventureCancel, OnReciveAdventureCancel);
	}

	/// <summary>
	/// Same result handling as OnReciveAdventureEnd, but with no reward popup: success only frees
	/// the characters.
	/// </summary>
	void OnReciveAdventureCancel(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			List<int> charIdxList = m_SelectedItem.m_curData.character_list;
			for (int i = 0; i < charIdxList.Count; ++i)
			{
				CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(charIdxList[i]);
				if (data != null) data.goingAventure = false;
			}
		}
		else if (res.result == noblesse.Result.tag.INVALID_ADVENTURE || res.result == noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MIN)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_5703");
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}

		GetAdventeureData();
		Draw();
	}

	void OnGUI()
	{
	}

	/// <summary>
	/// Fills the local cache with 1 to 4 random entries, because the upper bound of the int
	/// Random.Range is exclusive. Each entry tries up to 10 table indices from 1010 to 1043 and
	/// adds the first one found. It gets a random state from 0 to 2 and an end time 5 to 24 seconds
	/// ahead.
	/// </summary>
	void CreateDummy()
	{
		int dummyCount = UnityEngine.Random.Range(1, 5);
		for (int i = 0; i < dummyCount; ++i)
		{
			for (int j = 0; j < 10; ++j)
			{
				int tableIdx = UnityEngine.Random.Range(10, 44) + 1000;
				NobTableData.AdventureConditionTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetAdventureConditionTableData(tableIdx);
				if (data != null)
				{
					AdventureInfo newAdventure = new AdventureInfo();
					newAdventure.adventure_index = data.tableIndex;
					newAdventure.adventure_flag = (AdventureInfo.STATE)UnityEngine.Random.Range(0, 3);
                    newAdventure.end_time = System.DateTime.Now.AddSeconds(UnityEngine.Random.Range(5, 25));
					Singleton<WorldData>.Instance.m_rankData.AddAdventure(newAdventure);
					break;
				}
			}
		}

		UnityEngine.Debug.Log("CreateDummy : " + dummyCount);
		Draw();
	}

	void ShowHelpUI()
	{
		Util.CafeLinkHelp((int)CafeLink.Adventure, 1);
	}
}

/// <summary>
/// Client-side copy of one adventure report, kept in the rank-data cache and read by Draw and the
/// click handlers.
/// </summary>
public class AdventureInfo
{
	/// <summary>
	/// Draw sorts rows by these numeric values, so reordering them changes the row order.
	/// </summary>
	public enum STATE
	{
		Enable = 0,
		Playing = 1,
		Finish = 2,
	}

	public int adventure_index;
	public STATE adventure_flag;
    public System.DateTime end_time;
	public List<int> character_list;
	public int success_rate;
	public int difficulty;
	public static AdventureInfo Convert(noblesse.Common.AdventureReport info)
	{
		AdventureInfo data = new AdventureInfo();
		data.adventure_index = info.adventure_index;
		data.adventure_flag = (STATE)info.adventure_flag;
        // The character list is copied into a new List, so changing the report's list afterwards
        // does not change this one.
        data.character_list = new List<int>(info.character_list);
        // The remaining seconds become a local clock time. With remain_time 120, end_time is the
        // device time at conversion plus two minutes.
        data.end_time = System.DateTime.Now.AddSeconds(info.remain_time);
        data.success_rate = info.success_rate;
        data.difficulty = info.adventure_difficulty;
		return data;
	}
}    
