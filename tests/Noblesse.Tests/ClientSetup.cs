using System;
using System.IO;
using System.Runtime.CompilerServices;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Noblesse.Tests
{
	// The engine stand-in and the game's singletons are one static world: each client test starts them afresh, as a new run of the program, with the servers' stand-in on 127.0.0.1.
	public abstract class ClientTest : IDisposable
	{
		protected readonly ServerHost host;

		protected ClientTest()
		{
			Engine.Reset();
			foreach (Type type in typeof(WorldData).Assembly.GetTypes())
			{
				if (type.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(Singleton<>))
					type.BaseType.GetField("ms_bInit").SetValue(null, false);
			}
			WorldData.isLogined = false;
			Application.persistentDataPath = Directory.CreateTempSubdirectory("noblesse-test").FullName;
			Resources.roots.Clear();
			Resources.AddRootsUnder(Path.Combine(RepoRoot(), "004_Assets"));
			host = ServerHost.Start();
			GamePlayer.Setup(host.BaseUrl, host.ChatAddress);
		}

		static string RepoRoot([CallerFilePath] string file = "")
		{
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));
		}

		public void Dispose()
		{
			Engine.Reset();
			host.Dispose();
		}
	}
}
