/*
 * Runs the character improvement window in two modes, chosen in Draw. With no saved present, the
 * lobby's selected character is improved by consuming another character of its group plus two
 * currency materials, and a learned improvement can be swapped for another. With a saved present,
 * the present's improvement item is applied to a character picked from a filtered list. UiInit
 * creates the group slots once, and AddImproveMaterialSlot grows the material grid whenever Draw
 * needs more slots. The picked row, the change target and isLearnImprove are public and only ever
 * cleared in this class, so their set values come from outside it. Each action runs through a
 * check method, a confirmation popup, a request and a response handler, wired together by
 * method-name strings, and a successful response updates the local character data and then redraws
 * or closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using NobTableData;
using NobDefine;
using NetWork;
using GameStat;

/// <summary>
/// 강화 윈도우
/// </summary>
public class WindowImprove : WindowBase
{
    /// <summary>
    /// Refers to the window whose UiInit ran last, so other code can reach it statically.
    /// </summary>
    public static WindowImprove      instance;

    private Transform	    m_transform;

    /// <summary>
    /// True while change mode is active, which OnImproveChangeUI enters. It is cleared by Close, by
    /// OnImproveChangeCancel, by a successful change, and by any material slot click that carries a
    /// character.
    /// </summary>
    public bool             isImproveChange;

    private UISprite        m_spRightBackground;
    /// <summary>
    /// Template loaded in UiInit; AddImproveSlot clones it for each group slot.
    /// </summary>
    private ImproveDataSlot m_improveDataSlotPrefab;
    private UIScrollView    m_scroll_improve;
    private UIGrid          m_grid_improve;
    public  GameObject      m_improveCheck;
    public  GameObject      m_improveChangeCheck;

    /// <summary>
    /// Template loaded in UiInit; AddImproveMaterialSlot clones it for each candidate slot.
    /// </summary>
    private SlotData        m_slotPrefab;
    private UIScrollView    m_scroll_material;
    private Transform       m_trGrid;
    /// <summary>
    /// Overlay shown over the material list only while change mode is active.
    /// </summary>
    private Transform       m_trDarkScroll;


    //밑단
    private NoblessButton   m_btnHelp;
    /// <summary>
    /// Main action button. Its target method is rebound by Draw for each mode and by
    /// OnImproveChangeUI for change mode.
    /// </summary>
    private NoblessButton   m_btnImprove;
    private NoblessButton   m_btnImproveChange;                     //강화변경

    /// <summary>
    /// One ImproveDataSlot per improvement group. UpdateImproveUI fills these slots by position, in
    /// the order level-1 rows appear in CharImproveDic, so this list must be at least as long as
    /// the number of level-1 rows.
    /// </summary>
    private List<ImproveDataSlot> ImproveChildPrefabs = new List<ImproveDataSlot>();

    /// <summary>
    /// The improvement row the player has picked. ShowImprovePopup, ShowImproveChangePopup and
    /// ShowImproveChoicePopup all stop when it is null. When isLearnImprove is true, this is the
    /// learned row and requests send the row after it.
    /// </summary>
    public NobTableData.CharacterImproveTableData m_ImproveTableData;
    /// <summary>
    /// The row that the learned row would be swapped to in change mode. OnImproveChangePopup
    /// ignores it when it is null or its tableIndex is 0.
    /// </summary>
    public NobTableData.CharacterImproveTableData m_ImproveChangeTableData;

    /// <summary>
    /// False means learning a new group, which is limited to MAX_IMPROVE_COUNT groups per
    /// character. True means raising a learned group, which sends tableIndex + 1 and stops at the
    /// group's max level. Reset to false after a successful improve.
    /// </summary>
    public bool isLearnImprove;                                     //강화학습중인가
    
    //Material
    private int             m_ImproveMaterialCharDataIndex;         //강화소재 캐릭터 Index
    /// <summary>
    /// Material or candidate slots, placed in a four-column grid and reused by both modes. The list
    /// only grows, so slots beyond the filled count are Reset rather than removed.
    /// </summary>
    private List<SlotData>  SlotChildPrefabs = new List<SlotData>();
    /// <summary>
    /// Panel with the two material icons and counts; it is hidden in choice mode.
    /// </summary>
    private GameObject      m_ImproveMaterial;
    private UISprite        m_spIcon_1;
    private UISprite        m_spIcon_2;
    private UILabel         m_lbMaterialCount_1;
    private UILabel         m_lbMaterialCount_2;

	//닌자(용병단)차출강화
	private bool            useChoiceImprove;
	/// <summary>
	/// The character a present item will be applied to. Clicking a candidate slot sets it;
	/// UpdateImproveChoiceCharacter sets it to null when no candidate exists.
	/// </summary>
	private CharData        m_choiceImproveCharData;

	/// <summary>
	/// Finds child widgets by fixed hierarchy paths, loads both slot templates, hides both check
	/// marks and the dark overlay, then creates one improve slot per group. The Improve and Change
	/// buttons are not bound here; Draw binds them for each mode.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();

		m_ImproveTableData = null;
		m_ImproveChangeTableData = null;
		
		instance = this;

		m_transform = transform;

		//밑단
		m_btnHelp = m_transform.Find("BG_Left/btn_help").GetComponent<NoblessButton>();
		// The help button is bound once here. The other buttons are rebound in Draw and
		// OnImproveChangeUI.
		m_btnHelp.setMethod(gameObject, "OnHelp", "", "");

		GameObject slot = ResourcesLoader.Load("UI/Improve/ImproveSlot") as GameObject;

		if(slot != null)
		{
			m_improveDataSlotPrefab = slot.GetComponent<ImproveDataSlot>();
		}

		//좌측 강화종류
		m_scroll_improve        = m_transform.Find("BG_Left/ScrollView").GetComponent<UIScrollView>();
		m_grid_improve          = m_transform.Find("BG_Left/ScrollView/grid").GetComponent<UIGrid>();

        m_improveCheck = m_transform.Find("ImproveCheck").gameObject;
        m_improveCheck.SetActive(false);

        m_improveChangeCheck = m_transform.Find("ImproveChangeCheck").gameObject;
        m_improveChangeCheck.SetActive(false);

        GameObject slotPrefab = ResourcesLoader.Load("UI/Common/Slot") as GameObject;
        if (slotPrefab != null)
        {
            m_slotPrefab = slotPrefab.GetComponent<SlotData>();
        }

		//우측 소재
		m_spRightBackground = m_transform.Find("BG_Right").GetComponent<UISprite>();
        m_scroll_material = m_transform.Find("BG_Right/ScrollView").GetComponent<UIScrollView>();
        m_trGrid = m_transform.Find("BG_Right/ScrollView/grid").transform;
        m_trDarkScroll = m_transform.Find("BG_Right/ScrollView/DarkScroll");
        m_trDarkScroll.gameObject.SetActive(false);

		m_ImproveMaterial = m_transform.Find("ImproveMaterial").gameObject;
		m_spIcon_1 = m_transform.Find("ImproveMaterial/BG_Material_1/sp_icon").GetComponent<UISprite>();
		m_spIcon_2 = m_transform.Find("ImproveMaterial/BG_Material_2/sp_icon").GetComponent<UISprite>();
		m_lbMaterialCount_1 = m_transform.Find("ImproveMaterial/BG_Material_1/lb_value").GetComponent<UILabel>();
		m_lbMaterialCount_2 = m_transform.Find("ImproveMaterial/BG_Material_2/lb_value").GetComponent<UILabel>();

		m_btnImprove = m_transform.Find("Btn_Improve").GetComponent<NoblessButton>();

		m_btnImproveChange = m_transform.Find("Btn_ImproveChange").GetComponent<NoblessButton>();

		// improveGroupCount counts the groups; groupIndex remembers the group of the previous row.
		int improveGroupCount = 0;
		int groupIndex = 0;

		/// 강화정보 갯수
		foreach (KeyValuePair<int, CharacterImproveTableData> _pair in Singleton<WorldData>.Instance.m_tableLoader.CharImproveDic)
		{
			// A group is counted each time a row's group differs from the previous row's. Rows of
			// one group must therefore be adjacent in enumeration order, and a leading group 0 is
			// not counted. For example, groups 1,1,1,2,2,3 give 3 slots.
			if (_pair.Value.group != groupIndex)
			{
				groupIndex = _pair.Value.group;
				++improveGroupCount;
			}
		}

		AddImproveSlot(improveGroupCount);
	}

	/// <summary>
	/// Rebuilds the window for the current mode. It runs when the window opens and again after a
	/// successful improve or change or a cancelled change. Each time it resets check marks, the
	/// overlay, button labels and bindings rather than relying on earlier state.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();

		// A saved present means the window was opened to use an improvement item, which selects
		// choice mode. Close clears it.
		useChoiceImprove = LobbyUIManager.Instance.m_savePresentData != null ? true : false;

		m_improveCheck.SetActive(false);
		m_improveChangeCheck.SetActive(false);
        m_trDarkScroll.gameObject.SetActive(false);
        
		UILabel lb_title = m_transform.Find("BG_Right/lb_title").GetComponent<UILabel>();

		// Normal layout: a shorter right panel and clip region leave room for the two-material
		// display below the list.
		if (!useChoiceImprove)
		{
			//BG
			m_spRightBackground.height = 370;
			m_scroll_material.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 460f, 355f);
			m_scroll_material.GetComponent<UIPanel>().clipOffset = Vector2.zero;
			m_scroll_material.transform.localPosition = new Vector3(234f, -184f);

			lb_title.text = LanguageManager.GetText("Lab.sys.03");

			m_btnImprove.SetLabelKey("00025");
			m_btnImprove.setMethod(gameObject, "ShowImprovePopup", "", "");


			m_btnImproveChange.SetLabelKey("Lab.sys.20");
			m_btnImproveChange.setMethod(gameObject, "ShowImproveChangePopup", "", "");
			m_btnImproveChange.gameObject.SetActive(true);
			// The change button returns to its BTN_024 sprite state on every normal-mode redraw.
			SetChangeImproveButton(false);

			// 동일 그룹 인덱스 영웅 검색
			int count = Singleton<WorldData>.Instance.m_playerData.GetEqualGroupIndexCount(EventLobbyCharacter.Instance.CharacterData.dbIndex, EventLobbyCharacter.Instance.CharacterData.tableData.groupIndex);
			AddImproveMaterialSlot(count);

			// The material icons and counts stay blank until SetMaterialData or
			// SetExchangeMaterialData is called.
			m_spIcon_1.spriteName = string.Empty;
			m_spIcon_2.spriteName = string.Empty;
			m_lbMaterialCount_1.text = string.Empty;
			m_lbMaterialCount_2.text = string.Empty;
			m_ImproveMaterial.SetActive(true);

			//강화소재캐릭터
			m_ImproveMaterialCharDataIndex = 0;

			//강화슬롯갱신 시작
			UpdateImproveUI(EventLobbyCharacter.Instance.CharacterData);
			// Fills the candidate list. The material index was just reset to 0, which
			// ShowImprovePopup treats as no material picked.
			UpdateImproveMaterialUI();
			//강화슬롯갱신 끝
		}
		else
		{
			// Choice layout: there is no material panel or change button, so the candidate list
			// gets a taller panel and clip region.
			m_spRightBackground.height = 510;
			m_scroll_material.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 460f, 500f);
			m_scroll_material.GetComponent<UIPanel>().clipOffset = Vector2.zero;
			m_scroll_material.transform.localPosition = new Vector3(234f, -255f);

			lb_title.text = LanguageManager.GetText("Lab.sys.27");

			m_btnImprove.SetLabelKey("00025");
			m_btnImprove.setMethod(gameObject, "ShowImproveChoicePopup", "", "");

			m_btnImproveChange.gameObject.SetActive(false);
			m_ImproveMaterial.SetActive(false);

			// Sized from GetImproveAbleCharCount so there are enough slots for the characters
			// UpdateImproveChoiceCharacter lists.
			AddImproveMaterialSlot(Singleton<WorldData>.Instance.m_playerData.GetImproveAbleCharCount());

			// Also selects the first candidate, which draws that character's improvement slots.
			UpdateImproveChoiceCharacter();
		}

		// Scrolls both lists back to the start, since their contents were just replaced.
		m_scroll_improve.SetDragAmount(0f, 0f, false);
		m_scroll_material.SetDragAmount(0f, 0f, false);
	}

	public override void Show()
	{
		base.Show();
	}

	/// <summary>
	/// Drops the saved present so the next Draw opens in normal mode, and clears the picked rows
	/// and change state.
	/// </summary>
	public override void Close()
	{
		base.Close();

		LobbyUIManager.Instance.m_savePresentData = null;
		Debuger.Log("연구실 UI 닫힌다음에 처리해야하는 것들 처리.");

		isImproveChange = false;
		m_ImproveTableData = null;
		m_ImproveChangeTableData = null;
	}

	/// <summary>
	/// Drops the references to both slot lists; the slot objects themselves are children of the
	/// grids.
	/// </summary>
	void OnDestroy()
	{
		ImproveChildPrefabs = null;
		SlotChildPrefabs = null;
	}

    
#region 강화UI
    /// <summary>
    /// Shows every group at level 1, then replaces the slots of groups the character has learned
    /// with the learned row. For example, a character that learned group 2 up to level 3 sees level
    /// 1 in every other slot and the level-3 row, marked learned, in group 2's slot.
    /// </summary>
    private void UpdateImproveUI(CharData charData)
    {
        // A null character leaves the slots unchanged.
        if (charData == null)
        {
            return;
        }

        //1차 강화 테이블레벨 1레벨 기본세팅
        int curIndex = 0;

        foreach (KeyValuePair<int, CharacterImproveTableData> _pair in Singleton<WorldData>.Instance.m_tableLoader.CharImproveDic)
        {
            if (_pair.Value.level.Equals(1))
            {
                ImproveChildPrefabs[curIndex].SetData(_pair.Value, false);
				curIndex++;
            }
        }

        //케릭터 데이터와 매칭하여 강화정보 세팅
		for (int i = 0; i < ImproveChildPrefabs.Count; ++i)
		{
			for (int j = 0; j < charData.improveList.Count; ++j)
            {
                // Learned entries are matched by group rather than tableIndex, because the learned
                // row may be at any level.
                if (ImproveChildPrefabs[i].CurTableData.group == charData.improveList[j].group)
                {
                    ImproveChildPrefabs[i].SetData(charData.improveList[j], true);
                }
            }
        }
    }
    #endregion

    #region 강화소재 UI
    /// <summary>
    /// Lists the characters that could be consumed to improve the lobby character. A candidate must
    /// be a different character of the same group index, at MAX_CHARACTER_GRADE, not locked and not
    /// in a deck. Matches are written to slots in order.
    /// </summary>
    private void UpdateImproveMaterialUI()
    {
        //선택된 캐릭터정보
        CharData curCharData = EventLobbyCharacter.Instance.CharacterData;

        int curIndex = 0;

        foreach (KeyValuePair<int, CharData> _pair in Singleton<WorldData>.Instance.m_playerData.GetCharList())
        {
			if (curCharData.dbIndex == _pair.Key)
            {
                continue;
            }

            if (curCharData.tableData.groupIndex != _pair.Value.tableData.groupIndex)
            {
                continue;
            }

            if (_pair.Value.tableData.value != NobDefine.Constant.MAX_CHARACTER_GRADE)
            {
                continue;
            }

            if (_pair.Value.isLock)
            {
                continue;
            }

            if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(_pair.Value.dbIndex))
            {
                continue;
            }

            SlotChildPrefabs[curIndex].SetCharData(_pair.Value, false, false, false, false);
            ++curIndex;
        }

        // Slots are never removed, so leftovers from an earlier, longer fill are Reset.
        for (int i = curIndex; i < SlotChildPrefabs.Count; i++)
        {
            SlotChildPrefabs[i].Reset();
        }

        // With 8 or fewer entries, drag forwarding is turned off on every slot. With 9 or more it
        // is turned on, so dragging a slot scrolls the list.
        if(curIndex < 9)
        {
            SetEnableComponent(false);
        }
        else
        {
            SetEnableComponent(true);
        }
    }

	/// <summary>
	/// Lists the characters the saved present item can be applied to and selects the first one.
	/// Does nothing outside choice mode.
	/// </summary>
	private void UpdateImproveChoiceCharacter()
	{
		if (useChoiceImprove)
		{
			int curIndex = 0;
			// One enumerator serves both item-type branches. Since the item has a single type, at
			// most one branch walks it.
			var enumerator = Singleton<WorldData>.Instance.m_playerData.GetCharList().GetEnumerator();

			// 강화 아이템
			if (Singleton<WorldData>.Instance.m_tableLoader.GetItemData(LobbyUIManager.Instance.m_savePresentData.tableIndex).type.Equals(ITEM_TYPE.Normal_ImproveItem))
			{
				while (enumerator.MoveNext())
				{
					if (enumerator.Current.Value.tableData.originValue < 5)
					{
						if (enumerator.Current.Value.str.Equals(NobDefine.Constant.MAX_CHAR_ENCHANT))
						{
							if (enumerator.Current.Value.tableData.value.Equals(NobDefine.Constant.MAX_CHARACTER_GRADE))
							{
								if (enumerator.Current.Value.GetImproveLevel() < NobDefine.Constant.MAX_IMPROVE_COUNT * 3)
								{
									SlotChildPrefabs[curIndex].SetCharData(enumerator.Current.Value, false, false, false, false);
									curIndex++;
								}
							}
						}
					}
				}
			}
			// 재야(특별) 강화 아이템
			if (Singleton<WorldData>.Instance.m_tableLoader.GetItemData(LobbyUIManager.Instance.m_savePresentData.tableIndex).type.Equals(ITEM_TYPE.Special_ImproveItem))
			{
				while (enumerator.MoveNext())
				{
					if (enumerator.Current.Value.tableData.originValue.Equals(5))
					{
						if (enumerator.Current.Value.str.Equals(NobDefine.Constant.MAX_CHAR_ENCHANT))
						{
							if (enumerator.Current.Value.tableData.value.Equals(NobDefine.Constant.MAX_CHARACTER_GRADE))
							{
								if (enumerator.Current.Value.GetImproveLevel() < NobDefine.Constant.MAX_IMPROVE_COUNT * 3)
								{
									SlotChildPrefabs[curIndex].SetCharData(enumerator.Current.Value, false, false, false, false);
									curIndex++;
								}
							}
						}
					}
				}
			}

			for (int i = curIndex; i < SlotChildPrefabs.Count; i++)
			{
				SlotChildPrefabs[i].Reset();
			}

			if (curIndex < 9)
			{
				SetEnableComponent(false);
			}
			else
			{
				SetEnableComponent(true);
			}

			// With no candidate, the target is cleared. Otherwise the first slot is clicked in
			// code, which sets the target and draws its improvement slots.
			if (curIndex.Equals(0))
			{
				m_choiceImproveCharData = null;
			}
			else
			{
				OnClickImproveCharSlot(SlotChildPrefabs[0].gameObject);
			}
		}
	}

	/// <summary>
	/// Toggles the UIDragScrollView that AddImproveMaterialSlot adds to each slot, on filled and
	/// reset slots alike.
	/// </summary>
	void SetEnableComponent(bool b)
	{
		for (int i = 0; i < SlotChildPrefabs.Count; ++i)
		{
			SlotChildPrefabs[i].GetComponent<UIDragScrollView>().enabled = b;
		}
	}

	#endregion
	#region 슬롯

	/// <summary>
	/// Creates improve slots up to count, starting from the current list size so repeated calls
	/// never duplicate them. New slots are parented to the grid, made inactive and initialized, and
	/// then the grid lays them out.
	/// </summary>
	void AddImproveSlot(int count)
    {
        Transform child = m_improveDataSlotPrefab.transform;

        for (int i = ImproveChildPrefabs.Count; i < count; ++i)
        {
            Transform go = (Transform)GameObject.Instantiate(child);
            ImproveDataSlot slot = go.GetComponent<ImproveDataSlot>();
            ImproveChildPrefabs.Add(slot);
            go.parent = m_grid_improve.transform;

            go.localScale = Vector3.one;
            go.localPosition = Vector3.zero;

            go.gameObject.SetActive(false);

            slot.Init();
        }

        m_grid_improve.Reposition();
    }

	/// <summary>
	/// Grows the material grid to count slots, placing each by index in four columns 110 apart and
	/// rows 130 apart. For example, i = 5 gives column 1 and row 1, so x = -160 + 110 = -50 and y =
	/// -100 - 130 = -230. Clicks call OnClickImproveCharSlot on this window.
	/// </summary>
	void AddImproveMaterialSlot(int count)
	{
		Transform child = m_slotPrefab.transform;

		for (int i = SlotChildPrefabs.Count; i < count; ++i)
		{
			Transform go = (Transform)GameObject.Instantiate(child);
			SlotData slot = go.GetComponent<SlotData>();

			SlotChildPrefabs.Add(slot);

			// Lets a drag that starts on a slot move the scroll view; SetEnableComponent switches
			// this on or off later.
			go.gameObject.AddComponent<UIDragScrollView>();
			go.parent = m_trGrid.transform;

			go.localScale = Vector3.one;

			var x = -160 + 110 * (i % 4);
			var y = -100 + (-130) * (i / 4);

			go.localPosition = new Vector3(x, y, 0f);

			go.gameObject.SetActive(false);

			slot.Init(true, gameObject, "OnClickImproveCharSlot", false);
		}
	}

	//강화 학습중인 슬롯의 소재
	public void SetMaterialData(CharacterImproveTableData tableData)
	{
		// Shows the two material costs for learning or raising this row: icons come from
		// materialIndex1 and materialIndex2, and counts from materialAmount1 and materialAmount2.
		// A null row blanks both.
		if (tableData == null)
		{
			m_spIcon_1.spriteName = string.Empty;
			m_lbMaterialCount_1.text = string.Empty;
			m_spIcon_2.spriteName = string.Empty;
			m_lbMaterialCount_2.text = string.Empty;
		}
		else
		{
            //재료1
            m_spIcon_1.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(tableData.materialIndex1).iconName;
            m_lbMaterialCount_1.text = Util.NumToCommaStr(tableData.materialAmount1);

            //재료2
            m_spIcon_2.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(tableData.materialIndex2).iconName;
            m_lbMaterialCount_2.text = Util.NumToCommaStr(tableData.materialAmount2);
		}
	}

	//강화 변경의 슬롯의 소재
	public void SetExchangeMaterialData(CharacterImproveTableData tableData)
	{
		// Same display as SetMaterialData, but the counts come from exchangeAmount1 and
		// exchangeAmount2, the cost of swapping to this row.
		if (tableData == null)
		{
			m_spIcon_1.spriteName = string.Empty;
			m_lbMaterialCount_1.text = string.Empty;
			m_spIcon_2.spriteName = string.Empty;
			m_lbMaterialCount_2.text = string.Empty;
		}
		else
		{
            //재료1
            m_spIcon_1.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(tableData.materialIndex1).iconName;
            m_lbMaterialCount_1.text = Util.NumToCommaStr(tableData.exchangeAmount1);

            //재료2
            m_spIcon_2.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(tableData.materialIndex2).iconName;
            m_lbMaterialCount_2.text = Util.NumToCommaStr(tableData.exchangeAmount2);
		}
	}

	//강화 소재
	private void OnClickImproveCharSlot(GameObject obj)
    {
        // A reset slot yields no character, and the click is then ignored.
        CharData charData = obj.GetComponent<SlotData>().GetCharData();

        if (charData == null)
        {
            return;
        }

        isImproveChange = false;

		// Normal mode stores only the material's dbIndex. Choice mode makes the clicked character
		// the target, drops any picked row, and redraws the improvement slots for that character.
		if (!useChoiceImprove)
		{
			m_ImproveMaterialCharDataIndex = charData.dbIndex;
		}
		else
		{
			m_ImproveTableData = null;
			m_improveCheck.SetActive(false);

			m_choiceImproveCharData = charData;
			UpdateImproveUI(charData);
		}

        // Moves the check mark: all slots are unchecked first, then the slot holding this dbIndex
        // is checked.
        ClearSlotCheck();
        GetCharacterSlot(charData.dbIndex).SetCheck(true);
    }

	//dbIndex에 해당하는 캐릭터슬롯을 얻어옴
	private SlotData GetCharacterSlot(int dbIndex)
	{
		// Returns the first slot whose character has this dbIndex, or null if none does.
		for (int i = 0; i < SlotChildPrefabs.Count; ++i)
		{
			if (SlotChildPrefabs[i].GetCharData().dbIndex.Equals(dbIndex))
				return SlotChildPrefabs[i];
		}

		return null;
	}

	//슬롯 초기화

	private void ClearSlotCheck()
    {
		for (int i = 0; i < SlotChildPrefabs.Count; ++i)
        {
			SlotChildPrefabs[i].SetCheck(false);
        }
    }

    #endregion
    #region 강화하기

	/// <summary>
	/// Runs the normal-improve checks in a fixed order and stops at the first failure with a toast
	/// or popup: a row picked; not already at the group's max level when raising; a material
	/// chosen; material not in a deck; free group capacity when learning new; then both currency
	/// costs.
	/// </summary>
	private void ShowImprovePopup()
    {
        if (m_ImproveTableData == null)
        {
            CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.12");
            return;
        }

        if (isLearnImprove)
        {
            if (m_ImproveTableData.level == Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveMaxLevel(m_ImproveTableData.group))
            {
                CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.11");
                return;
            }
        }

        if (m_ImproveMaterialCharDataIndex.Equals(0))
        {
            CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.13");
            return;
        }

        if (Singleton<WorldData>.Instance.m_playerData.IsInDeck(m_ImproveMaterialCharDataIndex))
        {
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0017");
            return;
        }

        if (!isLearnImprove)
        {
            if (EventLobbyCharacter.Instance.CharacterData.improveList.Count >= NobDefine.Constant.MAX_IMPROVE_COUNT)
            {
                CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
                return;
            }
        }

        //강화재료1 보유량 체크
        ITEM_TYPE mat1 = (ITEM_TYPE)m_ImproveTableData.materialIndex1;

        // The material index is read as an ITEM_TYPE currency. A Gold or Ruby shortage opens the
        // lack-goods popup; any other type shows a toast.
        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(mat1) < (ulong)m_ImproveTableData.materialAmount1)
        {
            if (mat1 == ITEM_TYPE.Gold)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
            }
            else if (mat1 == ITEM_TYPE.Ruby)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
            }
            else
            {
                //강화본히 부족합니다.
                CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.09");
            }
            return;
        }

        //강화재료2 보유량 체크
        ITEM_TYPE mat2 = (ITEM_TYPE)m_ImproveTableData.materialIndex2;

        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(mat2) < (ulong)m_ImproveTableData.materialAmount2)
        {
            if (mat2 == ITEM_TYPE.Gold)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
            }
            else if (mat2 == ITEM_TYPE.Ruby)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
            }
            else
            {
                //강화본히 부족합니다.
                CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.09");
            }
            return;
        }

        //강화했던 타겟 캐릭터가 아이템이나 강화 +1씩 되어있는지 체크
        CharData targetCharData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(m_ImproveMaterialCharDataIndex);

        // A material character with transLv or str above 0 asks for confirmation first. transLv is
        // checked before str, so a character with both shows only the transLv warning. Accepting
        // either warning calls SendCharImprovePopup.
        if (targetCharData.transLv > 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("Lab.sys.18"), 26, gameObject, "SendCharImprovePopup", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        if (targetCharData.str > 0)
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("Lab.sys.19"), 26, gameObject, "SendCharImprovePopup", null, "CloseWindow", UIWidget.Pivot.Center);
            return;
        }

        SendCharImprovePopup();
	}

	/// <summary>
	/// Closes any warning box, then shows the before/after popup. When raising, it compares the
	/// current row with the row at tableIndex + 1; when learning new, it shows the same row twice.
	/// Confirming calls SendCharImprove.
	/// </summary>
	private void SendCharImprovePopup()
	{
		CommonMsgBox.close();

		if (isLearnImprove)
		{
			CharacterImproveTableData learnImproveTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(m_ImproveTableData.tableIndex + 1);
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.06"), m_ImproveTableData, learnImproveTableData, gameObject, "SendCharImprove", LanguageManager.GetText("Lab.sys.07"));
		}
		else
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.06"), m_ImproveTableData, m_ImproveTableData, gameObject, "SendCharImprove", LanguageManager.GetText("Lab.sys.07"));
		}
	}

	/// <summary>
	/// Sends HERO_REMODELING. lab_index is the picked row, or the next row when raising; slot_uid_1
	/// is the lobby character and slot_uid_2 is the material. Completed quest actions of the
	/// improve type travel in event_info.
	/// </summary>
	private void SendCharImprove()
    {
        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        //패킷보내기 
        int cardIndex = EventLobbyCharacter.Instance.CharacterData.dbIndex;

        int tableIndex = m_ImproveTableData.tableIndex;

        if (isLearnImprove)
        {
            // When raising and no next row exists, a toast is shown and no request is sent.
            if (Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(m_ImproveTableData.tableIndex + 1) != null)
            {
                tableIndex = m_ImproveTableData.tableIndex + 1;
            }
            else
            {
                CommonMsgBox.ShowToastMessage("Invaild Resources");
                return;
            }
        }

        int imCardIndex = m_ImproveMaterialCharDataIndex;

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.HERO_REMODELING;
        req.hero_remodeling = new noblesse.Packet.HeroRemodeling.Req();
        req.hero_remodeling.event_info = new noblesse.Common.EventQuestAction();

        List<noblesse.Common.EventQuestAction.UpdateAction> actList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(Quest_ActionType.QUEST_TYPE_HERO_IMPROVE);

        if (actList.Count.Equals(0))
        {
            req.hero_remodeling.event_info.event_update = false;
        }
        else
        {
            req.hero_remodeling.event_info.event_update = true;
            req.hero_remodeling.event_info.update_list.AddRange(actList);
        }

        req.hero_remodeling.lab_index = tableIndex;
        req.hero_remodeling.slot_uid_1 = cardIndex;
        req.hero_remodeling.slot_uid_2 = imCardIndex;

        // The same handler receives both success and failure.
        Singleton<NetworkManager>.Instance.Send(req, ReceiveCharImprove, ReceiveCharImprove, true);
    }

    /// <summary>
    /// On success, deletes the consumed character and subtracts each reported cost. It then stores
    /// the row named by lab_index in the character's list, replacing the entry of the same group or
    /// appending one, clears the pick and redraws. Other results map to messages; unlisted ones go
    /// to the generic network error handler.
    /// </summary>
    void ReceiveCharImprove(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0021");

            //강화재료 사용시킨 캐릭터
            Singleton<WorldData>.Instance.m_playerData.RemoveCharData(res.hero_remodeling.use_hero_uid);

            //강화비 사용
            for (int i = 0; i < res.hero_remodeling.use_item.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus((ITEM_TYPE)res.hero_remodeling.use_item[i].item_id, res.hero_remodeling.use_item[i].item_cnt);
            }

            //강화된 캐릭터
            bool isLearn = false;

            CharacterImproveTableData curCharImproveTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(res.hero_remodeling.lab_index);

            for (int i = 0; i < EventLobbyCharacter.Instance.CharacterData.improveList.Count; i++)
            {
                if (EventLobbyCharacter.Instance.CharacterData.improveList[i].group == curCharImproveTableData.group)
                {
                    isLearn = true;
                    EventLobbyCharacter.Instance.CharacterData.improveList[i] = curCharImproveTableData;
                }
            }
            if (!isLearn)
            {
                EventLobbyCharacter.Instance.CharacterData.improveList.Add(curCharImproveTableData);
            }

            //강화리스트 처리
            m_ImproveTableData = null;

            isLearnImprove = false;

            //UI 갱신
            Draw();
        }
        else if (res.result == noblesse.Result.tag.ITEM_INVALID) //1024
        {
            //강화본히 부족합니다.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817") + (int)res.result);
        }
        else if (res.result == noblesse.Result.tag.MONEY_LACK) //2005 강화에 필요한 재화가 부족합니다.
        {
            // This result opens the lack-goods popup for Gold.
            LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
            LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
        }
        else if (res.result == noblesse.Result.tag.SKILL_SCROLL_LACK) //2012 용병단 사이즈가 부족합니다.
        {
            CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.1201"))));
        }
        else if (res.result == noblesse.Result.tag.ITEM_COUNT_LACK) //2006 강화 테이블에 정보가 없습니다.
        {
            CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.14");
        }
        else if (res.result == noblesse.Result.tag.INVALID_RESOURCE) // 1025 요청 객체의 필수 필드 값이 부족합니다.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817")+(int)res.result);
        }
        else if (res.result == noblesse.Result.tag.ATTACH_TEAM_HERO) //3018 덱에 편성되있는 카드 입니다.
        {
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0017");
        }
        else if (res.result == noblesse.Result.tag.LOCK_ITEM) //3019 잠금 상태인 카드 입니다.
        {
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0018");
        }
        else if (res.result == noblesse.Result.tag.MATERIAL_ERROR) // 3024
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817") + (int)res.result);
        }
        else if (res.result == noblesse.Result.tag.REMODELING_INVALID) //3051
        {
            CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
        }
        else if (res.result == noblesse.Result.tag.GRADE_ERROR) //3021 네트워크 통신 에러 입니다.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_280"));
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }
    #endregion
    #region 강화변경
    /// <summary>
    /// Entry point to change mode. It requires a picked row that is already learned, then asks for
    /// confirmation, which calls OnImproveChangeUI.
    /// </summary>
    private void ShowImproveChangePopup()
    {
        if (m_ImproveTableData == null)
        {
            return;
        }

        if(!isLearnImprove)
        { 
            //선택된게 없을경우 (학습중이 아님)
            return;
        }

        CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("Lab.sys.21"), 26, gameObject, "OnImproveChangeUI", null, "CloseWindow", UIWidget.Pivot.Center);
    }

    /// <summary>
    /// Switches to change mode without a redraw. It labels the picked slot, moves the change check
    /// mark onto it, blanks the material display, darkens the material list, and rebinds both
    /// buttons to confirm and cancel. Draw later restores the normal bindings.
    /// </summary>
    private void OnImproveChangeUI()
    {
        CommonMsgBox.close();

        //현재선택된 강화슬롯 학습중 표시켜줌
        GetImproveSlot(m_ImproveTableData.tableIndex).GetIngImproveChangeLabel().gameObject.SetActive(true);

        //기존 체크 없앰
        m_improveCheck.SetActive(false);

        //체크
        m_improveChangeCheck.transform.parent = GetImproveSlot(m_ImproveTableData.tableIndex).transform;
        
        // After reparenting, local position and scale are reset so the mark sits exactly on the
        // slot.
        m_improveChangeCheck.transform.localPosition = Vector3.zero;
        m_improveChangeCheck.transform.localScale = Vector3.one;

        m_improveChangeCheck.SetActive(true);

        //소재 UI 내림
        m_spIcon_1.spriteName           = string.Empty;
        m_spIcon_2.spriteName           = string.Empty;
        m_lbMaterialCount_1.text        = string.Empty;
        m_lbMaterialCount_2.text        = string.Empty;

        //어둡게
        m_trDarkScroll.gameObject.SetActive(true);

        //버튼 변경
        m_btnImprove.SetLabelKey("Lab.sys.23");
        m_btnImprove.setMethod(gameObject, "OnImproveChangePopup", "", "");
        m_btnImproveChange.SetLabelKey("Lab.sys.26");
        m_btnImproveChange.setMethod(gameObject, "OnImproveChangeCancel", "", "");
        
        isImproveChange = true;
    }

    /// <summary>
    /// Leaves change mode by clearing both rows and redrawing, which also rebinds the buttons.
    /// </summary>
    private void OnImproveChangeCancel()
    {
        isImproveChange = false;

        m_ImproveTableData = null;
        m_ImproveChangeTableData = null;

        Draw();
    }

    /// <summary>
    /// Opens the before/after popup for the swap. A missing target, or one with tableIndex 0, does
    /// nothing. Confirming calls SendImproveChange.
    /// </summary>
    private void OnImproveChangePopup()
    {
        if (m_ImproveChangeTableData == null)
        {
            return;
        }

        if(m_ImproveChangeTableData.tableIndex == 0)
        {
            return;
        }

        LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.24"), m_ImproveTableData, m_ImproveChangeTableData, gameObject, "SendImproveChange", LanguageManager.GetText("Lab.sys.25"));
    }

    /// <summary>
    /// Checks both exchange costs of the target row against held currency. It then closes the popup
    /// and sends REMODELING_CHANGE with the lobby character, the learned row and the target row.
    /// </summary>
    private void SendImproveChange()
    {
        ITEM_TYPE mat1 = (ITEM_TYPE)m_ImproveChangeTableData.materialIndex1;

        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(mat1) < (ulong)m_ImproveChangeTableData.exchangeAmount1)
        {
            if (mat1 == ITEM_TYPE.Gold)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
            }
            else if (mat1 == ITEM_TYPE.Ruby)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
            }
            else
            {
                //강화본히 부족합니다.
                CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.09");
            }
            return;
        }

        ITEM_TYPE mat2 = (ITEM_TYPE)m_ImproveChangeTableData.materialIndex2;

        if (Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.GetCurrency(mat2) < (ulong)m_ImproveChangeTableData.exchangeAmount2)
        {
            if (mat2 == ITEM_TYPE.Gold)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
            }
            else if (mat2 == ITEM_TYPE.Ruby)
            {
                LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Ruby;
                LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
            }
            else
            {
                //강화본히 부족합니다.
                CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.09");
            }
            return;
        }

        LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        //패킷보내기 
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.REMODELING_CHANGE;

        req.remodeling_change = new noblesse.Packet.RemodelingChange.Req();
        req.remodeling_change.target_hero_uid = EventLobbyCharacter.Instance.CharacterData.dbIndex;
        req.remodeling_change.target_index = m_ImproveTableData.tableIndex;
        req.remodeling_change.change_index = m_ImproveChangeTableData.tableIndex;

        Singleton<NetworkManager>.Instance.Send(req, ReceiveImproveChange, ReceiveImproveChange, true);
    }

    /// <summary>
    /// On success, subtracts only the costs not flagged as characters and replaces the list entry
    /// whose tableIndex matches the learned row with the target row. It then leaves change mode and
    /// redraws. Results 1025 and 1024 are compared as raw integers.
    /// </summary>
    void ReceiveImproveChange(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0023");
            //강화비 사용
            for (int i = 0; i < res.remodeling_change.use_item.Count; i++)
            {
                if (!res.remodeling_change.use_item[i].is_character)
                {
                    Singleton<WorldData>.Instance.m_playerData.m_CurrencyData.UpdateCurrencyMinus((ITEM_TYPE)res.remodeling_change.use_item[i].item_id, res.remodeling_change.use_item[i].item_cnt);
                }
            }
            
            for (int i = 0; i < EventLobbyCharacter.Instance.CharacterData.improveList.Count; i++)
            {
                if (EventLobbyCharacter.Instance.CharacterData.improveList[i].tableIndex == m_ImproveTableData.tableIndex)
                {
                    EventLobbyCharacter.Instance.CharacterData.improveList[i] = m_ImproveChangeTableData;
                }
            }
            //강화리스트 처리
            m_ImproveTableData = null;
            m_ImproveChangeTableData = null;
            isImproveChange = false;
            //UI 갱신
            Draw();
        }
        else if ((int)res.result == 1025) //1025 요청 객체의 필수 필드 값이 부족합니다.
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817") + (int)res.result);
        }
        else if ((int)res.result == (int)noblesse.Result.tag.REMODELING_INVALID) //3051
        {
            CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
        }
        else if ((int)res.result == 1024) //1024
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817") + (int)res.result);
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    #endregion

    #region Help

    /// <summary>
    /// Opens the help page through Util.CafeLinkHelp with fixed arguments.
    /// </summary>
    private void OnHelp()
    {
        Util.CafeLinkHelp(3, 10);
    }

    #endregion

    #region Public Method

    #region 강화변경 버튼상태

    //강화변경 버튼 상태
    public void SetChangeImproveButton(bool isChangeImprove)
    {
        // Only swaps the button sprite; the button's binding is left to Draw and
        // OnImproveChangeUI.
        if (isChangeImprove)
        {
            m_btnImproveChange.GetComponent<UISprite>().spriteName = "BTN_023";
        }
        else
        {
            m_btnImproveChange.GetComponent<UISprite>().spriteName = "BTN_024";
        }
    }
    #endregion
    #region 캐릭터 강화슬롯 얻어오기
    /// <summary>
    /// Linear search by tableIndex over the improve slots; returns null when no slot currently
    /// shows that row.
    /// </summary>
    public ImproveDataSlot GetImproveSlot(int tableIndex)
    {
        for (int i = 0; i < ImproveChildPrefabs.Count; ++i)
        {
            if (ImproveChildPrefabs[i].CurTableData.tableIndex == tableIndex)
			{
				return ImproveChildPrefabs[i];
			}
        }

		return null;
    }
	#endregion
	#region 닌자차출 강화

	/// <summary>
	/// Choice-mode counterpart of ShowImprovePopup. It runs the same row, max-level and
	/// group-capacity checks, but against m_choiceImproveCharData, and makes no material or
	/// currency checks.
	/// </summary>
	private void ShowImproveChoicePopup()
	{
		if (m_ImproveTableData == null)
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.12");
			return;
		}

		if (isLearnImprove)
		{
			if (m_ImproveTableData.level.Equals(Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveMaxLevel(m_ImproveTableData.group)))
			{
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.11");
				return;
			}
		}

		if (isLearnImprove.Equals(false))
		{
			if (m_choiceImproveCharData.improveList.Count >= NobDefine.Constant.MAX_IMPROVE_COUNT)
			{
				CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
				return;
			}
		}

		SendChoiceImprovePopup();
	}

	/// <summary>
	/// Same before/after popup as SendCharImprovePopup, but confirming calls SendChoiceImprove.
	/// </summary>
	private void SendChoiceImprovePopup()
	{
		CommonMsgBox.close();

		if (isLearnImprove)
		{
			CharacterImproveTableData learnImproveTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(m_ImproveTableData.tableIndex + 1);
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.06"), m_ImproveTableData, learnImproveTableData, gameObject, "SendChoiceImprove", LanguageManager.GetText("Lab.sys.07"));
		}
		else
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LanguageManager.GetText("Lab.sys.06"), m_ImproveTableData, m_ImproveTableData, gameObject, "SendChoiceImprove", LanguageManager.GetText("Lab.sys.07"));
		}
	}

	/// <summary>
	/// Sends GET_POST_IMPROVE_ITEM with the saved present's dataIndex as post_uid, the row (the
	/// next row when raising) and the target character. When raising and no next row exists,
	/// nothing is sent.
	/// </summary>
	private void SendChoiceImprove()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		// 패킷 Package
		int tableIndex = m_ImproveTableData.tableIndex;

		if (isLearnImprove)
		{
			if (Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(m_ImproveTableData.tableIndex + 1) != null)
			{
				tableIndex = m_ImproveTableData.tableIndex + 1;
			}
			else
			{
				CommonMsgBox.ShowToastMessage("Invaild Resources");
				return;
			}
		}

		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.GET_POST_IMPROVE_ITEM;

		req.get_post_improve_item = new noblesse.Packet.GetPostImproveItem.Req();

		req.get_post_improve_item.post_uid = LobbyUIManager.Instance.m_savePresentData.dataIndex;
		req.get_post_improve_item.lab_index = tableIndex;
		req.get_post_improve_item.target_uid = m_choiceImproveCharData.dbIndex;

		Singleton<NetworkManager>.Instance.Send(req, ReceiveChoiceImprove, ReceiveChoiceImprove, true);
	}

	/// <summary>
	/// On success, stores the row by group in the target character's list, as ReceiveCharImprove
	/// does, flags the present list for refresh, and closes the window instead of redrawing. Other
	/// results map to messages; unlisted ones go to the generic network error handler.
	/// </summary>
	void ReceiveChoiceImprove(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0021");

			bool isLearn = false;

			CharacterImproveTableData curCharImproveTableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharImproveTableData(res.get_post_improve_item.lab_index);

			for (int i = 0; i < m_choiceImproveCharData.improveList.Count; i++)
			{
				if (m_choiceImproveCharData.improveList[i].group == curCharImproveTableData.group)
				{
					isLearn = true;
					m_choiceImproveCharData.improveList[i] = curCharImproveTableData;
				}
			}

			if (!isLearn)
			{
				m_choiceImproveCharData.improveList.Add(curCharImproveTableData);
			}

			//강화리스트 처리
			m_ImproveTableData = null;

			isLearnImprove = false;

			EventLobbyPresent.instance.IsRefresh = true;
			LobbyUIManager.Instance.CloseWindow();
		}
		else if (res.result == noblesse.Result.tag.ITEM_INVALID) //1024
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817") + (int)res.result);
		}
		else if (res.result == noblesse.Result.tag.MONEY_LACK) //2005 강화에 필요한 재화가 부족합니다.
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = ITEM_TYPE.Gold;
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(LOBBY_POPUP_TYPE.Lack_Goods, false, LobbyUIManager.Instance.m_lobbyPopupBox.gameObject, "RequestEmptyCurrency", "", "", null, "Close");
		}
		else if (res.result == noblesse.Result.tag.SKILL_SCROLL_LACK) //2012 용병단 사이즈가 부족합니다.
		{
			CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.1201"))));
		}
		else if (res.result == noblesse.Result.tag.ITEM_COUNT_LACK) //2006 강화 테이블에 정보가 없습니다.
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.14");
		}
		else if (res.result == noblesse.Result.tag.INVALID_RESOURCE) // 1025 요청 객체의 필수 필드 값이 부족합니다.
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817") + (int)res.result);
		}
		else if (res.result == noblesse.Result.tag.ATTACH_TEAM_HERO) //3018 덱에 편성되있는 카드 입니다.
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0017");
		}
		else if (res.result == noblesse.Result.tag.LOCK_ITEM) //3019 잠금 상태인 카드 입니다.
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0018");
		}
		else if (res.result == noblesse.Result.tag.MATERIAL_ERROR) // 3024
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_817") + (int)res.result);
		}
		else if (res.result == noblesse.Result.tag.REMODELING_INVALID) //3051
		{
			CommonMsgBox.ShowToastMessageByStringKey("Lab.sys.10");
		}
		else if (res.result == noblesse.Result.tag.GRADE_ERROR) // 3021
		{
			CommonMsgBox.ShowToastMessageByStringKey("UiText_280");
		}
		else if (res.result == noblesse.Result.tag.BIRTH_ERROR) // 3020
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0027");
		}
		else if (res.result == noblesse.Result.tag.IMPROVE_GROUP_LEVEL_ERROR) // 3025
		{
			CommonMsgBox.ShowToastMessageByStringKey("ToastMsg.0029");
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	#endregion
	#endregion
}
