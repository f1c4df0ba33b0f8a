/*
 * Keeps a vertical column of reward box counters. Init binds four fixed reward ids to the children
 * Box0 to Box3, sets their count labels to 0 and hides them. AddRewardBox shows a box the first
 * time its id arrives, stacks boxes downward in arrival order, and adds to the count stored in the
 * box's label. GetDropBoxUIScreenPosition converts a box's world position to screen space with the
 * given camera.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using NobTableData;

public class UIRewardBox : MonoBehaviour
{
    /// <summary>
    /// Vertical step between boxes: the first box shown sits at y 0, the second at -70, the third
    /// at -140.
    /// </summary>
    private const float UI_POS_GAPY = -70f;

    private Transform m_transform;

    // index, object
    Dictionary<int, GameObject> m_objectList;
    /// <summary>
    /// Y position for the next box to become visible; only Init resets it to 0.
    /// </summary>
    private float m_uiPosY;

    //==================================
    // public
    //==================================

    public void Init()
    {
        m_transform = transform;

        m_objectList = new Dictionary<int, GameObject>();

        m_objectList.Add(2041001, m_transform.Find("Box0").gameObject);
        m_objectList.Add(2041002, m_transform.Find("Box1").gameObject);
        m_objectList.Add(2041003, m_transform.Find("Box2").gameObject);
        m_objectList.Add(2041004, m_transform.Find("Box3").gameObject);

        Dictionary<int, GameObject>.Enumerator it = m_objectList.GetEnumerator();
        while (it.MoveNext())
        {
            it.Current.Value.transform.Find("Count").GetComponent<UILabel>().text = "0";
            it.Current.Value.SetActive(false);
        }

        m_uiPosY = 0;
    }

    public void AddRewardBox(int boxIndex, int count)
    {
        // Ids other than the four registered in Init are ignored.
        if (m_objectList.ContainsKey(boxIndex))
        {
            // Only a box's first activation takes a new row, so later rewards with the same id
            // keep their place.
            if ( false == m_objectList[boxIndex].activeSelf)
            {
                m_objectList[boxIndex].transform.localPosition = new Vector3(0, m_uiPosY, 0);
                m_uiPosY += UI_POS_GAPY;
            }
            
            m_objectList[boxIndex].SetActive(true);
            UILabel countLabel = m_objectList[boxIndex].transform.Find("Count").GetComponent<UILabel>();
            // The running count lives only in the label text: a label showing 3 plus a count of 2
            // gives 5.
            int c = Convert.ToInt32(countLabel.text);

            c += count;
            countLabel.text = c.ToString();

            // A zero or negative count changes the number but plays no effect or punch.
            if (count > 0)
            {
                GameObject effect = ResourcesLoader.InstantiateAndReAssignShader("Effect/DungeonEffect/Box_Reward");
                effect.AddComponent<EffectAutoDestroy>();
                effect.transform.parent = m_objectList[boxIndex].transform;
                effect.transform.localScale = Vector3.one;
                effect.transform.localPosition = Vector3.zero;
                iTween.PunchScale(m_objectList[boxIndex], new Vector3(1.5f, 1.5f, 1.5f), 0.49f);
            }
        }
    }

    public Vector3 GetDropBoxUIScreenPosition(int boxIndex, Camera uiCam)
    {
        // An unregistered id throws KeyNotFoundException here, unlike in AddRewardBox.
        return uiCam.WorldToScreenPoint(m_objectList[boxIndex].transform.position);
    }
}
