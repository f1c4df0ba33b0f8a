/*
 * Stores mailbox presents as PresentData keyed by dataIndex, with filtering by send type.
 * PostCount is a separate value that callers set. It is not derived from the dictionary, so it can
 * differ from GetCount. Init must run before Add, Remove, GetCount or Clear.
 */
using System.Collections.Generic;

public class PostData
{
    private Dictionary<int, PresentData> m_postList;
    private int m_postCount;

    public int PostCount
    {
        get
        {
            return m_postCount;
        }
        set
        {
            m_postCount = value;
        }
    }

    public void Init()
    {
        m_postList = new Dictionary<int, PresentData>();
    }

    public Dictionary<int, PresentData> GetList()
    {
        return m_postList;
    }

    public int GetCount()
    {
        return m_postList.Count;
    }

    public void Clear()
    {
        m_postList.Clear();
    }

    public PresentData GetByDataIndex(int DataIndex)
    {
        // This is the only method that checks for a missing dictionary; it returns null before
        // Init instead of throwing.
        if (m_postList == null) return null;

        if (m_postList.ContainsKey(DataIndex))
            return m_postList[DataIndex];
        return null;
    }

    public void Add(PresentData data)
    {
        // A dataIndex of zero or less is logged and rejected, so every stored key is positive.
        if (data.dataIndex <= 0)
        {
            Debuger.Log("Is invalid item info! (Dataindex : " + data.dataIndex + ")");
            return;
        }

        // The duplicate test is on the value through ContainsValue, a linear scan, not on the
        // dataIndex key.
        if (!m_postList.ContainsValue(data))
        {
            m_postList.Add(data.dataIndex, data);        }
    }

    public void Remove(int DataIndex)
    {
        if (m_postList.ContainsKey(DataIndex))
        {
            m_postList.Remove(DataIndex);
        }
    }

    /// <summary>
    /// Builds a new list on each call, holding only presents whose sendType equals type; it is
    /// empty when nothing matches.
    /// </summary>
    public List<PresentData> GetPostByType(NobDefine.PRESENT_TYPE type)
    {
        List<PresentData> tempList = new List<PresentData>();
        foreach (var item in m_postList)
        {
            if (item.Value.sendType == type)
                tempList.Add(item.Value);
        }
        return tempList;
    }

}
