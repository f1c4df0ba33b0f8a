/*
 * Runs the login screen from the first panel to loading the lobby. Init wires the widgets and SDK
 * listeners. A typed token or an SDK login result then sets WorldData.userToken. Requests then run
 * strictly one after another, each response handler sending the next: notices, server selection,
 * session and version checks, LOGIN_USER (or REGISTER_USER first for a new account), then a long
 * series of data requests that fill Singleton<WorldData>.Instance.m_playerData. Shared state lives
 * in WorldData statics and singletons plus the isLoginable and isRes_checkLogin fields, and each
 * step writes a numbered tag to the loading label.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System;
using System.Net.Sockets;
using NetWork;
using System.Reflection;
using noblesse;
using NetEaseSDK;
using DarkTonic.MasterAudio;
using static noblesse.Protocol;
using com.ootii.Messages;

/// <summary>
/// A MonoBehaviour on the login screen root. Every child lookup in Init is relative to this
/// transform, and button, SDK and window callbacks reach its private methods by their string names.
/// </summary>
public class LoginManager : MonoBehaviour
{
    // NetEase
    public static string CP_LOGIN_CHECK_URL = "https://sync.nusdk.netease.com/login/check.html";

    // GameObject
    private GameObject PanelLogin;
    private UIInput ipLogin;
    private NoblessButton btnLogin;

    /// <summary>
    /// Nickname form, made visible by the 1004 branch of OnReceiveNewSessionID and hidden again in
    /// OnStartRegister.
    /// </summary>
    private GameObject PanelRegisterUser;
    private UIInput ipRegisterUser;
    private NoblessButton btnRegisterUser;

    /// <summary>
    /// SDK entry panel with one main button and a grid of provider buttons; ShowPanel turns on the
    /// panel and main button but leaves the grid off.
    /// </summary>
    private GameObject PanelSdkLogin;
    private UIButtonMessage btnSdkLogin;

    private GameObject groupBtnSdkLogin;
    private NoblessButton btnLoginByGuest;
    private NoblessButton btnLoginByFaceBook;
    private NoblessButton btnLoginByGooglePlus;
    private NoblessButton btnLoginByNaver;

    private UILabel m_DataLoadingLabel;
    readonly int MAX_RETRY_CNT = 3;

    private int m_retryCnt = 0;

    private UILabel lbInfo;

    /// <summary>
    /// Server picker found in Init, which hands it this object and the method name LoginCheck;
    /// ShowServerList opens it.
    /// </summary>
    private windowSelectServer m_selectServer;

    private bool isAutoLogin = false;

    /// <summary>
    /// Set true when the session check succeeds and false on the 1004 branch; OnReciveCheckVersion
    /// sends LOGIN_USER only while it is true, so a new account waits for the nickname form
    /// instead.
    /// </summary>
    private bool isLoginable = false;

    /// <summary>
    /// True after OnReciveStartLogin sees a res_check_login of "0", or always in the editor;
    /// OnGetUserInfo reports the role to the SDK only when this is true and the editor is not
    /// running.
    /// </summary>
    private bool isRes_checkLogin = false;

    //유저 생성시간
    private long user_create_time = -1;

    /// <summary>
    /// Resets the shared current-UI state before Init builds this screen; both run in Awake, before
    /// this object's first Update.
    /// </summary>
    void Awake()
    {
        Singleton<WorldData>.Instance.m_currentUi.Init();
        Init();
    }

    // Use this for initialization
    void Init()
    {
        //ui 생성
        PanelLogin = transform.Find("Login_Panel").gameObject;
        // Every widget is found by child path, so renaming a child in the prefab makes Find return
        // null and the following GetComponent or setMethod call throw.
        ipLogin = PanelLogin.transform.Find("InputField").GetComponent<UIInput>();
        btnLogin = PanelLogin.transform.Find("Button").GetComponent<NoblessButton>();
        // Handlers are bound by method name as a string, so OnClickIDLogin and the other bound
        // methods must keep these exact names.
        btnLogin.setMethod(this.gameObject, "OnClickIDLogin", string.Empty, string.Empty);

        PanelRegisterUser = transform.Find("RegisterUser").gameObject;
        ipRegisterUser = PanelRegisterUser.transform.Find("InputField").GetComponent<UIInput>();
        btnRegisterUser = PanelRegisterUser.transform.Find("Button").GetComponent<NoblessButton>();
        btnRegisterUser.setMethod(this.gameObject, "OnClickCreate", string.Empty, string.Empty);

        PanelSdkLogin = transform.Find("SdkLoginPanel").gameObject;
        // UIButtonMessage sends functionName to target when clicked, so this button reaches
        // OnClickGameServerLogin without a NoblessButton.
        btnSdkLogin = PanelSdkLogin.transform.Find("Button").GetComponent<UIButtonMessage>();
        btnSdkLogin.target = this.gameObject;
        btnSdkLogin.functionName = "OnClickGameServerLogin";

        groupBtnSdkLogin = PanelSdkLogin.transform.Find("Grid").gameObject;
        btnLoginByGuest = groupBtnSdkLogin.transform.Find("btnLogin (1)").GetComponent<NoblessButton>();
        btnLoginByGuest.setMethod(this.gameObject, "OnClickSdkLogin", string.Empty, string.Empty);
        // The guest button is shown in the editor, in debug builds and on iOS, and hidden only in
        // Android release builds on a device.
        bool isProviding = true;
        if (SDKManager.isAndroid && !WorldData.isEditor && !BuildDefine.isDebugMode)
        {
            isProviding = false;
        }
        btnLoginByGuest.gameObject.SetActive(isProviding);
        btnLoginByFaceBook = groupBtnSdkLogin.transform.Find("btnLogin (2)").GetComponent<NoblessButton>();
        // The guest button and all three provider buttons share OnClickSdkLogin, which tells them
        // apart by comparing the clicked component with btnLoginByGuest.
        btnLoginByFaceBook.setMethod(this.gameObject, "OnClickSdkLogin", string.Empty, string.Empty);
        btnLoginByGooglePlus = groupBtnSdkLogin.transform.Find("btnLogin (3)").GetComponent<NoblessButton>();
        btnLoginByGooglePlus.setMethod(this.gameObject, "OnClickSdkLogin", string.Empty, string.Empty);
        btnLoginByNaver = groupBtnSdkLogin.transform.Find("btnLogin (4)").GetComponent<NoblessButton>();
        btnLoginByNaver.setMethod(this.gameObject, "OnClickSdkLogin", string.Empty, string.Empty);
        // All four SDK buttons take their sprites from the indicator manager's atlas, so that
        // singleton must have its atlas loaded before Init runs.
        btnLoginByFaceBook.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
        btnLoginByGooglePlus.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
        btnLoginByGuest.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
        btnLoginByNaver.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;

        m_DataLoadingLabel = transform.Find("DataLoadingLabel").GetComponent<UILabel>();
        // Starts with an empty progress label; every later step writes its numbered tag here
        // through SetDataLoadingLabel.
        SetDataLoadingLabel(string.Empty);

        ipLogin.defaultText = LanguageManager.GetText("DefaultLocal_75");
        
        // The token saved after an earlier successful login is restored only when this session has
        // not logged in yet; otherwise the in-memory token is kept. Either way it pre-fills the
        // account input.
        if (!WorldData.isLogined)
        {
            WorldData.userToken = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefNameTokenID, string.Empty);
        }
        ipLogin.value = WorldData.userToken;
        
        // Every panel starts hidden; ShowPanel at the end of Init turns on only the one that
        // matches the login type.
        PanelLogin.SetActive(false);
        PanelRegisterUser.SetActive(false);
        PanelSdkLogin.SetActive(false);
        btnSdkLogin.gameObject.SetActive(false);
        groupBtnSdkLogin.SetActive(false);

        m_selectServer = transform.Find("window(SelectServer)").GetComponent<windowSelectServer>();
        // The window receives this GameObject and the method name LoginCheck as its callback, the
        // entry into the session check.
        m_selectServer.Init(this.gameObject, "LoginCheck");

        lbInfo = transform.Find("Label").GetComponent<UILabel>();
        // Debug builds add the hard-coded server version and login type, DEV and QA targets add
        // the SDK version, build time and target server, and every build shows the patch time and
        // client version.
        StringBuilder sb = new StringBuilder();
        if (BuildDefine.isDebugMode)
        {
            sb.AppendLine("**show in debug only**");
            sb.AppendLine("serverVersion : " + 2019051717);
            sb.AppendLine("Login type : " + BuildDefine.LoginType);
        }
        if (BuildDefine.TargetServer == NobDefine.TargetServer.DEV || BuildDefine.TargetServer == NobDefine.TargetServer.QA)
        {
            sb.AppendLine("**show in dev/qa , not in stage/live server**");
            string sdkVersion = string.Empty;
            if (SDKManager.isAndroid)
            {
                sdkVersion = NeOnlineHelperWrapper.getSdkVersion();
            }
            else
            {
                sdkVersion = NetEaseiOSBridge.Instance.GetSdkVersion();
            }
            sb.AppendLine("getSdkVersion : " + sdkVersion);
            sb.AppendLine("Build time : " + BuildDefine.BuildTime);
            sb.AppendLine("TargetServer : " + BuildDefine.TargetServer.ToString());
            sb.AppendLine("**show in live, not showing this message**");
        }

        // GetPatchTime returns an array and index 1 is the part shown, so the array needs at least
        // two entries.
        sb.AppendLine("PatchDate : " + Singleton<AssetBundleDownloaderViewModel>.Instance.GetPatchTime()[1]);
        sb.Append("clientVersion : " + BuildDefine.BundleVersion);

        lbInfo.text = sb.ToString();

        //======BETTER login 호출======
        if (WorldData.isEditor)
        {
            // In the editor the login type is forced to Account, so ShowPanel shows the token
            // input and no SDK listener is registered.
            BuildDefine.LoginType = NobDefine.Constant.LOGIN_TYPE.Account;
        }
        else if (SDKManager.isAndroid)
        {
            // The Android SDK calls back by this GameObject's name and a method name, so renaming
            // the object or SDKLoginSuccess breaks the callback without any compile error.
            NeOnlineHelperWrapper.setLoginListener(this.gameObject.name, "SDKLoginSuccess");
        }
        else
        {
            // On iOS the bridge takes delegates: success goes to SDKLoginSuccessiOS, and failure
            // clears the stored SDK user so later steps see null.
            NetEaseiOSBridge.Instance.setLoginListener(new NetEaseSDK.EventHandler(SDKLoginSuccessiOS, (string msg) =>
            {
                Singleton<WorldData>.Instance.m_NEOnlineUser = null;
            }));
        }

        // ShowPanel runs last, after every widget, label and listener above is set up.
        ShowPanel();
    }

    /// <summary>
    /// Closes any open message box first. If this session has already logged in, the SDK is skipped
    /// and the flow resumes at the notice request; otherwise the SDK login starts, with the method
    /// name passed as a tag on Android.
    /// </summary>
    private void SDKAutologinWithSNS()
    {
        CommonMsgBox.close();
        if (WorldData.isLogined)
        {
            SendGetNotice();
            return;
        }

        if (SDKManager.isAndroid)
        {
            NeOnlineHelperWrapper.login("SDKAutologinWithSNS");
        }
        else
        {
            NetEaseiOSBridge.Instance.Login();
        }
    }

    /// <summary>
    /// Entry point for the main SDK button and the non-guest provider buttons; it shows step (1)
    /// before asking the SDK to log in.
    /// </summary>
    private void SDKLoginBySNS()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(1)");
        CommonMsgBox.close();
        // isLogined is set by OnReciveStartLogin, so returning to this screen after a login goes
        // straight to notices and server selection instead of doing a second SDK login.
        if (WorldData.isLogined)
        {
            SendGetNotice();
            return;
        }

        if (SDKManager.isAndroid)
        {
            NeOnlineHelperWrapper.login("SDKLoginBySNS");
        }
        else
        {
            NetEaseiOSBridge.Instance.Login();
        }
    }

    /// <summary>
    /// Reached only through the guest confirmation box. Apart from the tag string given to the
    /// Android SDK, it matches SDKLoginBySNS without the progress label; on iOS all three login
    /// methods make the same Login call.
    /// </summary>
    private void SDKLoginByGuest()
    {
        CommonMsgBox.close();

        if (WorldData.isLogined)
        {
            SendGetNotice();
            return;
        }

        if (SDKManager.isAndroid)
        {
            NeOnlineHelperWrapper.login("SDKLoginByGuest");
        }
        else
        {
            NetEaseiOSBridge.Instance.Login();
        }
    }

    /// <summary>
    /// The iOS bridge returns fields joined by "|||". Going by the argument order used in
    /// SDKLoginSuccess, the first three parts fill the channel user id, user name and token, while
    /// id is 0, channel id and product code are empty and the last slot is 0. With fewer than three
    /// parts the indexing throws. Example: "u1|||name|||tok" makes "u1" the user token.
    /// </summary>
    void SDKLoginSuccessiOS(string result)
    {
        string[] loginSNSInfo = result.Split(new string[] { "|||" }, System.StringSplitOptions.None);
        int productCode = 0;
        Singleton<WorldData>.Instance.m_NEOnlineUser = new NEOnlineUser(0, string.Empty, loginSNSInfo[0], loginSNSInfo[1], loginSNSInfo[2], string.Empty, productCode);
        WorldData.userToken = Singleton<WorldData>.Instance.m_NEOnlineUser.getChannelUserId();

        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(2)");

        // Any target other than REAL turns on simulate mode for iOS logins.
        if (BuildDefine.TargetServer != NobDefine.TargetServer.REAL)
        {
            WorldData.isSimulateMode = true;
        }

        // Unlike the Android path, iOS skips the notice and server list and goes straight to the
        // session check.
        LoginCheck();
    }

    /// <summary>
    /// Android callback with a JSON result. "0" clears the user and exits after a popup, and "1"
    /// builds the SDK user and continues. "2" and any other value do nothing, so the screen stays
    /// as it is.
    /// </summary>
    void SDKLoginSuccess(string result)
    {
        Debug.Log("------------loginResult received");
        NEJSONObject LoginResult = new NEJSONObject(result);

        string loginState = (string)LoginResult.get("result");
        string loginGameParams = (string)LoginResult.get("customParams");
        if ("0" == loginState)
        {
            // 未登录，请先登录
            Singleton<WorldData>.Instance.m_NEOnlineUser = null;
            NativeManager.sharedInstance().ShowPopup("ERROR", "已注销", "确定", ExitGame);
        }
        else if ("1" == loginState)
        {
            // 登录成功，userinfo是用户信息的json字符串
            NEJSONObject userInfoJson = (NEJSONObject)LoginResult.get("userinfo");
            if (null != userInfoJson)
            {
                // long.Parse throws if id is missing or not numeric, which ends the handler before
                // the user is stored or notices are requested.
                long id = long.Parse((string)userInfoJson.get("id"));
                string channelId = (string)userInfoJson.get("channelid");
                // One specific channel id turns on simulate mode; the value is compared exactly as
                // given.
                if (channelId == "4FF036A13254EAFE")
                {
                    WorldData.isSimulateMode = true;
                }

                string channelUserId = (string)userInfoJson.get("channeluserid");
                string userName = (string)userInfoJson.get("username");
                string token = (string)userInfoJson.get("token");
                string productCode = (string)userInfoJson.get("productcode");           // NetEase游戏ID
                int subChannelId = 0;
                SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(3)");

                // The sub-channel id comes from the app manifest's meta-data. 128 is Android's
                // PackageManager.GET_META_DATA flag, without which metaData is not filled, and a
                // missing key reads as 0. The editor and iOS keep 0. Each Java object is released
                // by its using block, innermost first.
                if (!WorldData.isEditor && SDKManager.isAndroid)
                {
                    using (AndroidJavaClass cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                    {
                        using (AndroidJavaObject activity = cls.GetStatic<AndroidJavaObject>("currentActivity"))
                        {
                            string packagename = activity.Call<string>("getPackageName");
                            using (AndroidJavaObject packageManager = activity.Call<AndroidJavaObject>("getPackageManager"))
                            {
                                using (AndroidJavaObject appInfo = packageManager.Call<AndroidJavaObject>("getApplicationInfo", packagename, 128))
                                {
                                    using (AndroidJavaObject bundle = appInfo.Get<AndroidJavaObject>("metaData"))
                                    {
                                        subChannelId = bundle.Call<int>("getInt", "com.sub.channelid");
                                    }
                                }
                            }
                        }
                    }
                }
                SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(4)");

                // The user token becomes the SDK channel user id, not the SDK session token; the
                // session token stays in NEOnlineUser, where createLoginURL reads it.
                Singleton<WorldData>.Instance.m_NEOnlineUser = new NEOnlineUser(id, channelId, channelUserId, userName, token, productCode, subChannelId);
                WorldData.userToken = channelUserId;
                Debuger.Log("## id:" + id + " channelId:" + channelId + " ChannelUserId:" + channelUserId + " UserName:" + userName + " ProductCode:" + productCode);
            }

            // Runs even when userinfo is null, and in that case m_NEOnlineUser and userToken are
            // left as they were.
            SendGetNotice();
        }
        else if ("2" == loginState)
        {
            // 帐号登录取消退出
        }
    }

    /// <summary>
    /// Entry into the session check, called by the iOS login path and named as the server window's
    /// callback; it shows step (2-2).
    /// </summary>
    void LoginCheck()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(2-2)");
        CheckGameServiceLogin();
    }

    /// <summary>
    /// Builds the check URL from the current SDK user, so m_NEOnlineUser must be set. Each value
    /// goes through ToUrlEncode; a channel user id of "ab 1" is sent as uin=ab%201.
    /// </summary>
    private string createLoginURL()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(CP_LOGIN_CHECK_URL);
        NEOnlineUser neOnlineUser = Singleton<WorldData>.Instance.m_NEOnlineUser;
        sb.Append("?app=");
        sb.Append(ToUrlEncode(neOnlineUser.getProductCode()));
        sb.Append("&sdk=");
        sb.Append(ToUrlEncode(neOnlineUser.getChannelId()));
        sb.Append("&uin=");
        sb.Append(ToUrlEncode(neOnlineUser.getChannelUserId()));
        sb.Append("&sess=");
        sb.Append(ToUrlEncode(neOnlineUser.getToken()));
        return sb.ToString();
    }

    /// <summary>
    /// Coroutine: yielding the WWW object waits until the request finishes. A body of exactly "0"
    /// counts as logged in and sends the same SDK role reporting as OnGetUserInfo; any other body
    /// or a transport error is only logged.
    /// </summary>
    public IEnumerator wwwRequest(string url)
    {
        WWW response = new WWW(url);
        yield return response;
        if (response.error == null)
        {
            Debug.Log("WWW Ok: " + response.text);
            System.String result = response.text;
            Debug.Log("LoginCheck result:" + result);
            if (result != null && result.Equals("0"))
            {
                //로그인 됨 >> 결제 연동 >> 디바이스 정보 전달
                int serverID = new SelectedServerIdx().Get(BuildDefine.TargetServer);
                if (SDKManager.isAndroid)
                {
                    // Android reporting uses setRoleData plus a gameinfo object whose values are
                    // strings except roleCTime. The create-role and register events go out only
                    // when a creation time has been recorded, and they come before enterServer and
                    // submitLogin.
                    PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
                    NeOnlineHelperWrapper.setRoleData(WorldData.userToken, playerData.NickName, playerData.Level.ToString(), serverID.ToString(), "empty");

                    Singleton<WorldData>.Instance.gameinfo.put("roleId", WorldData.userToken.ToString());
                    Singleton<WorldData>.Instance.gameinfo.put("roleName", playerData.NickName);
                    Singleton<WorldData>.Instance.gameinfo.put("roleLevel", playerData.Level.ToString());
                    Singleton<WorldData>.Instance.gameinfo.put("zoneId", serverID.ToString());
                    Singleton<WorldData>.Instance.gameinfo.put("zoneName", "empty");
                    Singleton<WorldData>.Instance.gameinfo.put("balance", "0");
                    Singleton<WorldData>.Instance.gameinfo.put("vip", "1");
                    Singleton<WorldData>.Instance.gameinfo.put("partyName", "NoParty");
                    Singleton<WorldData>.Instance.gameinfo.put("roleLevelMTime", string.Empty);

                    if (user_create_time > 0)
                    {
                        Singleton<WorldData>.Instance.gameinfo.put("roleCTime", user_create_time);
                        NeOnlineHelperWrapper.setData("createrole", Singleton<WorldData>.Instance.gameinfo.toString());
                        NeOnlineHelperWrapper.setData("submitReg", WorldData.userToken);
                    }
                    NeOnlineHelperWrapper.setData("enterServer", Singleton<WorldData>.Instance.gameinfo.toString());
                    NeOnlineHelperWrapper.setData("submitLogin", WorldData.userToken);
                }
                else
                {
                    // iOS sets the SDK user's id to 1, reports register only when a creation time
                    // exists, then reports login; m_NEOnlineUser must be non-null here.
                    Singleton<WorldData>.Instance.m_NEOnlineUser.setId(1);
                    if (user_create_time > 0)
                    {
                        NetEaseiOSBridge.Instance.SetRegisterWithAccount(WorldData.userToken.ToString());
                    }
                    NetEaseiOSBridge.Instance.SetLoginWithAccount(WorldData.userToken.ToString());
                }
            }
            else
            {
                Debuger.LogError("login error : " + result);
            }
        }
        else
        {
            Debug.Log("WWW Error: " + response.error);
        }
    }

    /// <summary>
    /// Removes spaces, then turns each pair of characters into one byte, and a pair that is not hex
    /// becomes 0. The input needs an even count of hex digits. Example: "41 42" becomes "4142",
    /// then bytes 0x41 and 0x42, decoded with Encoding.Default.
    /// </summary>
    public System.String HexToStr(System.String mHex)
    {
        mHex = mHex.Replace(" ", "");
        if (mHex.Length <= 0)
            return "";

        byte[] vBytes = new byte[mHex.Length / 2];
        for (int i = 0; i < mHex.Length; i += 2)
            if (!byte.TryParse(mHex.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out vBytes[i / 2]))
                vBytes[i / 2] = 0;
        return System.Text.Encoding.Default.GetString(vBytes);
    } 

    /// <summary>
    /// BitConverter.ToString gives dash-separated upper-case pairs such as "41-42", and removing
    /// the dashes gives "4142", the form HexToStr reads back when both sides use the same
    /// Encoding.Default.
    /// </summary>
    public System.String StrToHex(string mStr)
    {
        return System.BitConverter.ToString(System.Text.Encoding.Default.GetBytes(mStr)).Replace("-", "");
    } 

    /// <summary>
    /// Encodes the UTF-8 bytes one at a time: an ASCII letter or digit is copied and any other byte
    /// becomes % plus its lower-case hex. Bytes at or above 0x80 turn into non-ASCII characters
    /// that the regex rejects, so they are always escaped. Examples: a space (0x20) gives %20, and
    /// "é" (bytes C3 A9) gives %c3%a9.
    /// </summary>
    public static String ToUrlEncode(String strCode)
    {
        StringBuilder builder = new StringBuilder();

        System.Text.Encoding code = Encoding.UTF8;
        byte[] bytes = code.GetBytes(strCode);
        Regex regex = new Regex("^[A-Za-z0-9]+$");
        for (int i = 0; i < bytes.Length; i++)
        {
            String strBy = Convert.ToChar(bytes[i]).ToString();
            if (regex.IsMatch(strBy))
            {
                builder.Append(strBy);
            }
            else
            {
                builder.Append("%" + Convert.ToString(bytes[i], 16));
            }
        }
        return builder.ToString();
    }
    
    //======button callback======

    //INFO
    void OnClickGameServerLogin()
    {
        // Plays the login click sound before the SDK login starts.
        Singleton<SoundManager>.Instance.PlayUISound("ui_login");
        SDKLoginBySNS();
    }

    /// <summary>
    /// The guest button first asks for confirmation in a two-button box whose confirm calls
    /// SDKLoginByGuest and cancel calls CloseWindow; any other button logs a note and uses the SNS
    /// login directly.
    /// </summary>
    void OnClickSdkLogin(GameObject go)
    {
        NoblessButton btn = go.GetComponent<NoblessButton>();
        if (btn.Equals(btnLoginByGuest))
        {
            CommonMsgBox.ShowMsgBox(ButtonType.TWOBUTTON, LanguageManager.GetText("DefaultLocal_8"), 26,
                this.gameObject, "SDKLoginByGuest", null, "CloseWindow",
                 UIWidget.Pivot.Center);

        }
        else
        {
            Debuger.FixMe("버튼에대한 provider 처리 우선 없음. 추후 처리. " + btn.name, btn);
            SDKLoginBySNS();
        }
    }

    /// <summary>
    /// Account mode uses the typed text as the token as it stands, even when empty; an empty token
    /// is caught later in SendRequestNewSessionID.
    /// </summary>
    void OnClickIDLogin()
    {
        WorldData.userToken = ipLogin.value;
        SendGetNotice();
    }

    /// <summary>
    /// Picks the first panel from the login type. It also runs after login failures and a cancelled
    /// withdrawal to return to that panel, and it only activates panels without hiding others.
    /// </summary>
    void ShowPanel()
    {
        switch (BuildDefine.LoginType)
        {
            case NobDefine.Constant.LOGIN_TYPE.Account:
                PanelLogin.SetActive(true);
                break;

            case NobDefine.Constant.LOGIN_TYPE.SDK:
                PanelSdkLogin.SetActive(true);
                btnSdkLogin.gameObject.SetActive(true);
                groupBtnSdkLogin.gameObject.SetActive(false);
                break;

            default:
                Debuger.Log("undefined type " + BuildDefine.LoginType);
                break;
        }
    }

    private void ExitGame()
    {
        WorldData.ExitGame();
    }
    /// <summary>
    /// Hides the SDK panel and sends the session request. It runs again from OnReceiveNewSessionID
    /// after the target server is lowered, and editor and device both go on to
    /// SendRequestNewSessionID.
    /// </summary>
    private void CheckGameServiceLogin()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(2-3)");
        Debuger.Log("CheckGameServiceLogin");
        PanelSdkLogin.SetActive(false);
        if (WorldData.isEditor)
        {
            SendRequestNewSessionID();
        }
        else
        {
            bool result = BetterPlayerPrefs.GetBool("IgnoreGameServiceManager", false);
            SendRequestNewSessionID();
        }
    }

    /// <summary>
    /// A null or empty token stops the flow with a message box and nothing is sent, so the user has
    /// to start a login again.
    /// </summary>
    private void SendRequestNewSessionID()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(2-4)");
        if (System.String.IsNullOrEmpty(WorldData.userToken))
        {
            CommonMsgBox.ShowMsgBox("token is null", null, "CloseWindow");
            return;
        }
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(2-5)");
        Debuger.Log("SendRequestNewSessionID : " + WorldData.userToken);
        // Builds a SERVER_ALIVE_CHECK request carrying the token and a platform login type, iOS by
        // default and AOS on Android.
        login.Request send = new login.Request();
        send.command = login.Request.Command.SERVER_ALIVE_CHECK;

        login.Request.ServerAliveCheck server_alive_check = new login.Request.ServerAliveCheck();
        server_alive_check.user_token = WorldData.userToken;
        login.Define.LoginType login_type = login.Define.LoginType.LOGIN_TYPE_IOS;
        if (SDKManager.isAndroid)
        {	// 안드로이드라면
            login_type = login.Define.LoginType.LOGIN_TYPE_AOS;
            Debuger.FixMe("provider에 따른 로그인 타입 구분");
        }
        server_alive_check.login_type = login_type;
        send.server_alive_check = server_alive_check;

        // The same handler is given for success and failure, so OnReceiveNewSessionID sees every
        // response and branches on its contents.
        Singleton<LoginNetworkManager>.Instance.Send(send, OnReceiveNewSessionID, OnReceiveNewSessionID);
    }

    /// <summary>
    /// The version comparison comes before the result code, so a differing server version outweighs
    /// any result. Equal versions fall through to SUCCESS, the 1002 and 1004 branches, or a generic
    /// error popup that exits.
    /// </summary>
    void OnReceiveNewSessionID(login.Response recv)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(2-6)");
        // The login network instance is released on every response, before any branching.
        Singleton<LoginNetworkManager>.Instance.ReleaseInstance();
        Debuger.Log("res.result : " + recv.result);
        // Client older than the server: a popup lists both versions, with an extra line off
        // Android. Closing it opens a web page outside the editor, then shows a box whose button
        // calls ExitGame.
        if (BuildDefine.BundleVersionNumber < recv.server_alive_check.version_num)
        {
            string updateMessage = System.String.Format(LanguageManager.GetText("DefaultLocal_22"),
                BuildDefine.BundleVersionNumber,
                recv.server_alive_check.version_num);

            if (false == SDKManager.isAndroid)
            {
                updateMessage = Util.CombineString(new string[]{updateMessage,
                    LanguageManager.GetText("DefaultLocal_23")});
            }

            NativeManager.sharedInstance().ShowPopup("INFO", updateMessage, () =>
                {
                    if (false == WorldData.isEditor)
                    {
                        Debuger.FixMe("앱 업데이트시 보낼 URL 수정");
                        Application.OpenURL("https://game.example/");
                    }
                    CommonMsgBox.ShowMsgBox(LanguageManager.GetText("DefaultLocal_24"),
                                this.gameObject, "ExitGame", UIWidget.Pivot.Center);
                });
        }
        else if (BuildDefine.BundleVersionNumber > recv.server_alive_check.version_num)
        {
            // Client newer than the server: the target is stepped down and the check retried. On
            // iOS REAL goes to iOSQA, then QA, then DEV; on Android REAL goes straight to QA. A
            // target with no lower step, such as DEV, shows both versions and exits, so the
            // retries always end.
            NobDefine.TargetServer lowerServer = BuildDefine.TargetServer;
            switch (BuildDefine.TargetServer)
            {
                case NobDefine.TargetServer.REAL:
                    if (SDKManager.isAndroid)
                    {
                        lowerServer = NobDefine.TargetServer.QA;
                    }
                    else
                    {
                        lowerServer = NobDefine.TargetServer.iOSQA;
                    }
                    break;
                case NobDefine.TargetServer.iOSQA:
                    lowerServer = NobDefine.TargetServer.QA;
                    break;
                case NobDefine.TargetServer.QA:
                    Debuger.FixMe("텟흐트용 코드");
                    lowerServer = NobDefine.TargetServer.DEV;
                    break;
                default:
                    NativeManager.sharedInstance().ShowPopup("ERROR", Util.CombineString(new string[]{LanguageManager.GetText("DefaultLocal_53"),
                        BuildDefine.TargetServer.ToString(),
                        ":",
                        recv.server_alive_check.version_num.ToString(),
                        "\n",
                        BuildDefine.BundleVersionNumber.ToString()}), ExitGame);
                    return;
            }

            // Both network managers get SetURL after the target changes and before the retry is
            // sent.
            BuildDefine.TargetServer = lowerServer;
            Debuger.Log("targetServer : " + lowerServer);
            Singleton<LoginNetworkManager>.Instance.SetURL();
            Singleton<NetworkManager>.Instance.SetURL();
            CheckGameServiceLogin();
        }
        else if (recv.result == login.Response.Result.SUCCESS)
        {
            SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(2-7)");
            // Success keeps the session id for later game-server requests, hides both entry panels
            // and sets isLoginable, so the version check goes on to LOGIN_USER.
            Singleton<NetworkManager>.Instance.sesion_id = recv.server_alive_check.session_id;
            PanelLogin.gameObject.SetActive(false);
            PanelSdkLogin.gameObject.SetActive(false);
            isLoginable = true;
            SendCheckVersion();
        }
        else if (recv.result == (login.Response.Result)1002)
        {
            Debuger.FixMe("점검중일때 공지???");
            // This branch formats the response's start and end timestamps into a popup; closing it
            // opens a web page outside the editor and then offers only ExitGame.
            SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(2-8)");
            System.DateTime start_time = Util.UnixTimeStampToDateTime(recv.server_alive_check.start_timestamp);
            System.DateTime end_time = Util.UnixTimeStampToDateTime(recv.server_alive_check.end_timestamp);
            string maintenance = System.String.Format(LanguageManager.GetText("DefaultLocal_25"), start_time, end_time);


            NativeManager.sharedInstance().ShowPopup("INFO", maintenance, () =>
                {
                    if (false == WorldData.isEditor)
                    {
                        Application.OpenURL("https://game.example/");      //공지링크로 자동으로 넘어가게
                    }

                    CommonMsgBox.ShowMsgBox(LanguageManager.GetText("DefaultLocal_26"),
                                this.gameObject, "ExitGame", UIWidget.Pivot.Center);
                });
        }
        else if (recv.result == (login.Response.Result)1004)
        {
            // This branch resets the session id, shows the nickname form and sends the version
            // check with isLoginable false, so no login follows until registration succeeds.
            Singleton<NetworkManager>.Instance.sesion_id = System.BitConverter.GetBytes(0);
            Singleton<NetworkManager>.Instance.sesion_id = System.BitConverter.GetBytes(0);
            PanelLogin.SetActive(false);
            PanelSdkLogin.SetActive(false);
            PanelRegisterUser.SetActive(true);
            isLoginable = false;
            SendCheckVersion();
        }
        else
        {
            // Any other result ends the game after a popup that names the command and result.
            NativeManager.sharedInstance().ShowPopup("ERROR", recv.command + " : Server Error - " + recv.result, ExitGame);
        }
    }

    /// <summary>
    /// Asks the login server for notices; both outcomes go to OnReceiveGetNotice.
    /// </summary>
    void SendGetNotice()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(5)");
        login.Request send = new login.Request();
        send.command = login.Request.Command.GET_NOTICE;
        Singleton<LoginNetworkManager>.Instance.Send(send, OnReceiveGetNotice, OnReceiveGetNotice);
    }

    void OnReceiveGetNotice(login.Response recv)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(6)");
        // Stores the notice list. If notice 1 exists it is shown with ShowServerList as its close
        // callback; otherwise the server list opens directly. A failed request shows the result
        // code and the flow stops.
        if (recv.result == login.Response.Result.SUCCESS)
        {
            Singleton<WorldData>.Instance.m_playerData.SetNoticeList(recv.get_notice.notice_list);

            if (Singleton<WorldData>.Instance.m_playerData.GetNoticeInfo(1) == null)
            {
                ShowServerList();
            }
            else
            {
                ShowNotice(Singleton<WorldData>.Instance.m_playerData.GetNoticeInfo(1));
            }
        }
        else
        {
            CommonMsgBox.ShowMsgBox(recv.result.ToString(), null, "CloseWindow");
        }
    }

    void ShowNotice(login.Response.GetNotice.NoticeInfo notice)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(7)");
        // The notice window is created under this transform at unit scale and zero local position,
        // so it sits inside this screen's UI.
        GameObject obj = (GameObject)Instantiate(ResourcesLoader.Load("UI/Common/window(CommonNotice)"));
        obj.transform.parent = transform;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;
        CommonNoticeWindow window = obj.GetComponent<CommonNoticeWindow>();
        window.UiInit();
        window.Add(notice.title, notice.contents, this.gameObject, "ShowServerList");
    }

    /// <summary>
    /// Step (8): opens the server picker, whose callback is LoginCheck.
    /// </summary>
    void ShowServerList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(8)");
        m_selectServer.Show();
    }

    /// <summary>
    /// Sends the hard-coded client version, the same constant as in the debug label, through the
    /// game-server NetworkManager; require_seed is true only on an Android device. Both outcomes go
    /// to OnReciveCheckVersion.
    /// </summary>
    void SendCheckVersion()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(9)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.CHECK_VERSION;

        send.check_version = new noblesse.Packet.CheckVersion.Req();
        send.check_version.current_version = 2019051717;
        //임시 : 편집기가 아닌 경우에만 적용
        send.check_version.require_seed = !WorldData.isEditor
            && SDKManager.isAndroid;

        Singleton<NetworkManager>.Instance.Send(send, OnReciveCheckVersion, OnReciveCheckVersion, true);
    }

    /// <summary>
    /// On success it hides the SDK button and goes on to LOGIN_USER only if the session check
    /// succeeded; on the register path it stops here and waits for OnClickCreate. The
    /// external-access failure exits after a popup, and other failures go to the network error
    /// handler.
    /// </summary>
    void OnReciveCheckVersion(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(10)");
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            btnSdkLogin.gameObject.SetActive(false);
            if (isLoginable)
            {
                SendLogin();
            }
        }
        else if (res.result == noblesse.Result.tag.FAIL_NETWORK_EXTERNAL_ACCESS)
        {
            string updateMessage = LanguageManager.GetText("DefaultLocal_27");
            NativeManager.sharedInstance().ShowPopup("INFO", updateMessage, ExitGame);
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// Called after the version check and after registration. It refreshes both server URLs and
    /// fills LOGIN_USER; required_check is off only in the editor, and the SDK channel fields stay
    /// empty and 0 unless there is an SDK user outside the editor.
    /// </summary>
    void SendLogin()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(11)");
        Singleton<LoginNetworkManager>.Instance.SetURL();
        Singleton<NetworkManager>.Instance.SetURL();
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.LOGIN_USER;
        send.login_user = new noblesse.Packet.LoginUser.Req();

        send.login_user.user_token = WorldData.userToken;
        send.login_user.build_info = BuildDefine.BundleVersion;
        send.login_user.account_type = (int)WorldData.curAccountType;
        send.login_user.required_check = !WorldData.isEditor;
        send.login_user.cookie = string.Empty;
        // GetDeviceInfo returns an empty string, so this request carries no device text, unlike
        // REGISTER_USER.
        send.login_user.device_info = GetDeviceInfo();
        send.login_user.os_type = SDKManager.isAndroid ? noblesse.Define.OSType.OS_AOS : noblesse.Define.OSType.OS_IOS;
        send.login_user.ne_ch = string.Empty;
        send.login_user.ne_ch_sub = 0;
        if (false == WorldData.isEditor && Singleton<WorldData>.Instance.m_NEOnlineUser != null)
        {
            send.login_user.ne_ch = Singleton<WorldData>.Instance.m_NEOnlineUser.getChannelId();
            send.login_user.ne_ch_sub = Singleton<WorldData>.Instance.m_NEOnlineUser.getSubChannelId();
        }

        Singleton<NetworkManager>.Instance.Send(send, OnReciveStartLogin, OnFailedStartLogin, true);
    }

    public string GetDeviceInfo()
    {
        return string.Empty;
    }

    public string GetCookie()
    {
        string result = string.Empty;

        return result;
    }

    /// <summary>
    /// Saves the nickname, reports the login to the SDK manager, stamps LoginTime and stores the
    /// token in prefs; the token is written only here, after the server has accepted it, and Init
    /// reads it back next time.
    /// </summary>
    public void OnReciveStartLogin(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(12)");

        Singleton<WorldData>.Instance.m_playerData.NickName = res.login_user.nickname;

        Singleton<SDKManager>.Instance.LogFirstTimeEvent("adbrix_Login", null);
        Singleton<SDKManager>.Instance.SetUser(res.login_user.nickname);
        Singleton<SDKManager>.Instance.SetUserInfomation(res.login_user.nickname, WorldData.userToken, string.Empty, BuildDefine.TargetServer.ToString());
        Singleton<WorldData>.Instance.m_playerData.LoginTime = System.DateTime.Now;

        //5. 로컬 메모리의 token 값을 저장
        BetterPlayerPrefs.SetString(PlayerPrefsDefine.prefNameTokenID, WorldData.userToken);

        Singleton<WorldData>.Instance.m_playerData.SetAccountBuffList(res.login_user.event_list);

        Singleton<WorldData>.Instance.m_playerData.IsWebEvent = res.login_user.webview_flag;

        string result = res.login_user.res_check_login;
        Debug.Log("LoginCheck result:" + result);

        // Outside the editor only a res_check_login of "0" enables role reporting in
        // OnGetUserInfo, and any other value is logged while loading continues. The editor always
        // sets the flag, but OnGetUserInfo skips reporting in the editor anyway.
        if (false == WorldData.isEditor)
        {
            if (result != null && result.Equals("0"))
            {
                isRes_checkLogin = true;
            }
            else
            {
                Debuger.LogError("login error : " + result);
            }
        }
        else
        {
            isRes_checkLogin = true;
        }

        // From here on the SDK login methods skip the SDK, and Init keeps the in-memory token
        // instead of reading prefs.
        WorldData.isLogined = true;

        // Starts the chain of data requests, in which each response handler sends the next
        // request.
        GetUserInfo();
    }

    /// <summary>
    /// The four known account states show a message and then return to the first panel; any other
    /// result goes to the network error handler without ShowPanel.
    /// </summary>
    private void OnFailedStartLogin(noblesse.Ack res)
    {
        switch (res.result)
        {
            //현재 차단 상태 입니다.
            case noblesse.Result.tag.USER_BLOCKED:
                System.DateTime Block_endTime = Util.UnixTimeStampToDateTime(res.login_user.block_time);
                System.TimeSpan betweenTime = (Block_endTime - System.DateTime.Now);
                string popup_text = LanguageManager.GetText("DefaultLocal_28");
                // A block ending within 300 days gets its end time added to the text, while a
                // longer one shows only the block message. Example: an end 10 days away is shown,
                // one 400 days away is not.
                if (betweenTime.TotalDays < 300f)
                {
                    popup_text += System.String.Format(LanguageManager.GetText("DefaultLocal_29"), Block_endTime);
                }

                NativeManager.sharedInstance().ShowPopup(LanguageManager.GetText("DefaultLocal_30"), popup_text);
                break;
            case noblesse.Result.tag.USER_NOT_FOUND:
                CommonMsgBox.ShowMsgBox(System.String.Format(LanguageManager.GetText("DefaultLocal_31"), WorldData.userToken), null, "CloseWindow");
                break;
            case noblesse.Result.tag.EXIST_NICKNAME_TOKEN:
                CommonMsgBox.ShowMsgBox(LanguageManager.GetText("DefaultLocal_32"), null, "CloseWindow");
                break;

            //현재 탈퇴처리 대기중 입니다. 계정 복원 하시겠습니까?
            case noblesse.Result.tag.USER_WITHDRAW:
                // Here block_time holds the withdrawal end time; the popup's first button sends
                // CANCEL_WITH_DRAW_USER and the second exits.
                System.DateTime endTime = Util.UnixTimeStampToDateTime(res.login_user.block_time);

                NativeManager.sharedInstance().ShowPopup("info", System.String.Format(LanguageManager.GetText("DefaultLocal_33"),
                    endTime),
                    LanguageManager.GetText("DefaultLocal_34"),
                    SendCANCEL_WITH_DRAW_USER,
                    LanguageManager.GetText("DefaultLocal_35"),
                    ExitGame);
                break;
            default:
                Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
                return;
        }

        ShowPanel();
    }

    /// <summary>
    /// Sends the cancel for the current token and account type. On success the handler shows a
    /// message and the first panel, so the user logs in again by hand; any other result does
    /// nothing.
    /// </summary>
    void SendCANCEL_WITH_DRAW_USER()
    {
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.CANCEL_WITH_DRAW_USER;
        send.cancel_with_draw_user = new noblesse.Packet.CancelWithDrawUser.Req();
        send.cancel_with_draw_user.user_token = WorldData.userToken;
        send.cancel_with_draw_user.account_type = (int)WorldData.curAccountType;
        Singleton<NetworkManager>.Instance.Send(send, OnReciveCANCEL_WITH_DRAW_USER);
    }

    void OnReciveCANCEL_WITH_DRAW_USER(noblesse.Ack recv)
    {
        if (recv.result == noblesse.Result.tag.SUCCESS)
        {
            CommonMsgBox.ShowMsgBox(LanguageManager.GetText("DefaultLocal_36"), null, "CloseWindow");
            ShowPanel();
        }
    }

    void OnClickCreate()
    {
        SendRegisterUser();
    }

    /// <summary>
    /// Checks the nickname in order and stops at the first failure with a toast: empty, contains a
    /// space, characters outside the CJK ideograph and radical ranges plus ASCII letters and
    /// digits, then outside CBT a length of 2 to 8 and the profanity filter. Example: "ab1" passes,
    /// "a" fails on length, and "a b" fails on the space.
    /// </summary>
    void SendRegisterUser()
    {
        if (string.IsNullOrEmpty(ipRegisterUser.value))
        {
            // In CBT the same field takes a beta key, so the messages are fixed English text and
            // the length and profanity checks below are skipped.
            if (ContentsDefine.isCBT)
            {
                CommonMsgBox.ShowToastMessage("input your beta key");
            }
            else
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_37"));
            }
            return;
        }
        else if (Util.isContainSpcae(ipRegisterUser.value))
        {
            if (ContentsDefine.isCBT)
            {
                CommonMsgBox.ShowToastMessage("not allow white space");
            }
            else
            {
                CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_38"));
            }
            return;
        }
        else if (!Regex.IsMatch(ipRegisterUser.value,
                @"^[\u2E80-\u2FD5\u3190-\u319f\u3400-\u4DBF\u4E00-\u9FCC\uF900-\uFAADa-zA-Z0-9]+$"))
        {
            CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_39"));
            return;
        }
        else
        {
            if (false == ContentsDefine.isCBT)
            {
                // Length counts UTF-16 units, and every allowed character lies in the basic plane,
                // so the limit means 2 to 8 characters.
                if (ipRegisterUser.value.Length < 2 || ipRegisterUser.value.Length > 8)
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_40"));
                    return;
                }
                else if (false == ProfanityFilter.validateName(ipRegisterUser.value))
                {
                    CommonMsgBox.ShowToastMessage(LanguageManager.GetText("DefaultLocal_41"));
                    return;
                }
            }
        }

        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.REGISTER_USER;
        send.register_user = new noblesse.Packet.RegisterUser.Req();

        send.register_user.user_token = WorldData.userToken;
        send.register_user.nickname = ipRegisterUser.value;
        // device_info joins the device model, device type and unique identifier with dashes.
        send.register_user.device_info = Util.CombineString(new string[]{SystemInfo.deviceModel,
            "-",
            SystemInfo.deviceType.ToString(),
            "-",
            SystemInfo.deviceUniqueIdentifier
            });
        send.register_user.build_info = BuildDefine.BundleVersion;
        send.register_user.email = string.Empty;
        send.register_user.account_type = (int)WorldData.curAccountType;

        Singleton<NetworkManager>.Instance.Send(send, OnStartRegister, OnFailedRegister, true);
    }

    /// <summary>
    /// Stores the new session id and the creation time, then clears local prefs before SendLogin.
    /// Because the prefs were just cleared, the two dungeon settings read back their default of 0.
    /// </summary>
    void OnStartRegister(noblesse.Ack res)
    {
        Singleton<SDKManager>.Instance.LogFirstTimeEvent("adbrix_Join", null);
        Singleton<NetworkManager>.Instance.sesion_id = res.register_user.session_id;
        System.DateTime dtUnixStartTime = new System.DateTime(1970, 1, 1);
        long unixStartTime = dtUnixStartTime.Ticks;
        // Ticks count 100 ns, so dividing the ticks since the Unix epoch by 10,000,000 gives whole
        // seconds; for example 15,000,000,000,000,000 ticks gives 1,500,000,000. A positive value
        // makes the SDK reporting add the create-role and register events.
        user_create_time = (System.DateTime.UtcNow.Ticks - unixStartTime) / 10000000;

        // DeleteAll also removes the saved token, and OnReciveStartLogin writes it back after the
        // login that follows.
        BetterPlayerPrefs.DeleteAll();

        Singleton<WorldData>.Instance.m_playerData.SetDeckNum(NobDefine.DECK_NUM.DECK_MAIN, true);
        Singleton<WorldData>.Instance.m_playerData.DungeonAutoType = (AUTO_TYPE)BetterPlayerPrefs.GetInt("DungeonAuto", 0);

        Singleton<WorldData>.Instance.m_playerData.DungeonAccelType = (ACCEL_TYPE)BetterPlayerPrefs.GetInt("DungeonAccel", 0);

        Singleton<OptionManager>.Instance.Init();

        BetterPlayerPrefs.SetBool("isGuideEvent", true);

        if (BuildDefine.LoginType == NobDefine.Constant.LOGIN_TYPE.Account)
        {
            PanelLogin.SetActive(true);
        }
        PanelRegisterUser.SetActive(false);

        // Registration returns a session, so the normal flow continues straight at LOGIN_USER
        // without another session check.
        SendLogin();
    }
    /// <summary>
    /// An invalid coupon shows its message, in fixed English in CBT, and any other failure goes to
    /// the network error handler; either way the nickname form stays open for another try.
    /// </summary>
    void OnFailedRegister(noblesse.Ack res)
    {
        if (res.result.Equals(noblesse.Result.tag.INVALID_COUPON))
        {
            string message = LanguageManager.GetText("DefaultLocal_42");
            if (ContentsDefine.isCBT)
            {
                message = "invalid coupon, check plesse";
            }

            CommonMsgBox.ShowMsgBox(message, null, "CloseWindow");
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
        }
    }

    /// <summary>
    /// Step (13): requests user info, the first request of the data-loading chain.
    /// </summary>
    void GetUserInfo()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(13)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.GET_USER_INFO;
        Singleton<NetworkManager>.Instance.Send(send, OnGetUserInfo);
    }

    /// <summary>
    /// Logs and shows the step text. The number in parentheses after the shared prefix tells which
    /// request or handler the flow reached, for example (2-4) before the session request or (12) on
    /// login success.
    /// </summary>
    void SetDataLoadingLabel(string str)
    {
        Debuger.Log(str);
        m_DataLoadingLabel.text = str;
    }

    /// <summary>
    /// Fills player data first, because the Android reporting below reads NickName and Level from
    /// it. Reporting uses the same Android and iOS branches as wwwRequest, and loading continues
    /// whether or not it runs.
    /// </summary>
    void OnGetUserInfo(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(14)");
        Singleton<WorldData>.Instance.m_playerData.SetPlayerData(res.get_user_info);
        Debuger.Log("finish set user info");
        if (isRes_checkLogin && !WorldData.isEditor)
        {
            //로그인 됨 >> 결제 연동 >> 디바이스 정보 전달
            int serverID = new SelectedServerIdx().Get(BuildDefine.TargetServer);
            if (SDKManager.isAndroid)
            {
                PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
                NeOnlineHelperWrapper.setRoleData(WorldData.userToken, playerData.NickName, playerData.Level.ToString(), serverID.ToString(), "empty");
                Singleton<WorldData>.Instance.gameinfo.put("roleId", WorldData.userToken.ToString());
                Singleton<WorldData>.Instance.gameinfo.put("roleName", playerData.NickName);
                Singleton<WorldData>.Instance.gameinfo.put("roleLevel", playerData.Level.ToString());
                Singleton<WorldData>.Instance.gameinfo.put("zoneId", serverID.ToString());
                Singleton<WorldData>.Instance.gameinfo.put("zoneName", "empty");
                Singleton<WorldData>.Instance.gameinfo.put("balance", "0");
                Singleton<WorldData>.Instance.gameinfo.put("vip", "1");
                Singleton<WorldData>.Instance.gameinfo.put("partyName", "NoParty");
                Singleton<WorldData>.Instance.gameinfo.put("roleLevelMTime", string.Empty);

                if (user_create_time > 0)
                {
                    Singleton<WorldData>.Instance.gameinfo.put("roleCTime", user_create_time);
                    NeOnlineHelperWrapper.setData("createrole", Singleton<WorldData>.Instance.gameinfo.toString());
                    NeOnlineHelperWrapper.setData("submitReg", WorldData.userToken);
                }
                NeOnlineHelperWrapper.setData("enterServer", Singleton<WorldData>.Instance.gameinfo.toString());
                NeOnlineHelperWrapper.setData("submitLogin", WorldData.userToken);
                SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(15)");
            }
            else
            {
                Singleton<WorldData>.Instance.m_NEOnlineUser.setId(1);
                if (user_create_time > 0)
                {
                    NetEaseiOSBridge.Instance.SetRegisterWithAccount(WorldData.userToken.ToString());
                }
                NetEaseiOSBridge.Instance.SetLoginWithAccount(WorldData.userToken.ToString());
            }
        }

        SendCollectionList();
    }

    void SendCollectionList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(16)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.COLLECTION_LIST;
        Singleton<NetworkManager>.Instance.Send(send, ReceiveCollectionList);
    }

    /// <summary>
    /// Adds the collection groups, max levels and reward states. The chain moves on to costume data
    /// only on SUCCESS, so any other result stops loading at step (17).
    /// </summary>
    void ReceiveCollectionList(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(17)");
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            for (int i = 0; i < res.collection_list.collect_group_list.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.m_collectionData.AddCollectList(res.collection_list.collect_group_list[i]);
            }

            for (int i = 0; i < res.collection_list.collect_maxlv_list.Count; i++)
            {
                Singleton<WorldData>.Instance.m_playerData.m_collectionData.AddMaxLevelList(res.collection_list.collect_maxlv_list[i]);
            }

            for (int i = 0; i < res.collection_list.collect_reward_list.Count; i++)
            {
                noblesse.Common.CollectionInfo info = res.collection_list.collect_reward_list[i];
                Singleton<WorldData>.Instance.m_playerData.m_collectionData.SetRewardCollection(info);
            }

            RequestCostumeShopData();

        }
    }

    private void RequestCostumeShopData()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(18)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.COSTUME_INFO;

        Singleton<NetworkManager>.Instance.Send(send, OnReciveCostuemShopData);
    }

    /// <summary>
    /// Costume data is optional: a failed result or missing costume_info is skipped and loading
    /// continues.
    /// </summary>
    void OnReciveCostuemShopData(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(19)");
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            if (res.costume_info != null)
            {
                Singleton<WorldData>.Instance.m_playerData.SetCostumePurchaseList(res.costume_info.costume_list);
            }

        }
        GetBloodStoneList();
    }

    public void GetBloodStoneList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(20)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.DATA_BLOODSTONE;
        Singleton<NetworkManager>.Instance.Send(send, OnGetBloodStoneList);
    }

    /// <summary>
    /// Items from item_list are stored as unequipped and items from pick_list as equipped, and none
    /// is flagged new. A failure or null data goes straight on to soul weapons.
    /// </summary>
    void OnGetBloodStoneList(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(21)");
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            if (res.data_bloodstone != null)
            {
                for (int i = 0; i < res.data_bloodstone.item_list.Count; ++i)
                {
                    ItemData newData = new ItemData(res.data_bloodstone.item_list[i]);
                    newData.isNew = false;
                    newData.isEquipCharacter = false;
                    Singleton<WorldData>.Instance.m_playerData.AddItemData(newData);
                }

                for (int i = 0; i < res.data_bloodstone.pick_list.Count; ++i)
                {
                    ItemData newData = new ItemData(res.data_bloodstone.pick_list[i]);
                    newData.isNew = false;
                    newData.isEquipCharacter = true;
                    Singleton<WorldData>.Instance.m_playerData.AddItemData(newData);
                }
            }
        }
        GetSoulWeaponList();
    }

    public void GetSoulWeaponList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(22)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.DATA_SOULWEAPON;
        Singleton<NetworkManager>.Instance.Send(send, OnGetSoulWeaponList);
    }

    /// <summary>
    /// Same rules as bloodstones: item_list is unequipped, pick_list is equipped, and a failure
    /// skips to the character list.
    /// </summary>
    void OnGetSoulWeaponList(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(23)");
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            if (res.data_soulweapon != null)
            {
                for (int i = 0; i < res.data_soulweapon.item_list.Count; ++i)
                {
                    ItemData newData = new ItemData(res.data_soulweapon.item_list[i]);
                    newData.isNew = false;
                    newData.isEquipCharacter = false;
                    Singleton<WorldData>.Instance.m_playerData.AddItemData(newData);
                }

                for (int i = 0; i < res.data_soulweapon.pick_list.Count; ++i)
                {
                    ItemData newData = new ItemData(res.data_soulweapon.pick_list[i]);
                    newData.isNew = false;
                    newData.isEquipCharacter = true;
                    Singleton<WorldData>.Instance.m_playerData.AddItemData(newData);
                }
            }
        }
        GetCharacterList();
    }


    public void GetCharacterList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(24)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.DATA_HERO;
        Singleton<NetworkManager>.Instance.Send(send, OnGetCharacterList);
    }

    /// <summary>
    /// No result check here; every hero is added under its db index and is not flagged new.
    /// </summary>
    void OnGetCharacterList(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(25)");
        for (int i = 0; i < res.data_hero.hero_list.Count; ++i)
        {
            CharData newData = new CharData(res.data_hero.hero_list[i]);
            newData.isNew = false;
            Singleton<WorldData>.Instance.m_playerData.AddCharData(newData.dbIndex, newData, true);
        }

        GetDeckList();
    }

    public void GetDeckList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(26)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.GET_TEAM_LIST;
        Singleton<NetworkManager>.Instance.Send(send, OnGetDeckList);
    }

    /// <summary>
    /// Writes the server's teams into the deck data, then the fierce-battle ban list.
    /// </summary>
    void OnGetDeckList(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(27)");
        for (int i = 0; i < res.get_team_list.TeamInfo.Count; ++i)
        {
            // Each team is read as four slots, so every hero_list needs at least four entries, and
            // slot j goes to position j+1. A slot is the leader when its uid equals leader_uid;
            // for example hero_list [7,9,0,3] with leader 9 marks position 2.
            for (int j = 0; j < 4; ++j)
            {
                PlayerData playerData = Singleton<WorldData>.Instance.m_playerData;
                bool isLeader = false;
                if (res.get_team_list.TeamInfo[i].hero_list[j] == res.get_team_list.TeamInfo[i].leader_uid)
                {
                    isLeader = true;
                }

                playerData.SetDeckData((NobDefine.DECK_NUM)res.get_team_list.TeamInfo[i].team_idx,
                    (NobDefine.DECK_POS)(j + 1),
                    res.get_team_list.TeamInfo[i].hero_list[j],
                    isLeader, false);
            }
        }

        // Only entries whose team index is DECK_FIERCEBATTLE_1 are used: hero i goes to ban
        // position i+1, and only positions already present as keys are overwritten, so extra
        // heroes are dropped.
        for (int packetIdx = 0; packetIdx < res.get_team_list.denied_team_info.Count; packetIdx++)
        {
            if (((NobDefine.DECK_NUM)res.get_team_list.denied_team_info[packetIdx].team_idx).Equals(NobDefine.DECK_NUM.DECK_FIERCEBATTLE_1))
            {
                for (int myBanPos = 0; myBanPos < res.get_team_list.denied_team_info[packetIdx].hero_list.Count; myBanPos++)
                {
                    if (Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceBanDeck.ContainsKey((NobDefine.DECK_POS)(myBanPos + 1)))
                    {
                        Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.myDeffenceBanDeck[(NobDefine.DECK_POS)(myBanPos + 1)] = res.get_team_list.denied_team_info[packetIdx].hero_list[myBanPos];
                    }
                }
            }
        }

        Debuger.Log("finish set deck setting");
        // 패키지 정보
        GetPakageInfo();
    }

    private void GetPakageInfo()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(28)");
        noblesse.Req send = new noblesse.Req();

        send.protocol = noblesse.Protocol.name.GET_PACKAGE_INFO;

        Singleton<NetworkManager>.Instance.Send(send, OnRecivePackageInfo);
    }

    /// <summary>
    /// Converts each bought package. A nonzero buff_id adds that buff with 100 and the package's
    /// remaining days, and ruby_bonus 1 adds the daily ruby buff with 30; SetPackageInfo is called
    /// even when Convert returns null.
    /// </summary>
    void OnRecivePackageInfo(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(29)");
        int packageCount = res.get_package_info.package_list.Count;

        Debuger.Log("buyed package count : " + packageCount);
        for (int i = 0; i < packageCount; ++i)
        {
            WindowSpecialPackage.PackageInfo info = WindowSpecialPackage.PackageInfo.Convert(res.get_package_info.package_list[i]);

            // 상시 패키지의 패시브 보너스를 AccountBuff로 처리중
            if (info != null && info.buff_id != 0)
            {
                Singleton<WorldData>.Instance.m_playerData.AddAccountBuff(info.buff_id, info.remain_day, 100f, info.reward_list);
            }

            if (info != null && info.ruby_bonus == 1)
            {
                Singleton<WorldData>.Instance.m_playerData.AddAccountBuff(NobDefine.Constant.DailyRubyBuffIdx, 86400, 30f,info.reward_list);
            }

            Singleton<WorldData>.Instance.m_playerData.SetPackageInfo(info);
        }

        // A nonzero RegisterGuild loads guild info before friends; with no guild the flow goes
        // straight to the friend list.
        if (false == Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild.Equals(0))
        {
            GetGuildInfo();
        }
        else
        {
            GetFriendList();
        }
    }

    public void GetGuildInfo()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(30)");
        noblesse.Req send = new noblesse.Req();

        send.protocol = noblesse.Protocol.name.GET_GUILD_INFO;
        Singleton<NetworkManager>.Instance.Send(send, OnReciveGuildInfo);
    }

    void OnReciveGuildInfo(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(31)");
        Debuger.Log("finish set guild info");

        Singleton<WorldData>.Instance.m_playerData.m_guildData.IsAttend = res.get_guild_info.attend_flag;

        GarmunData garmunData = new GarmunData(res.get_guild_info.guild_info);
        Singleton<WorldData>.Instance.m_playerData.m_guildData.AddGarmunData(garmunData);

        // RegisterGuild is replaced by the guild's db index from the response.
        Singleton<WorldData>.Instance.m_playerData.m_guildData.RegisterGuild = garmunData.dbIndex;

        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonRank = res.get_guild_info.season_rank;
        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonScore = res.get_guild_info.season_score;
        Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunBattleSeasonReward = res.get_guild_info.season_cash;

        GetFriendList();
    }


    public void GetFriendList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(32)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.GET_FRIEND_LIST;
        send.get_friend_list = new noblesse.Packet.GetFriendList.Req();
        send.get_friend_list.type = noblesse.Define.GetFriendType.GET_FRIEND_TYPE_NONE;
        Singleton<NetworkManager>.Instance.Send(send, OnRecivedMyFriendData);
    }

    private void OnRecivedMyFriendData(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(33)");
        // The list is cleared before it is filled, so a repeat login does not duplicate friends;
        // afterwards the friend update flag is reset.
        Singleton<WorldData>.Instance.m_playerData.m_FriendData.Clear();

        foreach (noblesse.Common.FriendInfo friendinfo in res.get_friend_list.friend_list)
        {
            Singleton<WorldData>.Instance.m_playerData.m_FriendData.Add(FriendInfo.Convert(friendinfo));
        }

        Singleton<WorldData>.Instance.m_playerData.CheckUpdate.friend_update = false;

        GetEventQuestList();
    }

    public void GetEventQuestList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(34)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.EVENT_QUEST_LIST;

        Singleton<NetworkManager>.Instance.Send(send, OnReciveEventQuestList);
    }

    /// <summary>
    /// Sorts quests into playing, achieve and guide, and ignores any other type. A failed request
    /// only shows a toast, and loading stops here.
    /// </summary>
    void OnReciveEventQuestList(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(35)");
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            for (int i = 0; i < res.event_quest_list.quest_info_list.Count; i++)
            {
                noblesse.Common.EventQuestInfo info = res.event_quest_list.quest_info_list[i];

                if (info.event_type == (int)NobDefine.EVENT_TYPE.EVENT_PLAYING)
                {
                    Singleton<WorldData>.Instance.m_playerData.PlayingInfo.SetData(info);
                }
                else if (info.event_type == (int)NobDefine.EVENT_TYPE.EVENT_ACHIEVE)
                {
                    Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(info);
                }
                else if (info.event_type == (int)NobDefine.EVENT_TYPE.EVENT_GUIDE)
                {
                    Singleton<WorldData>.Instance.m_playerData.GuideInfo.SetData(info);
                }
            }

            // If no achieve or guide quest arrived, that set starts from its default index, so
            // both sets always have event info after success.
            if (Singleton<WorldData>.Instance.m_playerData.AchieveInfo.EventInfo == null)
            {
                Singleton<WorldData>.Instance.m_playerData.AchieveInfo.SetData(NobDefine.Constant.EventAchieveIndex);
            }

            if (Singleton<WorldData>.Instance.m_playerData.GuideInfo.EventInfo == null)
            {
                Singleton<WorldData>.Instance.m_playerData.GuideInfo.SetData(NobDefine.Constant.EventGuideIndex);
            }
        }
        else
        {
            CommonMsgBox.ShowToastMessage(res.result.ToString());
            return;
        }

        GetPlayerSkillList();
    }

    private void GetPlayerSkillList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(36)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.DATA_PLAYERSKILL;

        Singleton<NetworkManager>.Instance.Send(send, OnRecivePlayerSkillList);
    }

    /// <summary>
    /// Rebuilds the PVP and PVE skill sets. Entries with index 0 or no table row are skipped, and
    /// every other skill goes to PVP at its server level.
    /// </summary>
    void OnRecivePlayerSkillList(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(37)");
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            if (res.data_playerskill != null)
            {
                PlayerSkillData tempPVP = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVP;
                PlayerSkillData tempPVE = Singleton<WorldData>.Instance.m_playerData.m_playerSkillData_PVE;
                tempPVP.Clear();
                tempPVE.Clear();

                for (int i = 0; i < res.data_playerskill.list.Count; i++)
                {
                    int index = res.data_playerskill.list[i].index;
                    int level = res.data_playerskill.list[i].level;
                    string prefix = string.Empty;

                    if (index.Equals(0))
                        continue;

                    NobTableData.PlayerSkillTableData tableData = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(index);

                    if (tableData == null)
                        continue;

                    // Attack and defence skills keep the player's chosen PVE skill per group in
                    // prefs under prefix plus group number; other types get no prefix.
                    if (tableData.Type == NobDefine.PLAYER_SKILL_TYPE.ATTACK)
                        prefix = PlayerPrefsDefine.prefixAttackSkill;
                    else if (tableData.Type == NobDefine.PLAYER_SKILL_TYPE.DEFECE)
                        prefix = PlayerPrefsDefine.prefixDefenceSkill;

                    SkillData newSkillInfo = new SkillData(index, level);
                    tempPVP.Add(newSkillInfo);

                    if (prefix != string.Empty)
                    {
                        if (tableData != null)
                        {
                            // Example: group 3 stores 105 and the server sends 101. If table rows
                            // 105 and 101 share PreSkill1, PVE gets skill 105 at level 0;
                            // otherwise PVE gets 101 at its server level and the pref for group 3
                            // becomes 101.
                            int skillGroup = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillGroupNumber(tableData.Type, tableData.NeedLevel);
                            int currentSkillIndex = BetterPlayerPrefs.GetInt(Util.CombineString(new string[] { prefix, skillGroup.ToString() }));
                            NobTableData.PlayerSkillTableData lastSkillData = Singleton<WorldData>.Instance.m_tableLoader.GetPlayerSkillData(currentSkillIndex);
                            if (lastSkillData != null && lastSkillData.PreSkill1 == tableData.PreSkill1)
                            {
                                tempPVE.Add(new SkillData(currentSkillIndex, 0));
                            }
                            else
                            {
                                tempPVE.Add(newSkillInfo);
                                BetterPlayerPrefs.SetInt(Util.CombineString(new string[] { prefix, skillGroup.ToString() }), index);
                            }
                        }
                    }
                    else
                    {
                        // Skills of other types go to PVE with the same index and level as PVP.
                        tempPVE.Add(newSkillInfo);
                    }

                }
            }
        }

        RequestPurchaseGoodsList();
    }

    private void RequestPurchaseGoodsList()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(38)");
        noblesse.Req send = new noblesse.Req();
        send.protocol = noblesse.Protocol.name.PURCHASE_LIST;

        Singleton<NetworkManager>.Instance.Send(send, OnRecivePurchaseList);
    }


    /// <summary>
    /// A null purchase_list adds nothing but loading still completes; a failed request goes to the
    /// network error handler and stops.
    /// </summary>
    void OnRecivePurchaseList(noblesse.Ack res)
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_43") + "(39)");
        if (res.result == noblesse.Result.tag.SUCCESS)
        {
            if (res.purchase_list == null)
            {
                Debuger.FixMe("운영툴에 현금재화 상품이 없음.");
            }
            else
            {
                Singleton<WorldData>.Instance.m_playerData.PurchaseList.AddRange(res.purchase_list.goods_list);
            }
        }
        else
        {
            Singleton<NetworkManager>.Instance.OnHandleNetworkError(res);
            return;
        }
        OnCompleteGetServerData();
    }

    /// <summary>
    /// Starts the world timer, then chooses by tutorial step: at or past EntryComplete it loads the
    /// Lobby scene, at EndDungeon1, 2 or 3 it advances and ends the step, and any other step only
    /// advances the tutorial.
    /// </summary>
    void OnCompleteGetServerData()
    {
        SetDataLoadingLabel(LanguageManager.GetText("DefaultLocal_44"));
        Singleton<WorldData>.Instance.StartTimer();

        TUTORIAL_STEP currentStep = Singleton<WorldData>.Instance.m_playerData.TutorialStep;

        if (currentStep >= TUTORIAL_STEP.EntryComplete)
        {
            WorldData.addTimeLog("start loading scene");
            StartCoroutine(Singleton<WorldData>.Instance.LoadScene("Lobby", true));
        }
        else if (currentStep.Equals(TUTORIAL_STEP.EndDungeon1) || currentStep.Equals(TUTORIAL_STEP.EndDungeon2) || currentStep.Equals(TUTORIAL_STEP.EndDungeon3))
        {
            Singleton<TutorialManager>.Instance.SetNextStep();
            Singleton<TutorialManager>.Instance.EndStep(null);
        }
        else
        {
            Singleton<TutorialManager>.Instance.SetNextStep();
        }
    }

    /// <summary>
    /// Escape opens the quit window when it is missing or hidden and cancels it when it is showing,
    /// so repeated presses toggle it.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (null == Singleton<WindowApplicationQuit>.Instance.m_ApplicationQuit
                || false == Singleton<WindowApplicationQuit>.Instance.m_ApplicationQuit.activeSelf)
            {
                Singleton<WindowApplicationQuit>.Instance.OpenWindow();
            }
            else
            {
                Singleton<WindowApplicationQuit>.Instance.ApplicationCancel();
            }
        }
    }
}
