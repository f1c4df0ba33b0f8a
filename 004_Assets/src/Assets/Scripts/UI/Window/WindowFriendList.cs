/*
 * Runs the friend window: it has four tabs for your friends, received requests, sent requests and
 * search or recommendations, and it fills one pool of reusable row renderers from either local
 * friend data or server replies. Each tab change runs Draw, which picks the tab from the toggle
 * group and then draws local data, sends a request, or pages through cached recommendations.
 * Server callbacks write into the shared friend data and then call Draw or DrawItem again. Row
 * buttons store a pending command in curCommand, and FriendCommand sends it once the user
 * confirms. The current tab lives in a static field, so it stays set between window instances.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using System;
using static noblesse.Define;
using Protocol = noblesse.Protocol;
using static noblesse.Common;

/// <summary>
/// Window friend list.
/// </summary>
public class WindowFriendList : WindowBase 
{
	/// <summary>
	/// Set in UiInit, so it points to the most recently initialized window.
	/// </summary>
	public static WindowFriendList Instance;

	/// <summary>
	/// Starts false so the first OnClickTabBtn call plays no tap sound and only sets the flag;
	/// every later tab change plays the sound.
	/// </summary>
	bool isToggleSound = false;

	///<summary>
	/// Tab mode
	/// </summary>
	public enum TAB_MODE {
		None=0,
		myList = 1,
		recived,
		sended,
		find,
		Max
	}
	/// <summary>
	/// Static, so the last tab stays selected across instances; OnClickItemButton and DrawItem read
	/// it to decide what row buttons do and which maximum the counter shows.
	/// </summary>
	public static TAB_MODE m_CurMode = TAB_MODE.myList;

	private FriendInfo m_visitFriendInfo = null;
	private UIScrollView m_scrollView;
	private UIGrid m_grid;
	
	/// <summary>
	/// The row pool: it starts with the grid's existing children, grows through AddSlot and never
	/// shrinks; unused rows are just deactivated.
	/// </summary>
	List<FriendListItemRenderer> m_items;

    NoblessToggle btnMyList;
    NoblessToggle btnrecived;
    NoblessToggle btnSended;
    NoblessToggle btnFind;

	UIToggleAddOn[] m_toggles;
	UISprite m_spNewIcon;
	
	GameObject m_title;
	UILabel lbTitle;
	NoblessButton btnSort;
	NoblessButton btnAllSend;
	UILabel lbFriendCnt;
	/// <summary>
	/// Page size for recommendations and the denominator of the counter on the find tab.
	/// </summary>
	readonly int RECOMMEND_MAX = 20;
	bool isDescending = true;
	NoblessButton btnSearchRefresh;
	UIInput inputFind;
    /// <summary>
    /// Recommendation cache filled by OnRecivedData; Draw takes up to RECOMMEND_MAX entries from
    /// its front on each find-tab refresh and removes them.
    /// </summary>
    List<noblesse.Common.FriendInfo> recommendList;

	/// <summary>
	/// Set to the target's nickname just before each confirmation popup opens.
	/// </summary>
	public string FriendName { 
		get { return m_friendName;}
		set { m_friendName = value; }
	}

	/// <summary>
	/// The action a confirmation popup is waiting on: which command to send and for which friend.
	/// It is set when a row button is pressed and read when the confirmation reaches FriendCommand
	/// and ReciveFriendCommand.
	/// </summary>
	private class FriendCommandPack{
		public FriendCommand command;
		public FriendInfo info;
	}
	FriendCommandPack curCommand;
	NoblessButton m_btnHelp;
	string m_friendName;
	/// <summary>
	/// The list DrawItem drew last; a successful friend request filters it locally instead of
	/// asking the server again.
	/// </summary>
	List<FriendInfo> curFriendList;

	/// <summary>
	/// Finds child widgets by hierarchy path, so renaming "btn (1)" through "btn (4)", "Title" or
	/// "Grid" breaks lookup at runtime; it then wires the tab, sort, send-all, refresh, search and
	/// help handlers.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();

		Instance = this;
		recommendList = new List<noblesse.Common.FriendInfo>();

		m_scrollView = transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_grid = m_scrollView.transform.Find ("Grid").GetComponent<UIGrid> ();
		
		// Inactive children are included so hidden template rows still join the pool; AddSlot
		// later clones m_items[0], so the grid must hold at least one renderer.
		m_items = new List<FriendListItemRenderer>(m_grid.GetComponentsInChildren<FriendListItemRenderer>(true));
		m_items.ForEach (item => {
			item.Init(OnClickItemButton);
		});

        btnMyList = transform.Find("btn (1)").GetComponent<NoblessToggle>();
        btnMyList.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
        btnrecived = transform.Find("btn (2)").GetComponent<NoblessToggle>();
        btnrecived.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
        btnSended = transform.Find("btn (3)").GetComponent<NoblessToggle>();
        btnSended.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
        btnFind = transform.Find("btn (4)").GetComponent<NoblessToggle>();
        btnFind.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));

		m_spNewIcon = transform.Find("btn (2)/NewIcon").GetComponent<UISprite>();
		m_spNewIcon.gameObject.SetActive(false);
        
		m_toggles = transform.GetComponentsInChildren<UIToggleAddOn>(true);
		foreach(UIToggleAddOn toggle in m_toggles)
			toggle.Init();

        // Selects the friends tab at startup; this is the tab change that isToggleSound keeps
        // silent.
        btnMyList.NobOnClick();

		m_title = transform.Find ("Title").gameObject;
		lbTitle = m_title.transform.Find ("Title").GetComponent<UILabel> ();
		lbFriendCnt = m_title.transform.Find ("LabelCnt").GetComponent<UILabel> ();
		btnSort = m_title.transform.Find ("btn (1)").GetComponent<NoblessButton> ();
		btnSort.IsScaleChange = false;
		btnSort.setMethod (gameObject, "OnClickSort");
		btnAllSend = m_title.transform.Find ("btn (2)").GetComponent<NoblessButton> ();
		btnAllSend.setMethod (gameObject, "OnClickAllSend");
		btnSearchRefresh = m_title.transform.Find ("btn (3)").GetComponent<NoblessButton> ();
		// The refresh button calls Draw directly; on the find tab that shows the next cached batch
		// of recommendations, or fetches a new batch once the cache is empty.
		btnSearchRefresh.setMethod (gameObject, "Draw");
		inputFind = m_title.transform.Find ("InputFind").GetComponent<UIInput>();

		inputFind.onSubmit.Add (new EventDelegate (this, "GetFindFriend"));

		// Starts loading friend data right away: a full fetch the first time or when flagged,
		// otherwise a last-login refresh.
		DrawFriendList ();

		m_btnHelp = transform.Find ("btnHelp").GetComponent<NoblessButton> ();
		m_btnHelp.setMethod (gameObject, "ShowHelpUI");
	}

	/// <summary>
	/// Rewinds the alpha tween on every tab toggle, then plays only the selected tab's tween
	/// forward, so just the active tab fades in when the window opens.
	/// </summary>
	public override void Show ()
	{
		foreach (UIToggleAddOn toggle in m_toggles) {
			if( toggle.GetComponent<TweenAlpha>() != null) {
				toggle.GetComponent<TweenAlpha>().ResetToBeginning();
			}
		}

		GameObject toggleGo = UIToggleAddOn.GetSelectToggle (NobDefine.UI_TOGGLE_GROUP.FriendList_Tab);
		if (toggleGo != null && toggleGo.GetComponent<TweenAlpha>() != null) {
			toggleGo.GetComponent<TweenAlpha>().PlayForward();
		}

		base.Show ();
	}

    public void OnClickTabBtn()
    {
		if( isToggleSound ) {
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);
		}
		else {
			isToggleSound = true;
		}

        Draw();
    }

	/// <summary>
	/// Clones the first row until the pool holds count rows; if the pool is already that big,
	/// nothing is added. For example, with 3 rows and count 5, two copies are made, parented to the
	/// grid at unit scale, and given the same click handler.
	/// </summary>
	void AddSlot(int count) {
		FriendListItemRenderer refData = m_items[0];
		Transform refTrans = refData.transform;

		for( int i = m_items.Count ; i < count ; i++ ) {
			Transform copy = Instantiate(refTrans);
			FriendListItemRenderer slotUI = copy.GetComponent<FriendListItemRenderer>();
			m_items.Add( slotUI );
			
			copy.parent = m_grid.transform;
			copy.localScale = Vector3.one;
			
			slotUI.Init(OnClickItemButton);
		}
		
		m_grid.Reposition();
	}

	void reposition() {
		m_scrollView.ResetPosition ();
		m_grid.Reposition ();
	}
	
	/// <summary>
	/// Called on every tab change, after server replies and from the refresh button. It updates the
	/// new-request badge and the tab label colors, then branches on the selected tab to draw local
	/// data or send a request.
	/// </summary>
	protected override void Draw() {
		base.Draw ();

		int waitCount = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetWaitFriendListCount();
		m_spNewIcon.gameObject.SetActive(waitCount>0?true:false);

		// A negative index means no tab is selected, so the code falls back to the friends tab and
		// ticks its toggle to match.
		int selectIdx = (int)UIToggleAddOn.GetSelectIdx (NobDefine.UI_TOGGLE_GROUP.FriendList_Tab);
		if (selectIdx < 0) {
			selectIdx = (int)WindowFriendList.TAB_MODE.myList;
            btnMyList.value = true;
		}

		m_CurMode = (TAB_MODE)selectIdx;

		foreach (UIToggleAddOn toggle in m_toggles) {
			if( toggle.GetComponent<UIToggleChangeLabelColor>() != null) {
				toggle.GetComponent<UIToggleChangeLabelColor>().invalidate();
			}
		}

		// The sort order goes back to descending on every Draw, so a choice made with OnClickSort
		// only lasts until the next redraw.
		isDescending = true;
		btnSort.SetLabelKey ((isDescending) == true ? "UiText_937" : "UiText_938");

		// Sort and send-all only make sense on the friends tab, and search input and refresh only
		// on the find tab.
		btnSort.gameObject.SetActive (m_CurMode == TAB_MODE.myList);
		btnAllSend.gameObject.SetActive (m_CurMode == TAB_MODE.myList);
        btnSearchRefresh.gameObject.SetActive (m_CurMode == TAB_MODE.find);
        inputFind.gameObject.SetActive (m_CurMode == TAB_MODE.find);

		string title = string.Empty;
		
		switch (m_CurMode) {
		case TAB_MODE.myList:
			DrawFriendList ();
			title = "00158";
			// Clearing this flag lets later find-tab draws replace an old search result and turns
			// list repositioning back on in DrawItem.
			LobbyUIManager.Instance.IsRefreshFriend = false;
			break;
		case TAB_MODE.recived:
			// The received tab shares the friends-tab path; ReciveLastLoginUpdate picks rows by
			// state, so this tab shows the state-2 entries.
			DrawFriendList ();
			title ="00159";
			LobbyUIManager.Instance.IsRefreshFriend = false;
			break;
		case TAB_MODE.sended:
			GetData(GetFriendType.GET_FRIEND_TYPE_SEND);
			title = "00160";
			LobbyUIManager.Instance.IsRefreshFriend = false;
			break;
		case TAB_MODE.find:
			// While a search result is on show (the flag is set by ReciveGetFindFriend), the list
			// is left as it is so a refresh does not overwrite it.
			if(!LobbyUIManager.Instance.IsRefreshFriend) {
                if (recommendList.Count <= 0)
                {
				    GetData(GetFriendType.GET_FRIEND_TYPE_RECOMMAND);
                }
                else
                {
                    // Pages through the cache: with 45 cached entries, refreshes show 20, then 20,
                    // then 5; at the next refresh the cache is empty and a new batch is requested.
                    // Each page is sorted by last_login in ascending order.
                    int count = Mathf.Min(recommendList.Count, RECOMMEND_MAX);
                    List<noblesse.Common.FriendInfo> showList = recommendList.GetRange(0, count);
                    showList.Sort(delegate(noblesse.Common.FriendInfo d1, noblesse.Common.FriendInfo d2)
                    {
                        return d1.last_login.CompareTo(d2.last_login);
                    });
                    DrawItem(showList);
					recommendList.RemoveRange(0, count);
                }
			}
			title = "00161";
			break;
		default:
			// An index outside the four tabs hides every row and logs the bad mode.
			for (int i = 0; i < m_items.Count; ++i) {
				m_items [i].gameObject.SetActive(false);
			}
			Debuger.LogError("undefined type : "+m_CurMode);
			break;
		}

		lbTitle.text = LanguageManager.GetText(title);
	}

	/// <summary>
	/// Shows at most MAX_FRIEND_COUNT rows and hides the rest, but the counter shows the full list
	/// length over MAX_FRIEND_COUNT, or over RECOMMEND_MAX on the find tab.
	/// </summary>
	void DrawItem(List<FriendInfo> friendList) {
        curFriendList = friendList;

		int count = Mathf.Min(curFriendList.Count, NobDefine.Constant.MAX_FRIEND_COUNT);
		AddSlot (count);

		for (int i = 0; i < count; ++i) {
			m_items [i].SetData (curFriendList [i]);
			m_items [i].gameObject.SetActive (true);
		}

		for (int i = count; i < m_items.Count; ++i) {
			m_items [i].gameObject.SetActive (false);
		}

		int maxCount = NobDefine.Constant.MAX_FRIEND_COUNT;
		if (m_CurMode.Equals (TAB_MODE.find)) {
			maxCount = RECOMMEND_MAX;
		}
		
		lbFriendCnt.text = Util.CombineString(curFriendList.Count.ToString(), "[FFBB00]/", maxCount.ToString());

		// Scroll position and grid layout are reset only when no search result is on show.
		if (!LobbyUIManager.Instance.IsRefreshFriend) {
			reposition ();
		}
	}

	/// <summary>
	/// Converts server entries into the client type and builds their date values before handing
	/// them to the main DrawItem.
	/// </summary>
	void DrawItem(List<noblesse.Common.FriendInfo> rawList) {
		List<FriendInfo> list = new List<FriendInfo>();
		
		foreach( noblesse.Common.FriendInfo info in rawList) {
			FriendInfo data = FriendInfo.Convert (info);
			list.Add (data);
			data.MakeDateTime ();
        }

		DrawItem (list);
	}

    /// <summary>
    /// btnIdx means something different on each tab: on the friends tab 1 to 4 are heart, battle,
    /// visit and delete; on the received tab 1 to 3 are accept, visit and reject; on the sent tab 1
    /// and 2 are cancel and visit; on the find tab 1 and 2 are request and visit. An index with no
    /// match drops out of the switch and ends at the toast at the bottom.
    /// </summary>
    void OnClickItemButton(int btnIdx, FriendInfo info)
    {
        switch (m_CurMode)
        {
			case TAB_MODE.myList:
				{
					switch (btnIdx) {
					case 1:
						SendHeart(info.friend_uid);
						return;
					case 2:
						FriendBattle(info);
						return;
					case 3:
						VisitUser(info);
						return;
					case 4: 
						FriendName = info.nick_name;
						// The popup calls FriendCommand on confirm; curCommand is filled right
						// after Open, which works because the callback only runs later, when the
						// user presses the button.
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Friend_Delete, false,
					                                             this.gameObject, "FriendCommand", string.Empty, string.Empty, null, "Close");
						this.curCommand = new FriendCommandPack();
						curCommand.command = noblesse.Define.FriendCommand.FRIEND_COMMAND_DEL;
						curCommand.info = info;
						return;
					}
				}
				break;
			case TAB_MODE.recived:
				{
					switch (btnIdx) {
					case 1:
						FriendName = info.nick_name;
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Friend_Accept, false,
					                                             this.gameObject, "FriendCommand", string.Empty, string.Empty, null, "Close");
						this.curCommand = new FriendCommandPack();
						curCommand.command = noblesse.Define.FriendCommand.FRIEND_COMMAND_ADD;
						curCommand.info = info;
						return;
					case 2:
						VisitUser(info);
						return;
					case 3: 
						FriendName = info.nick_name;
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Friend_Reject, false,
					                                             this.gameObject, "FriendCommand", string.Empty, string.Empty, null, "Close");
						this.curCommand = new FriendCommandPack();
						curCommand.command = noblesse.Define.FriendCommand.FRIEND_COMMAND_WAIT_DEL;
						curCommand.info = info;
						return;
					}
				}
				break;
			case TAB_MODE.sended:
				{
					switch (btnIdx) {
					case 1:
						// Cancelling a sent request skips the popup and sends the command at once.
						this.curCommand = new FriendCommandPack();
						curCommand.command = noblesse.Define.FriendCommand.FRIEND_COMMAND_SEND_DEL;
						curCommand.info = info;
						
						FriendCommand ();
						return;
					case 2:
						VisitUser(info);
						return;
					}
				}
				break;
			case TAB_MODE.find:
				{
					switch (btnIdx) {
					case 1:
						FriendName = info.nick_name;
						LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Friend_Request, false,
					                                             this.gameObject, "FriendCommand", string.Empty, string.Empty, null, "Close");
						this.curCommand = new FriendCommandPack();
						curCommand.command = noblesse.Define.FriendCommand.FRIEND_COMMAND_REQUEST;
						curCommand.info = info;
						return;
					case 2:
						VisitUser(info);
						return;
					}
				}
				break;
			default:
				Debuger.LogError ("undefined type : " + m_CurMode);
				break;
		}
		CommonMsgBox.ShowToastMessage ("undefined type : " + m_CurMode);
	}
	
	/// <summary>
	/// Goes to the server for the full list when nothing is loaded yet or an update is flagged;
	/// otherwise it only refreshes last-login times, which also filters and sorts the rows.
	/// </summary>
	void DrawFriendList() {
        List<FriendInfo> list = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetList ();
        // 최초 1번 || 서버에서 업데이트를 받을 때 
        if (list == null || Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update ) {
            GetMyFriendData();
            return;
        }
        // 마지막 로그인 받아오기
        if (Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetList () != null) {
            GetLastLoginUpdate ();
            return;
        }
	}

	/// <summary>
	/// A friend counts as eligible when lastSendHeartTime is at least one second in the past; the
	/// confirmation box only opens if at least one friend is eligible, and it calls AllHeartSend or
	/// CloseWindow.
	/// </summary>
	void OnClickAllSend() {
        List<FriendInfo> list = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetMyFriendList();
        int cnt = 0;
        foreach (FriendInfo info in list)
        {
            if (info.lastSendHeartTime <= System.DateTime.Now.AddSeconds(-1))
            {
                cnt++;
            }
        }

        if (cnt == 0)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_939"));
        }
        else
        {
		    CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("00164"), 26,
                gameObject, "AllHeartSend", null, "CloseWindow", UIWidget.Pivot.Center);
        }
	}

	/// <summary>
	/// Refuses to send during 00:00 to 00:00:59 local time, then builds the uid list again from
	/// current data, since it may have changed while the box was open.
	/// </summary>
	void AllHeartSend() {
		CommonMsgBox.close ();

		if (System.DateTime.Now.Hour == 0)
		{
			if (System.DateTime.Now.Minute < 1)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_940"));
				return;
			}
		}

        List<FriendInfo> list = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetMyFriendList();

		Req req = new Req ();
		req.protocol = Protocol.name.SEND_FRIEND_POINT;
		req.send_friend_point = new noblesse.Packet.SendFriendPoint.Req();
		req.send_friend_point.event_info = new noblesse.Common.EventQuestAction();

        // Event-quest progress for sending points goes in the same request; event_update tells the
        // server whether update_list has any entries.
        List<EventQuestAction.UpdateAction> updateList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_SEND_FRIEND_POINT);
        if (updateList.Count == 0)
        {
            req.send_friend_point.event_info.event_update = false;
        }
        else
        {
            req.send_friend_point.event_info.event_update = true;
            req.send_friend_point.event_info.update_list.AddRange(updateList);
        }

        foreach (FriendInfo friend in list)
        {
            if (friend.lastSendHeartTime <= System.DateTime.Now.AddSeconds(-1))
            {
                req.send_friend_point.uid_list.Add(friend.friend_uid);
            }
        }
        if (req.send_friend_point.uid_list.Count == 0)
        {
			CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_939"));			
            return;
        }

        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReciveSendHeart);
	}

	/// <summary>
	/// Flips the order and reloads; the order is applied in ReciveLastLoginUpdate, where a
	/// descending sort reverses the ascending last-login sort.
	/// </summary>
	void OnClickSort() {
		isDescending = !isDescending;
		btnSort.SetLabelKey ((isDescending) == true ? "UiText_937" : "UiText_938");

		DrawFriendList ();
	}

    /// <summary>
    /// Hides all rows and shows a zero count while the full list request is pending; the reply goes
    /// to OnRecivedMyFriendData.
    /// </summary>
    void GetMyFriendData()
    {
		for (int i = 0; i < m_items.Count; ++i)
		{
			m_items[i].gameObject.SetActive(false);
		}
		lbFriendCnt.text = Util.CombineString("0[FFBB00]/", NobDefine.Constant.MAX_FRIEND_COUNT.ToString());

		Req req = new Req ();
		req.protocol = Protocol.name.GET_FRIEND_LIST;
		req.get_friend_list = new noblesse.Packet.GetFriendList.Req ();
		req.get_friend_list.type = GetFriendType.GET_FRIEND_TYPE_NONE;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnRecivedMyFriendData);
    }

    protected void OnRecivedMyFriendData(Ack res)
    {
        // Replaces the local friend store with the server list and clears the update flag, so the
        // Draw at the end goes through DrawFriendList's last-login path and does not fetch again.
        Singleton<WorldData>.Instance.m_playerData.m_FriendData.Clear();
        foreach (noblesse.Common.FriendInfo info in res.get_friend_list.friend_list)
        {
            Singleton<WorldData>.Instance.m_playerData.m_FriendData.Add(FriendInfo.Convert(info));
        }
        Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update = false;
		// Lobby icon setting
		if (Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetWaitFriendListCount () > 0) {
			LobbyUIManager.Instance.underMenu.SetNewIconActive (NobDefine.LobbyNewIconType.Lobby_Friend, true);
		} else {
			// The flag was set to false just above, so this branch always turns the lobby badge
			// off.
			LobbyUIManager.Instance.underMenu.SetNewIconActive (NobDefine.LobbyNewIconType.Lobby_Friend, Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update);
		}
		Draw ();
    }

    /// <summary>
    /// Used for sent requests and recommendations: it hides the rows, shows a fixed zero-of-20
    /// counter, and sends the reply to OnRecivedData.
    /// </summary>
    void GetData(GetFriendType type)
    {
		for (int i = 0; i < m_items.Count; ++i)
		{
			m_items[i].gameObject.SetActive(false);
		}
		lbFriendCnt.text = Util.CombineString( "0[FFBB00]/20");

		Req req = new Req ();
		req.protocol = Protocol.name.GET_FRIEND_LIST;
		req.get_friend_list = new noblesse.Packet.GetFriendList.Req ();
		req.get_friend_list.type = type;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnRecivedData);
    }

    void OnRecivedData(Ack res)
    {   
		// A recommendation reply only refills the cache and calls Draw, which then takes the first
		// page from it; an empty reply only logs, so nothing is drawn.
		if ( res.get_friend_list.type == GetFriendType.GET_FRIEND_TYPE_RECOMMAND ) {
			this.recommendList = res.get_friend_list.friend_list;
            if (!recommendList.Count.Equals(0))
            {
				Draw ();		//refresh small window
            }
            else
            {
                Debuger.Log("recommend list count is 0");
            }
		} else {
			// Any other list type is sorted by level, highest first, before it is drawn.
			res.get_friend_list.friend_list.Sort(delegate(noblesse.Common.FriendInfo d1, noblesse.Common.FriendInfo d2)
			{
				return d2.lv.CompareTo(d1.lv);
			});
			DrawItem (res.get_friend_list.friend_list);
		}
    }

	/// <summary>
	/// Runs after a popup is confirmed, or straight away when a sent request is cancelled. Adding
	/// or requesting is blocked on the client when the friend list is full or the target is already
	/// a friend; otherwise the stored command goes to the server, and both success and failure
	/// replies reach ReciveFriendCommand.
	/// </summary>
	void FriendCommand () {
		LobbyUIManager.Instance.m_lobbyPopupBox.Close ();

		if ((curCommand.command == noblesse.Define.FriendCommand.FRIEND_COMMAND_ADD
		    || curCommand.command == noblesse.Define.FriendCommand.FRIEND_COMMAND_REQUEST) ) {
			if (Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetMyFriendList().Count >= NobDefine.Constant.MAX_FRIEND_COUNT) {
				CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_941"));
				return;
			}
			
			if (Singleton<WorldData>.Instance.m_playerData.m_FriendData.IsAlreadyFriend(curCommand.info.friend_uid)) {
				CommonMsgBox.ShowToastMessage (LanguageManager.GetText ("UiText_942"));
				return;
			}
		}
        Req req = new Req();
        req.protocol = Protocol.name.FRIEND_COMMAND;
		req.friend_command = new noblesse.Packet.FriendCommand.Req ();
		req.friend_command.command = curCommand.command;
		req.friend_command.target_uid = curCommand.info.friend_uid;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, ReciveFriendCommand, ReciveFriendCommand, true);
    }


    private void ReciveFriendCommand(Ack res)
    {
		// On success the update flag is set, so the next DrawFriendList fetches the full list
		// again instead of trusting local data.
		if (res.result == noblesse.Result.tag.SUCCESS) {
			Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update = true;
			FriendInfo resInfo = curCommand.info;
			switch( curCommand.command ) {
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_ADD:
				// State 1 is the value ReciveLastLoginUpdate keeps on the friends tab, so an
				// accepted friend shows there at once.
				resInfo.state = 1;
				Singleton<WorldData>.Instance.m_playerData.m_FriendData.Add( resInfo );
				LobbyUIManager.Instance.underMenu.SetNewIconActive (NobDefine.LobbyNewIconType.Lobby_Friend, (Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetWaitFriendListCount()>0));
				break;
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_DEL:
				Singleton<WorldData>.Instance.m_playerData.m_FriendData.Del (resInfo);
				break;
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_REQUEST:
				// With more than one row on show, the requested user is filtered out locally and
				// the rest are drawn again without a Draw, which would fetch a new recommendation
				// page; with a single row it falls through to Draw.
				if(curFriendList.Count>1){
					List<FriendInfo> list = new List<FriendInfo>();
					for(int i=0;i<curFriendList.Count;i++){
						if(curFriendList[i].friend_uid != curCommand.info.friend_uid){
							list.Add(curFriendList[i]);
						}
					}
					DrawItem(list);
					curCommand = null;
					return;
				}
				break;
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_SEND_DEL:
				break;
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_WAIT_DEL:
				Singleton<WorldData>.Instance.m_playerData.m_FriendData.Del (resInfo);
				LobbyUIManager.Instance.underMenu.SetNewIconActive (NobDefine.LobbyNewIconType.Lobby_Friend, (Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetWaitFriendListCount()>0));
				break;
			default:
				break;
			}
			curCommand = null;
			Draw ();
		} else if ( res.result == noblesse.Result.tag.FRIEND_MAX_COUNT) {
			// error code=5001 = max friend 
			CommonMsgBox.ShowToastMessage (LanguageManager.GetText("UiText_978"));
		} else if ( res.result == noblesse.Result.tag.FRIEND_DELETE_MAX) {
			//error code 5002
			CommonMsgBox.ShowToastMessage (LanguageManager.GetText("UiText_979"));
		} else {
			// Any other result code goes to the shared network error handler.
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError (res);
		}
    }

	/// <summary>
	/// Friend battle.
	/// </summary>
	/// <param name="info">Info.</param>
	void FriendBattle(FriendInfo info) {
        FriendVisit.Instance.StartFriendBattle(info.nick_name, info.lv, info.friend_uid);
	}

    /// <summary>
    /// Hands the nickname, level and uid to the visit flow; FriendBattle passes the same three
    /// values to the battle flow.
    /// </summary>
    void VisitUser(FriendInfo info)
    {
        FriendVisit.Instance.OnVisit(info.nick_name, info.lv, info.friend_uid);
    }

	/// <summary>
	/// Rejects an empty query and the player's own nickname before sending a search by nickname;
	/// the text sent is Unicode-normalized with string.Normalize.
	/// </summary>
	void GetFindFriend() {
        string nickName = inputFind.value;
        if (string.IsNullOrEmpty(nickName))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_943"));
            return;
        }
        if (Singleton<WorldData>.Instance.m_playerData.NickName.Equals(nickName))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_944"));
            return;
        }
        
		Req req = new Req ();
		req.protocol = Protocol.name.FIND_FRIEND_NAME;
		req.find_friend_name = new noblesse.Packet.FindFriendName.Req ();
		req.find_friend_name.nickname = inputFind.value.Normalize();
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReciveGetFindFriend, ReciveGetFindFriend, true);
	}

    void ReciveGetFindFriend(Ack res)
    {
		// The search box is emptied whatever the result.
		inputFind.value = string.Empty;
		
		if (res.result == noblesse.Result.tag.SUCCESS) {
			// Marks a search result as on show, so find-tab Draw calls keep this single row and
			// DrawItem skips repositioning until another tab clears the flag.
			LobbyUIManager.Instance.IsRefreshFriend = true;
			List<noblesse.Common.FriendInfo> ary = new List<noblesse.Common.FriendInfo> ();
			ary.Add (res.find_friend_name.friend_info);

			DrawItem (ary);
		} else if ( res.result == noblesse.Result.tag.FIND_FRIEND_FAIL) {
			// error 5003 No exist nick name...
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_945"));
		} else {
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError (res);
		}
    }

    /// <summary>
    /// Sends a point to one friend, with the same block during the first minute after midnight and
    /// the same event-quest data as AllHeartSend; the reply goes to ReciveSendHeart.
    /// </summary>
    void SendHeart(int uid)
    {
        if (System.DateTime.Now.Hour == 0)
        {
            if (System.DateTime.Now.Minute < 1)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_946"));
                return;
            }
        }
        
        Req req = new Req();
        req.protocol = Protocol.name.SEND_FRIEND_POINT;
        req.send_friend_point = new noblesse.Packet.SendFriendPoint.Req();
		req.send_friend_point.event_info = new noblesse.Common.EventQuestAction ();

        List<EventQuestAction.UpdateAction> list = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_SEND_FRIEND_POINT);
        if (list.Count == 0)
        {
            req.send_friend_point.event_info.event_update = false;
        }
        else
        {
            req.send_friend_point.event_info.event_update = true;
            req.send_friend_point.event_info.update_list.AddRange(list);
        }
        
        req.send_friend_point.uid_list.Add(uid);
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReciveSendHeart);
    }

    void ReciveSendHeart(Ack res)
    {
        // A missing payload and an empty uid list show different toasts, and in both cases no
        // local state changes.
        if (res.send_friend_point == null || res.send_friend_point.uid_list == null)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_947"));
            return;
        }
        if (res.send_friend_point.uid_list.Count.Equals(0))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_948"));
            return;
        }
        // 친구포인트 발송에 대한 이벤트 칭호 갱신
        Singleton<EventQuestManager>.Instance.SetEventQuestClearData(res.send_friend_point.uid_list.Count);

        // 일일 퀘스트에 포인트 발송에 대한 이벤트 칭호 갱신
        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_SEND_FRIEND_POINT,res.send_friend_point.uid_list.Count, false);

        // Works out the time when a friend becomes eligible again: ts runs from now to tomorrow at
        // 00:02, so resetTime is tomorrow at 00:02. For example, at 15:30 ts is 8h32m, and every
        // uid the server accepted gets the next day's 00:02.
        System.DateTime today = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, 0, 0, 0);
        System.TimeSpan ts = today.AddDays(1).AddMinutes(2) - System.DateTime.Now;

		System.DateTime resetTime = System.DateTime.Now.AddSeconds( ts.TotalSeconds );
		foreach( int uid in res.send_friend_point.uid_list)
		{
            Singleton<WorldData>.Instance.m_playerData.m_FriendData.SetHeartSendTime(uid, resetTime);
		}

        // The social-point currency goes up by the number of friends the server accepted, not the
        // number that were requested.
        Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.Point_Social, res.send_friend_point.uid_list.Count);
        CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_949"), res.send_friend_point.uid_list.Count));

        if (Singleton<NaviManager>.Instance.IsCompleteQuest() == true)
        {
            Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
        }
		
		Draw ();		//refresh counting data...
    }

	void ShowHelpUI() {
		// 친구 목록
		Util.CafeLinkHelp (7,3);
	}

    /// <summary>
    /// An empty friend list is drawn straight away with no request; otherwise every friend uid goes
    /// into one last-login request, sent in list order.
    /// </summary>
    void GetLastLoginUpdate()
    {
        List<FriendInfo> list = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetList();
        if (list.Count == 0)
        {
            DrawItem(list);
            return;
        }
        Req req = new Req();
        req.protocol = Protocol.name.GET_LAST_LOGIN_UPDATE;
        req.get_last_login_update = new noblesse.Packet.GetLastLoginUpdate.Req();

        for (int i = 0; i < list.Count; ++i)
        {
            req.get_last_login_update.target_list.Add(list[i].friend_uid);
        }

        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReciveLastLoginUpdate);
    }

    protected void ReciveLastLoginUpdate(Ack res)
    {
		// Unity's overloaded null check catches a window destroyed while the request was in
		// flight.
		if (this.gameObject == null) {
			return;
		}
		
		if (res.result == noblesse.Result.tag.SUCCESS)
        {
			List<FriendInfo> list = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetList();
			// Matches by position: entry i is updated only when its uid still equals target i, so
			// entries that moved since the request are skipped. last_login holds seconds ago, so a
			// value of 3600 sets the time to one hour before now.
			for( int i = 0; i < res.get_last_login_update.target_list.Count; ++i ) {
				if ( list [i] != null && list [i].friend_uid == res.get_last_login_update.target_list [i] ) {
					list[i].lastLoginTime = System.DateTime.Now.AddSeconds( -res.get_last_login_update.last_login [i] );
                }
            }

            List<FriendInfo> showList = new List<FriendInfo>();
			// The friends tab shows state-1 entries and any other tab shows state-2 entries.
			int mode = (m_CurMode.Equals(TAB_MODE.myList) ? 1 : 2);
            foreach (FriendInfo data in list)
            {
				if (data.state.Equals (mode))
                {
                    showList.Add(data);
                }
            }

            // Sorts from oldest to newest login, then reverses when descending so the most recent
            // logins come first; a reply that is not a success leaves the rows as they were.
            showList.Sort(delegate(FriendInfo d1, FriendInfo d2)
            {
                return d1.lastLoginTime.CompareTo(d2.lastLoginTime);
            });
            if (isDescending == true)
                showList.Reverse();
            DrawItem(showList);
        }
    }

	/// <summary>
	/// Closes the window.
	/// </summary>
	public void CloseWindow() {
        // Without a lobby manager the window closes itself through the base class; otherwise
        // closing goes through the manager.
        if (LobbyUIManager.Instance == null)
        {
            base.Close();
        }
        else
        {
            LobbyUIManager.Instance.CloseWindow();            
        }
	}
}
