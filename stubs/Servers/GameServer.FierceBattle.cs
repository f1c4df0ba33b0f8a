// Stands in for the game's servers: the fierce battlefield (tickets refilled each day, another account's defence teams as the target, the end that scores it, this season's and the last season's ranks) and the team, spare and denied settings its party window sends.
using System;
using System.Collections.Generic;
using System.Linq;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class FierceSeason
	{
		public int Season;
		public int Score;
		public int WinCount;
		public int LoseCount;
	}

	public sealed class FierceRecord
	{
		public int Season;
		public int Score = 1000;
		public int WinCount;
		public int LoseCount;
		public int Tickets;
		public DateTime TicketDay;
		public string Target;
		public bool Entered;
		public bool Fighting;
		public readonly List<Packet.FerociousBattlefieldInfo.Ack.BattleLog> Log = new List<Packet.FerociousBattlefieldInfo.Ack.BattleLog>();
		public readonly int[] Spare = new int[4];
		public readonly int[] Denied = new int[2];
		public FierceSeason Previous;
	}

	public sealed partial class UserAccount
	{
		public readonly FierceRecord Fierce = new FierceRecord();
	}

	public sealed partial class GameServer
	{
		public const int FierceFirstTeam = 9;
		public const int FierceSpots = 5;
		public const int FierceMaxTickets = 5;
		public int FierceWinPoint = 30;
		public int FierceLosePoint = 15;
		public int FierceBlasonPoint = 2;

		public static readonly int[] FierceTitleRanks = { 3, 10, 30, 100, 200, 500, 1000, 5000, int.MaxValue };

		public static int FierceSeasonNow()
		{
			DateTime now = DateTime.Now;
			return now.Year * 100 + now.Month;
		}

		private FierceRecord FierceOf(UserAccount user)
		{
			FierceRecord record = user.Fierce;
			if (record.TicketDay != UserAccount.ServerDay(DateTime.UtcNow))
			{
				record.TicketDay = UserAccount.ServerDay(DateTime.UtcNow);
				record.Tickets = FierceMaxTickets;
			}
			int season = FierceSeasonNow();
			if (record.Season != season)
			{
				if (record.Season != 0 && record.WinCount + record.LoseCount > 0)
					record.Previous = new FierceSeason { Season = record.Season, Score = record.Score, WinCount = record.WinCount, LoseCount = record.LoseCount };
				record.Season = season;
				record.Score = new FierceRecord().Score;
				record.WinCount = 0;
				record.LoseCount = 0;
				record.Log.Clear();
				record.Target = null;
			}
			return record;
		}

		private List<UserAccount> FierceRanking()
		{
			List<UserAccount> accounts = m_accounts.All();
			accounts.Sort((a, b) => FierceOf(b).Score != FierceOf(a).Score ? FierceOf(b).Score.CompareTo(FierceOf(a).Score) : a.Uid.CompareTo(b.Uid));
			return accounts;
		}

		private List<UserAccount> FierceSeasonRanking(int season)
		{
			List<UserAccount> accounts = m_accounts.All().FindAll(a => FierceOf(a).Previous != null && FierceOf(a).Previous.Season == season);
			accounts.Sort((a, b) => b.Fierce.Previous.Score != a.Fierce.Previous.Score ? b.Fierce.Previous.Score.CompareTo(a.Fierce.Previous.Score) : a.Uid.CompareTo(b.Uid));
			return accounts;
		}

		private static int FierceTitle(int rank)
		{
			return rank <= 0 ? 0 : Array.FindIndex(FierceTitleRanks, last => rank <= last) + 1;
		}

		private int FiercePreviousRank(UserAccount user)
		{
			FierceSeason previous = FierceOf(user).Previous;
			return previous == null ? 0 : FierceSeasonRanking(previous.Season).IndexOf(user) + 1;
		}

		private void FierceUserInfo(UserAccount user, Packet.GetUserInfo.Ack info)
		{
			Common.TicketInfo ticket = new Common.TicketInfo();
			ticket.ticket_type = (int)Define.TicketType.Ticket_Ultimate;
			ticket.ticket_cnt = FierceOf(user).Tickets;
			info.ticket_list.Add(ticket);
			info.battle_title = FierceTitle(FiercePreviousRank(user));
		}

		private Common.UniqueTeamInfo FierceDeniedTeam(UserAccount user)
		{
			Common.UniqueTeamInfo denied = new Common.UniqueTeamInfo();
			denied.team_idx = FierceFirstTeam;
			denied.hero_list.AddRange(FierceOf(user).Denied);
			return denied;
		}

		private Common.ItemInfo HeroItem(UserAccount account, int uid)
		{
			Common.ItemInfo info = new Common.ItemInfo();
			Common.HeroInfo hero = account.Heroes.Find(h => h.uid == uid);
			if (hero != null)
			{
				info.item_uid = PvpUidBase * account.Uid + hero.uid;
				info.item_id = hero.hero_index;
				info.item_cnt = 1;
				info.level = hero.level;
				info.is_character = true;
			}
			return info;
		}

		private bool FierceDefenceFull(UserAccount account)
		{
			for (int team = FierceFirstTeam; team < FierceFirstTeam + 3; team++)
			{
				Common.MyTeamInfo info;
				if (!account.Teams.TryGetValue(team, out info) || info.hero_list.Count < Accounts.TeamSize || info.hero_list.Exists(uid => account.Heroes.Find(h => h.uid == uid) == null))
					return false;
			}
			return Array.TrueForAll(account.Fierce.Spare, uid => account.Heroes.Find(h => h.uid == uid) != null) && Array.TrueForAll(account.Fierce.Denied, group => group > 0);
		}

		private Common.StaminaBattleTeam FierceDefence(UserAccount account)
		{
			Common.StaminaBattleTeam defence = new Common.StaminaBattleTeam();
			for (int team = FierceFirstTeam; team < FierceFirstTeam + 3; team++)
			{
				Common.MyTeamInfo info = account.Teams[team];
				Common.TeamInfo heroes = new Common.TeamInfo();
				heroes.reader_uid = info.leader_uid == 0 ? 0 : PvpUidBase * account.Uid + info.leader_uid;
				foreach (int uid in info.hero_list)
					heroes.hero_info.Add(HeroItem(account, uid));
				defence.guild_battle_hero_list.Add(heroes);
			}
			Common.TeamInfo spare = new Common.TeamInfo();
			foreach (int uid in account.Fierce.Spare)
				spare.hero_info.Add(HeroItem(account, uid));
			defence.spare_hero_uid_list.Add(spare);
			defence.ban_hero_group_list.AddRange(account.Fierce.Denied);
			return defence;
		}

		private UserAccount FierceTarget(UserAccount user)
		{
			FierceRecord record = FierceOf(user);
			UserAccount target = record.Target == null ? null : m_accounts.Find(record.Target);
			if (target != null && FierceDefenceFull(target))
				return target;
			target = null;
			foreach (UserAccount account in FierceRanking())
			{
				if (account == user || !FierceDefenceFull(account) || record.Log.Exists(log => log.nick_name == account.Nickname))
					continue;
				if (target == null || Math.Abs(FierceOf(account).Score - record.Score) < Math.Abs(FierceOf(target).Score - record.Score))
					target = account;
			}
			record.Target = target == null ? null : target.Token;
			return target;
		}

		[Answers(Protocol.name.FEROCIOUS_BATTLEFIELD_INFO)]
		private Result.tag FierceInfo(UserAccount user, Req req, Ack ack)
		{
			FierceRecord record = FierceOf(user);
			if (record.Log.Count >= FierceSpots)
			{
				record.Log.Clear();
				record.Target = null;
			}
			List<UserAccount> ranking = FierceRanking();
			Packet.FerociousBattlefieldInfo.Ack info = ack.ferocious_battlefield_info = new Packet.FerociousBattlefieldInfo.Ack();
			info.battle_log.AddRange(record.Log);
			info.my_rank = ranking.IndexOf(user) + 1;
			info.battle_start_rank = info.my_rank;
			info.win_cnt = record.WinCount;
			info.lose_cnt = record.LoseCount;
			info.battle_point = record.Score;
			info.my_spare_team_list.AddRange(record.Spare);
			info.season_num = record.Season;
			if (record.Previous != null)
			{
				info.prev_season_rank = FiercePreviousRank(user);
				info.prev_season_grade = FierceTitle(info.prev_season_rank);
				info.prev_season_win_count = record.Previous.WinCount;
				info.prev_season_lose_count = record.Previous.LoseCount;
				info.prev_season_battle_point = record.Previous.Score;
			}
			info.target_nick_name = string.Empty;
			info.target_leader_info = new Common.ItemInfo();
			info.target_team = new Common.StaminaBattleTeam();
			UserAccount target = FierceTarget(user);
			if (target == null)
				return Result.tag.PVP_MATCH_NOT_USER;
			info.target_nick_name = target.Nickname;
			info.target_level = target.Level;
			info.target_point = FierceOf(target).Score;
			info.target_rank = ranking.IndexOf(target) + 1;
			info.target_team = FierceDefence(target);
			Common.MyTeamInfo first = target.Teams[FierceFirstTeam];
			info.target_leader_info = HeroItem(target, first.leader_uid != 0 ? first.leader_uid : first.hero_list[0]);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.FEROCIOUS_BATTLEFIELD_TICKET)]
		private Result.tag FierceTicket(UserAccount user, Req req, Ack ack)
		{
			FierceRecord record = FierceOf(user);
			if (record.Tickets <= 0)
				return Result.tag.ENERGY_LACK;
			if (FierceTarget(user) == null)
				return Result.tag.PVP_MATCH_NOT_USER;
			record.Tickets--;
			record.Entered = true;
			ack.ferocious_battlefield_ticket = new Packet.FerociousBattlefieldTicket.Ack();
			ack.ferocious_battlefield_ticket.total_ticket = record.Tickets;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.FEROCIOUS_BATTLEFIELD_START)]
		private Result.tag FierceStart(UserAccount user, Req req, Ack ack)
		{
			Packet.FerociousBattlefieldStart.Req start = req.ferocious_battlefield_start;
			if (start == null || start.attack_team == null)
				return Result.tag.FIELD_MISSING;
			FierceRecord record = FierceOf(user);
			if (!record.Entered || FierceTarget(user) == null || start.target_step != record.Log.Count + 1)
				return Result.tag.INVALID_FEROCIOUS_BATTLE_TEAM;
			List<int> attackers = start.attack_team.TeamInfo.SelectMany(team => team.hero_list).Where(uid => uid != 0).ToList();
			if (start.attack_team.TeamInfo.Count > 3 || attackers.Distinct().Count() != attackers.Count || attackers.Exists(uid => user.Heroes.Find(h => h.uid == uid) == null))
				return Result.tag.INVALID_FEROCIOUS_BATTLE_TEAM;
			record.Entered = false;
			record.Fighting = true;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.FEROCIOUS_BATTLEFIELD_END)]
		private Result.tag FierceEnd(UserAccount user, Req req, Ack ack)
		{
			if (req.ferocious_battlefield_end == null)
				return Result.tag.FIELD_MISSING;
			FierceRecord record = FierceOf(user);
			UserAccount target = record.Target == null ? null : m_accounts.Find(record.Target);
			if (!record.Fighting || target == null)
				return Result.tag.FAILURE;
			record.Fighting = false;
			bool win = req.ferocious_battlefield_end.round_win > req.ferocious_battlefield_end.round_lose;
			int step = record.Log.Count + 1;
			int change = win ? FierceWinPoint : -Math.Min(FierceLosePoint, record.Score);
			record.Score += change;
			if (win)
				record.WinCount++;
			else
				record.LoseCount++;
			Packet.FerociousBattlefieldInfo.Ack.BattleLog log = new Packet.FerociousBattlefieldInfo.Ack.BattleLog();
			log.nick_name = target.Nickname;
			log.level = target.Level;
			log.battle_point = FierceOf(target).Score;
			log.win_cnt = FierceOf(target).WinCount;
			log.lose_cnt = FierceOf(target).LoseCount;
			record.Log.Add(log);
			record.Target = null;
			ack.ferocious_battlefield_end = new Packet.FerociousBattlefieldEnd.Ack();
			ack.ferocious_battlefield_end.honor_point = win ? 100 * step : 0;
			ack.ferocious_battlefield_end.blason_point = win ? FierceBlasonPoint : 0;
			ack.ferocious_battlefield_end.cur_rank = FierceRanking().IndexOf(user) + 1;
			ack.ferocious_battlefield_end.battle_point = change;
			return Result.tag.SUCCESS;
		}

		private Common.PVPListInfo FierceRankInfo(UserAccount account, int rank, FierceSeason season)
		{
			Common.PVPListInfo info = RankListInfo(account, rank, season.Score, season.WinCount, season.LoseCount);
			info.ferocious_battlefield_grade = FierceTitle(FiercePreviousRank(account));
			return info;
		}

		[Answers(Protocol.name.FEROCIOUS_BATTLEFIELD_RANK)]
		private Result.tag FierceRank(UserAccount user, Req req, Ack ack)
		{
			ack.ferocious_battlefield_rank = new Packet.FerociousBattlefieldRank.Ack();
			List<UserAccount> ranking = FierceRanking();
			for (int i = 0; i < ranking.Count; i++)
			{
				FierceRecord record = FierceOf(ranking[i]);
				ack.ferocious_battlefield_rank.rank_info.Add(FierceRankInfo(ranking[i], i + 1, new FierceSeason { Score = record.Score, WinCount = record.WinCount, LoseCount = record.LoseCount }));
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.FEROCIOUS_BATTLEFIELD_SEASON_RANK)]
		private Result.tag FierceSeasonRank(UserAccount user, Req req, Ack ack)
		{
			Packet.FerociousBattlefieldSeasonRank.Ack season = ack.ferocious_battlefield_season_rank = new Packet.FerociousBattlefieldSeasonRank.Ack();
			season.user_guild_name = user.GuildName;
			FierceSeason previous = FierceOf(user).Previous;
			if (previous == null)
				return Result.tag.SUCCESS;
			List<UserAccount> ranking = FierceSeasonRanking(previous.Season);
			for (int i = 0; i < ranking.Count; i++)
				season.rank_info.Add(FierceRankInfo(ranking[i], i + 1, ranking[i].Fierce.Previous));
			season.user_rank = ranking.IndexOf(user) + 1;
			season.user_grade = FierceTitle(season.user_rank);
			season.user_score = previous.Score;
			season.win_cnt = previous.WinCount;
			season.lose_cnt = previous.LoseCount;
			season.play_cnt = previous.WinCount + previous.LoseCount;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.SPARE_CHAR_SETTING)]
		private Result.tag SpareCharSetting(UserAccount user, Req req, Ack ack)
		{
			Packet.SpareCharSetting.Req setting = req.spare_char_setting;
			if (setting == null)
				return Result.tag.FIELD_MISSING;
			int[] spare = FierceOf(user).Spare;
			int slot = setting.source_slot - 1;
			if (setting.mode != Define.DungeonMode.CHAOS_MODE || slot < 0 || slot >= spare.Length)
				return Result.tag.DATA_SPARE_NOT_FOUND;
			if (setting.type == 1)
			{
				if (user.Heroes.Find(h => h.uid == setting.hero_uid) == null)
					return Result.tag.DATA_HERO_NOT_FOUND;
				if (Array.IndexOf(spare, setting.hero_uid) >= 0)
					return Result.tag.EXIST_TEAM_HERO;
				spare[slot] = setting.hero_uid;
			}
			else if (setting.type == 2 && spare[slot] == setting.hero_uid)
				spare[slot] = 0;
			else
				return Result.tag.DATA_SPARE_NOT_FOUND;
			ack.spare_char_setting = new Packet.SpareCharSetting.Ack();
			ack.spare_char_setting.hero_uid = setting.hero_uid;
			ack.spare_char_setting.source_slot = setting.source_slot;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.DENIED_CHAR_SETTING)]
		private Result.tag DeniedCharSetting(UserAccount user, Req req, Ack ack)
		{
			Packet.DeniedCharSetting.Req setting = req.denied_char_setting;
			if (setting == null)
				return Result.tag.FIELD_MISSING;
			int[] denied = FierceOf(user).Denied;
			int slot = setting.source_slot - 1;
			if (setting.mode != Define.DungeonMode.CHAOS_MODE || slot < 0 || slot >= denied.Length)
				return Result.tag.DENIED_LIST_ERROR;
			if (setting.type == 1)
			{
				if (!Tables.Rows("CharDataDic").Any(row => row.GetProperty("groupIndex").GetInt32() == setting.group_idx && row.GetProperty("tableIndex").GetInt32() == setting.hero_idx) || Array.IndexOf(denied, setting.group_idx) >= 0)
					return Result.tag.DENIED_LIST_ERROR;
				denied[slot] = setting.group_idx;
			}
			else if (setting.type == 2 && denied[slot] == setting.group_idx)
				denied[slot] = 0;
			else
				return Result.tag.DENIED_LIST_ERROR;
			ack.denied_char_setting = new Packet.DeniedCharSetting.Ack();
			ack.denied_char_setting.group_idx = setting.group_idx;
			ack.denied_char_setting.source_slot = setting.source_slot;
			return Result.tag.SUCCESS;
		}
	}
}
