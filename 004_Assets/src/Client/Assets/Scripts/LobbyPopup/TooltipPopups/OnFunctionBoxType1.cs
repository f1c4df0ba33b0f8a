/*
 * Fills the character and item detail tooltip box with a slot, default stats, and either enchant
 * or evolution details. Init must run first: it finds the child labels, creates the slot, and
 * hides the box. Each Set overload fills the slot, turns on at most one of the enchant and
 * evolution sections, and then shows the box; Close hides it.
 */
using UnityEngine;

/// <summary>
/// 캐릭터 상세보기시에 표시될 FunctionBox
/// 캐릭터 슬롯, 기본 스텟, 아이템 강화/진화 정보로 구성되어 있음.
/// </summary>
public class OnFunctionBoxType1 : MonoBehaviour
{
    Transform m_transform;
    OnDefaultStat m_defaultStat;
    SlotData m_slotData;

    Transform m_itemEnchantInfo;
    UILabel m_lbEnchant_Before; // 강화 전 스텟
    UILabel m_lbEnchant_After;  // 강화 후 스텟

    Transform m_itemEvolution;
    UILabel m_lbEvolution;      // 정령석 정보

    // init
    public void Init()
    {
        m_transform = transform;
        m_defaultStat = m_transform.Find("DefaultStat").GetComponent<OnDefaultStat>();
        m_defaultStat.Init();

        // The shared slot prefab is created once here and then reused by every Set call.
        GameObject slotObj = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        slotObj.transform.parent = m_transform;
        slotObj.transform.localPosition = new Vector3(0f, 140f, 0f);
        slotObj.transform.localScale = Vector3.one;
		m_slotData = slotObj.GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty", false);

        m_itemEnchantInfo = m_transform.Find("ItemEnchant");
        m_lbEnchant_Before = m_transform.Find("ItemEnchant/1").GetComponent<UILabel>();
        m_lbEnchant_After = m_transform.Find("ItemEnchant/2").GetComponent<UILabel>();

        m_itemEvolution = m_transform.Find("ItemEvolution");
        m_lbEvolution = m_transform.Find("ItemEvolution/label").GetComponent<UILabel>();

        NGUITools.SetActive(gameObject, false);
    }

    /// <summary>
    /// Character mode: shows the slot and stats only, with both item sections hidden.
    /// </summary>
    public void Set(CharData charData)
    {
        m_slotData.SetCharData(charData, false, false, false, false);
        m_defaultStat.Set(charData, "2EED1F");  // 초기스텟 색상값
        
        m_itemEnchantInfo.gameObject.SetActive(false);
        m_itemEvolution.gameObject.SetActive(false);
                
        NGUITools.SetActive(gameObject, true);
    }
    public void Set(ItemData itemData)
    {
        m_slotData.SetItemData(itemData, false, false, false);
        m_defaultStat.Set(null, "FFFFFF");

        // 등급별 정령이 정보 표시
        m_lbEvolution.text = Util.CombineString(Util.GetMakeStringBloodStone(itemData, 0), "\n");
        
        string par = string.Empty;
        switch (itemData.tableData.grade)
        {
            case NobDefine.ITEM_GRADE.C:
                {
                    par = LanguageManager.GetText("UiText_623");
                }                
                break;
            case NobDefine.ITEM_GRADE.B:
                {
                    par = LanguageManager.GetText("UiText_624");
                }
                break;
            case NobDefine.ITEM_GRADE.A:
                {
                    par = LanguageManager.GetText("UiText_625");
                }
                break;
            case NobDefine.ITEM_GRADE.S:
                {
                    par = LanguageManager.GetText("UiText_626");
                }                
                break;
            case NobDefine.ITEM_GRADE.SS:
                {
                    par = Util.CombineString(
                                                Util.GetMakeStringBloodStone(itemData, 1), "\n",
                                                Util.GetMakeStringBloodStone(itemData, 2), "\n",
                                                "[1DFF00FF]", LanguageManager.GetText("systemTxt.003"), "[-]");
                }                
                break;
        }

        m_lbEvolution.text += par;

        m_itemEnchantInfo.gameObject.SetActive(false);
        m_itemEvolution.gameObject.SetActive(true);

        NGUITools.SetActive(gameObject, true);
    }

    /// <summary>
    /// Enchant mode: shows the current level and resultEnchant side by side. For example,
    /// enchant_lv 3 and resultEnchant 4 show "+3" and "+4".
    /// </summary>
    public void Set(ItemData itemData, int resultEnchant)
    {
        // If the stone enchant window is unavailable, nothing changes and the box stays in its
        // previous state.
        if (EventLobbyCharacter.Instance == null || EventLobbyCharacter.Instance.m_trStoneEnchant == null )
			return;

        // 룬 강화/진화시 해당 값만 안전하게 가져와서 개수정리
        bool isSpecial = EventLobbyCharacter.Instance.m_trStoneEnchant.IsSpecialEnchant;
        // The special flag decides which of the item's two enchant levels is shown as the before
        // value.
        int itemEnchant = isSpecial ? itemData.special_enchant_lv : itemData.enchant_lv;

        m_slotData.SetItemData(itemData, false, false, false);
        m_defaultStat.Set(null, "FFFFFF");
        m_lbEnchant_Before.text = Util.CombineString("+", itemEnchant.ToString());
        m_lbEnchant_After.text = Util.CombineString("+", resultEnchant.ToString());
        m_itemEnchantInfo.gameObject.SetActive(true);
        m_itemEvolution.gameObject.SetActive(false);

        NGUITools.SetActive(gameObject, true);
    }

    public void Close()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
