/*
 * Runs a seven-tab step-event window: each tab lists the quests of one step, and a top bar tracks
 * a separate step-clear quest that has its own reward button. Init wires the tabs, reads the
 * step-clear quest from local quest data and asks the server for the active step's quest list. The
 * reply sets m_curStep, writes the counts and flags into local quest data, and redraws. m_curStep
 * is the step the server reports as active and m_selectStep is the tab being viewed. Tabs above
 * m_curStep are refused, the active tab re-queries the server, and earlier tabs redraw from local
 * data. Most methods return at once when the static Use_StepEvent is false.
 */
using System.Collections.Generic;
using UnityEngine;
using NobDefine;
using System;

public class WindowStepEvent : WindowBase
{
    /// <summary>
    /// Set only in Init, and only when Use_StepEvent is true, so other code may find it null.
    /// </summary>
    public static WindowStepEvent instance = null ;

    private Transform m_transform;

    /// <summary>
    /// Template slot from the prefab. It is hidden, and on the first list draw it also becomes
    /// element 0 of m_questList, so the pool reuses it before cloning.
    /// </summary>
    private InQuestInfoData m_baseSlot;
    private List<InQuestInfoData> m_questList;
    private UIScrollView m_scrollView;
    private UIGrid m_grid;

    private NoblessToggle m_toggle_step1;
    private NoblessToggle m_toggle_step2;
    private NoblessToggle m_toggle_step3;
    private NoblessToggle m_toggle_step4;
    private NoblessToggle m_toggle_step5;
    private NoblessToggle m_toggle_step6;
    private NoblessToggle m_toggle_step7;

    private UISlider m_slider;
    private UILabel m_lbQuestIng;
    private UILabel m_lbQuestReward;
    private UISprite m_spQuestReward;
    private NoblessButton m_btnReward;

    /// <summary>
    /// Step the server reports as active. It starts at 0 until the first reply, which maps 0 to 1.
    /// It shares one numbering with the Quest_Step_N values of Quest_Type.
    /// </summary>
    private int m_curStep;
    /// <summary>
    /// Step whose tab is being viewed, cast to Quest_Type to fetch that step's local quest list.
    /// </summary>
    private int m_selectStep;

    public static bool Use_StepEvent = true;

    /// <summary>
    /// Set by IsEventQuestListSend; it tells OnToggleEvent whether to query the server or only
    /// redraw.
    /// </summary>
    bool isQuestListSend = false;

    /// <summary>
    /// Tracks the step-clear quest behind the top progress bar. It starts as the first
    /// Quest_Step_Clear entry and may be replaced by a server reply.
    /// </summary>
    private QuestInfoData m_stepClearData;

    public override void UiInit()
    {
        base.UiInit();
        Init();
    }

    /// <summary>
    /// The order matters: the toggles must exist before RequestEventList, because its reply ends in
    /// UpdateQuestList, which reads the slider, the labels, the button and m_stepClearData.
    /// </summary>
    private void Init()
    {
        if (!Use_StepEvent)
            return;

        instance = this;

        m_transform = transform;
        m_baseSlot = m_transform.Find("mainBG/ListBG/ChildList/Grid/EventQuestChild").GetComponent<InQuestInfoData>();
        m_questList = new List<InQuestInfoData>();
        m_scrollView = m_transform.Find("mainBG/ListBG/ChildList").GetComponent<UIScrollView>();

        m_grid = m_transform.Find("mainBG/ListBG/ChildList/Grid").GetComponent<UIGrid>();

        m_toggle_step1 = m_transform.Find("mainBG/ListBG/Toggle/Tap_1").GetComponent<NoblessToggle>();
        // Each tab label fills UiText_155 with its step number, 1 to 7.
        m_toggle_step1.transform.Find("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 1);
        // Binds the tab's onChange to OnToggleEvent, passing the tab's own GameObject so the
        // handler can tell the seven tabs apart.
        uiToggleOnChange(m_toggle_step1, m_toggle_step1.gameObject);

        m_toggle_step2 = m_transform.Find("mainBG/ListBG/Toggle/Tap_2").GetComponent<NoblessToggle>();
        m_toggle_step2.transform.Find("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 2);
        uiToggleOnChange(m_toggle_step2, m_toggle_step2.gameObject);

        m_toggle_step3 = m_transform.Find("mainBG/ListBG/Toggle/Tap_3").GetComponent<NoblessToggle>();
        m_toggle_step3.transform.Find("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 3);
        uiToggleOnChange(m_toggle_step3, m_toggle_step3.gameObject);

        m_toggle_step4 = m_transform.Find("mainBG/ListBG/Toggle/Tap_4").GetComponent<NoblessToggle>();
        m_toggle_step4.transform.Find("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 4);
        uiToggleOnChange(m_toggle_step4, m_toggle_step4.gameObject);

        m_toggle_step5 = m_transform.Find("mainBG/ListBG/Toggle/Tap_5").GetComponent<NoblessToggle>();
        m_toggle_step5.transform.Find("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 5);
        uiToggleOnChange(m_toggle_step5, m_toggle_step5.gameObject);

        m_toggle_step6 = m_transform.Find("mainBG/ListBG/Toggle/Tap_6").GetComponent<NoblessToggle>();
        m_toggle_step6.transform.Find("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 6);
        uiToggleOnChange(m_toggle_step6, m_toggle_step6.gameObject);

        m_toggle_step7 = m_transform.Find("mainBG/ListBG/Toggle/Tap_7").GetComponent<NoblessToggle>();
        m_toggle_step7.transform.Find("Text").GetComponent<UILabel>().text = string.Format(LanguageManager.GetText("UiText_155"), 7);
        uiToggleOnChange(m_toggle_step7, m_toggle_step7.gameObject);

        m_slider = m_transform.Find("mainBG/EventAchieve/BG_Top/TopChild/Slider").GetComponent<UISlider>();
        m_slider.value = 0.0f;

        m_lbQuestIng = m_transform.Find("mainBG/EventAchieve/BG_Top/TopChild/lb_text").GetComponent<UILabel>();
        m_lbQuestReward = m_transform.Find("mainBG/EventAchieve/BG_Top/TopChild/lb_reward").GetComponent<UILabel>();

        // Indexes [0] with no check, so the local Quest_Step_Clear list must hold at least one
        // quest before this window initialises.
        m_stepClearData = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestList(Quest_Type.Quest_Step_Clear)[0];

        // The reward label shows only the first entry of the step-clear quest's reward list: that
        // item's name, then its minAmount formatted through UiText_5508.
        NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_stepClearData.tableData.reward)[0].itemIndex);
        string name = itemData.name;
        m_lbQuestReward.text = Util.CombineString(new string[] { name, string.Format(LanguageManager.GetText("UiText_5508"), Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(m_stepClearData.tableData.reward)[0].minAmount) });

        m_spQuestReward = m_transform.Find("mainBG/EventAchieve/BG_Top/TopChild/RewardBox/sp_icon").GetComponent<UISprite>();

        m_btnReward = m_transform.Find("mainBG/EventAchieve/BG_Top/TopChild/btn_receive").GetComponent<NoblessButton>();
        // The button calls GetQuestReward by name, so renaming that method silently breaks the
        // button.
        m_btnReward.setMethod(gameObject, "GetQuestReward", string.Empty, string.Empty);

        RequestEventList();
    }

    /// <summary>
    /// Asks for the quest list of m_curStep. On the first call this is 0, which leaves the server
    /// to report the active step.
    /// </summary>
    public void RequestEventList()
    {
        if (!Use_StepEvent)
            return;

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GET_QUEST_LIST;

        req.get_quest_list = new noblesse.Packet.GetQuestList.Req();
        req.get_quest_list.quest_type = m_curStep;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReceiveSpecialEventList1);
    }

    void OnReceiveSpecialEventList1(noblesse.Ack res)
    {
        if (!Use_StepEvent)
            return;

        // The server's quest_type becomes the active step, and 0 is treated as step 1. The lookup
        // further down still uses the raw reply value, not this remapped one.
        m_curStep = res.get_quest_list.quest_type;
        if (m_curStep == 0)
            m_curStep = 1;
        // Becomes true if any updated quest is complete but not yet rewarded. It drives the
        // lobby's step-event new icon.
        bool IsRewardTrue = false;
        for (int i = 0; i < res.get_quest_list.action_list.Count; i++)
        {
            // Entries with this action_id also refresh the step-clear quest. The same entry then
            // goes through the general update below as well.
            if (res.get_quest_list.action_list[i].action_id == 143)
            {
                m_stepClearData = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(Quest_Type.Quest_Step_Clear, (Quest_ActionType)res.get_quest_list.action_list[i].action_id);
                m_stepClearData.ingCount = res.get_quest_list.action_list[i].action_count;
                // Complete once action_count reaches termsNumber. With termsNumber 5, a count of 4
                // gives false and a count of 5 or 6 gives true. A nonzero last_reward marks the
                // quest as already rewarded.
                m_stepClearData.isComplete = m_stepClearData.tableData.termsNumber > res.get_quest_list.action_list[i].action_count ? false : true;
                m_stepClearData.isReward = res.get_quest_list.action_list[i].last_reward == 0 ? false : true;
                if (m_stepClearData.isComplete && !m_stepClearData.isReward)
                {
                    IsRewardTrue = true;
                }
            }

            // Finds the local quest of the replied step type with this action; entries with no
            // matching local quest are skipped.
            QuestInfoData QIData = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData((Quest_Type)(res.get_quest_list.quest_type), (Quest_ActionType)res.get_quest_list.action_list[i].action_id);
            if (QIData != null)
            {
                QIData.ingCount = res.get_quest_list.action_list[i].action_count;
                QIData.isComplete = QIData.tableData.termsNumber > res.get_quest_list.action_list[i].action_count ? false : true;
                QIData.isReward = res.get_quest_list.action_list[i].last_reward == 0 ? false : true;
                if (QIData.isComplete && !QIData.isReward)
                {
                    IsRewardTrue = true;
                }
            }
        }

        if (null != LobbyUIManager.Instance)
        {
            LobbyUIManager.Instance.underMenu.SetNewIconActive(LobbyNewIconType.Lobby_Event_Step, IsRewardTrue);
        }
        UpdateUI();
    }

    /// <summary>
    /// Selects the tab of the active step, with 0 or 1 both choosing step 1, then asks the server
    /// for a fresh list.
    /// </summary>
    protected override void Draw()
    {
        base.Draw();

        if (!Use_StepEvent)
            return;

        if (m_curStep <= 1)
        {
            m_toggle_step1.NobOnClick();
        }
        else if (m_curStep == 2)
        {
            m_toggle_step2.NobOnClick();
        }
        else if (m_curStep == 3)
        {
            m_toggle_step3.NobOnClick();
        }
        else if (m_curStep == 4)
        {
            m_toggle_step4.NobOnClick();
        }
        else if (m_curStep == 5)
        {
            m_toggle_step5.NobOnClick();
        }
        else if (m_curStep == 6)
        {
            m_toggle_step6.NobOnClick();
        }
        else if (m_curStep == 7)
        {
            m_toggle_step7.NobOnClick();
        }

        RequestEventList();
    }

    public override void Show()
    {
        base.Show();
    }

    /// <summary>
    /// EventDelegate finds the handler by the string name, so this string must match OnToggleEvent.
    /// parameters[0] carries the toggle's GameObject into the handler's single argument.
    /// </summary>
    private void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
    {
        EventDelegate.Parameter paramet = new EventDelegate.Parameter();
        paramet.obj = obj;
        EventDelegate target = new EventDelegate(this, "OnToggleEvent");
        target.parameters[0] = paramet;
        EventDelegate.Add(toggle.onChange, target);
    }

    void UpdateUI()
    {
        if (!Use_StepEvent)
            return;

        UpdateQuestList();
    }

    /// <summary>
    /// Draws the selected step's quests into the pooled slots, then refreshes the step-clear
    /// progress bar and the reward button sprite.
    /// </summary>
    void UpdateQuestList()
    {
        if (!Use_StepEvent)
            return;

        List<QuestInfoData> list = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestList((Quest_Type)m_selectStep);
        // Order: unrewarded quests first, then completed before incomplete, then by tableIndex.
        // For A (complete, unrewarded), B (incomplete) and C (rewarded) the result is A, B, C,
        // because false sorts before true and the isComplete comparison is reversed.
        list.Sort
        (
            delegate (QuestInfoData q1, QuestInfoData q2)
            {
                if (q1.isReward.Equals(q2.isReward))
                {
                    if (q1.isComplete.Equals(q2.isComplete))
                        return q1.tableIndex.CompareTo(q2.tableIndex);
                    else
                        return q2.isComplete.CompareTo(q1.isComplete);
                }
                else
                    return q1.isReward.CompareTo(q2.isReward);
            }
        );

        m_baseSlot.gameObject.SetActive(false);
        if (m_questList.Count <= 0)
        {
            m_baseSlot.Init();
            m_questList.Add(m_baseSlot);
        }

        // Clears the special-event lobby icon each time this list draws.
        LobbyUIManager.Instance.underMenu.SetNewIconActive(LobbyNewIconType.Lobby_Event_Special, false);


        // Hides pooled slots left over from a longer earlier list, such as 8 slots for a 5-quest
        // step.
        for (int i = list.Count; i < m_questList.Count; i++)
        {
            m_questList[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < list.Count; i++)
        {
            // This pass only turns the step-event icon on. Turning it off happens in
            // OnReceiveSpecialEventList1.
            if (list[i].isComplete == true && list[i].isReward == false)
            {
                LobbyUIManager.Instance.underMenu.SetNewIconActive(LobbyNewIconType.Lobby_Event_Step, true);
            }

            InQuestInfoData questSlit = null;

            if (i < m_questList.Count)
            {
                questSlit = m_questList[i];
                questSlit.gameObject.SetActive(true);
            }
            else
            {
                // Grows the pool with a clone of the template under the grid, at zero local
                // position and unit scale, so that Reposition can lay it out.
                GameObject slot = Instantiate(m_baseSlot.gameObject, Vector3.zero, Quaternion.identity);
                slot.transform.parent = m_grid.transform;
                slot.transform.localPosition = Vector3.zero;
                slot.transform.localScale = Vector3.one;
                questSlit = slot.GetComponent<InQuestInfoData>();
                questSlit.Init();
                m_questList.Add(questSlit);
            }

            // Steps below the active one are shown through setClearData; the active step uses
            // setData.
            if (m_curStep > m_selectStep)
            {
                questSlit.setClearData(list[i]);
            }
            else
            {
                questSlit.setData(list[i]);
            }
        }
        // Relays the grid after slots were shown or hidden, then scrolls back to the top.
        m_grid.Reposition();
        m_scrollView.ResetPosition();

        // Clamps the count to termsNumber so the bar never passes full. For example, ingCount 9
        // with termsNumber 7 gives 7/7 = 1.0, and ingCount 3 gives 3/7 ≈ 0.43.
        int termCount = m_stepClearData.ingCount;
        if (termCount > m_stepClearData.tableData.termsNumber)
        {
            termCount = m_stepClearData.tableData.termsNumber;
        }
        m_slider.value = (float)termCount / (float)m_stepClearData.tableData.termsNumber;
        m_lbQuestIng.text = string.Format(LanguageManager.GetText("UiText_990"), termCount, m_stepClearData.tableData.termsNumber);
        // BTN_022 marks a reward that can be claimed (complete and unrewarded). Every other state
        // gets BTN_024.
        if (m_stepClearData.isComplete == false || m_stepClearData.isReward == true)
        {
            m_btnReward.GetComponent<UISprite>().spriteName = "BTN_024"; //BTN_29 is too brightly face.
        }
        else
        {
            m_btnReward.GetComponent<UISprite>().spriteName = "BTN_022";
        }
    }

    /// <summary>
    /// Tap handler for all seven tabs. A tab whose step is above m_curStep is refused with a toast,
    /// and ReturnFunction restores the previously selected tab.
    /// </summary>
    void OnToggleEvent(GameObject obj)
    {
        isQuestListSend = false;

        NoblessToggle toggle = obj.GetComponent<NoblessToggle>();
        if (toggle == m_toggle_step1)
        {
            if (m_curStep < (int)Quest_Type.Quest_Step_1)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText(""));
                // Returns before the label colours are invalidated and before anything is fetched;
                // ReturnFunction does its own refresh.
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(Quest_Type.Quest_Step_1);
        }
        else if (toggle == m_toggle_step2)
        {
            if (m_curStep < (int)Quest_Type.Quest_Step_2)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(Quest_Type.Quest_Step_2);
        }
        else if (toggle == m_toggle_step3)
        {
            if (m_curStep < (int)Quest_Type.Quest_Step_3)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(Quest_Type.Quest_Step_3);
        }
        else if (toggle == m_toggle_step4)
        {
            if (m_curStep < (int)Quest_Type.Quest_Step_4)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(Quest_Type.Quest_Step_4);
        }
        else if (toggle == m_toggle_step5)
        {
            if (m_curStep < (int)Quest_Type.Quest_Step_5)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(Quest_Type.Quest_Step_5);
        }
        else if (toggle == m_toggle_step6)
        {
            if (m_curStep < (int)Quest_Type.Quest_Step_6)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(Quest_Type.Quest_Step_6);
        }
        else if (toggle == m_toggle_step7)
        {
            if (m_curStep < (int)Quest_Type.Quest_Step_7)
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_997"));
                ReturnFunction();
                return;
            }
            IsEventQuestListSend(Quest_Type.Quest_Step_7);
        }

        // Every tab recolours its label, because both the tapped tab and the one left behind
        // change state.
        m_toggle_step1.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step2.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step3.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step4.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step5.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step6.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step7.GetComponent<UIToggleChangeLabelColor>().invalidate();

        // Only the active step is re-queried from the server; any earlier step redraws from the
        // quest data held locally.
        if (isQuestListSend == true)
        {
            // 퀘스트 서버에서 받아오기
            RequestEventList();
        }
        else
        {
            UpdateUI();
        }
    }

    /// <summary>
    /// Updates m_selectStep for the chosen tab and flags a server query only when that tab is the
    /// active step.
    /// </summary>
    private void IsEventQuestListSend(Quest_Type type)
    {
        if (m_curStep == (int)type)
        {
            isQuestListSend = true;
            m_curStep = (int)type;
            m_selectStep = m_curStep;
        }
        else
        {
            isQuestListSend = false;
            m_selectStep = (int)type;
        }
    }

    /// <summary>
    /// Checks locally before sending QUEST_REWARD for the step-clear quest: it must exist, be
    /// unrewarded and be complete. Each failed check shows its own toast.
    /// </summary>
    void GetQuestReward()
    {
        if (m_stepClearData == null)
        {
            return;
        }

        if (m_stepClearData.isReward == true)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_356"));
            return;
        }
        if (m_stepClearData.isComplete == false)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_187"));
            return;
        }

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.QUEST_REWARD;

        req.quest_reward = new noblesse.Packet.QuestReward.Req();
        req.quest_reward.quest_id = m_stepClearData.tableIndex;

        Singleton<NetWork.NetworkManager>.Instance.Send(req, OnQuestReward);
    }

    void OnQuestReward(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // Refreshes the lobby present list and the top menu's post icon after a successful
            // claim.
            EventLobbyPresent.instance.IsRefresh = true;
            LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
            EventLobbyPresent.instance.UpdatePresentList();
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_607"));
            // Marking the quest rewarded makes GetQuestReward refuse a second claim without
            // another request.
            m_stepClearData.isComplete = false;
            m_stepClearData.isReward = true;
            m_btnReward.GetComponent<UISprite>().spriteName = "BTN_024"; //BTN_29 is too brightly face.
        }
        else
        {
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// Raises the local progress by one so the complete flag updates at once, then re-queries so
    /// the server's counts replace these local values. This needs Init to have set m_stepClearData
    /// first.
    /// </summary>
    public void SetStepQuestCountUpdate()
    {
        m_stepClearData.ingCount++;
        m_stepClearData.isComplete = m_stepClearData.tableData.termsNumber > m_stepClearData.ingCount ? false : true;


        RequestEventList();
    }

    /// <summary>
    /// Re-selects the tab of m_selectStep, with 0 or 1 both choosing step 1, after a locked tab was
    /// tapped. It then recolours the tabs and redraws the list.
    /// </summary>
    private void ReturnFunction()
    {
        if (m_selectStep <= (int)Quest_Type.Quest_Step_1)
        {
            m_toggle_step1.NobOnClick(false);
        }
        else if (m_selectStep == (int)Quest_Type.Quest_Step_2)
        {
            m_toggle_step2.NobOnClick(false);
        }
        else if (m_selectStep == (int)Quest_Type.Quest_Step_3)
        {
            m_toggle_step3.NobOnClick(false);
        }
        else if (m_selectStep == (int)Quest_Type.Quest_Step_4)
        {
            m_toggle_step4.NobOnClick(false);
        }
        else if (m_selectStep == (int)Quest_Type.Quest_Step_5)
        {
            m_toggle_step5.NobOnClick(false);
        }
        else if (m_selectStep == (int)Quest_Type.Quest_Step_6)
        {
            m_toggle_step6.NobOnClick(false);
        }
        else if (m_selectStep == (int)Quest_Type.Quest_Step_7)
        {
            m_toggle_step7.NobOnClick(false);
        }

        m_toggle_step1.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step2.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step3.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step4.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step5.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step6.GetComponent<UIToggleChangeLabelColor>().invalidate();
        m_toggle_step7.GetComponent<UIToggleChangeLabelColor>().invalidate();

        UpdateUI();
    }
}
