/*
 * Builds the fierce battle reward popup, which has two tab panels: a fixed table of clear rewards
 * and a weekly panel with ranking rewards, title rank ranges and last season's stats. UiInit calls
 * Init, which finds every widget, fills both panels once and grows the reward and title grids by
 * cloning a template child until they have one row per entry. The two tab toggles share
 * OnClickTabBtn, which stores the chosen tab in CurType and calls Draw. Draw resets both scroll
 * views and shows only the panel for CurType, so Init must run before any Draw.
 */
using UnityEngine;
using static noblesse.Packet;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections.Generic;

public class WindowFierceBattleRewardInfo : WindowBase
{
	/// <summary>
	/// Picks the visible panel: clearReward shows clearRewardInfo, weeklyReward shows rewardInfo.
	/// </summary>
	public enum OPEN_TYPE
	{
		clearReward,
		weeklyReward,
	}

	private Transform			m_transform;

	// ┖─btnTab_1 (UIToggleAddOn)
	// ┖─btnTab_2 (UIToggleAddOn)
	private	UIToggle			btnTab1;						// <UIToggle>
	private	UIToggle			btnTab2;						// <UIToggle>

	// ┖─clearRewardInfo
	private Transform			m_trClearRewardInfo;			// <Transform>

	// ┖─rewardInfo
	// 	┖─scroll
	// 	  ┖─grid
	// 	    ┖─child (WaveRankRewardItem)
	// ┖─scroll
	//   ┖─grid
	// ┖─child (Transform[9])
	private	Transform			m_seasonReward;					// <Transform>
	private	UIScrollView		m_seasonRewardScroll;			// <UIScrollView>
	private	UIGrid				m_seasonRewardGrid;				// <UIGrid>
	/// <summary>
	/// Template row found under the grid; it is reused as the first row, not hidden.
	/// </summary>
	private	WaveRankRewardItem	m_rewardItemChild;				// (WaveRankRewardItem)
	/// <summary>
	/// Index i here lines up with index i of the ranking reward list from the table loader.
	/// </summary>
	private	List<WaveRankRewardItem>	rewardItems;			// [0]=m_rewardItemChild, ...

	private	UIScrollView		m_seasonTitleScroll;			// <UIScrollView>
	private	UIGrid				m_seasonTitleGrid;				// <UIGrid>
	/// <summary>
	/// Template title row; clones of it fill the title grid up to FierceBattleTitle_MaxCnt rows.
	/// </summary>
	private	Transform					m_titleItemChild;		// <Transform[9]>
	private	List<Transform>				titleItems;				// [0]=m_titleItemChild, ...

	// ┖─beforeSeasonInfo
	// 	┖─lb_nickname
	// 	┖─lb_rank
	// 	┖─lb_winlose
	// 	┖─lb_score
	// 	┖─lb_title
	private	UILabel				m_lbNickname;					// <UILabel>
	private	UILabel				m_lbBeforeRank;					// <UILabel>
	private	UILabel				m_lbBeforeWinLose;				// <UILabel>
	private	UILabel				m_lbBeforeScore;				// <UILabel>
	private	UILabel				m_lbBeforeTitle;				// <UILabel>
	
	// ┖─under
	// 	┖─label
	private	UILabel				m_lbUnderLabel;					// <UILabel>

	private	NoblessButton		m_btnClose;						// <NoblessButton>

	/// <summary>
	/// The clear reward tab is the starting state until a tab change sets another value.
	/// </summary>
	private	OPEN_TYPE		m_curType	= OPEN_TYPE.clearReward;
	public	OPEN_TYPE		CurType { get { return m_curType; } set { m_curType = value; } }

	//-------------------------------------------------------------------------------------------------------
	public override void UiInit()
	{
		base.UiInit();

		Init();
	}
	/// <summary>
	/// Fills all content once, so later tab switches only toggle visibility in Draw and never
	/// reload data.
	/// </summary>
	public void Init()
	{
		this.m_transform = transform;

		// ┖─btnTab_1 (UIToggleAddOn)
		btnTab1 = m_transform.Find("btnTab_1").GetComponent<UIToggle>();
		// Both toggles call the same handler, which tells them apart by the selected toggle
		// object.
		btnTab1.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
		btnTab1.GetComponent<UIToggleAddOn>().Init();

		// ┖─btnTab_2 (UIToggleAddOn)
		btnTab2 = m_transform.Find("btnTab_2").GetComponent<UIToggle>();
		btnTab2.onChange.Add(new EventDelegate(this, "OnClickTabBtn"));
		btnTab2.GetComponent<UIToggleAddOn>().Init();

		// ┖─clearRewardInfo
		m_trClearRewardInfo = m_transform.Find("clearRewardInfo").transform;

		// Fills five fixed rows whose children are named "1" to "5"; for i = 2 the row is "3", the
		// area label gets "3" and the honor label gets 100 + 2 * 100 = 300.
		for (var i = 0; i < 5; i++)
		{
			var	clearReward	= 100 + (i * 100);
			var	str	= (i + 1).ToString();

			var	trChallengeMode = m_trClearRewardInfo.Find(str).transform;

			var	lbAreaBox		= trChallengeMode.Find("AreaBox/Label").GetComponent<UILabel>();
			lbAreaBox.text = string.Format(LanguageManager.GetText("UiText_386"), str);

			var	lbHonorBox	= trChallengeMode.Find("HonorBox/Label").GetComponent<UILabel>();
			lbHonorBox.text = string.Format(LanguageManager.GetText("UiText_5508"), clearReward);

			var	lbBlasonBox	= trChallengeMode.Find("BlasonBox/Label").GetComponent<UILabel>();
			// The blason amount is the constant 2 in every row.
			lbBlasonBox.text = string.Format(LanguageManager.GetText("UiText_5508"), 2);
		}

		// ┖─rewardInfo
		m_seasonReward = m_transform.Find("rewardInfo").transform;
		
		m_seasonRewardScroll = m_transform.Find("rewardInfo/SeasonReward/Scroll").GetComponent<UIScrollView>();
		
		m_seasonRewardGrid = m_transform.Find("rewardInfo/SeasonReward/Scroll/grid").GetComponent<UIGrid>();
		
		// The table list decides how many reward rows are needed.
		var	rewardInfoList	= Singleton<WorldData>.Instance.m_tableLoader.GetRewardRankingList(NobDefine.DungeonStartIdx.CHAOS_MODE);
		rewardItems	= new List<WaveRankRewardItem>();

		m_rewardItemChild	= m_transform.Find("rewardInfo/SeasonReward/Scroll/grid/child").GetComponent<WaveRankRewardItem>();
		m_rewardItemChild.Init();
		rewardItems.Add(m_rewardItemChild);

		// Clones the template until there is one row per table entry: 4 entries gives 3 clones.
		// With one entry or none, no clone is made.
		if (rewardItems.Count < rewardInfoList.Count)
		{
			var	rewardItemTrs	= m_rewardItemChild.transform;
			for (var i = rewardItems.Count; i < rewardInfoList.Count; i++)
			{
				var	clone		= (Transform)Instantiate(rewardItemTrs);
				var	cloneItem	= clone.GetComponent<WaveRankRewardItem>();

				// Each clone is parented to the grid and its local position and scale are reset,
				// so Reposition can lay it out.
				clone.parent		= m_seasonRewardGrid.transform;
				clone.localPosition	= Vector3.zero;
				clone.localScale	= Vector3.one;
				cloneItem.Init();

				rewardItems.Add(cloneItem);
			}
			m_seasonRewardGrid.Reposition();
		}
		
		// Only the first rewardInfoList.Count rows get data; if the list is empty, the template
		// row keeps its prefab content.
		for (var i = 0; i < rewardInfoList.Count; i++)
		{
			var	cell	= rewardItems[i];
			if (null != cell)
			{
				cell.SetData(rewardInfoList[i], NobDefine.RankRewardType.None);
			}
		}

		m_seasonTitleScroll	= m_transform.Find("rewardInfo/SeasonTitle/Scroll").GetComponent<UIScrollView>();
		
		m_seasonTitleGrid	= m_transform.Find("rewardInfo/SeasonTitle/Scroll/grid").GetComponent<UIGrid>();
		
		titleItems			= new List<Transform>();
		
		m_titleItemChild	= m_transform.Find("rewardInfo/SeasonTitle/Scroll/grid/child").transform;
		titleItems.Add(m_titleItemChild);
		
		// Same cloning pattern as the reward grid, sized by the title count constant instead of
		// table data.
		if (titleItems.Count < NobDefine.Constant.FierceBattleTitle_MaxCnt)
		{
			var	rewardItemTrs	= m_titleItemChild.transform;
			for (var i = titleItems.Count; i < NobDefine.Constant.FierceBattleTitle_MaxCnt; i++)
			{
				var	clone		= (Transform)Instantiate(rewardItemTrs);
				
				clone.parent		= m_seasonTitleGrid.transform;
				clone.localPosition	= Vector3.zero;
				clone.localScale	= Vector3.one;
				
				titleItems.Add(clone);
			}
			m_seasonTitleGrid.Reposition();
		}
		
		// Row i shows rank range i from GetFierceBattleTitleRankRange and text key
		// FierceBattleTitle_(i + 1), so row 0 uses FierceBattleTitle_1.
		for (var i = 0; i < NobDefine.Constant.FierceBattleTitle_MaxCnt; i++)
		{
			var	cell	= titleItems[i];
			
			var	lbRank	= cell.Find("LabelRank").GetComponent<UILabel>();
			var	lbTitle	= cell.Find("LabelTitle").GetComponent<UILabel>();
			
			lbTitle.text	= string.Empty;
			
			if (null != cell)
			{
				lbRank.text		= GetFierceBattleTitleRankRange(i);
				lbTitle.text	= LanguageManager.GetText(string.Format("FierceBattleTitle_" + (i + 1)));
			}
		}

		// Last season's labels are set only when the fierce battle info exists; otherwise they
		// keep their prefab text.
		var	info	= Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info;
		if (info != null)
		{
			// ┖─beforeSeasonInfo
			// 	┖─lb_nickname
			m_lbNickname	= m_transform.Find("rewardInfo/BeforeSeasonInfo/lb_nickname").GetComponent<UILabel>();
			m_lbNickname.text	= Singleton<WorldData>.Instance.m_playerData.NickName;
			// 	┖─lb_rank
			m_lbBeforeRank	= m_transform.Find("rewardInfo/BeforeSeasonInfo/lb_rank").GetComponent<UILabel>();
			m_lbBeforeRank.text	= string.Format(LanguageManager.GetText("UiText_159"), info.prev_season_rank);
			// 	┖─lb_winlose
			m_lbBeforeWinLose	= m_transform.Find("rewardInfo/BeforeSeasonInfo/lb_winlose").GetComponent<UILabel>();
			m_lbBeforeWinLose.text	= string.Format(LanguageManager.GetText("UiText_339"), info.prev_season_win_count, info.prev_season_lose_count);
			// 	┖─lb_score
			m_lbBeforeScore	= m_transform.Find("rewardInfo/BeforeSeasonInfo/lb_score").GetComponent<UILabel>();
			m_lbBeforeScore.text= string.Format(LanguageManager.GetText("UiText_357"), info.prev_season_battle_point);
			// 	┖─lb_title
			m_lbBeforeTitle	= m_transform.Find("rewardInfo/BeforeSeasonInfo/lb_title").GetComponent<UILabel>();
			// A grade of 0 leaves the title blank; any other grade uses the same
			// FierceBattleTitle_ key numbering as the title rows.
			m_lbBeforeTitle.text	= (info.prev_season_grade == 0) ? string.Empty : string.Format(LanguageManager.GetText("FierceBattleTitle_" + info.prev_season_grade));
		}

		// ┖─under
		// 	┖─label
		m_lbUnderLabel	= m_transform.Find("Under/Label").GetComponent<UILabel>();
		// Cleared here; Draw sets it again for each tab.
		m_lbUnderLabel.text	= string.Empty;
		
		btnClose.setMethod(gameObject, "OnClickClose");
	}

	/// <summary>
	/// Maps a title row index to its rank band text. For i = 1 it formats the rank string with 4
	/// and with 10 and joins them with " ~ ". Indexes 0 to 8 each have a band; any other index
	/// returns an empty string.
	/// </summary>
	private string GetFierceBattleTitleRankRange(int i)
	{
		string	str	= string.Empty;
		switch (i)
		{
			case 0:		str	= Util.CombineString(	string.Format(LanguageManager.GetText("UiText_159"), 1), " ~ ",	string.Format(LanguageManager.GetText("UiText_159"), 3));			break;
			case 1:		str	= Util.CombineString(	string.Format(LanguageManager.GetText("UiText_159"), 4), " ~ ",	string.Format(LanguageManager.GetText("UiText_159"), 10));			break;
			case 2:		str	= Util.CombineString(	string.Format(LanguageManager.GetText("UiText_159"), 11), " ~ ",	string.Format(LanguageManager.GetText("UiText_159"), 30));			break;
			case 3:		str	= Util.CombineString(	string.Format(LanguageManager.GetText("UiText_159"), 31), " ~ ",	string.Format(LanguageManager.GetText("UiText_159"), 100));			break;
			case 4:		str	= Util.CombineString(	string.Format(LanguageManager.GetText("UiText_159"), 101), " ~ ",	string.Format(LanguageManager.GetText("UiText_159"), 200));			break;
			case 5:		str	= Util.CombineString(	string.Format(LanguageManager.GetText("UiText_159"), 201), " ~ ",	string.Format(LanguageManager.GetText("UiText_159"), 500));			break;
			case 6:		str	= Util.CombineString(	string.Format(LanguageManager.GetText("UiText_159"), 501), " ~ ",	string.Format(LanguageManager.GetText("UiText_159"), 1000));		break;
			case 7:		str	= Util.CombineString(	string.Format(LanguageManager.GetText("UiText_159"), 1001), " ~ ",string.Format(LanguageManager.GetText("UiText_159"), 5000));		break;
			// The last band has no upper rank and uses a literal format string, not the UiText_159
			// rank text.
			case 8:		str	= string.Format(string.Format("第{0}名以下", 5001));		break;
		}
		
		return	str;
	}

	/// <summary>
	/// Shared change handler for both tab toggles.
	/// </summary>
	void OnClickTabBtn()
	{
		Singleton<SoundManager>.Instance.PlayUISound("ui_tap");

		var	obj	= UIToggleAddOn.GetSelectToggle(60);
		// If the selected object matches neither tab, only an error is logged and CurType stays as
		// it was, though Draw still runs.
		if (obj == btnTab1.gameObject)			CurType	= OPEN_TYPE.clearReward;
		else if (obj == btnTab2.gameObject)		CurType	= OPEN_TYPE.weeklyReward;
		else			Debuger.LogError("undefined type : " + obj);

		// Refreshes both tab label colors, since a change on either toggle also changes the look
		// of the other.
		btnTab1.GetComponent<UIToggleChangeLabelColor>().invalidate();
		btnTab2.GetComponent<UIToggleChangeLabelColor>().invalidate();

		Draw();
	}

	/// <summary>
	/// Redraws for the current CurType and assumes Init has already assigned every field used here.
	/// </summary>
	protected override void Draw()
	{
		base.Draw();

		// Scrolls both lists back to the start on every redraw, so a tab switch never keeps the
		// old scroll offset.
		m_seasonRewardScroll.SetDragAmount(0f, 0f, false);
		m_seasonTitleScroll.SetDragAmount(0f, 0f, false);

		// The footer text appears only on the clear reward tab.
		m_lbUnderLabel.text	= (CurType == OPEN_TYPE.clearReward) ? LanguageManager.GetText("UiText_5582") : string.Empty;

		// Only one of the two panels is active at any time.
		m_trClearRewardInfo		.gameObject.SetActive(CurType == OPEN_TYPE.clearReward);
		m_seasonReward			.gameObject.SetActive(CurType == OPEN_TYPE.weeklyReward);
	}

	void OnClickClose()
	{
		LobbyUIManager.Instance.CloseWindow();
	}
}
