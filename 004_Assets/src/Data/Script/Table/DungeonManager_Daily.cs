/*
 * Finishes a daily dungeon run. It reports the cleared dungeon, the deck in use and any pending
 * event-quest clear updates to the server. On the reply it updates quests, daily ticket stamina,
 * the clear record and rewards, then shows the result and finishes three seconds later. Stage
 * labels come from splitting the map name at its last hyphen.
 */
using UnityEngine;
using System.Collections.Generic;
using NetWork;
using noblesse;
using static noblesse.Packet.EndDailyDungeon;
using static noblesse.Common;
using static noblesse.Packet.EventStageEnd;
using static noblesse.Packet.FerociousBattlefieldInfo;

public class DungeonManager_Daily : DungeonManager
{
    protected override void SendEnd()
    {
        int mapHash = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx;

        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.END_DAILY_DUNGEON;
        req.end_daily_dungeon = new noblesse.Packet.EndDailyDungeon.Req();
        req.end_daily_dungeon.event_info = new EventQuestAction();
        // These are the event quests that count daily dungeon clears; an empty list sends
        // event_update false with no entries.
        List<EventQuestAction.UpdateAction> nList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_CLEAR);
        //list가 비어있으면
        if (nList.Count == 0)
        {
            req.end_daily_dungeon.event_info.event_update = false;
        }
        //이벤트가 있으면
        else
        {
            req.end_daily_dungeon.event_info.event_update = true;
            req.end_daily_dungeon.event_info.update_list.AddRange(nList);
        }
        req.end_daily_dungeon.dungeon_id = mapHash;
        req.end_daily_dungeon.team_index = (int)(Singleton<WorldData>.Instance.m_playerData.CurDeckNum());

        Singleton<NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);
    }
    
    protected override void OnReciveEnd(noblesse.Ack res)
    {
        base.OnReciveEnd(res);

        //모험이벤트 퀘스트 업데이트
        Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

        Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_CLEAR, 1, false);

        SetFreeze(false);

        PlayerData pData = Singleton<WorldData>.Instance.m_playerData;
        noblesse.Packet.EndDailyDungeon.Ack endRes = res.end_daily_dungeon;
        // Map info supplies groupIndex, cast to the day flag, and tableIndex for recording the
        // clear below.
        NobTableData.MapInfoData mData = MapManager.GetMapInfo();

        //소탕권 사용 Async 처리
        pData.m_ActionPointData.UpdateActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily, -endRes.use_ticket);

        //원정대 던전 클리어 데이터 관리
        pData.m_StageData.AddClearDailyIdx((NobDefine.DAY_DUNGEON_FLAG)mData.groupIndex,mData.tableIndex);

        ProcessResultReward(endRes.reward_list);

        //던전 끝.
        UIManager.ShowResultDaily(m_isWin, endRes);

        // The delay lets the result screen show before OnFinish runs; it is invoked by name, so
        // renaming OnFinish breaks it.
        Invoke("OnFinish", 3f);
    }

    protected override string GetStageMainStr()
    {
        NobTableData.MapInfoData mData = MapManager.GetMapInfo();
        // Precondition: mapName contains a hyphen, since with none LastIndexOf gives -1 and
        // Substring(0, -1) throws. Example: "3-2" gives "3" here and "2" from GetStageSubStr.
        int lastIndex = mData.mapName.LastIndexOf("-");
        return mData.mapName.Substring(0,lastIndex);
    }

    protected override string GetStageSubStr()
    {
        NobTableData.MapInfoData mData = MapManager.GetMapInfo();
        int lastIndex = mData.mapName.LastIndexOf("-");
        // Takes the text after the last hyphen; with no hyphen, lastIndex + 1 is 0 and the whole
        // name comes back.
        return mData.mapName.Substring(lastIndex+1);
    }
}
