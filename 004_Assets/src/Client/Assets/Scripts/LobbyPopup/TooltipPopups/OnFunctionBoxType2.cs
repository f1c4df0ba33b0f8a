/*
 * Shows a character slot with its name, current level, and the level after transcendence. Init
 * creates the slot and hides the box, Set fills it and shows it, and Close hides it.
 */
using UnityEngine;

/// <summary>
/// 캐릭터 육성/한계돌파 전후 스텟 비교정보를 표시해 줄 팝업
/// Component on LobbyPopupBox/TooltipPopup/FunctionBoxType2 
/// </summary>
public class OnFunctionBoxType2 : MonoBehaviour
{    
    Transform m_transform;
    
    UILabel m_lbName;
    UILabel m_lbCurLevel;
    UILabel m_lbTranLevel;

    SlotData m_slotData;
    
    public void Init()
    {
        m_transform = transform;        
        m_lbName = m_transform.Find("name").GetComponent<UILabel>();
        m_lbCurLevel = m_transform.Find("curLevel").GetComponent<UILabel>();
        m_lbTranLevel = m_transform.Find("tranLevel").GetComponent<UILabel>();

        GameObject slotObj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;        
        slotObj.transform.parent = m_transform;
        slotObj.transform.localPosition = new Vector3(0f, 140f, 0f);
        slotObj.transform.localScale = Vector3.one;
		m_slotData = slotObj.GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty", false);

        NGUITools.SetActive(gameObject, false);
    }
    
    public void Set(CharData charData)
    {        
        m_slotData.SetCharData(charData, false, false, false, false);

        m_lbName.text = charData.tableData.name;
        m_lbCurLevel.text = charData.level.ToString();
        // The transcended level is the current level plus a fixed constant. With a constant of 10,
        // level 50 would show 60.
        m_lbTranLevel.text = (charData.level + NobDefine.Constant.LEVEL_BY_TRANCENDENCE).ToString();

        NGUITools.SetActive(gameObject, true);
    }

    public void Close()
    {
        NGUITools.SetActive(gameObject, false);
    }    
}
