/*
 * Shared base for the sub-item popups. UiInit collects every LightWeightSlot child, including
 * inactive ones, initialises them, wires an optional BtnClose child, and keeps the scroll view
 * that subclasses read selections from. SetSlotData fills one slot by index. Closing hides the
 * popup and dispatches a close event that carries the popup itself.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;

public class PopupSubItemBase : UnionAssets.FLE.EventDispatcher
{
    protected ItemScrollView m_ItemScrollList;

    protected List<LightWeightSlot> m_SlotList;

    public virtual void UiInit(ItemScrollView scroll)
    {
        m_SlotList = new List<LightWeightSlot>(transform.GetComponentsInChildren<LightWeightSlot>(true));
        for(int i=0;i< m_SlotList.Count; i++)
        {
            m_SlotList[i].UiInit();
        }

        if (transform.Find("BtnClose"))
            transform.Find("BtnClose").GetComponent<NoblessButton>().setMethod(gameObject, "OnClickClose");
        m_ItemScrollList = scroll;
    }

    public virtual void SetActive(bool b)
    {
        gameObject.SetActive(b);
    }

    public virtual void SetSlotData(int idx,ItemData data, bool requireHilight)
    {
		// An index past the slot list is logged and ignored instead of throwing.
		if (idx >= m_SlotList.Count)
		{
			Debuger.LogError("count over : " + idx + ", " + m_SlotList.Count);
			return;
		}
        m_SlotList[idx].SetData(data);
    }

    protected void OnClickClose()
    {
        SetActive(false);
        dispatch("close", this as object);
    }
}
