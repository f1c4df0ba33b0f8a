/*
 * Shows one act of story stages as a horizontal scroll list, with prev/next buttons to change the
 * act and an Enter button that opens the deck screen for the chosen stage. Show and act changes
 * both go through drawStage. It fills the rows from the map table for the current act and, when no
 * clear results are cached for that act, asks the server for them and redraws once the reply is
 * stored. While that request is pending, isWaitingServer makes item clicks, paging and Enter do
 * nothing. The current act page is kept in the shared player stage data rather than in this
 * window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using noblesse;
using static noblesse.Define;
using static noblesse.Packet;

public class WindowStoryStageInfo : WindowBase
{
    private UIScrollView m_scrollView;
    private Transform m_grid;
    private GameObject m_selectCover;
    private List<StoryStageItemRenderer> m_items;
    /// <summary>
    /// Backing field for m_selectedItem; null means no stage is selected and the select cover is
    /// hidden.
    /// </summary>
    private StoryStageItemRenderer SelectedItem = null;

    private UILabel m_lbAct;
    private UILabel m_lbStage;
    private NoblessButton m_btnPrev;
    private NoblessButton m_btnNext;
    private NoblessButton m_btnEnter;

    private RewardWidget 	        m_rewardWidget = null;
    private MonsterWidget 	        m_MonsterWidget = null;
    private StarRewardWidget        m_StarRewardWidget = null;

    /// <summary>
    /// True from the moment a clear-list request is sent until drawStage finds the stored reply.
    /// </summary>
    private bool isWaitingServer = false;

    public StoryStageItemRenderer m_selectedItem
    {
        set
        {
            SelectedItem = value;
        }
        get
        {
            return SelectedItem;
        }
    }

    public override void UiInit()
    {
        base.UiInit();

        m_scrollView = transform.Find("Scroll View").GetComponent<UIScrollView>();

        m_grid = m_scrollView.transform.Find("Grid");
        // Rows already placed under Grid, inactive ones included, become the first items; each
        // gets OnClickItem as its click callback and its list position.
        m_items = new List<StoryStageItemRenderer>(m_grid.GetComponentsInChildren<StoryStageItemRenderer>(true));
        for (int i = 0; i < m_items.Count; i++)
        {
            m_items[i].Init(OnClickItem, i);
        }

        m_selectCover = transform.Find("Cover").gameObject;
        m_selectCover.SetActive(false);

        m_lbAct = transform.Find("LabelAct").GetComponent<UILabel>();
        m_lbStage = transform.Find("LabelStage").GetComponent<UILabel>();

        m_btnPrev = transform.Find("btnPrevAct").GetComponent<NoblessButton>();
        // Prev and next share OnClickPageBtn, which tells them apart by comparing the clicked
        // GameObject with m_btnPrev.
        m_btnPrev.setMethod(gameObject, "OnClickPageBtn");

        m_btnNext = transform.Find("btnNextAct").GetComponent<NoblessButton>();
        m_btnNext.setMethod(gameObject, "OnClickPageBtn");

        m_btnEnter = transform.Find("btnEnter").GetComponent<NoblessButton>();
        m_btnEnter.setMethod(gameObject, "OnClickEnter");

        m_rewardWidget = transform.Find("RewardWidget").GetComponent<RewardWidget>();
        m_rewardWidget.Init();

        m_MonsterWidget = transform.Find("MonsterWidget").GetComponent<MonsterWidget>();
        m_MonsterWidget.Init();
        
        m_StarRewardWidget = transform.Find("StarRewardWidget").GetComponent<StarRewardWidget>();
        m_StarRewardWidget.Init();

        m_scrollView.ResetPosition();
        m_scrollView.horizontalScrollBar.value = 0;

    }

    /// <summary>
    /// Grows m_items to count by cloning the first row under the grid, and never removes rows. For
    /// example, with 12 rows and count 20, it clones 8 rows with indices 12 to 19.
    /// </summary>
    private void AddSlot(int count)
    {
        if (m_items.Count == count)
            return;

        StoryStageItemRenderer item = m_items[0];

        Transform origin = item.transform;
        for (int i = m_items.Count; i < count; i++)
        {
            Transform gameObg = Transform.Instantiate(origin);
            StoryStageItemRenderer storyStageItemRenderer = gameObg.GetComponent<StoryStageItemRenderer>();

            gameObg.parent = m_grid.transform;
            gameObg.localScale = origin.localScale;

            storyStageItemRenderer.Init(OnClickItem, i);

            m_items.Add(storyStageItemRenderer);
        }
    }

    public override void Show()
    {
        base.Show();

        drawStage();
    }

    private void drawStage()
    {
        ClearStageList data = getData();

        //데이터가 없을경우 서버 요청후 리턴
        AddSlot(20);
        // With nothing cached and no request pending, the rows are drawn once without clear stars
        // while the request is out. A later call during the wait returns without drawing.
        if (data == null)
        {
            if (isWaitingServer == false)
            {
                GetClearStageList();
                drawStageItem();
                isWaitingServer = true;
            }
            return;
        }

        // Data for the current act is now cached, so the wait is over and the full draw runs.
        isWaitingServer = false;
        drawStageItem();
    }

    private void drawStageItem()
    {
        int curAct = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
        // CurStoryActPage below 1 is treated as act 1 for drawing.
        if (curAct < 1)
            curAct = 1;

        WorldData worldData = Singleton<WorldData>.Instance;
        PlayerData playerData = worldData.m_playerData;

        // 마지막 클리어 한 Stage정보 가져옴
        NobTableData.MapInfoData latestStoryStageInfo  = playerData.m_StageData.GetInfo(DungeonMode.STORY_MODE).LastInfo;
        // Both stay 0 when the player has cleared no story stage, which leaves only the first
        // stage unlocked.
        int maxStageIndex = latestStoryStageInfo == null ? 0 : latestStoryStageInfo.tableIndex;
        int maxActIndex = latestStoryStageInfo == null ? 0 : latestStoryStageInfo.groupIndex;
        
        //act 버튼 세팅
        m_btnPrev.GetComponent<BoxCollider>().enabled = !curAct.Equals(1);
        // Prev's collider is off on act 1, and its label never goes below act. 1.
        m_btnPrev.SetLabel("act. " + Mathf.Max(1, curAct - 1));
        
        // Next is clickable for acts before the last cleared act, or when the last cleared stage
        // divided by 20 (integer division) equals this act. For example, last clear 40 on act 2
        // gives 40 / 20 = 2, so Next is enabled.
        m_btnNext.GetComponent<BoxCollider>().enabled = curAct < maxActIndex || maxStageIndex / 20 == curAct;
        m_btnNext.SetLabel("act. " + (curAct + 1));
        m_lbAct.text = "Act." + curAct;

        //스테이지명 초기화
        m_lbStage.text = string.Empty;

        List<NobTableData.MapInfoData> mapList = worldData.m_tableLoader.GetMapInfoList(DungeonMode.STORY_MODE, curAct);

        ClearStageList cleardata = getData();

        //StarRewardWidget 갯수 초기화
        m_StarRewardWidget.SetSlider(null);

        //그리드로 스테이지 리스트 그림
        int step = 0;
        // Together with step, counts positions within runs of rows that share the same scene
        // number.
        int stageNumber = 0;
        for (int i = 0; i < m_items.Count; i++)
        {
            NobTableData.MapInfoData data = mapList[i];

            //등대 번호 체크
            int number = int.Parse(data.sceneName.Split('_')[1]) + 1;
            // The number comes from the second '_'-separated part of sceneName, plus 1. A row
            // repeating the previous number advances stageNumber, wrapping from 5 back to 0, and a
            // new number resets it to 0. Numbers 1, 1, 2 give 0, 1, 0.
            if (step.Equals(number))
            {
                stageNumber++;
                if (stageNumber > 5)
                    stageNumber = 0;
            }
            else
            {
                step = number;
                stageNumber = 0;
            }
            // Stage ids are global, with 20 per act. Act 2, row 0 gives 0 + 1 + 20 = 21.
            int stageId = i + 1 + (curAct - 1) * 20;
            int clearStar = 0;

            if (cleardata != null)
            {
                // Keeps the star count of the last matching entry; it stays 0 when the stage has
                // no entry.
                foreach (var info in cleardata.stage_list)
                {
                    if (info.stage_id.Equals(stageId))
                    {
                        clearStar = info.star_cnt;
                    }
                }
            }

            StoryStageItemRenderer item = m_items[i];
            // Stages up to one past the last cleared stage get the unlock flag. With maxStageIndex
            // 21, stage 22 is open and stage 23 is not.
            item.SetData(data, stageId <= maxStageIndex + 1, stageNumber, clearStar);

            // 최근 조작한 Story
            if (data.tableIndex.Equals(playerData.m_StageData.m_storySelctedIndex))
            {
                // Restores the selection to the stage whose table index matches the stored story
                // selection.
                m_selectedItem = item;
            }
        }

        if (cleardata != null)
        {
            m_StarRewardWidget.SetSlider(cleardata);
        }

        // Falls back to the first row if it is selectable, otherwise to no selection.
        if (m_selectedItem == null || !m_selectedItem.isSelectable)
        {
            m_selectedItem = m_items[0].isSelectable ? m_items[0] : null;
        }

        DrawSelectedItem();

        if (m_selectedItem == null)
        {
            // With no selection, the list scrolls back to its start.
            m_scrollView.SetDragAmount(0, 0, false);
        }
        else
        {
            float selectedItemPosX = m_selectedItem.transform.localPosition.x;
            float lastItemPosX = m_items[m_items.Count - 1].transform.localPosition.x;

            const float viewSizeX = 1200;

            // Centres the selected row in a view 1200 wide. Selected x 1800 and last x 4200 give
            // (1800 - 600) / (4200 - 1200) = 0.4.
            float amount = (selectedItemPosX - (viewSizeX / 2)) / (lastItemPosX - viewSizeX);

            m_scrollView.SetDragAmount(amount, 0, false);
        }
    }


    void OnClickItem(StoryStageItemRenderer item)
    {
        // Clicks are ignored while the clear list for this act is still being fetched.
        if (isWaitingServer)
        {
            Debuger.Log("is waiting");
            return;
        }

        // A locked stage only shows a toast and leaves the current selection unchanged.
        if (item.isSelectable == false)
        {
            if(CommonMsgBox.instance)
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_963"));
            return;
        }

        m_selectedItem = item;
        DrawSelectedItem();
    }

    void DrawSelectedItem()
    {
        // The reward and monster widgets keep whatever they last drew; only the cover and the
        // stage label are cleared.
        if (m_selectedItem == null)
        {
            m_selectCover.SetActive(false);
            m_selectedItem = null;
            m_lbStage.text = string.Empty;
            return;
        }

        m_rewardWidget.Draw(m_selectedItem.MapInfo);
        m_MonsterWidget.Draw(m_selectedItem.MapInfo);
        
        m_lbStage.text = string.Format(LanguageManager.GetText("UiText_964"), m_selectedItem.MapInfo.stageIndex);

        // The cover is moved under the selected row so it follows that row in the scroll view.
        m_selectCover.transform.parent = m_selectedItem.transform;
        m_selectCover.transform.localPosition = Vector3.zero;
        // Turning it off and then on fires OnDisable/OnEnable on the cover's components, even when
        // it was already active.
        m_selectCover.SetActive(false);
        m_selectCover.SetActive(true);
    }

    //<-- 이벤트 -->
    void OnClickPageBtn(GameObject obj)
    {
        if (isWaitingServer)
        {
            Debuger.Log("is waiting");
            return;
        }

        // Moves one act back or forward from the stored act page.
        int index = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;

        if (obj == m_btnPrev.gameObject) index -= 1;
        else index += 1;

        // Stays on the current act when the target is negative or the map table has no story maps
        // for it.
        if (index < 0 || Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoList(DungeonMode.STORY_MODE, index).Count.Equals(0))
        {
            return;
        }

        Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage = index;

        // The selection is cleared before redrawing so that drawStageItem picks a row from the new
        // act.
        m_selectedItem = null;
        DrawSelectedItem();
        drawStage();
    }


    /// <summary>
    /// Cached clear results for the current act page; null means that act has not been fetched yet.
    /// </summary>
    ClearStageList getData()
    {
        return Singleton<WorldData>.Instance.m_playerData.m_StageData.GetClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage);
    }

    void GetClearStageList()
    {
        //Packet
        Req req = new Req();
        req.protocol = Protocol.name.CLEAR_STAGE_LIST;
        req.clear_stage_list = new noblesse.Packet.ClearStageList.Req();
        req.clear_stage_list.stage_type = 1;
        // Asks for the act that is current now; the reply is filed under the same act page.
        req.clear_stage_list.act = Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveClearStageList);
    }

    /// <summary>
    /// Paging is blocked while waiting, so CurStoryActPage here is still the act that was
    /// requested.
    /// </summary>
    private void OnReciveClearStageList(Ack res)
    {
        //Data Apply
        Singleton<WorldData>.Instance.m_playerData.m_StageData.AddClearStoryList(Singleton<WorldData>.Instance.m_playerData.m_StageData.CurStoryActPage, new ClearStageList(res.clear_stage_list));
        //Draw
        drawStage();
    }

    public void OnClickEnter()
    {
        if (isWaitingServer)
        {
            Debuger.Log("is waiting");
            return;
        }

        // With no selection, nothing is recorded, but the deck screen still opens.
        NobTableData.MapInfoData mapInfo = m_selectedItem != null ? m_selectedItem.MapInfo : null;

        if (mapInfo != null)
        {
            Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(DungeonMode.STORY_MODE, mapInfo.tableIndex);
        }

        LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
    }

}
