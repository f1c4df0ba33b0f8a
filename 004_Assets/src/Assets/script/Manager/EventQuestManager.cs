/*
 * Builds a list of progress-update entries for one action type from the player's achievement,
 * guide and step-quest state, then adds action counts to the achievement or guide entries that
 * matched. GetEventQuestClearList has to run before SetEventQuestClearData because it sets the
 * isGoalTime and isGoal flags that the second method reads. The same list instance is cleared and
 * returned on every call, so a caller still holding an earlier result sees its contents replaced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NobTableData;
using NobDefine;
using static noblesse.Common.EventQuestAction;

public class EventQuestManager : Singleton<EventQuestManager>
{
    List<UpdateAction> m_updateActionList;

    public bool isGoal = false;
    public bool isGoalTime = false;

    public override void Init()
    {
        base.Init();
        m_updateActionList = new List<UpdateAction>();
    }

    void OnDestroy(){
    m_updateActionList = null;
    }

    public List<UpdateAction> GetEventQuestClearList(Quest_ActionType actionType)
    {
        if(actionType.Equals(null)){
            Debug.LogError("Not Define Quest_ActionType : " + actionType);
            // On this early return the list and both flags are left exactly as the previous call
            // set them.
            return m_updateActionList;
		}

		m_updateActionList.Clear();
        isGoal = false;
        isGoalTime = false;

        PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
        // The achievement matches only while its current event action equals this type and its
        // reward is not yet reached; it asks for the next index, so last_index 3 gives goal_index
        // 4.
        if(playerData.AchieveInfo.EventInfo.action_id.Equals((int)actionType) && !playerData.AchieveInfo.isReward)
        {
            UpdateAction updateAction =new UpdateAction();
            isGoalTime = true;
            updateAction.goal_type = 2;
            updateAction.goal_index = playerData.AchieveInfo.EventInfo.last_index + 1;
            m_updateActionList.Add(updateAction);
        }
        if(playerData.GuideInfo.EventInfo.action_id.Equals((int)actionType) && !playerData.GuideInfo.isReward)
        {
            UpdateAction updateAction = new UpdateAction();
            isGoal = true;
            updateAction.goal_type = 1;
            updateAction.goal_index = playerData.GuideInfo.EventInfo.last_index + 1;
            m_updateActionList.Add(updateAction);
        }
        // A nonzero index means a step quest is waiting on this action; the lookup runs again to
        // fill goal_index.
        if (playerData.m_questData.GetRequestStepQuestIndex(actionType) != 0)
        {
            UpdateAction updateAction = new UpdateAction();
            updateAction.goal_type = 4;
            updateAction.goal_index = playerData.m_questData.GetRequestStepQuestIndex(actionType);
            m_updateActionList.Add(updateAction);
        }

        return m_updateActionList;
    }

    /// <summary>
    /// Adds count to each flagged entry; EventShow fires only on the step from below TermsAmount to
    /// at or above it, so TermsAmount 5 with action_cnt 3 and count 2 shows once, and later calls
    /// keep isReward true without showing again; the flags are not reset here, so a second call
    /// adds again.
    /// </summary>
    public void SetEventQuestClearData(int count){
        var progressdata = Singleton<WorldData>.Instance.m_playerData;
		if (isGoalTime)
		{
			progressdata.AchieveInfo.EventInfo.action_cnt += count;
			if (progressdata.AchieveInfo.EventInfo.action_cnt < progressdata.AchieveInfo.tableData.TermsAmount)
			{
				progressdata.AchieveInfo.isReward = false;
			}
			else
			{
				if (!progressdata.AchieveInfo.isReward)
				{
					Singleton<NaviManager>.Instance.EventShow(progressdata.AchieveInfo.tableData);
				}

				progressdata.AchieveInfo.isReward = true;
			}
		}
		if(isGoal){
		progressdata.GuideInfo.EventInfo.action_cnt += count;
		if(progressdata.GuideInfo.EventInfo.action_cnt < progressdata.GuideInfo.tableData.TermsAmount){
			progressdata.GuideInfo.isReward = false;
		}else{
				if (!progressdata.GuideInfo.isReward)
				{
					Singleton<NaviManager>.Instance.EventShow(progressdata.GuideInfo.tableData);
				}

				progressdata.GuideInfo.isReward = true;
		}
			progressdata.GuideInfo.isReward = (progressdata.GuideInfo.EventInfo.action_cnt < progressdata.GuideInfo.tableData.TermsAmount) ? false : true;
		}
    }
}
