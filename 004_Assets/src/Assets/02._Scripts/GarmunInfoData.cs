/*
 * Drives one row of a guild list. Init caches the row's child widgets and hides it, and setData
 * fills it from a GarmunData and shows it. setData binds the register button either to a join
 * request or to a cancel request, depending on whether this guild's dbIndex matches the player's
 * WaitGuild. Join and cancel replies update the shared guild state in WorldData and redraw the row
 * through setData. An immediate join goes on to request GET_GUILD_INFO, and that reply stores the
 * guild and reopens the Garmun UI. Init must run first, because setData and SetActive use the
 * widgets it caches.
 */
#region namespace
using UnityEngine;
using noblesse;
using Protocol = noblesse.Protocol;
using NobPacket = noblesse.Packet;
using NetWork;
#endregion

public class GarmunInfoData : MonoBehaviour {
    private Transform m_transform;

    private UISprite m_spBackground;
    private UISprite m_spSymbol;
    private UILabel m_lbGarmunName;
    private UILabel m_lbGarmunLevel;
    private UILabel m_lbGarmunPoint;
    private UILabel m_lbGarmunMemberCount;
    private NoblessButton m_btnGarmunRegister;
    private UILabel m_lbIsRegister;

    private UISprite m_spRegisterType;
    private UILabel m_lbRegisterType;

    private NoblessButton m_btnDetailGarmunInfo;

    /// <summary>
    /// The guild shown by this row. It stays null until setData runs, which is why ShowUnLikeGarmun
    /// checks it.
    /// </summary>
    private GarmunData m_garmunInfoData;

    public void Init() {
        m_transform = this.transform;
        // Each child is found by a fixed path. If a child is renamed, Find returns null and the
        // GetComponent call throws.
        m_spBackground = m_transform.Find("GarmunBackground").GetComponent<UISprite>();
        m_spSymbol = m_transform.Find("GarmunMarkSymbol").GetComponent<UISprite>();
        m_lbGarmunMemberCount = m_transform.Find("GarmunMember/GarmunMemberCount").GetComponent<UILabel>();
        m_lbGarmunName = m_transform.Find("GarmunInfo/GarmunName").GetComponent<UILabel>();
        m_lbGarmunLevel = m_transform.Find("GarmunInfo/GarmunLevel").GetComponent<UILabel>();
        m_lbGarmunPoint = m_transform.Find("GarmunInfo/GarmunPoint").GetComponent<UILabel>();
        m_btnGarmunRegister = m_transform.Find("Btn_Register").GetComponent<NoblessButton>();
        m_lbIsRegister = m_transform.Find("lb_isRegister").GetComponent<UILabel>();
        m_spRegisterType = m_transform.Find("bg_registerType").GetComponent<UISprite>();
        m_lbRegisterType = m_transform.Find("lb_registerType").GetComponent<UILabel>();
        //GarmunBattle
        m_btnDetailGarmunInfo = m_transform.Find("Btn_DetailGarmunInfo").GetComponent<NoblessButton>();
        // The handler is named only by a string, so ShowUnLikeGarmun must keep exactly this name
        // or the button loses its target.
        m_btnDetailGarmunInfo.setMethod(gameObject, "ShowUnLikeGarmun", string.Empty, string.Empty);

        // The row stays hidden until setData fills it.
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    /// <summary>
    /// Both replies call this again after changing WaitGuild, so the button label, colour and
    /// handler are rebuilt from the current state each time.
    /// </summary>
    public void setData(GarmunData garmunData) {
        m_garmunInfoData = garmunData;
        // Sprite names are built from the mark values. For example, a markBackground of 3 gives
        // "Background_3".
        m_spBackground.spriteName = Util.CombineString("Background_", m_garmunInfoData.markBackground.ToString());
        m_spSymbol.spriteName = Util.CombineString("Symbol_", m_garmunInfoData.markSymbol.ToString());

        m_lbGarmunMemberCount.text = string.Format(LanguageManager.GetText("UiText_425"), m_garmunInfoData.memberCount, NobDefine.Constant.MAX_GARMUN_MEMBER);
        m_lbGarmunName.text = m_garmunInfoData.garmunName.ToString();
        // The level is not stored; it is looked up from the guild's exp through the table loader.
        m_lbGarmunLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(m_garmunInfoData.exp).ToString());
        string garmunInfo = string.Empty;
        // Text longer than 26 characters is cut to 24 characters plus "...", so a 30-character
        // introduction shows as 27 characters. Text of 25 or 26 characters is shown whole.
        if (m_garmunInfoData.introduce.Length > 26) {
            garmunInfo = m_garmunInfoData.introduce.Substring(0, 24) + "...";
        } else {
            garmunInfo = m_garmunInfoData.introduce;
        }
        m_lbGarmunPoint.text = garmunInfo;

        var lbBtnGarmunRegister = m_btnGarmunRegister.transform.Find("Label").GetComponent<UILabel>();
        var isFreeJoin = m_garmunInfoData.joinOption == NobDefine.JoinOption.FreeJoin ? true : false;
        // Free-join guilds get a yellow type badge, and all others get orange.
        m_spRegisterType.color = isFreeJoin ? new Color(1.0f, 1.0f, 0.0f) : new Color(1.0f, 0.556f, 0.0f);
        var lbKey = isFreeJoin ? "UiText_427" : "UiText_428";
        m_lbRegisterType.text = LanguageManager.GetText(lbKey);
        // WaitGuild holds the dbIndex of the guild the player has a pending application to, and 0
        // clears it elsewhere in this class. A match puts the row into cancel mode with a red
        // label.
        if (m_garmunInfoData.dbIndex == Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild) {
            NGUITools.SetActive(m_lbIsRegister.gameObject, true);
            lbBtnGarmunRegister.color = Color.red;
            lbBtnGarmunRegister.text = LanguageManager.GetText("UiText_429");
            m_btnGarmunRegister.setMethod(gameObject, "SendGarmunRegisterCancel", string.Empty, string.Empty);
        } else {
            NGUITools.SetActive(m_lbIsRegister.gameObject, false);
            lbBtnGarmunRegister.color = Color.black;
            lbBtnGarmunRegister.text = LanguageManager.GetText("UiText_430");
            m_btnGarmunRegister.setMethod(gameObject, "RequestGarmunRegister", string.Empty, string.Empty);
        }
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void SetActive(bool b) {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    private void RequestGarmunRegister() {
        // The cancel branch of setData handles a match with this guild, so a nonzero WaitGuild
        // here means an application to another guild. That choice picks a different confirmation
        // text.
        string lbKey = Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild != 0 ? "UiText_431" : "UiText_432";
        string confMsg = string.Format(LanguageManager.GetText(lbKey), m_garmunInfoData.garmunName);
        string lbOk = LanguageManager.GetText("UiText_433");
        string lbCancel = LanguageManager.GetText("UiText_434");

        // The OK button is bound by name to OnClickGarmunRegister on this object, so the join
        // request is sent only after confirmation.
        LobbyUIManager.Instance.m_lobbyPopupBox.Open(
                LanguageManager.GetText("UiText_438"),
                confMsg,
                lbOk,
                lbCancel,
                string.Empty,
                gameObject, "OnClickGarmunRegister", 2,
                null, "Close");
    }

    private void OnClickGarmunRegister() {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();
        // The popup is closed here and again in SendGarmunRegister. Both calls close the same
        // popup box.
        SendGarmunRegister();
    }

    #region Send&ResponseLobbyGarmunJoinRequest
    private void SendGarmunRegister() {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        var req = new noblesse.Req();
        req.protocol = Protocol.name.GUILD_JOIN;
        req.guild_join = new NobPacket.GuildJoin.Req();
        req.guild_join.guild_uid = m_garmunInfoData.dbIndex;        // 가입할 길드 uid

        // The same handler is passed for both callbacks, so OnGarmunRegister tells the outcomes
        // apart by res.result alone.
        Singleton<NetworkManager>.Instance.Send(req, OnGarmunRegister, OnGarmunRegister, true);
    }

    // Response Lobby Garmun apply
    private void OnGarmunRegister(noblesse.Ack res) {
        if (res.result == Result.tag.SUCCESS) {
            // When join_flag is true, the player joined at once. When it is false, the application
            // is only pending.
            if (res.guild_join.join_flag) {
                // power_warfare_uid from the reply is cast straight to PowerWarfareType.
                Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_powerWarfareType = (noblesse.Define.PowerWarfareType)res.guild_join.power_warfare_uid;
                // The pending mark is cleared because the player is now a member. The full guild
                // info is then fetched.
                Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = 0;
                GetGuildInfo();
            } else {
                // Recording the pending guild before calling setData makes the redraw show this
                // row in cancel mode.
                Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = m_garmunInfoData.dbIndex;

                setData(m_garmunInfoData);
                EventLobbyGarmun.instance.m_registerTab.ShowRegister();
            }
        } else if (res.result == Result.tag.GUILD_JOIN_MEMBER) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_435"));
        } else if (res.result == Result.tag.GUILD_MEMBER_MAX) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_436"));
        } else {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
    #endregion

    #region Send&ResponseLobbyGarmunRegisterCancel
    private void SendGarmunRegisterCancel() {
        var req = new noblesse.Req();
        req.protocol = Protocol.name.GUILD_WAIT_CANCEL;

        Singleton<NetworkManager>.Instance.Send(req, OnGarmunRegisterCancel, OnGarmunRegisterCancel, true);
    }

    // Response Lobby Garmun cancel
    private void OnGarmunRegisterCancel(noblesse.Ack res) {
        if (res.result == Result.tag.SUCCESS) {
            // WaitGuild is reset to 0 so that setData redraws the row in join mode. The Garmun UI
            // is then reopened.
            Singleton<WorldData>.Instance.m_playerData.m_guildData.WaitGuild = 0;
            setData(m_garmunInfoData);

            LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
        } else if (res.result == Result.tag.ALREADY_GUILD_QUIT) {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_437"));
        } else {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
    #endregion

    #region SendGarmunInfo
    public void GetGuildInfo() {
        var req = new noblesse.Req();
        req.protocol = Protocol.name.GET_GUILD_INFO;

        // Unlike the join and cancel sends, this passes only one callback and no extra argument.
        Singleton<NetworkManager>.Instance.Send(req, OnReciveGuildInfo);
    }

    private void OnReciveGuildInfo(noblesse.Ack res) {
        if (res.result != Result.tag.SUCCESS) {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }

        // The reply's guild info is wrapped in a GarmunData, added to the player's guild data, and
        // its dbIndex is marked as the registered guild.
        GarmunData garmunData = new GarmunData(res.get_guild_info.guild_info);
        Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunData(garmunData);
        Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = garmunData.dbIndex;
        //GarmunBattle
        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank = res.get_guild_info.season_rank;
        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore = res.get_guild_info.season_score;
        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward = res.get_guild_info.season_cash;
        LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
    }
    #endregion
    //GarmunBattle
    private void ShowUnLikeGarmun() {
        // The detail button can be pressed before setData has run. The null check keeps
        // EventLobbyGarmun from getting a missing entry.
        if (m_garmunInfoData == null) {
            return;
        }

        EventLobbyGarmun.instance.OnUnLikeGarmunInfo(m_garmunInfoData);
    }
}
