/*
 * Runs a tower-mode dungeon. Init works out whether the loaded stage is at or past the last one
 * recorded. SendEnd reports the cleared stage along with any pending tower-clear event actions.
 * OnReciveEnd applies the reply: rewards, the quest count, the stored last stage, the result
 * screen and any adventure map unlock.
 */
using NetWork;
using noblesse;
using static noblesse.Common;
using static noblesse.Define;
using NobDefine;

public class DungeonManager_Tower : DungeonManager
{
    private bool m_isFirst;

    public override void Init()
    {
        if (DialogueManager.isInit)
        {
            DialogueManager.Instance.DestroyUI();
        }
        int lastIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE).LastIdx;
        // A stored last index of 0 is replaced with 4000 before the comparison.
        lastIdx = lastIdx == 0 ? 4000 : lastIdx;
        int loadIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentInfo.stageIndex;
        // m_isFirst is true when the loaded stage index is at or above the last index, for example
        // 4005 against 4003. It is set before base.Init runs.
        m_isFirst = loadIdx >= lastIdx;
        base.Init();
    }

    protected override void SendEnd()
    {
        int clearStageId = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx;

        Req request = new Req();

        request.protocol = Protocol.name.END_TOWER_DUNGEON;
        request.end_tower_dungeon = new noblesse.Packet.EndTowerDungeon.Req();
        request.end_tower_dungeon.event_info = new EventQuestAction();
        
      
        //event
        System.Collections.Generic.List<EventQuestAction.UpdateAction> ClearTower = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_INFINITE_TOP_CLEAR);
        // event_update stays false unless there are pending tower-clear actions to send in
        // update_list.
        if (ClearTower.Count == 0)
        {
            request.end_tower_dungeon.event_info.event_update = false;
        }
        else
        {
            request.end_tower_dungeon.event_info.event_update = true;
            request.end_tower_dungeon.event_info.update_list.AddRange(ClearTower);
        }

        request.end_tower_dungeon.stage_id = clearStageId;
        NetworkManager.Instance.Send(request, OnReciveEnd, OnFailedEnd, true);
    }
    protected override void OnReciveEnd(Ack res)
    {
        base.OnReciveEnd(res);

        Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);


        //store event                
        WorldData.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_INFINITE_TOP_CLEAR, 1, false);

        noblesse.Packet.EndTowerDungeon.Ack resContent = res.end_tower_dungeon;
        ProcessResultReward(resContent.reward_list);

        int lastIdx = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(DungeonMode.TOWER_MODE).LastIdx;
        int curIdx = MapManager.GetMapInfo().tableIndex;
        // The stored last tower stage only moves forward; a replay of a lower stage leaves it
        // unchanged.
        if (curIdx > lastIdx)
        {
            Singleton<WorldData>.Instance.m_playerData.m_StageData.SetLastInfo(DungeonMode.TOWER_MODE, curIdx);
        }

        UIManager.ShowResultTower(m_isWin, resContent, resContent.SendPost);
        // A non-zero adventure_index shows a toast and stores that index as the player's adventure
        // map id.
        if (res.end_tower_dungeon.adventure_index != 0)
        {
            CommonMsgBox.ShowToastMessageByStringKey("UiText_5729");
            Singleton<WorldData>.Instance.m_playerData.adventure_map_id = res.end_tower_dungeon.adventure_index;
        }

        Invoke("OnFinish", 3f);
    }
}
