/*
 * Shows the guild battle ranking list. The first Show builds the row pool from the template row
 * and requests the ranking from the server, and later Shows send the request again. The response
 * callback grows the pool, fills one row per guild in server order and hides the rest.
 */
using UnityEngine;
using System.Collections.Generic;

using NobTableData;
using NobDataType;
using NobDefine;
using noblesse;
using static noblesse.Common;
using NetWork;
using static noblesse.Packet;

public class GarmunBattleRank :MonoBehaviour
{
	private Transform m_transform;
	
	// ScrollView
	private UIScrollView m_scroll;
	private UIGrid m_grid;
	private GarmunBattleRankRender m_battleRankRender;
	private List<GarmunBattleRankRender> list_battleRankRender;

	/// <summary>
	/// Init both sets up the pool and sends the first request, which is why Show does not send
	/// again on the first call.
	/// </summary>
	public void Init()
	{
		m_transform = this.transform;
		m_scroll = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.Find("ScrollView/grid").GetComponent<UIGrid>();
		list_battleRankRender = new List<GarmunBattleRankRender>();
		
		m_battleRankRender = m_transform.Find("ScrollView/grid/child").GetComponent<GarmunBattleRankRender>();
		m_battleRankRender.Init();
		list_battleRankRender.Add(m_battleRankRender);

		SendGarmunBattleRank();
	}

	public void Show()
	{
		// m_transform doubles as the initialized flag, since only Init sets it.
		if (m_transform == null)
		{
			Init();
		}
		else
		{
			SendGarmunBattleRank();
		}

		// The scroll resets and the panel opens right away; rows fill in when the response
		// arrives.
		m_scroll.SetDragAmount(0f, 0f, false);
		this.transform.gameObject.SetActive(true);
	}
	
	void OnDestroy()
	{
		list_battleRankRender = null;
	}

	// 길드전 순위
	private void SendGarmunBattleRank()
	{
		noblesse.Req kReq = new noblesse.Req();
		kReq.protocol = noblesse.Protocol.name.GUILD_BATTLE_RANK;
		NetworkManager.Instance.Send(kReq, ReceiveGarmunBattleRank);
	}
	
	private void ReceiveGarmunBattleRank(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			int count = res.guild_battle_rank.guild_list.Count;

			// Grows the pool to the guild count; rows beyond count remain from earlier responses
			// and are hidden below.
			AddSlot(count);

			for (int i = 0; i < count; i++)
			{
				list_battleRankRender[i].SetData(res.guild_battle_rank.guild_list[i]);
			}

			for (int i = count; i < list_battleRankRender.Count; i++)
			{
				list_battleRankRender[i].gameObject.SetActive(false);
			}
		}
		else
		{
			// Failures go to the network manager's common handler and leave the current rows as
			// they were.
			NetworkManager.Instance.OnHandleNetworkError(res);
			return;
		}
	}

	// 부족한 수만큼 슬롯 생성
	private void AddSlot(int count) 
	{
		Transform tr = m_battleRankRender.transform;

		// Clones the template only for rows the pool lacks; new rows start hidden until SetData
		// shows them.
		for (int i = list_battleRankRender.Count; i < count; i++) 
		{
			Transform trSlot = (Transform)Transform.Instantiate(tr);
			GarmunBattleRankRender render = trSlot.GetComponent<GarmunBattleRankRender>();
			render.Init();
			list_battleRankRender.Add(render);
			trSlot.parent = m_grid.transform;
			trSlot.localScale = Vector3.one;
			trSlot.localPosition = Vector3.zero;
			trSlot.gameObject.SetActive(false);
		}
		
		m_grid.Reposition();
	}
}
