// Stands in for the game's servers: the game server's guilds (Garmun), created for gold by a guildless player who becomes their master, listed, joined and accepted.
using System;
using System.Collections.Generic;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GuildRecord
	{
		public int Uid;
		public string Name;
		public string Message;
		public int SymbolId;
		public int MarkId;
		public int JoinOption;
		public UserAccount Master;
		public readonly List<UserAccount> Members = new List<UserAccount>();
		public readonly List<UserAccount> Waiting = new List<UserAccount>();
	}

	public sealed partial class GameServer
	{
		// the gold CREATE_GUILD spends, as the client's NobDefine.Constant.CREATE_GARMUN_PRICE shows it
		public const int CreateGuildPrice = 100000;
		// CHECK_JOIN_GUILD's grade of a player whose request waits for the master
		public const int WaitingGrade = 10;
		public const int MasterGrade = 1;
		public const int MemberGrade = 4;

		public readonly Dictionary<int, GuildRecord> Guilds = new Dictionary<int, GuildRecord>();

		private GuildRecord GuildOf(UserAccount user)
		{
			GuildRecord guild;
			return Guilds.TryGetValue(user.GuildUid, out guild) ? guild : null;
		}

		private GuildRecord WaitedGuild(UserAccount user)
		{
			foreach (GuildRecord guild in Guilds.Values)
			{
				if (guild.Waiting.Contains(user))
					return guild;
			}
			return null;
		}

		private bool GuildNameTaken(string name)
		{
			foreach (GuildRecord guild in Guilds.Values)
			{
				if (guild.Name == name)
					return true;
			}
			return false;
		}

		private Result.tag CheckJoinGuild(UserAccount user, Ack ack)
		{
			ack.check_join_guild = new Packet.CheckJoinGuild.Ack();
			GuildRecord guild = GuildOf(user);
			GuildRecord waited = WaitedGuild(user);
			if (guild != null)
			{
				ack.check_join_guild.guild_uid = guild.Uid;
				ack.check_join_guild.guild_grade = GradeOf(guild, user);
			}
			else if (waited != null)
			{
				ack.check_join_guild.guild_uid = waited.Uid;
				ack.check_join_guild.guild_grade = WaitingGrade;
			}
			return Result.tag.SUCCESS;
		}

		private Result.tag GuildNameCheck(Req req)
		{
			if (req.guild_name_check == null || string.IsNullOrEmpty(req.guild_name_check.guild_name))
				return Result.tag.FIELD_MISSING;
			return GuildNameTaken(req.guild_name_check.guild_name) ? Result.tag.EXIST_GUILD_NAME : Result.tag.SUCCESS;
		}

		private Result.tag CreateGuild(UserAccount user, Req req, Ack ack)
		{
			if (req.create_guild == null || string.IsNullOrEmpty(req.create_guild.guild_name))
				return Result.tag.FIELD_MISSING;
			if (GuildOf(user) != null)
				return Result.tag.GUILD_JOIN_MEMBER;
			if (GuildNameTaken(req.create_guild.guild_name))
				return Result.tag.EXIST_GUILD_NAME;
			if (user.Gold < CreateGuildPrice)
				return Result.tag.MONEY_LACK;
			GuildRecord waited = WaitedGuild(user);
			if (waited != null)
				waited.Waiting.Remove(user);
			GuildRecord guild = new GuildRecord();
			guild.Uid = ++m_lastGuildUid;
			guild.Name = req.create_guild.guild_name;
			guild.Message = req.create_guild.guild_msg ?? string.Empty;
			guild.SymbolId = req.create_guild.symbol_id;
			guild.MarkId = req.create_guild.mark_id;
			guild.JoinOption = req.create_guild.join_option;
			guild.Master = user;
			guild.Members.Add(user);
			Guilds.Add(guild.Uid, guild);
			user.Gold -= CreateGuildPrice;
			user.GuildUid = guild.Uid;
			user.GuildName = guild.Name;
			ack.create_guild = new Packet.CreateGuild.Ack();
			ack.create_guild.use_money = CreateGuildPrice;
			return Result.tag.SUCCESS;
		}

		private Common.GuildInfo GuildInfoOf(GuildRecord guild)
		{
			Common.GuildInfo info = new Common.GuildInfo();
			info.guild_uid = guild.Uid;
			info.guild_name = guild.Name;
			info.symbol_id = guild.SymbolId;
			info.mark_id = guild.MarkId;
			info.join_option = guild.JoinOption;
			info.exp = guild.Exp;
			info.level = GuildLevelOf(guild.Exp);
			info.attend_cnt = AttendanceOn(guild, UserAccount.ServerDay(DateTime.UtcNow));
			info.yester_attend = AttendanceOn(guild, UserAccount.ServerDay(DateTime.UtcNow).AddDays(-1));
			info.member_cnt = guild.Members.Count;
			info.master_nick = guild.Master.Nickname;
			info.msg = guild.Message;
			info.notify = guild.Notify;
			return info;
		}

		private Result.tag GuildList(Ack ack)
		{
			ack.guild_list = new Packet.GuildList.Ack();
			foreach (GuildRecord guild in Guilds.Values)
				ack.guild_list.guild_info.Add(GuildInfoOf(guild));
			return Result.tag.SUCCESS;
		}

		private static Common.GuildMember MemberOf(UserAccount user, int grade)
		{
			Common.GuildMember member = new Common.GuildMember();
			member.member_uid = user.Uid;
			member.member_nick = user.Nickname;
			member.grade = grade;
			member.msg = string.Empty;
			member.level = user.Level;
			member.last_login = (int)(DateTime.UtcNow - user.LastLogin).TotalSeconds;
			member.leader_info = new Common.ItemInfo();
			Common.MyTeamInfo team;
			if (user.Teams.TryGetValue(Accounts.MainTeam, out team))
			{
				Common.HeroInfo leader = user.Heroes.Find(hero => hero.uid == team.leader_uid);
				if (leader != null)
				{
					member.leader_info.item_uid = leader.uid;
					member.leader_info.item_id = leader.hero_index;
					member.leader_info.level = leader.level;
				}
			}
			return member;
		}

		private Result.tag GuildMembers(UserAccount user, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			ack.get_guild_member = new Packet.GetGuildMember.Ack();
			foreach (UserAccount member in guild.Members)
				ack.get_guild_member.guild_member.Add(GuildMemberOf(guild, member));
			foreach (UserAccount waiting in guild.Waiting)
				ack.get_guild_member.guild_member.Add(MemberOf(waiting, WaitingGrade));
			return Result.tag.SUCCESS;
		}

		private Result.tag GuildJoin(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_join == null)
				return Result.tag.FIELD_MISSING;
			if (GuildOf(user) != null)
				return Result.tag.GUILD_JOIN_MEMBER;
			GuildRecord waited = WaitedGuild(user);
			GuildRecord guild;
			if (!Guilds.TryGetValue(req.guild_join.guild_uid, out guild))
				return Result.tag.INVALID_GUILD_INFO;
			if (waited != null)
				waited.Waiting.Remove(user);
			ack.guild_join = new Packet.GuildJoin.Ack();
			if (guild.JoinOption == 1)
			{
				guild.Members.Add(user);
				user.GuildUid = guild.Uid;
				user.GuildName = guild.Name;
				ack.guild_join.join_flag = true;
				AddNews(guild, NewsJoin, user, MemberGrade);
			}
			else
				guild.Waiting.Add(user);
			return Result.tag.SUCCESS;
		}

		// the client's cancel of the request that waits
		private Result.tag GuildWaitCancel(UserAccount user)
		{
			GuildRecord waited = WaitedGuild(user);
			if (waited == null)
				return Result.tag.ALREADY_GUILD_QUIT;
			waited.Waiting.Remove(user);
			return Result.tag.SUCCESS;
		}

		private Result.tag GuildAccept(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_accept == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null || guild.Master != user)
				return Result.tag.GUILD_GRADE_ERROR;
			UserAccount joiner = guild.Waiting.Find(waiting => waiting.Uid == req.guild_accept.member_uid);
			if (joiner == null || GuildOf(joiner) != null)
				return Result.tag.JOIN_GUILD_INVALID;
			guild.Waiting.Remove(joiner);
			guild.Members.Add(joiner);
			joiner.GuildUid = guild.Uid;
			joiner.GuildName = guild.Name;
			AddNews(guild, NewsJoin, joiner, MemberGrade);
			ack.guild_accept = new Packet.GuildAccept.Ack();
			return Result.tag.SUCCESS;
		}
	}
}
