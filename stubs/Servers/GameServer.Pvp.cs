// Stands in for the game's servers: the game server's PvP calls (my record, the ranking from every account's record, a match against another account's main team, the end that scores it).
using System.Collections.Generic;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class PvpRecord
	{
		public int Score = 1000;
		public int WinCount;
		public int LoseCount;
		public int StreakWin;
		public int Tickets = 5;
		public string Opponent;
		public readonly List<PvpDefence> Defences = new List<PvpDefence>();
	}

	// another account's fight against this one, newest first in the defence tab
	public sealed class PvpDefence
	{
		public UserAccount Attacker;
		public bool Won;
	}

	public sealed partial class GameServer
	{
		public int PvpWinPoint = 20;
		public int PvpLosePoint = 10;
		public int PvpHonorPoint = 5;

		public readonly Dictionary<string, PvpRecord> PvpRecords = new Dictionary<string, PvpRecord>();

		public PvpRecord PvpRecordOf(UserAccount user)
		{
			PvpRecord record;
			if (!PvpRecords.TryGetValue(user.Token, out record))
				PvpRecords[user.Token] = record = new PvpRecord();
			return record;
		}

		private static Common.TicketInfo PvpTicket(PvpRecord record)
		{
			Common.TicketInfo ticket = new Common.TicketInfo();
			ticket.ticket_type = (int)Define.TicketType.Ticket_Pvp;
			ticket.ticket_cnt = record.Tickets;
			ticket.ticket_time = record.Tickets < 5 ? 1800 : 0;
			return ticket;
		}

		private List<UserAccount> PvpRanking()
		{
			List<UserAccount> accounts = m_accounts.All();
			accounts.Sort((a, b) => PvpRecordOf(b).Score != PvpRecordOf(a).Score ? PvpRecordOf(b).Score.CompareTo(PvpRecordOf(a).Score) : a.Uid.CompareTo(b.Uid));
			return accounts;
		}

		private Result.tag PvpInfo(UserAccount user, Ack ack)
		{
			ClosePvpWeek();
			PvpRecord record = PvpRecordOf(user);
			List<UserAccount> ranking = PvpRanking();
			ack.get_pvp_info = new Packet.GetPvpInfo.Ack();
			ack.get_pvp_info.win_cnt = record.WinCount;
			ack.get_pvp_info.lose_cnt = record.LoseCount;
			ack.get_pvp_info.pvp_score = record.Score;
			ack.get_pvp_info.successive_win = record.StreakWin;
			ack.get_pvp_info.total_rank = ranking.IndexOf(user) + 1;
			ack.get_pvp_info.total_count = ranking.Count;
			PvpRewardInfo(record, ack.get_pvp_info);
			return Result.tag.SUCCESS;
		}

		// another account's heroes, with their uids made unique beside the player's own (each account numbers its heroes from 1)
		public int PvpUidBase = 1000000;

		private List<Common.ItemInfo> MainTeamHeroes(UserAccount account, out int leaderUid)
		{
			List<Common.ItemInfo> heroes = new List<Common.ItemInfo>();
			leaderUid = 0;
			Common.MyTeamInfo team;
			if (!account.Teams.TryGetValue(Accounts.MainTeam, out team))
				return heroes;
			leaderUid = team.leader_uid == 0 ? 0 : PvpUidBase * account.Uid + team.leader_uid;
			foreach (int uid in team.hero_list)
				heroes.Add(HeroItem(account, uid));
			return heroes;
		}

		private Result.tag PvpList(UserAccount user, Req req, Ack ack)
		{
			if (req.get_pvp_list == null)
				return Result.tag.FIELD_MISSING;
			ack.get_pvp_list = new Packet.GetPvpList.Ack();
			ack.get_pvp_list.type = req.get_pvp_list.type;
			List<UserAccount> ranking = PvpRanking();
			if (req.get_pvp_list.type == Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST)
			{
				foreach (PvpDefence defence in PvpRecordOf(user).Defences)
				{
					Common.PVPListInfo info = PvpListInfo(defence.Attacker, ranking.IndexOf(defence.Attacker) + 1);
					info.win_flag = defence.Won;
					ack.get_pvp_list.pvp_info.Add(info);
				}
				return Result.tag.SUCCESS;
			}
			for (int i = 0; i < ranking.Count; i++)
			{
				UserAccount account = ranking[i];
				if (req.get_pvp_list.type == Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK && account != user && !user.FriendTokens.Contains(account.Token))
					continue;
				ack.get_pvp_list.pvp_info.Add(PvpListInfo(account, i + 1));
			}
			return Result.tag.SUCCESS;
		}

		private Common.PVPListInfo PvpListInfo(UserAccount account, int rank)
		{
			PvpRecord record = PvpRecordOf(account);
			return RankListInfo(account, rank, record.Score, record.WinCount, record.LoseCount);
		}

		private Common.PVPListInfo RankListInfo(UserAccount account, int rank, int score, int winCount, int loseCount)
		{
			Common.PVPListInfo info = new Common.PVPListInfo();
			info.rank = rank;
			info.user_id = account.Uid;
			info.nick_name = account.Nickname;
			info.level = account.Level;
			info.pvp_point = score;
			info.win_cnt = winCount;
			info.lose_cnt = loseCount;
			info.leader_info = TeamLeader(account);
			return info;
		}

		private Result.tag StartPvp(UserAccount user, Req req, Ack ack)
		{
			if (req.start_pvp == null)
				return Result.tag.FIELD_MISSING;
			ClosePvpWeek();
			PvpRecord record = PvpRecordOf(user);
			int cash = 0;
			if (record.Tickets <= 0)
			{
				if (!req.start_pvp.cash_flag)
					return Result.tag.TICKET_LACK;
				cash = 10;
				if (user.Ruby < cash)
					return Result.tag.CASH_LACK;
				user.Ruby -= cash;
				record.Tickets++;
			}
			UserAccount opponent = null;
			int leaderUid = 0;
			List<Common.ItemInfo> heroes = null;
			foreach (UserAccount account in PvpRanking())
			{
				if (account == user)
					continue;
				heroes = MainTeamHeroes(account, out leaderUid);
				if (heroes.Exists(hero => hero.item_uid > 0) && (opponent == null || System.Math.Abs(PvpRecordOf(account).Score - record.Score) < System.Math.Abs(PvpRecordOf(opponent).Score - record.Score)))
					opponent = account;
			}
			if (opponent == null)
				return Result.tag.DB_EMPTY_USER;
			heroes = MainTeamHeroes(opponent, out leaderUid);
			record.Tickets--;
			record.Opponent = opponent.Token;
			ack.start_pvp = new Packet.StartPVP.Ack();
			ack.start_pvp.total_ticket = record.Tickets;
			ack.start_pvp.ticket_time = record.Tickets < 5 ? 1800 : 0;
			ack.start_pvp.use_cash = cash;
			ack.start_pvp.target_nick = opponent.Nickname;
			ack.start_pvp.target_score = PvpRecordOf(opponent).Score;
			ack.start_pvp.target_rank = PvpRanking().IndexOf(opponent) + 1;
			ack.start_pvp.level = opponent.Level;
			ack.start_pvp.target_info = new Common.TeamInfo();
			ack.start_pvp.target_info.reader_uid = leaderUid;
			ack.start_pvp.target_info.hero_info.AddRange(heroes);
			return Result.tag.SUCCESS;
		}

		private Result.tag EndPvp(UserAccount user, Req req, Ack ack)
		{
			if (req.end_pvp == null)
				return Result.tag.FIELD_MISSING;
			PvpRecord record = PvpRecordOf(user);
			if (record.Opponent == null)
				return Result.tag.FAILURE;
			UserAccount opponent = m_accounts.Find(record.Opponent);
			if (opponent != null)
				PvpRecordOf(opponent).Defences.Insert(0, new PvpDefence { Attacker = user, Won = !req.end_pvp.win_flag });
			record.Opponent = null;
			record.RewardPoint++;
			int change;
			if (req.end_pvp.win_flag)
			{
				record.WinCount++;
				record.StreakWin++;
				change = PvpWinPoint;
			}
			else
			{
				record.LoseCount++;
				record.StreakWin = 0;
				change = record.Score - PvpLosePoint < 0 ? -record.Score : -PvpLosePoint;
			}
			record.Score += change;
			ack.end_pvp = new Packet.EndPVP.Ack();
			ack.end_pvp.result_rp = change;
			ack.end_pvp.honor_point = PvpHonorPoint;
			user.HonorPoint += PvpHonorPoint;
			ack.end_pvp.total_rank = PvpRanking().IndexOf(user) + 1;
			return Result.tag.SUCCESS;
		}
	}
}
