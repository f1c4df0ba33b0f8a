// Stands in for the game's servers: the game server's wave dungeon: entries spent, the week's best score and its ranking among every account, the play gauge's rewards, the weekly settlement (Monday 05:00 server time), the rank reward of the week before and the hall of fame of its top ranks.
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class WaveSeason
	{
		public int Inning;
		public Common.WaveInfo Info;
		public int Ranking;
		public int Total;
		public bool RewardTaken;
	}

	public sealed partial class UserAccount
	{
		public int WaveTickets = 3;
		public Common.WaveInfo WaveBest = new Common.WaveInfo();
		public Common.WaveInfo WaveSaved;
		public int WaveGauge;
		public int WaveGaugeLastReward;
		public readonly List<WaveSeason> WaveSeasons = new List<WaveSeason>();
	}

	public sealed partial class GameServer
	{
		public const int WaveMode = 5;
		public const int WaveMap = 5001;
		public const int HonorItem = 6;

		public const int WaveOpenStage = 15;

		public int WaveRestartCost = 10;
		public const int WaveGaugeStep = 5;
		public const int WaveGaugeLast = 25;
		public const int WaveScoreGroup = 2;

		public const int WaveSeasonsShown = 5;
		public const int HallOfFameSize = 10;

		public int WaveInning = 1;
		private int m_waveWeek = WaveWeek(DateTime.UtcNow);

		private static int WaveWeek(DateTime utc)
		{
			return (int)Math.Floor((utc.AddHours(8) - new DateTime(2018, 1, 1, 5, 0, 0)).TotalDays / 7);
		}

		private void CloseWaveWeek()
		{
			if (WaveWeek(DateTime.UtcNow) <= m_waveWeek)
				return;
			List<UserAccount> ranking = WaveRanking();
			foreach (UserAccount account in ranking)
			{
				WaveSeason season = new WaveSeason();
				season.Inning = WaveInning;
				season.Info = account.WaveBest;
				season.Ranking = ranking.IndexOf(account) + 1;
				season.Total = ranking.Count;
				account.WaveSeasons.Add(season);
			}
			foreach (UserAccount account in m_accounts.All())
				account.WaveBest = new Common.WaveInfo();
			WaveInning++;
			m_waveWeek = WaveWeek(DateTime.UtcNow);
		}

		private List<UserAccount> WaveRanking()
		{
			List<UserAccount> accounts = m_accounts.All().FindAll(account => account.WaveBest.wave_score > 0);
			accounts.Sort((a, b) => a.WaveBest.wave_score != b.WaveBest.wave_score ? b.WaveBest.wave_score.CompareTo(a.WaveBest.wave_score) : a.Uid.CompareTo(b.Uid));
			return accounts;
		}

		private int WaveRank(UserAccount user)
		{
			return WaveRanking().IndexOf(user) + 1;
		}

		private Common.ItemInfo TeamLeader(UserAccount account)
		{
			int leaderUid;
			return MainTeamHeroes(account, out leaderUid).Find(hero => hero.item_uid > 0 && hero.item_uid == leaderUid) ?? new Common.ItemInfo();
		}

		private static WaveSeason LastWaveSeason(UserAccount user)
		{
			return user.WaveSeasons.Count == 0 ? null : user.WaveSeasons[user.WaveSeasons.Count - 1];
		}

		private JsonElement? WaveRankRewardRow(WaveSeason season)
		{
			if (season == null || season.Inning != WaveInning - 1)
				return null;
			foreach (JsonElement row in Tables.Rows("RewardRankingDic"))
			{
				if (row.GetProperty("category").GetInt32() != WaveMode)
					continue;
				int place = row.GetProperty("type").GetInt32() == 2 ? (int)Math.Ceiling(season.Ranking * 100.0 / season.Total) : season.Ranking;
				if (row.GetProperty("minRank").GetInt32() <= place && place <= row.GetProperty("maxRank").GetInt32())
					return row;
			}
			return null;
		}

		public void WaveUserInfo(UserAccount user, Packet.GetUserInfo.Ack info)
		{
			CloseWaveWeek();
			info.ticket_list.Add(Ticket(Define.TicketType.Ticket_Wave, user.WaveTickets, 0));
			info.profile_info.wave_info = user.WaveBest;
		}

		[Answers(Protocol.name.WAVE_DUNGEON_INFO)]
		private Result.tag WaveDungeonInfo(UserAccount user, Req req, Ack ack)
		{
			if (req.wave_dungeon_info == null)
				return Result.tag.FIELD_MISSING;
			CloseWaveWeek();
			ack.wave_dungeon_info = new Packet.WaveDungeonInfo.Ack();
			if (req.wave_dungeon_info.info_type == 2)
			{
				foreach (WaveSeason season in user.WaveSeasons.GetRange(Math.Max(0, user.WaveSeasons.Count - WaveSeasonsShown), Math.Min(user.WaveSeasons.Count, WaveSeasonsShown)))
				{
					Packet.WaveDungeonInfo.Ack.WaveList entry = new Packet.WaveDungeonInfo.Ack.WaveList();
					entry.wave_inning = season.Inning;
					entry.wave_info = season.Info;
					entry.ranking = season.Ranking;
					ack.wave_dungeon_info.wave_list.Add(entry);
				}
				return Result.tag.SUCCESS;
			}
			WaveSeason last = LastWaveSeason(user);
			ack.wave_dungeon_info.cur_info = user.WaveBest;
			ack.wave_dungeon_info.cur_ranking = WaveRank(user);
			ack.wave_dungeon_info.total_cnt = WaveRanking().Count;
			ack.wave_dungeon_info.guage_score = user.WaveGauge;
			ack.wave_dungeon_info.guage_last_reward = user.WaveGaugeLastReward;
			ack.wave_dungeon_info.rank_reward = last != null && !last.RewardTaken && WaveRankRewardRow(last).HasValue;
			ack.wave_dungeon_info.total_count = user.WaveSeasons.Count;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.WAVE_RANKING_LIST)]
		private Result.tag WaveRankingList(UserAccount user, Req req, Ack ack)
		{
			if (req.wave_ranking_list == null)
				return Result.tag.FIELD_MISSING;
			CloseWaveWeek();
			ack.wave_ranking_list = new Packet.WaveRankingList.Ack();
			List<UserAccount> ranking = WaveRanking();
			List<UserAccount> listed = req.wave_ranking_list.type == 2 ? m_accounts.All().FindAll(account => account == user || user.FriendTokens.Contains(account.Token)) : ranking;
			foreach (UserAccount account in listed)
			{
				Packet.WaveRankingList.Ack.WaveRank rank = new Packet.WaveRankingList.Ack.WaveRank();
				rank.rank = ranking.IndexOf(account) + 1;
				rank.user_id = account.Uid;
				rank.nick_name = account.Nickname;
				rank.level = account.Level;
				rank.wave_info = account.WaveBest;
				rank.leader_info = TeamLeader(account);
				ack.wave_ranking_list.wave_rank.Add(rank);
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.START_WAVE_DUNGEON)]
		private Result.tag StartWaveDungeon(UserAccount user, Req req, Ack ack)
		{
			if (req.start_wave_dungeon == null)
				return Result.tag.FIELD_MISSING;
			if (!ClearedStoryStagesOf(user).ContainsKey(WaveOpenStage))
				return Result.tag.PREVIOUS_STAGE_ERROR;
			CloseWaveWeek();
			int energy = MapRow(WaveMap, WaveMode).Value.GetProperty("energyUse").GetInt32();
			int cash = 0;
			if (user.WaveTickets < energy)
			{
				if (!req.start_wave_dungeon.is_cash)
					return Result.tag.TICKET_LACK;
				cash = WaveRestartCost;
				if (user.Ruby < cash)
					return Result.tag.CASH_LACK;
			}
			if (user.Gold < (ulong)req.start_wave_dungeon.buff_gold)
				return Result.tag.MONEY_LACK;
			if (user.PlayingDungeon == WaveMap && user.WaveSaved != null)
				KeepWaveScore(user, user.WaveSaved);
			user.Gold -= (ulong)req.start_wave_dungeon.buff_gold;
			user.Ruby -= cash;
			ack.start_wave_dungeon = new Packet.StartWaveDungeon.Ack();
			if (cash == 0)
			{
				user.WaveTickets -= energy;
				ack.start_wave_dungeon.use_ticket = energy;
			}
			ack.start_wave_dungeon.use_cash = cash;
			user.PlayingDungeon = WaveMap;
			user.WaveSaved = new Common.WaveInfo();
			return Result.tag.SUCCESS;
		}

		private static void KeepWaveScore(UserAccount user, Common.WaveInfo info)
		{
			if (info.wave_score > user.WaveBest.wave_score)
				user.WaveBest = info;
		}

		[Answers(Protocol.name.WAVE_DUNGEON_SAVE)]
		private Result.tag WaveDungeonSave(UserAccount user, Req req, Ack ack)
		{
			if (req.wave_dungeon_save == null || req.wave_dungeon_save.wave_info == null)
				return Result.tag.FIELD_MISSING;
			if (user.PlayingDungeon != WaveMap)
				return Result.tag.FAILURE;
			user.WaveSaved = req.wave_dungeon_save.wave_info;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.END_WAVE_DUNGEON)]
		private Result.tag EndWaveDungeon(UserAccount user, Req req, Ack ack)
		{
			if (req.end_wave_dungeon == null || req.end_wave_dungeon.wave_info == null)
				return Result.tag.FIELD_MISSING;
			if (user.PlayingDungeon != WaveMap)
				return Result.tag.FAILURE;
			user.PlayingDungeon = 0;
			user.WaveSaved = null;
			CloseWaveWeek();
			KeepWaveScore(user, req.end_wave_dungeon.wave_info);
			user.WaveGauge++;
			ack.end_wave_dungeon = new Packet.EndWaveDungeon.Ack();
			foreach (Common.ItemInfo reward in MapRewards(user, MapRow(WaveMap, WaveMode).Value))
			{
				if (reward.item_id == HonorItem)
				{
					user.HonorPoint += reward.item_cnt;
					ack.end_wave_dungeon.honor_point += reward.item_cnt;
				}
			}
			ack.end_wave_dungeon.ranking = WaveRank(user);
			ack.end_wave_dungeon.total_cnt = WaveRanking().Count;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.WAVE_GUAGE_REWARD)]
		private Result.tag WaveGaugeReward(UserAccount user, Req req, Ack ack)
		{
			if (user.WaveGauge < WaveGaugeStep)
				return Result.tag.QUEST_ACTION_LACK;
			int next = user.WaveGaugeLastReward >= WaveGaugeLast ? WaveGaugeStep : user.WaveGaugeLastReward + WaveGaugeStep;
			foreach (JsonElement row in Tables.Rows("RewardScoreList"))
			{
				if (row.GetProperty("RS_Group").GetInt32() != WaveScoreGroup || row.GetProperty("RS_PlayCount").GetInt32() != next)
					continue;
				user.WaveGauge -= WaveGaugeStep;
				user.WaveGaugeLastReward = next;
				PlacePost(user, row.GetProperty("RS_RewIndex").GetInt32(), row.GetProperty("RS_RewAmount").GetInt32(), "Wave", "wave plays " + next, 7 * 24 * 3600);
				ack.wave_guage_reward = new Packet.WaveGuageReward.Ack();
				ack.wave_guage_reward.reward_index = next;
				return Result.tag.SUCCESS;
			}
			return Result.tag.FAILURE;
		}

		[Answers(Protocol.name.WAVE_RANK_REWARD)]
		private Result.tag WaveRankReward(UserAccount user, Req req, Ack ack)
		{
			CloseWaveWeek();
			WaveSeason last = LastWaveSeason(user);
			JsonElement? row = WaveRankRewardRow(last);
			if (!row.HasValue)
				return Result.tag.FAILURE;
			if (last.RewardTaken)
				return Result.tag.DUPLICATION_REWARD;
			last.RewardTaken = true;
			PlacePost(user, RubyItem, row.Value.GetProperty("RubyAmount").GetInt32(), "Wave", "wave week " + last.Inning + " rank " + last.Ranking, 7 * 24 * 3600);
			ack.wave_rank_reward = new Packet.WaveRankReward.Ack();
			ack.wave_rank_reward.reward_index = row.Value.GetProperty("tableIndex").GetInt32();
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.HALL_OF_FAME)]
		private Result.tag HallOfFame(UserAccount user, Req req, Ack ack)
		{
			if (req.hall_of_fame == null)
				return Result.tag.FIELD_MISSING;
			CloseWaveWeek();
			ack.hall_of_fame = new Packet.HallOfFame.Ack();
			if (req.hall_of_fame.type != Define.HallOfFameType.WAVE_HALL_OF_FAME)
				return Result.tag.SUCCESS;
			foreach (UserAccount account in m_accounts.All())
			{
				WaveSeason season = account.WaveSeasons.Find(past => past.Inning == WaveInning - 1);
				if (season == null || season.Ranking > HallOfFameSize)
					continue;
				Common.HallOfFameInfo info = new Common.HallOfFameInfo();
				info.user_id = account.Uid;
				info.user_level = account.Level;
				info.nick_name = account.Nickname;
				info.leader_info = TeamLeader(account);
				info.season_score = season.Info.wave_score;
				info.season_rank = season.Ranking;
				for (int inning = season.Inning - 1; account.WaveSeasons.Exists(past => past.Inning == inning && past.Ranking == season.Ranking); inning--)
					info.consecutive_week++;
				ack.hall_of_fame.hall_of_fame_info.Add(info);
			}
			return Result.tag.SUCCESS;
		}
	}
}
