/*
 * Shows the season ranking popup: the player's own summary, totals for the previous season, and a
 * scrolling list of ranked players. SeasonRankPopup.Init caches its widgets, wires the close
 * button, takes the single template row in the grid as the first list entry, and then hides the
 * popup. RequestSeasonRank sends the season rank request. On success SetData fills the user and
 * previous-season labels, adds rows until there are enough for the entries, fills the rows in
 * order and shows the popup; a failed reply goes to the network manager's error handler. Each
 * SeasonRankChildRender row starts blank and hidden and appears once it receives data.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using NetWork;
using noblesse;

public class SeasonRankChildRender : MonoBehaviour
{
    private Transform m_transform;

    private UILabel m_lbRank;
    private UILabel m_lbNickname;
    private UILabel m_lbScore;
    private UILabel m_lbWinrate;

    public void Init()
    {
        m_transform = transform;

        m_lbRank = m_transform.Find("lb_rank").GetComponent<UILabel>();
        m_lbRank.text = string.Empty;
        m_lbNickname = m_transform.Find("lb_nickname").GetComponent<UILabel>();
        m_lbNickname.text = string.Empty;
        m_lbScore = m_transform.Find("lb_score").GetComponent<UILabel>();
        m_lbScore.text = string.Empty;
        m_lbWinrate = m_transform.Find("lb_winrate").GetComponent<UILabel>();
        m_lbWinrate.text = string.Empty;

        // Rows stay hidden until SetData, so a row that never gets an entry does not show.
        m_transform.gameObject.SetActive(false);
    }

    public void SetData(noblesse.Common.PVPListInfo rankData)
    {
        // Each label is built from a localized format string, with the entry's values as
        // arguments.
        m_lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), rankData.rank);
        m_lbNickname.text = rankData.nick_name;
        m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"), rankData.pvp_point);
        m_lbWinrate.text = string.Format(LanguageManager.GetText("UiText_5574"), rankData.win_cnt, rankData.lose_cnt);

        m_transform.gameObject.SetActive(true);
    }
}

public class SeasonRankPopup : MonoBehaviour
{
    private Transform m_transform;
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    private SeasonRankChildRender m_childRender;
    /// <summary>
    /// Row i displays rank_info[i]; the template row from the prefab is entry 0.
    /// </summary>
    private List<SeasonRankChildRender> ChildRenders;

    // 유저정보
    private UISprite m_spLeaderIcon;
    private UILabel m_lbNickname;
    private UILabel m_lbRank;
    private UILabel m_lbGarmunName;
    private UILabel m_lbScore;
    private UILabel m_lbWinrate;

    // 이전시즌 정보
    private UILabel m_lbTotalBattleCount;
    private UILabel m_lbFierceTitle;

    // 버튼
    private NoblessButton m_btnClose;

    public void Init()
    {
        m_transform = transform;

        m_scrollView = m_transform.Find("RankListBackground/Scroll").GetComponent<UIScrollView>();
        m_grid = m_transform.Find("RankListBackground/Scroll/Grid").GetComponent<UIGrid>();

        ChildRenders = new List<SeasonRankChildRender>();
        m_childRender = m_transform.Find("RankListBackground/Scroll/Grid/child").GetComponent<SeasonRankChildRender>();
        m_childRender.Init();
        ChildRenders.Add(m_childRender);

        m_spLeaderIcon = m_transform.Find("MyInfoBackground/IconGroup/Icon").GetComponent<UISprite>();
        m_lbNickname = m_transform.Find("MyInfoBackground/lb_nickname").GetComponent<UILabel>();
        m_lbRank = m_transform.Find("MyInfoBackground/lb_rank").GetComponent<UILabel>();
        m_lbGarmunName = m_transform.Find("MyInfoBackground/lb_garmunname").GetComponent<UILabel>();
        m_lbScore = m_transform.Find("MyInfoBackground/lb_score").GetComponent<UILabel>();
        m_lbWinrate = m_transform.Find("MyInfoBackground/lb_winrate").GetComponent<UILabel>();

        m_lbTotalBattleCount = m_transform.Find("BeforeSeasonBackground/lb_totalcount").GetComponent<UILabel>();
        m_lbFierceTitle = m_transform.Find("BeforeSeasonBackground/lb_title").GetComponent<UILabel>();

        m_btnClose = m_transform.Find("Btn_Close").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "OnClose", "", "");

        m_transform.gameObject.SetActive(false);
    }

    public void RequestSeasonRank()
    {
        Req req = new Req();
        req.protocol = Protocol.name.FEROCIOUS_BATTLEFIELD_SEASON_RANK;
        Singleton<NetworkManager>.Instance.Send(req, ResponseSeasonRank);
    }

    void ResponseSeasonRank(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            SetData(res.ferocious_battlefield_season_rank);
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    public void SetData(noblesse.Packet.FerociousBattlefieldSeasonRank.Ack seasonRankData)
    {
        // 유저 정보 갱신
        CharData leaderData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader());
        // The player's own block is filled only if the main leader character is found; otherwise
        // those labels keep whatever they held before.
        if (leaderData != null)
        {
            m_spLeaderIcon.spriteName = leaderData.tableData.basePath;
            m_lbNickname.text = Singleton<WorldData>.Instance.m_playerData.NickName.ToString();
            m_lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), seasonRankData.user_rank);
            m_lbGarmunName.text = seasonRankData.user_guild_name;
            m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"), seasonRankData.user_score);
            m_lbWinrate.text = string.Format(LanguageManager.GetText("UiText_5574"), seasonRankData.win_cnt, seasonRankData.lose_cnt);
        }

        // 이전 시즌 정보 갱신
        m_lbTotalBattleCount.text = string.Format(LanguageManager.GetText("WorldBoss_22"), seasonRankData.play_cnt);

        // Grade 0 clears the title; any other grade is appended to the text key, so grade 3 reads
        // "FierceBattleTitle_3".
        m_lbFierceTitle.text = ((seasonRankData.user_grade == 0) ? string.Empty : LanguageManager.GetText("FierceBattleTitle_" + seasonRankData.user_grade));


        // AddSlot only grows the list. This loop touches just the first rank_info.Count rows and
        // leaves any rows after them as they are.
        AddSlot(seasonRankData.rank_info.Count);
        for(int i = 0; i < seasonRankData.rank_info.Count; ++i)
        {
            ChildRenders[i].SetData(seasonRankData.rank_info[i]);
        }   
        m_transform.gameObject.SetActive(true);
    }

    public void OnClose()
    {
        m_transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clones the template row until the list holds count rows. For example, with 1 row and a count
    /// of 5 it makes 4 clones. A count at or below the current size adds nothing but still
    /// repositions the grid.
    /// </summary>
    private void AddSlot(int count)
    {
        Transform parentTrans = m_childRender.transform;

        for(int i = ChildRenders.Count; i < count; ++i)
        {
            // Each clone is parented under the grid, reset to unit scale and zero position, then
            // initialized hidden; the grid lays out all rows afterwards.
            Transform instance = (Transform)Object.Instantiate(parentTrans);
            SeasonRankChildRender childRender = instance.GetComponent<SeasonRankChildRender>();
            ChildRenders.Add(childRender);
            instance.parent = m_grid.transform;
            instance.localScale = Vector3.one;
            instance.localPosition = Vector3.zero;
            instance.gameObject.SetActive(false);
            childRender.Init();
        }

        m_grid.Reposition();
    }
}
