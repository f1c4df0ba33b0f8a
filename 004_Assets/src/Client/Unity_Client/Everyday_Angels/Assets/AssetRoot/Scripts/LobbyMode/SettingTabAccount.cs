/*
 * The account tab of the settings screen: it shows the current login type icon, three provider
 * buttons, and logout and withdraw buttons. Refresh rebuilds all of this from
 * WorldData.curAccountType. The editor is treated as a guest login. Logout goes through a confirm
 * popup to ProcessLogout, which either resets local prefs or asks the Android SDK to log out and
 * then waits for LoginResult. Withdraw goes through a confirm popup to a WITH_DRAW_USER request,
 * and on success continues into ProcessLogout.
 */
using UnityEngine;
using NetWork;

public class SettingTabAccount : SettingTabBase 
{
    NoblessButton m_naverButton;
	NoblessButton m_googleButton;
	NoblessButton m_facebookButton;
	UISprite m_spCurType;
    UILabel m_warringMsg;

    NoblessButton Btn_leave;
    NoblessButton Btn_withdraw;

    public override void Init()
	{
		base.Init();

		m_naverButton = transform.Find("Btn_naver").GetComponent<NoblessButton>();
		m_naverButton.setMethod(gameObject, "OnClickPPLogin");
		m_googleButton = transform.Find("Btn_google").GetComponent<NoblessButton>();
		m_googleButton.setMethod(gameObject, "OnClickPPLogin");
		m_facebookButton = transform.Find("Btn_facebook").GetComponent<NoblessButton>();
		m_facebookButton.setMethod(gameObject, "OnClickPPLogin");

		m_warringMsg = transform.Find("WarringMsg").GetComponent<UILabel>();

		m_spCurType = transform.Find("spCurType").GetComponent<UISprite>();

		Btn_leave = transform.Find("Btn_leave/Btn").GetComponent<NoblessButton>();
		Btn_leave.setMethod(gameObject, "OnClickLogout");
        Btn_leave.IsColorChange = false;

		Btn_withdraw = transform.Find("Btn_withdraw").GetComponent<NoblessButton>();
        Btn_withdraw.setMethod(gameObject, "OnClickWithdraw");
        Btn_withdraw.IsColorChange = false;

        m_naverButton.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
        m_googleButton.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
        m_facebookButton.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
        
        // Init ends with Refresh so the tab matches the current account as soon as it is built.
        Refresh();
	}

    void OnClickPPLogin( GameObject obj )
    {
		bool isGuestLogin = WorldData.curAccountType.Equals(noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST);
		// In the editor the guest branch is always taken, whatever the real account type.
		isGuestLogin = isGuestLogin || WorldData.isEditor;
		if(!isGuestLogin)
        {
            Refresh();
            return;
        }
		Debuger.Log("onclick PP Login");
		Refresh();

		Debuger.FixMe("계정 연동용 버튼 클릭시");
	}

    public void Refresh()
    {
		// "empty" is always overwritten, because the default branch covers guest and any unlisted
		// type.
		string spriteName = "empty";
		switch (WorldData.curAccountType)
		{
			case noblesse.Define.AccountType.ACCOUNT_TYPE_NAVER:
				spriteName = "login_icon_naver";
				break;
			case noblesse.Define.AccountType.ACCOUNT_TYPE_FACE_BOOK:
				spriteName = "login_icon_facebook";
				break;
			case noblesse.Define.AccountType.ACCOUNT_TYPE_GOOGLE:
				spriteName = "login_icon_google";
				break;
			default:
				spriteName = "login_icon_guest";
				break;
		}

		// "Guest mode" here means a real guest login or any run in the editor.
		bool isGuestLogin = WorldData.curAccountType.Equals(noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST);
		isGuestLogin = isGuestLogin || WorldData.isEditor;

		m_warringMsg.gameObject.SetActive(isGuestLogin ? true : false);

		m_naverButton.GetComponent<UISprite>().color = isGuestLogin ? Color.white : Color.gray;
		// Each button's label is UiText_760, 761 or 762 when it matches the current provider, and
		// UiText_763 otherwise.
		m_naverButton.GetComponentInChildren<UILabel>().text = WorldData.curAccountType.Equals(noblesse.Define.AccountType.ACCOUNT_TYPE_NAVER)	? LanguageManager.GetText("UiText_760") : LanguageManager.GetText("UiText_763");
		m_googleButton.GetComponent<UISprite>().color = isGuestLogin ? Color.white : Color.gray;
		m_googleButton.GetComponentInChildren<UILabel>().text = WorldData.curAccountType.Equals(noblesse.Define.AccountType.ACCOUNT_TYPE_GOOGLE)	? LanguageManager.GetText("UiText_761") : LanguageManager.GetText("UiText_763");
		m_facebookButton.GetComponent<UISprite>().color = isGuestLogin ? Color.white : Color.gray;
		m_facebookButton.GetComponentInChildren<UILabel>().text = WorldData.curAccountType.Equals(noblesse.Define.AccountType.ACCOUNT_TYPE_FACE_BOOK)	? LanguageManager.GetText("UiText_762") : LanguageManager.GetText("UiText_763");

		m_spCurType.spriteName = spriteName;
		// MakePixelPerfect resizes the icon to its sprite's native size, since the four icons are
		// swapped in and out.
		m_spCurType.MakePixelPerfect();

		m_naverButton.enabled = !isGuestLogin;
		m_googleButton.enabled = !isGuestLogin;
		m_facebookButton.enabled = !isGuestLogin;

		// Leave and withdraw are hidden in guest mode, so in the editor they never show.
		Btn_leave.gameObject.SetActive(!isGuestLogin);

		Btn_withdraw.gameObject.SetActive(!isGuestLogin);

		m_naverButton.transform.localScale = Vector3.one;
		m_googleButton.transform.localScale = Vector3.one;
		m_facebookButton.transform.localScale = Vector3.one;
    }

	void OnClickLogout()
	{
		// This check uses the real account type only, unlike the guest mode in Refresh.
		if(WorldData.curAccountType == noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST)
		{
			if(BuildDefine.isDebugMode)
			{
				resetEnvirement();

				NativeManager.sharedInstance().ShowPopup("Logout", "is debugMode", WorldData.ExitGame);
				return;
			}
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_764"), null, "CloseWindow", UIWidget.Pivot.Center);
			return;
		}

		// The confirm popup calls ProcessLogout by name on this GameObject.
		LobbyUIManager.Instance.m_lobbyPopupBox.Open(
			NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, 
			gameObject, "ProcessLogout",
			LanguageManager.GetText("UiText_765"),
			string.Empty, 
			null, "Close");
	}
	void ProcessLogout()
	{
		// The confirm popup is closed first, so every branch below starts with it gone.
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();
		
		if(WorldData.curAccountType == noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST || WorldData.isEditor)
        {
			resetEnvirement();
			NativeManager.sharedInstance().ShowPopup("Logout", LanguageManager.GetText("UiText_766"), resetEnvirement);
			
			return;
		}
        
        if(SDKManager.isAndroid)
        {
			// The listener is registered before logout so the SDK's reply is sent to LoginResult
			// on this GameObject, which is looked up by its name.
			NeOnlineHelperWrapper.setLoginListener(gameObject.name, "LoginResult");
			NeOnlineHelperWrapper.logout(string.Empty);
		}
		else
			CommonMsgBox.ShowMsgBox("unsuport feature : logout", null, "CloseWindow", UIWidget.Pivot.Center);
	}

	// from callback
	void LoginResult(string result){
		Debug.Log("------------loginResult=" + result);
		// The SDK reply is a JSON string. A "result" of "0" counts as success; anything else is
		// shown with its code.
		NEJSONObject obj = new NEJSONObject(result);
		
		string resultKey = (string) obj.get("result");
		string strCustomParams = (string) obj.get("customParams");
		
		if("0" == resultKey){	// logout success
			resetEnvirement();
		}else{
			
			CommonMsgBox.ShowMsgBox("LogoutError : "+resultKey, null, "CloseWindow", UIWidget.Pivot.Center);
		}
	}

	void OnClickWithdraw()
    {
		// Guest accounts cannot withdraw and only get the message UiText_768.
		if(WorldData.curAccountType == noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST)
        {
			CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_768"), null, "CloseWindow", UIWidget.Pivot.Center);

            return;
		}

		LobbyUIManager.Instance.m_lobbyPopupBox.Open(
			NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, 
			gameObject, "ProcessWithdraw",
			LanguageManager.GetText("UiText_769"),
			LanguageManager.GetText("UiText_770"), 
			null, "Close");
	}
	void ProcessWithdraw()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

        var send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.WITH_DRAW_USER;
        send.with_draw_user = new noblesse.Packet.WithDrawUser.Req();
        // The request carries the user token and the current account type as an int.
        send.with_draw_user.user_token = WorldData.userToken;
		send.with_draw_user.account_type = (int)WorldData.curAccountType;

        Singleton<NetworkManager>.Instance.Send(send,
            OnReciveWithdraw,
			OnReciveWithdraw,
			true
           );
	}
	
	void OnReciveWithdraw(noblesse.Ack res)
    {
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
			// A successful withdraw reuses the logout flow, which for non-guest accounts on
			// Android logs out through the SDK.
			ProcessLogout();
        }
        else if (res.result == noblesse.Result.tag.USER_WITHDRAW)
        {
			// USER_WITHDRAW gets its own one-button message instead of the generic network error
			// handling.
			CommonMsgBox.ShowMsgBox(ButtonType.ONEBUTTON, LanguageManager.GetText("00207"), 26, null, "CloseWindow", null, "CloseWindow", UIWidget.Pivot.Center);
        }
		else
		{
			Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
		}
	}
	void resetEnvirement()
	{
		// Resets the deck to DECK_MAIN before the stored prefs are wiped.
		Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN, true);

		// The dungeon auto and accel settings are read into player data before DeleteAll. They are
		// kept in memory even though the prefs are wiped, and default to 0 if the key is missing.
		Singleton<WorldData>.Instance.m_playerData.DungeonAutoType = (AUTO_TYPE)BetterPlayerPrefs.GetInt("DungeonAuto", 0);
		Singleton<WorldData>.Instance.m_playerData.DungeonAccelType = (ACCEL_TYPE)BetterPlayerPrefs.GetInt("DungeonAccel", 0);

		BetterPlayerPrefs.DeleteAll();
		// Flush writes the deletion to storage before the popup whose callback exits the game.
		BetterPlayerPrefs.Flush();

		NativeManager.sharedInstance().ShowPopup("Logout", LanguageManager.GetText("UiText_766"), WorldData.ExitGame);
	}
}
