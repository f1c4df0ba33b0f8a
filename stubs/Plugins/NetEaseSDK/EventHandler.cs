// Stand-in for the NetEase SDK's iOS EventHandler: the pair of listeners an iOS bridge call answers, on success or on failure.
namespace NetEaseSDK
{
	public class EventHandler
	{
		public delegate void OnListener(string msg);

		private readonly OnListener m_onSuccess;
		private readonly OnListener m_onFail;

		public EventHandler(OnListener onSuccess, OnListener onFail)
		{
			m_onSuccess = onSuccess;
			m_onFail = onFail;
		}

		internal void Success(string msg)
		{
			if (m_onSuccess != null)
				m_onSuccess(msg);
		}

		internal void Fail(string msg)
		{
			if (m_onFail != null)
				m_onFail(msg);
		}
	}
}
