// Stands in for the game's servers: the game server's guild battle (guilds whose members set guild battle teams are matched for the day, the defence positions the master saves, fights against the other guild's defenders scored as DungeonManager_GarmunPVP counts them, the day's fights, the battles' results and the guilds' rank).
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class GuildBattleDay
	{
		public GuildRecord Target;
		public int Points;
		public readonly Dictionary<int, int> Lives = new Dictionary<int, int>();
		public readonly HashSet<int> Fighting = new HashSet<int>();
		public readonly Dictionary<UserAccount, int> MemberPoints = new Dictionary<UserAccount, int>();
		public readonly List<Common.GuildBattleCombatLog> Logs = new List<Common.GuildBattleCombatLog>();
	}

	public sealed class GuildWarRecord
	{
		public int Tickets;
		public DateTime Day;
		public GuildRecord FightingGuild;
		public int FightingPos;
	}

	public sealed partial class GuildRecord
	{
		public int[] BattlePositions;
		public long BattleSeasonPoint;
		public readonly SortedDictionary<DateTime, GuildBattleDay> BattleDays = new SortedDictionary<DateTime, GuildBattleDay>();
	}

	public sealed partial class GameServer
	{
		public const int GuildBattleTeam1 = 6;
		public const int GuildBattleTeam2 = 7;
		public const int GuildBattlePositions = 30;
		public const int GuildBattleLives = 3;
		public const int GuildBattleFrontLine = 26;
		public const int GuildBattleStageBase = 9000;
		public int GuildBattleTicketsPerDay = 3;

		public readonly Dictionary<string, GuildWarRecord> GuildWarRecords = new Dictionary<string, GuildWarRecord>();

		public GuildWarRecord GuildWarRecordOf(UserAccount user)
		{
			GuildWarRecord record;
			if (!GuildWarRecords.TryGetValue(user.Token, out record))
				GuildWarRecords[user.Token] = record = new GuildWarRecord();
			DateTime today = UserAccount.ServerDay(DateTime.UtcNow);
			if (record.Day != today)
			{
				record.Day = today;
				record.Tickets = GuildBattleTicketsPerDay;
				record.FightingGuild = null;
			}
			return record;
		}

		private static bool HasGuildBattleTeam(UserAccount user)
		{
			Common.MyTeamInfo team;
			return user.Teams.TryGetValue(GuildBattleTeam1, out team) && team.hero_list.Exists(uid => uid != 0);
		}

		private static bool InGuildBattle(GuildRecord guild)
		{
			return guild.Members.Exists(HasGuildBattleTeam);
		}

		private GuildBattleDay GuildBattleToday(GuildRecord guild)
		{
			DateTime today = UserAccount.ServerDay(DateTime.UtcNow);
			GuildBattleDay day;
			if (!guild.BattleDays.TryGetValue(today, out day))
				guild.BattleDays[today] = day = new GuildBattleDay();
			if (day.Target != null || !InGuildBattle(guild))
				return day;
			foreach (GuildRecord other in Guilds.Values)
			{
				GuildBattleDay otherDay;
				if (other == guild || !InGuildBattle(other) || (other.BattleDays.TryGetValue(today, out otherDay) && otherDay.Target != null))
					continue;
				if (!other.BattleDays.TryGetValue(today, out otherDay))
					other.BattleDays[today] = otherDay = new GuildBattleDay();
				day.Target = other;
				otherDay.Target = guild;
				break;
			}
			return day;
		}

		private int[] GuildBattlePositionsOf(GuildRecord guild)
		{
			int[] positions = new int[GuildBattlePositions];
			if (guild.BattlePositions == null)
			{
				positions[0] = guild.Master.Uid;
				int next = 1;
				foreach (UserAccount member in guild.Members)
				{
					if (member != guild.Master && next < positions.Length)
						positions[next++] = member.Uid;
				}
				return positions;
			}
			for (int i = 0; i < positions.Length; i++)
				positions[i] = guild.Members.Exists(member => member.Uid == guild.BattlePositions[i]) ? guild.BattlePositions[i] : 0;
			return positions;
		}

		private Common.TeamInfo GuildBattleTeamInfo(UserAccount user, int teamIdx)
		{
			Common.TeamInfo info = new Common.TeamInfo();
			Common.MyTeamInfo team;
			if (!user.Teams.TryGetValue(teamIdx, out team))
				return info;
			info.reader_uid = team.leader_uid == 0 ? 0 : PvpUidBase * user.Uid + team.leader_uid;
			foreach (int uid in team.hero_list)
				info.hero_info.Add(RaidHeroOf(user, uid));
			return info;
		}

		private Common.GuildBattleTeam GuildBattleTeamOf(UserAccount user)
		{
			Common.GuildBattleTeam team = new Common.GuildBattleTeam();
			team.guild_battle_hero_list.Add(GuildBattleTeamInfo(user, GuildBattleTeam1));
			team.guild_battle_hero_list.Add(GuildBattleTeamInfo(user, GuildBattleTeam2));
			return team;
		}

		private Common.ItemInfo GuildBattleLeaderOf(UserAccount user)
		{
			Common.MyTeamInfo team;
			return user != null && user.Teams.TryGetValue(GuildBattleTeam1, out team) ? RaidHeroOf(user, team.leader_uid) : new Common.ItemInfo();
		}

		private UserAccount GuildBattleDefender(GuildRecord guild, int pos)
		{
			int uid = pos < 1 || pos > GuildBattlePositions ? 0 : GuildBattlePositionsOf(guild)[pos - 1];
			return uid == 0 ? null : guild.Members.Find(member => member.Uid == uid);
		}

		private static int GuildBattleLife(GuildBattleDay day, int pos)
		{
			int life;
			return day.Lives.TryGetValue(pos, out life) ? life : GuildBattleLives;
		}

		private bool GuildBattleAttackable(GuildBattleDay day, int pos)
		{
			if (pos > GuildBattleFrontLine)
				return true;
			foreach (KeyValuePair<int, int> life in day.Lives)
			{
				JsonElement? format = life.Value == 0 ? Tables.Row("GuildWarFormatDic", life.Key) : null;
				if (format != null && format.Value.GetProperty("BattlePosition")[pos - 1].GetInt32() == 1)
					return true;
			}
			return false;
		}

		private Common.GuildBattleMember GuildBattleMemberAt(GuildRecord guild, GuildBattleDay day, int pos)
		{
			UserAccount account = GuildBattleDefender(guild, pos);
			int points;
			Common.GuildBattleMember member = new Common.GuildBattleMember();
			member.user_id = account == null ? 0 : account.Uid;
			member.user_name = account == null ? string.Empty : account.Nickname;
			member.leader_info = GuildBattleLeaderOf(account);
			member.battle_flag = day.Fighting.Contains(pos);
			member.user_hp = GuildBattleLife(day, pos);
			member.user_pos = pos;
			member.daily_point = account != null && day.MemberPoints.TryGetValue(account, out points) ? points : 0;
			return member;
		}

		private List<GuildRecord> GuildBattleRanking()
		{
			List<GuildRecord> guilds = new List<GuildRecord>(Guilds.Values).FindAll(guild => InGuildBattle(guild) || guild.BattleSeasonPoint != 0);
			guilds.Sort((a, b) => a.BattleSeasonPoint != b.BattleSeasonPoint ? b.BattleSeasonPoint.CompareTo(a.BattleSeasonPoint) : a.Uid.CompareTo(b.Uid));
			return guilds;
		}

		private static int GuildBattleWinStatus(DateTime key, GuildBattleDay day)
		{
			GuildBattleDay targetDay;
			if (day.Target == null || !day.Target.BattleDays.TryGetValue(key, out targetDay))
				return -1;
			return day.Points > targetDay.Points ? 1 : day.Points < targetDay.Points ? 2 : 0;
		}

		// the points of the month's matched battle days, and the guild's rank among the guilds that fought that month
		private static int GuildBattleSeasonScore(GuildRecord guild, DateTime month)
		{
			int score = 0;
			foreach (KeyValuePair<DateTime, GuildBattleDay> day in guild.BattleDays)
				score += day.Key.Year == month.Year && day.Key.Month == month.Month && day.Value.Target != null ? day.Value.Points : 0;
			return score;
		}

		private static bool FoughtInSeason(GuildRecord guild, DateTime month)
		{
			foreach (KeyValuePair<DateTime, GuildBattleDay> day in guild.BattleDays)
			{
				if (day.Key.Year == month.Year && day.Key.Month == month.Month && day.Value.Target != null)
					return true;
			}
			return false;
		}

		private int GuildBattleSeasonRank(GuildRecord guild, DateTime month)
		{
			if (!FoughtInSeason(guild, month))
				return 0;
			int score = GuildBattleSeasonScore(guild, month), rank = 1;
			foreach (GuildRecord other in Guilds.Values)
			{
				int otherScore = GuildBattleSeasonScore(other, month);
				if (other != guild && FoughtInSeason(other, month) && (otherScore > score || (otherScore == score && other.Uid < guild.Uid)))
					rank++;
			}
			return rank;
		}

		private Common.GuildBattleRecord GuildBattleRecordFor(GuildRecord guild)
		{
			Common.GuildBattleRecord record = new Common.GuildBattleRecord();
			record.guild_name = string.Empty;
			record.master_nick = string.Empty;
			if (guild == null)
				return record;
			record.guild_uid = guild.Uid;
			record.guild_name = guild.Name;
			record.master_nick = guild.Master.Nickname;
			record.mark_id = guild.MarkId;
			record.symbol_id = guild.SymbolId;
			record.guild_member_count = guild.Members.Count;
			DateTime today = UserAccount.ServerDay(DateTime.UtcNow);
			foreach (KeyValuePair<DateTime, GuildBattleDay> day in guild.BattleDays)
			{
				int status = day.Key < today ? GuildBattleWinStatus(day.Key, day.Value) : -1;
				record.guild_win += status == 1 ? 1 : 0;
				record.guild_lose += status == 2 ? 1 : 0;
				record.guild_draw += status == 0 ? 1 : 0;
			}
			record.guild_point = guild.BattleSeasonPoint;
			record.guild_rank = GuildBattleRanking().IndexOf(guild) + 1;
			record.guild_daily_point = GuildBattleToday(guild).Points;
			record.guild_exp = guild.Exp;
			return record;
		}

		[Answers(Protocol.name.GUILD_BATTLE_INFO)]
		private Result.tag GuildBattleInfo(UserAccount user, Req req, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (!InGuildBattle(guild))
				return Result.tag.INVALID_GUILD_BATTLE_TEAM;
			ack.guild_battle_info = new Packet.GuildBattleInfo.Ack();
			ack.guild_battle_info.user_guild_info = GuildBattleRecordFor(guild);
			ack.guild_battle_info.target_guild_info = GuildBattleRecordFor(GuildBattleToday(guild).Target);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_BATTLE_ENTER)]
		private Result.tag GuildBattleEnter(UserAccount user, Req req, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null || !InGuildBattle(guild))
				return Result.tag.INVALID_GUILD_BATTLE_TEAM;
			GuildBattleDay day = GuildBattleToday(guild);
			if (day.Target == null)
				return Result.tag.GUILD_CONTENTS_TIME_ERROR;
			GuildBattleDay targetDay = GuildBattleToday(day.Target);
			ack.guild_battle_enter = new Packet.GuildBattleEnter.Ack();
			for (int pos = 1; pos <= GuildBattlePositions; pos++)
			{
				ack.guild_battle_enter.user_guild_member_info.Add(GuildBattleMemberAt(guild, day, pos));
				ack.guild_battle_enter.target_guild_member_info.Add(GuildBattleMemberAt(day.Target, targetDay, pos));
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GET_GUILD_BATTLE_POSITION)]
		private Result.tag GetGuildBattlePosition(UserAccount user, Req req, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			ack.get_guild_battle_position = new Packet.GetGuildBattlePosition.Ack();
			foreach (UserAccount member in guild.Members)
			{
				Common.GuildBattlePosition position = new Common.GuildBattlePosition();
				position.battle_team = GuildBattleTeamOf(member);
				position.member_name = member.Nickname;
				position.member_lv = member.Level;
				position.member_leader = GuildBattleLeaderOf(member);
				position.user_id = member.Uid;
				ack.get_guild_battle_position.member_info.Add(position);
			}
			ack.get_guild_battle_position.position_list.AddRange(GuildBattlePositionsOf(guild));
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.SAVE_GUILD_BATTLE_POSITION)]
		private Result.tag SaveGuildBattlePosition(UserAccount user, Req req, Ack ack)
		{
			if (req.save_guild_battle_position == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (guild.Master != user)
				return Result.tag.GUILD_GRADE_ERROR;
			List<int> list = req.save_guild_battle_position.position_list;
			if (list.Count > GuildBattlePositions || list.Exists(uid => uid != 0 && (!guild.Members.Exists(member => member.Uid == uid) || list.FindAll(other => other == uid).Count > 1)))
				return Result.tag.INVALID_GUILD_BATTLE_POSITION;
			guild.BattlePositions = new int[GuildBattlePositions];
			list.CopyTo(guild.BattlePositions);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO)]
		private Result.tag GuildBattleMemberCombatInfo(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_battle_member_combat_info == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			GuildRecord target = GuildBattleToday(guild).Target;
			int uid = req.guild_battle_member_combat_info.target_uid;
			UserAccount member = guild.Members.Find(account => account.Uid == uid) ?? (target == null ? null : target.Members.Find(account => account.Uid == uid));
			if (member == null)
				return Result.tag.INVALID_GUILD_BATTLE_TARGET_UID;
			ack.guild_battle_member_combat_info = new Packet.GuildBattleMemberCombatInfo.Ack();
			ack.guild_battle_member_combat_info.target_team_list = GuildBattleTeamOf(member);
			return Result.tag.SUCCESS;
		}

		private int GuildBattleKillPoints(int pos)
		{
			return (pos == 1 ? 100 : 0) + 20;
		}

		private void AddGuildBattlePoints(GuildRecord guild, GuildBattleDay day, UserAccount member, int points)
		{
			int current;
			day.MemberPoints.TryGetValue(member, out current);
			day.MemberPoints[member] = current + points;
			day.Points += points;
			guild.BattleSeasonPoint += points;
		}

		[Answers(Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_START)]
		private Result.tag GuildBattleMemberCombatStart(UserAccount user, Req req, Ack ack)
		{
			Packet.GuildBattleMemberCombatStart.Req start = req.guild_battle_member_combat_start;
			if (start == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null || !HasGuildBattleTeam(user))
				return Result.tag.INVALID_GUILD_BATTLE_TEAM;
			GuildBattleDay day = GuildBattleToday(guild);
			if (day.Target == null || day.Target.Uid != start.target_guild_uid || start.target_pos < 1 || start.target_pos > GuildBattlePositions)
				return Result.tag.INVALID_GUILD_BATTLE_TARGET_UID;
			GuildBattleDay targetDay = GuildBattleToday(day.Target);
			if (GuildBattleLife(targetDay, start.target_pos) == 0)
				return Result.tag.GUILD_BATTLE_TARGET_HP_ZERO;
			if (!GuildBattleAttackable(targetDay, start.target_pos))
				return Result.tag.INVALID_GUILD_BATTLE_TARGET_UID;
			if (targetDay.Fighting.Contains(start.target_pos))
				return Result.tag.GUILD_BATTLE_TARGET_COMBAT;
			GuildWarRecord record = GuildWarRecordOf(user);
			if (record.Tickets <= 0)
				return Result.tag.TICKET_LACK;
			record.Tickets--;
			ack.guild_battle_member_combat_start = new Packet.GuildBattleMemberCombatStart.Ack();
			ack.guild_battle_member_combat_start.target_pos = start.target_pos;
			if (GuildBattleDefender(day.Target, start.target_pos) == null)
			{
				int points = GuildBattleKillPoints(start.target_pos);
				targetDay.Lives[start.target_pos] = 0;
				AddGuildBattlePoints(guild, day, user, points);
				ack.guild_battle_member_combat_start.daily_point = points;
				return Result.tag.SUCCESS;
			}
			targetDay.Fighting.Add(start.target_pos);
			record.FightingGuild = day.Target;
			record.FightingPos = start.target_pos;
			ack.guild_battle_member_combat_start.target_hp = GuildBattleLife(targetDay, start.target_pos);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_END)]
		private Result.tag GuildBattleMemberCombatEnd(UserAccount user, Req req, Ack ack)
		{
			Packet.GuildBattleMemberCombatEnd.Req end = req.guild_battle_member_combat_end;
			if (end == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			GuildWarRecord record = GuildWarRecordOf(user);
			if (guild == null || record.FightingGuild == null || record.FightingGuild.Uid != end.target_guild_uid || record.FightingPos != end.target_pos)
				return Result.tag.INVALID_GUILD_BATTLE_TARGET_UID;
			GuildRecord target = record.FightingGuild;
			record.FightingGuild = null;
			GuildBattleDay day = GuildBattleToday(guild);
			GuildBattleDay targetDay = GuildBattleToday(target);
			targetDay.Fighting.Remove(end.target_pos);
			int life = GuildBattleLife(targetDay, end.target_pos);
			int after = end.combat_end_flag ? 0 : life - 1;
			int points = (after < 1 ? GuildBattleKillPoints(end.target_pos) : 0) + (end.combat_end_flag ? 2 : -2);
			targetDay.Lives[end.target_pos] = Math.Max(0, after);
			AddGuildBattlePoints(guild, day, user, points);
			UserAccount defender = GuildBattleDefender(target, end.target_pos);
			Common.GuildBattleCombatLog log = new Common.GuildBattleCombatLog();
			log.member_name = user.Nickname;
			log.member_lv = user.Level;
			log.member_leader = GuildBattleLeaderOf(user);
			log.target_name = defender == null ? string.Empty : defender.Nickname;
			log.target_lv = defender == null ? 1 : defender.Level;
			log.target_leader = GuildBattleLeaderOf(defender);
			log.win_falg = end.combat_end_flag;
			log.position = end.target_pos;
			log.member_id = user.Uid;
			log.target_id = defender == null ? 0 : defender.Uid;
			day.Logs.Add(log);
			ack.guild_battle_member_combat_end = new Packet.GuildBattleMemberCombatEnd.Ack();
			ack.guild_battle_member_combat_end.combat_end_flag = end.combat_end_flag;
			ack.guild_battle_member_combat_end.daily_point = points;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_BATTLE_DAILY_LOG)]
		private Result.tag GuildBattleDailyLog(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_battle_daily_log == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			GuildRecord target = GuildBattleToday(guild).Target;
			GuildRecord logged = req.guild_battle_daily_log.guild_uid == guild.Uid ? guild : target != null && req.guild_battle_daily_log.guild_uid == target.Uid ? target : null;
			if (logged == null)
				return Result.tag.INVALID_GUILD_INFO;
			ack.guild_battle_daily_log = new Packet.GuildBattleDailyLog.Ack();
			ack.guild_battle_daily_log.battle_log.AddRange(GuildBattleToday(logged).Logs);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_BATTLE_LOG)]
		private Result.tag GuildBattleLog(UserAccount user, Req req, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			GuildBattleToday(guild);
			ack.guild_battle_log = new Packet.GuildBattleLog.Ack();
			foreach (KeyValuePair<DateTime, GuildBattleDay> day in guild.BattleDays)
			{
				GuildRecord target = day.Value.Target;
				GuildBattleDay targetDay;
				if (target == null || !target.BattleDays.TryGetValue(day.Key, out targetDay))
					continue;
				Common.GuildBattleLog log = new Common.GuildBattleLog();
				log.guild_point = day.Value.Points;
				log.target_guild_uid = target.Uid;
				log.target_guild_name = target.Name;
				log.target_exp = target.Exp;
				log.target_point = targetDay.Points;
				log.target_member_cnt = target.Members.Count;
				log.target_symbol_id = target.SymbolId;
				log.target_mark_id = target.MarkId;
				log.win_status = GuildBattleWinStatus(day.Key, day.Value);
				ack.guild_battle_log.battle_log.Add(log);
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_BATTLE_RANK)]
		private Result.tag GuildBattleRank(UserAccount user, Req req, Ack ack)
		{
			List<GuildRecord> ranking = GuildBattleRanking();
			ack.guild_battle_rank = new Packet.GuildBattleRank.Ack();
			for (int i = 0; i < ranking.Count; i++)
			{
				Common.RaidGuildInfo info = new Common.RaidGuildInfo();
				info.guild_uid = ranking[i].Uid;
				info.guild_name = ranking[i].Name;
				info.symbol_id = ranking[i].SymbolId;
				info.mark_id = ranking[i].MarkId;
				info.rank = i + 1;
				info.total_damage = ranking[i].BattleSeasonPoint;
				info.exp = ranking[i].Exp;
				info.member_cnt = ranking[i].Members.Count;
				ack.guild_battle_rank.guild_list.Add(info);
			}
			return Result.tag.SUCCESS;
		}
	}
}
