/*
 * One trap countdown row, owned by UITrapCount. StartSlot shows the trap's localized name and
 * remaining warning time, and slides the row in from x -740 to -530. UpdateCoroutine, driven by
 * the manager, refreshes the number on each update. When the warning time reaches zero it gives
 * the slot back to the manager and hides it.
 */
using UnityEngine;
using System.Collections;
using NobDefine;

public class UITrapSlot : MonoBehaviour
{
    private Transform m_transform;

    private UITrapCount m_slotManager;

    private TrapBase m_trapBase;
    
    // ui object
    private UILabel m_name;
    private UILabel m_time;

    public void Init(UITrapCount manager)
    {
        m_transform = transform;
        m_name = m_transform.Find("Name").GetComponent<UILabel>();
        m_time = m_transform.Find("Time").GetComponent<UILabel>();
        m_slotManager = manager;

        SetActive(false);
    }

    public void SetActive(bool b)
    {
        NGUITools.SetActive(m_transform.gameObject, b);
    }

    public void StartSlot(TrapBase trap, float posY)
    {
        SetActive(true);
        m_trapBase = trap;

        m_name.text = GetTrapName(trap.GetData().type);

        // Shows the truncated time plus one: 2.3s left shows 3, and 0.4s shows 1. Zero never
        // shows, because the slot ends at 0.
        int time = (int)(m_trapBase.GetLeftWarningTime() + 1);
        m_time.text = time.ToString();

        m_transform.localPosition = new Vector3(-740, posY, 0);

        Hashtable args = new Hashtable();
        args.Add("position", new Vector3(-530, posY, 0));
        args.Add("islocal", true);
        args.Add("easetype", iTween.EaseType.easeOutBack);
        args.Add("time", 0.3f);
        iTween.MoveTo(m_transform.gameObject, args);
    }

    public void UpdateCoroutine(float deltaTime)
    {
        if (m_transform.gameObject.activeSelf && null != m_trapBase)
        {
            float leftTime = m_trapBase.GetLeftWarningTime();
            // A warning time of zero or less ends the slot.
            if (leftTime <= 0)
            {
                EndSlot();
            }
            else
            {
                m_time.text = ((int)(leftTime + 1)).ToString();
            }
        }
    }

    /// <summary>
    /// Moves to a new row over 0.3s with iTween's default easing, unlike the easeOutBack used for
    /// the entry slide.
    /// </summary>
    public void UpdatePosition(float posY)
    {
        Hashtable args = new Hashtable();
        args.Add("position", new Vector3(-530, posY, 0));
        args.Add("islocal", true);
        args.Add("time", 0.3f);
        iTween.MoveTo(this.gameObject, args);
    }

    private void EndSlot()
    {
        // Back in the pool before hiding, so the next AddTrapSlot can reuse it.
        m_slotManager.RemoveTrapSlot(this);
        SetActive(false);
    }

    private string GetTrapName(TRAP_TYPE type)
    {
        // The key is the prefix plus the type's integer value: type 3 gives TrapName.03, and type
        // 12 gives TrapName.012.
        string key = "TrapName.0" + (int)type;
        return LanguageManager.GetText(key);
    }
}
