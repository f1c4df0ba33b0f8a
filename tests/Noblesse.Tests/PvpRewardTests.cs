/*
 * Each test creates an account through Account, sets server state under host.Accounts.Lock or
 * straight through host.Game, and opens the PvP window with OpenArena. It then clicks a button and
 * checks labels, the account's PvpRecord and its Posts. Account takes the nickname from the token
 * minus its "token-" prefix, so "token-gauge" gives "gauge". It also sets the DUNGEON_PVP content
 * level to 3. OpenArena goes Lobby, SelectExtraMode, PVP icon, and returns once the enter button
 * and the league data are both present.
 */
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using noblesse;
using Xunit;

namespace Noblesse.Tests
{
	// The arena's records and rewards from the PvP window: the add-info window lists the seasons the server settled (PVP_RECORD), a gauge the fights filled gives its RewardScore reward (PVP_GUAGE_REWARD), and the settled season's league and rank rewards go to the mailbox once (PVP_RANK_REWARD); a rank reward the account already took is refused with the game's message.
	public class PvpRewardTests : ClientTest
	{
		const string Window = "Window(PVPInfo)(Clone)/";
		const string Gauge = Window + "playreward/";

		UserAccount Account(string token)
		{
			// Substring(6) drops "token-", which is six characters long.
			UserAccount user = host.Accounts.Add(token, token.Substring(6));
			lock (host.Accounts.Lock)
				host.Game.ClearedStoryStagesOf(user)[NobDefine.CONTENT_LEVEL.DUNGEON_PVP] = 3;
			return user;
		}

		void OpenArena(string token)
		{
			ReachTheLobby(token, null);
			Assert.True(GamePlayer.Click("Menu/SelectExtraMode"));
			// The icon must also lose its LabelLimit before it is clicked.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectExtraMode)(Clone)/PVP/icon") != null && GamePlayer.Find("window(SelectExtraMode)(Clone)/PVP/LabelLimit") == null, 10));
			Assert.True(GamePlayer.Click("window(SelectExtraMode)(Clone)/PVP/icon"));
			// The window's labels are read only after curLeagueData has arrived.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "btnInto") != null && Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.curLeagueData != null, 10));
		}

		[Fact]
		public void TheAddInfoWindowListsTheSeasonsTheServerSettled()
		{
			UserAccount rival = host.Accounts.Add("token-rival", "Rival");
			UserAccount user = Account("token-records");
			lock (host.Accounts.Lock)
			{
				// The rival's 1300 is above the user's 1150, so the settled season ranks the user
				// 2nd. The score is shown with a separator as "1,150".
				host.Game.PvpRecordOf(rival).Score = 1300;
				host.Game.PvpRecordOf(user).Score = 1150;
			}
			host.Game.SettlePvpSeason();
			OpenArena("token-records");

			Assert.True(GamePlayer.Click(Gauge + "btnBeforeInfo"));
			const string Item = "Window(PVPAddInfo)(Clone)/TabBefore/Grid/item (1)/";
			Assert.True(GamePlayer.WaitUntil(() => Label(Item + "LabelScore") != null, 10));
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_357"), "1,150"), Label(Item + "LabelScore"));
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_159"), "2"), Label(Item + "LabelTotal"));
			Assert.Equal(LanguageManager.GetText("Silver 2"), Label(Item + "LabelLeagueName"));
			Assert.Equal("1", Label(Item + "LabelSeason"));
			// No second item exists, so exactly one settled season is listed.
			Assert.Null(Label("Window(PVPAddInfo)(Clone)/TabBefore/Grid/item (2)/LabelScore"));
		}

		[Fact]
		public void AFullGaugeGivesItsRewardToTheMailbox()
		{
			UserAccount user = Account("token-gauge");
			lock (host.Accounts.Lock)
				host.Game.PvpRecordOf(user).RewardPoint = 5;
			OpenArena("token-gauge");
			Assert.Equal("5/5", Label(Gauge + "Slider/value"));

			Assert.True(GamePlayer.Click(Gauge + "btnGetScoreReward"));
			// The toast is UiText_363 with item 1's name and 10, which matches the single post of
			// RubyItem ×10.
			string toast = string.Format(LanguageManager.GetText("UiText_363"), Singleton<WorldData>.Instance.m_tableLoader.GetItemData(1).name, 10);
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/ToastMessagePanel/Message") == toast, 10));
			Assert.Equal("0/5", Label(Gauge + "Slider/value"));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(0, host.Game.PvpRecordOf(user).RewardPoint);
				// Claiming resets RewardPoint to 0 and records the claimed 5 as LastReward.
				Assert.Equal(5, host.Game.PvpRecordOf(user).LastReward);
				Assert.Single(user.Posts, post => post.item_id == GameServer.RubyItem && post.count == 10);
			}
		}

		[Fact]
		public void TheSeasonsLeagueAndRankRewardsGoToTheMailboxOnce()
		{
			UserAccount user = Account("token-rank");
			lock (host.Accounts.Lock)
				host.Game.PvpWeek--;
			OpenArena("token-rank");

			Assert.True(GamePlayer.Click(Gauge + "btnGetReward"));
			Assert.True(GamePlayer.WaitUntil(() => Label("LobbyPopupBox/BG_Round_100/msg1") == LanguageManager.GetText("UiText_953"), 10));
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_954"), LanguageManager.GetText("Silver 3")), Label("LobbyPopupBox/BG_Round_100/msg2"));
			lock (host.Accounts.Lock)
				Assert.Equal(new[] { 100, 500 }, user.Posts.Where(post => post.item_id == GameServer.RubyItem).Select(post => post.count).ToArray());
			Assert.True(GamePlayer.Click("LobbyPopupBox/BG_Round_100/Btn_Center"));
			// The second click fails, so the UI offers no second claim.
			Assert.False(GamePlayer.Click(Gauge + "btnGetReward"));
		}

		[Fact]
		public void ARankRewardTheAccountAlreadyTookIsRefusedWithTheGamesMessage()
		{
			UserAccount user = Account("token-taken");
			host.Game.SettlePvpSeason();
			OpenArena("token-taken");

			Req take = new Req();
			take.protocol = Protocol.name.PVP_RANK_REWARD;
			take.session_id = host.Accounts.NewSession(user.Token);
			// The claim goes straight to the server with a fresh session, so the client's click
			// afterwards meets a reward already taken.
			Assert.Equal(Result.tag.SUCCESS, host.Game.Answer(take).result);
			Assert.True(GamePlayer.Click(Gauge + "btnGetReward"));
			// The expected text is DefaultLocal_10, a newline, and then the protocol and result
			// enums printed as numbers by the "D" format, joined with "-".
			string message = string.Format(LanguageManager.GetText("DefaultLocal_10") + "\n{0:D}-{1:D}", Protocol.name.PVP_RANK_REWARD, Result.tag.DUPLICATION_REWARD);
			// The message is matched as the suffix of any label line, whichever panel shows it.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(label => label.EndsWith("/Message: " + message)), 10));
			lock (host.Accounts.Lock)
				Assert.Equal(2, user.Posts.Count);
		}
	}
}
