/*
 * When this object is disabled, each direct child that has a UIToggle is set back to its
 * startsActive value.
 */
using UnityEngine;

public class ToggleInit : MonoBehaviour
{
    void OnDisable()
    {
        for (int i = 0; i < transform.childCount; ++i)
            if (transform.GetChild(i).GetComponent<UIToggle>() != null)
            {
                UIToggle tog = transform.GetChild(i).GetComponent<UIToggle>();
                tog.Set(tog.startsActive);
            }
    }
}
