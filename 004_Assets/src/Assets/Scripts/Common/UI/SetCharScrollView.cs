/*
 * Shows the player's characters as a grid of slots inside a scroll view, with sort and reverse
 * controls, a slot-count extend button, a slide-in/out handle and a second scroll list of raid
 * mercenaries. Init runs once and caches every child widget; UpdateSlotData then binds a character
 * list to pooled slot objects. CharacterInvenFilter, through _CharacterInvenFilter and
 * OnCharInvenFilter, sorts that list and redraws it with UpdateSlotUI. Afterwards it restores the
 * selection held by whichever lobby screen is open. Checked characters are kept in
 * m_selectCharSlots, which decides the checked state of slots outside party-manager mode. The
 * mercenary list re-sorts the guild's shared raid data and writes the sorted list back into it.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using NobDefine;

public class SetCharScrollView : MonoBehaviour
{
	/// <summary>
	/// Starts true and is cleared at the end of Init, so any later Init call returns at once
	/// without finding widgets again.
	/// </summary>
	private bool m_isInit = true;

	private Transform m_transform;
	public UIScrollView m_scrollView;
	private Transform m_grid;
	private UISprite m_spBackground;
	private UISprite m_spUnderBackground;
	private UISprite m_spPatten;
	/// <summary>
	/// Pool of slot components under the grid. It only grows; slots beyond the current character
	/// count are hidden, not destroyed.
	/// </summary>
	private List<SlotData> m_slotDataList;

	public List<SlotData> SlotDataList { get { return m_slotDataList; } }

	private List<CharData> m_charDataList;
	public List<CharData> CharDataList { get { return m_charDataList; } set { m_charDataList = value; } }

	private UILabel m_lbEmptyMsg;
	public int m_FilterNum;
	public bool isReverse;

	public UIPanel m_underPanel;
	public UIPopupList m_btnFilter;
	private UILabel m_lbFilterValue;
	private NoblessButton m_btnReverse;
	private UILabel m_lbReverseValue;
	private NoblessButton m_btnParty;
	public NoblessButton m_btnExtend;
	private UILabel m_lbExtendValue;
	public bool isShowingDisabledStatus; 

	/// <summary>
	/// Scratch list used by the Party sort to hold deck members while the remaining characters are
	/// sorted.
	/// </summary>
	private List<CharData> m_sortingList;

	private GameObject m_type1;
	private GameObject m_type2;
	public UIToggle toggle_1;
	public UIToggle toggle_2;

	private bool isGarmunMemberInven;       // 운문의 도전 던전 파티 정보에서만 on
	private bool isCheckAdventure;			// 모험에 임하는 인원들 체크시 보여줄 UI

	private UIScrollView m_scrollMercenary;
	private UIGrid m_gridMercenary;
	private RaidMecrenaryChildRender m_raidMecrenaryChildPrefab;
	private List<RaidMecrenaryChildRender> m_raidMecrenaryChilds;
	private NoblessButton m_btnMercenaryFilter;
	private UILabel m_lbMercenaryFilter;
	private bool isMercenaryReverse;
	public bool IsCheckAdventure { get { return isCheckAdventure; } set { isCheckAdventure = value; } }

	/// <summary>
	/// Characters currently checked. When the screen is not in party-manager mode, this decides
	/// whether a slot is drawn as selected.
	/// </summary>
	private List<CharData> m_selectCharSlots;

	public bool isBenChar; 
	private bool m_fromUpdateSlotData; // 정렬, 역순 양방향을 동시에 체크하지 않기 위함	
	private GameObject m_SlideObj;
	private NoblessButton m_Btn_Slide;

	private bool isUpdateRaidFriendChar;  // 운문의 도전 최초 인벤토리에서만 친구 하드 업데이트

	/// <summary>
	/// Every Find path must exist under this object, or GetComponent on a null transform throws.
	/// Widths scale with cellCount. With 4 cells the background is 488 wide and the clip region is
	/// centred at x 0 and is 472 by 526. With 5 cells the clip centre moves to x 61, its width
	/// becomes 594, and the filter, reverse and extend buttons each shift right by 122.
	/// </summary>
	public void Init(int cellCount, bool showExtendUI = false)
	{
		if (!m_isInit)
			return;

		m_transform = transform;

		m_slotDataList = new List<SlotData>();

		m_sortingList = new List<CharData>();

		m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.Find("ScrollView/Grid").transform;

		m_spBackground = m_transform.Find("Background").GetComponent<UISprite>();
		m_spUnderBackground = m_transform.Find("UnderBackground").GetComponent<UISprite>();
		m_spPatten = m_transform.Find("Patten").GetComponent<UISprite>();
		m_lbEmptyMsg = m_transform.Find("EmptyMsg").GetComponent<UILabel>();

		//하단 UI
		m_underPanel = m_transform.Find("UnderPanel").GetComponent<UIPanel>();

		m_btnFilter = m_transform.Find("UnderPanel/Btn_Filter").GetComponent<UIPopupList>();
		m_lbFilterValue = m_transform.Find("UnderPanel/Btn_Filter/ListLabel").GetComponent<UILabel>();
		// The popup stays hidden until UpdateSlotData is called with showFilter set.
		m_btnFilter.highlightSprite = "border";
		
		m_btnFilter.gameObject.SetActive(false);

		m_btnReverse = m_transform.Find("UnderPanel/Btn_Reverse").GetComponent<NoblessButton>();
		m_btnReverse.setMethod(gameObject, "OnReverse", string.Empty, string.Empty);
		m_lbReverseValue = m_transform.Find("UnderPanel/Btn_Reverse/Label").GetComponent<UILabel>();
		// Label text depends on isReverse, which is public and may be set before Init.
		m_lbReverseValue.text = isReverse ? LanguageManager.GetText("UiText_19") : LanguageManager.GetText("UiText_20");
		m_btnReverse.gameObject.SetActive(false);

		// extend
		m_btnExtend = m_transform.Find("UnderPanel/Btn_Extend").GetComponent<NoblessButton>();
		m_btnExtend.setMethod(gameObject, "RequestSlotExtend", string.Empty, string.Empty);
		m_lbExtendValue = m_transform.Find("UnderPanel/Btn_Extend/value").GetComponent<UILabel>();
		m_btnExtend.gameObject.SetActive(showExtendUI);

		m_btnParty = m_transform.Find("UnderPanel/Btn_Party").GetComponent<NoblessButton>();
		m_btnParty.setMethod(gameObject, "OnClickPartyButton", string.Empty, string.Empty);

		// 백그라운드 가로길이 재설정
		m_spBackground.width = 122 * cellCount;
		m_spUnderBackground.width = 119 * cellCount;
		m_spPatten.width = 119 * cellCount;

		m_scrollView.GetComponent<UIPanel>().baseClipRegion = new Vector4(61 * (cellCount - 4), 0, 122 * cellCount - 16, 526);

		m_btnFilter.transform.localPosition = new Vector3(420 + 122 * (cellCount - 4), -316, 0);
		m_btnReverse.transform.localPosition = new Vector3(540 + 122 * (cellCount - 4), -316, 0);
		m_btnExtend.transform.localPosition = new Vector3(602 + 122 * (cellCount - 4), 264, 0);

		//운문인벤
		m_type1 = m_transform.Find("Type1").gameObject;
		m_type1.gameObject.SetActive(true);
		m_type2 = m_transform.Find("Type2").gameObject;
		m_type2.gameObject.SetActive(false);
		toggle_1 = m_transform.Find("Type2/toggle1").GetComponent<UIToggle>();
		toggle_2 = m_transform.Find("Type2/toggle2").GetComponent<UIToggle>();

		m_scrollMercenary = m_transform.Find("ScrollView_Mercenary").GetComponent<UIScrollView>();
		m_gridMercenary = m_transform.Find("ScrollView_Mercenary/Grid").GetComponent<UIGrid>();
		// The template child inside the mercenary grid becomes the first pooled entry, so
		// AddMercenarySlot only clones once the count exceeds one.
		m_raidMecrenaryChildPrefab = m_gridMercenary.transform.Find("child").GetComponent<RaidMecrenaryChildRender>();
		m_raidMecrenaryChildPrefab.Init();
		m_raidMecrenaryChilds = new List<RaidMecrenaryChildRender>();
		m_raidMecrenaryChilds.Add(m_raidMecrenaryChildPrefab);

		m_btnMercenaryFilter = m_transform.Find("UnderPanel/Btn_Mercenary").GetComponent<NoblessButton>();
		m_btnMercenaryFilter.setMethod(gameObject, "OnMercenaryReverse", string.Empty, string.Empty);
		m_lbMercenaryFilter = m_btnMercenaryFilter.transform.Find("Label").GetComponent<UILabel>();
		isMercenaryReverse = false;
		m_lbMercenaryFilter.text = LanguageManager.GetText("UiText_5485");

		m_selectCharSlots = new List<CharData>();

		m_Btn_Slide = m_transform.Find("Slide/Btn_Slide").GetComponent<NoblessButton>();
		m_Btn_Slide.setMethod(gameObject, "OnClickSlideBtn", string.Empty, string.Empty);
		m_Btn_Slide.IsScaleChange = false;
		m_Btn_Slide.IsColorChange = true;
		m_SlideObj	= m_transform.Find("Slide").gameObject;
		m_SlideObj.SetActive(false);

		m_isInit = false;
	}

	/// <summary>
	/// Resets mercenary ordering to ascending each time the panel is hidden. The null check covers
	/// a disable that happens before Init has run.
	/// </summary>
	private void OnDisable()
	{
		isMercenaryReverse = false;
		if (m_btnMercenaryFilter != null)
			m_lbMercenaryFilter.text = LanguageManager.GetText("UiText_5485");
	}

	/// <summary>
	/// Drops the list references so they no longer hold slot and character objects after the
	/// component is destroyed.
	/// </summary>
	void OnDestroy()
	{
		this.m_slotDataList = null; 
		this.m_sortingList = null; 
		this.m_raidMecrenaryChilds = null; 
		this.m_selectCharSlots = null;
	}

	// ------------------------- 보이는 인벤 컨트롤 ---------------------
	public void OnClickSlideBtn()
	{
		// The handle's z rotation is the only record of slide state: 0 means the first branch, 180
		// means the second.
		float slideRot = m_Btn_Slide.transform.localRotation.eulerAngles.z;
		if (slideRot < 1.0f)
		{
			// 고향 나갈 시간!
			SetMoveSlide(true);
		}
		else
		{
			// 고향 들어가자..
			SetMoveSlide(false);
		}
	}

	// 고향 나갈 시간..
	public bool IsSlideOutSide()
	{
		// True while the handle is unrotated. That holds after SetMoveSlide(false) or
		// SetActiveSlideBtn.
		float slideRot = m_Btn_Slide.transform.localRotation.eulerAngles.z;
		return slideRot < 1.0f;
	}

	// 돌아가자 고향으로..
	private void SetSlideBtn(bool b)
	{
		m_Btn_Slide.transform.localRotation = b ? Quaternion.Euler(new Vector3(0, 0, 180)) : Quaternion.Euler(new Vector3(0, 0, 0));
	}

	/// <summary>
	/// Snaps the panel to the start position, then tweens it over 0.3 s with a spring ease. With b
	/// true it moves from x 0 to 524; with b false it moves from 524 back to 0. iTween is told to
	/// call CompleteSlide on this object when the tween ends.
	/// </summary>
	public void SetMoveSlide(bool b)
	{
		SetSlideBtn(b);
		Vector3 normalPos = b ? new Vector3(0, 0, 0) : new Vector3(524, 0, 0);
		Vector3 outSidePos = b ? new Vector3(524, 0, 0) : new Vector3(0, 0, 0);

		m_transform.localPosition = normalPos;
		Hashtable ht = new Hashtable();
		ht.Add("position", outSidePos);
		ht.Add("islocal", true);
		ht.Add("time", 0.3f);
		ht.Add("easetype", iTween.EaseType.spring);
		ht.Add("oncompletetarget", gameObject);
		ht.Add("oncomplete", "CompleteSlide");
		iTween.MoveTo(m_transform.gameObject, ht);
	}

	/// <summary>
	/// Puts handle rotation and panel position back to the resting state before showing or hiding
	/// the handle, so OnClickSlideBtn next slides outward.
	/// </summary>
	public void SetActiveSlideBtn(bool b)
	{
		m_Btn_Slide.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
		m_transform.localPosition = Vector3.zero;
		m_SlideObj.SetActive(b);
	}


	/// <summary>
	/// Both scroll panels get depth + 1 so their contents draw above the root panel.
	/// </summary>
	public void SetDepth(int depth)
	{
		m_transform.GetComponent<UIPanel>().depth = depth;
		m_transform.Find("ScrollView").GetComponent<UIPanel>().depth = depth + 1;
		m_transform.Find("ScrollView_Mercenary").GetComponent<UIPanel>().depth = depth + 1;
	}

	public void SetTopMenu(int typeNum)
	{
		// Any value other than 1 or 2 hides both top menus.
		m_type1.SetActive(typeNum.Equals(1) ? true : false);
		m_type2.SetActive(typeNum.Equals(2) ? true : false);
	}

	/// <summary>
	/// With reset set, every check is cleared first. A dbIndex of 0 or less still returns after
	/// that clear, so SetSlotClick(0, x, true) just deselects everything. The selection list
	/// changes only when the flag actually differs: a character is added only if absent and b is
	/// true, and removed only if present and b is false.
	/// </summary>
	public void SetSlotClick(int dbIndex, bool b, bool reset = false)
	{
		if (reset)
			CharacterSlotCheckOFF();

		if (dbIndex <= 0)
			return;

		SlotData slotData = GetCharacterSlotPos(dbIndex);
		if (null == slotData)
			return;
		slotData.SetCheck(b);
		var charData = slotData.GetCharData();
		if (charData == null)
			return;

		if (!m_selectCharSlots.Contains(charData))
		{
			if (b)
				m_selectCharSlots.Add(charData);
		}
		else 
		{
			if (!b)
				m_selectCharSlots.Remove(charData);
		}
	}

	/// <summary>
	/// Same flow as SetSlotClick, but it finds the first slot whose character has this table group
	/// index.
	/// </summary>
	public void SetSlotClickByGroupID(int groupID, bool b, bool reset = false)
	{
		if (reset)
			CharacterSlotCheckOFF();

		if (groupID <= 0)
			return;

		SlotData slotData = GetCharacterSlotByGroupID(groupID);
		if (null == slotData)
			return;
		slotData.SetCheck(b);
		var charData = slotData.GetCharData();
		if (charData == null)
			return;

		if (!m_selectCharSlots.Contains(charData))
		{
			if (b)
				m_selectCharSlots.Add(charData);
		}
		else
		{
			if (!b)
				m_selectCharSlots.Remove(charData);
		}
	}

	private bool isContainCharSlot(CharData charData)
	{
		if (charData == null)
			return false;

		return m_selectCharSlots.Contains(charData);
	}

	/// <summary>
	/// Builds a fresh list from the player's character dictionary on each call. Because the
	/// reference is always new, UpdateSlotData always rebinds every slot, using a four-column
	/// layout.
	/// </summary>
	public void UpdateMyCharSlotData(GameObject target, string functionName, string pressFunctionName = "", bool showPartyButton = false, bool IsScrollReset = false)
	{			
		List<CharData> charLst = new List<CharData>();		
		Dictionary<int, CharData> dicChar = WorldData.Instance.m_playerData.GetCharList();
		var enumerator = dicChar.GetEnumerator();
		while (enumerator.MoveNext())
		{
			var pair = enumerator.Current;
			charLst.Add(pair.Value);
		}

		SetEmptyMessage(string.Empty);
		UpdateSlotData(charLst, 4, target, functionName, pressFunctionName, showPartyButton, IsScrollReset);		
	}

	/// <summary>
	/// Slots are rebuilt only when charList is a different instance from the one held. Passing the
	/// same list again just refreshes the extend, party, filter and scroll state. Missing slots are
	/// cloned from the Slot resource. Characters flagged isNew fill the first slots, and the rest
	/// follow in list order. Grid positions are computed from the list index: with cellCount 4,
	/// index 5 goes to x 114, y -125.
	/// </summary>
	public void UpdateSlotData(List<CharData> charList, int cellCount, GameObject target, string functionName, string pressFunctionName = "", bool showPartyButton = false, bool IsScrollReset = false, bool showExtend = true, bool showFilter = true)
    {
		m_scrollMercenary.gameObject.SetActive(false);
		m_scrollView.gameObject.SetActive(true);

		if (m_charDataList == null || !object.ReferenceEquals(m_charDataList, charList))
		{
			this.m_charDataList = charList;

			if (m_charDataList.Count > m_slotDataList.Count)
			{
				UnityEngine.Object templet = ResourcesLoader.Load("UI/Common/Slot");

				for (int i = m_slotDataList.Count; i < m_charDataList.Count; ++i)
				{
					GameObject obj = Instantiate(templet) as GameObject;
					obj.AddComponent<UIDragScrollView>();
					obj.transform.parent = m_grid.transform;
					obj.transform.localPosition = Vector3.zero;
					obj.transform.localScale = Vector3.one;

					SlotData slotData = obj.GetComponent<SlotData>();
					slotData.Init();

					m_slotDataList.Add(slotData);
				}
			}

			int dataCnt = 0;
			int slotCnt = 0;

			// Reduces the mode to two cases. Deck membership is used when no lobby character
			// screen exists or when it is in party-manager mode. Otherwise the selection list is
			// used.
			var charInvenType = (EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.Select_Type != CharInven_Type.PartyManager) ? CharInven_Type.Character_Info : CharInven_Type.PartyManager;

			for (; dataCnt < m_charDataList.Count; dataCnt++)
			{
				if (m_charDataList[dataCnt].isNew)
				{
					bool isCurCharInDeck = charInvenType == CharInven_Type.PartyManager ? WorldData.Instance.m_playerData.IsInCurDeck(m_charDataList[dataCnt].dbIndex) : isContainCharSlot(m_charDataList[dataCnt]);
					m_slotDataList[slotCnt].SetCharData(m_charDataList[dataCnt], false, isCurCharInDeck, m_charDataList[dataCnt].isNew, isBenChar);
					slotCnt++;
				}
			}

			for (int i = 0; i < m_charDataList.Count; i++)
			{
				// Button wiring is done only here, not in UpdateSlotUI, so slots keep the target
				// and callbacks from the last rebuild.
				NoblessButton button = m_slotDataList[i].GetComponent<NoblessButton>();
				button.setMethod(target, functionName, string.Empty, string.Empty);
				button.pressFunctionName = pressFunctionName;
				button.pressEventTime = 1.5f;

				m_slotDataList[i].transform.localPosition = new Vector3(114 * (i % cellCount), -125 * (i / cellCount), 0);

				CharData charData = m_charDataList[i];

				if (!charData.isNew)
				{
					bool isCurCharInDeck = charInvenType == CharInven_Type.PartyManager ? WorldData.Instance.m_playerData.IsInCurDeck(charData.dbIndex) : isContainCharSlot(charData);
					m_slotDataList[slotCnt].SetCharData(charData, false, isCurCharInDeck, charData.isNew, isBenChar);
					slotCnt++;
				}
			}

			// Surplus pooled slots are hidden rather than destroyed.
			for (int i = m_charDataList.Count; i < m_slotDataList.Count; i++)
			{
				m_slotDataList[i].gameObject.SetActive(false);
			}
		}

		if (showExtend)
		{
			m_btnExtend.gameObject.SetActive(true);
			m_lbExtendValue.gameObject.SetActive(true);

			m_lbExtendValue.text = Util.CombineString(WorldData.Instance.m_playerData.GetCharCount().ToString(), "/", WorldData.Instance.m_playerData.MaxCharCount.ToString());
		}
		else
		{
			m_btnExtend.gameObject.SetActive(false);
			m_lbExtendValue.gameObject.SetActive(false);
		}

		m_btnParty.gameObject.SetActive(showPartyButton);

		if (showFilter)
		{
			m_btnFilter.gameObject.SetActive(true);

			// The flag tells CharacterInvenFilter(true) to push the stored m_FilterNum into the
			// popup. It also makes the next call without dynamicChange return early once, so that
			// sort is not applied a second time.
			m_fromUpdateSlotData = true;
			CharacterInvenFilter(true);

			m_btnReverse.gameObject.SetActive(true);
			m_btnMercenaryFilter.gameObject.SetActive(false);
		}
		else
		{
			m_btnFilter.gameObject.SetActive(false);
			m_btnReverse.gameObject.SetActive(false);
			m_btnMercenaryFilter.gameObject.SetActive(false);
		}

		// Scroll-reset parameters of UpdateSlotData and UpdateMyCharSlotData.
		if (IsScrollReset)
		{
			m_scrollView.SetDragAmount(0, 0, false);
			m_scrollView.ResetPosition();
		}
	}

	/// <summary>
	/// A slot is disabled only when isShowingDisabledStatus is set and its character is marked as
	/// going on an adventure. Every other slot is enabled.
	/// </summary>
	public void GoingAdventureIconActive()
	{
		for (int i = 0; i < m_slotDataList.Count; i++)
		{
			m_slotDataList[i].SetEnableState(!(isShowingDisabledStatus && m_slotDataList[i].GetCharData().goingAventure));
		}
	}

	/// <summary>
	/// Three outcomes. While a party is registered, it only closes the party-manager dark overlay.
	/// At or above the slot cap, it shows a toast. Otherwise it opens the purchase popup, whose
	/// confirm calls StartExtendSlot.
	/// </summary>
	private void RequestSlotExtend()
	{
		if (WorldData.Instance.m_playerData.IsPartyRegister())
		{
			EventLobbyCharacter.Instance.PartyManagerDarkClose();
			return;
		}

		if (WorldData.Instance.m_playerData.MaxCharCount >= Constant.MAX_CHARACTER_SLOT_COUNT)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_21"));
			return;
		}

		LobbyUIManager.Instance.m_lobbyPopupBox.inventoryExtendsPopup.Set(INVENTORY_TYPE.Character);

		// 확익창을
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Purchase_SlotExtend, false, gameObject, "StartExtendSlot");
	}

	/// <summary>
	/// If Util.IsSlotExtendAble fails, it opens the lack-of-ruby popup instead of sending. The
	/// request uses inven type 1, which OnExtendSlot treats as the character inventory.
	/// </summary>
	private void StartExtendSlot()
	{
		if (!Util.IsSlotExtendAble())
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false,
                LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
			return;
		}

		var req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.INVEN_EXTEND;

		req.inven_extend = new noblesse.Packet.InvenExtend.Req();
		req.inven_extend.inven_type = 1;

		NetWork.NetworkManager.Instance.Send(req, OnExtendSlot, OnExtendSlot, true);
	}

	/// <summary>
	/// Used as both the success and the failure callback, so it first closes the popup in both
	/// cases. Type 1 updates the character cap and this label; type 2 updates the item cap. Any
	/// other type returns before the ruby spend is logged or deducted.
	/// </summary>
	private void OnExtendSlot(noblesse.Ack res)
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			if (res.inven_extend.inven_type == 1)
			{
				WorldData.Instance.m_playerData.MaxCharCount = res.inven_extend.inven_max;
				m_lbExtendValue.text = Util.CombineString(WorldData.Instance.m_playerData.GetCharCount().ToString(), "/", WorldData.Instance.m_playerData.MaxCharCount.ToString());
			}
			else if (res.inven_extend.inven_type == 2)
			{
				WorldData.Instance.m_playerData.MaxItemCount = res.inven_extend.inven_max;
			}
			else
			{
				return;
			}

			SDKManager.Instance.LogSpendCredits("Item", "InvenExtend", res.inven_extend.use_cash);
			WorldData.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus(ITEM_TYPE.Ruby, res.inven_extend.use_cash);
		}
		else if (res.result == noblesse.Result.tag.EXTEND_INVEN_MAX)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_21"));
			return;
		}
		else
		{
			NetWork.NetworkManager.Instance.OnHandleNetworkError(res);
		}
	}

	private void OnClickPartyButton()
	{
		EventLobbyCharacter.Instance.OnClickActionButton(CharInven_Type.PartyManager);
	}

	public void SetEmptyMessage(string msg)
	{
		m_lbEmptyMsg.text = (msg == string.Empty) ? string.Empty : msg;
	}

	/// <summary>
	/// Returns every slot whose character has the given group index, in slot order. Empty slots are
	/// skipped, and the result may be an empty list.
	/// </summary>
	public List<SlotData> GetListCharacterSlotByGroupID(int groupIndex)
	{
		List<SlotData> retSlotDataList = new List<SlotData>();

		for (int i = 0; i < m_slotDataList.Count; i++)
		{
			if (m_slotDataList[i].GetCharData() == null)
				continue;

			if (m_slotDataList[i].GetCharData().tableData.groupIndex.Equals(groupIndex))
			{
				retSlotDataList.Add(m_slotDataList[i]);
			}
		}
		return retSlotDataList;
	}

	public SlotData GetCharacterSlotByGroupID(int groupIndex)
	{
		for (int i = 0; i < m_slotDataList.Count; i++)
		{
			if (m_slotDataList[i].GetCharData() == null)
				continue;

			if (m_slotDataList[i].GetCharData().tableData.groupIndex.Equals(groupIndex))
			{
				return m_slotDataList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the first slot whose DB index matches, or null for non-positive or unknown indexes.
	/// </summary>
	public SlotData GetCharacterSlotPos(int dataIndex)
	{
		if (dataIndex <= 0)
			return null;

		for (int i = 0; i < m_slotDataList.Count; i++)
		{
			if (m_slotDataList[i].GetDBIndex().Equals(dataIndex))
			{
				return m_slotDataList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Clears both the visual checks and the selection list, so they stay in step.
	/// </summary>
	public void CharacterSlotCheckOFF()
	{
		for (int i = 0; i < m_slotDataList.Count; i++)
		{
			m_slotDataList[i].SetCheck(false);
		}

		m_selectCharSlots.Clear();
	}

	public void SetCharSlotDataUpdate(int dataIndex, bool isActive)
	{
		var slot = GetCharacterSlotPos(dataIndex);
		if (slot == null)
		{
			Debuger.LogError("not found slotData == " + dataIndex);
			return;
		}
		slot.GetCharSlotJoinIcon().SetActive(isActive);
	}

	/// <summary>
	/// Order of steps: resolve the filter index, update the popup label, then sort and reselect.
	/// After an update, a dynamic call copies m_FilterNum into the popup. A user-driven call reads
	/// the index back from the popup's current value.
	/// </summary>
	public void CharacterInvenFilter(bool dynamicChange = false) 
	{
		//서버 전송에서 자동으로 호출될 경우 필터 해제
		if (!dynamicChange && m_fromUpdateSlotData)
		{
			m_fromUpdateSlotData = false;
			return;
		}

		if (dynamicChange && m_fromUpdateSlotData)
		{				
			m_btnFilter.value = m_btnFilter.items[m_FilterNum];
		}
		else if(!dynamicChange)
		{
			m_FilterNum = m_btnFilter.items.IndexOf(m_btnFilter.value);			
		}

		m_lbFilterValue.text = m_btnFilter.items[m_FilterNum];

		if (EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.gameObject.activeSelf)
		{
			CharInven_Type invenType = EventLobbyCharacter.Instance.Select_Type;
			if (invenType == CharInven_Type.Character_Info || invenType == CharInven_Type.PartyManager)
			{
				_CharacterInvenFilter(m_FilterNum, (EventLobbyCharacter.Instance.Select_Type.Equals(CharInven_Type.BloodStone_Info) ? true : false));
			}
			else
			{
				_CharacterInvenFilter(m_FilterNum);
			}
		}
		else
		{
			_CharacterInvenFilter(m_FilterNum);
		}
	}

	/// <summary>
	/// Sorts and redraws first, then restores the selection of the open lobby screen. In most modes
	/// it reselects the tracked character. If that character's slot is no longer present, it falls
	/// back to the character in slot 0, so at least one slot must exist. When no lobby character
	/// screen is active, it refreshes the Garmun battle party or the adventure deck window instead.
	/// </summary>
	public void _CharacterInvenFilter(int index, bool IsSlot = false)
	{
		OnCharInvenFilter((CharInvenFilter)index, isReverse);

		if (EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.gameObject.activeSelf)
		{
			switch (EventLobbyCharacter.Instance.Select_Type)
			{
				case CharInven_Type.Character_Info: //캐릭터 정보
					if (EventLobbyCharacter.Instance.CharacterData != null)
					{
						if (IsSlot)
						{
							EventLobbyCharacter.Instance.OnClickCharSlot(GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject);
						}
						else
						{
							if (null == GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex))
							{
								EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
							}
							SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
						}
					}
					break;
				case CharInven_Type.Character_Combine:	//영혼의파편
					if (EventLobbyCharacter.Instance.m_onCharacterCombine.SubCombineIndex != 0)
					{
						if (null == GetCharacterSlotPos(EventLobbyCharacter.Instance.m_onCharacterCombine.SubCombineIndex))
						{
							EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
						}
						SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
					}
					break;
				case CharInven_Type.Character_Enchant:	//서브 재료 경험치
					if (EventLobbyCharacter.Instance.m_onCharacterEnchant.GetEnchatMaterialDic().Count != 0)
					{
						EventLobbyCharacter.Instance.m_onCharacterEnchant.SetSlotClickPosition();
					}
					break;
				case CharInven_Type.Character_Evolution:	//진화 재료 경험치
					if (EventLobbyCharacter.Instance.m_onCharacterEvolution.MaterialCharList.Count != 0)
					{
						EventLobbyCharacter.Instance.m_onCharacterEvolution.SetSlotClickPosition();
					}
					break;
				case CharInven_Type.Character_Awaken:	//각성
					if (EventLobbyCharacter.Instance.m_onCharacterAwaken.AwakenIndex != 0)
					{
						if (null == GetCharacterSlotPos(EventLobbyCharacter.Instance.m_onCharacterAwaken.AwakenIndex))
						{
							EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
						}
						SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
					}
					break;
				case CharInven_Type.Character_Convert:	//전환
					if (EventLobbyCharacter.Instance.m_onCharacterConvert.ConvertCharData != null)
					{
						if (null == GetCharacterSlotPos(EventLobbyCharacter.Instance.m_onCharacterConvert.ConvertCharData.dbIndex))
						{
							EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
						}
						SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
					}
					break;
				case CharInven_Type.Character_Decomposition: //분해
					if(EventLobbyCharacter.Instance.m_OnSell.Dic_SellChar.Count != 0)
					{
						EventLobbyCharacter.Instance.m_OnSell.UpdateCharSlot();
					}
					break;
				case CharInven_Type.Character_Transcend:	//초월
					if (EventLobbyCharacter.Instance.m_onCharacterTranscend.SubTranIndex != 0)
					{
						if (null == GetCharacterSlotPos(EventLobbyCharacter.Instance.m_onCharacterTranscend.SubTranIndex))
						{
							EventLobbyCharacter.Instance.CharacterData = m_slotDataList[0].GetCharData();
						}
						SetSlotClick(EventLobbyCharacter.Instance.CharacterData.dbIndex, true, true);
					}
					break;
			}
		}
		else if (OnGarmunBattleParty.instance != null)
		{
			if (OnGarmunBattleParty.instance.gameObject.activeSelf)
				OnGarmunBattleParty.instance.UpdateGarmunBattleSlot();
		}
		else if (null != LobbyUIManager.Instance.GetWindow(UI_Type.AdventureDeck))
        {
            WindowAdventureDeck winAdventure = (WindowAdventureDeck)LobbyUIManager.Instance.GetWindow(UI_Type.AdventureDeck);
            if (winAdventure.isActiveAndEnabled)
                winAdventure.OnCharacterScrollFilter();
        } 

		// A second pass that simulates a click on the current character's slot when IsSlot is
		// true.
		if (EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.gameObject.activeSelf)
		{
			if (IsSlot && EventLobbyCharacter.Instance.CharacterData != null)
			{
				EventLobbyCharacter.Instance.OnClickCharSlot(GetCharacterSlotPos(EventLobbyCharacter.Instance.CharacterData.dbIndex).gameObject);
			}
		}
	}

    /// <summary>
    /// Flips the sort direction, updates its label and re-sorts through the user-driven path, which
    /// reads the filter index from the popup.
    /// </summary>
    private void OnReverse()
    {
        isReverse = !isReverse;
        var text = isReverse ? LanguageManager.GetText("UiText_19") : LanguageManager.GetText("UiText_20");
        m_lbReverseValue.text = text;
        CharacterInvenFilter();
    }
    public void OnScrollReset()
    {
        m_scrollView.ResetPosition();
        m_scrollView.SetDragAmount(0, 0, false);
    }

	// 운문의 도전 던전 캐릭터만 설정   
	public void GarmunRaidCharacter()
	{
		isBenChar = !( WorldData.Instance.m_playerData.m_StageData.m_isRaidPractice);
		isGarmunMemberInven = true;

		UpdateMyCharSlotData(GarmunRaidReady.instance.m_raidTeamSetting.gameObject, "OnClickSlot", "OnPressCharSlot", false, true);
	}

	/// <summary>
	/// The first call only sorts: GarmunRaidFriendFilter writes the sorted list back and calls this
	/// method again, which now takes the render branch. Later calls render the stored order
	/// directly. Mercenaries whose group index is banned are moved to the end, keeping their
	/// relative order. Entries with the player's own nickname or table index 0 are skipped, and the
	/// rest fill pooled children from the start.
	/// </summary>
	public void GarmunRaidFriendCharacter()
	{
		if (!isUpdateRaidFriendChar)
		{
			isUpdateRaidFriendChar = true;
			GarmunRaidFriendFilter(isMercenaryReverse); 
		}
		else
		{
			isGarmunMemberInven = true;
			m_scrollView.gameObject.SetActive(false);
			isBenChar = !(WorldData.Instance.m_playerData.m_StageData.m_isRaidPractice);
			

			AddMercenarySlot(WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count);

			if (isBenChar)
			{
				var garmunMember = WorldData.Instance.m_playerData.m_guildData.BenCharacterList;
				List<GarmunMemberRaidData> benCharacterData = new List<GarmunMemberRaidData>();

				//메지 데비뉴는 같은 캐릭으로 취급

				if (garmunMember.Contains(1))
				{
					garmunMember.Add(690);
				}
				else if (garmunMember.Contains(690))
				{
					garmunMember.Add(1); 
				}

				// 도전자 우선 체크
				for (int i = 0; i < WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count; i++)
				{
					
					if (WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i].raidFriendData.tableData != null && garmunMember.Contains(WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i].raidFriendData.tableData.groupIndex))
					{
						benCharacterData.Add(WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i]);
					}
				}
				for (int i = 0; i < benCharacterData.Count; i++)
				{
					WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Remove(benCharacterData[i]);
				}

				WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData.AddRange(benCharacterData);
			}

			int raidFriendCount = 0;
			for (int i = 0; i < WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData.Count; i++)
			{
				GarmunMemberRaidData RaidData = WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i];
				if (RaidData.nickName != WorldData.Instance.m_playerData.NickName && RaidData.raidFriendData.tableIndex != 0)
				{
					m_raidMecrenaryChilds[raidFriendCount].SetData(WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData[i], isBenChar); 
					raidFriendCount++;
				}
					
			}

			m_btnFilter.gameObject.SetActive(false);
			m_btnReverse.gameObject.SetActive(false);
			m_btnMercenaryFilter.gameObject.SetActive(true);
            m_scrollMercenary.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Grows the child pool to count by cloning the template under the mercenary grid. New children
	/// start inactive. The grid is repositioned afterwards even when nothing was added.
	/// </summary>
	private void AddMercenarySlot(int count)
	{
		Transform childPrefab = m_raidMecrenaryChildPrefab.transform;

		for (int i = m_raidMecrenaryChilds.Count; i < count; ++i)
		{
			Transform trChild = Instantiate(childPrefab) as Transform;
			RaidMecrenaryChildRender render = trChild.GetComponent<RaidMecrenaryChildRender>();
			m_raidMecrenaryChilds.Add(render);
			trChild.parent = m_gridMercenary.transform;
			trChild.localScale = Vector3.one;
			trChild.localPosition = Vector3.zero;
			trChild.gameObject.SetActive(false);

			render.Init();
		}

		m_gridMercenary.Reposition();
	}


	// 역순 정렬
	private void OnMercenaryReverse()
	{
		isMercenaryReverse = !isMercenaryReverse;
        string text = isMercenaryReverse ? "UiText_5486" :  "UiText_5485";
		m_lbMercenaryFilter.text = LanguageManager.GetText(text);
		GarmunRaidFriendFilter(isMercenaryReverse);
	}

	/// <summary>
	/// Entries with DB index 0 are dropped, and the filtered, sorted list replaces the guild's
	/// stored list. Sort order: waken type, then str, then improvement count, each descending; ties
	/// are broken by table index and DB index ascending. Reverse flips the whole result.
	/// </summary>
	private void GarmunRaidFriendFilter(bool reverse) 
	{
		List<GarmunMemberRaidData> characterList = new List<GarmunMemberRaidData>();

		List<GarmunMemberRaidData> raidFriendData = WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData;
        for (int i = 0; i < raidFriendData.Count; i++)
        {
            if (raidFriendData[i].raidFriendData.dbIndex != 0)
                characterList.Add(raidFriendData[i]);
        }
		characterList = characterList.OrderByDescending(x => x.raidFriendData.tableData.wakenType)
			.ThenByDescending(x => x.raidFriendData.str)
			.ThenByDescending(x => x.raidFriendData.improveList.Count)
			.ThenBy(x => x.raidFriendData.tableIndex)
			.ThenBy(x => x.raidFriendData.dbIndex).ToList();
		if (reverse)
			characterList.Reverse();

		WorldData.Instance.m_playerData.m_guildData.GarmunMemberRaidData = characterList;
		GarmunRaidFriendCharacter();
	}

	/// <summary>
	/// Works on CharDataList in place, removing and reinserting entries so the count never changes.
	/// UpdateSlotUI can therefore reuse the existing pool. The ban list comes from the last opened
	/// window: the Garmun raid list or the world-boss used list. Any other window leaves ban
	/// characters in normal sort position.
	/// </summary>
	private void OnCharInvenFilter(CharInvenFilter FilterType, bool isReverse)
	{
		m_sortingList.Clear();
		PlayerData playerData = WorldData.Instance.m_playerData;

		//벤 캐릭터 최상단으로 옮기기
		List<CharData> benCharacterData = new List<CharData>();

		if (isBenChar)
		{
			List<int> benchList = null; 
			// 운문 도전 벤
			if (LobbyUIManager.Instance.GetLast().type == UI_Type.GarmunRaid)
				benchList = WorldData.Instance.m_playerData.m_guildData.BenCharacterList;
			else if (LobbyUIManager.Instance.GetLast().type == UI_Type.WorldBossDeck)
				benchList = WorldData.Instance.m_playerData.m_WorldBossData.m_lUsedChar_GroupID; 

			if (benchList != null)
			{
				//메지 데비뉴는 같은 캐릭으로 취급
				if (benchList.Contains(1))
				{
					benchList.Add(690);
				}
				else if (benchList.Contains(690))
				{
					benchList.Add(1); 
				}

				for (int i = 0; i < CharDataList.Count; i++)
				{
					if (benchList.Contains(CharDataList[i].tableData.groupIndex))
					{
						benCharacterData.Add(CharDataList[i]);
					}
				}

				for (int i = 0; i < benCharacterData.Count; i++)
				{
					if (CharDataList.Contains(benCharacterData[i]))
					{
						CharDataList.Remove(benCharacterData[i]);
					}
				}
			}
		}

		//덱에 있는 캐릭터만 담아둔다
		if (FilterType == CharInvenFilter.Party)
		{
			// Deck and position enums are one-based, hence the + 1. The outer bound skips the last
			// deck kind. Characters already collected from an earlier deck are not added twice.
			for (int deck = 0; deck < Constant.MAX_DECK_KIND - 1; deck++)    //현재 스테이지는 어드민 덱을 무시한다.
			{
				for (int pos = 0; pos < Constant.MY_DECK_COUNT; pos++)
				{
					CharData charData = playerData.GetCharByDataIndex(
						playerData.GetDeck((DECK_NUM)deck + 1).CharacterList[(DECK_POS)pos + 1]);
					if (charData != null &&
						CharDataList.Contains(charData) &&
						!m_sortingList.Contains(charData) &&
						WorldData.Instance.m_playerData.IsInDeck(charData.dbIndex))
						m_sortingList.Add(charData);
				}
			}

			for (int i = 0; i < m_sortingList.Count; i++)
			{
				if (CharDataList.Contains(m_sortingList[i]))
					CharDataList.Remove(m_sortingList[i]);
			}
		}

		// Each case puts a different key first. Every case ends with table index then DB index
		// ascending, so equal characters always come out in the same order.
		switch (FilterType)
		{
			case CharInvenFilter.Party:
				CharDataList = CharDataList.OrderByDescending(x => x.tableData.wakenType)
					.ThenByDescending(x => x.transLv)
					.ThenByDescending(x => x.GetImproveLevel())
					.ThenByDescending(x => x.tableData.value)
					.ThenByDescending(x => x.str)
					.ThenByDescending(x => x.level)
					.ThenByDescending(x => x.tableData.originValue)
					.ThenBy(x => x.tableIndex)
					.ThenBy(x => x.dbIndex).ToList();
				break;
			case CharInvenFilter.Grade:
				CharDataList = CharDataList.OrderByDescending(x => x.tableData.wakenType)
					.ThenByDescending(x => x.tableData.value)
					.ThenByDescending(x => x.transLv)
					.ThenByDescending(x => x.GetImproveLevel())
					.ThenByDescending(x => x.str)
					.ThenByDescending(x => x.level)
					.ThenByDescending(x => x.tableData.originValue)
					.ThenBy(x => x.tableIndex)
					.ThenBy(x => x.dbIndex).ToList();
				break;
			case CharInvenFilter.Improve:
				CharDataList = CharDataList.OrderByDescending(x => x.GetImproveLevel())
					.ThenByDescending(x => x.tableData.wakenType)
					.ThenByDescending(x => x.tableData.value)
					.ThenByDescending(x => x.transLv)
					.ThenByDescending(x => x.str)
					.ThenByDescending(x => x.level)
					.ThenByDescending(x => x.tableData.originValue)
					.ThenBy(x => x.tableIndex)
					.ThenBy(x => x.dbIndex).ToList();
				break;
			case CharInvenFilter.Transcend:
				CharDataList = CharDataList.OrderByDescending(x => x.transLv)
					.ThenByDescending(x => x.tableData.wakenType)
					.ThenByDescending(x => x.GetImproveLevel())
					.ThenByDescending(x => x.tableData.value)
					.ThenByDescending(x => x.str)
					.ThenByDescending(x => x.level)
					.ThenByDescending(x => x.tableData.originValue)
					.ThenBy(x => x.tableIndex)
					.ThenBy(x => x.dbIndex).ToList();
				break;
			case CharInvenFilter.Level:
				CharDataList = CharDataList.OrderByDescending(x => x.level)
					.ThenByDescending(x => x.transLv)
					.ThenByDescending(x => x.tableData.wakenType)
					.ThenByDescending(x => x.GetImproveLevel())
					.ThenByDescending(x => x.tableData.value)
					.ThenByDescending(x => x.str)
					.ThenByDescending(x => x.tableData.originValue)
					.ThenBy(x => x.tableIndex)
					.ThenBy(x => x.dbIndex).ToList();
				break;
		}

		// Reversal applies only to the sorted remainder. Deck members reinserted below and ban
		// characters keep their own order.
		if (isReverse)
			CharDataList.Reverse();
		if (FilterType == CharInvenFilter.Party)
		{
			for (int i = 0; i < m_sortingList.Count; i++)
			{
				CharDataList.Insert(i, m_sortingList[i]);
			}
		}
		// Ban characters go to the end in reverse order of collection. With banned [A, B] and
		// sorted [x, y], inserting at Count - i gives [x, y, A] and then [x, y, B, A].
		if (isBenChar)
		{
			for (int i = 0; i < benCharacterData.Count; i++)
			{
				CharDataList.Insert(CharDataList.Count - i, benCharacterData[i]);
			}
		}
		UpdateSlotUI();
	}

	/// <summary>
	/// Reassigns characters to existing slots in the same new-first order and grid layout as
	/// UpdateSlotData. It neither creates slots nor rewires buttons, so the list must not be longer
	/// than the pool. It also refreshes the count/max label.
	/// </summary>
	void UpdateSlotUI(int cellCount = 4)
	{
		int dataCnt = 0;
		int slotCnt = 0;

		CharInven_Type charInvenType = EventLobbyCharacter.Instance != null && EventLobbyCharacter.Instance.Select_Type != CharInven_Type.PartyManager ? CharInven_Type.Character_Info : CharInven_Type.PartyManager;

		for (; dataCnt < m_charDataList.Count; dataCnt++)
		{
			if (m_charDataList[dataCnt].isNew)
			{
				bool isCurCharInDeck = charInvenType == CharInven_Type.PartyManager ? WorldData.Instance.m_playerData.IsInCurDeck(m_charDataList[dataCnt].dbIndex) : isContainCharSlot(m_charDataList[dataCnt]);
				m_slotDataList[slotCnt].SetCharData(m_charDataList[dataCnt], false, isCurCharInDeck, m_charDataList[dataCnt].isNew, isBenChar);
				slotCnt++;
			}
		}

		for (int i = 0; i < m_charDataList.Count; i++)
		{
			m_slotDataList[i].transform.localPosition = new Vector3(114 * (i % cellCount), -125 * (i / cellCount), 0);
			CharData charData = m_charDataList[i];
			
			if (!charData.isNew)
			{
				bool isCurCharInDeck = charInvenType == CharInven_Type.PartyManager ? WorldData.Instance.m_playerData.IsInCurDeck(charData.dbIndex) : isContainCharSlot(charData);
				m_slotDataList[slotCnt].SetCharData(charData, false, isCurCharInDeck, charData.isNew, isBenChar);
				slotCnt++;
			}

		}

		for (int i = m_charDataList.Count; i < m_slotDataList.Count; i++)
		{
			m_slotDataList[i].gameObject.SetActive(false);
		}

		m_lbExtendValue.text = Util.CombineString(WorldData.Instance.m_playerData.GetCharCount().ToString(), "/", WorldData.Instance.m_playerData.MaxCharCount.ToString());
	}



}
