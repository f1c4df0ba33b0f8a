using System.Linq;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The program's start as the Player runs it: Intro, Patch, Login (typed token, server choice, register), Lobby, whose menu buttons each open their window and one back closes it (the player skill window first asks, as the game does while a skill can be learned).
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

			Assert.True(Command("click Menu/Back"));
			string menu = GamePlayer.Show().Split('\n').Single(line => line.StartsWith("menu: ")).TrimEnd();
			Assert.Equal("menu: Menu/Present Menu/Setting Menu/Shop Menu/Profile Menu/Character Menu/SelectAct Menu/SelectExtraMode Menu/Friend Menu/Codex Menu/Chatting Menu/Quest Menu/Collection Menu/EventUI Menu/Garmun Menu/PlayerSkill Menu/AdventureMap Menu/EventMap Menu/Back", menu);
			foreach (string button in menu.Split(' ').Skip(1).SkipLast(1))
			{
				Assert.True(Command("click " + button));
				Assert.True(GamePlayer.WaitUntil(() => LobbyUIManager.Instance.openUIList.Count == 1, 10), button);
				Assert.True(Command("click Menu/Back"));
				if (button == "Menu/PlayerSkill")
					Assert.True(Command("click window(CommonBox)/MessagingPanel/BtnMessagingOk"));
				Assert.True(GamePlayer.WaitUntil(() => LobbyUIManager.Instance.openUIList.Count == 0, 10), button);
				GamePlayer.Wait(1);
			}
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
