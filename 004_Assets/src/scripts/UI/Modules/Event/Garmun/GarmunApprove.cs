/*
 * Shows the members waiting for guild approval. Init builds the view once and hides it. Each Show
 * or Draw reads the wait list from the shared guild data, sorts it by lastLogin (ascending, or
 * descending after the sort button flips isReverseTime) and binds it to pooled StandByMember rows.
 */
using UnityEngine;
using System.Collections.Generic;
using NetWork;
using System;
using noblesse;

public class GarmunApprove : MonoBehaviour
{
	private bool m_isInit = false;

	public static GarmunApprove Instance;

	private Transform m_transform;
	private UIScrollView m_scrollView;
	private UIGrid m_grid;
	private UILabel m_lbMemeberCnt;

	// 待批复列表
	List<GarmunMemberData> waitList;

	bool isReverseTime = false;
	private NoblessButton m_btnSortTime;
	private UILabel m_lbSortTime;

	void Awake()
	{
		Instance = this;
	}

	public void Init()
	{
		if (!m_isInit)
		{
			m_transform = transform;
			waitList = new List<GarmunMemberData>();

			m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
			m_grid = m_transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
			m_lbMemeberCnt = m_transform.Find("Background/lb_memberCnt").GetComponent<UILabel>();

			m_btnSortTime = m_transform.Find("Btn_Sort").GetComponent<NoblessButton>();
			m_btnSortTime.setMethod(gameObject, "SortOfTime");
			m_lbSortTime = m_btnSortTime.transform.Find("Label").GetComponent<UILabel>();

			NGUITools.SetActive(m_transform.gameObject, false);
			m_isInit = true;
		}
	}

	public void Draw()
	{
		// Shows the waiting count over MAX_GARMUN_MEMBER; for example, 3 waiting members give "3/"
		// followed by that constant.
		m_lbMemeberCnt.text = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetWaitMemberList().Count.ToString()
			+ "/"
			+ NobDefine.Constant.MAX_GARMUN_MEMBER.ToString();

		waitList = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetWaitMemberList();
		waitList.Sort((x, y) => { return x.lastLogin.CompareTo(y.lastLogin); });
		if (isReverseTime) waitList.Reverse();

		// The row pool only grows. With 5 rows and 7 waiting members, rows 5 and 6 are created
		// here. With 3 members none are created: rows 0 to 2 get data and rows 3 and 4 are reset
		// below.
		for (int i = m_grid.transform.childCount; i < waitList.Count; i++)
		{
			GameObject go = Instantiate(ResourcesLoader.Load("UI/Garmun/StandByMember")) as GameObject;
			go.transform.parent = m_grid.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localScale = Vector3.one;
			go.GetComponent<GarmunWaitMemberData>().Init();
		}

		for (int i = 0; i < waitList.Count; i++)
		{
			m_grid.transform.GetChild(i).GetComponent<GarmunWaitMemberData>().setData(waitList[i]);
		}

		for (int i = waitList.Count; i < m_grid.transform.childCount; i++)
		{
			m_grid.transform.GetChild(i).GetComponent<GarmunWaitMemberData>().reset();
		}

		m_grid.Reposition();
		m_scrollView.ResetPosition();

		// Scrolls back to the start of the list after each redraw.
		m_scrollView.SetDragAmount(0f, 0f, false);

		NGUITools.SetActive(m_transform.gameObject, true);
	}

	public void Show()
	{
		Draw();
	}

	void OnDestroy()
	{
		Instance = null;
	}

	public void UpdateScroll()
	{
		m_grid.Reposition();
		m_scrollView.ResetPosition();
	}

	private void SortOfTime()
	{
		// Each press flips the order and redraws the whole list. The label shows UiText_462 while
		// the order is reversed and UiText_463 otherwise.
		isReverseTime = !isReverseTime;

		string labelText = isReverseTime ? "UiText_462" : "UiText_463";
		m_lbSortTime.text = LanguageManager.GetText(labelText);

		Draw();
	}
}
