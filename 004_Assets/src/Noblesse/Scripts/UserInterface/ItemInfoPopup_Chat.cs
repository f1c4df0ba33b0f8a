/*
 * Item detail popup opened from chat: Init finds the labels, spawns a slot at the "SlotPos"
 * child's position and wires a close button if one exists; SetData then shows the item name,
 * option text and set bonus. Closing either hands the shared dark overlay back to an open
 * character popup or asks CommonMsgBox to close this popup.
 */
using UnityEngine;

public class ItemInfoPopup_Chat : MonoBehaviour
{
	
	Transform m_transform;

	SlotData m_slotData;

	UILabel m_lbItemName;
	UILabel m_lbItemOption;
	UILabel m_lbItemSetOption;

	NoblessButton m_btnClose;

	public virtual void Init()
	{
		m_transform = transform;


		#region Slot
		Object pObj = ResourcesLoader.Load("UI/Common/Slot");
		GameObject pSlot = ( Instantiate(pObj) as GameObject );
		pSlot.transform.parent = m_transform;
		pSlot.transform.localPosition = transform.Find("SlotPos").localPosition;
		pSlot.transform.localScale = Vector3.one;
		m_slotData = pSlot.GetComponent<SlotData>();
		m_slotData.Init( true, null, "empty" );	
		#endregion
		
		m_lbItemName = m_transform.Find( "LabelItemName" ).GetComponent<UILabel>();

		m_lbItemOption = m_transform.Find( "LabelItemDesc" ).GetComponent<UILabel>();
		m_lbItemSetOption = m_transform.Find( "LabelItemSetDesc" ).GetComponent<UILabel>();

		if( m_transform.Find( "btnClose" ) )
		{
			m_btnClose = m_transform.Find( "btnClose" ).GetComponent<NoblessButton>();
			m_btnClose.setMethod( gameObject, "OnClickClose", string.Empty, string.Empty );
		}
	}


	public void SetData( ItemData itemData )
	{
		// When this lookup returns null the set label stays empty.
		NobTableData.ItemSetData itemSetTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData( itemData.tableData.setIndex );

		m_lbItemName.text = Util.CombineString( "[E6DFB9]", itemData.tableData.name, "[-]" );
		m_slotData.SetItemData( itemData, false );
		
		#region Option
		m_lbItemOption.text = string.Empty;
		m_lbItemSetOption.text = string.Empty;
	
		// Equipment shows the text built by Util.GetMakeStringBloodStone; other categories show
		// the table description.
		if( itemData.tableData.category == NobDefine.ITEM_CATEGORY.Equip )
		{
			m_lbItemOption.text = Util.GetMakeStringBloodStone( itemData );
		}
		else
		{
			m_lbItemOption.text = itemData.tableData.desc;
		}

		if( itemSetTableData != null )
		{
			// The rate is scaled by 100 and printed with two decimals, so 0.055 becomes "5.50".
			m_lbItemSetOption.text = string.Format( LanguageManager.GetText( "UiText_254" )
												   , itemSetTableData.count
												   , Util.GetStatTitleName( itemSetTableData.statType )
												   , (itemSetTableData.increaseAbilityRate * 100.0f).ToString("N2")
												  );
		}
		#endregion
	}

	void OnClickClose()
	{
		// While the character popup is still open, only this popup is hidden, and the dark
		// backdrop is re-parented under the character popup, kept inactive during the move.
		if( CommonMsgBox.instance.m_CharInfoPopup.gameObject.activeSelf )
		{
			CommonMsgBox.instance.m_dark.gameObject.SetActive( false );
			CommonMsgBox.instance.m_dark.parent = CommonMsgBox.instance.m_CharInfoPopup.transform;
			CommonMsgBox.instance.m_dark.gameObject.SetActive( true );

			this.m_transform.gameObject.SetActive( false );
			return;
		}

		CommonMsgBox.instance.CloseChattingItemInfoPopup();
	}
}
