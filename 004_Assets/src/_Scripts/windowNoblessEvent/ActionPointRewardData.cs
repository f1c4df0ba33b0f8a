/*
 * Shows one action-point reward row. Init ties the row to its owning EventActionPoint list and
 * caches its child widgets. SetData fills the labels and icon from a quest table row and the first
 * entry of its reward list. The owner styles the row through OnDarkActive and
 * OnBackgroundActiveColor. Pressing the receive button sends a quest reward request. On success,
 * the row stores its index as the owner's LastRewardIndex, asks the owner to redraw and plays a
 * stamp animation on the complete mark.
 */
using System.Collections;
using NetWork;
using noblesse;
using UnityEngine;

public class ActionPointRewardData : MonoBehaviour
{
	private Transform m_transform;

	private UILabel m_lbTime;

	private UILabel m_lbRewardAmount;

	private UISprite m_spRewardIcon;

	private NoblessButton m_btnReceive;

	private GameObject m_dark;

	private UISprite m_spRound;

	private GameObject m_complete;

	private EventActionPoint m_eventActionPoint;

	private NobTableData.QuestTableData m_tableData;

	public NobTableData.QuestTableData TableData => m_tableData;

	public void Init(EventActionPoint eventActionPoint)
	{
		m_transform = base.transform;
		m_eventActionPoint = eventActionPoint;
		m_lbTime = m_transform.Find("lbTime").GetComponent<UILabel>();
		m_lbRewardAmount = m_transform.Find("lbRewardAmount").GetComponent<UILabel>();
		m_spRewardIcon = m_transform.Find("RewardIcon").GetComponent<UISprite>();
		m_btnReceive = m_transform.Find("Btn_Receive").GetComponent<NoblessButton>();
		// The button is wired once here rather than per state, so every click sends a claim and
		// the server response decides the outcome.
		m_btnReceive.setMethod(base.gameObject, "OnClickRewardReceive");
		m_dark = m_transform.Find("SpDark").gameObject;
		m_spRound = m_transform.Find("Round").GetComponent<UISprite>();
		m_complete = m_transform.Find("Complete").gameObject;
	}

	public void SetData(int table_id)
	{
		m_tableData = Singleton<WorldData>.Instance.m_tableLoader.GetQuestData(table_id);
		// Only the first reward entry is shown, with its maxAmount as the amount.
		NobTableData.RewardTableData rewardTableData = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(TableData.reward)[0];
		NobTableData.ItemTableData itemData = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(rewardTableData.itemIndex);
		string text = string.Format(LanguageManager.GetText("UiText_156"), Util.IntToStrBySpecificCulture(TableData.termsNumber));
		m_lbTime.text = Util.CombineString(LanguageManager.GetText("ItName.11"), " ", text);
		m_lbRewardAmount.text = Util.CombineString(itemData.name, " ", Util.IntToStrBySpecificCulture(rewardTableData.maxAmount));
		m_spRewardIcon.spriteName = itemData.iconName;
	}

	/// <summary>
	/// b toggles the dark overlay, and isComplete picks sprite BTN_012 over BTN_014. The round
	/// marker ends up blue, and the complete mark shows, only when isReceive is set.
	/// </summary>
	public void OnDarkActive(bool b, bool isComplete = false, bool isReceive = false)
	{
		m_spRound.color = ((!b) ? new Color(0.039f, 0.69f, 1f) : Color.black);
		m_btnReceive.GetComponent<UISprite>().spriteName = ((!isComplete) ? "BTN_014" : "BTN_012");
		m_dark.gameObject.SetActive(b);
		m_spRound.color = ((!isReceive) ? Color.black : new Color(0.039f, 0.69f, 1f));
		m_complete.SetActive(isReceive);
	}

	public void OnBackgroundActiveColor(bool isClick, bool isDark)
	{
		m_transform.GetComponent<UISprite>().color = ((!isClick) ? new Color(0.039f, 0.69f, 1f) : Color.white);
		m_dark.gameObject.SetActive(isDark);
	}

	public void OnClickRewardReceive()
	{
		Req req = new Req();
		req.protocol = Protocol.name.QUEST_REWARD;
		Packet.QuestReward.Req questReward = new Packet.QuestReward.Req();
		req.quest_reward = questReward;
		// quest_id is this row's table index, and event_update is false.
		req.quest_reward.quest_id = TableData.tableIndex;
		req.quest_reward.event_info = new Common.EventQuestAction();
		req.quest_reward.event_info.event_update = false;
		Singleton<NetworkManager>.Instance.Send(req, ReciveActionPointReward, ReciveActionPointReward);
	}

	private void ReciveActionPointReward(Ack res)
	{
		if (res.result == Result.tag.SUCCESS)
		{
			EventLobbyPresent.instance.IsRefresh = true;
			LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);
			// LastRewardIndex is set before UpdateUI so the redraw reads the new value; the stamp
			// animation runs after the redraw.
			m_eventActionPoint.LastRewardIndex = m_tableData.tableIndex;
			m_eventActionPoint.UpdateUI();
			CompleteScale();
		}
		else if (res.result == Result.tag.DUPLICATION_REWARD)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_186"));
		}
		else if (res.result == Result.tag.FREE_TIME_ERROR)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_191"));
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	private void CompleteScale()
	{
		// The mark starts at twice its size and shrinks to normal size over 0.2 seconds in local
		// space with an ease-out curve.
		m_complete.transform.localScale = Vector3.one * 2f;
		m_complete.SetActive(value: true);
		Hashtable hashtable = new Hashtable();
		hashtable.Add("scale", Vector3.one);
		hashtable.Add("islocal", true);
		hashtable.Add("time", 0.2f);
		hashtable.Add("easetype", iTween.EaseType.easeOutQuad);
		iTween.ScaleTo(m_complete, hashtable);
		CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
	}
}
