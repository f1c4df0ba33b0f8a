/*
 * Previews and carries out the evolution of one blood stone item. Init must run first: it loads
 * the slot prefab, builds a "before" slot and an "after" slot, binds the buttons by method name
 * and hides the panel. Show then calls Draw, which fills in the current item, a temporary preview
 * item built from the table's upgradeIndex, the extra option lines, the cost and the grade stars.
 * The evolve button runs RequestItemEvolution, which checks Point_PVP currency and opens a confirm
 * popup that calls StartItemEvolution. The server reply goes to OnItemEvolution, which rewrites
 * m_itemData in place and redraws the after slot.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class OnBloodStoneEvolution : MonoBehaviour
{
	/// <summary>
	/// Slot prefab loaded once in Init and instantiated twice, once for each slot.
	/// </summary>
	UnityEngine.Object objectPath;
	/// <summary>
	/// Reused for both instances, so after Init it refers only to the evolution slot's object.
	/// </summary>
	GameObject slotObj;
	Transform m_transform;

	/// <summary>
	/// Shows the stone as it is now. m_evolutionSlot shows the preview, and after success the
	/// evolved stone itself.
	/// </summary>
	SlotData m_targetSlot;

	UILabel m_lbTargetName;
	UILabel m_lbTargetOption;

	SlotData m_evolutionSlot;

	UILabel m_lbEvolutionName;
	UILabel m_lbEvolutionOption;
	UILabel m_lbEvolutionTip;

	NoblessButton m_btnEvolution;

	// Result Label
	UILabel m_lbEvolution;

	// 진화 비용 text label
	Transform m_trEvolutionGold;
	UILabel m_lbEvolutionGold;

	// result stars shown according to grade
	List<GameObject> list_resultStar;

	// 기존 intentory blood stone data
	ItemData m_itemData;


	NoblessButton m_btnHelp;
	NoblessButton m_btnClose;


	/// <summary>
	/// The inventory item currently on display. It is null until the first Show.
	/// </summary>
	public ItemData EvolItemData
	{
		get { return m_itemData; }
	}


	#region About UI

	// initialize transform, slotData information
	public void Init()
	{
		// Every other method dereferences fields assigned here, so Init must run before Show.
		objectPath = ResourcesLoader.Load("UI/Common/Slot");
		m_transform = transform;

		Transform targetBG = m_transform.Find("Background/BG_1");
		Transform evolutionBG = m_transform.Find("Background/BG_2");

		// target slot information
		slotObj = Instantiate(objectPath) as GameObject;
		// Parenting first and then resetting local position and scale places the slot 68 units
		// above its background's origin at unit size.
		slotObj.transform.parent = targetBG;
		slotObj.transform.localPosition = new Vector3(0f, 68f, 0f);
		slotObj.transform.localScale = Vector3.one;

		m_targetSlot = slotObj.GetComponent<SlotData>();
		m_targetSlot.Init(true, null, "empty", false);

		m_lbTargetName = targetBG.Find("name").GetComponent<UILabel>();
		m_lbTargetOption = targetBG.Find("value").GetComponent<UILabel>();



		// evolution slot information
		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = evolutionBG;
		slotObj.transform.localPosition = new Vector3(0f, 68f, 0f);
		slotObj.transform.localScale = Vector3.one;

		m_evolutionSlot = slotObj.GetComponent<SlotData>();
		m_evolutionSlot.Init(true, null, "empty", false);

		m_lbEvolutionName = evolutionBG.Find("name").GetComponent<UILabel>();
		m_lbEvolutionOption = evolutionBG.Find("value").GetComponent<UILabel>();



		// evolution button
		m_btnEvolution = m_transform.Find("Button_Evolution").GetComponent<NoblessButton>();
		// Binding is by method name string, so renaming RequestItemEvolution must be matched here
		// and in Draw.
		m_btnEvolution.setMethod(gameObject, "RequestItemEvolution");
		m_lbEvolution = m_transform.Find("Button_Evolution/Label").GetComponent<UILabel>();

		// consume honor information
		m_trEvolutionGold = m_transform.Find("Background_EvolutionGold");
		m_lbEvolutionGold = m_transform.Find("Background_EvolutionGold/LabelValue (1)").GetComponent<UILabel>();



		// help button
		m_btnHelp = m_transform.Find("Background/help").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(gameObject, "OnHelp");

		// close button
		m_btnClose = m_transform.Find("Background/btnClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "Close");



		m_lbEvolutionTip = m_transform.Find("Background_Tip/tipMsg").GetComponent<UILabel>();

		list_resultStar = new List<GameObject>();
		// Expects six children named "0" through "5". Draw indexes up to 5.
		for(int i=0;i<6;i++)
		{
			list_resultStar.Add(m_transform.Find("BG_Sucmsg/star/" + i).gameObject);
		}


		// The panel starts hidden. Show activates it after drawing.
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	// show item information
	void Draw(ItemData itemData)
	{
		// Switches the top menu to Point_PVP, the same currency the cost is checked against.
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);

		// restore to default
		m_btnEvolution.transform.Find("Label").GetComponent<UILabel>().text = LanguageManager.GetText("UiText_258");
		m_btnEvolution.setMethod(gameObject, "RequestItemEvolution");

		// save item information
		m_itemData = itemData;
		// Stays EVOLUTION while the panel is open. OnDisable sets it back to INVEN.
		EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.EVOLUTION;


		// empty information
		m_lbTargetOption.text = string.Empty;
		m_lbEvolutionOption.text = string.Empty;


		// target image and name
		m_lbTargetName.text = Util.CombineString("[E6DFB9]", m_itemData.tableData.name, "[-]");
		m_targetSlot.SetItemData(m_itemData, false, false, true);

		// draw before the promotion stat information
		m_lbTargetOption.text = Util.GetMakeStringBloodStone(m_itemData);



		// generate a blood stone for evolution, but not stored, temporarily stored in the memory
		ItemData tempItemData = new ItemData(m_itemData.tableData.upgradeIndex);
		
		// image and name
		m_lbEvolutionName.text = Util.CombineString("[E6DFB9]", tempItemData.tableData.name, "[-]");
		m_evolutionSlot.SetItemData(tempItemData, false, false, true);

		// draw after the promotion stat information
		m_lbEvolutionOption.text = Util.GetMakeStringBloodStone(tempItemData);


		// Shows the stat increase.
		int optionAddCount = ((int)tempItemData.tableData.grade)/2;

		string[] messages = new string[3];
		string tipMsg = string.Empty;
		// Keyed on the result grade, while the star switch below is keyed on the current grade.
		switch(tempItemData.tableData.grade)
		{
		case NobDefine.ITEM_GRADE.C :
			messages[0] = LanguageManager.GetText("UiText_259");
			messages[1] = string.Empty;
			messages[2] = string.Empty;
			tipMsg = LanguageManager.GetText("UiText_260");
			break;
		case NobDefine.ITEM_GRADE.B :
			messages[0] = LanguageManager.GetText("UiText_261");
			messages[1] = string.Empty;
			messages[2] = string.Empty;
			tipMsg = LanguageManager.GetText("UiText_262");
			break;
		case NobDefine.ITEM_GRADE.A :
			messages[0] = LanguageManager.GetText("UiText_261");
			messages[1] = LanguageManager.GetText("UiText_259");
			messages[2] = string.Empty;
			tipMsg = LanguageManager.GetText("UiText_263");
			break;
		case NobDefine.ITEM_GRADE.S :
			messages[0] = LanguageManager.GetText("UiText_261");
			messages[1] = LanguageManager.GetText("UiText_261");
			messages[2] = string.Empty;
			tipMsg = LanguageManager.GetText("UiText_262");
			break;
		case NobDefine.ITEM_GRADE.SS :
			// Sets enchant_lv to 0 so both option strings are formatted at level 0, then writes
			// MAX_ITEM_ENCHANT. The stored item therefore keeps that level whatever it was before.
			m_itemData.enchant_lv = 0;
			messages[0] = Util.GetMakeStringBloodStone(m_itemData, 1);
			messages[1] = Util.GetMakeStringBloodStone(m_itemData, 2);
			messages[2] = LanguageManager.GetText("systemTxt.003");
			tipMsg = LanguageManager.GetText("systemTxt.002");
			m_itemData.enchant_lv = NobDefine.Constant.MAX_ITEM_ENCHANT;
			break;
		}


		m_lbEvolutionTip.text = tipMsg;

		for(int i=0;i<optionAddCount;i++)
		{
			// Each extra option is appended as its own green line under the preview stats.
			m_lbEvolutionOption.text += Util.CombineString("\n[1DFF00FF]", messages[i], "[-]");
		}


	
		// evolution costs
		NGUITools.SetActive(m_trEvolutionGold.gameObject, true);
		// The cost comes from the current item's grade, not the preview's.
		m_lbEvolutionGold.text = Util.NumToCommaStr(GetEvolutionNeedPrice());


		// Shows stars information according to item grade
		for(int i=0;i<list_resultStar.Count;i++)
		{
			// Hides all stars first so stars from a previously shown item don't remain. Grades
			// without a case below show none.
			list_resultStar[i].SetActive(false);
		}

		// Star counts by current grade: D shows 2, C 3, B 4, A 5, S 6.
		switch(m_itemData.tableData.grade)
		{
		case NobDefine.ITEM_GRADE.D:
			list_resultStar[2].SetActive(true);
			list_resultStar[3].SetActive(true);
			break;
		case NobDefine.ITEM_GRADE.C:
			list_resultStar[1].SetActive(true);
			list_resultStar[2].SetActive(true);
			list_resultStar[3].SetActive(true);
			break;
			
		case NobDefine.ITEM_GRADE.B:
			list_resultStar[1].SetActive(true);
			list_resultStar[2].SetActive(true);
			list_resultStar[3].SetActive(true);
			list_resultStar[4].SetActive(true);
			break;
		case NobDefine.ITEM_GRADE.A:
			list_resultStar[0].SetActive(true);
			list_resultStar[1].SetActive(true);
			list_resultStar[2].SetActive(true);
			list_resultStar[3].SetActive(true);
			list_resultStar[4].SetActive(true);
			break;
		case NobDefine.ITEM_GRADE.S:
			list_resultStar[0].SetActive(true);
			list_resultStar[1].SetActive(true);
			list_resultStar[2].SetActive(true);
			list_resultStar[3].SetActive(true);
			list_resultStar[4].SetActive(true);
			list_resultStar[5].SetActive(true);
			break;
		}
	}

	public void Show(ItemData itemData)
	{
		if(itemData == null)
		{
			// A null item logs an error and leaves the panel unchanged.
			Debuger.LogError("itemData is null");
			return;
		}

		// Shows tutorial
		TutorialManager.Instance.CheckContentTutorial (TUTORIAL_CONTENT.BloodStoneEvolution);

		// The list is refreshed with false while evolving. OnDisable and a successful evolution
		// refresh it with true.
		EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(false);
		Draw(itemData);
		// Activated after Draw so the panel appears already filled. Scroll repositioning follows
		// activation.
		NGUITools.SetActive(gameObject, true);
		// scroll position move start point
		EventLobbyCharacter.Instance.m_ItemScrollList.SetReposition();
	}

	#endregion


	/// <summary>
	/// Static, so it is shared by every instance. It is set on each disable and never cleared in
	/// this class.
	/// </summary>
	public static bool m_isBloodStoneInven = false;
	public void OnDisable()
	{
		m_isBloodStoneInven = true; // EventLobbyCharacter_On_Depth_Back.WindowClose call Variable

		// Returns the item list to inventory mode and refreshes it when the panel closes.
		EventLobbyCharacter.Instance.Type_ItemAction = NobDefine.ItemActionType.INVEN;
		EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);

		NGUITools.SetActive(gameObject, false);
	}

	// returns the evolution cost information
	int GetEvolutionNeedPrice()
	{
		// Grades without a case, such as SS, cost 0.
		int price = 0;
		switch(m_itemData.tableData.grade)
		{
		case NobDefine.ITEM_GRADE.D:
			price = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_D;
			break;
		case NobDefine.ITEM_GRADE.C:
			price = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_C;
			break;
		case NobDefine.ITEM_GRADE.B:
			price = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_B;
			break;
		case NobDefine.ITEM_GRADE.A:
			price = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_A;
			break;
		case NobDefine.ITEM_GRADE.S:
			price = NobDefine.PriceConstant.ITEM_EVOLUTION_GRADE_S;
			break;
		default:
			price = 0;
			break;
		}

		return price;
	}
	// Show Screen lock / When add new data Show Evolution Blood Stone Data
	// Show the information in the popup, with feedback from the server start Evolution.
	void RequestItemEvolution()
	{
		if(m_itemData == null)
		{
			return;
		}

		// The int cost is widened to ulong to compare with the balance, and equality passes: a
		// cost of 500 with 500 in hand opens the popup.
		if((ulong)GetEvolutionNeedPrice() <= WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_PVP)) {
			// Confirming the popup calls StartItemEvolution by name.
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.BloodStone_Evolution, false, gameObject, "StartItemEvolution", string.Empty, string.Empty, null, "Close");
		}
		else
		{
			// With too little currency only a toast appears and no request is sent.
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
		}
	}


	// Send Charater / Item Evolution Packet
	void StartItemEvolution()
	{
		noblesse.Req req = new noblesse.Req();

		req.protocol = noblesse.Protocol.name.EVOLUTION_EQUIP_ITEM;
		req.evolution_equip_item = new noblesse.Packet.EvolutionEquipItem.Req();
		req.evolution_equip_item.event_info = new noblesse.Common.EventQuestAction();

		// Pending event-quest clears for equipment evolution ride along. event_update tells
		// whether update_list carries any.
		List<noblesse.Common.EventQuestAction.UpdateAction> list = EventQuestManager.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_EVOLUTION);
		if(list.Count == 0)
		{
			req.evolution_equip_item.event_info.event_update = false;
		}
		else
		{
			req.evolution_equip_item.event_info.event_update = true;
			req.evolution_equip_item.event_info.update_list.AddRange(list);
		}

		// An index of 0 means unequipped: type 2 targets the item's own dataIndex. Otherwise type
		// 1 targets the character index plus the slot.
		if(m_itemData.equipedCharDbIndex == 0)	// not been equipped items
		{
			req.evolution_equip_item.type = 2;
			req.evolution_equip_item.target_uid = m_itemData.dataIndex;

		}
		else	// been equipped items
		{
			req.evolution_equip_item.type = 1;
			req.evolution_equip_item.target_uid = m_itemData.equipedCharDbIndex;
			req.evolution_equip_item.slot = m_itemData.slot;
		}

		// The same handler serves both callbacks and branches on res.result.
		NetWork.NetworkManager.Instance.Send(req, OnItemEvolution, OnItemEvolution);
	}

	// server packet feedback
	void OnItemEvolution(noblesse.Ack res)
	{
		switch(res.result)
		{
		case noblesse.Result.tag.SUCCESS :
			
			{
				//Play evolve sound
				SoundManager.Instance.PlayUISound ("ui_itemevolution", 0f);

				// current screen box one more painted, blow up skin objects the original appear when you lose
				EventLobbyCharacter.Instance.SetBloodStoneInvenLayerChange("UI");

				// deduct required honor
				WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Point_PVP, res.evolution_equip_item.use_honor);

				// 진화재료로 쓰는 아이템의 슬롯정보는 사용한다. 새로만들지 않는다.
				LobbyUIManager.Instance.m_lobbyPopupBox.Close();



				// Item loading to table information (Evolution According Table INDEX Change)
				m_itemData.tableIndex = res.evolution_equip_item.next_index;
				// Mutates the same ItemData object the inventory holds. The new table row comes
				// from next_index, and enchant progress restarts at zero.
				m_itemData.tableData = WorldData.Instance.m_tableLoader.GetItemData(m_itemData.tableIndex);
				m_itemData.enchant_exp = 0;
				m_itemData.enchant_lv = 0;

				// insert the option
				m_itemData.optionList.Clear();
				// The rebuilt option list starts with the new table's base stat at tableIndex 0,
				// followed by each option index the server returned.
				NobTableData.ItemOptionTableData optionData = new NobTableData.ItemOptionTableData();
				optionData.tableIndex = 0;
				optionData.statType = m_itemData.tableData.statType;
				optionData.statValue = m_itemData.tableData.statValue;
				m_itemData.optionList.Add(optionData);
				// reset option
				for (int i = 0; i < res.evolution_equip_item.add_option.Count; i++) {

					NobTableData.ItemOptionTableData optionItemData = WorldData.Instance.m_tableLoader.GetItemOptionData(res.evolution_equip_item.add_option[i]);
					m_itemData.optionList.Add(optionItemData);
				}

				// Show Popup
				PopupGacha.instance.Show();
				// The gacha popup presents the evolved item as a newly obtained item.
				PopupGacha.instance.ItemGet(m_itemData);


				// evolution cost is hidden
				NGUITools.SetActive(m_trEvolutionGold.gameObject, false);

				// display the button information
				m_lbEvolution.text = LanguageManager.GetText("DefaultLocal_34");
				// Replaces the RequestItemEvolution binding with an empty name until Draw restores
				// it on the next Show.
				m_btnEvolution.setMethod(gameObject, string.Empty);
				
				// event
				EventQuestManager.Instance.SetEventQuestClearData(1);
				// The quest counter advances only when the item's inventory type is Item.
				if(m_itemData.tableData.inventoryType == NobDefine.INVENTORY_TYPE.Item)
				{
					WorldData.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_EVOLUTION, 1);
				}

				if(NaviManager.Instance.IsCompleteQuest())
				{
					WorldData.Instance.m_playerData.m_questData.ShowUI();
				}

				
				// keep items in memory, but not part of the inventory items.
				m_evolutionSlot.SetItemData(m_itemData, false, false, true);
				
				m_lbEvolutionOption.text = string.Empty;
				m_lbEvolutionOption.text = Util.GetMakeStringBloodStone(m_itemData);

				// 블러드스톤 진화성공후 캐릭터가 장착할때 해제할 index가 번온하였기 때문에 Scroll을 Update하는 코드가 먼저 실행되게 변경
				// outcome screen is the current screen to update items;

				EventLobbyCharacter.Instance.m_ItemScrollList.UpdateItemSlot(true);


				// For an equipped stone, the owning character's blood stone display is redrawn.
				if(m_itemData.equipedCharDbIndex != 0)
				{
					EventLobbyCharacter.Instance.DrawEquipBloodStone(m_itemData.equipedCharDbIndex);
				}

				// Only grades whose numeric value exceeds LIMIT_SYSTEM_MESSAGE_GRADE broadcast a
				// chat system message.
				if((int)(m_itemData.tableData.grade) > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
				{
					// must be passed to its intended INDEX
					ChattingManager.Instance.Send_CS_SystemMessage(NobDefine.CHAT_GETPAPH.Item_Evolution, false, res.evolution_equip_item.next_index, m_itemData);
				}

			}
			break;

		// Shows the same toast used when the local currency check fails.
		case noblesse.Result.tag.EVENT_COIN_LACK:
			
			// Item Event : nothing to show Error Toast Message
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
			break;

		default:
			// Network error processing
			NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
			
			break;
		}
	}


	#region Button

	/// <summary>
	/// Bound by name to the help button in Init.
	/// </summary>
	void OnHelp()
	{
		Util.CafeLinkHelp(4, 3);
	}

	#endregion
}
