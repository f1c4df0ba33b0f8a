/*
 * Shows a pop-up describing one item. Init caches the name label, the set-effect label and five
 * option labels, adds a slot prefab as a child, and hides the box. set fills these from an
 * ItemData and shows the box, and close hides it again. Init must run before set or close, because
 * both use the cached references.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class StoneInfoBox : MonoBehaviour
{
	private Transform m_transform;

	private UILabel m_name;

	private UILabel m_setValue;

	private List<UILabel> list_value;

	private SlotData m_slotData;

	public void Init()
	{
		this.m_transform = base.transform;
		this.m_name = this.m_transform.Find("name").GetComponent<UILabel>();
		this.m_setValue = this.m_transform.Find("setEffect/value").GetComponent<UILabel>();
		this.list_value = new List<UILabel>();
		// Indices 1 through 5 give five labels, value1 to value5.
		for (int i = 1; i < 6; i++)
		{
			this.list_value.Add(this.m_transform.Find("value" + i).GetComponent<UILabel>());
		}
		UnityEngine.Object original = ResourcesLoader.Load("UI/Common/Slot");
		GameObject gameObject = UnityEngine.Object.Instantiate(original) as GameObject;
		gameObject.name = "item_slot";
		gameObject.transform.parent = this.m_transform;
		gameObject.transform.localPosition = new Vector3(-250f, 30f, 0f);
		gameObject.transform.localScale = Vector3.one;
		// The slot is found by the name assigned above, so the two must match.
		this.m_slotData = this.m_transform.Find("item_slot").GetComponent<SlotData>();
		this.m_slotData.Init(true, null, "empty", false);
		NGUITools.SetActive(this.m_transform.gameObject, false);
	}

	public void set(ItemData itemData)
	{
		if (itemData == null)
		{
			return;
		}
		// The labels are cleared first so that lines left by an earlier item with more options do
		// not remain.
		for (int i = 0; i < this.list_value.Count; i++)
		{
			this.list_value[i].text = string.Empty;
		}
		this.m_name.text = ((itemData.tableData.name != null) ? Util.CombineString(new string[]
		{
			"[E6DFB9]",
			itemData.tableData.name,
			"[-]"
		}) : "data not found");
		NobTableData.ItemSetData itemSetData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData(itemData.tableData.setIndex);
		this.m_setValue.text = string.Format(LanguageManager.GetText("UiText_254"), itemSetData.count, Util.GetStatTitleName(itemSetData.statType), (itemSetData.increaseAbilityRate * 100f).ToString("N2"));
		// Option j goes into label j. An item with two options fills value1 and value2 and leaves
		// the rest blank.
		for (int j = 0; j < itemData.optionList.Count; j++)
		{
			this.list_value[j].text = Util.GetMakeStringBloodStone(itemData, j);
		}
		this.m_slotData.SetItemData(itemData, false, false, true);
		NGUITools.SetActive(this.m_transform.gameObject, true);
	}

	public void close()
	{
		NGUITools.SetActive(this.m_transform.gameObject, false);
	}
}
