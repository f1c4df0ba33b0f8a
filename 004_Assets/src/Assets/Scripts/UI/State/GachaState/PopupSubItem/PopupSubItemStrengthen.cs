/*
 * Drives the sub-weapon enhancement popup. SetSlotData loads the next-level table row, and Refresh
 * fills the scroll list with every other owned sub-item. Each pick then goes through ChangeEvent,
 * which may undo it or hold it behind a confirm box, and drawSlider rebuilds the material slots,
 * cost and previewed level from the scroll list's selection. OnClickBtn sends the chosen
 * materials, OnRecive applies the server's level and experience and starts the effect, and
 * EffectFinish clears the selection and either closes at level 5 or refreshes for another round.
 * m_data, enchantData and m_selectedSlots are shared by all these steps, so SetSlotData must run
 * first.
 */
using System.Collections.Generic;
using static noblesse.Protocol;
using UnityEngine;

/// <summary>
/// 서브웨폰 강화
/// </summary>
public class PopupSubItemStrengthen : PopupSubItemBase
{
	
	private UILabel m_lbCost;
	private NoblessButton m_btnStart;
	private NoblessButton m_btnAutoSelect;

	private SimpleSlider m_slider;
	private UILabel		 m_lbBeforeLv;
	private UILabel		 m_lbAfterLv;

	private SubweaponItemInfoLabelGroup m_lbBeforeGroup;
	private SubweaponItemInfoLabelGroup m_lbAfterGroup;
	/// <summary>
	/// Material display slots found under SlotGroup; their count becomes MAX_SLOT_COUNT, and
	/// clicking a filled one removes that material.
	/// </summary>
	protected List<LightWeightSlot>	m_MaterialSlotList;

	private ItemData m_data;

	/// <summary>
	/// Copy of the scroll list's selection, rebuilt in drawSlider; ChangeEvent checks the newest
	/// pick against it to tell a release from a new pick.
	/// </summary>
	private List<SlotData> m_selectedSlots;
	private bool m_requireHilight;

	//강화를 위한 추가 정보
	private NobTableData.SubItemEnchantTableData enchantData = null;

	/// <summary>
	/// Replaced in UiInit by the number of material slots found.
	/// </summary>
	private int MAX_SLOT_COUNT = 10;

	/// <summary>
	/// Held while a confirm box is open, so that AddMaterialData, called by name on confirm, knows
	/// which item to add.
	/// </summary>
	private ItemData lastSelectedMaterialData;

	public override void	UiInit(ItemScrollView scroll)
	{
		base.UiInit(scroll);

		m_lbCost = transform.Find("LabelMoney").GetComponent<UILabel>();

		m_btnStart = transform.Find("Btn").GetComponent<NoblessButton>();
		// Handlers are given as method-name strings, so they must match OnClickBtn and
		// OnClickAutoSelect exactly.
		m_btnStart.setMethod(gameObject, "OnClickBtn");
		m_btnAutoSelect = transform.Find("Btn_Auto").GetComponent<NoblessButton>();
		m_btnAutoSelect.setMethod(gameObject, "OnClickAutoSelect");
		
		m_slider = transform.Find("Slider").GetComponent<SimpleSlider>();
		m_lbBeforeLv = transform.Find("beforeValue").GetComponent<UILabel>();
		m_lbAfterLv = transform.Find("afterValue").GetComponent<UILabel>();
		m_slider.Init(SimpleSlider.ValuePrintType.Percent);

		m_selectedSlots = new List<SlotData>();
		
		m_lbBeforeGroup = transform.Find("TextGroup").GetComponent<SubweaponItemInfoLabelGroup>();
		m_lbBeforeGroup.UiInit();
		
		m_lbAfterGroup = transform.Find("TextGroup (1)").GetComponent<SubweaponItemInfoLabelGroup>();
		m_lbAfterGroup.UiInit();

		// Passing true includes inactive slots, so the slot count does not depend on which slots
		// are currently shown.
		m_MaterialSlotList = new List<LightWeightSlot>(transform.Find("SlotGroup").GetComponentsInChildren<LightWeightSlot>(true));
		MAX_SLOT_COUNT = m_MaterialSlotList.Count;

		for(int i = 0; i < m_MaterialSlotList.Count; ++i)
		{
			m_MaterialSlotList[i].SetMetrod(gameObject, "OnClicKCancel");
		}
	}

	/// <summary>
	/// A filled material slot removes its item from both the local copy and the scroll list's
	/// selection; an empty slot only triggers a redraw.
	/// </summary>
	void OnClicKCancel(GameObject obj)
	{
		ItemData clickedData = obj.GetComponent<LightWeightSlot>().m_data;
		if(clickedData != null)
		{
			m_selectedSlots.Remove(m_ItemScrollList.GetSlotByDataInex(clickedData.dataIndex));
			m_ItemScrollList.RemoveSelectedSlot(clickedData);
		}
		drawSlider();
	}

	/// <summary>
	/// 초기화
	/// </summary>
	public override void	SetSlotData(int idx, ItemData data, bool requireHilight)
	{
		base.SetSlotData(idx, data, requireHilight);

		m_data = data;
		m_requireHilight = requireHilight;

		// Loads the row for the next level of this grade; when there is none the popup closes
		// before anything is drawn. The row's amount is the experience per level and its value the
		// cost per material, as drawSlider uses them.
		enchantData = Singleton<WorldData>.Instance.m_tableLoader.GetSubItemEnchantData((int)m_data.tableData.grade, m_data.enchant_lv + 1);
		if(enchantData != null)
			 m_slider.SetStepValue(enchantData.amount, 5, SimpleSlider.IncreasingType.Time, 0.5f);
		else
		{
			OnClickClose();
			return;
		}

		// Cost and all material slots are reset because the popup is reused for other items.
		m_lbCost.text = "0";

		for(int i = 0; i < m_MaterialSlotList.Count; ++i)
		{
			m_MaterialSlotList[i].SetData(null);
		}

		Refresh();

		LobbyUIManager.Instance.topMenu.SetMode(global::NobDefine.ITEM_TYPE.Point_PVP);
	}

	private void Refresh()
	{
		// Collects every owned sub-item except the target itself; a null target or entry stops the
		// scan and keeps what was collected so far.
		List<ItemData> enabledMaterialList = new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(global::NobDefine.INVENTORY_TYPE.SubItem).Values);
		List<ItemData> tmpList = new List<ItemData>();
		for(int i = 0; i < enabledMaterialList.Count; ++i)
		{
			var item = enabledMaterialList[i];
			//자기 자신은 리스트에 나올 필요가 없다
			if(m_data == null)
			{
				Debuger.LogError("data is null");
				break;
			}
			if(item == null)
			{
				Debuger.LogError(" d is null");
				break;
			}
			if(m_data.dataIndex != item.dataIndex)
			{
				tmpList.Add(item);
			}
		}

		// Clears any earlier selection before the new list is loaded, so old picks do not carry
		// over.
		m_ItemScrollList.RemoveSelectedSlotAll();
		m_ItemScrollList.SetItemDataList(tmpList, false);
		m_ItemScrollList.UpdateItemSlot();
		StartCoroutine(m_ItemScrollList.ResetScrollPosition());
		m_ItemScrollList.SetReposition();

		// Slot 0 shows the current item and slot 1 the previewed result; both start identical
		// until materials are picked.
		m_SlotList[0].SetData(m_data);
		m_SlotList[1].SetData(m_data);

		m_lbBeforeGroup.Draw(m_data, m_requireHilight);
		m_lbAfterGroup.Draw(m_data, m_requireHilight);

		// Total experience is the leftover enchant_exp plus a full amount for each level reached.
		// For example, level 2 with 30 experience and amount 100 gives 230.
		int maxEXP = m_data.enchant_exp;

		if(m_data.enchant_lv != 0)
		{
			maxEXP += m_data.enchant_lv * enchantData.amount;
		}

		m_slider.SetValueImmediately(maxEXP);
		m_lbBeforeLv.text = "+" + m_data.enchant_lv;
		m_lbAfterLv.text = "+" + m_data.enchant_lv;
	}

	public void ChangeEvent()
	{
		bool isContinue = true;

		// A pick already in the local copy is a second click on the same item, so it is released
		// instead of added.
		if(m_selectedSlots.Contains(m_ItemScrollList.LastSelectedSlot))
		{
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
			Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
			isContinue = false;
		}
		else
		{
			// The pick is undone when the slider is already heading to the five-level total or the
			// selection holds more than MAX_SLOT_COUNT items.
			if(m_slider.GoalValue >= enchantData.amount * 5 
				|| m_ItemScrollList.GetSelectedSlots().Count > MAX_SLOT_COUNT)
			{
				m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
				CommonMsgBox.ShowToastMessageByStringKey("UiText_5717");
				return;
			}

			if(m_ItemScrollList.LastSelectedSlot != null)
			{
				lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();

				if(lastSelectedMaterialData != null)
				{
					//주 소재로 강화된 서브웨폰은 보조 소재로 사용한다는 경고를 추가한다.
					if(lastSelectedMaterialData.enchant_exp != 0 || lastSelectedMaterialData.enchant_lv != 0)
					{
						// Already-enchanted items are unselected first and come back only if the
						// player confirms. The confirm button calls AddMaterialData and the other
						// button calls CloseWindow.
						m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
						isContinue = false;
						CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON , LanguageManager.GetText("soulweapon_12") , 26 , gameObject , "AddMaterialData" , null, "CloseWindow" );
						return;
					}
				}

				//주 소재한테보다 서브 소재의 등급이 더 높을 경우 경고문 출력
				if(lastSelectedMaterialData != null && lastSelectedMaterialData.tableData.grade > m_data.tableData.grade)
				{
					// The checks run in order, and each one returns, so only the first match shows
					// its box.
					m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
					isContinue = false;
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON , LanguageManager.GetText("soulweapon_22") , 26 , gameObject , "AddMaterialData" , null, "CloseWindow" );
					return;
				}

				//태초급 부품 외에는 사용을 제한하는 경고문을 추가한다.
				if(lastSelectedMaterialData != null && lastSelectedMaterialData.tableData.grade >= global::NobDefine.ITEM_GRADE.Origine)
				{
					// Items of the Origine grade or above go through the same
					// unselect-then-confirm step.
					m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
					isContinue = false;
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON , LanguageManager.GetText("soulweapon_27") , 26 , gameObject , "AddMaterialData" , null, "CloseWindow" );
					return;
				}
			}
		}

		// A release only needs a redraw; an accepted pick is added through AddMaterialData.
		if(isContinue)
		{
			AddMaterialData();
		}
		else
		{
			drawSlider();
		}
	}

	/// <summary>
	/// Also the confirm callback of the warning boxes. It closes the box, adds the held item to the
	/// scroll list's selection and redraws.
	/// </summary>
	private void AddMaterialData()
	{
		CommonMsgBox.close();
		Singleton<SoundManager>.Instance.PlayUISound("ui_itemequip");
		m_ItemScrollList.AddSelectedSlot(lastSelectedMaterialData);

		drawSlider();
	}

	/// <summary>
	/// 슬라이더 갱신
	/// </summary>
	private void drawSlider()
	{
		// Rebuilding the copy from the scroll list keeps it and the material slots in step with
		// the real selection.
		m_selectedSlots = new List<SlotData>(m_ItemScrollList.GetSelectedSlots());

		//선택된 슬롯 갱신
		for(int i = 0; i < m_selectedSlots.Count; ++i)
		{
			m_MaterialSlotList[i].SetData(m_selectedSlots[i].GetItemData());
		}
		for(int i = m_selectedSlots.Count; i < m_MaterialSlotList.Count; ++i)
		{
			m_MaterialSlotList[i].SetData(null);
		}

		//강화에 사용할 총 포인트 계산
		int maxEXP = m_data.enchant_exp;
		// Each material adds its table enchantPoint to the target's leftover experience.
		for(int i = 0; i < m_selectedSlots.Count; ++i)
		{
			var material = m_selectedSlots[i].GetItemData();
			maxEXP += material.tableData.enchantPoint;
		}

		// Cost is the table value times the material count, e.g. 3 materials at 1000 each give
		// 3000.
		m_lbCost.text = Util.NumToCommaStr(m_selectedSlots.Count * enchantData.value);

		//강화 XP 계산
		if(m_data.enchant_lv != 0)
		{
			maxEXP += m_data.enchant_lv * enchantData.amount;
		}

		// Caps the total at five levels' worth and gets the preview level by integer division. For
		// example, leftover 30, materials 40 and 50, level 1 and amount 100 give 220, so +2; any
		// total of 500 or more shows +5.
		maxEXP = Mathf.Min(maxEXP, enchantData.amount * 5);
		int afterlv = (maxEXP / enchantData.amount);
		m_lbAfterLv.text = "+" + afterlv;
		// A fresh ItemData built from the table index carries only the previewed level. This lets
		// slot 1 and the right-hand labels show options at that level without changing m_data.
		ItemData changeddata = new ItemData(m_data.tableIndex);
		changeddata.enchant_lv = afterlv;
		m_SlotList[1].SetData(changeddata);

		m_lbAfterGroup.Draw(changeddata, m_requireHilight);
		m_slider.SetValue(maxEXP);
	}

	void OnClickAutoSelect()
	{
		// Auto-select aims at the five-level total and stops at once if that total or the slot
		// limit is already reached.
		int maxEXP = enchantData.amount * 5;

		if(m_slider.GoalValue >= maxEXP || m_ItemScrollList.GetSelectedSlots().Count >= MAX_SLOT_COUNT)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_5717");
			return;
		}

		List<SlotData> gradeList = new List<SlotData>();
		List<SlotData> slotList = m_ItemScrollList.GetSlotList();
		int addCount = 0;

		//이미 추가된 슬롯 빼고 등급 낮은 슬롯 리스트에 추가
		for(int i = 0; i < slotList.Count; ++i)
		{
			var slot = slotList[i];
			var itemData = slot.GetItemData();
			// Candidates are unselected items with no enchant experience or level and a lower
			// grade than the target.
			if(!m_selectedSlots.Contains(slot) && itemData.enchant_exp == 0
				&& itemData.enchant_lv == 0 && itemData.tableData.grade < m_data.tableData.grade)
			{
				gradeList.Add(slot);
			}
		}

		//추가한 슬롯이 목표 XP 이상될 때까지 등급 낮은 순으로 추가
		gradeList.Sort((SlotData d1, SlotData d2)=>
		{
			// Lower grades come first, and ties are ordered by table index.
			if(d1.GetItemData().tableData.grade.Equals(d2.GetItemData().tableData.grade))
			{
				return d1.GetItemData().tableIndex.CompareTo(d2.GetItemData().tableIndex);
			}
			else
				return d1.GetItemData().tableData.grade.CompareTo(d2.GetItemData().tableData.grade);
		});
		// Starts from the experience already held plus the points of materials already picked.
		int enchantPoint = m_data.enchant_exp + (enchantData.amount * m_data.enchant_lv);
		//선택된 슬롯 경험치 계산
		for(int i = 0; i < m_selectedSlots.Count; ++i)
		{
			//선택된 슬롯에 있는 경험치 포인트 갱신
			var material = m_selectedSlots[i].GetItemData();
			enchantPoint += material.tableData.enchantPoint;
		}

		// Adds candidates until the slot limit or the target total is reached. For example, with
		// amount 100 (target 500), 350 held and two 80-point items, the first brings 430 and the
		// second 510, so the loop stops with both added.
		for(int i = 0; i < gradeList.Count; ++i)
		{
			var lowestGradeSlot = gradeList[i];
			var material = lowestGradeSlot.GetItemData();
			
			m_selectedSlots.Add(lowestGradeSlot);
			m_ItemScrollList.AddSelectedSlot(material);

			addCount++;

			if(m_selectedSlots.Count >= MAX_SLOT_COUNT)
				break;

			enchantPoint += material.tableData.enchantPoint;
			if(enchantPoint >= maxEXP)
				break;
		}

		// When no candidate was added a toast is shown, but the redraw still runs.
		if(addCount == 0)
		{
			CommonMsgBox.ShowToastMessageByStringKey("soulweapon_24");
		}

		drawSlider();
	}

	void OnClickBtn()
	{
		//선택된 슬롯이 없는 경우
		if(m_selectedSlots.Count == 0)
		{
			// Nothing is sent without at least one material; the toast fills one text key's format
			// with another.
			m_ItemScrollList.SetReposition();
			string msg = string.Format(LanguageManager.GetText("UiText_5715"), LanguageManager.GetText("UiText_590"));
			CommonMsgBox.ShowToastMessage(msg);
			return;
		}

		List<int> materialEnchantList = new List<int>();

		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.ENCHANT_EQUIP_ITEM;
		req.enchant_equip_item = new noblesse.Packet.EnchantEquipItem.Req();
		req.enchant_equip_item.event_info = new noblesse.Common.EventQuestAction();

		// Event quest progress for sub-item enchanting is sent with the request, and event_update
		// tells whether the list is filled.
		List<noblesse.Common.EventQuestAction.UpdateAction> eventClearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(global::NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_ENCHANT);

		if(eventClearList.Count == 0)
		{
			req.enchant_equip_item.event_info.event_update = false;
		}
		else
		{
			req.enchant_equip_item.event_info.event_update = true;
			req.enchant_equip_item.event_info.update_list.AddRange(eventClearList);
		}

		materialEnchantList.Clear();
		for(int i = 0; i < m_selectedSlots.Count; ++i)
		{
			//강화 요청할 소재 목록
			materialEnchantList.Add(m_selectedSlots[i].GetItemData().dataIndex);
		}

		// An unequipped item is addressed by its own dataIndex with type 4, an equipped one by
		// equipedCharDbIndex with type 3; slot is 7 either way.
		if(m_data.equipedCharDbIndex == 0)
		{
			req.enchant_equip_item.type = 4;
			req.enchant_equip_item.target_uid = m_data.dataIndex;
			req.enchant_equip_item.material_list.AddRange(materialEnchantList);
		}
		else
		{
			req.enchant_equip_item.type = 3;
			req.enchant_equip_item.target_uid = m_data.equipedCharDbIndex;
			req.enchant_equip_item.material_list.AddRange(materialEnchantList);
		}
		req.enchant_equip_item.slot = 7;

		// OnRecive is passed for both callbacks, so it handles success and failure alike.
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnRecive, OnRecive, true);
	}

	private void OnRecive(noblesse.Ack res)
	{
		// The transparent indicator is switched on at once. Success leaves it on until
		// EffectFinish, and the shortage cases turn it off below.
		Singleton<IndicatorManager>.Instance.SetActiveTransparent(true);
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		if(res.result == noblesse.Result.tag.SUCCESS)
		{
			// The server's level and experience replace the local values, and the spent honor and
			// each material are deducted before the effect starts.
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(m_selectedSlots.Count);

			//1. 강화창을 갱신한다
			m_data.enchant_lv = res.enchant_equip_item.enchant_lv;
			m_data.enchant_exp = res.enchant_equip_item.enchant_exp;

			//1-1. 재화 차감
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Point_PVP, res.enchant_equip_item.use_honor);
			//1-2. 재료 소모
			for(int i = 0; i < m_selectedSlots.Count; ++i)
			{
				Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_selectedSlots[i].GetItemData().dataIndex);
			}
			//1-3. 강화 연출
			EventLobbyCharacter.Instance.StartStrengthenProcess(
				m_selectedSlots,
				m_SlotList[0].transform,
				m_selectedSlots.Count,
				NobDefine.INVENTORY_TYPE.SubItem,
				0,
				EffectFinish);
		}
		else
		{
			// Shortage results only show a toast. Any other result goes to the general network
			// error handler and returns without turning the indicator off here.
			switch(res.result)
			{
				case noblesse.Result.tag.CASH_LACK:
					CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
					break;
				case noblesse.Result.tag.HONOR_POINT_LACK:
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_267"));
					break;
				default:
					Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
					return;
			}

			Singleton<IndicatorManager>.Instance.SetActiveTransparent(false);
		}
	}

	/// <summary>
	/// Runs when the strengthen effect ends. It turns off the indicator, redraws both sides from
	/// the updated m_data and clears every selection.
	/// </summary>
	private void EffectFinish()
	{
		Singleton<IndicatorManager>.Instance.SetActiveTransparent(false);
		dispatchEvent("FINISHED");
		m_SlotList[0].SetData(m_data);
		m_SlotList[1].SetData(m_data);

		m_lbBeforeGroup.Draw(m_data, m_requireHilight);
		m_lbAfterGroup.Draw(m_data, m_requireHilight);

		lastSelectedMaterialData = null;

		m_ItemScrollList.RemoveSelectedSlotAll();
		m_selectedSlots.Clear();

		// Level 5 is the same cap drawSlider uses, so the popup closes there. Otherwise Refresh
		// rebuilds the list and ChangeEvent runs once more.
		if(m_data == null || m_data.enchant_lv == 5)
		{
			OnClickClose();
		}
		else
		{
			Refresh();
			ChangeEvent();
		}
	}

	/// <summary>
	/// Clearing the selection and m_data means SetSlotData must run again before the popup is
	/// reused.
	/// </summary>
	void OnDisable()
	{
		if(m_selectedSlots != null)
		{
			m_selectedSlots.Clear();
		}
		m_data = null;
	}
}
