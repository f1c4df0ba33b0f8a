/*
 * Shows the player's PVP summary and hands off to entry, reward, detail and hall-of-fame windows.
 * UiInit builds the child widgets, hooks the reward slider's three events to local handlers, then
 * requests the player's PVP info; the reply is stored in the shared WorldData PVPInfo and drawn.
 * The reward handlers send requests and, on reply, update that same shared PVPInfo before calling
 * Draw, so the slider and the MyInfo block always render from it. MyInfo is a plain holder of
 * label references that formats league, record, score, rank and streak text.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using NetWork;

public class WindowPVPInfo : WindowBase
{
    //Child 컴포넌트 등
    private MyInfo m_myInfo;
    NoblessButton btnInto;

    private PvpRankInfoUi m_rankInfo;
    private RewardGuageSlider m_rewardSlider;
    NoblessButton m_btnHof;

    public override void UiInit()
    {
        base.UiInit();

        m_myInfo = new MyInfo();
        m_myInfo.Init(transform.Find("myInfo"));

        m_rankInfo = transform.Find("rankInfo").GetComponent<PvpRankInfoUi>();
        m_rankInfo.Init();

        m_rewardSlider = transform.Find("playreward").GetComponent<RewardGuageSlider>();
        // The slider is given the examine day and time constants plus the fixed arguments 1, 5 and
        // "00197"; the 5 matches the playScore threshold checked in GetScoreReward.
        m_rewardSlider.Init(NobDefine.Constant.Examine_Day, NobDefine.Constant.Examine_Time, 1, 5, "00197");
        m_rewardSlider.OnClickInfo += OnClickInfo;
        m_rewardSlider.OnClickReward += GetRankReward;
        m_rewardSlider.OnClickScoreReward += GetScoreReward;

        btnInto = transform.Find ("btnInto").GetComponent<NoblessButton>();
        btnInto.soundFileName = "ui_btn_start";
        btnInto.setMethod(gameObject, "OnClickInto", "", "");

        m_btnHof = transform.Find("btnHof").GetComponent<NoblessButton>();
        m_btnHof.setMethod(gameObject, "OnClickHOF","","");

        // The info request is sent at init, so the first draw happens in the reply rather than
        // here.
        GetMyPvpInfo();
    }

    void GetMyPvpInfo()
    {
        Req req = new Req();

        req.protocol = Protocol.name.GET_PVP_INFO;

        NetworkManager.Instance.Send(req, OnReciveGetMyPvpInfo);
    }

    void OnReciveGetMyPvpInfo(Ack res)
    {
        // Stores the server's PVP info in shared player data before drawing, since DrawMyInfo
        // reads only from there.
        Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.SetData(res.get_pvp_info);
        
        // UI 업데이트.
        DrawMyInfo();

        // 재대전 세팅 알람.
        if(null != LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.CheckPvpRematching();
        }
    }
    
    void OnClickInfo()
    {
        LobbyUIManager.Instance.Open (NobDefine.UI_Type.PVP_AddInfo);
    }

    void GetRankReward()
    {
        Req req = new Req();

        req.protocol = Protocol.name.PVP_RANK_REWARD;

        NetworkManager.Instance.Send(req, OnReciveRankReward);
    }

    void OnReciveRankReward(Ack res)
    {
        // A zero index in either reward field stops processing after logging, which leaves the
        // reward button enabled and the league-reward flag unchanged.
        if (res.pvp_rank_reward.league_reward == 0
            || res.pvp_rank_reward.total_reward == 0)
        {
            Debuger.LogError("reward is null == " + res.pvp_rank_reward.league_reward + " :: " + res.pvp_rank_reward.total_reward);
            return;
        }
        m_rewardSlider.SetRewardButtonAction (false);

        // The league index and the total-rank index select table rows whose RubyAmount values
        // become the two entries in the reward popup.
        var leage = Singleton<WorldData>.Instance.m_tableLoader.GetPvpLeagueInfoData(res.pvp_rank_reward.league_reward);
        var allRank = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingData(res.pvp_rank_reward.total_reward);

        List<ItemData> items = new List<ItemData>();
        
        var rewardItem = new ItemData(1);
        rewardItem.amount = leage.RubyAmount;
        items.Add(rewardItem);
         
        var rewardAllRank = new ItemData(1);
        rewardAllRank.amount = allRank.RubyAmount;
        items.Add(rewardAllRank);

        EventLobbyPresent.instance.IsRefresh = true;
        LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);

        string title = LanguageManager.GetText("UiText_953");
        string content = string.Format(LanguageManager.GetText("UiText_954"), leage.leagueName);

        LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Reward_List, items, title, content);

        // 리그 받음체크, 전체 랭킹 보상 받음.
        Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.isGettingLeagueReward = false;
        
        Draw();
    }
    
    void GetScoreReward()
    {
        // Fewer than 5 points shows a toast and sends nothing, so the server is asked only when
        // the local score can cover a claim.
        if (Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.playScore < 5)
        {
            string err = string.Format(LanguageManager.GetText("sys.err.06"), "点数");
            CommonMsgBox.ShowToastMessage(err);
            return;
        }

        Req req = new Req();

        req.protocol = Protocol.name.PVP_GUAGE_REWARD;

        // 점수 획득이라 네트워크 매니저 ui 처리 안함.
        NetworkManager.Instance.Send(req, OnReciveScoreReward, OnReciveScoreReward, true);
    }

    void OnReciveScoreReward(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            NobTableData.RewardScoreTableData rewardScoreTable = Singleton<WorldData>.Instance.m_tableLoader.GetRewardScoreData(1, res.pvp_guage_reward.reward_index);
            string itemName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardScoreTable.RS_RewIndex).name;
            int count = rewardScoreTable.RS_RewAmount;
            
			CommonMsgBox.ShowToastMessage(string.Format(LanguageManager.GetText("UiText_363"), itemName, count));

            // Server 에 받은 것 넣어준다.
            Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.lastPlayRewardIdx = res.pvp_guage_reward.reward_index;

            // Client 에서 뺄 내용은 뺀다.
            Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.playScore -= 5;

            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            
            Draw();
        }
        else
        {
            // Failures are passed to the network manager's error handler, since this request
            // suppressed its default handling.
            NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    void OnClickInto()
    {
        // 좌측 메뉴에서 가져온 UI 인 경우, 바로 입장될 수 있도록 조치하기 위함.
        Singleton<WorldData>.Instance.m_playerData.m_StageData.SetLastInfo(Define.DungeonMode.PVP_MODE, 2001);
        Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.PVP_MODE, 2001);

        LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
    }

    protected override void Draw()
    {
        base.Draw();
        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_PVP);
        DrawMyInfo();
        m_rankInfo.SetActive();
    }

    private void DrawMyInfo()
    {
        PVPInfo _pvpInfo = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo;
        m_rewardSlider.Draw(_pvpInfo.playScore, _pvpInfo.lastPlayRewardIdx, _pvpInfo.isGettingLeagueReward, 1);
        m_myInfo.Draw(_pvpInfo);
    }

    void OnClickHOF()
    {
        hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.HallOfFame);
    }

#region Child Compoent
    private class MyInfo
    {
        public UISprite spEmblem;
        public UILabel lbLeague;
        public UILabel lbWinLose;     // 승, 패
        public UILabel lbWinLoseRate; // 승률
        public UILabel lbScore;
        public UILabel lbAllRank;
        public UILabel lbStreakWin;
        GameObject m_infoHide;
        
        public void Init(Transform parent)
        {
            spEmblem = parent.Find("SpriteEmblem").GetComponent<UISprite>();
            lbLeague = parent.Find("LabelLeague").GetComponent<UILabel>();
            lbWinLose = parent.Find("LabelWinLose").GetComponent<UILabel>();
            lbWinLoseRate = parent.Find("LabelWinLose/rate").GetComponent<UILabel>();
            lbScore = parent.Find("LabelScore").GetComponent<UILabel>();
            lbAllRank = parent.Find("LabelAllRank").GetComponent<UILabel>();
            lbStreakWin = parent.Find("LabelStreakWin").GetComponent<UILabel>();

            m_infoHide = parent.Find("InfoHide").gameObject;
        }

        public void Draw(PVPInfo p)
        {
            // 리그 이미지, 명칭 
            lbLeague.text = p.curLeagueData.leagueName;
            // The emblem suffix counts down from the table size; with 15 entries, tableIndex 12
            // gives suffix 3.
            int index = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic.Count - p.curLeagueData.tableIndex;
            spEmblem.spriteName = NobDefine.CONTENT_SPRITE_NAME.EMBLEM_NAME_PREFIX + index;
            spEmblem.MakePixelPerfect();

            // 승, 패
            int totalCnt = p.winCnt + p.loseCnt;
            // The hide overlay is shown only when no games have been played, and the win rate is
            // then forced to 0 instead of dividing by zero; 3 wins and 1 loss gives 75.00.
            NGUITools.SetActive(m_infoHide, totalCnt == 0 ? true : false);
            float rate = totalCnt <= 0 ? 0.0f : (float)p.winCnt / (float)totalCnt * 100.0f;
            lbWinLose.text = string.Format(LanguageManager.GetText("UiText_339"), p.winCnt, p.loseCnt);
            lbWinLoseRate.text = string.Format(LanguageManager.GetText("UiText_955"), rate.ToString("N2"));

            //점수 표시
            lbScore.text = string.Format(LanguageManager.GetText("UiText_357"), p.score);
 
            //전체 랭킹
            rate = (p.allRank - 1000.0f) / ((float)p.TotalRankCount - 1000.0f) * 100.0f;
            lbAllRank.text = (p.allRank > 1000) ? string.Format(LanguageManager.GetText("UiText_361"), p.allRank, rate.ToString("N1"))
                                        : string.Format(LanguageManager.GetText("UiText_422"), p.allRank);

            // 연승 
            lbStreakWin.text = string.Format(LanguageManager.GetText("UiText_157"), p.streakWinCnt);
        }
    }
#endregion
}
