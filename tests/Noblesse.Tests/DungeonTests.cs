/*
 * Drives the game through Lobby windows with clicks and polled waits, then checks two sides: the
 * server account in host.Accounts and the client's own Singleton<WorldData>. Account fields are
 * only touched inside host.Accounts.Lock, because the servers read and write them while the game
 * runs. The helpers form one path for a dungeon: OpenExtraMode or a menu click opens its window,
 * Enter presses the deck window's enter button, FightToTheResult waits for the scene, the mode's
 * DungeonManager and the result window, and BackToTheLobby returns and checks the gold label.
 */
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using noblesse;
using Xunit;

namespace Noblesse.Tests
{
	// The other dungeons from the Lobby: each entered from its window (the extra-mode window, the act's stage list, the event map), started and ended at the servers' stand-in, which spends the entries and tickets and grants the rewards the table rows name, and played to its result window and back to the Lobby; the daily dungeon's entries come back when the day turns in the Lobby.
	public class DungeonTests : ClientTest
	{
		UserAccount Account(string token, int level)
		{
			// The level is written before ReachTheLobby, so the game starts with it; callers pass
			// the content's level from NobDefine.CONTENT_LEVEL, or 1 for the event map.
			UserAccount user = host.Accounts.Add(token, "Hero");
			lock (host.Accounts.Lock)
				user.Level = level;
			ReachTheLobby(token, null);
			return user;
		}

		static void OpenExtraMode(NobDefine.EXTRA_STAGE_TYPE type)
		{
			// The enum value is appended by its name, so Daily gives
			// "window(SelectExtraMode)(Clone)/Daily".
			string item = "window(SelectExtraMode)(Clone)/" + type;
			Assert.True(GamePlayer.Click("Menu/SelectExtraMode"));
			// Finding the item is not enough: its ExtraStageItem must also report m_bIsOpened
			// before the icon is clicked.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(item) != null && GamePlayer.Find(item).GetComponent<ExtraStageItem>().m_bIsOpened, 20));
			GamePlayer.Wait(1.5f);
			Assert.True(GamePlayer.Click(item + "/icon"));
		}

		// a window LobbyUIManager holds open (cheaper to wait on than a label's path)
		static bool Opened(NobDefine.UI_Type type)
		{
			// Each step checks for null before the next, so while the manager or window doesn't
			// exist yet the polled check returns false instead of throwing.
			return LobbyUIManager.Instance != null && LobbyUIManager.Instance.GetWindow(type) != null && LobbyUIManager.Instance.GetWindow(type).gameObject.activeInHierarchy;
		}

		static void Enter()
		{
			Assert.True(GamePlayer.WaitUntil(() => Opened(NobDefine.UI_Type.DeckAndFriend), 20));
			Assert.True(GamePlayer.Click("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage"));
		}

		static T FightToTheResult<T>(string scene) where T : DungeonManager
		{
			// The scene name and a "DungeonManager" object must both be present before
			// GetComponent is tried.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == scene && GamePlayer.Find("DungeonManager") != null, 20));
			T dungeon = GamePlayer.Find("DungeonManager").GetComponent<T>();
			// T is the mode's own DungeonManager subclass, so a scene run by another mode's
			// manager fails here.
			Assert.NotNull(dungeon);
			// The test clicks nothing during the battle and only waits up to 60 for the result
			// window's main button.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 60));
			return dungeon;
		}

		static void BackToTheLobby(ulong gold)
		{
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Goods/Text") != null, 30));
			// "N0" adds group separators by the current culture, so 2000 reads "2,000" where
			// commas group.
			Assert.Equal(gold.ToString("N0"), Label("UI Root/Camera/TopArea/TOP_Goods/Text"));
		}

		[Fact]
		public void TheActsStarRewardGoesToTheMailboxOnce()
		{
			UserAccount user = host.Accounts.Add("token-stars", "Hero");
			lock (host.Accounts.Lock)
				host.Game.ClearedStoryStagesOf(user)[1] = 3;
			ReachTheLobby("token-stars", null);
			Assert.True(GamePlayer.Click("Menu/SelectAct"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectAct)(Clone)/BackGround") != null, 10));
			Assert.True(GamePlayer.Click("window(SelectAct)(Clone)/BackGround"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(StoryStageInfo)(Clone)/StarRewardWidget/Label") == "3/60", 10));

			string box = "window(StoryStageInfo)(Clone)/StarRewardWidget/SliderGroup/Box1/Slot(Clone)";
			Assert.True(GamePlayer.Click(box));
			Assert.True(GamePlayer.WaitUntil(() => user.Posts.Count == 1, 10));
			// Posts is read under the lock because the server thread adds to it.
			lock (host.Accounts.Lock)
			{
				Assert.Equal(GameServer.RubyItem, user.Posts[0].item_id);
				Assert.Equal(50, user.Posts[0].count);
			}
			// Waiting for the Complete mark means the first claim has finished, so the second
			// click tests a refusal rather than racing the first request.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(StoryStageInfo)(Clone)/StarRewardWidget/SliderGroup/Box1/Complete") != null, 10));
			Assert.True(GamePlayer.Click(box));
			GamePlayer.Wait(1);
			// After a one-second wait the mailbox still holds one post, so the box paid only once.
			Assert.Single(user.Posts);
		}

		[Fact]
		public void TheDailyDungeonOfTheDaySpendsAnEntryAndGrantsItsReward()
		{
			UserAccount user = Account("token-daily", NobDefine.CONTENT_LEVEL.DUNGEON_DAILY);
			ulong gold = user.Gold;
			OpenExtraMode(NobDefine.EXTRA_STAGE_TYPE.Daily);
			Assert.True(GamePlayer.WaitUntil(() => Opened(NobDefine.UI_Type.StageInfo) && Singleton<WorldData>.Instance.m_playerData.m_StageData.DailyClearCnt() > 0, 20));
			// Three entries are offered before play.
			Assert.Equal("3 / 3", Label("window(StageInfo)(Clone)/LabelailyIntoCnt"));
			// The type of the day is chosen in order ATK, DEF, otherwise 3: on a day whose flag
			// holds DEF but not ATK, the type is 2 and "Type2" is clicked.
			int type = Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.ATK) ? 1 : Util.DAY_DUNGEON_FLAG2Bool(NobDefine.DAY_DUNGEON_FLAG.DEF) ? 2 : 3;
			Assert.True(GamePlayer.Click("window(StageInfo)(Clone)/Widget/DailyModeWidget/Type/Type" + type));
			Assert.True(GamePlayer.Click("window(StageInfo)(Clone)/btnInto"));
			Enter();

			FightToTheResult<DungeonManager_Daily>("Theme_1");
			// The map row for DAILY_MODE, this type and level 1, whose tableIndex the server must
			// record as cleared for the type.
			NobTableData.MapInfoData map = Singleton<WorldData>.Instance.m_tableLoader.GetMapInfoData(Define.DungeonMode.DAILY_MODE, type, 1);
			lock (host.Accounts.Lock)
			{
				// One of three tickets is spent and 1000 gold is granted.
				Assert.Equal(2, user.DailyTickets);
				Assert.Equal(map.tableIndex, user.DailyCleared[type]);
				Assert.Equal(gold + 1000, user.Gold);
			}
			// The client's own count agrees with the server's.
			Assert.Equal(2, Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily).curCount);
			BackToTheLobby(gold + 1000);

			// Both sides are moved back one day: the server's ticket day and the client's
			// LoginTime. The game, still in the Lobby, must then see the day turn and refill to 3
			// on both.
			lock (host.Accounts.Lock)
				user.DailyTicketDay = user.DailyTicketDay.AddDays(-1);
			Singleton<WorldData>.Instance.m_playerData.LoginTime = System.DateTime.Now.AddDays(-1);
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.m_ActionPointData.GetActionPointData(NobDefine.ITEM_TYPE.Stamina_Daily).curCount == 3, 10));
			// The lock is taken inside the lambda because it runs on each poll while the server
			// may write.
			Assert.True(GamePlayer.WaitUntil(() => { lock (host.Accounts.Lock) return user.DailyTickets == 3; }, 10));
		}

		[Fact]
		public void TheTowersFloorClearedOpensTheNextFloor()
		{
			UserAccount user = Account("token-tower", NobDefine.CONTENT_LEVEL.DUNGEON_TOWER);
			int ruby = user.Ruby;
			OpenExtraMode(NobDefine.EXTRA_STAGE_TYPE.cleanDungeon);
			Assert.True(GamePlayer.WaitUntil(() => Opened(NobDefine.UI_Type.TowerDungeonInfo), 20));
			Assert.True(GamePlayer.Click("window(TowerDungeon)(Clone)/Btn_Ready"));
			Enter();
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_1", 20));
			// The ticket is spent when the tower starts, before the battle ends: 4 remain.
			lock (host.Accounts.Lock)
				Assert.Equal(4, user.TowerTickets);

			FightToTheResult<DungeonManager_Tower>("Theme_1");
			lock (host.Accounts.Lock)
			{
				// The cleared floor 4001 is recorded at the server with 10 ruby, and then on the
				// client.
				Assert.Equal(4001, user.TowerLastFloor);
				Assert.Equal(ruby + 10, user.Ruby);
			}
			Assert.Equal(4001, Singleton<WorldData>.Instance.m_playerData.m_StageData.GetInfo(Define.DungeonMode.TOWER_MODE).LastIdx);
			// This win grants no gold, so the label must match the account's current gold.
			BackToTheLobby(user.Gold);
		}

		[Fact]
		public void TheEventMapSpendsAnEntryAndStamina()
		{
			UserAccount user = Account("token-event", 1);
			ulong gold = user.Gold;
			int stamina = user.Stamina;
			GamePlayer.Wait(1.5f);
			Assert.True(GamePlayer.Click("Menu/EventMap"));
			// The event map uses the same StageInfo window and entry label as the daily dungeon,
			// and starts at three entries.
			Assert.True(GamePlayer.WaitUntil(() => Opened(NobDefine.UI_Type.StageInfo) && Label("window(StageInfo)(Clone)/LabelailyIntoCnt") == "3 / 3", 20));
			Assert.True(GamePlayer.Click("window(StageInfo)(Clone)/btnInto"));
			Enter();

			FightToTheResult<DungeonManager_EventMap>("Theme_1");
			lock (host.Accounts.Lock)
			{
				// One entry, 6 stamina and 600 gold change: 3 entries become 2.
				Assert.Equal(2, user.EventEntries);
				Assert.Equal(stamina - 6, user.Stamina);
				Assert.Equal(gold + 600, user.Gold);
			}
			BackToTheLobby(gold + 600);
		}

		[Fact]
		public void ATowerEntryWithNoTicketLeftAtTheServerIsRefusedWithTheGamesMessage()
		{
			UserAccount user = Account("token-tower-out", NobDefine.CONTENT_LEVEL.DUNGEON_TOWER);
			OpenExtraMode(NobDefine.EXTRA_STAGE_TYPE.cleanDungeon);
			Assert.True(GamePlayer.WaitUntil(() => Opened(NobDefine.UI_Type.TowerDungeonInfo), 20));
			Assert.True(GamePlayer.Click("window(TowerDungeon)(Clone)/Btn_Ready"));
			// The tickets are emptied after the tower window opened but before Enter, so the
			// client still offers entry and only the server refuses.
			lock (host.Accounts.Lock)
				user.TowerTickets = 0;
			Enter();
			// "{0:D}" on an enum formats its numeric value, so the message is DefaultLocal_10's
			// text, a newline, then the protocol number and result number joined by "-".
			string message = string.Format(LanguageManager.GetText("DefaultLocal_10") + "\n{0:D}-{1:D}", Protocol.name.START_TOWER_DUNGEON, Result.tag.TICKET_LACK);
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Labels().Any(label => label.EndsWith("/Message: " + message)), 10));
			// A refused start leaves the game in the Lobby and the floor unrecorded.
			Assert.Equal("Lobby", GamePlayer.Scene);
			lock (host.Accounts.Lock)
				Assert.Equal(0, user.TowerLastFloor);
		}
	}
}
