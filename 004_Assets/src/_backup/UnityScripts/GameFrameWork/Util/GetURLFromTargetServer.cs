/*
 * Picks server addresses from build settings. A non-empty BuildDefine.LocalServer overrides the
 * CDN, login and game choices, and LocalChatServer overrides chat. After that, each method
 * switches on the target server. CDN can instead be redirected by the isCDNTestFTP flag before the
 * switch. A target not listed in a switch gives the CDN default or an empty string for the others.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 현재 빌드 타겟에 따라 적합한 서버 url를 리턴합니다.
/// </summary>
public static class GetURLFromTargetServer
{

	#region URL List

	/// <summary>
	/// Holds two entries, indexed by BuildDefine.DevServerIndex on the DEV target. Only 0 and 1 are
	/// in range.
	/// </summary>
	private static string[] strArrDevGameServerList =
	{
		"http://203.0.113.10:20080/noblesse/",
		"http://192.168.1.34:30080/noblesse/"
	};
	
	private static string[] strArrDevLoginServerList =
	{
		"http://203.0.113.10:20080/noblesse/login/",
		"http://192.168.1.34:30080/noblesse/login"
	};

	private static string[] strArrQAGameServerList =
	{
		"http://203.0.113.20/noblesse/",
		"http://203.0.113.21/noblesse/"
	};
	private static string[] strArrQALoginServerList =
	{
		"http://203.0.113.20/noblesse/login/",
		"http://203.0.113.22/noblesse/login/"
	};

	#endregion

	public static string CDN()
	{
		// Starts as the DEV address, so an unlisted target still gets a value.
		string url						= "http://203.0.113.11:6001/";

		// The override takes precedence over the FTP flag and the target.
		if(!string.IsNullOrEmpty(BuildDefine.LocalServer))
			return BuildDefine.LocalServer;

		if(BuildDefine.isCDNTestFTP)
		{
			url				= "http://192.168.1.64/";
			
			Debuger.Log("ATTENTION! connecting dev internal server " + url);
			
			return url;
		}
		
		switch (BuildDefine.TargetServer)
		{
		case NobDefine.TargetServer.DEV:
			url				= "http://203.0.113.11:6001/";
			break;
		case NobDefine.TargetServer.QA:
			url				= "https://noblesse-static.gamepublisher.example/qa/";
			break;
		case NobDefine.TargetServer.iOSQA:
			url				= "https://noblesse-static.gamepublisher.example/stage/";
			break;
		case NobDefine.TargetServer.REAL:
			url				= "https://noblesse-static.gamepublisher.example/live2/";
			break;
		}

		return url;
	}

	public static string LoginServer()
	{
		return LoginServer(BuildDefine.TargetServer);
	}
	/// <summary>
	/// The parameter lets callers resolve a target other than the build's own. The local override
	/// still wins over it.
	/// </summary>
	public static string LoginServer(NobDefine.TargetServer target)
	{

		string url					= string.Empty;

		// Path segments are appended directly to the override, so LocalServer needs a trailing
		// slash.
		if(!string.IsNullOrEmpty(BuildDefine.LocalServer))
			return BuildDefine.LocalServer + "noblesse/login/";

		switch (target)
		{
		case NobDefine.TargetServer.DEV:
			// Any other DevServerIndex throws an IndexOutOfRangeException here.
			url				= strArrDevLoginServerList[BuildDefine.DevServerIndex];
			break;
		case NobDefine.TargetServer.QA:
			url				= "http://203.0.113.22/noblesse/login/";
			break;
		case NobDefine.TargetServer.iOSQA:
			url				= "http://203.0.113.23/noblesse/login/";
			break;
		case NobDefine.TargetServer.REAL:
			url				= "https://nb-login.gamepublisher.example/noblesse/login/";
			break;
		}

		Debuger.Log(url);
		
		return url;
	}

	public static string GameServer()
	{
		string url					= string.Empty;

		// Uses the same override rule as LoginServer, but with the shorter "noblesse/" suffix.
		if(!string.IsNullOrEmpty(BuildDefine.LocalServer))
			return BuildDefine.LocalServer + "noblesse/";
		
		switch (BuildDefine.TargetServer)
		{
		case NobDefine.TargetServer.DEV:
			url				= strArrDevGameServerList[BuildDefine.DevServerIndex];
			break;
		case NobDefine.TargetServer.QA:
			url				= "http://203.0.113.21/noblesse/";
			break;
		case NobDefine.TargetServer.iOSQA:
			url				= "http://203.0.113.24/noblesse/";
			break;
		case NobDefine.TargetServer.REAL:
			url				= "https://nb-game.gamepublisher.example/noblesse/";
			break;
		}
		Debuger.Log(url);
		
		return url;
	}

	/// <summary>
	/// Returns host:port without a scheme. The chat override is returned as is.
	/// </summary>
	public static string ChatServer()
	{
		string url					= string.Empty;

		if(!string.IsNullOrEmpty(BuildDefine.LocalChatServer))
			return BuildDefine.LocalChatServer;
		
		switch (BuildDefine.TargetServer)
		{
		case NobDefine.TargetServer.DEV:
			url				= "203.0.113.10:29901";
			break;
		case NobDefine.TargetServer.QA:
			url				= "203.0.113.25:38302";
			break;
		case NobDefine.TargetServer.iOSQA:
			url				= "203.0.113.26:38302";
			break;
		case NobDefine.TargetServer.REAL:
			url				= "203.0.113.27:38302";
			break;
		}
		return url;
	}

}
