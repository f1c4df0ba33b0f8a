/*
 * Fills one row of the world boss ranking list. Init caches the child widgets by path and must run
 * before SetData. SetData treats item_idx 0 as the local player's own row, built from WorldData's
 * player data and the "my" values of the rank info. Any other index is an entry of
 * info.listUserRankInfo, offset by one. The background sprite and colour tell the two kinds of row
 * apart, and the row is activated at the end.
 */
using UnityEngine;

using NobDefine;

//월드보스 랭킹 리스트 아이템
public class WorldBossRank_Item : MonoBehaviour
{
	Transform m_transform;

	UISprite m_spBackground;
	UILabel m_lbRank;
	UILabel m_lbLevel;
	UILabel m_lbName;
    UILabel m_lbScore;
    UILabel m_lbParticipationCnt;
	
	UISprite m_spIcon;
	
	public void Init()
	{
		m_transform = transform;
		
		m_spBackground = m_transform.Find("Background").GetComponent<UISprite>();
		m_lbRank = m_transform.Find("Rank/LabelRank").GetComponent<UILabel>();
		m_lbLevel = m_transform.Find("LabelLevel").GetComponent<UILabel>();
		m_lbName = m_transform.Find("LabelName").GetComponent<UILabel>();
		m_lbScore = m_transform.Find("Score/Label").GetComponent<UILabel>();
        m_lbParticipationCnt = m_transform.Find("ParticipationCnt/Label").GetComponent<UILabel>();

		m_spIcon = m_transform.Find("SpriteCharIcon").GetComponent<UISprite>();
	}

    public void SetData(WorldBossData.WorldBossRankInfo info, int item_idx )
	{
        // Row 0 is the player's own entry. Its level, name, participation count and icon come from
        // the player data, not from the list.
        if(item_idx == 0)
        {
            m_spBackground.spriteName = "BG_Box102";
            m_spBackground.color = Color.yellow;
            // A score of zero hides the rank label.
            NGUITools.SetActive(m_lbRank.gameObject, info.myScore == 0 ? false : true);
            m_lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), info.myRank);
            m_lbLevel.text = Util.CombineString(new string[] { "Lv.", Singleton<WorldData>.Instance.m_playerData.Level.ToString() });
            if(Singleton<WorldData>.Instance.m_playerData.FierceBattleTitle == string.Empty)
            {
                m_lbName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
            }
            else
            {
                m_lbName.text = Util.CombineString(new string[] { Singleton<WorldData>.Instance.m_playerData.FierceBattleTitle, " " ,Singleton<WorldData>.Instance.m_playerData.NickName });
            }

			m_lbScore.text = Util.NumToCommaStr(info.myScore);
            m_lbParticipationCnt.text = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData.m_WorldBossRankInfo.myWorldBossPartiCnt.ToString();

			// The icon is the base sprite of the character table entry for the player's main
			// leader.
			int tableIndex = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( Singleton<WorldData>.Instance.m_playerData.GetMainLeader() ).tableIndex;
			m_spIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(tableIndex).basePath;
        }
        else
        {
            NGUITools.SetActive(m_lbRank.gameObject, true);
            // Other rows are shifted by one, so item_idx 3 reads listUserRankInfo[2]. An index
            // past the list leaves the labels as they were, but the row is still activated below.
            if (item_idx - 1 < info.listUserRankInfo.Count)
            {
                var m_myRank = info.listUserRankInfo[item_idx - 1];
                m_spBackground.spriteName = "BG_Box101";
                m_spBackground.color = Color.white;
                m_lbRank.text = string.Format(LanguageManager.GetText("UiText_159"), m_myRank.user_rank);
                m_lbLevel.text = Util.CombineString(new string[] { "Lv.", m_myRank.user_level.ToString() });
                // Grade 0 means no title. Otherwise the title text is looked up by grade and
                // placed before the nickname with a space.
                string title = m_myRank.ferocious_battlefield_grade == 0 ? string.Empty : LanguageManager.GetText("FierceBattleTitle_" + m_myRank.ferocious_battlefield_grade);

                if (title == string.Empty)
                {
                    m_lbName.text = m_myRank.nick_name;
                }
                else
                {
                    m_lbName.text = Util.CombineString(new string[] { title , " ",m_myRank.nick_name });
                }

				m_lbScore.text = Util.NumToCommaStr(m_myRank.world_boss_score);
                m_lbParticipationCnt.text = m_myRank.enter_count.ToString();   

                m_spIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_myRank.leader_info.item_id).basePath;
            }
        }

		gameObject.SetActive(true);
	}
}
