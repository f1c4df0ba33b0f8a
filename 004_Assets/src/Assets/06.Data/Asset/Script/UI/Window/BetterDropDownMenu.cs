/*
 * A drop-down built from its own child objects. Init finds the label, the list, the grid and a
 * template row, which it keeps hidden. The list is rebuilt by calling Clear, then Add once per
 * entry, then Reset. Rows are pooled: Clear hides them and rewinds the count, and Add reuses
 * hidden rows before it clones the template. Clicking the menu toggles the list. Picking a row
 * sets the label, hides the list and calls the change callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BetterDropDownMenu : MonoBehaviour
{
	private Action<BetterDropDownItemRenderer> m_onChange;

	private UILabel m_lbSelected;
	private GameObject m_list;
	private UIGrid m_grid;
	private BetterDropDownItemRenderer m_itemPrefab;

	private List<BetterDropDownItemRenderer> m_items = new List<BetterDropDownItemRenderer>();
	private int m_itemCount;

	public void Init(Action<BetterDropDownItemRenderer> onChange)
	{
		m_onChange = onChange;

		m_lbSelected = transform.Find("Label").GetComponent<UILabel>();
		m_list = transform.Find("List").gameObject;
		m_grid = m_list.transform.Find("Grid").GetComponent<UIGrid>();
		m_itemPrefab = m_grid.transform.Find("Item").GetComponent<BetterDropDownItemRenderer>();
		// The template stays hidden, so only its clones ever show.
		m_itemPrefab.gameObject.SetActive(false);

		GetComponent<NoblessButton>().setMethod(gameObject, "OnClickMenu");
		m_list.SetActive(false);
	}

	public void Clear()
	{
		for (int i = 0; i < m_items.Count; i++)
		{
			m_items[i].gameObject.SetActive(false);
		}
		m_itemCount = 0;
		m_lbSelected.text = string.Empty;
		m_list.SetActive(false);
	}

	public void Add(int index, string name)
	{
		BetterDropDownItemRenderer item;
		// A pooled row is reused while any remain past the live count. For example, with 5 rows
		// pooled after Clear, the first 5 Adds reuse rows and the 6th clones a new one.
		if (m_itemCount < m_items.Count)
		{
			item = m_items[m_itemCount];
		}
		else
		{
			GameObject clone = Instantiate(m_itemPrefab.gameObject) as GameObject;
			clone.transform.parent = m_grid.transform;
			clone.transform.localScale = Vector3.one;
			clone.transform.localPosition = Vector3.zero;
			item = clone.GetComponent<BetterDropDownItemRenderer>();
			item.Init(this);
			m_items.Add(item);
		}

		item.SetData(index, name);
		item.gameObject.SetActive(true);
		m_itemCount++;
	}

	public void Reset()
	{
		m_grid.Reposition();
		m_list.SetActive(false);
		// This shows the first row's name but does not call the change callback.
		m_lbSelected.text = (m_itemCount > 0) ? m_items[0].Name : string.Empty;
	}

	void OnClickMenu(GameObject go)
	{
		m_list.SetActive(!m_list.activeSelf);
	}

	public void OnSelectItem(BetterDropDownItemRenderer item)
	{
		m_lbSelected.text = item.Name;
		m_list.SetActive(false);

		if (m_onChange != null)
			m_onChange(item);
	}
}
