/*
 * Shows the world boss ranking window. Opening it requests rank data from the server, and a
 * successful reply is copied into the player's shared WorldBossData before rows are built from it.
 * Init must run before Draw, because it caches the grid, the scroll view and the shared data. Row
 * 0 of list_Item is the player's own row, taken from the scene. Every other row is a clone of it
 * under the grid, created once and reused on later openings.
 */
using System.Collections.Generic;
using UnityEngine;

public class WindowWorldBossRank : WindowBase
{
	private Transform m_transform;
	private NoblessButton m_btnClose;
	UIScrollView m_scrollView;
	UIGrid m_grid;

	private WorldBossData m_WorldBossData;

	/// <summary>
	/// True until the first SetSlot pass finishes. While it is set, SetSlot adds the scene's
	/// template row and clones a row for every rank entry.
	/// </summary>
	private bool isInit;

	List<WorldBossRank_Item> list_Item = new List<WorldBossRank_Item>();

	public override void UiInit()
	{
		base.UiInit();
		Init();
	}

	public void Init()
	{
		m_transform = transform;
		m_WorldBossData = Singleton<WorldData>.Instance.m_playerData.m_WorldBossData;

		m_btnClose = m_transform.Find("Background/BtnClose").GetComponent<NoblessButton>();
		m_btnClose.setMethod(gameObject, "OnClose", string.Empty, string.Empty);

		m_transform.Find("RewardDark").GetComponent<NoblessButton>().IsScaleChange = false;
		m_transform.Find("RewardDark").GetComponent<NoblessButton>().setMethod(gameObject, "OnClose", string.Empty, string.Empty);

		m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
		m_grid = m_transform.Find("ScrollView/grid").GetComponent<UIGrid>();
		isInit = true;
	}

	protected override void Draw()
	{
		base.Draw();
		RequestBossWorldRankInfo();

		// The response handler appends with AddRange, so the shared list is emptied here to keep
		// entries from piling up across openings.
		ReSetData();
	}

	void ReSetData()
	{
		m_WorldBossData.m_WorldBossRankInfo.listUserRankInfo.Clear();
	}

	public void RequestBossWorldRankInfo()
	{
		var saveReq = new noblesse.Req();
		saveReq.protocol = noblesse.Protocol.name.WORLDBOSS_RANK;
		Singleton<NetWork.NetworkManager>.Instance.Send(saveReq, ResponseWorldBossRankInfo, ResponseWorldBossRankInfo, true);
	}

	private void ResponseWorldBossRankInfo(noblesse.Ack res)
	{
		switch (res.result)
		{
			case noblesse.Result.tag.SUCCESS:
				{
					var ack = res.worldboss_rank;
					m_WorldBossData.m_WorldBossRankInfo.myRank = ack.user_world_boss_rank;
					m_WorldBossData.m_WorldBossRankInfo.myScore = ack.user_world_boss_score;
					m_WorldBossData.m_WorldBossRankInfo.myWorldBossPartiCnt = ack.user_enter_count;
					m_WorldBossData.m_WorldBossRankInfo.listUserRankInfo.AddRange(ack.rank_data);
				}
				break;

			// Any non-success result goes to the shared network error handler and returns without
			// rebuilding rows.
			default:
				{
					Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
				}
				return;
		}
		SetSlot(m_WorldBossData.m_WorldBossRankInfo);
	}

	void SetSlot(WorldBossData.WorldBossRankInfo rankInfo)
	{
		if (isInit)
		{
			GameObject viewItem = m_transform.Find("RankItem").gameObject;

			if (viewItem != null)
			{
				list_Item.Add(viewItem.GetComponent<WorldBossRank_Item>());
			}
		}

		if (list_Item.Count >= 1)
		{
			list_Item[0].Init();
			list_Item[0].SetData(rankInfo, 0);

			Transform playerItem = list_Item[0].transform;

			for (int i = 0; i < rankInfo.listUserRankInfo.Count; i++)
			{
				// Existing rows are reused and clones are added only past the end. After a first
				// pass with 3 entries, list_Item holds 4 rows. On a later pass with 5 entries, i =
				// 0..2 reuse rows 1..3, and at i = 3 and i = 4 Count - 1 has reached i, so each
				// adds a clone.
				if (isInit || list_Item.Count - 1 <= i)
				{
					Transform tr = GameObject.Instantiate(playerItem);
					WorldBossRank_Item prank = tr.GetComponent<WorldBossRank_Item>();
					list_Item.Add(prank);
					tr.parent = m_grid.transform;
					tr.localScale = Vector3.one;
					tr.localPosition = Vector3.zero;
					prank.Init();
				}
				// Row i + 1 shows rank entry i, because row 0 is the player's own row.
				list_Item[i + 1].SetData(rankInfo, i + 1);

			}
			isInit = false;
			m_grid.Reposition();
		}

	}

	public void OnClose()
	{
		OnReset();
		LobbyUIManager.Instance.CloseWindow();
	}

	public override void Close()
	{
		base.Close();
		OnReset();
	}

	private void OnReset()
	{
		m_grid.Reposition();
		// Drags the list back to its start so the next opening does not keep the old scroll
		// position.
		m_scrollView.SetDragAmount(0, 0, false);
	}

}
