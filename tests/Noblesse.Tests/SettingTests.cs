/*
 * Runs two setting flows that each span several starts of the game against the same host.
 * StartAgain begins a fresh run pointed at the same host addresses. Option reads a toggle's on/off
 * state from the Player's text dump of the scene.
 */
using System.Linq;
using System.Text.RegularExpressions;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// The setting window from the Lobby: an option the player sets is kept in PlayerPrefs and read back at the next start of the game; a withdrawal the account asked for is offered for cancel at the next login, and the cancelled account logs in again.
	public class SettingTests : ClientTest
	{
		const string Window = "window(setting)(Clone)/";

		/// <summary>
		/// The host object is kept across the call, so the next run logs into the accounts and
		/// state the previous one left.
		/// </summary>
		void StartAgain()
		{
			NewRun();
			GamePlayer.Setup(host.BaseUrl, host.ChatAddress);
		}

		static string Option(OptionManager.Group option, int value)
		{
			// Matches a dump line such as "toggle
			// ...window(setting)(Clone)/SystemPanel/Sound_BGM/1: on". Escaping is needed because
			// the path holds parentheses. With no matching line, the empty string is returned.
			return Regex.Match(GamePlayer.Show(), "^toggle .*" + Regex.Escape(Window + "SystemPanel/" + option + "/" + value) + ": (on|off)\r?$", RegexOptions.Multiline).Groups[1].Value;
		}

		[Fact]
		public void AnOptionIsReadBackAtTheNextStart()
		{
			ReachTheLobby("token-setter", "Setter");
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/Setting"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "SystemPanel/Sound_BGM/1") != null, 10));
			GamePlayer.Wait(0.5f);
			Assert.Equal("on", Option(OptionManager.Group.Sound_BGM, 1));
			Assert.True(GamePlayer.Click(Window + "SystemPanel/Sound_BGM/0"));
			// The choice reaches OptionManager as soon as it is clicked, before the window closes.
			Assert.Equal(0, Singleton<OptionManager>.Instance.GetValue<int>(OptionManager.Group.Sound_BGM));
			Assert.True(GamePlayer.Click(Window + "btnClose"));

			StartAgain();
			ReachTheLobby("token-setter", null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/Setting"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "SystemPanel/Sound_BGM/0") != null, 10));
			Assert.Equal("on", Option(OptionManager.Group.Sound_BGM, 0));
			Assert.Equal("off", Option(OptionManager.Group.Sound_BGM, 1));
			// An option that was never touched still reads as its starting state, so only the
			// clicked option changed.
			Assert.Equal("on", Option(OptionManager.Group.Sound_Se, 1));
		}

		[Fact]
		public void AWithdrawalIsCancelledAtTheNextLogin()
		{
			UserAccount user = host.Accounts.Add("token-leaver", "Leaver");
			ReachTheLobby("token-leaver", null);
			// Sent straight through NetworkManager with the token and account type the client is
			// logged in with.
			Req withdraw = new Req();
			withdraw.protocol = Protocol.name.WITH_DRAW_USER;
			withdraw.with_draw_user = new Packet.WithDrawUser.Req();
			withdraw.with_draw_user.user_token = WorldData.userToken;
			withdraw.with_draw_user.account_type = (int)WorldData.curAccountType;
			Ack answer = null;
			Singleton<NetWork.NetworkManager>.Instance.Send(withdraw, res => answer = res, res => answer = res);
			Assert.True(GamePlayer.WaitUntil(() => answer != null, 10));
			Assert.Equal(Result.tag.SUCCESS, answer.result);

			StartAgain();
			ChooseServerWithToken("token-leaver");
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("NativeManager/NativePopup/BtnFirst") != null, 10));
			Assert.True(GamePlayer.Click("NativeManager/NativePopup/BtnFirst"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(l => l.EndsWith(": " + LanguageManager.GetText("DefaultLocal_36"))), 10));
			// The server has dropped the pending withdrawal, and the next start reaches the Lobby
			// as usual.
			Assert.Null(user.WithdrawAt);

			StartAgain();
			ReachTheLobby("token-leaver", null);
		}
	}
}
