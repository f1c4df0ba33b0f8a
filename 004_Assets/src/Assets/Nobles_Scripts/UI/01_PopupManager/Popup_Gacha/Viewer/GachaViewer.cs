/*
 * Base class for the per-mode result viewers that PopupGacha loads and caches. Init finds the
 * Standby, Playing and Result children and the buttons under Result's highUI, connects them by
 * method name to this object, and starts with every stage hidden. The stages form a timed chain:
 * intoStandby schedules intoPlaying, which schedules intoResult, which schedules intoAllFinish,
 * each after its own m_WaitTime field. The Standby button also calls intoPlaying directly. The
 * data setters, Show, OnClickStandby and OnClickBtnOpenAll only log here and intoAllFinish is
 * empty, while the OK and Retry handlers forward to PopupGacha.instance.
 */
using UnityEngine;

[System.Serializable]
public class GachaViewer : MonoBehaviour
{
	/// <summary>
	/// Only standby, playing and result map to a child object. none and Finish hide all three.
	/// </summary>
	protected enum showMode
	{
		none,
		standby,
		playing,
		result,
		Finish,
	}

	protected GameObject m_Standby;
	protected GameObject m_Playing;
	protected GameObject m_Result;

	/// <summary>
	/// Each value is a delay in seconds passed to Invoke before the next stage starts.
	/// </summary>
	public float m_WaitTimeStandby;
	public float m_WaitTimePlaying;
	public float m_WaitTimeResult;

	public float m_whiteOutPlayTime = 1.0f;
	public float m_whiteOutWaitTime = 0.5f;
	public float m_whiteOutEndPlayTime = 0.05f;

	public PopupGacha.curMode m_curmode;

	protected GameObject m_highUI;

	protected NoblessButton m_btnOK;
	protected NoblessButton m_btnRetry;
	protected NoblessButton m_btnOpenAll;
	protected GameObject m_modeLabelGroup;
	

	public virtual void Init()
	{
		Transform get = this.transform.Find("Standby");
		if(get != null)
		{
			m_Standby = get.gameObject;
			// Standby must contain a UIButtonMessage, otherwise this line throws. Pressing it
			// sends "intoPlaying" to this viewer by name.
			m_Standby.GetComponentInChildren<UIButtonMessage>().target = gameObject;
			m_Standby.GetComponentInChildren<UIButtonMessage>().functionName = "intoPlaying";
		}
		get = this.transform.Find("Playing");
		if(get != null)
		{
			m_Playing = get.gameObject;
		}
		get = this.transform.Find("Result");
		if(get != null)
		{
			m_Result = get.gameObject;
		}

		// Result is dereferenced without a check, so a prefab without a "Result" child makes Init
		// throw.
		Transform highUI = m_Result.transform.Find("highUI");
		if(highUI != null)
		{
			m_highUI = highUI.gameObject;

			get = highUI.Find("BtnOk");
			if(get != null)
			{
				m_btnOK = get.GetComponent<NoblessButton>();
				// The handler is given by name on this object. The button calls OnClickBtnOk
				// below, which forwards to the popup. Each button starts hidden until a subclass
				// shows it.
				m_btnOK.setMethod(gameObject , "OnClickBtnOk" , string.Empty , string.Empty);
				
				m_btnOK.gameObject.SetActive(false);
			}
			
			get = highUI.Find("BtnRetry");
			if(get != null)
			{
				m_btnRetry = get.GetComponent<NoblessButton>();
				m_btnRetry.setMethod(gameObject , "OnClickBtnRetry" , string.Empty , string.Empty);
				
				m_btnRetry.gameObject.SetActive(false);
			}

			get = highUI.Find("BtnOpenAll");
			if(get != null)
			{
				m_btnOpenAll = get.GetComponent<NoblessButton>();
				m_btnOpenAll.setMethod(gameObject , "OnClickBtnOpenAll" , string.Empty , string.Empty);

				m_btnOpenAll.gameObject.SetActive(false);
			}

			get = highUI.Find("modeLabelGroup");
			if(get != null)
			{
				m_modeLabelGroup = get.gameObject ;
				m_modeLabelGroup.SetActive (false);
			}
			
			m_highUI.SetActive(false);
		}

		// none hides every stage, so a new viewer shows nothing until a stage method runs.
		showEffetByMode( GachaViewer.showMode.none );
	}

	/// <summary>
	/// At most one stage is active after this call. highUI is always hidden here, so subclasses
	/// must show it again after the result stage.
	/// </summary>
	protected void showEffetByMode( showMode mode )
	{
		if(m_Standby != null)
		{
			m_Standby.gameObject.SetActive( mode == showMode.standby );
		}
		if(m_Playing != null)
		{
			m_Playing.gameObject.SetActive( mode == showMode.playing );
		}
		if(m_Result != null)
		{
			m_Result.gameObject.SetActive( mode == showMode.result );
		}
		if(m_highUI != null)
		{
			m_highUI.gameObject.SetActive( false );
		}
	}

	public virtual void SetCharData( NobTableData.CharTableData data , CharData charData )
	{
		Debuger.Log("implement this method");
	}
	public virtual void SetCharList( System.Collections.Generic.List<NobTableData.CharTableData> datas )
	{
		Debuger.Log("implement this method");
	}
	public virtual void SetItemData( ItemData data )
	{
		Debuger.Log("implement this method");
	}
	public virtual void SetItemList( System.Collections.Generic.List<ItemData> datas )
	{
		Debuger.Log("implement this method");
	}
	public virtual void Show()
	{
		this.gameObject.SetActive( true );
		
		Debuger.Log("implement this method");
	}
	
	protected virtual void intoStandby()
	{
		Debuger.Log("implement this method");
		showEffetByMode( GachaViewer.showMode.standby );
		// Invoke looks up the method by name after the delay. A delay of 0 runs it on a later
		// frame rather than immediately.
		Invoke("intoPlaying", m_WaitTimeStandby);
	}
	
	protected virtual void intoPlaying()
	{
		showEffetByMode( GachaViewer.showMode.playing );
		Invoke("intoResult", m_WaitTimePlaying);
	}
	
	protected virtual void intoResult()
	{
		showEffetByMode( GachaViewer.showMode.result );
		Invoke("intoAllFinish", m_WaitTimeResult);
	}

	/// <summary>
	/// Shows the quest UI when a quest is complete. For the achievement info and the guide info, an
	/// event that is not finished and whose action count has reached TermsAmount is shown once.
	/// isReward is set before EventShow so that later calls skip it. For example, action_cnt 3 with
	/// TermsAmount 3 shows the event on the first call only.
	/// </summary>
	protected void CheckQuestGuide ()
	{
		if (Singleton<NaviManager>.Instance.IsCompleteQuest ())
		{
			Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI ();
		}

		if(Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.last_index != NobDefine.Constant.EventFinishIndex )
		{
			if(Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo.action_cnt >= Singleton<WorldData>.Instance.m_playerData.AchieveInfo.tableData.TermsAmount)
			{
				if(Singleton<WorldData>.Instance.m_playerData.AchieveInfo.isReward == false)
				{
					Singleton<WorldData>.Instance.m_playerData.AchieveInfo.isReward = true;
					Singleton<NaviManager>.Instance.EventShow(Singleton<WorldData>.Instance.m_playerData.AchieveInfo.tableData);
				}
			}
		}

		if (Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.last_index != NobDefine.Constant.EventFinishIndex)
		{
			if (Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo.action_cnt >= Singleton<WorldData>.Instance.m_playerData.GuideInfo.tableData.TermsAmount)
			{
				if (Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward == false)
				{
					Singleton<WorldData>.Instance.m_playerData.GuideInfo.isReward = true;
					Singleton<NaviManager>.Instance.EventShow(Singleton<WorldData>.Instance.m_playerData.GuideInfo.tableData);
				}
			}
		}
	}
	
	protected virtual void intoAllFinish()
	{
	}

	/// <summary>
	/// Hides CommonMsgBox's white panel, not the PopupGacha panel.
	/// </summary>
	protected void CloseWhiteBox()
	{
		CommonMsgBox.instance.showWhite (false);
	}

	protected virtual void OnClickStandby()
	{
		Debuger.Log("implement this method");
	}
	
	/// <summary>
	/// Protected, but still reachable because the OK button is bound to this name through
	/// setMethod.
	/// </summary>
	protected void OnClickBtnOk()
	{
		PopupGacha.instance.OnClickBtnOk();
	}
	
	protected void OnClickBtnRetry()
	{
		PopupGacha.instance.OnClickBtnRetry();
	}

	protected virtual void OnClickBtnOpenAll()
	{
		Debuger.Log("implement this method");
	}
}
