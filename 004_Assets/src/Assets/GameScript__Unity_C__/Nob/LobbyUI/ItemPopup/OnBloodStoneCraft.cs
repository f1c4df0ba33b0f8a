/*
 * Runs a popup that rerolls the options of one item and shows the current options beside the
 * predicted result. Init binds the buttons and labels once; Show fills the "before" column for an
 * item. Each of the four option buttons then records an OptionChangeType, previews which lines
 * will change, and shows the price. The craft button leads through one or two confirmation boxes
 * and a currency check to an EQUIP_OPTION_CHANGE request. ReceiveCraft charges the price locally,
 * rebuilds the item's option list from the reply, and animates the changed lines.
 */
using UnityEngine;
using System.Collections;
using noblesse;
using NetWork;
/// <summary>
/// Option lines are read by index: 0 is the main option, 1 and 2 are sub options, 3 is the hidden
/// option. Every label and slot loop in the class follows this layout.
/// </summary>
public class OnBloodStoneCraft : MonoBehaviour
{
	
	/// <summary>
	/// Cached by Init; every later lookup and show/hide goes through it, so Init must run before
	/// any other public method.
	/// </summary>
	private Transform m_transform;
	/// <summary>
	/// The item being rerolled, set by Draw. ReceiveCraft edits this same object in place, so the
	/// lists that hold it see the new options.
	/// </summary>
	private ItemData m_craftItemData;
	private bool m_craftBestOptionIncludeCheck;
	
	
	/// <summary>
	/// Current choice from the four option buttons. Draw resets it to OPTION_CHANGE_TYPE_NONE, and
	/// OnClickBloodStoneCraft refuses to continue while it is still NONE. The INVEN or HERO variant
	/// is picked from whether the item is equipped.
	/// </summary>
	private Define.OptionChangeType selectCraftType;

	/// <summary>
	/// "Before" labels show the item's options as they are now; "after" labels show the preview and
	/// then the animated result.
	/// </summary>
	private UILabel 		m_lbTargetName;
	private UILabel			m_lbBeforeMainOption;
	private UILabel			m_lbBeforeSubOption1;
	private UILabel			m_lbBeforeSubOption2;
	private UILabel			m_lbBeforeHiddenOption;

	
	private UILabel			m_lbAfterMainOption;
	private UILabel			m_lbAfterSubOption1;
	private UILabel			m_lbAfterSubOption2;
	private UILabel			m_lbAfterHiddenOption;
	/// <summary>
	/// Placeholder in the "after" column. It is visible only until an option button is pressed.
	/// </summary>
	private UILabel			m_lbAfterDefault;

	/// <summary>
	/// Icon beside the price. Sprite "2" is used with the ITEM_OPTION_TITLE_CRAFT price, and sprite
	/// "3" with the ITEM_OPTION_VALUE_CRAFT price.
	/// </summary>
	private UISprite		m_spCraftGold;
	private UILabel 		m_lbCraftGold;
	


	private SlotData		m_slotPrefab		= null;
	
	
	/// <summary>
	/// Slot instance cloned from the common slot prefab in Init. It is reused for every item shown.
	/// </summary>
	private SlotData 		m_CraftTargetSlot	= null;

	private NoblessButton	m_btnCraftTitle;
	private NoblessButton	m_btnCraftValue;
	private NoblessButton	m_btnHiddenCraftTitle;
	private NoblessButton	m_btnHiddenCraftValue;
	private NoblessButton	m_btnCraftClose;
	private NoblessButton	m_btnCraft;

	/// <summary>
	/// Must be called once before Show. Buttons are wired by method name through setMethod, so
	/// renaming a handler such as OnClickBasicKind breaks its button without a compile error.
	/// </summary>
	public void Init()
	{
		m_transform		= transform;
		
		m_btnCraftTitle = m_transform.Find("sp_stoneInfo/btn_ChangeBasicKind").GetComponent<NoblessButton>();
		m_btnCraftTitle.setMethod(this.gameObject, "OnClickBasicKind", string.Empty, string.Empty);
		
		m_btnCraftValue = m_transform.Find("sp_stoneInfo/btn_ChangeBasicValue").GetComponent<NoblessButton>();
		m_btnCraftValue.setMethod(this.gameObject, "OnClickBasicValue", string.Empty, string.Empty);

		m_btnHiddenCraftTitle = m_transform.Find("sp_stoneInfo/btn_ChangeHiddenKind").GetComponent<NoblessButton>();
		m_btnHiddenCraftTitle.setMethod(this.gameObject, "OnClickHiddenKind", string.Empty, string.Empty);
		
		m_btnHiddenCraftValue = m_transform.Find("sp_stoneInfo/btn_ChangeHiddenValue").GetComponent<NoblessButton>();
		m_btnHiddenCraftValue.setMethod(this.gameObject, "OnClickHiddenValue", string.Empty, string.Empty);
		
		m_btnCraftClose = m_transform.Find("Btn_Close").GetComponent<NoblessButton>();
		m_btnCraftClose.setMethod(this.gameObject, "Close", string.Empty, string.Empty);
		
		m_btnCraft = m_transform.Find("btn_craft").GetComponent<NoblessButton>();
		m_btnCraft.setMethod(this.gameObject, "OnClickBloodStoneCraft", string.Empty, string.Empty);
		

		m_lbTargetName = m_transform.Find("sp_stoneInfo/lb_stoneName").GetComponent<UILabel>();
		m_lbBeforeMainOption = m_transform.Find("tr_beforeOption/lb_mainOption").GetComponent<UILabel>();
		m_lbBeforeSubOption1 = m_transform.Find("tr_beforeOption/lb_subOption_1").GetComponent<UILabel>();
		m_lbBeforeSubOption2 = m_transform.Find("tr_beforeOption/lb_subOption_2").GetComponent<UILabel>();
		m_lbBeforeHiddenOption = m_transform.Find("tr_beforeOption/lb_hiddenOption").GetComponent<UILabel>();

		m_lbAfterMainOption = m_transform.Find("tr_afterOption/lb_mainOption").GetComponent<UILabel>();
		m_lbAfterSubOption1 = m_transform.Find("tr_afterOption/lb_subOption_1").GetComponent<UILabel>();
		m_lbAfterSubOption2 = m_transform.Find("tr_afterOption/lb_subOption_2").GetComponent<UILabel>();
		m_lbAfterHiddenOption = m_transform.Find("tr_afterOption/lb_hiddenOption").GetComponent<UILabel>();
		m_lbAfterDefault = m_transform.Find("tr_afterOption/lb_default").GetComponent<UILabel>();
		


		m_lbCraftGold	= m_transform.Find("tr_needGold/lb_gold").GetComponent<UILabel>();
		m_spCraftGold = m_transform.Find("tr_needGold/sp_gold").GetComponent<UISprite>();

		//슬롯
		GameObject resources = ResourcesLoader.Load("UI/Common/Slot") as GameObject;	
	

		// The loaded prefab only supplies the SlotData template. The clone below is what stays in
		// the popup.
		if(resources != null)
		{
			m_slotPrefab = resources.GetComponent<SlotData>();
			
		}
		
		Transform objTR = (Transform)Object.Instantiate(m_slotPrefab.transform);
		
		m_CraftTargetSlot	= objTR.GetComponent<SlotData>();
		m_CraftTargetSlot.Init(true , null , "empty" ,false);
		
		// Parented under the stone info panel and placed at the slotPos marker's local position.
		// The scale is reset to one so the clone keeps its size after reparenting.
		m_CraftTargetSlot.transform.parent			= m_transform.Find("sp_stoneInfo").transform;
		m_CraftTargetSlot.transform.localPosition	= m_transform.Find("sp_stoneInfo/slotPos").localPosition;
		m_CraftTargetSlot.transform.localScale		= Vector3.one;
		// The popup starts hidden; Draw activates it.
		m_transform.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Resets all per-item state, so a popup reopened for another item shows no leftover selection
	/// or preview.
	/// </summary>
	void Draw(ItemData itemData)
	{
		this.selectCraftType = Define.OptionChangeType.OPTION_CHANGE_TYPE_NONE;

		// No button has index -1, so every option button is drawn unselected.
		SetButtonChange(-1);

		m_craftItemData = itemData;
		
		// The top menu shows PvP points on open. The option buttons switch it to whichever
		// currency the chosen reroll spends.
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);
		
		m_lbTargetName.text = m_craftItemData.tableData.name;
		m_CraftTargetSlot.SetItemData(m_craftItemData, false, false, true);

		// Fills the "before" column for indices 0 to 3, using the same layout as ShowCraftResult
		// and UpdateOption.
		m_lbBeforeMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		m_lbBeforeSubOption1.text = Util.GetMakeStringBloodStone(m_craftItemData, 1);
		m_lbBeforeSubOption2.text = Util.GetMakeStringBloodStone(m_craftItemData, 2);
		m_lbBeforeHiddenOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 3);

		m_lbAfterMainOption.text = string.Empty;
		m_lbAfterSubOption1.text = string.Empty;
		m_lbAfterSubOption2.text = string.Empty;
		m_lbAfterHiddenOption.text = string.Empty;

		m_lbAfterDefault.gameObject.SetActive(true);

		// No reroll is chosen yet, so the price reads 0.
		m_lbCraftGold.text = "0";
		m_spCraftGold.spriteName = "2";

		
		m_transform.gameObject.SetActive(true);
	}


	/// <summary>
	/// Public entry point. It only forwards to Draw, which also makes the popup visible.
	/// </summary>
	public void Show(ItemData CraftItem)
	{
		Draw(CraftItem);
	}

	
	/// <summary>
	/// Restores the top menu to Gold, the mode it is assumed to use outside this popup, then hides.
	/// </summary>
	public void Close()
	{
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
		m_transform.gameObject.SetActive(false);
	}

	/// <summary>
	/// Drops the item reference when the component is destroyed.
	/// </summary>
	void OnDestroy()
	{
		m_craftItemData = null;
	}

	/// <summary>
	/// Main reroll paid in Gold: both sub options may change entirely, while the main and hidden
	/// lines stay the same.
	/// </summary>
	private void OnClickBasicKind()
	{
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
		SetButtonChange(0);
		
		// equipedCharDbIndex 0 marks an item in the inventory. Any other value is the owning
		// hero's index, which is also sent as hero_uid in the request.
		if(m_craftItemData.equipedCharDbIndex == 0) this.selectCraftType = Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN;
		else this.selectCraftType = Define.OptionChangeType.OPTION_RANDOM_ALL_HERO;

		// Redraws the "before" column from the current item data; after a completed reroll this
		// shows the new options.
		UpdateOption();

		m_lbAfterDefault.gameObject.SetActive(false);
		m_lbAfterMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		// Red "???" marks a line whose stat and value are both unknown until the server replies.
		m_lbAfterSubOption1.text = "[FF0000]???[-]";
		m_lbAfterSubOption2.text = "[FF0000]???[-]";
		m_lbAfterHiddenOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 3);

		m_lbCraftGold.text = Util.NumToCommaStr(NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT);
		m_spCraftGold.spriteName = "2";
	}
	/// <summary>
	/// Value reroll paid in PvP points: the sub option stats stay the same and only their values
	/// are hidden in the preview.
	/// </summary>
	private void OnClickBasicValue()
	{
		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);
		SetButtonChange(1);
		
		if(m_craftItemData.equipedCharDbIndex == 0) this.selectCraftType = Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN;
		else this.selectCraftType = Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO;

		UpdateOption();

		m_lbAfterDefault.gameObject.SetActive(false);
		m_lbAfterMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		// Keeps the sub option's stat name, looked up as "Stat.<enum number>", and hides only its
		// value. optionList must therefore hold at least indices 1 and 2.
		m_lbAfterSubOption1.text = Util.CombineString(new string[] { "[BCFF00]", LanguageManager.GetText("Stat."+ (int)m_craftItemData.optionList[1].statType), " : [-][FF0000]???[-]" });
		m_lbAfterSubOption2.text = Util.CombineString(new string[] { "[BCFF00]", LanguageManager.GetText("Stat."+ (int)m_craftItemData.optionList[2].statType), " : [-][FF0000]???[-]" });
		m_lbAfterHiddenOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 3);

		m_lbCraftGold.text = Util.NumToCommaStr(NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT);
		m_spCraftGold.spriteName = "3";
	}
	/// <summary>
	/// Hidden option reroll, allowed only for SS grade items. Other grades get toast UiText_255,
	/// and the selection and preview stay as they were.
	/// </summary>
	private void OnClickHiddenKind()
	{
		if(m_craftItemData.tableData.grade != NobDefine.ITEM_GRADE.SS)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_255");
			return;
		}

		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Gold);
		SetButtonChange(2);
		
		if(m_craftItemData.equipedCharDbIndex == 0) this.selectCraftType = Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN;
		else this.selectCraftType = Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO;

		UpdateOption();

		m_lbAfterDefault.gameObject.SetActive(false);
		m_lbAfterMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		m_lbAfterSubOption1.text = Util.GetMakeStringBloodStone(m_craftItemData, 1);
		m_lbAfterSubOption2.text = Util.GetMakeStringBloodStone(m_craftItemData, 2);

		if(m_craftItemData.tableData.grade == NobDefine.ITEM_GRADE.SS)
		{
			m_lbAfterHiddenOption.text = "[FF0000]???[-]";
		}
		else
		{
			m_lbAfterHiddenOption.text = string.Empty;
		}



		m_lbCraftGold.text = Util.NumToCommaStr(NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT);
		m_spCraftGold.spriteName = "2";
	}
	/// <summary>
	/// Hidden value reroll, limited to SS grade like OnClickHiddenKind. It keeps the hidden stat's
	/// name and masks its value, so optionList must reach index 3.
	/// </summary>
	private void OnClickHiddenValue()
	{
		if(m_craftItemData.tableData.grade != NobDefine.ITEM_GRADE.SS)
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_255");
			return;
		}

		LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Point_PVP);
		SetButtonChange(3);
		
		if(m_craftItemData.equipedCharDbIndex == 0) this.selectCraftType = Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN;
		else this.selectCraftType = Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO;

		UpdateOption();

		m_lbAfterDefault.gameObject.SetActive(false);
		m_lbAfterMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		m_lbAfterSubOption1.text = Util.GetMakeStringBloodStone(m_craftItemData, 1);
		m_lbAfterSubOption2.text = Util.GetMakeStringBloodStone(m_craftItemData, 2);

		if(m_craftItemData.tableData.grade == NobDefine.ITEM_GRADE.SS)
		{
			m_lbAfterHiddenOption.text = Util.CombineString(new string[] { "[BCFF00]", LanguageManager.GetText("Stat."+ (int)m_craftItemData.optionList[3].statType), " : [-][FF0000]???[-]" });
		}
		else
		{
			m_lbAfterHiddenOption.text = string.Empty;
		}

		m_lbCraftGold.text = Util.NumToCommaStr(NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT);
		m_spCraftGold.spriteName = "3";
	}

	/// <summary>
	/// Redraws only the "before" column. The "after" column is left to the click handler that
	/// called it.
	/// </summary>
	private void UpdateOption()
	{
		m_lbBeforeMainOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 0);
		m_lbBeforeSubOption1.text = Util.GetMakeStringBloodStone(m_craftItemData, 1);
		m_lbBeforeSubOption2.text = Util.GetMakeStringBloodStone(m_craftItemData, 2);
		m_lbBeforeHiddenOption.text = Util.GetMakeStringBloodStone(m_craftItemData, 3);
	}

	/// <summary>
	/// buttonNum 0 to 3 matches the four option buttons in click-handler order. The chosen one gets
	/// BTN_002 and the others BTN_004.
	/// </summary>
	private void SetButtonChange(int buttonNum)
	{
		m_btnCraftTitle.GetComponent<UISprite>().spriteName = buttonNum == 0 ? "BTN_002" : "BTN_004";
		m_btnCraftValue.GetComponent<UISprite>().spriteName = buttonNum == 1 ? "BTN_002" : "BTN_004";
		m_btnHiddenCraftTitle.GetComponent<UISprite>().spriteName = buttonNum == 2 ? "BTN_002" : "BTN_004";
		m_btnHiddenCraftValue.GetComponent<UISprite>().spriteName = buttonNum == 3 ? "BTN_002" : "BTN_004";
	}

	
	/// <summary>
	/// First stage of a purchase. It validates the selection, then opens a two-button confirmation
	/// whose OK button calls the matching *BestOption method by name.
	/// </summary>
	private void OnClickBloodStoneCraft()
	{
		// Repeats the SS check for hidden types as a second guard, in case the selection was set
		// without going through the click handlers' grade check.
		if(selectCraftType.Equals(Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN) || 
		   selectCraftType.Equals(Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO) || 
		   selectCraftType.Equals(Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN) || 
		   selectCraftType.Equals(Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO))
		{
			if(m_craftItemData.tableData.grade != NobDefine.ITEM_GRADE.SS)
			{
				CommonMsgBox.ShowToastMessageByStringKey("UiText_255");
				return;
			}
		}

		// Nothing chosen yet: toast systemTxt.004 and stop before any message box opens.
		if(this.selectCraftType == Define.OptionChangeType.OPTION_CHANGE_TYPE_NONE)
		{
			CommonMsgBox.ShowToastMessageByStringKey("systemTxt.004");
			return;
		}

		string messageKey = string.Empty;
		string methodString = string.Empty;

		Vector3 BestOptionLabelChangeVec = Vector3.zero;

		// Each reroll family has its own confirmation text and its own next-stage callback. Value
		// rerolls also move the message label up by 12 units.
		if(selectCraftType == Define.OptionChangeType.OPTION_RANDOM_ALL_HERO || selectCraftType == Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN)
		{
			messageKey = LanguageManager.GetText("systemTxt.008");
			methodString = "OnTitleBestOption";
			BestOptionLabelChangeVec = Vector3.zero;
			
		}
		else if(selectCraftType == Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO || selectCraftType == Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN)
		{
			messageKey = LanguageManager.GetText("systemTxt.007");
			methodString = "OnValueBestOption";
			BestOptionLabelChangeVec = new Vector3(0.0f, 12.0f, 0.0f);
		}
		else if(selectCraftType == Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO || selectCraftType == Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN)
		{
			messageKey = LanguageManager.GetText("systemTxt.010");
			methodString = "OnHiddenTitleBestOption";
			BestOptionLabelChangeVec = Vector3.zero;
		}
		else if(selectCraftType == Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO || selectCraftType == Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN)
		{
			
			messageKey = LanguageManager.GetText("systemTxt.009");
			methodString = "OnHiddenValueBestOption";
			BestOptionLabelChangeVec = new Vector3(0.0f, 12.0f, 0.0f);
		}

		// The confirm callback is invoked by name on this GameObject. "CloseWindow" is the cancel
		// action.
		CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, 
								                               messageKey, 
								                               26, 
								                               gameObject, 
								                               methodString, 
		                                                       null,
		                                                       "CloseWindow",
															   UIWidget.Pivot.Center);

		// Applied after ShowMsgBox so the label offset affects the box just opened. Every later
		// stage resets it to (0, -40, 0) before closing the box.
		CommonMsgBox.instance.SetMessageBoxLabelPosition(BestOptionLabelChangeVec);
	}

	/// <summary>
	/// Returns true when any option in the reroll range is marked isBestValue. With false the loop
	/// checks indices 1 and 2 (the sub options); with true it checks only index 3 (the hidden
	/// option).
	/// </summary>
	private bool OnCheckBestOptionInclude(bool isHiddenOption)
	{
		int startIndex = isHiddenOption ? 3 : 1;
		int lastIndex = isHiddenOption ? 4 : 3;

		for ( int nCnt = startIndex; nCnt < lastIndex; nCnt++ )
		{
			// Stops at the first best value found. For example, a best roll at index 2 returns
			// true on the second pass.
			if(m_craftItemData.optionList[nCnt].isBestValue) return m_craftItemData.optionList[nCnt].isBestValue;
		}

		return false;
	}

	/// <summary>
	/// Second stage for a main reroll. It closes the first box, then asks again with UiText_256
	/// only if a sub option would lose a best roll; otherwise it goes straight to OnCraftTitle.
	/// </summary>
	private void OnTitleBestOption()
	{
		// Puts the shared message box label back to its default offset before the box is closed or
		// reused.
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0.0f,-40.0f,0.0f));

		CommonMsgBox.close();


		if(OnCheckBestOptionInclude(false))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, 
			                                       LanguageManager.GetText("UiText_256"), 
			                                       26, 
			                                       gameObject, 
			                                       "OnCraftTitle" , 
			                                       null,
			                                       "CloseWindow",
												   UIWidget.Pivot.Center);
		}
		else
		{
			OnCraftTitle();
		}
	}

	/// <summary>
	/// Final stage for a main reroll. It checks Gold locally, then sends the request. No currency
	/// is subtracted here; ReceiveCraft does that after the server succeeds.
	/// </summary>
	private void OnCraftTitle()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0.0f,-40.0f,0.0f));

		CommonMsgBox.close();
		

		

		// The price is cast to ulong to compare with the stored balance. Owning exactly the price
		// is enough to continue.
		if(WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
			// Not enough Gold opens the lobby's Lack_Goods popup, which offers
			// RequestEmptyCurrency, instead of showing a toast.
			LobbyUIManager.Instance.m_lobbyPopupBox.Open( NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false , LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , string.Empty	 , string.Empty,null, "Close");
			return;
		}
		else
		{
			// selectCraftType is read here, at send time, so the request uses whatever choice was
			// active when the confirmations were accepted.
			Req req = new Req();
			req.protocol	= Protocol.name.EQUIP_OPTION_CHANGE;
			req.equip_option_change			= new noblesse.Packet.EquipOptionChange.Req();
			req.equip_option_change.change_type = selectCraftType;

			// hero_uid is 0 for an inventory item. The item is identified by its dataIndex and
			// slot.
			req.equip_option_change.hero_uid =  m_craftItemData.equipedCharDbIndex;
			req.equip_option_change.equip_uid = m_craftItemData.dataIndex;
			req.equip_option_change.slot = m_craftItemData.slot;
			// ReceiveCraft is passed as both callbacks, so one handler covers success and failure
			// through res.result.
			NetworkManager.Instance.Send(req , this.ReceiveCraft , this.ReceiveCraft);
		}
	}

	/// <summary>
	/// Second stage for a value reroll. It follows the same flow as OnTitleBestOption and also
	/// protects the sub options at indices 1 and 2.
	/// </summary>
	private void OnValueBestOption()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0.0f,-40.0f,0.0f));

		CommonMsgBox.close();


		if(OnCheckBestOptionInclude(false))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, 
			                                       LanguageManager.GetText("UiText_256"), 
			                                       26, 
			                                       gameObject, 
			                                       "OnCraftValue" , 
			                                       null,
			                                       "CloseWindow",
												   UIWidget.Pivot.Center);
		}
		else
		{
			OnCraftValue();
		}
	}

	/// <summary>
	/// Final stage for a value reroll, paid in PvP points.
	/// </summary>
	private void OnCraftValue()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0.0f,-40.0f,0.0f));

		CommonMsgBox.close();
		
		
		if(WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_PVP) < (ulong)NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT)
		{
			// Not enough PvP points shows toast 00027, formatted with the UiText_257 text and
			// passed through JosaTranslator. This differs from the Gold path, which opens a popup.
			CommonMsgBox.ShowToastMessage( JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
			return;

		}
		else
		{
			Req req = new Req();
			req.protocol	= Protocol.name.EQUIP_OPTION_CHANGE;
			req.equip_option_change			= new noblesse.Packet.EquipOptionChange.Req();
			req.equip_option_change.change_type = selectCraftType;
			
			req.equip_option_change.hero_uid =  m_craftItemData.equipedCharDbIndex;
			req.equip_option_change.equip_uid = m_craftItemData.dataIndex;
			req.equip_option_change.slot = m_craftItemData.slot;
			NetworkManager.Instance.Send(req , this.ReceiveCraft , this.ReceiveCraft);
		}
	}

	/// <summary>
	/// Second stage for a hidden option reroll. It guards only index 3 before asking for the extra
	/// confirmation.
	/// </summary>
	private void OnHiddenTitleBestOption()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0.0f,-40.0f,0.0f));
		CommonMsgBox.close();

		if(OnCheckBestOptionInclude(true))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, 
			                        LanguageManager.GetText("UiText_256"), 
			                        26, 
			                        gameObject, 
			                        "OnCraftHiddenTitle" , 
			                        null,
			                        "CloseWindow",
			                        UIWidget.Pivot.Center);
		}
		else
		{
			OnCraftHiddenTitle();
		}
	}

	/// <summary>
	/// Final stage for a hidden option reroll. It is priced and checked in Gold like the main
	/// reroll.
	/// </summary>
	private void OnCraftHiddenTitle()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0.0f,-40.0f,0.0f));

		CommonMsgBox.close();
		if(WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold) < (ulong)NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open( NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false , LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency" , string.Empty	 , string.Empty,null, "Close");
			return;
		}
		else
		{
			Req req = new Req();
			req.protocol	= Protocol.name.EQUIP_OPTION_CHANGE;
			req.equip_option_change			= new noblesse.Packet.EquipOptionChange.Req();
			req.equip_option_change.change_type = selectCraftType;
			
			req.equip_option_change.hero_uid =  m_craftItemData.equipedCharDbIndex;
			req.equip_option_change.equip_uid = m_craftItemData.dataIndex;
			req.equip_option_change.slot = m_craftItemData.slot;
			NetworkManager.Instance.Send(req , this.ReceiveCraft , this.ReceiveCraft);
		}
	}

	/// <summary>
	/// Second stage for a hidden value reroll. It guards only the hidden option at index 3.
	/// </summary>
	private void OnHiddenValueBestOption()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0.0f,-40.0f,0.0f));
		CommonMsgBox.close();
		
		if(OnCheckBestOptionInclude(true))
		{
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, 
			                        LanguageManager.GetText("UiText_256"), 
			                        26, 
			                        gameObject, 
			                        "OnCraftHiddenValue" , 
			                        null,
			                        "CloseWindow",
			                        UIWidget.Pivot.Center);
		}
		else
		{
			OnCraftHiddenValue();
		}
	}

	/// <summary>
	/// Final stage for a hidden value reroll, paid in PvP points like the value reroll.
	/// </summary>
	private void OnCraftHiddenValue()
	{
		CommonMsgBox.instance.SetMessageBoxLabelPosition(new Vector3(0.0f,-40.0f,0.0f));

		CommonMsgBox.close();
		
		
		if(WorldData.Instance.m_playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Point_PVP) < (ulong)NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT)
		{
			CommonMsgBox.ShowToastMessage( JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("UiText_257"))));
			return;
			
		}
		else
		{
			Req req = new Req();
			req.protocol	= Protocol.name.EQUIP_OPTION_CHANGE;
			req.equip_option_change			= new noblesse.Packet.EquipOptionChange.Req();
			req.equip_option_change.change_type = selectCraftType;
			
			req.equip_option_change.hero_uid =  m_craftItemData.equipedCharDbIndex;
			req.equip_option_change.equip_uid = m_craftItemData.dataIndex;
			req.equip_option_change.slot = m_craftItemData.slot;
			NetworkManager.Instance.Send(req , this.ReceiveCraft);
		}
	}

	/// <summary>
	/// Applies the server result to local data. The branch is chosen from the change_type echoed in
	/// the reply, not from selectCraftType.
	/// </summary>
	void ReceiveCraft(Ack res)
	{
		if(res.result == Result.tag.SUCCESS)
		{
			// The price deducted below and the branch that rebuilds the options both depend on
			// this echoed type.
			Define.OptionChangeType change_type = res.equip_option_change.change_type;
			
			switch(change_type)
			{
			case Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN :
			case Define.OptionChangeType.OPTION_RANDOM_ALL_HERO :
			case Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN :
			case Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO :
				// Kind rerolls (main and hidden) cost Gold, matching the checks in OnCraftTitle
				// and OnCraftHiddenTitle. Value rerolls below cost PvP points. An unknown type
				// only logs and charges nothing.
				WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Gold, NobDefine.PriceConstant.ITEM_OPTION_TITLE_CRAFT);
				break;

			case Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN :
			case Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO :
			case Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN :
			case Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO :
				
				WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(NobDefine.ITEM_TYPE.Point_PVP, NobDefine.PriceConstant.ITEM_OPTION_VALUE_CRAFT);
				break;

			default :
				Debug.Log("undefined type" + change_type);
				break;
			}

			// Equipped item, full rebuild. The hero is found by equipedCharDbIndex, and the item
			// inside that hero's list is matched by reference.
			if(change_type.Equals(Define.OptionChangeType.OPTION_RANDOM_ALL_HERO) || change_type.Equals(Define.OptionChangeType.OPTION_RANDOM_VALUE_HERO))
			{
				CharData selectCharData = WorldData.Instance.m_playerData.GetCharByDataIndex(m_craftItemData.equipedCharDbIndex);
				
				for(int nCnt=0; nCnt<selectCharData.itemDataList.Count; nCnt++)
				{
					// Reference comparison: only the exact object shown in the popup is updated. A
					// copy with equal data would be skipped.
					if(selectCharData.itemDataList[nCnt] == m_craftItemData)
					{
						// Entry 0 is rebuilt from the item table's base stat with tableIndex 0.
						// The server's option ids are then appended in order. For example, three
						// returned ids give four entries, with indices 1 to 3 from the server.
						selectCharData.itemDataList[nCnt].optionList.Clear();
						NobTableData.ItemOptionTableData defaultData = new NobTableData.ItemOptionTableData();
						defaultData.tableIndex		= 0;
						defaultData.statType	= m_craftItemData.tableData.statType;
						defaultData.statValue	= m_craftItemData.tableData.statValue;
						
						selectCharData.itemDataList[nCnt].optionList.Add(defaultData);
						for (int nCnt2=0; nCnt2<res.equip_option_change.option_list.Count; nCnt2++)
						{
							NobTableData.ItemOptionTableData option = WorldData.Instance.m_tableLoader.GetItemOptionData(res.equip_option_change.option_list[nCnt2]);
							
							selectCharData.itemDataList[nCnt].optionList.Add(option);
						}
						
						Singleton<SoundManager>.Instance.PlayUISound("ui_itemchange" , 0.0f , 1.0f );
						
						// Animates indices 1 and 2, the sub options, since the loop stops before
						// endNum 3.
						StartCoroutine(ShowCraftResult(selectCharData.itemDataList[nCnt], 1, 3));

						// Reselects the item's slot on the character screen so that view refreshes
						// with the new options.
						EventLobbyCharacter.Instance.OnClickItemSlot(EventLobbyCharacter.Instance.GetStoneChipsPos(m_craftItemData));	
					}
				}
			}
			else if(change_type.Equals(Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO) || change_type.Equals(Define.OptionChangeType.OPTION_VALUE_HIDDEN_HERO))
			{
				CharData selectCharData = WorldData.Instance.m_playerData.GetCharByDataIndex(m_craftItemData.equipedCharDbIndex);
				
				for(int nCnt=0; nCnt<selectCharData.itemDataList.Count; nCnt++)
				{
					if(selectCharData.itemDataList[nCnt] == m_craftItemData)
					{
						// Hidden reroll on an equipped item. It replaces only the last entry, the
						// hidden option, with the first id returned.
						selectCharData.itemDataList[nCnt].optionList.RemoveAt(selectCharData.itemDataList[nCnt].optionList.Count -1);
						NobTableData.ItemOptionTableData option = WorldData.Instance.m_tableLoader.GetItemOptionData(res.equip_option_change.option_list[0]);
						selectCharData.itemDataList[nCnt].optionList.Add(option);
						
						Singleton<SoundManager>.Instance.PlayUISound("ui_itemchange" , 0.0f , 1.0f );
						
						// Animates from index 3 to the list count. With four entries only the
						// hidden line at index 3 is redrawn.
						StartCoroutine(ShowCraftResult(selectCharData.itemDataList[nCnt], 3, selectCharData.itemDataList[nCnt].optionList.Count ));


						EventLobbyCharacter.Instance.OnClickItemSlot(EventLobbyCharacter.Instance.GetStoneChipsPos(m_craftItemData));	

					}
				}
			}
			else if(change_type.Equals(Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN) || change_type.Equals(Define.OptionChangeType.OPTION_RANDOM_VALUE_INVEN))
			{
				// Inventory item, full rebuild. It works like the hero branch but edits
				// m_craftItemData directly, with no owner lookup.
				m_craftItemData.optionList.Clear();
				NobTableData.ItemOptionTableData defaultData = new NobTableData.ItemOptionTableData();
				defaultData.tableIndex		= 0;
				defaultData.statType	= m_craftItemData.tableData.statType;
				defaultData.statValue	= m_craftItemData.tableData.statValue;
				
				m_craftItemData.optionList.Add(defaultData);
				
				for (int nCnt2=0; nCnt2<res.equip_option_change.option_list.Count; nCnt2++)
				{
					NobTableData.ItemOptionTableData option = WorldData.Instance.m_tableLoader.GetItemOptionData(res.equip_option_change.option_list[nCnt2]);
					
					m_craftItemData.optionList.Add(option);
				}

				Singleton<SoundManager>.Instance.PlayUISound("ui_itemchange" , 0.0f , 1.0f );
				
				StartCoroutine(ShowCraftResult(m_craftItemData, 1, 3));

				// Refreshes the inventory list by finding the slot with this item's dataIndex.
				// GetSlotByDataInex must return a slot, since .gameObject is read from it without
				// a check.
				EventLobbyCharacter.Instance.OnClickItemSlot( EventLobbyCharacter.Instance.m_ItemScrollList.GetSlotByDataInex(m_craftItemData.dataIndex).gameObject );
			}
			else if(change_type.Equals(Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN) || change_type.Equals(Define.OptionChangeType.OPTION_VALUE_HIDDEN_INVEN))
			{
				
				// Hidden reroll on an inventory item: swaps the last option for the server's first
				// returned id.
				m_craftItemData.optionList.RemoveAt(m_craftItemData.optionList.Count -1);
				NobTableData.ItemOptionTableData option = WorldData.Instance.m_tableLoader.GetItemOptionData(res.equip_option_change.option_list[0]);
				m_craftItemData.optionList.Add(option);
				
				Singleton<SoundManager>.Instance.PlayUISound("ui_itemchange" , 0.0f , 1.0f );
				
				StartCoroutine(ShowCraftResult(m_craftItemData, 3, m_craftItemData.optionList.Count ));


				EventLobbyCharacter.Instance.OnClickItemSlot( EventLobbyCharacter.Instance.m_ItemScrollList.GetSlotByDataInex(m_craftItemData.dataIndex).gameObject );
			}
		}
		else
		{
			// Any non-success result goes to the shared network error handler. Local currency and
			// options are left unchanged.
			NetworkManager.Instance.OnHandleNetworkError(res);
			return;
		}
	}



	/// <summary>
	/// Coroutine that reveals result lines one by one. It covers indices startNum through endNum -
	/// 1, spawning an effect on each mapped label and waiting 0.3 seconds after each.
	/// </summary>
	public IEnumerator ShowCraftResult(ItemData itemData, int startNum, int endNum)
	{
		for(int nCnt = startNum; nCnt < endNum; nCnt++)
		{
			UILabel resultLabel = null;

			// Only indices 1, 2 and 3 have "after" labels. Index 0 or anything above 3 leaves
			// resultLabel null and is skipped with no delay.
			if(nCnt == 1)
			{
				resultLabel = m_lbAfterSubOption1;
			}
			else if(nCnt == 2)
			{
				resultLabel = m_lbAfterSubOption2;
			}
			else if(nCnt == 3)
			{
				resultLabel = m_lbAfterHiddenOption;
			}

			if(resultLabel != null)
			{
				// The effect is parented to the label with local position zero, so it plays on top
				// of that line. EffectAutoDestroy is added for its cleanup.
				GameObject effect = ResourcesLoader.InstantiateAndReAssignShader("UI/Animation/BloodStoneCraft"); 
				effect.transform.parent = resultLabel.transform;
				effect.transform.localScale = Vector3.one;
				effect.transform.localPosition = Vector3.zero;
				effect.AddComponent<EffectAutoDestroy>();
				// BackWidget ties the particle to the label it overlays.
				effect.AddComponent<UIParticle>().BackWidget = resultLabel;
				
				// The text is read from the already updated itemData, so each line shows the final
				// value when its effect starts.
				resultLabel.text = Util.GetMakeStringBloodStone(itemData, nCnt);

				// A 0.3 second pause between lines. For example, startNum 1 and endNum 3 reveals
				// two lines about 0.3 seconds apart.
				yield return new WaitForSeconds(0.3f);
			}
		}
	}
}
