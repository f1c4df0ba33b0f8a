/*
 * Shows the player's daily and weekly quests and their achievement quests in one lobby window,
 * with tabs to switch between them. UiInit runs Init, which caches the child widgets, binds the
 * tabs and buttons, and starts a chain of three server requests (daily, then weekly, then
 * achievement). Each reply writes progress into the shared quest data in WorldData, and the last
 * reply redraws the window. UpdateUI builds the rows for the selected tab from that shared data
 * and stores the daily or weekly summary quest in infoData. GetQuestReward and OnQuestReward then
 * claim and record the reward for that summary quest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NetWork;

public class WindowQuest : WindowBase
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it is null whenever no quest window exists.
	/// </summary>
	public static WindowQuest instance;

	/// <summary>
	/// Draw clears this flag, so the first onClickToggle after it plays no tap sound and every
	/// later one does.
	/// </summary>
	private bool isToggleSound = false;

	private UnityEngine.Transform m_transform;

	/// <summary>
	/// Row prefab loaded once in Init and cloned into either grid as the rows are needed.
	/// </summary>
	UnityEngine.Object pathObj;

	/// <summary>
	/// The plain scroll view and grid hold achievement rows, and the _Term pair holds daily and
	/// weekly rows. UpdateUI shows only one of the two.
	/// </summary>
	UIScrollView m_scrollView;
	UIGrid m_grid;

	UIScrollView m_scrollViewTerm;
	UIGrid m_gridTerm;
	
	NoblessToggle m_toggle_Daily;
	NoblessToggle m_toggle_Weekly;
	NoblessToggle m_toggle_Monthly;
	NoblessToggle m_toggle_Achieve;

	UISprite m_spNewIcon_Daily;
	UISprite m_spNewIcon_Weekly;
	UISprite m_spNewIcon_Achievement;

	/// <summary>
	/// The tab currently shown. onClickToggle writes it and UpdateUI reads it.
	/// </summary>
	NobDefine.Quest_Type m_type = NobDefine.Quest_Type.Quest_Daily;
	
	/// <summary>
	/// Row pools for the two grids. They only ever grow, and rows past the current list length are
	/// reset instead of destroyed.
	/// </summary>
	List<InQuestInfoData> termChildList;
	List<InQuestInfoData> achievementChildList;

	public NobDefine.Quest_Type daily_type = NobDefine.Quest_Type.Quest_Daily;
	public NobDefine.Quest_Type weekly_type = NobDefine.Quest_Type.Quest_Weekly;
	public NobDefine.Quest_Type monthly_type = NobDefine.Quest_Type.Quest_Monthly;
	public NobDefine.Quest_Type achieve_type = NobDefine.Quest_Type.Quest_Achievement;

	NoblessButton m_btnHelp;
	NoblessButton m_btnClose;

	/// <summary>
	/// The summary row above the daily and weekly list. infoData is the quest it shows; UpdateUI
	/// sets it and the reward methods read it, so they need UpdateUI to have run on a daily or
	/// weekly tab first.
	/// </summary>
	UnityEngine.Transform m_termChild;
	QuestInfoData infoData;
		
	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		instance = null;
	}
	
	public override void UiInit()
	{
		base.UiInit();

		Init();
	}

	/// <summary>
	/// Each time the window is drawn it restarts the fetch chain from daily and scrolls both lists
	/// to the top. The replies arrive later, and the final UpdateUI scrolls to the top again.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();

		isToggleSound = false;

		LobbyUIManager.Instance.characterObjectManager.ClearCharacter();

		// The other tabs are switched off first, so daily ends as the only selected tab.
		m_toggle_Achieve.Set(false);
		m_toggle_Weekly.Set(false);
		m_toggle_Daily.NobOnClick(false);

		GetQuestList(NobDefine.Quest_Type.Quest_Daily);
		
		m_scrollView.SetDragAmount(0f, 0f, false);
		m_scrollViewTerm.SetDragAmount(0f, 0f, false);
	}
	
	public override void Show()
	{
		base.Show();
	}

	/// <summary>
	/// Lets other code open a given tab. All three tabs are switched off, then the requested one is
	/// clicked; any other type, such as monthly, leaves all three off.
	/// </summary>
	public void OnClickActionToggle(NobDefine.Quest_Type type)
	{
		m_toggle_Daily.Set(false);
		m_toggle_Weekly.Set(false);
		m_toggle_Achieve.Set(false);

		if(type == NobDefine.Quest_Type.Quest_Daily)
			m_toggle_Daily.NobOnClick(false);
		else if(type == NobDefine.Quest_Type.Quest_Weekly)
			m_toggle_Weekly.NobOnClick(false);
		else if(type == NobDefine.Quest_Type.Quest_Achievement)
			m_toggle_Achieve.NobOnClick(false);
	}

	/// <summary>
	/// Called by name from the close button through setMethod, so its name must match that string.
	/// </summary>
	void closeWinodw()
	{
		LobbyUIManager.Instance.CloseWindow();
	}

	void Init()
	{
		// Every Find below throws if its path is missing from the prefab, so these paths must
		// match the window's hierarchy.
		pathObj = ResourcesLoader.Load("UI/Quest/QuestChild");
		
		achievementChildList = new List<InQuestInfoData>();
		termChildList = new List<InQuestInfoData>();
			
		m_transform = transform;
		// The scroll panels get depth 61, one above this window's 60, so the rows draw over the
		// window background.
		this.GetComponent<UIPanel>().depth = 60;

		m_termChild = m_transform.Find("Background/TermChild").transform;

		m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
		m_scrollView.GetComponent<UIPanel>().depth = 61;
		m_grid = m_transform.Find("ScrollView/Grid").GetComponent<UIGrid>();

		m_scrollViewTerm = m_transform.Find("ScrollView_Term").GetComponent<UIScrollView>();
		m_scrollViewTerm.GetComponent<UIPanel>().depth = 61;
		m_gridTerm = m_transform.Find("ScrollView_Term/Grid").GetComponent<UIGrid>();

		m_toggle_Daily = m_transform.Find("Toggle/Toggle_Daily").GetComponent<NoblessToggle>();
		uiToggleOnChange(m_toggle_Daily, m_toggle_Daily.gameObject);

		m_toggle_Weekly = m_transform.Find("Toggle/Toggle_Weekly").GetComponent<NoblessToggle>();
		uiToggleOnChange(m_toggle_Weekly, m_toggle_Weekly.gameObject);

		m_toggle_Monthly = m_transform.Find("Toggle/Toggle_Monthly").GetComponent<NoblessToggle>();
		uiToggleOnChange(m_toggle_Monthly, m_toggle_Monthly.gameObject);

		m_toggle_Achieve = m_transform.Find("Toggle/Toggle_Achieve").GetComponent<NoblessToggle>();
		uiToggleOnChange(m_toggle_Achieve, m_toggle_Achieve.gameObject);

		m_spNewIcon_Daily = m_transform.Find("Toggle/Toggle_Daily/NewIcon").GetComponent<UISprite>();
		NGUITools.SetActive(m_spNewIcon_Daily.gameObject, false);
		m_spNewIcon_Weekly = m_transform.Find("Toggle/Toggle_Weekly/NewIcon").GetComponent<UISprite>();
		NGUITools.SetActive(m_spNewIcon_Weekly.gameObject, false);
		m_spNewIcon_Achievement = m_transform.Find("Toggle/Toggle_Achieve/NewIcon").GetComponent<UISprite>();
		NGUITools.SetActive(m_spNewIcon_Achievement.gameObject, false);

		// ShowHelpUI, closeWinodw and GetQuestReward are bound by method name. Renaming any of
		// them breaks the button silently.
		m_btnHelp = m_transform.Find("btnHelp").GetComponent<NoblessButton>();
		m_btnHelp.setMethod(this.gameObject, "ShowHelpUI", string.Empty, string.Empty);

		m_btnClose = m_transform.Find("btnClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(this.gameObject, "closeWinodw", string.Empty, string.Empty);

		// UpdateUI draws right away from the quest data already cached. The request chain started
		// here redraws again once the achievement reply arrives.
		GetQuestList(NobDefine.Quest_Type.Quest_Daily);
		UpdateUI();
	}

	/// <summary>
	/// Binds the toggle's onChange to onClickToggle by name and passes the toggle's own GameObject
	/// as its one parameter, so the handler can tell which tab changed.
	/// </summary>
	void uiToggleOnChange(NoblessToggle toggle, GameObject obj)
	{
		EventDelegate.Parameter param = new EventDelegate.Parameter();
		param.obj = obj;
		
		EventDelegate val = new EventDelegate(this, "onClickToggle");
		val.parameters[0] = param;
		
		EventDelegate.Add(toggle.onChange, val);
	}

	/// <summary>
	/// m_type takes the type of the toggle that reported the change, whatever its new state. A
	/// monthly toggle leaves m_type as it was but still redraws.
	/// </summary>
	public void onClickToggle(GameObject obj)
	{
		NoblessToggle toggle = obj.GetComponent<NoblessToggle>();
		
		if(isToggleSound == true)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}

		if(isToggleSound == false)
		{
			isToggleSound = true;
		}

		if(toggle == m_toggle_Daily)
		{
			m_type = NobDefine.Quest_Type.Quest_Daily;
		}
		else if(toggle == m_toggle_Weekly)
		{
			m_type = NobDefine.Quest_Type.Quest_Weekly;
		}
		else if(toggle == m_toggle_Achieve)
		{
			m_type = NobDefine.Quest_Type.Quest_Achievement;
		}

		// Label colours are refreshed on all four toggles, monthly included, so each one matches
		// its current state.
		m_toggle_Achieve.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_Daily.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_Weekly.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_toggle_Monthly.GetComponent<UIToggleChangeLabelColor>().invalidate();
		
		UpdateUI();
	}
	
	/// <summary>
	/// The reply handler chosen here decides the next step of the chain: daily leads to weekly,
	/// weekly to achievement, and achievement to UpdateUI. Any other type sends nothing. The daily
	/// request uses Send's defaults, while the other two pass explicit extra arguments.
	/// </summary>
	public void GetQuestList(NobDefine.Quest_Type qType)
	{
		noblesse.Req baseReq = new noblesse.Req();
		baseReq.protocol = noblesse.Protocol.name.GET_QUEST_LIST;
		
		baseReq.get_quest_list = new noblesse.Packet.GetQuestList.Req();
		baseReq.get_quest_list.quest_type = (int)qType;
		
		if(qType == NobDefine.Quest_Type.Quest_Daily)
		{
			Singleton<NetworkManager>.Instance.Send(baseReq, OnReceiveQuestList1);
		}
		else if(qType == NobDefine.Quest_Type.Quest_Weekly)
		{
			Singleton<NetworkManager>.Instance.Send(baseReq, OnReceiveQuestList2, null, false);
		}
		else if(qType == NobDefine.Quest_Type.Quest_Achievement)
		{
			Singleton<NetworkManager>.Instance.Send(baseReq, OnReceiveQuestList3, null, false);
		}
	}
	
	/// <summary>
	/// Copies the server's daily counts into the shared quest data and skips actions with no local
	/// entry. For example, with termsNumber 5, an action_count of 5 sets isComplete and 4 clears
	/// it, and a nonzero last_reward sets isReward.
	/// </summary>
	void OnReceiveQuestList1(noblesse.Ack res)
	{
		for(int i = 0; i < res.get_quest_list.action_list.Count; i++)
		{
			QuestInfoData info = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData((NobDefine.Quest_Type)res.get_quest_list.quest_type, (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id);
			
			if(info != null)
			{
				info.ingCount = res.get_quest_list.action_list[i].action_count;
				info.isComplete = info.tableData.termsNumber > res.get_quest_list.action_list[i].action_count ? false : true;
				info.isReward = res.get_quest_list.action_list[i].last_reward == 0 ? false : true;
			}
		}
		
		// Continues the chain; no redraw happens until the achievement reply.
		GetQuestList(NobDefine.Quest_Type.Quest_Weekly);
	}

	/// <summary>
	/// Same merge rules as the daily reply, applied to the weekly list.
	/// </summary>
	void OnReceiveQuestList2(noblesse.Ack res)
	{
		for(int i = 0; i < res.get_quest_list.action_list.Count; i++)
		{
			QuestInfoData info = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData((NobDefine.Quest_Type)res.get_quest_list.quest_type, (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id);
			
			if(info != null)
			{
				info.ingCount = res.get_quest_list.action_list[i].action_count;
				info.isComplete = info.tableData.termsNumber > res.get_quest_list.action_list[i].action_count ? false : true;
				info.isReward = res.get_quest_list.action_list[i].last_reward == 0 ? false : true;
			}
		}

		GetQuestList(NobDefine.Quest_Type.Quest_Achievement);
	}

	/// <summary>
	/// Achievements form chains of steps. last_reward is the table index of the last rewarded step,
	/// or 0 if none has been rewarded yet.
	/// </summary>
	void OnReceiveQuestList3(noblesse.Ack res)
	{
		for(int i = 0; i < res.get_quest_list.action_list.Count; i++)
		{
			QuestInfoData info = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData((NobDefine.Quest_Type)res.get_quest_list.quest_type, (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id); 
			
			if(info != null)
			{
				if(res.get_quest_list.quest_type == (int)NobDefine.Quest_Type.Quest_Achievement)
				{
					// Runs once for every achievement entry that has local data, each time giving
					// the same result. The button shows whenever the tutorial list is non-empty,
					// and each nonzero entry marks that quest as rewarded.
					Singleton<WorldData>.Instance.m_currentUi.showTutorialQuestButton = res.get_quest_list.tutorial_complete.Count == 0 ? false : true;

					for(int j = 0; j < res.get_quest_list.tutorial_complete.Count; j++)
					{
						if(res.get_quest_list.tutorial_complete[j] != 0)
						{
							Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(res.get_quest_list.tutorial_complete[j]).isReward = true;
						}
					}

					// Nothing rewarded yet, so completion is judged against the current step's own
					// threshold.
					if(res.get_quest_list.action_list[i].last_reward == 0)
					{
						NobTableData.QuestTableData questData = Singleton<WorldData>.Instance.m_tableLoader.GetQuestData((NobDefine.Quest_Type)res.get_quest_list.quest_type, (NobDefine.Quest_ActionType)res.get_quest_list.action_list[i].action_id);
						
						if(res.get_quest_list.action_list[i].action_count >= questData.termsNumber)
						{
							info.isComplete = true;
						}
						else			// 완료못한 퀘스트
						{
							info.isComplete = false;
						}
					}
					else
					{
						// A step was rewarded, so its nextIndex names the following step. For
						// example, if step A is rewarded, A.nextIndex is B, the count is 12 and
						// B.termsNumber is 10, then B is added and marked complete.
						int nextIndex = Singleton<WorldData>.Instance.m_tableLoader.GetQuestData(res.get_quest_list.action_list[i].last_reward).nextIndex;
						
						if(nextIndex != 0)
						{
							// A new entry is added to the shared quest data for the next step, and
							// info is switched to that entry.
							QuestInfoData tempData = new QuestInfoData(nextIndex);
							Singleton<WorldData>.Instance.m_playerData.m_questData.Add(tempData);
							
							info = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(nextIndex);
							info.ingCount = res.get_quest_list.action_list[i].action_count;
							
							if(info.ingCount >= info.tableData.termsNumber)
							{
								info.isComplete = true;
							}
							else			// 완료못한 퀘스트
							{
								info.isComplete = false;
							}
						}
						else
							info.isClear = true;
					}

					// info is the new next-step entry if one was added, and the original entry
					// otherwise.
					info.ingCount = res.get_quest_list.action_list[i].action_count;
				}
				else
				{
					// Used only if the reply's quest_type is not the achievement type; it applies
					// the same rules as the daily and weekly replies.
					info.ingCount = res.get_quest_list.action_list[i].action_count;
					info.isComplete = info.tableData.termsNumber > res.get_quest_list.action_list[i].action_count ? false : true;
					info.isReward = res.get_quest_list.action_list[i].last_reward == 0 ? false : true;
				}
			}
		}
		
		// End of the chain, so the window is drawn from the fully updated data.
		UpdateUI();
	}
	
	/// <summary>
	/// isScroll controls whether both lists jump back to the top; OnQuestReward passes false to
	/// keep the player's position.
	/// </summary>
	public void UpdateUI(bool isScroll = true)
	{
		List<QuestInfoData> tempList = Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestList(m_type);
		// Rows sort in three steps: quests not yet rewarded come first, then completed quests
		// before incomplete ones, then ascending tableIndex. For example, a completed but
		// unclaimed quest comes before an incomplete one, and a rewarded quest sinks to the
		// bottom.
		tempList.Sort((QuestInfoData q1, QuestInfoData q2) =>
		              { 
						if(q1.isReward.Equals(q2.isReward))
						{
							if(q1.isComplete.Equals(q2.isComplete))
							{
								return q1.tableIndex.CompareTo(q2.tableIndex);
							}
							else
							{
								return q2.isComplete.CompareTo(q1.isComplete);
							}
						}
						else
						{
							return q1.isReward.CompareTo(q2.isReward);
						}
						});
		
		if(m_grid == null||m_gridTerm == null)
		{
			Debuger.LogError("grid is null");
			
			return;
		}

		m_scrollView.gameObject.SetActive(m_type == NobDefine.Quest_Type.Quest_Achievement ? true : false);
		m_scrollViewTerm.gameObject.SetActive(m_type != NobDefine.Quest_Type.Quest_Achievement ? true : false);

		if(m_type == NobDefine.Quest_Type.Quest_Daily || m_type == NobDefine.Quest_Type.Quest_Weekly)
		{
			// The summary row shows the quest that counts how many daily or weekly quests were
			// cleared. If that quest is missing, the method returns here and skips building rows,
			// the summary visibility, the scroll reset and the badges.
			infoData = (m_type == NobDefine.Quest_Type.Quest_Daily ? Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(m_type, NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR) : Singleton<WorldData>.Instance.m_playerData.m_questData.GetQuestInfoData(m_type, NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR));

			if(infoData == null)
				return;
			
			// per is not clamped, but the displayed count is. For example, an ingCount of 7 with
			// termsNumber 5 gives per 1.4 and the text "140% (5/5)".
			float per = (((float)infoData.ingCount) / (float)infoData.tableData.termsNumber);
			// The table text is a format string; termsNumber fills its {0}.
			m_termChild.Find("lb_Text").GetComponent<UILabel>().text = string.Format(infoData.tableData.text, infoData.tableData.termsNumber);
			m_termChild.Find("slider").GetComponent<UISlider>().value = per;
		
			int actionCount = Mathf.Min(infoData.ingCount, infoData.tableData.termsNumber);
			string percent = ((per * 100).ToString("N0")) + "% (" + actionCount + "/" + infoData.tableData.termsNumber + ")";
			m_termChild.Find("slider/lb_Percentage").GetComponent<UILabel>().text = percent;
			m_termChild.Find("slider/lb_IngCount").GetComponent<UILabel>().text = "( " + actionCount + " / " + infoData.tableData.termsNumber + " )";
		
			List<NobTableData.RewardTableData> list = Singleton<WorldData>.Instance.m_tableLoader.GetRewardList(infoData.tableData.reward);
			UISprite itemIcon = m_termChild.Find("BG_Reward/sp_Icon").GetComponent<UISprite>();
			UILabel rewCount = m_termChild.Find("BG_Reward/lb_RewCount").GetComponent<UILabel>();

			// Every reward entry writes to the same icon and label, so the last entry in the list
			// is the one shown. Icons taller than 96 px are scaled to 0.5 for characters and 0.6
			// for items; smaller ones are scaled to 0.75.
			for (int i = 0; i < list.Count; i++)
			{
				if(list[i].category == NobDefine.ITEM_CATEGORY.Character)
				{
					itemIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("HeroIcon");
					itemIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(list[i].itemIndex).basePath;
					itemIcon.MakePixelPerfect();
					itemIcon.transform.localScale = (itemIcon.height > 96 ? (Vector3.one * 0.5f) : (Vector3.one * 0.75f));
					rewCount.text = Util.NumToCommaStr(list[i].maxAmount);
				}
				else
				{
					itemIcon.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("BloodStone");
					itemIcon.spriteName = Singleton<WorldData>.Instance.m_tableLoader.GetItemData(list[i].itemIndex).iconName;
					itemIcon.MakePixelPerfect();
					itemIcon.transform.localScale = (itemIcon.height > 96 ? (Vector3.one * 0.6f) : (Vector3.one * 0.75f));
					rewCount.text = Util.NumToCommaStr(list[i].maxAmount);
				}
			}

			// The collider, and so the click, is enabled only while the quest is complete.
			// OnQuestReward clears isComplete, which disables the button again after a claim.
			NoblessButton btnComplete = m_termChild.Find("Btn_Complete").GetComponent<NoblessButton>();
			btnComplete.IsColorChange = false;
			btnComplete.GetComponent<BoxCollider>().enabled = infoData.isComplete ? true : false;
			btnComplete.GetComponent<UISprite>().spriteName = infoData.isComplete ? "BTN_032" : "BTN_034";
			btnComplete.SetLabelKey(infoData.isComplete ? "UiText_956" : "UiText_957");
			btnComplete.setMethod(this.gameObject, "GetQuestReward", string.Empty, string.Empty);
			m_termChild.Find("sp_IsClear").gameObject.SetActive(infoData.isReward);
			
			// Only the missing rows are created. For example, with 3 pooled rows and 5 quests, 2
			// rows are added and the grid is repositioned once.
			if (tempList.Count > termChildList.Count)
			{
				int count = tempList.Count - termChildList.Count;
				
				for (int i = 0; i < count; i++)
				{
					GameObject obj = (GameObject)Instantiate(pathObj);
					NGUITools.SetActive(obj.gameObject, false);
					
					obj.transform.parent = m_gridTerm.transform;
					obj.transform.localPosition = Vector3.zero;
					obj.transform.localScale = Vector3.one;
					
					InQuestInfoData script_child = obj.GetComponent<InQuestInfoData>();
					script_child.Init();
					
					termChildList.Add(script_child);
				}
				
				m_gridTerm.Reposition();
			}
			
			for (int i = 0; i < tempList.Count; i++)
			{
				termChildList[i].setData(tempList[i], true);
			}
			
			// Surplus rows from a longer earlier list are reset rather than destroyed.
			for (int i = tempList.Count; i < termChildList.Count; i++)
			{
				termChildList[i].reset();
			}
		}
		else if(m_type == NobDefine.Quest_Type.Quest_Achievement)
		{
			// Builds the achievement grid with the same grow-and-reset pooling as the daily and
			// weekly list.
			if (tempList.Count > achievementChildList.Count)
			{
				int count = tempList.Count - achievementChildList.Count;
				
				for (int i = 0; i < count; i++)
				{
					GameObject obj = (GameObject)Instantiate(pathObj);
					NGUITools.SetActive(obj.gameObject, false);
					
					obj.transform.parent = m_grid.transform;
					obj.transform.localPosition = Vector3.zero;
					obj.transform.localScale = Vector3.one;
					
					InQuestInfoData script_child = obj.GetComponent<InQuestInfoData>();
					script_child.Init();

					achievementChildList.Add(script_child);
				}
				
				m_grid.Reposition();
			}
			
			for (int i = 0; i < tempList.Count; i++)
			{
				achievementChildList[i].setData(tempList[i], true);
			}
			
			for (int i = tempList.Count; i < achievementChildList.Count; i++)
			{
				achievementChildList[i].reset();
			}
		}

		// The summary row belongs only to the daily and weekly tabs.
		m_termChild.gameObject.SetActive(m_type == NobDefine.Quest_Type.Quest_Achievement ? false : true);

		if(isScroll)
		{
			m_scrollView.SetDragAmount(0f, 0f, false);
			m_scrollViewTerm.SetDragAmount(0f, 0f, false);
		}

		// Each tab's badge shows whether that type has a reward to collect, and the top-menu badge
		// is lit if any of the three does.
		bool dailyQuestReceive = Singleton<WorldData>.Instance.m_playerData.m_questData.IsReceiveItem (NobDefine.Quest_Type.Quest_Daily);
		bool weeklyQuestReceive = Singleton<WorldData>.Instance.m_playerData.m_questData.IsReceiveItem (NobDefine.Quest_Type.Quest_Weekly);
		bool achieveQuestReceive = Singleton<WorldData>.Instance.m_playerData.m_questData.IsReceiveItem (NobDefine.Quest_Type.Quest_Achievement);

		NGUITools.SetActive (m_spNewIcon_Daily.gameObject, dailyQuestReceive);
		NGUITools.SetActive (m_spNewIcon_Weekly.gameObject, weeklyQuestReceive);
		NGUITools.SetActive (m_spNewIcon_Achievement.gameObject, achieveQuestReceive);


		if (dailyQuestReceive || weeklyQuestReceive || achieveQuestReceive) {
			LobbyUIManager.Instance.topMenu.SetQuestNewIcon(true);
		}
		else {
			LobbyUIManager.Instance.topMenu.SetQuestNewIcon(false);
		}
	}

	void ShowHelpUI()
	{
		Util.CafeLinkHelp (7, 2);
	}

	/// <summary>
	/// Looks only at pooled achievement rows and returns the first one whose quest's terms equal
	/// actionType. It returns null if none match or the achievement grid has not been built.
	/// </summary>
	public InQuestInfoData GetQuestInfoSlotByActionType(NobDefine.Quest_ActionType actionType)
	{
		for(int i = 0; i < achievementChildList.Count; i++) {
			if(achievementChildList[i].GetQuestInfoData().tableData.terms.Equals(actionType))
				return achievementChildList[i];
		}

		return null;
	}

	/// <summary>
	/// Claims the reward for infoData, the summary quest, and sends a request only when that quest
	/// is complete and not yet rewarded. Daily and weekly claims attach the event clear list; if
	/// that list is empty, event_update is false.
	/// </summary>
	public void GetQuestReward()	// 보상받기
	{
		if(infoData.isComplete && !infoData.isReward)
		{
			noblesse.Req baseReq = new noblesse.Req();
			baseReq.protocol = noblesse.Protocol.name.QUEST_REWARD;
			
			baseReq.quest_reward = new noblesse.Packet.QuestReward.Req();
			baseReq.quest_reward.quest_id = infoData.tableIndex;

			baseReq.quest_reward.event_info = new noblesse.Common.EventQuestAction();
			List<noblesse.Common.EventQuestAction.UpdateAction> clearList = new List<noblesse.Common.EventQuestAction.UpdateAction>();

			if(infoData.tableData.type == NobDefine.Quest_Type.Quest_Daily)
				clearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR);
			else if(infoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
				clearList = Singleton<EventQuestManager>.Instance.GetEventQuestClearList(NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR);
			
			if(clearList.Count == 0)
				baseReq.quest_reward.event_info.event_update = false;
			else
			{
				baseReq.quest_reward.event_info.event_update = true;
				baseReq.quest_reward.event_info.update_list.AddRange(clearList);
			}

			Singleton<NetworkManager>.Instance.Send(baseReq, OnQuestReward);
		}
	}

	/// <summary>
	/// Any non-success result returns without changing local state.
	/// </summary>
	void OnQuestReward(noblesse.Ack res)
	{
		if(res.result != noblesse.Result.tag.SUCCESS)
			return;

		EventLobbyPresent.instance.IsRefresh = true;	// 받을 선물이 있음을 알림
		LobbyUIManager.Instance.topMenu.SetPostIcon(EventLobbyPresent.instance.IsRefresh);	// 서버에서 올려준 선물을 받을 수 있다는것을 알리는 아이콘.
		EventLobbyPresent.instance.UpdatePresentList();
 
		// The flags are set locally to match the claim. For daily and weekly quests, one clear is
		// also counted toward events and toward the matching clear-count action.
		infoData.isComplete = false;
		infoData.isReward = true;

		if(infoData.tableData.type == NobDefine.Quest_Type.Quest_Daily || infoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
		{
			Singleton<EventQuestManager>.Instance.SetEventQuestClearData(1);

			if(infoData.tableData.type == NobDefine.Quest_Type.Quest_Daily)
				Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_DAILY_QUEST_CLEAR, 1);
			else if(infoData.tableData.type == NobDefine.Quest_Type.Quest_Weekly)
				Singleton<WorldData>.Instance.m_playerData.m_questData.UpdateCount(NobDefine.Quest_ActionType.QUEST_TYPE_WEEK_QUEST_CLEAR, 1);
		}
			
		// If navigation reports a finished quest, the quest data's own UI is shown as well.
		if(Singleton<NaviManager>.Instance.IsCompleteQuest())
		{
			Singleton<WorldData>.Instance.m_playerData.m_questData.ShowUI();
		}
		
		// Redraws without resetting the scroll position, then shows a confirmation toast.
		UpdateUI(false);
		
		CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_184"));
	}
}
