/*
 * Shows a skill slot with its name and the gold and scroll costs of enhancing it. Init creates the
 * slot and hides the box, Set fills it and shows it, and Close hides it.
 */
using UnityEngine;

/// <summary>
/// 스킬 강화시에 골드/주문서 사용량을 표시할 FunctionBox
/// </summary>
public class OnFunctionBoxType3 : MonoBehaviour
{
    Transform m_transform;

    UILabel m_lbName;
    UILabel m_lbGoldAmount;
    UILabel m_lbScrollAmount;

    SlotData m_slotData;

    // init
    public void Init()
    {
        m_transform = transform;
        m_lbName = m_transform.Find("name").GetComponent<UILabel>();
        m_lbGoldAmount = m_transform.Find("Value_Gold").GetComponent<UILabel>();
        m_lbScrollAmount = m_transform.Find("Value_Scroll").GetComponent<UILabel>();

        GameObject slotObj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        slotObj.transform.parent = m_transform;
        slotObj.transform.localPosition = new Vector3(0f, 114f, 0f);
        slotObj.transform.localScale = Vector3.one;
		m_slotData = slotObj.GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty", false);

        NGUITools.SetActive(gameObject, false);
    }

    public void Set(SkillData skillData, int GoldAmount, int ScrollAmount)
    {
        m_slotData.SetSkillData(skillData, false, true, false);
        // At enchant 0 the plain name is shown; otherwise "LV" and the level are appended with no
        // space, so level 3 gives "NameLV3".
        m_lbName.text = skillData.enchant == 0 ? skillData.tableData.name : Util.CombineString(skillData.tableData.name, "LV", skillData.enchant.ToString());
        // The costs are shown as given, without any check against the player's holdings.
        m_lbGoldAmount.text = GoldAmount.ToString();
        m_lbScrollAmount.text = ScrollAmount.ToString();

        NGUITools.SetActive(gameObject, true);
    }

    public void Close()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
