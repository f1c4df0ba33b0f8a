using System;
using System.IO;
using System.Linq;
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

		/// <summary>
		/// The tests share one static world, which is why the assembly turns test parallelization
		/// off.
		/// </summary>
		protected ClientTest()
		{
			NewRun();
			// A fresh temp folder per test, so files saved by one run never reach the next test.
			Application.persistentDataPath = Directory.CreateTempSubdirectory("noblesse-test").FullName;
			PlayerPrefs.DeleteAll();
			Resources.roots.Clear();
			Resources.AddRootsUnder(Path.Combine(RepoRoot(), "004_Assets"));
			// Content switches start off. CostumeTests turns them on before reaching the Lobby.
			GamePlayer.ContentOpen = false;
			host = ServerHost.Start();
			GamePlayer.Setup(host.BaseUrl, host.ChatAddress);
		}

		// A new run of the program on the same device: the engine and the game's singletons start afresh.
		protected static void NewRun()
		{
			Engine.Reset();
			foreach (Type type in typeof(WorldData).Assembly.GetTypes())
			{
				// Only direct subclasses of Singleton<> are reset: clearing ms_bInit makes the
				// next Instance build afresh.
				if (type.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(Singleton<>))
					type.BaseType.GetField("ms_bInit").SetValue(null, false);
			}
			WorldData.isLogined = false;
			WorldData.dic_Chat.Clear();
		}

		// The text of the active label whose path is, or ends with, the given path.
		protected static string Label(string path)
		{
			// Labels come as "path: text". A suffix match needs a "/" before it, so "B" matches
			// "A/B" but not "AB". Example: "UI Root/A/B: 150" with path "A/B" gives "150"; no
			// match gives null.
			return GamePlayer.Labels().Where(l => l.StartsWith(path + ": ") || l.Contains("/" + path + ": ")).Select(l => l.Substring(l.IndexOf(path + ": ") + path.Length + 2)).FirstOrDefault();
		}

		// A line as a user types it into the Player: true when its click or type reached an object.
		protected static bool Command(string line)
		{
			StringWriter output = new StringWriter();
			GamePlayer.Command(line, output);
			// The Player answers a line that reached no object with output starting "nothing".
			return !output.ToString().StartsWith("nothing");
		}

		// The start as a player types it: Intro and Patch run, then the token and the first server.
		protected void ChooseServerWithToken(string token)
		{
			GamePlayer.Start(host.BaseUrl, host.ChatAddress);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Login_Panel/InputField") != null, 20));
			Assert.True(GamePlayer.Type("Login_Panel/InputField", token));
			Assert.True(GamePlayer.Click("Login_Panel/Button"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectServer)/ScrollView/grid/child") != null, 10));
			Assert.True(GamePlayer.Click("window(SelectServer)/ScrollView/grid/child"));
			Assert.True(GamePlayer.Click("window(SelectServer)/btn_enter"));
		}

		// Then a new token registers the nickname (null for an account the server holds), and the Lobby shows the server's values.
		protected void ReachTheLobby(string token, string nickname)
		{
			ChooseServerWithToken(token);
			if (nickname != null)
			{
				Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("RegisterUser/InputField") != null, 10));
				Assert.True(GamePlayer.Type("RegisterUser/InputField", nickname));
				Assert.True(GamePlayer.Click("RegisterUser/Button"));
			}
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") != null, 30));
		}

		static string RepoRoot([CallerFilePath] string file = "")
		{
			// CallerFilePath is this source file's path at build time, and the root is two folders
			// above its folder.
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));
		}

		public void Dispose()
		{
			Engine.Reset();
			host.Dispose();
		}
	}
}
