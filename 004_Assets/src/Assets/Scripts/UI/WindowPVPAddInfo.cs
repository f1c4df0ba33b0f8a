/*
 * Drives a three-tab PVP detail window: past season records, reward tables and league score
 * ranges. UiInit looks up the tab roots and wires the main tab toggles into group 30 and the
 * reward sub-tab toggles into group 31, then fills the reward and score tabs once from table data.
 * The records tab reads the shared WorldData PVP record list and, when that list is null, requests
 * it from the server and redraws in the reply callback. Show redraws the records tab only while
 * tab 1 is current, and the tab handlers switch which tab root is active.
 */
using UnityEngine;
using noblesse;
using NetWork;
using System.Collections.Generic;

public class WindowPVPAddInfo : WindowBase
{
    private List<UIToggleAddOn> m_toggleTabs;
    private GameObject TabBefore;
    private GameObject TabRewardInfo;
    private GameObject TabLeagueInfo;

    private UIGrid gridBefore;
    private List<GameObject> beforeItems;
    private UILabel lbBefore;

    /// <summary>
    /// One-based index of the active main tab; the default of 1 makes the records tab the one shown
    /// and redrawn when the window first opens.
    /// </summary>
    private int m_curTab = 1;

    List<UIToggleAddOn> m_toggleRewards = null;

    List<WaveRankRewardItem> m_leagueRewards = null;
    List<WaveRankRewardItem> m_rankRewads = null;

    Transform Tr_RewardLeague = null;
    Transform Tr_RewardRank = null;

    public override void UiInit()
    {
        base.UiInit();

        // The tab roots must be found before InitRewardtab and InitLeagueTab run, because both
        // search under them.
        TabBefore = transform.Find("TabBefore").gameObject;
        TabRewardInfo = transform.Find("TabRewardInfo").gameObject;
        TabLeagueInfo = transform.Find("TabLeagueInfo").gameObject;

        m_toggleTabs = new List<UIToggleAddOn>();
        for (int i = 1; i <= 3; i++)
        {
            UIToggleAddOn toggle = transform.Find("btnTab (" + i + ")").
                                    GetComponent<UIToggleAddOn>();
            // All three main tabs share group 30 so they act as one radio set; OnClickBtnTab reads
            // the selection back with GetSelectIdx(30), so both numbers must stay equal.
            toggle.GetComponent<UIToggle>().group = 30;
            toggle.GetComponent<UIToggle>().onChange.Add(new EventDelegate(this, "OnClickBtnTab"));
            toggle.Init();
            m_toggleTabs.Add(toggle);
        }

        gridBefore = TabBefore.transform.Find("Grid").GetComponent<UIGrid>();
        lbBefore = TabBefore.transform.Find("LabelNotFound").GetComponent<UILabel>();
        beforeItems = new List<GameObject>();
        for (int i = 1; i <= 5; i++)
        {
            beforeItems.Add(gridBefore.transform.Find("item (" + i + ")").gameObject);
            // Each of the five slots starts blank (null hides every child) until DrawBeforeTab
            // fills it with a record.
            SetPVPLeagueData(gridBefore.transform.Find("item (" + i + ")").gameObject, null);
        }

        btnClose.setMethod(gameObject, "OnClickClose", "", "");

        InitRewardtab();
        InitLeagueTab();

        TabBefore.SetActive(m_curTab.Equals(1));
        TabRewardInfo.SetActive(m_curTab.Equals(2));
        TabLeagueInfo.SetActive(m_curTab.Equals(3));
    }

    void OnClickClose()
    {
        LobbyUIManager.Instance.CloseWindow();
    }

    void DrawBeforeTab()
    {
        List<Packet.PvpRecord.Ack.RecordInfo> RInfo = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.m_recordInfo;

        // A null list means no records have been fetched yet, so a request is sent and
        // OnReciveBeforeInfo calls this method again once the list is stored.
        if(RInfo == null)
        {
            GetBeforeInfo();
        }
        else
        {
            int records = RInfo.Count;
            if (records.Equals(0))
            {
                for (int i = 0; i < beforeItems.Count; i++)
                {
                    GameObject obj = beforeItems[i];
                    SetPVPLeagueData(obj, null);
                }
                lbBefore.gameObject.SetActive(true);
            }
            else
            {
                gridBefore.gameObject.SetActive(true);
                lbBefore.gameObject.SetActive(false);
                // Record i fills slot i, so the record count must not exceed the five slots; any
                // slots beyond the records are blanked.
                for (int i = 0; i < records; i++)
                {
                    GameObject obj = beforeItems[i];
                    SetPVPLeagueData(obj, RInfo[i]);
                    obj.SetActive(true);
                }
                for (int i = records; i < beforeItems.Count; i++)
                {
                    GameObject obj = beforeItems[i];
                    SetPVPLeagueData(obj, null);
                }
            }
        }
    }

    string GetPVPEmblem(NobDefine.PVP_League_Grade rankValue)
    {
        string resName = string.Empty;
        // The grade's integer value is subtracted from 15 to pick the sprite, so a grade of 3
        // gives "pvp_emblem_12".
        resName = "pvp_emblem_" + (15 - (int)rankValue);
        return resName;
    }

    void SetPVPLeagueData(GameObject item, noblesse.Packet.PvpRecord.Ack.RecordInfo recordInfo)
    {
        UISprite bg = item.transform.Find("ColorBase").GetComponent<UISprite>();
        UISprite emblem = item.transform.Find("Emblem").GetComponent<UISprite>();
        UILabel leagueName = item.transform.Find("LabelLeagueName").GetComponent<UILabel>();
        UILabel season = item.transform.Find("LabelSeason").GetComponent<UILabel>();
        UILabel league = item.transform.Find("LabelLeague").GetComponent<UILabel>();
        UILabel score = item.transform.Find("LabelScore").GetComponent<UILabel>();
        UILabel total = item.transform.Find("LabelTotal").GetComponent<UILabel>();

        // A null record hides all seven child widgets and returns, which is how empty slots are
        // blanked.
        if (recordInfo == null)
        {
            NGUITools.SetActive(bg.gameObject, false);
            NGUITools.SetActive(emblem.gameObject, false);
            NGUITools.SetActive(leagueName.gameObject, false);
            NGUITools.SetActive(season.gameObject, false);
            NGUITools.SetActive(league.gameObject, false);
            NGUITools.SetActive(score.gameObject, false);
            NGUITools.SetActive(total.gameObject, false);
            return;
        }

        // The grade comes from both the season score and the total rank, and its integer value is
        // also the key for the league table row.
        NobDefine.PVP_League_Grade curPVPLeagueGrade =
        Util.GetPVPLeagueGrade((uint)recordInfo.pvp_score, recordInfo.total_rank);

        NobTableData.PVPLeagueInfoData curPVPData =Singleton<WorldData>.Instance.m_tableLoader.GetPvpLeagueInfoData((int)curPVPLeagueGrade);

        emblem.spriteName = GetPVPEmblem(curPVPLeagueGrade);
        bg.color = Util.GetPVPRankLabelColor(curPVPLeagueGrade);
        leagueName.text = curPVPData.leagueName;
        leagueName.color = Util.GetPVPRankLabelColor(curPVPLeagueGrade);
        season.text = Util.CombineString(new string[]{ recordInfo.pvp_inning.ToString() });
        league.text = curPVPData.leagueName;
        league.color = Util.GetPVPRankLabelColor(curPVPLeagueGrade);
        score.text = string.Format (LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(recordInfo.pvp_score));
        total.text = string.Format (LanguageManager.GetText("UiText_159"), Util.NumToCommaStr(recordInfo.total_rank));

        NGUITools.SetActive(bg.gameObject, true);
        NGUITools.SetActive(emblem.gameObject, true);
        NGUITools.SetActive(leagueName.gameObject, true);
        NGUITools.SetActive(season.gameObject, true);
        NGUITools.SetActive(league.gameObject, true);
        NGUITools.SetActive(score.gameObject, true);
        NGUITools.SetActive(total.gameObject, true);
    }

    void GetBeforeInfo()
    {
        Req req = new Req();

        req.protocol = Protocol.name.PVP_RECORD;

        NetworkManager.Instance.Send(req, OnReciveBeforeInfo);
    }

    protected void OnReciveBeforeInfo(Ack res)
    {
        // The record list from the reply is stored in shared player data, so later openings reuse
        // it without another request.
        Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.m_recordInfo = res.pvp_record.record;
        DrawBeforeTab();
    }

    //리워드 탭 기본 세팅
    void InitRewardtab()
    {
        m_toggleRewards = new List<UIToggleAddOn>();
        for (int i = 1; i <= 2; i++)
        {
            UIToggleAddOn toggle = TabRewardInfo.transform.Find("btnTab (" + i + ")").GetComponent<UIToggleAddOn>();
            // Reward sub-tabs use group 31, separate from the main tabs, and OnClickBtnRewardTab
            // reads the same number.
            toggle.GetComponent<UIToggle>().group = 31;
            toggle.GetComponent<UIToggle>().onChange.Add(new EventDelegate(this, "OnClickBtnRewardTab"));
            toggle.Init();
            m_toggleRewards.Add(toggle);
        }

        //리워드 정보 -> 리그
        m_leagueRewards = new List<WaveRankRewardItem>();

        Tr_RewardLeague = TabRewardInfo.transform.Find("LeagueReward/Grid");
        // The child count sets the loop bound, so the grid's children must be named item_0 to
        // item_(n-1) or Find returns null.
        for (int i = 0; i < Tr_RewardLeague.childCount; i++)
        {
            WaveRankRewardItem item = Tr_RewardLeague.Find("item_" + i).GetComponent<WaveRankRewardItem>();
            item.Init();

            m_leagueRewards.Add(item);
        }

        //리워드 정보 -> 랭크
        m_rankRewads = new List<WaveRankRewardItem>();
        Tr_RewardRank = TabRewardInfo.transform.Find("RankReward/Grid");
        for (int i = 0; i < Tr_RewardRank.childCount; i++)
        {
            WaveRankRewardItem item = Tr_RewardRank.Find("item_" + i).GetComponent<WaveRankRewardItem>();
            item.Init();

            m_rankRewads.Add(item);
        }

        //데이터 생성
        List<NobTableData.RewardRankingData> rewardList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.PVP_MODE);
        Dictionary<int, NobTableData.PVPLeagueInfoData> plist = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic;

        List<NobTableData.RewardRankingData> _rewardList = new List<NobTableData.RewardRankingData>();

        // Each league table row becomes a synthetic ranking entry with type 3 whose min and max
        // rank both equal the row's tableIndex and which copies its RubyAmount; entries follow the
        // dictionary's enumeration order.
        foreach (KeyValuePair<int, NobTableData.PVPLeagueInfoData> pair in plist)
        {
            NobTableData.RewardRankingData _data = new NobTableData.RewardRankingData();
            NobTableData.PVPLeagueInfoData _pvpData = pair.Value;

            _data.type = 3;
            _data.minRank = _pvpData.tableIndex;
            _data.maxRank = _pvpData.tableIndex;
            _data.RubyAmount = _pvpData.RubyAmount;
            _rewardList.Add(_data);
        }

        DrawRankRewad(rewardList, NobDefine.RankRewardType.PVP_Rank_Reward);
        DrawLeagueReward(_rewardList, NobDefine.RankRewardType.PVP_League_Reward);
    }

    void DrawRankRewad(List<NobTableData.RewardRankingData> rewardList, NobDefine.RankRewardType type)
    {
        // Fills as many items as both lists allow and hides the leftover items; for example 6
        // items and 4 rewards set items 0 to 3 and hide items 4 and 5, while extra rewards beyond
        // the item count are ignored.
        for (int i = 0; i < m_rankRewads.Count && i < rewardList.Count; i++)
        {
            m_rankRewads[i].SetData(rewardList[i], type);
        }

        for (int i = rewardList.Count; i < m_rankRewads.Count; i++)
        {
            m_rankRewads[i].gameObject.SetActive(false);
        }
    }

    void DrawLeagueReward(List<NobTableData.RewardRankingData> rewardList, NobDefine.RankRewardType type)
    {
        // Same fill-then-hide rule as DrawRankRewad, applied to the league reward items.
        for (int i = 0; i < m_leagueRewards.Count && i < rewardList.Count; i++)
        {
            m_leagueRewards[i].SetData(rewardList[i], type);
        }

        for (int i = rewardList.Count; i < m_leagueRewards.Count; i++)
        {
            m_leagueRewards[i].gameObject.SetActive(false);
        }
    }

    //점수 정보 탭 기본 세팅
    void InitLeagueTab()
    {
        //리그 데이터 생성
        Dictionary<int, NobTableData.PVPLeagueInfoData> plist = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic;

        Transform scoreGrid = TabLeagueInfo.transform.Find("Grid");

        for (int i = 0; i < 5; i++)
        {
            GameObject child = scoreGrid.Find("Child_" + i).gameObject;

            // Each of the five rows covers three table entries counted down from the top key; with
            // 15 entries, row 0 reads keys 15 and 13 and row 4 reads keys 3 and 1, so the
            // dictionary must hold those keys or the lookup throws KeyNotFoundException.
            int index = plist.Count - i * 3;

            // A minimum of 0 marks the lowest band, which shows only the upper bound; an upper
            // bound above 99999 marks the top band, which shows only the lower bound; any other
            // band shows both.
            if (plist[index].minScore == 0)
            {
                string minText = LanguageManager.GetText("UiText_950");

                child.transform.Find("score").GetComponent<UILabel>().text = string.Format(minText, plist[index - 2].maxScore); 
            }
            else if (plist[index - 2].maxScore > 99999 )
            {
                string maxText = LanguageManager.GetText("UiText_951");

                child.transform.Find("score").GetComponent<UILabel>().text = string.Format(maxText, plist[index].minScore); 
            }

            else
            {
                string text = LanguageManager.GetText("UiText_952");

                child.transform.Find("score").GetComponent<UILabel>().text = string.Format(text, plist[index - 2].maxScore, plist[index].minScore); 
            }


            // The emblem suffix steps by three per row (0, 3, 6, 9, 12), matching the three table
            // entries that each row covers.
            child.transform.Find("emblem").GetComponent<UISprite>().spriteName = NobDefine.CONTENT_SPRITE_NAME.EMBLEM_NAME_PREFIX + (i * 3);
            child.transform.Find("emblem").GetComponent<UISprite>().MakePixelPerfect();
        }
    }

    void OnClickBtnTab()
    {
        SoundManager.Instance.PlayUISound("ui_tap", 0.0f, 1.0f);

        // Entering the reward tab also refreshes its sub-tab so that one reward grid is visible
        // before the tab root is shown.
        m_curTab = UIToggleAddOn.GetSelectIdx(30);

        if (m_curTab.Equals(2))
            OnClickBtnRewardTab();
        
        TabBefore.SetActive(m_curTab.Equals(1));
        TabRewardInfo.SetActive(m_curTab.Equals(2));
        TabLeagueInfo.SetActive(m_curTab.Equals(3));

        foreach (var tgl in m_toggleTabs)
        {
            // Each tab label recolours to its current toggle state after the selection changes.
            tgl.GetComponent<UIToggleChangeLabelColor>().invalidate();
        }
    }

    void OnClickBtnRewardTab()
    {
        int idx = UIToggleAddOn.GetSelectIdx(31);
        // No selection in group 31 falls back to the first sub-tab, which shows the rank reward
        // grid.
        if (idx == -1)
        {
            idx = 1;
        }

        // Invokes the NGUI click handler on the matching reward toggle so the highlighted sub-tab
        // matches idx.
        if (idx.Equals(1))
            m_toggleRewards[0].GetComponent<UIToggle>().OnClick();
        else if (idx.Equals(2))
            m_toggleRewards[1].GetComponent<UIToggle>().OnClick();

        // Sub-tab 1 shows rank rewards and sub-tab 2 shows league rewards; the two are never
        // visible together.
        Tr_RewardRank.gameObject.SetActive(idx.Equals(1));
        Tr_RewardLeague.gameObject.SetActive(idx.Equals(2));
    }

    public override void Show()
    {
        // Only the records tab is redrawn on each show; the reward and score tabs stay as UiInit
        // filled them.
        if(m_curTab.Equals(1))
        {
            DrawBeforeTab();
        }

        base.Show();
    }
}
