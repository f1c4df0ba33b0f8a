/*
 * One row of a BetterDropDownMenu list. When the row is clicked, it passes itself to the menu's
 * OnSelectItem.
 */
using UnityEngine;

public class BetterDropDownItemRenderer : MonoBehaviour
{
	private BetterDropDownMenu m_menu;
	private UILabel m_label;

	private int m_index;
	private string m_name;

	public int Index
	{
		get { return m_index; }
	}

	public string Name
	{
		get { return m_name; }
	}

	public void Init(BetterDropDownMenu menu)
	{
		m_menu = menu;
		// SetData writes to this label, so Init must run before SetData.
		m_label = transform.Find("Label").GetComponent<UILabel>();
		GetComponent<NoblessButton>().setMethod(gameObject, "OnClickItem");
	}

	public void SetData(int index, string name)
	{
		m_index = index;
		m_name = name;
		m_label.text = name;
	}

	void OnClickItem(GameObject go)
	{
		m_menu.OnSelectItem(this);
	}
}
