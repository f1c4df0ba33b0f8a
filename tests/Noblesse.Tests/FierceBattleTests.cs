/*
 * Drives the running game client through the fierce battlefield against an in-process host whose
 * accounts the tests seed and inspect. Fighter writes each account's heroes, teams and fierce
 * record directly, and OpenTheBattlefield walks from the Lobby into the battlefield window. The
 * local Click, Slot and ScrollSlot helpers find UI components by hierarchy path or by hero data.
 * Server state is touched only inside host.Accounts.Lock, while client state is polled with
 * GamePlayer.WaitUntil, so each step waits for the previous reply before the next click.
 */
using System.Collections.Generic;
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using noblesse;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// The fierce battlefield from the Lobby's extra modes: the party window completes the defence at the server, a spot spends a ticket and opens the matching against another account's defence, where the Lobby refuses the quest window; the bans and three attack teams are picked, the battle plays out to FEROCIOUS_BATTLEFIELD_END, the server keeps the score and the rank window shows it; a spot the server finds no ticket for shows the game's message.
	public class FierceBattleTests : ClientTest
	{
		const string Window = "window(FierceBattle)(Clone)/";
		/// <summary>
		/// Each path ends in a slash so child names can be appended; "(Clone)" is the name Unity
		/// gives instantiated prefabs.
		/// </summary>
		const string Party = "window(FierceBattleParty)(Clone)/DeckInfo/";
		const string Matching = "window(FierceBattleMatching)(Clone)/";
		const string MsgBox = "window(CommonBox)/MessagingPanel/";

		/// <summary>
		/// Team t holds ids 4t+1 to 4t+4, so team 0 gets 1 to 4 and team 2 gets 9 to 12; the spares
		/// are 13 to 16 and the denied are 17 and 18. With complete false, the third team's last
		/// slot, the fourth spare and the second denied are zeroed, which leaves the gaps the first
		/// test fills.
		/// </summary>
		UserAccount Fighter(string token, string nickname, int heroLevel, bool complete)
		{
			UserAccount user = host.Accounts.Add(token, nickname);
			// The tests take this same lock whenever they read or change server state.
			lock (host.Accounts.Lock)
			{
				// OpenTheBattlefield waits for the chaos dungeon icon to show without its
				// LabelLimit, which this level is set for.
				user.Level = NobDefine.CONTENT_LEVEL.DUNGEON_CHAOS;
				user.Heroes[0].level = heroLevel;
				// Together with Heroes[0], this gives 18 heroes, all at heroLevel.
				for (int hero = 10002; hero <= 10018; hero++)
					user.AddHero(hero).level = heroLevel;
				for (int team = 0; team < 3; team++)
				{
					Common.MyTeamInfo info = new Common.MyTeamInfo();
					info.team_idx = GameServer.FierceFirstTeam + team;
					info.hero_list.AddRange(Enumerable.Range(4 * team + 1, 4));
					info.leader_uid = 4 * team + 1;
					user.Teams[info.team_idx] = info;
				}
				new[] { 13, 14, 15, 16 }.CopyTo(user.Fierce.Spare, 0);
				new[] { 17, 18 }.CopyTo(user.Fierce.Denied, 0);
				if (!complete)
				{
					user.Teams[GameServer.FierceFirstTeam + 2].hero_list[3] = 0;
					user.Fierce.Spare[3] = 0;
					user.Fierce.Denied[1] = 0;
				}
			}
			return user;
		}

		static bool Click(Component component)
		{
			// The wait's result is ignored, so the click is still sent if an Indicator stays
			// active past the timeout.
			GamePlayer.WaitUntil(() => !Engine.rootObjects.Any(go => go.name == "Indicator" && go.activeInHierarchy), 30);
			return Command("click " + GamePlayer.CommandPath(component.gameObject));
		}

		static SlotData Slot(string path, int index)
		{
			// Unity's default GetComponentsInChildren returns only active components, so index
			// counts active slots in hierarchy order; Slot(Deck3, 3) is the fourth.
			return GamePlayer.Find(path).GetComponentsInChildren<SlotData>()[index];
		}

		static SlotData ScrollSlot(SetCharScrollView scroll, System.Func<CharData, bool> which)
		{
			// First throws when no active slot with hero data matches, which fails the test at
			// this step.
			return scroll.SlotDataList.First(slot => slot.gameObject.activeInHierarchy && slot.GetCharData() != null && which(slot.GetCharData()));
		}

		/// <summary>
		/// The battlefield opens with its season rank popup, whose own row reads the nickname Hero.
		/// Menu/Back closes it, and the method returns only once fierceBattle_Info has arrived.
		/// </summary>
		void OpenTheBattlefield()
		{
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click("Menu/SelectExtraMode"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectExtraMode)(Clone)/ChaosDungeon/icon") != null && GamePlayer.Find("window(SelectExtraMode)(Clone)/ChaosDungeon/LabelLimit") == null, 10));
			Assert.True(GamePlayer.Click("window(SelectExtraMode)(Clone)/ChaosDungeon/icon"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Window + "m_seasonRankPopup/MyInfoBackground/lb_nickname") == "Hero", 10));
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "m_seasonRankPopup") == null && Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info != null, 10));
		}

		[Fact]
		public void AFightAgainstAnotherAccountsDefenceIsScoredAndRanked()
		{
			// The rival's defence is complete and the player's is not, so the player fills its own
			// gaps and is then matched against Rival.
			Fighter("token-rival", "Rival", 1, true);
			UserAccount user = Fighter("token-fierce", "Hero", 10, false);
			GamePlayer.ContentOpen = true;
			ReachTheLobby("token-fierce", null);
			OpenTheBattlefield();

			Assert.True(GamePlayer.Click(Window + "BtnPartyView"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Party + "deckPanel/Deck3") != null, 10));
			SetCharScrollView scroll = GamePlayer.Find("window(FierceBattleParty)(Clone)").GetComponent<WindowFierceBattleParty>().GetScrollView();
			// A hero chosen in the scroll and then a deck slot is placed there: id 12 into the
			// third team's fourth slot, then id 16 into the fourth spare. After the ban panel
			// opens, group 18 goes into the second denied slot. These are exactly the slots
			// Fighter zeroed.
			Assert.True(Click(ScrollSlot(scroll, hero => hero.dbIndex == 12)));
			Assert.True(Click(Slot(Party + "deckPanel/Deck3", 3)));
			Assert.True(Click(ScrollSlot(scroll, hero => hero.dbIndex == 16)));
			Assert.True(Click(Slot(Party + "deckPanel/ReserveDeck", 3)));
			Assert.True(GamePlayer.Click(Party + "BanDeckPanel/Button_Resist_BanDeck"));
			Assert.True(Click(ScrollSlot(scroll, hero => hero.tableData.groupIndex == 18)));
			Assert.True(Click(Slot(Party + "BanDeckPanel/BanDeck", 1)));
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.IsFullDefenceDeck(), 10));
			// The client's full deck is checked first; here the server's copy must hold the same
			// three picks.
			lock (host.Accounts.Lock)
			{
				Assert.Equal(12, user.Teams[GameServer.FierceFirstTeam + 2].hero_list[3]);
				Assert.Equal(16, user.Fierce.Spare[3]);
				Assert.Equal(18, user.Fierce.Denied[1]);
			}
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Window + "Spot0") != null && Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info != null, 10));

			Assert.True(GamePlayer.Click(Window + "Spot0"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Matching + "InfoPanel/MyInfo/BtnRegistSucces") != null, 10));
			// Entering a spot costs one ticket, so the account must start with FierceMaxTickets.
			lock (host.Accounts.Lock)
				Assert.Equal(GameServer.FierceMaxTickets - 1, user.Fierce.Tickets);
			// While matching is open, the quest button only raises toast UiText_5735 and opens no
			// quest window.
			Assert.True(GamePlayer.Click("Menu/Quest"));
			Assert.True(GamePlayer.WaitUntil(() => Label("ToastMessagePanel/Message") == LanguageManager.GetText("UiText_5735"), 5));
			Assert.Null(GamePlayer.Find("window(quest)(Clone)"));

			WindowFierceBattleMatching matching = GamePlayer.Find("window(FierceBattleMatching)(Clone)").GetComponent<WindowFierceBattleMatching>();
			scroll = matching.transform.Find("CharInvenScrollUI(Clone)").GetComponent<SetCharScrollView>();
			HashSet<int> picked = new HashSet<int>();
			// Each phase waits for its pick state, the scroll to be shown and the NoTouchPanel to
			// be gone, then picks and confirms. The counts are 2 bans, then 4, 2, 2 and 4 heroes,
			// 12 in all for the three attack teams.
			foreach (KeyValuePair<NobDefine.PICKSTATE, int> pick in new Dictionary<NobDefine.PICKSTATE, int> { { NobDefine.PICKSTATE.MY_BAN_PICK_1, 2 }, { NobDefine.PICKSTATE.FIRST_MY_PARTY_PICK_4, 4 }, { NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_6, 2 }, { NobDefine.PICKSTATE.SECOND_MY_PARTY_PICK_8, 2 }, { NobDefine.PICKSTATE.THIRD_MY_PARTY_PICK_10, 4 } })
			{
				Assert.True(GamePlayer.WaitUntil(() => matching.m_PickState == pick.Key && scroll.gameObject.activeInHierarchy && GamePlayer.Find(Matching + "NoTouchPanel") == null, 20));
				for (int i = 0; i < pick.Value; i++)
				{
					// picked holds group indexes across all phases, so no group is chosen twice; a
					// groupIndex of 0 is skipped.
					SlotData slot = ScrollSlot(scroll, hero => hero.tableData.groupIndex > 0 && !picked.Contains(hero.tableData.groupIndex));
					picked.Add(slot.GetCharData().tableData.groupIndex);
					Assert.True(Click(slot));
				}
				Assert.True(GamePlayer.Click(Matching + "InfoPanel/MyInfo/BtnRegistSucces"));
			}
			// After the last pick the state reaches COMPLETE_12; the confirm button and the
			// message box's OK then start the battle.
			Assert.True(GamePlayer.WaitUntil(() => matching.m_PickState == NobDefine.PICKSTATE.COMPLETE_12 && GamePlayer.Find(Matching + "NoTouchPanel") == null, 20));
			Assert.True(GamePlayer.Click(Matching + "InfoPanel/MyInfo/BtnRegistSucces"));
			Assert.True(GamePlayer.Click(MsgBox + "BtnMessagingOk"));

			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_8001" && GamePlayer.Find("DungeonManager") != null, 20));
			DungeonManager_FierceBattle dungeon = GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_FierceBattle>();
			Assert.NotNull(dungeon);
			// Each side fields one team of four.
			Assert.True(GamePlayer.WaitUntil(() => dungeon.GetMyCharList().Count == 4 && dungeon.GetEnemyCharList().Count == 4, 20));
			Assert.Equal("Rival", Singleton<WorldData>.Instance.m_enemyData.NickName);
			Assert.True(GamePlayer.WaitUntil(() => Label("ResultWindow/Window/Reward/ChaosInfo/UpRank") != null, 120));
			int score;
			lock (host.Accounts.Lock)
			{
				FierceRecord record = user.Fierce;
				Assert.Equal(1, record.WinCount + record.LoseCount);
				// The outcome is not fixed, so the expected score follows it from a start of 1000.
				// For example, with a FierceWinPoint of 30 a win gives 1030.
				score = record.WinCount == 1 ? 1000 + host.Game.FierceWinPoint : 1000 - host.Game.FierceLosePoint;
				Assert.Equal(score, record.Score);
				Assert.Single(record.Log);
				Assert.Equal("Rival", record.Log[0].nick_name);
			}
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnSelect"));
			// The spot list is filled again after the battle, and Spot0 still names Rival.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && GamePlayer.Find(Window + "Spot0") != null && Singleton<WorldData>.Instance.m_playerData.m_fierceBattleData.fierceBattle_Info != null, 30));
			Assert.Equal("Rival", Label(Window + "Spot0/Name"));

			Assert.True(GamePlayer.Click(Window + "BtnRankingInfo"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(FierceBattleRank)(Clone)/ScrollView/grid/FierceRankSlot(Clone)/LabelName") != null, 10));
			// The own row is found by its nickname among the rank slots; First fails if it is
			// missing.
			Transform mine = GamePlayer.Find("window(FierceBattleRank)(Clone)/ScrollView/grid").GetComponentsInChildren<FierceRankSlot>().Select(slot => slot.transform).First(slot => slot.Find("LabelName").GetComponent<UILabel>().text == "Hero");
			Assert.Equal(Util.NumToCommaStr(score), mine.Find("Sprite_2/Label").GetComponent<UILabel>().text);
			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.Click(Window + "BtnRewardInfo"));
			// Gives the reward window a moment before its tab is clicked.
			GamePlayer.Wait(0.5f);
			Assert.True(GamePlayer.Click("window(FierceBattleRewardInfo)(Clone)/btnTab_2"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(FierceBattleRewardInfo)(Clone)/rewardInfo/SeasonReward/Scroll/grid") != null, 10));
			// The season tab lists one item per RewardRankingDic row whose category is CHAOS_MODE.
			Assert.Equal(host.Game.Tables.Rows("RewardRankingDic").Count(row => row.GetProperty("category").GetInt32() == (int)NobDefine.DungeonStartIdx.CHAOS_MODE), GamePlayer.Find("window(FierceBattleRewardInfo)(Clone)/rewardInfo/SeasonReward/Scroll/grid").GetComponentsInChildren<WaveRankRewardItem>().Length);
		}

		[Fact]
		public void ASpotTheServerHasNoTicketForIsRefused()
		{
			Fighter("token-rival", "Rival", 1, true);
			UserAccount user = Fighter("token-fierce", "Hero", 1, true);
			GamePlayer.ContentOpen = true;
			ReachTheLobby("token-fierce", null);
			// Tickets are emptied at the server only, after login; Spot0 must then bring
			// UiText_814, open no matching and leave the count at zero.
			lock (host.Accounts.Lock)
				user.Fierce.Tickets = 0;
			OpenTheBattlefield();
			Assert.True(GamePlayer.Click(Window + "Spot0"));
			Assert.True(GamePlayer.WaitUntil(() => Label(MsgBox + "MessagingArea/Text") == LanguageManager.GetText("UiText_814"), 10));
			Assert.Null(GamePlayer.Find(Matching + "InfoPanel"));
			lock (host.Accounts.Lock)
				Assert.Equal(0, user.Fierce.Tickets);
		}
	}
}
