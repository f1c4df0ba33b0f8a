/*
 * Shows the guild ranking panel: Init builds a fixed pool of MAX_GARMUN_RANKING hidden row objects
 * under a grid, plus one pinned row for the player's own guild. Show fills that pinned row and
 * sends a GUILD_LIST request. The asynchronous response rebuilds garmunRankingList and hands it to
 * DrawItem, which binds entries to pooled rows by index. Init must run once before Show, because
 * Show and the response path use the cached transform, the pinned row and the pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class GarmunRanking : MonoBehaviour {

	private bool								m_isInit = false;
	private Transform 					m_transform;
	private Object							m_childObject;
	private UIScrollView 		m_scrollView;
	private UIGrid							m_grid;

	private GarmunData					myGarmunData;
	private GarmunRankingRender	m_myGarmunRankingRender;
	private List<GarmunData>		garmunRankingList;
	private List<GarmunRankingRender>	garmunRankingRenderList;
	
	public void Init()
	{
		// Guarded by m_isInit, so later calls do nothing and the row pool is created only once.
		if (false == m_isInit)
		{
			m_transform = transform;
			m_childObject = ResourcesLoader.Load("UI/Garmun/GarmunRankChild");

			m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
			m_grid = m_transform.Find("ScrollView/Grid").GetComponent<UIGrid>();
			garmunRankingList = new List<GarmunData>();

			m_myGarmunRankingRender = m_transform.Find("GarmunRankChild").GetComponent<GarmunRankingRender>();
			m_myGarmunRankingRender.Init();


			garmunRankingRenderList = new List<GarmunRankingRender>();
			// Rows are created up front and hidden; DrawItem only rebinds them and shows or hides
			// them, and never instantiates more.
			for (int i = 0; i < NobDefine.Constant.MAX_GARMUN_RANKING; ++i)
			{
				GameObject childObejct = Instantiate(m_childObject) as GameObject;
				childObejct.transform.parent = m_grid.transform;
				childObejct.transform.localPosition = Vector3.zero;
				childObejct.transform.localScale = Vector3.one;

				GarmunRankingRender garmunRankingRender = childObejct.GetComponent<GarmunRankingRender>();
				garmunRankingRender.Init();

				garmunRankingRenderList.Add(garmunRankingRender);
				NGUITools.SetActive(childObejct, false);
			}
			NGUITools.SetActive(m_transform.gameObject, false);

			m_scrollView.disableDragIfFits = true;
			m_isInit = true;
		}
	}
	
	public void Show () 
	{
		myGarmunData = Singleton<WorldData>.Instance.m_playerData.m_guildData.GetGarmunData();
		// Without guild data the pinned row keeps whatever it showed before, or stays hidden after
		// Init.
		if (null != myGarmunData)
		{
			m_myGarmunRankingRender.SetData(myGarmunData);
		}

		StartRequestGarmunList();

		NGUITools.SetActive(m_transform.gameObject, true);
	}


	private void StartRequestGarmunList()
	{
		noblesse.Req request = new noblesse.Req();
		request.protocol = noblesse.Protocol.name.GUILD_LIST;
		request.guild_list = new noblesse.Packet.GuildList.Req();
		request.guild_list.list_type = 1; // 미리 정의된 갯수만큼만
		Singleton<NetWork.NetworkManager>.Instance.Send(request, ReceiveGarmunList, null, false);
	}

	private void ReceiveGarmunList(noblesse.Ack res)
	{
		if(res.result == noblesse.Result.tag.SUCCESS)
		{
			//성공

			garmunRankingList.Clear();

			for (int i = 0; i < res.guild_list.guild_info.Count; ++i)
			{
				garmunRankingList.Add(new GarmunData(res.guild_list.guild_info[i]));
			}

			DrawItem();
		}
		else
		{
			Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
			return;
		}
	}

	private void DrawItem()
	{
		// Entry i goes to pooled row i, so the server list must not be longer than the pool;
		// SetData also makes each bound row visible.
		for (int i = 0; i < garmunRankingList.Count; ++i)
		{
			if (garmunRankingList[i] == myGarmunData)
			{
				m_myGarmunRankingRender.SetData(myGarmunData);
			}

			garmunRankingRenderList[i].SetData(garmunRankingList[i]);
		}

		for (int i = garmunRankingList.Count; i < garmunRankingRenderList.Count; ++i)
		{
			garmunRankingRenderList[i].gameObject.SetActive(false);
		}

		m_grid.Reposition();
		m_scrollView.ResetPosition();
		m_scrollView.SetDragAmount (0f, 0f, false);
	}
}
