/*
 * The first test seeds a rival and unlocks PvP for the player, then drives the UI into Theme_Pvp.
 * It waits for one character on each side, then waits up to 120 seconds for the client's PVPInfo
 * to count the fight. The client's figures are compared with the server's PvpRecord, and then the
 * result window and the return to the Lobby are checked. The second test plays the rival's whole
 * fight through host.Game.Answer with START_PVP and END_PVP before the defender logs in. The
 * defender then reads that fight in the defence tab.
 */
using System.Linq;
using Noblesse.Servers;
using NoblessePlayer;
using noblesse;
using Xunit;

namespace Noblesse.Tests
{
	// The arena from the Lobby: the PvP window shows the record GET_PVP_INFO reads from the server, its enter button leads to the deck window whose enter button sends START_PVP; the server picks another account's main team, the game loads the PvP scene with both teams, the battle plays out to END_PVP, the server scores it and the result window shows the new score; another account's fight against the player shows in the defence tab with its result.
	public class PvpTests : ClientTest
	{
		[Fact]
		public void TheArenaMatchesAnotherAccountsTeamAndTheEndIsScored()
		{
			UserAccount rival = host.Accounts.Add("token-rival", "Rival");
			lock (host.Accounts.Lock)
			{
				host.Game.PvpRecordOf(rival).Score = 1100;
			}
			UserAccount user = host.Accounts.Add("token-pvp", "Hero");
			lock (host.Accounts.Lock)
				host.Game.ClearedStoryStagesOf(user)[NobDefine.CONTENT_LEVEL.DUNGEON_PVP] = 3;
			ReachTheLobby("token-pvp", null);

			Assert.True(GamePlayer.Click("Menu/SelectExtraMode"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectExtraMode)(Clone)/PVP/icon") != null && GamePlayer.Find("window(SelectExtraMode)(Clone)/PVP/LabelLimit") == null, 10));
			Assert.True(GamePlayer.Click("window(SelectExtraMode)(Clone)/PVP/icon"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PVPInfo)(Clone)/btnInto") != null && Singleton<WorldData>.Instance.m_playerData.m_pvpInfo.curLeagueData != null, 10));
			// A fresh record reads 0 wins, 0 losses and 1000 points.
			Assert.Equal("0胜 0负", Label("Window(PVPInfo)(Clone)/myInfo/LabelWinLose"));
			Assert.Equal("1000分", Label("Window(PVPInfo)(Clone)/myInfo/LabelScore"));

			Assert.True(GamePlayer.Click("Window(PVPInfo)(Clone)/btnInto"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage") != null, 10));
			Assert.True(GamePlayer.Click("window(DeckAndFrendSelect)(Clone)/Deck/btnEnterStage"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_Pvp" && GamePlayer.Find("DungeonManager") != null, 20));
			DungeonManager_Pvp dungeon = GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_Pvp>();
			Assert.NotNull(dungeon);
			// Each side must hold exactly one character before the battle is treated as loaded.
			Assert.True(GamePlayer.WaitUntil(() => dungeon.GetMyCharList() != null && dungeon.GetMyCharList().Count == 1 && dungeon.GetEnemyCharList() != null && dungeon.GetEnemyCharList().Count == 1, 20));
			Assert.Equal("Rival", Singleton<WorldData>.Instance.m_enemyData.NickName);
			lock (host.Accounts.Lock)
			{
				// The server's ticket count reads 4 once the fight has started.
				Assert.Equal(4, host.Game.PvpRecordOf(user).Tickets);
			}

			// The client's own PVPInfo object is kept, so the wait below sees it change in place
			// when the end is applied.
			PVPInfo shown = Singleton<WorldData>.Instance.m_playerData.m_pvpInfo;
			Assert.True(GamePlayer.WaitUntil(() => shown.winCnt + shown.loseCnt == 1, 120));
			lock (host.Accounts.Lock)
			{
				PvpRecord record = host.Game.PvpRecordOf(user);
				Assert.Equal(shown.winCnt, record.WinCount);
				Assert.Equal(shown.loseCnt, record.LoseCount);
				// The expected score depends on the outcome: a win gives 1000 + PvpWinPoint and a
				// loss gives 1000 − PvpLosePoint.
				Assert.Equal(record.WinCount == 1 ? 1000 + host.Game.PvpWinPoint : 1000 - host.Game.PvpLosePoint, record.Score);
				Assert.Equal((uint)record.Score, shown.score);
				// One finished fight adds one reward point.
				Assert.Equal(1, record.RewardPoint);
			}
			// the result window counts its score up to the new one
			Assert.True(GamePlayer.WaitUntil(() => Label("ResultWindow/Window/Reward/PvpInfo/CurScore") != null && new string(Label("ResultWindow/Window/Reward/PvpInfo/CurScore").Where(char.IsDigit).ToArray()) == shown.score.ToString(), 10));
			Assert.Equal("Lv.1  Rival", Label("ResultWindow/Window/Reward/PvpInfo/EnemyName"));
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			// Waiting for the cash label, not just the scene name, means the Lobby's top bar is
			// built.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") != null, 30));
		}

		[Fact]
		public void AnotherAccountsFightAgainstThePlayerShowsInTheDefenceTab()
		{
			UserAccount user = host.Accounts.Add("token-defender", "Keeper");
			UserAccount rival = host.Accounts.Add("token-rival", "Rival");
			lock (host.Accounts.Lock)
				host.Game.ClearedStoryStagesOf(user)[NobDefine.CONTENT_LEVEL.DUNGEON_PVP] = 3;
			Req start = new Req();
			start.protocol = Protocol.name.START_PVP;
			// NewSession gives the rival a session with no client attached, so the whole fight
			// runs at the server.
			start.session_id = host.Accounts.NewSession(rival.Token);
			start.start_pvp = new Packet.StartPVP.Req();
			// Keeper is the only other account, and the server picks it as the target.
			Assert.Equal("Keeper", host.Game.Answer(start).start_pvp.target_nick);
			Req end = new Req();
			end.protocol = Protocol.name.END_PVP;
			end.session_id = start.session_id;
			end.end_pvp = new Packet.EndPVP.Req();
			// An empty EndPVP request is enough to get SUCCESS and record the fight against
			// Keeper.
			Assert.Equal(Result.tag.SUCCESS, host.Game.Answer(end).result);
			ReachTheLobby("token-defender", null);

			Assert.True(GamePlayer.Click("Menu/SelectExtraMode"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("window(SelectExtraMode)(Clone)/PVP/icon") != null && GamePlayer.Find("window(SelectExtraMode)(Clone)/PVP/LabelLimit") == null, 10));
			Assert.True(GamePlayer.Click("window(SelectExtraMode)(Clone)/PVP/icon"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("Window(PVPInfo)(Clone)/rankInfo/Btn (4)") != null, 10));
			// Btn (4) is the tab the test uses for the defence list.
			Assert.True(GamePlayer.Click("Window(PVPInfo)(Clone)/rankInfo/Btn (4)"));
			const string Slot = "Window(PVPInfo)(Clone)/rankInfo/Scroll View/Grid/PvpRankSlot/";
			// The rank label of a defence entry shows UiText_749 rather than a number.
			Assert.True(GamePlayer.WaitUntil(() => Label(Slot + "SpriteRank/LabelRank") == LanguageManager.GetText("UiText_749"), 10));
			Assert.Equal("Rival", Label(Slot + "LabelName"));
			// Only the template slot is filled and no cloned slot exists, so the list holds
			// exactly one fight.
			Assert.Null(Label("Window(PVPInfo)(Clone)/rankInfo/Scroll View/Grid/PvpRankSlot(Clone)/LabelName"));
		}
	}
}
