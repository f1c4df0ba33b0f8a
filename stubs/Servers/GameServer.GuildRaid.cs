// Stands in for the game's servers: the game server's guild raid (the guild's monster that every member's damage lowers, each member's raids, tickets, teams and mercenary hero, the guilds' and members' damage ranks and rewards).
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class GuildRaidRecord
	{
		public long Damage;
		public int Count;
		public int Tickets;
		public DateTime Day;
		public bool Fighting;
		public readonly List<int> UsedGroups = new List<int>();
		public readonly List<int> Team = new List<int>();
		public int MercenaryUid;
		public int SupportCount;
	}

	public sealed partial class GuildRecord
	{
		public long RaidDamage;
	}

	public sealed partial class UserAccount
	{
		public int GuildCoin;
	}

	public sealed partial class GameServer
	{
		public const int GuildRaidMonster = 76000100;
		public const int GuildRaidStageBase = 7000;
		public int GuildRaidTicketsPerDay = 3;

		public readonly Dictionary<string, GuildRaidRecord> GuildRaidRecords = new Dictionary<string, GuildRaidRecord>();

		public GuildRaidRecord GuildRaidRecordOf(UserAccount user)
		{
			GuildRaidRecord record;
			if (!GuildRaidRecords.TryGetValue(user.Token, out record))
				GuildRaidRecords[user.Token] = record = new GuildRaidRecord();
			DateTime today = UserAccount.ServerDay(DateTime.UtcNow);
			if (record.Day != today)
			{
				record.Day = today;
				record.Tickets = GuildRaidTicketsPerDay;
			}
			return record;
		}

		public long GuildRaidMaxHp
		{
			get
			{
				JsonElement? monster = Tables.Row("GuildRainMonsterDic", GuildRaidMonster);
				return monster == null ? 0 : monster.Value.GetProperty("hp").GetInt64();
			}
		}

		public void GuildRaidUserInfo(UserAccount user, Packet.GetUserInfo.Ack info)
		{
			info.guild_coin = user.GuildCoin;
			info.ticket_list.Add(Ticket(Define.TicketType.Ticket_Raid, GuildRaidRecordOf(user).Tickets, 0));
			info.ticket_list.Add(Ticket(Define.TicketType.Ticket_Garmun, GuildWarRecordOf(user).Tickets, 0));
		}

		private static int GuildRaidPhase(DayOfWeek day)
		{
			return day == DayOfWeek.Monday || day == DayOfWeek.Tuesday ? 1 : day == DayOfWeek.Wednesday || day == DayOfWeek.Thursday ? 2 : 3;
		}

		private List<GuildRecord> GuildRaidRanking()
		{
			List<GuildRecord> guilds = new List<GuildRecord>(Guilds.Values).FindAll(guild => guild.RaidDamage > 0);
			guilds.Sort((a, b) => a.RaidDamage != b.RaidDamage ? b.RaidDamage.CompareTo(a.RaidDamage) : a.Uid.CompareTo(b.Uid));
			return guilds;
		}

		private Common.ItemInfo RaidHeroOf(UserAccount user, int heroUid)
		{
			Common.ItemInfo info = new Common.ItemInfo();
			Common.HeroInfo hero = user.Heroes.Find(h => h.uid == heroUid);
			if (hero == null)
				return info;
			info.item_uid = PvpUidBase * user.Uid + hero.uid;
			info.item_id = hero.hero_index;
			info.item_cnt = 1;
			info.level = hero.level;
			info.enchant_lv = hero.enchant_lv;
			info.trans_lv = hero.trans_lv;
			info.is_character = true;
			return info;
		}

		private Common.RaidMemberInfo RaidMemberOf(UserAccount user, int rank)
		{
			GuildRaidRecord record = GuildRaidRecordOf(user);
			Common.RaidMemberInfo member = new Common.RaidMemberInfo();
			member.member_uid = user.Uid;
			member.nick_name = user.Nickname;
			member.raid_team = new Common.TeamInfo();
			foreach (int uid in record.Team)
				member.raid_team.hero_info.Add(RaidHeroOf(user, uid));
			member.raid_cnt = record.Count;
			member.total_damage = record.Damage;
			member.raid_hero = RaidHeroOf(user, record.MercenaryUid);
			member.level = user.Level;
			member.rank = rank;
			return member;
		}

		[Answers(Protocol.name.GUILD_RAID_INFO)]
		private Result.tag GuildRaidInfo(UserAccount user, Req req, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.INVALID_GUILD_INFO;
			GuildRaidRecord record = GuildRaidRecordOf(user);
			ack.guild_raid_info = new Packet.GuildRaidInfo.Ack();
			ack.guild_raid_info.guild_damage = guild.RaidDamage;
			ack.guild_raid_info.guild_raid_rank = GuildRaidRanking().IndexOf(guild) + 1;
			ack.guild_raid_info.guild_total_cnt = Guilds.Count;
			ack.guild_raid_info.win_guild_name = string.Empty;
			ack.guild_raid_info.raid_hero = RaidHeroOf(user, record.MercenaryUid);
			ack.guild_raid_info.support_cnt = record.SupportCount;
			ack.guild_raid_info.use_hero_gruop.AddRange(record.UsedGroups);
			ack.guild_raid_info.my_damage = record.Damage;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_MEMBER_RAID_INFO)]
		private Result.tag GuildMemberRaidInfo(UserAccount user, Req req, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.RAID_GUILD_MEMBER;
			ack.guild_member_raid_info = new Packet.GuildMemberRaidInfo.Ack();
			foreach (UserAccount member in guild.Members)
				ack.guild_member_raid_info.raid_member_list.Add(RaidMemberOf(member, 0));
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_RAID_RANK)]
		private Result.tag GuildRaidRank(UserAccount user, Req req, Ack ack)
		{
			List<GuildRecord> ranking = GuildRaidRanking();
			ack.guild_raid_rank = new Packet.GuildRaidRank.Ack();
			for (int i = 0; i < ranking.Count; i++)
			{
				Common.RaidGuildInfo info = new Common.RaidGuildInfo();
				info.guild_uid = ranking[i].Uid;
				info.guild_name = ranking[i].Name;
				info.symbol_id = ranking[i].SymbolId;
				info.mark_id = ranking[i].MarkId;
				info.rank = i + 1;
				info.total_damage = ranking[i].RaidDamage;
				info.exp = ranking[i].Exp;
				info.member_cnt = ranking[i].Members.Count;
				ack.guild_raid_rank.guild_list.Add(info);
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_RAID_DAMAGE_RANK)]
		private Result.tag GuildRaidDamageRank(UserAccount user, Req req, Ack ack)
		{
			List<UserAccount> ranking = m_accounts.All().FindAll(account => GuildRaidRecordOf(account).Damage > 0);
			ranking.Sort((a, b) => GuildRaidRecordOf(a).Damage != GuildRaidRecordOf(b).Damage ? GuildRaidRecordOf(b).Damage.CompareTo(GuildRaidRecordOf(a).Damage) : a.Uid.CompareTo(b.Uid));
			ack.guild_raid_damage_rank = new Packet.GuildRaidDamageRank.Ack();
			for (int i = 0; i < ranking.Count; i++)
				ack.guild_raid_damage_rank.raid_member_list.Add(RaidMemberOf(ranking[i], i + 1));
			ack.guild_raid_damage_rank.my_raid_info = RaidMemberOf(user, ranking.IndexOf(user) + 1);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_RAID_START)]
		private Result.tag GuildRaidStart(UserAccount user, Req req, Ack ack)
		{
			Packet.GuildRaidStart.Req start = req.guild_raid_start;
			if (start == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.DATA_NOT_FOUND;
			GuildRaidRecord record = GuildRaidRecordOf(user);
			if (record.Tickets <= 0)
				return Result.tag.TICKET_LACK;
			if (guild.RaidDamage >= GuildRaidMaxHp)
				return Result.tag.GUILD_RAID_WAIT_BOSS;
			List<int> heroes = start.hero_uids.FindAll(uid => uid != 0);
			List<int> groups = new List<int>(start.add_group_id);
			foreach (int uid in heroes)
			{
				Common.HeroInfo hero = user.Heroes.Find(h => h.uid == uid);
				JsonElement? row = hero == null ? null : Tables.Row("CharDataDic", hero.hero_index);
				if (row == null)
					return Result.tag.DATA_NOT_FOUND;
				groups.Add(row.Value.GetProperty("groupIndex").GetInt32());
			}
			List<UserAccount> helpers = new List<UserAccount>();
			foreach (int memberUid in start.help_member_uids)
			{
				UserAccount helper = guild.Members.Find(member => member.Uid == memberUid && member != user);
				if (helper == null || GuildRaidRecordOf(helper).MercenaryUid == 0)
					return Result.tag.DATA_NOT_FOUND;
				helpers.Add(helper);
			}
			if (heroes.Count == 0 || groups.Exists(group => record.UsedGroups.Contains(group)))
				return Result.tag.DATA_NOT_FOUND;
			record.Tickets--;
			record.Fighting = true;
			record.UsedGroups.AddRange(groups);
			record.Team.Clear();
			record.Team.AddRange(heroes);
			foreach (UserAccount helper in helpers)
				GuildRaidRecordOf(helper).SupportCount++;
			ack.guild_raid_start = new Packet.GuildRaidStart.Ack();
			ack.guild_raid_start.total_damage = guild.RaidDamage;
			ack.guild_raid_start.cur_page = GuildRaidPhase(DateTime.Now.DayOfWeek);
			return Result.tag.SUCCESS;
		}

		private int GuildRaidReward(long damage)
		{
			int need = -1;
			int points = 0;
			foreach (JsonElement row in Tables.Rows("GuildRaidRewardDic"))
			{
				if (damage >= row.GetProperty("needDamage").GetInt32() && row.GetProperty("needDamage").GetInt32() > need)
				{
					need = row.GetProperty("needDamage").GetInt32();
					points = row.GetProperty("rewardGuildPoint").GetInt32();
				}
			}
			return points;
		}

		[Answers(Protocol.name.GUILD_RAID_END)]
		private Result.tag GuildRaidEnd(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_raid_end == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			GuildRaidRecord record = GuildRaidRecordOf(user);
			if (guild == null || !record.Fighting)
				return Result.tag.LAST_PLAY_ID_NOT_MATCH;
			record.Fighting = false;
			long damage = Math.Max(0, Math.Min(req.guild_raid_end.boss_damage, GuildRaidMaxHp - guild.RaidDamage));
			guild.RaidDamage += damage;
			record.Damage += damage;
			record.Count++;
			int coin = GuildRaidReward(damage);
			user.GuildCoin += coin;
			ack.guild_raid_end = new Packet.GuildRaidEnd.Ack();
			ack.guild_raid_end.total_damage = guild.RaidDamage;
			ack.guild_raid_end.guild_rank = GuildRaidRanking().IndexOf(guild) + 1;
			ack.guild_raid_end.reward_guild_coin = coin;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_RAID_HERO_ADD)]
		private Result.tag GuildRaidHeroAdd(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_raid_hero_add == null)
				return Result.tag.FIELD_MISSING;
			if (GuildOf(user) == null)
				return Result.tag.RAID_GUILD_MEMBER;
			GuildRaidRecord record = GuildRaidRecordOf(user);
			if (record.MercenaryUid != 0)
				return Result.tag.RAID_TEAM_ADD_ERROR;
			if (user.Heroes.Find(h => h.uid == req.guild_raid_hero_add.add_hero_uid) == null)
				return Result.tag.RAID_GUILD_HELPER_ERROR;
			record.MercenaryUid = req.guild_raid_hero_add.add_hero_uid;
			record.SupportCount = 0;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_RAID_HERO_REWARD)]
		private Result.tag GuildRaidHeroReward(UserAccount user, Req req, Ack ack)
		{
			GuildRaidRecord record = GuildRaidRecordOf(user);
			Common.HeroInfo hero = user.Heroes.Find(h => h.uid == record.MercenaryUid);
			if (GuildOf(user) == null || hero == null)
				return Result.tag.RAID_GUILD_MEMBER;
			ulong money = (ulong)(Tables.Row("CharDataDic", hero.hero_index).Value.GetProperty("value").GetInt32() * hero.level * 30 * record.SupportCount);
			if (money > 0)
				PlacePost(user, GoldItem, (int)money, "Guild", "guild raid mercenary", 7 * 24 * 3600);
			record.MercenaryUid = 0;
			record.SupportCount = 0;
			ack.guild_raid_hero_reward = new Packet.GuildRaidHeorReward.Ack();
			ack.guild_raid_hero_reward.reward_money = money;
			return Result.tag.SUCCESS;
		}
	}
}
