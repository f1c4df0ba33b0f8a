/*
 * Drives the guild information panel. Init finds each child widget once and binds the buttons and
 * inputs. Show or GetGuildInfo then asks the server for the player's own guild, and the reply is
 * cached in the shared WorldData guild store before Draw fills the labels from it. UnLikeInfo
 * reuses the same widgets for another guild: it hides the member-only controls and fills the
 * labels from a GUILD_DETAIL_INFO reply instead. Attendance, the activity log, introduction and
 * notice edits, and leaving the guild each send a request through NetworkManager and use a
 * callback that updates the cached guild data and the affected widgets. Init must run before any
 * other method, because they all use the widget references it stores.
 */
using UnityEngine;
using NobDefine;
using System.Collections.Generic;

public class GarmunInformation : MonoBehaviour
{
    /// <summary>
    /// Set once Init has finished, so later Init calls do nothing and the Find lookups, log row
    /// copies and buff slots are created only once.
    /// </summary>
    private bool                        m_isInit = false;
    private Transform                   m_transform = null;

    // AttendReward
    private GameObject                  m_objAttendReward = null;
    private NoblessButton               m_btnOk = null;
    private List<OnAttendRewardObject>  m_listRewardObj = null;
    private GameObject                  m_objGarmunHelp = null;
    private NoblessButton               m_btnClose = null;

    // GarmunLog
    private GameObject                  m_objGarmunLog = null;
    private NoblessButton               m_btnLogClose = null;
    private UIScrollView                m_scrollViewLog = null;
    private UIGrid                      m_gridLog = null;

    private NoblessButton               m_btnGarmunLog = null;
    private NoblessButton               m_btnAttend = null;
    private NoblessButton               m_btnAttendReward = null;
    private NoblessButton               m_btnHelp = null;
    private UIInput                     m_inputIntroduce = null;
    private UIInput                     m_inputNotice = null;

    private UILabel                     m_lbGarmunName = null;
    private UILabel                     m_lbGarmunRank = null;
    private UILabel                     m_lbGarmunMember = null;
    private UILabel                     m_lbGarmunMaster = null;
    private UILabel                     m_lbGarmunLevel = null;
    private UILabel                     m_lbGarmunAttendCurrent = null;
    private UILabel                     m_lbGarmunAttendYester = null;
    private UILabel                     m_lbGarmunIntroduce = null;
    private UILabel                     m_lbGarmunNotice = null;
    private UILabel                     m_lbGarmunJoinOption = null;

    /// <summary>
    /// The four buff slots built in Init. Index i matches index i of List_GarmunBuffLevel, in the
    /// order gold, exp, honor, character.
    /// </summary>
    private List<SlotData>              List_GarmunBuff = null;
    private List<UILabel>               List_GarmunBuffLevel = null;

    private UISprite                    m_spGarmunMarkBackground = null;
    private UISprite                    m_spGarmunMarkSymbol = null;

    private UISprite                    m_spCheck = null;
    private UISlider                    m_sliderLevel = null;

    private NoblessButton               m_btnGarmunOut = null;

    /// <summary>
    /// Holds the other guild passed to UnLikeInfo. Its dbIndex goes into the detail request, and
    /// ReceiveGarmunDetailInfo writes the reply's counts and texts back into this same object.
    /// </summary>
    private GarmunData                  UnLikeGarmunInfo = null;
    
    //============================================================-

    //================================================================================
    // Method
    //================================================================================

    // 초기화. 일단 정적 초기화
    public void Init()
    {
        // 초기화
        if( m_isInit == false )
        {
            // Each Find below uses a path relative to this panel. If a child is renamed or moved
            // in the prefab, Find returns null and the following GetComponent or gameObject access
            // throws.
            m_transform = transform;

            Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;

            // 가르문 출석 보상
            m_objAttendReward = m_transform.Find("AttendRewardList").gameObject;
            m_btnOk = m_transform.Find("AttendRewardList/btn_ok").GetComponent<NoblessButton>();
            // Buttons are bound by method name string, so renaming CloseAttendReward or any
            // handler passed to setMethod below means changing the matching string too.
            m_btnOk.setMethod(gameObject, "CloseAttendReward", string.Empty, string.Empty);
            m_listRewardObj = new List<OnAttendRewardObject>();
            for (int iCount = 0; iCount < m_transform.Find("AttendRewardList/grid").childCount; iCount++)
            {
                OnAttendRewardObject rewardObj = m_transform.Find("AttendRewardList/grid").GetChild(iCount).GetComponent<OnAttendRewardObject>();
                // Reward rows are 1-based in the table: child 0 gets GetGuildAttendData(1), child
                // 1 gets 2, and so on, with one row for each child under the grid.
                rewardObj.Init(Singleton<WorldData>.Instance.m_tableLoader.GetGuildAttendData(iCount + 1));
                m_listRewardObj.Add(rewardObj);
            }
            // The reward list, help panel and log panel are each hidden at the end of their setup,
            // and Draw and UnLikeInfo close them again before filling the panel.
            NGUITools.SetActive(m_objAttendReward, false);

            // 길드 PVP도움말
            m_objGarmunHelp = m_transform.Find("GarmunHelpUI").gameObject;
            m_btnClose = m_transform.Find("GarmunHelpUI/btn_close").GetComponent<NoblessButton>();
            m_btnClose.setMethod(gameObject, "CloseGarmunHelp", string.Empty, string.Empty);
            NGUITools.SetActive(m_objGarmunHelp, false);

            // 가르문 로그 UI
            m_objGarmunLog = m_transform.Find("GarmunLog").gameObject;
            m_btnLogClose = m_transform.Find("GarmunLog/Sprite/btn_Close").GetComponent<NoblessButton>();
            m_btnLogClose.setMethod(gameObject, "CloseGarmunLog", string.Empty, string.Empty);
            m_scrollViewLog = m_transform.Find("GarmunLog/ScrollView").GetComponent<UIScrollView>();
            m_gridLog = m_transform.Find("GarmunLog/ScrollView/Grid").GetComponent<UIGrid>();
            // The existing LogMsg child is the template. It is hidden and MAX_GARMUNLOG_LENGTHEN -
            // 1 copies are added beside it, which gives OnGarmunLog that many hidden rows to fill
            // by child index.
            GameObject gameObjLog = m_gridLog.transform.Find("LogMsg").gameObject;
            NGUITools.SetActive(gameObjLog, false);
            for (int i = 1; i < Constant.MAX_GARMUNLOG_LENGTHEN; i++)
            {
                // Each copy is parented to the grid with zero local position and unit scale, and
                // Reposition after the loop lays them out in grid order.
                GameObject temLog = Object.Instantiate(gameObjLog) as GameObject;
                temLog.transform.parent = m_gridLog.transform;
                temLog.transform.localPosition = Vector3.zero;
                temLog.transform.localScale = Vector3.one;
                NGUITools.SetActive(temLog, false);
            }
            m_gridLog.Reposition();
            NGUITools.SetActive(m_objGarmunLog, false);

            m_btnGarmunLog = m_transform.Find("Btn_GarmunLog").GetComponent<NoblessButton>();
            m_btnGarmunLog.setMethod(gameObject, "ShowGarmunLog", string.Empty, string.Empty);

            m_btnAttend = m_transform.Find("GarmunAttend/Btn_Attending").GetComponent<NoblessButton>();
            m_btnAttend.setMethod(gameObject, "SendGarmunAttend", string.Empty, string.Empty);

            m_btnAttendReward = m_transform.Find("GarmunAttend/Btn_AttendReward").GetComponent<NoblessButton>();
            m_btnAttendReward.setMethod(gameObject, "ShowAttendReward", string.Empty, string.Empty);

            m_btnHelp = m_transform.Find("btnHelp").GetComponent<NoblessButton>();
            m_btnHelp.setMethod(gameObject, "ShowHelpUI", string.Empty, string.Empty);

            m_inputIntroduce = m_transform.Find("IntroduceBorder/Input_Introduce").GetComponent<UIInput>();
            // EventDelegate names Submit_IntroduceEdit and Submit_NoticeEdit by string, and they
            // run when the player submits the matching input field.
            m_inputIntroduce.onSubmit.Add(new EventDelegate(this, "Submit_IntroduceEdit"));

            m_inputNotice = m_transform.Find("NoticeBorder/Input_Notice").GetComponent<UIInput>();
            m_inputNotice.onSubmit.Add(new EventDelegate(this, "Submit_NoticeEdit"));

            m_lbGarmunName = m_transform.Find("BG_GarmunName/GarmunName").GetComponent<UILabel>();
            m_lbGarmunRank = m_transform.Find("BG_RankTitle/value").GetComponent<UILabel>();
            m_lbGarmunMember = m_transform.Find("BG_GarmunMember/value").GetComponent<UILabel>();
            m_lbGarmunMaster = m_transform.Find("BG_GarmunMaster/value").GetComponent<UILabel>();
            m_lbGarmunLevel = m_transform.Find("BG_GarmunLevel/value").GetComponent<UILabel>();
            m_lbGarmunAttendCurrent = m_transform.Find("GarmunAttend/curValue").GetComponent<UILabel>();
            m_lbGarmunAttendYester = m_transform.Find("GarmunAttend/yesterValue").GetComponent<UILabel>();
            m_lbGarmunIntroduce = m_transform.Find("IntroduceBorder/IntroduceBox/Label").GetComponent<UILabel>();
            m_lbGarmunNotice = m_transform.Find("NoticeBorder/NoticeBox/Label").GetComponent<UILabel>();
            m_lbGarmunJoinOption = m_transform.Find("BG_GarmunJoin/GarmunJoin").GetComponent<UILabel>();
            
            List_GarmunBuff = new List<SlotData>();
            List_GarmunBuffLevel = new List<UILabel>();

            // Four slots come from the shared Slot prefab at 0.7 scale, spaced 80 apart on x from
            // -5 (x = -5, 75, 155, 235) at y = -18. SetGarmunSkillIcon later fills them by index.
            for (int i = 0; i < 4; i++)
            {
                GameObject skill = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
                skill.transform.parent = m_transform.Find("GarmunBuff");
                skill.transform.localScale = Vector3.one * 0.7f;
                skill.transform.localPosition = new Vector3(-5 + i * 80, -18, 0);
                SlotData slot = skill.GetComponent<SlotData>();
                slot.Init(true, null, "OnClickSlot");
                List_GarmunBuff.Add(slot);
            }

            // The label order must follow the slot order, because SetGarmunSkillIcon writes
            // List_GarmunBuffLevel[i] for slot i.
            List_GarmunBuffLevel.Add(m_transform.Find("GarmunBuff/lb_goldLevel").GetComponent<UILabel>());
            List_GarmunBuffLevel.Add(m_transform.Find("GarmunBuff/lb_expLevel").GetComponent<UILabel>());
            List_GarmunBuffLevel.Add(m_transform.Find("GarmunBuff/lb_honorLevel").GetComponent<UILabel>());
            List_GarmunBuffLevel.Add(m_transform.Find("GarmunBuff/lb_characterLevel").GetComponent<UILabel>());

            m_sliderLevel = m_transform.Find("BG_GarmunLevel/Slider").GetComponent<UISlider>();

            m_spGarmunMarkBackground = m_transform.Find("BG_GarmunMark/MarkBackground").GetComponent<UISprite>();
            m_spGarmunMarkSymbol = m_transform.Find("BG_GarmunMark/MarkSymbol").GetComponent<UISprite>();

            m_spCheck = m_transform.Find("GarmunAttend/Btn_Attending/check").GetComponent<UISprite>();
            // The check sprite starts hidden. Draw shows it only for a guild member who has not
            // attended, and a successful attend hides it again.
            m_spCheck.gameObject.SetActive(false);

            m_btnGarmunOut = m_transform.Find("Btn_GarmunOut").GetComponent<NoblessButton>();
            m_btnGarmunOut.setMethod(gameObject, "RequestGarmunOut", string.Empty, string.Empty);

            // The whole panel stays inactive after Init. Draw or ReceiveGarmunDetailInfo activates
            // it once the data is filled.
            NGUITools.SetActive(m_transform.gameObject, false);

            m_isInit = true;
        }
    }

    // Draw()
    // 최대한 건들지 않고 초기화
    private void Draw()
    {
        // 창들 다 끄기
        CloseAttendReward();
        CloseGarmunHelp();
        CloseGarmunLog();

        // 가르문 멤버 확인
        SendGarmunMemeber();

        // 가르문 정보UI
        GarmunData info = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();

        // [가르문 정보]
        m_spGarmunMarkBackground.spriteName = Util.CombineString("Background_", info.markBackground.ToString());
        m_spGarmunMarkSymbol.spriteName = Util.CombineString("Symbol_", info.markSymbol.ToString());
        m_lbGarmunLevel.text = Util.CombineString("Lv.", info.level.ToString());
        // Progress is measured within the current level. The floor is the previous level's maxExp
        // (0 at level 1), and the span is this level's maxExp minus that floor. Example: at level
        // 3 with table maxExp 1000 for level 2 and 3000 for level 3, exp 1500 gives curExp 500,
        // span 2000, slider 0.25 and label 25.00%.
        float maxExp = (info.level == 1) ? 0 : Singleton<WorldData>.Instance.m_tableLoader.GetGuildData(info.level - 1).maxExp;
        float expMaxExp = Singleton<WorldData>.Instance.m_tableLoader.GetGuildData(info.level).maxExp;
        float curExp = (info.level == 1) ? info.exp : info.exp - maxExp;
        float expExpMaxExp = expMaxExp - maxExp;
        float percentage = (float)curExp / expExpMaxExp;
        // With exp at 0 the slider is pinned to 0. The label below still prints the computed
        // percentage with two decimals.
        m_sliderLevel.value = (info.exp == 0) ? 0 : percentage;
        m_sliderLevel.transform.Find("value").GetComponent<UILabel>().text = Util.CombineString((percentage * 100).ToString("N2"), "%");
        m_lbGarmunName.text = info.garmunName;
        m_lbGarmunRank.text = string.Format(LanguageManager.GetText("UiText_422"), info.rank);
        m_lbGarmunIntroduce.text = info.introduce;
        m_lbGarmunNotice.text = info.notice;

        // 길마와 부길마는 Setting 변경 가능
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData != null)
        {
            // The grade comes from GarmunMemberData as it stands when this line runs.
            // SendGarmunMemeber above only sends a request, and its answer updates the member
            // store through OnGarmunMember, not through this method.
            MemberGrade grade = Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade;

            // A master sees their own NickName as master and gets no leave button. Every other
            // grade sees the stored masterNickname and can leave.
            if (MemberGrade.Garmun_Grade_Master == grade)
            {
                m_lbGarmunMaster.text = Singleton<WorldData>.Instance.m_playerData.NickName;
                m_btnGarmunOut.gameObject.SetActive(false);
            }
            else
            {
                m_lbGarmunMaster.text = info.masterNickname;
                m_btnGarmunOut.gameObject.SetActive(true);
            }

            // Only master and sub-master get the introduction and notice input fields; other
            // grades see just the labels.
            if (MemberGrade.Garmun_Grade_Master == grade || MemberGrade.Garmun_Grade_SubMaster == grade)
            {
                m_inputIntroduce.gameObject.SetActive(true);
                m_inputNotice.gameObject.SetActive(true);
            }
            else
            {
                m_inputIntroduce.gameObject.SetActive(false);
                m_inputNotice.gameObject.SetActive(false);
            }
        }
        else
        {
            // 일단 방어 코드.
            m_lbGarmunMaster.text = info.masterNickname;
            // Without member data the panel falls back to the non-officer layout: stored master
            // name, leave button shown, no edit fields.
            m_btnGarmunOut.gameObject.SetActive(true);
            m_inputIntroduce.gameObject.SetActive(false);
            m_inputNotice.gameObject.SetActive(false);
        }

        // The member count is shown over a fixed denominator of 30, not a value from the guild
        // data.
        m_lbGarmunMember.text = Util.CombineString(info.memberCount.ToString(), " / ", "30");

        string option = info.joinOption == JoinOption.FreeJoin ? "UiText_427" : "UiText_428";
        m_lbGarmunJoinOption.text = LanguageManager.GetText(option);

        // 출석

        m_lbGarmunAttendYester.text = Util.CombineString(info.yesterdayCount.ToString(), " / ", info.memberCount.ToString());
        m_lbGarmunAttendCurrent.text = Util.CombineString(info.todayCount.ToString(), " / ", info.memberCount.ToString());

        // RegisterGuild equal to 0 is treated as having no guild here, in Show and in
        // SendGarmunMemeber. The check appears only when the player has a guild and IsAttend is
        // still false.
        m_spCheck.gameObject.SetActive(!Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0) && !Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend);

        // 스킬
        SetGarmunSkillIcon(info.level);

        // 다 초기화 되었으니 보여주기
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    // 길드 이름을 눌러 들어왔을 때.
    public void UnLikeInfo(GarmunData info)
    {
        // 기존의 보여주던거 전부 닫기
        CloseAttendReward();
        CloseGarmunHelp();
        CloseGarmunLog();

        // 길드에 속하지 않은 정보를 불러옴.

        // 버튼 안보이도록 세팅
        m_btnAttend.gameObject.SetActive(false);
        // Each of these controls sends a request that carries no guild id and so acts on the
        // player's own guild, which is why they are hidden while another guild is shown.
        m_btnAttendReward.gameObject.SetActive(false);
        m_btnGarmunLog.gameObject.SetActive(false);
        m_inputIntroduce.gameObject.SetActive(false);
        m_inputNotice.gameObject.SetActive(false);
        m_btnGarmunOut.gameObject.SetActive(false);

        // 모르는 길드 정보 가져오기
        UnLikeGarmunInfo = info;
        // The panel is activated only in ReceiveGarmunDetailInfo after a successful reply. On
        // failure it keeps whatever active state it had.
        OnGarmunDetailInfo();
    }

    /// <summary>
    /// Raises the refresh flag, then requests fresh guild info only when the player has a guild and
    /// EventLobbyGarmun.IsRaidMove is false; otherwise nothing is redrawn here.
    /// </summary>
    public void Show()
    {
        Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh = true;

        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunInfoRefresh &&
            Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0 &&
            EventLobbyGarmun.IsRaidMove == false)
        {
            GetGuildInfo();
        }
    }

    // 길드 스킬 세팅
    void SetGarmunSkillIcon(int garmunLevel)
    {
        NobTableData.GuildLevelData data = Singleton<WorldData>.Instance.m_tableLoader.GetGuildData(garmunLevel);

        // Gold, Exp, Honor, Character
        int iMax = List_GarmunBuff.Count;
        for (int i = 0; i < List_GarmunBuff.Count; i++)
        {
            // multi is the buff level of slot i: (garmunLevel - i) / 4 rounded up, with four
            // slots, so each guild level raises one slot in turn. Level 1 gives 1,0,0,0 and level
            // 6 gives 2,2,1,1.
            int multi = (garmunLevel + iMax - i - 1) / iMax;     // 한번만 돌면 0
            // Skill ids advance by 4 per buff level. At buff level 0 or 1, slot i uses i + 1; at
            // level m it uses (m - 1) * 4 + i + 1. So guild level 6 gives ids 5, 6, 3, 4, and the
            // SkillData id is 800000 plus that.
            int skillId = (multi <= 1) ? i + 1 : (((multi - 1) * iMax) + i + 1);
            SkillData skill = new SkillData(800000 + skillId, 0);
            // The second flag is true exactly when the slot's buff level is 0.
            List_GarmunBuff[i].SetSkillData(skill, multi == 0 , true, false);
            List_GarmunBuffLevel[i].text = Util.CombineString("Lv.", multi.ToString());
            NGUITools.SetActive(List_GarmunBuff[i].gameObject, true);
        }
    }

    //===================================================
    // AttendRewardList
    //===================================================

    void ShowAttendReward()
    {
        // Set is called on every row each time the list opens, before it becomes visible.
        for (int i = 0; i < m_listRewardObj.Count; i++)
        {
            m_listRewardObj[i].Set();
        }
        NGUITools.SetActive(m_objAttendReward, true);
    }

    void CloseAttendReward()
    {
        NGUITools.SetActive(m_objAttendReward, false);
    }

    //===================================================
    // Protocol - GarmunAttend
    //===================================================


    void SendGarmunAttend()
    {
        // An attendance already recorded locally stops the request with a toast. In this file
        // IsAttend becomes true only in OnGarmunAttend, after the server accepts.
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_439"));
            return;
        }

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_ATTEND;
        req.guild_attend = new noblesse.Packet.GuildAttend.Req();
        req.guild_attend.event_info = new noblesse.Common.EventQuestAction();

        // Any cleared guild-attend event quest actions go out in the same request, and
        // event_update tells the server whether update_list carries entries.
        List<noblesse.Common.EventQuestAction.UpdateAction> clearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_GUILD_ATTEND);
        if (clearList.Count == 0)
        {
            req.guild_attend.event_info.event_update = false;
        }
        else
        {
            req.guild_attend.event_info.event_update = true;
            req.guild_attend.event_info.update_list.AddRange(clearList);
        }

        // OnGarmunAttend is passed for both callbacks, so success and failure replies go through
        // the same result check.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnGarmunAttend, OnGarmunAttend, true);
    }

    void OnGarmunAttend(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // On success the day count is taken from the server's attend_cnt rather than
            // incremented locally, and the top menu's post icon is refreshed from the present flag
            // set just below.
            Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
            GuildData garmunInfo = Singleton<WorldData>.Instance.m_playerData.m_guildData;
            garmunInfo.IsAttend = true;
            garmunInfo.GetGarmunData().todayCount = (int)res.guild_attend.attend_cnt;
            m_lbGarmunAttendCurrent.text = Util.CombineString(garmunInfo.GetGarmunData().todayCount.ToString(), " / ", garmunInfo.GetGarmunData().memberCount.ToString());
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_440"));

            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            m_spCheck.gameObject.SetActive(false);
        }
        else if(res.result == noblesse.Result.tag.GUILD_ATTEND_TIME_ERROR)
        {
            // A time-window rejection only shows a toast; IsAttend, the labels and the check
            // sprite stay as they were.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_441"));
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    //===================================================
    // Protocol - GarmunLog
    //===================================================

    void ShowGarmunLog()
    {
        SendGarmunLog();
    }

    void CloseGarmunLog()
    {
        // Resets the drag amount to 0 before hiding, so the next open starts from the beginning of
        // the list.
        m_scrollViewLog.SetDragAmount(0, 0, false);
        NGUITools.SetActive(m_objGarmunLog, false);
    }

    void SendGarmunLog()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_NEWS_LIST;
        // Only one callback is registered here, and OnGarmunLog reads the news list directly from
        // the reply.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnGarmunLog);
    }

    void OnGarmunLog(noblesse.Ack res)
    {
        // Dragging is enabled only when more than 10 entries arrive; with 10 or fewer the list
        // stays fixed.
        m_scrollViewLog.enabled = (res.guild_news_list.news_list.Count > 10) ? true : false;
        for (int i = 0; i < res.guild_news_list.news_list.Count; i++)
        {
            // Entries are read from the end of news_list, so the last entry received fills row 0.
            // The reply must not hold more entries than the grid has rows, because row i is
            // addressed with GetChild(i).
            noblesse.Packet.GuildNewsList.Ack.NewsInfo temInfo = res.guild_news_list.news_list[res.guild_news_list.news_list.Count - (i + 1)];
            // The date is turned into a string and its first four characters are dropped. The next
            // two characters are the month, written without a leading zero ('07' becomes '7'), and
            // the two after that are the day, kept as two digits.
            string date = temInfo.date.ToString().Substring(4);
            string month = string.Empty;
            string day = string.Empty;
            string dateMsg = string.Empty;
            string logMsg = string.Empty;
            if (date.Substring(0, 1) == "0")
            {
                month = date.Substring(1, 1);
            }
            else
            {
                month = date.Substring(0, 2);
            }
            day = date.Substring(2, 2);
            dateMsg = string.Format(LanguageManager.GetText("UiText_442"), month, day);

            // Types 3 and 4 add a grade text looked up as GuildGrade.<value>, and the combined
            // sentence goes through JosaTranslator. Other types format only the nickname and the
            // LogType.<type> text.
            if (temInfo.news_type == 3 || temInfo.news_type == 4)
            {
                logMsg = JosaTranslator.Instance().Translate(
                            string.Format(LanguageManager.GetText("00195"),
                                temInfo.nick_name,
                                LanguageManager.GetText(Util.CombineString("GuildGrade.", temInfo.value.ToString())),
                                LanguageManager.GetText(Util.CombineString("LogType.", temInfo.news_type.ToString()))));
            }
            else
            {
                logMsg = string.Format(LanguageManager.GetText("00196"),
                                temInfo.nick_name,
                                LanguageManager.GetText(Util.CombineString("LogType.", temInfo.news_type.ToString())));
            }
            m_gridLog.transform.GetChild(i).transform.Find("date").GetComponent<UILabel>().text = dateMsg;
            m_gridLog.transform.GetChild(i).transform.Find("LogMsg").GetComponent<UILabel>().text = logMsg;
            NGUITools.SetActive(m_gridLog.transform.GetChild(i).gameObject, true);
            // The drag reset runs once per filled row. The log panel is activated only after the
            // loop, when every row has been written.
            m_scrollViewLog.SetDragAmount(0, 0, false);
        }

        NGUITools.SetActive(m_objGarmunLog, true);
    }
    
    /// <summary>
    /// Maps news types 1 to 5 to their title keys. Any other type leaves textID as string.Empty
    /// before the lookup.
    /// </summary>
    string GetGuildLogTypeTitle(int type)
    {
        string textID = string.Empty;
        switch (type)
        {
            case 1: textID = "UiText_443"; break;
            case 2: textID = "UiText_444"; break;
            case 3: textID = "UiText_445"; break;
            case 4: textID = "UiText_446"; break;
            case 5: textID = "UiText_447"; break;
        }
        return LanguageManager.GetText(textID);
    }

    void ShowHelpUI()
    {
        // Help opens through Util.CafeLinkHelp instead of activating m_objGarmunHelp, which the
        // code here only ever hides.
        Util.CafeLinkHelp(6, 1);
    }

    void CloseGarmunHelp()
    {
        NGUITools.SetActive(m_objGarmunHelp, false);
    }

    //===================================================
    // Method
    //===================================================

    // Method : IsGarmunLog()
    // 길마로그가 켜져있는지 아닌지 확인
    public bool IsGarmunLog()
    {
        // activeSelf reads the log panel's own flag, so it can be true even while the whole
        // information panel is inactive.
        return m_objGarmunLog.activeSelf;
    }

    //Method: IsGarmunAttendUI()
    //길마출석 보상 UI가 켜져있는지 확인
    public bool IsGarmunAttendUI()
    {
        // Like IsGarmunLog, this reads the reward list's own active flag and ignores whether its
        // parents are active.
        return m_objAttendReward.activeSelf;
    }

    // Method : CloseEnableObject()
    // GarmunLog, AttendReward가 켜져있을 경우 닫아줌
    public void CloseEnableObject()
    {
        // Unlike CloseGarmunLog, this hides the log without resetting its scroll position, and it
        // leaves the help panel as it is.
        NGUITools.SetActive(m_objGarmunLog.gameObject, false);
        NGUITools.SetActive(m_objAttendReward.gameObject, false);
    }

    //===================================================
    // Protocol Get GuildInfo, GuildMember
    //===================================================

    // Method : GetGuildInfo()
    // 가르문 정보창 획득
    public void GetGuildInfo()
    {
        // The reply goes to OnReciveGuildInfo for both success and failure, and only the success
        // branch redraws this panel.
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GET_GUILD_INFO;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveGuildInfo, OnReciveGuildInfo, true);
    }

    void OnReciveGuildInfo(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // 전날 전투 정보
            GarmunBattleYesterDayData yesterdayData = new GarmunBattleYesterDayData(res.get_guild_info.battle_guild_name,
                res.get_guild_info.battle_point, res.get_guild_info.win_status);
            // Yesterday's battle result, the guild data, RegisterGuild and the season figures are
            // all stored before any drawing, because both Draw calls below read from the shared
            // guild store.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.IsGarmunBattleYesterDayData = yesterdayData;

            // 가르문에 성공적으로 가입 됨.
            GarmunData data = new GarmunData(res.get_guild_info.guild_info);
            Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunData(data);
            Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = data.dbIndex;

            // 가르문 점수, 순위, 시즌 보상 정보
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank = res.get_guild_info.season_rank;
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore = res.get_guild_info.season_score;
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward = res.get_guild_info.season_cash;

            // The member panel is drawn first. This panel's Draw then also sends a member request
            // through SendGarmunMemeber.
            GarmunMemberInformation.instance.Draw();
            Draw();
        }
        else if (res.result == noblesse.Result.tag.JOIN_GUILD_INVALID)
        {
            // JOIN_GUILD_INVALID shows a box whose callback is CloseWindow, then drops the cached
            // guild data and reopens the Garmun UI through LobbyUIManager.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_448"), null, "CloseWindow");

            // 정보가 없으면 데이터 날림.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
        }
        else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
        {
            // 존재하지 않는 길드에 접속한거니까 창 닫음.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_449"), null, "CloseWindow");
        }
        else
        {
            // Any other result code goes to the shared network error handler, and the cached guild
            // data stays as it was.
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    // Method : SendGarmunMemeber()
    // 가르문 멤버 정보창을 띄워줌
    void SendGarmunMemeber()
    {
        // No request is sent without a guild, so OnGarmunMember does not run in that case.
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0))
        {
            return;
        }

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GET_GUILD_MEMBER;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnGarmunMember, OnGarmunMember, true);
    }

    void OnGarmunMember(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            for (int i = 0; i < res.get_guild_member.guild_member.Count; i++)
            {
                GarmunMemberData info = new GarmunMemberData(res.get_guild_member.guild_member[i]);

                // Each returned member is inserted by dbIndex or, if already present, overwritten.
                // Members missing from the reply stay in the store.
                if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMemberData(info.dbIndex) == null)
                {
                    Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunMember(info.dbIndex, info);
                }
                else
                {
                    Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunMember(info.dbIndex, info);
                }
            }
        }
        else if (res.result == noblesse.Result.tag.JOIN_GUILD_INVALID)
        {
            // The failure branches repeat OnReciveGuildInfo's handling of the same two result
            // codes.
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_448"), null, "CloseWindow");

            // 정보가 없으면 데이터 날림.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.RemoveGarmunData();
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
        }
        else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_449"), null, "CloseWindow");
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    // 가르문 소개, 공지 수정.
    void Submit_IntroduceEdit()
    {
        // The introduction must be one or more characters from the listed Unicode ranges, ASCII
        // letters or digits. Spaces, punctuation or an empty value fail, which shows a toast and
        // leaves the input as typed.
        if (!System.Text.RegularExpressions.Regex.IsMatch(m_inputIntroduce.value, @"^[\u2E80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAADa-zA-Z0-9]+$"))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_394"));
            return;
        }
        else if (!ProfanityFilter.validateName(m_inputIntroduce.value))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_450");
            // A profanity hit restores both the input and the label to the introduction stored in
            // the cached guild data.
            m_inputIntroduce.value = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().introduce;
            m_lbGarmunIntroduce.text = m_inputIntroduce.value;
            return;
        }
        else
        {
            noblesse.Req req = new noblesse.Req();
            req.protocol = noblesse.Protocol.name.GUILD_MSG_EDIT;
            req.guild_msg_edit = new noblesse.Packet.GuildMsgEdit.Req();
            // At most 32 characters are sent: a 40-character value is cut to its first 32, and a
            // 10-character value is sent whole.
            int length = (m_inputIntroduce.value.Length > 32) ? 32 : m_inputIntroduce.value.Length;
            req.guild_msg_edit.msg = m_inputIntroduce.value.Substring(0, length);

            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveIntroduceEdit, OnReceiveIntroduceEdit, true);
        }
    }

    // 가르문 소개/공지 수정 결과통보
    void OnReceiveIntroduceEdit(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // On success the cached introduction and its label both take the input field's value
            // as read when the reply arrives.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().introduce = m_inputIntroduce.value;
            m_lbGarmunIntroduce.text = m_inputIntroduce.value;
        }
        else if(res.result == noblesse.Result.tag.GUILD_GRADE_ERROR)
        {
            // GUILD_GRADE_ERROR gets its own toast and leaves the cached introduction unchanged.
            CommonMsgBox.ShowToastMessageByStringKey("UiText_451");
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    // 가르문 공지 수정.
    void Submit_NoticeEdit()
    {
        // The notice follows the same character rule as the introduction, and failing it leaves
        // the notice untouched.
        if (!System.Text.RegularExpressions.Regex.IsMatch(m_inputNotice.value, @"^[\u2E80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAADa-zA-Z0-9]+$"))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_394"));
            return;
        }
        if (!ProfanityFilter.validateName(m_inputNotice.value))
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_450");
            m_inputNotice.value = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().notice;
            m_lbGarmunNotice.text = m_inputNotice.value;
            return;
        }
        else
        {
            noblesse.Req req = new noblesse.Req();
            req.protocol = noblesse.Protocol.name.GUILD_NOTIFY_EDIT;
            req.guild_notify_edit = new noblesse.Packet.GuildNotifyEdit.Req();
            // The notice is cut to 32 characters in the same way before sending.
            int length = (m_inputNotice.value.Length > 32) ? 32 : m_inputNotice.value.Length;
            req.guild_notify_edit.notify_msg = m_inputNotice.value.Substring(0, length);
            
            Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveNoticeEdit, OnReceiveNoticeEdit, true);

        }
    }

    // 가르문 공지 수정 결과 통보
    void OnReceiveNoticeEdit(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // Success mirrors the introduction callback but writes the notice field and label.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().notice = m_inputNotice.value;
            m_lbGarmunNotice.text = m_inputNotice.value;
        }
        else if(res.result == noblesse.Result.tag.GUILD_GRADE_ERROR)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_451");
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    //===================================================
    // UnLikeGarmunInfo
    //===================================================

    // 가르문 상세정보 불러옴.
    void OnGarmunDetailInfo()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_DETAIL_INFO;
        req.guild_detail_info = new noblesse.Packet.GuildDetailInfo.Req();
        // The detail request names the guild only by the dbIndex of the object stored by
        // UnLikeInfo.
        req.guild_detail_info.guild_uid = UnLikeGarmunInfo.dbIndex;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveGarmunDetailInfo, ReceiveGarmunDetailInfo, true);
    }

    void ReceiveGarmunDetailInfo(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // Counts and texts from the reply overwrite the fields of UnLikeGarmunInfo, which is
            // the same object the caller passed in.
            UnLikeGarmunInfo.todayCount = res.guild_detail_info.attend_cnt;
            UnLikeGarmunInfo.yesterdayCount = res.guild_detail_info.yester_attend;
            UnLikeGarmunInfo.introduce = res.guild_detail_info.msg;
            UnLikeGarmunInfo.notice = res.guild_detail_info.notify;

            // [가르문 정보]
            m_spGarmunMarkBackground.spriteName = Util.CombineString("Background_", UnLikeGarmunInfo.markBackground.ToString());
            m_spGarmunMarkSymbol.spriteName = Util.CombineString("Symbol_", UnLikeGarmunInfo.markSymbol.ToString());
            m_lbGarmunLevel.text = Util.CombineString("Lv.", UnLikeGarmunInfo.level.ToString());
            // Progress here is total exp over the next level's maxExp, with no previous-level
            // floor subtracted as Draw does. Exp 500 against a maxExp of 2000 gives 0.25 and
            // 25.00%.
            float expMaxExp = Singleton<WorldData>.Instance.m_tableLoader.GetGuildData(UnLikeGarmunInfo.level + 1).maxExp;
            float percentage = (float)UnLikeGarmunInfo.exp / (float)expMaxExp;
            m_sliderLevel.value = percentage;
            m_sliderLevel.transform.Find("value").GetComponent<UILabel>().text = Util.CombineString((percentage * 100).ToString("N2"), "%");

            m_lbGarmunName.text = UnLikeGarmunInfo.garmunName;
            m_lbGarmunRank.text = string.Format(LanguageManager.GetText("UiText_422"), UnLikeGarmunInfo.rank);
            m_lbGarmunIntroduce.text = UnLikeGarmunInfo.introduce;
            m_lbGarmunNotice.text = UnLikeGarmunInfo.notice;

            m_lbGarmunMaster.text = UnLikeGarmunInfo.masterNickname;
            m_lbGarmunMember.text = Util.CombineString(UnLikeGarmunInfo.memberCount.ToString(), " / ", "30");

            string option = UnLikeGarmunInfo.joinOption == JoinOption.FreeJoin ? "UiText_427" : "UiText_428";
            m_lbGarmunJoinOption.text = LanguageManager.GetText(option);

            // 출석
            m_lbGarmunAttendYester.text = Util.CombineString(UnLikeGarmunInfo.yesterdayCount.ToString(), " / ", UnLikeGarmunInfo.memberCount.ToString());
            m_lbGarmunAttendCurrent.text = Util.CombineString(UnLikeGarmunInfo.todayCount.ToString(), " / ", UnLikeGarmunInfo.memberCount.ToString());

            // 스킬 패킷에 없으므로 그냥 현재 가지고 있는걸 표시
            SetGarmunSkillIcon(Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(UnLikeGarmunInfo.exp));
            
            // The panel is shown only after these fields are filled. INVALID_GUILD_INFO shows a
            // toast, and the panel keeps its previous state.
            NGUITools.SetActive(m_transform.gameObject, true);
        }
        else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_449"));
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    //===================================================
    // GarmunOut
    //===================================================

    void RequestGarmunOut()
    {
        // OK runs SendGarmunOut on this object and the cancel handler is named Close; nothing is
        // sent until OK is pressed.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("UiText_452"), LanguageManager.GetText("UiText_453"), LanguageManager.GetText("UiText_454"), LanguageManager.GetText("UiText_455"), string.Empty,
                                   gameObject, "SendGarmunOut", UIAlert.Button.OkCancel, null, "Close");
    }

    void SendGarmunOut()
    {
        // The confirmation popup closes before the withdraw request goes out.
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_WITH_DRAW;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnGarmunOut, OnGarmunOut, true);
    }

    void OnGarmunOut(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // 가르문 덱 정리
            Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.GARMUN_DECK_1).DeckLeader = 0;
            Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.GARMUN_DECK_2).DeckLeader = 0;

            for (int pos = 1; pos <= NobDefine.Constant.MAX_DECK_COUNT; pos++)
            {
                Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(DECK_NUM.GARMUN_DECK_1, (DECK_POS)pos, false);
                Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(DECK_NUM.GARMUN_DECK_2, (DECK_POS)pos, false);
            }

            // The rejoin wait is 86400 seconds, that is 24 hours. GuildRetryTime is that many
            // seconds past the current realtimeSinceStartup, and the lobby countdown starts at the
            // same value.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GuildRetryTime = 86400 + (int)Time.realtimeSinceStartup;
            LobbyUIManager.Instance.m_garmunRegisterLeftTime = 86400;
            // Guild state is cleared through SetGarmunOut before the Garmun UI is reopened.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunOut();
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
        }
        else if (res.result == noblesse.Result.tag.GUILD_MATER_WITH_DRAW_FAUILED)
        {
            // This result leaves the guild data and decks as they were and only shows a toast.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_456"));
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
}
