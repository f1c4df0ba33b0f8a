/*
 * Runs the lobby's lower menu: NEW badges on the main buttons, story and challenge progress
 * labels, shop hot-deal and ruby-event marks, and a bubble that reports event progress and fades
 * out. Init resolves children by path, builds the badge map and turns every badge off. It then
 * sends the adventure-info request, whose reply refills the rank data, flags characters away on
 * adventures and sets the adventure badge. The click handlers write static selection state on
 * other screens before asking LobbyUIManager to open them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using NetWork;
using noblesse;

public class VillageUnderMenu : MonoBehaviour
{
	private Transform m_transform;
	private UILabel m_lbChallengeState;
	private UILabel m_lbStoryState;

	/// <summary>
	/// Maps each badge type to its NewIcon transform. Types that Init does not add here are ignored
	/// by SetNewIconActive.
	/// </summary>
	private Dictionary<NobDefine.LobbyNewIconType, Transform> NewIconDic;

	private NoblessButton m_eventBubble;
	private UILabel m_lbBubbleMsg;

	private GameObject m_ShopHotDealEffect;
	private GameObject m_ShopRubyEventMark;
	private UILabel m_ShopHotdealLabel;
	private NoblessButton m_btnHof;
	private float time;

	/// <summary>
	/// The badge map must be built and cleared before GetAdventeureData, because the reply sets the
	/// adventure badge through it. The bubble and hall-of-fame handlers are bound by method name.
	/// </summary>
	public void Init()
	{
		// 메인 
		m_transform = transform;
		m_lbChallengeState = m_transform.Find("Lobby_ChallengeMode/sp_IngChalleng/Label").GetComponent<UILabel>();
		m_lbStoryState = m_transform.Find("Lobby_StoryMode/sp_IngStory/Label").GetComponent<UILabel>();

		NewIconDic = new Dictionary<NobDefine.LobbyNewIconType, Transform>();

		NewIconDic.Add(NobDefine.LobbyNewIconType.Lobby_Character, m_transform.Find("Lobby_Character/NewIcon"));
		NewIconDic.Add(NobDefine.LobbyNewIconType.Lobby_Friend, m_transform.Find("Lobby_Friend/NewIcon"));
		NewIconDic.Add(NobDefine.LobbyNewIconType.Lobby_Collection, m_transform.Find("Lobby_Collection/NewIcon"));
		NewIconDic.Add(NobDefine.LobbyNewIconType.Lobby_Garmun, m_transform.Find("Lobby_Guild/NewIcon"));
		NewIconDic.Add(NobDefine.LobbyNewIconType.Lobby_Adventrue, m_transform.Find("Lobby_Adventure/NewIcon"));
		
		NewIconDic.Add(NobDefine.LobbyNewIconType.Lobby_Event, m_transform.Find("EventPlayingGame/NewIcon"));
		NewIconDic.Add(NobDefine.LobbyNewIconType.Lobby_Event_Step, m_transform.Find("StepEvent/NewIcon"));
		NewIconDic.Add(NobDefine.LobbyNewIconType.Lobby_Event_Special, m_transform.Find("SpecialEvent/NewIcon"));
		
		SetNewIconActiveOff();

		GetAdventeureData();

		m_eventBubble = m_transform.Find("EventPlayingGame/BG_Bubble").GetComponent<NoblessButton>();
		m_eventBubble.IsScaleChange = false;
		m_eventBubble.setMethod(this.gameObject, "OnClickBubble");
		m_lbBubbleMsg = m_transform.Find("EventPlayingGame/BG_Bubble/Label").GetComponent<UILabel>();
		m_eventBubble.gameObject.SetActive(false);

		m_ShopHotDealEffect = m_transform.Find("Lobby_Shop/HotDeal").gameObject;
		m_ShopRubyEventMark = m_transform.Find("Lobby_Shop/RubyEvent").gameObject;
		m_btnHof = transform.Find("HallOfFame").GetComponent<NoblessButton>();
		m_btnHof.setMethod(this.gameObject, "OnClickHOF");
	}
	public void ActiveSpecialPackageBtn()
	{
		// The three special package buttons are hidden only when ContentsDefine.isCBT is set;
		// otherwise nothing changes.
		if (ContentsDefine.isCBT)
		{
			m_transform.Find("btnSpecialPackage (1)").gameObject.SetActive(false);
			m_transform.Find("btnSpecialPackage (2)").gameObject.SetActive(false);
			m_transform.Find("btnSpecialPackage (3)").gameObject.SetActive(false);
		}
	}

	public void IsOpenSecret( bool isSercetDungeon )
	{
		if( true == isSercetDungeon )
		{			
			m_lbChallengeState.text = LanguageManager.GetText("UiText_804");
		}
		else
		{
			m_lbChallengeState.text = LanguageManager.GetText("UiText_805");
		}
		
		// Looks up the story stage after LastIdx. With LastIdx 12 it looks up 13 and shows its
		// group and stage with UiText_807. If 13 has no map info, stage 12 is shown with
		// UiText_806 instead, so LastIdx itself must have an entry.
		NobTableData.MapInfoData mapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY_MODE).LastIdx + 1);
		if( null == mapInfo )
		{
			mapInfo = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(noblesse.Define.DungeonMode.STORY_MODE).LastIdx);
			m_lbStoryState.text = Util.CombineString(string.Format(LanguageManager.GetText("UiText_806"), mapInfo.groupIndex, mapInfo.stageIndex) );
		}
		else
		{
			m_lbStoryState.text = Util.CombineString(string.Format(LanguageManager.GetText("UiText_807"), mapInfo.groupIndex, mapInfo.stageIndex ));
		}
	}

	public void ActiveHotDealIcon( bool isShow )
	{
		m_ShopHotDealEffect.SetActive(isShow);
	}

	public void ChangeHotdealLabel()
	{
	}

	public void ActiveRubyEventIcon( bool isShow )
	{
		m_ShopRubyEventMark.SetActive(isShow);
	}

	/// <summary>
	/// Scans the whole map and sets only the matching badge, so an unmapped type changes nothing.
	/// </summary>
	public void SetNewIconActive( NobDefine.LobbyNewIconType type, bool b )
	{
		foreach( var icons in NewIconDic )
		{
			if( icons.Key.Equals(type) )
			{
				icons.Value.gameObject.SetActive(b);
			}
		}
	}

	public void SetNewIconActiveOff()
	{
		foreach( var icons in NewIconDic )
		{
			icons.Value.gameObject.SetActive(false);
		}
	}

	private void GetAdventeureData()
	{
		// Adventure rank data is cleared before the request so that the reply rebuilds it from
		// empty.
		Singleton<WorldData>.Instance.m_rankData.ClearAdventure();

		noblesse.Req req = new noblesse.Req();
		req.protocol = noblesse.Protocol.name.ADVENTURE_INFO;
		Singleton<NetWork.NetworkManager>.Instance.Send(req, OnReciveAdventureData);
	}

	/// <summary>
	/// On success every adventure is stored. Characters in an adventure whose flag is not Enable
	/// get goingAventure set. endAventure counts adventures not in Playing, so flags Enable,
	/// Playing and a third state give 2, and any nonzero count turns the badge on. A failure only
	/// shows a toast with the result code.
	/// </summary>
	private void OnReciveAdventureData( noblesse.Ack res )
	{
		if( noblesse.Result.tag.SUCCESS == res.result )
		{
			int endAventure = 0;
			for( int i = 0; i < res.adventure_info.adventure_data.Count; ++i )
			{
				AdventureInfo info = AdventureInfo.Convert(res.adventure_info.adventure_data[i]);
				Singleton<WorldData>.Instance.m_rankData.AddAdventure(info);

				if( info.adventure_flag != AdventureInfo.STATE.Enable )
				{
					for( int j = 0; j < info.character_list.Count; ++j )
					{
						CharData curData = Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(info.character_list[j]);
						if( null != curData )
						{
							curData.goingAventure = true;
						}
					}
				}

				if( info.adventure_flag != AdventureInfo.STATE.Playing )
				{
					++endAventure;
				}
			}

			SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Adventrue, !(endAventure == 0));
		}
		else
		{
			CommonMsgBox.ShowToastMessage(Util.CombineString(string.Format(LanguageManager.GetText("UiText_5599"),res.result)));
		}
	}
		
	/// <summary>
	/// Shows at most one message, in priority order, and returns after it. Nothing happens until
	/// tutorials are complete. Next comes a one-time guide notice at EventGuideIndex, which clears
	/// the isGuideEvent preference. Then a reward notice, then guide progress, then achieve
	/// progress, and otherwise the bubble is hidden.
	/// </summary>
	public void SetEventBubbleData()
	{
		if( Singleton<TutorialManager>.Instance.IsAllComplete() == false )
		{
			return;
		}

		bool isGuide = BetterPlayerPrefs.GetBool("isGuideEvent");

		GuideEventInfo guideData = Singleton<WorldData>.Instance.m_playerData.GuideInfo;
		AchieveEventInfo achieveData = Singleton<WorldData>.Instance.m_playerData.AchieveInfo;

		if( guideData.EventInfo.last_index == NobDefine.Constant.EventGuideIndex && isGuide == true )
		{
			BetterPlayerPrefs.SetBool("isGuideEvent", false);
			SetEventBubbleMessage(LanguageManager.GetText("UiText_808"));
			return;
		}

		if( guideData.isReward || achieveData.isReward )
		{
			SetEventBubbleMessage(LanguageManager.GetText("UiText_809"));
			return;
		}

		if( guideData.EventInfo.last_index != NobDefine.Constant.EventFinishIndex )
		{
			if( guideData.tableData.Terms == NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER )
			{
				// Story-stage-clear goals show as 1 of 1 or 0 of 1 instead of raw counts, so
				// action_cnt 5 with TermsAmount 3 shows 1 of 1.
				string tIndex = guideData.EventInfo.action_cnt >= guideData.tableData.TermsAmount ? "1" : "0";
				SetEventBubbleMessage(string.Format(LanguageManager.GetText("UiText_810"), guideData.tableData.TextMsg, tIndex , 1 ));
			}
			else
			{
				SetEventBubbleMessage(string.Format(LanguageManager.GetText("UiText_810"), guideData.tableData.TextMsg, guideData.EventInfo.action_cnt , guideData.tableData.TermsAmount ));
			}
			return;
		}

		if( achieveData.EventInfo.last_index != NobDefine.Constant.EventFinishIndex )
		{
			if( achieveData.tableData.Terms == NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER )
			{
				string tIndex = achieveData.EventInfo.action_cnt >= achieveData.tableData.TermsAmount ? "1" : "0";
				SetEventBubbleMessage(string.Format(LanguageManager.GetText("UiText_810"), achieveData.tableData.TextMsg, tIndex , 1 ));
			}
			else
			{
				SetEventBubbleMessage(string.Format(LanguageManager.GetText("UiText_810"), achieveData.tableData.TextMsg, achieveData.EventInfo.action_cnt , achieveData.tableData.TermsAmount ));
			}
			return;
		}

		// Reaching this point means both indexes equal EventFinishIndex, so the bubble is hidden.
		if( (guideData.EventInfo.last_index == NobDefine.Constant.EventFinishIndex) &&
			(achieveData.EventInfo.last_index == NobDefine.Constant.EventFinishIndex) )
		{
			m_eventBubble.gameObject.SetActive(false);
			return;
		}
	}

	public void SetEventBubbleMessage( string msg )
	{
		m_lbBubbleMsg.text = msg;

		UISprite bubble = m_eventBubble.GetComponent<UISprite>();
		// Alpha is reset to opaque because an earlier fade tweens the sprite to alpha 0. The new
		// message then fades out over 7 seconds.
		bubble.color = new Color(1f, 1f, 1f, 1f);
		m_eventBubble.gameObject.SetActive(true);
		OnFadeOut(7f);
	}

	private IEnumerator Delay( float f )
	{
		// Waits f seconds, then starts a one-second fade.
		yield return new WaitForSeconds(f);
		OnFadeOut(1f);
	}

	private void OnFadeOut(float duration)
	{
		// Tweens the bubble's alpha to 0 over duration. The GameObject itself stays active.
		TweenAlpha.Begin(m_eventBubble.gameObject, duration, 0f);
	}

	private void OnClickBubble()
	{
		OnFadeOut(0.3f);
	}

	void OnClickPartyTab()
	{
		// The selection is written before Open so that the character screen starts on the party
		// manager.
		EventLobbyCharacter.Instance.Select_Type = NobDefine.CharInven_Type.PartyManager;
		EventLobbyCharacter.Instance.isMainLobbyOpen = true;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
	}

	public void OnClickRaid()
	{
		// Both branches open the guild screen. Only a registered guild sets IsRaidMove; without
		// one, a toast is shown first.
		if( Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild != 0 )
		{
			EventLobbyGarmun.IsRaidMove = true;
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
		}
		else
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_802"));
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
		}
	}

	void OnClickHOF()
	{
		// The hall-of-fame type is set to PVP before the screen opens.
		hallOfFameType.curType = hallOfFameType.TYPE.PVP_HALL_OF_FAME;
		LobbyUIManager.Instance.Open(NobDefine.UI_Type.HallOfFame);
	}
}
