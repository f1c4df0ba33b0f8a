using System;
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// A new account's start: the register window's own nickname rules, the server's refusal of a name another account holds, and the tutorial from register to the Lobby.
	public class NewAccountTests : ClientTest
	{
		const string Name = "RegisterUser/InputField";
		const string Register = "RegisterUser/Button";

		[Fact]
		public void RefusedNicknamesShowTheGamesMessagesAndAnotherNameRegisters()
		{
			host.Accounts.Add("token-held", "Taken");
			ChooseServerWithToken("token-new");
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Name) != null, 10));
			foreach (var refused in new[] { Tuple.Create("", "DefaultLocal_37"), Tuple.Create("a b", "DefaultLocal_38"), Tuple.Create("ab#c", "DefaultLocal_39"), Tuple.Create("A", "DefaultLocal_40"), Tuple.Create("NineChars", "DefaultLocal_40"), Tuple.Create("党员", "DefaultLocal_41") })
			{
				GamePlayer.Wait(0.5f);
				DateTime before = host.LastActivity;
				Assert.True(GamePlayer.Type(Name, refused.Item1));
				Assert.True(GamePlayer.Click(Register));
				Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(l => l.EndsWith("ToastMessagePanel/Message: " + LanguageManager.GetText(refused.Item2))), 5), refused.Item1);
				GamePlayer.Wait(0.5f);
				Assert.Equal(before, host.LastActivity);
			}
			Assert.Null(host.Accounts.Find("token-new"));

			Assert.True(GamePlayer.Type(Name, "Taken"));
			Assert.True(GamePlayer.Click(Register));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(l => l.EndsWith(": " + LanguageManager.GetText("DefaultLocal_42"))), 10));
			Assert.Null(host.Accounts.Find("token-new"));

			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingAlone"));
			Assert.True(GamePlayer.Type(Name, "Newcomer"));
			Assert.True(GamePlayer.Click(Register));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Profile/nickName") == "Newcomer", 30));
			Assert.Equal("Newcomer", host.Accounts.Find("token-new").Nickname);
		}
	}
}
