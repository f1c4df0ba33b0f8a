/*
 * Coupon entry popup driven by NoblessButton messages. Init must run before Show; it wires
 * Btn_Cupon to SendCupon and Btn_Close to Close, and it hides the popup. Show clears the input and
 * reveals the popup. SendCupon hides it, lower-cases the typed code and sends a USE_COUPON
 * request, and OnSendCupon turns the reply into a toast.
 */
using UnityEngine;
using NetWork;

public class PopupCupon : MonoBehaviour 
{
    private Transform m_transform;

    private NoblessButton m_btnCupon;
    private NoblessButton m_btnClose;

    private UIInput m_inputCupon;
	
	public void Init()
    {
        m_transform = transform;

        m_btnCupon = m_transform.Find("Btn_Cupon").GetComponent<NoblessButton>();
        m_btnCupon.setMethod(gameObject, "SendCupon");

        m_btnClose = m_transform.Find("Btn_Close").GetComponent<NoblessButton>();
        m_btnClose.setMethod(gameObject, "Close");

        m_inputCupon = m_transform.Find("Input").GetComponent<UIInput>();

        NGUITools.SetActive(m_transform.gameObject, false);
    }

    public void Show()
    {
        m_inputCupon.value = string.Empty;
        NGUITools.SetActive(m_transform.gameObject, true);
    }

    public void Close()
    {
        // Closing, including the close done by SendCupon, sets LobbyUIManager's b_ableEscape back
        // to true.
        LobbyUIManager.Instance.b_ableEscape = true;
        NGUITools.SetActive(m_transform.gameObject, false);
    }

    private void SendCupon()
    {
        Close();
        noblesse.Req oReq = new noblesse.Req();
        oReq.protocol = noblesse.Protocol.name.USE_COUPON;
        oReq.use_coupon = new noblesse.Packet.UseCoupon.Req();
		oReq.use_coupon.coupon = Util.ReplaceToLower( m_inputCupon.value );
        // OnSendCupon is passed for both callbacks, so every reply goes through its result checks.
        Singleton<NetworkManager>.Instance.Send(oReq, OnSendCupon, OnSendCupon, true);
    }

    private void OnSendCupon(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            // On success the present list is flagged for refresh and the top menu's post icon is
            // updated from that flag.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_796"));

            EventLobbyPresent.instance.IsRefresh = true;

			LobbyUIManager.Instance.topMenu.SetPostIcon( EventLobbyPresent.instance.IsRefresh );
        }
        else if ((int)res.result == 3037)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_797"));
        }
        else if ((int)res.result == 3038)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_798"));
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
    }
}
