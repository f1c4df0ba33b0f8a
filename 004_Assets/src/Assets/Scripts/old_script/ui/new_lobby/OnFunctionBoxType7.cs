/*
 * Nickname change panel that checks typed input locally and asks the server whether the name is
 * free. Every frame, Update clears EventLobbyProfile's overlap flag whenever the input is empty or
 * differs from the stored InputNickName. The button handler OnOverLapCheck validates the input and
 * sends a CHANGE_NICK_NAME request. ReceiveOverLapCheck sets the flag and stores the name only on
 * success. Submit, wired to the input's submit event, validates and stores the name without
 * contacting the server.
 */
using UnityEngine;
using System.Text.RegularExpressions;

/// <summary>
/// 닉네임변경 UI
/// </summary>
public class OnFunctionBoxType7 : MonoBehaviour
{
    private Transform m_transform;

    private UISprite m_spGoddsIcon;			//!<닉네임 변경시 사용되는 재화 아이콘
    private UIInput m_input;					//!<닉네임 변경 입력창
    private UILabel m_lbTitle;				//!<제목
    private UILabel m_lbGoodsValue;			//!<닉네임 변경시 사용될 재화의 양
    private NoblessButton m_btnOverLap;        //!<중복확인 버튼

    public void Init()
    {
        m_transform = transform;

        m_spGoddsIcon = m_transform.Find("goodsIcon").GetComponent<UISprite>();
        m_input = m_transform.Find("InputField").GetComponent<UIInput>();
        m_input.onSubmit.Add(new EventDelegate(this, "Submit"));
        m_lbTitle = m_transform.Find("lbTitle").GetComponent<UILabel>();
        m_lbGoodsValue = m_transform.Find("lbGoodsValue").GetComponent<UILabel>();
        m_btnOverLap = m_transform.Find("Btn_OverLap").GetComponent<NoblessButton>();
        m_btnOverLap.setMethod(gameObject, "OnOverLapCheck", string.Empty, string.Empty);

        NGUITools.SetActive(transform.gameObject, false);
    }

    /// <summary>
    /// Because any mismatch clears the flag, editing the text after a successful check drops the
    /// flag and returns the button to "BTN_042" until the name is checked again.
    /// </summary>
    void Update()
    {
        if(m_input.value.Equals(string.Empty) || EventLobbyProfile.Instance.InputNickName != m_input.value)
        {
            EventLobbyProfile.Instance.m_overlap_flag = false;
            m_btnOverLap.GetComponent<UISprite>().spriteName = "BTN_042";
        }
    }

    public void Set()
    {
        m_btnOverLap.GetComponent<UISprite>().spriteName = "BTN_042";
        m_spGoddsIcon.spriteName = 1.ToString();
        // Emptying the input also makes the next Update clear the overlap flag, so each opening
        // starts unchecked.
        m_input.value = string.Empty;
        m_lbTitle.text = LanguageManager.GetText("UiText_633");
        m_lbGoodsValue.text = NobDefine.Constant.NICKNAME_CHANGE_RUBY.ToString();

        NGUITools.SetActive(transform.gameObject, true);
    }


    /// <summary>
    /// Submit never sets the overlap flag; only a successful server response turns it on.
    /// </summary>
    private void Submit()
    {
        // The pattern needs one or more characters, each from its listed Unicode ranges or an
        // ASCII letter or digit, so an empty string also fails here.
        if (!Regex.IsMatch(m_input.value, @"^[\u2E80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAADa-zA-Z0-9]+$"))
        {
            //한글, 숫자, 영문, 한자만 가능합니다.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
            return;
        }

        if (!ProfanityFilter.validateName(m_input.value))
        {
            m_input.value = string.Empty;
            //사용할 수 없는 닉네임입니다.한글, 숫자, 영문만 가능합니다.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
            return;
        }

        EventLobbyProfile.Instance.InputNickName = m_input.value;
    }

    private void OnOverLapCheck() {

        if (!Regex.IsMatch(m_input.value, @"^[\u2E80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAADa-zA-Z0-9]+$"))
        {
            //한글, 숫자, 영문, 한자만 가능합니다.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
            return;
        }

        if (Util.isContainSpcae(m_input.value))
        {
            //공백은 닉네임으로 사용할 수 없습니다. 
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_38"));
            return;
        }

        
        // Length counts UTF-16 chars and 2 to 8 pass, so "a" and any nine-character name are both
        // rejected.
        if( m_input.value.Length < 2 || m_input.value.Length > 8 )
        {
            //길이는 8자이하 !
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_40"));
            return;            
        }
        
        if (!ProfanityFilter.validateName(m_input.value))
        {
            //사용할 수 없는 닉네임입니다.한글, 숫자, 영문만 가능합니다.
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
            return;
        }

        noblesse.Req req = new noblesse.Req();
        req.protocol = noblesse.Protocol.name.CHANGE_NICK_NAME;
        req.change_nick_name = new noblesse.Packet.ChangeNickName.Req();
        req.change_nick_name.change_nickname = m_input.value;
        req.change_nick_name.create_flag = false;

        // The same method is given as both response callbacks, so ReceiveOverLapCheck handles
        // success and failure acks alike.
        Singleton<NetWork.NetworkManager>.Instance.Send(req, ReceiveOverLapCheck, ReceiveOverLapCheck, true);
    }
    
    private void ReceiveOverLapCheck( noblesse.Ack res ) {

        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_634"));
            EventLobbyProfile.Instance.m_overlap_flag = true;
            // Stores the current input text, which Update compares against on every frame.
            EventLobbyProfile.Instance.InputNickName = m_input.value;
            m_btnOverLap.GetComponent<UISprite>().spriteName = "BTN_044";
        }
        else if( res.result == noblesse.Result.tag.EXIST_NICKNAME_TOKEN )
        {
            EventLobbyProfile.Instance.m_overlap_flag = false;
            m_btnOverLap.GetComponent<UISprite>().spriteName = "BTN_042";
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_635"));
        }
        else
        {
            // Any other result goes to the shared network error handler and leaves the flag and
            // button as they were.
            Singleton<NetWork.NetworkManager>.Instance.OnHandleNetworkError(res);
            return ;            
        }

    }
    
}
