/*
 * Shows the fierce battle ranking window: the player's own entry in a fixed slot, plus a scrolling
 * list of ranked players received from the server. Each Draw refreshes the own slot and sends a
 * rank request. The reply then sizes a reusable pool of slots cloned from the own-entry template.
 */
using UnityEngine;
using System.Collections.Generic;
using noblesse;
using static noblesse.Define;
using static noblesse.Packet;

public class WindowFierceBattleRank : WindowBase {
    private Transform m_transform = null;
    private NoblessButton m_btnClose = null;
    private UIScrollView m_scrollView = null;
    private UIGrid m_grid = null;

    private FierceRankSlot m_fierceRankSlot = null;

    private List<FierceRankSlot> list_childPrefab = new List<FierceRankSlot>();

    public override void UiInit() {
        base.UiInit();
        Init();
    }

    public void Init() {
        m_transform = this.transform;
        m_btnClose = m_transform.Find("Background/BtnClose").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "OnClose");
        m_transform.Find("RewardDark").GetComponent<NoblessButton>().IsScaleChange = false;
        m_transform.Find("RewardDark").GetComponent<NoblessButton>().setMethod(gameObject, "OnClose");
        m_scrollView = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.Find("ScrollView/grid").GetComponent<UIGrid>();
        GameObject tempGo;
        tempGo = m_transform.Find("FierceRankSlot").gameObject;
        if (null != tempGo)
        {
            m_fierceRankSlot = tempGo.GetComponent<FierceRankSlot>();
            m_fierceRankSlot.Init();
        }
    }

    protected override void Draw() {
        base.Draw();
        // The own slot is filled from local player data, independent of the server reply.
        m_fierceRankSlot.SetData(Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData);
        RequestFierceBattleRank();
    }

    void RequestFierceBattleRank() {
        noblesse.Req req = new noblesse.Req();
        req.protocol = Protocol.name.FEROCIOUS_BATTLEFIELD_RANK;
        NetWork.NetworkManager.Instance.Send(req, ReceiveFierceBattleRank);
    }

    void ReceiveFierceBattleRank(noblesse.Ack res) {
        int nCnt = res.ferocious_battlefield_rank.rank_info.Count;
        AddSlot(nCnt);
        for (int i = 0; i < nCnt; i++) {
            noblesse.Common.PVPListInfo info = res.ferocious_battlefield_rank.rank_info[i];
            list_childPrefab[i].SetData(info);
        }

        // The pool never shrinks: if the last reply had 30 entries and this one has 20, slots 20
        // to 29 are hidden rather than destroyed.
        for (int i = nCnt; i < list_childPrefab.Count; i++) {
            list_childPrefab[i].SetActive(false);
        }
        // Resets the list to its top, so a new ranking starts from the first entry.
        m_scrollView.SetDragAmount(0, 0, false);
        gameObject.transform.gameObject.SetActive(true);
    }

    public void OnClose() {
        LobbyUIManager.Instance.CloseWindow();
    }

    /// <summary>
    /// Clones are made only beyond the current pool size, so repeated replies reuse existing slots.
    /// Each clone starts inactive under the grid at unit scale and is initialised before the grid
    /// lays out.
    /// </summary>
    private void AddSlot(int count) {
        Transform tempTransform = m_fierceRankSlot.transform;
        for (int i = list_childPrefab.Count; i < count; i++) {
            Transform child = Transform.Instantiate(tempTransform) as Transform;
            FierceRankSlot comp = child.GetComponent<FierceRankSlot>();
            list_childPrefab.Add(comp);
            child.parent = m_grid.transform;
            child.localScale = Vector3.one;
            child.localPosition = Vector3.zero;

            child.gameObject.SetActive(false);
            comp.Init();
        }

        m_grid.Reposition();
    }
}
