/*
 * Caches the reward label and reward icon sprite of one dungeon reward row from its named
 * children.
 */
using UnityEngine;

public class WorldBossRewardInfo_DungeonReward_Item : MonoBehaviour {

    UILabel lbReward;
    UISprite spRewardIcon;

    public void Init()
    {
        lbReward = transform.Find("LabelReward").GetComponent<UILabel>();
        spRewardIcon = transform.Find("SpriteRewardIcon").GetComponent<UISprite>();
    }
}
