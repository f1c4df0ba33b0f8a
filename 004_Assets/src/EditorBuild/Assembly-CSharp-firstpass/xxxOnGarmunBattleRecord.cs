/*
 * Fetches the guild battle log from the server and shows it as a scrollable list of rows. On the
 * first Show, Init finds the scroll view, the grid and the template row, then requests the log;
 * later calls only send the request again. The reply handler reverses the entries and grows the
 * pool of row renderers to fit them. It then fills the first count rows and hides the rest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OnGarmunBattleRecord : MonoBehaviour
{
    private Transform m_transform;

    private UIScrollView m_scroll;
    private UIGrid m_grid;
    private GarmunBattleRecordRender m_battleRecordRender;

    private List<GarmunBattleRecordRender> list_battleRecord;

    public void Show()
    {
        if (null == m_transform)
        {
            Init();
        }
        else
        {
            SendGarmunBattleLog();
        }

        // Runs on every Show, including the first one that goes through Init.
        m_scroll.SetDragAmount(0f, 0f, false);
        m_transform.gameObject.SetActive(true);
        
    }

    private void Init()
    {
        m_transform = this.transform;

        m_scroll = m_transform.Find("ScrollView").GetComponent<UIScrollView>();
        m_grid = m_transform.Find("ScrollView/grid").GetComponent<UIGrid>();

        list_battleRecord = new List<GarmunBattleRecordRender>();
        // The existing child row is both the first pooled renderer and the template that AddSlot
        // clones.
        m_battleRecordRender = m_transform.Find("ScrollView/grid/child").GetComponent<GarmunBattleRecordRender>();
        m_battleRecordRender.Init();
        list_battleRecord.Add(m_battleRecordRender);

        SendGarmunBattleLog();
    }

    void OnDestroy()
    {
        list_battleRecord = null;
    }

    void SendGarmunBattleLog()
    {
        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.GUILD_BATTLE_LOG;
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveGarmunBattleLog);
    }

    void ReceiveGarmunBattleLog(noblesse.Ack res)
    {
        if (noblesse.Result.tag.SUCCESS == res.result)
        {
            List<noblesse.Common.GuildBattleLog> list_log = res.guild_battle_log.battle_log;
            // Reverses in place, so a reply of [a, b, c] is shown as c, b, a.
            list_log.Reverse();
            int count = list_log.Count;
            AddSlot(count);
            // Rows beyond count stay in the pool but are hidden, so a shorter log later reuses
            // them.
            for(int i=0; i<list_battleRecord.Count; ++i)
            {
                list_battleRecord[i].gameObject.SetActive(i < count);
                if (i < count)
                {
                    list_battleRecord[i].SetData(list_log[i]);
                }
            }
            m_grid.Reposition();
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
        }
    }

    private void AddSlot(int count)
    {
        Transform tr = m_battleRecordRender.transform;

        // Clones only past the current pool size; with 1 row and count 5, four clones become
        // indices 1 to 4, and a smaller count adds nothing.
        for (int i = list_battleRecord.Count; i < count; ++i)
        {
            Transform new_tr = UnityEngine.Object.Instantiate(tr) as Transform;
            GarmunBattleRecordRender script = new_tr.GetComponent<GarmunBattleRecordRender>();
            script.Init();
            list_battleRecord.Add(script);

            new_tr.parent = m_grid.transform;
            new_tr.localScale = Vector3.one;
            new_tr.localPosition = Vector3.zero;

            // New clones start hidden; the reply handler activates the ones it fills.
            new_tr.gameObject.SetActive(false);
        }

        m_grid.Reposition();
    }
}
