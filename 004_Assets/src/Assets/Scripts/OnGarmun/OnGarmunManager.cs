/*
 * Runs the Garmun management window: it shows the Garmun's name, level, emblem and join option,
 * lists members in a pool of pre-built rows, and sends join-option, rename, emblem and withdraw
 * requests to the server. Init must run once before Show; it finds each child widget, binds
 * buttons to handler method names, builds the member rows and hides the window. Show and Draw read
 * the shared WorldData guild state, and each network callback writes the confirmed result back
 * into that state. One ChangeBox panel serves both rename and emblem confirmation, and OnChangeBox
 * switches which method its confirm button calls.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using noblesse;
using UnityEngine;

public class OnGarmunManager : MonoBehaviour
{
    /// <summary>
    /// Guards Init so widget lookup, event wiring and row creation happen only once per component,
    /// even if Init is called again.
    /// </summary>
    private bool m_isInit;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; OnGarmunMarkChange calls Show through it to refresh
    /// the window.
    /// </summary>
    public static OnGarmunManager instance;

    private Transform m_transform;

    //휘장 및 가문명 편집버튼
    private NoblessButton m_btnGarmunNameEdit;
    private NoblessButton m_btnGarmunMarkEdit;
    private NoblessButton m_btnGarmunOut;

    //가문 가입 조건
    private NoblessToggle m_toggleFree;
    private NoblessToggle m_toggleNonFree;

    //가문 정보
    private UILabel m_lbGarmunName;
    private UILabel m_lbGarmunLevel;
    private UISprite m_spGarmunMarkBackground;
    private UISprite m_spGarmunMarkSymbol;

    /// <summary>
    /// Starts false, so the first toggle onChange notification only sets it and sends nothing; each
    /// later notification sends a join-option request.
    /// </summary>
    private bool IsJoinOptionSend;

    /// <summary>
    /// Holds the option sent in the last join-option request; OnGarmunJoinOptionChange writes this
    /// value, not anything read from the reply, into local data on success.
    /// </summary>
    private NobDefine.JoinOption m_joinOption;

    #region 이름_휘장_변경
    private GameObject m_changeBox;
    private UILabel m_lbChangeBoxTitle;
    private UILabel m_lbChangeBoxMsg;

    private Transform m_trGarmunNameChange;
    private Transform m_trGarmunMarkChange;

    private NoblessButton m_btnOverLap;
    private UILabel m_lbOverLapResult;
    private NoblessButton m_btnChange;
    private NoblessButton m_btnClose;
    private UIInput m_inputGarmunName;
    /// <summary>
    /// True only after the server reported the typed name as free; SendGarmunNameChange refuses to
    /// send while it is false, and RequestOverLapBox clears it.
    /// </summary>
    private bool isCheckOverlap = false;
    private SetGarmunMark m_setGarmunMark;
    #endregion

    #region 길드원 정보 출력
    private UIScrollView m_scrollView;
    private UIGrid m_grid;
    /// <summary>
    /// Fixed pool of MAX_GARMUN_MEMBER rows created in Init; Draw fills the first rows and hides
    /// the rest instead of creating or destroying rows.
    /// </summary>
    private List<GarmunMemberManagerRender> m_memberList;
    #endregion

    #region 길드원 시간 정렬버튼
    /// <summary>
    /// Picks the sort key in Draw: true sorts by lastLogin, false by point; whichever sort button
    /// was clicked last sets it.
    /// </summary>
    private bool isSortTime = true;
    /// <summary>
    /// Flipped on every SortOfTime call; because it starts false, the first click on the time
    /// button gives descending order.
    /// </summary>
    private bool isReverseTime;
    private NoblessButton m_btnSortTime;
    private UILabel m_lbSortTime;
    #endregion

    #region 길드원 점수 정렬버튼
    /// <summary>
    /// Flipped on every SortOfPoint call; because it starts false, the first click on the point
    /// button gives descending order.
    /// </summary>
    private bool isReversePoint = false;
    private NoblessButton m_btnSortPoint;
    private UILabel m_lbSortPoint;
    #endregion

    public MemberGradeChange m_memberGradeChange;

    void Awake()
    {
        // Registers this component as the shared instance as soon as Unity wakes it.
        instance = this;
    }

    public void Init()
    {
        if (!m_isInit)
        {
            m_transform = transform;
            m_btnGarmunOut = m_transform.Find("Btn_GarmunOut").GetComponent<NoblessButton>();

            //가입조건 편집 토글
            m_toggleFree = m_transform.Find("Lb_RegisterMode/Toggle_Free").GetComponent<NoblessToggle>();
            // Both toggles call the same OnClickToggle, which reads only m_toggleFree.value to
            // decide the option, so a change on either one is handled alike.
            EventDelegate ev_toggleFree = new EventDelegate(this, "OnClickToggle");
            EventDelegate.Add(m_toggleFree.onChange, ev_toggleFree);

            m_toggleNonFree = m_transform.Find("Lb_RegisterMode/Toggle_NonFree").GetComponent<NoblessToggle>();
            EventDelegate ev_toggleNonFree = new EventDelegate(this, "OnClickToggle");
            EventDelegate.Add(m_toggleNonFree.onChange, ev_toggleNonFree);


            //가문 정보
            m_lbGarmunName = m_transform.Find("GarmunInfo/lb_garmunName").GetComponent<UILabel>();
            m_lbGarmunLevel = m_transform.Find("GarmunInfo/lb_garmunLevel").GetComponent<UILabel>();
            m_spGarmunMarkBackground = m_transform.Find("GarmunInfo/MarkBackground").GetComponent<UISprite>();
            m_spGarmunMarkSymbol = m_transform.Find("GarmunInfo/MarkSymbol").GetComponent<UISprite>();

            m_btnGarmunNameEdit = m_transform.Find("GarmunInfo/Btn_GarmunNameEdit").GetComponent<NoblessButton>();
            // Buttons name their handler by string, so renaming a handler method in this class
            // means changing the matching string here too.
            m_btnGarmunNameEdit.setMethod(this.gameObject, "RequestOverLapBox", string.Empty, string.Empty);

            m_btnGarmunMarkEdit = m_transform.Find("GarmunInfo/Btn_GarmunMarkEdit").GetComponent<NoblessButton>();
            m_btnGarmunMarkEdit.setMethod(this.gameObject, "RequestGarmunMarkBox", string.Empty, string.Empty);

            //--------------- 가문명 변경. 휘장 설정 변경창. ---------------
            m_changeBox = m_transform.Find("ChangeBox").gameObject;
            m_lbChangeBoxTitle = m_transform.Find("ChangeBox/BG_Round_100/Title").GetComponent<UILabel>();
            m_lbChangeBoxMsg = m_transform.Find("ChangeBox/BG_Round_100/msg1").GetComponent<UILabel>();
            m_trGarmunNameChange = m_transform.Find("ChangeBox/GarmunNameChange").transform;
            m_trGarmunMarkChange = m_transform.Find("ChangeBox/GarmunMarkChange").transform;

            m_btnOverLap = m_transform.Find("ChangeBox/GarmunNameChange/Btn_overLap").GetComponent<NoblessButton>();
            m_btnOverLap.setMethod(this.gameObject, "SendCheckOverlap", string.Empty, string.Empty);

            m_lbOverLapResult = m_transform.Find("ChangeBox/GarmunNameChange/tip").GetComponent<UILabel>();

            m_btnChange = m_transform.Find("ChangeBox/BG_Round_100/Btn_Right").GetComponent<NoblessButton>();
            m_btnChange.setMethod(this.gameObject, "SendGarmunNameChange", string.Empty, string.Empty);

            m_btnClose = m_transform.Find("ChangeBox/BG_Round_100/Btn_Left").GetComponent<NoblessButton>();
            m_btnClose.setMethod(this.gameObject, "CloseOverLapBox", string.Empty, string.Empty);

            m_inputGarmunName = m_transform.Find("ChangeBox/GarmunNameChange/InputGarmunName").GetComponent<UIInput>();
            // Submitting the name field runs only the local character and profanity checks in
            // SubmitGarmunName; nothing is sent from there.
            m_inputGarmunName.onSubmit.Add(new EventDelegate(this, "SubmitGarmunName"));
            // The shared change panel starts hidden; RequestOverLapBox or OnChangeBox shows it.
            NGUITools.SetActive(m_changeBox, false);

            //---------------------------------------------------------------
            GameObject go = Instantiate(ResourcesLoader.Load("UI/Garmun/CreateMark")) as GameObject; go.transform.parent = m_transform;
            go.transform.localPosition = new Vector3(0, 250f, 0f); go.transform.localScale = Vector3.one;
            // The emblem editor instantiated above is parented under this window and initialised
            // once; its current selection feeds the OnChangeBox preview and SendGarmunMarkChange.
            m_setGarmunMark = go.GetComponent<SetGarmunMark>();
            m_setGarmunMark.Init();

            //길드원 정보출력.
            m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
            m_grid = m_scrollView.transform.Find("Grid").GetComponent<UIGrid>();
            m_memberList = new List<GarmunMemberManagerRender>();
            // Builds every row up front so Draw can index m_memberList directly by a member's
            // position in the sorted list.
            for (int i = 0; i < NobDefine.Constant.MAX_GARMUN_MEMBER; i++)
            {
                GameObject memberObj = Instantiate(ResourcesLoader.Load("UI/Garmun/GarmunMember(Manager)")) as GameObject; memberObj.transform.parent = m_grid.transform;
                memberObj.transform.localPosition = Vector3.zero; memberObj.transform.localScale = Vector3.one * .97f;
                GarmunMemberManagerRender render = memberObj.GetComponent<GarmunMemberManagerRender>();
                render.Init();
                m_memberList.Add(render);
            }
            // Lays out the rows only after all of them have been parented to the grid.
            m_grid.Reposition();

            //길드원 시간 정렬버튼
            m_btnSortTime = m_transform.Find("Btn_SortTime").GetComponent<NoblessButton>();
            m_btnSortTime.setMethod(this.gameObject, "SortOfTime", string.Empty, string.Empty);
            m_lbSortTime = m_transform.Find("Btn_SortTime/Label").GetComponent<UILabel>();

            //길드원 점수 정렬버튼
            m_btnSortPoint = m_transform.Find("Btn_SortPoint").GetComponent<NoblessButton>();
            m_btnSortPoint.setMethod(this.gameObject, "SortOfPoint", string.Empty, string.Empty);
            m_lbSortPoint = m_transform.Find("Btn_SortPoint/Label").GetComponent<UILabel>();

            //등급변경
            m_memberGradeChange = m_transform.Find("ChangeGrade").GetComponent<MemberGradeChange>();
            m_memberGradeChange.Init();

            // The window stays hidden after Init; only Show activates it, and only for master or
            // submaster grades.
            NGUITools.SetActive(m_transform.gameObject, false);
            m_isInit = true;
        }
    }

    void OnDestroy()
    {
        instance = null;
    }

    #region 정렬 및 출력
    public void Draw()
    {
        // Sorts the returned member list, then fills the row pool in that order.
        List<GarmunMemberData> list = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList();

        if (isSortTime)
        {
            // Ascending by lastLogin, reversed when isReverseTime is set: lastLogin values 30, 10,
            // 20 show as 10, 20, 30, or 30, 20, 10 reversed. List.Sort is not stable, so members
            // with equal values may swap places between draws.
            list.Sort(delegate(GarmunMemberData x, GarmunMemberData y)
            {
                return x.lastLogin.CompareTo(y.lastLogin);
            });
            if (isReverseTime) list.Reverse();
        }
        else
        {
            // Same pattern on point: ascending, then reversed when isReversePoint is set.
            list.Sort(delegate(GarmunMemberData x, GarmunMemberData y)
            {
                return x.point.CompareTo(y.point);
            });
            if (isReversePoint) list.Reverse();
        }

        // Row i shows member i; with 3 members, rows 0 to 2 get data and the loop below hides
        // every remaining row.
        for (int i = 0; i < list.Count; i++)
        {
            m_memberList[i].setData(list[i]);
        }

        // Rows past the member count are deactivated, so entries left from a longer earlier list
        // stop showing.
        for (int i = list.Count; i < m_memberList.Count; i++)
        {
            m_memberList[i].gameObject.SetActive(false);
        }
    }
    #endregion

    #region Show
    public void Show()
    {
        // Redraws the rows and closes the grade, emblem and change panels so the window opens on
        // its main view only.
        Draw();
        m_memberGradeChange.Close();
        m_setGarmunMark.Close();
        CloseOverLapBox();

        // Emblem sprites are picked by name: markBackground 3 and markSymbol 7 select
        // "Background_3" and "Symbol_7".
        GarmunData garmunData = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();

        m_spGarmunMarkBackground.spriteName = string.Concat("Background_", garmunData.markBackground);
        m_spGarmunMarkSymbol.spriteName = string.Concat("Symbol_", garmunData.markSymbol);
        m_lbGarmunName.text = garmunData.garmunName;
        m_lbGarmunLevel.text = string.Concat("Lv. ", garmunData.level);

        // Only master and submaster grades get the window; any other grade gets a message box and
        // returns before the root is activated, so the window stays hidden.
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade == NobDefine.MemberGrade.Garmun_Grade_Master ||
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade == NobDefine.MemberGrade.Garmun_Grade_SubMaster)
        {
            // Sets the toggle that matches the stored join option; whether this leads to a request
            // depends on IsJoinOptionSend in OnClickToggle.
            if (garmunData.joinOption == NobDefine.JoinOption.FreeJoin)
            {
                m_toggleFree.NobOnClick(false);
            }
            else
            {
                m_toggleNonFree.NobOnClick(false);
            }
        }
        else
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_545"), null, "CloseWindow");
            return;
        }

        // The bottom button's label and handler are rebound to RequestGarmunClear on each Show.
        m_btnGarmunOut.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_546");
        m_btnGarmunOut.setMethod(this.gameObject, "RequestGarmunClear");

        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void UpdateScroll()
    {
        // Re-lays out the row grid, then resets the scroll view so its position matches the new
        // layout.
        m_grid.Reposition();
        m_scrollView.ResetPosition();
    }
    #endregion

    #region 가문가입옵션 변경
    void OnClickToggle()
    {
        if (IsJoinOptionSend)
        {
            // Free join when the free toggle is on, otherwise non-free; the value is kept in
            // m_joinOption before sending so the callback can apply it.
            m_joinOption = m_toggleFree.value ? NobDefine.JoinOption.FreeJoin : NobDefine.JoinOption.NonFreeJoin;

            SendGarmunJoinOptionChange(m_joinOption);
        }
        else
        {
            IsJoinOptionSend = true;
        }
    }

    void SendGarmunJoinOptionChange(NobDefine.JoinOption joinOption)
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_EDIT_JOIN_OPTION;

        req.guild_edit_join_option = new Packet.GuildEditJoinOption.Req();
        req.guild_edit_join_option.join_option = (int)joinOption;

        // The same handler receives both callbacks, so it branches on res.result for success and
        // failure alike.
        NetWork.NetworkManager.Instance.Send(req, OnGarmunJoinOptionChange, OnGarmunJoinOptionChange);
    }

    void OnGarmunJoinOptionChange(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // Local data changes only on SUCCESS, using the m_joinOption saved when the request
            // was sent.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunJoinOptionChange(m_joinOption);
        }
        else if (res.result == noblesse.Result.tag.GUILD_GRADE_ERROR)
        {
            // A grade error shows a toast; every other failure goes to the shared network error
            // handler.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_547"));
        }
        else
        {
            NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
        }
    }
    #endregion

    #region 가문 삭제
    void RequestGarmunClear()
    {
        // Only the master may proceed; any other grade gets a toast.
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade != NobDefine.MemberGrade.Garmun_Grade_Master)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_548"));
        }
        else
        {
            // With more than one member the popup gets no target object and an empty method name,
            // so it only informs; with the master alone it is given this object and SendGarmunOut
            // as its confirm action.
            if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GetMemberList().Count > 1)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                    LanguageManager.GetText("UiText_546"),
                    LanguageManager.GetText("UiText_549"),
                    LanguageManager.GetText("UiText_550"),
                    LanguageManager.GetText("UiText_551"),
                    string.Empty, null, string.Empty, 1, null, "Close");
            }
            else
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                    LanguageManager.GetText("UiText_546"),
                    LanguageManager.GetText("UiText_552"),
                    LanguageManager.GetText("UiText_550"),
                    LanguageManager.GetText("UiText_553"),
                    string.Empty, gameObject, "SendGarmunOut", 2
                    , null, "Close");
            }
        }
    }
    #endregion

    #region 가문명변경
    void RequestOverLapBox()
    {
        // Rename is master-only; the dialog opens with an empty field, the name-check flag cleared
        // and the hint text shown.
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade == NobDefine.MemberGrade.Garmun_Grade_Master)
        {
            isCheckOverlap = false;
            m_inputGarmunName.value = string.Empty;
            // Switches the shared panel to rename mode and rebinds its confirm button to
            // SendGarmunNameChange before the panel is shown.
            OnChangeBox(true);
            m_lbOverLapResult.text = LanguageManager.GetText("UiText_554");
            NGUITools.SetActive(m_changeBox, true);
        }
        else
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_555"));
        }
    }

    void SubmitGarmunName()
    {
        // The whole value must be one or more characters from the listed Unicode ranges or ASCII
        // letters and digits; an empty value, a space or punctuation fails.
        if (!System.Text.RegularExpressions.Regex.IsMatch(m_inputGarmunName.value, @"^[\u2E80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAAD" + @"a-zA-Z0-9]+$"))
        {  
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_394"));
            return;
        }

        // Reached only when the pattern matched; a name the profanity filter rejects is cleared
        // from the field.
        if (!ProfanityFilter.validateName(m_inputGarmunName.value))
        {
            m_inputGarmunName.value = string.Empty;
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_556"));
            return;
        }
    }

    /// <summary>
    /// Checks in order: not empty, allowed characters, profanity, spaces, length 2 to 8, not a
    /// number. The first failure shows its own toast and stops, and only a name passing all of them
    /// is sent as GUILD_NAME_CHECK.
    /// </summary>
    void SendCheckOverlap()
    {
        if (IsUseableName())
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(m_inputGarmunName.value, 
                @"^[\u2E80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAAD" + @"a-zA-Z0-9]+$"))
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_394"));
                return;
            }

            if (!ProfanityFilter.validateName(m_inputGarmunName.value))
            {
                m_inputGarmunName.value = string.Empty;

                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_393"));
                return;
            }

            if (Util.isContainSpcae(m_inputGarmunName.value))
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_395"));
                return;
            }

            // Length counts UTF-16 chars, so "ab" passes and the nine-character "abcdefghi" fails.
            if (m_inputGarmunName.value.Length < 2 || m_inputGarmunName.value.Length > 8)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_396"));
                return;
            }

            decimal val;
            // A value that parses as a decimal, such as "1234", is rejected and cleared; "ab12"
            // does not parse and goes on to the request.
            bool state = System.Decimal.TryParse(m_inputGarmunName.value, out val);

            if (state)
            {
                m_inputGarmunName.value = string.Empty;
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_389"));
                return;
            }

            noblesse.Req req = new noblesse.Req();
            req.protocol = noblesse.Protocol.name.GUILD_NAME_CHECK;

            req.guild_name_check = new Packet.GuildNameCheck.Req();
            req.guild_name_check.guild_name = m_inputGarmunName.value;

            // Both callbacks go to OnReciveCheckOverlap, which sets isCheckOverlap from the
            // result.
            NetWork.NetworkManager.Instance.Send(req, OnReciveCheckOverlap, OnReciveCheckOverlap);
        }
    }

    void OnReciveCheckOverlap(noblesse.Ack res)
    {
        //가문명이 중복되지 않을경우.
        if (res.result.Equals(noblesse.Result.tag.SUCCESS))
        {
            // Only this branch enables the rename; the result label tells the user whether the
            // name is free or taken.
            isCheckOverlap = true;
            m_lbOverLapResult.text = LanguageManager.GetText("UiText_390");
            
        }
        //가문명이 중복된 경우.
        else if (res.result.Equals(noblesse.Result.tag.EXIST_GUILD_NAME))
        {
            isCheckOverlap = false;
            m_lbOverLapResult.text = LanguageManager.GetText("UiText_391");
        }
        else
        {
            // Other results leave isCheckOverlap unchanged and go to the shared error handler.
            NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
        }
    }

    bool IsUseableName()
    {
        // Only the empty string is refused here; whitespace-only input goes on to the pattern
        // check in SendCheckOverlap.
        string m_name = m_inputGarmunName.value;

        if (m_name == string.Empty)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_392"));
            return false;
        }

        return true;
    }

    /// <summary>
    /// Rename needs a prior successful name check and enough Ruby; it sends whatever text is in the
    /// field at that moment.
    /// </summary>
    void SendGarmunNameChange()
    {
        //중복체크.
        if (!isCheckOverlap)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_397"));
        }
        else
        {
            // When the Ruby balance, compared as ulong, is below the price, the lack-goods popup
            // opens and no request is sent.
            if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby) < (ulong)NobDefine.PriceConstant.GARMUN_NAME_CHANGE)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                    NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject
                    , "RequestEmptyCurrency", string.Empty, string.Empty
                    , null, "Close");
            }
            else
            {
                noblesse.Req req = new noblesse.Req();
                req.protocol = noblesse.Protocol.name.GUILD_NAME_CHANGE;

                req.guild_name_change = new Packet.GuildNameChange.Req();
                req.guild_name_change.guild_name = m_inputGarmunName.value;

                NetWork.NetworkManager.Instance.Send(req, OnGarmunNameChange, OnGarmunNameChange);
            }
        }
    }

    void OnGarmunNameChange(noblesse.Ack res)
    {
        // The panel closes before the result is read, so it is hidden on success and on every
        // failure.
        NGUITools.SetActive(m_changeBox, false);

        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // On success the price is logged and deducted locally, then the new name from the
            // input field is written to the cached Garmun data and to the name label.
            Singleton<SDKManager>.Instance.LogSpendCredits("Guild", "NameChange", NobDefine.PriceConstant.GARMUN_NAME_CHANGE);

            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Ruby, NobDefine.PriceConstant.GARMUN_NAME_CHANGE);

            string content = string.Format(LanguageManager.GetText("UiText_561"), m_inputGarmunName.value);
            CommonMsgBox.ShowMsgBox(content, null, "CloseWindow");
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName = m_inputGarmunName.value;
            m_lbGarmunName.text = m_inputGarmunName.value;
        }
        else if (res.result == noblesse.Result.tag.GUILD_GRADE_ERROR
                || res.result == noblesse.Result.tag.EXIST_GUILD_NAME
                || res.result == noblesse.Result.tag.CASH_LACK)
        {

        }
        else
        {
            // Only results other than the three listed above reach the shared error handler; those
            // three just leave the panel closed.
            NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
        }
    }

    void CloseOverLapBox()
    {
        // Hides only the shared change panel; the emblem editor is closed separately.
        NGUITools.SetActive(m_changeBox, false);
    }
    #endregion

    #region 휘장변경

    void RequestGarmunMarkBox()
    {
        // Emblem editing is master-only; any other grade gets a toast.
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData.grade == NobDefine.MemberGrade.Garmun_Grade_Master)
        {
            // Opens the emblem editor; SendGarmunMarkChange later reads its selected background
            // and symbol numbers.
            m_setGarmunMark.Show(true);
        }
        else
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_557"));
        }
    }

    /// <summary>
    /// This check and isOverLapActive report each sub-panel's own activeSelf flag, regardless of
    /// whether its parents are active.
    /// </summary>
    public bool isGarmunMarkActive()
    {
        return m_setGarmunMark.gameObject.activeSelf;
    }

    public bool isOverLapActive()
    {
        return m_changeBox.gameObject.activeSelf;
    }

    public void CloseActive()
    {
        // Hides both sub-panels directly through their GameObjects, without calling the emblem
        // editor's Close.
        m_setGarmunMark.gameObject.SetActive(false);
        m_changeBox.gameObject.SetActive(false);
    }

    #endregion

    #region 길드멤버 시간정렬

    void SortOfTime()
    {
        // Choosing time sort also flips the time direction, so returning from point sort reverses
        // the last time order that was used.
        isSortTime = true;
        isReverseTime = !isReverseTime;

        // The label key follows the new direction, so the text matches the order Draw is about to
        // produce.
        string text = isReverseTime ? "UiText_462" : "UiText_463";
        m_lbSortTime.text = LanguageManager.GetText(text);

        Draw();
    }

    #endregion

    #region 길드멤버 점수정렬

    void SortOfPoint()
    {
        // Mirrors SortOfTime for points; isReverseTime keeps its value for the next switch back.
        isSortTime = false;
        isReversePoint = !isReversePoint;

        string text = isReversePoint ? "UiText_464" : "UiText_465";
        m_lbSortPoint.text = LanguageManager.GetText(text);

        Draw();
    }
    #endregion

    /// <summary>
    /// true prepares the rename view and false the emblem confirmation view; both reuse
    /// m_btnChange, so its target is rebound each time to the matching send method.
    /// </summary>
    public void OnChangeBox(bool b)
    {
        if (b)
        {
            m_trGarmunNameChange.gameObject.SetActive(true);
            m_trGarmunMarkChange.gameObject.SetActive(false);
            m_lbChangeBoxTitle.text = LanguageManager.GetText("UiText_562");
            m_lbChangeBoxMsg.text = LanguageManager.GetText("UiText_563");

			m_btnChange.setMethod(gameObject, "SendGarmunNameChange", string.Empty, string.Empty);
            m_btnClose.setMethod(gameObject, "CloseOverLapBox", string.Empty, string.Empty);
        }
        else
        {
            m_trGarmunNameChange.gameObject.SetActive(false); m_trGarmunMarkChange.gameObject.SetActive(true);
            // The emblem preview comes from the editor's current selection: background 2 and
            // symbol 5 show "Background_2" and "Symbol_5".
            m_trGarmunMarkChange.Find("mark_background").GetComponent<UISprite>().spriteName = "Background_" + m_setGarmunMark.GetGarmunBackgroundNumber();
            m_trGarmunMarkChange.Find("mark_symbol").GetComponent<UISprite>().spriteName = "Symbol_" + m_setGarmunMark.GetGarmunSymbolNumber();

            m_lbChangeBoxTitle.text = LanguageManager.GetText("UiText_564");
            m_lbChangeBoxMsg.text = LanguageManager.GetText("UiText_565");
            
			m_btnChange.setMethod(gameObject, "SendGarmunMarkChange", string.Empty, string.Empty);
            m_btnClose.setMethod(gameObject, "CloseOverLapBox", string.Empty, string.Empty);
        }

        // The panel is activated in both modes.
        m_changeBox.SetActive(true);
    }

    void SendGarmunOut()
    {
        // Closes the common message box, then sends GUILD_WITH_DRAW with no extra fields and only
        // the one callback.
        CommonMsgBox.close();

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_WITH_DRAW;

        NetWork.NetworkManager.Instance.Send(req, OnGarmunOut);
    }

    void OnGarmunOut(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // The retry time is 86400 plus the current realtimeSinceStartup cut to whole seconds,
            // e.g. 86400 + 120 = 86520 after 120 seconds; the lobby countdown is set to the same
            // 86400.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GuildRetryTime = 86400 + (int)Time.realtimeSinceStartup;
            LobbyUIManager.Instance.m_garmunRegisterLeftTime = 86400;
            // Local Garmun data is cleared before LobbyUIManager opens the Garmun UI type.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.SetGarmunOut();
            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                    LanguageManager.GetText("UiText_546"),
                    LanguageManager.GetText("UiText_567"),
                    LanguageManager.GetText("UiText_550"),
                    LanguageManager.GetText("UiText_568"),
                    string.Empty, null, string.Empty, 1, null, "Close");
        }
        else if (res.result == noblesse.Result.tag.GUILD_MATER_WITH_DRAW_FAUILED)
        {
            // This failure shows a toast and leaves local data untouched.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_456"));
        }

        else
        {
            NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Checks Ruby against the emblem price first; on a shortage it opens the lack-goods popup and
    /// returns without sending.
    /// </summary>
    public void SendGarmunMarkChange()
    {
            if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby) < (ulong)NobDefine.PriceConstant.GARMUN_MARK_CHANGE)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                    NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject
                    , "RequestEmptyCurrency", string.Empty, string.Empty
                    , null, "Close");
                return;
            }
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_EMBLEM_CHANGE;
        
        req.guild_emblem_change = new Packet.GuildEmblemChange.Req();
        // symbol_id takes the selected symbol number and mark_id takes the selected background
        // number.
        req.guild_emblem_change.symbol_id = m_setGarmunMark.GetGarmunSymbolNumber();
        req.guild_emblem_change.mark_id = m_setGarmunMark.GetGarmunBackgroundNumber();
        NetWork.NetworkManager.Instance.Send(req, OnGarmunMarkChange, OnGarmunMarkChange);
    }

    void OnGarmunMarkChange(noblesse.Ack res)
    {
        // Closes the panel before reading the result, in the same way as OnGarmunNameChange.
        NGUITools.SetActive(m_changeBox, false);

        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            Singleton<SDKManager>.Instance.LogSpendCredits("Guild", "MarkChange", NobDefine.PriceConstant.GARMUN_MARK_CHANGE);

            Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Ruby, NobDefine.PriceConstant.GARMUN_MARK_CHANGE);
         
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_568"), null, "CloseWindow");

            // The new emblem numbers come from the editor's current selection, not from the reply;
            // Show then redraws the whole window with them.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().markBackground = m_setGarmunMark.GetGarmunBackgroundNumber();
            Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().markSymbol = m_setGarmunMark.GetGarmunSymbolNumber();

            //UI업데이트
            instance.Show();
        }
        else if (res.result == noblesse.Result.tag.CASH_LACK)
        {
            // A shortage reported by the server opens the same lack-goods popup as the local check
            // in SendGarmunMarkChange.
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Ruby;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject
                , "RequestEmptyCurrency", string.Empty, string.Empty
                , null, "Close");
        }
        else if (res.result == noblesse.Result.tag.GUILD_GRADE_ERROR)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_569"));
        }
        else
        {
            NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
            return;
        }
    }
}
