/*
 * Shows power warfare results in two tabs. The info tab fills each faction's occupied count and
 * score from power warfare data already held by PlayerData, and the rank tab asks the server for a
 * ranking list. UiInit finds the widgets and hides both panels, and Draw always opens the info
 * tab. Each rank button sends a POWER_WARFARE_RANK request with its type and remembers that type
 * in m_savePowerWarfare. ResponsePowerWarfareRank then fills the player's own row and a pool of
 * rows cloned from it; AddSlot grows the pool but never shrinks it.
 */
using UnityEngine;
using NetWork;
using System.Collections.Generic;
using NobDefine;

public class WindowPowerWarfareDetailInfo : WindowBase
{
    #region UI
    Transform m_transform;

    GameObject m_powerWarfareInfo;					// 요새 정보
    UILabel m_lbUnionOccupyCount;
    UILabel m_lbUnionPointScore;
    UILabel m_lbNoblessOccupyCount;
    UILabel m_lbNoblessPointScore;
    UILabel m_lbWerewolfOccupyCount;
    UILabel m_lbWerewolfPointScore;
    #region PowerWarfareRank

    /// <summary>
    /// Rank type of the last request sent, passed to SetMyData when the reply arrives; the buttons
    /// send 0 for total, 3 union, 1 nobless and 2 werewolf.
    /// </summary>
    int m_savePowerWarfare;			// 1 : nobless, 2 : wolf위치
    GameObject m_powerWarfareRank;					// 요새 순위

    NoblessButton m_btnTotalRank;					// 전체
    NoblessButton m_btnUnionRank;					// 연합
    NoblessButton m_btnNoblessRank;					// 귀족
    NoblessButton m_btnWerewolfRank;				// 늑대인간

    UIScrollView m_scroll;
    UIGrid m_grid;
    /// <summary>
    /// The player's own row, also used as the template that AddSlot clones for list rows.
    /// </summary>
    PowerWarfareRankChildRender m_myRankData;
    /// <summary>
    /// Pool of cloned rows, grown only; rows past the current result count are given null data.
    /// </summary>
    List<PowerWarfareRankChildRender> RankDatas;
    #endregion

    NoblessButton m_btnInfo;								// 요새정보 버튼.
    NoblessButton m_btnRank;								// 요새순위 버튼.

    NoblessButton m_btnClose;								// 창 닫기 버튼.
    #endregion


    public override void UiInit()
    {
        base.UiInit();

        m_transform = transform;

        m_powerWarfareInfo = m_transform.Find("PowerWarfareInfo").gameObject;
        #region PowerWarfareInfo
        m_lbUnionOccupyCount = m_powerWarfareInfo.transform.Find("lb_UnionOccupyCount").GetComponent<UILabel>();
        m_lbUnionPointScore = m_powerWarfareInfo.transform.Find("lb_UnionScore").GetComponent<UILabel>();
        m_lbNoblessOccupyCount = m_powerWarfareInfo.transform.Find("lb_NoblessOccupyCount").GetComponent<UILabel>();
        m_lbNoblessPointScore = m_powerWarfareInfo.transform.Find("lb_NoblessScore").GetComponent<UILabel>();
        m_lbWerewolfOccupyCount = m_powerWarfareInfo.transform.Find("lb_WerewolfOccupyCount").GetComponent<UILabel>();
        m_lbWerewolfPointScore = m_powerWarfareInfo.transform.Find("lb_WerewolfScore").GetComponent<UILabel>();
        #endregion

        #region PowerWarfareRank
        m_powerWarfareRank = m_transform.Find("PowerWarfareRank").gameObject;

        m_btnTotalRank = m_powerWarfareRank.transform.Find("btnRank_1").GetComponent<NoblessButton>();
        m_btnTotalRank.setMethod(gameObject, "OnClickTotalRank", string.Empty, string.Empty);

        m_btnUnionRank = m_powerWarfareRank.transform.Find("btnRank_2").GetComponent<NoblessButton>();
        m_btnUnionRank.setMethod(gameObject, "OnClickUnionRank", string.Empty, string.Empty);

        m_btnNoblessRank = m_powerWarfareRank.transform.Find("btnRank_3").GetComponent<NoblessButton>();
        m_btnNoblessRank.setMethod(gameObject, "OnClickNoblessRank", string.Empty, string.Empty);

        m_btnWerewolfRank = m_powerWarfareRank.transform.Find("btnRank_4").GetComponent<NoblessButton>();
        m_btnWerewolfRank.setMethod(gameObject, "OnClickWerewolfRank", string.Empty, string.Empty);

        m_scroll = m_powerWarfareRank.transform.Find("ScrollView").GetComponent<UIScrollView>();

        m_grid = m_powerWarfareRank.transform.Find("ScrollView/Grid").GetComponent<UIGrid>();

        // Init runs on the template before any clone exists; each clone is initialised again after
        // it is created.
        m_myRankData = m_powerWarfareRank.transform.Find("RankChild").GetComponent<PowerWarfareRankChildRender>();
        m_myRankData.Init();

        RankDatas = new List<PowerWarfareRankChildRender>();
        #endregion

        #region Button
        m_btnInfo = m_transform.Find("btnInfo").GetComponent<NoblessButton>();
        m_btnInfo.setMethod(gameObject, "OnClickPowerWarfareInfo", string.Empty, string.Empty);

        m_btnRank = m_transform.Find("btnRank").GetComponent<NoblessButton>();
        m_btnRank.setMethod(gameObject, "OnClickPowerWarfareRank", string.Empty, string.Empty);

        m_btnClose = m_transform.Find("btnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "OnClose", string.Empty, string.Empty);
        #endregion

        // Both panels start hidden until Draw picks the info tab.
        SetActive(false, false);
    }

    protected override void Draw()
    {
        base.Draw();

        OnClickPowerWarfareInfo();
    }
    #region BTnClick callback

    void OnClose()
    {
        // Closing goes through LobbyUIManager.
        LobbyUIManager.Instance.CloseWindow();
    }

    /// <summary>
    /// 요새 정보 버튼 클릭.
    /// </summary>
    void OnClickPowerWarfareInfo()
    {
        // Without cached info the window closes and shows the "WorldBoss_31" toast instead of the
        // panel.
        if (null == Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.PowerWarfareInfoList)
        {
            LobbyUIManager.Instance.CloseWindow();
            CommonMsgBox.ShowToastMessageByStringKey("WorldBoss_31");
            return;
        }
        // The selected tab gets the "Tab_100" sprite and the other gets "Tab_101"; the rank filter
        // buttons use the same pair.
        m_btnInfo.GetComponent<UISprite>().spriteName = "Tab_100";
        m_btnRank.GetComponent<UISprite>().spriteName = "Tab_101";

        // Each of the three faction reports is read from the cached data; the occupied count goes
        // through the "AreaWarTxt_60" format and the score is comma-formatted.
        noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport data = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.GetPowerWarfareInfo(noblesse.Define.PowerWarfareType.UNION_POWER_WARFARE);
        m_lbUnionOccupyCount.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), data.power_warfare_occupy);
        m_lbUnionPointScore.text = Util.NumToCommaStr(data.power_warfare_score);


        data = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.GetPowerWarfareInfo(noblesse.Define.PowerWarfareType.NOBLESSE_POWER_WARFARE);
        m_lbNoblessOccupyCount.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), data.power_warfare_occupy);
        m_lbNoblessPointScore.text = Util.NumToCommaStr(data.power_warfare_score);

        data = Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.GetPowerWarfareInfo(noblesse.Define.PowerWarfareType.WEREWOLF_POWER_WARFARE);
        m_lbWerewolfOccupyCount.text = string.Format(LanguageManager.GetText("AreaWarTxt_60"), data.power_warfare_occupy);
        m_lbWerewolfPointScore.text = Util.NumToCommaStr(data.power_warfare_score);

        SetActive(true, false);
    }


    /// <summary>
    /// 요새 순위 버튼 클릭.
    /// </summary>
    void OnClickPowerWarfareRank()
    {
        m_btnInfo.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnRank.GetComponent<UISprite>().spriteName = "Tab_100";
        // Opening the rank tab always resets to the total ranking and sends a new request.
        OnClickTotalRank();

        SetActive(false, true);
        // 요새 순위창을 엽니다.
    }

    /// <summary>
    /// Shows one panel and hides the other as given.
    /// </summary>
    void SetActive(bool b_info, bool b_rank)
    {
        m_powerWarfareInfo.SetActive(b_info);
        m_powerWarfareRank.SetActive(b_rank);
    }

    /// <summary>
    /// 전체 버튼 클릭.
    /// </summary>
    void OnClickTotalRank()
    {
        // Each filter button highlights itself, dims the other three and requests its own ranking
        // type.
        m_btnTotalRank.GetComponent<UISprite>().spriteName = "Tab_100";
        m_btnUnionRank.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnNoblessRank.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnWerewolfRank.GetComponent<UISprite>().spriteName = "Tab_101";

        OnPowerWarfareRank(0);
    }

    /// <summary>
    /// 연합 버튼 클릭.
    /// </summary>
    void OnClickUnionRank()
    {
        m_btnTotalRank.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnUnionRank.GetComponent<UISprite>().spriteName = "Tab_100";
        m_btnNoblessRank.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnWerewolfRank.GetComponent<UISprite>().spriteName = "Tab_101";

        OnPowerWarfareRank(3);
    }

    /// <summary>
    /// 귀족 버튼 클릭.
    /// </summary>
    void OnClickNoblessRank()
    {
        m_btnTotalRank.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnUnionRank.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnNoblessRank.GetComponent<UISprite>().spriteName = "Tab_100";
        m_btnWerewolfRank.GetComponent<UISprite>().spriteName = "Tab_101";

        OnPowerWarfareRank(1);
    }

    /// <summary>
    /// 늑대인간 버튼 클릭.
    /// </summary>
    void OnClickWerewolfRank()
    {
        m_btnTotalRank.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnUnionRank.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnNoblessRank.GetComponent<UISprite>().spriteName = "Tab_101";
        m_btnWerewolfRank.GetComponent<UISprite>().spriteName = "Tab_100";

        OnPowerWarfareRank(2);
    }
    #endregion

    void OnPowerWarfareRank(int rankType)
    {
        // The type is saved before sending so the reply can be shown for the tab that asked for
        // it.
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.POWER_WARFARE_RANK;
        req.power_warfare_rank = new noblesse.Packet.PowerWarfareRank.Req();
        req.power_warfare_rank.rank_type = rankType;
        m_savePowerWarfare = rankType;

        // The same method is passed for both callbacks, so it sorts every reply by res.result.
        Singleton<NetworkManager>.Instance.Send(req, ResponsePowerWarfareRank, ResponsePowerWarfareRank);
    }

    void ResponsePowerWarfareRank(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // The scroll is reset before and after filling, so the list shows from its top once
            // rows change.
            m_scroll.SetDragAmount(0, 0, false);

            m_myRankData.SetMyData(res.power_warfare_rank.user_power_warfare_rank, res.power_warfare_rank.user_power_warfare_score, m_savePowerWarfare);
            int count = res.power_warfare_rank.power_warfare_rank.Count;

            // Rows are grown to the result count; rows beyond it are kept but given null data,
            // e.g. 30 rows from an earlier reply and 10 now leaves rows 10 to 29 empty. With more
            // results than MAX_GARMUN_RANKING, only that many are shown.
            AddSlot(count);
            for (int i = 0; i < RankDatas.Count; i++)
            {
                if (i >= count)
                {
                    RankDatas[i].SetData(null);
                }
                else
                {
                    RankDatas[i].SetData(res.power_warfare_rank.power_warfare_rank[i]);
                }
            }
            m_scroll.SetDragAmount(0, 0, false);
        }
        else if (res.result == noblesse.Result.tag.RANK_CALC_TIME)
        {
            // 랭킹을 불러올 수 없습니다. 
        }
        else if (res.result == noblesse.Result.tag.POWER_WARFARE_SEASON_NOT_FOUND ||
                 res.result == noblesse.Result.tag.INVALID_USER_POWER_WARFARE_DATA)
        {
            // Season-not-found and invalid-user results go to MoveToUIMessage; any other failure
            // goes to the generic network error handler.
            LobbyUIManager.Instance.MoveToUIMessage(res.result);
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// Clones the own-rank row until the pool holds the smaller of count and MAX_GARMUN_RANKING
    /// rows; with 5 rows and count 8 it adds 3. Clones start inactive under the grid, and the grid
    /// is repositioned on every call.
    /// </summary>
    void AddSlot(int count)
    {
        if (count > Constant.MAX_GARMUN_RANKING)
        {
            count = Constant.MAX_GARMUN_RANKING;
        }

        Transform childTransform = m_myRankData.transform;
        for (int i = RankDatas.Count; i < count; i++)
        {
            Transform copyChild = Transform.Instantiate(childTransform) as Transform;
            PowerWarfareRankChildRender GC = copyChild.GetComponent<PowerWarfareRankChildRender>();
            RankDatas.Add(GC);
            copyChild.parent = m_grid.transform;
            copyChild.localScale = Vector3.one;
            copyChild.localPosition = Vector3.zero;
            copyChild.gameObject.SetActive(false);
            GC.Init();
        }
        m_grid.Reposition();
    }
}
