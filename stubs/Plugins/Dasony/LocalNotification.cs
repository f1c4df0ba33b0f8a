// Stands in for the Dasony.Libs local-notification plugin (device push scheduling): schedules are kept in memory, nothing reaches a device.
using System.Collections.Generic;

namespace Dasony.Libs
{
	public class NotificationData
	{
		public int id;
		public string smallIcon;
		public string contentTitle;
		public string contentText;
		public bool autoCancel;
		public int badgeIconType;
		public long delay;

		public class Builder
		{
			NotificationData m_Data;

			public Builder(int id)
			{
				m_Data = new NotificationData();
				m_Data.id = id;
			}

			public Builder SetSmallIcon(string icon) { m_Data.smallIcon = icon; return this; }
			public Builder SetContentTitle(string title) { m_Data.contentTitle = title; return this; }
			public Builder SetContentText(string text) { m_Data.contentText = text; return this; }
			public Builder SetAutoCancel(bool autoCancel) { m_Data.autoCancel = autoCancel; return this; }
			public Builder SetBadgeIconType(int type) { m_Data.badgeIconType = type; return this; }
			public Builder SetDelay(long milliseconds) { m_Data.delay = milliseconds; return this; }
			public NotificationData Build() { return m_Data; }
		}
	}

	public class Notification
	{
		static Notification s_Instance;

		Dictionary<int, NotificationData> m_Scheduled = new Dictionary<int, NotificationData>();

		public static Notification Instance
		{
			get
			{
				if (s_Instance == null)
					s_Instance = new Notification();
				return s_Instance;
			}
		}

		public void SetLocalNotification(NotificationData data)
		{
			m_Scheduled[data.id] = data;
		}

		public void CancelScheduleNotification(int id)
		{
			m_Scheduled.Remove(id);
		}
	}
}
