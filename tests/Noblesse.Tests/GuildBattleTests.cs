/*
 * Drives the client's guild battle against the in-process server. The Guild helper founds a guild
 * by answering CREATE_GUILD on host.Game directly, and can store a guild-battle team for the
 * founder without a request; OpenBattleTab then opens the battle tab in the client once the guild
 * member data has loaded. The first test saves Kai at position 27 of Swords and fights him from
 * Lead's client. It then checks the server's day records, lives and tickets, and compares the map,
 * record and log views with the logged fight. The other tests check the refusal for a guild with
 * no team and the results shown for seeded past days, with server state read under
 * host.Accounts.Lock.
 */
using System;
using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using Xunit;

namespace Noblesse.Tests
{
	// The guild battle from the guild window's battle tab: GUILD_BATTLE_INFO matches the guild with another guild whose members set guild battle teams, GUILD_BATTLE_ENTER lays out the other guild's defenders at the positions its master saved, the play window's GUILD_BATTLE_MEMBER_COMBAT_START fights a front-line defender through DungeonManager_GarmunPVP to GUILD_BATTLE_MEMBER_COMBAT_END, which scores it at the server; back in the Lobby the battle map's record (GUILD_BATTLE_DAILY_LOG) and the battle log (GUILD_BATTLE_LOG) show the fight; the battle tab shows yesterday's battle and last month's season from GET_GUILD_INFO; a guild without guild battle teams is refused with the game's message.
	public class GuildBattleTests : ClientTest
	{
		const string Window = "window(garmun)(Clone)/";
		const string Battle = Window + "RegisterUI/GarmunBattle/";
		const string Map = "window(battleMap)(Clone)/";
		const string Play = "window(garmunBattlePlay)(Clone)/";
		const string Toast = "window(CommonBox)/ToastMessagePanel/Message";

		Ack Call(UserAccount user, Req req)
		{
			// Every request gets a new session for the account's token and goes straight to
			// Answer, so setting up the server needs no client round trip.
			req.session_id = host.Accounts.NewSession(user.Token);
			return host.Game.Answer(req);
		}

		GuildRecord Guild(string name, string master, bool battleTeam)
		{
			UserAccount founder = host.Accounts.Add("token-" + master, master);
			// The founder gets exactly the creation price, so the create can pay for itself and
			// leaves no gold behind.
			founder.Gold = GameServer.CreateGuildPrice;
			Req create = new Req();
			create.protocol = Protocol.name.CREATE_GUILD;
			create.create_guild = new Packet.CreateGuild.Req();
			create.create_guild.guild_name = name;
			create.create_guild.join_option = 1;
			// A failed create would leave founder.GuildUid unusable for the lookup at the end, so
			// the result is asserted here.
			Assert.Equal(Result.tag.SUCCESS, Call(founder, create).result);
			if (battleTeam)
			{
				Common.MyTeamInfo team = new Common.MyTeamInfo();
				team.team_idx = GameServer.GuildBattleTeam1;
				team.leader_uid = founder.Heroes[0].uid;
				// The team has four entries: the founder's first hero, then three zeros.
				team.hero_list.AddRange(new[] { founder.Heroes[0].uid, 0, 0, 0 });
				// The team is stored directly on the account and not sent as a request, so it
				// exists before the client or the server's battle matching reads it.
				founder.Teams[team.team_idx] = team;
			}
			// This works only because the create set founder.GuildUid to the new guild's key in
			// Guilds.
			return host.Game.Guilds[founder.GuildUid];
		}

		void OpenBattleTab()
		{
			Assert.True(GamePlayer.Click("Menu/Garmun"));
			// Both conditions must hold: the tab's toggle appears only along with the guild member
			// data the battle tab needs.
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData != null && GamePlayer.Find(Window + "RegisterUI/Toggle_Register/toggle_garmunBattle") != null, 10));
			GamePlayer.Wait(0.5f);
			Assert.True(GamePlayer.Click(Window + "RegisterUI/Toggle_Register/toggle_garmunBattle"));
		}

		[Fact]
		public void AMemberFightsTheOtherGuildsFrontDefenderAndTheRecordShowsIt()
		{
			GuildRecord blades = Guild("Blades", "Lead", true);
			GuildRecord swords = Guild("Swords", "Kai", true);
			Req save = new Req();
			save.protocol = Protocol.name.SAVE_GUILD_BATTLE_POSITION;
			save.save_guild_battle_position = new Packet.SaveGuildBattlePosition.Req();
			// The list has one entry for each of positions 1 to GuildBattlePositions. All entries
			// are 0 except position 27, which holds Swords' master, so Kai is the only defender.
			save.save_guild_battle_position.position_list.AddRange(Enumerable.Range(1, GameServer.GuildBattlePositions).Select(pos => pos == 27 ? swords.Master.Uid : 0));
			Assert.Equal(Result.tag.SUCCESS, Call(swords.Master, save).result);

			ReachTheLobby("token-Lead", null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			OpenBattleTab();
			Assert.True(GamePlayer.WaitUntil(() => Label(Battle + "GarmunBattleInfo/EnemyGarmun/lb_name") == "Swords", 10));
			Assert.True(GamePlayer.Click(Battle + "GarmunBattleInfo/Btn_BattleStart"));
			// The map numbers its targets from zero, so Kai, saved at position 27, appears under
			// Target_26.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Map + "ScrollView/BattleMap/Obj_Rotation/Target_26/sp_nameBox/lb_name") != null, 10));
			Assert.Equal("Kai", Label(Map + "ScrollView/BattleMap/Obj_Rotation/Target_26/sp_nameBox/lb_name"));
			Assert.True(GamePlayer.Click(Map + "ScrollView/BattleMap/Obj_Rotation/Target_26"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Play + "EnemyData/lb_name") == "Kai", 10));
			Assert.True(GamePlayer.Click(Play + "btn_play"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Theme_GuildBattle" && GamePlayer.Find("DungeonManager") != null, 20));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_GarmunPVP>());
			// The result window's main button appearing is the signal that
			// GUILD_BATTLE_MEMBER_COMBAT_END has been scored.
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 50));
			GuildBattleDay day, rivalDay;
			lock (host.Accounts.Lock)
			{
				// Last() takes the most recently added day. For each guild this is the battle day
				// that GUILD_BATTLE_INFO created.
				day = blades.BattleDays.Values.Last();
				rivalDay = swords.BattleDays.Values.Last();
				Assert.Same(swords, day.Target);
				Assert.Single(day.Logs);
				Assert.Equal(27, day.Logs[0].position);
				// A win gives 22 points and a loss gives -2; the check follows whichever result
				// the fight logged.
				Assert.Equal(day.Logs[0].win_falg ? 22 : -2, day.Points);
				// The defender at position 27 ends with 0 lives after a win and 2 after a loss.
				Assert.Equal(day.Logs[0].win_falg ? 0 : 2, rivalDay.Lives[27]);
				Assert.Equal(2, host.Game.GuildWarRecordOf(blades.Master).Tickets);
			}
			Common.GuildBattleCombatLog fight = day.Logs[0];
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") != null, 30));
			OpenBattleTab();
			Assert.True(GamePlayer.WaitUntil(() => Label(Battle + "GarmunBattleInfo/EnemyGarmun/lb_name") == "Swords", 10));
			// The enemy scored 0, so the slider shows 50% at a tie, 0% when Blades is below zero
			// (for example -2 after a loss), and 100% otherwise (for example 22).
			Assert.Equal(day.Points == 0 ? "50%" : day.Points < 0 ? "0%" : "100%", Label(Battle + "GarmunBattleInfo/Slider/My_Slider/Label"));

			Assert.True(GamePlayer.Click(Battle + "GarmunBattleInfo/Btn_BattleStart"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Map + "UnderMenu/trBattleReady/btn_battleRecord") != null, 10));
			// N0 formatting gives "22" or "-2" here, since the values are below a thousand.
			Assert.Equal(day.Points.ToString("N0"), Label(Map + "UnderMenu/trBattleReady/lb_myScore"));
			Assert.True(GamePlayer.Click(Map + "UnderMenu/trBattleReady/btn_battleRecord"));
			string row = Map + "UnderMenu/BattleRecord/ScrollView_Battle/Grid/child/";
			// The record row names the defender as "Lv.1 Kai" and the attacker as Lead.
			Assert.True(GamePlayer.WaitUntil(() => Label(row + "Info_1/sp_info/lb_info") == "Lv.1 Kai", 10));
			Assert.Equal("Lead", Label(row + "sp_myInfo/lb_name"));
			// The result text key is chosen by win_falg: GuildTxt.02 for a win and GuildTxt.03
			// otherwise.
			Assert.Equal(LanguageManager.GetText(fight.win_falg ? "GuildTxt.02" : "GuildTxt.03"), Label(row + "Info_1/sp_result/lb_result"));
			Assert.Equal(day.Points.ToString(), Label(row + "sp_point/lb_point"));
			Assert.True(GamePlayer.Click(Map + "UnderMenu/BattleRecord/btnClose"));

			Assert.True(GamePlayer.Click("Menu/Back"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Battle + "Toggles/toggle_4") != null, 10));
			GamePlayer.Wait(0.5f);
			// toggle_4 opens the battle log list, once Back has returned from the map and the
			// toggle exists.
			Assert.True(GamePlayer.Click(Battle + "Toggles/toggle_4"));
			Assert.True(GamePlayer.WaitUntil(() => Label(Battle + "GarmunBattleRecord/ScrollView/grid/child/lb_enemyName") == "Swords", 10));
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_357"), day.Points), Label(Battle + "GarmunBattleRecord/ScrollView/grid/child/lb_myPoint"));
			// Swords never attacked, so its side of the log shows 0 points.
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_357"), 0), Label(Battle + "GarmunBattleRecord/ScrollView/grid/child/lb_enemyPoint"));
		}

		[Fact]
		public void AGuildWithoutGuildBattleTeamsIsRefused()
		{
			Guild("Blades", "Lead", false);
			Guild("Swords", "Kai", true);
			ReachTheLobby("token-Lead", null);
			OpenBattleTab();
			// Opening the tab triggers the refusal toast UiText_412. The tab then shows UiText_413
			// in place of an enemy name and "-" as the rank.
			Assert.True(GamePlayer.WaitUntil(() => Label(Toast) == LanguageManager.GetText("UiText_412"), 10));
			Assert.Equal(LanguageManager.GetText("UiText_413"), Label(Battle + "GarmunBattleInfo/EnemyGarmun/lb_name"));
			Assert.Equal("-", Label(Battle + "GarmunBattleInfo/MyGarmun/lb_rank"));
			// No guild, neither Blades nor the team-holding Swords, may have a battle day with a
			// Target, so no match was made.
			Assert.Empty(host.Game.Guilds.Values.SelectMany(guild => guild.BattleDays.Values).Where(day => day.Target != null));
		}

		[Fact]
		public void TheBattleTabShowsYesterdaysBattleAndLastSeason()
		{
			GuildRecord blades = Guild("Blades", "Lead", true);
			GuildRecord swords = Guild("Swords", "Kai", true);
			// Day keys come from UserAccount.ServerDay, the same function the server's own day
			// keys are compared against in these tests.
			DateTime today = UserAccount.ServerDay(DateTime.UtcNow), yesterday = today.AddDays(-1);
			// lastSeason is the first day of the previous month. For example, if today is the 15th
			// of May, it is the 1st of April.
			DateTime lastSeason = new DateTime(today.Year, today.Month, 1).AddMonths(-1);
			lock (host.Accounts.Lock)
			{
				// Blades outscored Swords yesterday, 30 to 12. The battle result shows Swords,
				// "30" and text UiText_416.
				blades.BattleDays[yesterday] = new GuildBattleDay { Target = swords, Points = 30 };
				swords.BattleDays[yesterday] = new GuildBattleDay { Target = blades, Points = 12 };
				blades.BattleDays[lastSeason] = new GuildBattleDay { Target = swords, Points = 50 };
				swords.BattleDays[lastSeason] = new GuildBattleDay { Target = blades, Points = 80 };
			}
			ReachTheLobby("token-Lead", null);
			Assert.True(GamePlayer.Click("Menu/Back"));
			OpenBattleTab();
			Assert.True(GamePlayer.WaitUntil(() => Label(Battle + "GarmunBattleInfo/BattleResult/lb_garmunName") == "Swords", 10));
			Assert.Equal("30", Label(Battle + "GarmunBattleInfo/BattleResult/lb_score"));
			Assert.Equal(LanguageManager.GetText("UiText_416"), Label(Battle + "GarmunBattleInfo/BattleResult/lb_result"));
			// Blades ranks 2 either way. If yesterday falls in last month, the totals are 80
			// (50+30) against 92 (80+12); otherwise they are 50 against 80.
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_159"), 2), Label(Battle + "GarmunBattleInfo/SeasonResult/lb_rank"));
			// today.AddDays(1 - today.Day) is this month's first day. Yesterday falls before it
			// only when today is the 1st; then Blades' season total is 80, otherwise 50.
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_357"), yesterday < today.AddDays(1 - today.Day) ? 80 : 50), Label(Battle + "GarmunBattleInfo/SeasonResult/lb_score"));
		}
	}
}
