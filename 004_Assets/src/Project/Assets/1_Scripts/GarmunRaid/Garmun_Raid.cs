/*
 * Runs the guild raid menu. Init caches widgets, wires the buttons and starts a one-second timer.
 * Show either redraws from cached raid data or starts a chain of server requests. The chain runs
 * ReceiveGuildRaidInfo, then GarmunMemberRaidInfo, then SendGuildRaidRank, and
 * ReceiveGuildRaidRank finally recomputes boss HP and calls Draw. A failed step stops the chain
 * before Draw is reached. The boss phase (1 to 3) comes from the local weekday, and the replies
 * are stored in the guild data held by WorldData, which other screens read.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 파일명 : Garmun_Raid.cs
/// 설명   : 가르문 레이드 메뉴 
/// 날짜 : 2015. 7. 7
/// </summary>
public class Garmun_Raid : MonoBehaviour
{
    private const int RAID_WAIT_TIME = 600;                //600초

    private Transform m_transform = null;

    private NoblessButton m_btnRaidReady = null;
    private NoblessButton m_btnRaidMercenary = null;
    private NoblessButton m_btnRaidRanking = null;

    private List<RaidBossRender> m_raidBossRenderList = null;

    private GameObject m_raidTestPlay = null;

    private UISprite m_spMyGarmunBackground = null;
    private UISprite m_spMyGarmunSymbol = null;
    private UISprite m_spWeeklyGarmunBackground = null;
    private UISprite m_spWeeklyGarmunSymbol = null;
    private UISprite m_spCurRaidBoss = null;

    private UILabel m_lbRemainTime = null;
    private UILabel m_lbWeeklyGarmunName = null;
    private UILabel m_lbWeeklyRaidScore = null;
    private UILabel m_lbMyGarmunName = null;
    private UILabel m_lbMyWeeklyRaidScore = null;
    private UILabel m_lbMyGarmunRaidScore = null;
    private UILabel m_lbMyRaidRank = null;
    private UILabel m_lbMyRaidScore = null;
    private UILabel m_lbGetRaidGold = null;

    private NoblessButton m_btnHelp = null;

    private SlotData m_slotData = null;

    public GameObject RaidTestPlay { get { return m_raidTestPlay; } }
    public RaidDetailInfoData RaidDetailInfoData { get { return m_raidDetailInfoData; } }
    public List<noblesse.Common.RaidGuildInfo> m_guildRaidRanks;
    private RaidDetailInfoData m_raidDetailInfoData;

    private NoblessButton m_btnHof = null;

    public void Init()
    {
        m_transform = transform;

        m_spCurRaidBoss = m_transform.Find("RaidBackground/RaidBossImage").GetComponent<UISprite>();
        m_lbRemainTime = m_transform.Find("lb_remainTime").GetComponent<UILabel>();
        m_raidTestPlay = m_transform.Find("RaidTestPlay").gameObject;

        {
            Transform charTs = m_transform.Find("RaidCharInfo");
            m_btnRaidMercenary = charTs.Find("Btn_RaidChar").GetComponent<NoblessButton>();
            m_btnRaidMercenary.setMethod(gameObject, "OnClickMercenary", string.Empty, string.Empty);

            m_lbGetRaidGold = charTs.Find("RaidCharAddValue").GetComponent<UILabel>();

            // Creates a slot from the shared slot prefab under the character panel, at 0.8 scale,
            // to display the support character; it starts empty until a raid info reply fills it.
            var slotObj = ResourcesLoader.Load("UI/Common/Slot");
            var charEventSeedObj = Instantiate(slotObj) as GameObject;
            charEventSeedObj.transform.parent = charTs;
            charEventSeedObj.transform.localPosition = new Vector3(-267f, -23, 0);
            charEventSeedObj.transform.localScale = Vector3.one * 0.8f;
            m_slotData = charEventSeedObj.GetComponent<SlotData>();
            m_slotData.Init(true, null, "empty", false);
        }
        {
            Transform weekTs = m_transform.Find("RaidWeekGarmunInfo");
            m_spWeeklyGarmunSymbol = weekTs.Find("spSymbol").GetComponent<UISprite>();
            m_spWeeklyGarmunBackground = weekTs.Find("spMarkBackground").GetComponent<UISprite>();
            m_lbWeeklyGarmunName = weekTs.transform.Find("lbName").GetComponent<UILabel>();
            m_lbWeeklyRaidScore = weekTs.transform.Find("totalScoreValue").GetComponent<UILabel>();
        }
        {
            Transform myTs = m_transform.Find("RaidMyGarmunInfo");
            m_spMyGarmunSymbol = myTs.Find("spSymbol").GetComponent<UISprite>();
            m_spMyGarmunBackground = myTs.Find("spMarkBackground").GetComponent<UISprite>();
            m_lbMyGarmunName = myTs.Find("lb_garmunName").GetComponent<UILabel>();
            m_lbMyRaidScore = myTs.Find("lb_myScoreValue").GetComponent<UILabel>();
            m_lbMyGarmunRaidScore = myTs.Find("lb_totalScoreValue").GetComponent<UILabel>();
            m_lbMyWeeklyRaidScore = myTs.Find("lb_beforeGarmunScoreValue").GetComponent<UILabel>();
            m_lbMyRaidRank = myTs.Find("lb_rankValue").GetComponent<UILabel>();
        }

        m_btnRaidReady = m_transform.Find("Btn_MoveRaid").GetComponent<NoblessButton>();
        m_btnRaidReady.setMethod(gameObject, "OnClickRaidReady", string.Empty, string.Empty);

        m_btnRaidRanking = m_transform.Find("RaidBackground/Btn_RaidRank").GetComponent<NoblessButton>();
        m_btnRaidRanking.setMethod(gameObject, "OnClickRaidRanking", string.Empty, string.Empty);

        m_btnHelp = m_transform.Find("RaidBackground/IC_Help").GetComponent<NoblessButton>();
        m_btnHelp.setMethod(gameObject, "HelpRaidDungeon", string.Empty, string.Empty);

        m_raidBossRenderList = new List<RaidBossRender>();
        // Finds the children "1Phase", "2Phase" and "3Phase", so list index 0 to 2 matches phase 1
        // to 3.
        for (int i = 1; i < 4; i++)
        {
            var renderObj = m_transform.Find("RaidBackground/" + i + "Phase").GetComponent<RaidBossRender>();
            renderObj.Init();
            m_raidBossRenderList.Add(renderObj);
        }

        m_raidDetailInfoData = m_transform.Find("RaidRewardInfo").GetComponent<RaidDetailInfoData>();
        m_raidDetailInfoData.Init();

        m_btnHof = base.transform.Find("RaidBackground/btnHof").GetComponent<NoblessButton>();
        m_btnHof.setMethod(this.gameObject, "OnClickHOF", string.Empty, string.Empty);

        // The timer starts one second after Init and repeats every second; it is called by its
        // string name.
        InvokeRepeating("UpdateTimer", 1f, 1f);
    }

    private void UpdateTimer()
    {
        // While the menu is hidden the timer still fires but does no work.
        if (m_transform.gameObject.activeInHierarchy == true)
        {
            //남은 시간 
            TimeSpan remainTime = Util.GetLeftTimeUntilTargetTime(NobDefine.Constant.RaidFinish_Day, (int)NobDefine.Constant.RaidFinish_Time.Hour, 0, 0);
            m_lbRemainTime.text = string.Format(LanguageManager.GetText("00197"), Util.GetTimeToString(remainTime));

            for (int i = 0; i < m_raidBossRenderList.Count; i++)
            {
                // Each render gets its own phase number (index + 1) and the phase for today, so it
                // can tell whether it is past, current or upcoming.
                m_raidBossRenderList[i].UpdateTimer(i + 1, GetCurrentPhase(DateTime.Now.DayOfWeek));
            }
        }
    }

    /// <summary>
    /// 데이터 갱신 
    /// </summary>
    public void Draw()
    {
        // Draw can run from cached data alone; it makes no requests.
        int curPhase = GetCurrentPhase(DateTime.Now.DayOfWeek);

        //남은 시간
        TimeSpan remainTime = Util.GetLeftTimeUntilTargetTime(NobDefine.Constant.RaidFinish_Day, (int)NobDefine.Constant.RaidFinish_Time.Hour, 0, 0);
        m_lbRemainTime.text = string.Format(LanguageManager.GetText("00197"), Util.GetTimeToString(remainTime));

        //플레이어와 몬스터 테이블 
        PlayerData playerData = WorldData.Instance.m_playerData;
        TableLoader tableLoader = WorldData.Instance.m_tableLoader;

        //현재 몬스터 이미지 설정
        NobTableData.CharTableData bossCharTableData = tableLoader.GetCharData(tableLoader.GetMonsterData(76000000 + (curPhase * 100)).charIndex);
        m_spCurRaidBoss.spriteName = (bossCharTableData.modelPath + "_M");

        //페이지 현재 단계 설정
        for (int i = 0; i < m_raidBossRenderList.Count; i++)
        {
            m_raidBossRenderList[i].Set(i + 1, curPhase);
        }

        // Every draw of this menu switches the practice flag off.
        WorldData.Instance.m_playerData.m_StageData.m_isRaidPractice = false;
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void Show()
    {
        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_Guild);
        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Raid);

        // Refetches when the guild data is flagged for refresh or no raid data has been received
        // yet; otherwise it draws from the cache.
        if (WorldData.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh == true ||
            WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData == null)
        {
            GetGuildRaidInfo();
        }
        else
        {
            Draw();
        }
    }

    /// <summary>
    /// 길드 레이드 정보 
    /// </summary>
    public void GetGuildRaidInfo()
    {
        // No request is sent unless the refresh flag is set, even when called directly.
        if (WorldData.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh == false)
            return;

        var req = new noblesse.Req
        {
            protocol = noblesse.Protocol.name.GUILD_RAID_INFO
        };

        // The same handler is passed for both callbacks, and it branches on res.result.
        NetWork.NetworkManager.Instance.Send(req
            , ReceiveGuildRaidInfo
            , ReceiveGuildRaidInfo);
    }

    void ReceiveGuildRaidInfo(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // The raid data object is created once and then updated in place by later replies.
            if (WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData == null)
                WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData = new GarmunRaidData();

            var myGarmunRaidData = WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData;

            /// 별에 서포트 캐릭터가 없다는 서버의 응답 
            if (res.guild_raid_info.raid_hero.item_id == 0)
            {
                m_slotData.Reset();
                m_lbGetRaidGold.text = "0";
                myGarmunRaidData.raidSupportCharData = null;
            }
            else
            {
                // Rebuilds the support character from the reply. Enchant level goes into str, and
                // the improve list is cleared and refilled from the remodeling ids; ids missing
                // from the table are logged and skipped.
                myGarmunRaidData.raidSupportCharData = new CharData(res.guild_raid_info.raid_hero.item_id);
                myGarmunRaidData.raidSupportCharData.level = res.guild_raid_info.raid_hero.level;
                myGarmunRaidData.raidSupportCharData.str = res.guild_raid_info.raid_hero.enchant_lv;
                myGarmunRaidData.raidSupportCharData.transLv = res.guild_raid_info.raid_hero.trans_lv;
                myGarmunRaidData.raidSupportCharData.improveList.Clear();
                for (int i = 0; i < res.guild_raid_info.raid_hero.remodeling_list.Count; i++)
                {
                    var character_improveTableData = WorldData.Instance.m_tableLoader.GetCharImproveTableData(res.guild_raid_info.raid_hero.remodeling_list[i]);

                    if (character_improveTableData == null)
                    {
                        Debuger.LogError("Can't Find ImproveData : " + res.guild_raid_info.raid_hero.remodeling_list[i]);
                        continue;
                    }

                    myGarmunRaidData.raidSupportCharData.improveList.Add(character_improveTableData);
                }
                if (myGarmunRaidData.raidSupportCharData != null)
                {
                    // The support count is stored together with the slot update, and the gold
                    // label shows the reward amount with comma grouping.
                    m_slotData.SetCharData(myGarmunRaidData.raidSupportCharData, false, false);
                    myGarmunRaidData.raidSupportCount = res.guild_raid_info.support_cnt;
                    m_lbGetRaidGold.text = Util.NumToCommaStr(myGarmunRaidData.GetRewardAmount());
                }
            }

            myGarmunRaidData.raidRank = res.guild_raid_info.guild_raid_rank;
            myGarmunRaidData.raidAllGarmunCount = res.guild_raid_info.guild_total_cnt;

            myGarmunRaidData.raidMyDamage = res.guild_raid_info.my_damage;
            myGarmunRaidData.raidGarmunDamage = res.guild_raid_info.guild_damage;
            myGarmunRaidData.raidYesterdayWeekDamage = res.guild_raid_info.yesterweek_damage;

            // my garmun info
            var myGarmunData = WorldData.Instance.m_playerData.m_guildData.GetGarmunData();
            m_spMyGarmunBackground.spriteName = "Background_" + myGarmunData.markBackground;
            m_spMyGarmunSymbol.spriteName = "Symbol_" + myGarmunData.markSymbol;
            m_lbMyGarmunName.text = myGarmunData.garmunName;
            m_lbMyRaidScore.text = Util.NumToCommaStr(myGarmunRaidData.raidMyDamage);
            m_lbMyGarmunRaidScore.text = Util.NumToCommaStr(myGarmunRaidData.raidGarmunDamage);
            m_lbMyWeeklyRaidScore.text = Util.NumToCommaStr(myGarmunRaidData.raidYesterdayWeekDamage);

            // Rank display: 0 or below shows "-", and ranks 1 to 100 show the rank. A rank above
            // 100 shows its position within the guilds beyond 100 as a percentage; for example
            // rank 150 of 300 guilds gives (150 - 100) / (300 - 100) * 100 = 25.0.
            if (myGarmunRaidData.raidRank <= 0)
            {
                m_lbMyRaidRank.text = string.Format(LanguageManager.GetText("UiText_159"), "-");
            }
            else if (myGarmunRaidData.raidRank <= 100)
            {
                m_lbMyRaidRank.text = string.Format(LanguageManager.GetText("UiText_159"), myGarmunRaidData.raidRank);
            }
            else
            {
                float rate = (myGarmunRaidData.raidRank - 100f) / (myGarmunRaidData.raidAllGarmunCount - 100f) * 100f;
                m_lbMyRaidRank.text = string.Format(LanguageManager.GetText("UiText_361"), myGarmunRaidData.raidRank, rate.ToString("N1")); // 42.3%만큼 성과를 내셨습니다!
            }

            // weekly garmun info
            if (res.guild_raid_info.win_guild_damage == 0)
            {
                m_spWeeklyGarmunBackground.spriteName = string.Empty;
                m_spWeeklyGarmunSymbol.spriteName = string.Empty;
                m_lbWeeklyGarmunName.text = LanguageManager.GetText("UiText_558");
                m_lbWeeklyRaidScore.text = Util.NumToCommaStr(res.guild_raid_info.win_guild_damage);
            }
            else
            {
                m_spWeeklyGarmunBackground.spriteName = "Background_" + res.guild_raid_info.win_guild_mark;
                m_spWeeklyGarmunSymbol.spriteName = "Symbol_" + res.guild_raid_info.win_guild_symbol;
                m_lbWeeklyGarmunName.text = res.guild_raid_info.win_guild_name;
                m_lbWeeklyRaidScore.text = Util.NumToCommaStr(res.guild_raid_info.win_guild_damage);
            }

            //길드 레이드에 참여한 용병 저장
            WorldData.Instance.m_playerData.m_guildData.BenCharacterList.Clear();
            WorldData.Instance.m_playerData.m_guildData.BenCharacterList.AddRange(res.guild_raid_info.use_hero_gruop);

            // Only a successful raid info reply continues the chain to the member request.
            GarmunMemberRaidInfo();

        }
        else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
        {
            // An invalid guild reply shows a toast and ends the chain, so Draw is not reached for
            // this refresh.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_559"));
            return;
        }
        else
        {
            NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    void OnClickRaidRanking()
    {
        m_raidDetailInfoData.Show();
    }

    void OnClickMercenary()
    {
        // Mode 1 is set on the ready screen before it opens, so the screen opens in the mercenary
        // mode; OnClickRaidReady uses mode 2 with the same screen.
        GarmunRaidReady.instance.m_RaidUIType = 1;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunRaid);
    }

    public void OnClickRaidReady()
    {
        GarmunRaidReady.instance.m_RaidUIType = 2;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.GarmunRaid);
    }

    /// <summary>
    /// 가르문 레이드 참여 멤버들 정보 
    /// </summary>
    void GarmunMemberRaidInfo()
    {
        var req = new noblesse.Req
        {
            protocol = noblesse.Protocol.name.GUILD_MEMBER_RAID_INFO
        };

        // Only a success callback is passed here; every result arrives at
        // ReceiveGarmunMemberRaidInfo, which branches on it.
        NetWork.NetworkManager.Instance.Send(req, ReceiveGarmunMemberRaidInfo);
    }

    /// <summary>
    /// 가르문 레이드 참여 멤버 정보 받기
    /// </summary>
    /// <param name="res"></param>
    void ReceiveGarmunMemberRaidInfo(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            //이전까지 참여 기록 제거 
            WorldData.Instance.m_playerData.m_guildData.ClearGarmunMemberRaidInfo();
            for (int i = 0; i < res.guild_member_raid_info.raid_member_list.Count; i++)
            {
                // The second argument is false for every member built from this reply.
                var memberData = new GarmunMemberRaidData(res.guild_member_raid_info.raid_member_list[i], false);
                WorldData.Instance.m_playerData.m_guildData.AddGarmunMemberRaidInfo(memberData);
            }

            // The rank request runs only after the member list has been stored.
            SendGuildRaidRank();
        }
        else if (res.result == noblesse.Result.tag.RAID_GUILD_MEMBER)
        {
            // This result code shows its own toast and stops the chain without the generic network
            // error handling.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_560"));
            return;
        }
        else
        {
            NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    //Phase Info 계산. 
    public static void UpdateGarmunRaidPhaseInfo()
    {
        // Boss HP is the hp of monster 76000100 minus the guild's total damage, clamped at zero.
        // For example, hp 1,000,000 with 1,200,000 damage stores 0. The raid data must already
        // exist, which the earlier raid info reply ensures.
        var current_damage = WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.raidGarmunDamage;
        var max_hp = WorldData.Instance.m_tableLoader.GetGuildRaidMonsterTableData(76000100).hp;
        var curHp = max_hp - current_damage;
        if (curHp < 0)
            curHp = 0;

        WorldData.Instance.m_playerData.m_guildData.m_myGarmunRaidData.curRaidBossHP = curHp;
    }

    /// <summary>
    /// 가르문 레이드 랭킹 정보
    /// </summary>
    void SendGuildRaidRank()
    {
        var req = new noblesse.Req
        {
            protocol = noblesse.Protocol.name.GUILD_RAID_RANK
        };

        NetWork.NetworkManager.Instance.Send(req, ReceiveGuildRaidRank);
    }

    void ReceiveGuildRaidRank(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // The list is created lazily and cleared each time, so only the latest ranking is
            // kept.
            if (m_guildRaidRanks == null)
                m_guildRaidRanks = new List<noblesse.Common.RaidGuildInfo>();
            m_guildRaidRanks.Clear();
            for (int i = 0; i < res.guild_raid_rank.guild_list.Count; i++)
            {
                var raidRank = res.guild_raid_rank.guild_list[i];
                m_guildRaidRanks.Add(raidRank);
            }
            // HP is updated before Draw, so the redraw sees the new boss HP.
            UpdateGarmunRaidPhaseInfo();
            Draw();
        }
        else
        {
            NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    #region 레이드 테스트 플레이 관련 
    public void RaidTestPlayPopupClose()
    {
        RaidTestPlay.gameObject.SetActive(false);
    }
    #endregion

    void HelpRaidDungeon()
    {
        Util.CafeLinkHelp(6, 2);
    }

    private void OnClickHOF()
    {
        // The hall of fame type must be set before Open, because the opened window reads it.
        hallOfFameType.curType = hallOfFameType.TYPE.RAID_HALL_OF_FAME;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.HallOfFame);
    }

    /// <summary>
    /// Monday and Tuesday are phase 1, Wednesday and Thursday phase 2, and Friday to Sunday phase
    /// 3; callers pass the local DateTime.Now weekday.
    /// </summary>
    public int GetCurrentPhase(DayOfWeek week)
    {
        if (week.Equals(DayOfWeek.Monday) || week.Equals(DayOfWeek.Tuesday))
        {
            return 1;
        }
        else if (week.Equals(DayOfWeek.Wednesday) || week.Equals(DayOfWeek.Thursday))
        {
            return 2;
        }
        else
        {
            return 3;
        }
    }
}
