/*
 * Tracks quest progress keyed by quest table index. Init builds the containers and then seeds
 * quests from the table through a chain of setters: daily, weekly, achievement, event, then step
 * quests. Add keeps at most one uncleared quest for each pair of quest type and action type.
 * UpdateCount advances progress for an action and collects newly completed quests in the
 * completion list, which ShowUI hands to NaviManager. The step event is tiered:
 * GetStepQuestInfoList picks the current step from the Step_Clear quest's count, and
 * GetRequestStepQuestIndex searches that step.
 */
using System.Collections.Generic;
using UnityEngine;

public class QuestData
{
    /// <summary>
    /// Quest table index to live quest state.
    /// </summary>
    Dictionary<int, QuestInfoData> m_QuestDic;
    /// <summary>
    /// Quests that have reached completion during UpdateCount; this class only adds to it, and the
    /// check before each add keeps entries unique.
    /// </summary>
    List<QuestInfoData> m_CompleteQuestList;

    public List<QuestInfoData> CompleteQuestList {
        get {
            return m_CompleteQuestList;
        }
    }

    public void Init()
    {
        m_QuestDic = new Dictionary<int, QuestInfoData>();
        m_CompleteQuestList = new List<QuestInfoData>();

        // Each setter loads one quest type and calls the next one, so this single call seeds every
        // type in a fixed order.
        SetDailyQuest();
    }

    void SetDailyQuest() {
        SetBasicQuest(NobDefine.Quest_Type.Quest_Daily);
        SetWeeklyQuest();
    }

    void SetWeeklyQuest() {
        SetBasicQuest(NobDefine.Quest_Type.Quest_Weekly);
        SetAchievementQuest();
    }

    void SetAchievementQuest() {
        SetBasicQuest(NobDefine.Quest_Type.Quest_Achievement);
        SetEventQuest();
    }

    void SetEventQuest() {
        SetBasicQuest(NobDefine.Quest_Type.Quest_Event);
        SetStepEventQuest();
    }

    /// <summary>
    /// Casts i + 1 to Quest_Type for each i below MAX_STEP, so it loads the quest types whose
    /// numeric values are 1 through MAX_STEP.
    /// </summary>
    void SetStepEventQuest() {        
        for (int i = 0 ; i < NobDefine.Constant.MAX_STEP ; ++i)
            SetBasicQuest((NobDefine.Quest_Type)(i + 1));
    }

    void SetBasicQuest(NobDefine.Quest_Type type) {
        // The table is keyed by action type, so each quest type yields at most one quest per
        // action type. Each entry becomes a fresh QuestInfoData routed through Add.
        Dictionary<NobDefine.Quest_ActionType, NobTableData.QuestTableData> tableList = Singleton<WorldData>.Instance.m_tableLoader.GetBasicQuestList(type);

        foreach (var t in tableList) {
            QuestInfoData data = new QuestInfoData(t.Value.tableIndex);
            Add(data);
        }
    }

    public Dictionary<int, QuestInfoData> GetList()
    {
        return m_QuestDic;
    }

    /// <summary>
    /// Filters by type and then by type-specific rules. Cleared achievements are left out. Daily
    /// and weekly lists leave out their own "clear all" quest. Event and step types are included
    /// whole. Any other type logs an error and returns null, but only if a quest of that type
    /// exists; otherwise the result is an empty list.
    /// </summary>
    public List<QuestInfoData> GetQuestList(NobDefine.Quest_Type type)
    {
        List<QuestInfoData> list = new List<QuestInfoData>();

        foreach (var q in m_QuestDic) {
            if (q.Value.tableData.type == type) {
                if (type == NobDefine.Quest_Type.Quest_Achievement) {
                    if (q.Value.isClear == false)
                        list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Daily){
                    if(q.Value.tableData.terms != NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR)
                        list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Weekly){
                    if(q.Value.tableData.terms != NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR)
                        list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Event){
                    list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Step_1){
                    list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Step_2){
                    list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Step_3){
                    list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Step_4){
                    list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Step_5){
                    list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Step_6){
                    list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Step_7){
                    list.Add(q.Value);
                }
                else if(type == NobDefine.Quest_Type.Quest_Step_Clear){
                    list.Add(q.Value);
                }
                else {
                    Debug.LogError("Not Data");
                    return null;
                }
            }
        }

        return list;
    }

    public void Add(QuestInfoData data)
    {

        if (data == null) {
            Debug.LogError("is Invalid Quest Info ! (dataindex = null)");
            return;
        }

        // An index that is already stored leaves the existing quest untouched. For a new index, an
        // uncleared quest with the same type and action type is removed first. For example,
        // uncleared daily 101 is replaced when daily 102 with the same action arrives, but a
        // cleared 101 stays alongside it.
        if (!m_QuestDic.ContainsKey(data.tableIndex)) {
            if(GetQuestInfoData(data.tableData.type, data.tableData.terms) != null) {
                m_QuestDic.Remove(GetQuestInfoData(data.tableData.type, data.tableData.terms).tableIndex);
            }


            m_QuestDic.Add(data.tableIndex, data);


        }
    }

    /// <summary>
    /// Works in two passes. The first runs only for story-stage-clear and account-level-up, and
    /// sets progress to count as an absolute value on daily, weekly and achievement quests. The
    /// second adds count to matching quests, skipping event quests when b is true. In both passes a
    /// quest completes once ingCount reaches termsNumber. Completions from tutorial-clear are
    /// flagged but not queued for display.
    /// </summary>
    public void UpdateCount(NobDefine.Quest_ActionType actionType, int count = 1, bool b = false)
    {
        if (actionType == NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER || actionType == NobDefine.Quest_ActionType.QUEST_TYPE_ACCOUNT_LV_UP)
        {
            foreach(KeyValuePair<int, QuestInfoData> d in m_QuestDic) {
                // Broken entries are reported to the SDK manager and skipped so one bad quest does
                // not stop the update.
                if (d.Value == null) {
                    Singleton<SDKManager>.Instance.LogHandledException(new System.Exception("UpdateCount Value not found : " + d.Key));
                    continue;
                }

                if (d.Value.tableData == null) {
                    Singleton<SDKManager>.Instance.LogHandledException(new System.Exception("UpdateCount tableData not found : " + d.Value.tableIndex));
                    continue;
                }

                if (d.Value.tableData.type == NobDefine.Quest_Type.Quest_Daily ||
                    d.Value.tableData.type == NobDefine.Quest_Type.Quest_Weekly ||
                    d.Value.tableData.type == NobDefine.Quest_Type.Quest_Achievement)
                {
                    if (d.Value.tableData.terms == actionType && !d.Value.isClear)
                    {
                        // Assigned, not added: for these two actions count is the current total,
                        // so a repeated report does not double the progress.
                        d.Value.ingCount = count;

                        if (d.Value.ingCount >= d.Value.tableData.termsNumber && d.Value.isComplete == false)
                        {
                            d.Value.isComplete = true;

                            if(actionType != NobDefine.Quest_ActionType.QUEST_TYPE_TUTORIAL_CLEAR)
                            {
                                if(!m_CompleteQuestList.Contains(d.Value)) {
                                    Debuger.Log("Complete Quest Name :: " + d.Value.tableData.title);
                                    m_CompleteQuestList.Add(d.Value);
                                }
                            }

                        }
                    }
                }
            }
        }

        // 이벤트는 퀘스트와 같이 진행
        foreach(KeyValuePair<int, QuestInfoData> d in m_QuestDic)
        {
            if (d.Value.tableData.type == NobDefine.Quest_Type.Quest_Daily ||
                    d.Value.tableData.type == NobDefine.Quest_Type.Quest_Weekly ||
                    d.Value.tableData.type == NobDefine.Quest_Type.Quest_Achievement ||
                    d.Value.tableData.type == NobDefine.Quest_Type.Quest_Event)
            {
                if (d.Value.tableData.type == NobDefine.Quest_Type.Quest_Event && b)
                    continue;

                // Non-event quests were already set absolutely in the first pass for these two
                // actions, so only event quests receive them incrementally here.
                if (d.Value.tableData.type != NobDefine.Quest_Type.Quest_Event &&
                    (actionType == NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER || actionType == NobDefine.Quest_ActionType.QUEST_TYPE_ACCOUNT_LV_UP))
                    continue;

                if (d.Value.tableData.terms == actionType && !d.Value.isClear)
                {
                    // Example: termsNumber 5, ingCount 3, count 2 gives 5, so the quest is marked
                    // complete and queued once.
                    d.Value.ingCount += count;

                    if (d.Value.ingCount >= d.Value.tableData.termsNumber && d.Value.isComplete == false)
                    {
                        d.Value.isComplete = true;
                        
                        if (actionType != NobDefine.Quest_ActionType.QUEST_TYPE_TUTORIAL_CLEAR)
                        {
                            if(!m_CompleteQuestList.Contains(d.Value)) {
                                Debuger.Log("Complete Quest Name :: " + d.Value.tableData.title);
                                m_CompleteQuestList.Add(d.Value);
                            }
                        }
                    }
                }
            }
        }
    }

    public void ShowUI() {
        // Passes the completion list itself, not a copy, so the UI side sees later additions.
        Singleton<NaviManager>.Instance.Show(m_CompleteQuestList);
    }

    public QuestInfoData GetQuestInfoData(int tableIndex)
    {
        if (m_QuestDic.ContainsKey(tableIndex))
            return m_QuestDic[tableIndex];

        return null;
    }

    /// <summary>
    /// Only isClear is reset, and only for daily and weekly quests; ingCount, isComplete and
    /// isReward are left as they are.
    /// </summary>
    public void ResetQuestData()
    {

        foreach(var d in m_QuestDic) {
            if(d.Value.tableData.type == NobDefine.Quest_Type.Quest_Daily || d.Value.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
                d.Value.isClear = false;
        }
    }

    /// <summary>
    /// Returns the first uncleared quest with this type and action type in enumeration order, or
    /// null. Add uses it to find the quest to replace.
    /// </summary>
    public QuestInfoData GetQuestInfoData(NobDefine.Quest_Type type, NobDefine.Quest_ActionType actionType)
    {
        foreach(var q in m_QuestDic) {
            if (q.Value.tableData.type == type && q.Value.tableData.terms == actionType && !q.Value.isClear) {
                return q.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// True when some quest is complete but neither rewarded nor cleared; None checks every type,
    /// any other value checks that type only.
    /// </summary>
    public bool IsReceiveItem(NobDefine.Quest_Type type = NobDefine.Quest_Type.None)
    {
        foreach(var q in m_QuestDic) {
            if(type == NobDefine.Quest_Type.None) {
                if (q.Value.isComplete && !q.Value.isReward && !q.Value.isClear) {
                    return true;
                }
            }
            else {
                if (q.Value.tableData.type != type)
                    continue;

                if (q.Value.isComplete && !q.Value.isReward && !q.Value.isClear) {
                    return true;
                }
            }
        }
        return false;
    }

    public List<QuestInfoData> GetStepQuestInfoList() {
        // Returns null when no Step_Clear quest exists, so the tier lookups below only run when
        // the step event is loaded.
        List<QuestInfoData> list = GetQuestList(NobDefine.Quest_Type.Quest_Step_Clear);
        if(list.Count <= 0)
            return null;

        // Progress through the step event is the count held by the first Step_Clear quest. Each
        // following test compares it with the eventValue threshold of the first quest of the next
        // step.
        int quest_eventValue = GetQuestList(NobDefine.Quest_Type.Quest_Step_Clear)[0].ingCount;

        // Returns the first step whose next threshold is still above the progress. For example,
        // with Step_2 at 10 and Step_3 at 20, progress 15 fails the first test, passes the second
        // and returns the Step_2 list. Each test rebuilds lists through full GetQuestList scans.
        if(quest_eventValue < GetQuestList(NobDefine.Quest_Type.Quest_Step_2)[0].tableData.eventValue) { //1단계
            return GetQuestList(NobDefine.Quest_Type.Quest_Step_1);
        }
        else if(quest_eventValue < GetQuestList(NobDefine.Quest_Type.Quest_Step_3)[0].tableData.eventValue) {
            return GetQuestList(NobDefine.Quest_Type.Quest_Step_2);
        }
        else if(quest_eventValue < GetQuestList(NobDefine.Quest_Type.Quest_Step_4)[0].tableData.eventValue) {
            return GetQuestList(NobDefine.Quest_Type.Quest_Step_3);
        }
        else if(quest_eventValue < GetQuestList(NobDefine.Quest_Type.Quest_Step_5)[0].tableData.eventValue) {
            return GetQuestList(NobDefine.Quest_Type.Quest_Step_4);
        }
        else if(quest_eventValue < GetQuestList(NobDefine.Quest_Type.Quest_Step_6)[0].tableData.eventValue) {
            return GetQuestList(NobDefine.Quest_Type.Quest_Step_5);
        }
        else if(quest_eventValue < GetQuestList(NobDefine.Quest_Type.Quest_Step_7)[0].tableData.eventValue) {
            return GetQuestList(NobDefine.Quest_Type.Quest_Step_6);
        }
        else if(quest_eventValue < GetQuestList(NobDefine.Quest_Type.Quest_Step_Clear)[0].tableData.eventValue) {
            return GetQuestList(NobDefine.Quest_Type.Quest_Step_7);
        }
        else if(quest_eventValue >= GetQuestList(NobDefine.Quest_Type.Quest_Step_Clear)[0].tableData.eventValue){
            return GetQuestList(NobDefine.Quest_Type.Quest_Step_Clear);
        }
        else {
            return null;
        }
    }

    /// <summary>
    /// Gives the table index of the first uncleared quest in the current step whose action matches,
    /// or 0 when there is no step list or no match.
    /// </summary>
    public int GetRequestStepQuestIndex(NobDefine.Quest_ActionType action) {
        List<QuestInfoData> list = GetStepQuestInfoList();

        if(Equals(list, null))
            return 0;

        for(int i = 0 ; i < list.Count ; ++i) {
            if (list[i] == null) {
                Singleton<SDKManager>.Instance.LogHandledException(new System.Exception("UpdateCount Value not found : " + list[i]));
                continue;
            }

            if (list[i].tableData == null) {
                Singleton<SDKManager>.Instance.LogHandledException(new System.Exception("UpdateCount tableData not found : " + list[i].tableIndex));
                continue;
            }

            if (!list[i].isClear && list[i].tableData.terms == action)
                return list[i].tableIndex;
        }

        return 0;
    }
}
