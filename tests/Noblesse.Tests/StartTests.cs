using System.Linq;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The program's start as the Player runs it: Intro, Patch, Login (typed token, server choice, register), Lobby.
	public class StartTests : ClientTest
	{
		[Fact]
		public void ATypedTokenRegistersAndReachesTheLobbyWithTheServersValues()
		{
			ReachTheLobby("token-1", "Hero");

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
