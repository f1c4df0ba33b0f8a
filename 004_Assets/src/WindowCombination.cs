/*
 * Builds and drives the combination window. It has eight category tabs and a scrolling list of
 * combination recipes, each with its remaining cooldown. Draw asks the server for the cooldown
 * list when none is cached, none has been requested yet, or more than SEND_PACKET_TERM seconds
 * have passed; otherwise it redraws from the cache. The reply stores the list and rebuilds the
 * slots. UpdateSlots highlights the active tab, filters and sorts the recipe table through
 * GetDataList, and reuses or instantiates pooled slots. SetRefreshCoolTime clears the send time so
 * the next Draw requests again.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;
using noblesse;

public class WindowCombination : WindowBase
{
    /// <summary>
    /// Tab categories in toggle order: each value equals its toggle index, and MAX sizes the toggle
    /// array (8 toggles, 0 to 7).
    /// </summary>
    public enum COMBINATION_REWARD_TYPE
    {
        ALL,
        SPECIAL_CHARACTER,
        OFFENCE_CHARACTER,
        DEFENCE_CHARACTER,
        HEALTH_CHARACTER,
        SUMMON,
        AWAKEN,
        LEGEND,
        MAX
    }
    
    private Transform m_transform;
    private COMBINATION_REWARD_TYPE m_curType;
    /// <summary>
    /// Cooldown entries from the last successful COMBINATION_LIST reply; null until the first
    /// success.
    /// </summary>
    private List<noblesse.Packet.CombinationList.Ack.CombiInfo> m_coolTimeList;
    /// <summary>
    /// Time.realtimeSinceStartup at the last request; 0 means never sent or forced by
    /// SetRefreshCoolTime.
    /// </summary>
    private float m_lastSendPacketTime = 0.0f;
    /// <summary>
    /// Minimum gap between cooldown requests, in seconds.
    /// </summary>
    private float SEND_PACKET_TERM = 60.0f;
    
    private UIGrid m_grid;
    private UIScrollView m_scroll;
    private Transform[] m_toggles;
    /// <summary>
    /// Slot pool that only grows. Extra slots are hidden rather than destroyed.
    /// </summary>
    private List<CombinationDataSlot> m_slots;
    
    public override void UiInit()
    {
        base.UiInit();
        m_transform = this.transform;

        m_toggles = new Transform[(int)COMBINATION_REWARD_TYPE.MAX];
        for (int i = 0; i < m_toggles.Length; ++i)
        {
            // Finds Toggle_0 through Toggle_7 under Menu, matching the enum values.
            m_toggles[i] = m_transform.Find("Menu/Toggle_" + i);
        }
        m_slots = new List<CombinationDataSlot>();
        m_scroll = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.Find("ScrollView/Grid").GetComponent<UIGrid>();

        
    }

    protected override void Draw()
    {
        // The request path returns early; the reply handler redraws the slots. The send time is
        // stamped on request, so a failed reply with a null list is retried on the next Draw.
        if(m_coolTimeList == null || 
            m_lastSendPacketTime.Equals(0.0f) ||
            Time.realtimeSinceStartup - m_lastSendPacketTime > SEND_PACKET_TERM)
        {
            RequestCombinationCoolTimeList();
            return;
        }
        
        // Forced, because m_curType has not changed and would otherwise be skipped.
        UpdateSlots(m_curType, true);
    }

    private void UpdateSlots(COMBINATION_REWARD_TYPE type, bool updateForced = false)
    {
        // Clicking the tab that is already active does nothing unless a redraw is forced.
        if (type.Equals(m_curType) && !updateForced)
        {
            //같은 타입 일경우 무시!
            return;
        }
        m_curType = type;
        for (int i = 0; i < m_toggles.Length; ++i)
        {
            // The active tab shows its sprite and a black label; all others hide the sprite and
            // use white.
            if (i.Equals((int)type))
            {
                m_toggles[i].Find("Sprite").gameObject.SetActive(true);
                m_toggles[i].Find("Label").GetComponent<UILabel>().color = Color.black;
            }
            else
            {
                m_toggles[i].Find("Sprite").gameObject.SetActive(false);
                m_toggles[i].Find("Label").GetComponent<UILabel>().color = Color.white;
            }
        }
        List<NobTableData.CombinationTableData> list = GetDataList(type);

        // All pooled slots are hidden first, so slots beyond this tab's row count stay hidden.
        for(int i = 0; i <m_slots.Count; ++i)
        {
            m_slots[i].SetActive(false);
        }

        for(int i = 0; i < list.Count; ++i)
        {            
            int remainTime = 0;
            // Linear lookup by table index. remainTime stays 0 when the list is null or holds no
            // entry for the row.
            for (int j = 0; m_coolTimeList != null && j < m_coolTimeList.Count; ++j)
            {                
                if (m_coolTimeList[j].index.Equals(list[i].tableIndex))
                {
                    remainTime = m_coolTimeList[j].remain_time;
                    break;
                }
            }
            // An existing pooled slot is reused; otherwise a new one is loaded from resources, set
            // up with the grid and added to the pool.
            if (m_slots.Count > i)
            {
                m_slots[i].SetData(list[i], remainTime);
                m_slots[i].SetActive(true);
            }
            else
            {
                GameObject go = ResourcesLoader.InstantiateAndReAssignShader("UI/Combination/CombinationSlot");
                CombinationDataSlot slot = go.GetComponent<CombinationDataSlot>();
                slot.Init(m_grid);
                slot.SetData(list[i], remainTime);
                slot.SetActive(true);
                m_slots.Add(slot);
            }
        }
        // Lays out the visible slots and scrolls the list back to its start.
        m_grid.Reposition();
        m_scroll.ResetPosition();
    }


    /// <summary>
    /// Walks CombinationDic and keeps the rows that match the tab, then sorts them ascending by
    /// order. For the character tabs, a row must have Character reward category, Normal combination
    /// type and the matching subtype. A row is added once for each matching element of
    /// combinationSubType.
    /// </summary>
    private List<NobTableData.CombinationTableData> GetDataList(COMBINATION_REWARD_TYPE type)
    {
        List<NobTableData.CombinationTableData> list = new List<NobTableData.CombinationTableData>();

        Dictionary<int, NobTableData.CombinationTableData>.Enumerator e = Singleton<WorldData>.Instance.m_tableLoader.CombinationDic.GetEnumerator();
        while (e.MoveNext())
        {
            if (type.Equals(COMBINATION_REWARD_TYPE.ALL))
            {
                list.Add(e.Current.Value);
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.SPECIAL_CHARACTER))
            {
                if (e.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (e.Current.Value.combinationType.Equals(COMBINATION_TYPE.Normal))
                    {
                        for (int i = 0; i < e.Current.Value.combinationSubType.Length; ++i)
                        {
                            if (e.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Special_Character)
                            {
                                list.Add(e.Current.Value);
                            }
                        }
                    }
                }
            }
            else if(type.Equals(COMBINATION_REWARD_TYPE.OFFENCE_CHARACTER))
            {
                if (e.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (e.Current.Value.combinationType.Equals(COMBINATION_TYPE.Normal))
                    {
                        for (int i = 0; i < e.Current.Value.combinationSubType.Length; ++i)
                        {
                            if (e.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Offence_Character)
                            {
                                list.Add(e.Current.Value);
                            }
                        }
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.DEFENCE_CHARACTER))
            {
                if (e.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (e.Current.Value.combinationType.Equals(COMBINATION_TYPE.Normal))
                    {
                        for (int i = 0; i < e.Current.Value.combinationSubType.Length; ++i)
                        {
                            if (e.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Defence_Character)
                            {
                                list.Add(e.Current.Value);
                            }
                        }
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.HEALTH_CHARACTER))
            {
                if (e.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (e.Current.Value.combinationType.Equals(COMBINATION_TYPE.Normal))
                    {
                        for (int i = 0; i < e.Current.Value.combinationSubType.Length; ++i)
                        {
                            if (e.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Health_Character)
                            {
                                list.Add(e.Current.Value);
                            }
                        }
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.SUMMON))
            {
                // Summon rows need a Gacha or ChoiceCharacter reward and the Gacha_Character
                // subtype; combination type is not checked.
                if (e.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Gacha) ||
                    e.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.ChoiceCharacter))
                {
                    for (int i = 0; i < e.Current.Value.combinationSubType.Length; ++i)
                    {
                        if (e.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Gacha_Character)
                        {
                            list.Add(e.Current.Value);
                        }
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.AWAKEN))
            {
                // Awaken rows need a Character reward and the AwakenChange type, with no subtype
                // check.
                if (e.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (e.Current.Value.combinationType.Equals(COMBINATION_TYPE.AwakenChange))
                    {
                        list.Add(e.Current.Value);
                    }
                }
            }
            else if (type.Equals(COMBINATION_REWARD_TYPE.LEGEND))
            {
                if (e.Current.Value.rewardCategory.Equals(ITEM_CATEGORY.Character))
                {
                    if (e.Current.Value.combinationType.Equals(COMBINATION_TYPE.Normal))
                    {
                        for (int i = 0; i < e.Current.Value.combinationSubType.Length; ++i)
                        {
                            if (e.Current.Value.combinationSubType[i] == COMBINATION_SUBTYPE.Legend_Character)
                            {
                                list.Add(e.Current.Value);
                            }
                        }
                    }
                }
            }
        }


        



        // Ascending by the table's order field.
        list.Sort((NobTableData.CombinationTableData d1, NobTableData.CombinationTableData d2) =>
        {
            return d1.order.CompareTo(d2.order);
        });
        return list;

    }


    private void OnClickToggle(GameObject toggle)
    {
        //이름에 따라 타입 변경
        int type = System.Convert.ToInt32(toggle.name.Substring(toggle.name.Length-1));
        UpdateSlots((COMBINATION_REWARD_TYPE)type, false);
    }


    public void CloseWindow()
    {
        LobbyUIManager.Instance.CloseWindow();
    }

    private void RequestCombinationCoolTimeList()
    {
        // The timestamp is taken on send, not on reply, so repeated Draws within the term reuse
        // the cache.
        m_lastSendPacketTime = Time.realtimeSinceStartup;

        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.COMBINATION_LIST;

        // No error callback is passed.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveCombinationCoolTimeList, null, false);
    }

    private void OnReceiveCombinationCoolTimeList(noblesse.Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            // On failure the previous list is kept; the slots are redrawn either way.
            m_coolTimeList = res.combination_list.combi_list;
        }
        UpdateSlots(m_curType, true);
    }

    private void ShowHelpUI()
    {
        //클라에 조합 도움 페이지가 없으므로 카페 링크를 사용한다.
        Util.CafeLinkHelp(3, 9);
    }

    /// <summary>
    /// Takes effect on the next Draw, which then sees a zero send time and requests again.
    /// </summary>
    public void SetRefreshCoolTime()
    {
        //강제로 네트워크 갱신을 유도
        m_lastSendPacketTime = 0.0f;
    }
}
