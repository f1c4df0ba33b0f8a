// Stands in for the game's servers: the game server's power warfare (three powers fight over the zones of the AreaWarLinkTable map; a won fight adds its map row's points to the zone, the player and the season, and the zone belongs to the power with the most points).
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class PowerWarfareZone
	{
		public readonly Dictionary<Define.PowerWarfareType, long> Scores = new Dictionary<Define.PowerWarfareType, long>
		{
			{ Define.PowerWarfareType.NOBLESSE_POWER_WARFARE, 0 },
			{ Define.PowerWarfareType.WEREWOLF_POWER_WARFARE, 0 },
			{ Define.PowerWarfareType.UNION_POWER_WARFARE, 0 },
		};
		public Define.PowerWarfareType FirstAttack;

		// the power with the most points; on a tie the one that attacked first
		public Define.PowerWarfareType Owner
		{
			get
			{
				Define.PowerWarfareType owner = Define.PowerWarfareType.NO_POWER_WARFARE;
				long most = 0;
				foreach (KeyValuePair<Define.PowerWarfareType, long> score in Scores)
				{
					if (score.Value > most)
					{
						owner = score.Key;
						most = score.Value;
					}
					else if (score.Value > 0 && score.Value == most)
						owner = FirstAttack;
				}
				return owner;
			}
		}
	}

	public sealed partial class UserAccount
	{
		public Define.PowerWarfareType PowerWarfare;
		public int PowerWarfareTickets = GameServer.PowerWarfareTicketMax;
		public DateTime PowerWarfareTicketDay = ServerDay(DateTime.UtcNow);
		public long PowerWarfareScore;
		public ulong PowerWarfareBlason;
		public readonly Dictionary<int, int> PowerWarfareZoneScores = new Dictionary<int, int>();
		public int PowerWarfareFight;
	}

	public sealed partial class GameServer
	{
		// the level the client's NobDefine.CONTENT_LEVEL.DUNGEON_POWERWARFARE opens the mode at, its daily tickets (NobDefine.Constant.MAX_POWER_WARFARE_TICKET)
		public int PowerWarfareLevel = 35;
		public const int PowerWarfareTicketMax = 5;
		public int PowerWarfareSeason = 1;
		// the blason, the power warfare's own currency in its rewards
		public const int BlasonItem = 24;

		// each power's home zones, where its fights may always start (the client's WindowPowerWarfareMap.IsBattleAble)
		private static readonly Dictionary<Define.PowerWarfareType, int[]> PowerWarfareHomeZones = new Dictionary<Define.PowerWarfareType, int[]>
		{
			{ Define.PowerWarfareType.UNION_POWER_WARFARE, new[] { 1, 2 } },
			{ Define.PowerWarfareType.NOBLESSE_POWER_WARFARE, new[] { 28, 36 } },
			{ Define.PowerWarfareType.WEREWOLF_POWER_WARFARE, new[] { 35, 42 } },
		};

		public readonly Dictionary<int, PowerWarfareZone> PowerWarfareZones = new Dictionary<int, PowerWarfareZone>();

		public PowerWarfareZone PowerWarfareZoneOf(int zone)
		{
			PowerWarfareZone record;
			if (!PowerWarfareZones.TryGetValue(zone, out record) && Tables.Row("PowerWarfareLinkDic", zone) != null)
				PowerWarfareZones[zone] = record = new PowerWarfareZone();
			return record;
		}

		private IEnumerable<int> PowerWarfareZoneNumbers()
		{
			foreach (JsonElement row in Tables.Rows("PowerWarfareLinkDic"))
				yield return row.GetProperty("tableIndex").GetInt32();
		}

		private bool PowerWarfareReaches(Define.PowerWarfareType power, int zone)
		{
			if (Array.IndexOf(PowerWarfareHomeZones[power], zone) >= 0 || PowerWarfareZoneOf(zone).Owner == power)
				return true;
			foreach (JsonElement linked in Tables.Row("PowerWarfareLinkDic", zone).Value.GetProperty("linkAreas").EnumerateArray())
			{
				if (PowerWarfareZoneOf(linked.GetInt32()).Owner == power)
					return true;
			}
			return false;
		}

		private int PowerWarfareTicketsOf(UserAccount user)
		{
			if (user.PowerWarfareTicketDay != UserAccount.ServerDay(DateTime.UtcNow))
			{
				user.PowerWarfareTicketDay = UserAccount.ServerDay(DateTime.UtcNow);
				user.PowerWarfareTickets = Math.Max(user.PowerWarfareTickets, PowerWarfareTicketMax);
			}
			return user.PowerWarfareTickets;
		}

		// seconds until the server's next day refills the tickets
		private static int PowerWarfareTicketTime(UserAccount user)
		{
			return user.PowerWarfareTickets < PowerWarfareTicketMax ? (int)(user.PowerWarfareTicketDay.AddDays(1).AddHours(-8) - DateTime.UtcNow).TotalSeconds : 0;
		}

		// GET_USER_INFO's power, blasons and power warfare tickets
		private void PowerWarfareUserInfo(UserAccount user, Packet.GetUserInfo.Ack info)
		{
			info.power_warfare_uid = (int)user.PowerWarfare;
			info.power_warfare_blason = (int)user.PowerWarfareBlason;
			Common.TicketInfo ticket = new Common.TicketInfo();
			ticket.ticket_type = (int)Define.TicketType.Ticket_PowerWarfare;
			ticket.ticket_cnt = PowerWarfareTicketsOf(user);
			ticket.ticket_time = PowerWarfareTicketTime(user);
			info.ticket_list.Add(ticket);
		}

		private int PowerWarfareOccupied(Define.PowerWarfareType power)
		{
			int count = 0;
			foreach (int zone in PowerWarfareZoneNumbers())
			{
				if (PowerWarfareZoneOf(zone).Owner == power)
					count++;
			}
			return count;
		}

		// a power's bonus on its fights' points: the share of the map it holds, in percent
		private int PowerWarfareBuffRate(Define.PowerWarfareType power)
		{
			int zones = 0;
			foreach (int zone in PowerWarfareZoneNumbers())
				zones++;
			return zones == 0 ? 0 : PowerWarfareOccupied(power) * 100 / zones;
		}

		[Answers(Protocol.name.POWER_WARFARE_INFO)]
		private Result.tag PowerWarfareInfo(UserAccount user, Req req, Ack ack)
		{
			if (user.Level < PowerWarfareLevel)
				return Result.tag.LOW_LEVEL;
			ack.power_warfare_info = new Packet.PowerWarfareInfo.Ack();
			ack.power_warfare_info.power_warfare_season = PowerWarfareSeason;
			ack.power_warfare_info.user_season_score = (int)user.PowerWarfareScore;
			List<UserAccount> accounts = m_accounts.All();
			int enlisted = accounts.FindAll(account => account.PowerWarfare != Define.PowerWarfareType.NO_POWER_WARFARE).Count;
			foreach (Define.PowerWarfareType power in PowerWarfareHomeZones.Keys)
			{
				Packet.PowerWarfareInfo.Ack.PowerWarfareReport report = new Packet.PowerWarfareInfo.Ack.PowerWarfareReport();
				report.power_warfare_uid = (int)power;
				report.member_count_rate = enlisted == 0 ? 0 : accounts.FindAll(account => account.PowerWarfare == power).Count * 100 / enlisted;
				foreach (int zone in PowerWarfareZoneNumbers())
					report.power_warfare_score += PowerWarfareZoneOf(zone).Scores[power];
				report.power_warfare_occupy = PowerWarfareOccupied(power);
				report.power_warfare_buff_rate = PowerWarfareBuffRate(power);
				ack.power_warfare_info.power_warfare_data.Add(report);
			}
			foreach (int zone in PowerWarfareZoneNumbers())
			{
				PowerWarfareZone record = PowerWarfareZoneOf(zone);
				Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport report = new Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport();
				report.zone_number = zone;
				report.noblesse_score = record.Scores[Define.PowerWarfareType.NOBLESSE_POWER_WARFARE];
				report.werewolf_score = record.Scores[Define.PowerWarfareType.WEREWOLF_POWER_WARFARE];
				report.union_score = record.Scores[Define.PowerWarfareType.UNION_POWER_WARFARE];
				report.first_attack_uid = (int)record.FirstAttack;
				ack.power_warfare_info.power_warfare_zone_data.Add(report);
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.POWER_WARFARE_ZONE_INFO)]
		private Result.tag PowerWarfareZoneInfo(UserAccount user, Req req, Ack ack)
		{
			if (req.power_warfare_zone_info == null)
				return Result.tag.FIELD_MISSING;
			if (user.Level < PowerWarfareLevel)
				return Result.tag.LOW_LEVEL;
			PowerWarfareZone record = PowerWarfareZoneOf(req.power_warfare_zone_info.zone_number);
			if (record == null)
				return Result.tag.INVALID_POWER_WARFARE_ZONE_DATA;
			int mine;
			user.PowerWarfareZoneScores.TryGetValue(req.power_warfare_zone_info.zone_number, out mine);
			ack.power_warfare_zone_info = new Packet.PowerWarfareZoneInfo.Ack();
			ack.power_warfare_zone_info.user_zone_score = mine;
			ack.power_warfare_zone_info.noblesse_zone_score = record.Scores[Define.PowerWarfareType.NOBLESSE_POWER_WARFARE];
			ack.power_warfare_zone_info.werewolf_zone_score = record.Scores[Define.PowerWarfareType.WEREWOLF_POWER_WARFARE];
			ack.power_warfare_zone_info.union_zone_score = record.Scores[Define.PowerWarfareType.UNION_POWER_WARFARE];
			ack.power_warfare_zone_info.first_attack_uid = (int)record.FirstAttack;
			return Result.tag.SUCCESS;
		}

		// the fight's map row: a power warfare map of the zone at the chosen difficulty
		private JsonElement? PowerWarfareMap(int mapIndex, int zone, int difficulty)
		{
			JsonElement? map = Tables.Row("MapInfoDataDic", mapIndex);
			if (map == null || map.Value.GetProperty("mode").GetInt32() != (int)Define.DungeonMode.POWER_WARFARE_MODE || map.Value.GetProperty("groupIndex").GetInt32() != zone || map.Value.GetProperty("stageIndex").GetInt32() != difficulty)
				return null;
			return map;
		}

		[Answers(Protocol.name.POWER_WARFARE_COMBAT_START)]
		private Result.tag PowerWarfareCombatStart(UserAccount user, Req req, Ack ack)
		{
			Packet.PowerWarfareCombatStart.Req start = req.power_warfare_combat_start;
			if (start == null)
				return Result.tag.FIELD_MISSING;
			if (user.Level < PowerWarfareLevel)
				return Result.tag.LOW_LEVEL;
			if (user.PowerWarfare == Define.PowerWarfareType.NO_POWER_WARFARE)
				return Result.tag.INVALID_USER_POWER_WARFARE_DATA;
			JsonElement? map = PowerWarfareMap(start.zone_index, start.zone_number, start.difficulty_selection);
			if (map == null || PowerWarfareZoneOf(start.zone_number) == null || !PowerWarfareReaches(user.PowerWarfare, start.zone_number))
				return Result.tag.INVALID_POWER_WARFARE_ZONE_NUMBER;
			int tickets = map.Value.GetProperty("energyUse").GetInt32();
			if (PowerWarfareTicketsOf(user) < tickets)
				return Result.tag.ENERGY_LACK;
			user.PowerWarfareTickets -= tickets;
			user.PowerWarfareFight = start.zone_index;
			ack.power_warfare_combat_start = new Packet.PowerWarfareCombatStart.Ack();
			ack.power_warfare_combat_start.total_ticket = user.PowerWarfareTickets;
			ack.power_warfare_combat_start.ticket_time = PowerWarfareTicketTime(user);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.POWER_WARFARE_COMBAT_END)]
		private Result.tag PowerWarfareCombatEnd(UserAccount user, Req req, Ack ack)
		{
			Packet.PowerWarfareCombatEnd.Req end = req.power_warfare_combat_end;
			if (end == null)
				return Result.tag.FIELD_MISSING;
			if (user.PowerWarfareFight == 0 || user.PowerWarfareFight != end.zone_index)
				return Result.tag.FAILURE;
			JsonElement map = Tables.Row("MapInfoDataDic", end.zone_index).Value;
			int zone = map.GetProperty("groupIndex").GetInt32();
			user.PowerWarfareFight = 0;
			ack.power_warfare_combat_end = new Packet.PowerWarfareCombatEnd.Ack();
			if (end.result_flag)
			{
				int point = map.GetProperty("point").GetInt32();
				int obtained = point + point * PowerWarfareBuffRate(user.PowerWarfare) / 100;
				PowerWarfareZone record = PowerWarfareZoneOf(zone);
				record.Scores[user.PowerWarfare] += obtained;
				if (record.FirstAttack == Define.PowerWarfareType.NO_POWER_WARFARE)
					record.FirstAttack = user.PowerWarfare;
				int mine;
				user.PowerWarfareZoneScores.TryGetValue(zone, out mine);
				user.PowerWarfareZoneScores[zone] = mine + obtained;
				user.PowerWarfareScore += obtained;
				ack.power_warfare_combat_end.obtain_score = obtained;
				foreach (JsonElement reward in Tables.Rows("RewardList"))
				{
					if (reward.GetProperty("mapIndex").GetInt32() != map.GetProperty("rewardIndex").GetInt32())
						continue;
					Common.UseGoods goods = new Common.UseGoods();
					goods.goods_id = reward.GetProperty("itemIndex").GetInt32();
					goods.goods_value = (ulong)reward.GetProperty("maxAmount").GetInt32();
					if (goods.goods_id == RubyItem)
						user.Ruby += (int)goods.goods_value;
					else if (goods.goods_id == BlasonItem)
						user.PowerWarfareBlason += goods.goods_value;
					else
						continue;
					ack.power_warfare_combat_end.reward_item.Add(goods);
				}
			}
			int zoneScore;
			user.PowerWarfareZoneScores.TryGetValue(zone, out zoneScore);
			ack.power_warfare_combat_end.user_zone_score = zoneScore;
			ack.power_warfare_combat_end.user_power_warfare_score = user.PowerWarfareScore;
			return Result.tag.SUCCESS;
		}

		// rank_type 0 ranks every power's players, otherwise the players of that power (its PowerWarfareType)
		[Answers(Protocol.name.POWER_WARFARE_RANK)]
		private Result.tag PowerWarfareRank(UserAccount user, Req req, Ack ack)
		{
			if (req.power_warfare_rank == null)
				return Result.tag.FIELD_MISSING;
			if (user.PowerWarfare == Define.PowerWarfareType.NO_POWER_WARFARE)
				return Result.tag.INVALID_USER_POWER_WARFARE_DATA;
			List<UserAccount> ranking = m_accounts.All().FindAll(account => account.PowerWarfare != Define.PowerWarfareType.NO_POWER_WARFARE && (req.power_warfare_rank.rank_type == 0 || (int)account.PowerWarfare == req.power_warfare_rank.rank_type));
			ranking.Sort((a, b) => a.PowerWarfareScore != b.PowerWarfareScore ? b.PowerWarfareScore.CompareTo(a.PowerWarfareScore) : a.Uid.CompareTo(b.Uid));
			ack.power_warfare_rank = new Packet.PowerWarfareRank.Ack();
			ack.power_warfare_rank.user_power_warfare_rank = ranking.IndexOf(user) + 1;
			ack.power_warfare_rank.user_power_warfare_score = (int)user.PowerWarfareScore;
			for (int i = 0; i < ranking.Count; i++)
			{
				Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank rank = new Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank();
				rank.user_rank = i + 1;
				rank.user_id = ranking[i].Uid;
				rank.nick_name = ranking[i].Nickname;
				rank.user_level = ranking[i].Level;
				rank.power_warfare_score = (int)ranking[i].PowerWarfareScore;
				rank.leader_info = TeamLeader(ranking[i]);
				ack.power_warfare_rank.power_warfare_rank.Add(rank);
			}
			return Result.tag.SUCCESS;
		}
	}
}
