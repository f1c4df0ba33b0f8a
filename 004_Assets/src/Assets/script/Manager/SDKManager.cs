/*
 * Turns analytics-style calls into log lines. Init reports completion one frame later through a
 * coroutine. The setters record the user name included in later lines. Each Log method packs its
 * arguments into a LogEvent call tagged with a kind.
 */
using System;
using System.Collections;
using UnityEngine;

public class SDKManager : Singleton<SDKManager>
{
	public static bool isAndroid
	{
		get { return Application.platform == RuntimePlatform.Android; }
	}

	private string m_userName = string.Empty;

	public void Init(Action onInitialized)
	{
		StartCoroutine(InitSDK(onInitialized));
	}

	private IEnumerator InitSDK(Action onInitialized)
	{
		// Waiting one frame means onInitialized never runs inside the Init call itself.
		yield return null;

		Debuger.Log("SDK initialized");

		if (onInitialized != null)
			onInitialized();
	}

	public void SetUser(string userName)
	{
		m_userName = userName;
		Debuger.Log("SDK user : " + userName);
	}

	public void SetUserInfomation(string userName, string userId, string email, string serverName)
	{
		m_userName = userName;
		// Only the name is kept. The id, email and server name appear in this log line alone.
		Debuger.Log(Util.CombineString("SDK user info : ", userName, " / ", userId, " / ", email, " / ", serverName));
	}

	public void LogFirstTimeEvent(string eventName, string param = null)
	{
		string key = Util.CombineString("FirstTimeEvent_", eventName);
		// A stored flag per event name makes a first-time event log once while that flag remains.
		// Flush writes the flag before the event is logged.
		if (BetterPlayerPrefs.GetBool(key, false))
			return;

		BetterPlayerPrefs.SetBool(key, true);
		BetterPlayerPrefs.Flush();
		LogEvent("first_time", eventName, param);
	}

	public void LogAppEvent(string eventName, string value)
	{
		LogEvent("app", eventName, value);
	}

	public void LogSpendCredits(string category, string item, double amount)
	{
		LogEvent("spend_credits", Util.CombineString(category, "/", item), amount.ToString());
	}

	public void LogErrorEvent(string eventName, string title, string message)
	{
		LogEvent("error", Util.CombineString(eventName, "/", title), message);
	}

	public void LogHandledException(Exception exception)
	{
		LogEvent("exception", exception.GetType().Name, exception.Message);
	}

	private void LogEvent(string kind, string eventName, string value)
	{
		Debuger.Log(Util.CombineString("[SDK ", kind, "] ", m_userName, " : ", eventName, " = ", value));
	}
}
