/*
 * Drives the pre-battle pick screen for three attack decks. It steps the player through a fixed
 * sequence of pick states: own bans, the opponent's bans and teams being revealed, and three
 * rounds of filling attack decks. Along the way it reveals slots on the two
 * FierceBattleMatchingDeck panels and shows a character scroll list when input is needed.
 * ProcessPickState starts a coroutine that handles the current m_PickState; automatic stages
 * advance and re-enter at once, while player stages wait for the register button to call
 * ProcessPickState again. Slot taps come back through ProcessClickSlot and the OnResponseDeck*
 * methods, which edit m_myDeck.m_BanChars and the player's three attack decks in WorldData and
 * refresh scroll checkmarks. After a countdown, OnClickStart sends both sides' teams, reserves and
 * bans to the server, and the reply either loads the battle scene or ends the round at once with a
 * forced result.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using NetWork;

/// <summary>
/// 맹시결전 매칭화면
/// </summary>
public class WindowFierceBattleMatching : WindowBase
{
	/// <summary>
	/// Character list shown during bans and picks; created once in UiInit and reused, its contents
	/// switched between table characters for bans and owned characters for attack picks.
	/// </summary>
	private SetCharScrollView m_charScrollView = null;
	private Transform m_transform = null;

	/// <summary>
	/// Decides both the leader button's label and, through SetBtnLeaderDepth, its widget depth.
	/// </summary>
	private enum BTN_LEADER_STATE
	{
		READER_REGISTER_START = 1,	//리더변경
		READER_REGISTERING = 2,		//리더변경취소
	}

	private enum BTN_REGIST_STATE
	{
		REGISTER_COMPLETE = 1,	// 배치완료
		GAME_START = 2,			// 게임시작
	}

	/// <summary>
	/// Mode for deck-slot taps: NONE empties a tapped filled slot, REGISTER places
	/// m_selectedCharData, LEADERCHANGE makes the tapped character leader; any mode other than NONE
	/// shows the dark overlay.
	/// </summary>
	public enum PARTY_STATE
	{
		NONE = 0,
		REGISTER = 1,
		LEADERCHANGE = 2,
	}

	/// <summary>
	/// Selects which button the finger hint and pulse point at in SetBtnDirectionEff.
	/// </summary>
	private enum BTN_EFFECT_STATE
	{
		REGISTER_BTN = 0,
		LEADER_BTN = 1,
	}

	public FierceBattleMatchingDeck m_myDeck = null;
	public FierceBattleMatchingDeck m_enemyDeck = null;

	/// <summary>
	/// Hidden at init; PlayVSEffect shows it, and SetStartLabel hides its parent object for the
	/// countdown.
	/// </summary>
	private GameObject m_vsEffect = null;
	private UILabel m_notice = null;

	/// <summary>
	/// Dark overlay shown in REGISTER and LEADERCHANGE modes; tapping it calls OnClickDark.
	/// </summary>
	private NoblessButton m_RegistDark = null;

	public PARTY_STATE m_curState = PARTY_STATE.NONE;
	/// <summary>
	/// Current stage of the pick flow; START_0 after ResetInfo and END once the countdown begins,
	/// which the click handlers check so they can ignore input.
	/// </summary>
	public NobDefine.PICKSTATE m_PickState = NobDefine.PICKSTATE.START_0;
	/// <summary>
	/// Character chosen in the scroll list; read by the REGISTER branch of ProcessClickSlot and
	/// cleared by OnClickDark.
	/// </summary>
	private CharData m_selectedCharData = null;

	private NoblessButton m_BtnRegistSucces = null;
	private UILabel m_Label_BtnRegistSucces = null;

	private NoblessButton m_BtnLeaderChange = null;
	private UILabel m_Label_BtnLeaderChange = null;

	/// <summary>
	/// Read by SetBtnLeaderDepth, so it has to be assigned before that call.
	/// </summary>
	private BTN_LEADER_STATE m_LeaderRegist_State = BTN_LEADER_STATE.READER_REGISTER_START;

	/// <summary>
	/// Countdown length in seconds for StartLabelCo.
	/// </summary>
	private readonly int startBattleTime = 3;

	private UILabel m_LabelstartTime = null;
	/// <summary>
	/// Set while the unchanged-leader confirmation popup is up; cleared by ResetInfo.
	/// </summary>
	private bool isStartBattleConfirm = false;
	/// <summary>
	/// Lets the ban stage go on with empty ban slots once the player accepts the popup; cleared
	/// again when that stage advances.
	/// </summary>
	private bool isBanPopupConfirm = false;
	/// <summary>
	/// Set by Close so that the next ProcessPickState call, such as one still pending from Invoke,
	/// returns instead of starting a step on a closed window.
	/// </summary>
	private bool bClose = false;

	/// <summary>
	/// Leader of each attack deck captured at THIRD_ENEMY_OPEN_11, in deck order 1 to 3;
	/// IsChangeLeader compares against it and then empties it.
	/// </summary>
	private List<int>listBackUpLeaderNum = new List<int>();
	private bool isSlotCoroutine = false;
	/// <summary>
	/// Full-screen blocker raised while a pick step or the countdown runs, so taps cannot start
	/// overlapping steps.
	/// </summary>
	private GameObject noTouchPanel = null;

	// 방향키
	private GameObject FingerObj = null;
	/// <summary>
	/// Pulsing highlight sprites on the two buttons, switched on and off together with the finger
	/// hint.
	/// </summary>
	private TweenAlpha m_BtnRegistEff = null;
	private TweenAlpha m_BtnLeaderEff = null;
	

	#region 방어덱 기믹설정값
	/// <summary>
	/// Result sent by OnStaminaBattleEnd when a round ends without a battle: true reports two wins,
	/// false two losses.
	/// </summary>
	private bool isForceMyWin = true;
	#endregion


	public override void UiInit()
	{
		base.UiInit();
		this.m_transform = base.transform;

		// Both deck panels are found and given this window before Init_X_Mark, which configures
		// marks on them.
		this.m_myDeck = m_transform.Find("InfoPanel/MyInfo").GetComponent<FierceBattleMatchingDeck>();
		this.m_enemyDeck = m_transform.Find("InfoPanel/EnemyInfo").GetComponent<FierceBattleMatchingDeck>();

		m_myDeck.Init(this);
		m_enemyDeck.Init(this);

		Init_X_Mark();

		this.m_vsEffect = m_transform.Find("InfoPanel/VS/VS_Sparks").gameObject;
		this.m_vsEffect.SetActive(false);

		m_LabelstartTime = m_transform.Find("InfoPanel/LabelStartTime").GetComponent<UILabel>();
		m_LabelstartTime.gameObject.SetActive(false);
		
		this.m_notice = m_transform.Find("Notice").GetComponent<UILabel>();
		

		// The scroll UI is instantiated only when none exists yet, so repeated UiInit calls keep
		// the same instance.
		if (null == m_charScrollView)
		{
			Object prefab = ResourcesLoader.Load("UI/Common/CharInvenScrollUI");
			GameObject obj = Instantiate(prefab) as GameObject;
			obj.transform.parent = m_transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localScale = Vector3.one;
			m_charScrollView = obj.GetComponent<SetCharScrollView>();
			m_charScrollView.m_FilterNum = 0; //캐릭터 슬롯 위치변경 , 캐릭터 슬롯 정렬 최초1회 실행
			m_charScrollView.Init(4, false);
			m_charScrollView.SetEmptyMessage(string.Empty);

			m_charScrollView.SetDepth(10);

			// Stays hidden until a pick stage needs it.
			m_charScrollView.gameObject.SetActive(false);
			m_charScrollView.SetActiveSlideBtn(true);
		}

		m_RegistDark = m_transform.Find("InfoPanel/RegisterDark").GetComponent<NoblessButton>();
		m_RegistDark.setMethod(this.gameObject, "OnClickDark");

		m_BtnRegistSucces = m_transform.Find("InfoPanel/MyInfo/BtnRegistSucces").GetComponent<NoblessButton>();
		// The handlers are bound by name strings, so renaming OnClickDark, OnClickRegistComplete
		// or OnClickLeaderChange requires changing these strings too.
		m_BtnRegistSucces.setMethod(this.gameObject, "OnClickRegistComplete", string.Empty, string.Empty);
		m_Label_BtnRegistSucces = m_BtnRegistSucces.transform.Find("Label").GetComponent<UILabel>();

		m_BtnLeaderChange = m_transform.Find("InfoPanel/MyInfo/BtnLeaderChange").GetComponent<NoblessButton>();
		m_BtnLeaderChange.setMethod(this.gameObject, "OnClickLeaderChange", string.Empty, string.Empty);
		m_Label_BtnLeaderChange = m_BtnLeaderChange.transform.Find("Label").GetComponent<UILabel>();

		noTouchPanel = m_transform.Find("NoTouchPanel").gameObject;

		FingerObj = m_transform.Find("InfoPanel/MyInfo/FingerObj").gameObject;
		m_BtnRegistEff = m_BtnRegistSucces.transform.Find("TweenSprite").GetComponent<TweenAlpha>();
		m_BtnLeaderEff = m_BtnLeaderChange.transform.Find("TweenSprite").GetComponent<TweenAlpha>();

		// Runs last because it touches the scroll view, start label, blocker and hint objects
		// looked up above.
		ResetInfo();
	}

	// 창 닫을때
	public override void Close()
	{
		base.Close();

		// 재진입 처리 스타트배틀이 끝난 이후에도 ProcessPickState가 진행 되던것을 막았음
		bClose = true;
	}

	/// <summary>
	/// Returns the screen to START_0: clears the leader snapshot, hides the list, countdown label
	/// and hints, restores both button labels and NONE mode, and removes scroll checkmarks. Deck
	/// contents are reset separately in OnClickBackButton.
	/// </summary>
	private void ResetInfo()
	{
		listBackUpLeaderNum.Clear();
		m_charScrollView.gameObject.SetActive(false);
		m_PickState = NobDefine.PICKSTATE.START_0;
		isStartBattleConfirm = false;
		isBanPopupConfirm = false;
		SetBtnReaderChange(BTN_LEADER_STATE.READER_REGISTER_START);
		SetBtnRegist(BTN_REGIST_STATE.REGISTER_COMPLETE);
		m_LabelstartTime.gameObject.SetActive(false);
		SetPartySettingState(PARTY_STATE.NONE);
		m_charScrollView.CharacterSlotCheckOFF();
		this.StopCoroutine(ProcessPickStateCo());
		isSlotCoroutine = false;
		noTouchPanel.SetActive(false);
		SetActiveBtnDirectionEff(false);
	}

	// 뒤로가기 버튼( 종료시 )
	public void OnClickBackButton()
	{
		// Full exit: besides the screen state, both deck panels, the stored defence deck and the
		// battle info are cleared, so the next opening starts from fresh data.
		ResetInfo();
		m_myDeck.ResetInfo();
		m_enemyDeck.ResetInfo();

		// 방위덱 리셋
		WorldData.Instance.m_playerData.m_fierceBattleData.ResetDeck();
		WorldData.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info = null;

		CommonMsgBox.close();
		this.gameObject.SetActive(false);
		LobbyUIManager.Instance.CloseWindow();

		// Undoes the flag set by Close so that ProcessPickState can run again after a reopen.
		bClose = false;
	}

	public void SetActiveCharScroll(bool b)
	{
		m_charScrollView.gameObject.SetActive(b);
	}

	public bool IsActiveCharScroll()
	{
		return m_charScrollView.gameObject.activeSelf;
	}

	/// <summary>
	/// The flag is inverted before it reaches SetMoveSlide: passing true calls SetMoveSlide(false),
	/// and passing false calls SetMoveSlide(true).
	/// </summary>
	public void SetSetMoveSlide_CharScroll(bool b)
	{
		m_charScrollView.SetMoveSlide(!b);
	}

	public bool IsSlideOutSide()
	{
		return m_charScrollView.IsSlideOutSide();
	}

	/// <summary>
	/// Registers on each deck panel which stage reveals which slots, by passing a pick state and
	/// two numbers to SetOpenMark; the coroutine later calls OpenMak with the matching state. The
	/// calls alternate between my panel and the enemy panel in the same order as the PICKSTATE
	/// flow.
	/// </summary>
	private void Init_X_Mark()
	{
		//나의 밴
		m_myDeck.SetOpenMark(NobDefine.PICKSTATE.MY_BAN_PICK_1, 0, 2);

		// 상대 밴
		m_enemyDeck.SetOpenMark(NobDefine.PICKSTATE.ENEMY_BAN_OPEN_2, 0, 2);

		// 상대 1차 공격덱( 1차 밴픽 끝난 이후 오픈 )
		m_enemyDeck.SetOpenMark(NobDefine.PICKSTATE.FIRST_ENEMY_OPEN_3, 2, 2);

		// 내 1차공격덱
		m_myDeck.SetOpenMark(NobDefine.PICKSTATE.FIRST_MY_PARTY_PICK_4, 2, 4);

		// 상대 1차 공격덱 마지막( 2개 더 오픈)
		m_enemyDeck.SetOpenMark(NobDefine.PICKSTATE.FIRST_ENEMY_OPEN_5, 4, 2);

		// 내 2차공격덱 픽후 오픈
		m_myDeck.SetOpenMark(NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_6, 6, 2);

		// 상대 2차 아직 미오픈
		m_enemyDeck.SetOpenMark(NobDefine.PICKSTATE.SECOND_ENEMY_OPEN_7, 6, 4);

		// 내 2차공격덱 픽후 마지막 오픈
		m_myDeck.SetOpenMark(NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_8, 8, 2);

		// 상대 덱 3차공격덱 미오픈
		m_enemyDeck.SetOpenMark(NobDefine.PICKSTATE.THIRD_ENEMY_OPEN_9, 10, 2);

		// 내 3차공격덱 픽후 오픈
		m_myDeck.SetOpenMark(NobDefine.PICKSTATE.THIRD_MY_PARTY_PICK_10, 10, 4);

		// 상대 3차공격덱 마지막 오픈
		m_enemyDeck.SetOpenMark(NobDefine.PICKSTATE.THIRD_ENEMY_OPEN_11, 12, 2);
	}

	/// <summary>
	/// For each i from 0 to slotCnt-1, requires a child named "Char1", "Char2" and so on under
	/// parentsTrans, each with an X_Mark child. The cloned slot copies that child's position and
	/// takes its scale minus 0.1 on x and y, so a (1,1,1) marker gives a (0.9,0.9,1) slot. The new
	/// entries are appended to slotInfo.
	/// </summary>
	public void CreateSlsot( ref List<FierceSlotInfo> slotInfo, Transform parentsTrans, int slotCnt, string eventFuncName, NobDefine.FIERCE_ATTACK_DECK_TYPE type )
	{
		Object _prefab = ResourcesLoader.Load("UI/Common/Slot");
		
		for (int i = 0; i < slotCnt; i++)
		{
			Transform tf = parentsTrans.Find("Char" + (i + 1).ToString());
			GameObject _objClone = Instantiate(_prefab) as GameObject;
			_objClone.transform.parent = parentsTrans;
			_objClone.transform.localPosition = tf.localPosition;
			_objClone.transform.localScale = tf.localScale - new Vector3(0.1f, 0.1f, 0.0f);

			if( type == NobDefine.FIERCE_ATTACK_DECK_TYPE.BAN )
			{
				_objClone.name = "Ban_" + i.ToString();
			}

			// 슬롯 초기화
			SlotData _slotData = _objClone.GetComponent<SlotData>();
			_slotData.Init(true, parentsTrans.parent.gameObject, eventFuncName);

			// 슬롯정보 입력
			FierceSlotInfo fsiTmp = new FierceSlotInfo();
			fsiTmp.slot = _slotData;
			fsiTmp.mark = tf.Find("X_Mark").gameObject;
			fsiTmp.type = type;
			fsiTmp.markOpenPickState = NobDefine.PICKSTATE.END;
			// 생성된 슬롯 슬롯 리스트에 넣어줌
			slotInfo.Add(fsiTmp);
		}
	}

	// 내 공격덱  슬롯 리스트 업데이트
	private void SetCharScroll_AttackDeck()
	{
		// Builds the attack pick list from the player's owned characters, leaving out any whose
		// group matches a ban on either side; the same CharData is added only once.
		List<CharData> charList = new List<CharData>();

		Dictionary<int, CharData> listPlayerChar = WorldData.Instance.m_playerData.GetCharList();
		var enumerator = listPlayerChar.GetEnumerator();

		// 슬롯밴 처리
		while (enumerator.MoveNext())
		{
			// Reset for each owned character; either ban check can set it to true, and neither
			// sets it back to false.
			bool isBan = false;

			// 밴 픽된 애들이랑 데이터가 같은애들은 슬롯에서 없앰
			CheckScrollBanChars(enumerator, m_myDeck.m_BanChars,  ref isBan);

			CheckScrollBanChars(enumerator, m_enemyDeck.m_BanChars, ref isBan);

			if (!isBan)
			{
				if (!charList.Contains(enumerator.Current.Value))
				{
					charList.Add(enumerator.Current.Value);
				}
			}
		}

		m_charScrollView.UpdateSlotData(charList, 4, this.gameObject, "OnClickCharSlot", string.Empty, false, true, true );
	}

	// 밴 픽된 애들이랑 데이터가 같은애들을 체크
	private void CheckScrollBanChars(System.Collections.Generic.Dictionary<int, CharData>.Enumerator charDicEnumer, System.Collections.Generic.Dictionary<NobDefine.DECK_POS, int> deckBanChars, ref bool isBan)
	{
		// 밴 픽된 애들이랑 데이터가 같은애들은 슬롯에서 없앰
		foreach (var data in deckBanChars)
		{
			// Groups 690 and 1 are treated as one pair, so a ban on either also hides characters
			// of the other; any other group matches only itself.
			int banPickedCharGroupIndex = data.Value;
			int banPickedCharGroupIndexSperior = 0;

			if ( 690 == banPickedCharGroupIndex)
			{
				banPickedCharGroupIndexSperior = 1;
			}
			else if (1 == banPickedCharGroupIndex)
			{
				banPickedCharGroupIndexSperior = 690;
			}
			else
			{
				banPickedCharGroupIndexSperior = banPickedCharGroupIndex;
			}

			if (banPickedCharGroupIndex == charDicEnumer.Current.Value.tableData.groupIndex || banPickedCharGroupIndexSperior == charDicEnumer.Current.Value.tableData.groupIndex)
			{
				//밴영웅 스크롤리스트에서 슬롯제거 처리
				isBan = true;
			}
		}
	}

	private void SetCharScroll_BanDeck()
	{
		// Ban candidates come from the character table rather than from owned characters, one
		// CharData per group. compair remembers the last added group, so back-to-back entries of
		// one group collapse: groups 5, 5, 7 in table order give one entry for 5 and one for 7.
		List<CharData> charList = new List<CharData>();

		Dictionary<int, NobTableData.CharTableData> tableList = WorldData.Instance.m_tableLoader.CharDataDic;
		var enumer = tableList.GetEnumerator();
		int groupIndex = 0;
		int compair = 0;
		// 슬롯밴 처리
		while (enumer.MoveNext())
		{
			groupIndex = enumer.Current.Value.groupIndex;
			if (groupIndex != compair)
			{
				// 99999( 미개봉 ), 690( 코르셋상위 )
				if (!enumer.Current.Value.groupIndex.Equals(99999) && 690 != groupIndex)
				{
					// Reached only for groups other than 99999 and 690; skipped entries leave
					// compair unchanged.
					CharData tmpChar = new CharData(enumer.Current.Key);
					charList.Add(tmpChar);

					compair = groupIndex;
				}
			}
		}

		m_charScrollView.UpdateSlotData(charList, 4, this.gameObject, "OnClickCharSlot", "OnPressCharSlot", false, true );
	}

	/// <summary>
	/// Confirm callback of the ban popup: setting the flag before re-entering lets the
	/// MY_BAN_PICK_1 case take its advancing branch even with empty ban slots.
	/// </summary>
	private void CallBackBanPickPopUp()
	{
		isBanPopupConfirm = true;
		this.ProcessPickState();
	}

	protected override void Draw()
	{
		base.Draw();

		// Syncs the dark overlay with m_curState before the rest is drawn.
		UpdateState();

		// 공지문
		int rank = WorldData.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.battle_start_rank;
		// The rank comes from fierceBattle_Info, which has to be loaded whenever Draw runs;
		// OnClickBackButton and OnReciveEnd set it to null.
		m_notice.text = string.Format(LanguageManager.GetText("UiText_5587"), rank.ToString());

		AfterDraw();
	}

	private void AfterDraw()
	{
		m_myDeck.ShowSlide(TEAM_TYPE.MYTEAM);
		m_enemyDeck.ShowSlide(TEAM_TYPE.ENEMY);

		// The pick flow starts one second after drawing, called by name through Invoke; if Close
		// runs first, bClose makes that call return without starting a step.
		this.Invoke("ProcessPickState", 1f);
	}

	private void SetActiveBtnDirectionEff(bool b)
	{
		FingerObj.gameObject.SetActive(b);
		m_BtnRegistEff.gameObject.SetActive(b);
		m_BtnLeaderEff.gameObject.SetActive(b);
	}

	/// <summary>
	/// Shows the finger and pulses one button. Only the chosen button's pulse is switched on and
	/// the other keeps its current state, so clearing it needs SetActiveBtnDirectionEff(false)
	/// first, as OnClickLeaderChange does. The finger slides between x 294 and 308 at the button's
	/// height: y -190 for register, -258 for leader.
	/// </summary>
	private void SetBtnDirectionEff(BTN_EFFECT_STATE state)
	{
		TweenAlpha tweenAlpha = null;
		TweenPosition tweenPos = FingerObj.GetComponent<TweenPosition>();

		FingerObj.gameObject.SetActive(true);

		if (state == BTN_EFFECT_STATE.REGISTER_BTN)
		{
			// 배치완료 - 손가락 
			m_BtnRegistEff.gameObject.SetActive(true);
			tweenAlpha = m_BtnRegistEff;
			tweenPos.from = new Vector3(294f, -190f, 0f);
			tweenPos.to = new Vector3(308f, -190f, 0f);
		}
		else if (state == BTN_EFFECT_STATE.LEADER_BTN)
		{
			// 리더설정 - 손가락
			m_BtnLeaderEff.gameObject.SetActive(true);
			tweenAlpha = m_BtnLeaderEff;
			tweenPos.from = new Vector3(294f, -258f, 0f);
			tweenPos.to = new Vector3(308f, -258f, 0f);
		}

		// The alpha swings between 1 and 0.5 over 0.6 s per leg, and the finger ping-pongs over
		// 0.4 s.
		tweenAlpha.from = 1.0f;
		tweenAlpha.to = 0.5f;
		tweenAlpha.style = UITweener.Style.PingPong;
		tweenAlpha.duration = 0.6f;

		tweenPos.style = UITweener.Style.PingPong;
		tweenPos.duration = 0.4f;
	}

	/// <summary>
	/// Public entry to the pick flow, also called by name from Invoke and from message-box
	/// callbacks. Each call starts a new coroutine for the current m_PickState, except that a
	/// pending Close flag swallows one call and is then cleared.
	/// </summary>
	public void ProcessPickState()
	{
		if (bClose == true)
		{
			bClose = false;
			return;
		}

		this.StartCoroutine(ProcessPickStateCo());
	}

	// 에너미 슬롯 꾸미기 동기화 코루틴
    private IEnumerator ProcessPickStateCo()
	{
		// Runs one step per call: the switch handles the current state, and isRepeat triggers
		// another call right away for stages that need no input. MY_BAN_PICK_1 and the party-pick
		// stages 4, 6, 8 and 10 leave isRepeat false until their deck is done, and
		// THIRD_ENEMY_OPEN_11 never sets it. The flow then waits for the register button
		// (OnClickRegistComplete) or a popup callback to call ProcessPickState.
		Debuger.Log("ProcessPickState  curPickState : " + m_PickState);

		// Input stays blocked until this step ends; the blocker is lowered at the end of the
		// coroutine, before a repeat call raises it again.
		noTouchPanel.SetActive(true);

		this.StopCoroutine(m_enemyDeck.UpdateEnemySlotCo());

		// Short pause between a slot-reveal animation and the list appearing.
		float delayActiveScroll = 0.1f;
		bool isRepeat = false;

		switch ( m_PickState)
		{
			case NobDefine.PICKSTATE.START_0:
			{
				// Advanced first, so OpenMak below reveals the MY_BAN_PICK_1 marks and the next
				// call lands in the ban-pick case.
				SetNextPickState();

				SetBtnRegist(BTN_REGIST_STATE.REGISTER_COMPLETE);
				SetBtnReaderChange(BTN_LEADER_STATE.READER_REGISTER_START);

				// 나의 밴 오픈
				yield return this.StartCoroutine(m_myDeck.OpenMak(m_PickState));

				yield return new WaitForSeconds(delayActiveScroll);
				SetSetMoveSlide_CharScroll(true);

				// 밴 리스트
				SetCharScroll_BanDeck();

				SetActiveCharScroll(true);

				// Points at the register button, which the player presses to finish bans.
				SetBtnDirectionEff(BTN_EFFECT_STATE.REGISTER_BTN);
			}
			break;

			case NobDefine.PICKSTATE.MY_BAN_PICK_1:
			{
				// 나의 밴픽 완료 - 확인팝업 후 1차 밴픽 완료 대기
				if (!IsFullContaninDeck(NobDefine.FIERCE_ATTACK_DECK_TYPE.BAN, NobDefine.DECK_POS.FRONT, NobDefine.DECK_POS.LEFT) && !isBanPopupConfirm)
				{
					// Shown when the FRONT..LEFT ban slots are not all filled and the player has
					// not yet agreed to go on; the popup's confirm callback sets isBanPopupConfirm
					// and re-runs this case.
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5746"),
					CommonTable.GetFontSize(CommonTable.FONT_SIZE.T_26), this.gameObject, "CallBackBanPickPopUp", null, "CloseWindow");
				}
				else
				{
					// Reached with every ban slot filled or after confirmation: the list closes,
					// the enemy panel updates, and the flow advances one state and repeats.
					SetActiveBtnDirectionEff(false);

					CommonMsgBox.close();
					SetActiveCharScroll(false);

					//★ 밴 픽 끝난 이후 적 방어덱을 봐야함

					// 밴픽한 상대 오픈
					yield return this.StartCoroutine(m_enemyDeck.UpdateEnemySlotCo());
					this.SetNextPickState();

					isBanPopupConfirm = false;
					isRepeat = true;
				}
			}
			break;

			case NobDefine.PICKSTATE.ENEMY_BAN_OPEN_2:
			{
				// 밴픽한 상대 오픈
				yield return this.StartCoroutine(m_enemyDeck.UpdateEnemySlotCo());
				this.SetNextPickState();

				isRepeat = true;
			}
			break;

			case NobDefine.PICKSTATE.FIRST_ENEMY_OPEN_3:
			{
				yield return this.StartCoroutine(m_enemyDeck.UpdateEnemySlotCo());
				this.SetNextPickState();

				//★★ 적 1차덱 오픈 이후 팀배치 해야함
				SetBtnDirectionEff(BTN_EFFECT_STATE.REGISTER_BTN);

				isRepeat = true;
			}
			break;

			case NobDefine.PICKSTATE.FIRST_MY_PARTY_PICK_4:
			{
				// 1차 공격팀 선공개 되었을 시점
				if (m_charScrollView != null && !m_charScrollView.gameObject.activeSelf)
				{
					// First call of this stage, with the list hidden: reveals my first-deck slots
					// and shows the attack list. A later call, with the list visible, checks
					// FRONT..BACK of the first attack deck and advances only when all are filled;
					// otherwise it shows a toast.
					SetActiveBtnDirectionEff(false);

					//1차 파티 픽 대기 - 내 1차 슬롯 오픈 후 캐릭터 리스트 보여주기
					yield return this.StartCoroutine(m_myDeck.OpenMak(NobDefine.PICKSTATE.FIRST_MY_PARTY_PICK_4));

					yield return new WaitForSeconds(delayActiveScroll);

					// 공격덱 스크롤 표시
					SetCharScroll_AttackDeck();
					// The attack list is built only in this stage; later pick stages show it again
					// without rebuilding, and UpdateCheckSlots keeps its checkmarks current.
					SetActiveCharScroll(true);
					SetSetMoveSlide_CharScroll(true);
				}
				else
				{
					// 슬롯이 모두 채워졌을 때 다음 단계로
					if (IsFullContaninDeck(NobDefine.FIERCE_ATTACK_DECK_TYPE.ATTACK, NobDefine.DECK_POS.FRONT, NobDefine.DECK_POS.BACK))
					{
						this.SetNextPickState();
						isRepeat = true;
					}
					else
					{
						CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5757"));
					}
				}
			}
			break;

			case NobDefine.PICKSTATE.FIRST_ENEMY_OPEN_5:
			{
				// Hiding the list here lets the next stage take its opening branch, which is
				// chosen by the list being inactive.
				SetActiveBtnDirectionEff(false);

				//★★ 적 1차덱 오픈 이후 팀배치 해야함
				m_charScrollView.gameObject.SetActive(false);

				yield return this.StartCoroutine(m_enemyDeck.UpdateEnemySlotCo());
				SetBtnDirectionEff(BTN_EFFECT_STATE.REGISTER_BTN);

				this.SetNextPickState();
				isRepeat = true;
			}
			break;

			case NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_6:
			{
				// The second deck is filled over two stages: this one checks positions FRONT
				// through LEFT, and SECOND_MY_PARTY_PICK_8 checks RIGHT through BACK;
				// GetCurrentPickingDeck maps both stages to DECK_ATTACK_FIERCEBATTLE_2.
				if (m_charScrollView != null && !m_charScrollView.gameObject.activeSelf)
				{
					SetActiveBtnDirectionEff(false);

					// 2차 슬롯 오픈
					yield return this.StartCoroutine(m_myDeck.OpenMak(NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_6));

					yield return new WaitForSeconds(delayActiveScroll);

					SetActiveCharScroll(true);
					SetSetMoveSlide_CharScroll(true);
				}
				else
				{
					// 슬롯이 모두 채워졌을 때 다음 단계로
					if (IsFullContaninDeck(NobDefine.FIERCE_ATTACK_DECK_TYPE.ATTACK, NobDefine.DECK_POS.FRONT, NobDefine.DECK_POS.LEFT))
					{
						this.SetNextPickState();
						isRepeat = true;
					}
					else
					{
						CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5757"));
					}
				}
			}
			break;

			case NobDefine.PICKSTATE.SECOND_ENEMY_OPEN_7:
			{
				SetActiveBtnDirectionEff(false);

				yield return this.StartCoroutine(m_enemyDeck.UpdateEnemySlotCo());
				
				// Hidden after the enemy update, so SECOND_MY_PARTY_PICK_8 reveals its slots on
				// its first call.
				SetActiveCharScroll(false);

				this.SetNextPickState();
				isRepeat = true;
			}
			break;

			case NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_8:
			{
				if (m_charScrollView != null && !m_charScrollView.gameObject.activeSelf)
				{
					SetActiveBtnDirectionEff(false);

					// 2차 나머지 슬롯 보이도록 처리
					yield return this.StartCoroutine(m_myDeck.OpenMak(NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_8));

					yield return new WaitForSeconds(delayActiveScroll);

					SetActiveCharScroll(true);
					SetSetMoveSlide_CharScroll(true);
				}
				else
				{
					// 슬롯이 모두 채워졌을 때 다음 단계로
					if (IsFullContaninDeck(NobDefine.FIERCE_ATTACK_DECK_TYPE.ATTACK, NobDefine.DECK_POS.RIGHT, NobDefine.DECK_POS.BACK))
					{
						this.SetNextPickState();
						isRepeat = true;
					}
					else
					{
						CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5757"));
					}
				}
			}
			break;

			case NobDefine.PICKSTATE.THIRD_ENEMY_OPEN_9:
			{
				SetActiveBtnDirectionEff(false);

				// Hidden before the enemy update, so THIRD_MY_PARTY_PICK_10 takes its opening
				// branch when reached.
				SetActiveCharScroll(false);

				yield return this.StartCoroutine(m_enemyDeck.UpdateEnemySlotCo());

				//★★ 적 3차덱 오픈 이후 팀배치 해야함
				SetBtnDirectionEff(BTN_EFFECT_STATE.REGISTER_BTN);	

				this.SetNextPickState();
				isRepeat = true;
			}
			break;

			case NobDefine.PICKSTATE.THIRD_MY_PARTY_PICK_10:
			{
				if (m_charScrollView != null && !m_charScrollView.gameObject.activeSelf)
				{
					SetActiveBtnDirectionEff(false);

					// 3차 슬롯 보이도록 처리
					yield return this.StartCoroutine(m_myDeck.OpenMak(NobDefine.PICKSTATE.THIRD_MY_PARTY_PICK_10));

					yield return new WaitForSeconds(delayActiveScroll);

					SetActiveCharScroll(true);
					SetSetMoveSlide_CharScroll(true);
				}
				else
				{
					// 슬롯이 모두 채워졌을 때 다음 단계로
					if (IsFullContaninDeck(NobDefine.FIERCE_ATTACK_DECK_TYPE.ATTACK, NobDefine.DECK_POS.FRONT, NobDefine.DECK_POS.BACK))
					{
						this.SetNextPickState();
						isRepeat = true;
					}
					else
					{
						CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5757"));
					}
				}
			}
			break;
			

			case NobDefine.PICKSTATE.THIRD_ENEMY_OPEN_11:
			{
				// From here the register button reads as game start, and the next press reaches
				// COMPLETE_12.
				SetActiveBtnDirectionEff(false);

				// 팀배치 이후 스타트버튼 노출
				SetBtnRegist(BTN_REGIST_STATE.GAME_START);

				SetActiveCharScroll(false);

				yield return this.StartCoroutine(m_enemyDeck.UpdateEnemySlotCo());
				
				// 리더설정 손가락 표시
				SetBtnDirectionEff(BTN_EFFECT_STATE.LEADER_BTN);

				this.SetNextPickState();
				
				// 그냥 보냈을때 자동 리더 설정된 값 빼놓기
				for (int i=0; i < 3; i++)
				{
					// Snapshots the leaders of attack decks 1 to 3, counted from
					// DECK_ATTACK_FIERCEBATTLE_1, so that COMPLETE_12 can tell whether the player
					// changed any.
					NobDefine.DECK_NUM deck = (NobDefine.DECK_NUM)(i + (int)NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1);
					listBackUpLeaderNum.Add(WorldData.Instance.m_playerData.GetDeck(deck).DeckLeader);
				}
			}
			break;

			case NobDefine.PICKSTATE.COMPLETE_12:
			{
				// 리더 변경했냐 확인
				if (IsChangeLeader())
				{
					// Reached when IsChangeLeader finds all three leaders still equal to the
					// snapshot: a confirmation popup calls ProcessPickState again. IsChangeLeader
					// has already emptied the snapshot, so that second call gets false and goes to
					// the countdown.
					isStartBattleConfirm = true;
					CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("UiText_5759"),
					CommonTable.GetFontSize(CommonTable.FONT_SIZE.T_26), this.gameObject, "ProcessPickState", null, "CloseWindow");
				}
				else
				{
					// With END set, the click handlers ignore input from now on.
					m_PickState = NobDefine.PICKSTATE.END;
					SetActiveBtnDirectionEff(false);
					CommonMsgBox.close();
					SetStartLabel();
				}
			}
			break;
		}

		noTouchPanel.SetActive(false);

		if (isRepeat)
		{
			// Starts a fresh coroutine for the new state after this one has lowered its blocker.
			ProcessPickState();
		}
	}

	private bool IsChangeLeader()
	{
		// Counts decks whose current leader equals the snapshot and returns true only when all
		// three match, meaning no leader was changed. It clears the snapshot on every call, so a
		// second call without a new snapshot finds 0 matches and returns false.
		int compairIndex = 0;
		for (int i = 0; i < listBackUpLeaderNum.Count; i++)
		{
			NobDefine.DECK_NUM deck = (NobDefine.DECK_NUM)(i + (int)NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1);
			if (listBackUpLeaderNum[i] == WorldData.Instance.m_playerData.GetDeck(deck).DeckLeader)
			{
				compairIndex++;
			}
		}

		listBackUpLeaderNum.Clear();

		if (compairIndex == 3)
		{
			return true;
		}

		return false;
	}

	// 시작버튼 이후 3초뒤 맹시결전 화면으로 이동
	private void SetStartLabel()
	{
		// Blocks input for the whole countdown and hides the VS effect's parent before showing the
		// timer.
		noTouchPanel.SetActive(true);
		m_vsEffect.transform.parent.gameObject.SetActive(false);
		m_LabelstartTime.gameObject.SetActive(true);
		this.StartCoroutine(StartLabelCo());
	}

	private IEnumerator StartLabelCo()
	{
		// With startBattleTime 3 the loop runs for i = 3, 2, 1, 0: it shows 3, 2 and 1 one second
		// apart, sends the start request at i = 0, then waits one more second before lowering the
		// blocker.
		for (int i = startBattleTime; i >= 0; i--)
		{
			if (i <= 0)
			{
				OnClickStart();
			}
			else
			{
				m_LabelstartTime.text = i.ToString();
			}

			yield return new WaitForSeconds(1f);
		}

		noTouchPanel.SetActive(false);
	}

	// 배치완료 버튼 텍스트
	private void SetBtnRegist(BTN_REGIST_STATE state)
	{
		if (state == BTN_REGIST_STATE.REGISTER_COMPLETE)
		{
			// 배치완료
			m_Label_BtnRegistSucces.text = LanguageManager.GetText("UiText_5744");
		}
		else if (state == BTN_REGIST_STATE.GAME_START)
		{
			// 게임시작
			m_Label_BtnRegistSucces.text = LanguageManager.GetText("UiText_5114");
		}
	}

	// 리더설정변경 버튼 텍스트
	private void SetBtnReaderChange(BTN_LEADER_STATE state)
	{
		// Stored before SetBtnLeaderDepth runs, because that method reads this field rather than
		// its argument.
		m_LeaderRegist_State = state;
		SetBtnLeaderDepth(state);

		if (state == BTN_LEADER_STATE.READER_REGISTERING)
		{
			// 리더설정취소
			m_Label_BtnLeaderChange.text = LanguageManager.GetText("UiText_220");
			
		}
		else
		{
			// 리더설정 변경
			m_Label_BtnLeaderChange.text = LanguageManager.GetText("00077");
			
		}
	}

	private void SetNextPickState()
	{
		// Moves to the PICKSTATE member whose value is one higher, so the switch stages depend on
		// the enum values being consecutive in flow order.
		m_PickState = m_PickState + 1;
	}

	public bool IsFullContaninDeck(NobDefine.FIERCE_ATTACK_DECK_TYPE deckType, NobDefine.DECK_POS startDeckPos, NobDefine.DECK_POS endDeckPos)
	{
		// Returns true only when every position from startDeckPos to endDeckPos, inclusive by enum
		// value, exists in the chosen dictionary and holds a value above zero. BAN checks my
		// panel's ban slots; any other type checks the attack deck for the current stage. Example:
		// a range of two positions gives count 1, so the second filled position brings
		// emptyDeckCnt to 2 and returns true; a missing or zero position returns false at once.
		Dictionary<NobDefine.DECK_POS, int> banPickDeck = null;
		if ( NobDefine.FIERCE_ATTACK_DECK_TYPE.BAN == deckType )
		{
			banPickDeck = m_myDeck.m_BanChars;
		}
		else
		{
			NobDefine.DECK_NUM deckNum = GetCurrentPickingDeck();
			var deck = WorldData.Instance.m_playerData.GetDeck(deckNum);
			banPickDeck = deck.CharacterList;
		}

		int emptyDeckCnt = 0;
		int count = (int)endDeckPos - (int)startDeckPos;
		for ( int i = (int)startDeckPos ; i <= (int)endDeckPos ; i++)
		{
			if ( banPickDeck.ContainsKey( (NobDefine.DECK_POS)(i) ) )
			{
				if (0 >= banPickDeck[(NobDefine.DECK_POS)(i)])
				{
					// 비어있는 슬롯이 있음
					return false;
				}
				else
				{
					emptyDeckCnt++;
					if ( emptyDeckCnt >= (count + 1))
					{
						// 구간의 슬롯이 모두 채워짐
						return true;
					}
				}
			}
			else
			{
				return false;
			}
		}

		return false;
	}

	private void OnClickLeaderChange()
	{
		// 스타트 버튼 눌렀을 경우 제어
		if (m_PickState == NobDefine.PICKSTATE.END)
		{
			return;
		}

		// 리더 설정 할 수 있는 단계 이전에는 스톱
		if ((int)m_PickState <= (int)NobDefine.PICKSTATE.THIRD_ENEMY_OPEN_11)
		{
			// Leader editing is open only for states after THIRD_ENEMY_OPEN_11 other than END,
			// which was ruled out above.
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_5758"));
			return;
		}

		// 리더 설정 변경 / 변경 종료
		if (m_LeaderRegist_State == BTN_LEADER_STATE.READER_REGISTER_START)
		{
			// UI 변화만
			SetBtnReaderChange(BTN_LEADER_STATE.READER_REGISTERING);
			// Shows the dark overlay; OnClickDark is ignored in this mode, so only this button
			// leaves it.
			SetPartySettingState(PARTY_STATE.LEADERCHANGE);
		}
		else if (m_LeaderRegist_State == BTN_LEADER_STATE.READER_REGISTERING)
		{
			SetBtnReaderChange(BTN_LEADER_STATE.READER_REGISTER_START);
			SetPartySettingState(PARTY_STATE.NONE);

			SetActiveBtnDirectionEff(false);
			// Moves the hint back to the register button, which now starts the game.
			SetBtnDirectionEff(BTN_EFFECT_STATE.REGISTER_BTN);
		}
	}

	private void SetBtnLeaderDepth(BTN_LEADER_STATE state)
	{
		// Reads m_LeaderRegist_State rather than the argument: while leader editing, the button
		// goes to depth 61 and its label and pulse sprite to 62, otherwise 15 and 16.
		if (m_LeaderRegist_State == BTN_LEADER_STATE.READER_REGISTER_START)
		{
			m_BtnLeaderChange.transform.GetComponent<UIWidget>().depth = 15;
			m_BtnLeaderChange.transform.Find("Label").GetComponent<UIWidget>().depth = 16;
			m_BtnLeaderChange.transform.Find("TweenSprite").GetComponent<UIWidget>().depth = 16;
		}
		else
		{
			m_BtnLeaderChange.transform.GetComponent<UIWidget>().depth = 61;
			m_BtnLeaderChange.transform.Find("Label").GetComponent<UIWidget>().depth = 62;
			m_BtnLeaderChange.transform.Find("TweenSprite").GetComponent<UIWidget>().depth = 62;
		}
	}

	// 배치 완료
	private void OnClickRegistComplete()
	{
		// 스타트 전 밴픽처리 단계 or 스타트버튼 눌렀을 경우 제어
		if ((int)m_PickState <= (int)NobDefine.PICKSTATE.START_0 || m_PickState == NobDefine.PICKSTATE.END)
		{
			// Each allowed press re-runs the current stage, which in pick stages checks the deck
			// and advances when it is full.
			return;
		}
		
		// 진행중인 이펙트는 빠르게 출력 시키고 다음으로
		ProcessPickState();
	}

	private void OnClickDark()
	{
		// Tapping the overlay drops the selected character; outside END and leader editing it also
		// returns to NONE mode.
		m_selectedCharData = null;

		// 스타트 버튼 눌렀을 경우 제어
		if (m_PickState == NobDefine.PICKSTATE.END)
		{
			return;
		}

		// 리더설정을 누르고 빠져나가는 것은 방지
		if(m_LeaderRegist_State == BTN_LEADER_STATE.READER_REGISTERING)
		{
			return;
		}

		SetPartySettingState(PARTY_STATE.NONE);
	}

	// 파티편성 상태 변경
	public void SetPartySettingState( PARTY_STATE state)
	{
		// Every mode change goes through here so that the overlay stays in step with m_curState.
		m_curState = state;
		UpdateState();
	}

	// 캐릭터 상태에 따른 UI 처리
	private void UpdateState()
	{
		if (m_curState.Equals(PARTY_STATE.NONE))
		{
			m_RegistDark.gameObject.SetActive(false);
		}
		else if (m_curState.Equals(PARTY_STATE.REGISTER))
		{
			m_RegistDark.gameObject.SetActive(true);
		}
		else if (m_curState.Equals(PARTY_STATE.LEADERCHANGE))
		{
			m_RegistDark.gameObject.SetActive(true);
		}
	}

	// 캐릭터 슬롯 선택 시
	private void OnClickCharSlot(GameObject obj)
	{
		// 스타트 버튼 눌렀을 경우 제어
		if (m_PickState == NobDefine.PICKSTATE.END)
		{
			return;
		}

		// The tapped list slot becomes m_selectedCharData. In ban stages and attack stages up to
		// THIRD_MY_PARTY_PICK_10, the panel's AtutoSetBanSlot or AtutoSetAttackSlot is called at
		// once and the mode drops back to NONE; in later stages REGISTER mode and the overlay stay
		// on.
		m_selectedCharData = obj.GetComponent<SlotData>().GetCharData();
		SetPartySettingState(PARTY_STATE.REGISTER);

		if ( (int)m_PickState <= (int)NobDefine.PICKSTATE.MY_BAN_PICK_1 )
		{
			//밴 픽 자동적용
			m_myDeck.AtutoSetBanSlot();
			SetPartySettingState(PARTY_STATE.NONE);
		}
		else if ((int)m_PickState <= (int)NobDefine.PICKSTATE.THIRD_MY_PARTY_PICK_10)
		{
			//편성 팀 자동적용
			m_myDeck.AtutoSetAttackSlot();
			SetPartySettingState(PARTY_STATE.NONE);
		}
	}

	public NobDefine.DECK_NUM GetCurrentPickingDeck()
	{
		// Maps stage ranges to the deck being filled: up to MY_BAN_PICK_1 none, up to
		// FIRST_ENEMY_OPEN_5 deck 1, up to SECOND_MY_PARTY_PICK_8 deck 2, up to
		// THIRD_ENEMY_OPEN_11 deck 3, and None again for any later state.
		NobDefine.DECK_NUM deckNum = NobDefine.DECK_NUM.None;

		if ((int)m_PickState <= (int)NobDefine.PICKSTATE.MY_BAN_PICK_1)
		{
			deckNum = NobDefine.DECK_NUM.None;
		}
		else if ((int)m_PickState <= (int)NobDefine.PICKSTATE.FIRST_ENEMY_OPEN_5)
		{
			deckNum = NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1;
		}
		else if ((int)m_PickState <= (int)NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_8)
		{
			deckNum = NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_2;
		}
		else if ((int)m_PickState <= (int)NobDefine.PICKSTATE.THIRD_ENEMY_OPEN_11)
		{
			deckNum = NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_3;
		}

		return deckNum;
	}

	public bool ProcessClickSlot(NobDefine.FIERCE_ATTACK_DECK_TYPE deckType, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS deckPos, SlotData slotData)
	{
		// Handles a tap on a deck slot according to m_curState. Returns true only when a REGISTER
		// placement is refused because the character's group is already in use; every other path
		// returns false.
		bool isAlreadyEnter = false;

		if (m_curState.Equals(PARTY_STATE.NONE))
		{
			// In NONE mode a filled slot is emptied; ban slots are keyed by group index, attack
			// slots by the character's dbIndex.
			CharData data = slotData.GetCharData();
			if (data != null)
			{
				if ((int)deckType == (int)NobDefine.FIERCE_ATTACK_DECK_TYPE.BAN)
				{
					RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL, deckType, deckNum, deckPos, data.tableData.groupIndex);
				}
				else
				{
					RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL, deckType, deckNum, deckPos, data.dbIndex);
				}
			}
		}
		else if (m_curState.Equals(PARTY_STATE.REGISTER))
		{
			if (null != slotData)
			{
				// Refuses a character whose group, or its paired group, is already in my bans or
				// in any of my three attack decks.
				if (IsContainGroupIndex(m_selectedCharData.tableData.groupIndex))
				{
					CommonMsgBox.ShowToastMessageByStringKey("ToastMsg_8002");
					return true;
				}

				if ((int)deckType == (int)NobDefine.FIERCE_ATTACK_DECK_TYPE.BAN)
				{
					RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD, deckType, deckNum, deckPos, m_selectedCharData.tableData.groupIndex);
				}
				else
				{
					RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD, deckType, deckNum, deckPos, m_selectedCharData.dbIndex);
				}
			}

			// REGISTER mode ends after one placement attempt, whether or not a slot was given.
			SetPartySettingState(PARTY_STATE.NONE);
		}
		else if (m_curState.Equals(PARTY_STATE.LEADERCHANGE))
		{
			CharData data = slotData.GetCharData();
			if (data != null)
			{
				RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, deckType, deckNum, deckPos, data.dbIndex);
			}
		}

		return isAlreadyEnter;
	}
	private bool IsContainGroupIndex(int groupIndex)
	{
		// Uses the same 690 and 1 pairing as CheckScrollBanChars. Zero entries are skipped both in
		// the ban slots and in the attack decks; attack entries hold character indices, so each is
		// turned into a group through GetCharByDataIndex before comparing.
		int sameGroupIndex = 0;

		if (groupIndex == 690)
		{
			sameGroupIndex = 1;
		}
		else if (groupIndex == 1)
		{
			sameGroupIndex = 690;
		}
		else
		{
			sameGroupIndex = groupIndex;
		}

		// 밴영역
		var deck_pos_banpick_enumerer = m_myDeck.m_BanChars.GetEnumerator();
		while (deck_pos_banpick_enumerer.MoveNext())
		{
			if (0 != deck_pos_banpick_enumerer.Current.Value && (deck_pos_banpick_enumerer.Current.Value == groupIndex || deck_pos_banpick_enumerer.Current.Value == sameGroupIndex))
			{
				return true;
			}
		}

		for (int deckNum = (int)NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1; deckNum <= (int)NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_3; deckNum++)
		{
			DeckInfo deckInfo = WorldData.Instance.m_playerData.GetDeck((NobDefine.DECK_NUM)deckNum);
			var deck_pos_attack_enumerer = deckInfo.CharacterList.GetEnumerator();

			// 공격영역 
			while (deck_pos_attack_enumerer.MoveNext())
			{
				if (0 != deck_pos_attack_enumerer.Current.Value && (WorldData.Instance.m_playerData.GetCharByDataIndex(deck_pos_attack_enumerer.Current.Value).tableData.groupIndex == groupIndex
					|| WorldData.Instance.m_playerData.GetCharByDataIndex(deck_pos_attack_enumerer.Current.Value).tableData.groupIndex == sameGroupIndex))
				{
					return true;
				}
			}
		}

		return false;
	}

	//덱 세팅 적용
	private void RequestDeckSetting(noblesse.Define.TeamSettingType type, NobDefine.FIERCE_ATTACK_DECK_TYPE deckType, NobDefine.DECK_NUM duckNum, NobDefine.DECK_POS deckPos, int idx)
	{
		// Changes are applied to local data directly through the OnResponseDeck* methods; delete
		// and add also play a UI sound, while leader select plays none.
		if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL))
		{
			SoundManager.Instance.PlayUISound("ui_charequip", 0f, 1f);
			OnResponseDeckDel(deckType, duckNum, deckPos, idx);
		}
		else if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD))
		{
			SoundManager.Instance.PlayUISound("ui_charreleasae", 0f, 1f);
			OnResponseDeckAdd(deckType, duckNum, deckPos, idx);
		}
		else if (type.Equals(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT))
		{
			OnResponseDeckLeader(deckType, duckNum, deckPos, idx);
		}
	}

	public void OnResponseDeckDel(NobDefine.FIERCE_ATTACK_DECK_TYPE deckType, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int idx)
	{
		// Zero marks an empty slot throughout; a ban slot is cleared only if its position already
		// exists in the dictionary.
		if ((int)deckType == (int)NobDefine.FIERCE_ATTACK_DECK_TYPE.BAN)
		{
			if (m_myDeck.m_BanChars.ContainsKey(posNum))
			{
				m_myDeck.m_BanChars[posNum] = 0;
			}
		}
		else
		{
			WorldData.Instance.m_playerData.GetDeck(deckNum).CharacterList[posNum] = 0;
			if (posNum == NobDefine.DECK_POS.FRONT)
			{
				// 리더가 제거되었을때 혹은 리더가 취소되었을 때
				WorldData.Instance.m_playerData.GetDeck(deckNum).DeckLeader = 0;
			}

		}

		// Rebuilds scroll checkmarks from the current bans and decks.
		UpdateCheckSlots();
	}

	private void OnResponseDeckAdd(NobDefine.FIERCE_ATTACK_DECK_TYPE deckType, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int Idx)
	{
		// Ban slots store the group index passed in, and only at positions that already exist.
		if ((int)deckType == (int)NobDefine.FIERCE_ATTACK_DECK_TYPE.BAN)
		{
			if (m_myDeck.m_BanChars.ContainsKey(posNum))
			{
				// 밴
				m_myDeck.m_BanChars[posNum] = Idx;
			}

		}
		else
		{
			// SetDeckData stores the character index; a character placed at FRONT also becomes the
			// deck leader.
			WorldData.Instance.m_playerData.SetDeckData(deckNum, posNum, Idx);
			DeckInfo info = WorldData.Instance.m_playerData.GetDeck(deckNum);
			if (posNum == NobDefine.DECK_POS.FRONT)
			{
				// 앞 슬롯에 배치되면 리더로 설정
				WorldData.Instance.m_playerData.SetDeckLeader(deckNum, posNum);
			}

			// Counts filled positions in this deck and marks each in the list. Once the deck holds
			// 2 characters in SECOND_MY_PARTY_PICK_6, or 4 in any other stage, the hint moves to
			// the register button and SetSetMoveSlide_CharScroll(false) is called.
			var enumer2 = info.CharacterList.GetEnumerator();

			int findCharCount = 0;

			while (enumer2.MoveNext())
			{
				if (enumer2.Current.Value > 0)
				{
					findCharCount++;
					m_charScrollView.SetSlotClick(enumer2.Current.Value, true);
				}
			}

			if (m_PickState == NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_6)
			{
				if (2 <= findCharCount)
				{
					SetBtnDirectionEff(BTN_EFFECT_STATE.REGISTER_BTN);
					SetSetMoveSlide_CharScroll(false);
				}
			}
			else
			{
				if (4 <= findCharCount)
				{
					SetBtnDirectionEff(BTN_EFFECT_STATE.REGISTER_BTN);
					SetSetMoveSlide_CharScroll(false);
				}
			}

		}

		UpdateCheckSlots();
	}

	public void OnResponseDeckLeader(NobDefine.FIERCE_ATTACK_DECK_TYPE deckType, NobDefine.DECK_NUM deckNum, NobDefine.DECK_POS posNum, int Idx)
	{
		// Sets the leader position on the deck and redraws the leader markers on my panel.
		WorldData.Instance.m_playerData.SetDeckLeader(deckNum, posNum);
		m_myDeck.UpdateLeaderDraw();
	}

	private void CheckDeckLeader(NobDefine.DECK_NUM deckNum)
	{
		if (!WorldData.Instance.m_playerData.IsValidDeckLeder(deckNum))
		{
			DeckInfo info = WorldData.Instance.m_playerData.GetDeck(deckNum);
			var enumer = info.CharacterList.GetEnumerator();
			while (enumer.MoveNext())
			{
				if (enumer.Current.Value > 0)
				{
					RequestDeckSetting(noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT, NobDefine.FIERCE_ATTACK_DECK_TYPE.ATTACK, deckNum, enumer.Current.Key, enumer.Current.Value);
					break;
				}
			}
		}
	}

	public void UpdateCheckSlots()
	{
		// Clears all checkmarks first, then marks every ban entry by group and every nonzero
		// attack entry by character index across decks 1 to 3.
		m_charScrollView.CharacterSlotCheckOFF();

		// 밴 체크
		foreach (var data in m_myDeck.m_BanChars)
		{
			m_charScrollView.SetSlotClickByGroupID(data.Value, true);
		}
		

		// 공격덱 체크
		for (int i = (int)NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1; i <= (int)NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_3; i++)
		{
			NobDefine.DECK_NUM deckNum = (NobDefine.DECK_NUM)i;
			DeckInfo info = WorldData.Instance.m_playerData.GetDeck(deckNum);
			var enumer = info.CharacterList.GetEnumerator();
			while (enumer.MoveNext())
			{
				if (enumer.Current.Value != 0)
				{
					m_charScrollView.SetSlotClick(enumer.Current.Value, true);
				}
			}
		}
	}

	// 매칭 화면 확정
	private void OnClickStart()
	{
		//양팀 정보 
		noblesse.Req req = new noblesse.Req();
		// Builds the start request from local state: attack_team holds my three attack decks with
		// their leaders, and defense_team holds the enemy's DECK_FIERCEBATTLE_1 to 3. target_step
		// is one past the logged battles, so with 2 log entries it is 3.
		req.protocol = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_START;
		req.ferocious_battlefield_start = new noblesse.Packet.FerociousBattlefieldStart.Req();
		req.ferocious_battlefield_start.attack_team = new noblesse.Packet.FerociousBattlefieldStart.Req.TeamData();
		req.ferocious_battlefield_start.defense_team = new noblesse.Packet.FerociousBattlefieldStart.Req.TeamData();
		req.ferocious_battlefield_start.target_step = WorldData.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.battle_log.Count + 1;

		List<noblesse.Common.MyTeamInfo> charsInfo = new List<noblesse.Common.MyTeamInfo>();
		List<noblesse.Common.MyTeamInfo> enemyCharsInfo = new List<noblesse.Common.MyTeamInfo>();

		for (int i = 0; i < 3; i++)
		{
			noblesse.Common.MyTeamInfo myTmpTeamInfo = new noblesse.Common.MyTeamInfo();
			noblesse.Common.MyTeamInfo enemyTmpTeamInfo = new noblesse.Common.MyTeamInfo();

			NobDefine.DECK_NUM myDeckNum = (NobDefine.DECK_NUM)(i + (int)NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1);
			// Enemy decks are indexed from DECK_FIERCEBATTLE_1 and mine from
			// DECK_ATTACK_FIERCEBATTLE_1, each offset by i.
			NobDefine.DECK_NUM enemyDeckNum = (NobDefine.DECK_NUM)(i + (int)NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1 );

			myTmpTeamInfo.team_idx = (int)myDeckNum;
			enemyTmpTeamInfo.team_idx = (int)enemyDeckNum;

			DeckInfo myDeck = WorldData.Instance.m_playerData.GetDeck(myDeckNum);
			DeckInfo enemyDeck = WorldData.Instance.m_enemyData.GetDeck(enemyDeckNum);

			myTmpTeamInfo.leader_uid = myDeck.DeckLeader;
			enemyTmpTeamInfo.leader_uid = enemyDeck.DeckLeader;

			List<int> myCharacterList = new List<int>();
			List<int> enemyCharacterList = new List<int>();

			var enumerMy = myDeck.CharacterList.GetEnumerator();

			while (enumerMy.MoveNext())
			{
				// Empty positions with value zero are left out of hero_list, so a deck with 3 of 4
				// positions filled sends 3 entries.
				if (enumerMy.Current.Value != 0)
				{
					Debuger.Log("My AttackDeck To Server : " + enumerMy.Current.Value);
					myCharacterList.Add(enumerMy.Current.Value);
				}
			}

			myTmpTeamInfo.hero_list.AddRange(myCharacterList);

			charsInfo.Add(myTmpTeamInfo);
			Debuger.Log("------------------------------------------------------------");

			var enumerEnemy = enemyDeck.CharacterList.GetEnumerator();

			while (enumerEnemy.MoveNext())
			{
				if (enumerEnemy.Current.Value != 0)
				{
					Debuger.Log("Eneymy AttackDeck To Server  " + enumerEnemy.Current.Value);
					enemyCharacterList.Add(enumerEnemy.Current.Value);
				}
			}

			enemyTmpTeamInfo.hero_list.AddRange(enemyCharacterList);

			enemyCharsInfo.Add(enemyTmpTeamInfo);
		}

		//양팀 
		req.ferocious_battlefield_start.attack_team.TeamInfo.AddRange(charsInfo);
		req.ferocious_battlefield_start.defense_team.TeamInfo.AddRange(enemyCharsInfo);

		Dictionary<NobDefine.DECK_POS, int> myReserveDeck =  WorldData.Instance.m_playerData.m_fierceBattleData.myDeffenceReserveDeck;
		List<int> enemyReserveDeck = WorldData.Instance.m_enemyData.m_fierceBattleData.enemyReserveDeck;
		List<int> myReserveHeroIdxs = new List<int>();

		List<int> enemyReserveHeroIdxs = new List<int>();

		// My reserve list has exactly four entries, for DECK_POS 1 to 4, with 0 at any position
		// missing from my reserve deck. The enemy side uses its stored list when it is non-empty,
		// else four zeros.
		for (int i = 0; i < 4; i++)
		{
			NobDefine.DECK_POS posNum = (NobDefine.DECK_POS)(i + 1);

			if (myReserveDeck != null && myReserveDeck.ContainsKey(posNum))
			{
				myReserveHeroIdxs.Add(myReserveDeck[posNum]);
			}
			else
			{
				myReserveHeroIdxs.Add(0);
			}
			enemyReserveHeroIdxs.Add(0);
		}
		req.ferocious_battlefield_start.attack_team.spare_team_info.AddRange(myReserveHeroIdxs);

		if (enemyReserveDeck != null && enemyReserveDeck.Count > 0)
		{
			req.ferocious_battlefield_start.defense_team.spare_team_info.AddRange(enemyReserveDeck);
		}
		else
		{
			req.ferocious_battlefield_start.defense_team.spare_team_info.AddRange(enemyReserveHeroIdxs);
		}

		//밴정보 
		Dictionary<NobDefine.DECK_POS, int> myDeniedDeck = m_myDeck.m_BanChars;
		List<int> enemyDeniedDeck = WorldData.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.target_team.ban_hero_group_list;
		List<int> myDeniedHeroIdxs = new List<int>();

		List<int> enemyDeniedHeroIdxs = new List<int>();

		// Bans follow the same pattern with two positions: mine come from the panel's ban slots,
		// the enemy's from target_team.ban_hero_group_list, falling back to two zeros.
		for (int i = 0; i < 2; i++)
		{
			NobDefine.DECK_POS posNum = (NobDefine.DECK_POS)(i + 1);

			if (myDeniedDeck != null && myDeniedDeck.ContainsKey(posNum))
			{
				myDeniedHeroIdxs.Add(myDeniedDeck[posNum]);
			}
			else
			{
				myDeniedHeroIdxs.Add(0);
			}
			enemyDeniedHeroIdxs.Add(0);
		}
		req.ferocious_battlefield_start.attack_team.denied_team_info.AddRange(myDeniedHeroIdxs);

		if (enemyDeniedDeck != null && enemyDeniedDeck.Count > 0)
		{
			req.ferocious_battlefield_start.defense_team.denied_team_info.AddRange(enemyDeniedDeck);
		}
		else
		{
			req.ferocious_battlefield_start.defense_team.denied_team_info.AddRange(enemyDeniedHeroIdxs);
		}

		// Success and failure replies both arrive at ResponseFierceBattleStart.
		NetworkManager.Instance.Send(req, ResponseFierceBattleStart, ResponseFierceBattleStart);
	}

	private void ResponseFierceBattleStart(noblesse.Ack res)
	{
		// On SUCCESS, an empty enemy deck ends the round as a forced win; failing that, an empty
		// deck of mine ends it as a forced loss. Only when none of the six decks is empty is the
		// battle scene loaded. The enemy check runs first, so if both sides have an empty deck the
		// result is a win.
		if (res.result.Equals(noblesse.Result.tag.SUCCESS))
		{
			if (WorldData.Instance.m_enemyData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1) ||
				WorldData.Instance.m_enemyData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2) ||
				WorldData.Instance.m_enemyData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3))
			{

				// 적진 해당 덱이 하나라도 비었을 경우 
				isForceMyWin = true;
				OnStaminaBattleEnd();
			}
			else if (WorldData.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1) ||
					WorldData.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_2) ||
					WorldData.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_3))
			{
				// 내 공격덱이 하나라도 비었을 경우 
				isForceMyWin = false;
				OnStaminaBattleEnd();
			}
			else
			{
				//친구배틀 풀기
				WorldData.Instance.m_enemyData.SetDeckNum(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1);
				WorldData.Instance.m_playerData.m_StageData.IsFriendBattle = false;

				int battleLogIndex = WorldData.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.battle_log.Count;

				// The stage index is 8001 plus the number of logged battles, giving 8003 after two
				// battles; the same value is written to last and recent info, and the scene name
				// is then read back from the last info.
				WorldData.Instance.m_playerData.m_StageData.SetLastInfo(noblesse.Define.DungeonMode.CHAOS_MODE, 8001 + battleLogIndex);
				WorldData.Instance.m_playerData.m_StageData.SetRecentInfo(noblesse.Define.DungeonMode.CHAOS_MODE, 8001 + battleLogIndex);

				string sceneName = WorldData.Instance.m_playerData.m_StageData.GetCurModeInfo().LastInfo.sceneName;

				IndicatorManager.Instance.show(false, false);

				this.StartCoroutine(WorldData.Instance.LoadScene(sceneName, true));
			}
		}
		else if (res.result.Equals(noblesse.Result.tag.PVP_MATCH_NOT_USER))
		{
			//맹시결전 기믹으로 인한 턴강제종료 
			if (WorldData.Instance.m_enemyData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1) ||
				WorldData.Instance.m_enemyData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_2) ||
				WorldData.Instance.m_enemyData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_3))
			{
				isForceMyWin = true;
			}

			// Here the own-deck check runs after the enemy check, so with empty decks on both
			// sides the result is a loss; if neither side has an empty deck, isForceMyWin keeps
			// its current value.
			if (WorldData.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_1) ||
					WorldData.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_2) ||
					WorldData.Instance.m_playerData.GetDeckEmpty(NobDefine.DECK_NUM.DECK_ATTACK_FIERCEBATTLE_3))
			{
				isForceMyWin = false;
			}

			OnStaminaBattleEnd();
		}
		else if (res.result.Equals(noblesse.Result.tag.INVALID_FEROCIOUS_BATTLE_TEAM))
		{
			// 뭔가 문제가 생겻을 때
			OnClickBackButton();
			// The screen is closed first, then the error message is shown.
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_812"), null, "CloseWindow");
		}
		else
		{
			// Any other result goes to the shared network error handler.
			NetworkManager.Instance.OnHandleNetworkError(res);
			return;
		}
	}

	public void PlayVSEffect()
	{
		// Restarts every particle system under the VS object from time zero with emission on, so
		// repeated calls replay the effect from its start.
		this.m_vsEffect.SetActive(true);

		var list = m_vsEffect.transform.GetComponentsInChildren<ParticleSystem>();

		for (int i = 0; i < list.Length; i++)
		{
			list[i].gameObject.SetActive(true);
			list[i].time = 0.0f;
			list[i].Play(true);
			ParticleSystem.EmissionModule emiss = list[i].emission;
			emiss.enabled = true;
		}
		
	}

	private void OnStaminaBattleEnd()
	{
		// 맹시결전은 리모트 연결이 무의미해서 강제 승리여부만 세팅함
		noblesse.Req req = new noblesse.Req();
		// Reports the round as 2 wins and 0 losses when isForceMyWin is true, or 0 wins and 2
		// losses otherwise.
		req.protocol = noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_END;
		req.ferocious_battlefield_end = new noblesse.Packet.FerociousBattlefieldEnd.Req();
		req.ferocious_battlefield_end.round_win = isForceMyWin ? 2 : 0;
		req.ferocious_battlefield_end.round_lose = isForceMyWin ? 0 : 2;

		NetworkManager.Instance.Send(req, OnReciveEnd, OnReciveEnd); 
	}

	protected void OnReciveEnd(noblesse.Ack res)
	{
		// On success, adds the honor and blason points from the reply and shows either a win
		// message with the opponent's nickname or a loss message. It then clears the battle info
		// and defence deck; the message box's callback runs OnClickBackButton to close the screen.
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			PlayerData pData = WorldData.Instance.m_playerData;

			pData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.Point_PVP, res.ferocious_battlefield_end.honor_point);
			
			// 맹시결전 문장 리워드
			pData.m_CurrencyData.UpdateCurrencyPlus(NobDefine.ITEM_TYPE.PowerWarfareReward , res.ferocious_battlefield_end.blason_point);


			string sumText = string.Empty;

			if (isForceMyWin)
			{
				sumText = string.Format(LanguageManager.GetText("UiText_5761"), WorldData.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info.target_nick_name);
			}
			else
			{
				sumText = LanguageManager.GetText("UiText_5763");
			}

			CommonMsgBox.ShowMsgBox(sumText, this.gameObject, "OnClickBackButton");
		
			WorldData.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info = null;
			WorldData.Instance.m_playerData.m_fierceBattleData.ResetDeck();

		}
		else
		{
			NetworkManager.Instance.OnHandleNetworkError(res);
			return;
		}
		
	}
}
