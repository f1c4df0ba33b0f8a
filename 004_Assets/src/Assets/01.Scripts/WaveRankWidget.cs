/*
 * Builds the wave dungeon ranking screen and its helper UI pieces: rows for ranked players,
 * past-round entries and reward tiers, the ranking widget itself, and a queued message popup.
 * WaveRankWidget owns a pool of WaveRankItemRenderer rows under a grid. It fetches ranking lists
 * and the player's own wave data through NetworkManager, caches them in the WorldData rank data,
 * and redraws the rows and the my-info panel when replies arrive. Each class here looks up its
 * child widgets by path in Init, so Init must run before any draw or set call. popupWithEffect
 * shows queued title and subtitle pairs one page per click, with a one-second gate between pages.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using NobTableData;
using NobDefine;
using NetWork;

/// <summary>
/// One entry of the player's earlier wave results; Init must run before SetData because SetData
/// writes to the labels Init looks up.
/// </summary>
public class WaveBeforeInfoItem : MonoBehaviour {

    UILabel lbTime;
    UILabel lbScore;
    UILabel lbRank;
    UILabel lbStage;
    UILabel lbRankTitle;

    public void Init() {
        lbTime = transform.Find("LabelTitle").GetComponent<UILabel>();
        lbScore = transform.Find("LabelScore").GetComponent<UILabel>();
        lbRank = transform.Find("LabelRank").GetComponent<UILabel>();
        lbStage = transform.Find("LabelStage").GetComponent<UILabel>();
        lbRankTitle = transform.Find("LabelRankTitle").GetComponent<UILabel>();
    }

    public void SetData(noblesse.Packet.WaveDungeonInfo.Ack.WaveList data) {
        // The round number of the entry goes in the label looked up as LabelTitle, so the field
        // called lbTime carries the round, not a time.
        lbTime.text = data.wave_inning.ToString();
        lbScore.text = string.Format(LanguageManager.GetText("UiText_357"), data.wave_info.wave_score);
        // The rank and rank-title labels receive the same comma-grouped ranking text, e.g. a
        // ranking of 12345 is passed to the format as "12,345".
        lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), Util.NumToCommaStr(data.ranking));
        lbStage.text = string.Format(LanguageManager.GetText("UiText_358"), data.wave_info.wave_stage);
        lbRankTitle.text = string.Format(LanguageManager.GetText("UiText_159"), Util.NumToCommaStr(data.ranking));
    }
}

/// <summary>
/// One row of the wave ranking list; the widget calls Init once per row, including rows cloned
/// later, then calls draw each time the list is redrawn.
/// </summary>
public class WaveRankItemRenderer : MonoBehaviour
{
    UILabel lbRank;
    UISprite spCharIcon;
    UILabel lbLevel;
    UILabel lbName;
    UILabel lbTime;
    UILabel lbWave;

    NoblessButton btnHome;

    WaveRankInfo m_info;

    public void Init()
    {
        lbRank = transform.Find("SpriteRank/LabelRank").GetComponent<UILabel>();
        spCharIcon = transform.Find("SpriteCharIcon").GetComponent<UISprite>();
        lbLevel = transform.Find("LabelLevel").GetComponent<UILabel>();
        lbName = transform.Find("LabelName").GetComponent<UILabel>();
        lbTime = transform.Find("LabelTime").GetComponent<UILabel>();
        lbWave = transform.Find("LabelWave").GetComponent<UILabel>();
        btnHome = transform.Find("btnHome").GetComponent<NoblessButton>();
        // The home button sends its click to OnClickVisit on this row by method name, so renaming
        // that method breaks the button.
        btnHome.setMethod(gameObject, "OnClickVisit", string.Empty, string.Empty);
    }

    public void draw(WaveRankInfo info)
    {
        // The info is kept so the visit handler can later use the name, level and account id of
        // whichever player this row last drew.
        m_info = info;
        CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_info.leaderInfo.item_id);
        // If the leader's character id has no table entry, the icon keeps whatever sprite it
        // showed before, possibly from an earlier player drawn into this pooled row.
        if (charData != null)
        {
            spCharIcon.spriteName = charData.basePath;
        }

        lbLevel.text = "Lv." + m_info.level;
        // A title is prefixed to the name only when it is non-empty, giving "Title Name"; an empty
        // title shows the bare name.
        if (m_info.FierceBattleTitle == string.Empty)
        {
            lbName.text = m_info.charName;
        }
        else
        {
            lbName.text = m_info.FierceBattleTitle + " " + m_info.charName;
        }

        lbTime.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(m_info.waveInfo.wave_score));
        // A wave score of zero shows "-" instead of a rank number, so players with no score get no
        // rank.
        lbRank.text = m_info.waveInfo.wave_score == 0 ? "-" : string.Format(LanguageManager.GetText("UiText_159"), m_info.rank);
        lbWave.text = string.Format(LanguageManager.GetText("UiText_358"), m_info.waveInfo.wave_stage);
    }

    void OnClickVisit()
    {
        // Rows are matched to the local player by nickname, not by account id; clicking your own
        // row shows a toast and no visit starts.
        if (m_info.charName.Equals(Singleton<WorldData>.Instance.m_playerData.NickName))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_359"));
            return;
        }

        VisitUser();
    }

    private void VisitUser()
    {
        FriendVisit.Instance.OnVisit(m_info.charName, m_info.level, m_info.accountUid);
    }
}

/// <summary>
/// One reward tier row: the rank range text plus up to two reward columns, a main currency slot and
/// an optional emblem slot.
/// </summary>
public class WaveRankRewardItem : MonoBehaviour
{
    UISprite spRankIcon;
    UILabel lbRank;
    UILabel lbRubyReward;
    UISprite spRubyRewardIcon;

    UILabel lbBlasonRewardReward;
    UISprite spBlasonRewardRewardIcon;

    public void Init()
    {
        spRankIcon = transform.Find("SpriteRankIcon").GetComponent<UISprite>();
        lbRank = transform.Find("LabelRank").GetComponent<UILabel>();

        //문장 보유량 컬럼 찾기
        Transform boInfo = transform.Find("BlasonInfo/LabelReward");
        // The emblem column is optional; when its children are missing these fields stay null and
        // SetData skips emblem rewards.
        if (boInfo != null)
        {
            lbBlasonRewardReward = boInfo.GetComponent<UILabel>();
        }

        boInfo = transform.Find("BlasonInfo/SpriteRewardIcon");
        if (boInfo != null)
        {
            spBlasonRewardRewardIcon = boInfo.GetComponent<UISprite>();
        }

        //루비 보유량 컬럼 찾기
        Transform rubyInfo = transform.Find("RubyInfo/LabelReward");
        if (rubyInfo != null)
        {
            lbRubyReward = rubyInfo.GetComponent<UILabel>();
        }
        else
        {
            // Layouts without a RubyInfo group fall back to a root-level LabelReward, forced to
            // font size 20 and moved to x = 200 on the row.
            lbRubyReward = transform.Find("LabelReward").GetComponent<UILabel>();
            lbRubyReward.fontSize = 20;
            lbRubyReward.transform.localPosition = new Vector3(200.0f, 0.0f, 0.0f);
        }

        rubyInfo = transform.Find("RubyInfo/SpriteRewardIcon");
        if (rubyInfo != null)
        {
            spRubyRewardIcon = rubyInfo.GetComponent<UISprite>();
        }
        else
        {
            // Without the grouped icon the root-level SpriteRewardIcon is used; if neither exists
            // GetComponent runs on a null Transform and Init throws.
            spRubyRewardIcon = transform.Find("SpriteRewardIcon").GetComponent<UISprite>();
        }
    }



    /// <summary>
    /// Chooses a unit text and icon by data.type, builds the rank range text, then fills the reward
    /// slots by one of three branches chosen from category and rewardIndex.
    /// </summary>
    public void SetData(RewardRankingData data, RankRewardType type = RankRewardType.None)
    {
        string strRank = string.Empty;
        string strSprite = string.Empty;
        switch (data.type)
        {
            case 1:
                strRank = LanguageManager.GetText("UiText_5538"); //위
                strSprite = string.Empty;
                break;

            case 2:
                strRank = "% ";
                strSprite = string.Empty;
                break;

            case 3:
                // Type 3 is a league tier: minRank is used both as the key into PVPLeagueInfoDic
                // for the name and to pick the emblem sprite.
                strRank = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[data.minRank].leagueName;
                // The emblem number counts down from the dictionary size, e.g. 5 leagues and
                // minRank 1 give the prefix followed by 4.
                strSprite = CONTENT_SPRITE_NAME.EMBLEM_NAME_PREFIX + (Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic.Count - data.minRank);
                break;

            default:
				strRank = LanguageManager.GetText("UiText_5603"); //등
                strSprite = string.Empty;
                break;
        }

        spRankIcon.spriteName = strSprite;

        string strMin = string.Empty;
        // A single rank shows once, e.g. 3 with type 1 gives "3" plus that unit text; a league
        // tier shows only the league name without the number.
        if (data.minRank.Equals(data.maxRank))
        {
            if (data.type.Equals(3))
            {
                strMin = strRank;
            }
            else
            {
                strMin = data.minRank + strRank;
            }
        }
        else
        {
            // A span shows both ends with the unit after each, e.g. type 2 with 1 and 10 gives "1%
            // ~ 10% ".
            strMin = string.Concat(data.minRank.ToString(), strRank, " ~ ", data.maxRank.ToString(), strRank);
        }

		lbRank.text = strMin;

        // The four power-warfare reward categories read their items from the reward table instead
        // of using RubyAmount.
        if (data.category == DungeonStartIdx.Win_PowerWarFareReward ||
            data.category == DungeonStartIdx.Draw_PowerWarFareReward ||
            data.category == DungeonStartIdx.Lose_PowerWarFareReward ||
            data.category == DungeonStartIdx.Person_PowerWarFareReward)
        { 
            List<RewardTableData> rewards = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(data.rewardIndex);

            for (int idx = 0; idx < rewards.Count; ++idx)
            {
                // Item index 1 goes in the main slot with the BloodStone atlas; later entries with
                // index 1 overwrite earlier ones.
                if (rewards[idx].itemIndex == 1)
                {
                    spRubyRewardIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
                    spRubyRewardIcon.spriteName = rewards[idx].itemIndex.ToString();
                    // MakePixelPerfect resets the sprite to its native size first, so the 0.3
                    // scale that follows always shrinks from that size, not from a previous scale.
                    spRubyRewardIcon.MakePixelPerfect();
                    spRubyRewardIcon.transform.localScale = Vector3.one * 0.3f;
                    lbRubyReward.text = string.Format(LanguageManager.GetText("UiText_969"), rewards[idx].maxAmount);
                }
                else if (rewards[idx].itemIndex == 24 && spBlasonRewardRewardIcon != null && lbBlasonRewardReward != null)
                {
                    spBlasonRewardRewardIcon.spriteName = rewards[idx].itemIndex.ToString();
                    lbBlasonRewardReward.text = string.Format(LanguageManager.GetText("UiText_5606"), rewards[idx].maxAmount);
                }
            }
        }
        else if (data.rewardIndex == 0) //전투력 랭킹 랭커 보상 보상
        {
            spRubyRewardIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
            spRubyRewardIcon.spriteName = "1";
            spRubyRewardIcon.MakePixelPerfect();
            spRubyRewardIcon.transform.localScale = Vector3.one * 0.3f;
            lbRubyReward.text = string.Format(LanguageManager.GetText("UiText_969"), data.RubyAmount);
        }
        else
        {
            // Only the first entry of the reward list is used for the icon and item name; the
            // shown amount still comes from data.RubyAmount, not from the table entry.
            ItemTableData rewardData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(data.rewardIndex)[0].itemIndex);
            if (rewardData != null)
            {
                spRubyRewardIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
                spRubyRewardIcon.spriteName = rewardData.iconName;
                spRubyRewardIcon.MakePixelPerfect();
                spRubyRewardIcon.transform.localScale = Vector3.one * 0.3f;

                string strReward = rewardData.name + " " + data.RubyAmount.ToString();
                lbRubyReward.text = string.Format(LanguageManager.GetText("UiText_5723"), strReward);
            }
        }

        // The row is activated only after all texts are set, so a pooled row never appears with
        // stale values.
        gameObject.transform.gameObject.SetActive(true);
    }
}

/// <summary>
/// The wave ranking screen: a Top/Friend tab pair, a pooled scroll list of rows, the player's own
/// score and rank panel and a reward gauge slider.
/// </summary>
public class WaveRankWidget : MonoBehaviour
{
    //스크롤뷰
    UIScrollView m_scrollView;
    UIGrid m_grid;
    List<WaveRankItemRenderer> m_items;
    NoblessButton btnMoreLoad;

    //팁
    UIToggle m_btnRankTop;
    UIToggle m_btnRankFriend;
    NoblessButton m_btnHelp;
    NoblessButton m_btnHof;

    //데이터 및 내정보
    WaveListType m_curType = WaveListType.Top;
    UILabel m_lbMyScore;
    UILabel m_lbMyRank;
    RewardGuageSlider m_rewardSlider;
    /// <summary>
    /// True until the first Draw; that call fetches the player's own wave data first, because
    /// DrawMyInfo reads it.
    /// </summary>
    bool m_isMyInfo = true;

    public void Init()
    {
        m_scrollView = transform.Find("Scroll View").GetComponent<UIScrollView>();
        m_grid = transform.Find("Scroll View/Grid").GetComponent<UIGrid>();
        // Rows already placed under the grid, inactive ones included, form the initial pool;
        // AddSlot clones the first one, so the grid needs at least one row.
        m_items = new List<WaveRankItemRenderer>(m_grid.GetComponentsInChildren<WaveRankItemRenderer>(true));
        btnMoreLoad = m_grid.transform.Find("MoreLoad").GetComponent<NoblessButton>();
        // The MoreLoad button reruns GetData for the current tab; it starts hidden here.
        btnMoreLoad.setMethod(gameObject, "GetData", string.Empty, string.Empty);
        btnMoreLoad.gameObject.SetActive(false);
        foreach (var i in m_items)
        {
            i.Init();
        }

        m_btnRankTop = transform.Find("btnRankTop").GetComponent<UIToggle>();
        m_btnRankTop.onChange.Add(new EventDelegate(this, "OnClickRank"));
        m_btnRankTop.GetComponent<UIToggleAddOn>().Init();
        m_btnRankFriend = transform.Find("btnRankFriend").GetComponent<UIToggle>();
        m_btnRankFriend.onChange.Add(new EventDelegate(this, "OnClickRank"));
        m_btnRankFriend.GetComponent<UIToggleAddOn>().Init();

        m_lbMyScore = transform.Find("WaveMyInfo/Myinfo/LabelScore").GetComponent<UILabel>();
        m_lbMyRank = transform.Find("WaveMyInfo/Myinfo/LabelRank").GetComponent<UILabel>();
        m_rewardSlider = transform.Find("WaveMyInfo/playreward").GetComponent<RewardGuageSlider>();
        // The slider reports its three clicks through events: info opens past results, reward
        // claims the rank reward, score reward claims a gauge reward.
        m_rewardSlider.Init(Constant.Examine_Day, Constant.Examine_Time, 1, 5, "00197");
        m_rewardSlider.OnClickInfo += ShowBeforeInfo;
        m_rewardSlider.OnClickReward += GetRakingReward;
        m_rewardSlider.OnClickScoreReward += OnClickScoreReward;

        m_btnHelp = transform.Find("btnHelp").GetComponent<NoblessButton>();
        m_btnHelp.setMethod(gameObject, "ShowHelpUI", string.Empty, string.Empty);

        m_btnHof = transform.Find("btnHof").GetComponent<NoblessButton>();
        m_btnHof.setMethod(gameObject, "OnClickHOF", string.Empty, string.Empty);
    }

    void OnClickRank()
    {
        Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
        // The tab type is taken from whichever toggle is selected in the Wave_Rank_Tab group, not
        // from which toggle raised the event.
        GameObject button = UIToggleAddOn.GetSelectToggle(UI_TOGGLE_GROUP.Wave_Rank_Tab);
        if (button == m_btnRankTop.gameObject)
        {
            m_curType = WaveListType.Top;
        }
        else if (button == m_btnRankFriend.gameObject)
        {
            m_curType = WaveListType.Friend;
        }
        else
        {
            Debuger.LogError("undefined button : " + button.name);
        }

        GetData();
        // The scroll view is reset right after the request or redraw starts, so each tab change
        // starts at the top.
        m_scrollView.ResetPosition();
    }

    /// <summary>
    /// Redraws the Top or Friend list from cached rank data; the first call only requests the
    /// player's info and hides all rows, and the reply restarts the flow through GetData.
    /// </summary>
    void Draw()
    {
        List<WaveRankInfo> list = Singleton<WorldData>.Instance.m_rankData.GetWaveRankList(m_curType);
        if (m_isMyInfo)
        {
            m_isMyInfo = false;
            GetMyInfo();
            for (int i = 0; i < m_items.Count; i++)
            {
                m_items[i].gameObject.SetActive(false);
            }
            return;
        }

        if (m_curType.Equals(WaveListType.Top))
        {
            // Top lists are ordered by the server rank ascending; friend lists here are ordered by
            // score descending.
            list.Sort((d1, d2) =>
            {
                return d1.rank.CompareTo(d2.rank);
            });
        }
        else
        {
            list.Sort((d1, d2) =>
            {
                return d2.waveInfo.wave_score.CompareTo(d1.waveInfo.wave_score);
            });
        }

        // The pool only grows, never shrinks; extra rows are hidden below instead of destroyed.
        if (m_items.Count < list.Count)
        {
            //슬롯 추가
            AddSlot(list.Count);
        }

        int count = list.Count;
        for (int i = 0; i < count; i++)
        {
            WaveRankItemRenderer item = m_items[i];
            item.draw(list[i]);
            m_items[i].gameObject.SetActive(true);
        }

        //비활성화 슬롯
        for (int i = count; i < m_items.Count; i++)
        {
            m_items[i].gameObject.SetActive(false);
        }

        //더보기 버튼 위치 갱신 & 갱신
        btnMoreLoad.transform.SetSiblingIndex(m_items.Count);
        m_grid.Reposition();

        // The player's panel is refreshed after the rows on every full redraw.
        DrawMyInfo();
    }

    /// <summary>
    /// Clones the first pooled row until the pool holds count rows, e.g. 10 rows and count 25 adds
    /// 15; each clone is parented to the grid at unit scale and initialised.
    /// </summary>
    void AddSlot(int count)
    {
        WaveRankItemRenderer temp = m_items[0];
        Transform pref = temp.transform;
        for (int i = m_items.Count; i < count; i++)
        {
            Transform tr = (Transform)Instantiate(pref);
            WaveRankItemRenderer itemRenderer = tr.GetComponent<WaveRankItemRenderer>();
            m_items.Add(itemRenderer);
            tr.parent = m_grid.transform;
            tr.localScale = Vector3.one;
            itemRenderer.Init();
        }

        //밀림 대비 즉시 갱신
        m_grid.Reposition();
    }

    /// <summary>
    /// Serves the current tab from cache while the last refresh is younger than
    /// MAX_RANK_REFRESH_TIME seconds; otherwise sends a WAVE_RANKING_LIST request with type 1 for
    /// Top or 2 for Friend.
    /// </summary>
    public void GetData()
    {
        var lastRefreshTime = Singleton<WorldData>.Instance.m_rankData.GetWaveLastRefreshTime(m_curType);
        if ((DateTime.Now - lastRefreshTime).TotalSeconds < Constant.MAX_RANK_REFRESH_TIME)
        {
            if (m_curType == WaveListType.Friend)
            {
                List<WaveRankInfo> waveInfoList = Singleton<WorldData>.Instance.m_rankData.GetWaveRankList(m_curType);
                // Friends are ordered by score descending with ties broken by ascending account
                // id, so equal scores get a stable order.
                waveInfoList.Sort(delegate (WaveRankInfo x, WaveRankInfo y)
                {
                    if (x.waveInfo.wave_score.Equals(y.waveInfo.wave_score))
                    {
                        return x.accountUid.CompareTo(y.accountUid);
                    }
                    return y.waveInfo.wave_score.CompareTo(x.waveInfo.wave_score);
                });

                for (int wave_Index = 0; wave_Index < waveInfoList.Count; ++wave_Index)
                {
                    // Friend ranks are assigned here from list position, e.g. scores 500 (uid 7),
                    // 500 (uid 3), 300 give uid 3 rank 1, uid 7 rank 2 and the 300 rank 3.
                    waveInfoList[wave_Index].rank = wave_Index + 1;
                }

                if (m_items.Count < waveInfoList.Count)
                {
                    //슬롯 추가
                    AddSlot(waveInfoList.Count);
                }

                for (int i = 0; i < waveInfoList.Count; i++)
                {
                    WaveRankItemRenderer item = m_items[i];
                    item.draw(waveInfoList[i]);
                    m_items[i].gameObject.SetActive(true);
                }

                //비활성화 슬롯
                for (int i = waveInfoList.Count; i < m_items.Count; i++)
                {
                    m_items[i].gameObject.SetActive(false);
                }

                //더보기 버튼 위치 갱신 & 갱신
                btnMoreLoad.transform.SetSiblingIndex(m_items.Count);
                m_grid.Reposition();

                // The friend path resets the scroll to its start instead of calling Draw, so it
                // never updates the player's panel.
                m_scrollView.SetDragAmount(0.0f, 0.0f, false);
            }
            else
            {
                Draw();
            }
            return;
        }

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.WAVE_RANKING_LIST;
        req.wave_ranking_list = new noblesse.Packet.WaveRankingList.Req();
        switch (m_curType)
        {
            // For None the type is left at its default and the request is still sent.
            case WaveListType.None:
                break;
            case WaveListType.Top:
                req.wave_ranking_list.type = 1;
                break;
            case WaveListType.Friend:
                req.wave_ranking_list.type = 2;
                break;
            default:
                Debuger.LogError("undefined type" + m_curType);
                break;
        }

        // Friend replies go to a handler that sorts and ranks locally; Top replies go through
        // Draw.
        if (m_curType == WaveListType.Friend)
        {
            Singleton<NetworkManager>.Instance.Send(req, OnReceiveFriendGetData);
        }
        else
        {
            Singleton<NetworkManager>.Instance.Send(req, OnReceiveGetData);
        }
    }

    void OnReceiveFriendGetData(noblesse.Ack res)
    {
        // The reply is stored for m_curType as it is when the reply arrives, not when the request
        // was sent.
        Singleton<WorldData>.Instance.m_rankData.UpdateWaveRankInfo(m_curType, res.wave_ranking_list.wave_rank);

        List<WaveRankInfo> waveInfoList = Singleton<WorldData>.Instance.m_rankData.GetWaveRankList(m_curType);
        waveInfoList.Sort(delegate (WaveRankInfo x, WaveRankInfo y)
        {
            if (x.waveInfo.wave_score.Equals(y.waveInfo.wave_score))
            {
                return x.accountUid.CompareTo(y.accountUid);
            }
            return y.waveInfo.wave_score.CompareTo(x.waveInfo.wave_score);
        });

        for (int wave_Index = 0; wave_Index < waveInfoList.Count; ++wave_Index)
        {
            waveInfoList[wave_Index].rank = wave_Index + 1;
        }

        if (m_items.Count < waveInfoList.Count)
        {
            //슬롯 추가
            AddSlot(waveInfoList.Count);
        }

        for (int i = 0; i < waveInfoList.Count; i++)
        {
            WaveRankItemRenderer item = m_items[i];
            item.draw(waveInfoList[i]);
            m_items[i].gameObject.SetActive(true);
        }

        //비활성화 슬롯
        for (int i = waveInfoList.Count; i < m_items.Count; i++)
        {
            m_items[i].gameObject.SetActive(false);
        }

        //더보기 버튼 위치 갱신 & 갱신
        btnMoreLoad.transform.SetSiblingIndex(m_items.Count);
        m_grid.Reposition();

        m_scrollView.SetDragAmount(0.0f,0.0f, false);
    }

    void OnReceiveGetData(noblesse.Ack res)
    {
        Singleton<WorldData>.Instance.m_rankData.UpdateWaveRankInfo(m_curType, res.wave_ranking_list.wave_rank);

        // DrawMyInfo runs before Draw; on a first Draw the player's data is then requested instead
        // of drawing rows.
        DrawMyInfo();
        Draw();
    }

    void GetMyInfo()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.WAVE_DUNGEON_INFO;
        req.wave_dungeon_info = new noblesse.Packet.WaveDungeonInfo.Req();
        // info_type 1 requests the current data; GetBeforeInfo uses 2 for the past results list.
        req.wave_dungeon_info.info_type = 1;
        Singleton<NetworkManager>.Instance.Send(req, OnReciveGetMyInfo);
    }

    void OnReciveGetMyInfo(noblesse.Ack res)
    {
        // The stored data is replaced entirely, which clears any wave_list loaded earlier, then
        // the ranking is loaded again.
        Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData = MyWaveDungeonInfo.Convert(res.wave_dungeon_info);
        GetData(); //이 프로토콜을 마치고 랭킹정보를 갱신
    }

    void DrawMyInfo()
    {
        MyWaveDungeonInfo info = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;
        m_lbMyScore.text = string.Format(LanguageManager.GetText("UiText_360"), Util.NumToCommaStr(info.cur_info.wave_score), info.cur_info.wave_stage);

        // Only shown for ranks past 1000: e.g. rank 1500 of 11000 gives 500 / 10000 * 100 = 5.0,
        // printed as "5.0" by the N1 format.
        float percent = ((info.cur_ranking - 1000) / ((float)info.total_cnt - 1000)) * 100;
        string strRank = string.Empty;
        // Ranks up to 1000 show the plain number; above that, the number with its percentage.
        if (info.cur_ranking > 1000)
        {
            strRank = string.Format(LanguageManager.GetText("UiText_361"), info.cur_ranking, percent.ToString("N1"));
        }
        else
        {
            strRank = string.Format(LanguageManager.GetText("UiText_159"), info.cur_ranking);
        }
        m_lbMyRank.text = strRank;
        // The slider gets the gauge score, last claimed gauge reward and whether a rank reward is
        // claimable.
        m_rewardSlider.Draw(info.guage_score, info.guage_last_reward, info.rank_reward, 2);
    }

    void ShowBeforeInfo()
    {
        MyWaveDungeonInfo info = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;
        // The past results list is loaded only on first use; the reply handler calls this method
        // again, which then opens the screen.
        if (info.wave_list == null)
        {
            GetBeforeInfo();
            return;
        }

        LobbyUIManager.Instance.Open(UI_Type.WaveDungeonAddInfo);
    }

    void GetBeforeInfo()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.WAVE_DUNGEON_INFO;
        req.wave_dungeon_info = new noblesse.Packet.WaveDungeonInfo.Req();
        req.wave_dungeon_info.info_type = 2;
        Singleton<NetworkManager>.Instance.Send(req, OnReciveGetBeforeInfo);
    }

    void OnReciveGetBeforeInfo(noblesse.Ack res)
    {
        Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.wave_list = res.wave_dungeon_info.wave_list;
        GetData(); //이 프로토콜을 마치고 랭킹정보를 갱신
        ShowBeforeInfo();
    }

    void GetRakingReward()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.WAVE_RANK_REWARD;
        Singleton<NetworkManager>.Instance.Send(req, OnReciveGetRakingReward);
    }

    void OnReciveGetRakingReward(noblesse.Ack res)
    {
        // Reward index 0 is treated as no reward: the method logs and returns before the reward
        // button is disabled.
        if (res.wave_rank_reward.reward_index == 0)
        {
            Debuger.LogError("reward is null == " + res.wave_rank_reward.reward_index);
            return;
        }
        
        m_rewardSlider.SetRewardButtonAction(false);

        // The reward row is looked up by the reply's index, but only its RubyAmount is used.
        RewardRankingData reardData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingData(res.wave_rank_reward.reward_index);

        //일단 루비고정
        List<ItemData> items = new List<ItemData>();
        // Item index 1, the same index the reward rows draw in the main currency slot.
        ItemData rubyData = new ItemData(1);
        rubyData.amount = reardData.RubyAmount;
        items.Add(rubyData);

        //Custom Lobby Present
        EventLobbyPresent.instance.IsRefresh = true;
        LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);

        string strMyRank = LanguageManager.GetText("UiText_362");
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Reward_List, items, strMyRank, string.Empty);

        // Clearing the local flag makes the next DrawMyInfo pass false for the rank reward to the
        // slider.
        Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.rank_reward = false;
    }

    void OnClickScoreReward()
    {
        // The client requires at least 5 gauge points before asking the server; the same 5 is
        // subtracted locally on success.
        if (Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.guage_score < 5)
        {
            string strScoreText = string.Format(LanguageManager.GetText("sys.err.06"), "点数");
            CommonMsgBox.ShowToastMessage(strScoreText);
            return;
        }

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.WAVE_GUAGE_REWARD;
        Singleton<NetworkManager>.Instance.Send(req, OnReciveGetScoreReward);
    }

    void OnReciveGetScoreReward(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            //웨이브 아머는 비휘발에 1개인데 만약 추가되면 여기서 DungeonStartIdx를 보내야함
            RewardScoreTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetRewardScoreData(2, res.wave_guage_reward.reward_index);

            string strItemName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(data.RS_RewIndex).name;
            // The toast shows the item name from the score reward row and that row's amount.
            int amount = data.RS_RewAmount;
            CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_363"), strItemName, amount));

            Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.guage_last_reward = res.wave_guage_reward.reward_index;
            // The local score is lowered instead of re-fetched, e.g. 12 becomes 7, and DrawMyInfo
            // then redraws the gauge with it.
            Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData.guage_score -= 5;

            //Custom Lobby Present
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);

            DrawMyInfo();
        }
        else if (res.result == noblesse.Result.tag.QUEST_ACTION_LACK)
        {
            //보상 점수 포인트가 부족합니다
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_364"))));
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }


    void OnClickHOF()
    {
        hallOfFameType.curType = hallOfFameType.TYPE.WAVE_HALL_OF_FAME;
        LobbyUIManager.Instance.Open(UI_Type.HallOfFame);
    }

    void ShowHelpUI()
    {
        Util.CafeLinkHelp(CAFELINK_CATEGORY.GAME, CAFELINK_DETAIL_CATEGORY.WAVE_REWARD);
    }
}

//이펙트 포함 팝업 출력
public class popupWithEffect : MonoBehaviour
{
    struct textPack
    {
        public string strTitle;
        public string strSub;
    }

    /// <summary>
    /// The dark backdrop button sends clicks to OnClickNext by method name.
    /// </summary>
    UIButtonMessage  m_btn;
    GameObject m_Group;
    UILabel m_lbTitle;
    UILabel m_lbSub;
    GameObject m_lbNext;

    UITweener[] tweeners;

    /// <summary>
    /// Pages are shown in the order AddPack queued them; Show and Next consume them.
    /// </summary>
    Queue<textPack> m_textPackList = new Queue<textPack>();

    public void Init()
    {
        m_btn = transform.Find("dark").GetComponent<UIButtonMessage>();
        m_btn.target = this.gameObject;
        m_btn.functionName = "OnClickNext";

        m_Group = transform.Find("group").gameObject;
        m_lbTitle = m_Group.transform.Find("LabelTitle").GetComponent<UILabel>();
        m_lbSub = m_Group.transform.Find("LabelSub").GetComponent<UILabel>();
        m_lbNext = m_Group.transform.Find("LabelNext").gameObject;

        tweeners = m_Group.GetComponentsInChildren<UITweener>();

        // Init ends closed, so the popup stays hidden until Show is called with pages queued.
        Close();
    }

    void OnClickNext()
    {
        // Clicks are ignored until the one-second gate started by Next has passed.
        if (Nextable)
        {
            Next();
        }
    }

    public void Show()
    {
        // Showing with an empty queue closes the popup; showing while already open does nothing,
        // and pages added meanwhile appear on later clicks.
        if (m_textPackList.Count <= 0)
        {
            Close();
            return;
        }
        else if (gameObject.activeSelf)
            return;

        // The object is activated before Next, because Next starts a coroutine, which needs an
        // active GameObject.
        gameObject.SetActive(true);
        Next();
    }

    void Next()
    {
        if (m_textPackList.Count <= 0)
        {
            Close();
            return;
        }

        m_lbNext.SetActive(false);
        textPack next = m_textPackList.Dequeue();
        m_lbTitle.text = next.strTitle;
        m_lbSub.text = next.strSub;

        // Every tween in the group restarts from its beginning, so each page replays the entry
        // animation.
        foreach(UITweener tweener in tweeners)
        {
            tweener.ResetToBeginning();
            tweener.PlayForward();
        }

        StartCoroutine(changeClickable());
    }

    void Close()
    {
        // Hiding the label also ends the gate, and deactivating the object stops any running gate
        // coroutine.
        Nextable = false;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Keeps clicks blocked for one second after a page appears, then allows the next one.
    /// </summary>
    IEnumerator changeClickable()
    {
        Nextable = false;
        yield return new WaitForSeconds(1f);

        Nextable = true;
    }

    /// <summary>
    /// The visibility of the LabelNext object is the click gate itself: showing the label is what
    /// allows the next click.
    /// </summary>
    bool Nextable
    {
        get
        {
            return m_lbNext.activeSelf;
        }
        set
        {
            m_lbNext.SetActive(value);
        }
    }

    public void AddPack(string in_title, string in_sub)
    {
        m_textPackList.Enqueue(new textPack() { strTitle = in_title, strSub = in_sub });
    }
}
