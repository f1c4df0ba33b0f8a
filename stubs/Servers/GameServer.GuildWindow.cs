// Stands in for the game's servers: the game server's guild window (Garmun): the guild's information, news and attendance, its members' grades and messages, the master's and sub-masters' management, leaving and search.
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GuildRecord
	{
		public string Notify = string.Empty;
		public int Exp;
		public readonly Dictionary<UserAccount, int> Grades = new Dictionary<UserAccount, int>();
		public readonly Dictionary<UserAccount, string> MemberMessages = new Dictionary<UserAccount, string>();
		public readonly Dictionary<UserAccount, DateTime> AttendedOn = new Dictionary<UserAccount, DateTime>();
		// the members who attended on a server day
		public readonly Dictionary<DateTime, int> Attendance = new Dictionary<DateTime, int>();
		public readonly List<Packet.GuildNewsList.Ack.NewsInfo> News = new List<Packet.GuildNewsList.Ack.NewsInfo>();
	}

	public sealed partial class GameServer
	{
		public const int SubMasterGrade = 2;
		public const int EliteGrade = 3;

		// NobDefine.PriceConstant's ruby prices, as the manager window checks them
		public const int GuildNameChangePrice = 500;
		public const int GuildEmblemChangePrice = 200;

		// GUILD_NEWS_LIST's news_type (LogType.N): a join, a leave, a grade raised, a grade lowered, a kick
		public const int NewsJoin = 1;
		public const int NewsLeave = 2;
		public const int NewsPromoted = 3;
		public const int NewsDemoted = 4;
		public const int NewsKicked = 5;

		// NobDefine.Constant.MAX_GARMUNLOG_LENGTHEN, the news the window shows
		public const int GuildNewsMax = 50;

		// the energy (stamina) item the attendance reward mails, as OnAttendRewardObject shows it (icon 11)
		public const int GuildAttendEnergyItem = 11;

		private int m_lastGuildUid;

		private static int GradeOf(GuildRecord guild, UserAccount user)
		{
			int grade;
			if (user == guild.Master)
				return MasterGrade;
			if (guild.Waiting.Contains(user))
				return WaitingGrade;
			return guild.Grades.TryGetValue(user, out grade) ? grade : MemberGrade;
		}

		private static bool ManagesGuild(GuildRecord guild, UserAccount user)
		{
			return GradeOf(guild, user) <= SubMasterGrade;
		}

		private static bool AttendedToday(GuildRecord guild, UserAccount user)
		{
			DateTime day;
			return guild.AttendedOn.TryGetValue(user, out day) && day == UserAccount.ServerDay(DateTime.UtcNow);
		}

		private static int AttendanceOn(GuildRecord guild, DateTime day)
		{
			int count;
			return guild.Attendance.TryGetValue(day, out count) ? count : 0;
		}

		private int GuildLevelOf(int exp)
		{
			int level = 1;
			foreach (JsonElement row in Tables.Rows("GuildDic"))
			{
				if (exp >= row.GetProperty("maxExp").GetSingle())
					level = Math.Max(level, row.GetProperty("tableIndex").GetInt32() + 1);
			}
			return level;
		}

		private static void AddNews(GuildRecord guild, int type, UserAccount user, int value)
		{
			Packet.GuildNewsList.Ack.NewsInfo news = new Packet.GuildNewsList.Ack.NewsInfo();
			news.news_type = type;
			news.nick_name = user.Nickname;
			news.value = value;
			news.date = int.Parse(UserAccount.ServerDay(DateTime.UtcNow).ToString("yyyyMMdd"));
			guild.News.Add(news);
			if (guild.News.Count > GuildNewsMax)
				guild.News.RemoveAt(0);
		}

		private Common.GuildMember GuildMemberOf(GuildRecord guild, UserAccount user)
		{
			Common.GuildMember member = MemberOf(user, GradeOf(guild, user));
			string message;
			if (guild.MemberMessages.TryGetValue(user, out message))
				member.msg = message;
			member.attend_flag = AttendedToday(guild, user);
			return member;
		}

		private static void LeaveGuild(GuildRecord guild, UserAccount user)
		{
			guild.Members.Remove(user);
			guild.Grades.Remove(user);
			guild.MemberMessages.Remove(user);
			guild.AttendedOn.Remove(user);
			user.GuildUid = 0;
			user.GuildName = string.Empty;
		}

		[Answers(Protocol.name.GET_GUILD_INFO)]
		private Result.tag GetGuildInfo(UserAccount user, Req req, Ack ack)
		{
			if (user.GuildUid == 0)
				return Result.tag.DB_EMPTY_GUILD;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			ack.get_guild_info = new Packet.GetGuildInfo.Ack();
			ack.get_guild_info.guild_info = GuildInfoOf(guild);
			ack.get_guild_info.battle_guild_name = string.Empty;
			ack.get_guild_info.win_status = -1;
			DateTime yesterday = UserAccount.ServerDay(DateTime.UtcNow).AddDays(-1);
			GuildBattleDay day;
			if (guild.BattleDays.TryGetValue(yesterday, out day) && day.Target != null)
			{
				ack.get_guild_info.battle_guild_name = day.Target.Name;
				ack.get_guild_info.battle_point = day.Points;
				ack.get_guild_info.win_status = GuildBattleWinStatus(yesterday, day);
			}
			DateTime lastSeason = new DateTime(yesterday.AddDays(1).Year, yesterday.AddDays(1).Month, 1).AddMonths(-1);
			ack.get_guild_info.season_rank = GuildBattleSeasonRank(guild, lastSeason);
			ack.get_guild_info.season_score = GuildBattleSeasonScore(guild, lastSeason);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_ATTEND)]
		private Result.tag GuildAttend(UserAccount user, Req req, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (AttendedToday(guild, user))
				return Result.tag.GUILD_ATTEND_TIME_ERROR;
			DateTime today = UserAccount.ServerDay(DateTime.UtcNow);
			guild.AttendedOn[user] = today;
			guild.Attendance[today] = AttendanceOn(guild, today) + 1;
			JsonElement? reward = null;
			foreach (JsonElement row in Tables.Rows("GuildAttendDic"))
			{
				if (AttendanceOn(guild, today.AddDays(-1)) >= row.GetProperty("attendCount").GetInt32() && (reward == null || row.GetProperty("attendCount").GetInt32() > reward.Value.GetProperty("attendCount").GetInt32()))
					reward = row;
			}
			if (reward != null)
			{
				PlacePost(user, GoldItem, reward.Value.GetProperty("rewardGold").GetInt32(), guild.Name, "guild attendance", 7 * 24 * 3600);
				PlacePost(user, GuildAttendEnergyItem, reward.Value.GetProperty("rewardEnergy").GetInt32(), guild.Name, "guild attendance", 7 * 24 * 3600);
			}
			ack.guild_attend = new Packet.GuildAttend.Ack();
			ack.guild_attend.attend_cnt = AttendanceOn(guild, today);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_DETAIL_INFO)]
		private Result.tag GuildDetailInfo(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_detail_info == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild;
			if (!Guilds.TryGetValue(req.guild_detail_info.guild_uid, out guild))
				return Result.tag.INVALID_GUILD_INFO;
			DateTime today = UserAccount.ServerDay(DateTime.UtcNow);
			ack.guild_detail_info = new Packet.GuildDetailInfo.Ack();
			ack.guild_detail_info.attend_cnt = AttendanceOn(guild, today);
			ack.guild_detail_info.yester_attend = AttendanceOn(guild, today.AddDays(-1));
			ack.guild_detail_info.msg = guild.Message;
			ack.guild_detail_info.notify = guild.Notify;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_NEWS_LIST)]
		private Result.tag GuildNewsList(UserAccount user, Req req, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			ack.guild_news_list = new Packet.GuildNewsList.Ack();
			ack.guild_news_list.news_list.AddRange(guild.News);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_MSG_EDIT)]
		private Result.tag GuildMsgEdit(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_msg_edit == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (!ManagesGuild(guild, user))
				return Result.tag.GUILD_GRADE_ERROR;
			guild.Message = req.guild_msg_edit.msg ?? string.Empty;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_NOTIFY_EDIT)]
		private Result.tag GuildNotifyEdit(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_notify_edit == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (!ManagesGuild(guild, user))
				return Result.tag.GUILD_GRADE_ERROR;
			guild.Notify = req.guild_notify_edit.notify_msg ?? string.Empty;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_MEMBER_MSG_EDIT)]
		private Result.tag GuildMemberMsgEdit(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_member_msg_edit == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			guild.MemberMessages[user] = req.guild_member_msg_edit.msg ?? string.Empty;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_CHANGE_GRADE)]
		private Result.tag GuildChangeGrade(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_change_grade == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			UserAccount member = guild.Members.Find(account => account.Uid == req.guild_change_grade.member_uid);
			if (member == null)
				return Result.tag.JOIN_GUILD_INVALID;
			int grade = GradeOf(guild, user);
			int from = GradeOf(guild, member);
			int to = req.guild_change_grade.change_grade;
			if (!ManagesGuild(guild, user) || from <= grade || to <= grade || to > MemberGrade)
				return Result.tag.GUILD_GRADE_ERROR;
			guild.Grades[member] = to;
			if (to != from)
				AddNews(guild, to < from ? NewsPromoted : NewsDemoted, member, to);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_MASTER_CHANGE)]
		private Result.tag GuildMasterChange(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_master_change == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (guild.Master != user)
				return Result.tag.GUILD_GRADE_ERROR;
			UserAccount member = guild.Members.Find(account => account.Uid == req.guild_master_change.member_uid);
			if (member == null || member == user)
				return Result.tag.JOIN_GUILD_INVALID;
			guild.Master = member;
			guild.Grades.Remove(member);
			guild.Grades[user] = SubMasterGrade;
			AddNews(guild, NewsPromoted, member, MasterGrade);
			AddNews(guild, NewsDemoted, user, SubMasterGrade);
			ack.guild_master_change = new Packet.GuildMasterChange.Ack();
			ack.guild_master_change.change_grade = SubMasterGrade;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_MEMBER_KICK)]
		private Result.tag GuildMemberKick(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_member_kick == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.INVALID_GUILD_INFO;
			if (!ManagesGuild(guild, user))
				return Result.tag.GUILD_GRADE_ERROR;
			List<UserAccount> list = req.guild_member_kick.kick_type == 2 ? guild.Waiting : guild.Members;
			UserAccount member = list.Find(account => account.Uid == req.guild_member_kick.member_uid);
			if (member == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (list == guild.Waiting)
				guild.Waiting.Remove(member);
			else
			{
				if (GradeOf(guild, member) <= GradeOf(guild, user))
					return Result.tag.GUILD_GRADE_ERROR;
				LeaveGuild(guild, member);
				AddNews(guild, NewsKicked, member, 0);
			}
			ack.guild_member_kick = new Packet.GuildMemberKick.Ack();
			ack.guild_member_kick.member_cnt = guild.Members.Count;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_EDIT_JOIN_OPTION)]
		private Result.tag GuildEditJoinOption(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_edit_join_option == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (!ManagesGuild(guild, user))
				return Result.tag.GUILD_GRADE_ERROR;
			guild.JoinOption = req.guild_edit_join_option.join_option;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_EMBLEM_CHANGE)]
		private Result.tag GuildEmblemChange(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_emblem_change == null)
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (guild.Master != user)
				return Result.tag.GUILD_GRADE_ERROR;
			Result.tag spent = Spend(user, RubyItem, GuildEmblemChangePrice);
			if (spent != Result.tag.SUCCESS)
				return spent;
			guild.SymbolId = req.guild_emblem_change.symbol_id;
			guild.MarkId = req.guild_emblem_change.mark_id;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_NAME_CHANGE)]
		private Result.tag GuildNameChange(UserAccount user, Req req, Ack ack)
		{
			if (req.guild_name_change == null || string.IsNullOrEmpty(req.guild_name_change.guild_name))
				return Result.tag.FIELD_MISSING;
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.JOIN_GUILD_INVALID;
			if (guild.Master != user)
				return Result.tag.GUILD_GRADE_ERROR;
			if (GuildNameTaken(req.guild_name_change.guild_name))
				return Result.tag.EXIST_GUILD_NAME;
			Result.tag spent = Spend(user, RubyItem, GuildNameChangePrice);
			if (spent != Result.tag.SUCCESS)
				return spent;
			guild.Name = req.guild_name_change.guild_name;
			foreach (UserAccount member in guild.Members)
				member.GuildName = guild.Name;
			ack.guild_name_change = new Packet.GuildNameChange.Ack();
			ack.guild_name_change.use_cash = GuildNameChangePrice;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GUILD_WITH_DRAW)]
		private Result.tag GuildWithDraw(UserAccount user, Req req, Ack ack)
		{
			GuildRecord guild = GuildOf(user);
			if (guild == null)
				return Result.tag.ALREADY_GUILD_QUIT;
			if (guild.Master == user && guild.Members.Count > 1)
				return Result.tag.GUILD_MATER_WITH_DRAW_FAUILED;
			LeaveGuild(guild, user);
			if (guild.Members.Count == 0)
				Guilds.Remove(guild.Uid);
			else
				AddNews(guild, NewsLeave, user, 0);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.FIND_GUILD_INFO)]
		private Result.tag FindGuildInfo(UserAccount user, Req req, Ack ack)
		{
			if (req.find_guild_info == null)
				return Result.tag.FIELD_MISSING;
			foreach (GuildRecord guild in Guilds.Values)
			{
				if (req.find_guild_info.find_type == 1 ? guild.Uid == req.find_guild_info.guild_uid : guild.Name == req.find_guild_info.guild_name)
				{
					ack.find_guild_info = new Packet.FindGuildInfo.Ack();
					ack.find_guild_info.guild_info = GuildInfoOf(guild);
					return Result.tag.SUCCESS;
				}
			}
			return Result.tag.INVALID_GUILD_INFO;
		}
	}
}
