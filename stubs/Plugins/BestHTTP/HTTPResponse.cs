// Stand-in for BestHTTP's HTTPResponse: status, body and (when streaming) the fragments received since the last call.
using System.Collections.Generic;
using System.Text;

namespace BestHTTP
{
	public class HTTPResponse
	{
		private readonly object m_lock = new object();
		private List<byte[]> m_fragments = new List<byte[]>();

		internal HTTPResponse(int statusCode, string message)
		{
			StatusCode = statusCode;
			Message = message;
		}

		public int StatusCode { get; private set; }

		public string Message { get; private set; }

		public bool IsSuccess
		{
			// A 304 Not Modified counts as failure here. BestHTTP's IsSuccess also accepts 304.
			get { return StatusCode >= 200 && StatusCode < 300; }
		}

		public byte[] Data { get; internal set; }

		public string DataAsText
		{
			get { return Data == null ? null : Encoding.UTF8.GetString(Data); }
		}

		public bool IsStreamingFinished { get; internal set; }

		internal bool HasFragments
		{
			get
			{
				lock (m_lock)
					return m_fragments.Count > 0;
			}
		}

		internal void AddFragment(byte[] fragment)
		{
			lock (m_lock)
				m_fragments.Add(fragment);
		}

		public List<byte[]> GetStreamedFragments()
		{
			lock (m_lock)
			{
				if (m_fragments.Count == 0)
					return null;
				List<byte[]> fragments = m_fragments;
				m_fragments = new List<byte[]>();
				return fragments;
			}
		}
	}
}
