/*
 * Fills up to four optional labels with a sub-weapon's name, base options and unique option title
 * and text, for the enchant and upgrade popups. UiInit must run before Draw; Draw looks up the
 * sub-item table row and formats the options at the item's enchant level.
 */
using UnityEngine;

/// <summary>
/// 서브웨폰 강화창에서 쓰이는 Label Group [ 서브웨폰 이름, 이름옆 (	+ n), 서브웨폰 옵션]
/// </summary>
public class SubweaponItemInfoLabelGroup : MonoBehaviour
{
	private UILabel m_lbItemName;
	private UILabel m_lbStatus;

	//강화옵션
	private UILabel m_lbSubOptionTitle;
	private UILabel m_lbSubOptionStatus;

	/// <summary>
	/// Each label is optional: a missing child leaves its field null, and every label that is found
	/// starts empty.
	/// </summary>
	public void UiInit()
	{
		Transform trf = null;

		trf = transform.Find("LabelItemName");
		if(trf != null)
		{
			m_lbItemName = trf.GetComponent<UILabel>();
		}

		trf = transform.Find("LabelStatus");
		if(trf != null)
		{
			m_lbStatus = trf.GetComponent<UILabel>();
		}

		trf = transform.Find("LabelSubOptionTitle");
		if(trf != null)
		{
			m_lbSubOptionTitle = trf.GetComponent<UILabel>();
		}

		trf = transform.Find("LabelSubOptionStatus");
		if(trf != null)
		{
			m_lbSubOptionStatus = trf.GetComponent<UILabel>();
		}


		if(m_lbItemName != null)
		{
			m_lbItemName.text = string.Empty;
		}
		if(m_lbStatus != null)
		{
			m_lbStatus.text = string.Empty;
		}
		if(m_lbSubOptionTitle != null)
		{
			m_lbSubOptionTitle.text = string.Empty;
		}
		if(m_lbSubOptionStatus != null)
		{
			m_lbSubOptionStatus.text = string.Empty;
		}
	}

	public	void	Draw(ItemData data, bool requireHilight)
	{
		// With null data, or no sub-item row, the name and base option come from the item row or
		// stay empty, and the unique option keeps its default text.
		bool isDraw = (data != null);

		string itemName = string.Empty;
		string baseOption = string.Empty;
		string uniqueTitle = string.Empty;
		string uniqueOption = LanguageManager.GetText("UiText_5714");	//'특수 옵션 없음' 텍스트

		if(isDraw)
		{
			NobTableData.ItemTableData itemTableData = data.tableData;

			itemName = itemTableData.name;
			baseOption = itemTableData.desc;

			NobTableData.SubItemTableData subItemData = null;
			if(Singleton<WorldData>.Instance.m_tableLoader.SubItemTableDataDic.TryGetValue(itemTableData.tableIndex, out subItemData))
			{
				// A group index of 0 puts the item named by the row's tableIndex in the title;
				// otherwise the title uses the character from UniqueTargetCharTableIndex.
				if(subItemData != null && subItemData.UniqueTargetCharGroupIdx == 0)
				{
					uniqueTitle = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("soulweapon_19"), 
						Singleton<WorldData>.Instance.m_tableLoader.GetItemData(subItemData.tableIndex).name));
				}
				else
				{
					uniqueTitle = JosaTranslator.Instance().Translate(
						string.Format(
						LanguageManager.GetText("soulweapon_19"),
						Singleton<WorldData>.Instance.m_tableLoader.GetCharData(subItemData.UniqueTargetCharTableIndex).name
						)
					);
				}

				// The prefix is an NGUI color tag, so highlighting only colors the title.
				if(requireHilight)
					uniqueTitle = "[00FF00]" + uniqueTitle;

				// Both option texts are built for data.enchant_lv, which is how a preview ItemData
				// shows its previewed level.
				baseOption = WindowSubWeaponEquip.GetSkillOptionToString(subItemData.BaseSkillOptionList, data.enchant_lv);
				uniqueOption = WindowSubWeaponEquip.GetSkillOptionToString(subItemData.UniqueSkillOptionList, data.enchant_lv);
			}
		}

		DrawItemDesc(itemName, baseOption, uniqueTitle, uniqueOption);
	}

	private void DrawItemDesc(string sName, string sStatus, string sSubTitle, string sSubStatus)
	{
		if(m_lbItemName != null) { m_lbItemName.text = sName; }
		if(m_lbStatus != null) { m_lbStatus.text = sStatus; }

		if(m_lbSubOptionTitle != null) { m_lbSubOptionTitle.text = sSubTitle; }
		if(m_lbSubOptionStatus != null) { m_lbSubOptionStatus.text = sSubStatus; }
	}

	/// <summary>
	/// Clears all four labels; unlike DrawItemDesc, it accesses each label directly.
	/// </summary>
	public	void	OnCleanData()
	{
		m_lbItemName.text = string.Empty;
		m_lbStatus.text = string.Empty;
		m_lbSubOptionTitle.text = string.Empty;
		m_lbSubOptionStatus.text = string.Empty;
	}
}
