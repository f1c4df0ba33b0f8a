/*
 * Shows one slot with a title and a name label. It is used either to report that a currency or
 * stamina type is short, or to present a single character or item. Init spawns the slot from the
 * common prefab and hides the panel. Each Set overload fills the labels and the slot and shows the
 * panel.
 */
using UnityEngine;

/// <summary>
/// 부족한 재화 보여주는 UI
/// </summary>
public class OnFunctionBoxType9 : MonoBehaviour
{
    private Transform m_transform;
    private UILabel m_lbTitle;			//!<제목
    private UILabel m_lbName;			//!<부족한 재화 이름
    private SlotData m_slotData;		//!<슬롯데이터

    public void Init()
    {
        m_transform = transform;

        m_lbTitle = m_transform.Find("lbTitle").GetComponent<UILabel>();
        m_lbName = m_transform.Find("lbName").GetComponent<UILabel>();

        GameObject go = Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
        go.transform.parent = m_transform;
        go.transform.localPosition = new Vector3(0f, 84f, 0f);
        go.transform.localScale = Vector3.one;
        
        m_slotData = go.GetComponent<SlotData>();
        m_slotData.Init(true, null, "empty");

        NGUITools.SetActive(transform.gameObject, false);
    }

    public void Set(NobDefine.ITEM_TYPE type)
    {
        // Each case formats the "sys.err.06" text with the item name key for that type; a type not
        // listed keeps the title from the previous call.
        switch (type)
        {
            case NobDefine.ITEM_TYPE.Ruby:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.1"));
                break;
            case NobDefine.ITEM_TYPE.Gold:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.2"));
                break;
            case NobDefine.ITEM_TYPE.Stamina_Secret:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.14"));
                break;
            case NobDefine.ITEM_TYPE.Stamina_Daily:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.13"));
                break;
            case NobDefine.ITEM_TYPE.Stamina_Story:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.11"));
                break;
            case NobDefine.ITEM_TYPE.Stamina_Wave:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.16"));
                break;
            case NobDefine.ITEM_TYPE.Stamina_PVP:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.12"));
                break;
            case NobDefine.ITEM_TYPE.Stamina_Tower:
                m_lbTitle.text = string.Format(LanguageManager.GetText("sys.err.06"), LanguageManager.GetText("ItName.17"));
                break;
        }

        // The name label is cleared because this form shows only the title and the slot.
        m_lbName.text = string.Empty;

        // The enum's integer value is used directly as the item table index for the slot.
        ItemData data = new ItemData((int)type);
        m_slotData.SetItemData(data, false, false, false);

        NGUITools.SetActive(transform.gameObject, true);
    }

    /// <summary>
    /// The title is fixed here; Amount only affects items, and characters ignore it.
    /// </summary>
    public void Set(int Index, bool isCharacter, int Amount = 0)
    {
        m_lbTitle.text = LanguageManager.GetText("UiText_636");

        if (isCharacter)
        {
            CharData data = new CharData(Index);
            m_lbName.text = data.tableData.name;
            m_slotData.SetCharData(data, false, false, false);
        }
        else
        {
            ItemData data = new ItemData(Index);
            // Amount 0 shows the bare name; Amount 5 shows the name, "x" and the formatted 5, with
            // no spaces around "x".
            m_lbName.text = (Amount == 0) ? data.tableData.name : Util.CombineString(new string[] { data.tableData.name, "x", Util.NumToCommaStr(Amount) });
            m_slotData.SetItemData(data, false, false, false);
        }

        NGUITools.SetActive(transform.gameObject, true);
    }
}
