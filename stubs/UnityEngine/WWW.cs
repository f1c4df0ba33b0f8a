// Stands in for the Unity engine (WWW): HTTP GET and POST through System.Net.Http, to addresses on this machine only.
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();

		readonly string m_Url;
		readonly Task m_Task;
		byte[] m_Bytes;
		string m_Error;

		public WWW(string url)
		{
			m_Url = url;
			m_Task = Start(HttpMethod.Get, null);
		}

		public WWW(string url, byte[] postData)
		{
			m_Url = url;
			m_Task = Start(HttpMethod.Post, postData ?? new byte[0]);
		}

		Task Start(HttpMethod method, byte[] postData)
		{
			HttpRequestMessage request;
			try
			{
				request = new HttpRequestMessage(method, new Uri(m_Url, UriKind.Absolute));
			}
			catch (UriFormatException e)
			{
				m_Error = e.Message;
				return Task.CompletedTask;
			}
			if (postData != null)
			{
				request.Content = new ByteArrayContent(postData);
				request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
			}
			return Run(request);
		}

		async Task Run(HttpRequestMessage request)
		{
			try
			{
				// A URL whose host is not this machine fails at once with this error and sends no
				// request, unlike Unity's WWW, which connects to remote hosts.
				if (!request.RequestUri.IsLoopback)
				{
					m_Error = "Cannot connect to destination host";
					return;
				}
				using (HttpResponseMessage response = await s_Client.SendAsync(request).ConfigureAwait(false))
				{
					m_Bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
					if (!response.IsSuccessStatusCode) m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (HttpRequestException e)
			{
				m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
			}
			catch (Exception e)
			{
				m_Error = e.Message;
			}
			finally
			{
				request.Dispose();
			}
		}

		public string url { get { return m_Url; } }
		public bool isDone { get { return m_Task.IsCompleted; } }
		/// <summary>
		/// Progress jumps from 0 to 1 with nothing in between, unlike Unity, which reports the
		/// fraction downloaded.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		public override bool keepWaiting { get { return !isDone; } }

		public string error
		{
			get { return isDone ? m_Error : null; }
		}

		public byte[] bytes
		{
			get
			{
				if (!isDone) throw new UnityException("WWW is not ready downloading yet");
				return m_Bytes ?? new byte[0];
			}
		}

		public string text
		{
			get
			{
				byte[] data = bytes;
				return System.Text.Encoding.UTF8.GetString(data);
			}
		}

		public void Dispose() { }
	}
}
