/*
 * Each test seeds accounts and host.Game fields under host.Accounts.Lock before login: wave
 * innings and seasons, cleared story stages, friend tokens and secret dungeons. It then drives the
 * game and checks both its labels and the server records. The wave test is one long sequence whose
 * later steps depend on earlier ones. The gauge starts one step short, so the single play fills
 * it, and the rank drops behind the rival only after a score exists. OpenWave and the secret
 * dungeon path open the extra-mode item the same way, waiting until it reports m_bIsOpened.
 */
using System;
using System.IO;
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using noblesse;
using Xunit;

namespace Noblesse.Tests
{
	// The wave and secret dungeons, a friend summoned into a battle and the hall of fame, from the Lobby: each entered from its window, answered by the servers' stand-in from the accounts' state and the table rows, and each battle played through the game's own dungeon manager to its result window and back to the Lobby.
	public class ExtraDungeonTests : ClientTest
	{
		/// <summary>
		/// Most wave lookups start from this rank panel of the StageInfo window.
		/// </summary>
		const string Widget = "window(StageInfo)(Clone)/Widget/WaveRankWidget/";

		static void OpenWave()
		{
			string item = "window(SelectExtraMode)(Clone)/" + NobDefine.EXTRA_STAGE_TYPE.WaveDungon;
			Assert.True(GamePlayer.Click("Menu/SelectExtraMode"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(item) != null && GamePlayer.Find(item).GetComponent<ExtraStageItem>().m_bIsOpened, 20));
			GamePlayer.Wait(1.5f);
			Assert.True(GamePlayer.Click(item + "/icon"));
			// The player's rank label appearing marks the rank data as arrived.
			Assert.True(GamePlayer.WaitUntil(() => Label(Widget + "WaveMyInfo/Myinfo/LabelRank") != null, 20));
		}

		[Fact]
		public void TheWaveKeepsTheWeeksBestScoreAndPaysItsRankAndPlayRewards()
		{
			UserAccount rival = host.Accounts.Add("token-rival", "Rival");
			UserAccount user = host.Accounts.Add("token-wave", "Hero");
			lock (host.Accounts.Lock)
			{
				// Clearing the story stage given by WaveOpenStage opens the wave. With WaveInning
				// 2, the user's inning-1 season (first of two) earns last week's reward. The
				// rival's larger best tops the ranking, and the gauge sits one step short.
				host.Game.ClearedStoryStagesOf(user)[GameServer.WaveOpenStage] = 3;
				host.Game.WaveInning = 2;
				user.WaveSeasons.Add(new WaveSeason { Inning = 1, Info = new Common.WaveInfo { wave_score = 90000, wave_stage = 12 }, Ranking = 1, Total = 2 });
				rival.WaveBest = new Common.WaveInfo { wave_score = 1000000, wave_stage = 20 };
				user.WaveGauge = GameServer.WaveGaugeStep - 1;
			}
			ReachTheLobby("token-wave", null);
			OpenWave();
			Assert.True(GamePlayer.WaitUntil(() => Label(Widget + "Scroll View/Grid/child/LabelName") == "Rival", 10));
			Assert.Equal("1,000,000分", Label(Widget + "Scroll View/Grid/child/LabelTime"));
			// Sent through Command with its output discarded, so a click that finds nothing does
			// not fail the test; the friend ranking then lists only "Hero".
			GamePlayer.Command("click " + Widget + "btnRankFriend", TextWriter.Null);
			Assert.True(GamePlayer.WaitUntil(() => Label(Widget + "Scroll View/Grid/child/LabelName") == "Hero", 10));
			GamePlayer.Command("click " + Widget + "btnRankTop", TextWriter.Null);
			// A gauge one short of its step reads "4/5".
			Assert.Equal("4/5", Label(Widget + "WaveMyInfo/playreward/Slider/value"));

			// last week's first place: its ruby goes to the mailbox, once
			Assert.True(GamePlayer.Click(Widget + "WaveMyInfo/playreward/btnGetReward"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(label => label.EndsWith("/lbGoodsValue: 宝石 x 300")), 10));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(300, user.Posts.Single(post => post.item_id == GameServer.RubyItem).count);
				Assert.True(user.WaveSeasons[0].RewardTaken);
			}
			// After the claim the reward button takes no click.
			Assert.False(GamePlayer.Click(Widget + "WaveMyInfo/playreward/btnGetReward"));
			Assert.True(GamePlayer.Click(Widget + "WaveMyInfo/playreward/btnBeforeInfo"));
			// The before-info window lists inning 1's seeded score and rank.
			Assert.True(GamePlayer.WaitUntil(() => Label("window(WaveDungeonAddInfo)(Clone)/beforeInfo/item (1)/LabelScore") == "90000分", 10));
			Assert.Equal("第1名", Label("window(WaveDungeonAddInfo)(Clone)/beforeInfo/item (1)/LabelRank"));
			Assert.True(GamePlayer.Click("Menu/Back"));

			Assert.True(GamePlayer.Click("window(StageInfo)(Clone)/btnInto"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage") != null, 10));
			Assert.True(GamePlayer.Click("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_1" && GamePlayer.Find("DungeonManager") != null, 20));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_Wave>());
			lock (host.Accounts.Lock)
				Assert.Equal(2, user.WaveTickets);
			// the waves come on until the last ones beat the hero; the score so far is saved when the next three waves load
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 60));
			int score;
			lock (host.Accounts.Lock)
			{
				score = user.WaveBest.wave_score;
				// The play saved a positive score at stage 4, filled the gauge to WaveGaugeStep
				// and granted 20 honor points.
				Assert.True(score > 0);
				Assert.Equal(4, user.WaveBest.wave_stage);
				Assert.Equal(GameServer.WaveGaugeStep, user.WaveGauge);
				Assert.Equal(20, user.HonorPoint);
			}
			// The result window shows the saved score in "N0" form.
			Assert.True(GamePlayer.WaitUntil(() => Label("ResultWindow/Window/Reward/WaveInfo/NowScore") == score.ToString("N0"), 10));
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") != null, 30));

			// five plays fill the gauge: its reward (the gauge rows' first, 5000 gold) goes to the mailbox
			OpenWave();
			Assert.True(GamePlayer.WaitUntil(() => Label(Widget + "WaveMyInfo/playreward/Slider/value") == "5/5", 10));
			// Now with a score, the user ranks second behind the rival's 1,000,000.
			Assert.Equal("第2名", Label(Widget + "WaveMyInfo/Myinfo/LabelRank"));
			Assert.True(GamePlayer.Click(Widget + "WaveMyInfo/playreward/btnGetScoreReward"));
			// Claiming the gauge reward empties the slider back to "0/5" and records the step as
			// WaveGaugeLastReward.
			Assert.True(GamePlayer.WaitUntil(() => Label(Widget + "WaveMyInfo/playreward/Slider/value") == "0/5", 10));
			lock (host.Accounts.Lock)
			{
				Assert.Equal(5000, user.Posts.Single(post => post.item_id == GameServer.GoldItem).count);
				Assert.Equal(GameServer.WaveGaugeStep, user.WaveGaugeLastReward);
			}
		}

		[Fact]
		public void TheHallOfFameListsLastWeeksTopRanksWithTheirWeeksInARow()
		{
			UserAccount rival = host.Accounts.Add("token-rival", "Rival");
			UserAccount user = host.Accounts.Add("token-fame", "Hero");
			lock (host.Accounts.Lock)
			{
				host.Game.ClearedStoryStagesOf(user)[GameServer.WaveOpenStage] = 3;
				// With WaveInning 3, inning 2 is last week. The rival ranked first in innings 1
				// and 2; the user ranked second in inning 2 only.
				host.Game.WaveInning = 3;
				rival.WaveSeasons.Add(new WaveSeason { Inning = 1, Info = new Common.WaveInfo { wave_score = 70000, wave_stage = 10 }, Ranking = 1, Total = 1 });
				rival.WaveSeasons.Add(new WaveSeason { Inning = 2, Info = new Common.WaveInfo { wave_score = 80000, wave_stage = 11 }, Ranking = 1, Total = 2 });
				user.WaveSeasons.Add(new WaveSeason { Inning = 2, Info = new Common.WaveInfo { wave_score = 60000, wave_stage = 9 }, Ranking = 2, Total = 2 });
			}
			ReachTheLobby("token-fame", null);
			OpenWave();
			Assert.True(GamePlayer.Click(Widget + "btnHof"));
			// This window's name starts with a capital W, unlike the others.
			const string fame = "Window(HallOfFame)(Clone)/";
			Assert.True(GamePlayer.WaitUntil(() => Label(fame + "ScrollView/Slot/LabelName") == "Rival", 10));
			Assert.Equal("第1名", Label(fame + "ScrollView/Slot/SpriteRank/LabelRank"));
			Assert.Equal("80,000分", Label(fame + "CharInfo/LabelScore"));
			// The rival, first in two innings in a row, shows the streak label.
			Assert.NotNull(Label(fame + "CharInfo/LabelSteak"));
			Assert.Equal("Hero", Label(fame + "ScrollView/Slot(Clone)/LabelName"));

			Assert.True(GamePlayer.Click(fame + "ScrollView/Slot(Clone)"));
			// The selected slot's name carries its level in a colour tag.
			Assert.Equal("[FFAE00FF]Lv. 1[-] Hero", Label(fame + "CharInfo/LabelName"));
			Assert.Equal("第2名", Label(fame + "CharInfo/LabelGrade"));
			Assert.Equal("60,000分", Label(fame + "CharInfo/LabelScore"));
			// The user's single week as second shows no streak label.
			Assert.Null(Label(fame + "CharInfo/LabelSteak"));
		}

		[Fact]
		public void AFriendsSecretDungeonIsClearedForAKeyAndItsRewardBoxOpensInTheMailbox()
		{
			UserAccount finder = host.Accounts.Add("token-finder", "Finder");
			UserAccount user = host.Accounts.Add("token-secret", "Hero");
			int ruby;
			ulong gold;
			lock (host.Accounts.Lock)
			{
				// SecretOpenLevel opens the secret dungeon. The friendship is written on both
				// accounts, so the finder's dungeon 6001 appears in the user's list.
				user.Level = GameServer.SecretOpenLevel;
				user.FriendTokens.Add(finder.Token);
				finder.FriendTokens.Add(user.Token);
				finder.SecretDungeons.Add(new SecretDungeon { DungeonId = 6001 });
				ruby = user.Ruby;
				gold = user.Gold;
			}
			ReachTheLobby("token-secret", null);
			string item = "window(SelectExtraMode)(Clone)/" + NobDefine.EXTRA_STAGE_TYPE.SecretDungeon;
			Assert.True(GamePlayer.Click("Menu/SelectExtraMode"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(item) != null && GamePlayer.Find(item).GetComponent<ExtraStageItem>().m_bIsOpened, 20));
			GamePlayer.Wait(1.5f);
			Assert.True(GamePlayer.Click(item + "/icon"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(StageInfo)(Clone)/Widget/SecretListWidget/Scroll View/Grid/child/LabelName") == "Finder", 20));
			// The top bar's AP slot shows the user's 5 keys.
			Assert.Equal("5", Label("UI Root/Camera/TopArea/TOP_AP/Text"));

			Assert.True(GamePlayer.Click("window(StageInfo)(Clone)/btnInto"));
			// Entering costs one key, shown as "-1".
			Assert.True(GamePlayer.WaitUntil(() => Label("Window(SecretParty)(Clone)/btnEnterStage/usePoint/Label") == "-1", 10));
			Assert.True(GamePlayer.Click("Window(SecretParty)(Clone)/btnEnterStage"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_1" && GamePlayer.Find("DungeonManager") != null, 20));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_Secret>());
			lock (host.Accounts.Lock)
				Assert.Equal(4, user.SecretKeys);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 60));
			Assert.Equal("30", Label("ResultWindow/Window/Reward/StoryInfo/Grid/0/Slot0/Slot_Item/amount"));
			lock (host.Accounts.Lock)
			{
				// The clear pays 30 ruby, marks the user in the dungeon's ClearedBy and sends one
				// box-category post.
				Assert.Equal(ruby + 30, user.Ruby);
				Assert.Contains(user.Uid, finder.SecretDungeons[0].ClearedBy);
				Assert.Equal(GameServer.BoxCategory, user.Posts.Single().category);
			}
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			// The Lobby's cash label must already show the extra 30 ruby.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") == (ruby + 30).ToString("N0"), 30));

			// the box mail asks for its keys in the game's popup, then opens at the server
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Popup(AttendReward)") != null, 10));
			// Menu/Back closes the box popup before the present window is opened.
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Popup(AttendReward)") == null, 10));
			Assert.True(GamePlayer.Click("Menu/Present"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(present)(Clone)/Menu/Toggle_Items") != null, 10));
			Assert.True(GamePlayer.Click("window(present)(Clone)/Menu/Toggle_Items"));
			// The item tab lists the single box.
			Assert.True(GamePlayer.WaitUntil(() => Label("window(present)(Clone)/ScrollView/Grid/PresentChild(Clone)/BG_Reward/Text") == "1", 10));
			Assert.True(GamePlayer.Click("window(present)(Clone)/ScrollView/Grid/PresentChild(Clone)/ButtonReceive"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("SecretRewardOpenPopup(Clone)/Btn_OK") != null, 10));
			Assert.True(GamePlayer.Click("SecretRewardOpenPopup(Clone)/Btn_OK"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(label => label.EndsWith("/lbGoodsValue: 金币 x 10,000")), 10));
			Assert.Null(GamePlayer.Find("SecretRewardOpenPopup(Clone)"));
			lock (host.Accounts.Lock)
			{
				// Opening the box took two more keys (4 to 2), paid 10000 gold and removed the
				// post; the client's key count agrees.
				Assert.Equal(2, user.SecretKeys);
				Assert.Equal(gold + 10000, user.Gold);
				Assert.Empty(user.Posts);
			}
			Assert.Equal(2, Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Secret).curCount);
		}

		[Fact]
		public void AFriendsHeroChosenInTheDeckWindowFightsInTheStageAndIsSummonedOnceToday()
		{
			UserAccount friend = host.Accounts.Add("token-friend", "Friend");
			UserAccount user = host.Accounts.Add("token-summon", "Hero");
			lock (host.Accounts.Lock)
			{
				user.FriendTokens.Add(friend.Token);
				friend.FriendTokens.Add(user.Token);
			}
			// The client's index for a friend's hero is PvpUidBase times the friend's uid plus the
			// hero's uid: with a base of 1000, friend uid 2 and hero uid 5, it is 2005.
			int summoned = host.Game.PvpUidBase * friend.Uid + friend.Heroes[0].uid;
			ReachTheLobby("token-summon", null);
			Assert.True(GamePlayer.Click("Menu/SelectAct"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectAct)(Clone)/BackGround") != null, 10));
			Assert.True(GamePlayer.Click("window(SelectAct)(Clone)/BackGround"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(StoryStageInfo)(Clone)/LabelStage") != null, 10));
			Assert.True(GamePlayer.Click("window(StoryStageInfo)(Clone)/btnEnter"));
			const string row = "window(DeckAndFrendSelect)(Clone)/Friend/FriendList/Grid/child/";
			// The friend row must show its level and no Lock before its slot is clicked.
			Assert.True(GamePlayer.WaitUntil(() => Label(row + "LabelLevel") == "Lv.1" && GamePlayer.Find(row + "Lock") == null, 20));
			Assert.True(GamePlayer.Click(row + "Slot(Clone)"));
			// Choosing the slot sets the dungeon friend to that index.
			Assert.Equal(summoned, Singleton<WorldData>.Instance.m_playerData.DungeonFriend.dbIndex);
			Assert.True(GamePlayer.Click("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage"));

			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_1" && GamePlayer.Find("DungeonManager") != null, 20));
			DungeonManager dungeon = GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_Story>();
			// The stage holds two heroes, the user's own and the summoned one, which must carry
			// the friend's index.
			Assert.True(GamePlayer.WaitUntil(() => dungeon.GetMyCharList() != null && dungeon.GetMyCharList().Count == 2, 20));
			Assert.Contains(dungeon.GetMyCharList(), hero => hero.CharData.dbIndex == summoned);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 60));
			// The summon gives the friend one friend point, and the server records today's server
			// day under the friend's uid.
			Assert.True(GamePlayer.WaitUntil(() => friend.FriendPoint == 1, 10));
			lock (host.Accounts.Lock)
				Assert.Equal(UserAccount.ServerDay(DateTime.UtcNow), user.FriendSummoned[friend.Uid]);
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") != null, 30));
			Assert.True(GamePlayer.Click("Menu/SelectAct"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectAct)(Clone)/BackGround") != null, 10));
			Assert.True(GamePlayer.Click("window(SelectAct)(Clone)/BackGround"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(StoryStageInfo)(Clone)/btnEnter") != null, 10));
			Assert.True(GamePlayer.Click("window(StoryStageInfo)(Clone)/btnEnter"));
			// A second stage the same day shows the friend row locked with UiText_348.
			Assert.True(GamePlayer.WaitUntil(() => Label(row + "Lock/Label") == LanguageManager.GetText("UiText_348"), 10));
		}
	}
}
