/*
 * Fills one row of the fierce battle ranking: rank, level, name, score, win/loss record and leader
 * icon. Init must run first to cache the child widgets. One SetData overload draws another player
 * from a ranking entry on a white "BG_Box101" background. The other draws the local player from
 * FierceBattleData on a yellow "BG_Box102" background, taking level, name and leader icon from the
 * player data. Each path ends by showing the row.
 */
using UnityEngine;
using LitJson;
using NetWork;
using noblesse;

public class FierceRankSlot : MonoBehaviour
{
    private Transform m_transform;

    private UISprite m_spBackground;
    private UILabel m_lbRank;
    private UILabel m_lbLevel;
    private UILabel m_lbName;
    private UILabel m_lbScore;
    private UILabel m_lbWinRate;
    private UISprite m_spIcon;

    public void Init()
    {
        m_transform = transform;

        m_spBackground = m_transform.Find("Background").GetComponent<UISprite>();
        m_lbRank = m_transform.Find("SpriteRank/LabelRank").GetComponent<UILabel>();
        m_lbLevel = m_transform.Find("LabelLevel").GetComponent<UILabel>();
        m_lbName = m_transform.Find("LabelName").GetComponent<UILabel>();
        m_lbScore = m_transform.Find("Sprite_2/Label").GetComponent<UILabel>();
        m_lbWinRate = m_transform.Find("Sprite_3/Label").GetComponent<UILabel>();
        m_spIcon = m_transform.Find("SpriteCharIcon").GetComponent<UISprite>();
    }

    public void SetData(noblesse.Common.PVPListInfo info)
    {
        m_spBackground.spriteName = "BG_Box101";
        m_spBackground.color = Color.white;

        m_lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), info.rank);
        m_lbLevel.text = Util.CombineString("Lv.", info.level.ToString());

        // Grade 0 means no title, and the name is shown alone; any other grade adds its localized
        // title and a space before the name.
        string gradeString = ((info.ferocious_battlefield_grade == 0) ? string.Empty : LanguageManager.GetText("FierceBattleTitle_" + info.ferocious_battlefield_grade));

        if (gradeString == string.Empty)
        {
            m_lbName.text = info.nick_name;
        }
        else
        {
            m_lbName.text = Util.CombineString(gradeString, " ", info.nick_name);
        }

        m_lbScore.text = Util.NumToCommaStr(info.pvp_point);

        string countString = string.Format(LanguageManager.GetText("UiText_5574"), info.win_cnt.ToString(), info.lose_cnt.ToString());
        // The win rate is wins over total games, shown as a whole percent. For example, 3 wins and
        // 1 loss give 0.75, shown as "(75%)". With no games played the row shows "(0%)" instead of
        // dividing by zero.
        int playCount = (info.win_cnt + info.lose_cnt);

        if(playCount <= 0)
        {
            m_lbWinRate.text = Util.CombineString(countString, "(0%)");
        }
        else
        {
            float winRate = (float)info.win_cnt / (float)playCount;
            m_lbWinRate.text = Util.CombineString(countString, "(", (winRate * 100f).ToString("N0"), "%)");
        }

        // The icon comes from the character table entry for the leader's item id.
        m_spIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(info.leader_info.item_id).basePath;

        SetActive(true);
    }

    public void SetData(FierceBattleData data)
    {
        int idx = 0;
     
        m_spBackground.spriteName = "BG_Box102";
        m_spBackground.color = Color.yellow;

        // Without season info the row still shows the player's level, name and leader icon, with
        // dashes for rank, score and win rate.
        if (data == null || data.fierceBattle_Info == null)
        {
            m_lbRank.text = "-";
            m_lbLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_playerData.Level.ToString());
            m_lbName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
            m_lbScore.text = "-";
            m_lbWinRate.text = "-";
            // The icon is found through the main leader character's table index, the same lookup
            // used at the end of this method.
            idx = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader()).tableIndex;
            m_spIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(idx).basePath;
            SetActive(true);
            return;
        }

        m_lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), data.fierceBattle_Info.my_rank);
        m_lbLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_playerData.Level.ToString());
        m_lbName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
        m_lbScore.text = Util.NumToCommaStr(data.fierceBattle_Info.battle_point);

        string countString = string.Format(LanguageManager.GetText("UiText_5574"), data.fierceBattle_Info.win_cnt.ToString(), data.fierceBattle_Info.lose_cnt.ToString());
        // This uses the same win-rate rule as the ranking-entry overload, applied to the player's
        // own wins and losses.
        int playCount = (data.fierceBattle_Info.win_cnt + data.fierceBattle_Info.lose_cnt);

        if(playCount <= 0)
        {
            m_lbWinRate.text = Util.CombineString(countString, "(0%)");
        }
        else
        {
            float winRate = (float)data.fierceBattle_Info.win_cnt / (float)playCount;
            m_lbWinRate.text = Util.CombineString(countString, "(", (winRate * 100f).ToString("N0"), "%)");
        }

        idx = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(Singleton<WorldData>.Instance.m_playerData.GetMainLeader()).tableIndex;
        m_spIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(idx).basePath;

        SetActive(true);
    }

    public void SetActive(bool b)
    {
        m_transform.gameObject.SetActive(b);
    }
}
