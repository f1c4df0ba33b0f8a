using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// Power warfare from the extra-mode window: POWER_WARFARE_INFO draws the zones each power holds, a zone picked on the map is read with POWER_WARFARE_ZONE_INFO, the deck window fills the power warfare deck and the play window starts the fight with POWER_WARFARE_COMBAT_START; a zone the power no longer reaches is refused with the game's message, a reachable one is fought through DungeonManager_PowerWarfare to POWER_WARFARE_COMBAT_END, whose points the zone and the player keep at the server, back to the Lobby and the rank POWER_WARFARE_RANK lists; the character window then shows the power warfare deck and takes its leader without a network error.
	public class PowerWarfareTests : ClientTest
	{
		const string Info = "Window(PowerWarfareInfo)(Clone)/";
		const string Play = "Window(PowerWarfarePlay)(Clone)/";
		const string Deck = "Window(PowerWarfareDeck)(Clone)/";
		const string Rank = "Window(PowerWarfareRank)(Clone)/";
		const string MsgOk = "window(CommonBox)/MessagingPanel/BtnMessagingOk";

		/// <summary>
		/// A path counts as shown only once the LobbyDark overlay is gone, since a click while the
		/// overlay is up does not reach the window.
		/// </summary>
		static bool Shown(string path)
		{
			return GamePlayer.Find(path) != null && GamePlayer.Find("LobbyDark(Clone)") == null;
		}

		UserAccount Warrior(string token, string nickname, long score)
		{
			UserAccount user = host.Accounts.Add(token, nickname);
			lock (host.Accounts.Lock)
			{
				// The account is raised to the level the mode asks for and joins the union.
				user.Level = host.Game.PowerWarfareLevel;
				user.PowerWarfare = Define.PowerWarfareType.UNION_POWER_WARFARE;
				user.PowerWarfareScore = score;
			}
			return user;
		}

		void OpenPowerWarfare(string token)
		{
			// ContentOpen is set before the login, which the extra-mode window's unlocked power
			// warfare icon relies on.
			GamePlayer.ContentOpen = true;
			ReachTheLobby(token, null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/SelectExtraMode"));
			Assert.True(GamePlayer.WaitUntil(() => Shown("window(SelectExtraMode)(Clone)/PowerWarfare/icon") && GamePlayer.Find("window(SelectExtraMode)(Clone)/PowerWarfare/LabelLimit") == null, 10));
			Assert.True(GamePlayer.Click("window(SelectExtraMode)(Clone)/PowerWarfare/icon"));
			Assert.True(GamePlayer.WaitUntil(() => Shown(Info + "btnPowerWarfareEnter") && Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.PowerWarfareInfoList != null, 10));
			// the season's first visit on this device is told
			if (GamePlayer.Find("window(CommonBox)/MessagingPanel/BtnMessagingAlone") != null)
				Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingAlone"));
		}

		// a tap on the map's tile of a zone, then the enter button, lit once POWER_WARFARE_ZONE_INFO has answered for a zone the power reaches
		static void EnterZone(int zone)
		{
			PowerAreaInfoData tile = GamePlayer.Find(Info + "Window(PowerWarfareMap)(Clone)").GetComponentsInChildren<PowerAreaInfoData>().Single(t => t.m_areaNumber == zone);
			Assert.True(Command("click " + GamePlayer.CommandPath(tile.gameObject)));
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.m_powerWarfareData.m_selectZoneData != tile.PowerWarfareZoneData, 10));
			Assert.Equal("BTN_002", GamePlayer.Find(Info + "btnPowerWarfareEnter").GetComponent<UISprite>().spriteName);
			Assert.True(GamePlayer.Click(Info + "btnPowerWarfareEnter"));
			Assert.True(GamePlayer.WaitUntil(() => Shown(Play + "btnPlay"), 10));
		}

		[Fact]
		public void AReachableZoneIsFoughtAndKeepsItsPointsAndAZoneLostMeanwhileIsRefused()
		{
			Warrior("token-ally", "Ally", 50);
			UserAccount user = Warrior("token-power", "Warrior", 0);
			lock (host.Accounts.Lock)
			{
				// With 100 points and first attack, the union holds zone 3 at the start, hence "占领
				// 1".
				host.Game.PowerWarfareZoneOf(3).Scores[Define.PowerWarfareType.UNION_POWER_WARFARE] = 100;
				host.Game.PowerWarfareZoneOf(3).FirstAttack = Define.PowerWarfareType.UNION_POWER_WARFARE;
			}
			OpenPowerWarfare("token-power");
			Assert.Equal("占领 1", Label(Info + "PowerWarfareInfo/lb_Occupy_1"));
			Assert.Equal("0分", Label(Info + "PowerWarfareInfo/lb_PowerWarfarePoint"));

			// zone 4 borders the union's zone 3, which the werewolves take before the fight starts
			EnterZone(4);
			Assert.True(GamePlayer.Click(Play + "btnDeck"));
			Assert.True(GamePlayer.WaitUntil(() => Shown(Deck + "CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)"), 10));
			Assert.True(GamePlayer.Click(Deck + "CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)"));
			Assert.True(GamePlayer.Click(Deck + "Slots/1/1"));
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => Shown(Play + "btnPlay"), 10));
			lock (host.Accounts.Lock)
				host.Game.PowerWarfareZoneOf(3).Scores[Define.PowerWarfareType.WEREWOLF_POWER_WARFARE] = 200;
			Assert.True(GamePlayer.Click(Play + "btnPlay"));
			// The OK confirms the start box; the server's refusal arrives after it.
			Assert.True(GamePlayer.Click(MsgOk));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/ToastMessagePanel/Message") == "因服务器占领，无法使用。", 10));
			// A refused start spends no ticket.
			Assert.Equal(GameServer.PowerWarfareTicketMax, user.PowerWarfareTickets);

			// the box that asked to go with a part of the deck is still up; then back on the map, the union's home zone 2
			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingClose"));
			Assert.True(GamePlayer.Click("Menu/Back"));
			// Losing zone 3 leaves the union with no occupied zone on the map.
			Assert.True(GamePlayer.WaitUntil(() => Shown(Info + "btnPowerWarfareEnter") && Label(Info + "PowerWarfareInfo/lb_Occupy_1") == "占领 0", 10));
			EnterZone(2);
			Assert.True(GamePlayer.Click(Play + "btnPlay"));
			Assert.True(GamePlayer.Click(MsgOk));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_PowerWarfare" && GamePlayer.Find("DungeonManager") != null, 20));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_PowerWarfare>());
			// The fight spends one ticket, and the top AP label later shows "4 / 5".
			Assert.Equal(GameServer.PowerWarfareTicketMax - 1, user.PowerWarfareTickets);

			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 60));
			lock (host.Accounts.Lock)
			{
				// The win puts 10 points on zone 2 and on the player, and gives 5 ruby and 10
				// blason, matching the first battle reward row.
				Assert.Equal(10, host.Game.PowerWarfareZoneOf(2).Scores[Define.PowerWarfareType.UNION_POWER_WARFARE]);
				Assert.Equal(Define.PowerWarfareType.UNION_POWER_WARFARE, host.Game.PowerWarfareZoneOf(2).Owner);
				Assert.Equal(10, user.PowerWarfareScore);
				Assert.Equal(100 + 5, user.Ruby);
				Assert.Equal(10UL, user.PowerWarfareBlason);
			}
			// The result shows the earlier total of 0 with the +10 gain in colour markup.
			Assert.Equal("0[00ff00ff](+10)[-]分", Label("ResultWindow/Window/Reward/PowerWarfareInfo/TotalPoint"));
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnSelect"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label(Info + "PowerWarfareInfo/lb_PowerWarfarePoint") == "10分", 30));
			Assert.Equal("占领 1", Label(Info + "PowerWarfareInfo/lb_Occupy_1"));
			Assert.Equal("4 / 5", Label("UI Root/Camera/TopArea/TOP_AP/Text"));

			Assert.True(GamePlayer.Click(Info + "btnDetailInfo"));
			Assert.True(GamePlayer.WaitUntil(() => Shown(Rank + "btnRank"), 10));
			Assert.True(GamePlayer.Click(Rank + "btnRank"));
			// Ally's 50 points rank above the player's 10, so the player is second.
			Assert.True(GamePlayer.WaitUntil(() => Label(Rank + "PowerWarfareRank/RankChild/lb_Rank") == "第2名", 10));
			Assert.Equal("10分", Label(Rank + "PowerWarfareRank/RankChild/lb_Score"));
			Assert.Equal(new[] { "Ally", "Warrior" }, GamePlayer.Labels().Where(l => l.Contains(Rank + "PowerWarfareRank/ScrollView/Grid/") && l.Contains("/lb_Name: ")).Select(l => l.Substring(l.IndexOf(": ") + 2)));

			// back in the Lobby the character window's party panel shows the deck the client still points at, the power warfare's, and takes a leader for it
			while (GamePlayer.Find(Rank) != null || GamePlayer.Find(Info) != null)
				Assert.True(GamePlayer.Click("Menu/Back"));
			const string Party = "window(character)(Clone)/Menu/OnTeamSetting/";
			Assert.True(GamePlayer.Click("Menu/Character"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(character)(Clone)/CharInvenScrollUI(Clone)/UnderPanel/Btn_Party") != null, 10));
			Assert.True(GamePlayer.Click("window(character)(Clone)/CharInvenScrollUI(Clone)/UnderPanel/Btn_Party"));
			Assert.True(GamePlayer.Click(Party + "Button_LeaderChange"));
			Assert.True(GamePlayer.Click(Party + "DeckInfo/deckPanel/slot_deck0"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyDark(Clone)") == null, 10));
			// DefaultLocal_10 is the network error text, and it must not appear when the leader is
			// taken.
			Assert.DoesNotContain(GamePlayer.Labels(), label => label.Contains(LanguageManager.GetText("DefaultLocal_10")));
		}

		[Fact]
		public void TheRewardWindowListsTheSeasonsAndTheFightsRewardRows()
		{
			Warrior("token-reward", "Warrior", 0);
			OpenPowerWarfare("token-reward");
			Assert.True(GamePlayer.Click(Info + "btnPowerWarfareReward"));
			const string Reward = "Window(PowerWarfareReward)(Clone)/";
			Assert.True(GamePlayer.WaitUntil(() => Shown(Reward + "PowerwarfareReward/RankReward/Grid/Item0"), 10));
			Assert.Equal("x300", Label(Reward + "PowerwarfareReward/RankReward/Grid/Item0/RubyInfo/LabelReward"));
			Assert.Equal("x100", Label(Reward + "PowerwarfareReward/RankReward/Grid/Item0/BlasonInfo/LabelReward"));
			// The third rank tab switches the rows to that rank's lower rewards.
			Assert.True(GamePlayer.Click(Reward + "PowerwarfareReward/btnRank_3"));
			Assert.Equal("x100", Label(Reward + "PowerwarfareReward/RankReward/Grid/Item0/RubyInfo/LabelReward"));
			Assert.Equal("x30", Label(Reward + "PowerwarfareReward/RankReward/Grid/Item0/BlasonInfo/LabelReward"));

			Assert.True(GamePlayer.Click(Reward + "btnPowerWarfareBattleReward"));
			// Item0 and Item2 are two of the fight's reward rows, with 5/10 and 15/30 ruby and
			// blason.
			Assert.Equal("x5", Label(Reward + "BattleReward/Grid/Item0/Ruby"));
			Assert.Equal("x10", Label(Reward + "BattleReward/Grid/Item0/Blason"));
			Assert.Equal("x15", Label(Reward + "BattleReward/Grid/Item2/Ruby"));
			Assert.Equal("x30", Label(Reward + "BattleReward/Grid/Item2/Blason"));
		}
	}
}
