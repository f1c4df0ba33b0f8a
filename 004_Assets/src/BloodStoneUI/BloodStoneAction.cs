/*
 * Drives a popup panel for one blood stone item: it shows the stone's name, set bonus and option
 * rows, and turns the player's choice into equip, unequip, lock, craft or sell actions. Init must
 * run once first, to cache the child widgets and buttons and to hide the panel. setData then fills
 * the panel for an item and an action type and shows it. Every handler reads the stored item and
 * action type. Equip and unequip requests go to the server, and the replies in OnEquipItem and
 * OnCleanItem update player data and the lobby lists before close hides the panel again.
 */
using UnityEngine;
using System.Collections.Generic;

public class BloodStoneAction : MonoBehaviour {
	Transform m_transform;
	
	
	UILabel m_title;
	UILabel m_name;
	UILabel m_setValue;
	SlotData m_slotData;
	/// <summary>
	/// Option labels and their arrow sprites are parallel lists: entry i of each comes from child
	/// "option_i", five of each in Init.
	/// </summary>
	List<UILabel> itemOptionList = new List<UILabel>();
	List<UISprite> list_updown = new List<UISprite>();
	
	NoblessButton  m_button1;
	NoblessButton  m_button2;
	NoblessButton  m_button3;
	NoblessButton  m_button4;
	NoblessButton  m_buttonX;
	
	/// <summary>
	/// Looks children up by fixed paths, so each path must exist under this object. Buttons 1 and 2
	/// get their click methods later in setData, because those depend on the item shown.
	/// </summary>
	public void Init() {
		m_transform = transform;
		m_title = m_transform.Find("BG/Label").GetComponent<UILabel>();
		m_name = m_transform.Find("name").GetComponent<UILabel>();
		m_setValue = m_transform.Find("setEffect/value").GetComponent<UILabel>();
		for(int i=0; i<5; ++i)
		{
			itemOptionList.Add( m_transform.Find("option_" + i).GetComponent<UILabel>() );
			list_updown.Add( m_transform.Find("option_" + i + "/Sprite").GetComponent<UISprite>() );
		}
		
		Object SlotObj = ResourcesLoader.Load("UI/Common/Slot");
		GameObject SlotObjTr = Object.Instantiate(SlotObj) as GameObject;
		// The instance is named before the lookup below, which finds the slot by the name
		// "item_slot".
		SlotObjTr.name = "item_slot";
		SlotObjTr.transform.parent = m_transform;
		SlotObjTr.transform.localPosition = new Vector3(-174, 36, 0);
		SlotObjTr.transform.localScale = Vector3.one * 0.9f;
		
		m_slotData = m_transform.Find("item_slot").GetComponent<SlotData>();
		m_slotData.Init(true, null, "empty", false);
		
		m_button1 = m_transform.Find("Button").GetComponent<NoblessButton>();
		m_button1.target = gameObject;			
		
		m_button2 = m_transform.Find("Button (1)").GetComponent<NoblessButton>();
		m_button2.target = EventLobbyCharacter.Instance.gameObject;
		
		m_button3 = m_transform.Find("Button (2)").GetComponent<NoblessButton>();
		m_button3.target = EventLobbyCharacter.Instance.gameObject;
		m_button3.setMethod(gameObject, "OnCraft", string.Empty, string.Empty);
		
		m_button4 = m_transform.Find("Button (3)").GetComponent<NoblessButton>();
		m_button4.target = gameObject;
		m_button4.setMethod(gameObject, "OnClickBtnSell", string.Empty, string.Empty);
		
		m_buttonX = m_transform.Find("ButtonX").GetComponent<NoblessButton>();
		m_buttonX.setMethod(gameObject, "close", string.Empty, string.Empty);
		
		// Starts hidden; setData shows it.
		NGUITools.SetActive(m_transform.gameObject, false);
	}
	
	/// <summary>
	/// Opens the craft window only for items of grade S or above. With no item shown, or with a
	/// lower grade, it only shows a toast.
	/// </summary>
	void OnCraft()
	{
        if (m_itemData == null)
        {
            CommonMsgBox.ShowToastMessageByStringKey("TutoTalk.807");
            return;
        }

        if(m_itemData.tableData.grade >= NobDefine.ITEM_GRADE.S)
        {
            EventLobbyCharacter.Instance.m_BloodStoneCraft.Show(m_itemData);
        }
        else
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_584"));
        }
		
	}
	
	NobDefine.ItemEquip_Action_Type action_type;
	ItemData m_itemData;
	/// <summary>
	/// A null item returns at once, leaving the panel, the stored item and the action type from the
	/// previous call unchanged.
	/// </summary>
	public void setData(NobDefine.ItemEquip_Action_Type type, ItemData itemData) {	
        if(itemData == null)
        {
            return;
        }
		// Clears all five rows first, so rows beyond this item's option count stay empty and have
		// no arrow.
		for(int i=0; i<list_updown.Count; ++i)
		{
			itemOptionList[i].text = string.Empty;
			NGUITools.SetActive(list_updown[i].gameObject, false);
		}
		
		// Remove gets one title; every other action type gets the other.
		string key = (type == NobDefine.ItemEquip_Action_Type.BloodStone_Remove) ? "UiText_585" : "UiText_586";
		m_title.text = LanguageManager.GetText(key);
		
		// The name is wrapped in NGUI colour markup so it renders in a fixed tint.
		m_name.text = ( itemData.tableData.name == null )
							? "ERROR" : Util.CombineString(new string[]{"[E6DFB9]", itemData.tableData.name, "[-]"});
		
		NobTableData.ItemSetData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemSetData(itemData.tableData.setIndex);
		// The rate is scaled to a percentage with two decimals, so 0.125 becomes "12.50".
		m_setValue.text = string.Format( LanguageManager.GetText("UiText_254"), tableData.count, Util.GetStatTitleName(tableData.statType), (tableData.increaseAbilityRate*100.0f).ToString("N2"));
		
		// Arrows are shown only when equipping. CompareStat gives the stat difference against the
		// stone already in the same slot. A positive value draws a green upright arrow, a negative
		// one draws a red arrow rotated 180 degrees, and zero hides it.
		if(type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
		{
			float value = CompareStat(itemData, itemData.optionList[0].statType);
			if( value > 0 )
			{
				list_updown[0].color = new Color(188f/255f, 1f, 0f, 1f);
				list_updown[0].transform.localRotation = Quaternion.Euler(0f,0f,0f);
				NGUITools.SetActive(list_updown[0].gameObject, true);
			}
			else if( value == 0 )
			{
				NGUITools.SetActive(list_updown[0].gameObject, false);
			}
			else if( value < 0 )
			{
				list_updown[0].color = new Color(1f, 77f/255f, 79f/255f, 1f);
				list_updown[0].transform.localRotation = Quaternion.Euler(0f,0f,180f);
				NGUITools.SetActive(list_updown[0].gameObject, true);
			}
		}
		
		
		// Each option row gets its text from the item and the option index.
		for(int i=0; i<itemData.optionList.Count; ++i)
		{
			itemOptionList[i].text = Util.GetMakeStringBloodStone(itemData, i);
			
			if(type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
			{
				float value = CompareStat(itemData, itemData.optionList[i].statType);
				if( value > 0 )
				{
					list_updown[i].color = new Color(188f/255f, 1f, 0f, 1f);
					list_updown[i].transform.localRotation = Quaternion.Euler(0f,0f,0f);
					NGUITools.SetActive(list_updown[i].gameObject, true);
				}
				else if( value == 0 )
				{
					NGUITools.SetActive(list_updown[i].gameObject, false);
				}
				else if( value < 0 )
				{
					list_updown[i].color = new Color(1f, 77f/255f, 79f/255f, 1f);
					list_updown[i].transform.localRotation = Quaternion.Euler(0f,0f,180f);
					NGUITools.SetActive(list_updown[i].gameObject, true);
				}
			}
		}
		
		// Stored only after the panel is filled; every later handler reads these two values.
		action_type = type;
		m_itemData = itemData;
		
		// The confirm button always calls RequestBloodStoneAction; only its label changes with the
		// action type.
		m_button1.setMethod(gameObject, "RequestBloodStoneAction", string.Empty, string.Empty);
		key = (type == NobDefine.ItemEquip_Action_Type.BloodStone_Remove) ? "UiText_587" : "UiText_588";
		m_button1.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText(key);

        // Chooses evolution or strengthening for the second button. Below grade SS, evolution is
        // offered once enchant_lv reaches the maximum. For SS, both enchant_lv and
        // special_enchant_lv must be at the maximum. Otherwise the button offers strengthening.
        if (itemData.tableData.grade != NobDefine.ITEM_GRADE.SS)
        {
            if (itemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                m_button2.setMethod(EventLobbyCharacter.Instance.gameObject, "ShowEvolution", string.Empty, string.Empty);
                m_button2.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_589");
            }
            else
            {
                m_button2.setMethod(EventLobbyCharacter.Instance.gameObject, "ShowStrengthen", string.Empty, string.Empty);
                m_button2.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_590");
            }
        }
        else
        {
            if (itemData.enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT && itemData.special_enchant_lv == NobDefine.Constant.MAX_ITEM_ENCHANT)
            {
                m_button2.setMethod(EventLobbyCharacter.Instance.gameObject, "ShowEvolution", string.Empty, string.Empty);
                m_button2.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_589");
            }
            else
            {
                m_button2.setMethod(EventLobbyCharacter.Instance.gameObject, "ShowStrengthen", string.Empty, string.Empty);
                m_button2.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_590");
            }
        }

        // The sell button is hidden when removing and shown for any other action type.
        NGUITools.SetActive(m_button4.gameObject, (type == NobDefine.ItemEquip_Action_Type.BloodStone_Remove) ? false : true);
		
		m_slotData.SetItemData(itemData, false, false, true);		
		
		NGUITools.SetActive(m_transform.gameObject, true);		
	}
	
	/// <summary>
	/// After equipping, re-enables the lobby's remove-all button; for any other action it calls
	/// DisEnableEquipCheckObjSetActive with null. Then it hides the panel.
	/// </summary>
	public void close() {
        if (action_type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
        {
            EventLobbyCharacter.Instance.ActiveBloodStoneAllRemoveBtn(true);
        }
        else
        {
            EventLobbyCharacter.Instance.DisEnableEquipCheckObjSetActive(null);
        }
		
		NGUITools.SetActive(m_transform.gameObject, false);
	}
	
	public ItemData GetItemData()
	{
		return m_itemData;
	}
	
	/// <summary>
	/// For equipping, checks whether the current character already holds a stone in the target
	/// slot. If so, that stone is kept in AlreadyItemData for OnEquipItem, a message box is shown,
	/// and the method returns without opening the confirmation popup. If not, AlreadyItemData is
	/// cleared and the popup opens with StartEquipItem on this object as its callback. Removal
	/// skips both steps and sends at once.
	/// </summary>
	public void RequestBloodStoneAction()
	{
        if (m_itemData == null)
        {
            CommonMsgBox.ShowToastMessageByStringKey("TutoTalk.807");
            return;
        }
        
		if(action_type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
		{
			CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( EventLobbyCharacter.Instance.CharacterData.dbIndex );
			for(int i=0; i<charData.itemDataList.Count; ++i )
			{
				// The slot is the table type modulo 1300, so a type value of 1305 gives slot 5.
				// StartEquipItem and CompareStat use the same formula, so all three agree on the
				// slot.
				if( charData.itemDataList[i].slot == (int)m_itemData.tableData.type%1300 )
				{
					AlreadyItemData = charData.itemDataList[i];
					CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_591")
										, null, "CloseWindow", UIWidget.Pivot.Center);
					return;
				}
			}
			AlreadyItemData = null;
			
			
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(
					NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, 
					gameObject, "StartEquipItem", LanguageManager.GetText("UiText_593"), string.Empty, null, "Close");
		}
		else
		{			
			StartEquipItem();
		}
	}	
	
	/// <summary>
	/// Builds one equip-item request and sends it; the action type picks the payload and the reply
	/// handler. Action types other than remove and equip send nothing.
	/// </summary>
	public void StartEquipItem()
	{
        if (m_itemData == null)
        {
            CommonMsgBox.ShowToastMessageByStringKey("TutoTalk.807");
            return;
        }

		noblesse.Req postData = new noblesse.Req();
		postData.protocol = (noblesse.Protocol.name)331;
		if(action_type == NobDefine.ItemEquip_Action_Type.BloodStone_Remove)
		{			
			// Unequipping puts the stone back into the inventory, so it is refused while the item
			// inventory count is at or above its maximum.
			if(Singleton<WorldData>.Instance.m_playerData.GetInvenCount(NobDefine.INVENTORY_TYPE.Item) >= Singleton<WorldData>.Instance.m_playerData.MaxItemCount)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_928"));
				return;
			}
			
			postData.equip_item = new noblesse.Packet.EquipItem.Req();
			postData.equip_item.type = (int)action_type;
			// Removal identifies the stone by the character it sits on and by its slot, both taken
			// from the item itself.
			postData.equip_item.hero_uid = m_itemData.equipedCharDbIndex;
			postData.equip_item.slot = m_itemData.slot;
			
			Singleton<NetWork.NetworkManager>.Instance.Send(postData, OnCleanItem);
		}
		else if(action_type == NobDefine.ItemEquip_Action_Type.BloodStone_Equip)
		{
			postData.equip_item = new noblesse.Packet.EquipItem.Req();
			postData.equip_item.type = (int)action_type;
			// Equipping targets the character currently selected in the lobby and names the stone
			// by its inventory index.
			postData.equip_item.hero_uid = EventLobbyCharacter.Instance.CharacterData.dbIndex;
			postData.equip_item.equip_uid = m_itemData.dataIndex;
			postData.equip_item.slot = (int)m_itemData.tableData.type%1300;
			
			Singleton<NetWork.NetworkManager>.Instance.Send(postData, OnEquipItem);
		}
	}
	
	/// <summary>
	/// On success, mirrors the server's reply in local data. It marks the item as equipped on the
	/// returned character and slot, adds it to that character, drops the replaced stone if there
	/// was one, and takes the item out of the inventory. The lobby lists and character selection
	/// are then refreshed before the panel and popup close. On failure, the network manager's error
	/// handler takes over and nothing local changes.
	/// </summary>
	void OnEquipItem( noblesse.Ack res )
	{
		if( !(res.result == noblesse.Result.tag.SUCCESS) )
		{
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);	
			return ;
		}
		
		Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip");
		
		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
		ItemData itemData = Singleton<WorldData>.Instance.m_playerData.GetItemByDataIndex( NobDefine.INVENTORY_TYPE.Item, res.equip_item.equip_uid );
		if( itemData == null ) { Debuger.LogError("itemData is Null"); return ; }
		
		itemData.slot = res.equip_item.slot;
		itemData.equipedCharDbIndex = res.equip_item.hero_uid;
		itemData.isEquipCharacter = true;
        itemData.isShowEquipEffect = true;

		Singleton<WorldData>.Instance.m_playerData.AddBloodStone( res.equip_item.hero_uid, itemData );
		if(AlreadyItemData != null)
		{
			Singleton<WorldData>.Instance.m_playerData.RemoveBloodStone(AlreadyItemData.equipedCharDbIndex, AlreadyItemData.slot);		
		}
		Singleton<WorldData>.Instance.m_playerData.SubtractItemData( NobDefine.INVENTORY_TYPE.Item, res.equip_item.equip_uid );
		
		EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(false);
		
		EventLobbyCharacter.Instance.OnClickCharSlot( EventLobbyCharacter.Instance.m_charScrollUI.GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject );
		
		// The replaced stone is needed only for this refresh and is cleared afterwards.
		if(AlreadyItemData!=null)
		{
			EventLobbyCharacter.Instance.OnClickItemSlot( EventLobbyCharacter.Instance.GetStoneChipsPos(itemData) );
			AlreadyItemData = null;
		}
		
		close();
		
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
	}
	
	/// <summary>
	/// On success, removes the stone from the character and turns the shown item back into a single
	/// unequipped inventory entry, under the index the server returned. It relies on m_itemData
	/// still being the stone this request was sent for.
	/// </summary>
	void OnCleanItem( noblesse.Ack res )
	{
		if( !(res.result == noblesse.Result.tag.SUCCESS) )
		{
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);	
			return ;	
		}		
		
		Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
		
		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
		
		Singleton<WorldData>.Instance.m_playerData.RemoveBloodStone(res.equip_item.hero_uid, res.equip_item.slot);
		
		m_itemData.dataIndex = res.equip_item.equip_uid;
		m_itemData.amount = 1;
		m_itemData.equipedCharDbIndex = 0;
		m_itemData.isEquipCharacter = false;
		Singleton<WorldData>.Instance.m_playerData.AddItemData(m_itemData);
		
		EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(false);
		EventLobbyCharacter.Instance.OnClickCharSlot( EventLobbyCharacter.Instance.m_charScrollUI.GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject );
		
		close();
		
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
	}
	
	/// <summary>
	/// Returns the selected item's summed stat minus that of the stone the current character holds
	/// in the same slot. For example, sums of 30 and 25 give 5, drawn as an up arrow. It returns 0
	/// when the character holds no items, when no stone sits in that slot, or when either sum is
	/// exactly zero, so setData then hides the arrow.
	/// </summary>
	float CompareStat(ItemData itemData, NobDefine.CHAR_STAT_TYPE type)
	{
		CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( EventLobbyCharacter.Instance.CharacterData.dbIndex );
		int slot = (int)itemData.tableData.type%1300;  
		
		if(charData.itemDataList==null || charData.itemDataList.Count==0) return 0f;
		
		for(int i=0; i<charData.itemDataList.Count; ++i )
		{
			if( slot == charData.itemDataList[i].slot )
			{
				float aValue = itemData.GetSumStat(type);
				float bValue = charData.itemDataList[i].GetSumStat(type);
				if( !aValue.Equals(0f) && !bValue.Equals(0f) )
				{					
					return aValue - bValue;
				}
			}
		}
		
		return 0f;
	}
	
	/// <summary>
	/// Set by RequestBloodStoneAction and read by OnEquipItem across the server round trip.
	/// </summary>
	ItemData AlreadyItemData;

	
	/// <summary>
	/// Sends the opposite of the item's current lock state; the reply handler updates the UI only
	/// when the server reports success.
	/// </summary>
	public void StartBloodStoneLock()
	{
        if (m_itemData == null)
        {
            CommonMsgBox.ShowToastMessageByStringKey("TutoTalk.807");
            return;
        }

        noblesse.Req postData = new noblesse.Req();
        postData.protocol = (noblesse.Protocol.name)321;
        postData.item_lock = new noblesse.Packet.ItemLock.Req();
        postData.item_lock.inven_type = 2;
        postData.item_lock.item_uid = m_itemData.dataIndex;
        postData.item_lock.is_lock = !m_itemData.isLock;
        Singleton<NetWork.NetworkManager>.Instance.Send(postData, OnBloodStoneLock);
	}
	
	void OnBloodStoneLock( noblesse.Ack res )
	{
		if( res.result == noblesse.Result.tag.SUCCESS )
		{
			
			// The lock state shown comes from the reply, not the request, and it is also written
			// to player data for the inventory list.
			string key = (res.item_lock.is_lock) ? "UiText_597" : "UiText_598";
			m_button4.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText(key);
			m_button4.transform.Find("lock").gameObject.SetActive(res.item_lock.is_lock ? true : false);
			
			Singleton<WorldData>.Instance.m_playerData.SetItemLockData(NobDefine.INVENTORY_TYPE.Item, res.item_lock.item_uid, res.item_lock.is_lock);
			EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(false);
		}
	}
	
	/// <summary>
	/// Hides the panel and hands the stone to the lobby's sell mode: its slot check is cleared and
	/// it is removed from the selection.
	/// </summary>
	void OnClickBtnSell()
	{
        if (m_itemData == null)
        {
            CommonMsgBox.ShowToastMessageByStringKey("TutoTalk.807");
            return;
        }

        NGUITools.SetActive(m_transform.gameObject, false);

        EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.SELL;
		EventLobbyCharacter.Instance.OnClickActionButton(NobDefine.CharInven_Type.BloodStone_Sell);
		EventLobbyCharacter.Instance.m_ItemScrollList.GetSlotByDataInex(m_itemData.dataIndex).SetCheck(false);
		EventLobbyCharacter.Instance.m_ItemScrollList.RemoveSelectedSlot(m_itemData);
		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF();
	}
	

	
}
