/*
 * Shows one entry of a defence log: our defending member on one side and the attacking enemy
 * member on the other. Each side shows guild level and name, player level and name, a leader
 * portrait and a result badge. SetData takes a GuildBattleCombatLog, finds the defender by
 * target_id in the player's guild and the attacker by member_id in the enemy guild, then fills
 * both sides. Tapping either leader sets isMyBattleDeck and requests that member's combat info;
 * the reply handler reads the same flag to choose which member info goes with the reply to the
 * defence deck panel.
 */
using UnityEngine;
using NetWork;
using noblesse;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using CodeStage.AntiCheat.ObscuredTypes;
// ReSharper disable once CheckNamespace
public class InGarmunDefenceChildRender : MonoBehaviour
{
    private Transform m_transform;

    /// <summary>
    /// Our defender, found by the log's target_id. The my-side deck button does nothing while it is
    /// null or its uid is 0.
    /// </summary>
    private GarmunBattleMemberInfo m_myMemberInfo;
    private GarmunBattleMemberInfo m_targetMemberInfo;

    /// <summary>
    /// Chooses which side a deck request is for. ShowMyBattleDeck and ShowTargetBattleDeck set it,
    /// and it is read both when sending and when the reply arrives, so a reply is paired with
    /// whichever side was tapped last.
    /// </summary>
    private bool isMyBattleDeck;

    private NoblessButton m_btnMyBattleDeck;
    private NoblessButton m_btnTargetBattleDeck;

    private UILabel m_lbMyGarmunLevel;
    private UILabel m_lbMyGarmunName;
    private UILabel m_lbMyLevel;
    private UILabel m_lbMyName;

    private UILabel m_lbTargetGarmunLevel;
    private UILabel m_lbTargetGarmunName;
    private UILabel m_lbTargetLevel;
    private UILabel m_lbTargetName;


    private UISprite m_spMyResult;
    private UILabel m_lbMyResult;

    private UISprite m_spTargetResult;
    private UILabel m_lbTargetResult;

    private UISprite m_spMyLeaderRound;
    private UISprite m_spMyLeaderIcon;
    private UISprite m_spMyLeaderRank;

    private UISprite m_spTargetLeaderRound;
    private UISprite m_spTargetLeaderIcon;
    private UISprite m_spTargetLeaderRank;

    /// <summary>
    /// Must run before SetData. It caches widgets by fixed child paths, binds both leader buttons
    /// by method-name strings and hides the row until SetData shows it.
    /// </summary>
    public void Init()
    {
        m_transform = transform;

        m_lbMyGarmunLevel = m_transform.Find("MyGarmunData/lb_level").GetComponent<UILabel>();
        m_lbMyGarmunName = m_transform.Find("MyGarmunData/lb_name").GetComponent<UILabel>();
        m_lbMyLevel = m_transform.Find("MyUserData/lb_level").GetComponent<UILabel>();
        m_lbMyName = m_transform.Find("MyUserData/lb_name").GetComponent<UILabel>();

        m_lbTargetGarmunLevel = m_transform.Find("TargetGarmunData/lb_level").GetComponent<UILabel>();
        m_lbTargetGarmunName = m_transform.Find("TargetGarmunData/lb_name").GetComponent<UILabel>();
        m_lbTargetLevel = m_transform.Find("TargetUserData/lb_level").GetComponent<UILabel>();
        m_lbTargetName = m_transform.Find("TargetUserData/lb_name").GetComponent<UILabel>();

        m_spMyResult = m_transform.Find("MyLeaderData/sp_result").GetComponent<UISprite>();
        m_lbMyResult = m_transform.Find("MyLeaderData/sp_result/lb_result").GetComponent<UILabel>();
        m_spTargetResult = m_transform.Find("TargetLeaderData/sp_result").GetComponent<UISprite>();
        m_lbTargetResult = m_transform.Find("TargetLeaderData/sp_result/lb_result").GetComponent<UILabel>();

        m_spMyLeaderRound = m_transform.Find("MyLeaderData").GetComponent<UISprite>();
        m_spMyLeaderIcon = m_transform.Find("MyLeaderData/sp_icon").GetComponent<UISprite>();
        m_spMyLeaderRank = m_transform.Find("MyLeaderData/sp_rank").GetComponent<UISprite>();
        m_spTargetLeaderRound = m_transform.Find("TargetLeaderData").GetComponent<UISprite>();
        m_spTargetLeaderIcon = m_transform.Find("TargetLeaderData/sp_icon").GetComponent<UISprite>();
        m_spTargetLeaderRank = m_transform.Find("TargetLeaderData/sp_rank").GetComponent<UISprite>();

        m_btnMyBattleDeck = m_transform.Find("MyLeaderData").GetComponent<NoblessButton>();
        m_btnMyBattleDeck.setMethod(gameObject, "ShowMyBattleDeck", string.Empty, string.Empty);

        m_btnTargetBattleDeck = m_transform.Find("TargetLeaderData").GetComponent<NoblessButton>();
        m_btnTargetBattleDeck.setMethod(gameObject, "ShowTargetBattleDeck", string.Empty, string.Empty);

        m_transform.gameObject.SetActive(false);
    }

    public void SetData(noblesse.Common.GuildBattleCombatLog info)
    {
        // In this log the target fields describe our defender and the member fields describe the
        // attacker, so each id is looked up in a different guild.
        m_myMemberInfo = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunBattleMember(info.target_id);
        m_targetMemberInfo = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GetGarmunBattleMember(info.member_id);

        // Our guild's level and name come from the player's own garmun data, not from the log.
        m_lbMyGarmunLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().level.ToString());
        m_lbMyGarmunName.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData().garmunName;
        m_lbMyName.text = (info.target_name == string.Empty) ? LanguageManager.GetText("GuildTxt.01") : info.target_name;
        // target_lv 0 gives "Lv.0"; target_lv 37 gives "Lv.37".
        m_lbMyLevel.text = (info.target_lv == 0 ) ? "Lv.0" : Util.CombineString("Lv.", info.target_lv.ToString());
        
        // Our side uses win_falg inverted: false paints it green with the GuildTxt.02 text, and
        // true paints it red with GuildTxt.03. The two sides therefore always show opposite
        // results.
        m_spMyLeaderRound.color = !info.win_falg ? new Color(0.18F, 0.9294F, 0.1215F) : new Color(1F, 0.1176F, 0.1176F);
        m_spMyResult.color = !info.win_falg ? new Color(0.18F, 0.9294F, 0.1215F) : new Color(1F, 0.1176F, 0.1176F);
        m_lbMyResult.text = !info.win_falg ? LanguageManager.GetText("GuildTxt.02") : LanguageManager.GetText("GuildTxt.03");
        
        // The defender's leader portrait uses the table row for its item_id. A missing row gives a
        // default image and "Rank01"; otherwise the sprite is "Rank0" plus the value, so 4 gives
        // "Rank04". The badge is then shrunk to 70% after MakePixelPerfect.
        var tbData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.target_leader.item_id);
        if (tbData == null)
        {
            m_spMyLeaderIcon.spriteName = "Default_Image";
            m_spMyLeaderRank.spriteName = "Rank01";
            m_spMyLeaderRank.MakePixelPerfect();
            m_spMyLeaderRank.transform.localScale *= 0.7f;
        }
        else {
            m_spMyLeaderIcon.spriteName = tbData.basePath;
            m_spMyLeaderRank.spriteName = Util.CombineString("Rank0", tbData.value.ToString());
            m_spMyLeaderRank.MakePixelPerfect();
            m_spMyLeaderRank.transform.localScale *= 0.7f;
        }

        // The enemy guild level is derived from its guild_exp through the table's guild level
        // lookup. The exp and the name come from the enemy guild's battle record, not from the
        // log.
        m_lbTargetGarmunLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_tableLoader.GetGuildLevel(Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_exp).ToString());
        m_lbTargetGarmunName.text = Singleton<WorldData>.Instance.m_enemyData.m_guildData.GarmunBattleRecord.guild_name;
        // Grade 0 shows the plain name. Any other grade puts the localized
        // "FierceBattleTitle_<grade>" text and a space before it; grade 3 uses
        // "FierceBattleTitle_3".
        if (info.member_ferocious_battlefield_grade == 0)
        {
            m_lbTargetName.text = info.member_name;
        }
        else
        {
            m_lbTargetName.text = Util.CombineString(LanguageManager.GetText("FierceBattleTitle_" + info.member_ferocious_battlefield_grade), " ", info.member_name);
        }

        m_lbTargetLevel.text = Util.CombineString("Lv.", info.member_lv.ToString());

        // The attacker side uses win_falg directly: true shows green with GuildTxt.02, and false
        // shows red with GuildTxt.03.
        m_spTargetLeaderRound.color = ((bool)info.win_falg == true) ? new Color(0.18F, 0.9294F, 0.1215F) : new Color(1F, 0.1176F, 0.1176F);
        m_spTargetResult.color = ((bool)info.win_falg == true) ? new Color(0.18F, 0.9294F, 0.1215F) : new Color(1F, 0.1176F, 0.1176F);

        m_lbTargetResult.text = ((bool)info.win_falg == true) ? LanguageManager.GetText("GuildTxt.02") : LanguageManager.GetText("GuildTxt.03");

        // Same portrait and rank rules as the defender, using the attacker's leader item_id.
        var tbData2 = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.member_leader.item_id);
        if (tbData2 == null)
        {
            m_spTargetLeaderIcon.spriteName = "Default_Image";
            m_spTargetLeaderRank.spriteName = "Rank01";
            m_spTargetLeaderRank.MakePixelPerfect();
            m_spTargetLeaderRank.transform.localScale *= 0.7f;
        }
        else {
            m_spTargetLeaderIcon.spriteName = tbData2.basePath;
            m_spTargetLeaderRank.spriteName = Util.CombineString("Rank0", tbData2.value.ToString());
            m_spTargetLeaderRank.MakePixelPerfect();
            m_spTargetLeaderRank.transform.localScale *= 0.7f;
        }

        m_transform.gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs when our leader is tapped. The flag is set before sending, because both the request and
    /// the reply handler read it.
    /// </summary>
    private void ShowMyBattleDeck()
    {
        if (m_myMemberInfo == null || m_myMemberInfo.uid == 0)
            return;

        isMyBattleDeck = true;
        SendGarmunBattleMemberCombatInfo();
    }

    private void ShowTargetBattleDeck()
    {
        if (m_targetMemberInfo == null || m_targetMemberInfo.uid == 0)
            return;

        isMyBattleDeck = false;
        SendGarmunBattleMemberCombatInfo();
    }

    private void SendGarmunBattleMemberCombatInfo()
    {
        Req req = new Req();
        req.protocol = Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO;
        req.guild_battle_member_combat_info = new noblesse.Packet.GuildBattleMemberCombatInfo.Req();

        // The flag picks whose uid is requested: the defender's when true, the attacker's when
        // false.
        req.guild_battle_member_combat_info.target_uid = (isMyBattleDeck == true) ? m_myMemberInfo.uid : m_targetMemberInfo.uid;

        Singleton<NetworkManager>.Instance.Send(req, ReceiveGarmunBattleMemberCombatInfo, ReceiveGarmunBattleMemberCombatInfo, false);
    }

    /// <summary>
    /// On success, the reply goes to the battle map's defence deck panel along with the member that
    /// matches isMyBattleDeck. Result code 5117 shows a localized toast instead. Any other result
    /// is passed to the network manager's error handling.
    /// </summary>
    private void ReceiveGarmunBattleMemberCombatInfo(Ack res)
    {
        if (Result.tag.SUCCESS == res.result)
        {
            noblesse.Packet.GuildBattleMemberCombatInfo.Ack rdata = res.guild_battle_member_combat_info;

            var cs = windowGarmunBattleMap.instance.m_objOurDefenceDeck;

            if (isMyBattleDeck == true)
                cs.SetData(rdata, m_myMemberInfo);
            else
                cs.SetData(rdata, m_targetMemberInfo);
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
