/*
 * Runs the screen for the fierce battle mode: five spot slots that show opponents already fought,
 * the current target and locked slots, plus the season's remaining time. The battle info is cached
 * in WorldData's fierce battle data and shared with other screens. Init, Close and
 * OnClickTeamSetting clear that cache, and Draw asks the server again whenever it is null. The
 * info response stores the data, checks for a new season, syncs the reserve decks and redraws the
 * spots. Touching the current spot checks the decks and stamina, then sends a ticket request whose
 * success takes one stamina and opens the matching window.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using noblesse;
using NetWork;

//맹소 전투 메인 화면
public class WindowFierceBattle : WindowBase
{
    private const int MAX_SPOT_COUNT = 5; //상대 스팟은 최대 5명

    private Transform m_transform = null;   //cache transform.
    private GameObject m_targetInfoPopup;
    /// <summary>
    /// Filled in Init with exactly MAX_SPOT_COUNT spots, in child order Spot0..Spot4, so a list
    /// index equals the spot index passed to OnClickSpot.
    /// </summary>
    private List<FierceBattleSpot> m_spotList;
    private UILabel m_remainTimeLabel; //남은시간

    /// <summary>
    /// Set to true only by a SUCCESS info response and to false by TEAM_INVALID or
    /// PVP_MATCH_NOT_USER. While false, OnClickSpot refuses the current target spot.
    /// </summary>
    private bool m_validEnemy = false;

    /// <summary>
    /// Set by the ranking, reward and ticket paths. The next Close only resets it and keeps the
    /// cached battle info instead of clearing it.
    /// </summary>
    private bool isOpenInFierceBattlePopup = false;    //맹소전투내에서 하위팝업을 띄워줬는지 체크함. 맹소전투 종료 처리때문에 필요함.

    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    private void Init()
    {
        m_transform = transform;

        m_spotList = new List<FierceBattleSpot>();
        
        // Clearing the cache here makes the first Draw after building the window always send a
        // fresh info request.
        Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info = null;  //다른 화면갔다가 다시 왔을때 초기화해서 다시 받도록 처리함.
                
        for (int i = 0; i < MAX_SPOT_COUNT; i++)
        {
            // Find throws if a child named Spot0..Spot4 is missing, so the prefab must contain all
            // five.
            FierceBattleSpot spot = m_transform.Find("Spot" + i).GetComponent<FierceBattleSpot>();
            spot.Init(this, i);
            // Every spot starts blank, with count 0, level 0 and no name, until the server
            // response arrives and UpdateUI runs.
            spot.SetData(0, 0, string.Empty);
            m_spotList.Add(spot);
        }

        m_targetInfoPopup = m_transform.Find("TargetInfoPopup").gameObject;
        m_targetInfoPopup.SetActive(false);

        m_remainTimeLabel = m_transform.Find("RemainTime").GetComponent<UILabel>();
    }    

    public override void Close()
    {
        // Without the sub-popup flag, the cache is dropped so the next Draw refetches. With it,
        // the flag is cleared and the data survives one Close.
        base.Close();
        
        //MainLobby에서 OnClickBack같은 곳에서 바로 창을 닫아버릴 경우 처리해줄 수 있도록 넣어놨어 강제치트같은 경우를 대비해서.        
        if (isOpenInFierceBattlePopup == true)
        {
            isOpenInFierceBattlePopup = false;            
        }
        else
        {
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info = null;           
        }
    }

    protected override void Draw()
    {
        base.Draw();

        // Any open target popup is hidden on each redraw. Spots are repainted only from a server
        // response, so with a cached info they keep what was last drawn.
        CloseTargetInfoPopup();

        if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info == null)
        {
            RequestFierceBattleInfo();
        }
    }

    private void UpdateUI()
    {
        // Switches the shared top menu to show the Stamina_Chaos resource, which is the stamina
        // OnClickSpot checks.
        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Chaos);

        noblesse.Packet.FerociousBattlefieldInfo.Ack info = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info;

        int battleLogCount = 0;
        if (info != null && info.battle_log != null)
            battleLogCount = info.battle_log.Count;

        // The battle log count splits the spots. For example, with 2 log entries, spots 0 and 1
        // show those logs, spot 2 shows the server's current target, and spots 3 and 4 are blank.
        // Every spot also receives the count itself.
        for (int i = 0; i < m_spotList.Count; i++)
        {
            FierceBattleSpot spot = m_spotList[i];

            if (i < battleLogCount) //내가 공격한상대 스팟 처리
            {
                noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog log = info.battle_log[i];
                spot.SetData(battleLogCount, log.level, log.nick_name);
            }
            else if (i.Equals(battleLogCount))    //이번에 공격할 상대 스팟 처리
            {
                spot.SetData(battleLogCount, info.target_level, info.target_nick_name);
            }
            else  //없는 스팟 처리
            {
                spot.SetData(battleLogCount, 0, string.Empty);                
            }
        }

        // The finish-date table is indexed by month modulo 12. For example, December (12) reads
        // index 0 and January (1) reads index 1, and the gap is that date minus the local time
        // now.
        TimeSpan gap = Util.SeasonFinishData()[System.DateTime.Now.Month % 12] - System.DateTime.Now;
        // A season number of 0 hides the remaining-time label. Any other season fills the
        // localized text with the formatted gap.
        if (info.season_num == 0)
        {
            m_remainTimeLabel.gameObject.SetActive(false);
        }
        else
        {
            m_remainTimeLabel.text = string.Format(LanguageManager.GetText("UiText_326"), Util.GetTimeToString(gap));
        }        
    }



    /**************************************************
    *Other함수들.
    **************************************************/
    private void RequestFierceBattleInfo()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_INFO;
        // The same handler is given for both callbacks, so failures also go through the result
        // checks in ResponseFierceBattleInfo.
        Singleton<NetworkManager>.Instance.Send(req, ResponseFierceBattleInfo, ResponseFierceBattleInfo, true);
    }

    private void ResponseFierceBattleInfo(noblesse.Ack res)
    {
        // Three results (SUCCESS, TEAM_INVALID, PVP_MATCH_NOT_USER) store the info, check for a
        // season change, copy spare teams and redraw. Only SUCCESS also marks the enemy valid and
        // passes the info to the enemy data.
        if (res.result.Equals(noblesse.Result.tag.SUCCESS)) //정상
        {
            m_validEnemy = true;
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info = res.ferocious_battlefield_info;            

            //현재 날짜에 맞는 시즌이 아니면 시즌이 바뀐거다.
            int lastConnectSeason = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixFierceBattleBattleSeaon, 0);
            // The last seen season is kept in player prefs with a default of 0. For example, if 3
            // is stored and the server sends 4, then 4 is saved and the season rank popup appears
            // once. A server season of 0 with nothing stored shows no popup.
            if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.season_num != lastConnectSeason)
            {
                // 갱신 처리 후 팝업처리.
                BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixFierceBattleBattleSeaon, Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.season_num);
                ShowSeasonRankPopup();                
            }            

            Singleton<WorldData>.Instance.m_enemyData.SetPlayerFierceBattleData(res.ferocious_battlefield_info, false);

            if (res.ferocious_battlefield_info.my_spare_team_list != null)
            {
                for (int i = 0; i < res.ferocious_battlefield_info.my_spare_team_list.Count; i++)
                {
                    // Spare team i goes to deck position i+1, so index 0 maps to position value 1.
                    // Positions that are not already keys are skipped, so the dictionary never
                    // gains entries here.
                    if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceReserveDeck.ContainsKey((NobDefine.DECK_POS)(i + 1)) == true)
                    {
                        Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceReserveDeck[(NobDefine.DECK_POS)(i + 1)] = res.ferocious_battlefield_info.my_spare_team_list[i];
                    }
                }
            }

            UpdateUI();

        }
        else if (res.result.Equals(noblesse.Result.tag.TEAM_INVALID))   //팀이 변경됨.
        {
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info = res.ferocious_battlefield_info;           

            //현재 날짜에 맞는 시즌이 아니면 시즌이 바뀐거다.
            int lastConnectSeason = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixFierceBattleBattleSeaon, 0);
            if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.season_num != lastConnectSeason)
            {
                // 갱신 처리 후 팝업처리.
                BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixFierceBattleBattleSeaon, Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.season_num);
                ShowSeasonRankPopup();
            }

            if (res.ferocious_battlefield_info.my_spare_team_list != null)
            {
                for (int i = 0; i < res.ferocious_battlefield_info.my_spare_team_list.Count; i++)
                {
                    if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceReserveDeck.ContainsKey((NobDefine.DECK_POS)(i + 1)) == true)
                    {
                        Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceReserveDeck[(NobDefine.DECK_POS)(i + 1)] = res.ferocious_battlefield_info.my_spare_team_list[i];
                    }
                }
            }

            // The data is still stored and drawn, but the current spot stays unusable until a
            // later SUCCESS response.
            m_validEnemy = false;            
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5577");

            UpdateUI();
        }
        else if (res.result.Equals(noblesse.Result.tag.PVP_MATCH_NOT_USER))   //상대를 찾지 못함
        {
            Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info = res.ferocious_battlefield_info;

            //현재 날짜에 맞는 시즌이 아니면 시즌이 바뀐거다.
            int lastConnectSeason = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixFierceBattleBattleSeaon, 0);
            if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.season_num != lastConnectSeason)
            {
                // 갱신 처리 후 팝업처리.
                BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixFierceBattleBattleSeaon, Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.season_num);
                ShowSeasonRankPopup();
            }

            if (res.ferocious_battlefield_info.my_spare_team_list != null)
            {
                for (int i = 0; i < res.ferocious_battlefield_info.my_spare_team_list.Count; i++)
                {
                    if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceReserveDeck.ContainsKey((NobDefine.DECK_POS)(i + 1)) == true)
                    {
                        Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceReserveDeck[(NobDefine.DECK_POS)(i + 1)] = res.ferocious_battlefield_info.my_spare_team_list[i];
                    }
                }
            }

            m_validEnemy = false;
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5577");

            UpdateUI();
        }        
        else if (res.result.Equals(noblesse.Result.tag.RANK_CALC_TIME))    //랭킹 계산시간
        {            
            // The message box calls CallBack_RANK_CALC_TIME on this object by name when dismissed,
            // which closes the window.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_501"), this.gameObject, "CallBack_RANK_CALC_TIME");
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    //이 팝업에서 무조건 닫아버림.
    public void CallBack_RANK_CALC_TIME()
    {
        // Closes the message box first, then the current lobby window.
        CommonMsgBox.close();
        LobbyUIManager.Instance.CloseWindow();
    }



    /**************************************************
    *버튼관련 함수들.
    **************************************************/

    //파티편성으로 넘어가기
    public void OnClickPartyView()
    {
        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.FierceBattleParty);
    }

    //랭킹버튼
    public void OnClickRankingInfo()
    {
        // Marks that a sub-window is opening, so the following Close keeps the cached battle info.
        isOpenInFierceBattlePopup = true;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattleRank);
    }

    //보상버튼
    public void OnClickRewardInfo()
    {
        isOpenInFierceBattlePopup = true;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattleReward);
    }

    //팀편성을 하지 않았다는 메시지 처리
    public void ProcessTeamSettingNotice()
    {        
        // The two buttons are bound by the method name strings OnClickTeamSetting and
        // OnClickTeamSettingCancel on this object, so those names must match the methods below.
        CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5578"), 26, this.gameObject, "OnClickTeamSetting", this.gameObject, "OnClickTeamSettingCancel");        
    }

    //팀편성으로 진행
    void OnClickTeamSetting()
    {
        // Clearing the cache here forces Draw to refetch when the player returns from the party
        // screen.
        Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info = null;     //팀편성을 한다고 하면 팀편성 화면 가기전에 battle_info를 날림.(화면 돌아왔을때 reserved_team을 갱신해줘야 해서)        
        CommonMsgBox.close();
        LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.FierceBattleParty);
    }

    //살펴본다 취소
    void OnClickTeamSettingCancel()
    {
        CommonMsgBox.close();
    }

    //스팟별 입장처리(대상 스팟 터치시)
    public void OnClickSpot(int spotIndex)
    {
        // The defence deck check runs before anything else, so even a touch on an already fought
        // spot asks for team setup first.
        if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.IsFullDefenceDeck() == false)  //방어덱 편성이 되지 않았다면 
        {
            ProcessTeamSettingNotice();
            return;
        }

        // The battle log count is the index of the spot that can be attacked now. Lower indexes
        // are finished fights and higher ones are locked.
        int spotStatus = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.battle_log.Count;    //현재 내가 공격하기위해 살펴볼수 있는 스팟

        //아직 확인하지 못한 스팟을 눌렀을때 처리        
        if (m_validEnemy == false && spotIndex.Equals(spotStatus))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5577");    //상대방을 찾고 있습니다.(대상정보가 없는 상태임)
            return;
        }

        //기전투 대상 정보
        if (spotIndex < spotStatus)
        {
            OpenTargetInfoPopup(Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.battle_log[spotIndex]);            
            return;
        }
        //미래 잠긴 스팟(살펴볼수 없음)
        else if (spotIndex > spotStatus)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5769");    //아직 조사할 수 없는 상대입니다.
            return;
        }
        //대상 입장
        if (Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Chaos).curCount <= 0)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_814"));
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1) || Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2) || Singleton<WorldData>.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3))   //덱은 항상 10마리가 나오게되어있으니 체크 필요없음.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_811"));
            return;
        }

        // By this point the lower and higher indexes have already returned, so this is always true
        // and reaches the ticket request.
        if (spotIndex.Equals(spotStatus))
        {
            isOpenInFierceBattlePopup = true;
            noblesse.Req req = new noblesse.Req();
            req.protocol = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_TICKET;

            req.ferocious_battlefield_ticket = new noblesse.Packet.FerociousBattlefieldTicket.Req();

            req.ferocious_battlefield_ticket.event_info = new noblesse.Common.EventQuestAction();
            List<noblesse.Common.EventQuestAction.UpdateAction> eventActionList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_CHAOS_DUNGEON_IN);
            // An empty list of cleared event actions sends event_update false. Otherwise the flag
            // is true and all actions are appended to the request.
            if (eventActionList.Count == 0)
            {
                req.ferocious_battlefield_ticket.event_info.event_update = false;
            }
            else
            {
                req.ferocious_battlefield_ticket.event_info.event_update = true;
                req.ferocious_battlefield_ticket.event_info.update_list.AddRange(eventActionList);
            }

            Singleton<NetworkManager>.Instance.Send(req, ResponseFierceBattleTecket, ResponseFierceBattleTecket, true);
        }        
    }

    private void ResponseFierceBattleTecket(noblesse.Ack res)
    {
        if (res.result.Equals(noblesse.Result.tag.SUCCESS)) //정상
        {
            // On success, the in-game quest category is marked, the buff flag is reset, and one
            // stamina point is taken locally to mirror the server before the matching window
            // opens.
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(noblesse.QuestGoalCategory.QUEST_GOAL_CATEGORY_CHAOS_INGAME);
            Singleton<WorldData>.Instance.m_playerData.BuffFlag = NobDefine.Buff_Flag.None;
            Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Chaos, -1);
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattleMatching);
        }
        else if (res.result.Equals(noblesse.Result.tag.ENERGY_LACK))  //활동력 이슈
        {
            // Both this failure and the ranking-calculation case show a box with a CloseWindow
            // callback and no target object.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_814"), null, "CloseWindow");
        }
        else if (res.result.Equals(noblesse.Result.tag.RANK_CALC_TIME))   //랭킹 계산시간
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_501"), null, "CloseWindow");
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    void OpenTargetInfoPopup(noblesse.Packet.FerociousBattlefieldInfo.Ack.BattleLog info)
    {
        m_targetInfoPopup.SetActive(true);

        // The labels are looked up by child name on each open, so the popup prefab must have the
        // children Name, Score and WinLose.
        UILabel nameLabel = m_targetInfoPopup.transform.Find("Name").GetComponent<UILabel>();
        UILabel scoreLabel = m_targetInfoPopup.transform.Find("Score").GetComponent<UILabel>();
        UILabel winLoseLabel = m_targetInfoPopup.transform.Find("WinLose").GetComponent<UILabel>();

        // The level is written in yellow and the nickname in white using inline hex colour tags.
        // For example, level 12 gives "[FFFF00]Lv.12 [FFFFFF]" followed by the name.
        nameLabel.text = Util.CombineString("[FFFF00]Lv.", info.level.ToString(), " [FFFFFF]", info.nick_name);
        scoreLabel.text = string.Format(LanguageManager.GetText("UiText_357"), info.battle_point.ToString());
        winLoseLabel.text = string.Format(LanguageManager.GetText("UiText_5574"), info.win_cnt.ToString(), info.lose_cnt.ToString());
    }

    //점수정보 팝업 닫기
    void CloseTargetInfoPopup()
    {
        m_targetInfoPopup.SetActive(false);
    }
    void OnClickTargetInfoClose()
    {
        CloseTargetInfoPopup();
    }



    /***********************************************************************************
     * 안드로이드 BACK키 처리
     ***********************************************************************************/
    public bool CheckEscape()
    {
        // Returns false only after closing an open target popup. While the window is inactive or
        // the popup is hidden, it returns true and does nothing.
        if (gameObject.activeSelf == false)
        {
            return true;
        }

        if (m_targetInfoPopup.activeSelf == false)
        {
            return true;
        }
        else
        {
            CloseTargetInfoPopup();
            return false;
        }
    }

    /// <summary>
    /// Created on first use and reused afterwards.
    /// </summary>
    public SeasonRankPopup m_seasonRankPopup;
    private void ShowSeasonRankPopup()
    {
        // On first use the popup prefab is created under this window with zeroed local position
        // and unit scale. Init then runs on every call, for a new or reused popup, before the rank
        // request.
        if (null == m_seasonRankPopup)
        {   
            GameObject popup = Instantiate(ResourcesLoader.Load("UI/Dungeon/SeasonRankPopup")) as GameObject;
            popup.transform.parent = this.m_transform;
            popup.transform.localPosition = Vector3.zero;
            popup.transform.localScale = Vector3.one;
                        
            m_seasonRankPopup = popup.GetComponent<SeasonRankPopup>();

            m_seasonRankPopup.Init();
        }
        else
        {
            m_seasonRankPopup.Init();
        }

        m_seasonRankPopup.RequestSeasonRank(); //시즌 랭크값 가져오기.
    }
}
