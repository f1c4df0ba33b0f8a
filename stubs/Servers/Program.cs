// Stands in for the game's servers: the console program that starts them on 127.0.0.1 and stops on Ctrl+C, end of input or a timeout.
using System;
using System.Threading;

namespace Noblesse.Servers
{
	public static class Program
	{
		private const string Usage = "usage: Noblesse.Servers [--http PORT(20080)] [--chat PORT(29901)] [--patch DIR] [--client-version N(100)]\n"
			+ "       [--tutorial-level N(2700)] [--idle SECONDS] [--timeout SECONDS] [--no-stdin]   (PORT 0 = a free port)";

		public static int Main(string[] args)
		{
			int httpPort = 20080, chatPort = 29901, clientVersion = 100, tutorialLevel = 2700;
			double idle = 0, timeout = 0;
			string patchDir = null;
			bool watchStdin = true;
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					switch (args[i])
					{
					case "--http": httpPort = int.Parse(args[++i]); break;
					case "--chat": chatPort = int.Parse(args[++i]); break;
					case "--patch": patchDir = args[++i]; break;
					case "--client-version": clientVersion = int.Parse(args[++i]); break;
					case "--tutorial-level": tutorialLevel = int.Parse(args[++i]); break;
					case "--idle": idle = double.Parse(args[++i]); break;
					case "--timeout": timeout = double.Parse(args[++i]); break;
					case "--no-stdin": watchStdin = false; break;
					default: throw new ArgumentException(args[i]);
					}
				}
			}
			catch (Exception)
			{
				Console.Error.WriteLine(Usage);
				return 2;
			}

			using (ServerHost host = ServerHost.Start(httpPort, chatPort, patchDir))
			{
				host.Login.ClientVersion = clientVersion;
				host.Accounts.NewUserTutorialLevel = tutorialLevel;
				Console.WriteLine("login  POST " + host.LoginUrl);
				Console.WriteLine("game   POST " + host.GameUrl);
				Console.WriteLine("patch  GET  " + host.CdnUrl + "noblesse/Latest/<platform>/PatchInfo/PatchDate.bhd (CDN " + host.CdnUrl + ", folder " + host.PatchDir + ")");
				Console.WriteLine("chat   TCP  " + host.ChatAddress);
				Console.WriteLine("client version " + clientVersion + "; stop with Ctrl+C" + (watchStdin ? " or end of input" : string.Empty));

				ManualResetEventSlim stop = new ManualResetEventSlim();
				Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
				if (watchStdin)
				{
					Thread reader = new Thread(() => { while (Console.In.ReadLine() != null) { } Console.WriteLine("end of input: stopping"); stop.Set(); });
					reader.IsBackground = true;
					reader.Start();
				}

				DateTime started = DateTime.UtcNow;
				while (!stop.Wait(250))
				{
					DateTime now = DateTime.UtcNow;
					if (timeout > 0 && (now - started).TotalSeconds >= timeout)
					{
						Console.WriteLine("timeout: stopping");
						break;
					}
					if (idle > 0 && (now - host.LastActivity).TotalSeconds >= idle)
					{
						Console.WriteLine("idle: stopping");
						break;
					}
				}
			}
			return 0;
		}
	}
}
