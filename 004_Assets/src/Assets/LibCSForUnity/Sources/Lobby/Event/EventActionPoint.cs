/*
 * Shows an eight-step reward track for an action-count event and marks each step as claimed,
 * claimable or locked. When USE_ACTION_POINT_EVENT is on, Init binds eight slots to consecutive
 * table ids and asks the server for the quest list. The reply sets LastRewardIndex and
 * UsingAmount, and UpdateUI then restyles the slots and the new-reward marks. Show sends the
 * request again, so the track refreshes each time it opens.
 */
using System.Collections.Generic;
using UnityEngine;

public class EventActionPoint : MonoBehaviour
{
    /// <summary>
    /// When false, Init hides the toggle and returns before any slot is set up, and IsNewReward
    /// returns false.
    /// </summary>
    public bool USE_ACTION_POINT_EVENT = false;

    private const int MAX_EVENT_COUNT = 8;
    private UILabel m_lbUseCount;
    private List<ActionPointRewardData> rewardList;
    private bool m_isNewReward;
    private int m_lastRewardIndex;
    public int LastRewardIndex { get { return m_lastRewardIndex; } set { m_lastRewardIndex = value; } }
    private int m_usingAmount;
    public int UsingAmount { get { return m_usingAmount; } set { m_usingAmount = value; } }

    public void Init(NoblessToggle toggle)
    {
        if (!USE_ACTION_POINT_EVENT) {
            toggle.gameObject.SetActive(false);
            return;
        }
        rewardList = new List<ActionPointRewardData>();
        for (int n = 0; n < MAX_EVENT_COUNT; n++) {
            // Slot children are named "1" to "8" and bound to table ids 550101 to 550108.
            ActionPointRewardData data = transform.Find((n + 1).ToString()).GetComponent<ActionPointRewardData>(); 
            data.Init(this);
            data.SetData(550101 + n);
            rewardList.Add(data);
        }
        m_lbUseCount = transform.Find("lbRemainTime").GetComponent<UILabel>();

        RequestEventList();
    }

    public void RequestEventList()
    {
        noblesse.Req req = new noblesse.Req();

        req.protocol = noblesse.Protocol.name.GET_QUEST_LIST;
        req.get_quest_list = new noblesse.Packet.GetQuestList.Req();
        req.get_quest_list.quest_type = 110;
        // No failure callback is given, so only replies reach OnReceiveSpecialEventList1.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveSpecialEventList1, null, false);
    }

    private void OnReceiveSpecialEventList1(noblesse.Ack res)
    {
        // An empty list resets progress to zero. Otherwise the entry with action_id 121 supplies
        // both values, and a later match overwrites an earlier one.
        if (res.get_quest_list.action_list.Count.Equals(0)) {
            LastRewardIndex = 0;
            UsingAmount = 0;
        } else {
            for (int n = 0; n < res.get_quest_list.action_list.Count; n++) {
                if (res.get_quest_list.action_list[n].action_id == 121) {
                    LastRewardIndex = res.get_quest_list.action_list[n].last_reward;
                    UsingAmount = res.get_quest_list.action_list[n].action_count;
                }
            }
        }
        UpdateUI();
    }
    
    public void Show()
    {
        this.transform.gameObject.SetActive(true);
        RequestEventList();
    }
    public void Close()
    {
        this.transform.gameObject.SetActive(false);
    }

    public void UpdateUI()
    {
        m_lbUseCount.text = string.Format(LanguageManager.GetText("UiText_988"), Util.IntToStrBySpecificCulture(UsingAmount));
        m_isNewReward = false;
        // The next claimable step is the first slot when nothing has been claimed, otherwise the
        // step after the last claimed one.
        int minIndex = (LastRewardIndex.Equals(0)) ? rewardList[0].TableData.tableIndex : LastRewardIndex + 1;
        for (int n = 0; n < rewardList.Count; n++) {
            
            ActionPointRewardData data = rewardList[n];
            // Example: with LastRewardIndex 550102 and UsingAmount 300, slots 550101 and 550102
            // show as claimed. Slot 550103 is claimable only if its termsNumber is at most 300,
            // and the rest stay locked.
            if (data.TableData.tableIndex <= LastRewardIndex) {
                data.OnDarkActive(true, true, true);
                data.OnBackgroundActiveColor(false, true);
            } else if (data.TableData.termsNumber <= UsingAmount && data.TableData.tableIndex.Equals(minIndex)) {
                data.OnDarkActive(true, true, false);
                data.OnBackgroundActiveColor(false, false);
                m_isNewReward = true;
            } else {
                data.OnDarkActive(true, false, false);
                data.OnBackgroundActiveColor(true, true);
            }
        }
        if (windowNoblessEvent.Instance.GetNewIcon((int)NobDefine.EventToggleType.ActionPoint) != null) {
            windowNoblessEvent.Instance.GetNewIcon((int)NobDefine.EventToggleType.ActionPoint).SetActive(m_isNewReward);
        }
        // The lobby event mark is only switched on here, never off.
        if (m_isNewReward) {
            LobbyUIManager.Instance.underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Event, true);
        }
    }

    public bool IsNewReward()
    {
        // With no recorded use there is no new reward, whatever m_isNewReward holds.
        if (!USE_ACTION_POINT_EVENT || UsingAmount <= 0) {
            return false;
        }
        return m_isNewReward;
    }
}
