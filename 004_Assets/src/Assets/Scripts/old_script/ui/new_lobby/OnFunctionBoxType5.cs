/*
 * Popup with a title and two message lines: Init caches the three labels by child name and hides
 * the panel, then Set writes the given strings and shows it.
 */
using UnityEngine;

/// <summary>
/// 주문서 전송 UI
/// </summary>
public class OnFunctionBoxType5 : MonoBehaviour
{
    private Transform m_transform;

    private UILabel m_lbTitle;			//!<주문서 타입이름
    private UILabel m_lbmsg1;			//!<주문서 팝업 메시지1
    private UILabel m_lbmsg2;			//!<주문서 팝업 메시지2

    public void Init()
    {
        m_transform = transform;

        m_lbTitle = m_transform.Find("lbTitle").GetComponent<UILabel>();
        m_lbmsg1 = m_transform.Find("lbMsg1").GetComponent<UILabel>();
        m_lbmsg2 = m_transform.Find("lbMsg2").GetComponent<UILabel>();

        NGUITools.SetActive(transform.gameObject, false);
    }

    /// <summary>
    /// Init must have run first, or the cached labels are still null.
    /// </summary>
    public void Set(string title, string msg1, string msg2)
    {
        m_lbTitle.text = title;
        m_lbmsg1.text = msg1;
        m_lbmsg2.text = msg2;

        NGUITools.SetActive(transform.gameObject, true);
    }
}
