// Stands in for the game's servers: the game server's arena records and rewards (the gauge that fights fill, the season's settlement into each account's record with its league and rank rewards, each reward sent to the mailbox once).
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class PvpRecord
	{
		public int RewardPoint;
		public int LastReward;
		public int LeagueReward;
		public int RankReward;
		public readonly List<Packet.PvpRecord.Ack.RecordInfo> Seasons = new List<Packet.PvpRecord.Ack.RecordInfo>();
	}

	public sealed partial class GameServer
	{
		// WindowPVPInfo's gauge: a point a fight, a reward each 5 points, RewardScore group 1 rows indexed 5 to 25 in turn
		public const int PvpGaugeFull = 5;
		public const int PvpGaugeGroup = 1;
		public const int PvpGaugeLastReward = 25;
		public const int PvpRewardCategory = 2;
		public const int PvpRecordsShown = 5;

		public int PvpSeason = 1;
		public int PvpWeek = WaveWeek(System.DateTime.UtcNow);

		private static void PvpRewardInfo(PvpRecord record, Packet.GetPvpInfo.Ack info)
		{
			info.reward_point = record.RewardPoint;
			info.last_reward = record.LastReward;
			info.rank_reward = record.LeagueReward != 0;
		}

		private int PvpRewardRow(string table, int value, string min, string max, int category)
		{
			foreach (JsonElement row in Tables.Rows(table))
			{
				if ((category == 0 || row.GetProperty("category").GetInt32() == category) && row.GetProperty(min).GetInt32() <= value && value <= row.GetProperty(max).GetInt32())
					return row.GetProperty("tableIndex").GetInt32();
			}
			return 0;
		}

		// the season's end: each account's score and rank go into its record, with the league and rank rewards it may take
		public void SettlePvpSeason()
		{
			lock (m_accounts.Lock)
			{
				List<UserAccount> ranking = PvpRanking();
				for (int i = 0; i < ranking.Count; i++)
				{
					PvpRecord record = PvpRecordOf(ranking[i]);
					Packet.PvpRecord.Ack.RecordInfo info = new Packet.PvpRecord.Ack.RecordInfo();
					info.pvp_inning = PvpSeason;
					info.pvp_score = record.Score;
					info.total_rank = i + 1;
					record.Seasons.Insert(0, info);
					record.LeagueReward = PvpRewardRow("PVPLeagueInfoDic", record.Score, "minScore", "maxScore", 0);
					record.RankReward = PvpRewardRow("RewardRankingDic", i + 1, "minRank", "maxRank", PvpRewardCategory);
					if (record.RankReward == 0)
						record.LeagueReward = 0;
				}
				PvpSeason++;
			}
		}

		// the season closes with the wave's week, Monday 05:00 server time
		private void ClosePvpWeek()
		{
			if (WaveWeek(System.DateTime.UtcNow) <= PvpWeek)
				return;
			PvpWeek = WaveWeek(System.DateTime.UtcNow);
			SettlePvpSeason();
		}

		[Answers(Protocol.name.PVP_RECORD)]
		private Result.tag PvpRecordList(UserAccount user, Req req, Ack ack)
		{
			ClosePvpWeek();
			ack.pvp_record = new Packet.PvpRecord.Ack();
			List<Packet.PvpRecord.Ack.RecordInfo> seasons = PvpRecordOf(user).Seasons;
			ack.pvp_record.record.AddRange(seasons.GetRange(0, System.Math.Min(PvpRecordsShown, seasons.Count)));
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.PVP_GUAGE_REWARD)]
		private Result.tag PvpGaugeReward(UserAccount user, Req req, Ack ack)
		{
			PvpRecord record = PvpRecordOf(user);
			if (record.RewardPoint < PvpGaugeFull)
				return Result.tag.NOT_ENOUGH_REWARD_COUNT;
			int index = record.LastReward >= PvpGaugeLastReward ? PvpGaugeFull : record.LastReward + PvpGaugeFull;
			foreach (JsonElement row in Tables.Rows("RewardScoreList"))
			{
				if (row.GetProperty("RS_Group").GetInt32() != PvpGaugeGroup || row.GetProperty("RS_PlayCount").GetInt32() != index)
					continue;
				PlacePost(user, row.GetProperty("RS_RewIndex").GetInt32(), row.GetProperty("RS_RewAmount").GetInt32(), "PvP", "pvp gauge reward " + index, 7 * 24 * 3600);
				record.RewardPoint -= PvpGaugeFull;
				record.LastReward = index;
				ack.pvp_guage_reward = new Packet.PvpGuageReward.Ack();
				ack.pvp_guage_reward.reward_index = index;
				return Result.tag.SUCCESS;
			}
			return Result.tag.DATA_NOT_FOUND;
		}

		[Answers(Protocol.name.PVP_RANK_REWARD)]
		private Result.tag PvpRankReward(UserAccount user, Req req, Ack ack)
		{
			ClosePvpWeek();
			PvpRecord record = PvpRecordOf(user);
			if (record.LeagueReward == 0)
				return record.Seasons.Count > 0 ? Result.tag.DUPLICATION_REWARD : Result.tag.NOW_SEASON_NOT_FOUND;
			JsonElement league = Tables.Row("PVPLeagueInfoDic", record.LeagueReward).Value;
			JsonElement rank = Tables.Row("RewardRankingDic", record.RankReward).Value;
			PlacePost(user, RubyItem, league.GetProperty("RubyAmount").GetInt32(), "PvP", "pvp league reward " + league.GetProperty("leagueName").GetString(), 7 * 24 * 3600);
			PlacePost(user, RubyItem, rank.GetProperty("RubyAmount").GetInt32(), "PvP", "pvp rank reward " + record.Seasons[0].total_rank, 7 * 24 * 3600);
			ack.pvp_rank_reward = new Packet.PvpRankReward.Ack();
			ack.pvp_rank_reward.league_reward = record.LeagueReward;
			ack.pvp_rank_reward.total_reward = record.RankReward;
			record.LeagueReward = 0;
			record.RankReward = 0;
			return Result.tag.SUCCESS;
		}
	}
}
