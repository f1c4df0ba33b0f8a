/*
 * Shows a PVP ranking list with three tabs (total, friend and defense) on a pool of 100 slot
 * objects that Init builds once. Each tab toggle goes through SetRankList. If the tab is unchanged
 * it redraws from the cached list; otherwise it switches m_curType and calls GetDataAndDraw.
 * GetDataAndDraw reuses the rank data kept in WorldData while it is fresh enough, and otherwise
 * requests GET_PVP_LIST from the server. General replies are cached before Draw renders them,
 * while friend replies are sorted, ranked and rendered here directly. SetActive does nothing until
 * Init has run.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using Define = noblesse.Define;
using NetWork;

public class PvpRankInfoUi : MonoBehaviour
{
	/// <summary>
	/// Makes Init run only once, so toggle delegates are not added twice and slots are not rebuilt;
	/// SetActive also checks it.
	/// </summary>
	private bool m_isInit;
	/// <summary>
	/// Stays false until the first tab handler runs, so only that first selection is silent; every
	/// later tab change plays the tap sound.
	/// </summary>
	private bool isToggleSound = false;
	/// <summary>
	/// Size of the slot pool; list entries beyond the 100th are never shown.
	/// </summary>
	private const int MAX_SLOT_COUNT = 100;

	private Transform m_transform;
	/// <summary>
	/// Init starts on the defense type, so the first selection of the total tab counts as a type
	/// change and goes through GetDataAndDraw.
	/// </summary>
	private Define.PvpListType m_curType;
	
	/// <summary>
	/// Slot i always shows the entry at position i, labelled as rank i+1.
	/// </summary>
	private List<PvpRankSlot> m_slotList;
	private UIScrollView m_scrollView;
	private UIGrid m_grid;
	private NoblessToggle m_totalBtn;
	private NoblessToggle m_friendBtn;
	private NoblessToggle m_defenseBtn;

	public NoblessToggle TotalBtn
	{
		get{return m_totalBtn;}
	}
	
	public void Init()
	{
		if (m_isInit)
		{
			return;
		}
		
		m_transform = transform;
		m_curType = Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST;

		// These child names are fixed by the prefab; Transform.Find returns null for a missing
		// child, and the GetComponent call then throws.
		m_scrollView = m_transform.Find("Scroll View").GetComponent<UIScrollView>();
		m_grid = m_scrollView.transform.Find("Grid").GetComponent<UIGrid>();
		
		m_totalBtn = m_transform.Find("Btn (2)").GetComponent<NoblessToggle>();
		// The handler is bound by its method name, so renaming OnClickTotalBtn means changing this
		// string too.
		m_totalBtn.onChange.Add(new EventDelegate(this, "OnClickTotalBtn"));
		m_friendBtn = m_transform.Find("Btn (3)").GetComponent<NoblessToggle>();
		m_friendBtn.onChange.Add(new EventDelegate(this, "OnClickFriendBtn"));
		m_defenseBtn = m_transform.Find("Btn (4)").GetComponent<NoblessToggle>();
		m_defenseBtn.onChange.Add(new EventDelegate(this, "OnClickDefenseBtn"));

		// Slots are built before the flag is set, so a failure here leaves the panel
		// uninitialised.
		LoadSlots();
		
		m_isInit = true;
	}

	/// <summary>
	/// Each time the panel is shown it turns the other two tabs off before turning the total tab
	/// on, so only one tab is ever on.
	/// </summary>
	public void SetActive()
	{
		if (!m_isInit)
		{
			return;
		}

		m_friendBtn.Set(false);
		m_defenseBtn.Set(false);
		
		m_totalBtn.Set(true);
		// Calls the handler directly, so the total list is drawn every time the panel is shown.
		OnClickTotalBtn(m_totalBtn.gameObject);
	}
	
	/// <summary>
	/// The "PvpRankSlot" child already under the grid is both the first slot and the template for
	/// 99 copies, which makes 100 slots.
	/// </summary>
	private void LoadSlots()
	{
		m_slotList = new List<PvpRankSlot>();
		
		Transform prefab = m_grid.transform.Find("PvpRankSlot");
		PvpRankSlot pvpRankSlot = prefab.GetComponent<PvpRankSlot>();
		pvpRankSlot.Init();
		m_slotList.Add(pvpRankSlot);

		for (int i = 1; i < MAX_SLOT_COUNT; ++i)
		{
			// Each copy is a new Transform whose slot runs its own Init, and that Init hides it.
			Transform trans = Instantiate(prefab) as Transform;
			PvpRankSlot slot = trans.GetComponent<PvpRankSlot>();
			// Setting parent keeps the world scale, so localScale is reset to one to match the
			// template's size under the grid.
			trans.parent = m_grid.transform;
			trans.localScale = Vector3.one;
			slot.Init();
			
			m_slotList.Add(slot);
		}
	}
	
	/// <summary>
	/// Avoids a network call when the cached list for m_curType was refreshed less than
	/// MAX_RANK_REFRESH_TIME seconds ago.
	/// </summary>
	public void GetDataAndDraw()
	{
		//새로고침 시간
		System.DateTime lastRefreshTime = Singleton<WorldData>.Instance.m_rankData.GetPvpLastRefreshTime(m_curType);

		//갱신 시간확인
		if ((System.DateTime.Now - lastRefreshTime).TotalSeconds < NobDefine.Constant.MAX_RANK_REFRESH_TIME)
		{
			//갱신데이터 없으면 그대로 그림
			Draw();
			return;
		}
		
		// The request carries the current type, and the reply handler is chosen by that same type.
		noblesse.Req msg = new noblesse.Req();
		msg.protocol = noblesse.Protocol.name.GET_PVP_LIST;
		msg.get_pvp_list = new noblesse.Packet.GetPvpList.Req();
		msg.get_pvp_list.type = m_curType;

		// Friend ranks are not ready to display as sent, so a separate handler sorts them and
		// numbers them on the client.
		if(m_curType == Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK)
		{
			Singleton<NetworkManager>.Instance.Send(msg, OnReceiveFriendGetData);	
		}
		else
		{
			Singleton<NetworkManager>.Instance.Send(msg, OnReceiveGetData);
		}
	}
	
	/// <summary>
	/// Handles the total and defense replies: it stores the list under m_curType and then lets Draw
	/// read it back.
	/// </summary>
	private void OnReceiveGetData(Ack res)
	{
		//성공
		if (Result.tag.SUCCESS == res.result)
		{
			// Draw reads through GetPvpRankList, so the data must be cached before it runs.
			Singleton<WorldData>.Instance.m_rankData.UpdatePvpRankInfo(m_curType, res.get_pvp_list.pvp_info);
			
			//그리기
			Draw();
		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}

	private void OnReceiveFriendGetData(Ack res)
	{
		//성공
		if (Result.tag.SUCCESS == res.result)
		{
			List<noblesse.Common.PVPListInfo> infos = res.get_pvp_list.pvp_info;
			// Sorts by pvp_point descending and breaks ties by ascending user_id. For example,
			// (1200, id 7), (1500, id 3) and (1200, id 2) become 1500/3, 1200/2, 1200/7.
			infos.Sort(delegate(noblesse.Common.PVPListInfo x, noblesse.Common.PVPListInfo y)
			{
				if(x.pvp_point.Equals(y.pvp_point))
				{
					return x.user_id.CompareTo(y.user_id);
				}
				
				return y.pvp_point.CompareTo(x.pvp_point);
			});

			for(int i=0; i<infos.Count; i++)
			{
				// Writes ranks 1, 2, 3… into each entry; PvpRankSlot uses info.rank for the league
				// grade and the rank label.
				infos[i].rank = i+1;
			}
			
			// Fills the first infos.Count slots and hides the rest, as Draw does, but from the
			// sorted reply instead of the cache.
			for (int i = 0; i < MAX_SLOT_COUNT; ++i)
			{
				if (i < infos.Count)
				{
					m_slotList[i].SetSlot(infos[i], m_curType, (i+1));
					m_slotList[i].SetActive(true);
				}
				else
				{
					m_slotList[i].SetActive(false);
				}
			}

			// Lays the grid out again after slots are shown or hidden, then moves the scroll view
			// back to its start.
			m_grid.Reposition();
			m_scrollView.ResetPosition();

		}
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}
	
	/// <summary>
	/// Renders whatever is cached for m_curType and passes the 1-based position to each slot.
	/// </summary>
	private void Draw()
	{
		List<noblesse.Common.PVPListInfo> infos = Singleton<WorldData>.Instance.m_rankData.GetPvpRankList(m_curType);

		for (int i = 0; i < MAX_SLOT_COUNT; ++i)
		{
			if (i < infos.Count)
			{
				m_slotList[i].SetSlot(infos[i], m_curType, (i+1));
				m_slotList[i].SetActive(true);
			}
			else
			{
				m_slotList[i].SetActive(false);
			}
		}

		m_grid.Reposition();
		m_scrollView.ResetPosition();
	}
	
	private void OnClickTotalBtn(GameObject obj)
	{
		// UIToggleChangeLabelColor의 OnClick보다 OnChange에서 먼저 받으므로,  강제로 호출하여 상태 set 해줌.
		m_totalBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_friendBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_defenseBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();

		// All three tab handlers share this flag, so the silence applies only to the very first
		// handler call.
		if(isToggleSound)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}

		if(!isToggleSound)
		{
			isToggleSound = true;
		}

		SetRankList(Define.PvpListType.PVP_LIST_TYPE_TOTAL_RANK);
	}

	private void OnClickFriendBtn(GameObject obj)
	{
		// UIToggleChangeLabelColor의 OnClick보다 OnChange에서 먼저 받으므로,  강제로 호출하여 상태 set 해줌.
		m_totalBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_friendBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_defenseBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();

		if(isToggleSound)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}

		if(!isToggleSound)
		{
			isToggleSound = true;
		}

		SetRankList(Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK);
	}

	private void OnClickDefenseBtn(GameObject obj)
	{
		// UIToggleChangeLabelColor의 OnClick보다 OnChange에서 먼저 받으므로,  강제로 호출하여 상태 set 해줌.
		m_totalBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_friendBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();
		m_defenseBtn.GetComponent<UIToggleChangeLabelColor>().invalidate();

		if(isToggleSound)
		{
			Singleton<SoundManager>.Instance.PlayUISound("ui_tap");
		}

		if(!isToggleSound)
		{
			isToggleSound = true;
		}

		SetRankList(Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST);
	}
	
	/// <summary>
	/// Picking the tab that is already current redraws from the cache without any freshness check;
	/// picking a new tab may trigger a request.
	/// </summary>
	private void SetRankList(Define.PvpListType type)
	{
		// m_curType changes only on a new tab, before the fetch, so the reply handlers read the
		// new type.
		if (m_curType.Equals(type))
		{
			Draw();
		}
		else
		{
			m_curType = type;
			GetDataAndDraw();
		}
	}
}
