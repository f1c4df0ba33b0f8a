/*
 * Shows one guild-battle member's row. Init caches the child widgets by fixed hierarchy paths,
 * wires the team icon button and hides the row. SetUserData fills in the name, level, area and
 * leader portrait, then shows the row. SetBattleData adds the daily point, a joined flag and up to
 * two fight results. It reads m_userInfo, so SetUserData must run first. Tapping the team icon
 * requests combat info for the stored uid, and a successful reply goes to the defence deck panel
 * of windowGarmunBattleMap.
 */
using UnityEngine;
using NetWork;
using noblesse;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using CodeStage.AntiCheat.ObscuredTypes;
// ReSharper disable once CheckNamespace
public class InGarmunBattleChildRender : MonoBehaviour
{
    private Transform m_transform;

    /// <summary>
    /// The member shown in this row. SetUserData sets it, and SetBattleData and the deck request
    /// read it; the deck request is skipped while it is null or its uid is 0.
    /// </summary>
    private GarmunBattleMemberInfo m_userInfo;

    private Transform m_trBattleResult_1;
    private Transform m_trBattleResult_2;
    private Transform m_trDailyPoint;

    private UILabel m_lbMyNickName;
    private UILabel m_lbMyLevel;
    private UILabel m_lbAreaPos;
    private UILabel m_lbDailyPoint;
    private UILabel m_lbJoinFlag;
    private UILabel m_lbBattleInfo_1;
    private UILabel m_lbResult_1;
    private UILabel m_lbBattleInfo_2;
    private UILabel m_lbResult_2;

    private UISprite m_spLeaderIcon;
    private UISprite m_spLeaderRank;

    private UISprite m_spJoinFlag;
    private UISprite m_spResult_1;
    private UISprite m_spResult_2;

    private NoblessButton m_btnBattleDeck;

    /// <summary>
    /// Must run before any other call, since every other method uses the references cached here.
    /// Each Find path must exist under this object, or the chained call on its result throws.
    /// </summary>
    public void Init()
    {
        m_transform = transform;
        m_trBattleResult_1 = m_transform.Find("Info_1").transform;
        m_trBattleResult_2 = m_transform.Find("Info_2").transform;
        m_trDailyPoint = m_transform.Find("sp_point").transform;

        m_lbMyNickName = m_transform.Find("sp_myInfo/lb_name").GetComponent<UILabel>();
        m_lbMyLevel = m_transform.Find("sp_myInfo/lb_level").GetComponent<UILabel>();
        m_lbAreaPos = m_transform.Find("Sprite/sp_area/lb_area").GetComponent<UILabel>();
        m_lbDailyPoint = m_transform.Find("sp_point/lb_point").GetComponent<UILabel>();
        m_lbJoinFlag = m_transform.Find("sp_join/lb_join").GetComponent<UILabel>();
        m_lbBattleInfo_1 = m_trBattleResult_1.Find("sp_info/lb_info").GetComponent<UILabel>();
        m_lbResult_1 = m_trBattleResult_1.Find("sp_result/lb_result").GetComponent<UILabel>();
        m_lbBattleInfo_2 = m_trBattleResult_2.Find("sp_info/lb_info").GetComponent<UILabel>();
        m_lbResult_2 = m_trBattleResult_2.Find("sp_result/lb_result").GetComponent<UILabel>();

        m_btnBattleDeck = m_transform.Find("sp_myTeamIcon").GetComponent<NoblessButton>();
        // The button calls ShowGarmunBattleDeck by this name string, so renaming that method means
        // changing this string too.
        m_btnBattleDeck.setMethod(gameObject, "ShowGarmunBattleDeck", string.Empty, string.Empty);

        m_spLeaderIcon = m_transform.Find("sp_myTeamIcon/sp_icon").GetComponent<UISprite>();
        m_spLeaderRank = m_transform.Find("sp_myTeamIcon/sp_rank").GetComponent<UISprite>();
        m_spJoinFlag = m_transform.Find("sp_join").GetComponent<UISprite>();

        m_spResult_1 = m_trBattleResult_1.Find("sp_result").GetComponent<UISprite>();
        m_spResult_2 = m_trBattleResult_2.Find("sp_result").GetComponent<UISprite>();

        // Both result panels start hidden, and SetBattleData turns on only those it has a log for.
        m_trBattleResult_1.gameObject.SetActive(false);
        m_trBattleResult_2.gameObject.SetActive(false);

        m_transform.gameObject.SetActive(false);
    }

    public void SetUserData(GarmunBattleMemberInfo info)
    {
        m_userInfo = info;

        m_lbAreaPos.text = string.Format(LanguageManager.GetText("UiText_876"), info.AreaPosition);

        // The leader portrait comes from the character table row for the leader's item_id. With no
        // row, a default image and the rank sprite "1" are used instead.
        var tbData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.leaderInfo.item_id);
        if (tbData == null)
        {
            m_spLeaderIcon.spriteName = "Default_Image";
            m_spLeaderRank.spriteName = "1";
            m_spLeaderRank.MakePixelPerfect();
            // The scale runs after MakePixelPerfect, so the badge ends at 70% of the size that
            // call gives it.
            m_spLeaderRank.transform.localScale *= 0.7f;
        }
        else {
            m_spLeaderIcon.spriteName = tbData.basePath;
            // The rank sprite name is "Rank0" plus the table value: value 3 gives "Rank03", and
            // value 12 gives "Rank012".
            m_spLeaderRank.spriteName = Util.CombineString("Rank0", tbData.value.ToString());
            m_spLeaderRank.MakePixelPerfect();
            m_spLeaderRank.transform.localScale *= 0.7f;
        }
        
        // The level comes from the guild's member data for this uid; with no entry the row shows
        // "Lv.1".
        if (Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMemberData(info.uid) == null)
        {
            m_lbMyLevel.text = Util.CombineString("Lv.", "1");
        }
        else m_lbMyLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunMemberData(info.uid).level.ToString());
        
        // An empty name is shown as the localized GuildTxt.01 text.
        if (info.name == string.Empty)
            m_lbMyNickName.text = LanguageManager.GetText("GuildTxt.01");
        else m_lbMyNickName.text = info.name;

        m_transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Each log describes one fight, and either may be null. A null log leaves its panel as an
    /// earlier call left it, which after Init is hidden.
    /// </summary>
    public void SetBattleData(noblesse.Common.GuildBattleCombatLog BattleLog1, noblesse.Common.GuildBattleCombatLog BattleLog2)
    {
        m_trDailyPoint.gameObject.SetActive(true);
        m_spJoinFlag.gameObject.SetActive(true);

        // The daily point is read from the guild battle member entry for the uid stored by
        // SetUserData, so that entry must exist.
        m_lbDailyPoint.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunBattleMember(m_userInfo.uid).dailyPoint.ToString();

        // With no logs at all, the member is marked not joined and both panels are hidden; with
        // one or more logs, the member is marked joined.
        if (BattleLog1 == null && BattleLog2 == null)
        {
            m_spJoinFlag.spriteName = "Special_Not_Check";
            m_lbJoinFlag.text = LanguageManager.GetText("GuildTxt.04");
            m_trBattleResult_1.gameObject.SetActive(false);
            m_trBattleResult_2.gameObject.SetActive(false);
        }
        else
        {
            m_spJoinFlag.spriteName = "Special_Check";
            m_lbJoinFlag.text = LanguageManager.GetText("GuildTxt.05");

            if (BattleLog1 != null)
            {
                // Opponent text: an empty name gives "Lv.1" plus the placeholder text. Grade 0
                // gives level and name, e.g. "Lv.45 <name>". Any other grade puts the localized
                // "FierceBattleTitle_<grade>" text between them; grade 2 looks up
                // "FierceBattleTitle_2".
                if (BattleLog1.target_name == string.Empty)
                {
                    m_lbBattleInfo_1.text = "Lv.1 " + LanguageManager.GetText("GuildTxt.01");
                }
                else if (BattleLog1.target_ferocious_battlefield_grade == 0)
                {
                    m_lbBattleInfo_1.text = Util.CombineString("Lv.", BattleLog1.target_lv.ToString(), " ", BattleLog1.target_name);
                }
                else
                {
                    m_lbBattleInfo_1.text = Util.CombineString("Lv.", BattleLog1.target_lv.ToString(), " ", LanguageManager.GetText("FierceBattleTitle_" + BattleLog1.target_ferocious_battlefield_grade), " ", BattleLog1.target_name);
                }


                // Green when win_falg is true and red otherwise; the sprite and the label get the
                // same color, and the text is GuildTxt.02 for a win and GuildTxt.03 otherwise.
                m_spResult_1.color = ((bool)BattleLog1.win_falg == true) ? new Color(0.18F, 0.9294F, 0.1215F) : new Color(1F, 0.1176F, 0.1176F);
                m_lbResult_1.color = ((bool)BattleLog1.win_falg == true) ? new Color(0.18F, 0.9294F, 0.1215F) : new Color(1F, 0.1176F, 0.1176F);

                m_lbResult_1.text = ((bool)BattleLog1.win_falg == true) ? LanguageManager.GetText("GuildTxt.02") : LanguageManager.GetText("GuildTxt.03");
                m_trBattleResult_1.gameObject.SetActive(true);
            }

            // Fills the second panel by the same rules as the first.
            if (BattleLog2 != null)
            {
                if (BattleLog2.target_name == string.Empty)
                {
                    m_lbBattleInfo_2.text = "Lv.1 " + LanguageManager.GetText("GuildTxt.01");
                }
                else if (BattleLog2.target_ferocious_battlefield_grade == 0)
                {
                    m_lbBattleInfo_2.text = Util.CombineString("Lv.", BattleLog2.target_lv.ToString(), " ", BattleLog2.target_name);
                }
                else
                {
                    m_lbBattleInfo_2.text = Util.CombineString("Lv.", BattleLog2.target_lv.ToString(), " ", LanguageManager.GetText("FierceBattleTitle_" + BattleLog2.target_ferocious_battlefield_grade), " ", BattleLog2.target_name);
                }

                m_spResult_2.color = ((bool)BattleLog2.win_falg == true) ? new Color(0.18F, 0.9294F, 0.1215F) : new Color(1F, 0.1176F, 0.1176F);
                m_lbResult_2.color = ((bool)BattleLog2.win_falg == true) ? new Color(0.18F, 0.9294F, 0.1215F) : new Color(1F, 0.1176F, 0.1176F);

                m_lbResult_2.text = ((bool)BattleLog2.win_falg == true) ? LanguageManager.GetText("GuildTxt.02") : LanguageManager.GetText("GuildTxt.03");
                m_trBattleResult_2.gameObject.SetActive(true);
            }
        }

        m_transform.gameObject.SetActive(true);
    }


    /// <summary>
    /// Runs when the team icon is tapped. It does nothing until a member with a non-zero uid has
    /// been set.
    /// </summary>
    private void ShowGarmunBattleDeck()
    {
        if (m_userInfo == null || m_userInfo.uid == 0)
            return;

        SendGarmunBattleMemberCombatInfo();
    }

    private void SendGarmunBattleMemberCombatInfo()
    {
        Req req = new Req();
        req.protocol = Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO;
        req.guild_battle_member_combat_info = new noblesse.Packet.GuildBattleMemberCombatInfo.Req();
        req.guild_battle_member_combat_info.target_uid = m_userInfo.uid;
        // The same handler fills both callback slots, so it receives every reply and sorts them by
        // result.
        Singleton<NetworkManager>.Instance.Send(req, ReceiveGarmunBattleMemberCombatInfo, ReceiveGarmunBattleMemberCombatInfo, false);
    }

    /// <summary>
    /// On success, the reply and the stored member go to the battle map's defence deck panel.
    /// Result code 5117 shows a localized toast instead. Any other result is passed to the network
    /// manager's error handling.
    /// </summary>
    private void ReceiveGarmunBattleMemberCombatInfo(Ack res)
    {
        if (Result.tag.SUCCESS == res.result)
        {
            noblesse.Packet.GuildBattleMemberCombatInfo.Ack rdata = res.guild_battle_member_combat_info;

            var cs = windowGarmunBattleMap.instance.m_objOurDefenceDeck;
            cs.SetData(rdata, m_userInfo);
        }
        else if ((int)res.result == 5117)
        {
            CommonMsgBox.ShowToastMessage( LanguageManager.GetText("UiText_387") );
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }
}
