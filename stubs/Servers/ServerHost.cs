// Stands in for the game's servers: one HTTP port on 127.0.0.1 (login POST .../login/, game POST .../, patch files GET) and the guild chat TCP port.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Noblesse.Servers
{
	public sealed class ServerHost : IDisposable
	{
		private readonly HttpListener m_listener = new HttpListener();
		private readonly ChatServer m_chat;
		private readonly CancellationTokenSource m_stop = new CancellationTokenSource();
		private long m_lastActivityTicks = DateTime.UtcNow.Ticks;

		public readonly Accounts Accounts = new Accounts();
		public readonly LoginServer Login;
		public readonly GameServer Game;

		public int HttpPort { get; private set; }
		public int ChatPort { get { return m_chat.Port; } }
		public string PatchDir { get; private set; }
		public string BaseUrl { get { return "http://127.0.0.1:" + HttpPort + "/"; } }
		public string LoginUrl { get { return BaseUrl + "noblesse/login/"; } }
		public string GameUrl { get { return BaseUrl + "noblesse/"; } }
		public string CdnUrl { get { return BaseUrl; } }
		public string ChatAddress { get { return "127.0.0.1:" + ChatPort; } }
		public DateTime LastActivity { get { return new DateTime(Interlocked.Read(ref m_lastActivityTicks), DateTimeKind.Utc); } }

		private ServerHost(int httpPort, int chatPort, string patchDir)
		{
			Login = new LoginServer(Accounts);
			Game = new GameServer(Accounts);
			PatchDir = Path.GetFullPath(patchDir ?? Path.Combine(AppContext.BaseDirectory, "patch"));
			HttpPort = httpPort != 0 ? httpPort : FreePort();
			m_listener.Prefixes.Add(BaseUrl);
			m_listener.Prefixes.Add("http://localhost:" + HttpPort + "/");
			m_listener.Start();
			m_chat = new ChatServer(chatPort, Touch);
			Task.Run(AcceptLoop);
		}

		public static ServerHost Start(int httpPort = 0, int chatPort = 0, string patchDir = null)
		{
			return new ServerHost(httpPort, chatPort, patchDir);
		}

		private static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		private void Touch()
		{
			Interlocked.Exchange(ref m_lastActivityTicks, DateTime.UtcNow.Ticks);
		}

		private async Task AcceptLoop()
		{
			while (!m_stop.IsCancellationRequested)
			{
				HttpListenerContext context;
				try
				{
					context = await m_listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				_ = Task.Run(() => Handle(context));
			}
		}

		private void Handle(HttpListenerContext context)
		{
			Touch();
			HttpListenerResponse response = context.Response;
			try
			{
				string path = context.Request.Url.AbsolutePath;
				byte[] answer;
				if (context.Request.HttpMethod == "POST")
				{
					byte[] body;
					using (MemoryStream ms = new MemoryStream())
					{
						context.Request.InputStream.CopyTo(ms);
						body = ms.ToArray();
					}
					answer = path.TrimEnd('/').EndsWith("/login") ? Login.Handle(body) : Game.Handle(body);
					response.ContentType = "application/octet-stream";
				}
				else
				{
					string file = PatchFile(path);
					if (file == null)
					{
						response.StatusCode = 404;
						response.Close();
						return;
					}
					answer = File.ReadAllBytes(file);
					response.ContentType = "application/octet-stream";
				}
				response.ContentLength64 = answer.Length;
				response.OutputStream.Write(answer, 0, answer.Length);
				response.Close();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("servers: " + context.Request.HttpMethod + " " + context.Request.Url + " failed: " + e.Message);
				try
				{
					response.StatusCode = 500;
					response.Close();
				}
				catch (Exception)
				{
				}
			}
		}

		// The downloader asks for CDN + "noblesse/Latest/<platform>/PatchInfo/PatchDate.bhd" and bundles beside it; every platform gets the same folder.
		private string PatchFile(string urlPath)
		{
			string relative = Uri.UnescapeDataString(urlPath).TrimStart('/');
			int latest = relative.IndexOf("Latest/", StringComparison.Ordinal);
			if (latest >= 0)
			{
				int platformEnd = relative.IndexOf('/', latest + "Latest/".Length);
				relative = platformEnd < 0 ? string.Empty : relative.Substring(platformEnd + 1);
			}
			string full = Path.GetFullPath(Path.Combine(PatchDir, relative));
			if (!full.StartsWith(PatchDir + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(full))
				return null;
			return full;
		}

		public void Dispose()
		{
			if (m_stop.IsCancellationRequested)
				return;
			m_stop.Cancel();
			m_listener.Close();
			m_chat.Dispose();
		}
	}
}
