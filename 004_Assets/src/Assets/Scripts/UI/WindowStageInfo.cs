/*
 * Stage-entry window for the lobby's dungeon modes. Show reads the current mode from the player's
 * stage data and sets the top menu's title and stamina type. Draw hides every sub-widget, then
 * turns on only the ones that mode uses. The enter button checks the mode's selection, entry count
 * and stamina, records the chosen map in StageData.SetRecentInfo, and opens the deck screen, or
 * the secret-ready screen for secret dungeons. A static instance and the public setter methods let
 * other code push map, reward and chance data back into this window.
 */
using UnityEngine;
using noblesse;
using NobTableData;

public class WindowStageInfo : WindowBase
{
	/// <summary>
	/// Set in UiInit and cleared in OnDestroy, so it is non-null only while an initialized window
	/// exists.
	/// </summary>
	public static WindowStageInfo instace;

	private MonsterWidget m_MonsterWidget;
	private DailyModeWidget m_DailyModeWidget;
	private UILabel m_lbDailyIntoCnt;
	private WaveRankWidget m_WaveRankWidget;
	private SecretListWidget m_SecretListWidget;
	private EventMapWidget m_EventMapWidget;
	private RewardWidget m_rewardWidget;

	private Define.DungeonMode	m_CurMode;

	void OnDestroy()
	{
		m_MonsterWidget		= null;
		m_DailyModeWidget	= null;
		m_WaveRankWidget	= null;
		m_SecretListWidget	= null;
		m_rewardWidget		= null;
		m_EventMapWidget 	= null;

		instace = null;
	}

	/// <summary>
	/// Finds each child widget by path and initializes it once. The event map widget also receives
	/// this window, so it can call back into the public setters.
	/// </summary>
	public override void UiInit()
	{
		base.UiInit();
		instace				= this;

		NoblessButton btnInto	= transform.Find("btnInto").GetComponent<NoblessButton>();
		btnInto.soundFileName = "ui_btn_start";
		btnInto.setMethod(this.gameObject, "OnClickIntoBtn");

		// Shows the current / max entry count for the active mode; each Draw method sets its text.
		m_lbDailyIntoCnt	= transform.Find("LabelailyIntoCnt").GetComponent<UILabel>();

		m_MonsterWidget		= transform.Find("Widget/MonsterWidget").GetComponent<MonsterWidget>();
		m_MonsterWidget.Init();

		m_DailyModeWidget	= transform.Find("Widget/DailyModeWidget").GetComponent<DailyModeWidget>();
		m_DailyModeWidget.Init();

		m_rewardWidget		= transform.Find("Widget/RewardWidget").GetComponent<RewardWidget>();
		m_rewardWidget.Init();

		m_WaveRankWidget	= transform.Find("Widget/WaveRankWidget").GetComponent<WaveRankWidget>();
		m_WaveRankWidget.Init();

		m_SecretListWidget	= transform.Find("Widget/SecretListWidget").GetComponent<SecretListWidget>();
		m_SecretListWidget.Init();

		m_EventMapWidget	= transform.Find("Widget/EventMapWidget").GetComponent<EventMapWidget>();

		m_EventMapWidget.Init(this);
	}

	public override void Show()
	{
		// The mode is cached before base.Show and is what Draw and OnClickIntoBtn use to choose
		// their branches.
		m_CurMode	= Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode;
		base.Show();

		switch(m_CurMode)
		{
		case Define.DungeonMode.DAILY_MODE:
			LobbyUIManager.Instance.topMenu.m_lbTitle.text = LanguageManager.GetText("UiText_912");
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Daily);
			break;
		case Define.DungeonMode.SECRET_MODE:
			LobbyUIManager.Instance.topMenu.m_lbTitle.text = LanguageManager.GetText("UiText_916");
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Secret);
			break;
		case Define.DungeonMode.WAVE_MODE:
			LobbyUIManager.Instance.topMenu.m_lbTitle.text = LanguageManager.GetText("UiText_920");
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Wave);
			break;
		case Define.DungeonMode.EVENT_MODE:
			LobbyUIManager.Instance.topMenu.m_lbTitle.text = LanguageManager.GetText("EventText_13");
			// Event mode shows the story stamina type in the top menu.
			LobbyUIManager.Instance.topMenu.SetMode(NobDefine.ITEM_TYPE.Stamina_Story);
			break;
		}
	}

	protected override void Draw()
	{
		base.Draw();

		// Every widget is hidden and the monster and reward widgets are cleared first. This stops
		// content from the previous mode from staying visible when the mode changes.
		m_DailyModeWidget.gameObject.SetActive(false);
		m_lbDailyIntoCnt.gameObject.SetActive(false);

		m_MonsterWidget.gameObject.SetActive(false);
		m_WaveRankWidget.gameObject.SetActive(false);
		m_SecretListWidget.gameObject.SetActive(false);
		m_rewardWidget.gameObject.SetActive(false);
		m_EventMapWidget.gameObject.SetActive(false);

		m_MonsterWidget.Clear();
		m_rewardWidget.Clear();

		switch(m_CurMode)
		{
		case Define.DungeonMode.DAILY_MODE:
			DrawDaily();
			break;
		// PVP, gold, berry and elite tutorial modes draw nothing here, so every widget stays
		// hidden.
		case Define.DungeonMode.PVP_MODE:
			break;
		case Define.DungeonMode.GOLD_MODE:
			break;
		case Define.DungeonMode.BERRY_MODE:
			break;
		case Define.DungeonMode.SECRET_MODE:
			DrawSecret();
			break;
		case Define.DungeonMode.STORY_MODE:
			// Story mode is not served by this window and only shows a toast.
			CommonMsgBox.ShowToastMessage("access deny");
			break;
		case Define.DungeonMode.ELITE_TUTORIAL_MODE:
			break;
		case Define.DungeonMode.WAVE_MODE:
			DrawWave();
			break;
		case Define.DungeonMode.EVENT_MODE:
			DrawEventMap();
			break;
		}
	}

	
	void DrawEventMap()
	{
		m_EventMapWidget.gameObject.SetActive(true);
		m_EventMapWidget.Draw();

		this.m_lbDailyIntoCnt.gameObject.SetActive(true);
		ActionPointInfo pointInfo	= Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Story);
		// Both assignments run in sequence, so the second text is the one the label keeps.
		this.m_lbDailyIntoCnt.text	= pointInfo.curCount.ToString() + " / " + pointInfo.maxCount.ToString();
		this.m_lbDailyIntoCnt.text = "0" + " / " + "0";

		this.m_rewardWidget.gameObject.SetActive(true);
		this.m_MonsterWidget.gameObject.SetActive(true);

	}
	/// <summary>
	/// Label shows cnt against the fixed event-map maximum; for example, 2 is shown as "2 / "
	/// followed by that constant.
	/// </summary>
	public void SetChanceCnt(int cnt)
	{

		this.m_lbDailyIntoCnt.text	= cnt.ToString() + " / " + NobDefine.Constant.EventMap_Max_chance.ToString();

	}
	void DrawDaily()
	{
		m_DailyModeWidget.gameObject.SetActive(true);
		m_DailyModeWidget.Draw();
		
		this.m_lbDailyIntoCnt.gameObject.SetActive(true);
		ActionPointInfo pointInfo	= Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily);
		this.m_lbDailyIntoCnt.text	= pointInfo.curCount.ToString() + " / " + pointInfo.maxCount.ToString();

		this.m_rewardWidget.gameObject.SetActive(true);
		this.m_MonsterWidget.gameObject.SetActive(true);
	}

	void DrawWave()
	{
		// Wave mode always shows the monsters of one fixed map info entry rather than a selected
		// map.
		MapInfoData mapData = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(5001);

		this.m_MonsterWidget.gameObject.SetActive(true);
		this.m_MonsterWidget.Draw(mapData);

		this.m_WaveRankWidget.gameObject.SetActive(true);
		// Wave and secret widgets load their own data through GetData instead of being drawn from
		// this window.
		this.m_WaveRankWidget.GetData();

		this.m_lbDailyIntoCnt.gameObject.SetActive(true);
		ActionPointInfo pointInfo = Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Wave);
		this.m_lbDailyIntoCnt.text = pointInfo.curCount.ToString() + " / " + pointInfo.maxCount.ToString();
	}

	void DrawSecret()
	{
		this.m_SecretListWidget.gameObject.SetActive(true);
		this.m_SecretListWidget.GetData();

		this.m_rewardWidget.gameObject.SetActive(true);
		this.m_MonsterWidget.gameObject.SetActive(true);
	}

	/// <summary>
	/// Each mode branch either returns early on a failed check or records the selected map. Control
	/// then falls through to open the deck screen at the end. Secret mode is the exception: it
	/// opens its own ready screen and returns.
	/// </summary>
	void OnClickIntoBtn()
	{
		//into daily dungeon
		if(m_CurMode == Define.DungeonMode.DAILY_MODE)
		{
			int selectedType = m_DailyModeWidget.typeIdx;
			int selectedDiff = m_DailyModeWidget.diffIdx;

			// The selection is rejected only when both the type and difficulty indexes are
			// negative.
			if(selectedType < 0 && selectedDiff < 0)
			{
				CommonMsgBox.ShowToastMessage("ERROR : must select difficult");
				return;
			}

			//ingame enter ticket
			if(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily).curCount <= 0)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Daily;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, true, null, string.Empty);
				return;
			}

			// The (mode, type, difficulty) triple picks the table row, and its tableIndex becomes
			// the recent stage.
			int selectTableIdx	= Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(m_CurMode, selectedType, selectedDiff).tableIndex;

			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.DAILY_MODE, selectTableIdx);
		}
		else if(m_CurMode == Define.DungeonMode.WAVE_MODE)
		{
			intoWave();
		}else 
		if( m_CurMode == Define.DungeonMode.STORY_MODE)
		{
		}
		else if(m_CurMode == Define.DungeonMode.PVP_MODE)
		{
			//ingame enter ticket
			if(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Point_PVP).curCount <= 0)
			{
				CommonMsgBox.ShowToastMessage(JosaTranslator.Instance().Translate( string.Format(LanguageManager.GetText("00027"), LanguageManager.GetText("ItName.12"))));
				return;
			}

		}
		else if(m_CurMode.Equals(Define.DungeonMode.SECRET_MODE))
		{
			// Reads the selected item of toggle group 13, which is the secret list's selection.
			GameObject obj = UIToggleAddOn.GetSelectToggle(13);

			if(obj != null)
			{
				SecretListItemRenderer rndr = obj.GetComponent<SecretListItemRenderer>();

				if(rndr.m_data.info == null)
				{
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_959"));
					return;
				}

				if(rndr.m_data.info.join_flag == false)
				{
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_960"));
					return;
				}

				// Time left is endTime minus the time since startup. For example, an endTime of
				// 500 at realtime 520 gives −20, so entry is refused as expired.
				if(rndr.m_data.endTime - UnityEngine.Time.realtimeSinceStartup <= 0)
				{
					CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_961"));
					return;
				}
			}
			else
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_959"));
				return;
			}
			//ingame enter ticket
			if(Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret).curCount <= 0)
			{
				LobbyUIManager.Instance.m_lobbyPopupBox.m_lack_goodsType = NobDefine.ITEM_TYPE.Stamina_Secret;
				LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Lack_Goods, true, null, string.Empty);
				return;
			}

			if(!IntoSecret())
			{
				return;
			}
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.SecretReady);

			return;
		}
		else if(m_CurMode.Equals(Define.DungeonMode.EVENT_MODE))
		{
			int selectedType = m_EventMapWidget.typeIdx;
			int selectedDiff = m_EventMapWidget.diffIdx;

			if(selectedType < 0 && selectedDiff < 0)
			{
				CommonMsgBox.ShowToastMessage("ERROR : must select difficult");
				return;
			}
			
			// The event map widget's enterCnt is checked instead of an action-point entry.
			if(m_EventMapWidget.enterCnt <= 0)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_498"));// no more
				return;
			}

			//store event map difficult
			BetterPlayerPrefs.SetInt(PlayerPrefsDefine.prefixEventMapDifficult, selectedDiff -1);

			int selectTableIdx	= Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(m_CurMode, selectedType, selectedDiff).tableIndex;
			
			Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.EVENT_MODE, selectTableIdx);
		}
		else
		{
			// Any other mode shows its name in a toast and does not open the deck screen.
			CommonMsgBox.ShowToastMessage("undefined type : " + m_CurMode);
			return;
		}

		LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
	}

	/// <summary>
	/// Closes any open message box, records the wave map at type 1 and difficulty 1, and opens the
	/// deck screen.
	/// </summary>
	void intoWave()
	{
		CommonMsgBox.close();

		int selectTableIdx	= Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(m_CurMode, 1, 1).tableIndex;
		Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.WAVE_MODE, selectTableIdx);

		LobbyUIManager.Instance.Open(NobDefine.UI_Type.DeckAndFriend);
	}

	/// <summary>
	/// Repeats the selection lookup because it is also reachable on its own. It returns false with
	/// a toast when nothing is selected, and otherwise records the renderer's map as the recent
	/// secret stage.
	/// </summary>
	bool IntoSecret()
	{
		GameObject obj = UIToggleAddOn.GetSelectToggle(13);

		if( obj == null)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_962"));
			return false;
		}

		SecretListItemRenderer rndr = obj.GetComponent<SecretListItemRenderer>();
		
		Singleton<WorldData>.Instance.m_playerData.m_StageData.SetRecentInfo(Define.DungeonMode.SECRET_MODE, rndr.mapinfo.tableIndex);

		return true;
	}

	public void SetRewardWidget(MapInfoData data)
	{
		m_rewardWidget.Draw(data);
	}

	/// <summary>
	/// Reactivates the monster widget before drawing, since Draw may have left it hidden.
	/// </summary>
	public void SetMonsterWidget(MapInfoData data)
	{
		NGUITools.SetActive(this.m_MonsterWidget.gameObject, true);
		m_MonsterWidget.Draw(data);
	}
}
