/*
 * Shows the tower dungeon as pages of five stage buttons, with a progress gauge, the monsters of
 * the selected stage and two reward slots. Ready opens the deck screen for the chosen stage. Tower
 * stage indices run from 4001 up to the table's last tower index, and 4000 is the base meaning
 * nothing cleared. Init reads that last index and derives the page count from it. Show opens the
 * page holding the player's last cleared stage and selects the next stage. UpdateUI fills a page's
 * buttons and background, and SelectStage refreshes the highlight, rewards and monster widget.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using static noblesse.Define;

public class WindowTowerDungeon : WindowBase
{
    /// <summary>
    /// Read from the table in Init; it is 0 until UiInit has run.
    /// </summary>
    private int LAST_TOWER_DUNGEON_INDEX = 0;
    private const int MAX_STAGE_IN_PAGE = 5;

    private Transform               m_transform;
    private UISprite                m_backgroundSpr;
    private SlotData                m_primally_slot;
    private SlotData                m_overlap_slot;

    private UILabel                 m_curStageLabel;
    private UISprite                m_gauge;
    private UILabel                 m_gaugeLabel;

    private NoblessButton           Btn_Left;
    private NoblessButton           Btn_Right;
    private NoblessButton           Btn_Ready;
    private List<TowerStageButton>  m_buttonList;

    private int                     m_selectedMapIndex;
    /// <summary>
    /// Replaced in Init by the page count derived from the table.
    /// </summary>
    private int                     MAX_PAGE = 17;
    public MonsterWidget 	        m_MonsterWidget = null;// 몬스터 위젯

    private GameObject              m_getRewardCheck;
    /// <summary>
    /// Zero-based page; page p shows stages 4001 + 5p to 4005 + 5p.
    /// </summary>
    private int                     m_page = 1;

    public List<GameObject>         m_lineList;

    public UILabel                  m_lbRewardTitle;
    private UILabel                 m_lbTip;


    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    public override void Show()
    {

        int recentPlayIndex = 0;
        DungeonModeInfo data = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE);
        if (Singleton<WorldData>.Instance.m_currentUi.reservationType.Equals(NobDefine.LOBBY_RESERVATION_UI_TYPE.NONE))
        {
            // With no lobby reservation, it starts from the last cleared stage, or from 4000 when
            // none is cleared.
            recentPlayIndex = data.LastIdx != 0 ? data.LastIdx : 4000;
        }
        else
        {
            // When a reservation is set, this branch is taken instead, and a result of 0 still
            // falls back to 4000.
            recentPlayIndex = data.RecentIdx != 0 ? data.LastIdx : 4000;

            if (recentPlayIndex.Equals(0))
            {
                recentPlayIndex = 4000;
            }
        }

        // Keeps the index within the table's last tower stage.
        if (recentPlayIndex > (LAST_TOWER_DUNGEON_INDEX))
            recentPlayIndex = LAST_TOWER_DUNGEON_INDEX;

        int maxStageCount = MAX_PAGE * MAX_STAGE_IN_PAGE;
        // Number of cleared stages, counted from the 4000 base.
        int curStage = recentPlayIndex - 4000;

        // Example: 4012 gives 12 / 5 = page 2, which shows 4011 to 4015, so the next stage 4013 is
        // on screen.
        m_page = ((recentPlayIndex % 4000) / 5);
        // A full clear of the last stage lands one page past the end. With last index 4085, 85 / 5
        // = 17 = MAX_PAGE, so page 16 (4081 to 4085) is shown.
        m_page = m_page == MAX_PAGE ? m_page - 1 : m_page;

        // Shows stage 1 rather than 0 when nothing is cleared.
        m_curStageLabel.text = string.Format(LanguageManager.GetText("UiText_965"), curStage == 0 ? 1 : curStage);
        m_gaugeLabel.text = string.Format(LanguageManager.GetText("UiText_966"), curStage, maxStageCount);
        // With 12 cleared out of 17 pages x 5 = 85, the gauge fills 12 / 85.
        m_gauge.fillAmount = (float)curStage / (float)maxStageCount;

        UpdateUI(m_page);
        // Selects the stage after the last cleared one, or the last stage itself once everything
        // is cleared. This overrides the first-button selection made inside UpdateUI.
        SelectStage(recentPlayIndex == LAST_TOWER_DUNGEON_INDEX ? LAST_TOWER_DUNGEON_INDEX : recentPlayIndex + 1);

        LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Tower);
        base.Show();
    }
    
    void Init()
    {
        LAST_TOWER_DUNGEON_INDEX = Singleton<WorldData>.Instance.m_tableLoader.GetDungeonModeLastIndex(DungeonMode.TOWER_MODE);
        // Stages per page is five, so a last index of 4085 gives (4085 - 4000) / 5 = 17 pages.
        MAX_PAGE = (LAST_TOWER_DUNGEON_INDEX - 4001 + 1) / MAX_STAGE_IN_PAGE;

        m_transform = transform;
        m_transform.GetComponent<UIPanel>().depth = 85;
        m_backgroundSpr         = m_transform.Find("StageWidget/Background").GetComponent<UISprite>();

        m_getRewardCheck        = m_transform.Find("RewardBox/GetReward").gameObject;
        m_getRewardCheck.SetActive(false);

        // The same slot prefab is instantiated twice, at the RewardBox's "pos 1" and "pos 2"
        // markers.
        Object prefab = ResourcesLoader.Load("UI/Common/Slot");

        GameObject slot         = Instantiate(prefab) as GameObject;
        slot.name               = "PrimallyIcon";
        slot.transform.parent   = m_transform.Find("RewardBox").transform;
        slot.transform.localPosition = slot.transform.parent.Find("pos 1").localPosition;
        slot.transform.localScale = Vector3.one;
        m_primally_slot = slot.GetComponent<SlotData>();
        // The slot reports clicks by the method name OnClickSlot.
        m_primally_slot.Init(false, null, "OnClickSlot", false);

        slot                    = Instantiate(prefab) as GameObject;
        slot.name               = "OverLapIcon";
        slot.transform.parent   = m_transform.Find("RewardBox").transform;
        slot.transform.localPosition = slot.transform.parent.Find("pos 2").localPosition;
        slot.transform.localScale = Vector3.one;
        m_overlap_slot = slot.GetComponent<SlotData>();
        m_overlap_slot.Init(false, null, "OnClickSlot", false);

        m_curStageLabel         = m_transform.Find("StageWidget/CurrentStage/Text").GetComponent<UILabel>();
        
        m_gauge                 = m_transform.Find("StageWidget/Gauge/Gauge").GetComponent<UISprite>();
        m_gaugeLabel            = m_transform.Find("StageWidget/Gauge/Text").GetComponent<UILabel>();
        
        Btn_Left                = m_transform.Find("StageWidget/BtnLeft").GetComponent<NoblessButton>();
        Btn_Right               = m_transform.Find("StageWidget/BtnRight").GetComponent<NoblessButton>();
        Btn_Ready               = m_transform.Find("Btn_Ready").GetComponent<NoblessButton>();

        Btn_Left.setMethod(gameObject, "OnClickLeft");
        Btn_Right.setMethod(gameObject, "OnClickRight");
        Btn_Ready.setMethod(gameObject, "OnClickBtnReady");


        m_MonsterWidget = m_transform.Find("MonsterWidget").GetComponent<MonsterWidget>();
        m_MonsterWidget.Init();

        m_buttonList = new List<TowerStageButton>();

        // The buttons are found by path as StageBtn0 to StageBtn4, matching MAX_STAGE_IN_PAGE.
        for (int i = 0; i < MAX_STAGE_IN_PAGE; i++)
        {
            string path = Util.CombineString("StageWidget/StageBtns/StageBtn", i.ToString());

            TowerStageButton btn = m_transform.Find(path).GetComponent<TowerStageButton>();
            btn.Init();

            m_buttonList.Add(btn);
        }

        m_lineList = new List<GameObject>();
        // The four process line groups start hidden, and UpdateUI hides them again on every page
        // change.
        for (int i = 0; i < 4; i++)
        {
            string path = Util.CombineString("StageWidget/Process/LineGroup", (i + 1).ToString());
            GameObject obj = m_transform.Find(path).gameObject;
            obj.SetActive(false);
            m_lineList.Add(obj);
        }

        m_lbRewardTitle = m_transform.Find("RewardBox/Title").GetComponent<UILabel>();

        m_lbTip = m_transform.Find("Tip/Label").GetComponent<UILabel>();
        m_lbTip.text = LanguageManager.GetText("challengeTIP.0001");
    }

    void UpdateUI(int page)
    {
        for (int i = 0; i < m_lineList.Count; i++)
        {
            m_lineList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < m_buttonList.Count; i++)
        {
            // Page 2 gives buttons for stages 4011 to 4015.
            m_buttonList[i].SetData(page * MAX_STAGE_IN_PAGE + i + 4001);
        }

        // Index of the last stage on the page; page 2 gives 4015.
        int nextTowerIndex = 4000 + (page + 1) * MAX_STAGE_IN_PAGE;

        // The "_B" backgrounds are used once the player's last cleared stage reaches the page's
        // last stage, and "_A" otherwise. The band is picked by that stage: up to 4020 is 1, up to
        // 4040 is 2, up to 4060 is 3, up to 4070 is 4, and up to the last index is 5.
        if (Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE).LastIdx >= nextTowerIndex)
        {
            if (nextTowerIndex <= 4020)
            {
                m_backgroundSpr.spriteName = "TowerBackground_1_B";
            }
            else if (nextTowerIndex > 4020 && nextTowerIndex <= 4040)
            {
                m_backgroundSpr.spriteName = "TowerBackground_2_B";
            }
            else if (nextTowerIndex > 4040 && nextTowerIndex <= 4060)
            {
                m_backgroundSpr.spriteName = "TowerBackground_3_B";
            }
            else if (nextTowerIndex > 4060 && nextTowerIndex <= 4070)
            {
                m_backgroundSpr.spriteName = "TowerBackground_4_B";
            }
            else if (nextTowerIndex > 4070 && nextTowerIndex <= LAST_TOWER_DUNGEON_INDEX)
            {
                m_backgroundSpr.spriteName = "TowerBackground_5_B";
            }
        }
        else
        {
            if (nextTowerIndex <= 4020)
            {
                m_backgroundSpr.spriteName = "TowerBackground_1_A";
            }
            else if (nextTowerIndex > 4020 && nextTowerIndex <= 4040)
            {
                m_backgroundSpr.spriteName = "TowerBackground_2_A";
            }
            else if (nextTowerIndex > 4040 && nextTowerIndex <= 4060)
            {
                m_backgroundSpr.spriteName = "TowerBackground_3_A";
            }
            else if (nextTowerIndex > 4060 && nextTowerIndex <= 4070)
            {
                m_backgroundSpr.spriteName = "TowerBackground_4_A";
            }
            else if (nextTowerIndex > 4070 && nextTowerIndex <= LAST_TOWER_DUNGEON_INDEX)
            {
                m_backgroundSpr.spriteName = "TowerBackground_5_A";
            }
        }

        // Every page change selects the page's first button and sets Ready's visibility from it.
        OnClickStage(m_buttonList[0].gameObject);

        // Each arrow is shown only when a page exists on that side.
        NGUITools.SetActive(Btn_Left.gameObject, page > 0);
        NGUITools.SetActive(Btn_Right.gameObject, page + 1 < MAX_PAGE);
    }
   
    void OnClickLeft()
    {
        if (m_page > 0)
        {
            // The decrement is stored into m_page before UpdateUI is called, so m_page already
            // holds the new page.
            UpdateUI(m_page -= 1);
        }
    }

    void OnClickRight()
    {
        if (m_page + 1 < MAX_PAGE)
        {
            UpdateUI(m_page += 1);
        }
    }

    void OnClickStage(GameObject btn)
    {
        int mapIndex = btn.GetComponent<TowerStageButton>().GetMapIndex();

        SelectStage(mapIndex);

        // Ready is shown only when the clicked stage button is not locked.
        NGUITools.SetActive(Btn_Ready.gameObject, !btn.GetComponent<TowerStageButton>().IsLocked());
    }

    void SelectStage(int mapIndex)
    {
        m_selectedMapIndex = mapIndex;
        for (int i = 0; i < m_buttonList.Count; i++)
        {
            // Exactly the button whose map index matches is highlighted; on a page without that
            // index, none is.
            m_buttonList[i].SetSelected(m_buttonList[i].GetMapIndex().Equals(mapIndex));

        }

        UpdateRewardItems();

        // 클릭 시, 몬스터 위젯 갱신
        m_MonsterWidget.Draw(mapIndex);
    }

    public void UpdateRewardItems()
    {
        // The primary slot shows the selected stage's rewardIndex list.
        List<NobTableData.RewardTableData> list = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(m_selectedMapIndex).rewardIndex);

        int towerLastIndex = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE).LastIdx;
        // No tower clear is treated as 4000, so no stage counts as cleared.
        towerLastIndex = towerLastIndex == 0 ? 4000 : towerLastIndex;
        // The reward check shows for stages at or below the last cleared one. With LastIdx 4012,
        // 4012 shows it and 4013 does not.
        m_getRewardCheck.SetActive(m_selectedMapIndex > towerLastIndex ? false : true);

        // Each entry overwrites the same slot, so the last entry in the list is the one displayed.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].category.Equals(NobDefine.ITEM_CATEGORY.Character))
            {
                CharData character = new CharData(list[i].itemIndex);
                m_primally_slot.SetCharData(character, false, false, false, false);
            }
            else
            {
                ItemData itemData = new ItemData(list[i].itemIndex);
                itemData.amount = list[i].maxAmount;
                // Item rewards in the primary slot show their maxAmount.
                m_primally_slot.SetItemData(itemData, false, false, true);
            }
        }


        List<NobTableData.RewardTableData> list2 = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(m_selectedMapIndex).rewardAddIndex);

        for (int i = 0; i < list2.Count; i++)
        {
            if (list2[i].category.Equals(NobDefine.ITEM_CATEGORY.Character))
            {
                CharData character = new CharData(list2[i].itemIndex);
                m_overlap_slot.SetCharData(character, false, false, false, false);
            }
            else
            {
                ItemData itemData = new ItemData(list2[i].itemIndex);
                // Item rewards in the second slot come from rewardAddIndex and show their
                // minAmount.
                itemData.amount = list2[i].minAmount;
                m_overlap_slot.SetItemData(itemData, false, false, true);
            }
        }
    }

    void OnClickBtnReady()
    {
        // Stores the selected stage as the recent tower info before the deck screen opens.
        Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(DungeonMode.TOWER_MODE, m_selectedMapIndex);
    	LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
    }

    public void SetRewardTitle(int towerIndex)
    {
        // Sets the title to the localized text UiText_967.
        m_lbRewardTitle.text = LanguageManager.GetText("UiText_967");
    }
}
