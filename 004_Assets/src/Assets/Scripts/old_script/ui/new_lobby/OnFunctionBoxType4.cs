/*
 * Shows two character slots side by side with their names, one for a target character and one for
 * a material character. Init must run once first: it caches the two name labels, spawns both slots
 * from the shared slot prefab under this object and hides the panel. Set then fills both slots and
 * names and shows the panel, and Close hides it again.
 */
using UnityEngine;

/// <summary>
/// 천장효과 UI
/// </summary>
public class OnFunctionBoxType4 : MonoBehaviour
{
    private Transform m_transform;

    private UILabel m_lbTargetName;		//!<대상캐릭터 이름
    private UILabel m_lbMaterialName;	//!<재료 캐릭터의 이름

    private SlotData m_slotData_Target;			//!<대상캐릭터 슬롯
    private SlotData m_slotData_Material;		//!<재료사용 캐릭터 슬롯

    public void Init()
    {
        m_transform = transform;

        m_lbTargetName = m_transform.Find("name_target").GetComponent<UILabel>();
        m_lbMaterialName = m_transform.Find("name_material").GetComponent<UILabel>();

        // Each slot is a new instance of the common slot prefab parented here; the two differ only
        // in x position (-126 versus 126), which places them on either side of the panel's center.
        GameObject go = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        go.transform.parent = m_transform;
        go.transform.localPosition = new Vector3(-126f, 140f, 0f);
        go.transform.localScale = Vector3.one;

        m_slotData_Target = go.GetComponent<SlotData>();
        m_slotData_Target.Init(true, null, "empty");

        GameObject go2 = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        go2.transform.parent = m_transform;
        go2.transform.localPosition = new Vector3(126f, 140f, 0f);
        go2.transform.localScale = Vector3.one;

        m_slotData_Material = go2.GetComponent<SlotData>();
        m_slotData_Material.Init(true, null, "empty");

        NGUITools.SetActive(transform.gameObject, false);
    }

    public void Set(CharData charData1, CharData charData2)
    {
        m_slotData_Target.SetCharData(charData1, false, false, false);
        m_lbTargetName.text = charData1.tableData.name;

        m_slotData_Material.SetCharData(charData2, false, false, false);
        m_lbMaterialName.text = charData2.tableData.name;

        NGUITools.SetActive(transform.gameObject, true);
    }

    public void Close()
    {
        NGUITools.SetActive(transform.gameObject, false);
    }
}
