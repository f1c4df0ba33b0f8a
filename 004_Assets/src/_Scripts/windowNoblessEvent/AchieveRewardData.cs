/*
 * Drives one reward row in the event quest list: Init caches the row's child widgets by path, and
 * SetData fills them from an achieve-event table row and the player's event progress. Each row is
 * ranked against the progress index last_index + 1. Earlier rows show as claimed, the matching row
 * shows live progress, and later rows show as locked. SetButtonState then wires the button to one
 * of two handlers. OnClickReward asks the server to pay out the current row and, on success,
 * advances the stored index and rebuilds the list. MoveToContent opens the lobby screen where the
 * quest's action is done. Init must run before SetData.
 */
using NetWork;
using noblesse;
using UnityEngine;

public class AchieveRewardData : MonoBehaviour
{
	private Transform m_transform;

	private UISprite m_spRewardIcon;

	private UILabel m_lbText;

	private UILabel m_lbRewardValue;

	private UISlider m_slider;

	private UILabel m_lbRate;

	private NoblessButton m_btnReward;

	private UILabel m_lbRewardText;

	private GameObject m_complete;

	private GameObject m_dark;

	private GameObject m_closed;

	private int m_tableID;

	private NobTableData.AchieveEventTableData m_achieveEventTableData;

	/// <summary>
	/// Progress record taken from player data in SetData, from AchieveInfo or GuideInfo. Its
	/// last_index and action_cnt decide the row's state, and its event_type and last_index fill the
	/// reward claim request.
	/// </summary>
	private Common.EventQuestInfo m_eventQuestInfo;

	public int TableID => m_tableID;

	/// <summary>
	/// Children are looked up by fixed names, so renaming a child in the prefab makes Find return
	/// null and the chained GetComponent call throw.
	/// </summary>
	public void Init()
	{
		m_transform = base.transform;
		m_spRewardIcon = m_transform.Find("RewIcon").GetComponent<UISprite>();
		m_lbText = m_transform.Find("ActionText").GetComponent<UILabel>();
		m_lbRewardValue = m_transform.Find("RewAmount").GetComponent<UILabel>();
		m_slider = m_transform.Find("Slider").GetComponent<UISlider>();
		m_lbRate = m_transform.Find("Slider/ActionCount").GetComponent<UILabel>();
		m_btnReward = m_transform.Find("Btn_Receive").GetComponent<NoblessButton>();
		m_btnReward.IsScaleChange = false;
		m_lbRewardText = m_transform.Find("Btn_Receive/ActionCount").GetComponent<UILabel>();
		m_complete = m_transform.Find("spComplete").gameObject;
		m_dark = m_transform.Find("spDark").gameObject;
		m_closed = m_transform.Find("Closed").gameObject;
	}

	/// <summary>
	/// isAchieve picks which progress record backs the row: AchieveInfo when true, GuideInfo when
	/// false.
	/// </summary>
	public void SetData(int table_id, bool isAchieve)
	{
		m_tableID = table_id;
		m_eventQuestInfo = ((!isAchieve) ? Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo : Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo);
		// The new-mark icon index follows event_type: type 1 uses icon 2, and any other type uses
		// icon 1. The icon is hidden here and turned back on below only when this row is the
		// current one and its target is reached.
		windowNoblessEvent.Instance.GetNewIcon((m_eventQuestInfo.event_type != 1) ? 1 : 2).SetActive(value: false);
		m_achieveEventTableData = Singleton<WorldData>.Instance.m_tableLoader.GetAchieveEventTableData(table_id);
		m_lbText.text = m_achieveEventTableData.TextMsg;
		// Character rewards draw from the HeroIcon atlas and everything else from the BloodStone
		// atlas. MakePixelPerfect sizes the sprite to its native pixels first, so the scale set
		// below (0.35 for characters, 0.5 otherwise) applies to that size.
		m_spRewardIcon.atlas = ((!m_achieveEventTableData.RewCateory.Equals(NobDefine.ITEM_CATEGORY.Character)) ? Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone") : Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon"));
		m_spRewardIcon.spriteName = m_achieveEventTableData.RewIcon;
		m_spRewardIcon.MakePixelPerfect();
		m_spRewardIcon.transform.localScale = ((!m_achieveEventTableData.RewCateory.Equals(NobDefine.ITEM_CATEGORY.Character)) ? (Vector3.one * 0.5f) : (Vector3.one * 0.35f));
		m_lbRewardValue.text = Util.NumToCommaStr(m_achieveEventTableData.RewAmount);
		int termsAmount = m_achieveEventTableData.TermsAmount;
		// Rows with table_id up to last_index are already claimed. For example, last_index 4 makes
		// row 5 the current one, rows up to 4 claimed and rows from 6 on locked.
		if (table_id < m_eventQuestInfo.last_index + 1)
		{
			m_slider.value = 1f;
			// Stage-clear-number terms are shown as a single 1/1 instead of a count of the target.
			m_lbRate.text = ((!m_achieveEventTableData.Terms.Equals(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER)) ? Util.CombineString(termsAmount.ToString(), "/", termsAmount.ToString()) : "1/1");
			SetButtonState(isDarkActive: true, isComplete: true);
		}
		else if (table_id == m_eventQuestInfo.last_index + 1)
		{
			// The count on the label is capped at the target: with termsAmount 10 and action_cnt
			// 13 the label reads 10/10.
			int num = ((m_eventQuestInfo.action_cnt >= termsAmount) ? termsAmount : m_eventQuestInfo.action_cnt);
			m_lbRate.text = ((!m_achieveEventTableData.Terms.Equals(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER)) ? Util.CombineString(num.ToString(), "/", termsAmount.ToString()) : Util.CombineString((m_eventQuestInfo.action_cnt >= termsAmount) ? "1" : "0", "/1"));
			// The slider ratio uses the raw count and is not capped here, so 13/10 gives 1.3.
			// Stage-clear-number terms snap to 0 or 1.
			m_slider.value = ((!m_achieveEventTableData.Terms.Equals(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER)) ? ((float)m_eventQuestInfo.action_cnt / (float)termsAmount) : ((m_eventQuestInfo.action_cnt < termsAmount) ? 0 : 1));
			// Reaching the target makes the button claimable and shows the new-mark icon;
			// otherwise the button leads to the content instead.
			if (m_eventQuestInfo.action_cnt >= termsAmount)
			{
				SetButtonState(isDarkActive: false, isComplete: false, isReceive: true);
				windowNoblessEvent.Instance.GetNewIcon((m_eventQuestInfo.event_type != 1) ? 1 : 2).SetActive(value: true);
			}
			else
			{
				SetButtonState(isDarkActive: false, isComplete: false);
				windowNoblessEvent.Instance.GetNewIcon((m_eventQuestInfo.event_type != 1) ? 1 : 2).SetActive(value: false);
			}
		}
		else
		{
			// Rows after the current one are locked: empty progress, dark overlay, and the closed
			// marker turned on in SetButtonState.
			m_slider.value = 0f;
			m_lbRate.text = ((!m_achieveEventTableData.Terms.Equals(NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER)) ? Util.CombineString("0/", termsAmount.ToString()) : "0/1");
			SetButtonState(isDarkActive: true, isComplete: false);
		}
		// The row object is activated only after all its widgets are filled.
		m_transform.gameObject.SetActive(value: true);
	}

	/// <summary>
	/// Sets the row background to grey, then overrides it with yellow only for the current,
	/// non-dark row. isReceive picks the click handler and button sprite, while the dark/complete
	/// pair picks the label text and whether the closed marker shows. SetData uses three
	/// combinations: claimed (dark and complete), locked (dark only) and current (neither).
	/// </summary>
	private void SetButtonState(bool isDarkActive, bool isComplete, bool isReceive = false)
	{
		UISprite component = m_transform.GetComponent<UISprite>();
		component.color = new Color(100f / 255f, 100f / 255f, 100f / 255f);
		m_complete.gameObject.SetActive(isComplete);
		m_dark.gameObject.SetActive(isDarkActive);
		if (isReceive)
		{
			// The handler is given by name as a string, so renaming OnClickReward or MoveToContent
			// means changing these strings too.
			m_btnReward.setMethod(base.gameObject, "OnClickReward");
			m_btnReward.GetComponent<UISprite>().spriteName = "BTN_012";
		}
		else
		{
			m_btnReward.setMethod(base.gameObject, "MoveToContent");
			m_btnReward.GetComponent<UISprite>().spriteName = "BTN_014";
		}
		if (isDarkActive && isComplete)
		{
			m_lbRewardText.text = LanguageManager.GetText("UiText_5431");
			m_closed.gameObject.SetActive(value: false);
		}
		else if (isDarkActive && !isComplete)
		{
			m_lbRewardText.text = LanguageManager.GetText("UiText_599");
			m_closed.gameObject.SetActive(value: true);
		}
		else
		{
			component.color = Color.yellow;
			// On the current row the label text switches on whether the reward can be claimed.
			m_lbRewardText.text = ((!isReceive) ? LanguageManager.GetText("UiText_600") : LanguageManager.GetText("UiText_599"));
			m_closed.gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Claims the current row. quest_index is last_index + 1 rather than m_tableID; the two match
	/// because only the current row is wired to this handler. The same callback receives both the
	/// success and the failure response.
	/// </summary>
	private void OnClickReward()
	{
		Req req = new Req();
		req.protocol = Protocol.name.EVENT_QUEST_REWARD;
		Packet.EventQuestReward.Req eventQuestReward = new Packet.EventQuestReward.Req();
		req.event_quest_reward = eventQuestReward;
		req.event_quest_reward.quest_type = m_eventQuestInfo.event_type;
		req.event_quest_reward.quest_index = m_eventQuestInfo.last_index + 1;
		Singleton<NetworkManager>.Instance.Send(req, OnReciveReward, OnReciveReward);
	}

	/// <summary>
	/// On success, the claimed index is passed to the progress record matching event_type (2 for
	/// AchieveInfo, 1 for GuideInfo), and the list is rebuilt through UpdateUI with that type.
	/// IsRefresh is set on the present box. Known failure codes only show a toast and leave
	/// progress unchanged; any other code goes to the shared network error handler.
	/// </summary>
	private void OnReciveReward(Ack res)
	{
		if (res.result == Result.tag.SUCCESS)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
			EventLobbyPresent.instance.IsRefresh = true;
			if (m_eventQuestInfo.event_type == 2)
			{
				Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(m_eventQuestInfo.last_index + 1);
				windowNoblessEvent.Instance.m_EventAchieveQuest.UpdateUI(2);
			}
			else if (m_eventQuestInfo.event_type == 1)
			{
				Singleton<WorldData>.Instance.m_playerData.GuideInfo.SetData(m_eventQuestInfo.last_index + 1);
				windowNoblessEvent.Instance.m_EventAchieveQuest.UpdateUI(1);
			}
		}
		else if (res.result == Result.tag.QUEST_ACTION_LACK)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_185"));
		}
		else if (res.result == Result.tag.DUPLICATION_REWARD)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
		}
		else if (res.result == Result.tag.INVEN_MAX)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_187"));
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	/// <summary>
	/// Sends the player to the screen where this row's action is done. It does nothing unless the
	/// player's current action_id equals this row's Terms, so only the row for the active quest
	/// step navigates. Terms values with no case below also do nothing.
	/// </summary>
	private void MoveToContent()
	{
		Debuger.Log("Action ID : " + (NobDefine.Quest_ActionType)m_eventQuestInfo.action_id);
		Debuger.Log("Click Action ID : " + m_achieveEventTableData.Terms);
		if (m_eventQuestInfo.action_id != (int)m_achieveEventTableData.Terms)
		{
			return;
		}
		// Most cases follow one order: clear the lobby UI, set the dungeon mode, open the mode
		// picker without dark, select the stage type, open the info window, then call
		// ClearDarkData. OnClickStageBtn goes through WindowSelectExtraMode.instance, so it comes
		// after that window is opened.
		switch (m_achieveEventTableData.Terms)
		{
		case NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_IN:
		case NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR:
		case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GET:
		case NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_GET:
		case NobDefine.Quest_ActionType.QUEST_TYPE_STORY_STAGE_CLEAR_NUMBER:
		case NobDefine.Quest_ActionType.QUEST_TYPE_MONSTER_KILL:
		case NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_SUMMON:
		case NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_GET:
			LobbyUIManager.Instance.ClearUI();
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.STORY_MODE;
			LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectAct);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.StoryStageInfo);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_PVP_IN:
		case NobDefine.Quest_ActionType.QUEST_TYPE_PVP_WIN:
		case NobDefine.Quest_ActionType.QUEST_TYPE_PVP_LOSE:
			// PVP and wave dungeons are gated by having cleared the stage given by their
			// CONTENT_LEVEL value. Daily, tower and secret dungeons are gated by player level
			// instead. A failed gate only shows a toast.
			if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_PVP))
			{
				LobbyUIManager.Instance.ClearUI();
				Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.PVP_MODE;
				LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
				WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.PVP);
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.PVP);
				LobbyUIManager.Instance.ClearDarkData();
			}
			else
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_602"));
			}
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_IN:
		case NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_DUNGEON_CLEAR:
			if (Singleton<WorldData>.Instance.m_playerData.Level < NobDefine.CONTENT_LEVEL.DUNGEON_DAILY)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_604"));
				break;
			}
			LobbyUIManager.Instance.ClearUI();
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.DAILY_MODE;
			LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.Daily);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_IN:
		case NobDefine.Quest_ActionType.QUEST_TYPE_INFINITE_TOP_CLEAR:
			if (Singleton<WorldData>.Instance.m_playerData.Level < NobDefine.CONTENT_LEVEL.DUNGEON_TOWER)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_606"));
				break;
			}
			LobbyUIManager.Instance.ClearUI();
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.TOWER_MODE;
			LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.cleanDungeon);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.TowerDungeonInfo);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_IN:
		case NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_CLEAR:
		case NobDefine.Quest_ActionType.QUEST_TYPE_WAVE_DUNGEON_STAGE:
			if (Singleton<WorldData>.Instance.m_playerData.m_StageData.IsClearedStage(NobDefine.CONTENT_LEVEL.DUNGEON_WAVE))
			{
				LobbyUIManager.Instance.ClearUI();
				Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.WAVE_MODE;
				LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
				WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.WaveDungon);
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
				LobbyUIManager.Instance.ClearDarkData();
			}
			else
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_603"));
			}
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_IN:
		case NobDefine.Quest_ActionType.QUEST_TYPE_SECRET_DUNGEON_CLEAR:
			if (Singleton<WorldData>.Instance.m_playerData.Level < NobDefine.CONTENT_LEVEL.DUNGEON_SECRET)
			{
				CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_605"));
				break;
			}
			LobbyUIManager.Instance.ClearUI();
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.SECRET_MODE;
			LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.SecretDungeon);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.StageInfo);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_RAID_IN:
			LobbyUIManager.Instance.ClearUI();
			// Guild raid navigation is handed to the lower menu's own raid handler.
			LobbyUIManager.Instance.underMenu.OnClickRaid();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_ATTEND:
			LobbyUIManager.Instance.ClearUI();
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_GUILD_WAR:
			LobbyUIManager.Instance.ClearUI();
			// The static flag is set before Garmun opens, so it is already in place when that
			// screen opens. Unlike the other Garmun case, this one does not call ClearDarkData.
			EventLobbyGarmun.IsGuildBattleMove = true;
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Garmun);
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_CHAOS_DUNGEON_IN:
			LobbyUIManager.Instance.ClearUI();
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.CHAOS_MODE;
			LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.ChaosDungeon);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.FierceBattle);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_SEND_FRIEND_POINT:
		case NobDefine.Quest_ActionType.QUEST_TYPE_FRIEND_ACCEPT_COUNT:
			LobbyUIManager.Instance.ClearUI();
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Friend);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_DECOMPOSITION:
		case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_ENCHANT:
		case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_COMPOSE:
		case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_TRANSCEND:
		case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_EVOLUTION:
		case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_SKILL_ENCHANT:
		case NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_ENCHANT:
		case NobDefine.Quest_ActionType.QUEST_TYPE_EQUIP_EVOLUTION:
		case NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_ENCHANT:
		case NobDefine.Quest_ActionType.QUEST_TYPE_SUBITEM_EVOLUTION:
			LobbyUIManager.Instance.ClearUI();
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Character);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_HERO_GACHA:
			LobbyUIManager.Instance.ClearUI();
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Shop);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR:
		case NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR:
			LobbyUIManager.Instance.ClearUI();
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.Quest);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_POWERWARFARE_IN:
			LobbyUIManager.Instance.ClearUI();
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.POWER_WARFARE_MODE;
			LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.PowerWarfare);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.PowerWarfareInfo);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		case NobDefine.Quest_ActionType.QUEST_TYPE_WORLDBOSS_IN:
			LobbyUIManager.Instance.ClearUI();
			Singleton<WorldData>.Instance.m_playerData.m_StageData.CurMode = noblesse.Define.DungeonMode.WORLD_BOSS_MODE;
			LobbyUIManager.Instance.OpenWithoutDark(NobDefine.UI_Type.SelectExtraMode);
			WindowSelectExtraMode.instance.OnClickStageBtn(NobDefine.EXTRA_STAGE_TYPE.WorldBoss);
			LobbyUIManager.Instance.Open(NobDefine.UI_Type.WorldBoss);
			LobbyUIManager.Instance.ClearDarkData();
			break;
		}
	}
}
