/*
 * Queues short on-screen notices for event quests, account level-ups, newly opened challenge
 * modes, new account skills and event achievements, and shows them one at a time on two
 * NaviQuestRender widgets from the NavigationUI prefab. Each Show overload builds a NaviData,
 * drops older entries of the same kind, appends it and starts ShowCoroutine unless CR_Running is
 * set. ShowCoroutine always takes the newest entry, and the render's SetData removes it from the
 * list, so the queue drains one entry every five seconds. Event notices use their own list, flag
 * and coroutine. Init must run before any Show.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NaviManager : Singleton<NaviManager>
{
	public List<NaviData> m_naviDataList;
	NaviQuestRender m_naviRender;
	List<NaviData> m_naviEventDataList;
	NaviQuestRender m_eventNaviRender;
	/// <summary>
	/// Each flag is set inside its coroutine before the first wait, so several Show calls in one
	/// frame start only one loop.
	/// </summary>
	bool Evnet_Running = false;
	bool CR_Running = false;
	
	public void Init()
	{
		m_naviDataList = new List<NaviData>();
        m_naviEventDataList = new List<NaviData>();
		LoadNaviRender();

        if (null != m_naviRender)
        {
	        NGUITools.SetActive(m_naviRender.gameObject, false);
        }
	}

	/// <summary>
	/// Tries the instantiation a second time if the first gives null, then initializes both
	/// renders, which also hides them.
	/// </summary>
	void LoadNaviRender()
	{
		GameObject naviRender_obj = Instantiate(ResourcesLoader.Load("UI/Common/NavigationUI")) as GameObject;
		if( naviRender_obj == null )
		{
			naviRender_obj = Instantiate(ResourcesLoader.Load("UI/Common/NavigationUI")) as GameObject;
		}
        m_naviRender = naviRender_obj.transform.Find( "NaviCamera/Navi_Quest" ).GetComponent<NaviQuestRender>();
       	m_naviRender.Init();

       	m_eventNaviRender = naviRender_obj.transform.Find( "NaviCamera/Event_Quest" ).GetComponent<NaviQuestRender>();
       	m_eventNaviRender.Init();
	}
	
	/// <summary>
	/// True when CompleteQuestList has any entry; ShowCoroutine clears that list when its queue
	/// runs empty.
	/// </summary>
	public bool IsCompleteQuest()
	{
		if(Singleton<WorldData>.Instance.m_playerData.m_questData.CompleteQuestList.Count > 0)
			return true;
		else
			return false;
	}

	public void Show(List<QuestInfoData> dataList)
	{        
		// Both new-item icons are switched off first and relit only by quests in this batch.
		if(LobbyUIManager.Instance != null)
		{
			LobbyUIManager.Instance.topMenu.SetQuestNewIcon(false);
			LobbyUIManager.Instance.underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Event_Special, false);
		}
        

		for (int i = 0; i < dataList.Count; i++)
		{
			NaviData naviData = new NaviData();
			naviData.naviQuest = dataList[i];
			
			string questTypeStr = string.Empty;
			// Daily, weekly and achievement quests only get a label and relight the quest icon;
			// only event quests are added to the queue.
			if(dataList[i].tableData.type == NobDefine.Quest_Type.Quest_Daily)
			{
				questTypeStr = LanguageManager.GetText("UiText_738");
				naviData.naviType = NobDefine.NavigationType.Quest_Complete;
				
				if(LobbyUIManager.Instance != null)
					LobbyUIManager.Instance.topMenu.SetQuestNewIcon(true);
			}
			else if(dataList[i].tableData.type == NobDefine.Quest_Type.Quest_Weekly)
			{
				questTypeStr = LanguageManager.GetText("UiText_739");
				naviData.naviType = NobDefine.NavigationType.Quest_Complete;
				
				if(LobbyUIManager.Instance != null)
					LobbyUIManager.Instance.topMenu.SetQuestNewIcon(true);
			}
			else if(dataList[i].tableData.type == NobDefine.Quest_Type.Quest_Achievement)
			{
				questTypeStr = LanguageManager.GetText("UiText_740");
				naviData.naviType = NobDefine.NavigationType.Quest_Complete;
				
				if(LobbyUIManager.Instance != null)
					LobbyUIManager.Instance.topMenu.SetQuestNewIcon(true);
			}
			else if(dataList[i].tableData.type == NobDefine.Quest_Type.Quest_Event)
			{
				questTypeStr = LanguageManager.GetText("UiText_741");
				naviData.naviType = NobDefine.NavigationType.Special_Event_Quest;

                if (LobbyUIManager.Instance != null)
                {
                    LobbyUIManager.Instance.underMenu.SetNewIconActive(NobDefine.LobbyNewIconType.Lobby_Event_Special, true);
                }

				if(dataList[i].tableData.text != null)
				{
					// Text containing "{0}" is filled with termsNumber first, e.g. "Win {0} times"
					// with 3 gives "Win 3 times", then placed into NavigationText.02 with the
					// label. Null text leaves naviMsg unset.
					int idx = dataList[i].tableData.text.IndexOf("{0}");
					if(idx == -1)
					{
						naviData.naviMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("NavigationText.02"), questTypeStr, dataList[i].tableData.text));
					}
					else
					{
						naviData.naviMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("NavigationText.02"), questTypeStr, string.Format(dataList[i].tableData.text, dataList[i].tableData.termsNumber)));
					}
				}
				
				
				// Drops any queued notice with the same table index, so a quest appears once and
				// the newest copy wins.
				for (int k = 0; k < m_naviDataList.Count;)
				{
					if(m_naviDataList[k].naviQuest != null && m_naviDataList[k].naviQuest.tableIndex.Equals(naviData.naviQuest.tableIndex))
					{
						m_naviDataList.RemoveAt(k);
					}
					else 
					{
						k++;
					}
				}

				m_naviDataList.Add(naviData);
			}
			

			// Checked for each item; after the first start CR_Running is true. With an empty queue
			// the coroutine ends at once and clears CompleteQuestList.
			if(!CR_Running)
			{
				StartCoroutine(ShowCoroutine());
			}
		}
	}
	public void Show(int level)
	{
		NaviData naviData = new NaviData();
		naviData.naviType = NobDefine.NavigationType.Account_Level_Up;
		naviData.naviQuest = null;

		NobTableData.AccountTableData current_data=Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(level);
		NobTableData.AccountTableData prev_data=Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(level-1);

		NobTableData.AccountTableData diff_data=Singleton<WorldData>.Instance.m_tableLoader.GetAccountTableData(level);

		// diff_data is read for the same level as current_data, so this is the gain from level-1:
		// 60 at level 10 and 55 at level 9 gives 5, formatted as (10, 5, 60); with no gain the key
		// gets (level, maxEnergy).
		int plusEnergy = diff_data.maxEnergy - prev_data.maxEnergy;
		if (plusEnergy > 0) 
		{
			naviData.naviMsg = JosaTranslator.Instance().Translate(string.Format(current_data.SmartLocalKey, level,plusEnergy,current_data.maxEnergy));
		}
		else
		{
			naviData.naviMsg = JosaTranslator.Instance().Translate(string.Format(current_data.SmartLocalKey, level,current_data.maxEnergy));
		}
		
		// Only one level-up notice is kept; a newer one replaces the queued one.
		for (int i = 0; i < m_naviDataList.Count;)
		{
			if(m_naviDataList[i].naviType.Equals(naviData.naviType))
			{
				m_naviDataList.RemoveAt(i);
			}
			else 
			{
				i++;
			}
		}
		
		m_naviDataList.Add(naviData);
	
		if(!CR_Running)
		{
			StartCoroutine(ShowCoroutine());
		}
	}

	public void Show(NobDefine.EXTRA_STAGE_TYPE type)
	{
		NaviData naviData = new NaviData();
		naviData.naviType = NobDefine.NavigationType.Meet_Challenge_Mode;
		naviData.naviQuest = null;
		
		string typeStr = string.Empty;
		
		// An unlisted type leaves the label empty.
		switch(type)
		{
		case NobDefine.EXTRA_STAGE_TYPE.Daily :				typeStr = LanguageManager.GetText("UiText_742");		break;
		case NobDefine.EXTRA_STAGE_TYPE.PVP :				typeStr = LanguageManager.GetText("UiText_743");	break;
		case NobDefine.EXTRA_STAGE_TYPE.SecretDungeon :		typeStr = LanguageManager.GetText("UiText_744");	break;
		case NobDefine.EXTRA_STAGE_TYPE.cleanDungeon :		typeStr = LanguageManager.GetText("UiText_745");	break;
		case NobDefine.EXTRA_STAGE_TYPE.WaveDungon:			typeStr = LanguageManager.GetText("UiText_746");		break;
		}
		
		string msg = string.Format(LanguageManager.GetText("NavigationText.03"), typeStr);
		naviData.naviMsg = JosaTranslator.Instance().Translate(msg);
		
		// Every challenge type shares Meet_Challenge_Mode, so two unlocks in one pass keep only
		// the last.
		for (int i = 0; i < m_naviDataList.Count;)
		{
			if(m_naviDataList[i].naviType.Equals(naviData.naviType))
			{
				m_naviDataList.RemoveAt(i);
			}
			else 
			{
				i++;
			}
		}
		
		m_naviDataList.Add(naviData);
		
		if(!CR_Running)
		{
			StartCoroutine(ShowCoroutine());
		}
	}

	public void Show()
	{
		NaviData naviData = new NaviData();
		naviData.naviType = NobDefine.NavigationType.Meet_Account_Skill;
		naviData.naviQuest = null;
		// Names the next level, Level + 1; this text is not passed through JosaTranslator.
		naviData.naviMsg = string.Format(LanguageManager.GetText("NavigationText.04"), Singleton<WorldData>.Instance.m_playerData.Level + 1);
		
		for (int i = 0; i < m_naviDataList.Count;)
		{
			if(m_naviDataList[i].naviType.Equals(naviData.naviType))
			{
				m_naviDataList.RemoveAt(i);
			}
			else 
			{
				i++;
			}
		}
		
		m_naviDataList.Add(naviData);
		
		if(!CR_Running)
		{
			StartCoroutine(ShowCoroutine());
		}
	}

	/// <summary>
	/// Shows the newest entry, waits 5 s, closes and recurses. NaviQuestRender.SetData removes the
	/// entry from m_naviDataList, which is how the recursion reaches the empty branch. That branch
	/// resets CR_Running and clears the completed-quest list.
	/// </summary>
	IEnumerator ShowCoroutine()
	{	
		if (null == m_naviRender)
		{
			LoadNaviRender();
		}

		if (m_naviDataList.Count > 0)
		{
			if (null != m_naviRender)
			{
				CR_Running = true;
				
				m_naviRender.SetData(m_naviDataList[m_naviDataList.Count - 1]);
				
				yield return new WaitForSeconds(5.0f);
				
				if (null != m_naviRender)
				{
					m_naviRender.Close();
				}

				yield return StartCoroutine(ShowCoroutine());
			}
		}
		else
		{
			CR_Running = false;
			Singleton<WorldData>.Instance.m_playerData.m_questData.CompleteQuestList.Clear();
		}
	}

	/// <summary>
	/// If no notice is running, the level-up notice shows at once. Entries queued after it show
	/// newest first, so a skill notice comes before a challenge-mode one.
	/// </summary>
	public void CheckContentsLevel(int level)
	{
		Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_ACCOUNT_LV_UP, level);
		Singleton<NaviManager>.Instance.Show(level);
		
		if(level == NobDefine.CONTENT_LEVEL.DUNGEON_DAILY)
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.Daily);
		
		if(level == NobDefine.CONTENT_LEVEL.DUNGEON_SECRET)
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.SecretDungeon);
		
		if(level == NobDefine.CONTENT_LEVEL.DUNGEON_TOWER)
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.cleanDungeon);

		if(Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP.IsLearnSkill(level))
			Singleton<NaviManager>.Instance.Show();
	}
	
	/// <summary>
	/// Compares the cleared map index with CONTENT_LEVEL values to announce the wave dungeon and
	/// PVP unlocks.
	/// </summary>
	public void CheckContentsByStage(int clearedMapIndex)
	{
		if(clearedMapIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_WAVE))
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.WaveDungon);
		
		if(clearedMapIndex.Equals(NobDefine.CONTENT_LEVEL.DUNGEON_PVP))
			Singleton<NaviManager>.Instance.Show(NobDefine.EXTRA_STAGE_TYPE.PVP);
	}

	public void EventShow(NobTableData.AchieveEventTableData tableData)
	{
		NaviData naviData = new NaviData();
		naviData.naviType = NobDefine.NavigationType.Nobless_Event;
		naviData.naviQuest = null;
		string typeStr = string.Empty;
		// Quest_Type 1 and 2 pick the label; any other value leaves it empty.
		if (tableData.Quest_Type == 1) 
		{
			typeStr = LanguageManager.GetText ("UiText_747");
		} else if (tableData.Quest_Type == 2) 
		{	
			typeStr = LanguageManager.GetText ("UiText_748");
		} 

		naviData.naviMsg = JosaTranslator.Instance().Translate(string.Format(LanguageManager.GetText("NavigationText.02"), typeStr, tableData.TextMsg));
        if (!m_naviEventDataList.Contains(naviData))
        {
            m_naviEventDataList.Add(naviData);
        }
        
		// After the coroutine starts, EventSetData still shows this message at once in red on the
		// event render and restarts its fade.
		if(!Evnet_Running)
		{
			StartCoroutine(EventShowCoroutine());
		}

		m_eventNaviRender.EventSetData(naviData);
	}

	/// <summary>
	/// Unlike ShowCoroutine, this removes the shown entry itself, because SetData removes only from
	/// m_naviDataList. It takes the newest entry every 5 s until the list is empty.
	/// </summary>
	IEnumerator EventShowCoroutine()
	{	
		if (null == m_eventNaviRender)
		{
			LoadNaviRender();
		}


        if (m_naviEventDataList.Count > 0)
        {
            if (null != m_eventNaviRender)
            {
                Evnet_Running = true;
                m_eventNaviRender.SetData(m_naviEventDataList[m_naviEventDataList.Count - 1]);
                m_naviEventDataList.Remove(m_naviEventDataList[m_naviEventDataList.Count - 1]);
                yield return new WaitForSeconds(5.0f);

                if (null != m_eventNaviRender)
                {
                    m_eventNaviRender.Close();
                }

                yield return StartCoroutine(EventShowCoroutine());
            }
        }
        else
        {
            Evnet_Running = false;
        }
	}
}
