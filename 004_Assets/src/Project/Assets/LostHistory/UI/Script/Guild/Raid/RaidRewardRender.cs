/*
 * Fills one reward row, with a rank or damage label and a reward amount, from either a ranking
 * reward entry or a guild raid reward entry. Init must run first to locate the labels, and only
 * the guild raid overload activates the object.
 */
using UnityEngine;
using NobTableData;

public class RaidRewardRender : MonoBehaviour
{
	private Transform m_transform;
	UILabel m_lbRate;
	UILabel m_lbRewardAmount;
	UISprite m_spRewardIcon;


	public void Init()
	{
		m_transform = this.transform;
		m_lbRate = m_transform.Find("LabelRank").GetComponent<UILabel>();
		m_lbRewardAmount = m_transform.Find("LabelReward").GetComponent<UILabel>();
		m_spRewardIcon = m_transform.Find("SpriteRewardIcon").GetComponent<UISprite>();
	}

	// 개인순위보상
	public void SetData(NobTableData.RewardRankingData data, NobDefine.RankRewardType type = NobDefine.RankRewardType.None)
	{
		string tag = string.Empty;

		// data.type picks the suffix: 1 gives a localized rank word, 2 a percent sign, 3 the
		// league name keyed by minRank, and any other value another localized text.
		switch (data.type)
		{
			// 등수
			case 1:
				{
					tag = LanguageManager.GetText ("UiText_5538");
				}
				break;

			// 퍼센트
			case 2:
				{
					tag = "% ";
				}
				break;

			// 리그명
			case 3:
				{
					tag = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[data.minRank].leagueName;
				}
				break;

			default :
				{
					tag = LanguageManager.GetText ("UiText_5603");
				}
				break;
		}

		string rank = string.Empty;

		// Equal bounds show one value, either the minRank followed by the tag or, for leagues, the
		// league name alone. Differing bounds join min, tag, " ~ ", max and tag.
		if (data.minRank.Equals(data.maxRank))
		{
			// 리그명인 경우 리그명만
			if (data.type.Equals(3))
			{
				rank = tag;
			}
			else
			{
				rank = Util.CombineString(data.minRank.ToString(), tag);	
			}
		}
		else
		{
			rank = Util.CombineString(data.minRank.ToString(), tag, " ~ ", data.maxRank.ToString(), tag);
		}


		m_lbRate.text = rank;
		m_lbRewardAmount.text = string.Format(LanguageManager.GetText("UiText_572"), data.RubyAmount);
	}

	/// <summary>
	/// 가루므신 보상
	/// </summary>
	/// <param name="data">Data.</param>
	public void SetData(GuildRaidRewardTableData data)
	{
		// The row with tableIndex 1 shows the needDamage of table entry 2 in its own text format,
		// not its own needDamage.
		if (data.tableIndex == 1)
		{
			m_lbRate.text = string.Format(LanguageManager.GetText("UiText_573"),
				Util.NumToCommaStr(Singleton<WorldData>.Instance.m_tableLoader.GetGuildRaidRewardTableData(2).needDamage));
		}
		else
		{
			m_lbRate.text = string.Format(LanguageManager.GetText("UiText_574"), Util.NumToCommaStr(data.needDamage));
		}

		// The amount shown is rewardGuildPoint, whereas the ranking overload shows RubyAmount.
		m_lbRewardAmount.text = string.Format(LanguageManager.GetText("UiText_572"), data.rewardGuildPoint);
		m_transform.gameObject.SetActive(true);
	}
}
