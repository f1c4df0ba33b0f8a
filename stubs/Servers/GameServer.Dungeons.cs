// Stands in for the game's servers: the game server's other dungeons (daily, tower, event map), the act's star rewards and the friend summoned into a battle: entries and tickets spent, clears kept and rewards granted as the map and reward table rows say.
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public int DailyTickets = 3;
		public int TowerTickets = 5;
		public int EventEntries = 3;
		public int TowerLastFloor;
		public DateTime TowerCharged = DateTime.UtcNow;
		public DateTime DailyTicketDay;
		public readonly Dictionary<int, int> DailyCleared = new Dictionary<int, int>();
		public readonly Dictionary<int, List<int>> StarRewardsTaken = new Dictionary<int, List<int>>();
		public readonly Dictionary<int, DateTime> FriendSummoned = new Dictionary<int, DateTime>();
		public int PlayingDungeon;
	}

	public sealed partial class GameServer
	{
		public const int DailyMode = 3;
		public const int TowerMode = 4;
		public const int EventMode = 20;
		public const int TowerFirstFloor = 4000;
		public const int MaxTowerTickets = 5;
		public const int TowerChargeSeconds = 1800;
		public const int MaxDailyTickets = 3;

		// the days of the week each daily dungeon's group opens on (the client's schedule: Sunday all, then attack, defence, support in turn)
		private static readonly int[][] s_dailyGroupsByDay = { new[] { 1, 2, 3 }, new[] { 1 }, new[] { 2 }, new[] { 3 }, new[] { 1 }, new[] { 2 }, new[] { 3 } };

		private JsonElement? MapRow(int mapIndex, int mode)
		{
			JsonElement? row = Tables.Row("MapInfoDataDic", mapIndex);
			return row.HasValue && row.Value.GetProperty("mode").GetInt32() == mode ? row : null;
		}

		// the reward table's rows of a group, granted to the account
		private List<Common.ItemInfo> GrantRewards(UserAccount user, int rewardGroup)
		{
			List<Common.ItemInfo> granted = new List<Common.ItemInfo>();
			foreach (JsonElement row in Tables.Rows("RewardList"))
			{
				if (rewardGroup != 0 && row.GetProperty("mapIndex").GetInt32() == rewardGroup)
					granted.Add(Grant(user, row.GetProperty("itemIndex").GetInt32(), row.GetProperty("maxAmount").GetInt32()));
			}
			return granted;
		}

		private List<Common.ItemInfo> MapRewards(UserAccount user, JsonElement map)
		{
			List<Common.ItemInfo> rewards = GrantRewards(user, map.GetProperty("rewardIndex").GetInt32());
			int gold = map.GetProperty("rewardGold").GetInt32();
			if (gold > 0)
				rewards.Add(Grant(user, GoldItem, gold));
			return rewards;
		}

		private static Common.TicketInfo Ticket(Define.TicketType type, int count, int time)
		{
			Common.TicketInfo ticket = new Common.TicketInfo();
			ticket.ticket_type = (int)type;
			ticket.ticket_cnt = count;
			ticket.ticket_time = time;
			return ticket;
		}

		// the daily dungeon's entries come back each server day, the tower's tickets one each half hour
		private int RechargeDungeons(UserAccount user)
		{
			if (user.DailyTicketDay != UserAccount.ServerDay(DateTime.UtcNow))
			{
				user.DailyTicketDay = UserAccount.ServerDay(DateTime.UtcNow);
				user.DailyTickets = Math.Max(user.DailyTickets, MaxDailyTickets);
			}
			return UserAccount.Charge(ref user.TowerTickets, MaxTowerTickets, ref user.TowerCharged, TowerChargeSeconds);
		}

		public void DungeonUserInfo(UserAccount user, Packet.GetUserInfo.Ack info)
		{
			info.ticket_list.Add(Ticket(Define.TicketType.Ticket_Daily, user.DailyTickets, 0));
			info.ticket_list.Add(Ticket(Define.TicketType.Ticket_Tower, user.TowerTickets, user.TowerTickets < MaxTowerTickets ? RechargeDungeons(user) : 0));
			info.profile_info.last_tower_id = user.TowerLastFloor;
			WaveUserInfo(user, info);
			SecretUserInfo(user, info);
		}

		[Answers(Protocol.name.START_DAILY_DUNGEON)]
		private Result.tag StartDailyDungeon(UserAccount user, Req req, Ack ack)
		{
			if (req.start_daily_dungeon == null)
				return Result.tag.FIELD_MISSING;
			JsonElement? map = MapRow(req.start_daily_dungeon.dungeon_id, DailyMode);
			if (!map.HasValue)
				return Result.tag.FAILURE;
			int group = map.Value.GetProperty("groupIndex").GetInt32();
			if (Array.IndexOf(s_dailyGroupsByDay[(int)DateTime.Now.DayOfWeek], group) < 0)
				return Result.tag.ACCESS_TIME_ERROR;
			int cleared;
			user.DailyCleared.TryGetValue(group, out cleared);
			int stage = map.Value.GetProperty("stageIndex").GetInt32();
			if (stage > 1 && (cleared == 0 || Tables.Row("MapInfoDataDic", cleared).Value.GetProperty("stageIndex").GetInt32() < stage - 1))
				return Result.tag.PREVIOUS_STAGE_ERROR;
			if (user.DailyTickets < map.Value.GetProperty("energyUse").GetInt32())
				return Result.tag.TICKET_LACK;
			if (user.Gold < (ulong)req.start_daily_dungeon.buff_gold)
				return Result.tag.MONEY_LACK;
			user.Gold -= (ulong)req.start_daily_dungeon.buff_gold;
			user.PlayingDungeon = req.start_daily_dungeon.dungeon_id;
			ack.start_daily_dungeon = new Packet.StartDailyDungeon.Ack();
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.END_DAILY_DUNGEON)]
		private Result.tag EndDailyDungeon(UserAccount user, Req req, Ack ack)
		{
			if (req.end_daily_dungeon == null)
				return Result.tag.FIELD_MISSING;
			if (user.PlayingDungeon != req.end_daily_dungeon.dungeon_id)
				return Result.tag.FAILURE;
			user.PlayingDungeon = 0;
			JsonElement map = MapRow(req.end_daily_dungeon.dungeon_id, DailyMode).Value;
			int used = map.GetProperty("energyUse").GetInt32();
			user.DailyTickets -= used;
			int group = map.GetProperty("groupIndex").GetInt32();
			int cleared;
			if (!user.DailyCleared.TryGetValue(group, out cleared) || cleared < req.end_daily_dungeon.dungeon_id)
				user.DailyCleared[group] = req.end_daily_dungeon.dungeon_id;
			ack.end_daily_dungeon = new Packet.EndDailyDungeon.Ack();
			ack.end_daily_dungeon.use_ticket = used;
			ack.end_daily_dungeon.reward_list.AddRange(MapRewards(user, map));
			return Result.tag.SUCCESS;
		}

		private void DailyClearList(UserAccount user, Packet.ClearStageList.Ack list)
		{
			foreach (int group in new[] { 1, 2, 3 })
			{
				int cleared;
				user.DailyCleared.TryGetValue(group, out cleared);
				Common.StageInfo info = new Common.StageInfo();
				info.group_id = group;
				info.stage_id = cleared;
				list.stage_list.Add(info);
			}
		}

		[Answers(Protocol.name.START_TOWER_DUNGEON)]
		private Result.tag StartTowerDungeon(UserAccount user, Req req, Ack ack)
		{
			if (req.start_tower_dungeon == null)
				return Result.tag.FIELD_MISSING;
			int floor = req.start_tower_dungeon.stage_id;
			JsonElement? map = MapRow(floor, TowerMode);
			if (!map.HasValue)
				return Result.tag.FAILURE;
			if (floor > Math.Max(user.TowerLastFloor, TowerFirstFloor) + 1)
				return Result.tag.PREVIOUS_STAGE_ERROR;
			int energy = map.Value.GetProperty("energyUse").GetInt32();
			if (user.TowerTickets < energy)
				return Result.tag.TICKET_LACK;
			if (user.Gold < (ulong)req.start_tower_dungeon.buff_gold)
				return Result.tag.MONEY_LACK;
			user.Gold -= (ulong)req.start_tower_dungeon.buff_gold;
			user.TowerTickets -= energy;
			user.PlayingDungeon = floor;
			ack.start_tower_dungeon = new Packet.StartTowerDungeon.Ack();
			ack.start_tower_dungeon.use_energy = energy;
			return Result.tag.SUCCESS;
		}

		// the first clear of a floor grants its reward and opens the next floor
		[Answers(Protocol.name.END_TOWER_DUNGEON)]
		private Result.tag EndTowerDungeon(UserAccount user, Req req, Ack ack)
		{
			if (req.end_tower_dungeon == null)
				return Result.tag.FIELD_MISSING;
			int floor = req.end_tower_dungeon.stage_id;
			if (user.PlayingDungeon != floor)
				return Result.tag.FAILURE;
			user.PlayingDungeon = 0;
			ack.end_tower_dungeon = new Packet.EndTowerDungeon.Ack();
			if (floor > user.TowerLastFloor)
			{
				user.TowerLastFloor = floor;
				ack.end_tower_dungeon.reward_list.AddRange(MapRewards(user, MapRow(floor, TowerMode).Value));
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.EVENT_STAGE_INFO)]
		private Result.tag EventStageInfo(UserAccount user, Req req, Ack ack)
		{
			ack.event_stage_info = new Packet.EventStageInfo.Ack();
			ack.event_stage_info.enter_count = user.EventEntries;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.EVENT_STAGE_START)]
		private Result.tag EventStageStart(UserAccount user, Req req, Ack ack)
		{
			if (req.event_stage_start == null)
				return Result.tag.FIELD_MISSING;
			JsonElement? map = MapRow(req.event_stage_start.dungeon_id, EventMode);
			if (!map.HasValue)
				return Result.tag.FAILURE;
			if (user.EventEntries <= 0)
				return Result.tag.EVENT_STAGE_ENTER_OVER;
			int energy = map.Value.GetProperty("energyUse").GetInt32();
			if (user.Stamina < energy)
				return Result.tag.ENERGY_LACK;
			if (user.Gold < (ulong)req.event_stage_start.buff_gold)
				return Result.tag.MONEY_LACK;
			user.Gold -= (ulong)req.event_stage_start.buff_gold;
			user.Stamina -= energy;
			user.EventEntries--;
			user.PlayingDungeon = req.event_stage_start.dungeon_id;
			ack.event_stage_start = new Packet.EventStageStart.Ack();
			ack.event_stage_start.total_energy = user.Stamina;
			ack.event_stage_start.remain_time = user.StaminaTime();
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.EVENT_STAGE_END)]
		private Result.tag EventStageEnd(UserAccount user, Req req, Ack ack)
		{
			if (req.event_stage_end == null)
				return Result.tag.FIELD_MISSING;
			if (user.PlayingDungeon != req.event_stage_end.dungeon_id)
				return Result.tag.FAILURE;
			user.PlayingDungeon = 0;
			ack.event_stage_end = new Packet.EventStageEnd.Ack();
			ack.event_stage_end.reward_list.AddRange(MapRewards(user, MapRow(req.event_stage_end.dungeon_id, EventMode).Value));
			return Result.tag.SUCCESS;
		}

		// an act's star reward, once, when the stars of its cleared stages reach the row's count; it goes to the mailbox
		[Answers(Protocol.name.STORY_STAR_REWARD)]
		private Result.tag StoryStarReward(UserAccount user, Req req, Ack ack)
		{
			if (req.story_star_reward == null)
				return Result.tag.FIELD_MISSING;
			JsonElement? row = Tables.Row("StoryStarRewardDic", req.story_star_reward.act_num);
			if (!row.HasValue)
				return Result.tag.FAILURE;
			int slot = -1;
			JsonElement counts = row.Value.GetProperty("SST_StarCount");
			for (int i = 0; i < counts.GetArrayLength(); i++)
			{
				if (counts[i].GetInt32() == req.story_star_reward.reward_star)
					slot = i;
			}
			if (slot < 0)
				return Result.tag.FAILURE;
			if (ActStars(user, req.story_star_reward.act_num) < req.story_star_reward.reward_star)
				return Result.tag.STORY_STAR_LACK;
			int reward = row.Value.GetProperty("SST_StarReward")[slot].GetInt32();
			List<int> taken;
			if (!user.StarRewardsTaken.TryGetValue(req.story_star_reward.act_num, out taken))
				user.StarRewardsTaken[req.story_star_reward.act_num] = taken = new List<int>();
			if (taken.Contains(reward))
				return Result.tag.DUPLICATION_REWARD;
			taken.Add(reward);
			foreach (JsonElement item in Tables.Rows("RewardList"))
			{
				if (item.GetProperty("mapIndex").GetInt32() == reward)
					PlacePost(user, item.GetProperty("itemIndex").GetInt32(), item.GetProperty("maxAmount").GetInt32(), "Story", "act " + req.story_star_reward.act_num + " stars " + req.story_star_reward.reward_star, 7 * 24 * 3600);
			}
			ack.story_star_reward = new Packet.StoryStartReward.Ack();
			ack.story_star_reward.reward_id = reward;
			return Result.tag.SUCCESS;
		}

		private int ActStars(UserAccount user, int act)
		{
			int stars = 0;
			foreach (KeyValuePair<int, int> stage in ClearedStoryStagesOf(user))
			{
				JsonElement? map = Tables.Row("MapInfoDataDic", stage.Key);
				if (map.HasValue && map.Value.GetProperty("groupIndex").GetInt32() == act)
					stars += stage.Value;
			}
			return stars;
		}

		private Common.FriendInfo FriendSummonInfo(UserAccount user, UserAccount friend, Common.FriendInfo info)
		{
			int leaderUid;
			info.team_info = new Common.TeamInfo();
			info.team_info.hero_info.AddRange(MainTeamHeroes(friend, out leaderUid));
			info.team_info.reader_uid = leaderUid;
			DateTime day;
			info.summon_flag = !user.FriendSummoned.TryGetValue(friend.Uid, out day) || day != UserAccount.ServerDay(DateTime.UtcNow);
			return info;
		}

		// a friend's hero summoned into a battle: once a day per friend, and a friend point for it
		[Answers(Protocol.name.USE_FRIEND_SUMMON)]
		private Result.tag UseFriendSummon(UserAccount user, Req req, Ack ack)
		{
			if (req.use_friend_summon == null)
				return Result.tag.FIELD_MISSING;
			UserAccount friend = m_accounts.All().Find(account => account.Uid == req.use_friend_summon.friend_uid);
			if (friend == null || !user.FriendTokens.Contains(friend.Token))
				return Result.tag.FIND_FRIEND_FAIL;
			DateTime day;
			if (user.FriendSummoned.TryGetValue(friend.Uid, out day) && day == UserAccount.ServerDay(DateTime.UtcNow))
				return Result.tag.FRIEND_SUMMON_TIME_ERROR;
			user.FriendSummoned[friend.Uid] = UserAccount.ServerDay(DateTime.UtcNow);
			friend.FriendPoint++;
			return Result.tag.SUCCESS;
		}
	}
}
