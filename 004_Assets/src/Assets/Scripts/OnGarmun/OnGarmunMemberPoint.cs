/*
 * Shows a member-point panel with a scrollable grid of rows cloned from one child row template.
 * Show runs Init the first time to find the grid and the template, and AddSlot grows the row list
 * by cloning that template.
 */
using noblesse;
using UnityEngine;

using System.Collections.Generic;

public class OnGarmunMemberPoint : MonoBehaviour {

    private Transform m_transform;
    private UIScrollView m_scroll;
    private UIGrid m_grid;

    private MemberPointRender m_memberPointRender;
    private List<MemberPointRender> list_memberPoint;

    /// <summary>
    /// Reached only from Show, and only while m_transform is unset, so the lookups happen once.
    /// </summary>
    private void Init()
    {
        m_transform = transform;
        
        m_scroll = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.Find("ScrollView/grid").GetComponent<UIGrid>();
        list_memberPoint = new List<MemberPointRender>();

        //instance
        m_memberPointRender = m_transform.Find("ScrollView/grid/child").GetComponent<MemberPointRender>();
        m_memberPointRender.Init();

        list_memberPoint.Add(m_memberPointRender);
    }

    public void Show()
    {
        if (m_transform == null)
            Init();
        m_transform.gameObject.SetActive(true);

        
    }


    void AddSlot(int count)
    {
        Transform root = m_memberPointRender.transform;

        // Clones the template until the list holds count rows: with 1 row and count 4 it adds 3
        // hidden rows, and a count at or below the current size adds none.
        for (int i = list_memberPoint.Count; i < count; i++)
        {
            Transform child = Transform.Instantiate(root) as Transform;
            MemberPointRender MemberPointRender = child.GetComponent<MemberPointRender>();
            MemberPointRender.Init();
            list_memberPoint.Add(MemberPointRender);
            
            child.parent = m_grid.transform;
            child.localScale = Vector3.one;
            child.localPosition = Vector3.zero;

            child.gameObject.SetActive(false);
        }

        m_grid.Reposition();
    }
}
