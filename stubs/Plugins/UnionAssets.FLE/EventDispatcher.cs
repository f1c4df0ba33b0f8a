// Stand-in for Stan's Assets FLE EventDispatcher: a MonoBehaviour that calls the listeners added under an event name when that event is dispatched.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE
{
	public class EventDispatcher : MonoBehaviour
	{
		private readonly Dictionary<string, List<Action<CEvent>>> m_listeners = new Dictionary<string, List<Action<CEvent>>>();

		public void addEventListener(string eventName, Action<CEvent> handler)
		{
			List<Action<CEvent>> handlers;
			if (!m_listeners.TryGetValue(eventName, out handlers))
			{
				handlers = new List<Action<CEvent>>();
				m_listeners.Add(eventName, handlers);
			}
			handlers.Add(handler);
		}

		public void removeEventListener(string eventName, Action<CEvent> handler)
		{
			List<Action<CEvent>> handlers;
			if (m_listeners.TryGetValue(eventName, out handlers))
				handlers.Remove(handler);
		}

		public void dispatchEvent(string eventName)
		{
			dispatch(eventName, null);
		}

		public void dispatchEvent(string eventName, object data)
		{
			dispatch(eventName, data);
		}

		public void dispatch(string eventName, object data)
		{
			List<Action<CEvent>> handlers;
			if (!m_listeners.TryGetValue(eventName, out handlers))
				return;
			CEvent e = new CEvent(data);
			foreach (Action<CEvent> handler in handlers.ToArray())
				handler(e);
		}
	}
}
