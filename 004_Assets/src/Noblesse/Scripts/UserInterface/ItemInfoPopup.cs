/*
 * Reward-item popup: Init binds the child labels, spawns a slot from the "UI/Common/Slot" prefab
 * and wires the close button, after which SetData fills name, icon, amount and description from a
 * reward row and the item table. Closing goes back through CommonMsgBox.
 */
using UnityEngine;

public class ItemInfoPopup : MonoBehaviour
{
	UILabel m_lbItemName;
	SlotData m_slot;
	GameObject m_itemCountGroup;
	UILabel m_lbItemCount;
	UILabel m_lbItemDesc;
	NoblessButton btnClose;

	public void Init()
	{
		m_lbItemName = transform.Find( "LabelItemName" ).GetComponent<UILabel>();

		// The slot prefab is loaded and instantiated on every Init call and placed at a fixed
		// local offset under this popup.
		Object pObj = ResourcesLoader.Load("UI/Common/Slot");
		GameObject pSlot = ( Instantiate(pObj) as GameObject );
		pSlot.transform.parent = this.transform;
		pSlot.transform.localPosition = new Vector3( -140.0f, 86.0f, 0.0f );
		pSlot.transform.localScale = Vector3.one;
		m_slot = pSlot.GetComponent<SlotData>();
		m_slot.Init( true, null, "empty" );

		m_itemCountGroup = transform.Find( "ItemCountGroup" ).gameObject;
		m_lbItemCount = m_itemCountGroup.transform.Find( "LabelValue" ).GetComponent<UILabel>();

		m_lbItemDesc = transform.Find( "LabelItemDesc" ).GetComponent<UILabel>();


		btnClose = transform.Find( "btnClose" ).GetComponent<NoblessButton>();
		btnClose.setMethod( gameObject, "OnClickClose", string.Empty, string.Empty );
	}

	public void SetData( NobTableData.RewardTableData data )
	{
		NobTableData.ItemTableData itemTableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData( data.itemIndex );

		m_lbItemName.text = itemTableData.name;
		m_slot.SetItemData( new ItemData( data.itemIndex ), false );

		string strItemCount = string.Empty;
		// Equal bounds show one amount (min 3, max 3 gives UiText_336 with "3"); otherwise
		// UiText_337 shows both bounds, e.g. 1 and 5.
		if( data.minAmount.Equals( data.maxAmount ) )
		{
			strItemCount = string.Format( LanguageManager.GetText( "UiText_336" ), Util.IntToStrBySpecificCulture( data.maxAmount ) );
		}
		else
		{
			strItemCount = string.Format( LanguageManager.GetText( "UiText_337" ), Util.IntToStrBySpecificCulture( data.minAmount ), Util.IntToStrBySpecificCulture( data.maxAmount ) );
		}
		m_lbItemCount.text = strItemCount;			//수치 받아와.

		// When the table yields an option string, the description shows only the stat title name
		// instead of the item's desc text.
		if( Util.GetTableOptionString( itemTableData ) != null )
		{
			m_lbItemDesc.text = Util.CombineString( Util.GetStatTitleName( itemTableData.statType ) );
		}
		else
		{
			m_lbItemDesc.text = itemTableData.desc;
		}
	}

	void OnClickClose()
	{
		CommonMsgBox.instance.CloseItemRewardInfoPopup();
	}

}
