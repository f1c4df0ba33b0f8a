/*
 * Runs the lobby panel for the Garmun battle. Show looks up its child widgets once and flags decks
 * with empty slots, then either sends GUILD_BATTLE_INFO or reveals the panel with whatever it
 * showed last. The reply handler stores both sides' battle records in WorldData, fills names,
 * records and each side's share of the daily points as percentage labels and sliders, and can pop
 * up yesterday's and last season's results. Button handlers open the reward tabs (built on first
 * use), the party screen or the battle map. The map opens directly, after a position request, or
 * after a battle-enter request whose reply refills WorldData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NetWork;
using NobTableData;


public class GarmunBattleInfo : MonoBehaviour
{
    /// <summary>
    /// Cached in Init and used by every later lookup, so Init must run before any other method that
    /// touches widgets.
    /// </summary>
    private Transform m_transform;

    /// <summary>
    /// Guards Init so the Find lookups and button bindings happen once, even though Show calls Init
    /// on every open.
    /// </summary>
    private bool isInit = false;
    /// <summary>
    /// Set the first time the reward panel is built, so later reward clicks only reset the tabs
    /// instead of adding more toggle delegates.
    /// </summary>
    private bool isRewardSet = false;

    /// <summary>
    /// Copied from the enemy record on each successful info reply; 0 means no opponent, and
    /// ShowBattleStart then refuses to send the enter request.
    /// </summary>
    private int m_targetGarmun_UID;

    /// <summary>
    /// Written here before the battle map opens: true after a successful battle-enter reply, false
    /// when the map is opened for positions.
    /// </summary>
    public bool isBattleMap = false;

    NoblessButton m_btnReward;
    NoblessButton m_btnBattleReady;
    NoblessButton m_btnBattlePosition;
    NoblessButton m_btnBattleStart;
    NoblessButton m_btnHelp;
    NoblessButton m_btnRewardClose;

    UILabel m_lbMyGarmunName;
    UILabel m_lbMyGarmunMaster;
    UILabel m_lbMyGarmunMemberCount;
    UILabel m_lbMyGarmunWinRate;
    UILabel m_lbMyGarmunRank;
    UILabel m_lbMyGarmunScore;

    UILabel m_lbEnemyGarmunName;
    UILabel m_lbEnemyGarmunMaster;
    UILabel m_lbEnemyGarmunMemberCount;
    UILabel m_lbEnemyGarmunWinRate;
    UILabel m_lbEnemyGarmunRank;
    UILabel m_lbEnemyGarmunScore;

    UILabel m_lbRemainTime;

    UISprite m_spMyMarkBackground;
    UISprite m_spMyMarkSymbol;
    UISprite m_spEnemyMarkBackground;
    UISprite m_spEnemyMarkSymbol;
    UISprite m_spWarringIcon;

    UISlider m_MySlider;
    UISlider m_EnemySlider;

    /// <summary>
    /// Public, but Init always overwrites it with the RewardInfo child.
    /// </summary>
    public Transform m_trRewardUI;
    Transform m_trSeasonRewardUI;
    Transform m_trDailyRewardUI;
    UIToggle m_toggle_season;
    UIToggle m_toggle_daily;

    public GameObject m_battleResult;
    UISprite m_spResult;
    UISprite m_spResultLogo;
    UILabel m_lbResult;
    UILabel m_lbResultMsg;
    UILabel m_lbScore;
    UILabel m_lbGarmunName;
    NoblessButton m_btnOk;

    public GameObject m_seasonResult;
    UILabel m_lbSeasonRankMsg;
    UILabel m_lbSeasonRank;
    UILabel m_lbSeasonScore;
    UILabel m_lbSeasonReward;
    UISprite m_spSeasonReward;
    NoblessButton m_btnSeasonOk;


    /// <summary>
    /// Each button is given this GameObject and a handler name as a string, so the handlers below
    /// are referenced only through these strings and renaming one silently breaks its button. Init
    /// ends by hiding its own GameObject, so the panel becomes visible only when Show or a server
    /// reply activates it.
    /// </summary>
    private void Init()
    {
        if (isInit == false)
        {
            m_transform = transform;
            m_btnReward = m_transform.Find("Btn_Reward").GetComponent<NoblessButton>();
            m_btnReward.setMethod(gameObject, "ShowGarmunBattleReward", string.Empty, string.Empty);

            m_btnBattleReady = m_transform.Find("Btn_BattleReady").GetComponent<NoblessButton>();
            m_btnBattleReady.setMethod(gameObject, "ShowBattleReady", string.Empty, string.Empty);

            m_btnBattlePosition = m_transform.Find("Btn_BattlePosition").GetComponent<NoblessButton>();
            m_btnBattlePosition.setMethod(gameObject, "ShowBattlePosition", string.Empty, string.Empty);
            // Only a member whose grade is Garmun_Grade_Master sees the position button. The check
            // runs once, so a grade change after the first Show is not reflected.
            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade == NobDefine.MemberGrade.Garmun_Grade_Master)
            {
                m_btnBattlePosition.gameObject.SetActive(true);
            }
            else
            {
                m_btnBattlePosition.gameObject.SetActive(false);
            }

            m_btnBattleStart = m_transform.Find("Btn_BattleStart").GetComponent<NoblessButton>();
            m_btnBattleStart.setMethod(gameObject, "ShowBattleStart", string.Empty, string.Empty);

            m_btnHelp = m_transform.Find("Btn_Help").GetComponent<NoblessButton>();
            m_btnHelp.setMethod(gameObject, "ShowHelp", string.Empty, string.Empty);

            m_lbMyGarmunName = m_transform.Find("MyGarmun/lb_name").GetComponent<UILabel>();
            m_lbMyGarmunMaster = m_transform.Find("MyGarmun/lb_master").GetComponent<UILabel>();
            m_lbMyGarmunMemberCount = m_transform.Find("MyGarmun/lb_member").GetComponent<UILabel>();
            m_lbMyGarmunWinRate = m_transform.Find("MyGarmun/lb_winRate").GetComponent<UILabel>();
            m_lbMyGarmunRank = m_transform.Find("MyGarmun/lb_rank").GetComponent<UILabel>();
            m_lbMyGarmunScore = m_transform.Find("Slider/My_Slider/Label").GetComponent<UILabel>();

            m_lbEnemyGarmunName = m_transform.Find("EnemyGarmun/lb_name").GetComponent<UILabel>();
            m_lbEnemyGarmunMaster = m_transform.Find("EnemyGarmun/lb_master").GetComponent<UILabel>();
            m_lbEnemyGarmunMemberCount = m_transform.Find("EnemyGarmun/lb_member").GetComponent<UILabel>();
            m_lbEnemyGarmunWinRate = m_transform.Find("EnemyGarmun/lb_winRate").GetComponent<UILabel>();
            m_lbEnemyGarmunRank = m_transform.Find("EnemyGarmun/lb_rank").GetComponent<UILabel>();
            m_lbEnemyGarmunScore = m_transform.Find("Slider/Enemy_Slider/Label").GetComponent<UILabel>();

            m_lbRemainTime = m_transform.Find("lb_remainTime").GetComponent<UILabel>();
            // Placeholder until CalculateLeftTime writes a real countdown.
            m_lbRemainTime.text = "--:--";

            m_spMyMarkBackground = m_transform.Find("MyGarmun/sp_back").GetComponent<UISprite>();
            m_spMyMarkSymbol = m_transform.Find("MyGarmun/sp_symbol").GetComponent<UISprite>();
            m_spEnemyMarkBackground = m_transform.Find("EnemyGarmun/sp_back").GetComponent<UISprite>();
            m_spEnemyMarkSymbol = m_transform.Find("EnemyGarmun/sp_symbol").GetComponent<UISprite>();
            m_spWarringIcon = m_transform.Find("Btn_BattleReady/Warring").GetComponent<UISprite>();
            m_spWarringIcon.gameObject.SetActive(false);

            m_MySlider = m_transform.Find("Slider/My_Slider").GetComponent<UISlider>();
            // Both sliders start even, matching the 50% shown when neither side has daily points.
            m_MySlider.value = 0.5f;
            m_EnemySlider = m_transform.Find("Slider/Enemy_Slider").GetComponent<UISlider>();
            m_EnemySlider.value = 0.5f;

            m_trRewardUI = m_transform.Find("RewardInfo").transform;

            m_battleResult = m_transform.Find("BattleResult").gameObject;
            m_spResult = m_transform.Find("BattleResult/sp_result").GetComponent<UISprite>();
            m_spResultLogo = m_transform.Find("BattleResult/sp_resultLogo").GetComponent<UISprite>();
            m_lbResult = m_transform.Find("BattleResult/lb_result").GetComponent<UILabel>();
            m_lbResultMsg = m_transform.Find("BattleResult/lb_resultMsg").GetComponent<UILabel>();
            m_lbScore = m_transform.Find("BattleResult/lb_score").GetComponent<UILabel>();
            m_lbGarmunName = m_transform.Find("BattleResult/lb_garmunName").GetComponent<UILabel>();
            m_btnOk = m_transform.Find("BattleResult/btn_ok").GetComponent<NoblessButton>();
            m_btnOk.setMethod(gameObject, "OnResultClose", string.Empty, string.Empty);
            m_battleResult.SetActive(false);

            m_seasonResult = m_transform.Find("SeasonResult").gameObject;
            m_lbSeasonRankMsg = m_seasonResult.transform.Find("lb_result").GetComponent<UILabel>();
            m_lbSeasonRank = m_seasonResult.transform.Find("lb_rank").GetComponent<UILabel>();
            m_lbSeasonScore = m_seasonResult.transform.Find("lb_score").GetComponent<UILabel>();
            m_lbSeasonReward = m_seasonResult.transform.Find("lb_reward").GetComponent<UILabel>();
            m_spSeasonReward = m_seasonResult.transform.Find("sp_reward").GetComponent<UISprite>();
            m_btnSeasonOk = m_seasonResult.transform.Find("btn_ok").GetComponent<NoblessButton>();
            m_btnSeasonOk.setMethod(gameObject, "OnSeasonResultClose", string.Empty, string.Empty);
            m_seasonResult.SetActive(false);

            // Hides the panel right after setup, so a first Show whose request fails with a
            // handled error leaves nothing on screen.
            m_transform.gameObject.SetActive(false);
        }
        // Sits outside the if block, but it only ever moves the flag from false to true.
        isInit = true;
    }

    /// <summary>
    /// Entry point for opening the panel. It closes any reward popup left open, updates the warning
    /// icon and then decides whether fresh server data is needed first.
    /// </summary>
    public void Show()
    {
        Init();

        // Always non-null once Init has run, because Init assigns it from the RewardInfo child.
        if (m_trRewardUI != null)
        {
            OnCloseReward();
        }

        // 출격 안한부대가 있으면 느낌표 보여줌.
        m_spWarringIcon.gameObject.SetActive(isEmptyGarmunBattleDeck());

        // This flag is shared through WorldData. Only ReceiveGetGuildBattlePosition clears it, so
        // while it stays true every Show sends a new info request and the panel appears only in
        // the reply handler.
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh)
        {
            SendGuildBattleInfo();
        }
        else
        {
            // No request is sent, so the labels keep the values from the last reply.
            m_transform.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Checks both Garmun decks and returns true at the first slot below DECK_MAX whose character
    /// value is 0. For example, deck 1 full and deck 2 with one 0 slot gives true. Entries at
    /// DECK_MAX or above are ignored.
    /// </summary>
    private bool isEmptyGarmunBattleDeck()
    {
        // 출격 안한부대가 있으면 느낌표 보여줌.
        DeckInfo garmunBattleDeckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_1);
        foreach (KeyValuePair<NobDefine.DECK_POS, int> item in garmunBattleDeckInfo.CharacterList)
        {
            if (item.Key < NobDefine.DECK_POS.DECK_MAX)
            {
                if (item.Value == 0)
                {
                    return true;
                }
            }
        }

        DeckInfo garmunBattleDeckInfo2 = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.GARMUN_DECK_2);
        foreach (KeyValuePair<NobDefine.DECK_POS, int> item in garmunBattleDeckInfo2.CharacterList)
        {
            if (item.Key < NobDefine.DECK_POS.DECK_MAX)
            {
                if (item.Value == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The same handler is passed for both callbacks, so ReceiveGuildBattleInfo must branch on
    /// res.result itself.
    /// </summary>
    private void SendGuildBattleInfo()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_BATTLE_INFO;
        Singleton<NetworkManager>.Instance.Send(req, ReceiveGuildBattleInfo, ReceiveGuildBattleInfo, true);
    }

    /// <summary>
    /// Handles three outcomes. On SUCCESS it fills both sides and shows the panel. On
    /// GUILD_CONTENTS_TIME_ERROR it only shows a toast, so the panel stays as it was. On
    /// INVALID_GUILD_BATTLE_TEAM it shows own-side data with neutral placeholders. Any other result
    /// goes to the network error handler, and the panel is not activated.
    /// </summary>
    private void ReceiveGuildBattleInfo(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            //가문 정보 갱신
            GarmunData garmunData = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();

            m_spMyMarkBackground.spriteName = "Background_" + garmunData.markBackground;
            m_spMyMarkSymbol.spriteName = "Symbol_" + garmunData.markSymbol;

            //전투 정보 갱신
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleRecord = res.guild_battle_info.user_guild_info;
            Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord = res.guild_battle_info.target_guild_info;

            noblesse.Common.GuildBattleRecord myGarmunBattleRecord = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleRecord;
            noblesse.Common.GuildBattleRecord enemyGarmunBattleRecord = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord;

            // Sum of both daily points as a float. Each side's share is its own points divided by
            // this sum; for example 300 and 100 give a total of 400 and shares of 75% and 25%.
            float totalBattlePoint = myGarmunBattleRecord.guild_daily_point + enemyGarmunBattleRecord.guild_daily_point;

            m_lbMyGarmunName.text = garmunData.garmunName;
            m_lbMyGarmunMaster.text = garmunData.masterNickname;
            m_lbMyGarmunMemberCount.text = string.Format(LanguageManager.GetText("UiText_407"), garmunData.memberCount);
            string battle = string.Format(LanguageManager.GetText("UiText_408"), myGarmunBattleRecord.guild_win, myGarmunBattleRecord.guild_draw, myGarmunBattleRecord.guild_lose);
            m_lbMyGarmunWinRate.text = battle;
            m_lbMyGarmunRank.text = string.Format(LanguageManager.GetText("UiText_409"), Util.NumToCommaStr(myGarmunBattleRecord.guild_rank), Util.NumToCommaStr(myGarmunBattleRecord.guild_point));

            // With no points on either side, the bar is shown as an even split rather than
            // dividing by zero.
            if (totalBattlePoint == 0)
            {
                m_lbMyGarmunScore.text = "50%";
                m_MySlider.value = 0.5f;
            }
            else if (myGarmunBattleRecord.guild_daily_point < 0)
            {
                m_lbMyGarmunScore.text = "0%";
                m_MySlider.value = 0;
            }
            else
            {
                float currentPointPer = Util.Round(myGarmunBattleRecord.guild_daily_point / (float)totalBattlePoint * 100f, 1);
                if (currentPointPer > 100f)
                {
                    currentPointPer = 100f;
                }
                m_lbMyGarmunScore.text = currentPointPer + "%";
                m_MySlider.value = myGarmunBattleRecord.guild_daily_point / (float)totalBattlePoint;
            }

            //상대 가문 정보 갱신
            m_targetGarmun_UID = enemyGarmunBattleRecord.guild_uid;

            // An enemy UID of 0 means no opponent. The placeholder marks and dashes are shown, and
            // the own side is forced to 100% against 0%, overriding the split computed above.
            if (m_targetGarmun_UID == 0)
            {
                m_spEnemyMarkBackground.spriteName = "Background_1";
                m_spEnemyMarkSymbol.spriteName = "Symbol_1";

                m_lbEnemyGarmunName.text = LanguageManager.GetText("UiText_410");
                m_lbEnemyGarmunMaster.text = "-";
                m_lbEnemyGarmunMemberCount.text = "-";
                m_lbEnemyGarmunWinRate.text = "-";
                m_lbEnemyGarmunRank.text = "-";

                m_lbMyGarmunScore.text = "100%";
                m_MySlider.value = 1;

                m_lbEnemyGarmunScore.text = "0%";
                m_EnemySlider.value = 0;
            }
            else
            {
                m_spEnemyMarkBackground.spriteName = "Background_" + enemyGarmunBattleRecord.mark_id;
                m_spEnemyMarkSymbol.spriteName = "Symbol_" + enemyGarmunBattleRecord.symbol_id;

                m_lbEnemyGarmunName.text = enemyGarmunBattleRecord.guild_name;
                m_lbEnemyGarmunMaster.text = enemyGarmunBattleRecord.master_nick;
                m_lbEnemyGarmunMemberCount.text = string.Format(LanguageManager.GetText("UiText_407"), enemyGarmunBattleRecord.guild_member_count);
                battle = string.Format(LanguageManager.GetText("UiText_408"), enemyGarmunBattleRecord.guild_win, enemyGarmunBattleRecord.guild_draw, enemyGarmunBattleRecord.guild_lose);
                m_lbEnemyGarmunWinRate.text = battle;
                m_lbEnemyGarmunRank.text = string.Format(LanguageManager.GetText("UiText_409"), Util.NumToCommaStr(enemyGarmunBattleRecord.guild_rank), Util.NumToCommaStr(enemyGarmunBattleRecord.guild_point));

                // Same three-way split as the own side. The checks use the same total, so the two
                // shares add up to 100% when neither is negative or capped.
                if (totalBattlePoint == 0)
                {
                    m_lbEnemyGarmunScore.text = "50%";
                    m_EnemySlider.value = 0.5f;
                }
                else if (enemyGarmunBattleRecord.guild_daily_point < 0)
                {
                    m_lbEnemyGarmunScore.text = "0%";
                    m_EnemySlider.value = 0;
                }
                else
                {
                    float enemyGarmunCurrentPointPer = Util.Round(enemyGarmunBattleRecord.guild_daily_point / (float)totalBattlePoint * 100f, 1);
                    if (enemyGarmunCurrentPointPer > 100f)
                    {
                        enemyGarmunCurrentPointPer = 100f;
                    }
                    m_lbEnemyGarmunScore.text = enemyGarmunCurrentPointPer + "%";
                    m_EnemySlider.value = enemyGarmunBattleRecord.guild_daily_point / (float)totalBattlePoint;
                }
            }

            //전일자 결과
            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_isShowResult)
            {
                ShowGarmunBattleResult();
            }

            m_transform.gameObject.SetActive(true);
        }
        else if (res.result == noblesse.Result.tag.GUILD_CONTENTS_TIME_ERROR)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_411"));
        }
        else if (res.result == noblesse.Result.tag.INVALID_GUILD_BATTLE_TEAM)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_412"));

            // 가문 랭킹전에 등록하지 않았을 때
            GarmunData garmunData = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();

            m_spMyMarkBackground.spriteName = "Background_" + garmunData.markBackground;
            m_spMyMarkSymbol.spriteName = "Symbol_" + garmunData.markSymbol;

            m_lbMyGarmunName.text = garmunData.garmunName;
            m_lbMyGarmunMaster.text = garmunData.masterNickname;
            m_lbMyGarmunMemberCount.text = string.Format(LanguageManager.GetText("UiText_407"), garmunData.memberCount);
            m_lbMyGarmunWinRate.text = "-";
            m_lbMyGarmunRank.text = "-";

            m_spEnemyMarkBackground.spriteName = "Background_1";
            m_spEnemyMarkSymbol.spriteName = "Symbol_1";

            m_lbEnemyGarmunName.text = LanguageManager.GetText("UiText_413");
            m_lbEnemyGarmunMaster.text = "-";
            m_lbEnemyGarmunMemberCount.text = "-";
            m_lbEnemyGarmunWinRate.text = "-";
            m_lbEnemyGarmunRank.text = "-";

            m_lbMyGarmunScore.text = "50%";
            m_MySlider.value = 0.5f;

            m_lbEnemyGarmunScore.text = "50%";
            m_EnemySlider.value = 0.5f;

            m_transform.gameObject.SetActive(true);
        }
        else
        {
            // Returns without activating the panel, so after Init's deactivation nothing is shown
            // for unhandled errors.
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Counts down to 23:59:59 of the current local day and pads each part to two digits by hand.
    /// For example, at 22:15:30 the result is 01:44:29. Nothing here calls it, so the label keeps
    /// "--:--" until a caller does.
    /// </summary>
    public void CalculateLeftTime()
    {
        DateTime currentTime = DateTime.Now;
        DateTime expireTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 23, 59, 59);

        TimeSpan leftTime = expireTime - currentTime;

        string hour = (leftTime.Hours < 10) ? "0" + leftTime.Hours : leftTime.Hours.ToString();
        string min = (leftTime.Minutes < 10) ? "0" + leftTime.Minutes : leftTime.Minutes.ToString();
        string sec = (leftTime.Seconds < 10) ? "0" + leftTime.Seconds : leftTime.Seconds.ToString();

        m_lbRemainTime.text = hour + ":" + min + ":" + sec;
    }

    /// <summary>
    /// Bound to the reward button by name. The first click builds the panel, and later clicks only
    /// reset both tabs to the season view and show it again.
    /// </summary>
    private void ShowGarmunBattleReward()
    {
        if (isRewardSet == false)
        {
            SetGarmunBattleReward();
        }
        else
        {
            m_toggle_daily.Set(false);
            m_toggle_season.Set(true);
            OnSeasonReward();
            m_trRewardUI.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Invalidates both toggles' label colours so the active and inactive tab labels repaint, then
    /// swaps which reward list is visible. OnDailyReward does the same in reverse.
    /// </summary>
    private void OnSeasonReward()
    {
        m_toggle_daily.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_season.GetComponent<UIToggleChangeLabelColor>().invalidate();

        m_trDailyRewardUI.gameObject.SetActive(false);
        m_trSeasonRewardUI.gameObject.SetActive(true);
    }

    private void OnDailyReward()
    {
        m_toggle_daily.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_season.GetComponent<UIToggleChangeLabelColor>().invalidate();

        m_trSeasonRewardUI.gameObject.SetActive(false);
        m_trDailyRewardUI.gameObject.SetActive(true);
    }

    /// <summary>
    /// Builds the reward panel once. isRewardSet is set first, so a second click takes the reopen
    /// path instead of adding duplicate onChange delegates.
    /// </summary>
    private void SetGarmunBattleReward()
    {
        isRewardSet = true;

        m_trSeasonRewardUI = m_transform.Find("RewardInfo/SeasonReward").transform;
        m_trDailyRewardUI = m_transform.Find("RewardInfo/DailyReward").transform;
        m_btnRewardClose = m_transform.Find("RewardInfo/btnClose").GetComponent<NoblessButton>();
        m_btnRewardClose.IsScaleChange = false;
        m_btnRewardClose.setMethod(gameObject, "OnCloseReward", string.Empty, string.Empty);

        m_toggle_season = m_transform.Find("RewardInfo/btnTab (1)").GetComponent<UIToggle>();
        // The season tab is set on before its delegate is added, so this Set does not run
        // OnSeasonReward through the delegate; it is called directly at the end instead.
        m_toggle_season.Set(true);
        // NGUI's EventDelegate looks up the target method by name, so OnSeasonReward and
        // OnDailyReward must keep these exact names.
        EventDelegate eventDelegate = new EventDelegate(this, "OnSeasonReward");
        EventDelegate.Add(m_toggle_season.onChange, eventDelegate);

        m_toggle_daily = m_transform.Find("RewardInfo/btnTab (2)").GetComponent<UIToggle>();
        m_toggle_daily.Set(false);
        eventDelegate = new EventDelegate(this, "OnDailyReward");
        EventDelegate.Add(m_toggle_daily.onChange, eventDelegate);

        //시즌 보상
        Transform SeasonGridTransform = m_transform.Find("RewardInfo/SeasonReward/Grid").transform;
        List<RewardRankingData> seasonRewardDatas = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.GARMUNBATTLE_MODE);

        // Grid children are looked up by the names item_0, item_1 and so on, up to the child
        // count. Items beyond the reward table are hidden; for example 5 children and 3 rows leave
        // item_3 and item_4 inactive.
        for (int idx = 0; idx < SeasonGridTransform.childCount; idx++)
        {
            WaveRankRewardItem rankRewardItem = SeasonGridTransform.Find("item_" + idx).GetComponent<WaveRankRewardItem>();
            if (null != rankRewardItem)
            {
                rankRewardItem.Init();

                if (idx < seasonRewardDatas.Count)
                {
                    rankRewardItem.SetData(seasonRewardDatas[idx], NobDefine.RankRewardType.None);
                }
                else
                {
                    rankRewardItem.gameObject.SetActive(false);
                }
            }
        }
        OnSeasonReward();
        m_trRewardUI.gameObject.SetActive(true);
    }

    /// <summary>
    /// Public and also called from Show, so every reopening of the panel starts with the reward
    /// popup closed.
    /// </summary>
    public void OnCloseReward()
    {
        m_trRewardUI.gameObject.SetActive(false);
    }

    private void ShowBattleReady()
    {
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleParty);
    }

    /// <summary>
    /// If fresh data is needed, the position request runs first and its reply opens the map.
    /// Otherwise the map opens at once, using the position data already in WorldData.
    /// </summary>
    private void ShowBattlePosition()
    {
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh == true)
        {
            SendGetGuildBattlePosition();
        }
        else
        {
            isBattleMap = false;
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleMap);
        }
    }

    /// <summary>
    /// An opponent UID of 0 blocks the enter request locally and shows the same toast used for the
    /// server's time error.
    /// </summary>
    private void ShowBattleStart()
    {
        if (m_targetGarmun_UID == 0)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_414"));
        }
        else
        {
            SendGarmunBattleEnter();
        }
    }

    private void SendGarmunBattleEnter()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_BATTLE_ENTER;
        Singleton<NetworkManager>.Instance.Send(req, ReceiveGarmunBattleEnter, ReceiveGarmunBattleEnter, false);
    }

    /// <summary>
    /// Both member lists are cleared before refilling, so entering again replaces the previous
    /// battle's members instead of appending to them.
    /// </summary>
    private void ReceiveGarmunBattleEnter(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember.Clear();
            Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember.Clear();

            for (int i = 0; i < res.guild_battle_enter.user_guild_member_info.Count; i++)
            {
                GarmunBattleMemberInfo garmunBattleMemberInfo = new GarmunBattleMemberInfo(res.guild_battle_enter.user_guild_member_info[i]);
                Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleMember.Add(garmunBattleMemberInfo);
            }

            for (int i = 0; i < res.guild_battle_enter.target_guild_member_info.Count; i++)
            {
                GarmunBattleMemberInfo garmunBattleMemberInfo = new GarmunBattleMemberInfo(res.guild_battle_enter.target_guild_member_info[i]);
                Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleMember.Add(garmunBattleMemberInfo);
            }
            // Set before Open, so the flag is already true while the map screen opens.
            isBattleMap = true;
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleMap);
        }
        else if (res.result == noblesse.Result.tag.GUILD_CONTENTS_TIME_ERROR)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_414"));
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    private void ShowHelp()
    {
        Util.CafeLinkHelp(6, 3);
    }

    /// <summary>
    /// Shows up to two popups. The season popup needs a non-zero season rank and a stored month
    /// that differs from the current month. It writes the current month before showing, so it
    /// appears at most once per calendar month on this device. The stored default is 0, which never
    /// matches a real month, so the first check passes.
    /// </summary>
    private void ShowGarmunBattleResult()
    {
        //시즌 종료

        int seasonMonth = BetterPlayerPrefs.GetInt(PlayerPrefsDefine.prefixGarmunBattleSeasonMonth, 0);
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank != 0)
        {
            if (seasonMonth != DateTime.Now.Month)
            {
                BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixGarmunBattleSeasonMonth, DateTime.Now.Month);
                //지난 시즌 결과 보여줌
                m_lbSeasonRankMsg.text = string.Format(LanguageManager.GetText("UiText_5503"), Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank);
                m_lbSeasonRank.text = string.Format(LanguageManager.GetText("UiText_159"), Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank);
                m_lbSeasonScore.text = string.Format(LanguageManager.GetText("UiText_357"), Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore);

                // The season reward sprite name is a fixed value; only the reward amount comes
                // from the data.
                m_spSeasonReward.spriteName = "1";
                m_lbSeasonReward.text = string.Format(LanguageManager.GetText("UiText_5508"), Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward));
                m_seasonResult.SetActive(true);
            }
        }

        //일간 결과
        BetterPlayerPrefs.SetString(PlayerPrefsDefine.prefixGarmunBattleResult, DateTime.Now.ToShortDateString());

        Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_isShowResult = false;
        m_lbGarmunName.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_targetGarmunName;
        m_lbScore.text = Util.NumToCommaStr(Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_garmunBattlePoint);

        //무승부
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState == 0)
        {
            m_spResult.spriteName = "Dun_Result_Win";
            m_spResultLogo.spriteName = "Logo_Draw";
            m_lbResult.color = Color.white;
            m_lbResult.text = LanguageManager.GetText("UiText_410");
            m_lbResultMsg.text = LanguageManager.GetText("UiText_415");
        }
        //승리
        else if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState == 1)
        {
            m_spResult.spriteName = "Dun_Result_Win";
            m_spResultLogo.spriteName = "Logo_Victory";
            m_lbResult.color = new Color(0f, 1f, 0.955f);
            m_lbResult.text = LanguageManager.GetText("UiText_416");
            m_lbResultMsg.text = string.Format(LanguageManager.GetText("UiText_417"), Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_targetGarmunName);
        }
        //패배
        else if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState == 2)
        {
            m_spResult.spriteName = "Dun_Result_Lose";
            m_spResultLogo.spriteName = "Logo_Lose";
            m_lbResult.color = Color.red;
            m_lbResult.text = LanguageManager.GetText("UiText_419");
            m_lbResultMsg.text = string.Format(LanguageManager.GetText("UiText_418"), Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_targetGarmunName);
        }
        else if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState == 3)
        {
            m_spResult.spriteName = "Dun_Result_Win";
            m_spResultLogo.spriteName = "Logo_Draw";
            m_lbResult.color = Color.white;
            m_lbResult.text = LanguageManager.GetText("UiText_420");
            m_lbResultMsg.text = string.Format(LanguageManager.GetText("UiText_421"), Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_targetGarmunName);
        }
        else
        {
            Debuger.LogError("flag error " + Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData.m_winState);
            return;
        }
        m_battleResult.gameObject.SetActive(true);
    }

    /// <summary>
    /// Public, bound by name to the result popup's OK button in Init; it only hides the popup.
    /// OnSeasonResultClose does the same for the season popup.
    /// </summary>
    public void OnResultClose()
    {
        m_battleResult.gameObject.SetActive(false);
    }

    public void OnSeasonResultClose()
    {
        m_seasonResult.gameObject.SetActive(false);
    }

    private void SendGetGuildBattlePosition()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GET_GUILD_BATTLE_POSITION;
        Singleton<NetworkManager>.Instance.Send(req, ReceiveGetGuildBattlePosition);
    }

    /// <summary>
    /// Clears the shared refresh flag. After this, ShowBattlePosition opens the map without a
    /// request, and Show no longer re-requests battle info until something sets the flag again.
    /// </summary>
    private void ReceiveGetGuildBattlePosition(noblesse.Ack res)
    {
        Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = false;
        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic.Clear();

        for (int i = 0; i < res.get_guild_battle_position.member_info.Count; i++)
        {
            GarmunBattlePositionData data = new GarmunBattlePositionData(res.get_guild_battle_position.member_info[i]);
            // Dictionary.Add throws on a repeated key, so each member's user_id must appear only
            // once in the reply.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic.Add(data.user_id, data);
        }

        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList = res.get_guild_battle_position.position_list;

        // Each list index is a slot holding a member UID, and the member's position is the index
        // plus one. For example, a list of 12, 0, 99, where only 12 is a known member, gives
        // member 12 position 1, leaves slot 2 at 0, and resets slot 3 to 0 in the stored list.
        for (int num = 0; num < res.get_guild_battle_position.position_list.Count; num++)
        {
            int uidnum = res.get_guild_battle_position.position_list[num];
            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic.ContainsKey(uidnum))
            {
                Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionDataDic[uidnum].member_position = (num + 1);
            }
            else if (uidnum != 0)
            {
                Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattlePositionList[num] = 0;
            }
        }

        isBattleMap = false;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunBattleMap);
    }
}
