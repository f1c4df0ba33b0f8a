/*
 * Tracks collection progress and reward state. Each character group added through AddCollectList
 * or AddMaxLevelList is looked up in the character table. Every nonzero collection index that
 * group lists gets a CollectData entry, created on first sight, and the group is appended to it.
 * An entry becomes reward-able when its list length reaches childCount, and only while that reward
 * is unclaimed. SetRewardCollection applies claimed flags from a CollectionInfo, and Init must run
 * first.
 */
using UnityEngine;
using System.Collections.Generic;
using NobDefine;

public class CollectionData {
	
	/// <summary>
	/// Keyed by CollectData.CollectionIndex.
	/// </summary>
	Dictionary<int, CollectData> dic_collection;
	/// <summary>
	/// Groups already counted for collection. The Contains check below keeps a group from being
	/// appended to the same entry twice.
	/// </summary>
	List<int> collectList;
	List<int> maxLvList;

	public List<int> CollectList {
		get {
			return collectList;			
		} set {			
			collectList = value;
		}
	}

	public List<int> MaxLvList {
		get {
			return maxLvList;
		} set {
			maxLvList = value;			
		}
	}
	
	public void Init()
	{
		dic_collection = new Dictionary<int, CollectData> ();
		collectList = new List<int> ();
		maxLvList = new List<int> ();
	}

	public CollectData GetCollectionData( int collectIndex ) {
		return dic_collection.ContainsKey( collectIndex ) ? dic_collection[collectIndex] : null;
	}

	public bool isCollectionRewardAble () {
		bool result = false;

		// Scans every entry and returns true if any entry has an unclaimed collection reward or
		// max-level reward that is available.
		foreach( KeyValuePair<int, CollectData> item in dic_collection ) {
			if( !item.Value.isCollectionReward ) {
				if( item.Value.isCollectionRewardAble ) {
					result = true;
				}
			}
			if( !item.Value.isMaxLvReward ) {
				if( item.Value.isMaxLvRewardAble ) {
					result = true;
				}
			}
		}

		return result;
	}

	public void AddCollectList( int groupID ) {
		if( !collectList.Contains( groupID ) ) {
			collectList.Add( groupID );
			NobTableData.CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData( groupID );
			for(int i = 0; i < tableData.collectIndexs.Length; i++) {
				if( tableData.collectIndexs[i] != 0 ) {
					// When an entry already exists, this fresh CollectData is used only to read
					// CollectionIndex and is then discarded.
					CollectData data = new CollectData( tableData.collectIndexs[i] );
					if( dic_collection.ContainsKey( data.CollectionIndex ) ) {
						dic_collection[data.CollectionIndex].collection_list.Add( groupID );
						if( !dic_collection[data.CollectionIndex].isCollectionReward ) {
							// Example: with childCount 3, the third distinct group added makes
							// Count 3 and sets isCollectionRewardAble. The earlier adds leave it
							// false.
							dic_collection[data.CollectionIndex].isCollectionRewardAble = ( dic_collection[data.CollectionIndex].childCount == dic_collection[data.CollectionIndex].collection_list.Count ) ? true : false;
						}
					} else {
						data.collection_list.Add( groupID );
						if( !data.isCollectionReward ) {
							data.isCollectionRewardAble = ( data.childCount == data.collection_list.Count ) ? true : false;
						}
						dic_collection.Add( data.CollectionIndex, data );
					}
				}
			}
		}
	}

	/// <summary>
	/// Follows the same flow as AddCollectList, but for groups that reached max level, filling
	/// maxlv_list and isMaxLvRewardAble.
	/// </summary>
	public void AddMaxLevelList( int groupID ) {
		if( !maxLvList.Contains( groupID ) ) {
			maxLvList.Add( groupID );
			NobTableData.CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData( groupID );
			for(int i = 0; i < tableData.collectIndexs.Length; i++) {
				if( tableData.collectIndexs[i] != 0 ) {
					CollectData data = new CollectData( tableData.collectIndexs[i] );
					if( dic_collection.ContainsKey( data.CollectionIndex ) ) {
						dic_collection[data.CollectionIndex].maxlv_list.Add( groupID );
						if( !dic_collection[data.CollectionIndex].isMaxLvReward ) {
							dic_collection[data.CollectionIndex].isMaxLvRewardAble = ( dic_collection[data.CollectionIndex].childCount == dic_collection[data.CollectionIndex].maxlv_list.Count ) ? true : false;
						}
					} else {
						data.maxlv_list.Add( groupID );
						if( !data.isMaxLvReward ) {
							data.isMaxLvRewardAble = ( data.childCount == data.maxlv_list.Count ) ? true : false;
						}
						dic_collection.Add( data.CollectionIndex, data );
					}
				}
			}
		}
	}

    public void SetRewardCollection(noblesse.Common.CollectionInfo info)
    {
        // info.collect_group is matched against the CollectionIndex keys; unknown ones are only
        // logged.
        if (dic_collection.ContainsKey(info.collect_group))
        {
            dic_collection[info.collect_group].isCollectionReward = info.collect_reward;
            dic_collection[info.collect_group].isMaxLvReward = info.maxlv_reward;
        }
        else
        {
            Debug.Log("Dictionary Contain Data : " + info.collect_group);
        }
    }
}
