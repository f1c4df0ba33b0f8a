/*
 * Shows power warfare rewards in two tabs: ranking rewards by match result, and per-map battle
 * rewards. UiInit builds both lists once. It sizes the ranking slots to the win ranking list and
 * fills them through OnClickTap, and it creates one battle slot per hard-coded map index showing
 * that map's ruby and blason amounts. Draw opens the battle tab and then the ranking tab, so the
 * window opens on the ranking tab with the win list. The three result buttons switch which ranking
 * list fills the shared slots.
 */
using System.Collections.Generic;
using noblesse;
using UnityEngine;

using Sunny;
using NobTableData;
using NobDefine;

public class WindowPowerWarfareReward : WindowBase
{
    private Transform m_transform;

    /// <summary>
    /// Slots created once in UiInit, one per entry of the win ranking list; the draw and lose lists
    /// reuse them.
    /// </summary>
    private List<WaveRankRewardItem> PowerWarfareRewardList;

    private NoblessButton m_btnClose;

    private GameObject m_objPowerwarfareReward;
    private GameObject m_objBattleReward;

    private NoblessButton m_btnWarfareReward;
    private NoblessButton m_btnBattleReward;

    private List<NoblessButton> m_Btn_Reward;

    private UIGrid m_Grid;
    
    /// <summary>
    /// Ranking list currently shown; replaced on each result tab click.
    /// </summary>
    private List<RewardRankingData> rankingData;

    public override void UiInit()
    {
        base.UiInit();
        m_transform = transform;

        m_objPowerwarfareReward = m_transform.Find("PowerwarfareReward").gameObject;
        m_objPowerwarfareReward.SetActive(false);

        m_objBattleReward = m_transform.Find("BattleReward").gameObject;
        m_objBattleReward.SetActive(false);

        m_btnBattleReward = m_transform.Find("btnPowerWarfareBattleReward").GetComponent<NoblessButton>();
        m_btnBattleReward.setMethod(gameObject, "OnClickPowerWarfareBattleReward");

        m_btnWarfareReward = m_transform.Find("btnRewardPowerWarfare").GetComponent<NoblessButton>();
        m_btnWarfareReward.setMethod(gameObject, "OnClickPowerWarfareReward");

        m_Btn_Reward = new List<NoblessButton>();

        int btnCount = 3;   //승.무.패.
        for (int i = 0; i < btnCount; i++)
        {
            // Buttons are named btnRank_1 to btnRank_3, which OnClickTap parses back into 1 to 3.
            m_Btn_Reward.Add(m_transform.Find("PowerwarfareReward/btnRank_" + (i + 1)).GetComponent<NoblessButton>());
            m_Btn_Reward[i].setMethod(gameObject, "OnClickTap");
        }

        m_btnClose = m_transform.Find("btnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "OnClose");



        PowerWarfareRewardList = new List<WaveRankRewardItem>();

        m_Grid = m_transform.Find("PowerwarfareReward/RankReward/Grid").GetComponent<UIGrid>();
        rankingData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.Win_PowerWarFareReward);

        GameObject itemObj = m_transform.Find("PowerwarfareReward/RankReward/Slot_Item").gameObject;
        itemObj.SetActive(false);

        WaveRankRewardItem itemData = null;

        // Only slots carrying a WaveRankRewardItem are kept, so PowerWarfareRewardList can be
        // shorter than rankingData.
        for (int i = 0; i < rankingData.Count; i++)
        {
            Transform itemSlot = Util.LoadSlotItem<Transform>(i, m_Grid.transform, itemObj, "Item");

            itemData = itemSlot.GetComponent<WaveRankRewardItem>();

            if (null != itemData)
            {
                itemData.Init();
                PowerWarfareRewardList.Add(itemData);
            }
        }

        // Null selects the first tab, the win list.
        OnClickTap(null);

        // Eighteen map indexes, one battle slot each, in grid order.
        int[] battleMapIndexArray = new int[]
        {
            10001, 10002, 10003,
            10007, 10008, 10009,
            10016, 10017, 10018,
            10031, 10032, 10033,
            10028, 10029, 10030,
            10049, 10050, 10051,
        };

        TableLoader _tableLoader = Singleton<WorldData>.Instance.m_tableLoader;
        List<RewardTableData> rewardIndexList = null;

        Transform BattleLisk = m_transform.Find("BattleReward/Grid");
        GameObject itemSlotObj = m_transform.Find("BattleReward/InfoSlot").gameObject;
        UIGrid battleGrid = BattleLisk.GetComponent<UIGrid>();

        UILabel luby = null;
        UILabel blason = null;
        // The Ruby label takes reward rows with item index 1 and the Blason label takes rows with
        // 24; a map with no reward list still gets its slot, but its labels are left as they were.
        for (int i = 0, cnt = battleMapIndexArray.Length; i < cnt; i++)
        {
            Transform itemSlot = Util.LoadSlotItem<Transform>(i, battleGrid.transform, itemSlotObj, "Item");
            rewardIndexList = _tableLoader.GetRewardList(_tableLoader.GetMapInfoData(battleMapIndexArray[i]).rewardIndex);

            if (rewardIndexList == null)
            {
                continue;
            }

            for (int j = 0; j < rewardIndexList.Count; j++)
            {
                if (rewardIndexList[j].itemIndex == 1)
                {
                    luby = itemSlot.Find("Ruby").GetComponent<UILabel>();
                    luby.text = Util.CombineString("x", rewardIndexList[j].maxAmount.ToString());
                }
                else if (rewardIndexList[j].itemIndex == 24)
                {
                    blason = itemSlot.Find("Blason").GetComponent<UILabel>();
                    blason.text = Util.CombineString("x", rewardIndexList[j].maxAmount.ToString());
                }
            }
        }

        // Lays out the grid once all slots exist.
        battleGrid.Reposition();
    }

    /// <summary>
    /// Opening the battle tab first and then the ranking tab leaves the ranking tab showing the win
    /// list each time the window is drawn.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();

        OnClickPowerWarfareBattleReward();
        OnClickPowerWarfareReward();
    }

    public override void Show()
    {
        base.Show();
    }

    void OnDestroy()
    {
        PowerWarfareRewardList = null;
    }

    void OnClickPowerWarfareBattleReward()
    {
        m_objPowerwarfareReward.SetActive(false);
        m_objBattleReward.SetActive(true);
        m_btnWarfareReward.GetComponent<UISprite>().spriteName = ("Tab_101");
        m_btnBattleReward.GetComponent<UISprite>().spriteName = ("Tab_100");
    }

    void OnClickPowerWarfareReward()
    {
        m_objPowerwarfareReward.SetActive(true);
        m_objBattleReward.SetActive(false);
        m_btnWarfareReward.GetComponent<UISprite>().spriteName = ("Tab_100");
        m_btnBattleReward.GetComponent<UISprite>().spriteName = ("Tab_101");
        OnClickTap(null);
    }

    /// <summary>
    /// Maps tabs 1, 2 and 3 to the win, draw and lose ranking lists; a null object counts as tab 1.
    /// </summary>
    void OnClickTap(GameObject tapObj)
    {
        int widthNum = 1;

        if (tapObj != null)
        {
            string width = Util.DivideString(tapObj.name, "_", 1);
            widthNum = System.Convert.ToInt32(width);
        }
            
        if (widthNum == 1)
        {
            rankingData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.Win_PowerWarFareReward);
            
        }
        else if (widthNum == 2)
        {
            rankingData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.Draw_PowerWarFareReward);
        }
        else if (widthNum == 3)
        {
            rankingData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.Lose_PowerWarFareReward);
        }

        DrawRewardItem(rankingData);
        SetChageBtnColor(m_Btn_Reward, m_Btn_Reward[widthNum - 1]);
    }

    /// <summary>
    /// Sets every button to the inactive sprite, then puts the active button back to the active
    /// sprite.
    /// </summary>
    private void SetChageBtnColor(List<NoblessButton> gruopBtn, NoblessButton activeBtn)
    {
        string activeColor = "Tab_100";
        string unActiveColor = "Tab_101";

        for (int i = 0; i < gruopBtn.Count; i++)
        {
            gruopBtn[i].GetComponent<UISprite>().spriteName = unActiveColor;

            if (gruopBtn[i] == activeBtn)
            {
                gruopBtn[i].GetComponent<UISprite>().spriteName = activeColor;
            }
        }
    }

    /// <summary>
    /// Fills slots up to the shorter of the two lists; slots past rankingData's length keep their
    /// previous data.
    /// </summary>
    private void DrawRewardItem(List<RewardRankingData> rankingData)
    {
        for (int i = 0; i < PowerWarfareRewardList.Count; i++)
        {
            if (i < rankingData.Count)
            {
                PowerWarfareRewardList[i].SetData(rankingData[i], NobDefine.RankRewardType.None);
            }
        }
    }

    private void OnClose()
    {
        LobbyUIManager.Instance.CloseWindow();
    }
}
