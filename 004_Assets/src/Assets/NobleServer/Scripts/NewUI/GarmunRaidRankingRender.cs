/*
 * Renders one row of the guild raid ranking list. Init picks the row background by whether the row
 * is the player's own guild, binds the detail button and hides the row. SetData fills it from a
 * server ranking entry and SetMyData from the local guild data plus a given rank and damage; both
 * store the guild uid and show the row. The detail button sends FIND_GUILD_INFO for that uid and
 * passes the returned guild to EventLobbyGarmun.
 */
using UnityEngine;
using noblesse;
using NetWork;

public class GarmunRaidRankingRender : MonoBehaviour
{
    private Transform m_transform;
    private UISprite m_spBackground;
    private UISprite m_spSymbol;
    private UILabel m_lbGarmunName;
    private UILabel m_lbGarmunLevel;
    private UILabel m_lbGarmunDamage;
    private UILabel m_lbRank;
    
    private NoblessButton m_btnDetailGarmunInfo;

    /// <summary>
    /// Set by SetData or SetMyData; until one of them runs, the detail request is sent with 0.
    /// </summary>
    private int SelectGarmunUID = 0;

    /// <summary>
    /// 가먼원정대 랭킹 초기화
    /// </summary>
    public void Init(bool isMyGarmun)
    {
        m_transform = transform;
        // The player's own row gets a different background sprite from the other rows.
        m_transform.GetComponent<UISprite>().spriteName = isMyGarmun ? "BG_Round_100" : "BG_Box101";
        m_spBackground = m_transform.Find("garmunMark/back").GetComponent<UISprite>();
        m_spSymbol = m_transform.Find("garmunMark/symbol").GetComponent<UISprite>();
        m_lbRank = m_transform.Find("lb_rank").GetComponent<UILabel>();
        m_lbGarmunName = m_transform.Find("lb_garmunName").GetComponent<UILabel>();
        m_lbGarmunLevel = m_transform.Find("lb_garmunLevel").GetComponent<UILabel>();
        m_lbGarmunDamage = m_transform.Find("lb_garmunDamage").GetComponent<UILabel>();
        m_btnDetailGarmunInfo = m_transform.Find("btn_detailGarmunInfo").GetComponent<NoblessButton>();
        m_btnDetailGarmunInfo.setMethod(gameObject, "ShowUnLikeGarmun", string.Empty, string.Empty);

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void SetData(noblesse.Common.RaidGuildInfo info)
    {
        // A null entry leaves the row as it was, hidden if nothing was set before.
        if (info == null)
            return;

        SelectGarmunUID = info.guild_uid;

        // Sprite names are built from prefix plus id, for example mark_id 3 gives "Background_3".
        m_spBackground.spriteName = "Background_" + info.mark_id;
        m_spSymbol.spriteName = "Symbol_" + info.symbol_id;
        // Rank 0 is shown as "-", while rank 5 inserts "5" into the localized format text.
        m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), (info.rank == 0) ? "-" : info.rank.ToString());
        m_lbGarmunName.text = info.guild_name.ToString();
        // The guild level is worked out from total exp through the table loader rather than sent
        // directly.
        m_lbGarmunLevel.text = "Lv" + WorldData.Instance.m_tableLoader.GetGuildLevel(info.exp);
        m_lbGarmunDamage.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(info.total_damage));

        NGUITools.SetActive(m_transform.gameObject, true);
    }

    /// <summary>
    /// 나의 가먼정보 적용
    /// </summary>
    public void SetMyData(int raidRank, long raidTotalDamage)
    {
        GarmunData myGarmunData = WorldData.Instance.m_playerData.m_guildData.GetGarmunData();
        // Without local guild data the row is not changed or shown.
        if (null == myGarmunData)
            return;

        SelectGarmunUID = myGarmunData.dbIndex;

        m_spBackground.spriteName = "Background_" + myGarmunData.markBackground;
        m_spSymbol.spriteName = "Symbol_" + myGarmunData.markSymbol;
        m_lbRank.text = string.Format(LanguageManager.GetText("UiText_422"), (raidRank == 0) ? "-" : raidRank.ToString());
        m_lbGarmunName.text = myGarmunData.garmunName.ToString();
        m_lbGarmunLevel.text = "Lv" + WorldData.Instance.m_tableLoader.GetGuildLevel(myGarmunData.exp);
        m_lbGarmunDamage.text = string.Format(LanguageManager.GetText("UiText_357"), Util.NumToCommaStr(raidTotalDamage));

        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void Close()
    {
        NGUITools.SetActive(m_transform.gameObject, false);
    }
    
    /// <summary>
    /// 싫어요가먼 상세보기
    /// </summary>
    private void ShowUnLikeGarmun()
    {
        Req req = new Req();
        req.protocol = Protocol.name.FIND_GUILD_INFO;

        req.find_guild_info = new noblesse.Packet.FindGuildInfo.Req();
        req.find_guild_info.find_type = 1;  //싫어요 가먼 정보
        req.find_guild_info.guild_uid = SelectGarmunUID;

        // One handler serves both callbacks, so it checks the result code itself.
        NetworkManager.Instance.Send(req, ReceiveGarmunData, ReceiveGarmunData);
    }

    // 가문 정보 받았을 때, 패킷 처리
    private void ReceiveGarmunData(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // The raw guild info is wrapped in a GarmunData before it is handed to the lobby.
            EventLobbyGarmun.instance.OnUnLikeGarmunInfo(new GarmunData(res.find_guild_info.guild_info));
        }
        else if (res.result == noblesse.Result.tag.INVALID_GUILD_INFO)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_424"));
        }
        else
        {
            NetworkManager.Instance.OnHandleNetworkError(res);
        }
    }
}
