/*
 * Shows a detail window with two tabs: the player's previous wave-dungeon rankings and the
 * wave-mode ranking rewards. Reward rows are filled once in UiInit from the ranking table. Tab
 * changes set CurType and redraw. Draw shows only the tab that matches CurType and refreshes the
 * previous-rank rows from the player's current wave dungeon data.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 상세보기 컨트롤러.
/// 버튼을 눌러서 대전 이전 순위와 보상 목록 중에서 선택하여 화면에 보여준다.
/// </summary>
public class WaveDungeonAddInfo : WindowBase
{
    /// <summary>
    /// Each value selects a tab: beforeRank goes with the first toggle and rewardInfo with the
    /// second.
    /// </summary>
    public enum OPEN_TYPE
    {
        beforeRank = 0,
        rewardInfo = 1,
    }

    // Tab
    private UIToggle                btnTab1;
    private UIToggle                btnTab2;

        // beforeInfo
    private GameObject              beforeInfoTab;
    private WaveBeforeInfoItem[]    beforeInfoItems;

    private GameObject              lbNotFound;

        // rewardInfo
    private GameObject              rewardInfoTab;
         private Transform              Tr_Grid;
    private List<WaveRankRewardItem>rewardItems;

    private OPEN_TYPE               m_curType;
    
    public OPEN_TYPE CurType
    {
        get { return m_curType; }
        set { m_curType = value; }
    }

    // UI 구성 객체들을 얻어온다.
    public override void UiInit()
    {
        base.UiInit();

        // 1. Tab 버튼 2개
        btnTab1 = transform.Find(@"btnTab (1)").GetComponent<UIToggle>();
        // Both toggles call the same handler, which reads the group's selection instead of the
        // sender.
        btnTab1.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));

        btnTab2 = transform.Find(@"btnTab (2)").GetComponent<UIToggle>();
        btnTab2.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));

        btnTab1.GetComponent<UIToggleAddOn>().Init();
        btnTab2.GetComponent<UIToggleAddOn>().Init();

        // 2. beforeInfo 아이템들
        beforeInfoTab = transform.Find(@"beforeInfo").gameObject;
        lbNotFound  = beforeInfoTab.transform.Find(@"LabelNotFound").gameObject;

        // Inactive items are included, so rows hidden on an earlier draw can be reused.
        beforeInfoItems = beforeInfoTab.GetComponentsInChildren<WaveBeforeInfoItem>(true);
        for (int i = 0; i < beforeInfoItems.Length; i++)
            beforeInfoItems[i].Init();

        // 3. 보상정보 탭
        rewardItems = new List<WaveRankRewardItem>();
        rewardInfoTab   = transform.Find(@"rewardInfo").gameObject;
        Tr_Grid = rewardInfoTab.transform.Find(@"Grid").transform;

        List<NobTableData.RewardRankingData> rankingTableList = Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.WAVE_MODE);
        // Reward rows are looked up by the names item_0, item_1 and so on. Rows past the table
        // length are hidden, but they are still kept in rewardItems.
        for (int i = 0; i < Tr_Grid.childCount; i++)
        {
            WaveRankRewardItem rewardItem = Tr_Grid.transform.Find("item_" + i).GetComponent<WaveRankRewardItem>();
            if (null != rewardItem)
            {
                rewardItem.Init();
                if (i < rankingTableList.Count)
                {
                    rewardItem.SetData(rankingTableList[i], NobDefine.RankRewardType.None);
                }
                else
                {
                    rewardItem.gameObject.SetActive(false);
                }
                rewardItems.Add(rewardItem);    
            }           
        }

        btnClose.setMethod(gameObject, "OnClickClose");
    }

    private void OnClickTabBtn()
    {
        Singleton<SoundManager>.Instance.PlayUISound("ui_tap");

        // CurType is mapped from the selected toggle; an unknown toggle logs an error and leaves
        // the previous type.
        GameObject curToggle = UIToggleAddOn.GetSelectToggle(42);
        
        if (curToggle == btnTab1.gameObject)
            CurType = OPEN_TYPE.beforeRank;
        else if (curToggle == btnTab2.gameObject)
            CurType = OPEN_TYPE.rewardInfo;
        else
            Debuger.LogError("undefined type : "+ curToggle);

        btnTab1.GetComponent<UIToggleChangeLabelColor>().invalidate();
        btnTab2.GetComponent<UIToggleChangeLabelColor>().invalidate();

        // Redraws so the visible tab follows the new selection.
        Draw();
    }

    protected override void Draw()
    {
        base.Draw();

        switch (CurType)
        {
            case OPEN_TYPE.beforeRank:
                DrawBeforeRank();
                break;
            // The reward tab needs no refresh because its rows were filled in UiInit.
            case OPEN_TYPE.rewardInfo:
                break;
        }

        beforeInfoTab.SetActive (CurType == OPEN_TYPE.beforeRank);
        rewardInfoTab.SetActive(CurType == OPEN_TYPE.rewardInfo);
    }

    private void DrawBeforeRank()
    {
        // 대전 이전 순위
        MyWaveDungeonInfo info = Singleton<WorldData>.Instance.m_playerData.nowWaveDungeonData;
        // The not-found label appears only when the list is empty; the list must not be longer
        // than the available rows.
        lbNotFound.SetActive(info.wave_list.Count.Equals(0));

        for (int i = 0; i < info.wave_list.Count; i++)
        {
            beforeInfoItems[i].SetData (info.wave_list[i]);
            beforeInfoItems[i].gameObject.SetActive (true);
        }
        
        // 나머지 슬롯은 숨기기
        for (int i = info.wave_list.Count; i < beforeInfoItems.Length; i++)
        {
            beforeInfoItems[i].gameObject.SetActive (false);
        }
    }
    
    private void OnClickClose()
    {
        LobbyUIManager.Instance.CloseWindow();
    }
}
