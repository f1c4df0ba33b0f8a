/*
 * Drives the game client through the Lobby's present window against the in-process server. Each
 * test reaches the Lobby with a new account, places mail for it directly with PlacePost, clicks
 * the window's tabs and buttons, and then checks both the client's labels and the account the
 * server holds. Every wait polls for up to 10 seconds. Each popup that a take opens is closed with
 * its centre button before the next step.
 */
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The Lobby's mailbox: mail the server holds for the account is listed in the present window; taking one and then taking all grant their currency at the server, remove the mail, and the top labels follow; a stamina mail and a hero mail are taken from their own tabs.
	public class MailboxTests : ClientTest
	{
		const string Present = "window(present)(Clone)/";
		/// <summary>
		/// The top bar label for the account's ruby, which the test compares with the value
		/// formatted as N0.
		/// </summary>
		const string Cash = "UI Root/Camera/TopArea/TOP_Cash/Text";
		/// <summary>
		/// The top bar label for gold, also compared as N0 text.
		/// </summary>
		const string Goods = "UI Root/Camera/TopArea/TOP_Goods/Text";
		const string Popup = "LobbyPopupBox/";

		[Fact]
		public void TakingMailGrantsItsCurrencyAndRemovesIt()
		{
			ReachTheLobby("token-mail", "Mailer");

			UserAccount user = host.Accounts.Find("token-mail");
			int ruby = user.Ruby;
			ulong gold = user.Gold;
			// Ruby and gold are read before any mail is placed, so the later checks are deltas: 30
			// ruby from the first mail, and 700 + 800 = 1500 gold from the other two.
			host.Game.PlacePost(user, GameServer.RubyItem, 30, "GM", "ruby", 3600);
			host.Game.PlacePost(user, GameServer.GoldItem, 700, "GM", "gold", 7200);
			host.Game.PlacePost(user, GameServer.GoldItem, 800, "GM", "gold", 9000);

			Assert.True(GamePlayer.Click("Menu/Present"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Present + "Menu/Toggle_Goods") != null, 10));
			Assert.True(GamePlayer.Click(Present + "Menu/Toggle_Goods"));
			// The Goods tab lists all three currency mails. The first row showing 30 means the
			// ruby mail comes first, so the single take below takes that mail.
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "BG_Count/PresentCount") == "3/" + NobDefine.Constant.MAX_PRESENT_SHOW_COUNT, 10));
			Assert.Equal("30", Label(Present + "ScrollView/Grid/PresentChild(Clone)/BG_Reward/Text"));

			Assert.True(GamePlayer.Click(Present + "ScrollView/Grid/PresentChild(Clone)/ButtonReceive"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Cash) == (ruby + 30).ToString("N0"), 10));
			Assert.Equal(ruby + 30, user.Ruby);
			Assert.Equal(2, user.Posts.Count);
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "BG_Count/PresentCount") == "2/" + NobDefine.Constant.MAX_PRESENT_SHOW_COUNT, 10));
			// Gold is unchanged, which shows that the single take granted only the one mail.
			Assert.Equal(gold, user.Gold);
			// A single take opens a Widget_Type9 popup, and it is closed before the take-all.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Popup + "Widget/Widget_Type9") != null, 10));
			Assert.True(GamePlayer.Click(Popup + "BG_Round_100/Btn_Center"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox") == null, 10));

			Assert.True(GamePlayer.Click(Present + "Button_AllReceive"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Goods) == (gold + 1500).ToString("N0") && Label(Present + "BG_Count/PresentCount") == "0/" + NobDefine.Constant.MAX_PRESENT_SHOW_COUNT, 10));
			Assert.Equal(gold + 1500, user.Gold);
			Assert.Equal(ruby + 30, user.Ruby);
			Assert.Empty(user.Posts);
			Assert.Null(GamePlayer.Find(Present + "ScrollView/Grid/PresentChild(Clone)"));
			// The take-all popup is Widget_Type8. It holds one Goods entry for each gold mail, so
			// exactly two labels match.
			Assert.Equal(2, GamePlayer.Labels().Count(l => l.Contains(Popup + "Widget/Widget_Type8/ScrollView/Grid/Goods")));
			Assert.True(GamePlayer.Click(Popup + "BG_Round_100/Btn_Center"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox") == null, 10));
		}

		[Fact]
		public void AStaminaMailAndAHeroMailAreTakenFromTheirTabs()
		{
			ReachTheLobby("token-mail-kinds", "Kinds");
			UserAccount user = host.Accounts.Find("token-mail-kinds");
			host.Game.PlacePost(user, GameServer.GuildAttendEnergyItem, 5, "Guild", "guild attendance", 3600);
			// Item 12006 with HeroCategory makes a hero mail. PlacePost returns the post, which is
			// how its category is set after it is placed.
			host.Game.PlacePost(user, 12006, 1, "GM", string.Empty, 3600).category = GameServer.HeroCategory;

			Assert.True(GamePlayer.Click("Menu/Present"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Present + "Menu/Toggle_Ticket") != null, 10));
			Assert.True(GamePlayer.Click(Present + "Menu/Toggle_Ticket"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "BG_Count/PresentCount") == "1/" + NobDefine.Constant.MAX_PRESENT_SHOW_COUNT, 10));
			Assert.True(GamePlayer.Click(Present + "Button_AllReceive"));
			// The stamina label reads current over maximum. The mail's 5 lifts stamina to 35, past
			// the cap of 30 shown after the slash, and the server's value agrees.
			Assert.True(GamePlayer.WaitUntil(() => Label("UI Root/Camera/TopArea/TOP_AP/Text") == "35 / 30", 10));
			Assert.Equal(35, user.Stamina);
			Assert.True(GamePlayer.Click(Popup + "BG_Round_100/Btn_Center"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyPopupBox") == null, 10));

			Assert.True(GamePlayer.Click(Present + "Menu/Toggle_Items"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "BG_Count/PresentCount") == "1/" + NobDefine.Constant.MAX_PRESENT_SHOW_COUNT, 10));
			Assert.True(GamePlayer.Click(Present + "ScrollView/Grid/PresentChild(Clone)/ButtonReceive"));
			Assert.True(GamePlayer.WaitUntil(() => Label("Window(PopupGacha)(Clone)/List/charGet(Clone)/Result/highUI/Item/InfoChar/LabelName") == LanguageManager.GetText("CharName.12006"), 10));
			Assert.Empty(user.Posts);
			// The new hero is at index 1, after the hero the account already had. The client's
			// player data must also find it by the uid the server gave it.
			Assert.Equal(12006, user.Heroes[1].hero_index);
			Assert.NotNull(Singleton<WorldData>.Instance.m_playerData.GetCharByDataIndex(user.Heroes[1].uid));
		}

		[Fact]
		public void ReopenedOnlyStaminaMailIsShownAndTakenOnItsTab()
		{
			ReachTheLobby("token-mail-reopen", "Reopener");
			UserAccount user = host.Accounts.Find("token-mail-reopen");
			// A new account first meets the attendance reward popup, which Menu/Back dismisses
			// before the mailbox is opened.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Popup(AttendReward)") != null, 10));
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Popup(AttendReward)") == null, 10));
			Assert.True(GamePlayer.Click("Menu/Present"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Present + "Btn_Refresh") != null, 10));
			// The mail is placed after the window has loaded, so only Btn_Refresh brings it in,
			// and the Ticket tab's NewIcon marks it.
			host.Game.PlacePost(user, GameServer.GuildAttendEnergyItem, 5, "Guild", "guild attendance", 3600);
			Assert.True(GamePlayer.Click(Present + "Btn_Refresh"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Present + "Menu/Toggle_Ticket/NewIcon") != null, 10));
			Assert.True(GamePlayer.Click(Present + "btnClose"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Present + "Btn_Refresh") == null, 10));

			Assert.True(GamePlayer.Click("Menu/Present"));
			// When reopened, the window counts the one stamina mail at once, and the take-all
			// below works without choosing the Ticket tab.
			Assert.True(GamePlayer.WaitUntil(() => Label(Present + "BG_Count/PresentCount") == "1/" + NobDefine.Constant.MAX_PRESENT_SHOW_COUNT, 10));
			Assert.True(GamePlayer.Click(Present + "Button_AllReceive"));
			Assert.True(GamePlayer.WaitUntil(() => user.Posts.Count == 0 && Label("UI Root/Camera/TopArea/TOP_AP/Text") == "35 / 30", 10));
			Assert.Equal(35, user.Stamina);
		}
	}
}
