/*
 * Keeps the player's item inventory in a dictionary keyed by each item's dataIndex, and handles
 * lookups, adds, stack decrements and new-flag queries over it. Init must run before Add, Remove,
 * Subtract, Clear or the listing methods, because they use itemDic without a null check; only the
 * two GetBy lookups return null when it is missing. Listings leave out items marked as equipped on
 * a character, while the lookups and flag methods scan every entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemInvenData
{
    private Dictionary<int, ItemData> itemDic; // 보유하고 있는 장비(DataIndex, ItemData)를 해쉬테이블에 저장
    private int m_slotCount;
    public ItemInvenData()
	{
	}

    public int SlotCount
    {
        set { m_slotCount = value; }
        get { return m_slotCount; }
    }

    public void Init()
    {
        this.itemDic = new Dictionary<int, ItemData>();
    }

    public Dictionary<int, ItemData> GetList()
    {
        return GetRealInvenList();
    }

    public int GetCount()
    {
        return GetRealInvenList().Count;
    }

    /// <summary>
    /// Builds a new dictionary on every call and copies only entries whose isEquipCharacter is
    /// false. GetList and GetCount therefore each pay for a full scan, and adding or removing
    /// entries in the result does not change itemDic.
    /// </summary>
    public Dictionary<int, ItemData> GetRealInvenList()
    {
        Dictionary<int, ItemData> retDic = new Dictionary<int, ItemData>();
        //장비중인 아이템은 리턴하지 않는다.
        Dictionary<int, ItemData>.Enumerator iter = itemDic.GetEnumerator();
        while (iter.MoveNext())
        {
            if (!iter.Current.Value.isEquipCharacter)
            {
                retDic.Add(iter.Current.Key, iter.Current.Value);
            }
        }

        return retDic;
    }

    public void Clear()
    {
        itemDic.Clear();
    }

    /// <summary>
    ///	서버에서 관리하는 아이템 인덱스
    /// </summary>
    public ItemData GetByDbIndex(int DbIndex)
    {
        if (null == itemDic)
            return null;

        if (itemDic.ContainsKey(DbIndex))
            return itemDic[DbIndex];

        return null;
    }

    /// <summary>
    /// 테이블 인덱스 찾기
    /// </summary>
    public ItemData GetByTableIndex(int itemIndex)
    {
        if (null == itemDic)
            return null;

        Dictionary<int, ItemData>.Enumerator iter = itemDic.GetEnumerator();
        while (iter.MoveNext())
        {
            // Linear scan that returns the first entry whose tableIndex matches. If several items
            // share a table index, which one comes back depends on the dictionary's enumeration
            // order.
            if (iter.Current.Value.tableIndex.Equals(itemIndex))
                return iter.Current.Value;
        }

        return null;
    }

    public void SetItemLockData(int DbIndex, bool isLock)
    {
        ItemData data=GetByDbIndex(DbIndex);
        data.isLock = isLock;
    }

    public void Add(ItemData data)
    {
        //dataIndex는 무조건 0보다 커야한다.
        if (data.dataIndex <= 0 || data.tableData == null)
        {
            Debuger.Log("Is invalid item info! (dataIndex : " + data.dataIndex + ")");
            return;
        }

        if (data.tableData != null)
        {
            if (data.tableData.tableIndex <= 0)
            {
                Debuger.Log("Is invalid item info! (xmlIndex : " + data.tableData.tableIndex + ")");
                return;
            }
        }

        // Consumable items stack: if a held item has the same table index, only its amount grows
        // and the incoming ItemData is not stored. For example, holding 3 and adding 2 gives
        // amount 5 on the existing entry. Other categories are stored by dataIndex, and a repeated
        // dataIndex is logged and ignored.
        ItemData existItem = GetByTableIndex(data.tableData.tableIndex);
        if (existItem != null && data.tableData.category.Equals(NobDefine.ITEM_CATEGORY.Consume))
        {
            existItem.amount += data.amount;
        }
        else
        {
            if (itemDic.ContainsKey(data.dataIndex))
            {
                Debuger.Log("haven't item, but exist dataindex : " + data.dataIndex + ", " + data.tableIndex);
            }
            else
            {
                itemDic.Add(data.dataIndex, data);
            }
        }
    }

    public void Remove(int DBIndex)
    {
        itemDic.Remove(DBIndex);
    }

    public int Subtract(int DataIndex, int RemoveCount = 1)
    {
        Dictionary<int, ItemData>.Enumerator iter = itemDic.GetEnumerator();
        while (iter.MoveNext())
        {
            ItemData data = iter.Current.Value;
            if (data.dataIndex.Equals(DataIndex))
            {
                // Returns the remaining count. With amount 3, RemoveCount 3 gives 0 and removes
                // the entry; RemoveCount 5 gives -2 and leaves the amount at 3. A result of -1
                // means no entry matched.
                int c = data.amount - RemoveCount;
                if (c.Equals(0))
                {
                    // The method returns right after this removal, so the enumerator is never
                    // advanced over the changed dictionary.
                    itemDic.Remove(DataIndex);
                }
                else if (c < 0)
                {
                    Debuger.Log("ERROR Message : Item Count < 0");
                }
                else
                {
                    data.amount = c;
                }

                return c;
            }
        }
        return -1;
    }
        
    public List<ItemData> FindEquipItem(int charDBIndex)
    {
        List<ItemData> equipItem = new List<ItemData>();
        // A character index of zero or less returns an empty list without scanning.
        if (charDBIndex <= 0)
            return equipItem;

        Dictionary<int, ItemData>.Enumerator iter = itemDic.GetEnumerator();
        while (iter.MoveNext())
        {
            ItemData data = iter.Current.Value;
            if (data.equipedCharDbIndex.Equals(charDBIndex))
                equipItem.Add(data);
        }
        return equipItem;
    }

    public void FindSetItem(int charDBIndex)
    {
        List<ItemData> equipItem = FindEquipItem(charDBIndex);
        for (int i = 0; i < equipItem.Count; i++)
        {
            if (equipItem[i].tableData.setIndex.Equals(0))
                continue;
        }
    }

    /// <summary>
    /// Clears isNew on every stored item, equipped ones included.
    /// </summary>
    public void SetItemNewFlag()
    {
        Dictionary<int, ItemData>.Enumerator iter = itemDic.GetEnumerator();
        while (iter.MoveNext())
        {
            ItemData data = iter.Current.Value;
            if (data.isNew)
            {
                data.isNew = false;
            }
        }
    }

    public bool isNewItem()
    {
        Dictionary<int, ItemData>.Enumerator iter = itemDic.GetEnumerator();
        while (iter.MoveNext())
        {
            ItemData data = iter.Current.Value;
            if (data.isNew)
                return true;
        }
        return false;
    }
}
