/*
 * Fills one season reward row from a ranking reward table entry. SetData builds a rank label and
 * an optional emblem from data.type and the rank range. It then sets the reward icon and text from
 * either a ruby amount or the first item of a reward list, and shows the row. Init must run first.
 */
using UnityEngine;

using NobDefine;

public class WorldBossRewardInfo_SeasonRewardInfo_Item : MonoBehaviour
{
    UILabel lbRank;
    UILabel lbReward;
    UISprite spRankIcon;
    UISprite spRewardIcon;

    public void Init()
    {
        lbRank = transform.Find("LabelRank").GetComponent<UILabel>();
        lbReward = transform.Find("LabelReward").GetComponent<UILabel>();
        spRankIcon = transform.Find("SpriteRankIcon").GetComponent<UISprite>();
        spRewardIcon = transform.Find("SpriteRewardIcon").GetComponent<UISprite>();
    }

    public void SetData(NobTableData.RewardRankingData data, RankRewardType type = RankRewardType.None)
    {
		string rankText = string.Empty;
		string rankSpriteStr = string.Empty;
        // Type 2 uses "% " as the suffix. Type 3 names the PVP league keyed by minRank, and its
        // emblem number counts down, so with four leagues minRank 1 gives the prefix plus 3.
        switch (data.type)
        {
            case 1:
				rankText = LanguageManager.GetText("UiText_5538");
                rankSpriteStr = string.Empty;
                break;
            case 2:
				rankText = "% ";
                rankSpriteStr = string.Empty;
                break;
            case 3:
				rankText = Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic[data.minRank].leagueName;
                rankSpriteStr = CONTENT_SPRITE_NAME.EMBLEM_NAME_PREFIX + (Singleton<WorldData>.Instance.m_tableLoader.PVPLeagueInfoDic.Count - data.minRank);
				break;
			default:
				rankText = LanguageManager.GetText("UiText_5603");
				rankSpriteStr = string.Empty;
                break;
        }

        spRankIcon.spriteName = rankSpriteStr;
        
		string rankStr = string.Empty;
		// A single rank is shown once, and a range joins both ends. For example, type 2 with ranks
		// 1 to 10 reads "1%  ~ 10% ".
		if (data.minRank.Equals(data.maxRank))
        {
			if (data.type.Equals(3))
			{
				rankStr = rankText;
			}
			else
			{
				rankStr = data.minRank + rankText;
			}
        }
        else
        {
			rankStr = Util.CombineString(new string[] { data.minRank.ToString(), rankText, " ~ ", data.maxRank.ToString(), rankText });
        }

        lbRank.text = rankStr;

        spRewardIcon.width = 48;
        spRewardIcon.height = 48;
        // Reward index 0 means rubies only, shown with sprite "1". Otherwise the icon and name
        // come from the first reward list entry, and a missing item leaves both unchanged.
        if (data.rewardIndex == 0) 
        {
            spRewardIcon.spriteName = "1";
            lbReward.text = Util.CombineString(new string[] {string.Format(LanguageManager.GetText("UiText_969"), data.RubyAmount) });
        }
        else
        {
            NobTableData.ItemTableData infoItem = null;
            infoItem = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(data.rewardIndex)[0].itemIndex);

            if (infoItem != null)
            {
                spRewardIcon.spriteName = infoItem.iconName;
                lbReward.text = Util.CombineString(new string[] { infoItem.name, " ", string.Format(LanguageManager.GetText("UiText_5723"), data.RubyAmount) });
            }
        }
        gameObject.SetActive(true);
    }
}
