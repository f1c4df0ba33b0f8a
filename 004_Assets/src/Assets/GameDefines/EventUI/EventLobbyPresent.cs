/*
 * Runs the lobby present window. It fetches the player's posts from the server, splits them by
 * type into five tabs, and shows the selected tab in a pooled list of rows capped at
 * MAX_PRESENT_SHOW_COUNT. UiInit wires buttons and toggles by method name and sends the first
 * GET_POST_LIST. Its reply rebuilds the player's post store, the per-type lists and the new icons,
 * then redraws the current tab through showGrid. Receiving all shown posts sends GET_POST_ITEM,
 * applies the rewards and fetches again, while a refresh button sends PUSH_ITEM_REWARD and starts
 * a cooldown kept in the player data.
 */
using System;
using System.Collections.Generic;
using NobDefine;
using NobTableData;
using UnityEngine;

public class EventLobbyPresent : WindowBase
{
    public EventLobbyPresent()
    {
        
    }
    public static readonly int SEND_POST_SECOUNDTIME = 30;

    /// <summary>
    /// Set in Init and cleared in OnDestroy, so it points at the live window only while one exists.
    /// </summary>
    public static EventLobbyPresent instance;
    /// <summary>
    /// Post uids of the rows currently shown, in display order. showGrid refills it and
    /// StartPresentReceive sends exactly these uids.
    /// </summary>
    public List<int> list_curmenuPresent = new List<int>();
    /// <summary>
    /// False right after Show, so the first showGrid call that follows is silent and only later tab
    /// changes play the tap sound.
    /// </summary>
    private bool isToggleSound = false;

    private Transform m_transform;
    private PresentInfoData m_presentPrefab;
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    private UILabel m_CountLabel;

    private NoblessButton m_allreceiveButton;

    private NoblessToggle m_toggleSocialPoint;
    private NoblessToggle m_toggleTicket;
    private NoblessToggle m_toggleGoods;
    private NoblessToggle m_toggleItems;
    private NoblessToggle m_toggleBuffItems;

	private NoblessButton m_btnHelp;

    private NoblessButton m_btnClose;
    private NoblessButton m_btnRefresh;

    /// <summary>
    /// Pool of row instances under the grid; AddSlot only grows it, and unused rows are emptied and
    /// hidden rather than destroyed.
    /// </summary>
    private List<PresentInfoData> childPrefabs = new List<PresentInfoData>();
    /// <summary>
    /// Selected tab; it survives closing, so Show and OnGetPostList reopen the same tab.
    /// </summary>
    private NobDefine.PRESENT_TYPE m_curType = NobDefine.PRESENT_TYPE.FriendPoint;

    private int m_timeoutCount = 0;
    /// <summary>
    /// When true, the next StartGetPostList sends a request even if the player data reports no post
    /// update; it starts true so the first call always fetches.
    /// </summary>
    private bool b_isRefresh = true;
    /// <summary>
    /// Points at one of the five per-type lists and is sorted and reordered in place by showGrid.
    /// </summary>
    private List<PresentData> postList;


    private List<PresentData> socialPoint_List;
    private List<PresentData> ticket_List;
    private List<PresentData> goods_List;
    private List<PresentData> hero_Stone_List;
    private List<PresentData> buff_Item_List;


    private UISprite m_spNew_Social;
    private UISprite m_spNew_Ticket;
    private UISprite m_spNew_Goods;
    private UISprite m_spNew_HeroAndItem;
    private UISprite m_spNew_BuffItem;

    /// <summary>
    /// Seconds left before the refresh button can be used again, as computed by CalculateLeftTime.
    /// </summary>
    int RefreshRemainTime;

    public bool IsRefresh
    {
        get { return b_isRefresh; }
        set { b_isRefresh = value; }
    }

    #region SubMethod
    public override void UiInit()
    {
        base.UiInit();
        // Init looks up every widget and sends the first post-list request, so it must run once
        // before Show or Draw touch any field.
        Init();
    }

    protected override void Draw()
    {
        base.Draw();
        // Goes through StartGetPostList, so a redraw only reaches the server when IsRefresh or the
        // post_update flag allows it.
        UpdatePresentList();
    }


    public override void Show()
    {
        base.Show();
        // Resetting here silences the tap sound for the showGrid call triggered by the toggle
        // click below.
        isToggleSound = false;
        LobbyUIManager.Instance.characterObjectManager.ClearCharacter();

        // Reopening on a non-friend tab clicks that tab's toggle again; on the friend tab the
        // first non-empty type wins in the order Item, FriendPoint, ActionPoint, GoodsPoint,
        // BuffItem. For example, with no item posts and two friend posts, the social toggle is
        // clicked.
        if (m_curType != NobDefine.PRESENT_TYPE.FriendPoint)
        {
            if (m_curType == NobDefine.PRESENT_TYPE.GoodsPoint)
            {
                m_curType = NobDefine.PRESENT_TYPE.GoodsPoint;
                m_toggleGoods.NobOnClick();
            }
            else if (m_curType == NobDefine.PRESENT_TYPE.ActionPoint)
            {
                m_curType = NobDefine.PRESENT_TYPE.ActionPoint;
                m_toggleTicket.NobOnClick();
            }
            else if (m_curType == NobDefine.PRESENT_TYPE.Item)
            {
                m_curType = NobDefine.PRESENT_TYPE.Item;
                m_toggleItems.NobOnClick();
            }
            else if (m_curType == NobDefine.PRESENT_TYPE.BuffItem)
            {
                m_curType = NobDefine.PRESENT_TYPE.BuffItem;
                m_toggleBuffItems.NobOnClick();
            }
        }
        else
        {
            if (Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.Item).Count > 0)
            {
                m_toggleItems.NobOnClick();
            }
            else if (Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.FriendPoint).Count > 0)
            {
                m_toggleSocialPoint.NobOnClick();
            }
            else if (Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.ActionPoint).Count > 0)
            {
                m_toggleTicket.NobOnClick();
            }
            else if (Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.GoodsPoint).Count > 0)
            {
                m_toggleGoods.NobOnClick();
            }
            else if (Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.BuffItem).Count > 0)
            {
                m_toggleBuffItems.NobOnClick();
            }
            else
            {
                // No posts of any type: fall back to the social tab and record FriendPoint as
                // current.
                m_toggleSocialPoint.NobOnClick();
                m_curType = NobDefine.PRESENT_TYPE.FriendPoint;
            }
        }
    }

    void OnDestroy()
    {
        m_presentPrefab = null;
        childPrefabs.Clear();
        // Drops the static reference so nothing keeps calling into a destroyed window.
        instance = null;
    }
    #endregion
    #region UIMethod

    private void Init()
    {
        #region Social
        // The per-type lists are created before InitComponent sends the first request, because
        // OnGetPostList clears and reads them.
        socialPoint_List = new List<PresentData>();
        ticket_List = new List<PresentData>();
        goods_List = new List<PresentData>();
        hero_Stone_List = new List<PresentData>();
        buff_Item_List = new List<PresentData>();
        instance = this;
        m_transform = transform;
        m_transform.GetComponent<UIPanel>().depth = 72;

        // Row template loaded from Resources; AddSlot instantiates it for every pooled row.
        GameObject presentPrefab = ResourcesLoader.Load("UI/Present/PresentChild") as GameObject;
        if (presentPrefab != null)
            m_presentPrefab = presentPrefab.GetComponent<PresentInfoData>();

        m_scrollView = m_transform.transform.Find("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_scrollView.transform.Find("Grid").GetComponent<UIGrid>();
        m_CountLabel = m_transform.transform.Find("BG_Count/PresentCount").GetComponent<UILabel>();

		m_btnHelp = m_transform.Find("btnHelp").GetComponent<NoblessButton>();
		// setMethod binds by method name as a string, so renaming ShowHelpUI, closeWindow or
		// OnRefresh silently unhooks these buttons.
		m_btnHelp.setMethod(gameObject, "ShowHelpUI");

        m_btnClose = m_transform.Find("btnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "closeWindow");

        m_btnRefresh = m_transform.Find("Btn_Refresh").GetComponent<NoblessButton>();
        m_btnRefresh.setMethod(gameObject, "OnRefresh");
        // The timer label starts on the ready text; CalculateLeftTime later switches it to a MM:SS
        // countdown.
        m_btnRefresh.transform.Find("timer").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_575");
        InitComponent();
        #endregion
    }

    public void UpdatePresentList()
    {
        StartGetPostList();
    }

    /// <summary>
    /// Adds to the toggle's onChange an EventDelegate that calls showGrid by name with obj as its
    /// single parameter, so each toggle passes its own GameObject and showGrid can tell which tab
    /// fired.
    /// </summary>
    private void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
    {
        EventDelegate.Parameter parameter = new EventDelegate.Parameter();
        parameter.obj = obj;

        EventDelegate popupEventDelegateTemp = new EventDelegate(this, "showGrid");
        popupEventDelegateTemp.parameters[0] = parameter;
        EventDelegate.Add(toggle.onChange, popupEventDelegateTemp);
    }
    #endregion

    #region Methods
    private void InitComponent()
    {
        #region Social
        m_allreceiveButton = m_transform.Find("Button_AllReceive").GetComponent<NoblessButton>();
        // The all-receive button calls this window's StartPresentReceive, while each row's receive
        // button targets the row's own object (see AddSlot).
        m_allreceiveButton.setMethod(gameObject, "StartPresentReceive");

        m_toggleSocialPoint = m_transform.Find("Menu/Toggle_SocialPoint").GetComponent<NoblessToggle>();
        m_spNew_Social = m_transform.Find("Menu/Toggle_SocialPoint/NewIcon").GetComponent<UISprite>();
        // New icons start hidden and are set from the list counts once the post list arrives.
        m_spNew_Social.gameObject.SetActive(false);

        m_toggleTicket = m_transform.Find("Menu/Toggle_Ticket").GetComponent<NoblessToggle>();
        m_spNew_Ticket = m_transform.Find("Menu/Toggle_Ticket/NewIcon").GetComponent<UISprite>();
        m_spNew_Ticket.gameObject.SetActive(false);

        m_toggleGoods = m_transform.Find("Menu/Toggle_Goods").GetComponent<NoblessToggle>();
        m_spNew_Goods = m_transform.Find("Menu/Toggle_Goods/NewIcon").GetComponent<UISprite>();
        m_spNew_Goods.gameObject.SetActive(false);

        m_toggleItems = m_transform.Find("Menu/Toggle_Items").GetComponent<NoblessToggle>();
        m_spNew_HeroAndItem = m_transform.Find("Menu/Toggle_Items/NewIcon").GetComponent<UISprite>();
        m_spNew_HeroAndItem.gameObject.SetActive(false);

        m_toggleBuffItems = m_transform.Find("Menu/Toggle_BuffItem").GetComponent<NoblessToggle>();
        m_spNew_BuffItem = m_transform.Find("Menu/Toggle_BuffItem/NewIcon").GetComponent<UISprite>();
        m_spNew_BuffItem.gameObject.SetActive(false);

        uiToggleOnChange(m_toggleSocialPoint, m_toggleSocialPoint.gameObject);
        uiToggleOnChange(m_toggleTicket, m_toggleTicket.gameObject);
        uiToggleOnChange(m_toggleGoods, m_toggleGoods.gameObject);
        uiToggleOnChange(m_toggleItems, m_toggleItems.gameObject);
        uiToggleOnChange(m_toggleBuffItems, m_toggleBuffItems.gameObject);
        // First server fetch. It goes through because b_isRefresh starts true, and the reply fills
        // the tabs.
        StartGetPostList();
 
        #endregion
    }

    void closeWindow()
    {
        LobbyUIManager.Instance.CloseWindow();
    }

    public void StartGetPostList()
    {
        // IsRefresh is cleared before sending, so later calls only fetch again when the player
        // data's post_update flag is set or a receive or refresh success sets IsRefresh back to
        // true.
        if (IsRefresh)
        {
            IsRefresh = false;
            noblesse.Req sendData = new noblesse.Req();
            sendData.protocol = noblesse.Protocol.name.GET_POST_LIST;
            Singleton<NetWork.NetworkManager>.Instance.Send(sendData, OnGetPostList);
        }
        else
        {
			if(Singleton<WorldData>.Instance.m_playerData.CheckUpdate.post_update) {
				noblesse.Req sendData = new noblesse.Req();
				sendData.protocol = noblesse.Protocol.name.GET_POST_LIST;
				Singleton<NetWork.NetworkManager>.Instance.Send(sendData, OnGetPostList);
			}
        }
    }

    private void OnGetPostList(noblesse.Ack res)
    {
        // The server reply replaces the whole local post store, so any post missing from it is
        // gone locally too.
        Singleton<WorldData>.Instance.m_playerData.ClearPostData();
        for (int i = 0; i < res.get_post_list.post_info.Count; i++)
        {
            PresentData presentData = new PresentData();
            presentData.dataIndex = res.get_post_list.post_info[i].post_uid;
            presentData.send_nick = res.get_post_list.post_info[i].send_nick;
            presentData.tableIndex = res.get_post_list.post_info[i].item_id;
            // Server category and mail_type integers are cast straight to the client enums, so
            // both sides must share the same numbering.
            presentData.category = (NobDefine.ITEM_CATEGORY)res.get_post_list.post_info[i].category;
            presentData.count = res.get_post_list.post_info[i].count;
            presentData.mailType = (NobDefine.PRESENT_CATEGORY)res.get_post_list.post_info[i].mail_type;
            presentData.remainTime = res.get_post_list.post_info[i].remain_time;
            presentData.sendType = Util.GetPostTypeTitle(presentData.category, presentData.tableIndex);
            presentData.sendMsg = res.get_post_list.post_info[i].msg;
            Singleton<WorldData>.Instance.m_playerData.AddPostData(presentData);
        }
        socialPoint_List.Clear();
        ticket_List.Clear();
        goods_List.Clear();
        hero_Stone_List.Clear();

        // Each tab list is taken from the rebuilt player store by type; showGrid later works on
        // these same list objects.
        socialPoint_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.FriendPoint);
        ticket_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.ActionPoint);
        goods_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.GoodsPoint);
        hero_Stone_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.Item);
        buff_Item_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.BuffItem);

        // A tab's new icon is shown whenever it holds at least one post, e.g. three ticket posts
        // light the ticket icon.
        m_spNew_Social.gameObject.SetActive(socialPoint_List.Count == 0 ? false : true);
        m_spNew_Ticket.gameObject.SetActive(ticket_List.Count == 0 ? false : true);
        m_spNew_Goods.gameObject.SetActive(goods_List.Count == 0 ? false : true);
        m_spNew_HeroAndItem.gameObject.SetActive(hero_Stone_List.Count == 0 ? false : true);
        m_spNew_BuffItem.gameObject.SetActive(buff_Item_List.Count == 0 ? false : true);
        // The top menu's post icon follows the total post count across all types.
        LobbyUIManager.Instance.topMenu.SetPostIcon(Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);

        // Redraws whichever tab was current before the reply, so a refetch does not change the
        // user's tab.
        OnMovePresentMenu(m_curType);
    }

    /// <summary>
    /// Maps a type to its toggle and calls showGrid directly; unknown types fall back to the social
    /// toggle set at the start.
    /// </summary>
    public void OnMovePresentMenu(NobDefine.PRESENT_TYPE type)
    {
        GameObject obj = m_toggleSocialPoint.gameObject;
        if (type == NobDefine.PRESENT_TYPE.FriendPoint)
        {
            obj = m_toggleSocialPoint.gameObject;
        }
        else if (type == NobDefine.PRESENT_TYPE.GoodsPoint)
        {
            obj = m_toggleGoods.gameObject;
        }
        else if (type == NobDefine.PRESENT_TYPE.Item)
        {
            obj = m_toggleItems.gameObject;
        }
        else if (type == NobDefine.PRESENT_TYPE.ActionPoint)
        {
            obj = m_toggleTicket.gameObject;
        }
        else if (type == NobDefine.PRESENT_TYPE.BuffItem)
        {
            obj = m_toggleBuffItems.gameObject;
        }
        showGrid(obj);
    }

    public void showGrid(GameObject obj)
    {
        // The first call after Show is silent and flips the flag, and every later call plays the
        // tap sound.
        if (isToggleSound)
        {
            Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
        }
        else
        {
            isToggleSound = true;
        }

        // The toggle is matched by reference against the five fields, so any other object goes to
        // the error branch and shows the social list.
        NoblessToggle nobToggle = obj.GetComponent<NoblessToggle>();
        if (nobToggle == m_toggleSocialPoint)
        {
            m_curType = NobDefine.PRESENT_TYPE.FriendPoint;
            postList = socialPoint_List;
        }
        else if (nobToggle == m_toggleGoods)
        {
            m_curType = NobDefine.PRESENT_TYPE.GoodsPoint;
            postList = goods_List;
        }
        else if (nobToggle == m_toggleItems)
        {
            m_curType = NobDefine.PRESENT_TYPE.Item;
            postList = hero_Stone_List;
        }
        else if (nobToggle == m_toggleTicket)
        {
            m_curType = NobDefine.PRESENT_TYPE.ActionPoint;
            postList = ticket_List;
        }
        else if (nobToggle == m_toggleBuffItems)
        {
            m_curType = NobDefine.PRESENT_TYPE.BuffItem;
            postList = buff_Item_List;
        }
        else
        {
            Debuger.LogError("undefined toggle");
            m_curType = NobDefine.PRESENT_TYPE.FriendPoint;
            postList = socialPoint_List;
        }
        // Each toggle's label colour is refreshed after every switch so only the selected tab
        // looks active.
        m_toggleGoods.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggleItems.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggleTicket.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggleSocialPoint.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggleBuffItems.GetComponent<UIToggleChangeLabelColor>().invalidate();

        // Item and BuffItem tabs hide the all-receive button, so bulk receiving is offered only
        // for friend points, tickets and goods.
        if (m_curType == NobDefine.PRESENT_TYPE.Item || m_curType == NobDefine.PRESENT_TYPE.BuffItem)
        {
            m_allreceiveButton.gameObject.SetActive(false);
        }
        else
        {
            m_allreceiveButton.gameObject.SetActive(true);
        }

        // Every pooled row is emptied and hidden first, so no row from the previous tab stays
        // visible.
        resetGrid();

        // Rows shown are capped: with 40 posts and a cap of 30, only the first 30 in the ordering
        // below get rows.
        int shaowCount = Mathf.Min(postList.Count, NobDefine.Constant.MAX_PRESENT_SHOW_COUNT);
        // Grows the pool to at least this many rows; existing rows are reused.
        AddSlot(shaowCount);

        // While any tutorial is incomplete on the Item tab, the post whose tableIndex equals 10693
        // is moved to the front instead of sorting. Otherwise posts sort by ascending remainTime,
        // soonest expiry first.
        if (!Singleton<TutorialManager>.Instance.IsAllComplete() && m_curType == NobDefine.PRESENT_TYPE.Item)
        {
            PresentData stoneUidPost = null;
            for (int i = 0; i < postList.Count; i++)
            {
                if (postList[i].tableIndex.Equals(10693))
                {
                    stoneUidPost = postList[i];
                    postList.RemoveAt(i);
                    break;
                }
            }

            if (stoneUidPost != null)
            {
                postList.Insert(0, stoneUidPost);
            }
        }
        else
        {
            // Sorting happens before the rows are filled, so the capped rows are the ones with the
            // least remainTime.
            postList.Sort(delegate(PresentData p1, PresentData p2) { return p1.remainTime.CompareTo(p2.remainTime); });
        }

        // Rebuilt with the uids of the visible rows only, so StartPresentReceive never sends posts
        // beyond the cap.
        list_curmenuPresent.Clear();
        for (int i = 0; i < shaowCount; i++)
        {
            list_curmenuPresent.Add(postList[i].dataIndex);
            PresentInfoData presentPrefab = childPrefabs[i];
            presentPrefab.gameObject.SetActive(true);
            presentPrefab.GetComponent<PresentInfoData>().setData(postList[i]);
        }
        // Rows beyond the visible count are emptied and hidden, covering a pool larger than the
        // current tab.
        for (int i = shaowCount; i < childPrefabs.Count; i++)
        {
            PresentInfoData presentPrefab = childPrefabs[i];
            presentPrefab.setData(null);
            presentPrefab.gameObject.SetActive(false);
        }

        // Shows visible rows over the cap, e.g. "12/30" for 12 posts when the cap is 30.
        m_CountLabel.text = Util.CombineString(new string[] { shaowCount.ToString(), "/", NobDefine.Constant.MAX_PRESENT_SHOW_COUNT.ToString() });
        m_grid.Reposition();
        m_scrollView.ResetPosition();
        // Scroll position is reset to the top after each rebuild.
        m_scrollView.verticalScrollBar.value = 0;
    }

    /// <summary>
    /// Instantiates rows until the pool holds count rows; if it already has that many, nothing is
    /// created.
    /// </summary>
    private void AddSlot(int count)
    {
        Transform tf = m_presentPrefab.transform;

        for (int i = childPrefabs.Count; i < count; i++)
        {
            Transform child = Instantiate(tf) as Transform;
            PresentInfoData childData = child.GetComponent<PresentInfoData>();
            childPrefabs.Add(childData);
            // Each new row is parented under the grid with unit scale and zero position, and
            // starts hidden until showGrid fills it.
            child.parent = m_grid.transform;
            child.localScale = Vector3.one;
            child.localPosition = Vector3.zero;
            child.gameObject.SetActive(false);

            childData.Init();
            NoblessButton btnReceive = child.Find("ButtonReceive").GetComponent<NoblessButton>();
            // The row's receive button is bound by name to StartPresentReceive on the row's own
            // PresentInfoData object, not on this window.
            btnReceive.setMethod(childData.GetComponent<PresentInfoData>().gameObject, "StartPresentReceive");
        }
        m_grid.Reposition();
    }
    private void resetGrid()
    {
        for (int i = 0; i < childPrefabs.Count; i++)
        {
            PresentInfoData presentPrefab = childPrefabs[i];
            presentPrefab.setData(null);
            presentPrefab.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 선물 업데이트
    /// </summary>
    public void UpdateUI()
    {
        // Re-reads the tab lists from the local store without a server call; OnPresentReceive uses
        // it right after removing received posts.
        socialPoint_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.FriendPoint);
        ticket_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.ActionPoint);
        goods_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.GoodsPoint);
        hero_Stone_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.Item);
        buff_Item_List = Singleton<WorldData>.Instance.m_playerData.GetPostByType(NobDefine.PRESENT_TYPE.BuffItem);

        m_spNew_Social.gameObject.SetActive(socialPoint_List.Count == 0 ? false : true);
        m_spNew_Ticket.gameObject.SetActive(ticket_List.Count == 0 ? false : true);
        m_spNew_Goods.gameObject.SetActive(goods_List.Count == 0 ? false : true);
        m_spNew_HeroAndItem.gameObject.SetActive(hero_Stone_List.Count == 0 ? false : true);
        // The count label here uses the number of child objects under the grid.
        m_CountLabel.text = Util.CombineString(new string[] { m_grid.transform.childCount.ToString(), "/", NobDefine.Constant.MAX_PRESENT_SHOW_COUNT.ToString() });

        m_grid.Reposition();
        m_scrollView.ResetPosition();
        LobbyUIManager.Instance.topMenu.SetPostIcon(Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);
    }

    /// <summary>
    /// Bound by name to the all-receive button. It sends the uids of the shown rows for the current
    /// tab and does nothing when none are shown.
    /// </summary>
    void StartPresentReceive()
    {
        if (list_curmenuPresent.Count == 0)
        {
            return;
        }

        noblesse.Req sendData = new noblesse.Req();
        sendData.protocol = noblesse.Protocol.name.GET_POST_ITEM;
        sendData.get_post_item = new noblesse.Packet.GetPostItem.Req();

        noblesse.Define.GetPostType type;
        if (m_curType == NobDefine.PRESENT_TYPE.FriendPoint)
        {
            type = noblesse.Define.GetPostType.GET_POST_FRIEND;
        }
        else if (m_curType == NobDefine.PRESENT_TYPE.ActionPoint)
        {
            type = noblesse.Define.GetPostType.GET_POST_TICKET;
        }
        else if (m_curType == NobDefine.PRESENT_TYPE.GoodsPoint)
        {
            type = noblesse.Define.GetPostType.GET_POST_GOODS;
        }
        else if (m_curType == NobDefine.PRESENT_TYPE.Item || m_curType == NobDefine.PRESENT_TYPE.BuffItem)
        {
            type = noblesse.Define.GetPostType.GET_POST_HERO_AND_ITEM;
        }
        else
        {
            Debuger.LogError("Not Found Post Type == " + m_curType);
            return;
        }
        sendData.get_post_item.type = type;
        // Only the capped, visible uids are sent; posts past MAX_PRESENT_SHOW_COUNT stay for a
        // later receive.
        sendData.get_post_item.get_uids.AddRange(list_curmenuPresent);

        Singleton<NetWork.NetworkManager>.Instance.Send(sendData, OnPresentReceive);
    }

    private void OnPresentReceive(noblesse.Ack res)
    {
        // Non-success replies are ignored here: nothing is removed or redrawn.
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // Forces the UpdatePresentList call below to fetch from the server.
            IsRefresh = true;
            resetGrid();
            m_CountLabel.text = Util.CombineString(new string[] { "0/", NobDefine.Constant.MAX_PRESENT_SHOW_COUNT.ToString() });

            // Both received and server-deleted uids are removed from the local store before the
            // icons are updated.
            for (int i = 0; i < res.get_post_item.get_uids.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.RemovePostData(res.get_post_item.get_uids[i]);
            }

            for (int i = 0; i < res.get_post_item.del_uids.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.RemovePostData(res.get_post_item.del_uids[i]);
            }
            LobbyUIManager.Instance.topMenu.SetPostIcon(Singleton<WorldData>.Instance.m_playerData.GetPostCount() == 0 ? false : true);
            List<noblesse.Common.ItemInfo> rewardList = res.get_post_item.reward_list;
            for (int i = 0; i < rewardList.Count; i++)
            {
                // Characters and rewards with a non-zero item_uid are logged and skipped, so only
                // plain counted items are applied to the player's balances.
                if (rewardList[i].is_character == true)
                {
                    Debuger.LogError("All Receive Get Not Character!!");
                    continue;
                }
                if (rewardList[i].item_uid != 0)
                {
                    Debuger.LogError("All Receive Get Not BloodStone!!");
                    continue;
                }

                ItemTableData table = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardList[i].item_id);
                // Stamina and Ticket rewards go to action points, and every other category goes to
                // currency, keyed by the table row's type.
                if (table.category == NobDefine.ITEM_CATEGORY.Stamina || table.category == NobDefine.ITEM_CATEGORY.Ticket)
                {
                    Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(table.type, rewardList[i].item_cnt);
                }
                else
                {
                    Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyPlus(table.type, rewardList[i].item_cnt);
                }
            }

            // Shows the whole reward list, including the entries skipped above.
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, rewardList, LanguageManager.GetText("UiText_612"), string.Empty);

            // UpdatePresentList sends a new fetch whose reply redraws the tab later, while
            // UpdateUI refreshes icons and lists from local data right away.
            UpdatePresentList();
            UpdateUI();
        }
    }

    /// <summary>
    /// PresentRefreshTime is an absolute deadline in seconds since startup, set by
    /// ReceivePushItemReward as now plus PRESENT_REFRESH_TIME. For example, a refresh at 100 s with
    /// a constant of 300 stores 400; at 250 s this shows 150 s as MM:SS, and from 400 s on the
    /// button is marked ready.
    /// </summary>
    public void CalculateLeftTime()
    {
        if (Singleton<WorldData>.Instance.m_playerData.PresentRefreshTime > 0 && !Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh)
        {
            Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh = false;

            int curTime = (int)Time.realtimeSinceStartup;
            int RefreshTime = Singleton<WorldData>.Instance.m_playerData.PresentRefreshTime;
            // Both values are whole seconds of realtimeSinceStartup, so the difference is whole
            // seconds left.
            RefreshRemainTime = RefreshTime - curTime;

            if (RefreshRemainTime <= 0)
            {
                Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh = true;
                m_btnRefresh.transform.Find("timer").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_575");
                return;
            }

            m_btnRefresh.transform.Find("timer").GetComponent<UILabel>().text = Util.GetTimeStringMMSS(RefreshRemainTime);
        }
        else
        {
            Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh = true;
            m_btnRefresh.transform.Find("timer").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_575");
        }
    }

    private void OnRefresh()
    {
        // Refresh is only sent when the cooldown has ended; otherwise a toast is shown and nothing
        // is sent.
        if (Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh == true)
        {
            noblesse.Req sendData = new noblesse.Req();
            sendData.protocol = noblesse.Protocol.name.PUSH_ITEM_REWARD;
            
            // ReceivePushItemReward is passed as both callbacks, so success and failure replies
            // both reach it.
            Singleton<NetWork.NetworkManager>.Instance.Send(sendData, ReceivePushItemReward,ReceivePushItemReward,true);
        }
        else
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_870"));
            return;
        }
    }

    private void ReceivePushItemReward(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // On success the guild info refresh flag is set, the cooldown starts, and IsRefresh
            // forces Draw to fetch the post list again.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;
            Singleton<WorldData>.Instance.m_playerData.IsPresentRefresh = false;
            Singleton<WorldData>.Instance.m_playerData.PresentRefreshTime = NobDefine.Constant.PRESENT_REFRESH_TIME + (int)Time.realtimeSinceStartup;
            IsRefresh = true;
            Draw();
        }
        else
        {
            // Failures are passed to the network manager's shared error handler.
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
    private void ShowHelpUI()
    {
        Util.CafeLinkHelp(7, 5);
    }

    #endregion
	/// <summary>
	/// Scans every pooled row in pool order, active or not, and returns the first whose present
	/// data has this tableIndex. Indexes of zero or less return null without scanning.
	/// </summary>
	public PresentInfoData FindSlotByItemIndex(int itemIndex)
	{
        if (itemIndex > 0)
        {
            for (int i = 0; i < childPrefabs.Count; i++)
            {
                if (childPrefabs[i].m_presentData.tableIndex.Equals(itemIndex))
                {
                    return childPrefabs[i];
                }
            }
        }

        return null;
    }
}
