/*
 * Runs a popup that transcends a character in one of two modes, chosen by its transcend level.
 * Below Constant.NORMAL_TRANSCEND_STEP it uses up a second character as material. At or above that
 * step it does a limit transcend paid in gold and soul fragments. Init binds the widgets and hides
 * the popup, and Show calls Draw to fill both sides for the chosen target, whose dbIndex is kept
 * in MainTranIndex while the material's goes in SubTranIndex. The transcend button runs
 * RequestTranscendPopup, which checks costs locally and opens a confirmation popup naming
 * StartTranscend or StartLimitTranscend; those send the request, and OnTranscend or
 * OnLimitTranscend apply the server's answer to player data.
 */
using UnityEngine;
using System.Collections.Generic;

using noblesse;
using static noblesse.Packet;
using static noblesse.Common;

using NetWork;
using NobDefine;
using NobTableData;

public class OnCharacterTranscend : MonoBehaviour
{
	Transform									m_transform;

	/// <summary>
	/// Slot prefab loaded once in Init and instantiated twice, once for the target side and once
	/// for the material side.
	/// </summary>
	Object										objectPath	= null;
	/// <summary>
	/// Reused for both instantiations, so after Init it holds the material side's slot object, not
	/// the target's.
	/// </summary>
	GameObject									slotObj;

	// ------------------------------------------------------------------ //

	Transform									m_targetInfo;
	SlotData									m_targetSlot;
	OnDefaultStat								m_targetStat;
	UILabel										m_lbTargetName;

	Transform									m_materialInfo;
	SlotData									m_materialSlot;
	OnDefaultStat								m_materialStat;
	UILabel										m_lbMaterialName;
	NoblessButton								m_btnTranscend;
	NoblessButton								m_btnClose;

	UILabel										m_lbTitle;
	UILabel										m_lbTipMsg;
	UISprite									m_spTranUI;
	GameObject									m_objNeedSoulFragment;
	UISprite									m_spSoulStone;
	UILabel										m_lbNeedSoulFragment;
	UILabel										m_lbNeedGold;
	UILabel										m_lbTranMsg;


	/// <summary>
	/// dbIndex of the character being transcended. Draw sets it, the request builders send it, and
	/// OnTranscend uses it to look up the refreshed target.
	/// </summary>
	private int									m_mainTranIndex;
	/// <summary>
	/// Partner passed to SetTranscendPartner, kept so RegisterSubTranscendData can still apply it
	/// once the player confirms the warning box.
	/// </summary>
	private CharData							m_subData;
	/// <summary>
	/// dbIndex of the material character. 0 means none is chosen: RequestTranscendPopup rejects 0
	/// in normal mode, and both Draw and a successful OnTranscend put it back to 0.
	/// </summary>
	private int									m_subTranIndex;

	NoblessButton								m_btnHelp;

	// ------------------------------------------------------------------ //

	public int MainTranIndex
	{
		get { return m_mainTranIndex; }
		set { m_mainTranIndex = value; }
	}

	public int SubTranIndex
	{
		get { return m_subTranIndex; }
		set { m_subTranIndex = value; }
	}


	// ------------------------------------------------------------------ //
	// Create & Terminate
	// ------------------------------------------------------------------ //

	public void Init()
	{
		// Each side gets its own copy of this prefab, parented under BG_1 or BG_2 at the same
		// local offset and unit scale.
		objectPath = ResourcesLoader.Load("UI/Common/Slot");
		m_transform = transform;

		m_lbTitle = m_transform.Find("DefaultWidget/Title").GetComponent<UILabel>();
		m_lbTipMsg = m_transform.Find("BG_Tipmsg/tipMsg").GetComponent<UILabel>();

		m_targetInfo = m_transform.Find("BG_1").transform;
		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = m_targetInfo;
		slotObj.transform.localPosition = new Vector3(0f, 68f, 0f);
		slotObj.transform.localScale = Vector3.one;
		m_targetSlot = slotObj.GetComponent<SlotData>();
		m_targetSlot.Init (true, null, "empty", false);

		m_targetStat = m_transform.Find("BG_1/DefaultStat").GetComponent<OnDefaultStat>();
		m_targetStat.Init();
		m_lbTargetName = m_transform.Find("BG_1/name").GetComponent<UILabel>();

		m_materialInfo = m_transform.Find("BG_2").transform;
		slotObj = Instantiate(objectPath) as GameObject;
		slotObj.transform.parent = m_materialInfo;
		slotObj.transform.localPosition = new Vector3(0f, 68f, 0f);
		slotObj.transform.localScale = Vector3.one;
		m_materialSlot = slotObj.GetComponent<SlotData>();
		m_materialSlot.Init (true, null, "empty", false);

		m_materialStat = m_transform.Find("BG_2/DefaultStat").GetComponent<OnDefaultStat>();
		m_materialStat.Init();
		m_lbMaterialName = m_transform.Find("BG_2/name").GetComponent<UILabel>();


		// --------------------------------------------------------------

		m_btnTranscend = m_transform.Find("Button_Transcend").GetComponent<NoblessButton>();
		// Buttons are bound by method name as a string, so renaming RequestTranscendPopup, Close
		// or ShowHelpUI means changing these strings too.
		m_btnTranscend.setMethod(gameObject, "RequestTranscendPopup", string.Empty, string.Empty);

		m_btnClose = m_transform.Find("Btn_Close").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "Close", string.Empty, string.Empty);


		m_spTranUI = m_transform.Find("plus").GetComponent<UISprite>();
		
		m_objNeedSoulFragment = m_transform.Find("BG_NeedSoulStone").gameObject;
		m_spSoulStone = m_objNeedSoulFragment.transform.Find("Sprite").GetComponent<UISprite>();
		m_lbNeedSoulFragment = m_objNeedSoulFragment.transform.Find("value").GetComponent<UILabel>();

		m_lbNeedGold = m_transform.Find("BG_NeedGold/value").GetComponent<UILabel>();

		m_lbTranMsg = m_transform.Find("BG_Sucmsg/value").GetComponent<UILabel>();

		m_btnHelp = m_transform.Find("btnHelp").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(gameObject, "ShowHelpUI", string.Empty, string.Empty);

		// --------------------------------------------------------------

		NGUITools.SetActive(gameObject, false);
	}

	// ------------------------------------------------------------------ //
	// Initialize & Draw
	// ------------------------------------------------------------------ //

	private void Draw (CharData charData)
	{
		// A null character changes nothing, so the popup keeps whatever it last drew.
		if (charData == null)
			return;

		MainTranIndex = charData.dbIndex;
		// Each draw drops any previously chosen material.
		SubTranIndex = 0;

		m_targetSlot.SetCharData (charData, false, false, false, false);
		// The label shows maxLv plus two per transcend level rather than charData.level; for
		// example, maxLv 60 at transLv 3 shows LV.66.
		m_targetSlot.GetCharLevelLabel().text = Util.CombineString (new string[] { "LV.", (charData.tableData.maxLv + charData.transLv * 2).ToString() } );
		m_targetStat.Set (charData, "EFB720FF");
		m_lbTargetName.text = charData.tableData.name;
		
		// Normal mode: the material side is emptied until a partner is set through
		// SetTranscendPartner, the soul fragment cost is hidden, and the gold cost is tranGold
		// from the character's cost table row.
		if (charData.transLv < Constant.NORMAL_TRANSCEND_STEP)
		{
			m_lbTitle.text = LanguageManager.GetText ("00047");
			m_lbTipMsg.text = LanguageManager.GetText("UiText_5286");
			
			m_lbTranMsg.text = string.Format (LanguageManager.GetText("UiText_305"), charData.level + Constant.LEVEL_BY_TRANCENDENCE);
			m_transform.Find ("Button_Transcend/Label").GetComponent<UILabel>().text = LanguageManager.GetText ("UiText_5144");

			m_spTranUI.spriteName = "BG_Plus";
			m_objNeedSoulFragment.SetActive(false);

			EventLobbyCharacter.Instance.CharSlotActionType = CharSlot_ActionType.Transcend;
			EventLobbyCharacter.Instance.TranscendSlotUpdate();

			m_materialSlot.SetCharData (null, false, false, false, false);
			m_materialStat.Set (null, "FFFFFF");
			m_lbMaterialName.text = string.Empty;

			CharCostTableData charCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData( charData.tableData.coIndex );
			m_lbNeedGold.text = Util.IntToStrBySpecificCulture(charCostData.tranGold);
		}
		else
		{
			// Limit mode: no material character is used. The right side previews the same
			// character one transcend level higher, and both gold and soul fragments are shown as
			// costs. The fragment type follows originValue, 5 and above versus below 5, and the
			// same split is used again in RequestTranscendPopup and OnLimitTranscend.
			m_lbTitle.text = LanguageManager.GetText ("UiText_5627");
			m_lbTipMsg.text = (charData.tableData.originValue >= 5) ? string.Format(LanguageManager.GetText ("UiText_5622"), LanguageManager.GetText ("UiText_5632")) : string.Format(LanguageManager.GetText ("UiText_5622"), LanguageManager.GetText ("UiText_5614"));
			m_lbTranMsg.text = string.Format (LanguageManager.GetText("UiText_5623"), charData.level + Constant.LEVEL_BY_TRANCENDENCE);
			m_transform.Find ("Button_Transcend/Label").GetComponent<UILabel>().text = LanguageManager.GetText ("UiText_5624");
			m_spTranUI.spriteName = "BG_Arrow";
			m_spSoulStone.spriteName = (charData.tableData.originValue >= 5) ? "22" : "21";
			m_lbNeedSoulFragment.text = "0";
			m_objNeedSoulFragment.SetActive(true);

			EventLobbyCharacter.Instance.CharSlotActionType = CharSlot_ActionType.LimitTranscend;
			EventLobbyCharacter.Instance.LimitTranscendSlotList();

			// charData is changed in place to build the preview, so level and transLv are saved
			// here and restored below. The cost lookups after the restore must see the original
			// transLv, or both costs would be for the wrong step.
			int savedLevel = charData.level;
			charData.transLv++;
			charData.level = charData.tableData.maxLv + charData.transLv * 2;
			m_materialSlot.SetCharData (charData, false, false, false, false);
			m_materialSlot.GetCharLevelLabel().text = Util.CombineString (new string[] { "LV.", (charData.tableData.maxLv + charData.transLv * 2).ToString() } );
			m_materialStat.Set (charData, "EFB720FF");
			m_lbMaterialName.text = charData.tableData.name;

			charData.transLv--;
			charData.level = savedLevel;
			// Both costs use the current transLv; for example, transLv 6 shows 1,250,000 gold.
			m_lbNeedSoulFragment.text = Util.NumToCommaStr(GetLimitTranscendSoulFragment(charData));
			m_lbNeedGold.text = Util.NumToCommaStr (GetLimitTranscendGold(charData.transLv));
		}
	}


	// ------------------------------------------------------------------ //
	// Events
	// ------------------------------------------------------------------ //

	public void Show (CharData charData)
	{
		Draw (charData);
	}

	private void Close()
	{
		// Clears the transcend slot mode that Draw set, then returns to the character info view
		// rather than hiding this object directly.
		EventLobbyCharacter.Instance.CharSlotActionType = CharSlot_ActionType.None;
		EventLobbyCharacter.Instance.OnClickActionButton (CharInven_Type.Character_Info);
	}

	public void SetTranscendPartner (CharData charData)
	{
		if (charData == null)
			return;

		// Stored before the checks so that the confirmation path can apply the same character
		// later.
		m_subData = charData;

		// A partner with transLv or str above zero is only taken after the player confirms in a
		// two-button box, whose confirm callback is RegisterSubTranscendData. Otherwise it is
		// applied at once.
		if (charData.transLv > 0)
		{
			CommonMsgBox.ShowMsgBox (ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_306"), 26, gameObject, "RegisterSubTranscendData", null, "CloseWindow");
			return;
		}
		if (charData.str > 0)
		{
			CommonMsgBox.ShowMsgBox (ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_307"), 26, gameObject, "RegisterSubTranscendData", null, "CloseWindow");
			return;
		}

		Singleton<SoundManager>.Instance.PlayUISound( "ui_charequip", 0f, 1f );

		SubTranIndex = charData.dbIndex;

		m_materialSlot.SetCharData (charData, false, false, false, false);
		m_materialStat.Set (charData, "EFB720FF");
		m_lbMaterialName.text = charData.tableData.name;
	}

	private void RegisterSubTranscendData()
	{
		// Applies the confirmed partner the same way as the direct path in SetTranscendPartner,
		// after closing the box.
		CommonMsgBox.close();
		
		Singleton<SoundManager>.Instance.PlayUISound( "ui_charequip", 0f, 1f );
		
		SubTranIndex = m_subData.dbIndex;
		
		m_materialSlot.SetCharData (m_subData, false, false, false, false);
		m_materialStat.Set (m_subData, "EFB720FF");
		m_lbMaterialName.text = m_subData.tableData.name;
	}

	private void RequestTranscendPopup()
	{
		string				keyName = string.Empty;
		// The mode test below repeats this lookup, and it must agree with the test Draw used so
		// the checked costs match the ones shown.
		CharData			charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( MainTranIndex );
		if(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex( MainTranIndex ).transLv < Constant.NORMAL_TRANSCEND_STEP)
		{
			// Normal mode needs a material and enough gold per the cost table. A gold shortage
			// opens the lack-of-goods popup and stops here.
			if (SubTranIndex == 0)
			{
				CommonMsgBox.ShowToastMessageByStringKey("00041");
				return;
			}

			CharCostTableData charCostData = Singleton<WorldData>.Instance.m_tableLoader.GetCharCostTableData( charData.tableData.coIndex );
			if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Gold) < (ulong)charCostData.tranGold)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
				return;
			}
			keyName = "StartTranscend";
		}
		else
		{
			// Limit mode checks gold against GetLimitTranscendGold, then the fragment type chosen
			// by originValue. The currency is cast to float because the fragment cost is a float.
			if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.Gold) < (ulong)GetLimitTranscendGold(charData.transLv))
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", string.Empty, string.Empty, null, "Close");
				return;
			}

			string				strMessage = string.Empty;
			if (charData.tableData.originValue >= 5)
			{
				if ((float)Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.HighSoulFragment) < GetLimitTranscendSoulFragment(charData))
				{
					strMessage = string.Format(LanguageManager.GetText ("UiText_5629"), LanguageManager.GetText ("UiText_5632"));
					CommonMsgBox.ShowMsgBox (ButtonType.TWOBUTTON, strMessage, 26, gameObject, "MoveToDecomposition", null, "CloseWindow");
					return;
				}
			}
			else
			{
				if ((float)Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(ITEM_TYPE.SoulFragment) < GetLimitTranscendSoulFragment(charData))
				{
					strMessage = string.Format(LanguageManager.GetText ("UiText_5629"), LanguageManager.GetText ("UiText_5614"));
					CommonMsgBox.ShowMsgBox (ButtonType.TWOBUTTON, strMessage, 26, gameObject, "MoveToDecomposition", null, "CloseWindow");
					return;
				}
			}

			keyName = "StartLimitTranscend";
		}
		// keyName is the confirm callback, so confirming calls StartTranscend or
		// StartLimitTranscend on this object; both close this popup box first.
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Character_Transcend, false, gameObject, keyName, string.Empty, string.Empty, null, "Close");
	}

	private void StartTranscend()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		// Sends the target and material dbIndex values, plus any pending event quest clears for
		// the transcend quest type. event_update tells whether update_list has entries.
		Req					req = new Req();
		req.protocol = (Protocol.name)Protocol.name.HERO_TRANSCEND;

		req.hero_transcend = new global::noblesse.Packet.HeroTranscend.Req();
		req.hero_transcend.hero_uid = MainTranIndex;
		req.hero_transcend.material_uid = SubTranIndex;

		req.hero_transcend.event_info = new global::noblesse.Common.EventQuestAction();

		List<EventQuestAction.UpdateAction> updateActionList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND);
		if(updateActionList.Count == 0)
		{
			req.hero_transcend.event_info.event_update = false;
		}
		else
		{
			req.hero_transcend.event_info.event_update = true;
			req.hero_transcend.event_info.update_list.AddRange(updateActionList);
		}
		// The same handler receives both the success and the failure response.
		Singleton<NetworkManager>.Instance.Send(req, OnTranscend, OnTranscend, true);
	}

	private void OnTranscend(noblesse.Ack res)
	{
		if (res.result == Result.tag.SUCCESS)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Close();
			
			// The target is read before the material is removed below. Gold, transcend level and
			// the character list are then updated from the response fields, not recomputed from
			// the table.
			CharData							charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.hero_transcend.hero_uid);
			NobTableData.CharTableData			tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(charData.tableIndex);
			PopupGacha.instance.Show();
			PopupGacha.instance.CharTranscend(null, tableData, charData);

			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND, 1, false);
			
			if (Singleton<NaviManager>.Instance.IsCompleteQuest())
			{
				Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
			}

			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(ITEM_TYPE.Gold, res.hero_transcend.use_money);
			
			charData.transLv = res.hero_transcend.transcend_lv;
			Singleton<WorldData>.Instance.m_playerData.RemoveCharData(res.hero_transcend.material_uid);

			// Clearing the material index forces a new pick before another normal transcend.
			SubTranIndex = 0;

			EventLobbyCharacter.Instance.CharacterData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(MainTranIndex);
		}
		else if (res.result == Result.tag.MAX_TRANSCEND)
		{
			// Known failure results map to toast messages, and some share a message key. Any
			// result not listed goes to the generic network error handler.
			CommonMsgBox.ShowToastMessageByStringKey ("ToastMsg.0028");
		}
		else if (res.result == Result.tag.CHARACTER_INVALID)
		{
			CommonMsgBox.ShowToastMessageByStringKey ("UiText_480");
		}
		else if (res.result == Result.tag.MATERIAL_ERROR)
		{
			CommonMsgBox.ShowToastMessageByStringKey ("UiText_838");
		}
		else if (res.result == Result.tag.ATTACH_TEAM_HERO)
		{
			CommonMsgBox.ShowToastMessageByStringKey ("UiText_859");
		}
		else if (res.result == Result.tag.MAX_TRANSCENDING_LIMITS)
		{
			CommonMsgBox.ShowToastMessageByStringKey ("UiText_862");
		}
		else if (res.result == Result.tag.ENCHANT_ERROR)
		{
			CommonMsgBox.ShowToastMessageByStringKey ("UiText_863");
		}
		else if (res.result == Result.tag.GRADE_ERROR)
		{
			CommonMsgBox.ShowToastMessageByStringKey ("UiText_838");
		}
		else if (res.result == Result.tag.DATA_DUPLICATED_IDX)
		{
			CommonMsgBox.ShowToastMessageByStringKey ("UiText_480");
		}
		else if (res.result == Result.tag.LOCK_ITEM)
		{
			CommonMsgBox.ShowToastMessageByStringKey ("UiText_269");
		}
		else if (res.result == Result.tag.MONEY_LACK)
		{
			CommonMsgBox.ShowToastMessage (JosaTranslator.Instance().Translate( string.Format( LanguageManager.GetText( "00027" ), LanguageManager.GetText( "ItName.2" ) ) ));
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	private void StartLimitTranscend()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		
		Req					req = new Req();
		req.protocol = (Protocol.name)Protocol.name.TRANSCENDING_LIMITS;

		req.transcending_limits = new global::noblesse.Packet.TranscendingLimits.Req();
		// Only the target is sent, because limit transcend takes no material character.
		req.transcending_limits.character_uid = MainTranIndex;
		
		req.transcending_limits.event_info = new global::noblesse.Common.EventQuestAction();
		
		List<EventQuestAction.UpdateAction> updateActionList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND);
		if(updateActionList.Count == 0)
		{
			req.transcending_limits.event_info.event_update = false;
		}
		else
		{
			req.transcending_limits.event_info.event_update = true;
			req.transcending_limits.event_info.update_list.AddRange(updateActionList);
		}

		Singleton<NetworkManager>.Instance.Send(req, OnLimitTranscend, OnLimitTranscend, true);
	}
	
	private void OnLimitTranscend(noblesse.Ack res)
	{
		if (res.result == Result.tag.SUCCESS)
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Close();
			
			CharData							charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(res.transcending_limits.character_uid);
			PopupGacha.instance.Show();
			PopupGacha.instance.CharLimitTranscend(null, charData.tableData, charData);

			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);
			Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND, 1, false);
			
			if (Singleton<NaviManager>.Instance.IsCompleteQuest())
			{
				Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
			}
			
			// Unlike OnTranscend, gold and soul fragments are set to the response values with
			// SetCurrency rather than reduced by them. The fragment type again follows
			// originValue.
			Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.SetCurrency(ITEM_TYPE.Gold, res.transcending_limits.used_money);
			if (charData.tableData.originValue >= 5)
				Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.SetCurrency(ITEM_TYPE.HighSoulFragment, res.transcending_limits.used_soul_fragment);
			else
				Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.SetCurrency(ITEM_TYPE.SoulFragment, res.transcending_limits.used_soul_fragment);
			charData.transLv = res.transcending_limits.transcend_level;
			
			EventLobbyCharacter.Instance.CharacterData = charData;
		}
		else if ((int)res.result == 2001)
		{
			// Result code 2001 shows the same soul fragment prompt as the local check in
			// RequestTranscendPopup. Nothing is shown if the target can no longer be found.
			string				strMessage = string.Empty;
			CharData			charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(MainTranIndex);
			if (charData != null)
			{
				if (charData.tableData.originValue >= 5)
				{
					strMessage = string.Format(LanguageManager.GetText ("UiText_5629"), LanguageManager.GetText ("UiText_5632"));
					CommonMsgBox.ShowMsgBox (ButtonType.TWOBUTTON, strMessage, 26, gameObject, "MoveToDecomposition", null, "CloseWindow");
				}
				else
				{
					strMessage = string.Format(LanguageManager.GetText ("UiText_5629"), LanguageManager.GetText ("UiText_5614"));
					CommonMsgBox.ShowMsgBox (ButtonType.TWOBUTTON, strMessage, 26, gameObject, "MoveToDecomposition", null, "CloseWindow");
				}
			}
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	private void MoveToDecomposition()
	{
		// Closes the prompt, rebuilds the lobby UI with the character screen, then switches it to
		// the decomposition view.
		CommonMsgBox.close();
		
		LobbyUIManager.Instance.ClearUI();
		LobbyUIManager.Instance.OpenWithoutDark(UI_Type.Character);
		
		EventLobbyCharacter.Instance.OnClickActionButton(CharInven_Type.Character_Decomposition); 
	}

	private void ShowHelpUI()
	{
		Util.CafeLinkHelp((int)JsonConvert.CafeArticleKind.KIND_CHARACTER, (int)JsonConvert.CafeArticleID.TRANSCENDENCE_GUIDE);
	}

	/// <summary>
	/// Gold cost of a limit transcend from the current transLv: 1,000,000 at level 5 plus 250,000
	/// per level above it, so level 7 costs 1,500,000. Levels below 5 lower the result.
	/// </summary>
	private int GetLimitTranscendGold(int transLv)
	{
		return (transLv - 5) * 250000 + 1000000;
	}

	/// <summary>
	/// With k = transLv + 1 - NORMAL_TRANSCEND_STEP: originValue 6 costs 24 + (k² - 1)·6,
	/// originValue 5 costs 20 + (k² - 1)·5, and any other value costs 200 + (k³ - 1)·20. For k = 1
	/// these give 24, 20 and 200; for k = 2 they give 42, 35 and 340.
	/// </summary>
	private float GetLimitTranscendSoulFragment(CharData charData)
	{
		if (charData.tableData.originValue == 6)
			return 24f + (Mathf.Pow(charData.transLv + 1 - Constant.NORMAL_TRANSCEND_STEP, 2) - 1f) * 6f;
		else if (charData.tableData.originValue == 5)
			return 20 + (Mathf.Pow(charData.transLv + 1 - Constant.NORMAL_TRANSCEND_STEP, 2) - 1f) * 5f;
		else
			return 200 + (Mathf.Pow(charData.transLv + 1 - Constant.NORMAL_TRANSCEND_STEP, 3) - 1f) * 20f;
	}
}
