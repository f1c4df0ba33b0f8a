/*
 * Edits the world boss deck: characters picked from an inventory scroll view are placed into team
 * slots, one per deck position, and the team's summed stats and leader text are shown. Placement
 * takes two clicks. OnClickCharSlot or OnClickLeaderChange sets a mode flag and shows the dark
 * overlay button, OnClickDeckSlot then acts on that mode, and OnCloseDark clears both flags. Deck
 * contents live in the player's shared deck data under DECK_WORLDBOSS. Draw empties that deck and
 * rebuilds it from a '/'-separated string in player prefs, and Close writes that string back.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using noblesse;

public class WindowWorldBossDeck : WindowBase
{

	private Transform m_transform;

	private SetCharScrollView m_charScrollView;

	private UILabel m_lbTeamAttack;

	private UILabel m_lbTeamDefense;

	private UILabel m_lbTeamVital;

	private UILabel m_lbLeaderEffect;

	/// <summary>
	/// One SlotData per deck position, in order: index i belongs to DECK_POS i + 1.
	/// </summary>
	private List<SlotData> TeamSlotList;

	private NoblessButton m_btnLeaderChange;

	/// <summary>
	/// Set by OnClickLeaderChange, so the next deck slot click picks the leader instead of placing
	/// a character.
	/// </summary>
	private bool isLeaderChange = false;

	/// <summary>
	/// Set by OnClickCharSlot, so the next deck slot click places m_selectCharData there.
	/// </summary>
	private bool isDeckRegister = false;

	private NoblessButton m_btnDark;


	/// <summary>
	/// The character chosen in the scroll view, waiting to be placed by OnClickDeckSlot.
	/// </summary>
	private CharData m_selectCharData;
	private Dictionary<int, CharData> myInvenChars;


	public override void UiInit()
	{
		base.UiInit();
		this.m_transform = this.transform;

		// The inventory scroll view is created only once, so repeated UiInit calls reuse it.
		if (null == m_charScrollView)
		{
			UnityEngine.Object prefab = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
			GameObject scroll = GameObject.Instantiate(prefab) as GameObject;
			scroll.transform.parent = this.m_transform;
			scroll.transform.localPosition = new Vector3(0f, 0f, 0f);
			scroll.transform.localScale = new Vector3(1f, 1f, 1f);
			m_charScrollView = scroll.GetComponent<SetCharScrollView>();
			m_charScrollView.m_FilterNum = 1;
			m_charScrollView.Init(4, false);
			m_charScrollView.SetEmptyMessage(string.Empty);
			m_charScrollView.isBenChar = true;
		}

		this.m_lbTeamAttack = m_transform.Find("TeamStatus/Attack/value").GetComponent<UILabel>();
		this.m_lbTeamDefense = m_transform.Find("TeamStatus/Defense/value").GetComponent<UILabel>();
		this.m_lbTeamVital = m_transform.Find("TeamStatus/Vital/value").GetComponent<UILabel>();
		this.m_lbLeaderEffect = m_transform.Find("lb_leaderValue").GetComponent<UILabel>();
		this.m_lbLeaderEffect.text = string.Empty;

		m_btnLeaderChange = m_transform.Find("btnLeaderChange").GetComponent<NoblessButton>();
		m_btnLeaderChange.setMethod(gameObject, "OnClickLeaderChange", string.Empty, string.Empty);


		TeamSlotList = new List<SlotData>();

		UnityEngine.Object SlotPrefab = ResourcesLoader.Load("UI/Common/Slot");
		for (int i = 0; i < NobDefine.Constant.MAX_DECK_COUNT; ++i)
		{
			// Each slot is named and parented by its 1-based position, and SetDeckPosition records
			// the same position so OnClickDeckSlot can map a click back to a deck position.
			GameObject charSlot = GameObject.Instantiate(SlotPrefab) as GameObject;
			charSlot.name = (i + 1).ToString();

			charSlot.transform.parent = this.m_transform.Find("Slots/" + (i + 1));
			charSlot.transform.localPosition = new Vector3(0, 0, 0);
			charSlot.transform.localScale = new Vector3(1, 1, 1);
			charSlot.AddComponent<SetDeckPosition>().m_deckPosition = (NobDefine.DECK_POS)(i + 1);

			SlotData charSlotData = charSlot.GetComponent<SlotData>();
			charSlotData.Init(true, gameObject, "OnClickDeckSlot", false);
			TeamSlotList.Add(charSlotData);
		}

		m_btnDark = m_transform.Find("btnDark").GetComponent<NoblessButton>();
		m_btnDark.setMethod(gameObject, "OnCloseDark", string.Empty, string.Empty);
	}

	/// <summary>
	/// Returns the myInvenChars entries whose table group index equals groupIndex, or an empty list
	/// if none match.
	/// </summary>
	public List<CharData> GetListCharacterSlotByGroupID(int groupIndex)
	{
		List<CharData> list = new List<CharData>();
		foreach (var pair in myInvenChars)
		{
			if (pair.Value.tableData.groupIndex.Equals(groupIndex))
			{
				list.Add(pair.Value);
			}
		}
		return list;
	}


	/// <summary>
	/// 캐릭터 스크롤뷰에 데이터 갱신
	/// </summary>
	void DrawScrollView()
	{
		// Hooks each character slot's click and press to OnClickCharSlot and OnPressCharSlot of
		// this window.
		m_charScrollView.UpdateMyCharSlotData(gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true);
	}


	protected override void Draw()
	{
		//빈 덱으로 초기화
		for (int i = 0; i < NobDefine.Constant.MAX_DECK_COUNT; i++)
		{
			// Clears every world boss deck position so the deck holds only what SetSavedDeck
			// restores.
			Singleton<WorldData>.Instance.m_playerData.SetDeckEmpty(NobDefine.DECK_NUM.DECK_WORLDBOSS, (NobDefine.DECK_POS)(i + 1), false);
		}

		for (int i = 0; i < TeamSlotList.Count; i++)
		{
			TeamSlotList[i].Reset();
		}

		DrawScrollView();
		SetSavedDeck();

		// Each opening starts outside both click modes.
		isDeckRegister = false;
		isLeaderChange = false;
	}

	public override void Close()
	{
		// Saves first, since SaveDeckAtLocal reads the team slots as they stand before closing.
		SaveDeckAtLocal();

		m_selectCharData = null;
		if (null != m_charScrollView)
		{
			m_charScrollView.CharacterSlotCheckOFF();
		}

		base.Close();
	}

	/// <summary>
	/// 저장된 저장 덱 스트링값으로 팀덱 설정
	/// </summary>
	void SetSavedDeck()
	{
		// The string holds one character db index per deck position, then the leader's db index at
		// index 8. A 0, or an index with no matching character, leaves that slot empty, so the
		// all-zero default yields an empty deck.
		string worldBossDeck = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefixWorldBossDeck, "0/0/0/0/0/0/0/0/0");
		if (string.IsNullOrEmpty(worldBossDeck))
			return;

		string[] splitStr = worldBossDeck.Split(new char[] { '/' });
		int leader = Convert.ToInt32(splitStr[8]);

		//캐릭터 슬롯 체크 전부 풀기 
		m_charScrollView.CharacterSlotCheckOFF();


		for (int i = 0; i < NobDefine.Constant.MAX_DECK_COUNT; i++)
		{
			int dbIndex = Convert.ToInt32(splitStr[i]);
			if (dbIndex.Equals(0))
				continue;
			CharData char_data = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(dbIndex);
			if (char_data == null)
				continue;

			// The leader is stored by db index, so the slot whose index matches it gets the leader
			// mark and the deck's leader position.
			bool Leader = dbIndex.Equals(leader) ? true : false;
			Singleton<WorldData>.Instance.m_playerData.SetDeckData(NobDefine.DECK_NUM.DECK_WORLDBOSS, (NobDefine.DECK_POS)(i + 1), dbIndex, Leader, false);
			// 캐릭터 슬롯 체크되어있는 상태로  
			m_charScrollView.SetSlotClick(char_data.dbIndex, true, false);
			// 파티슬롯에 슬롯데이터 가져가기
			TeamSlotList[i].SetCharData(char_data, false, false, false, false);
			TeamSlotList[i].GetCharLeaderImage().SetActive(Leader);

			if (Leader)
			{
				Singleton<WorldData>.Instance.m_playerData.SetDeckLeader(NobDefine.DECK_NUM.DECK_WORLDBOSS, (NobDefine.DECK_POS)(i + 1));
				// Characters whose table value is above 3 show their leader skill description; the
				// rest show the UiText_489 text.
				if (char_data.tableData.value > 3)
					m_lbLeaderEffect.text = char_data.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc();
				else m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
			}
		}

		UpdateStatus();

	}

	/// <summary>
	/// Builds the string SetSavedDeck reads: each team slot's db index, 0 for an empty slot,
	/// followed by the deck's DeckLeader.
	/// </summary>
	void SaveDeckAtLocal()
	{
		string param = string.Empty;

		for (int i = 0; i < TeamSlotList.Count; i++)
		{
			CharData char_Data = TeamSlotList[i].GetCharData();
			int dbIndex = 0;
			if (char_Data != null) dbIndex = char_Data.dbIndex;
			param = Util.CombineString(param, dbIndex.ToString(), "/");
		}
		DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_WORLDBOSS);
		int leader = deckInfo.DeckLeader;
		param = Util.CombineString(param, leader.ToString());

		BetterPlayerPrefs.SetString(PlayerPrefsDefine.prefixWorldBossDeck, param);
	}

	/// <summary>
	/// Sums attack, defence and health over the deck's characters, rounding each base and added
	/// stat separately. For example, a base attack of 10.4 with 2.6 added counts as 10 + 3 = 13.
	/// Positions whose index finds no character are skipped.
	/// </summary>
	void UpdateStatus()
	{
		float hpSum = 0f;
		float attckSum = 0f;
		float defSum = 0f;

		DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(NobDefine.DECK_NUM.DECK_WORLDBOSS);
		foreach (var pair in deckInfo.CharacterList)
		{
			var charData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(pair.Value);
			if (charData == null)
				continue;
			var originStat = charData.GetBaseStat(false);
			var addStat = charData.GetAddStat(originStat);
			if (charData.tableData != null)
			{
				attckSum += Mathf.Round(originStat[NobDefine.CHAR_STAT_TYPE.Attack]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Attack]);
				defSum += Mathf.Round(originStat[NobDefine.CHAR_STAT_TYPE.Defence]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.Defence]);
				hpSum += Mathf.Round(originStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]) + Mathf.Round(addStat[NobDefine.CHAR_STAT_TYPE.HealthPoint]);
			}
		}

		this.m_lbTeamAttack.text = Util.NumToCommaStr(attckSum);
		this.m_lbTeamDefense.text = Util.NumToCommaStr(defSum);
		this.m_lbTeamVital.text = Util.NumToCommaStr(hpSum);
	}

	/// <summary>
	/// Leader choice waits for a deck slot click; the overlay button cancels the mode through
	/// OnCloseDark.
	/// </summary>
	private void OnClickLeaderChange()
	{
		isLeaderChange = true;
		m_btnDark.gameObject.SetActive(true);
	}

	private void OnClickCharSlot(GameObject obj)
	{
		// The chosen character is kept until a deck slot click places it or OnCloseDark ends the
		// mode.
		m_selectCharData = obj.GetComponent<SlotData>().GetCharData();
		Debuger.Log("클릭캐릭터 dbIndex  " + m_selectCharData.dbIndex);
		isDeckRegister = true;
		m_btnDark.gameObject.SetActive(true);
	}

	void OnPressCharSlot(GameObject obj)
	{
		CharData param_charData = obj.GetComponent<SlotData>().GetCharData();

		// The filter button's collider is turned off while the character info popup is shown.
		m_charScrollView.m_btnFilter.GetComponent<BoxCollider>().enabled = false;

		CommonMsgBox.instance.ShowCharInfoPopup(param_charData, null, false);

	}

	public SetCharScrollView GetCharScrollView()
	{
		return this.m_charScrollView;
	}

	/// <summary>
	/// Acts on the current mode. In leader mode, a filled slot becomes leader. In register mode,
	/// the selected character is placed here. With no mode, a filled slot is emptied.
	/// </summary>
	private void OnClickDeckSlot(GameObject obj)
	{
		SlotData slotData = obj.GetComponent<SlotData>();
		CharData charData = slotData.GetCharData();

		NobDefine.DECK_POS deckPos = obj.GetComponent<SetDeckPosition>().m_deckPosition;

		PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
		if (isLeaderChange)
		{
			// Clicking an empty slot in leader mode just leaves the mode.
			if (charData == null)
			{
				this.OnCloseDark();
				return;
			}

			playerData.SetDeckLeader(NobDefine.DECK_NUM.DECK_WORLDBOSS, deckPos);
			m_lbLeaderEffect.text = (charData.tableData.value > 3) ? charData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc() : LanguageManager.GetText("UiText_489");

			for (int i = 0; i < TeamSlotList.Count; i++)
				TeamSlotList[i].GetCharLeaderImage().SetActive(false);

			slotData.GetCharLeaderImage().SetActive(true);

			this.OnCloseDark();
		}
		else if (isDeckRegister)
		{
			// Group ids 690 and 1 count as the same group for the duplicate check below.
			int selectGroupId = m_selectCharData.tableData.groupIndex;
			int select2groupId;
			if (selectGroupId == 690)
				select2groupId = 1;
			else if (selectGroupId == 1)
				select2groupId = 690;
			else
				select2groupId = selectGroupId;

			// If the selected character's group matches any deck member's, it is refused with a
			// toast and the mode ends without changes.
			foreach (var pair in playerData.GetDeck(NobDefine.DECK_NUM.DECK_WORLDBOSS).CharacterList)
			{
				if (pair.Value != 0)
				{
					var char_Data = playerData.GetCharByDataIndex(pair.Value);
					if (char_Data == null)
						continue;
					if (char_Data.tableData.groupIndex.Equals(select2groupId) || char_Data.tableData.groupIndex.Equals(selectGroupId))
					{
						CommonMsgBox.ShowToastMessageByStringKey("00099");
						OnCloseDark();
						return;
					}
				}
			}

			//리더 체크 유무
			bool isCheckLeader = false;

			if (playerData.GetDeck(NobDefine.DECK_NUM.DECK_WORLDBOSS) != null)
			{
				var deck = playerData.GetDeck(NobDefine.DECK_NUM.DECK_WORLDBOSS);
				// When every position is empty, the placed character becomes leader.
				if ((deck.CharacterList[NobDefine.DECK_POS.FRONT].Equals(0)) &&
					(deck.CharacterList[NobDefine.DECK_POS.LEFT].Equals(0)) &&
					(deck.CharacterList[NobDefine.DECK_POS.RIGHT].Equals(0)) &&
					(deck.CharacterList[NobDefine.DECK_POS.BACK].Equals(0)) &&
					(deck.CharacterList[NobDefine.DECK_POS.FRONTLEFT].Equals(0)) &&
					(deck.CharacterList[NobDefine.DECK_POS.FRONTRIGHT].Equals(0)) &&
					(deck.CharacterList[NobDefine.DECK_POS.BACKLEFT].Equals(0)) &&
					(deck.CharacterList[NobDefine.DECK_POS.BACKRIGHT].Equals(0)))
				{
					isCheckLeader = true;
				}


			}

			if (charData != null)
			{
				m_charScrollView.SetSlotClick(charData.dbIndex, false, false);

				// The character being replaced is unchecked in the scroll view. If it was the
				// leader, the newcomer takes over the leader role.
				if (playerData.GetLeader(NobDefine.DECK_NUM.DECK_WORLDBOSS) == charData.dbIndex)
				{
					isCheckLeader = true;
				}
			}

			// 덱 슬롯에 데이터 변경  
			playerData.SetDeckData(NobDefine.DECK_NUM.DECK_WORLDBOSS, deckPos, m_selectCharData.dbIndex, isCheckLeader, false);
			// 캐릭터슬롯 체크
			m_charScrollView.SetSlotClick(m_selectCharData.dbIndex, true, false);

			// 파티슬롯에 슬롯 데이터 가져가기
			slotData.SetCharData(m_selectCharData, false, false, false, false);
			slotData.GetCharLeaderImage().SetActive(isCheckLeader);

			if (isCheckLeader)
			{
				playerData.SetDeckLeader(NobDefine.DECK_NUM.DECK_WORLDBOSS, deckPos);
				// This path picks the text by whether the character has a leader skill, not by
				// table value.
				m_lbLeaderEffect.text = m_selectCharData.skillDic.ContainsKey(NobDefine.SKILL_TYPE.Leader) ?
										m_selectCharData.skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc() :
										 LanguageManager.GetText("UiText_489");
			}

			this.OnCloseDark();

			UpdateStatus();
		}


		else
		{
			// With no mode set, clicking a filled slot removes its character.
			if (charData != null)
			{
				playerData.SetDeckEmpty(NobDefine.DECK_NUM.DECK_WORLDBOSS, deckPos, false);

				// A leader index of 0 after removal is treated as no leader, so only the default
				// text is shown.
				int dbIndex = playerData.GetLeader(NobDefine.DECK_NUM.DECK_WORLDBOSS);
				if (dbIndex == 0)
				{
					m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");
					m_charScrollView.SetSlotClick(charData.dbIndex, false, false);
					slotData.Reset();
				}
				else
				{
					// Otherwise the leader's position is found by scanning deck positions for its
					// db index. The team slot holding it then gets its leader mark, deck leader
					// position and text set again.
					for (int i = 0; i < NobDefine.Constant.MAX_DECK_COUNT; i++)
					{
						int dbidx = playerData.GetDeckCharacter(NobDefine.DECK_NUM.DECK_WORLDBOSS, (NobDefine.DECK_POS)(i + 1));

						if (dbIndex == dbidx)
						{
							for (int j = 0; j < TeamSlotList.Count; j++)
							{
								if (TeamSlotList[j].GetCharData() != null && TeamSlotList[j].GetCharData().dbIndex == dbIndex)
								{
									playerData.SetDeckLeader(NobDefine.DECK_NUM.DECK_WORLDBOSS, (NobDefine.DECK_POS)(i + 1));
									TeamSlotList[j].GetCharLeaderImage().SetActive(true);
									m_lbLeaderEffect.text = (TeamSlotList[j].GetCharData().tableData.value > 3) ?
												 TeamSlotList[j].GetCharData().skillDic[NobDefine.SKILL_TYPE.Leader].GetSkillDesc() :
												 LanguageManager.GetText("UiText_489");
								}

							}

						}
					}

					// If the removal emptied the deck, the leader text falls back to the default.
					if (playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_WORLDBOSS))
						m_lbLeaderEffect.text = LanguageManager.GetText("UiText_489");

					m_charScrollView.SetSlotClick(charData.dbIndex, false, false);
					slotData.Reset();
				}

				UpdateStatus();
			}
		}
	}

	/// <summary>
	/// Ends both click modes and hides the overlay, so a later deck slot click removes rather than
	/// places.
	/// </summary>
	private void OnCloseDark()
	{
		isDeckRegister = false;
		isLeaderChange = false;
		m_btnDark.gameObject.SetActive(false);
	}

}
