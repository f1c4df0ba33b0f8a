/*
 * Shows the confirmed friends in a scrollable, pooled list of FriendSelectItemRenderer rows and
 * reports which friend slot the player picks. Init must run first: it caches the scroll view, the
 * grid and the existing rows, and it hands each row OnClickItemRendererSlot as its click callback.
 * Draw then clears the selection, filters and sorts the friend data from WorldData, grows the row
 * pool by cloning the first row when needed, fills and shows one row per friend, and hides the
 * rest. Row clicks come back through OnClickItemRendererSlot, which records the selected row and
 * slot and forwards the slot to the action given to Init.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//보스 선택화면에 나타나는 친구 목록 UI
public class SecretFriendListWidget : MonoBehaviour
{
    UIScrollView m_scrollView = null;
    UIGrid m_grid = null;
    List<FriendSelectItemRenderer> m_items = null;

    /// <summary>
    /// Callback given to Init; it is invoked with the clicked slot and cleared in OnDestroy.
    /// </summary>
    System.Action<SlotData> onclick = null;

    /// <summary>
    /// Both public selection fields are set together by OnClickItemRendererSlot and are null when
    /// nothing is selected.
    /// </summary>
    public FriendSelectItemRenderer m_selectedItem = null;
    public SlotData m_selectedSlot = null;
    
    public void Init(System.Action<SlotData> action)
    {
        onclick = action;
        
        m_scrollView = transform.Find("FriendList").GetComponent<UIScrollView>();
        m_grid = transform.Find("FriendList/Grid").GetComponent<UIGrid>();
        // The true argument includes inactive rows, so rows hidden by an earlier Draw still join
        // the pool.
        m_items = new List<FriendSelectItemRenderer>(m_grid.transform.GetComponentsInChildren<FriendSelectItemRenderer>(true));
        m_items.ForEach( (item) =>
        { item.Init(OnClickItemRendererSlot); });
    }

    void OnDestroy()
    {
        onclick = null;
    }

    public void Draw()
    {
        // Passing null clears the stored selection without invoking the callback, so each redraw
        // starts with nothing selected.
        OnClickItemRendererSlot(null);
        List<FriendInfo> data = Singleton<WorldData>.Instance.m_playerData.m_FriendData.GetList();
        List<FriendInfo> tData = new List<FriendInfo>();

        // 요청 중인 사람은 삭제
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i].state.Equals(FriendInfo.RELATION.Confirm) == false)
                continue;

            tData.Add(data[i]);
        }
        
        NobTableData.MapInfoData recentStage = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo;

        // Grows the pool before rows are indexed below, so m_items holds at least tData.Count
        // rows.
        AddItems(tData.Count);
        
        // Orders friends by summon_flag and then is_dummyChar, higher first in both. Ties go to
        // the higher hero level, then the higher grade, and finally to nick_name in ascending
        // order. For two friends with equal flags and levels 40 and 35, the level-40 friend comes
        // first.
        tData.Sort((f1, f2) =>  //정렬
        {
            if (f1.summon_flag.Equals(f2.summon_flag))
            {
                if (f1.is_dummyChar.Equals(f2.is_dummyChar))
                {
                    // A zero CharMaxLevel means the level has not been computed yet: it is filled
                    // with the highest level in hero_info and stored on the FriendInfo, so later
                    // comparisons reuse it. A friend with no heroes stays at 0 and is recomputed
                    // on each comparison.
                    if (f1.CharMaxLevel.Equals(0))
                    {
                        foreach (noblesse.Common.ItemInfo hero in f1.hero_info)
                            f1.CharMaxLevel = Mathf.Max(f1.CharMaxLevel, hero.level);
                    }
                    
                    if (f2.CharMaxLevel.Equals(0))
                    {
                        foreach (noblesse.Common.ItemInfo hero in f2.hero_info)
                            f2.CharMaxLevel = Mathf.Max(f2.CharMaxLevel, hero.level);
                    }

                    if (f1.CharMaxLevel.Equals(f2.CharMaxLevel))
                    {
                        // Grade is cached the same way, as the highest table value among the
                        // friend's heroes; heroes with no table entry are skipped.
                        if (f1.CharMaxGrade.Equals(0))
                        {
                            foreach (noblesse.Common.ItemInfo hero in f1.hero_info)
                            {
                                NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(hero.item_id);
                                if (charData != null)
                                    f1.CharMaxGrade = Mathf.Max(f1.CharMaxGrade, charData.value);
                            }
                        }
                        
                        if (f2.CharMaxGrade.Equals(0))
                        {
                            foreach (noblesse.Common.ItemInfo hero in f2.hero_info)
                            {
                                NobTableData.CharTableData charData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(hero.item_id);
                                if (charData != null)
                                    f2.CharMaxGrade = Mathf.Max(f2.CharMaxGrade, charData.value);
                            }
                        }

                        if (f1.CharMaxGrade.Equals(f2.CharMaxGrade))
                        {
                            return f1.nick_name.CompareTo(f2.nick_name);
                        }
                        return f2.CharMaxGrade.CompareTo(f1.CharMaxGrade);
                    }
                    return f2.CharMaxLevel.CompareTo(f1.CharMaxLevel);
                }
                return f2.is_dummyChar.CompareTo(f1.is_dummyChar);
            }
            return f2.summon_flag.CompareTo(f1.summon_flag);
        });

        for (int i = 0; i < tData.Count; i++)
        {
            m_items[i].gameObject.SetActive(true);
            m_items[i].SetData(tData[i]);
            // Every SlotData under this widget has its check cleared, so no row keeps a check mark
            // from earlier data; this pass repeats once per filled row.
            SlotData[] currentSlots = GetComponentsInChildren<SlotData>();
            for (int j = 0; j < currentSlots.Length; ++j)
            {
                //리스트의 슬롯들 체크를 지움
                currentSlots[j].SetCheck(false);
            }
        }

        // Rows beyond the friend count stay in the pool but are hidden.
        for (int i = tData.Count; i < m_items.Count; ++i)
            m_items[i].gameObject.SetActive(false);

        m_grid.Reposition();
        // Scrolls back to the start so the list opens at the top after each redraw.
        m_scrollView.SetDragAmount(0f, 0f, false);
    }

    void AddItems(int count)
    {
        // New rows are copies of the first pooled row, so the pool needs at least one row to begin
        // with.
        FriendSelectItemRenderer tFirstResult = m_items[0];
        Transform tFirstTransform = tFirstResult.transform;

        // add the item more than existed
        for (int i = m_items.Count; i < count; ++i)
        {
            Transform tViewTransform = Instantiate(tFirstTransform);
            FriendSelectItemRenderer tNewItemResult = tViewTransform.GetComponent<FriendSelectItemRenderer>();
            m_items.Add(tNewItemResult);
            // Parenting the clone under the grid lets Reposition lay it out, and the scale is
            // reset because reparenting keeps the world scale rather than the local one.
            tViewTransform.parent = m_grid.transform;
            tViewTransform.localScale = Vector3.one;
            tNewItemResult.Init(OnClickItemRendererSlot);
        }

        m_grid.Reposition();
        m_scrollView.ResetPosition();
    }

    /// <summary>
    /// Rows call this with the clicked slot, and Draw calls it with null.
    /// </summary>
    public void OnClickItemRendererSlot(SlotData slot)
    {
        if (slot != null)
        {
            // The owning row is found by walking up the hierarchy from the slot.
            m_selectedItem = slot.GetComponentInParent<FriendSelectItemRenderer>();
            m_selectedSlot = slot;

            onclick(slot);
            return;
        }

        m_selectedItem = null;
        m_selectedSlot = null;
    }
}
