// Stand-in for the NetEase SDK's Android wrapper: sign-in and billing are not rebuilt; login answers as the local account SignedInAccount, a purchase answers unpaid unless a test sets PurchasesPaid; answers go to the listener by SendMessage.
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class NeOnlineHelperWrapper
{
	public static string SignedInAccount = Environment.UserName;

	public static bool PurchasesPaid;

	private static string s_loginObjectName;
	private static string s_loginMethodName;

	public static string getSdkVersion()
	{
		return "NetEase SDK stand-in";
	}

	public static void setLoginListener(string gameObjectName, string methodName)
	{
		s_loginObjectName = gameObjectName;
		s_loginMethodName = methodName;
	}

	public static void login(string customParams)
	{
		NEJSONObject userInfo = new NEJSONObject();
		userInfo.put("id", AccountId(SignedInAccount).ToString());
		userInfo.put("channelid", "local");
		userInfo.put("channeluserid", SignedInAccount);
		userInfo.put("username", SignedInAccount);
		userInfo.put("token", NewToken());

		NEJSONObject result = new NEJSONObject();
		result.put("result", "1");
		result.put("customParams", customParams);
		result.put("userinfo", userInfo);
		Answer(s_loginObjectName, s_loginMethodName, result);
	}

	public static void logout(string customParams)
	{
		NEJSONObject result = new NEJSONObject();
		result.put("result", "0");
		result.put("customParams", customParams);
		Answer(s_loginObjectName, s_loginMethodName, result);
	}

	public static void exit(string gameObjectName, string methodName)
	{
		NEJSONObject result = new NEJSONObject();
		result.put("result", "0");
		result.put("data", "true");
		Answer(gameObjectName, methodName, result);
	}

	public static void setData(string key, string value)
	{
		Debug.Log("NetEase SDK setData " + key + " : " + value);
	}

	public static void setRoleData(string roleId, string roleName, string roleLevel, string zoneId, string zoneName)
	{
		Debug.Log("NetEase SDK setRoleData " + roleId + ", " + roleName + ", " + roleLevel + ", " + zoneId + ", " + zoneName);
	}

	public static void purchase(string gameObjectName, int price, string productId, string currencyType, string productName, int productCount, string callbackInfo, string callbackUrl, string methodName)
	{
		Debug.Log("NetEase SDK purchase " + productId + " x" + productCount + " for " + price + " " + currencyType + (PurchasesPaid ? ": paid" : ": unpaid"));
		NEJSONObject result = new NEJSONObject();
		result.put("result", PurchasesPaid ? "0" : "1");
		result.put("data", PurchasesPaid ? "paid" : "unpaid");
		Answer(gameObjectName, methodName, result);
	}

	internal static long AccountId(string account)
	{
		return BitConverter.ToInt64(SHA256.HashData(Encoding.UTF8.GetBytes(account)), 0) & long.MaxValue;
	}

	internal static string NewToken()
	{
		return Guid.NewGuid().ToString("N");
	}

	private static void Answer(string gameObjectName, string methodName, NEJSONObject result)
	{
		if (string.IsNullOrEmpty(gameObjectName) || string.IsNullOrEmpty(methodName))
			return;
		GameObject target = GameObject.Find(gameObjectName);
		if (target != null)
			target.SendMessage(methodName, result.toString());
	}
}
