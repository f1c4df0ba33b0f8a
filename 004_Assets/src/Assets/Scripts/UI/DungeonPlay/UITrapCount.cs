/*
 * Manages up to five trap countdown rows on screen. Init adds a UITrapSlot to each child Slot0 to
 * Slot4 and puts it in a pool. AddTrapSlot takes a pooled slot, appends it to the active list and
 * starts it at its row, and a slot that runs out calls RemoveTrapSlot to return itself. After any
 * change, UpdateCoroutine waits until no active iTween remains under this object, then moves every
 * active slot to the row for its list index so the rows close up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UITrapCount : MonoBehaviour
{
    private const int MAX_SLOT_COUNT = 5;

    private Transform m_transform;

    private Queue<UITrapSlot> m_slotPool;
    private List<UITrapSlot> m_slotList;

    private bool m_needUpdatePosition;

    public void Init()
    {
        m_transform = transform;
        m_slotPool = new Queue<UITrapSlot>();
        for (int i = 0; i < MAX_SLOT_COUNT; ++i)
        {
            Transform slotRoot = m_transform.Find("Slot" + i);
            UITrapSlot slot = slotRoot.gameObject.AddComponent<UITrapSlot>();
            slot.Init(this);
            m_slotPool.Enqueue(slot);
        }

        m_slotList = new List<UITrapSlot>();
    }

    public void AddTrapSlot(TrapBase trap)
    {
        // With all five slots in use, later traps get no row.
        if (m_slotPool.Count <= 0)
            return;

        UITrapSlot slot = m_slotPool.Dequeue();
        m_slotList.Add(slot);
        // The new slot's row comes from its index in the active list.
        slot.StartSlot(trap, GetPosY(m_slotList.Count - 1));
        m_needUpdatePosition = true;
    }

    public void RemoveTrapSlot(UITrapSlot slot)
    {
        m_slotList.Remove(slot);
        m_slotPool.Enqueue(slot);
        m_needUpdatePosition = true;
    }

    private void UpdatePosition()
    {
        for ( int i = 0; i < m_slotList.Count; ++i)
        {
            Hashtable args = new Hashtable();
            args.Add("position", new Vector3(-530, GetPosY(i), 0));
            args.Add("islocal", true);
            args.Add("time", 0.3f);
            iTween.MoveTo(m_slotList[i].gameObject, args);
        }
        
        m_needUpdatePosition = false;
    }

    public void UpdateCoroutine(float deltaTime)
    {
        bool needCorrectPos = false;
        if (m_needUpdatePosition)
        {
            // Only iTweens on active objects are found. While any slide is still running, the
            // re-layout waits for a later update.
            iTween anim = m_transform.GetComponentInChildren<iTween>(false);
            if (null == anim)
                needCorrectPos = true;
        }

        for ( int i = 0; i < m_slotList.Count; ++i )
        {
            if (needCorrectPos)
            {
                m_slotList[i].UpdatePosition(GetPosY(i));
            }
            m_slotList[i].UpdateCoroutine(deltaTime);
        }

        if ( needCorrectPos )
        {
            m_needUpdatePosition = false;
        }
    }

    private float GetPosY(int index)
    {
        // Row y for a list index: 140 for index 0, 82 for index 1, down to -92 for index 4.
        return 140f - (index * 58f);
    }
}
