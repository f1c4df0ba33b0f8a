// Stand-in for BestHTTP's HTTPRequest: a GET handed on to System.Net.Http, whose callback runs on the main thread (streamed fragments while Processing, then once at the end).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP
{
	public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

	public class HTTPRequest : IDisposable
	{
		private static readonly HttpClient Client = new HttpClient();

		private readonly OnRequestFinishedDelegate m_callback;
		private readonly List<KeyValuePair<string, string>> m_headers = new List<KeyValuePair<string, string>>();
		private CancellationTokenSource m_cancel = new CancellationTokenSource();
		private volatile bool m_done;
		private HTTPRequestStates m_endState;
		private HTTPResponse m_response;
		private int m_downloaded;

		public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback)
		{
			Uri = uri;
			m_callback = callback;
			State = HTTPRequestStates.Initial;
			StreamFragmentSize = 4 * 1024;
		}

		public Uri Uri { get; private set; }

		public HTTPRequestStates State { get; private set; }

		public Exception Exception { get; private set; }

		/// <summary>
		/// This flag is stored but never read, so the request always goes to the network. BestHTTP
		/// skips its local response cache when it is set.
		/// </summary>
		public bool DisableCache { get; set; }

		public bool UseStreaming { get; set; }

		public int StreamFragmentSize { get; set; }

		public int Downloaded
		{
			get { return Volatile.Read(ref m_downloaded); }
		}

		public int DownloadLength { get; private set; }

		public void AddHeader(string name, string value)
		{
			m_headers.Add(new KeyValuePair<string, string>(name, value));
		}

		public HTTPRequest Send()
		{
			State = HTTPRequestStates.Processing;
			HTTPManager.Track(this);
			Task.Run(Run);
			return this;
		}

		public void Abort()
		{
			if (m_done || State != HTTPRequestStates.Processing)
				return;
			m_endState = HTTPRequestStates.Aborted;
			m_cancel.Cancel();
		}

		public void Dispose()
		{
			m_cancel.Dispose();
			m_response = null;
		}

		private async Task Run()
		{
			HTTPRequestStates endState = HTTPRequestStates.Finished;
			try
			{
				using (HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Get, Uri))
				{
					foreach (KeyValuePair<string, string> header in m_headers)
						message.Headers.TryAddWithoutValidation(header.Key, header.Value);
					// The message is always a GET with no body. BestHTTP's request can also use
					// other methods and carry a body.
					using (HttpResponseMessage answer = await Client.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, m_cancel.Token))
					{
						HTTPResponse response = new HTTPResponse((int)answer.StatusCode, answer.ReasonPhrase);
						DownloadLength = (int)(answer.Content.Headers.ContentLength ?? 0);
						using (Stream stream = await answer.Content.ReadAsStreamAsync(m_cancel.Token))
						{
							m_response = response;
							if (UseStreaming)
								await ReadFragments(stream, response);
							else
								await ReadWhole(stream, response);
						}
						if (DownloadLength == 0)
							DownloadLength = Downloaded;
						response.IsStreamingFinished = true;
					}
				}
			}
			catch (OperationCanceledException)
			{
				// Unlike BestHTTP, the request has no Timeout property of its own. A cancellation
				// not caused by Abort comes only from HttpClient's default timeout of 100 seconds.
				endState = m_endState == HTTPRequestStates.Aborted ? HTTPRequestStates.Aborted : HTTPRequestStates.TimedOut;
			}
			catch (Exception e)
			{
				Exception = e;
				endState = HTTPRequestStates.Error;
			}
			m_endState = endState;
			m_done = true;
		}

		private async Task ReadFragments(Stream stream, HTTPResponse response)
		{
			byte[] buffer = new byte[Math.Max(1, StreamFragmentSize)];
			int filled = 0;
			while (true)
			{
				int read = await stream.ReadAsync(buffer, filled, buffer.Length - filled, m_cancel.Token);
				filled += read;
				if (filled > 0 && (read == 0 || filled == buffer.Length))
				{
					byte[] fragment = new byte[filled];
					Array.Copy(buffer, fragment, filled);
					Interlocked.Add(ref m_downloaded, filled);
					response.AddFragment(fragment);
					filled = 0;
				}
				if (read == 0)
					return;
			}
		}

		private async Task ReadWhole(Stream stream, HTTPResponse response)
		{
			using (MemoryStream body = new MemoryStream())
			{
				byte[] buffer = new byte[16 * 1024];
				int read;
				while ((read = await stream.ReadAsync(buffer, 0, buffer.Length, m_cancel.Token)) > 0)
				{
					body.Write(buffer, 0, read);
					Interlocked.Add(ref m_downloaded, read);
				}
				response.Data = body.ToArray();
			}
		}

		internal bool Pump()
		{
			if (m_done)
			{
				State = m_endState;
				HTTPResponse response = m_endState == HTTPRequestStates.Finished ? m_response : null;
				if (m_callback != null)
					m_callback(this, response);
				return true;
			}
			HTTPResponse streaming = m_response;
			if (UseStreaming && streaming != null && streaming.HasFragments && m_callback != null)
				m_callback(this, streaming);
			return false;
		}
	}
}
