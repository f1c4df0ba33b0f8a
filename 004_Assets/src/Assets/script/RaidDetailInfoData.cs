/*
 * Drives a raid detail popup with two main tabs, rankings and rewards, and shows one sub-panel at
 * a time by switching GameObjects on and off. Init must run first. It finds every child by
 * hierarchy path, subscribes the toggle handlers, builds the member and per-person row pools,
 * fills the reward lists once from table data and leaves the popup hidden. Show then opens the
 * popup on the member ranking panel. The member and guild rankings are drawn from data already
 * held in WorldData and EventLobbyGarmun, while the per-person ranking is requested from the
 * server each time its tab is picked and then paged locally from the stored response.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class RaidDetailInfoData : MonoBehaviour 
{
    Transform m_transform;

    NoblessButton m_btnClose;

    NoblessToggle m_mainToggle_Rank;
    NoblessToggle m_mainToggle_Reward;

    Transform m_mainRankUI;
    Transform m_mainRewardUI;
    NoblessToggle m_toggle_member;
    NoblessToggle m_toggle_garmun;
    NoblessToggle m_toggle_person;
    NoblessToggle m_toggle_score;
    NoblessToggle m_toggle_rank;
    Transform m_trGarmunRankUI;
    /// <summary>
    /// Shows the player's own guild, and its transform is also the template that
    /// AddGarmunRankChildSlot clones for the other guild rows.
    /// </summary>
    GarmunRaidRankingRender m_myGuildRankRenders;
    /// <summary>
    /// Pool of cloned guild rows. It grows to the longest list drawn so far and never shrinks.
    /// </summary>
    List<GarmunRaidRankingRender> m_guildRankRenders;
    UIScrollView m_guildRankScroll;
    UIGrid m_guildRankGrid;
    Transform m_trMemberRankUI;
    /// <summary>
    /// Fixed pool of MAX_GARMUN_MEMBER rows built in Init. Members past that count are not drawn.
    /// </summary>
    List<RaidMemberRankRender>  m_raidMemberRanks;
    UIScrollView m_raidMemberScroll;
    UIGrid m_raidMemberGrid;
    Transform m_trPersonRankUI;
    /// <summary>
    /// Pool of MAX_RAID_RANK_PAGE rows, one per entry on a person ranking page.
    /// </summary>
    List<RaidPersonRankRender> m_raidPersonRanks;
    /// <summary>
    /// Shows the player's own entry from the server response and is also the template cloned into
    /// m_raidPersonRanks.
    /// </summary>
    RaidPersonRankRender m_raidPersonPrefabs;
    UIScrollView m_personScroll;
    UIGrid m_personGrid;
    UILabel m_lbPersonRankRange;
    NoblessButton m_btnPageDown;
    NoblessButton m_btnPageUp;
    Transform m_trScoreUI;
    List<RaidRewardRender> m_scoreRewards;
    Transform m_trRankUI;
    List<RaidRewardRender> m_rankRewards;
    /// <summary>
    /// Zero-based page index into m_raidRankMembers, where page p starts at index p *
    /// MAX_RAID_RANK_PAGE. Each successful response resets it to 0.
    /// </summary>
    int m_raidRankPage;
    /// <summary>
    /// Full ranking list from the last successful GUILD_RAID_DAMAGE_RANK response. It stays null
    /// until one arrives.
    /// </summary>
    List<noblesse.Common.RaidMemberInfo> m_raidRankMembers;

	public RaidDetailInfoData()
	{		
	}

    public void Init()
    {
        m_transform = transform;        

        m_mainRankUI = m_transform.Find("RankInfo");
        m_mainToggle_Rank = m_transform.Find("toggle_rank").GetComponent<NoblessToggle>();
        // Handlers are bound by method name, so renaming any of the On... methods below breaks its
        // toggle without a compile error.
        EventDelegate onChangeMainRank = new EventDelegate(this, "OnToggleMainRank");
        EventDelegate.Add(m_mainToggle_Rank.onChange, onChangeMainRank);

        m_mainToggle_Reward = m_transform.Find("toggle_reward").GetComponent<NoblessToggle>();
        onChangeMainRank = new EventDelegate(this, "OnToggleMainReward");
        EventDelegate.Add(m_mainToggle_Reward.onChange, onChangeMainRank);

        // Sub-tabs are matched by position: (1) member ranking, (2) guild ranking, (3) per-person
        // ranking.
        m_toggle_member = m_mainRankUI.Find("btnTab (1)").GetComponent<NoblessToggle>();
        onChangeMainRank = new EventDelegate(this, "OnToggleGarmunMember");
        EventDelegate.Add(m_toggle_member.onChange, onChangeMainRank);

        m_toggle_garmun = m_mainRankUI.Find("btnTab (2)").GetComponent<NoblessToggle>();
        onChangeMainRank = new EventDelegate(this, "OnToggleGarmunRank");
        EventDelegate.Add(m_toggle_garmun.onChange, onChangeMainRank);

        m_toggle_person = m_mainRankUI.Find("btnTab (3)").GetComponent<NoblessToggle>();
        onChangeMainRank = new EventDelegate(this, "OnTogglePersonRank");
        EventDelegate.Add(m_toggle_person.onChange, onChangeMainRank);

        m_trGarmunRankUI = m_mainRankUI.Find("GarmunRank");
        m_myGuildRankRenders = m_trGarmunRankUI.Find("GarmunRankChild").GetComponent<GarmunRaidRankingRender>();
        // The own-guild row is set up with true, and its clones get false in
        // AddGarmunRankChildSlot.
        m_myGuildRankRenders.Init(true);
        m_guildRankRenders = new List<GarmunRaidRankingRender>();
        m_guildRankScroll = m_trGarmunRankUI.Find("ScrollView").GetComponent<UIScrollView>();
        m_guildRankGrid = m_trGarmunRankUI.Find("ScrollView/Grid").GetComponent<UIGrid>();
        m_trGarmunRankUI.gameObject.SetActive(false);

        m_trMemberRankUI = m_mainRankUI.Find("MemberRank");
        m_raidMemberScroll = m_mainRankUI.Find("MemberRank").GetComponent<UIScrollView>();
        m_raidMemberGrid = m_trMemberRankUI.Find("Grid").GetComponent<UIGrid>();
        m_raidMemberRanks = new List<RaidMemberRankRender>();
        // BG_Member is a hidden template cloned MAX_GARMUN_MEMBER times, so DrawRaidMemeberRank
        // only fills rows and never creates them.
        GameObject prefabs = m_mainRankUI.Find("BG_Member").gameObject;
        prefabs.gameObject.SetActive(false);
        for (int i = 0; i < NobDefine.Constant.MAX_GARMUN_MEMBER; i++)
        {
            GameObject slot = Instantiate(prefabs);
            // After reparenting, position and scale are reset so the grid decides the layout.
            // Reposition below then lays out all clones at once.
            slot.transform.parent = m_trMemberRankUI.Find("Grid");
            slot.transform.localPosition = Vector3.zero;
            slot.transform.localScale = Vector3.one;

            RaidMemberRankRender render = slot.GetComponent<RaidMemberRankRender>();
            render.Init();
            m_raidMemberRanks.Add(render);
        }
        m_raidMemberGrid.Reposition();
        m_trMemberRankUI.gameObject.SetActive(false);

        m_trPersonRankUI = m_mainRankUI.Find("PersonRank");
        m_personScroll = m_mainRankUI.Find("PersonRank/ScrollView").GetComponent<UIScrollView>();
        m_personGrid = m_mainRankUI.Find("PersonRank/ScrollView/Grid").GetComponent<UIGrid>();
        m_lbPersonRankRange = m_mainRankUI.Find("PersonRank/lb_personRankRange").GetComponent<UILabel>();
        m_btnPageDown = m_mainRankUI.Find("PersonRank/btnPageDown").GetComponent<NoblessButton>();
        m_btnPageDown.setMethod(gameObject, "OnRaidRankPageDown", string.Empty, string.Empty);
        m_btnPageUp = m_mainRankUI.Find("PersonRank/btnPageUp").GetComponent<NoblessButton>();
        m_btnPageUp.setMethod(gameObject, "OnRaidRankPageUp", string.Empty, string.Empty);
        m_raidPersonRanks = new List<RaidPersonRankRender>();
        m_raidPersonPrefabs = m_trPersonRankUI.Find("PersonRankChild").GetComponent<RaidPersonRankRender>();
        // The template is set up with false, and its clones get true in AddPersonChildSlot.
        m_raidPersonPrefabs.Init(false);
        // The pool is empty here, so exactly one page of rows is created.
        AddPersonChildSlot(NobDefine.Constant.MAX_RAID_RANK_PAGE);
        m_trPersonRankUI.gameObject.SetActive(false);

        m_mainRewardUI = m_transform.Find("RewardInfo");
        m_trScoreUI = m_mainRewardUI.Find("ScoreReward");
        m_trScoreUI.gameObject.SetActive(false);
        m_trRankUI = m_mainRewardUI.Find("RankReward");
        m_trRankUI.gameObject.SetActive(false);

        m_toggle_score = m_mainRewardUI.Find("btnTab (1)").GetComponent<NoblessToggle>();
        onChangeMainRank = new EventDelegate(this, "OnToggleScore");
        EventDelegate.Add(m_toggle_score.onChange, onChangeMainRank);

        m_toggle_rank = m_mainRewardUI.Find("btnTab (2)").GetComponent<NoblessToggle>();
        onChangeMainRank = new EventDelegate(this, "OnToggleRank");
        EventDelegate.Add(m_toggle_rank.onChange, onChangeMainRank);

        m_scoreRewards = new List<RaidRewardRender>();
        // Reward rows are not cloned. Each grid must already hold children named item_0, item_1
        // and so on with no gaps, one per child, or Find returns null.
        for (int i = 0; i < m_trScoreUI.transform.Find("Grid").childCount; i++)
        {
            RaidRewardRender render = m_trScoreUI.transform.Find("Grid").Find("item_" + i).GetComponent<RaidRewardRender>();
            render.Init();
            m_scoreRewards.Add(render);
        }

        m_rankRewards = new List<RaidRewardRender>();
        for (int i = 0; i < m_trRankUI.transform.Find("Grid").childCount; i++)
        {
            RaidRewardRender render = m_trRankUI.transform.Find("Grid").Find("item_" + i).GetComponent<RaidRewardRender>();
            render.Init();
            m_rankRewards.Add(render);
        }

        List<NobTableData.RewardRankingData> rewardRankings = null;
        // Rank rewards come from the reward ranking table for the guild raid dungeon index, and
        // score rewards from GuildRaidRewardDic. Both are drawn only here, so they show the tables
        // as loaded at Init.
        rewardRankings = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.GUILDRAID_MODE);

        m_btnClose = m_transform.Find("btnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "Close", string.Empty, string.Empty);

        DrawRankRewad(rewardRankings,NobDefine.RankRewardType.PVP_Rank_Reward);
        DrawScoreReward(Singleton<WorldData>.Instance.m_tableLoader.GuildRaidRewardDic);

        // Init ends hidden, and callers open the popup with Show.
        Close();
    }

    /// <summary>
    /// Fills rank reward rows in order and hides the rest: with 3 rankings and 5 rows, rows 0 to 2
    /// get data and rows 3 and 4 are hidden. If the list is longer than the pool, the extra entries
    /// are dropped and the hide loop does not run.
    /// </summary>
    void DrawRankRewad(List<NobTableData.RewardRankingData> rewardList, NobDefine.RankRewardType type)
    {
        for (int i = 0; i < m_rankRewards.Count; i++)
        {
            if (rewardList.Count > i)
            {
                m_rankRewards[i].SetData(rewardList[i],type);
            }
        }
        for (int i = rewardList.Count; i < m_rankRewards.Count; i++)
        {
            m_rankRewards[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Entries are assigned in the dictionary's enumeration order, not sorted by key. The
    /// dictionary must hold no more entries than there are score rows, because index is not
    /// bounds-checked.
    /// </summary>
    void DrawScoreReward(Dictionary<int, NobTableData.GuildRaidRewardTableData> rewardDic)
    {
        Dictionary<int, NobTableData.GuildRaidRewardTableData>.Enumerator enumerator = rewardDic.GetEnumerator();
        int index = 0;
        while (enumerator.MoveNext()) 
        {
            m_scoreRewards[index].SetData(enumerator.Current.Value);
            index++;
        }
        for (int i = rewardDic.Count; i < m_scoreRewards.Count; i++)
        {
            m_scoreRewards[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Forces the rank tab on and the reward tab off, then calls OnToggleMainRank directly, so
    /// every opening redraws the member ranking from current data.
    /// </summary>
    public void Show()
    {
        m_mainToggle_Rank.Set(true);
        m_mainToggle_Reward.Set(false);
        OnToggleMainRank();
        NGUITools.SetActive(m_transform.gameObject, true);
    }
    public void Close()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    /// <summary>
    /// Only the list references are dropped here. The row objects are children of this hierarchy
    /// and go with it.
    /// </summary>
    void OnDestroy()
    {
        m_guildRankRenders = null;
        m_raidMemberRanks = null;
        m_raidPersonRanks = null;
        m_scoreRewards = null;
        m_rankRewards = null;

        m_raidRankMembers = null;
    }

    /// <summary>
    /// Both main tab labels are refreshed because switching tabs changes the look of both. The rank
    /// tab always reopens on the member sub-tab, which is drawn before the rank panel is shown.
    /// </summary>
    void OnToggleMainRank()
    {
        m_mainToggle_Rank.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_mainToggle_Reward.GetComponent<UIToggleChangeLabelColor>().invalidate();

        m_toggle_member.Set(true);
        m_toggle_garmun.Set(false);

        m_toggle_garmun.Set(false);
        m_toggle_member.Set(true);
        m_toggle_person.Set(false);
        OnToggleGarmunMember();
        m_mainRankUI.gameObject.SetActive(true);
        m_mainRewardUI.gameObject.SetActive(false);
    }
    /// <summary>
    /// Mirrors OnToggleMainRank, always reopening on the score reward sub-panel.
    /// </summary>
    void OnToggleMainReward()
    {
        m_mainToggle_Rank.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_mainToggle_Reward.GetComponent<UIToggleChangeLabelColor>().invalidate();

        m_toggle_score.Set(true);
        m_toggle_rank.Set(false);
        OnToggleScore();
        m_mainRankUI.gameObject.SetActive(false);
        m_mainRewardUI.gameObject.SetActive(true);
    }
    /// <summary>
    /// Redraws from the current guild data, resets the scroll position, and leaves only the member
    /// panel visible.
    /// </summary>
    void OnToggleGarmunMember()
    {
        m_toggle_garmun.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_person.GetComponent<UIToggleChangeLabelColor>().invalidate();
        DrawRaidMemeberRank();
        m_raidMemberScroll.SetDragAmount(0, 0, false);
        m_trMemberRankUI.gameObject.SetActive(true);
        m_trGarmunRankUI.gameObject.SetActive(false);
        m_trPersonRankUI.gameObject.SetActive(false);
    }
    void OnToggleGarmunRank()
    {
        m_toggle_garmun.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_person.GetComponent<UIToggleChangeLabelColor>().invalidate();

        DrawGuildRaidRank();
        m_guildRankScroll.SetDragAmount(0, 0, false);
        m_trMemberRankUI.gameObject.SetActive(false);
        m_trGarmunRankUI.gameObject.SetActive(true);
        m_trPersonRankUI.gameObject.SetActive(false);
    }
    /// <summary>
    /// Does not switch panels itself. The person panel appears only when ReceiveRaidPersonRank gets
    /// a successful response, so on any other result the previously visible sub-panel stays up.
    /// </summary>
    void OnTogglePersonRank()
    {
        m_toggle_garmun.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_member.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_person.GetComponent<UIToggleChangeLabelColor>().invalidate();
        SendRaidPersonRank();
    }
    void OnToggleScore()
    {
        m_toggle_rank.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_score.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_trScoreUI.gameObject.SetActive(true);
        m_trRankUI.gameObject.SetActive(false);
    }
    void OnToggleRank()
    {
        m_toggle_rank.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_score.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_trScoreUI.gameObject.SetActive(false);
        m_trRankUI.gameObject.SetActive(true);
    }
    void DrawRaidMemeberRank()
    {
        // Sorts the shared guild member list in place, highest total damage first, so other
        // readers of GarmunMemberRaidData also see the new order. Ranks are 1-based positions:
        // damages 500, 900 and 700 become rank 1 (900), rank 2 (700) and rank 3 (500).
        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Sort(delegate(GarmunMemberRaidData x, GarmunMemberRaidData y)
            {
                return y.raidTotalDamage.CompareTo(x.raidTotalDamage);
            });

        for (int i = 0; i < Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count; i++)
        {
            // Members past the fixed pool size are skipped.
            if (m_raidMemberRanks.Count > i)
            {
                m_raidMemberRanks[i].SetData(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i], i+1);
            }
        }
        // Unused rows are closed. When the list is at least as long as the pool, this loop does
        // not run.
        for (int i = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count; i < m_raidMemberRanks.Count; i++)
        {
            m_raidMemberRanks[i].Close();
        }
    }

    /// <summary>
    /// Grows m_guildRankRenders up to count by cloning the own-guild row. When count is not above
    /// the current size nothing is created, but the grid is still repositioned.
    /// </summary>
    void AddGarmunRankChildSlot(int count)
    {
        Transform prefab = m_myGuildRankRenders.transform;

        for (int i = m_guildRankRenders.Count; i < count; i++)
        {
            Transform slot = Instantiate(prefab) as Transform;
            GarmunRaidRankingRender render = slot.GetComponent<GarmunRaidRankingRender>();
            m_guildRankRenders.Add(render);
            // The clone is parented before its scale and position are reset, so it takes its
            // layout from the grid.
            slot.parent = m_guildRankGrid.transform;
            slot.localScale = Vector3.one;
            slot.localPosition = Vector3.zero;
            render.Init(false);
        }
        m_guildRankGrid.Reposition();
    }

    /// <summary>
    /// Same growth rule as AddGarmunRankChildSlot, except that clones start inactive.
    /// </summary>
    void AddPersonChildSlot(int count)
    {
        Transform prefab = m_raidPersonPrefabs.transform;

        for (int i = m_raidPersonRanks.Count; i < count; i++)
        {
            Transform slot = Instantiate(prefab) as Transform;
            RaidPersonRankRender render = slot.GetComponent<RaidPersonRankRender>();
            m_raidPersonRanks.Add(render);
            slot.parent = m_personGrid.transform;
            slot.localScale = Vector3.one;
            slot.localPosition = Vector3.zero;
            slot.gameObject.SetActive(false);
            render.Init(true);
        }
        m_personGrid.Reposition();
    }

    /// <summary>
    /// The own-guild row comes from the player's guild data, and the guild list comes from the raid
    /// UI held by EventLobbyGarmun. The pool is grown to the list length first, so every index in
    /// the fill loop exists, and rows past the list are closed.
    /// </summary>
    void DrawGuildRaidRank()
    {
        m_myGuildRankRenders.SetMyData(Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidRank, Singleton<WorldData>.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidGarmunDamage);
        AddGarmunRankChildSlot(EventLobbyGarmun.instance.m_raidUI.m_guildRaidRanks.Count);
        for (int i = 0; i < EventLobbyGarmun.instance.m_raidUI.m_guildRaidRanks.Count; i++)
        {
            m_guildRankRenders[i].SetData(EventLobbyGarmun.instance.m_raidUI.m_guildRaidRanks[i]);
        }
        for (int i = EventLobbyGarmun.instance.m_raidUI.m_guildRaidRanks.Count; i < m_guildRankRenders.Count; i++)
        {
            m_guildRankRenders[i].Close();
        }
    }

    void SendRaidPersonRank()
    {
        noblesse.Req packet = new noblesse.Req();
        packet.protocol = noblesse.Protocol.name.GUILD_RAID_DAMAGE_RANK;
        // The same method is passed as both callbacks of Send, so ReceiveRaidPersonRank must
        // branch on res.result.
        Singleton<NetWork.NetworkManager>.Instance.Send(packet, ReceiveRaidPersonRank, ReceiveRaidPersonRank, true);
    }

    /// <summary>
    /// On success, stores the list and shows page 0. RANK_CALC_TIME only shows a toast, and any
    /// other result goes to the generic network error handler.
    /// </summary>
    void ReceiveRaidPersonRank(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            GarmunMemberRaidData garmunMemberRaidData = new GarmunMemberRaidData(res.guild_raid_damage_rank.my_raid_info, true);
            // The player's own entry goes onto the template row, not into the pool.
            m_raidPersonPrefabs.SetData(garmunMemberRaidData);
            m_raidRankMembers = new List<noblesse.Common.RaidMemberInfo>();
            m_raidRankMembers = res.guild_raid_damage_rank.raid_member_list;
            m_raidRankPage = 0;
            SetPersonRaidRankData();
            m_trMemberRankUI.gameObject.SetActive(false);
            m_trGarmunRankUI.gameObject.SetActive(false);
            m_trPersonRankUI.gameObject.SetActive(true);
        }
        else if((int)res.result == (int)noblesse.Result.tag.RANK_CALC_TIME)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_560"));
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// Both page buttons stay disabled until the page is drawn or the move is rejected, so a second
    /// tap cannot change m_raidRankPage mid-update. The index wraps from MAX_RAID_RANK_PAGE - 1
    /// back to 0.
    /// </summary>
    void OnRaidRankPageUp()
    {
        m_btnPageUp.GetComponent<BoxCollider>().enabled = false;
        m_btnPageDown.GetComponent<BoxCollider>().enabled = false;
        if (m_raidRankPage == NobDefine.Constant.MAX_RAID_RANK_PAGE - 1)
        {
            m_raidRankPage = 0;
        }
        else
        {
            m_raidRankPage++;
        }

        // A page that starts past the last member is undone and a toast is shown. If
        // MAX_RAID_RANK_PAGE were 10, with 25 members, page 2 would go to 3, whose start of 30 is
        // at least 25, so it would return to 2.
        if (m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE >= m_raidRankMembers.Count)
        {
            if (m_raidRankPage == 0)
            {
                m_raidRankPage = NobDefine.Constant.MAX_RAID_RANK_PAGE - 1;
            }
            else
            {
                m_raidRankPage--;
            }
            // The draw is skipped on this path, so the buttons are re-enabled here instead.
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5478");
            m_btnPageUp.GetComponent<BoxCollider>().enabled = true;
            m_btnPageDown.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            SetPersonRaidRankData();
        }
    }

    /// <summary>
    /// Mirrors OnRaidRankPageUp, with the wrap going from 0 to MAX_RAID_RANK_PAGE - 1. If
    /// MAX_RAID_RANK_PAGE were 10, with 25 members, page 0 would go to 9, whose start of 90 is past
    /// the end, so the wrap would be undone back to 0.
    /// </summary>
    void OnRaidRankPageDown()
    {
        m_btnPageUp.GetComponent<BoxCollider>().enabled = false;
        m_btnPageDown.GetComponent<BoxCollider>().enabled = false;
        if (m_raidRankPage == 0)
        {
            m_raidRankPage = NobDefine.Constant.MAX_RAID_RANK_PAGE - 1;
        }
        else
        {
            m_raidRankPage--;
        }

        if (m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE >= m_raidRankMembers.Count)
        {
            if (m_raidRankPage == NobDefine.Constant.MAX_RAID_RANK_PAGE - 1)
            {
                m_raidRankPage = 0;
            }
            else
            {
                m_raidRankPage++;
            }
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5478");
            m_btnPageUp.GetComponent<BoxCollider>().enabled = true;
            m_btnPageDown.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            SetPersonRaidRankData();
        }
    }

    void SetPersonRaidRankData()
    {
        m_personScroll.SetDragAmount(0, 0, false);
        // The range label gets the 1-based first rank and the first rank plus 9, whatever the page
        // holds: page 2 always shows 21 to 30.
        m_lbPersonRankRange.text = string.Format(LanguageManager.GetText("UiText_5477"), m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE + 1, m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE + 10);

        for (int i = 0; i < m_raidPersonRanks.Count; i++)
        {
            // Slot i on page p shows member p * MAX_RAID_RANK_PAGE + i. Slots past the end of the
            // list are hidden.
            int rankIdx = m_raidRankPage * NobDefine.Constant.MAX_RAID_RANK_PAGE + i;
            if (rankIdx < m_raidRankMembers.Count)
            {
                GarmunMemberRaidData garmunMemberRaidData = new GarmunMemberRaidData(m_raidRankMembers[rankIdx], true);
                m_raidPersonRanks[i].SetData(garmunMemberRaidData);
            }
            else
                m_raidPersonRanks[i].gameObject.SetActive(false);
        }

        // Re-enables the page buttons that OnRaidRankPageUp and OnRaidRankPageDown disabled.
        m_btnPageUp.GetComponent<BoxCollider>().enabled = true;
        m_btnPageDown.GetComponent<BoxCollider>().enabled = true;
    }
}
