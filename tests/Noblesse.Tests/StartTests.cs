using System.Linq;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The program's start as the Player runs it: Intro, Patch, Login (typed token, server choice, register), Lobby.
	public class StartTests : ClientTest
	{
		void ChooseServerWithToken(string token)
		{
			GamePlayer.Start(host.BaseUrl, host.ChatAddress);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Login_Panel/InputField") != null, 20));
			Assert.True(GamePlayer.Type("Login_Panel/InputField", token));
			Assert.True(GamePlayer.Click("Login_Panel/Button"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectServer)/ScrollView/grid/child") != null, 10));
			Assert.True(GamePlayer.Click("window(SelectServer)/ScrollView/grid/child"));
			Assert.True(GamePlayer.Click("window(SelectServer)/btn_enter"));
		}

		static string Label(string path)
		{
			return GamePlayer.Labels().Where(l => l.StartsWith(path + ": ")).Select(l => l.Substring(path.Length + 2)).FirstOrDefault();
		}

		[Fact]
		public void ATypedTokenRegistersAndReachesTheLobbyWithTheServersValues()
		{
			ChooseServerWithToken("token-1");
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("RegisterUser/InputField") != null, 10));
			Assert.True(GamePlayer.Type("RegisterUser/InputField", "Hero"));
			Assert.True(GamePlayer.Click("RegisterUser/Button"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Goods/Text") != null, 30));

			var user = host.Accounts.Find("token-1");
			Assert.Equal("Hero", user.Nickname);
			Assert.Equal("Hero", Label("UI Root/Camera/TopArea/TOP_Profile/nickName"));
			Assert.Equal(user.Gold.ToString("N0"), Label("UI Root/Camera/TopArea/TOP_Goods/Text"));
			Assert.Equal(user.Ruby.ToString("N0"), Label("UI Root/Camera/TopArea/TOP_Cash/Text"));
		}

		[Fact]
		public void AnEmptyTokenIsRefused()
		{
			ChooseServerWithToken(string.Empty);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(l => l.EndsWith(": token is null")), 10));
			Assert.Equal("Login", GamePlayer.Scene);
		}

		[Fact]
		public void AClientOlderThanTheServersVersionStopsAtTheUpdatePopup()
		{
			host.Login.ClientVersion = BuildDefine.BundleVersionNumber + 1;
			GamePlayer.Start(host.BaseUrl, host.ChatAddress);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("NativeManager/NativePopup") != null, 20));
			GamePlayer.Wait(1);
			Assert.Equal("Patch", GamePlayer.Scene);
		}
	}
}
