/*
 * Drives one notice banner: a label plus a clickable background that fades in, holds, fades out
 * and hides itself. SetData shows a queued notice in yellow, removes it from NaviManager's list
 * and its quest from the completed list, and starts the fade only when none is running.
 * EventSetData shows a notice in red and always restarts the fade. Clicking opens the screen
 * matching the notice type, in the lobby directly or through the dungeon UI's GoToMain.
 */
using UnityEngine;

public class NaviQuestRender : MonoBehaviour
{
	private Transform m_transform;
	private UILabel m_lbMsg;
	private NoblessButton m_btnNavi;
	
	private NobDefine.NavigationType m_naviType;
	
	/// <summary>
	/// Guards DarkAniPlay, so SetData during a fade changes the text without restarting it; Close
	/// clears it.
	/// </summary>
	private bool isPlaying;

	public void Init()
	{
		m_transform = transform;
		m_lbMsg = m_transform.Find("msg").GetComponent<UILabel>();
		m_btnNavi = m_transform.Find("background").GetComponent<NoblessButton>();
		m_btnNavi.setMethod(this.gameObject, "OnClickNavigation");
		isPlaying = false;
		
		NGUITools.SetActive(m_transform.gameObject, false);
	}

	public void SetData(NaviData naviData)
	{
		// Removing the entry here advances NaviManager's ShowCoroutine to the next notice.
		Singleton<NaviManager>.Instance.m_naviDataList.Remove(naviData);
		
		m_btnNavi.GetComponent<UISprite>().gradientTop = new Color(1f,0.847f,0f);
		m_btnNavi.GetComponent<UISprite>().gradientBottom = new Color(1f,1f,1f);
		m_btnNavi.GetComponent<UISprite>().color = new Color(1f,0.807f,0f);
		
		if(naviData.naviQuest != null)
			Singleton<WorldData>.Instance.m_playerData.m_questData.CompleteQuestList.Remove(naviData.naviQuest);
		
		m_naviType = naviData.naviType;
		m_lbMsg.text = naviData.naviMsg;

		DarkAniPlay();
	}

	public void EventSetData(NaviData naviData)
	{
		m_btnNavi.GetComponent<UISprite>().gradientTop = new Color(1f,0f,0f);
		m_btnNavi.GetComponent<UISprite>().gradientBottom = new Color(1f,1f,1f);
		m_btnNavi.GetComponent<UISprite>().color = new Color(1f, 0f, 0f);

		m_naviType = naviData.naviType;
		m_lbMsg.text = naviData.naviMsg;
		NGUITools.SetActive (m_transform.gameObject, true);
		this.OnFadeOut();
	}

	/// <summary>
	/// Ignored while a continue is in progress, for level-up notices, or while the gacha popup is
	/// open.
	/// </summary>
	void OnClickNavigation()
	{
		if(Singleton<ContinueManager>.Instance.IsContinue)
			return;
		
		if(m_naviType == NobDefine.NavigationType.Account_Level_Up)
			return;
		
		if(PopupGacha.instance != null && PopupGacha.instance.gameObject.activeSelf)
			return;
		
		StopCoroutine("ShowCoroutine");
		NGUITools.SetActive(m_transform.gameObject, false);
		
		// In the lobby the matching UI opens directly; elsewhere the same choice goes to GoToMain
		// as a LOBBY_RESERVATION_UI_TYPE. A type with no branch only hides the banner.
		if(Singleton<WorldData>.Instance.curScene == "Lobby")
		{
			if(m_naviType == NobDefine.NavigationType.Quest_Complete)
			{
				LobbyUIManager.Instance.ClearUI();
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.Quest);
			}
			else if(m_naviType == NobDefine.NavigationType.Meet_Challenge_Mode)
			{
				LobbyUIManager.Instance.ClearUI();
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.SelectExtraMode);
			}
			else if(m_naviType == NobDefine.NavigationType.Meet_Account_Skill)
			{
				LobbyUIManager.Instance.ClearUI();
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.PlayerSkill);
			}
			else if(m_naviType == NobDefine.NavigationType.Nobless_Event)
			{
				LobbyUIManager.Instance.ClearUI();
				LobbyUIManager.Instance.Open(NobDefine.UI_Type.EventUI);
            }
            else if (m_naviType == NobDefine.NavigationType.Special_Event_Quest)
            {
                LobbyUIManager.Instance.ClearUI();
                LobbyUIManager.Instance.Open(NobDefine.UI_Type.SpecialEvent);
            }
		}
		else
		{
			if(m_naviType == NobDefine.NavigationType.Quest_Complete)
			{
				DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.Quest);
			}
			else if(m_naviType == NobDefine.NavigationType.Meet_Challenge_Mode)
			{
				DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.SelectExtraMode);
			}
			else if(m_naviType == NobDefine.NavigationType.Meet_Account_Skill)
			{
				DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.PlayerSkill);
			}
			else if(m_naviType == NobDefine.NavigationType.Nobless_Event)
			{
				DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.Event);
            }
            else if (m_naviType == NobDefine.NavigationType.Special_Event_Quest)
            {
                DungeonManager.Instance.UIManager.GoToMain(NobDefine.LOBBY_RESERVATION_UI_TYPE.SpecialEvent);
            }
		}
	}

	public void Close()
	{
		isPlaying = false;
		NGUITools.SetActive(m_transform.gameObject, false);
	}
	
	public void DarkAniPlay()
	{
		if (isPlaying == false) 
		{
			isPlaying = true;
			NGUITools.SetActive(m_transform.gameObject, true);
			OnFadeOut();
		}
	}
	
	/// <summary>
	/// Alpha starts at 0 and tweens to 1 over 1 s. OnFadeIn runs at 2 s and tweens to 0 over 1 s,
	/// and Close hides the banner at 4 s, before ShowCoroutine's 5 s wait ends.
	/// </summary>
	void OnFadeOut()
	{
		m_transform.GetComponent<UIPanel>().alpha = 0f;
		TweenAlpha.Begin(m_transform.gameObject, 1.0f, 1.0f);
		
		Invoke("OnFadeIn", 2f);
	}
	
	void OnFadeIn()
	{
		TweenAlpha.Begin(m_transform.gameObject, 1.0f, 0f);
		Invoke("Close", 2f);
	}
}
