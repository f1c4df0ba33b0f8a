/*
 * Renders one adventure entry. Init finds the child widgets, wires the background button to a
 * handler the caller supplies, creates one reward slot per sprite under the reward grid, and
 * initialises the condition and party items. setData stores the table index and AdventureInfo and
 * calls Draw, which reads the condition table row and shows either the start conditions (state
 * Enable) or the assigned characters with progress text. While the state is Playing, OnChangeTime
 * is registered on WorldData's TimerListener to refresh the remaining time and slider. When time
 * runs out, it switches the state to Finish and redraws. Normal rewards fill the slots first, and
 * great-success rewards follow them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using NobTableData;

public class AdventureMapItemRenderer : MonoBehaviour
{
    /// <summary>
    /// Row index into the adventure condition table; Draw uses it to look up the name, story,
    /// conditions and reward rows.
    /// </summary>
    public int m_curIndex;
    public AdventureInfo m_curData = null;

    UILabel m_lbTitle;
    UILabel m_lbDesc;
    UILabel m_lbClickInfo;
    NoblessButton m_btn;

    GameObject m_playingGroup;
    UILabel m_lbPlayingTitle;
    UILabel m_lbPlayingDesc;
    UILabel m_lbPlayingTime;
    UISlider m_slPlayingRate;

    UIGrid m_rewardGrid;
    List<UISprite> m_lSlotBack;
    /// <summary>
    /// One SlotData per sprite found under the reward grid, in the same order; SetSlot addresses
    /// them by position.
    /// </summary>
    List<SlotData> m_lRewardSlots;

    GameObject m_ConditionGroup;
    UIGrid m_ConditionGrid;
    List<AdventureConditionTypeItem> m_ConditionItems;

    GameObject m_UsingGroup;
    UIGrid m_UsingGrid;
    List<AdventureConditionTypeItem> m_UsingItems;

    public void Init(GameObject btnTarget, string btnFunction)
    {
        m_lbTitle = transform.Find("LabelTitle").GetComponent<UILabel>();
        m_lbDesc = transform.Find("LabelDesc").GetComponent<UILabel>();
        m_lbClickInfo = transform.Find("LabelClickInfo").GetComponent<UILabel>();
        // The whole background acts as the button, with scaling on press turned off.
        m_btn = transform.Find("Back").GetComponent<NoblessButton>();
        m_btn.setMethod(btnTarget, btnFunction);
        m_btn.IsScaleChange = false;

        m_playingGroup = transform.Find("playingGroup").gameObject;
        m_lbPlayingTitle = m_playingGroup.transform.Find("LabelTitle").GetComponent<UILabel>();
        m_lbPlayingDesc = m_playingGroup.transform.Find("LabelDesc").GetComponent<UILabel>();
        m_lbPlayingTime = m_playingGroup.transform.Find("LabelTime").GetComponent<UILabel>();
        // The slider is looked up under the playing title label, not directly under playingGroup.
        m_slPlayingRate = m_lbPlayingTitle.transform.Find("Slider").GetComponent<UISlider>();

        m_rewardGrid = transform.Find("RewardGroup/Grid").GetComponentInChildren<UIGrid>();

        // Passing true includes inactive children, so hidden slot backgrounds still get a slot.
        m_lSlotBack = new List<UISprite>(m_rewardGrid.transform.GetComponentsInChildren<UISprite>(true));
        m_lRewardSlots = new List<SlotData>();
        {
            UnityEngine.Object slotObj = ResourcesLoader.Load("UI/Common/Slot");
            for (int i = 0; i < m_lSlotBack.Count; ++i)
            {
                GameObject newItem = Instantiate(slotObj) as GameObject;
                newItem.AddComponent<UIDragScrollView>();
                newItem.transform.parent = m_lSlotBack[i].transform;
                newItem.transform.localPosition = Vector3.zero;
                // Each slot is instantiated from the shared prefab, gets drag-scroll and
                // ValueComponent added, and starts empty via Init(true, null, "empty").
                newItem.transform.localScale = Vector3.one*1.2f;
                newItem.AddComponent<ValueComponent>();

                SlotData comp = newItem.GetComponent<SlotData>();
                comp.Init(true, null, "empty");

                m_lRewardSlots.Add(comp);
            }
        }
        m_ConditionGroup = transform.Find("ConditionGroup").gameObject;
        m_ConditionGrid = m_ConditionGroup.GetComponentInChildren<UIGrid>();
        m_ConditionItems = new List<AdventureConditionTypeItem>(m_ConditionGrid.transform.GetComponentsInChildren<AdventureConditionTypeItem>(true));
        for (int i = 0; i < m_ConditionItems.Count; ++i)
        {
            m_ConditionItems[i].Init();
        }

        m_UsingGroup = transform.Find("UseGroup").gameObject;
        m_UsingGrid = m_UsingGroup.GetComponentInChildren<UIGrid>();
        m_UsingItems = new List<AdventureConditionTypeItem>(m_UsingGrid.transform.GetComponentsInChildren<AdventureConditionTypeItem>(true));
        for (int i = 0; i < m_UsingItems.Count; ++i)
        {
            m_UsingItems[i].Init();
        }
    }

    /// <summary>
    /// Call only after Init; Draw dereferences data without a null check.
    /// </summary>
    public void setData(int tableIndex, AdventureInfo data)
    {
        m_curIndex = tableIndex;
        m_curData = data;
        Draw();
    }    

    void Draw()
    {
        var table = Singleton<WorldData>.Instance.m_tableLoader;
        AdventureConditionTableData mapData = table.GetAdventureConditionTableData(m_curIndex);

        m_lbTitle.text = mapData.NameString;
        m_lbDesc.text = mapData.StoryString;
        m_lbPlayingTime.text = string.Empty;
        m_slPlayingRate.gameObject.SetActive(false);

        // The description shows only before the adventure starts; the playing group covers every
        // other state.
        m_lbDesc.gameObject.SetActive(m_curData.adventure_flag == AdventureInfo.STATE.Enable);
        m_playingGroup.SetActive(m_curData.adventure_flag != AdventureInfo.STATE.Enable);

        switch (m_curData.adventure_flag)
        {
        case AdventureInfo.STATE.Playing:
            {           
            // success_rate is capped at 10000 and divided by 100, so 12000 gives 100 and 7500
            // gives 75.
            m_lbPlayingTime.text = string.Format(LanguageManager.GetText("UiText_5600"), Mathf.Min(m_curData.success_rate, 10000) / 100);
            m_lbPlayingDesc.text = LanguageManager.GetText("UiText_5550");
            m_lbClickInfo.text = LanguageManager.GetText("UiText_5579");
            m_slPlayingRate.gameObject.SetActive(true);
            // Refreshes the time once straight away, then OnEnable registers the timer callback if
            // it isn't registered yet.
            OnChangeTime();
            OnEnable();
            }
            break;
        case AdventureInfo.STATE.Finish:
            {
                m_lbPlayingDesc.text = LanguageManager.GetText("UiText_5706");
                m_lbPlayingTitle.text = LanguageManager.GetText("UiText_5547");
                m_lbClickInfo.text = LanguageManager.GetText("UiText_5581");
                m_slPlayingRate.gameObject.SetActive(true);
                // A finished adventure shows a full bar and stops listening to the timer.
                m_slPlayingRate.value = 1.0f;
                OnDisable();
            }
            break;
        case AdventureInfo.STATE.Enable:
            {
                m_lbClickInfo.text = LanguageManager.GetText("UiText_5580");
            }
            break;
        default:
            OnDisable();
            break;
        }

        int itemCnt = 0;
        if (m_curData.adventure_flag == AdventureInfo.STATE.Enable)//시작 전이면 조건 표시
        {
            m_UsingGroup.gameObject.SetActive(false);
            m_ConditionGroup.gameObject.SetActive(true);

            // ConditionIndex must not have more entries than m_ConditionItems; a zero entry hides
            // its item instead of showing it.
            itemCnt = mapData.ConditionIndex.Count;
            for (int i = 0; i < itemCnt; ++i)
            {
                AdventureConditionTypeItem renderer = m_ConditionItems[i];
                int data = mapData.ConditionIndex[i];

                if (data != 0)
                {
                    renderer.SetData(mapData.ConditionType, data);
                    renderer.gameObject.SetActive(true);
                }
                else
                {
                    renderer.gameObject.SetActive(false);
                }
            }
            // Items past the used count are hidden, so leftovers from an earlier entry don't show.
            for (int i = itemCnt; i < m_ConditionItems.Count; ++i)
            {
                m_ConditionItems[i].gameObject.SetActive(false);
            }
            m_ConditionGrid.Reposition();
        }
        else
        {
            m_UsingGroup.gameObject.SetActive(true);
            m_ConditionGroup.gameObject.SetActive(false);

            // character_list must not be longer than m_UsingItems.
            itemCnt = m_curData.character_list.Count;

            for (int i = 0; i < itemCnt; ++i)
            {
                AdventureConditionTypeItem renderer = m_UsingItems[i];
                // A character id the player data can't resolve returns null, and its item is
                // hidden.
                CharData data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_curData.character_list[i]);

                if (data != null)
                {
                    renderer.SetCharData(data.tableData);
                    renderer.gameObject.SetActive(true);
                }
                else
                {
                    renderer.gameObject.SetActive(false);
                }
            }
            for (int i = itemCnt; i < m_UsingItems.Count; ++i)
            {
                m_UsingItems[i].gameObject.SetActive(false);
            }
            m_UsingGrid.Reposition();
        }

        // Difficulty picks the normal reward row: 1 uses RewardIndex[0], 3 uses RewardIndex[2],
        // and 0 or below is clamped to index 0.
        List<RewardTableData> normalRewardList = table.GetRewardList(mapData.RewardIndex[Mathf.Max(m_curData.difficulty - 1, 0)]);
        List<RewardTableData> greatSuccessRewardList = table.GetRewardList(mapData.SuccessRewardIndex);

        SetSlot(0, normalRewardList, false);
        // Great-success rewards start right after the normal ones, so with 3 normal entries they
        // begin at slot 3. The slot list must hold both counts together.
        SetSlot(normalRewardList.Count, greatSuccessRewardList, true);
    }

    private void OnEnable()
    {        
        // Registers OnChangeTime only while Playing and only once; the Contains check stops a
        // second add when Draw also calls this.
        if (m_curData != null && m_curData.adventure_flag == AdventureInfo.STATE.Playing &&
            Singleton<WorldData>.Instance.TimerListener.Contains(OnChangeTime) == false)
        {
            Singleton<WorldData>.Instance.TimerListener.Add(OnChangeTime);
        }
    }

    void OnDisable()
    {
        // Unregisters only when WorldData reports isInit, so Instance isn't accessed otherwise.
        if(Singleton<WorldData>.isInit && Singleton<WorldData>.Instance.TimerListener.Contains(OnChangeTime))
        {
            Singleton<WorldData>.Instance.TimerListener.Remove(OnChangeTime);
        }
    }

    void OnChangeTime()
    {
        if(m_curData.adventure_flag != AdventureInfo.STATE.Playing)
        {
            OnDisable();
            return;
        }
        // Remaining time is measured against the local clock, DateTime.Now.
        TimeSpan lastTime = m_curData.end_time - DateTime.Now;
        if (lastTime.TotalSeconds <= 0)
        {
            // On expiry the callback unregisters, marks the data Finish and redraws, so the Finish
            // branch takes over the display.
            OnDisable();            
            m_curData.adventure_flag = AdventureInfo.STATE.Finish;
            Draw();
            return;
        }
        m_lbPlayingTitle.text = string.Format(LanguageManager.GetText("UiText_5549"), Util.GetTimeStringHHMMSS((int)lastTime.TotalSeconds));

        //원정의 전체 시간.
        float maxtime = Singleton<WorldData>.Instance.m_tableLoader.GetAdventureTableData(m_curData.difficulty).Time * 3600f;
        //원정의 남은 시간
        float curTime = (float)lastTime.TotalSeconds;
        // Table Time is in hours and is converted to seconds. With Time 2 (7200 s) and 1800 s
        // left, the bar reads (7200 - 1800) / 7200 = 0.75.
        m_slPlayingRate.value = (maxtime - curTime) / maxtime;
    }

  
    /// <summary>
    /// i walks the slot positions from Start while j walks the list, and both advance together. A
    /// reward with itemIndex 0 therefore leaves its slot untouched instead of shifting later
    /// rewards forward.
    /// </summary>
    void SetSlot(int Start, List<RewardTableData> list, bool isGreatSuccess)
    {
        int j = 0;
        
        for (int i = Start; i < Start + list.Count; ++i)
        {            
            RewardTableData curReward = list[j];
            if (curReward.itemIndex == 0)
            {
                ++j;
                continue;
            }
            SlotData curSlot = m_lRewardSlots[i];

            if (curReward.category.Equals(NobDefine.ITEM_CATEGORY.Character))
            {
                CharData curData = new CharData(curReward.itemIndex);
                curSlot.SetCharData(curData, this.gameObject);                
            }
            else
            {
                ItemData curData = new ItemData(curReward.itemIndex);
                // The amount is set to minAmount only once the adventure has left the Enable
                // state; before that, the item keeps the amount its constructor gave it.
                if (m_curData.adventure_flag != AdventureInfo.STATE.Enable)
                {
                    curData.amount = curReward.minAmount;
                }
                curSlot.SetItemData(curData);
             }

            // Slot clicks are routed to OnClickSlot, and the reward's tableIndex is stored in
            // ValueComponent.linkedIndex.
            curSlot.GetComponent<NoblessButton>().functionName = "OnClickSlot";
            curSlot.GetComponent<ValueComponent>().linkedIndex = curReward.tableIndex;

            curSlot.gameObject.SetActive(true);

            // Great-success slots get a yellow background and normal ones white, which also resets
            // a slot reused across entries.
            curSlot.getBackGround().color = isGreatSuccess == true? Color.yellow : Color.white;
           
            ++j;
        }
    }

    void OnClickItem(GameObject obj)
    {
    }
}
