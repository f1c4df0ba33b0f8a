/*
 * Runs a scripted, step-by-step tutorial and a set of one-time content dialogues. SetNextStep
 * builds a queue of steps on first use, taking the step values after the player's saved step. It
 * then dequeues the next entry, records it on the player data and calls StartStep, which branches
 * on the step to load a scene, send a request, start a dialogue or point the tutorial UI at an
 * object. Every route out of a step goes through EndStep: a click, a dialogue finishing, a timed
 * Invoke, a network ack, OnLoadedLobby or OnEndGachaEffect. EndStep either saves the step to the
 * server and continues in OnSaveCallback, or calls SetNextStep at once. Index 2700 or an empty
 * queue leads to EndTutorial, while CheckContentTutorial shows per-content dialogues once, keyed
 * in player prefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NetWork;
using noblesse;
using static noblesse.Define;
using static noblesse.Packet.TutorialStageStart;
using static noblesse.Packet.SetTutorialLv;
using Ack = noblesse.Ack;
using Req = noblesse.Req;
using static noblesse.Packet;
using NobDefine;
using NobTableData;

/// <summary>
/// 튜토리얼 매니저
/// </summary>
public class TutorialManager : Singleton<TutorialManager> {

	#region Property
	/// <summary>
	/// 튜토리얼 진행을 보여줄 UI
	/// </summary>
	private TutorialUI	m_tutorialUI	= null;
	/// <summary>
	/// 진행할 튜토리얼의 리스트
	/// </summary>
	private Queue<TutorialTableData>	m_tutorialList;
	/// <summary>
	/// 현재 진행중인 튜토리얼의 데이터
	/// </summary>
	private TutorialTableData			m_curTutorialData;
	/// <summary>
	/// Backing field for UICamera; it is filled on first read and can also be replaced through the
	/// setter.
	/// </summary>
	private Camera						m_uiCamera;

	/// <summary>
	/// Several steps pass this camera to the indicator together with an object found under it, so
	/// the object path and this camera must refer to the same UI root.
	/// </summary>
	private Camera UICamera {
		get {
			// Unity's overloaded null check also treats a destroyed camera as null, so after a
			// scene reload the camera is looked up again by its path instead of returning the dead
			// reference.
			if( null == m_uiCamera ) {
				m_uiCamera = GameObject.Find( "UI Root/Camera_InGame").GetComponent<Camera>();
			}
			return m_uiCamera;
		}
		set {
			m_uiCamera = value;
		}
	}
	#endregion


	#region About Tutorial
	/// <summary>
	/// 마지막 튜토리얼 저장 여부
	/// </summary>
	/// <returns></returns>
	public bool IsAllComplete(){
		// Uses the same 2700 threshold as SetNextStep and OnSaveCallback. A saved step of 2699
		// gives false, and 2700 or any higher value gives true.
		return (int)Singleton<WorldData>.Instance.m_playerData.TutorialStep >= 2700;
	}

	/// <summary>
	/// 해당 일이 완료되었는가?
	/// </summary>
	/// <param name="step"></param>
	/// <returns></returns>
	public bool IsComplete( TUTORIAL_STEP step ) {
		// The enum comparison works on underlying values. TutorialStep is written when a step is
		// dequeued, not when it ends, so this also returns true for the step currently running.
		return Singleton<WorldData>.Instance.m_playerData.TutorialStep >= step;
	}
	/// <summary>
	/// 로비가 로드 된 후 호출됨
	/// </summary>
	public void OnLoadedLobby() {
		
		// Nothing is running before SetNextStep has dequeued a step, so a lobby load at that point
		// does not touch the tutorial.
		if( null == m_curTutorialData ) {
			return;
		}

		TUTORIAL_STEP tutoStep = (TUTORIAL_STEP)m_curTutorialData.tableIndex;
		// Only the IntoLobby steps finish here, because their StartStep branches load the Lobby
		// scene and the step can only end once that load reports back. If the step already ended
		// directly because a lobby manager existed, the current data has moved on and this check
		// no longer matches.
		if( tutoStep.Equals(TUTORIAL_STEP.IntoLobby2 ) ||
			tutoStep.Equals(TUTORIAL_STEP.IntoLobby3 ) ||
			tutoStep.Equals(TUTORIAL_STEP.IntoLobby4 ) ||
			tutoStep.Equals(TUTORIAL_STEP.IntoLobby5 ) ||
			tutoStep.Equals(TUTORIAL_STEP.IntoLobby6 ) ||
			tutoStep.Equals(TUTORIAL_STEP.IntoLobby7 ) ) {
			EndStep();
		}
	}
	/// <summary>
	/// 튜토리얼 UI를 로드
	/// </summary>
	private void LoadTutorialUI() {
		// Loads the prefab through the project's resource loader. The cast yields null if the
		// asset is not a GameObject.
		GameObject uiObj = ResourcesLoader.Load( "UI/Common/TutorialUI" ) as GameObject;
		// TutorialUI is added as a component at runtime to the fresh instance rather than taken
		// from the prefab. Callers only reach this while m_tutorialUI is null, so one instance is
		// kept at a time.
		m_tutorialUI = ((GameObject)Instantiate( uiObj )).AddComponent< TutorialUI >();
		m_tutorialUI.Init();
	}

	/// <summary>
	/// 현재 튜토리얼 스텝을 시작한다
	/// </summary>
	public void StartStep() {
		// Dispatches on the current step. A branch either calls EndStep directly, or wires
		// ClickCallback or DialogueCallback into a UI element, a timer, a movie, a request or an
		// external notification. A step value with no branch starts nothing here and advances only
		// if something else calls EndStep.
		TUTORIAL_STEP tutoStep = (TUTORIAL_STEP)m_curTutorialData.tableIndex;
		// The None step carries no action and is passed through immediately (saved first if the
		// table marks it isSave).
		if( tutoStep.Equals(TUTORIAL_STEP.None) ) {
			// 스킵
			EndStep();

		} else if( tutoStep.Equals(TUTORIAL_STEP.TutorialDungeon ) ) {
			// The first-time event fires before the scene load. This branch does not call EndStep
			// itself, so the step continues only when some other code ends it.
			Singleton<SDKManager>.Instance.LogFirstTimeEvent("adbrix_TutorialStart", null );
			// The same map index feeds both the recent-stage record and the scene lookup, so the
			// recorded stage and the loaded scene agree.
			int mapIdx = 100001;
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = DungeonMode.STORY_MODE;
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo( DungeonMode.STORY_MODE, mapIdx);    
			MapInfoData mapData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(mapIdx);
			StartCoroutine(Singleton<WorldData>.Instance.LoadScene(mapData.sceneName, true));
		} else if( tutoStep.Equals(TUTORIAL_STEP.Showintro2 ) ) {
			// ClickCallback is handed to the movie player as its callback, so that callback, not a
			// click on the tutorial UI, ends this step.
			Singleton<MovieManager>.Instance.PlayMovie( "Intro4.mp4", false, ClickCallback );
		
		} else if( tutoStep.Equals(TUTORIAL_STEP.Load ) ) {

			// Buff cost and flag are cleared, and story mode with stage 1 is recorded, before the
			// stage-start request goes out, so the dungeon scene reads clean values.
			Singleton<WorldData>.Instance.m_playerData.BuffCost						= 0;
			Singleton<WorldData>.Instance.m_playerData.BuffFlag						= Buff_Flag.None;
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo( DungeonMode.STORY_MODE, 1 );
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode			= DungeonMode.STORY_MODE;
			
			// Builds a TUTORIAL_STAGE_START request for stage 1 and stores a two-item reward list
			// on the player data beforehand. OnReciveTutorialDungeon ends the step on any ack
			// without reading it, so a failed response still advances the tutorial.
			Req req						= new Req();
			req.protocol				= Protocol.name.TUTORIAL_STAGE_START;
			req.tutorial_stage_start	= new TutorialStageStart.Req();
			req.tutorial_stage_start.stage_id	= 1;
			List< int > itemList		= new List<int> ();
			itemList.Add(2041001);
			itemList.Add(2041002);
			Singleton<WorldData>.Instance.m_playerData.SetStoryRewardList(itemList);
			NetworkManager.Instance.Send(	req, OnReciveTutorialDungeon );

		} else if( tutoStep.Equals(TUTORIAL_STEP.StartDungeon1 ) ) {
			// The black overlay is turned on before the load starts, and the indicator is hidden
			// afterwards. The step itself is ended from outside this branch.
			m_tutorialUI.SetActiveBlack( true );
			MapInfoData mapData	= Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(1);
			StartCoroutine(Singleton<WorldData>.Instance.LoadScene(mapData.sceneName, true));
			m_tutorialUI.SetActiveIndicator( false );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.IntoLobby2 ) ) {
			// Records stage 2 as the recent story stage and reserves the story-dungeon UI for when
			// the lobby opens. OnLoadedLobby ends the step after the scene load.
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo( DungeonMode.STORY_MODE, 2);    
			GotoMain( LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY );

		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickStoryBtn2 ) ) {
			// Any dialogue still showing from the previous step is hidden first, so it does not
			// cover the button the indicator points at.
			Singleton<DialogueManager>.Instance.Hide();
			GameObject btnObj = this.UICamera.transform.Find( "UnderArea/Lobby_StoryMode" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickAct1Btn2 ) ) {
			// The SelectAct window is opened directly rather than by the button from the previous
			// step. Its background is searched for by the "(Clone)" instance name that this open
			// creates, and the selected story index is set to 2, matching the recent stage set at
			// IntoLobby2.
			LobbyUIManager.Instance.Open(UI_Type.SelectAct);
			GameObject btnObj = this.UICamera.transform.Find( "window(SelectAct)(Clone)/BackGround" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			Singleton<WorldData>.Instance.m_playerData.m_StageData.m_storySelctedIndex = 2;

		} else if( tutoStep.Equals(TUTORIAL_STEP.LoadStageDelay2 ) ) {
			((WindowSelectAct)LobbyUIManager.Instance.GetLast().m_windowBase).OnClickCrousel();
			// The carousel click is made in code. The indicator is shown with no target, and the
			// step waits for the timer instead of a player click.
			m_tutorialUI.SetActiveIndicator( true );
			// Invoke calls the method by its string name, so renaming ClickCallback would leave
			// every timed step in this method without a continuation and throw no compile error.
			Invoke( "ClickCallback", 1f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickStage2Btn ) ) {
			// The StoryStageInfo window is expected on top by now; its enter button is found under
			// the in-game camera by path.
			GameObject btnObj = this.UICamera.transform.Find( "window(StoryStageInfo)(Clone)/btnEnter" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.NoticeClickParty1 ) ) {
			((WindowStoryStageInfo)LobbyUIManager.Instance.GetLast().m_windowBase).OnClickEnter();
			// Calls OnClickEnter on the top window, which is the button the previous step pointed
			// at, before pointing at the party button on the deck window. Several later steps
			// follow the same pattern: the action pointed at in one step is performed at the start
			// of the next.
			GameObject btnObj = this.UICamera.transform.Find( "window(DeckAndFrendSelect)(Clone)/Deck/btnParty" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);

		} else if( tutoStep.Equals(TUTORIAL_STEP.WaitFade1 ) ) {
			// Select_Type is set before the Character window opens, and the tutorial then waits
			// half a second on a timer instead of a click.
			EventLobbyCharacter.Instance.Select_Type			= CharInven_Type.PartyManager; 
			LobbyUIManager.Instance.Open(UI_Type.Character);
			m_tutorialUI.SetActiveIndicator( true );
			Invoke( "ClickCallback", 0.5f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.Talk2 ) ) {
			// Seventeen scripted lines are queued with localized texts. DialogueCallback fires
			// when the dialogue manager finishes the queue and ends the step, and the indicator is
			// hidden so it does not overlap the dialogue.
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 00000, 10681, 2, LanguageManager.GetText( "TutoTalk.301") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText( "TutoTalk.302") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText( "TutoTalk.303") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10671, 2, LanguageManager.GetText( "TutoTalk.304") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10671, 1, LanguageManager.GetText( "TutoTalk.305") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10671, 2, LanguageManager.GetText( "TutoTalk.306") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10671, 1, LanguageManager.GetText( "TutoTalk.307") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText( "TutoTalk.308") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10005, 10681, 1, LanguageManager.GetText( "TutoTalk.309") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10005, 10681, 2, LanguageManager.GetText( "TutoTalk.310") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText( "TutoTalk.311") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText( "TutoTalk.312") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText( "TutoTalk.313") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText( "TutoTalk.314") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText( "TutoTalk.315") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 2, LanguageManager.GetText( "TutoTalk.316") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10301, 10681, 1, LanguageManager.GetText( "TutoTalk.317") ) );
			Singleton<DialogueManager>.Instance.StartDialogue( dialogueList, DialogueCallback, 0.5f );
			m_tutorialUI.SetActiveIndicator(false);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.SelectFedor ) ) {
			// Points at the character slot for group 680 in the open character window. The window
			// on top must be an EventLobbyCharacter or the cast throws.
			m_tutorialUI.ShowNotice( "TutoTalk.318" );
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			m_tutorialUI.SetActiveIndicatorCharSlot(true, this.UICamera, charScript, 680, ClickCallback);

		} else if( tutoStep.Equals(TUTORIAL_STEP.AddParty1 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// A deck value of 0 counts as an empty front position. The 680 slot is only clicked
			// when the position is empty, so re-running the step with the front already filled
			// does not click a second time.
			if( Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter( DECK_NUM.DECK_MAIN, DECK_POS.FRONT ) == 0 ) {
				SlotData slot	= charScript.m_charScrollUI.GetCharacterSlotByGroupID(680);
				charScript.OnClickCharSlot(slot.gameObject);
			}
			m_tutorialUI.HideNotice();
			// Points at the first deck slot (slot_deck0), which is where the selected character is
			// placed in the next step.
			GameObject deckSlot	= charScript.transform.Find( "Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck0" ).gameObject;
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, deckSlot, ClickCallback);
		
		} else if( tutoStep.Equals(TUTORIAL_STEP.SelectWooikhan ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// If the front position is still 0, the step clicks slot_deck0 itself and so completes
			// the placement the previous step pointed at.
			if( Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter( DECK_NUM.DECK_MAIN, DECK_POS.FRONT ) == 0 ) {
				charScript.OnClickCharSlot(charScript.transform.Find( "Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck0" ).gameObject);
			}
			m_tutorialUI.ShowNotice( "TutoTalk.319" );
			m_tutorialUI.SetActiveIndicatorCharSlot(true, this.UICamera, charScript, 670, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.AddParty2 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Same pattern as AddParty1 for the LEFT position: group 670 is selected only while
			// that position is 0, and the indicator then moves to slot_deck1.
			if( Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter( DECK_NUM.DECK_MAIN, DECK_POS.LEFT ) == 0 ) {
				SlotData slot	= charScript.m_charScrollUI.GetCharacterSlotByGroupID(670);
				charScript.OnClickCharSlot(slot.gameObject);
			}
			m_tutorialUI.HideNotice();
			GameObject deckSlot	= charScript.transform.Find( "Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck1" ).gameObject;
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, deckSlot, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickBackBtn1 ) ) {
			// Completes the LEFT placement in code if it is still empty. The close button is then
			// found under "UI Root/Camera", while the indicator receives UICamera.
			if( Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter( DECK_NUM.DECK_MAIN, DECK_POS.LEFT ) == 0 ) {
				EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
				charScript.OnClickCharSlot(charScript.transform.Find( "Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck1" ).gameObject);
			}
			m_tutorialUI.HideNotice();
			GameObject ok	= GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickDungeonStart2 ) ) {
			// Closing the character window uncovers the DeckAndFrendSelect window, whose enter
			// button is then found by its clone path.
			LobbyUIManager.Instance.CloseWindow();
			GameObject btnObj = this.UICamera.transform.Find( "window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
					
		} else if( tutoStep.Equals(TUTORIAL_STEP.StartDungeon2 ) ) {
			((WindowDeckAndFrendSelect)LobbyUIManager.Instance.GetLast().m_windowBase).MoveTutorialDungeon(new int[]{2041002});
			// MoveTutorialDungeon has just been handed the single id 2041002, one of the two ids
			// stored as story rewards at the Load step. The indicator is hidden, and the step ends
			// from outside this branch.
			m_tutorialUI.SetActiveIndicator(false);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.IntoLobby3 ) ) {
			// Same flow as IntoLobby2 with stage 3. OnLoadedLobby ends the step after the Lobby
			// scene loads.
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo( DungeonMode.STORY_MODE, 3);    
			GotoMain( LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickStoryBtn3 ) ) {
			// Repeats ClickStoryBtn2 for the third stage round.
			Singleton<DialogueManager>.Instance.Hide();
			GameObject btnObj = this.UICamera.transform.Find( "UnderArea/Lobby_StoryMode" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickAct1Btn3 ) ) {
			// Repeats ClickAct1Btn2, but sets the selected story index to 3 to match IntoLobby3.
			LobbyUIManager.Instance.Open(UI_Type.SelectAct);
			GameObject btnObj = this.UICamera.transform.Find( "window(SelectAct)(Clone)/BackGround" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			Singleton<WorldData>.Instance.m_playerData.m_StageData.m_storySelctedIndex = 3;
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.LoadStageDelay3 ) ) {
			((WindowSelectAct)LobbyUIManager.Instance.GetLast().m_windowBase).OnClickCrousel();
			// Waits one second on a timer after the programmatic carousel click, as in
			// LoadStageDelay2.
			m_tutorialUI.SetActiveIndicator( true );
			Invoke( "ClickCallback", 1f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickStage3Btn ) ) {
			// Points at the stage enter button for the third round.
			GameObject btnObj = this.UICamera.transform.Find( "window(StoryStageInfo)(Clone)/btnEnter" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.NoticeSelectFriend ) ) {
			((WindowStoryStageInfo)LobbyUIManager.Instance.GetLast().m_windowBase).OnClickEnter();
			// Performs the pending enter click and ends at once. No indicator or dialogue is shown
			// for this step.
			EndStep();

		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickDungeonStart3 ) ) {
			// The deck window is already on top here, because OnClickEnter in the previous step
			// opened it.
			GameObject btnObj = this.UICamera.transform.Find( "window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.StartDungeon3 ) ) {
			((WindowDeckAndFrendSelect)LobbyUIManager.Instance.GetLast().m_windowBase).MoveTutorialDungeon(new int[]{2041002});
			// Same as StartDungeon2: the dungeon is entered with id 2041002 and the indicator is
			// hidden.
			m_tutorialUI.SetActiveIndicator(false);

		} else if( tutoStep.Equals(TUTORIAL_STEP.IntoLobby4 ) ) {
			// Same flow as IntoLobby2 with stage 4.
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo( DungeonMode.STORY_MODE, 4);    
			GotoMain( LOBBY_RESERVATION_UI_TYPE.DUNGEON_STORY );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.FrankenTalk1 ) ) {
			// The indicator is hidden before the four-line dialogue, and DialogueCallback ends the
			// step when the dialogue finishes.
			m_tutorialUI.SetActiveIndicator(false);
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.601") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.602") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.603") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.604") ) );
			Singleton<DialogueManager>.Instance.StartDialogue( dialogueList, DialogueCallback, 0.5f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickQuestButton ) ) {
			// This step and the steps down to ClickOutPost end immediately. Each is still saved in
			// EndStep if its table row has isSave set.
			EndStep();
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickAchievement ) ) {
			EndStep();
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickRewardButton ) ) {
			EndStep();
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickPostButton ) ) {
			EndStep();
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.WaitPostList ) ) {
			EndStep();
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickGetReward ) ) {
			EndStep();
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.WaitGetEffect ) ) {
			EndStep();
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickOutPost ) ) {
			EndStep();
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.IntoLobby5 ) ) {
			// If a lobby UI manager already exists, the step ends now. Otherwise the Lobby scene
			// is loaded with no reserved UI, and OnLoadedLobby ends the step.
			if( null != LobbyUIManager.Instance ) {
				EndStep();
			} else {
				GotoMain( LOBBY_RESERVATION_UI_TYPE.NONE );
			}

		} else if( tutoStep.Equals(TUTORIAL_STEP.FrankenTalk2 ) ) {
			// Ends immediately with no dialogue shown.
			EndStep();
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickCharacter ) ) {
			// Uses a full-path search from the scene root, whose camera part is the same object
			// UICamera resolves to.
			GameObject btnObj = GameObject.Find( "UI Root/Camera_InGame/UnderArea/Lobby_Character" );
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickSetParty ) ) {
			// Opens the Character window directly, then shows the notice with a second argument of
			// true and points at the party button inside the window's scroll UI.
			LobbyUIManager.Instance.Open(UI_Type.Character);
			GameObject btnObj = this.UICamera.transform.Find( "window(character)(Clone)/CharInvenScrollUI(Clone)/UnderPanel/Btn_Party" ).gameObject;
			m_tutorialUI.ShowNotice( "TutoTalk.613", true );
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickTakio ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Performs the party-manager action the previous step pointed at and ends at once
			// without waiting for input.
			charScript.OnClickBtnPartyManager();
			EndStep();

		} else if( tutoStep.Equals(TUTORIAL_STEP.AddParty3 ) ) {
			// Ends immediately with nothing shown.
			EndStep();

		} else if( tutoStep.Equals(TUTORIAL_STEP.NoticeLeaderSkillBtn ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// If the BACK position is 0, slot_deck3 is clicked first, so that position is filled
			// before the leader button is pointed at.
			if( Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter( DECK_NUM.DECK_MAIN, DECK_POS.BACK ) == 0 ) {
				charScript.OnClickCharSlot(charScript.transform.Find( "Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck3" ).gameObject);
			}
			m_tutorialUI.ShowNotice( "TutoTalk.621", true );
			GameObject btnObj = charScript.transform.Find( "Menu/OnTeamSetting/Button_LeaderChange" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.SetLeader ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Triggers the leader change the previous step pointed at, then points at slot_deck3.
			charScript.OnClickLeaderChange();
			m_tutorialUI.ShowNotice( "TutoTalk.622" );
			GameObject deckSlot	= charScript.transform.Find( "Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck3" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, deckSlot, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.LeaderSkillDesc1 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Clicks slot_deck3 without the empty check used in other steps. The indicator gets no
			// camera or target, only the callback, so the step moves on with the notice as the
			// only guide.
			charScript.OnClickCharSlot(charScript.transform.Find( "Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck3" ).gameObject);
			m_tutorialUI.ShowNotice( "TutoTalk.623", true );
			m_tutorialUI.SetActiveIndicator( true, null, null, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.LeaderSkillDesc2 ) ) {
			// A second notice-only step with the same target-less indicator.
			m_tutorialUI.ShowNotice( "TutoTalk.624", true );
			m_tutorialUI.SetActiveIndicator( true, null, null, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickBackBtn2 ) ) {
			m_tutorialUI.HideNotice();
			// The same BACK-position fill as in NoticeLeaderSkillBtn, repeated before the close
			// button is pointed at.
			if( Singleton<WorldData>.Instance.m_playerData.GetDeckCharacter( DECK_NUM.DECK_MAIN, DECK_POS.BACK ) == 0 ) {
				EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
				charScript.OnClickCharSlot(charScript.transform.Find( "Menu/OnTeamSetting/DeckInfo/deckPanel/slot_deck3" ).gameObject);
			}
			GameObject ok	= GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.FrankenTalk3 ) ) {
			// Closes the character window before the two-line dialogue.
			LobbyUIManager.Instance.CloseWindow();
			m_tutorialUI.SetActiveIndicator(false);
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.701") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.702") ) );
			Singleton<DialogueManager>.Instance.StartDialogue( dialogueList, DialogueCallback, 0.5f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickHanshinwoo1 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Points at the slot for group 300 in the character list.
			m_tutorialUI.SetActiveIndicatorCharSlot(true, this.UICamera, charScript, 300, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickStrengthen ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Clicks the group 300 slot that the previous step pointed at, then points at
			// Btn_Function_1 on the character info panel.
			SlotData slot	= charScript.m_charScrollUI.GetCharacterSlotByGroupID(300);
			charScript.OnClickCharSlot(slot.gameObject);
			m_tutorialUI.ShowNotice( "TutoTalk.703", true );
			GameObject btnObj = charScript.transform.Find( "Menu/OnCharacterInfo/HighUI/ButtonGroup/Btn_Function_1" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickMaterialIcon ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Opens enchanting first, so that the group 10110 slot is looked for in the list that
			// enchanting shows.
			charScript.OnClickBtnEnchant();
			SlotData slot	= charScript.m_charScrollUI.GetCharacterSlotByGroupID(10110);
			// If there is no 10110 slot, the enchant steps cannot proceed. SkipStep(5) then
			// dequeues five entries and starts the fifth, so the four in between never run or
			// save.
			if( null != slot ) {
				m_tutorialUI.ShowNotice( "TutoTalk.704" );
				m_tutorialUI.SetActiveIndicatorCharSlot(true, this.UICamera, charScript, 10110, ClickCallback);
			} else {
				m_tutorialUI.SetActiveIndicator( true );
				m_tutorialUI.HideNotice();
				// The current step is not passed through EndStep here, so it is not saved either.
				SkipStep( 5 );
			}

		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickStrengthenStart ) ) {
			m_tutorialUI.HideNotice();
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Selects the 10110 slot chosen in the previous step and then points at the strengthen
			// button. This branch expects that slot to exist; ClickMaterialIcon skips past this
			// step when it does not.
			SlotData slot	= charScript.m_charScrollUI.GetCharacterSlotByGroupID(10110);
			charScript.OnClickCharSlot(slot.gameObject);
			GameObject btnObj = charScript.transform.Find( "Menu/OnCharacterStrengthen/Button_Strengthen" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);

		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickMsgBox1 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			OnCharacterStrengtnen script	= charScript.GetStrengthenData();
			// Runs the enchant check, which is expected to raise the lobby popup whose right
			// button is then found under "UI Root/Camera/LobbyPopupBox".
			script.CheckCharacterEnchant();
			GameObject ok	= GameObject.Find("UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.WaitStrengthenEffect ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			OnCharacterStrengtnen script	= charScript.GetStrengthenData();
			// Starts the enchant directly and allows three seconds for its effect before
			// advancing.
			script.StartCharacterEnchant();
			m_tutorialUI.SetActiveIndicator( true );
			Invoke( "ClickCallback", 3f );

		} else if( tutoStep.Equals(TUTORIAL_STEP.FrankenTalk4 ) ) {
			// Hides the indicator and plays two lines; DialogueCallback ends the step.
			m_tutorialUI.SetActiveIndicator(false);
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.705") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.706") ) );
			Singleton<DialogueManager>.Instance.StartDialogue( dialogueList, DialogueCallback, 0.5f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickBackBtn3 ) ) {
			// Points at the top-bar close button, found under "UI Root/Camera".
			GameObject ok	= GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.FrankenTalk5 ) ) {
			// Closes the window the previous step pointed at, then plays two lines.
			LobbyUIManager.Instance.CloseWindow();
			m_tutorialUI.SetActiveIndicator(false);
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.711") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.712") ) );
			Singleton<DialogueManager>.Instance.StartDialogue( dialogueList, DialogueCallback, 0.5f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.SelectWooikhan2 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			m_tutorialUI.ShowNotice( "TutoTalk.713" );
			// Points at the group 670 slot, as in SelectWooikhan, this time for skill enchanting.
			m_tutorialUI.SetActiveIndicatorCharSlot(true, this.UICamera, charScript, 670, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickSkillStrengthen1 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Clicks the 670 slot, shows a notice and points at the skill enchant button on the
			// info panel.
			SlotData slot	= charScript.m_charScrollUI.GetCharacterSlotByGroupID(670);
			charScript.OnClickCharSlot(slot.gameObject);
			m_tutorialUI.ShowNotice( "TutoTalk.714", true );
			GameObject btnObj = charScript.transform.Find( "Menu/OnCharacterInfo/HighUI/ButtonGroup/Btn_SkillEnchant" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickSkillActive1 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Opens the skill enchant panel and then points at its Active1 slot.
			charScript.OnClickBtnSkillEnchant();
			m_tutorialUI.ShowNotice( "TutoTalk.715" );
			GameObject btnObj = charScript.m_trSkillEnchant.GetSlot(SKILL_TYPE.Active1).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.NoticeSkillStrengthen ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Selects the Active1 slot in code. The indicator has no target, and the notice
			// carries the message.
			charScript.m_trSkillEnchant.OnClickSlot( SKILL_TYPE.Active1 );
			m_tutorialUI.ShowNotice( "TutoTalk.716" );
			m_tutorialUI.SetActiveIndicator( true, null, null, ClickCallback);

		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickSkillStrengthen2 ) ) {
			m_tutorialUI.ShowNotice( "TutoTalk.717" );
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Points at the OK button of the skill strengthen panel.
			GameObject btnObj = charScript.transform.Find( "Menu/OnSkillStrengthen/BtnOK" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);

		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickAccept ) ) {
			m_tutorialUI.HideNotice();
			// The tutorial opens the Skill_Enchant confirmation popup itself, with this object as
			// the popup's target and "OnSendSkillUprade" as the method name, then points at its
			// right button.
			LobbyUIManager.Instance.m_lobbyPopupBox.Open( LOBBY_POPUP_TYPE.Skill_Enchant, false, this.gameObject, "OnSendSkillUprade", "", "", null, "Close");
			GameObject ok	= GameObject.Find("UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.WaitTalk) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Sends the skill upgrade directly through the panel and advances 1.5 seconds later on
			// a timer.
			charScript.m_trSkillEnchant.OnSendSkillUprade();
			m_tutorialUI.SetActiveIndicator( true );
			Invoke( "ClickCallback", 1.5f );

		} else if( tutoStep.Equals(TUTORIAL_STEP.FrankenTalk6 ) ) {
			// Two-line dialogue; DialogueCallback ends the step.
			m_tutorialUI.SetActiveIndicator(false);
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.718") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.719") ) );
			Singleton<DialogueManager>.Instance.StartDialogue( dialogueList, DialogueCallback, 0.5f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickBackBtn4 ) ) {
			// Points at the close button again.
			GameObject ok	= GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.FrankenTalk7 ) ) {
			// Closes the window and plays five lines.
			LobbyUIManager.Instance.CloseWindow();
			m_tutorialUI.SetActiveIndicator(false);
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.801") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.802") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.803") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.804") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.805") ) );
			Singleton<DialogueManager>.Instance.StartDialogue( dialogueList, DialogueCallback, 0.5f );
		
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickHanshinwoo2 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Points at the group 300 slot for the blood stone part.
			m_tutorialUI.SetActiveIndicatorCharSlot(true, this.UICamera, charScript, 300, ClickCallback);
			
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickBloodStone ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Selects group 300, then points at the blood stone slot. The "Slot(Clone)(Clone)"
			// name is the instance name the path must match.
			SlotData slot	= charScript.m_charScrollUI.GetCharacterSlotByGroupID(300);
			charScript.OnClickCharSlot(slot.gameObject);
			m_tutorialUI.ShowNotice( "TutoTalk.806", true );
			GameObject btnObj = charScript.transform.Find( "Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickBloodStoneIcon ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			GameObject slot	= charScript.transform.Find( "Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)" ).gameObject;
			// Clicks the blood stone slot. A null item means nothing is equipped, so the notice
			// points at item 13011002. Otherwise SkipStep(3) starts the third dequeued step and
			// passes over the equip steps.
			charScript.OnClickItemSlot(slot);
			if( null == slot.GetComponent<SlotData>().GetItemData() ){
				m_tutorialUI.ShowNotice( "TutoTalk.807" );
				m_tutorialUI.SetActiveIndicatorBloodStoneSlot(true, this.UICamera, charScript, 13011002, ClickCallback);
			}else{
				m_tutorialUI.SetActiveIndicator( true );
				m_tutorialUI.HideNotice();
				SkipStep( 3 );
			}
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickEquipBtn ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			GameObject slot	= charScript.transform.Find( "Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)" ).gameObject;
			// If the slot is still empty, item 13011002 is selected from the item list and the
			// select-stone button is pointed at. Otherwise SkipStep(2) starts the second dequeued
			// step.
			if( null == slot.GetComponent<SlotData>().GetItemData() ){
				SlotData itemSlot	= charScript.m_ItemScrollList.GetSlotByTableIndex(13011002);
				charScript.OnClickItemSlot(itemSlot.gameObject);
				GameObject btnObj = charScript.transform.Find( "Menu/OnCharacterInfo/HighUI/SelectStoneBox/Button" ).gameObject;
				m_tutorialUI.ShowNotice( "TutoTalk.808", true );
				m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			}else{
				m_tutorialUI.HideNotice();
				SkipStep( 2 );
			}
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickMsgBox2 ) ) {
			m_tutorialUI.HideNotice();
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			GameObject slot	= charScript.transform.Find( "Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)" ).gameObject;
			// The blood stone request is only sent while the slot is still empty, so a slot filled
			// in the meantime sends nothing. The indicator moves to the popup's right button
			// either way.
			if( null == slot.GetComponent<SlotData>().GetItemData() ){
				charScript.GetSelectStoneBox().RequestBloodStoneAction();
			}
			GameObject ok	= GameObject.Find("UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickBackBtn5 ) ) {
			EventLobbyCharacter charScript	= (EventLobbyCharacter)LobbyUIManager.Instance.GetLast().m_windowBase;
			GameObject slot	= charScript.transform.Find( "Menu/OnCharacterInfo/HighUI/BloodStoneBox/StoneObject/Slot(Clone)(Clone)" ).gameObject;
			// The equip is started only while the slot is still empty, then the top-bar close
			// button is pointed at.
			if( null == slot.GetComponent<SlotData>().GetItemData() ){
				charScript.GetSelectStoneBox().StartEquipItem();
			}
			m_tutorialUI.HideNotice();
			GameObject ok	= GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickBackBtn6 ) ) {
			m_tutorialUI.HideNotice();
			// Closes one window and points at the next close button.
			LobbyUIManager.Instance.CloseWindow();
			GameObject ok	= GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.IntoLobby6 ) ) {
			// When the lobby UI exists, it closes the top window and ends at once. Otherwise the
			// Lobby scene is loaded directly rather than through GotoMain, so reservationType
			// keeps its earlier value and OnLoadedLobby ends the step.
			if( null != LobbyUIManager.Instance ) {
				LobbyUIManager.Instance.CloseWindow();
				EndStep();
			} else {
				StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby",true));
			}

		} else if( tutoStep.Equals(TUTORIAL_STEP.FrankenTalk8 ) ) {
			// Two-line dialogue ending in DialogueCallback.
			m_tutorialUI.SetActiveIndicator(false);
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.901") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 00000, 1, LanguageManager.GetText( "TutoTalk.902") ) );
			Singleton<DialogueManager>.Instance.StartDialogue( dialogueList, DialogueCallback, 0.5f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickShopBtn ) ) {
			// Points at the lobby shop button, found by full path.
			GameObject btnObj = GameObject.Find("UI Root/Camera_InGame/UnderArea/Lobby_Shop");
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickGachaBtn ) ) {
			// Opens the Shop window directly and waits half a second before continuing.
			LobbyUIManager.Instance.Open(UI_Type.Shop);
			m_tutorialUI.SetActiveIndicator( true );
			Invoke( "ClickCallback", 0.5f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.WaitGachaList ) ) {
			EventLobbyShop gachaScript	= (EventLobbyShop)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Looks for the shop entry with table index 102. If it is missing or has no free uses
			// left (remainFreeCount <= 0), SkipStep(4) starts the fourth dequeued step; with 1
			// free use left, the entry is pointed at instead.
			GameObject btnObj = gachaScript.FindSlotByTableIndex(102);
			if( null == btnObj || btnObj.GetComponent<ShopInfoData>().ShopItemData.remainFreeCount <= 0 ) {
				SkipStep( 4 );
			} else {
				m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
			}

		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickMsgBox3 )) {
			EventLobbyShop gachaScript	= (EventLobbyShop)LobbyUIManager.Instance.GetLast().m_windowBase;
			GameObject btnObj = gachaScript.FindSlotByTableIndex(102);
			// Sends the purchase for the entry pointed at in WaitGachaList and then points at the
			// popup's right button.
			gachaScript.PurchaseItemRequestByData(btnObj.GetComponent<ShopInfoData>().ShopItemData);
			GameObject ok	= GameObject.Find("UI Root/Camera/LobbyPopupBox/BG_Round_100/Btn_Right");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.WaitGachaEffect ) ) {
			EventLobbyShop gachaScript	= (EventLobbyShop)LobbyUIManager.Instance.GetLast().m_windowBase;
			// Checks the purchase and shows the indicator without a callback. The step ends only
			// when OnEndGachaEffect is called.
			gachaScript.CheckPurchaseItem();
			m_tutorialUI.SetActiveIndicator( true );

		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickAcceptBtn ) ) {
			// The result's OK button is found on the gacha popup singleton, under its first result
			// entry.
			GameObject btnObj = PopupGacha.instance.transform.Find( "List/char1(Clone)/Result/highUI/BtnOk" ).gameObject;
			m_tutorialUI.SetActiveIndicator( true, this.UICamera, btnObj, ClickCallback);
						
		} else if( tutoStep.Equals(TUTORIAL_STEP.ClickBackBtn7 ) ) {
			// Closes the gacha popup itself and then points at the shop's close button.
			PopupGacha.instance.Close();
			GameObject ok	= GameObject.Find("UI Root/Camera/TopArea/TOP_Title/btnClose");
			m_tutorialUI.SetActiveIndicator(true, this.UICamera, ok, ClickCallback);
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.IntoLobby7 ) ) {
			// With the lobby UI present, the window is closed, the tutorial-clear quest count is
			// raised and the step ends. Otherwise the lobby loads with no reserved UI and
			// OnLoadedLobby ends the step; the quest count is raised only on the direct branch.
			if( null != LobbyUIManager.Instance ) {
				LobbyUIManager.Instance.CloseWindow();
				Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount( Quest_ActionType.QUEST_TYPE_TUTORIAL_CLEAR );
				EndStep();
			} else {
				GotoMain( LOBBY_RESERVATION_UI_TYPE.NONE );
			}

		} else if( tutoStep.Equals(TUTORIAL_STEP.FrankenTalk9 ) ) {
			// Hides the whole tutorial UI rather than just the indicator, before the last three
			// lines.
			m_tutorialUI.SetActive(false);
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.911") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.912") ) );
			dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.913") ) );
			Singleton<DialogueManager>.Instance.StartDialogue( dialogueList, DialogueCallback, 0.5f );
			
		} else if( tutoStep.Equals(TUTORIAL_STEP.TutorialEnd ) ) {
			// Goes straight to SetNextStep without EndStep, so this step is never saved.
			// SetNextStep then ends the tutorial if the index is at least 2700 or the queue is
			// empty.
			SetNextStep();
		}
	}
	/// <summary>
	/// 현재 튜토리얼 스텝을 종료한다
	/// </summary>
	public void EndStep( Action<Ack> callback = null) {
		// 특정 튜토리얼은 저장을 해야 한다
		if( null != m_curTutorialData && m_curTutorialData.isSave ) {
			// The step is saved only when its table row sets isSave. The request carries the
			// current table index, and the sequence continues when the ack reaches the callback.
			Req req	= new Req();
			req.protocol			= Protocol.name.SET_TUTORIAL_LV;
			req.set_tutorial_lv		= new SetTutorialLv.Req();
			req.set_tutorial_lv.tutorial_lv	= m_curTutorialData.tableIndex;
			// A caller-supplied callback replaces OnSaveCallback, and then nothing advances the
			// sequence unless that callback does.
			if( null == callback ) {
				callback = OnSaveCallback;
			}
			NetworkManager.Instance.Send(	req, callback );
		// 저장할 필요가 없다
		} else {
			// Without a save the next step starts synchronously inside this call. This includes
			// the case where no step is current yet, in which SetNextStep begins from the queue's
			// head.
			SetNextStep();
		}
	}

	/// <summary>
	/// 다음 튜토리얼 스텝으로 진행한다
	/// </summary>
	private void SkipStep( int skipCount ) {
		// Dequeues skipCount entries and keeps the last one as current; with 3, the third entry
		// starts. The queue must hold at least skipCount entries, because Queue.Dequeue throws
		// InvalidOperationException when it is empty.
		for( int i = 0; i < skipCount; ++i ) {
			m_curTutorialData = m_tutorialList.Dequeue();
		}

		// Only the local player data is updated; neither the skipped entries nor the landing one
		// is sent to the server here.
		Singleton<WorldData>.Instance.m_playerData.TutorialStep	= (TUTORIAL_STEP)m_curTutorialData.tableIndex;

		// Makes sure the UI exists before StartStep uses it.
		if( null == m_tutorialUI ) {
			LoadTutorialUI();
		}
		// 튜토리얼 시작
		StartStep();
	}

	/// <summary>
	/// 튜토리얼 진행 저장 후 호출 됨
	/// </summary>
	/// <param name="res"></param>
	private void OnSaveCallback( Ack res ) {
		// 마지막 튜토리얼 일 때는 더이상 진행 안 함
		if( m_curTutorialData.tableIndex < 2700 ) {
			SetNextStep();
		} else if( m_curTutorialData.tableIndex == 2700 ) {
			Singleton<SDKManager>.Instance.LogFirstTimeEvent("adbrix_TutorialFinish", null );
		}
	}
	/// <summary>
	/// 튜토리얼을 종료
	/// </summary>
	private void EndTutorial() {
		// Sends level 2700 regardless of the current step, hides the tutorial UI if one exists,
		// and notifies the lobby manager right away without waiting for the ack.
		Req req					= new Req();
		req.protocol			= Protocol.name.SET_TUTORIAL_LV;
		req.set_tutorial_lv		= new SetTutorialLv.Req();
		req.set_tutorial_lv.tutorial_lv	= 2700;
		// The ack comes back through OnSaveCallback, whose branches depend on m_curTutorialData,
		// not on this request's value.
		NetworkManager.Instance.Send( req, OnSaveCallback );

		if( m_tutorialUI != null ) {
			m_tutorialUI.SetActive( false);
		}
		LobbyUIManager.Instance.EndTutorialAction();
	}

	/// <summary>
	/// 다음 튜토리얼 스텝으로 진행한다
	/// </summary>
	public void SetNextStep() {
		// The queue is built once, on the first call, from the saved step, so a resumed player
		// continues after the step last recorded on the player data.
		if( m_tutorialList == null ) {
			LoadTutorialList(Singleton<WorldData>.Instance.m_playerData.TutorialStep );
		}

		if( null == m_tutorialUI ) {
			LoadTutorialUI();
		}

		// On the first call no step is current, so the end checks are skipped and the head of the
		// queue starts.
		if( null != m_curTutorialData ) {
			// 튜토리얼 종료
			if( m_curTutorialData.tableIndex >= 2700 || m_tutorialList.Count <= 0 ) {
				EndTutorial();
				return;
			}
		}

		m_curTutorialData = m_tutorialList.Dequeue();

		// Records the new step locally before it starts, which is also why IsComplete returns true
		// for the running step.
		Singleton<WorldData>.Instance.m_playerData.TutorialStep	= (TUTORIAL_STEP)m_curTutorialData.tableIndex;

		if( null == m_tutorialUI ) {
			LoadTutorialUI();
		}
		// 튜토리얼 시작
		StartStep();
	}

	/// <summary>
	/// 튜토리얼 UI를 가지고 온다
	/// </summary>
	/// <returns></returns>
	public TutorialUI GetTutorialUI() {
		// Gives callers the tutorial UI and creates it on demand.
		if( null == m_tutorialUI ) {
			LoadTutorialUI();
		}
		return m_tutorialUI;
	}

	/// <summary>
	/// 진행할 튜토리얼의 리스트를 로드 한다
	/// </summary>
	/// <param name="lastClearStep"></param>
	private void LoadTutorialList( TUTORIAL_STEP lastClearStep) {
		// A new queue replaces any earlier one.
		m_tutorialList	= new Queue<TutorialTableData>();
			
		// Enum.GetValues returns the values sorted by their underlying numbers, so the queue runs
		// in numeric step order. Every value at or below the saved step is left out; for example,
		// a saved step of 1000 leaves out 1000 and everything below it.
		foreach( TUTORIAL_STEP step in System.Enum.GetValues(typeof(TUTORIAL_STEP)) ) {
			// 이미 클리어한 튜토리얼은 큐에 넣지 않는다
			if( step <= lastClearStep ) {
				continue;
			}
			// 테이블에서 튜토리얼 데이터를 가지고 온다
			TutorialTableData data	= Singleton<WorldData>.Instance.m_tableLoader.GetTutorialData(step);
			// 테이블에 등록이 되어 있지 않는다면 튜토 진행은 하되 저장을 하지 않도록 한다
			if( null == data ) {
				// A step with no table row still runs, but as a synthetic entry with isSave false,
				// so EndStep never saves it.
				data	= new TutorialTableData();
				data.isSave		= false;
				data.isSkip		= false;
				data.tableIndex	= (int)step;
			}
			m_tutorialList.Enqueue( data );
		}
	}
	/// <summary>
	/// 다이얼로그 진행이 끝날 경우에 호출 될 콜백 메소드
	/// </summary>
	private void DialogueCallback() {
		// Used as the completion callback for every tutorial dialogue in StartStep.
		EndStep();
	}

	/// <summary>
	/// Called by the indicator, the movie player and, by string name, by timed Invoke calls, so its
	/// name must stay as it is.
	/// </summary>
	private void ClickCallback() {
		EndStep();
	}

	/// <summary>
	/// Runs on any stage-start response; the Ack is not read before the step ends.
	/// </summary>
	private void OnReciveTutorialDungeon( Ack res ) {
		EndStep();
	}

	#endregion

	#region For Content Tutorial
	/// <summary>
	/// 컨텐츠 이용 시 진행하는 튜토리얼
	/// </summary>
	public void CheckContentTutorial( TUTORIAL_CONTENT contentType ) {

		// The prefs key joins a prefix with the enum's integer value; a content type with value 3
		// gives "TutoContent3".
		string strTutoContent	= "TutoContent" + (int)contentType;
		// 0 is the default for a key that was never written, so each content type gets its
		// dialogue once per stored prefs.
		if( BetterPlayerPrefs.GetInt( strTutoContent, 0 ).Equals( 0 ) ) {
			Queue< DialogueTableData >	dialogueList	= new Queue<DialogueTableData>();
			
			// A content type with no branch below still schedules an empty dialogue queue and
			// marks its key as shown.
			if( contentType.Equals( TUTORIAL_CONTENT.CharacterCompose) ) {
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1101") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1102") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1103") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1104") ) );

			} else if( contentType.Equals( TUTORIAL_CONTENT.CharacterEvolution ) ) {
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1201") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1202") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1203") ) );
			} else if( contentType.Equals( TUTORIAL_CONTENT.BloodstoneStrengthen ) ) {
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1401") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1402") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1403") ) );
			} else if( contentType.Equals( TUTORIAL_CONTENT.BloodStoneEvolution ) ) {
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1501") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1502") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1503") ) );
			} else if( contentType.Equals( TUTORIAL_CONTENT.PVPDUNGEON ) ) {
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1601") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1602") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1603") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1604") ) );
			} else if( contentType.Equals( TUTORIAL_CONTENT.WAVEDUNGEON ) ) {
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1701") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1702") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1703") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1704") ) );
			} else if( contentType.Equals( TUTORIAL_CONTENT.TOWERDUNGEON ) ) {
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1801") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1802") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1803") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1804") ) );
			} else if( contentType.Equals( TUTORIAL_CONTENT.SECRETDUNGEON ) ) {
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1901") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1902") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1903") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.1904") ) );
			} else if( contentType.Equals( TUTORIAL_CONTENT.DAILYDUNGEON ) ) {
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.2001") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.2002") ) );
				dialogueList.Enqueue( new DialogueTableData( Dialogue_Type.Talk, 10024, 0, 1, LanguageManager.GetText( "TutoTalk.2003") ) );
			}
			// The dialogue starts after a 0.5 second delay. The key is written inside the
			// coroutine, not here.
			StartCoroutine(ShowContentDialogue( 0.5f, dialogueList, strTutoContent ) );
		}
	}
	private IEnumerator ShowContentDialogue( float delay, Queue<DialogueTableData> list, string key ) {
		// If this object is disabled or destroyed during the wait, Unity stops the coroutine, the
		// key stays 0 and the dialogue comes back next time.
		yield return new WaitForSeconds( delay );
		// No completion callback is passed, so content dialogues never touch the main step
		// sequence.
		Singleton<DialogueManager>.Instance.StartDialogue( list, null, 0.5f, 0.5f, false, true );
		// The key is set right after the dialogue starts, so closing it early still counts as
		// shown.
		BetterPlayerPrefs.SetInt( key, 1 );
	}

	/// <summary>
	/// 인트로 이후 처리 될 로비 이동 메소드
	/// </summary>
	/// <param name="t"></param>
	private void GotoMain( LOBBY_RESERVATION_UI_TYPE t ) {
		// The reservation is stored before the scene load starts, so the lobby can read it once
		// loading finishes.
		Singleton<WorldData>.Instance.m_currentUi.reservationType = t;
		StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby",true));
	}

	#endregion
	#region For Gacha
	/// <summary>
	/// 가챠 연출이 끝나고 호출 되는 메소드
	/// </summary>
	public void OnEndGachaEffect() {
		
		// Gacha effects outside the tutorial arrive here with no step running, or with some other
		// step current, and are ignored.
		if( null == m_curTutorialData ) {
			return;
		}

		TUTORIAL_STEP tutoStep = (TUTORIAL_STEP)m_curTutorialData.tableIndex;
		// Only WaitGachaEffect waits for this notification; at any other step the call does
		// nothing.
		if( tutoStep.Equals(TUTORIAL_STEP.WaitGachaEffect) ) {
			EndStep();
		}
	}
	#endregion
}
