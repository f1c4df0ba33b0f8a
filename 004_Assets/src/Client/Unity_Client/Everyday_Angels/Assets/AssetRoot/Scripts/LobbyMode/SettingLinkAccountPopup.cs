/*
 * A popup that shows two accounts side by side, a guest row and an SNS row, and lets the player
 * pick one. Init must run first: it sets the static instance, builds both rows from the
 * "DefaultWidget/group (1)" and "group (2)" children, and routes the row buttons to OnClick and
 * Cancel/OK to OnClickLinkAccount. SendFIND_ACCOUNT_INFO asks the server about the SNS row's
 * token. On SUCCESS the reply fills the SNS row, local player data fills the guest row, and the
 * guest row is preselected before the popup is shown. OnDestroy clears the static instance.
 */
using UnityEngine;
using NetWork;

public class SettingLinkAccountPopup : MonoBehaviour 
{
	public static SettingLinkAccountPopup instance;

    NoblessButton m_BtnCancel;
	NoblessButton m_BtnOK;
	/// <summary>
	/// Holds one account row's widgets, found by fixed child names under _parent; a missing child
	/// makes Find return null and the constructor throw.
	/// </summary>
	class LinkAccountBtn
	{
		public string userToken;

		public UILabel m_lbName;
		public UILabel m_lbCash;
		public UILabel m_lbGold;
		public SlotData m_slot;
		public GameObject m_objCheckSprite;
		public NoblessButton m_btn;

		public LinkAccountBtn(Transform _parent, GameObject target, string function)
		{
			m_lbName = _parent.Find("LabelName").GetComponent<UILabel>();
			m_lbCash = _parent.Find("LabelCash").GetComponent<UILabel>();
			m_lbGold = _parent.Find("LabelGold").GetComponent<UILabel>();
			m_objCheckSprite = _parent.Find("SpriteCheck").gameObject;
			m_objCheckSprite.SetActive(false);
			m_btn = _parent.Find("SpriteBG").GetComponent<NoblessButton>();
			m_btn.setMethod(target, function);

			GameObject slot = GameObject.Instantiate(ResourcesLoader.Load("UI/Common/Slot")) as GameObject;
			m_slot = slot.GetComponent<SlotData>();
			// Assigning transform.parent keeps the world position and scale, so the local values
			// are reset to seat the slot on slotPoint at unit scale.
			m_slot.transform.parent = _parent.Find("slotPoint");
			m_slot.transform.localPosition = Vector3.zero;
			m_slot.transform.localScale = Vector3.one;
			m_slot.Init();
		}
	}

	LinkAccountBtn m_BtnGuest	= null;
	LinkAccountBtn m_BtnSNS		= null;
	/// <summary>
	/// Stays null until OnClick runs; OnClickLinkAccount relies on that null to tell that nothing
	/// was picked.
	/// </summary>
	LinkAccountBtn m_btnSelected 	= null;

	System.Action m_acFinish;

	public void Init()
	{
		instance = this;
        m_BtnGuest = new LinkAccountBtn(transform.Find("DefaultWidget/group (1)"), gameObject, "OnClick");
		m_BtnSNS = new LinkAccountBtn(transform.Find("DefaultWidget/group (2)"), gameObject, "OnClick");

		m_BtnCancel = transform.Find("DefaultWidget/BtnCancel").GetComponent<NoblessButton>();
		m_BtnCancel.setMethod(gameObject, "OnClickLinkAccount");
		m_BtnOK = transform.Find("DefaultWidget/BtnOK").GetComponent<NoblessButton>();
		m_BtnOK.setMethod(gameObject, "OnClickLinkAccount");
	}

    void OnDestroy()
    {
        instance = null;
        m_acFinish = null;
    }

    void OnClick(GameObject go)
    {
		// Any button other than the guest row's counts as the SNS row, so exactly one row becomes
		// selected.
		m_btnSelected = go.GetComponent<NoblessButton>() == m_BtnGuest.m_btn ? m_BtnGuest : m_BtnSNS;

		bool isGuestOn = m_btnSelected == m_BtnGuest;

		// The selected row shows its check sprite and BG_Round_100, and the other row gets
		// BG_Round_101, so only one row looks selected at a time.
		m_BtnGuest.m_objCheckSprite.SetActive(isGuestOn);
		m_BtnGuest.m_btn.GetComponent<UISprite>().spriteName = isGuestOn ? "BG_Round_100" : "BG_Round_101";

		m_BtnSNS.m_objCheckSprite.SetActive(!isGuestOn);
		m_BtnSNS.m_btn.GetComponent<UISprite>().spriteName = (!isGuestOn) ? "BG_Round_100" : "BG_Round_101";
	}

    void SendFIND_ACCOUNT_INFO()
    {
        var send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.FIND_ACCOUNT_INFO;
        send.find_account_info = new noblesse.Packet.FindAccountInfo.Req();

		Debuger.FixMe("계정 연동시 정상 계정인지에 대한 확인");
		send.find_account_info.user_token = m_BtnSNS.userToken;

		// The same handler is passed for both callbacks, so every reply is routed by res.result in
		// the switch below.
		Singleton<NetworkManager>.Instance.Send(send, OnReciveFIND_ACCOUNT_INFO,OnReciveFIND_ACCOUNT_INFO);
    }
    void OnReciveFIND_ACCOUNT_INFO(noblesse.Ack res)
    {
		Debuger.Log("OnReciveFIND_ACCOUNT_INFO : " + res.result);
		switch (res.result)
		{
		case noblesse.Result.tag.SUCCESS:
			{
				PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
				// The guest row is filled from local player data, e.g. level 12 and name "Ann"
				// give "LV. 12\nAnn".
				m_BtnGuest.m_lbName.text = Util.CombineString("LV. ", playerData.Level.ToString(), "\n", playerData.NickName);
				m_BtnGuest.m_lbGold.text = Util.IntToStrBySpecificCulture(playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Gold));
				m_BtnGuest.m_lbCash.text = Util.IntToStrBySpecificCulture(playerData.m_CurrencyData.GetCurrency(NobDefine.ITEM_TYPE.Ruby));
				CharData charData = playerData.GetCharByDataIndex(playerData.GetMainLeader());
				m_BtnGuest.m_slot.SetCharData(charData);

				// The SNS row is filled only from the server reply, including a CharData built
				// from its leader_info.
				m_BtnSNS.m_lbName.text = Util.CombineString("LV. ", res.find_account_info.level.ToString(), "\n", res.find_account_info.nickname);
				m_BtnSNS.m_lbGold.text = Util.IntToStrBySpecificCulture(res.find_account_info.money);
				m_BtnSNS.m_lbCash.text = Util.IntToStrBySpecificCulture(res.find_account_info.cash);
				CharData chardata = new CharData(res.find_account_info.leader_info);
				m_BtnSNS.m_slot.SetCharData(chardata);

				// Preselecting the guest row means m_btnSelected is set before the player can
				// press OK.
				OnClick(m_BtnGuest.m_btn.gameObject);

				// The popup becomes visible only after both rows are filled.
				gameObject.SetActive(true);
			}
			break;
		case noblesse.Result.tag.ACCOUNT_LINK_IN_PROGRESS:
			// long.Parse throws if the guest token is not a plain integer string.
			SendLoginByMemberChoice(long.Parse(m_BtnGuest.userToken));
			break;
		default:
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
			break;
		}
    }

    void SendLoginByMemberChoice(long ppid)
    {
		Debuger.Log("SendLoginByMemberChoice : " + ppid);

		Debuger.FixMe("계정 연동 버튼에 대한 처리");
    }

	/// <summary>
	/// Links the current WorldData.userToken to the target account, sending the account type enum
	/// as an int.
	/// </summary>
	void SendLinkAccount(noblesse.Define.AccountType targetAccountType, string targetUserToken)
	{
		Debuger.Log("SendLinkAccount : " + WorldData.userToken + " - " + targetUserToken);

		var send = new noblesse.Req();
		send.protocol = noblesse.Protocol.name.ACCOUNT_LINK;
		send.account_link = new noblesse.Packet.AccountLink.Req();
		send.account_link.user_token = WorldData.userToken;
		send.account_link.link_account_type = (int)targetAccountType;
		send.account_link.link_user_token = targetUserToken;
		
		Singleton<NetworkManager>.Instance.Send(send, OnReciveLinkAccount);
	}
	void OnReciveLinkAccount(noblesse.Ack res)
	{
		if (res.result == noblesse.Result.tag.SUCCESS)
		{
			// On success a native popup opens whose callback exits the game, and the lobby account
			// panel is refreshed.
			NativeManager.sharedInstance().ShowPopup("INFO", LanguageManager.GetText("UiText_758"), WorldData.ExitGame);

			EventLobbySetting.instance.SetAccountPanel();
        }
        else
        {
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    #region UI event
    /// <summary>
    /// Cancel and OK both route here and are told apart by GameObject. Cancel only hides the popup
    /// and leaves the selection in place.
    /// </summary>
    void OnClickLinkAccount(GameObject go)
    {
		if (go.Equals(m_BtnCancel.gameObject))
		{
			gameObject.SetActive(false);
			return;
		}
		// The toast UiText_759 is shown when OK is pressed before any row has been picked.
		if (m_btnSelected == null)
		{
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_759"));
			return;
		}

		SendLoginByMemberChoice(long.Parse(m_btnSelected.userToken));
	}
    #endregion
}
