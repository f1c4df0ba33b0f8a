/*
 * Shows one reward as an icon and a label. Characters use the HeroIcon atlas with the character
 * name, and other items use the BloodStone atlas with the item name. Init must run before Set.
 */
using UnityEngine;
using NobTableData;

public class AdventureRewardItemRenderer : MonoBehaviour
{
    UISprite m_spIcon;
    UILabel m_lbValue;

    public void Init()
    {
        m_spIcon = transform.Find("icon").GetComponent<UISprite>();
        m_lbValue = transform.Find("label").GetComponent<UILabel>();
    }

    public void Set(RewardTableData rewardData)
    {
        if (rewardData.category.Equals(NobDefine.ITEM_CATEGORY.Character))
        {
            CharTableData character = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(rewardData.itemIndex);

            m_spIcon.spriteName = character.basePath;
            m_spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
            m_lbValue.text = character.name;
        }
        else
        {
            ItemTableData item = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardData.itemIndex);

            m_spIcon.spriteName = item.iconName;
            m_spIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");

            // A maxAmount of 1 shows the name alone; any other value appends a space and the
            // formatted amount, so for 1500 the amount follows the name.
            if (rewardData.maxAmount == 1)
            {
                m_lbValue.text = item.name;
            }
            else
            {
                m_lbValue.text = item.name + " " + Util.NumToCommaStr(rewardData.maxAmount);
            }
        }
    }
}
