/*
 * Runs the character combine panel, where a target character and a partner character are merged
 * into a new one. Init builds the four slots, finds the labels, wires the buttons and hides the
 * panel. Draw fills the target side and clears the partner side, and SetCombinePartner later fills
 * the partner side. The combine button runs RequestCombinePopup, which checks stones and gold and
 * opens a confirm dialog whose accept calls StartCombine. StartCombine sends the request, and
 * OnCombine applies the reply to player data. The two shared indices tie these steps together:
 * Draw must set MainCombineIndex before SetCombinePartner or RequestCombinePopup can look that
 * character up.
 */
using UnityEngine;

public class OnCharacterCombine : MonoBehaviour {

	Transform m_transform;
	/// <summary>
	/// Slot prefab loaded once in Init and instantiated four times: target, target stone, partner
	/// and partner stone.
	/// </summary>
	Object objectPath;
	/// <summary>
	/// Scratch reference reused for each instantiated slot, so after Init it holds only the last
	/// one, the partner stone slot.
	/// </summary>
	GameObject slotObj;

	Transform m_targetInfo;
	SlotData m_targetSlot;
	/// <summary>
	/// Shows the target's combine cost item and amount, and whether the player holds enough of it.
	/// </summary>
	SlotData m_targetStoneSlot;//전승석표시
	OnDefaultStat m_targetStat;
	UILabel m_lbTargetName;

	Transform m_materialInfo;
	SlotData m_materialSlot;
	SlotData m_materialStoneSlot;//전승석표시
	OnDefaultStat m_materialStat;
	UILabel m_lbMaterialName;

	UILabel m_evolAttackCount;
	UILabel m_evolDefenceCount;
	UILabel m_EvolRecoveryCount;

	NoblessButton m_combineBtn;
	NoblessButton m_btnClose;
	UILabel m_combinePriceLabel;

	UISprite m_spRank;

	/// <summary>
	/// Database index of the target character, set by Draw. It is looked up through
	/// GetCharByDataIndex and sent as hero_uid.
	/// </summary>
	int m_mainCombineIndex;
	public int MainCombineIndex
	{
		get { return m_mainCombineIndex; }
		set { m_mainCombineIndex = value; }
	}
	/// <summary>
	/// Database index of the partner. Draw resets it to 0, and RequestCombinePopup treats 0 as no
	/// partner chosen.
	/// </summary>
	int m_subCombineIndex;
	public int SubCombineIndex
	{
		get { return m_subCombineIndex; }
		set { m_subCombineIndex = value; }
	}


	NoblessButton m_btnHelp;
	

	/// <summary>
	/// Prompt under the partner slot. It is visible while no partner is set and hidden by
	/// SetCombinePartner.
	/// </summary>
	GameObject m_lbNeedCharacter;

	/// <summary>
	/// Every reference field is assigned here, so Init must run before any other method. Each slot
	/// is parented under BG_1 or BG_2, placed at the local position of a placeholder child and
	/// scaled to 0.9.
	/// </summary>
	public void Init()
	{
		objectPath = ResourcesLoader.Load ("UI/Common/Slot");
		m_transform = transform;
		//합성 대상 UI
		m_targetInfo = m_transform.Find ("BG_1").transform;
		slotObj = Instantiate (objectPath) as GameObject;
		slotObj.transform.parent = m_targetInfo;
		slotObj.transform.localPosition = m_transform.Find ("BG_1/Default").transform.localPosition;
		slotObj.transform.localScale = Vector3.one * 0.9f;
		m_targetSlot = slotObj.GetComponent<SlotData> ();
		// Slots start empty and are filled later by Draw and SetCombinePartner.
		m_targetSlot.Init (true, null, "empty", false);
		slotObj = Instantiate (objectPath) as GameObject;
		slotObj.transform.parent = m_targetInfo;
		slotObj.transform.localPosition = m_transform.Find ("BG_1/DefaultStone").transform.localPosition;
		slotObj.transform.localScale = Vector3.one * 0.9f;
		m_targetStoneSlot = slotObj.GetComponent<SlotData> ();
		m_targetStoneSlot.Init (true, null, "empty", false);
		m_targetStat = m_transform.Find ("BG_1/DefaultStat").GetComponent<OnDefaultStat> ();
		m_targetStat.Init ();
		m_lbTargetName = m_transform.Find ("BG_1/name").GetComponent<UILabel> ();
		//합성 재료 UI
		m_materialInfo = m_transform.Find ("BG_2").transform;
		slotObj = Instantiate (objectPath) as GameObject;
		slotObj.transform.parent = m_materialInfo;
		slotObj.transform.localPosition = m_transform.Find ("BG_2/Default").transform.localPosition;
		slotObj.transform.localScale = Vector3.one * 0.9f;
		m_materialSlot = slotObj.GetComponent<SlotData> ();
		m_materialSlot.Init (true, null, "empty", false);
		slotObj = Instantiate (objectPath) as GameObject;
		slotObj.transform.parent = m_materialInfo;
		slotObj.transform.localPosition = m_transform.Find ("BG_2/DefaultStone").transform.localPosition;
		slotObj.transform.localScale = Vector3.one * 0.9f;
		m_materialStoneSlot = slotObj.GetComponent<SlotData> ();
		m_materialStoneSlot.Init (true, null, "empty", false);
		m_materialStat = m_transform.Find ("BG_2/DefaultStat").GetComponent<OnDefaultStat> ();
		m_materialStat.Init ();
		m_lbMaterialName = m_transform.Find ("BG_2/name").GetComponent<UILabel> ();

		m_combineBtn = m_transform.Find ("Button_Combine").GetComponent<NoblessButton> ();
		// The strings given to the buttons match the private method names below, so renaming those
		// methods means updating these strings.
		m_combineBtn.setMethod (gameObject, "RequestCombinePopup", string.Empty, string.Empty);
		m_btnClose = m_transform.Find ("Btn_Close").GetComponent<NoblessButton>();
		m_btnClose.setMethod (gameObject, "Close", string.Empty, string.Empty);

		m_evolAttackCount = m_transform.Find ("BG_StoneInven/Stone_Attack/value").GetComponent<UILabel> ();
		m_evolDefenceCount = m_transform.Find ("BG_StoneInven/Stone_Defence/value").GetComponent<UILabel> ();
		m_EvolRecoveryCount = m_transform.Find ("BG_StoneInven/Stone_Health/value").GetComponent<UILabel> ();

		m_combinePriceLabel = m_transform.Find ("BG_NeedGold/value").GetComponent<UILabel> ();

		m_btnHelp = m_transform.Find ("btnHelp").GetComponent<NoblessButton> ();
		m_btnHelp.setMethod (gameObject, "ShowHelpUI", string.Empty, string.Empty);

		m_spRank = m_transform.Find ("BG_Sucmsg/star").GetComponent<UISprite>();

		m_lbNeedCharacter = m_transform.Find ("BG_2/Default/Label").gameObject;

		// The panel starts hidden and stays that way until something outside this class shows it.
		NGUITools.SetActive (gameObject, false);
	}

	/// <summary>
	/// A null character is ignored and leaves the panel as it was.
	/// </summary>
	public void Draw(CharData charData)
	{
		if (charData == null)
			return;

		Singleton<TutorialManager>.Instance.CheckContentTutorial (TUTORIAL_CONTENT.CharacterCompose);

		// Puts the shared lobby character UI into combine mode and refreshes its slots and check
		// marks before this panel is filled.
		EventLobbyCharacter.Instance.CharSlotActionType = NobDefine.CharSlot_ActionType.Combine;
		EventLobbyCharacter.Instance.CombineSlotUpdate ();
		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF ();

		// The partner is reset to 0 so a partner chosen for an earlier target does not carry over.
		MainCombineIndex = charData.dbIndex;
		SubCombineIndex = 0;

		// The cost row, found through the character table's coIndex, supplies the stone item
		// index, stone count and gold price used below.
		NobTableData.CharCostTableData charCostTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData (charData.tableData.coIndex);

		m_targetSlot.SetCharData (charData, false, false, false, false);
		m_targetStat.Set (charData, "EFB720FF");
		m_lbTargetName.text = charData.tableData.name;
		ItemData tmpItem = new ItemData (charCostTableData.combineIndex);
		tmpItem.amount = charCostTableData.combineCount;
		m_targetStoneSlot.SetItemData (tmpItem, false, false, true);
		// Compares holdings against the target's stone count only. When both characters need the
		// same stone, the combined total is checked only on the partner stone slot in
		// SetCombinePartner.
		m_targetStoneSlot.SetItemEnoughAmountCheck (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(tmpItem.tableData.type) >=(ulong)tmpItem.amount);

		// Clears the partner side so the panel waits for SetCombinePartner.
		m_materialSlot.SetCharData (null, false, false, false, false);
		m_materialStat.Set (null, "FFFFFF");
		m_lbNeedCharacter.gameObject.SetActive (true);
		m_lbMaterialName.text = string.Empty;
		m_materialStoneSlot.SetItemData (null, false, false, true);

		// Current holdings of the three evolve stone types, refreshed again in OnCombine after
		// stones are spent.
		m_evolAttackCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Item_EvolveATK).ToString ();
		m_evolDefenceCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Item_EvolveDEF).ToString ();
		m_EvolRecoveryCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Item_EvolveSUP).ToString ();

		// The sprite name joins "Rank0" with the table value plus one, so a value of 2 gives the
		// pieces "Rank0" and "3".
		m_spRank.spriteName = Util.CombineString (new string[] { "Rank0", (charData.tableData.value+1).ToString() });
		m_spRank.MakePixelPerfect ();
		m_spRank.transform.localScale = Vector3.one * 1.2f;
		// The price shown comes from the target's cost row, the same combineGold that
		// RequestCombinePopup checks.
		m_combinePriceLabel.text = Util.IntToStrBySpecificCulture (charCostTableData.combineGold);

	}
	
	public void Show(CharData charData)
	{
		Draw(charData);
	}
	/// <summary>
	/// Leaves the combine panel by switching the lobby back to the character info view.
	/// </summary>
	void Close()
	{
		EventLobbyCharacter.Instance.OnClickActionButton (NobDefine.CharInven_Type.Character_Info);
	}
	/// <summary>
	/// A null character is ignored. It needs MainCombineIndex to name a character the player holds,
	/// because the target's cost row is looked up again here.
	/// </summary>
	public void SetCombinePartner(CharData charData)
	{
		if (charData == null)
			return;

		Singleton<SoundManager>.Instance.PlayUISound ("ui_charequip", 0f, 1f);

		SubCombineIndex = charData.dbIndex;
		
		m_materialSlot.SetCharData (charData, false, false, false, false);
		m_lbNeedCharacter.gameObject.SetActive (false);
		m_materialStat.Set (charData, "EFB720FF");
		m_lbMaterialName.text = charData.tableData.name;
		NobTableData.CharCostTableData charCostTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData (charData.tableData.coIndex);
		
		ItemData tmpItem = new ItemData (charCostTableData.combineIndex);
		tmpItem.amount = charCostTableData.combineCount;
		m_materialStoneSlot.SetItemData (tmpItem, false, false, true);

		NobTableData.CharCostTableData charCostTableDataBase = Singleton<WorldData>.Instance.m_tableLoader.
			GetCharCostTableData (Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex (MainCombineIndex).tableData.coIndex);

		// When target and partner use the same stone item, both counts must be covered together.
		// For example, a target needing 3 and a partner needing 2 of one stone require 5 held;
		// otherwise only the partner's 2 are checked.
		if (charCostTableDataBase.combineIndex == charCostTableData.combineIndex) {
						m_materialStoneSlot.SetItemEnoughAmountCheck (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (tmpItem.tableData.type) >= 
							(ulong)(tmpItem.amount + charCostTableDataBase.combineCount));
				}else{
						m_materialStoneSlot.SetItemEnoughAmountCheck (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (tmpItem.tableData.type) >=
							(ulong)(tmpItem.amount));
				}
	}

	/// <summary>
	/// Checks run in this order: partner chosen, stones, gold, then equipped items. Each failure
	/// shows a message and stops.
	/// </summary>
	void RequestCombinePopup()
	{
		// No partner chosen yet.
		if (SubCombineIndex == 0) {
			CommonMsgBox.ShowToastMessageByStringKey("00041");	
			return;
		}

		CharData mainCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex (MainCombineIndex);
		NobTableData.CharCostTableData mainCharCostTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData (mainCharData.tableData.coIndex);
		NobDefine.ITEM_TYPE mainItemType = (NobDefine.ITEM_TYPE)mainCharCostTableData.combineIndex;

		CharData subCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex (SubCombineIndex);
		NobTableData.CharCostTableData subCharCostTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData (subCharData.tableData.coIndex);
		NobDefine.ITEM_TYPE subItemType = (NobDefine.ITEM_TYPE)subCharCostTableData.combineIndex;

		// The target's stone count is checked first, then the partner's count, using the same
		// combined rule as SetCombinePartner. Every stone shortfall shows the same toast.
		if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (mainItemType)
						>= (ulong)mainCharCostTableData.combineCount) {

						if (mainItemType == subItemType) {
							if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (subItemType)
								< (ulong)(subCharCostTableData.combineCount+ mainCharCostTableData.combineCount)) {
								CommonMsgBox.ShowToastMessage (JosaTranslator.Instance ().Translate (
															string.Format (LanguageManager.GetText ("00027"), 
																LanguageManager.GetText ("UiText_284"))));
								return;
							}
						} else {
							if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(subItemType)
								< (ulong)subCharCostTableData.combineCount){
								CommonMsgBox.ShowToastMessage (JosaTranslator.Instance ().Translate (
														string.Format (LanguageManager.GetText ("00027"), 
															LanguageManager.GetText ("UiText_284"))));
								return;
							}
						}
				} else {
						CommonMsgBox.ShowToastMessage (JosaTranslator.Instance ().Translate (
													string.Format (LanguageManager.GetText ("00027"), 
														LanguageManager.GetText ("UiText_284"))));
						return;
					}


		// Lack of gold opens the lobby's lack-goods popup instead of a toast.
		if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Gold)
			< (ulong)mainCharCostTableData.combineGold) {
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Gold;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
			return;
		}

		// bFlag turns false if either character has any entry in itemDataList. That case gets a
		// two-button message box, and the other case gets the lobby combine popup; both have
		// StartCombine as their accept method.
		bool bFlag = true;

		if (mainCharData.itemDataList.Count > 0 && bFlag)
						bFlag = false;

		CharData charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex (SubCombineIndex);
		if (charData.itemDataList.Count > 0 && bFlag)
						bFlag = false;

		if (!bFlag) {
			string strText = LanguageManager.GetText("UiText_285");
			CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, strText, 26, this.gameObject, "StartCombine", null, "CloseWindow", UIWidget.Pivot.Center);
			return;
		}

		LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Character_Combine, false, this.gameObject, "StartCombine", string.Empty, string.Empty, null, "Close");
	}

	/// <summary>
	/// Both dialogs are closed because either of them may be the one that led here.
	/// </summary>
	void StartCombine()
	{
		CommonMsgBox.close ();
		LobbyUIManager.Instance.m_lobbyPopupBox.Close ();

		noblesse.Req req = new noblesse.Req ();
		req.protocol = noblesse.Protocol.name.HERO_COMPOSE;
		req.hero_compose = new noblesse.Packet.HeroCompose.Req ();

		req.hero_compose.event_info = new noblesse.Common.EventQuestAction ();
		// Event quest clears for hero compose are attached to the request. An empty list sends
		// event_update as false with no entries.
		System.Collections.Generic.List<noblesse.Common.EventQuestAction.UpdateAction> eventList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList (NobDefine.Quest_ActionType.QUEST_TYPE_HERO_COMPOSE);
		if (eventList.Count == 0)
			req.hero_compose.event_info.event_update = false;
		else {
			req.hero_compose.event_info.event_update = true;
			req.hero_compose.event_info.update_list.AddRange (eventList);
		}
		// The target is sent as hero_uid and the partner as delete_uid.
		req.hero_compose.hero_uid = MainCombineIndex;
		req.hero_compose.delete_uid = SubCombineIndex;

		// OnCombine receives the reply from this send.
		Singleton<NetWork.NetworkManager>.Instance.Send (req, OnCombine);
	}

	void OnCombine(noblesse.Ack res)
	{
		//OnCombineResult
		CharData holdData = new CharData (res.hero_compose.new_hero);

		NobTableData.CharTableData mainCharTableData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex (MainCombineIndex).tableData;
		NobTableData.CharTableData subCharTableData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex (SubCombineIndex).tableData;
		NobTableData.CharTableData newCharTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData (holdData.tableIndex);

		// Plays the mix result popup with both source characters and the new one.
		PopupGacha.instance.Show ();
		PopupGacha.instance.CharMix (null, mainCharTableData, subCharTableData, newCharTableData);

		//합성시 히어로에 대한 퀘스트 업데이트
		Singleton<EventQuestManager>.Instance.SetEventQuestClearData (1);

		Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount (NobDefine.Quest_ActionType.QUEST_TYPE_HERO_COMPOSE, 1, false);

		if (Singleton<NaviManager>.Instance.IsCompleteQuest ()) {
			Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI ();
		}

		//Remove old;
		Singleton<WorldData>.Instance.m_playerData.RemoveCharData (res.hero_compose.hero_uid);
		Singleton<WorldData>.Instance.m_playerData.RemoveCharData (res.hero_compose.delete_uid);
		Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus (NobDefine.ITEM_TYPE.Gold,res.hero_compose.use_money);
		//Add new
		Singleton<WorldData>.Instance.m_playerData.AddCharData (holdData.dbIndex, holdData, true);

		//전승석 소비
		NobDefine.ITEM_TYPE itemType = NobDefine.ITEM_TYPE.NONE;
		// Each character's stone cost is deducted from an item type chosen by its mainType: one
		// value for OFFENSE, one for DEFENSE, and a third for every other type. The counts come
		// from the reply, not from the cost table.
		itemType = (NobDefine.ITEM_TYPE)((mainCharTableData.mainType==NobDefine.CHAR_TYPE.OFFENSE)? 1202 : (mainCharTableData.mainType==NobDefine.CHAR_TYPE.DEFENSE)? 1203 : 1204);
		Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus (itemType,res.hero_compose.use_main_cnt);
		itemType = (NobDefine.ITEM_TYPE)((subCharTableData.mainType==NobDefine.CHAR_TYPE.OFFENSE)? 1202 : (subCharTableData.mainType==NobDefine.CHAR_TYPE.DEFENSE)? 1203 : 1204);
		Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus (itemType,res.hero_compose.use_sub_cnt);

		// A system chat message goes out only when the new character's grade value is above the
		// limit constant.
		if (holdData.tableData.value > NobDefine.Constant.LIMIT_SYSTEM_MESSAGE_GRADE)
			Singleton<ChattingManager>.Instance.Send_CS_SystemMessage (NobDefine.CHAT_GETPAPH.Character_Combine, true, holdData.tableIndex, null, string.Empty);

		EventLobbyCharacter.Instance.m_charScrollUI.CharacterSlotCheckOFF ();
		EventLobbyCharacter.Instance.CombineSlotUpdate ();

		///Clear
		m_targetSlot.Reset();
		m_materialSlot.Reset();

		m_evolAttackCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Item_EvolveATK).ToString ();
		m_evolDefenceCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Item_EvolveDEF).ToString ();
		m_EvolRecoveryCount.text = Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency (NobDefine.ITEM_TYPE.Item_EvolveSUP).ToString ();

		m_combinePriceLabel.text = string.Empty;

		// The new character becomes the lobby's current character.
		EventLobbyCharacter.Instance.CharacterData = holdData;
	}
	
	void ShowHelpUI()
	{
		Util.CafeLinkHelp (3, 4);
	}
}
