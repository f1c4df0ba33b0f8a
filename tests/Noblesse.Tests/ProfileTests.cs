/*
 * Both tests log an account into the Lobby, press Back, and open the profile through OpenProfile.
 * OpenProfile returns once the memo label exists. The memo test compares that label with the
 * account's Memo, before and after the window is reopened. The nickname test runs the popup's name
 * check twice, first with a name that is taken and then with a free one, and confirms only after
 * the free one. It then reads the new name from the account, the profile window and the top bar.
 */
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The profile window from the Lobby: the memo the server keeps for the account, and a nickname change for the ruby the code names, with the register's name rules; a name another account holds is refused with the game's message.
	public class ProfileTests : ClientTest
	{
		const string Window = "window(profile)(Clone)/";
		const string Toast = "window(CommonBox)/ToastMessagePanel/Message";
		/// <summary>
		/// The nickname popup sits under LobbyPopupBox, outside the profile window's own tree.
		/// </summary>
		const string Popup = "LobbyPopupBox/";

		void OpenProfile()
		{
			Assert.True(GamePlayer.Click("Menu/Profile"));
			// The memo label existing is taken as the point where the window's contents are in
			// place.
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "IntroduceUI/Text") != null, 10));
		}

		[Fact]
		public void TheMemoIsKeptByTheServer()
		{
			UserAccount user = host.Accounts.Add("token-memo", "Memoist");
			ReachTheLobby("token-memo", null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			OpenProfile();
			// With no memo stored for the account, the label shows the localized text "00102".
			Assert.Equal(LanguageManager.GetText("00102"), Label(Window + "IntroduceUI/Text"));

			Assert.True(GamePlayer.Click(Window + "IntroduceUI/Btn_Change"));
			Assert.True(GamePlayer.Type(Window + "IntroduceUI/Introduce_Mod/Input", "Hello"));
			Assert.True(GamePlayer.Click(Window + "IntroduceUI/Introduce_Mod/Btn_Ok"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "IntroduceUI/Text") == "Hello", 10));
			Assert.Equal("Hello", user.Memo);

			Assert.True(GamePlayer.Click("Menu/Back"));
			// Reopening shows the text again after the window is rebuilt, matching the account's
			// stored Memo.
			OpenProfile();
			Assert.Equal("Hello", Label(Window + "IntroduceUI/Text"));
		}

		[Fact]
		public void TheNicknameChangesForRubyUnlessAnotherAccountHoldsIt()
		{
			// "Holder" belongs to another account, so the first name check must fail with
			// UiText_635.
			host.Accounts.Add("token-holder", "Holder");
			UserAccount user = host.Accounts.Add("token-renamer", "Renamer");
			ReachTheLobby("token-renamer", null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			OpenProfile();
			Assert.True(GamePlayer.Click(Window + "AccountInfoUI/Btn_Change"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Popup + "Widget/Widget_Type7/InputField") != null, 10));

			Assert.True(GamePlayer.Type(Popup + "Widget/Widget_Type7/InputField", "Holder"));
			Assert.True(GamePlayer.Click(Popup + "Widget/Widget_Type7/Btn_OverLap"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_635"), 10));

			Assert.True(GamePlayer.Type(Popup + "Widget/Widget_Type7/InputField", "Renamed"));
			Assert.True(GamePlayer.Click(Popup + "Widget/Widget_Type7/Btn_OverLap"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_634"), 10));
			// The confirm button is pressed only after the check for "Renamed" has shown
			// UiText_634.
			Assert.True(GamePlayer.Click(Popup + "BG_Round_100/Btn_Right"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "AccountInfoUI/bg_nick_garmun/lb_nick_garmun") == LanguageManager.GetText("UiText_871") + " / Renamed", 10));
			Assert.Equal("Renamed", user.Nickname);
			// The account's ruby and the top bar's cash label must both read 0 after the rename.
			Assert.Equal(0, user.Ruby);
			Assert.Equal("0", Label("UI Root/Camera/TopArea/TOP_Cash/Text"));
			Assert.True(GamePlayer.Click("Menu/Back"));
			// The top bar's nickname is checked after leaving the profile window.
			Assert.True(GamePlayer.WaitUntil(() => Label("UI Root/Camera/TopArea/TOP_Profile/nickName") == "Renamed", 10));
		}
	}
}
