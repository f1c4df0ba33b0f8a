/*
 * Runs the sub-weapon upgrade popup. Here a target uses exactly m_UpgradeData.amount other owned
 * sub-items of its own grade to become the item named by its upgradeIndex. SetSlotData with index
 * 0 loads the grade's upgrade row, draws the target and a preview of the result, and refresh lists
 * the eligible materials. Picks pass through ChangeEvent and drawSlider, which puts the selection
 * count on the slider. OnClickBtn sends the request only at the exact count, and OnRecive rewrites
 * m_data as the new item, updates inventory and currency, shows it through the gacha popup and
 * closes.
 */
using System.Collections.Generic;
using static noblesse.Protocol;
using UnityEngine;

public class PopupSubItemUpgrade : PopupSubItemBase
{
	private List<SubweaponItemInfoLabelGroup> m_lbGroups;
	private UILabel m_lbCost;
	private NoblessButton m_btn;

	private SimpleSlider m_slider;

	private ItemData m_data;
	private bool m_requireHilight;

	/// <summary>
	/// Copy of the scroll list's selection, rebuilt by drawSlider and cleared by refresh.
	/// </summary>
	private List<SlotData> m_selectedSlots;

	/// <summary>
	/// Upgrade row for the target's grade: amount is the number of materials required and value the
	/// cost shown.
	/// </summary>
	private NobTableData.SubItemUpgradeTableData m_UpgradeData;

	private ItemData lastSelectedMaterialData;

	#region Override
	public override void	UiInit(ItemScrollView scroll)
	{
		base.UiInit(scroll);

		// Label groups are taken in child order, inactive ones included; index 0 describes the
		// target and index 1 the result.
		m_lbGroups = new List<SubweaponItemInfoLabelGroup>(transform.GetComponentsInChildren<SubweaponItemInfoLabelGroup>(true));

		for(int i = 0; i < m_lbGroups.Count; ++i)
		{
			m_lbGroups[i].UiInit();
		}

		m_lbCost = transform.Find("LabelMoney").GetComponent<UILabel>();

		m_btn = transform.Find("Btn").GetComponent<NoblessButton>();
		m_btn.setMethod(gameObject, "OnClickBtn");

		m_slider = transform.Find("Slider").GetComponent<SimpleSlider>();
		m_slider.Init(SimpleSlider.ValuePrintType.MaxNumeric);

		m_selectedSlots = new List<SlotData>();
	}

	public void ChangeEvent()
	{
		bool isContinue = true;

		// A pick that pushes the selection above amount is undone and a toast is shown.
		if(m_ItemScrollList.GetSelectedSlots().Count > m_UpgradeData.amount)
		{
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
			CommonMsgBox.ShowToastMessageByStringKey("UiText_5717");
		}
		else if(m_selectedSlots.Contains(m_ItemScrollList.LastSelectedSlot))
		{
			// A pick already in the local copy is a release, so it is removed and only a redraw
			// follows.
			m_ItemScrollList.RemoveSelectedSlot(m_ItemScrollList.LastSelectedSlot.GetItemData());
			Singleton<SoundManager>.Instance.PlayUISound("ui_itemrelease");
			isContinue = false;
		}
		else if(m_ItemScrollList.LastSelectedSlot != null)
		{
			lastSelectedMaterialData = m_ItemScrollList.LastSelectedSlot.GetItemData();

			if(lastSelectedMaterialData != null)
			{
				//주 소재로 강화된 서브웨폰은 보조 소재로 사용한다는 경고를 추가한다.
				if(lastSelectedMaterialData.enchant_exp != 0 || lastSelectedMaterialData.enchant_lv != 0)
				{
					// Items with enchant experience or levels are unselected and come back only
					// through the confirm box, which calls AddMaterialData.
					m_ItemScrollList.RemoveSelectedSlot(lastSelectedMaterialData);
					isContinue = false;
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON , LanguageManager.GetText("soulweapon_12") , 26 , gameObject , "AddMaterialData" , null, "CloseWindow" );
					return;
				}
			}
		}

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
	/// Closes any confirm box, adds the held item and redraws; it serves both direct picks and the
	/// box's confirm.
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
		// The slider value is simply the number of selected materials.
		m_selectedSlots = new List<SlotData>(m_ItemScrollList.GetSelectedSlots());
		m_slider.SetValue(m_selectedSlots.Count);
	}

	public override void	SetSlotData(int idx, ItemData data, bool requireHilight)
	{
		// Only index 0 sets up the target, table row, preview and cost; any index then runs
		// refresh.
		if(idx == 0)
		{
			m_data = data;

			base.SetSlotData(idx, data, requireHilight);
			
			m_lbGroups[idx].Draw(data, requireHilight);

			Singleton<WorldData>.Instance.m_tableLoader.SubItemUpgradeTableDataDic.TryGetValue((int)data.tableData.grade, out m_UpgradeData);
			m_slider.SetStepValue(m_UpgradeData.amount, 1, SimpleSlider.IncreasingType.Value, 0.1f);

			// The preview is a new ItemData built from upgradeIndex and drawn into slot 1 and the
			// second label group.
			ItemData fakeData = new ItemData(data.tableData.upgradeIndex);
			base.SetSlotData(1, fakeData, requireHilight);
			m_lbGroups[1].Draw(fakeData, requireHilight);
			m_lbCost.text = Util.NumToCommaStr(m_UpgradeData.value);
		}

		refresh();
	}

	private void refresh()
	{
		List<ItemData> enabledMaterialList = new List<ItemData>(Singleton<WorldData>.Instance.m_playerData.GetItemList(global::NobDefine.INVENTORY_TYPE.SubItem).Values);
		List<ItemData> tmpList = new List<ItemData>();
		for(int i = 0; i < enabledMaterialList.Count; ++i)
		{
			var data = enabledMaterialList[i];

			// Only items of exactly the target's grade, other than the target itself, are offered.
			if(m_data.tableData.grade == data.tableData.grade && m_data.dataIndex != data.dataIndex)
			{
				tmpList.Add(data);
			}
		}

		// Both the scroll list's selection and the local copy are cleared, so they stay in step
		// after the reload.
		m_ItemScrollList.RemoveSelectedSlotAll();
		m_selectedSlots.Clear();
		m_ItemScrollList.SetItemDataList(tmpList, false);
		m_ItemScrollList.UpdateItemSlot();

		StartCoroutine(m_ItemScrollList.ResetScrollPosition());
		m_ItemScrollList.SetReposition();

		m_slider.SetValueImmediately(0);
	}

	private void OnClickBtn()
	{
		// Exactly amount materials are required; any other count only shows a toast.
		if(m_selectedSlots.Count != m_UpgradeData.amount)
		{
			m_ItemScrollList.SetReposition();
			CommonMsgBox.ShowToastMessageByStringKey("soulweapon_25");
			return;
		}

		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.UPGRADE_SOUL_WEAPON;
		// Type 4 with the item's dataIndex when unequipped, type 3 with equipedCharDbIndex when
		// equipped, and slot 7 in both cases.
		req.upgrade_soul_weapon = new noblesse.Packet.UpgradeSoulWeapon.Req()
		{
			type = m_data.equipedCharDbIndex == 0 ? 4 : 3,
			target_uid = m_data.equipedCharDbIndex == 0 ? m_data.dataIndex : m_data.equipedCharDbIndex,
			slot = 7,
		};

		for(int i = 0; i < m_selectedSlots.Count; ++i)
		{
			req.upgrade_soul_weapon.material_list.Add(m_selectedSlots[i].GetItemData().dataIndex);
		}

		req.upgrade_soul_weapon.event_info = new noblesse.Common.EventQuestAction();

		List<noblesse.Common.EventQuestAction.UpdateAction> eventClearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(global::NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_EVOLUTION);

		if(eventClearList.Count == 0)
		{
			req.upgrade_soul_weapon.event_info.event_update = false;
		}
		else
		{
			req.upgrade_soul_weapon.event_info.event_update = true;
			req.upgrade_soul_weapon.event_info.update_list.AddRange(eventClearList);
		}

		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnRecive, OnRecive, true);
	}

	private void OnRecive(noblesse.Ack res)
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		if(res.result == noblesse.Result.tag.SUCCESS)
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

			// The old entry is removed from inventory. m_data is then rewritten in place as the
			// upgraded item, with the server's new dataIndex and zero enchant state, and added
			// back.
			Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_data.dataIndex);
			m_data.tableIndex = m_data.tableData.upgradeIndex;
			m_data.tableData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(m_data.tableIndex);
			m_data.dataIndex = res.upgrade_soul_weapon.data_index;
			m_data.enchant_exp = 0;
			m_data.enchant_lv = 0;

			Singleton<WorldData>.Instance.m_playerData.AddItemData(m_data);
			// Results of the Origine grade or above also send a system chat message.
			if(m_data.tableData.grade >= global::NobDefine.ITEM_GRADE.Origine)
			{
				Singleton<ChattingManager>.Instance.Send_CS_SystemMessage(global::NobDefine.CHAT_GETPAPH.SubItem_Upgrade, false, m_data.tableIndex, null, string.Empty);
			}

			lastSelectedMaterialData = null;

			// The new item is shown through the gacha popup before the spent honor and each
			// material are deducted.
			PopupGacha.instance.Show();
			PopupGacha.instance.ItemGet(m_data);

			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Point_PVP, res.upgrade_soul_weapon.use_honor);
			//1-2. 재료 소모
			for(int i = 0; i < m_selectedSlots.Count; ++i)
			{
				Singleton<WorldData>.Instance.m_playerData.SubtractItemData(NobDefine.INVENTORY_TYPE.SubItem, m_selectedSlots[i].GetItemData().dataIndex);
			}

			dispatchEvent("FINISHED");
			m_ItemScrollList.RemoveSelectedSlotAll();
			m_selectedSlots.Clear();
			OnClickClose();
		}
		else
		{
			// Shortages show a toast and turn the indicator off; any other result goes to the
			// network error handler and returns.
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

	#endregion
}
