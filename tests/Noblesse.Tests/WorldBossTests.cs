/*
 * Runs world-boss flows with several host accounts, so state one account leaves is seen by the
 * others. ClickAndSee waits around each click, OpenTheWorldBoss opens the extra-mode window and
 * then the boss window, and PlayWithTheHero sets the first inventory hero in deck slot 1 and
 * starts. Progress rebuilds the percentage text the boss window shows from hp. Shared server state
 * is set, and later read, under the host's account lock, because the server's threads use it too.
 */
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// The world boss from the Lobby's extra modes: WORLDBOSS_INFO shows the boss's health that every account's damage lowers, the ready window's deck goes to WORLDBOSS_COMBAT_START, the fight runs through DungeonManager_WorldBoss to WORLDBOSS_COMBAT_END and its result window, back in the Lobby the rank window orders the accounts by damage and the reward info lists the BossRaidReward rows; a hero used today is marked in the deck and its start refused. A world dungeon played from its map icon lowers the progress every account sees; once all three are at 0% the boss shows.
	public class WorldBossTests : ClientTest
	{
		const string Boss = "Window(WorldBoss)(Clone)/";
		const string Ready = "Window(WorldBossReady)(Clone)/";
		const string BossIcon = "WorldBossMap(Clone)/WorldBossDungeon_3/WorldBossDungeonIcon_3";
		const string BossProgress = BossIcon + "/ProgressLabel";
		const string Dungeon = "WorldBossMap(Clone)/WorldBossDungeon_2/WorldBossDungeonIcon_2";
		const string DungeonProgress = "WorldDungeonInfo/InfoItem_2/lb_Progress_2";

		/// <summary>
		/// Waits for no LobbyDark(Clone) both before the click and after the target appears, so the
		/// next step starts with that overlay gone.
		/// </summary>
		static void ClickAndSee(string button, string shown)
		{
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("LobbyDark(Clone)") == null, 10));
			Assert.True(GamePlayer.Click(button));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(shown) != null && GamePlayer.Find("LobbyDark(Clone)") == null, 10));
		}

		void OpenTheWorldBoss(string label, string progress)
		{
			ClickAndSee("Menu/SelectExtraMode", "window(SelectExtraMode)(Clone)/WorldBoss/icon");
			// The mode's limit label must disappear before the icon is clicked.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectExtraMode)(Clone)/WorldBoss/LabelLimit") == null, 10));
			ClickAndSee("window(SelectExtraMode)(Clone)/WorldBoss/icon", Boss + label);
			Assert.True(GamePlayer.WaitUntil(() => Label(Boss + label) == progress, 10));
		}

		void PlayWithTheHero(string icon)
		{
			ClickAndSee(Boss + icon, Ready + "btnPartyChange");
			ClickAndSee(Ready + "btnPartyChange", "Window(WorldBossDeck)(Clone)/CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)");
			Assert.True(GamePlayer.Click("CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)"));
			// Puts the first inventory hero into the deck's slot 1/1. The Ready window then shows
			// that character in its own slot 1.
			Assert.True(GamePlayer.Click("Window(WorldBossDeck)(Clone)/Slots/1/1"));
			ClickAndSee("Menu/Back", Ready + "Slots/1/Slot(Clone)/Slot_Character");
			Assert.True(GamePlayer.Click(Ready + "btnPlay"));
			// Starting asks for confirmation with UiText_493, and the OK below sends the start.
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/MessagingPanel/MessagingArea/Text") == LanguageManager.GetText("UiText_493"), 10));
			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingOk"));
		}

		/// <summary>
		/// Rounds up in tenths of a percent, so any remaining hp shows at least 0.1%. For example,
		/// hp 995 of 1000 gives 995.0 per mille, then 995, then 99.5, shown as "99.5%".
		/// </summary>
		static string Progress(long hp, long maxHp)
		{
			return ((int)System.Math.Ceiling(hp * 1000.0 / maxHp) * 0.1f) + "%";
		}

		[Fact]
		public void AWorldDungeonsClearLowersItsProgressForEveryAccountAndTheLastShowsTheBoss()
		{
			UserAccount user = host.Accounts.Add("token-boss", "Hero");
			UserAccount rival = host.Accounts.Add("token-rival", "Rival");
			lock (host.Accounts.Lock)
			{
				// The first two dungeons are already done and only the third has progress left.
				// The checks after the fight expect all three at 0, so this one clear finishes the
				// last one.
				host.Game.WorldDungeonProgress[0] = host.Game.WorldDungeonProgress[1] = 0;
				host.Game.WorldDungeonProgress[2] = 10;
				foreach (UserAccount account in new[] { user, rival })
				{
					// Set for both accounts, so each can open the world boss window.
					account.Level = NobDefine.CONTENT_LEVEL.DUNGEON_WORLDBOSS + 1;
					host.Game.ClearedStoryStagesOf(account)[NobDefine.Constant.WORLD_BOSS_ABLE_STATE_IDX] = 3;
				}
			}
			GamePlayer.ContentOpen = true;
			ReachTheLobby("token-boss", null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			OpenTheWorldBoss(DungeonProgress, "1%");
			// The boss icon stays hidden while any dungeon has progress left.
			Assert.Null(GamePlayer.Find(Boss + BossIcon));

			PlayWithTheHero(Dungeon);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_WorldBoss" && GamePlayer.Find("DungeonManager") != null, 20));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_WorldDungeon>());
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 40));
			Assert.Equal("0%", Label("WorldDungeonInfo/TotalRemainScore"));
			Assert.Equal("0[00ff00ff](+1)[-]%", Label("WorldDungeonInfo/AreaPoint"));
			Assert.Equal(string.Format(LanguageManager.GetText("WorldBoss_22"), 1), Label("WorldDungeonInfo/TotalPoint"));
			Assert.Equal("100", Label("ResultWindow/Window/Reward/UnderBack/Reward/value"));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(new[] { 0, 0, 0 }, host.Game.WorldDungeonProgress);
				Assert.Equal(new[] { 0, 0, 10 }, host.Game.WorldBossRecordOf(user).DungeonScores);
				// The 100 shown as the result's reward is stored as honor points.
				Assert.Equal(100, user.HonorPoint);
			}
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") != null, 30));

			// A second run logs in as the rival, who did not play, to see the shared progress.
			NewRun();
			GamePlayer.Setup(host.BaseUrl, host.ChatAddress);
			ReachTheLobby("token-rival", null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			OpenTheWorldBoss(BossProgress, "100%");
			// The cleared dungeon shows 0% to the other account too, and the boss now shows at
			// full hp.
			Assert.Equal("0%", Label(Boss + DungeonProgress));
			Assert.False(GamePlayer.Click(Boss + Dungeon));
		}

		[Fact]
		public void TheFightLowersTheSharedBossTheRankOrdersTheDamageAndAUsedHeroIsRefused()
		{
			UserAccount rival = host.Accounts.Add("token-rival", "Rival");
			UserAccount user = host.Accounts.Add("token-boss", "Hero");
			long maxHp;
			lock (host.Accounts.Lock)
			{
				maxHp = host.Game.WorldBossMaxHp;
				// The rival's 5000 damage is already taken off the shared hp. This gives the rank
				// a second entry and makes the boss hp start below the maximum.
				host.Game.WorldBossRecordOf(rival).Damage = 5000;
				host.Game.WorldBossHp = maxHp - 5000;
				// Zeroing every dungeon's progress makes the boss icon available.
				System.Array.Clear(host.Game.WorldDungeonProgress);
				user.Level = NobDefine.CONTENT_LEVEL.DUNGEON_WORLDBOSS + 1;
				host.Game.ClearedStoryStagesOf(user)[NobDefine.Constant.WORLD_BOSS_ABLE_STATE_IDX] = 3;
				user.Heroes[0].level = 30;
			}
			GamePlayer.ContentOpen = true;
			ReachTheLobby("token-boss", null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			OpenTheWorldBoss(BossProgress, Progress(maxHp - 5000, maxHp));
			// Three tickets before the fight. One is spent by the fight, so the count reads 2
			// afterwards.
			Assert.Equal("3 / 3", Label("UI Root/Camera/TopArea/TOP_AP/Text"));

			PlayWithTheHero(BossIcon);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_WorldBoss" && GamePlayer.Find("DungeonManager") != null, 20));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_WorldBoss>());
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 40));
			long damage, hp;
			int coin;
			WorldBossRecord record;
			lock (host.Accounts.Lock)
			{
				record = host.Game.WorldBossRecordOf(user);
				damage = record.Damage;
				hp = host.Game.WorldBossHp;
				coin = record.WorldCoin;
				Assert.True(damage > 0);
				// The shared hp drops by this fight's damage on top of the rival's.
				Assert.Equal(maxHp - 5000 - damage, hp);
				Assert.Equal(1, record.BossEnterCount);
				Assert.Equal(2, record.Tickets);
				Assert.Equal(new[] { 1 }, record.UsedHeroGroups);
			}
			// Takes the last reward row whose needed damage is reached, which assumes rows rise by
			// damage. If rows needed 0 and 1000, a damage of 1500 would take the second row. The
			// coin total is that amount plus 1.
			int reward = Singleton<WorldData>.Instance.m_tableLoader.GetWorldBossRewardData().Last(row => damage >= row.Boss_NeedDamge).Boss_RewardAmount;
			Assert.Equal(reward + 1, coin);
			Assert.Equal(damage.ToString("N0"), Label("ResultWindow/Window/Reward/UnderBack/Reward/value"));
			Assert.Equal(reward + " + " + string.Format(LanguageManager.GetText("UiText_156"), 1), Label("ResultWindow/Window/Reward/WorldBossInfo/BG_WorldBossCoin/Count"));
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") != null, 30));

			OpenTheWorldBoss(BossProgress, Progress(hp, maxHp));
			Assert.Equal("2 / 3", Label("UI Root/Camera/TopArea/TOP_AP/Text"));
			ClickAndSee(Boss + "btnRanklInfo", "Window(WorldBossRank)(Clone)/ScrollView/grid/RankItem(Clone)");
			Assert.Equal(damage.ToString("N0"), Label("Window(WorldBossRank)(Clone)/RankItem/Score/Label"));
			Transform grid = GamePlayer.Find("Window(WorldBossRank)(Clone)/ScrollView/grid").transform;
			// Ranked by damage, the rival comes first, so this expects the hero's damage to stay
			// under the rival's 5000.
			Assert.Equal(new[] { "Rival", "Hero" }, Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).Find("LabelName").GetComponent<UILabel>().text));
			Assert.Equal(new[] { "5,000", damage.ToString("N0") }, Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).Find("Score/Label").GetComponent<UILabel>().text));
			Assert.True(GamePlayer.Click("Window(WorldBossRank)(Clone)/Background/BtnClose"));
			lock (host.Accounts.Lock)
				host.Game.WorldBossRecordOf(host.Accounts.Add("token-third", "Third")).Damage = 1;
			ClickAndSee(Boss + "btnRanklInfo", "Window(WorldBossRank)(Clone)/ScrollView/grid/RankItem(Clone)");
			grid = GamePlayer.Find("Window(WorldBossRank)(Clone)/ScrollView/grid").transform;
			// The rows are built after the reply arrives, so the count is awaited before the names
			// are read.
			Assert.True(GamePlayer.WaitUntil(() => grid.childCount == 3, 10));
			Assert.Equal(new[] { "Rival", "Hero", "Third" }, Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).Find("LabelName").GetComponent<UILabel>().text));
			Assert.True(GamePlayer.Click("Window(WorldBossRank)(Clone)/Background/BtnClose"));

			ClickAndSee(Boss + "btnRewardInfo", "Window(WorldBossRewardInfo)(Clone)/btnTab (2)");
			Assert.True(Command("click Window(WorldBossRewardInfo)(Clone)/btnTab (2)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("WorldBossRewardInfo/Scroll View/Grid/Item0") != null, 10));
			// Each reward table row is shown with the WorldBoss_36 text. Reading Item0 to Item2
			// means the table must have exactly three rows for the sequences to be equal.
			Assert.Equal(Singleton<WorldData>.Instance.m_tableLoader.GetWorldBossRewardData().Select(row => string.Format(LanguageManager.GetText("WorldBoss_36"), row.Boss_RewardAmount)),
				Enumerable.Range(0, 3).Select(i => Label("WorldBossRewardInfo/Scroll View/Grid/Item" + i + "/LabelReward")));
			Assert.True(GamePlayer.Click("Menu/Back"));

			ClickAndSee(Boss + BossIcon, Ready + "btnPartyChange");
			// The hero used today is marked NotUse in the deck inventory.
			ClickAndSee(Ready + "btnPartyChange", "CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)/Slot_Character/NotUse");
			ClickAndSee("Menu/Back", Ready + "Slots/1/Slot(Clone)/Slot_Character");
			Assert.True(GamePlayer.Click(Ready + "btnPlay"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/MessagingPanel/MessagingArea/Text") == LanguageManager.GetText("UiText_493"), 10));
			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingOk"));
			// The server refuses the start with WorldBoss_34 and the game stays in the Lobby.
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/MessagingPanel/MessagingArea/Text") == LanguageManager.GetText("WorldBoss_34"), 10));
			Assert.Equal("Lobby", GamePlayer.Scene);
			lock (host.Accounts.Lock)
			{
				// The refused start spends no ticket, adds no entry and deals no damage.
				Assert.Equal(2, record.Tickets);
				Assert.Equal(1, record.BossEnterCount);
				Assert.Equal(hp, host.Game.WorldBossHp);
			}
		}
	}
}
