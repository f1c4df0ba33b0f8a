// Stand-in for BestHTTP's HTTPManager: starts requests and, from a hidden GameObject, delivers their callbacks on the main thread once a frame.
using System.Collections.Generic;
using UnityEngine;

namespace BestHTTP
{
	public static class HTTPManager
	{
		private static readonly List<HTTPRequest> ActiveRequests = new List<HTTPRequest>();
		private static HTTPUpdateDelegator Updater;

		public static HTTPRequest SendRequest(string url, OnRequestFinishedDelegate callback)
		{
			// Every request starts at once, with no queue. BestHTTP instead holds back requests
			// past a per-server connection limit.
			return new HTTPRequest(new System.Uri(url), callback).Send();
		}

		public static void OnQuit()
		{
			foreach (HTTPRequest request in ActiveRequests.ToArray())
				request.Abort();
		}

		internal static void Track(HTTPRequest request)
		{
			ActiveRequests.Add(request);
			if (Updater == null)
			{
				GameObject go = new GameObject("HTTP Update Delegator");
				Object.DontDestroyOnLoad(go);
				Updater = go.AddComponent<HTTPUpdateDelegator>();
			}
		}

		internal static void OnUpdate()
		{
			foreach (HTTPRequest request in ActiveRequests.ToArray())
			{
				if (request.Pump())
					ActiveRequests.Remove(request);
			}
		}
	}

	public class HTTPUpdateDelegator : MonoBehaviour
	{
		private void Update()
		{
			HTTPManager.OnUpdate();
		}
	}
}
