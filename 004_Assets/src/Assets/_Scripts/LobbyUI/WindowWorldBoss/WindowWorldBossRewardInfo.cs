/*
 * Shows three world boss reward tables on switchable tabs: dungeon clear rewards, boss damage
 * rewards and season ranking rewards. UiInit calls Init once. Init wires the tab toggles to
 * OnClickTabBtn and builds every list up front: dungeon rows are computed from a formula, boss
 * rows come from the boss reward table and season rows from the ranking reward table. Changing
 * tabs sets CurType, updates the bottom text, resets list positions and calls Draw, which shows
 * only the panel matching CurType.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;

public class WindowWorldBossRewardInfo : WindowBase
{
    //--------------------------------------------------------------------------------------
    #region Unity Methods
	
	public override void UiInit () {
        base.UiInit();
        Init();
	}

    #endregion

    private Transform m_transform;

    private NoblessToggle btnTab1, btnTab2, btnTab3, preBtnTab;

    /// <summary>
    /// Tab identifiers; CurType holds the selected one and Draw uses it to choose the visible
    /// panel.
    /// </summary>
    public enum WORDBOSS_REWARD_OPEN_TYPE {
        DUNGEON_REWARD,
        WORLDBOSS_REWARD,
        SEASON_REWARD,
    }

    private Transform m_DungeonRewardInfo;
    private UIScrollView m_DungeonReward_Scroll;
    private UIGrid m_DungeonReward_trGrid;

    private Transform m_BossRewardInfo;
    private UIScrollView m_BossReward_Scroll;
    private UIGrid m_BossReward_trGrid;

    private Transform m_SeasonRewardInfo;
    private UIGrid    m_SeasonRewardInfo_Grid;
    private List<WorldBossRewardInfo_SeasonRewardInfo_Item> rewardItems;

    private UILabel m_lbUnderLabel; 

    private NoblessButton m_btnClose;
    private WORDBOSS_REWARD_OPEN_TYPE m_curType;
    private WORDBOSS_REWARD_OPEN_TYPE m_preType;


    public WORDBOSS_REWARD_OPEN_TYPE CurType
    {
        get { return m_curType; }
        set { m_curType = value; }
    }


    public void Init()
    {
        m_transform = this.transform;

        btnTab1 = m_transform.Find("btnTab (1)").GetComponent<NoblessToggle>();
        // Each toggle's change event calls OnClickTabBtn with the toggle's own object, which is
        // how the handler tells the tabs apart.
        uiToggleOnChange(btnTab1, btnTab1.gameObject);
        btnTab2 = m_transform.Find("btnTab (2)").GetComponent<NoblessToggle>();
        uiToggleOnChange(btnTab2, btnTab2.gameObject);
        btnTab3 = m_transform.Find("btnTab (3)").GetComponent<NoblessToggle>();
        uiToggleOnChange(btnTab3, btnTab3.gameObject);
        
        m_lbUnderLabel = m_transform.Find("Under/Label").GetComponent<UILabel>();

        m_DungeonRewardInfo = m_transform.Find("WorldDungeonRewardInfo").transform;
        m_DungeonReward_Scroll = m_DungeonRewardInfo.Find("Scroll View").GetComponent<UIScrollView>();
        m_DungeonReward_trGrid = m_DungeonReward_Scroll.transform.Find("Grid").GetComponent<UIGrid>();

        // The template row is hidden; LoadSlotItem copies it into the grid.
        GameObject dungeon_itemobj = m_DungeonRewardInfo.Find("item").gameObject;
        dungeon_itemobj.SetActive(false);

        var trItemGrid = m_DungeonReward_trGrid.transform;

        float reward = 0f;
        WorldData wd = Singleton<WorldData>.Instance;
        // Builds two rows per level. Even rows show 100 plus a running bonus and odd rows show 40
        // plus the same bonus, and the bonus grows by 10 after each even row, so rows read 100,
        // 50, 110, 60, 120, 70 and so on. The level shown is i / 2 + 1, so rows 0 and 1 show level
        // 1 and rows 2 and 3 show level 2.
        for (int i = 0; i < Constant.MAX_WORLD_DUNGEON_REWARD_COUNT * 2; i ++)
        {
            var trlistitem = Util.LoadSlotItem<Transform>(i, trItemGrid, dungeon_itemobj, "Item");
            float rewardAmount = i % 2 == 0 ? 100f + reward : 40f + reward;
            reward += (i % 2 == 0 ? 10 : 0);
            // Even and odd rows use different level text keys.
            string reward_txtkey = i % 2 == 0 ? "WorldBoss_29" :"WorldBoss_30";
            if (null != trlistitem)
            {
                trlistitem.transform.Find("LabelLevel").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText(reward_txtkey), (int)(i * .5f) + 1);
                trlistitem.transform.Find("LabelReward").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_5583"), (int)rewardAmount);
            }
        }

        m_DungeonReward_trGrid.Reposition();

        //Boss Data
        m_BossRewardInfo = m_transform.Find("WorldBossRewardInfo").transform;
        m_BossReward_Scroll = m_BossRewardInfo.Find("Scroll View").GetComponent<UIScrollView>();
        m_BossReward_trGrid = m_BossReward_Scroll.transform.Find("Grid").GetComponent<UIGrid>();
        var listReward = Singleton<WorldData>.Instance.m_tableLoader.GetWorldBossRewardData();

        GameObject boss_item = m_BossRewardInfo.Find("item").gameObject;
        boss_item.SetActive(false);

        trItemGrid = m_BossReward_trGrid.transform;

        // If the boss reward table returns null, the boss panel stays empty and its grid is not
        // repositioned here.
        if (null != listReward)
        {
            for (int i = 0; i < listReward.Count; i++)
            {
                var trlistitem = Util.LoadSlotItem<Transform>(i, trItemGrid, boss_item, "Item");
                // The first row uses its own text key and all later rows share another. Each row
                // shows the needed damage, formatted by Util, and the reward amount.
                string reward_txtkey = i == 0 ? "UiText_573" : "UiText_574";
                if (null != trlistitem)
                {
                    trlistitem.transform.Find("LabelLevel").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText(reward_txtkey),Util.IntToStrBySpecificCulture(listReward[i].Boss_NeedDamge));
                    trlistitem.transform.Find("LabelReward").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("WorldBoss_36"), listReward[i].Boss_RewardAmount);
                }
            }
            m_BossReward_trGrid.Reposition();
        }

        //Seasonsetting Data
        m_SeasonRewardInfo              = m_transform.Find("SeasonRewardInfo").transform;
        // The season panel is switched on while its rows are built and switched off again once
        // Init is done.
        m_SeasonRewardInfo.gameObject.SetActive(true);
        m_SeasonRewardInfo_Grid         = m_transform.Find("SeasonRewardInfo/Grid").GetComponent<UIGrid>();

        List<NobTableData.RewardRankingData> rewardRankList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.WorldBoss_Season_Reward);
        GameObject item = m_SeasonRewardInfo.Find("item").gameObject;
        item.SetActive(false);
        Transform rewardInfoGrid = m_SeasonRewardInfo_Grid.transform;


        for (int iCnt = 0; iCnt < rewardRankList.Count; iCnt++)
        {
            var itemData = Util.LoadSlotItem<WorldBossRewardInfo_SeasonRewardInfo_Item>(iCnt, rewardInfoGrid, item, "Item");

            if (null != itemData)
            {
                // Each row is initialised before its ranking data is set.
                itemData.Init();

                {
                    if (iCnt < rewardRankList.Count)
                    {
                        itemData.SetData(rewardRankList[iCnt], NobDefine.RankRewardType.None);
                    }
                    else
                    {
                        itemData.gameObject.SetActive(false);
                    }

                }
            }
        }

        //bttns

        btnClose.setMethod(gameObject, "OnClickClose", string.Empty, string.Empty);

        m_SeasonRewardInfo.gameObject.SetActive(false);

        // Starts on the dungeon tab; this call also plays the tap sound and runs OnReset and Draw.
        OnClickTabBtn(btnTab1.gameObject);

    }

    void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
    {
        // The parameter's obj becomes the argument of OnClickTabBtn, which the delegate finds by
        // name on this component.
        EventDelegate.Parameter parameter = new EventDelegate.Parameter();
        parameter.obj = obj;

        EventDelegate eventDelegate = new EventDelegate(this, "OnClickTabBtn");
        eventDelegate.parameters[0] = parameter;

        EventDelegate.Add(toggle.onChange, eventDelegate);
    }

    private void OnClickTabBtn(GameObject go)
    {
        Singleton<SoundManager>.Instance.PlayUISound("ui_tap", 0f, 1f);

        if (go == btnTab1.gameObject)
        {            
            CurType = WORDBOSS_REWARD_OPEN_TYPE.DUNGEON_REWARD;
            m_lbUnderLabel.text = LanguageManager.GetText("UiText_5651");
        }
        else if (go == btnTab2.gameObject)
        {
            CurType = WORDBOSS_REWARD_OPEN_TYPE.WORLDBOSS_REWARD;
            m_lbUnderLabel.text = LanguageManager.GetText("WorldBoss_38");
        }
        else if (go == btnTab3.gameObject)
        {
            m_lbUnderLabel.text = string.Empty;
            CurType = WORDBOSS_REWARD_OPEN_TYPE.SEASON_REWARD;
        }
        else
        {
            // An unknown object keeps the previous CurType and only logs an error.
            Debuger.LogError("undefined type : " + go);
        }
        btnTab1.GetComponent<UIToggleChangeLabelColor>().invalidate();
        btnTab2.GetComponent<UIToggleChangeLabelColor>().invalidate();

        // Lists are scrolled back to their start before the new panel is shown.
        OnReset();
        Draw();
    }

    protected override void Draw()
    {
        base.Draw();
        // Only the one panel matching CurType stays active.
        m_SeasonRewardInfo.gameObject.SetActive(CurType == WORDBOSS_REWARD_OPEN_TYPE.SEASON_REWARD);
        m_BossRewardInfo.gameObject.SetActive(CurType == WORDBOSS_REWARD_OPEN_TYPE.WORLDBOSS_REWARD);
        m_DungeonRewardInfo.gameObject.SetActive(CurType == WORDBOSS_REWARD_OPEN_TYPE.DUNGEON_REWARD);

    }

    void OnClickClose()
    {
        OnReset();    
        // Resets the lists before asking the lobby manager to close the window.
        LobbyUIManager.Instance.CloseWindow();
    }

    public override void Close()
    {
        base.Close();

        // Close also resets the lists, so the window reopens scrolled to the start.
        OnReset();
    }

    private void OnReset()
    {
        m_DungeonReward_trGrid.Reposition();
        // SetDragAmount(0, 0) moves each scroll view back to its start; the season grid has no
        // scroll view and is only repositioned.
        m_DungeonReward_Scroll.SetDragAmount(0, 0, false);
        m_BossReward_trGrid.Reposition();
        m_BossReward_Scroll.SetDragAmount(0, 0, false);
        m_SeasonRewardInfo_Grid.Reposition();
    }

}
