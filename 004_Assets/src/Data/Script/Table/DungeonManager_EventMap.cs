/*
 * Finishes an event-map stage by sending the current dungeon id to the server. On the reply it
 * unfreezes play, grants the returned rewards, shows the event result and calls OnFinish three
 * seconds later. Stage labels split the map name at its last hyphen, the text before it as main
 * and after it as sub.
 */
using UnityEngine;
using NetWork;
using noblesse;
using static noblesse.Packet.EndDailyDungeon;
using static noblesse.Common;
using static noblesse.Packet.EventStageEnd;
using static noblesse.Packet.FerociousBattlefieldInfo;

public class DungeonManager_EventMap : DungeonManager
{
    protected override void SendEnd()
    {
        int mapHash = Singleton<WorldData>.Instance.m_playerData.m_StageData.GetCurModeInfo().RecentIdx;

        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.EVENT_STAGE_END;
        req.event_stage_end = new noblesse.Packet.EventStageEnd.Req();
        req.event_stage_end.dungeon_id = mapHash;

        Singleton<NetworkManager>.Instance.Send(req, OnReciveEnd, OnFailedEnd, true);
    }

    protected override void OnReciveEnd(noblesse.Ack res)
    {
        base.OnReciveEnd(res);

        SetFreeze(false);

        noblesse.Packet.EventStageEnd.Ack endRes = res.event_stage_end;

        ProcessResultReward(res.event_stage_end.reward_list);

        //던전 끝.
        UIManager.ShowResultEvnetMap(m_isWin, endRes);

        Invoke("OnFinish", 3f);
    }

    protected override string GetStageMainStr()
    {
        NobTableData.MapInfoData mData = MapManager.GetMapInfo();
        // A name like "3-2" yields "3" here and "2" below; a name with no hyphen makes
        // Substring(0, -1) throw.
        int lastIndex = mData.mapName.LastIndexOf("-");
        return mData.mapName.Substring(0, lastIndex);
    }

    protected override string GetStageSubStr()
    {
        NobTableData.MapInfoData mData = MapManager.GetMapInfo();
        int lastIndex = mData.mapName.LastIndexOf("-");
        return mData.mapName.Substring(lastIndex + 1);
    }
}
