/*
 * Reports monster groups to the server for the collection and, once the server acknowledges, adds
 * the returned groups to the player's local collection lists. Either SendSetCollection overload
 * fills the shared sendGroupIDList, skips groups already recorded locally, and sends a
 * SET_COLLECTION request with a callback. Type 1 (owned) answers go to ReceiveSetCollection and
 * the owned list, and type 2 (max level) answers go to ReceiveSetMaxLevel and the max-level list.
 * A failed ack is passed to the network error handler instead.
 */
using UnityEngine;
using System.Collections.Generic;
using NobTableData;
using noblesse;
using NetWork;

public class CollectionManager : Singleton<CollectionManager>
{
    /// <summary>
    /// Scratch list of group indexes for the request being built. Each send clears it first, so it
    /// only ever holds one call's groups.
    /// </summary>
    List<int> sendGroupIDList;

    public void Init()
    {
        sendGroupIDList = new List<int>();
    }

    //<summary>
    // 도감
    // 1 : 보유한 몬스터에서 체크, 2 : 레벨 최대인 몬스터에서 체크
    //</summary>
    public void SendSetCollection(int charTableIndex, int collectionType)
    {
        //도감 정보 보냄
        CharTableData tableData
            = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(charTableIndex);
        // A missing table row ends the call before anything is queued or sent.
        if (tableData == null)
        {
            Debuger.LogError("table data is null" + charTableIndex);
            return;
        }

        if (sendGroupIDList == null)
        {
            sendGroupIDList = new List<int>();
        }

        sendGroupIDList.Clear();
        sendGroupIDList.Add(tableData.groupIndex);

        // For a collectionType other than 1 or 2 no local check runs, and the request built below
        // is never sent because neither send branch matches.
        if(collectionType == 1)
        {
            // Groups already in CollectList (type 1) or MaxLvList (type 2) need no request, so the
            // call returns early.
            if(Singleton<WorldData>.Instance.m_playerData.m_collectionData.CollectList.Contains(tableData.groupIndex))
            {
                return;
            }
        }
        else if(collectionType == 2)
        {
            if(Singleton<WorldData>.Instance.m_playerData.m_collectionData.MaxLvList.Contains(tableData.groupIndex))
            {
                return;
            }
        }

        Req sendMessage = new Req();
        sendMessage.protocol = Protocol.name.SET_COLLECTION;
        sendMessage.set_collection = new Packet.SetCollection.Req();
        sendMessage.set_collection.collect_type = collectionType;
        // Only the single group of charTableIndex is in the list at this point.
        sendMessage.set_collection.hero_group.AddRange(sendGroupIDList);


        // The collection type picks the callback, and so decides which local list the server's
        // answer updates.
        if(collectionType.Equals(1))
        {
            //보유한 몬스터에서 체크
            Singleton<NetworkManager>.Instance.Send(sendMessage, ReceiveSetCollection, null, false);
        }
        else if(collectionType.Equals(2))
        {
            //레벨 최대치 체크
            Singleton<NetworkManager>.Instance.Send(sendMessage, ReceiveSetMaxLevel, null, false);
        }
    }

    //<summary>
    // 도감 승급처리시
    // 1 : 보유한 몬스터에서 체크, 2 : 레벨 최대인 몬스터에서 체크
    //</summary>

    public void SendSetCollection(List<CharTableData> charTableDataList)
    {
        // Batch variant that always reports type 1 (owned). Unlike the single overload it does not
        // create sendGroupIDList, so Init must have run first.
        CharTableData tableData = null;
        sendGroupIDList.Clear();

        for (int i = 0; i < charTableDataList.Count; i++)
        {
            tableData = charTableDataList[i];
            //도감 정보 보냄
            if (tableData == null)
            {
                Debuger.LogError("table data is null");
                // One null entry aborts the whole batch, and groups gathered from earlier entries
                // are not sent.
                return;
            }

            // Drops groups already owned and repeats within the batch. For example, groups 5, 5
            // and 7 with 7 already owned send only [5].
            if (!Singleton<WorldData>.Instance.m_playerData.m_collectionData.CollectList.Contains(tableData.groupIndex) &&
                !sendGroupIDList.Contains(tableData.groupIndex))
            {
                sendGroupIDList.Add(tableData.groupIndex);
            }
        }

        //업데이트할 몬스터가 있다면
        if(sendGroupIDList.Count > 0)
        {
            Req sendMessage = new Req();
            sendMessage.protocol = Protocol.name.SET_COLLECTION;
            sendMessage.set_collection = new Packet.SetCollection.Req();
            sendMessage.set_collection.collect_type = 1;
            sendMessage.set_collection.hero_group.AddRange(sendGroupIDList);

            Singleton<NetworkManager>.Instance.Send(sendMessage, ReceiveSetCollection, null, false);
        }
    }

    /// <summary>
    /// Records the groups listed in the server's ack, not the list that was sent.
    /// </summary>
    private void ReceiveSetCollection(Ack res)
    {
        if (res.result == Result.tag.SUCCESS)
        {
            for(int i=0; i<res.set_collection.hero_group.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.m_collectionData.AddCollectList(res.set_collection.hero_group[i]);
            }
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }

    /// <summary>
    /// Same flow as ReceiveSetCollection, but fills the max-level list used by type 2 checks.
    /// </summary>
    private void ReceiveSetMaxLevel(Ack res)
    {
        if(res.result == Result.tag.SUCCESS)
        {
            for (int i = 0; i < res.set_collection.hero_group.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.m_collectionData.AddMaxLevelList(res.set_collection.hero_group[i]);
            }
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }
}
