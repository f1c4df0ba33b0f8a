/*
 * Drives a guild raid from the client as Mate, a member of Lead's guild, on top of 5000 damage
 * seeded for Lead. The Guild helper founds a free-join guild and joins each named account through
 * requests answered directly by host.Game. OpenRaidTab opens the raid tab once the guild member
 * data and the tab's toggle exist. After the fight, the test checks the server's raid record, the
 * shared guild damage and the guild coin reward. Back in the Lobby, it checks that both rank lists
 * order the two members by damage.
 */
using System.Linq;
using noblesse;
using Noblesse.Servers;
using NoblessePlayer;
using UnityEngine;
using Xunit;

namespace Noblesse.Tests
{
	// The guild raid from the guild window's raid tab: GUILD_RAID_INFO, GUILD_MEMBER_RAID_INFO and GUILD_RAID_RANK show the guild's monster and damage, the ready window's team goes to GUILD_RAID_START, the fight runs through DungeonManager_GuildRaid to GUILD_RAID_END, which lowers the monster every member shares and pays the GuildRaidReward row's guild points; back in the Lobby the rank window orders the members by damage and GUILD_RAID_DAMAGE_RANK the players.
	public class GuildRaidTests : ClientTest
	{
		const string Window = "window(garmun)(Clone)/";
		const string Raid = Window + "RegisterUI/GarmunRaid/";
		const string Ready = "window(garmunRaid)(Clone)/";

		Ack Call(UserAccount user, Req req)
		{
			req.session_id = host.Accounts.NewSession(user.Token);
			return host.Game.Answer(req);
		}

		GuildRecord Guild(string name, string master, params string[] members)
		{
			UserAccount founder = host.Accounts.Add("token-" + master, master);
			founder.Gold = GameServer.CreateGuildPrice;
			Req create = new Req();
			create.protocol = Protocol.name.CREATE_GUILD;
			create.create_guild = new Packet.CreateGuild.Req();
			create.create_guild.guild_name = name;
			create.create_guild.join_option = 1;
			// A failed create would leave no valid GuildUid for the joins and the lookup below.
			Assert.Equal(Result.tag.SUCCESS, Call(founder, create).result);
			foreach (string nick in members)
			{
				Req join = new Req();
				join.protocol = Protocol.name.GUILD_JOIN;
				join.guild_join = new Packet.GuildJoin.Req();
				join.guild_join.guild_uid = founder.GuildUid;
				// Each member is a new account with token "token-" plus its nick. With join_option
				// 1 on the create, the join must succeed at once.
				Assert.Equal(Result.tag.SUCCESS, Call(host.Accounts.Add("token-" + nick, nick), join).result);
			}
			return host.Game.Guilds[founder.GuildUid];
		}

		void OpenRaidTab(string nick)
		{
			Assert.True(GamePlayer.Click("Menu/Garmun"));
			Assert.True(GamePlayer.WaitUntil(() => Singleton<WorldData>.Instance.m_playerData.m_guildData.GarmunMemberData != null && GamePlayer.Find(Window + "RegisterUI/Toggle_Register/toggle_raid") != null, 10));
			GamePlayer.Wait(0.5f);
			Assert.True(GamePlayer.Click(Window + "RegisterUI/Toggle_Register/toggle_raid"));
			// The tab is ready only once the guild name label on the "my guild" panel exists.
			Assert.True(GamePlayer.WaitUntil(() => Label(Raid + "RaidMyGarmunInfo/lb_garmunName") != null, 10));
		}

		[Fact]
		public void ARaidLowersTheGuildsMonsterAndTheRankOrdersTheDamage()
		{
			GuildRecord guild = Guild("Blades", "Lead", "Mate");
			UserAccount mate = host.Accounts.Find("token-Mate");
			long maxHp;
			lock (host.Accounts.Lock)
			{
				foreach (Common.HeroInfo hero in mate.Heroes)
					hero.level = 30;
				maxHp = host.Game.GuildRaidMaxHp;
				// Lead's record and the guild total both start at 5000, so Mate sees "5,000" as
				// the guild's damage and "0" as its own.
				host.Game.GuildRaidRecordOf(guild.Master).Damage = 5000;
				host.Game.GuildRaidRecordOf(guild.Master).Count = 1;
				guild.RaidDamage = 5000;
			}
			ReachTheLobby("token-Mate", null);
			OpenRaidTab("Mate");
			Assert.Equal("5,000", Label(Raid + "RaidMyGarmunInfo/lb_totalScoreValue"));
			Assert.Equal("0", Label(Raid + "RaidMyGarmunInfo/lb_myScoreValue"));

			Assert.True(GamePlayer.Click(Raid + "Btn_MoveRaid"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Ready + "CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)") != null, 10));
			// The first hero slot in the inventory is picked and then placed in raid slot 1 before
			// Play.
			Assert.True(GamePlayer.Click(Ready + "CharInvenScrollUI(Clone)/ScrollView/Grid/Slot(Clone)"));
			Assert.True(GamePlayer.Click(Ready + "RaidReady/RaidCharacterSlot/1/Slot(Clone)"));
			Assert.True(GamePlayer.Click(Ready + "RaidReady/Btn_RaidPlay"));
			Assert.True(GamePlayer.WaitUntil(() => Label("window(CommonBox)/MessagingPanel/MessagingArea/Text") == LanguageManager.GetText("UiText_493"), 10));
			// Play asks for confirmation with text UiText_493, and the fight starts only after OK.
			Assert.True(GamePlayer.Click("window(CommonBox)/MessagingPanel/BtnMessagingOk"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene.StartsWith("Theme_7001_") && GamePlayer.Find("DungeonManager") != null, 20));
			Assert.NotNull(GamePlayer.Find("DungeonManager").GetComponent<DungeonManager_GuildRaid>());
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find("ResultWindow/Window/BtnMain") != null, 50));
			long damage;
			lock (host.Accounts.Lock)
			{
				GuildRaidRecord record = host.Game.GuildRaidRecordOf(mate);
				damage = record.Damage;
				Assert.True(damage > 0);
				// The guild total is the seeded 5000 plus Mate's damage. For example, 3200 damage
				// gives 8200.
				Assert.Equal(5000 + damage, guild.RaidDamage);
				Assert.Equal(1, record.Count);
				// After one raid, Mate's record shows Count 1 and 2 tickets.
				Assert.Equal(2, record.Tickets);
				// The expected coins come from the GuildRaidReward row with the highest needDamage
				// not above the damage. For example, with rows needing 0, 1000 and 10000 and 4200
				// damage, the 1000 row pays. If no row qualifies, Last() throws.
				Assert.Equal(Singleton<WorldData>.Instance.m_tableLoader.GuildRaidRewardDic.Values.Where(row => damage >= row.needDamage).OrderBy(row => row.needDamage).Last().rewardGuildPoint, mate.GuildCoin);
			}
			Assert.True(GamePlayer.Click("ResultWindow/Window/BtnMain"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Scene == "Lobby" && Label("UI Root/Camera/TopArea/TOP_Cash/Text") != null, 30));

			OpenRaidTab("Mate");
			Assert.Equal((5000 + damage).ToString("N0"), Label(Raid + "RaidMyGarmunInfo/lb_totalScoreValue"));
			Assert.Equal(damage.ToString("N0"), Label(Raid + "RaidMyGarmunInfo/lb_myScoreValue"));
			Assert.True(GamePlayer.Click(Raid + "RaidBackground/Btn_RaidRank"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Raid + "RaidRewardInfo/RankInfo/MemberRank/Grid/BG_Member(Clone)/lbNickName") != null, 10));
			// Mate ranks first only with more than 5000 damage. A tie at 5000 expects Lead first.
			string[] byDamage = damage > 5000 ? new[] { "Mate", "Lead" } : new[] { "Lead", "Mate" };
			Transform grid = GamePlayer.Find(Raid + "RaidRewardInfo/RankInfo/MemberRank/Grid").transform;
			// Only active rows are read, so inactive children of the grid do not count.
			Assert.Equal(byDamage, Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i)).Where(row => row.gameObject.activeSelf).Select(row => row.Find("lbNickName").GetComponent<UILabel>().text));
			GamePlayer.Wait(0.5f);
			// The person-rank tab is clicked through Command after a short wait.
			Assert.True(Command("click " + Raid + "RaidRewardInfo/RankInfo/btnTab (3)"));
			Assert.True(GamePlayer.WaitUntil(() => GamePlayer.Find(Raid + "RaidRewardInfo/RankInfo/PersonRank/ScrollView/Grid/PersonRankChild(Clone)/lbNickName") != null, 10));
			grid = GamePlayer.Find(Raid + "RaidRewardInfo/RankInfo/PersonRank/ScrollView/Grid").transform;
			Assert.Equal(byDamage, Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i)).Where(row => row.gameObject.activeSelf).Select(row => row.Find("lbNickName").GetComponent<UILabel>().text));
			// Mate's own rank is its place in byDamage plus one. For example, it is 1 when Mate
			// beat Lead's 5000.
			Assert.Equal(string.Format(LanguageManager.GetText("UiText_159"), System.Array.IndexOf(byDamage, "Mate") + 1), Label(Raid + "RaidRewardInfo/RankInfo/PersonRank/PersonRankChild/lbType"));
		}
	}
}
