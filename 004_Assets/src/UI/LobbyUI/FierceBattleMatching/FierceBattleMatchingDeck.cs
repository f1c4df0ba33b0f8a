/*
 * Drives one side of the fierce battle matching screen, either the player's team or the opponent.
 * Each side shows two ban slots, three attack decks and a tag with name, level, rank and score.
 * Init builds every slot through the owning window into one list, ban slots first and then each
 * deck's slots in order, so everywhere else a slot's index alone decides its deck and position.
 * Marks cover slots until a pick state reveals them. On the player's side, clicks and the auto-set
 * methods pass picks to the window; on the opponent's side, UpdateEnemySlotCo reveals bans and
 * picks, swapping out characters whose group is banned for entries from the opponent's reserve
 * queue. Init must run once first, and ShowSlide must run before the display and enemy updates,
 * since it loads the match info and sets the team type every handler checks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using NobDefine;
using System;
using noblesse;

public class FierceBattleMatchingDeck : MonoBehaviour {
	private Transform m_transform;
	private TEAM_TYPE m_teamType;

	WindowFierceBattleMatching m_window;

	/// <summary>
	/// Every slot in creation order. Indexes 0 and 1 are the ban slots. From index 2, each run of
	/// MY_DECK_COUNT entries is one attack deck, so slot i maps to deck (i-2)/MY_DECK_COUNT and
	/// position (i-2)%MY_DECK_COUNT.
	/// </summary>
	public List<FierceSlotInfo> m_Solt_N_MarkInfo = new List<FierceSlotInfo>();
	/// <summary>
	/// The opponent's reserve character db indexes. SetEnemyInfo refills it, and entries are taken
	/// front first when a revealed opponent character has a banned group.
	/// </summary>
	private Queue<int> m_EnemyReserveChars = new Queue<int>();

	private UISprite m_sprMainChar;
	private UILabel m_lbLevel;
	private UILabel m_lbNickName;
	private UILabel m_lbRank;
	private UILabel m_lbScore;
	/// <summary>
	/// One label per attack deck, indexed 0 to 2, for the deck leader's skill text.
	/// </summary>
	private List<UILabel> list_Leader_Text = new List<UILabel>();
	private GameObject m_effect;

	/// <summary>
	/// Maps a ban position to a banned character group id, with 0 meaning nothing banned yet. Init
	/// creates keys for positions 1 and 2 only.
	/// </summary>
	public Dictionary<DECK_POS,int> m_BanChars;

	/// <summary>
	/// Match snapshot taken in ShowSlide; the tag texts and the opponent's ban list are read from
	/// it.
	/// </summary>
	Packet.FerociousBattlefieldInfo.Ack m_info;

	/// <summary>
	/// Ban slot effect roots, added only when found by name, so this list can hold fewer than two
	/// entries.
	/// </summary>
	private List<GameObject> banSlot_Eff = new List<GameObject>();
	/// <summary>
	/// Gates every leader label update; while false, the labels are kept hidden.
	/// </summary>
	public bool isOpenLeaderText = false;

	public void Init( WindowFierceBattleMatching window )
	{
		m_transform = transform;
		m_window = window;

		//Deck 타입 구분 없이 공격팀과 수방덱의 Prefab 구조가 같다. 슬롯 종류 무시하고 순서대로 처리 하며 된다.
		UnityEngine.Object charSlot = ResourcesLoader.Load( "UI/Common/Slot" );

		//1) 수비덱 Init
		m_window.CreateSlsot(ref m_Solt_N_MarkInfo, m_transform.Find("BanDeck"), 2, "OnClickBanSlot", FIERCE_ATTACK_DECK_TYPE.BAN);
		// Both ban positions start at group 0, which the reveal code treats as empty.
		m_BanChars = new Dictionary<DECK_POS, int>();
		for(int i = 0; i < 2; ++i) {
			m_BanChars.Add((DECK_POS)(i+1), 0);
		}

		//2) 공격덱 Init
		for(int i = 0; i < 3; ++i ) {
			string path = Util.CombineString( "Deck", (i+1).ToString() );
			m_window.CreateSlsot(ref m_Solt_N_MarkInfo, m_transform.Find(path), Constant.MY_DECK_COUNT, "OnClickPartySlot", FIERCE_ATTACK_DECK_TYPE.ATTACK);
		}

		//3) Slot Mark Object Visible
		for(int i = 0; i < m_Solt_N_MarkInfo.Count; ++i) {
			// Every slot starts covered; OpenMak later uncovers the slots that match a pick state.
			m_Solt_N_MarkInfo[i].mark.SetActive(true);
		}

		//4) DeckInfo_N_Leader_Text
		for(int i = 0; i < 3; ++i ) {
			string path = Util.CombineString( "Deck", (i+1).ToString() + "/lLeader_Text" );
			// The label is added before the null check, so list index i always belongs to deck
			// i+1.
			list_Leader_Text.Add(m_transform.Find(path).GetComponent<UILabel>());
			if(list_Leader_Text[i] != null) {
				list_Leader_Text[i].transform.gameObject.SetActive(isOpenLeaderText);
			}
		}

		//5) Settle Player Info
		m_sprMainChar = m_transform.Find("MainChar").GetComponent<UISprite>();
		m_lbLevel = m_transform.Find("NameTag/Level").GetComponent<UILabel>();
		m_lbNickName = m_transform.Find("NameTag/Name").GetComponent<UILabel>();
		m_lbRank = m_transform.Find("RankTag/Rank").GetComponent<UILabel>();
		m_lbScore = m_transform.Find("ScoreTag/Score").GetComponent<UILabel>();

		// Effect
		m_effect = m_transform.Find("Info_Sparks").gameObject;
		m_effect.SetActive(false);

		//BanEffect
        for(int i =0; i < 2; i++) {
			Transform armor = m_transform.Find("BanDeck/Char" + (i+1).ToString() + "/FierceSlot_Eff");
			if(armor != null){
				banSlot_Eff.Add( armor.gameObject);
			}
        }

		// Leaves every slot showing no character.
		InitSlot();
	}

	/// <summary>
	/// Tags slots startIdx through startIdx+endCount-1 with the pick state at which OpenMak
	/// uncovers them. For example, startIdx 2 and endCount 3 tags slots 2, 3 and 4. The range must
	/// stay inside the slot list.
	/// </summary>
	public void SetOpenMark(PICKSTATE openState, int startIdx, int endCount) {
		for( int i = startIdx; i < (startIdx+endCount); i++) {
			m_Solt_N_MarkInfo[i].markOpenPickState = openState;
		}
	}

	/// <summary>
	/// Coroutine that uncovers each slot tagged with openState one at a time, waiting
	/// FierceBattle_SlotOpenTime before each. The tag is checked again after the wait, because
	/// SetOpenMark may retag the slot in the meantime; a retagged slot keeps its mark.
	/// </summary>
	public IEnumerator OpenMak(PICKSTATE openState) {
		for( int i = 0; i < m_Solt_N_MarkInfo.Count; ++i) {
			if(m_Solt_N_MarkInfo[i].markOpenPickState == openState)
			{
				yield return new WaitForSeconds(NobDefine.Constant.FierceBattle_SlotOpenTime);

				if(m_Solt_N_MarkInfo[i].markOpenPickState == openState )
				{
					m_Solt_N_MarkInfo[i].mark.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Returns the panel to its pre-match look: ban groups are zeroed, all marks are shown, leader
	/// texts are emptied and slots are cleared. On the opponent's side the ban effects are also
	/// hidden.
	/// </summary>
	public void ResetInfo()
	{
		for(int i = 0; i < m_BanChars.Count; ++i) {
			// Keys i+1 match the positions Init created, so no new key is ever added here.
			m_BanChars[(DECK_POS)(i+1)] = 0;
		}

		//팀공격 슬롯 Mark Visible True
		for(int i = 0; i < m_Solt_N_MarkInfo.Count; i++) {
			m_Solt_N_MarkInfo[i].mark.SetActive(true);
		}

		if(list_Leader_Text != null) {
			for(int i = 0; i < list_Leader_Text.Count; ++i) {
				list_Leader_Text[i].text = string.Empty;
			}
		}

		if( m_teamType == TEAM_TYPE.ENEMY ) {
			for(int i = 0; i < banSlot_Eff.Count; ++i) {
				banSlot_Eff[i].SetActive(false);
			}
		}
		InitSlot();
		// Forgets the last clicked slot so nothing from the previous match carries over.
		m_ClickedAttackDeckSlot = null;
	}

	private void InitSlot()
	{
		//각 덱슬롯에 캐릭터 정보 세팅.
		for(int i = 0; i < m_Solt_N_MarkInfo.Count; ++i ) {
			m_Solt_N_MarkInfo[i].slot.SetCharData( null, false, false, false, false);
		}
	}
	#region UI Call Method

	/// <summary>
	/// Loads the match info, sets the side, and fills the opponent's ban and reserve data and the
	/// tag texts. It then slides the panel in from off screen: the player's side from x -940 to
	/// -342, the opponent's from 940 to 342, over half a second with an overshooting ease. iTween
	/// calls CompleteSlide by name when the move finishes.
	/// </summary>
	public void ShowSlide( TEAM_TYPE teamType)
	{
		m_info = Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info;

		m_transform.gameObject.SetActive(true);
		m_teamType = teamType;

		SetEnemyInfo();
		UpdateDefalutDeckUI();

		Vector3 cloneStartPos = teamType.Equals(TEAM_TYPE.MYTEAM) ? new Vector3(-940.0f, -48.0f, 0.0f) : new Vector3( 940.0f, -48.0f, 0.0f);
		Vector3 cloneTartPos  = teamType.Equals(TEAM_TYPE.MYTEAM) ? new Vector3(-342.0f, -48.0f, 0.0f) : new Vector3( 342.0f, -48.0f, 0.0f);

		m_transform.localPosition = cloneStartPos;

		Hashtable ht = new Hashtable();
		ht.Add("position", cloneTartPos);
		ht.Add("islocal", true);
		ht.Add("time", 0.5f);
		ht.Add("easetype", iTween.EaseType.easeOutBack);
		ht.Add("oncompletetarget", this.gameObject);
		ht.Add("oncomplete", "CompleteSlide");

		iTween.MoveTo(m_transform.gameObject, ht);

		m_effect.SetActive(true);
		// Restarts every particle system under the spark effect from time zero with emission on,
		// so a replay starts fresh instead of continuing.
		ParticleSystem[] particleSystems = m_effect.transform.GetComponentsInChildren<ParticleSystem>();
		foreach(ParticleSystem p in particleSystems)
		{
			p.gameObject.SetActive(true);
			p.time = 0;
			p.Play(true);
			ParticleSystem.EmissionModule em = p.emission;
			em.enabled = true;
		}

	}

	/// <summary>
	/// Fills the tag. The player's side uses the main deck leader's sprite and the player's own
	/// level, nickname, rank and points. The opponent's side reads the target fields of m_info.
	/// Rank and score go through localized format strings.
	/// </summary>
	public void UpdateDefalutDeckUI()
	{
		if(m_teamType.Equals( TEAM_TYPE.MYTEAM))
		{
			//싱글 대장인덱스로 대장 타입 캐릭터 추출 (FRONT or LEFT 아님)
			int leaderIndex = Singleton<WorldData>.Instance.m_playerData.GetDeck(DECK_NUM.DECK_MAIN).DeckLeader;
			CharData leaderData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(leaderIndex);

			m_sprMainChar.spriteName = leaderData.tableData.basePath;

			m_lbLevel.text = Util.CombineString("Lv.", Singleton<WorldData>.Instance.m_playerData.Level.ToString());
			m_lbNickName.text = Singleton<WorldData>.Instance.m_playerData.NickName;
			m_lbRank.text =  string.Format(LanguageManager.GetText("UiText_422"),m_info.my_rank.ToString());
			m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"),Util.IntToStrBySpecificCulture(m_info.battle_point));
		}
		else
		{
			m_sprMainChar.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(m_info.target_leader_info.item_id).basePath;

			m_lbLevel.text = Util.CombineString("Lv.", m_info.target_level.ToString());
			m_lbNickName.text = m_info.target_nick_name;
			m_lbRank.text =  string.Format(LanguageManager.GetText("UiText_422"),m_info.target_rank.ToString());
			m_lbScore.text = string.Format(LanguageManager.GetText("UiText_357"),Util.IntToStrBySpecificCulture(m_info.target_point));
		}
	}

	/// <summary>
	/// The slot most recently clicked; auto-set and leader redraws clear it.
	/// </summary>
	private SlotData m_ClickedAttackDeckSlot;
	/// <summary>
	/// Accepts clicks only on the player's side and only up to FIRST_READY. It scans the ban slots,
	/// stopping at the first attack slot. For the clicked slot it resets the party state, passes
	/// the pick to the window with position i+1, and clears that slot's display.
	/// </summary>
	private void OnClickBanSlot( GameObject obj )
	{
		//수비덱 선정 단계가 아니면 클릭 Enable 아님.
		if( m_window.m_PickState > PICKSTATE.FIRST_READY || m_teamType == TEAM_TYPE.ENEMY)
			return;

		m_ClickedAttackDeckSlot = obj.GetComponent<SlotData>();

        for( int i = 0; i < m_Solt_N_MarkInfo.Count; i++)
        {
			if(m_Solt_N_MarkInfo[i].type == FIERCE_ATTACK_DECK_TYPE.ATTACK) 
				break;

			DECK_POS deckPos = (DECK_POS)(i + 1);

			if( m_Solt_N_MarkInfo[i].slot.Equals(m_ClickedAttackDeckSlot) ) {
				m_window.SetPartySettingState(WindowFierceBattleMatching.PARTY_STATE.NONE);
				m_window.ProcessClickSlot(FIERCE_ATTACK_DECK_TYPE.BAN, DECK_NUM.None, deckPos, m_Solt_N_MarkInfo[i].slot);
				m_ClickedAttackDeckSlot.SetCharData(null, false, false, false, false);
			}
		}

		// Unless the window reports its slide is outside, the window is asked to move the
		// character scroll; party slot clicks end the same way.
		if(m_window.IsSlideOutSide())
			return;

		m_window.SetSetMoveSlide_CharScroll(true);
	}

	/// <summary>
	/// Player's side only, after FIRST_READY. Before COMPLETE_12, a click picks into the clicked
	/// slot only if the slot lies in the deck currently being picked and its mark is already
	/// uncovered. At COMPLETE_12 in leader change state, any attack slot click is passed to the
	/// window.
	/// </summary>
	private void OnClickPartySlot( GameObject obj )
	{
		if( m_window.m_PickState <= PICKSTATE.FIRST_READY || m_teamType == TEAM_TYPE.ENEMY)
			return;
		
		m_ClickedAttackDeckSlot = obj.GetComponent<SlotData>();

		if( m_window.m_PickState < PICKSTATE.COMPLETE_12) {
			for( int i = 0; i < m_Solt_N_MarkInfo.Count; i++)
			{
				if(obj.Equals(m_Solt_N_MarkInfo[i].slot.gameObject) && m_Solt_N_MarkInfo[i].type == FIERCE_ATTACK_DECK_TYPE.ATTACK) {
					// If MY_DECK_COUNT were 4, slot 7 would give (7-2)/4 = 1, the second attack
					// deck, and (7-2)%4 = 1, the position after FRONT.
					DECK_NUM deckNum = (DECK_NUM)((i-2) / NobDefine.Constant.MY_DECK_COUNT + (int)DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1);
					DECK_POS deckPos = (DECK_POS)(((i-2) % NobDefine.Constant.MY_DECK_COUNT + (int)DECK_POS.FRONT));

					DECK_NUM curPickingDeck = m_window.GetCurrentPickingDeck();

					if( deckNum == curPickingDeck && !m_Solt_N_MarkInfo[i].mark.activeSelf ) {

						// The break ends the scan with nothing sent to the window, but the slide
						// move at the end of the method still runs.
						if( m_window.m_PickState == PICKSTATE.SECOND_MY_PARTY_PICK_8 && (i == 6 || i == 7))
						{
							break;	//3번째 캐릭터부터 선정가능
						}

						m_window.ProcessClickSlot(FIERCE_ATTACK_DECK_TYPE.ATTACK, deckNum, deckPos, m_Solt_N_MarkInfo[i].slot);

						m_ClickedAttackDeckSlot.SetCharData(null, false, false, false, false); 
						if(deckPos == DECK_POS.FRONT) {
							// Turns the deck number into a 0-based label index, so the first
							// fierce attack deck gives 0. Placing a FRONT character shows the
							// UiText_489 text on that deck's label.
							DECK_NUM leaderSelectNum = (DECK_NUM)((int)curPickingDeck - (int)DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1);
							if( isOpenLeaderText && list_Leader_Text != null) {
								list_Leader_Text[(int)leaderSelectNum].transform.gameObject.SetActive(isOpenLeaderText);
								list_Leader_Text[(int)leaderSelectNum].text = LanguageManager.GetText("UiText_489");
							}
						}
						break;
					}
				}
			}
		} else if(m_window.m_PickState == PICKSTATE.COMPLETE_12 && m_window.m_curState == WindowFierceBattleMatching.PARTY_STATE.LEADERCHANGE) {
			for( int i = 0; i < m_Solt_N_MarkInfo.Count; i++)
			{
				if(obj.Equals(m_Solt_N_MarkInfo[i].slot.gameObject) && m_Solt_N_MarkInfo[i].type == FIERCE_ATTACK_DECK_TYPE.ATTACK) {
					DECK_NUM deckNum = (DECK_NUM)((i-2) / NobDefine.Constant.MY_DECK_COUNT + (int)DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1);
					DECK_POS deckPos = (DECK_POS)(((i-2) % NobDefine.Constant.MY_DECK_COUNT + (int)DECK_POS.FRONT));

					m_window.ProcessClickSlot(FIERCE_ATTACK_DECK_TYPE.ATTACK, deckNum, deckPos, m_Solt_N_MarkInfo[i].slot);
					// Returning here skips the slide move at the end.
					return;
				}
			}
		}

		if(m_window.IsSlideOutSide())
		return;

		m_window.SetSetMoveSlide_CharScroll(true);

	}


	/// <summary>
	/// Fills each ban slot that is still empty. The slot goes to the window as a ban pick, then
	/// shows the group now held in m_BanChars for its position, with no level or leader image. If
	/// no table row matches, the slot stays empty. After the second ban slot is filled, the
	/// character scroll is moved with false.
	/// </summary>
	public void AtutoSetBanSlot()
	{
		//수비덱 선정 단계가 아니면 클릭 Enable 아님.
		if( m_window.m_PickState > PICKSTATE.FIRST_READY || m_teamType == TEAM_TYPE.ENEMY)
			return;
		
		for( int i = 0; i < m_Solt_N_MarkInfo.Count; i++)
		{
			if(m_Solt_N_MarkInfo[i].type == FIERCE_ATTACK_DECK_TYPE.ATTACK) break;

			CharData charData = m_Solt_N_MarkInfo[i].slot.GetCharData();
			DECK_POS deckPos = (DECK_POS)(i+1);

			if( charData == null ) {
				m_window.ProcessClickSlot(FIERCE_ATTACK_DECK_TYPE.BAN, DECK_NUM.None, deckPos, m_Solt_N_MarkInfo[i].slot);

				NobTableData.CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(m_BanChars[deckPos]);
				
				if(tableData == null) {
					m_Solt_N_MarkInfo[i].slot.SetCharData( null, false, false, false, false);
				} else {
					CharData banChar = new CharData(tableData.tableIndex);
					m_Solt_N_MarkInfo[i].slot.SetCharData( banChar, false, false, false, false);
					m_Solt_N_MarkInfo[i].slot.GetCharLevelLabel().gameObject.SetActive(false);
					m_Solt_N_MarkInfo[i].slot.GetCharLeaderImage().SetActive(false);

					if(i >= 1)
						m_window.SetSetMoveSlide_CharScroll(false);
				}
			}
		}

		m_ClickedAttackDeckSlot = null;   
	}

	/// <summary>
	/// Player's side only, from after FIRST_READY through COMPLETE_12. Each uncovered, empty slot
	/// of the deck currently being picked is passed to the window, then shows that deck's character
	/// at its position. Slots already holding a character only get their leader image refreshed.
	/// </summary>
	public void AtutoSetAttackSlot()
	{
		if( m_window.m_PickState <= PICKSTATE.FIRST_READY || m_teamType.Equals(TEAM_TYPE.ENEMY))
			return;

		if( m_window.m_PickState <= PICKSTATE.COMPLETE_12)
		{
			DECK_NUM leaderSelectNum = DECK_NUM.None;
			for( int i = 0; i < m_Solt_N_MarkInfo.Count; i++) {
				if(m_Solt_N_MarkInfo[i].type == FIERCE_ATTACK_DECK_TYPE.BAN) continue;
				
				if(m_Solt_N_MarkInfo[i].mark.activeSelf == true) continue;

				CharData leaderChar = null;
				CharData charData = m_Solt_N_MarkInfo[i].slot.GetCharData();
				DECK_NUM deckNum = (DECK_NUM)((i-2) / NobDefine.Constant.MY_DECK_COUNT + (int)DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1);
				DECK_POS deckPos = (DECK_POS)(((i-2) % NobDefine.Constant.MY_DECK_COUNT + (int)DECK_POS.FRONT));
				DECK_NUM curPickingDeck = m_window.GetCurrentPickingDeck();

				// 0-based label index of the deck currently being picked; every label write in
				// this loop goes there.
				leaderSelectNum = (DECK_NUM)((int)curPickingDeck - (int)DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1);

				if( charData == null && deckNum == curPickingDeck)
				{
					m_window.ProcessClickSlot(FIERCE_ATTACK_DECK_TYPE.ATTACK, deckNum, deckPos, m_Solt_N_MarkInfo[i].slot);
					DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(curPickingDeck);
					CharData findChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(deckInfo.CharacterList[deckPos]);

					if( findChar == null ) {
						m_Solt_N_MarkInfo[i].slot.SetCharData(null, false, false, false, false);
					} else {
						m_Solt_N_MarkInfo[i].slot.SetCharData(findChar, false, false, false, false);
						// Requiring a positive dbIndex stops a character with index 0 from
						// matching a leader value of 0.
						if( findChar.dbIndex > 0 && findChar.dbIndex.Equals(deckInfo.DeckLeader)) //대장인 슬롯에 리더 이미지
						{
							m_Solt_N_MarkInfo[i].slot.GetCharLeaderImage().SetActive(true);
							leaderChar = findChar;
						}
					}
					m_ClickedAttackDeckSlot = null;   
				}
				else if( charData != null)
				{
					DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck(curPickingDeck);
					CharData findChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(deckInfo.CharacterList[deckPos]);
					if( findChar != null && findChar.dbIndex > 0 && findChar.dbIndex.Equals(deckInfo.DeckLeader)) //대장인 슬롯에 리더 이미지
					{
						m_Solt_N_MarkInfo[i].slot.GetCharLeaderImage().SetActive(true);

						leaderChar = findChar;
					}
				}
				// leaderChar is reset for every slot, so the label is written each time the slot
				// just handled holds a leader with a Leader skill.
				if(leaderChar != null)
				{
					if( leaderChar.skillDic.ContainsKey(SKILL_TYPE.Leader) && isOpenLeaderText == true)
					{
						if(list_Leader_Text != null) { 
							list_Leader_Text[(int)leaderSelectNum].transform.gameObject.SetActive(isOpenLeaderText);
							list_Leader_Text[(int)leaderSelectNum].text = leaderChar.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
						}
					}
				}
			}
		}

	}

	/// <summary>
	/// Player's side only, and only at COMPLETE_12: redraws leader images and leader labels for all
	/// three fierce attack decks. Inner index i is counted from the deck's first slot, and i+2
	/// skips the two ban slots. A slot with no character keeps whatever leader image it had.
	/// </summary>
	public void UpdateLeaderDraw()
	{
		if( m_window.m_PickState <= PICKSTATE.FIRST_READY || m_teamType.Equals(TEAM_TYPE.ENEMY))
			return;

		if(m_window.m_PickState != PICKSTATE.COMPLETE_12) return;

		for(int deckNum = (int)DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1; deckNum <= (int)DECK_NUM.DECK_ATTACK_FIERCEBATTLE_3; ++deckNum)
		{
			CharData leaderChar = null;

			DECK_NUM _deckNum = (DECK_NUM)deckNum;
			DECK_NUM leaderSelectNum = (DECK_NUM)((int)_deckNum - (int)DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1);
			DeckInfo deckInfo = Singleton<WorldData>.Instance.m_playerData.GetDeck((DECK_NUM)deckNum);
			for(int i = ((deckNum-(int)DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1)*NobDefine.Constant.MY_DECK_COUNT), n = (i + NobDefine.Constant.MY_DECK_COUNT); i < n; ++i){
				DECK_POS deckPos = (DECK_POS)((i % NobDefine.Constant.MY_DECK_COUNT) + (int)DECK_POS.FRONT);

				CharData findChar = null;
				findChar = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(deckInfo.CharacterList[deckPos]);
			
				if( findChar != null ) {
					if( findChar.dbIndex > 0 && findChar.dbIndex.Equals(deckInfo.DeckLeader)) {
						m_Solt_N_MarkInfo[i+2].slot.GetCharLeaderImage().SetActive(true);
						leaderChar = findChar;
					}
					else {
						m_Solt_N_MarkInfo[i+2].slot.GetCharLeaderImage().SetActive(false);
					}
				}
			}

			// With no leader, or a leader lacking a Leader skill, the label shows the UiText_489
			// text instead of a skill description.
			if( leaderChar == null || leaderChar.skillDic.ContainsKey(SKILL_TYPE.Leader) == false )
			{
				if( isOpenLeaderText && list_Leader_Text != null )
				{
					list_Leader_Text[(int)leaderSelectNum].transform.gameObject.SetActive(isOpenLeaderText);
					list_Leader_Text[(int)leaderSelectNum].text = LanguageManager.GetText("UiText_489");
				}
			}
			else if( isOpenLeaderText && list_Leader_Text != null ) {
				list_Leader_Text[(int)leaderSelectNum].transform.gameObject.SetActive(isOpenLeaderText);
				list_Leader_Text[(int)leaderSelectNum].text = leaderChar.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
			}
		}

		m_ClickedAttackDeckSlot = null;
	}

	//캐릭터 공격 수비 덱의 슬롯 정렬이 우리와 반대이다.
	void SetEnemyInfo()
	{
		if(m_teamType.Equals(TEAM_TYPE.MYTEAM))
			return;
		
		if( m_info.target_team.ban_hero_group_list != null)
		{
			for(int i = 0; i < m_info.target_team.ban_hero_group_list.Count; ++i)
			{
				DECK_POS pos = (DECK_POS)(i+1);

				if( m_BanChars.ContainsKey(pos))
					m_BanChars[pos] = m_info.target_team.ban_hero_group_list[i];
			}
		}

		m_EnemyReserveChars.Clear();
		List<int> reserveChars = Singleton<WorldData>.Instance.m_enemyData.m_fierceBattleData.enemyReserveDeck;
	    
		if(reserveChars != null)
		{
		    for (int i = 0; i < reserveChars.Count; ++i) {
				m_EnemyReserveChars.Enqueue(reserveChars[i]);
		    }
		}
	}

	//타이밍이 안맞아서 호출하면서 코루틴으로 실행한다.
	public void UpdateEnemySlot()
	{
		// The player's side has nothing to reveal, so it returns at once.
		if(m_teamType.Equals(TEAM_TYPE.MYTEAM))
			return;

		StartCoroutine( UpdateEnemySlotCo() );
	}

	/// <summary>
	/// Plays the ban effect of slot idx (0 or 1), restarting its particles from zero. It does so
	/// only when both effect objects were found.
	/// </summary>
	private void ActiveBanSlotEff(int idx)
	{
		if( banSlot_Eff.Count == 2)
		{
			banSlot_Eff[idx].SetActive(true);

			ParticleSystem[] particleSystems = banSlot_Eff[idx].transform.GetComponentsInChildren<ParticleSystem>();
			foreach(ParticleSystem p in particleSystems)
			{
				p.gameObject.SetActive(true);
				p.time = 0;
				p.Play(true);
				ParticleSystem.EmissionModule em = p.emission;
				em.enabled = true;
			}
		}
	}

	/// <summary>
	/// Coroutine that reveals the opponent's slots, and acts only on the opponent's side. During
	/// MY_BAN_PICK_1 only the ban slots are revealed; in any other state the attack slots are.
	/// </summary>
	public IEnumerator UpdateEnemySlotCo()
	{
		PlayerData enemyData  = Singleton<WorldData>.Instance.m_enemyData;
		if( m_teamType.Equals(TEAM_TYPE.ENEMY))
		{
			if( m_window.m_PickState == PICKSTATE.MY_BAN_PICK_1) { //우리의 수비덱 밴픽시 상대의 밴캐릭터 슬롯만 업데이트
				// One open time is waited before each slot, including before the check that ends
				// the loop at the first attack slot. A group id of 0 or less, or one with no table
				// row, leaves the slot uncovered but empty.
				for( int i = 0; i < m_Solt_N_MarkInfo.Count; ++i)
				{
					yield return new WaitForSeconds(NobDefine.Constant.FierceBattle_SlotOpenTime);
					if(m_Solt_N_MarkInfo[i].type == FIERCE_ATTACK_DECK_TYPE.ATTACK) break;

					DECK_POS deckPos = (DECK_POS)(i+1);

					if( m_BanChars.ContainsKey(deckPos)) {
						NobTableData.CharTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetCharGroupData(m_BanChars[deckPos]);

						if(tableData == null || m_BanChars[deckPos] <= 0) {
							m_Solt_N_MarkInfo[i].slot.SetCharData(null, false, false, false, false);
							m_Solt_N_MarkInfo[i].mark.SetActive(false);
						} else {
							CharData banChar = new CharData(tableData.tableIndex);
							
							if(banChar != null) {
								ActiveBanSlotEff(i);
								m_Solt_N_MarkInfo[i].mark.SetActive(false);
								m_Solt_N_MarkInfo[i].slot.SetCharData( banChar, false, false, false, false);
								m_Solt_N_MarkInfo[i].slot.GetCharLevelLabel().gameObject.SetActive(false);
								m_Solt_N_MarkInfo[i].slot.GetCharLeaderImage().SetActive(false);
							} else {
								m_Solt_N_MarkInfo[i].slot.SetCharData(null, false, false, false, false);
								m_Solt_N_MarkInfo[i].mark.SetActive(false);
							}
						}
					}
				}
			} else { //상대의 공격덱,수비덱 업데이트
				CharData leaderChar = null;
				DECK_NUM leaderDeckNum = DECK_NUM.None;
				float delayTime = NobDefine.Constant.FierceBattle_SlotOpenTime;

				// Reveals each attack slot that is still covered, whose open state has been
				// reached and that holds no character yet.
				for(int i = 0, n = Constant.MY_DECK_COUNT*3+2; i < n; ++i)
				{
					if( m_Solt_N_MarkInfo[i].type == FIERCE_ATTACK_DECK_TYPE.BAN
						|| m_Solt_N_MarkInfo[i].mark.activeSelf == false 
						|| m_window.m_PickState < m_Solt_N_MarkInfo[i].markOpenPickState
						|| m_Solt_N_MarkInfo[i].slot.GetDBIndex() > 0) continue;

					// Maps to the opponent's decks from DECK_FIERCEBATTLE_1. leaderDeckNum becomes
					// the 0-based label index.
					DECK_NUM deckNum = (DECK_NUM)((i-2) / NobDefine.Constant.MY_DECK_COUNT + (int)DECK_NUM.DECK_FIERCEBATTLE_1);
					leaderDeckNum = (DECK_NUM)((int)deckNum - (int)DECK_NUM.DECK_FIERCEBATTLE_1);
					DECK_POS deckPos = (DECK_POS)(((i-2) % NobDefine.Constant.MY_DECK_COUNT + (int)DECK_POS.FRONT));

					int dbIdx = enemyData.GetDeckCharacter(deckNum, deckPos);
					// isLeader is taken from the original character and stays true after a
					// replacement, so the replacement is made deck leader further down.
					bool isLeader  = (dbIdx).Equals( enemyData.GetDeck(deckNum).DeckLeader );
					CharData curCharData = enemyData.GetCharByDataIndex(dbIdx);
					
					yield return new WaitForSeconds(delayTime);

					// While the current character's group is banned by either side, the position
					// is cleared. If the reserve queue is empty, the slot stays empty and a lost
					// leader is replaced. Otherwise the next reserve index is taken and tried. A
					// next entry of 0 ends the loop without being taken. Every banned pass raises
					// cnt, so at most one more pass than the starting queue length runs.
					int cnt = 0;
					bool bWhile = true;
					int totalCnt = m_EnemyReserveChars.Count;
					while( bWhile ) {
						if( IsSetEnemyReserveChar(curCharData) ) { //우리 밴 캐릭터와 상대의 다음 예약된 캐릭터가 겹치는 경우 
							
							enemyData.SetDeckData(deckNum, deckPos, 0, false, false);

							if(m_EnemyReserveChars == null || m_EnemyReserveChars.Count <= 0) { //상대 예약 캐릭터 완료하면 예약된 캐릭터가 없다
								bWhile = false;
								dbIdx = 0;
								curCharData = null;
								enemyData.SetDeckData(deckNum, deckPos, dbIdx, false, false);
								if(isLeader) {
									int newLeaderIdx = SetWhenNotReserveLeader(deckNum, i);
									leaderChar = enemyData.GetCharByDataIndex(newLeaderIdx);
								}
							} 
							else  if(m_EnemyReserveChars != null && m_EnemyReserveChars.Count > 0
							&& m_EnemyReserveChars.Peek() != 0) { //상대 예약 캐릭터가 여전히 재선정 필요한 경우 남아있다
								dbIdx = m_EnemyReserveChars.Dequeue();
								Debuger.Log("--------------상대덱에 나의 밴캐릭터 존재 -----------------");
								Debuger.Log("상대의 공격 덱 deckNum  " + deckNum);
								Debuger.Log("상대의 공격 덱 deckPos  " + deckPos);
								Debuger.Log("상대의 예약 덱 dbIdx  " + dbIdx);
								Debuger.Log("-------------------------------------------------------------");
								if( dbIdx > 0 ) {
									curCharData = enemyData.GetCharByDataIndex(dbIdx);
									bWhile = IsSetEnemyReserveChar(curCharData);
									enemyData.SetDeckData(deckNum, deckPos, dbIdx, false, false);
								}
							} 
							else { // 다음 예약 캐릭터가 없고, 밴된 캐릭터를 갱신했으면,
								bWhile = false; //일단 루프는 빠져나간다.
							}

							if(m_EnemyReserveChars.Count <= 0) {
								bWhile = false; //일단 루프는 빠져나간다.
							}
							cnt ++;
							if(cnt>totalCnt) {
								bWhile = false; //일단 루프는 빠져나간다.
							}
						} else {
							bWhile = false;
						}
					}

					if( IsSetEnemyReserveChar(curCharData) ) { //루프 종료 후에도 밴 캐릭터가 남아있으면 비운다
						dbIdx = 0;
						curCharData = null;
						enemyData.SetDeckData(deckNum, deckPos, dbIdx, false, false);
						if(isLeader) {
							int newLeaderIdx = SetWhenNotReserveLeader(deckNum, i);
							leaderChar = enemyData.GetCharByDataIndex(newLeaderIdx);
						}
					}

					if( dbIdx <= 0 || curCharData == null) { 
						//공격덱이 비거나 밴된 공격 캐릭터 삭제
						m_Solt_N_MarkInfo[i].slot.SetCharData(null, false, false, false, false);
						m_Solt_N_MarkInfo[i].mark.SetActive(false);
					} else {
						m_Solt_N_MarkInfo[i].slot.SetCharData(curCharData, true, false, false, false);
						m_Solt_N_MarkInfo[i].mark.SetActive(false);

						if( isLeader ) {
							Singleton<WorldData>.Instance.m_enemyData.SetDeckLeader(deckNum, deckPos);
							m_Solt_N_MarkInfo[i].slot.GetCharLeaderImage().SetActive(isLeader);
							leaderChar = curCharData;
						} 
					}
				}

				// Only the last leader found is written, and it goes to the label of the deck of
				// the last revealed slot.
				if(leaderChar != null) {
					if( leaderChar.skillDic.ContainsKey(SKILL_TYPE.Leader) && isOpenLeaderText && list_Leader_Text != null) { 
						list_Leader_Text[(int)leaderDeckNum].transform.gameObject.SetActive(isOpenLeaderText);
						list_Leader_Text[(int)leaderDeckNum].text = leaderChar.skillDic[SKILL_TYPE.Leader].GetSkillDesc();
					}
				}
			}
		}
	}

	/// <summary>
	/// Picks a new opponent leader for deckNum after the leader's slot, at slot index leaderIdx,
	/// was emptied. ChangeIdx starts at the deck's first slot and advances with each position; with
	/// MY_DECK_COUNT 4, leaderIdx 7 gives offset 1 and ChangeIdx 6. The first character whose group
	/// is in neither side's FRONT or LEFT ban becomes leader. If its slot comes before leaderIdx
	/// and so is already revealed, its leader image is lit and its db index returned; otherwise 0
	/// is returned.
	/// </summary>
	int SetWhenNotReserveLeader(DECK_NUM deckNum, int leaderIdx)
	{
		int deckPos = ((leaderIdx-2) % NobDefine.Constant.MY_DECK_COUNT );
		int ChangeIdx = (leaderIdx - deckPos);
		PlayerData enemyData  = Singleton<WorldData>.Instance.m_enemyData;

		for(int deckCnt = 0 ; deckCnt < NobDefine.Constant.MY_DECK_COUNT; ++deckCnt)
		{
			int dbIdx = enemyData.GetDeckCharacter(deckNum, (DECK_POS)(deckCnt+1));

			if(dbIdx > 0) {
				bool deckPass = true;
				CharData newLeader = enemyData.GetCharByDataIndex(dbIdx);
				int groupId = newLeader.tableData.groupIndex;

				if(m_window.m_myDeck.m_BanChars[DECK_POS.FRONT] == groupId || m_window.m_myDeck.m_BanChars[DECK_POS.LEFT] == groupId
					|| m_window.m_enemyDeck.m_BanChars[DECK_POS.FRONT] == groupId || m_window.m_enemyDeck.m_BanChars[DECK_POS.LEFT] == groupId) {
					deckPass = false;
				}

				if( deckPass ) {
					enemyData.SetDeckLeader(deckNum, (DECK_POS)(deckCnt+1));
					if(ChangeIdx < leaderIdx) {
						m_Solt_N_MarkInfo[ChangeIdx].slot.GetCharLeaderImage().SetActive(true);
						return dbIdx;
					}
					return 0;
				}
			}
			ChangeIdx++ ;
		}
		return 0;
	}

	/// <summary>
	/// True when the character's group equals any ban entry of the player's panel or of this panel.
	/// A null character or missing table data gives false.
	/// </summary>
	bool IsSetEnemyReserveChar(CharData curCharData)
	{
		if(curCharData == null) return false;

		foreach (KeyValuePair<DECK_POS, int> pair in m_window.m_myDeck.m_BanChars)
		{
			if( curCharData != null && curCharData.tableData != null && curCharData.tableData.groupIndex.Equals(pair.Value) ) {
				return true;
	        }
		}
		
		foreach (KeyValuePair<DECK_POS, int> pair in m_BanChars)
		{
			if( curCharData != null && curCharData.tableData != null && curCharData.tableData.groupIndex.Equals(pair.Value) ) {
				return true;
	        }
		}

		return false;
	}

	#endregion

	/// <summary>
	/// iTween completion callback; on the opponent's side it starts the window's VS effect.
	/// </summary>
	private void CompleteSlide() {
		if(m_teamType.Equals(TEAM_TYPE.ENEMY)) {
			m_window.PlayVSEffect();
		}
	}
}
