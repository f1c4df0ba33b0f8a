/*
 * Draws one item slot from an ItemData. UiInit caches the Rank, icon and str children and blanks
 * them. SetData then fills them from the item's table data, or falls back to placeholders, and
 * OnCleanData blanks them again. UiInit must run before SetData or OnCleanData, because both use
 * the cached widgets. An optional button on the slot forwards clicks to whatever target SetMetrod
 * registers.
 */
using UnityEngine;

public class LightWeightSlot : MonoBehaviour
{
    UISprite rank;
    UISprite icon;
    UILabel m_lbStr;
	NoblessButton m_btn;
	/// <summary>
	/// Objects shown only while the slot has no usable item: SetData makes each one active exactly
	/// when data or its tableData is null.
	/// </summary>
	public GameObject[] m_deActivaleObject;

	public int dataIndex
	{
		get;
		protected set;
	}

	public ItemData m_data
	{
		get;
		protected set;
	}

	public void UiInit()
	{
        rank = transform.Find("Rank").GetComponent<UISprite>();
        rank.spriteName = string.Empty;
        icon = transform.Find("icon").GetComponent<UISprite>();
        icon.spriteName = string.Empty;
        m_lbStr = transform.Find("str").GetComponent<UILabel>();
        m_lbStr.text = string.Empty;
        m_btn = GetComponent<NoblessButton>();

		if (m_btn != null)
		{
			// Sizes the click collider to the icon so the hit area matches the drawn slot; this
			// needs a BoxCollider on the same object as the button.
			GetComponent<BoxCollider>().size = icon.localSize;
			m_btn.IsScaleChange = false;
		}
	}

	public void SetMetrod(GameObject target, string function)
	{
		if (m_btn != null)
			m_btn.setMethod(target, function, string.Empty, string.Empty);
	}

	public void SetData(ItemData data)
    {
		m_data = data;
		string icon = "0";
        string rank = "0";
        string str = string.Empty;
		dataIndex = 0;
		bool activing = data != null && data.tableData != null;
		if (activing == true)
		{
			dataIndex = data.dataIndex;
			icon = data.tableData.iconName;
			rank = Util.CombineString("Rank0", ((int)data.tableData.grade).ToString());
			// Enchant level 0 leaves the label empty; level 5 shows +5.
			if (data.enchant_lv != 0)
				str = "+" + data.enchant_lv;
		}
		for (int i = 0; i < m_deActivaleObject.Length; i++)
			m_deActivaleObject[i].SetActive(!activing);

		m_lbStr.text = str;
        this.icon.spriteName = icon;
        this.rank.spriteName = rank;
		this.rank.MakePixelPerfect();
    }

	public void OnCleanData()
	{
		m_lbStr.text = string.Empty;
        icon.spriteName = string.Empty;
        rank.spriteName = string.Empty;
	}
}
