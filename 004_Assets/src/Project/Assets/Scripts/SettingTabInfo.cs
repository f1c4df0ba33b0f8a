/*
 * Drives the info tab of the settings screen. Init finds each button under a fixed child path,
 * binds it by method name to a handler on this GameObject, and registers the platform login and
 * logout listeners. On iOS, callbacks arrive through an SDK bridge as pairs of lambdas. On
 * Android, the helper wrapper calls SDKLoginSuccess or LoginResult on this object by name with a
 * JSON string. The logout paths either open a confirm popup that calls back ProcessLogout, or end
 * in resetEnvirement, which clears login state and stored prefs and restarts the app. Init must
 * run before any handler, because every button field and the intro popup are assigned only there.
 */
using UnityEngine;
using noblesse;


public class SettingTabInfo : MonoBehaviour {
	UILabel m_lbUserCode;
	Transform m_infoPanel;

	/// <summary>
	/// Public, but Init overwrites it with the child named IntroPopup and hides it. OpenIntroPopup
	/// and CloseIntroPopup then toggle it.
	/// </summary>
	public GameObject m_introPopup;


	NoblessButton Btn_ShowIntro;
	NoblessButton Btn_UnfinishedPurchase;

	NoblessButton Btn_Cafe;
	NoblessButton Btn_coupon;
	NoblessButton Btn_intro;
	NoblessButton Btn_guide;
	NoblessButton Btn_cs;
	NoblessButton Btn_policy;

	NoblessButton Btn_user;
	NoblessButton Btn_CopyUsercode;
	NoblessButton Btn_Logout;

	/// <summary>
	/// Each button is looked up at "&lt;row&gt;/Btn" and bound by handler name through setMethod,
	/// so those strings must match the method names below. If a child path is absent, Find returns
	/// null and the chained GetComponent throws.
	/// </summary>
	public void Init()
	{
		Btn_CopyUsercode = transform.Find("MemberNumber/Btn").GetComponent<NoblessButton>();
		Btn_CopyUsercode.setMethod(gameObject, "OnclickCopyUsercode", string.Empty, string.Empty);

		m_lbUserCode = transform.Find("MemberNumber/Text").GetComponent<UILabel>();
		// Shows the current user token as the member number. OnclickCopyUsercode copies this same
		// value.
		m_lbUserCode.text = WorldData.userToken;

		Btn_ShowIntro = transform.Find("Btn_intro/Btn").GetComponent<NoblessButton>();
		Btn_ShowIntro.setMethod(gameObject,"OpenIntroPopup",string.Empty,string.Empty);

		Btn_UnfinishedPurchase = transform.Find("Btn_UnfinishedPurchase/Btn").GetComponent<NoblessButton>();
		Btn_UnfinishedPurchase.setMethod(gameObject, "OnClickUnfinishedPurchase", string.Empty, string.Empty);

		Btn_Cafe = transform.Find("Btn_Cafe/Btn").GetComponent<NoblessButton>();
		// Cafe, guide, cs, policy and user all share OnClickBtns, which tells them apart by
		// comparing the GameObject passed in.
		Btn_Cafe.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_guide = transform.Find("Btn_guide/Btn").GetComponent<NoblessButton>();
		Btn_guide.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_cs = transform.Find("Btn_cs/Btn").GetComponent<NoblessButton>();
		Btn_cs.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_policy = transform.Find("Btn_policy/Btn").GetComponent<NoblessButton>();
		Btn_policy.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_user = transform.Find("Btn_user/Btn").GetComponent<NoblessButton>();
		Btn_user.setMethod(gameObject, "OnClickBtns", string.Empty, string.Empty);

		Btn_coupon = transform.Find("Btn_coupon/Btn").GetComponent<NoblessButton>();
		Btn_coupon.setMethod(gameObject, "OnClickCoupon", string.Empty, string.Empty);

		Btn_Logout = transform.Find("Btn_Logout/Btn").GetComponent<NoblessButton>();
		Btn_Logout.setMethod(gameObject, "OnClickLogout", string.Empty, string.Empty);

		m_introPopup = transform.Find("IntroPopup").gameObject;
		m_introPopup.SetActive(false);

		// The coupon entry is hidden by deactivating the button's parent row, not the button
		// itself.
		Btn_coupon.transform.parent.gameObject.SetActive(false);

		// Non-Android builds take the iOS bridge path. The policy row is hidden only on the iOS QA
		// server. In each listener pair every handler logs the message; apart from the first login
		// handler, each also shows a native popup whose confirm button either resets the
		// environment or exits the game.
		if (SDKManager.isAndroid == false){
			if(BuildDefine.TargetServer.Equals(NobDefine.TargetServer.iOSQA))
			{
				Btn_policy.transform.parent.gameObject.SetActive(false);
			}

			NetEaseSDK.NetEaseiOSBridge.Instance.setLoginListener( new  NetEaseSDK.EventHandler(
				(string msg)=>{
					Debug.Log(msg);
				},
				(string msg)=>{
					Debug.Log(msg);
					NativeManager.sharedInstance().ShowPopup("说明","已注销(2)","确定",resetEnvirement);
				}
			) );

			NetEaseSDK.NetEaseiOSBridge.Instance.setLogoutListener( new  NetEaseSDK.EventHandler(
				(string msg)=>{
					Debug.Log(msg);
					NativeManager.sharedInstance().ShowPopup("说明","已注销(3)","确定",resetEnvirement);
				},
				(string msg)=>{
					Debug.Log(msg);
					NativeManager.sharedInstance().ShowPopup("说明","已注销(4)","确定",WorldData.ExitGame);
				}
			) );
		} else {
			// Android routes login events to SDKLoginSuccess by GameObject name, so this object's
			// name must stay the same while the listener is set. ProcessLogout later repoints the
			// listener to LoginResult.
			NeOnlineHelperWrapper.setLoginListener(gameObject.name, "SDKLoginSuccess");
		}
	}
	/// <summary>
	/// Parses the JSON string and reads its result field. A value of 0 shows a popup that resets
	/// the environment, 1 does nothing, and 2 shows a popup that exits the game; any other value is
	/// ignored.
	/// </summary>
	void SDKLoginSuccess(string result)
	{
		UnityEngine.Debug.Log ("------------loginResult=" + result);
		NEJSONObject obj = new NEJSONObject (result);
		string loginResult = (string)obj .get ("result");
		string productID = (string)obj .get ("customParams");

		if ("0" == loginResult) {
			NativeManager.sharedInstance().ShowPopup("说明","已注销(5)","确定",resetEnvirement);
		} else if ("1" == loginResult) {
		} else if ("2" == loginResult) {
			NativeManager.sharedInstance().ShowPopup("说明","已注销(7)","确定",WorldData.ExitGame);
		}
	}

	/// <summary>
	/// Forwards to the lobby shop when its instance exists; otherwise it only shows a toast.
	/// </summary>
	void OnClickUnfinishedPurchase()
	{
		if( null != EventLobbyShop.Instance){
			EventLobbyShop.Instance.OnClickUnfinishedPurchase();
		} else {
			CommonMsgBox.ShowToastMessage(LanguageManager.GetText("UiText_771"));
		}
	}
	/// <summary>
	/// Dispatches by comparing go with each bound button's GameObject, and anything unmatched gets
	/// a toast naming the parent row. For the user button, Android sends a userCenter request
	/// through the helper wrapper and iOS opens the bridge's user center.
	/// </summary>
	void OnClickBtns(GameObject go)
	{
		if (go == Btn_policy.gameObject) {}	
		else if (go == Btn_cs.gameObject) {
			Singleton<WebviewController>.Instance.Show("https://shcc.qiyukf.com/client?k=YOUR_QIYU_APP_KEY&wp=1&gid=YOUR_QIYU_GROUP_ID&robotShuntSwitch=1&robotId=YOUR_QIYU_ROBOT_ID&qtype=YOUR_QIYU_QTYPE&t=%E5%A4%A7%E8%B4%B5%E6%97%8F&templateId=YOUR_QIYU_TEMPLATE_ID");
		}
		else if (go == Btn_Cafe.gameObject) {
			Singleton<WebviewController>.Instance.Show("https://community.example/");
		}
		else if (go == Btn_guide.gameObject) {
			Util.CafeLinkHelp(1,2);
		}
		else if (go == Btn_user.gameObject){
			if(SDKManager.isAndroid)
				NeOnlineHelperWrapper.setData("userCenter", string.Empty);
			else
				NetEaseSDK.NetEaseiOSBridge.Instance.ShowUserCenter();
		} else {
			CommonMsgBox.ShowToastMessage("developement feature : " + go.transform.parent.name);
		}
	}
	void OnClickCoupon()
	{
		if(LobbyUIManager.Instance)
		{
			LobbyUIManager.Instance.m_popupCupon.Show();
		}
	}
	/// <summary>
	/// Guest accounts skip the normal logout: debug builds reset at once, other builds only show a
	/// message box. Other accounts get a confirm popup that calls ProcessLogout on this object by
	/// name.
	/// </summary>
	void OnClickLogout()
	{
		if( WorldData.curAccountType == Define.AccountType.ACCOUNT_TYPE_GUEST )
		{
			if (BuildDefine.isDebugMode)
			{
				resetEnvirement();
			}
			else
			{
				CommonMsgBox.ShowMsgBox(LanguageManager.GetText("UiText_764"), null, "CloseWindow", UIWidget.Pivot.Center);
			}
		}
		else
		{
			LobbyUIManager.Instance.m_lobbyPopupBox.Open(NobDefine.LOBBY_POPUP_TYPE.Common_Msg, false, this.gameObject, "ProcessLogout",
				LanguageManager.GetText("UiText_765"), string.Empty, null, "Close" );
		}
	}

	/// <summary>
	/// Closes the confirm popup first; guests and editor runs then reset locally. On Android the
	/// listener is repointed to LoginResult before logout, so the logout result lands there instead
	/// of in SDKLoginSuccess. On iOS the switch-account call resets on its first handler and, on
	/// its second, shows a popup that exits the game.
	/// </summary>
	private void ProcessLogout()
	{
		LobbyUIManager.Instance.m_lobbyPopupBox.Close();

		if( WorldData.curAccountType == Define.AccountType.ACCOUNT_TYPE_GUEST || WorldData.isEditor  )
		{
			resetEnvirement();
		}
		else
		{
			if( SDKManager.isAndroid )
			{
				NeOnlineHelperWrapper.setLoginListener(gameObject.name, "LoginResult");
				NeOnlineHelperWrapper.logout(string.Empty);
			}
			else
			{
				NetEaseSDK.NetEaseiOSBridge.Instance.SwitchAccount( new  NetEaseSDK.EventHandler(
					(string msg)=>{
						resetEnvirement();
					},
					(string msg)=>{
						NativeManager.sharedInstance().ShowPopup("Logout FAIL",msg, WorldData.ExitGame);
					}
				) );
			}
		}
	}


	/// <summary>
	/// A result of "0" counts as a finished logout and resets; any other value shows an error box
	/// containing the raw code.
	/// </summary>
	void LoginResult(string result)
	{
		Debug.Log ("------------loginResult=" + result);
		NEJSONObject obj = new NEJSONObject (result);
		string loginResult = (string)obj .get ("result");
		string productID = (string)obj .get ("customParams");

		if("0" == loginResult )
		{
			resetEnvirement();
		}
		else
		{
			CommonMsgBox.ShowMsgBox("LogoutError : " + loginResult, null, "CloseWindow", UIWidget.Pivot.Center);
		}
	}

	/// <summary>
	/// Order matters here. The deck number and both dungeon settings are read from prefs before
	/// DeleteAll wipes them, and keys that are absent fall back to NONE. Flush runs after the wipe
	/// and before AppRestart.
	/// </summary>
	private void resetEnvirement()
	{
		WorldData.userToken = string.Empty;
		WorldData.isLogined = false;
		Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN, true);
		Singleton<WorldData>.Instance.m_playerData.DungeonAutoType = (AUTO_TYPE)BetterPlayerPrefs.GetInt("DungeonAuto", (int)AUTO_TYPE.NONE);
		Singleton<WorldData>.Instance.m_playerData.DungeonAccelType = (ACCEL_TYPE)BetterPlayerPrefs.GetInt("DungeonAccel", (int)ACCEL_TYPE.NONE);
		BetterPlayerPrefs.DeleteAll();
		BetterPlayerPrefs.Flush();

		Singleton<NetWork.NetworkManager>.Instance.AppRestart();
	}


	/// <summary>
	/// Copies the same token shown in the member number label, then confirms with a native toast.
	/// </summary>
	void OnclickCopyUsercode()
	{
		UniClipboard.SetText(WorldData.userToken);
		NativeManager.sharedInstance().ShowToast(LanguageManager.GetText("UiText_772"));
	}

	private void OpenIntroPopup()
	{
		m_introPopup.SetActive(true);
	}

	/// <summary>
	/// Besides hiding the popup, re-enables escape handling in the lobby UI manager; OpenIntroPopup
	/// leaves that flag unchanged.
	/// </summary>
	public void CloseIntroPopup()
	{
		m_introPopup.SetActive(false);
		LobbyUIManager.Instance.b_ableEscape = true;
	}

	/// <summary>
	/// None of the four intro handlers is bound in Init. Each plays its numbered intro movie, and
	/// only the fourth passes false as the second argument.
	/// </summary>
	void OnClickIntro1()
	{
		Singleton<MovieManager>.Instance.PlayMovie("Intro1.mp4",true);
	}
	void OnClickIntro2()
	{
		Singleton<MovieManager>.Instance.PlayMovie("Intro2.mp4",true);
	}
	void OnClickIntro3()
	{
		Singleton<MovieManager>.Instance.PlayMovie("Intro3.mp4",true);
	}
	void OnClickIntro4()
	{
		Singleton<MovieManager>.Instance.PlayMovie("Intro4.mp4",false);
	}
}
