/*
 * One row of the server selection list. It shows a server name and, when clicked, stores its index
 * as the selected server and moves windowSelectServer's shared highlight marker onto itself. Init
 * must run before SetData because it looks up the labels, and the row stays hidden until SetData.
 */
using UnityEngine;
using noblesse;

public class ServerChildRender : MonoBehaviour
{
    private UILabel m_lbServerName;
    private UILabel m_lbHaveCharacter;
    /// <summary>
    /// Stays -1 until SetData assigns the row's position in the list.
    /// </summary>
    private int m_serverIdx = -1;

    public void Init()
    {
        m_lbServerName = transform.Find("lb_serverName").GetComponent<UILabel>();
        m_lbServerName.text = string.Empty;

        m_lbHaveCharacter = transform.Find("lb_haveCharacter").GetComponent<UILabel>();
        m_lbHaveCharacter.text = string.Empty;

        gameObject.SetActive(false);
    }

    public void SetData(NobDefine.TargetServer target, int serverIdx)
    {
        m_serverIdx = serverIdx;

        // DEV gets its own label, while QA, iOSQA and REAL share one text; any other value leaves
        // the label empty as set in Init.
        switch (target)
        {
            case NobDefine.TargetServer.DEV:
                m_lbServerName.text = "大贵族删档测试服 - DEV";
                break;
            case NobDefine.TargetServer.QA:
                m_lbServerName.text = "大贵族删档测试服";
                break;
            case NobDefine.TargetServer.iOSQA:
                m_lbServerName.text = "大贵族删档测试服";
                break;
            case NobDefine.TargetServer.REAL:
                m_lbServerName.text = "大贵族删档测试服";
                break;
        }
        gameObject.SetActive(true);
    }

    public void OnClick()
    {
        // Saves the selection under the build's target server, not the target passed to SetData.
        new SelectedServerIdx().Set(BuildDefine.TargetServer, m_serverIdx);

        // Reparenting with zero local position places the marker on this row. This needs
        // windowSelectServer.instance, which its Init sets.
        windowSelectServer.instance.m_click.parent = transform;
        windowSelectServer.instance.m_click.localPosition = Vector3.zero;
        windowSelectServer.instance.m_click.localScale = Vector3.one;
        windowSelectServer.instance.m_click.gameObject.SetActive(true);
    }
}
