/*
 * Creates a mutual friendship directly on the host accounts, then drives the client from the
 * Lobby's friend list into either the visit window or a friendly fight. Friends always adds the
 * same friend, token-buddy named Buddy, with its first hero at level 10, plus a visitor under the
 * given token. OpenFriendList logs in and waits for Buddy's row, whose buttons the tests then
 * click by index. Server state is changed and read only under host.Accounts.Lock.
 */
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// A friend from the friend list: the visit window shows the friend's team and profile from VISIT_USER, and a friendly fight (FRIEND_SHIP_FIGHT) plays the PvP battle against the friend's main team, scores nothing at the server and goes back to the Lobby.
	public class FriendVisitTests : ClientTest
	{
		const string Row = "window(FriendList)(Clone)/Scroll View/Grid/child/";

		/// <summary>
		/// Each account gets the other's token in FriendTokens, so the friendship needs no request
		/// or acceptance.
		/// </summary>
		UserAccount Friends(string token)
		{
			UserAccount friend = host.Accounts.Add("token-buddy", "Buddy");
			UserAccount user = host.Accounts.Add(token, "Visitor");
			lock (host.Accounts.Lock)
			{
				user.FriendTokens.Add(friend.Token);
				friend.FriendTokens.Add(user.Token);
				friend.Heroes[0].level = 10;
			}
			return friend;
		}

		void OpenFriendList(string token)
		{
			ReachTheLobby(token, null);
			Assert.True(GamePlayer.Click("Menu/Friend"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Row + "LabelName") == "Buddy", 10));
		}

		[Fact]
		public void TheVisitWindowShowsTheFriendsTeamAndProfile()
		{
			UserAccount friend = Friends("token-visitor");
			lock (host.Accounts.Lock)
			{
				friend.Level = 7;
				friend.GuildName = "Blades";
				// These counts let the profile's PvP line be matched against UiText_339 formatted
				// with 3 and 1.
				host.Game.PvpRecordOf(friend).WinCount = 3;
				host.Game.PvpRecordOf(friend).LoseCount = 1;
			}
			OpenFriendList("token-visitor");

			// On Buddy's row, btn (3) opens the visit window and btn (2) starts the fight.
			Assert.True(Command("click " + Row + "btn (3)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(visit)(Clone)/btnProfile") != null, 10));
			Assert.Contains("open: FriendVisit (UI Root/Camera_InGame/window(visit)(Clone))", GamePlayer.Show());
			// The friend's first hero is table index 10001, shown at the level 10 that Friends
			// set.
			Assert.Equal("[00FFFF]Lv.10[-]  " + Singleton<WorldData>.Instance.m_tableLoader.GetCharData(10001).name, Label("LobbyCharacterInfo(Clone)/Label"));
			Assert.True(GamePlayer.Click("window(visit)(Clone)/btnProfile"));
			const string Profile = "window(profile)(Clone)/";
			Assert.True(GamePlayer.WaitUntil(() => Label(Profile + "AccountInfoUI/bg_nick_garmun/lb_nick_garmun") == "Blades / Buddy", 10));
			Assert.Equal("Lv7", Label(Profile + "AccountLevelUI/Text_Level"));
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_339"), 3, 1), Label(Profile + "InfoUI/Text_PVPInfo/Text"));
		}

		[Fact]
		public void AFriendlyFightPlaysThePvpBattleAgainstTheFriendsTeamAndGoesBackToTheLobby()
		{
			Friends("token-fighter");
			UserAccount user = host.Accounts.Find("token-fighter");
			OpenFriendList("token-fighter");

			Assert.True(Command("click " + Row + "btn (2)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_Pvp" && GamePlayer.Find("DungeonManager") != null, 40));
			DungeonManager_Pvp dungeon = GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_Pvp>();
			// Buddy owns only its first hero, so exactly one enemy at level 10 is expected.
			Assert.True(GamePlayer.WaitUntil(() => dungeon.GetEnemyCharList() != null && dungeon.GetEnemyCharList().Count == 1, 20));
			Assert.Equal("Buddy", Singleton<WorldData>.Instance.m_enemyData.NickName);
			Assert.Equal(10, dungeon.GetEnemyCharList()[0].CharData.level);

			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 120));
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") != null, 30));
			// Whatever the outcome, the visitor's PvP record gains no win, no loss and no reward
			// point.
			lock (host.Accounts.Lock)
			{
				PvpRecord record = host.Game.PvpRecordOf(user);
				Assert.Equal(0, record.WinCount + record.LoseCount);
				Assert.Equal(0, record.RewardPoint);
			}
		}
	}
}
