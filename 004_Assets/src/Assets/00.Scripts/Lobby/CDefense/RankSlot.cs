/*
 * Shows one entry of a hall-of-fame ranking list and lets the player act on it. Init must run
 * first: it caches the child widgets, wires the visit button to OnClickVisit and hides the slot.
 * SetData then stores the entry and fills the widgets, and the entry's type decides which icon,
 * extra text and button are shown. SetData does not show the slot, so callers reveal it through
 * SetActive. OnClickVisit reads the same stored entry, so it depends on SetData having run.
 */
using AssetBundles;
using NobleServer;
using UnityEngine;
using UnityEngine.UI;

public class RankSlot : MonoBehaviour
{
    UISprite m_faceSprite;
    GameObject m_objGuildIcon;
    UISprite m_spGuildIconFront;
    UISprite m_spGuildIconBack;
    UILabel m_nameLabel;
    UILabel m_rankLabel;
    UILabel m_levelLabel;
    UILabel m_leagueLabel;
    UILabel m_scoreLabel;
    NoblessButton m_visitBtn;

    /// <summary>
    /// Entry from the last SetData call; OnClickVisit reads it through RankInfo, so it stays null
    /// until SetData runs.
    /// </summary>
    RankData.RankInfo m_RankInfo;
    public RankData.RankInfo RankInfo { get { return m_RankInfo; } }

    public void Init()
    {
        m_faceSprite = transform.Find("SpriteCharIcon").GetComponent<UISprite>();
        m_nameLabel = transform.Find("LabelName").GetComponent<UILabel>();
        m_rankLabel = transform.Find("SpriteRank/LabelRank").GetComponent<UILabel>();
        m_levelLabel = transform.Find("LabelLevel").GetComponent<UILabel>();
        m_leagueLabel = transform.Find("LabelLeague").GetComponent<UILabel>();
        m_scoreLabel = transform.Find("LabelScore").GetComponent<UILabel>();
        m_objGuildIcon = transform.Find("GuildIcon").gameObject;
        m_spGuildIconFront = m_objGuildIcon.transform.Find("GarmunMarkSymbol").GetComponent<UISprite>();
        m_spGuildIconBack = m_objGuildIcon.transform.Find("GarmunBackground").GetComponent<UISprite>();
        m_visitBtn = transform.Find("BtnVisit").GetComponent<NoblessButton>();
        // The handler is bound by its method name as a string, so renaming OnClickVisit silently
        // breaks the button.
        m_visitBtn.setMethod(gameObject, "OnClickVisit", string.Empty, string.Empty);
        SetActive(false);
    }

    public void SetData(RankData.RankInfo info)
    {
        m_RankInfo = info;

        NobTableData.CharTableData tableData = null;
        // An entry without leader info leaves the path empty, so the face sprite gets an empty
        // sprite name.
        if (RankInfo.leader_info != null)
            tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(RankInfo.leader_info.item_id);
        string path = string.Empty;
        if (tableData != null)
            path = tableData.basePath;
        m_faceSprite.spriteName = path;
        m_nameLabel.text = RankInfo.nick_name;
        m_levelLabel.text = "Lv." + RankInfo.level;
        // The season rank is placed into a localized format pattern, not shown as a bare number.
        m_rankLabel.text = string.Format(LanguageManager.GetText("UiText_159"), RankInfo.season_rank);

        // These defaults stay in effect for every type except PVP: no league text, a white league
        // label and the raw season score.
        string leagueText = string.Empty;
        Color rankColor = Color.white;
        long score = RankInfo.season_score;
        switch (RankInfo.type)
        {
            case hallOfFameType.TYPE.PVP_HALL_OF_FAME:
                NobDefine.PVP_League_Grade grade = Util.GetPVPLeagueGrade(RankInfo.season_score, RankInfo.season_rank);
                // The grade is used directly as a dictionary key, so a grade with no table entry
                // throws here.
                leagueText = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[(int)grade].leagueName;
                rankColor = Util.GetPVPRankLabelColor(grade);
                // PVP scores are clamped from below; for example a season score of 850 is shown as
                // 1000, and 1200 stays 1200.
                score = (uint)Mathf.Max(1000, score);
                m_faceSprite.gameObject.SetActive(true);
                m_objGuildIcon.gameObject.SetActive(false);
                m_visitBtn.gameObject.SetActive(true);
                break;
            case hallOfFameType.TYPE.WAVE_HALL_OF_FAME:
            case hallOfFameType.TYPE.RAID_HALL_OF_FAME:
                m_faceSprite.gameObject.SetActive(true);
                m_objGuildIcon.gameObject.SetActive(false);
                m_visitBtn.gameObject.SetActive(true);
                break;
            case hallOfFameType.TYPE.RAID_GUILD:
            case hallOfFameType.TYPE.PVP_GUILD:
                m_faceSprite.gameObject.SetActive(false);
                m_objGuildIcon.gameObject.SetActive(true);
                m_spGuildIconBack.spriteName = "Background_" + RankInfo.markBackground;
                m_spGuildIconFront.spriteName = "Symbol_" + RankInfo.markSymbol;
                // Guild rows overwrite the player level and nickname written above, so these
                // assignments must come after the shared fill; the prefix here has no dot.
                m_levelLabel.text = "Lv" + RankInfo.guildLevel;
                m_nameLabel.text = RankInfo.guildName;
                m_visitBtn.gameObject.SetActive(false);
                break;
            default:
                // An unknown type is only logged, and the labels still get the player values while
                // icon and button visibility stay as the previous entry left them.
                Debug.LogError("undefined type : " + RankInfo.type);
                break;
        }

        m_leagueLabel.text = leagueText;
        m_leagueLabel.color = rankColor;
        m_scoreLabel.text = string.Format(LanguageManager.GetText("UiText_357"), Util.IntToStrBySpecificCulture(score));
    }

    public void SetActive(bool b)
    {
        gameObject.SetActive(b);
    }

    void OnClickVisit()
    {
        // Player-based entries open a visit to that user; guild entries open the guild window and
        // then load the other guild into it.
        switch (RankInfo.type)
        {
            case hallOfFameType.TYPE.PVP_HALL_OF_FAME:
            case hallOfFameType.TYPE.WAVE_HALL_OF_FAME:
            case hallOfFameType.TYPE.RAID_HALL_OF_FAME:
                FriendVisit.Instance.OnVisit(RankInfo.nick_name, RankInfo.level, RankInfo.user_id);
                break;
            case hallOfFameType.TYPE.RAID_GUILD:
            case hallOfFameType.TYPE.PVP_GUILD:
                LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.Garmun);
                EventLobbyGarmun.instance.ShowOtherGuildInfo(RankInfo.guild_id);
                break;
        }
    }
}
