/*
 * Asks the login server for the required client version and reports the outcome through the
 * onFinish callback given to Check. Check logs the build settings, stores the callbacks and sends
 * the request; the response handler compares the build's version number with the server's number
 * for this platform. An older build yields ClientUpdate and an equal one Success, while a newer
 * one moves the target server down the chain REAL, iOSQA, QA, DEV, resets the network URLs and
 * asks again, so one Check can send several requests. SetResult delivers one result and clears
 * both callbacks.
 */
using UnityEngine;
using login;
using NetWork;

public class VersionChecker : MonoBehaviour {
	public enum result{
		Success,
        Maintenance,
        ProtocolUpdate,
		ClientUpdate,
		DisabledVersion,
	}

	System.Action<result> m_onFinish;
    System.Action m_onShowPermission;

    //---------------------------------------------
    void OnDestroy()
    {
        m_onFinish = null;
        m_onShowPermission = null;
    }

    /// <summary>
    /// The result arrives later through onFinish; the return value is always null.
    /// </summary>
    public System.Action Check(System.Action<result> onFinish, System.Action onShowPermission)
    {
        string resultMessage = string.Empty;
        //------------------------ 전역 설정 정보 출력------------------------
        resultMessage = Util.CombineString(
            "******************************",
            "\n",
            "BuildTime : " + BuildDefine.BuildTime, "\n",
            "BundleVersion : " + BuildDefine.BundleVersion, "\n",
            "isCDN : " + BuildDefine.isCDN, "\n",
            "isCDNTestFTP : " + BuildDefine.isCDNTestFTP, "\n",
			"isDebugMode : " + BuildDefine.isDebugMode, "\n",
			"LoginType : " + BuildDefine.LoginType, "\n",
            "******************************");
        Debuger.Log(resultMessage);
        //------------------------ 전역 설정 정보 출력------------------------

        m_onFinish = onFinish;
        m_onShowPermission = onShowPermission;

        SendGET_CLIENT_VERSION();

        return null;
	}

    void SendGET_CLIENT_VERSION()
    {
        // The saved token is loaded into WorldData before the request is sent.
        WorldData.userToken = BetterPlayerPrefs.GetString(PlayerPrefsDefine.prefNameTokenID, string.Empty);
        Request request = new Request();
		request.command = Request.Command.GET_CLIENT_VERSION;

		Singleton<LoginNetworkManager>.Instance.Send (request, GetGET_CLIENT_VERSION, null);
    }

	void GetGET_CLIENT_VERSION(Response res)
	{
        // The iOS version is the default; Android builds compare against aos_version instead.
        int client_version = res.get_client_version.ios_version;
        if (SDKManager.isAndroid)
        {
            client_version = res.get_client_version.aos_version;
        }
        if (BuildDefine.BundleVersionNumber < client_version)
        {
            SetResult(result.ClientUpdate);
        }
        else if (BuildDefine.BundleVersionNumber > client_version)
        {
            // A build numbered 105 against REAL reporting 104 moves to iOSQA; if iOSQA then
            // reports 105, the result is Success.
            NobDefine.TargetServer nextTageter = BuildDefine.TargetServer;
            switch (BuildDefine.TargetServer)
            {
                case NobDefine.TargetServer.REAL:
                    nextTageter = NobDefine.TargetServer.iOSQA;
                    break;

                case NobDefine.TargetServer.iOSQA:
                    nextTageter = NobDefine.TargetServer.QA;
                    break;

                case NobDefine.TargetServer.QA:
                    Debuger.FixMe("텟흐트용 코드");
                    nextTageter = NobDefine.TargetServer.DEV;
                    break;
                // Any server outside the chain, DEV included, ends with DisabledVersion and a
                // popup whose confirm action exits the game.
                default:
                    SetResult(result.DisabledVersion);
                    NativeManager.sharedInstance().ShowPopup("ERROR", LanguageManager.GetText("DefaultLocal_53") + BuildDefine.TargetServer + ":" + client_version + "\n" + BuildDefine.BundleVersionNumber, ExitGame);
                    return;
            }
            BuildDefine.TargetServer = nextTageter;
            Debuger.Log("targetServer : " + nextTageter);
            // Both network managers reset their URLs after the switch so the repeat request goes
            // to the new server.
            Singleton<LoginNetworkManager>.Instance.SetURL();
            Singleton<NetworkManager>.Instance.SetURL();

            SendGET_CLIENT_VERSION();
        }
        else { 
	        SetResult(result.Success);
        }
	}
    void ExitGame()
    {
        WorldData.ExitGame();
    }

	void SetResult(result in_result)
	{
		if (m_onFinish != null)
        {
            m_onFinish(in_result);
		}
		else
        {
			Debuger.LogError("not found action : " + in_result);
		}
        // Both callbacks are cleared after delivery, so any later result only logs the
        // missing-action error.
        m_onFinish = null;
        m_onShowPermission = null;
	}
}
