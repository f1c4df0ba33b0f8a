/*
 * Info popup that, besides filling the base slot, redraws the TextGroup labels for whatever item
 * is placed there and passes the highlight flag through.
 */
using UnityEngine;

public class PopupSubItemInfo : PopupSubItemBase
{
    SubweaponItemInfoLabelGroup m_lbGroup;

    public override void UiInit(ItemScrollView scroll)
    {
        base.UiInit(scroll);

        m_lbGroup = transform.Find("TextGroup").GetComponent<SubweaponItemInfoLabelGroup>();
        m_lbGroup.UiInit();
    }

    public override void SetSlotData(int idx, ItemData data, bool requireHilight)
    {       
        base.SetSlotData(idx,data,requireHilight);
        m_lbGroup.Draw(data, requireHilight);
    }    
}
