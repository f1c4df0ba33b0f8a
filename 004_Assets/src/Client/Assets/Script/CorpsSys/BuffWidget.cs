/*
 * Lets the player pick buffs from a list of toggles, each carrying a buff flag and a gold cost in
 * a BuffFlagComponent. SetToggleByFlag checks the toggles that match a flag set or blocks the
 * list, and GetCost adds up the checked toggles into a total cost and a combined flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuffFlagComponent : MonoBehaviour
{
    public NobDefine.Buff_Flag flag;
    public int cost;

    UILabel lbCost;

    public void Init()
    {
        lbCost = this.transform.Find("LabelGold").GetComponent<UILabel>();
        // Shows the cost with comma grouping.
        lbCost.text = Util.NumToCommaStr(cost); ;
    }
}



public class BuffWidget : MonoBehaviour
{
    List<UIToggle> m_toggles;
    Transform m_blockObject;

    public void Init()
    {
        // Every toggle found, inactive ones included, needs a BuffFlagComponent, since Init and
        // GetCost read it without a check.
        m_toggles = new List<UIToggle>(this.transform.GetComponentsInChildren<UIToggle>(true));

        foreach (UIToggle toggle in m_toggles)
        {
            toggle.GetComponent<BuffFlagComponent>().Init();
            toggle.onChange.Add(new EventDelegate(this, "OnClickToggle"));
        }

        m_blockObject = this.transform.Find("ScrollView/Block");
        m_blockObject.gameObject.SetActive(false);
    }

    public void Clear()
    {
        foreach (UIToggle toggle in m_toggles)
        {
            toggle.value = false;
        }
    }

    public void SetToggleByFlag(NobDefine.Buff_Flag flag, bool isUsable)
    {
        if (isUsable)
        {
            m_blockObject.gameObject.SetActive(false);

            for (int i = 0; i < m_toggles.Count; i++)
            {
                NobDefine.Buff_Flag raidBuff = m_toggles[i].GetComponent<BuffFlagComponent>().flag;

                // A toggle is checked when its flag shares any bit with flag.
                bool isContain = (raidBuff & flag) != 0;
                m_toggles[i].value = isContain;
            }
        }
        else
        {
            // When unusable, the block object is shown over the list and every toggle is cleared.
            m_blockObject.gameObject.SetActive(true);

            for (int i = 0; i < m_toggles.Count; i++)
            {
                m_toggles[i].value = false;
            }
        }
    }

    public void OnClickToggle()
    {
        Singleton<SoundManager>.Instance.PlayUISound("ui_select");

    }

    public void GetCost(out int sumValue, out NobDefine.Buff_Flag flag)
    {
        // With nothing checked the result is a cost of 0 and None.
        flag = NobDefine.Buff_Flag.None;
        sumValue = 0;

        foreach (UIToggle toggle in m_toggles)
        {
            if (toggle.value)
            {
                sumValue += toggle.GetComponent<BuffFlagComponent>().cost;
                flag |= toggle.GetComponent<BuffFlagComponent>().flag;
            }
        }
    }

}
