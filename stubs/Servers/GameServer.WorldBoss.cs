// Stands in for the game's servers: the game server's world boss calls (three world dungeons whose progress every account's clears lower, then one boss whose health every account's damage lowers, each account's scores, damage, tickets and heroes used today, the rank by damage).
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class WorldBossRecord
	{
		public long Damage;
		public int BossEnterCount;
		public int WorldCoin;
		public int Tickets;
		public DateTime Day;
		public readonly List<int> UsedHeroGroups = new List<int>();
		public Define.WorldBossType Fighting;
		public int DungeonEnterCount;
		public readonly int[] DungeonScores = new int[3];
		public readonly int[] DungeonClears = new int[3];
	}

	public sealed partial class GameServer
	{
		public const int WorldBossStageBase = 14000;
		public int WorldBossTicketsPerDay = 3;
		public int WorldBossLevel = 1;
		public int WorldBossSeason = 1;
		public long WorldBossHp = -1;
		// per mille: a dungeon's progress left, what a win lowers it by (a loss half), the honor points a win gives
		public readonly int[] WorldDungeonProgress = { 1000, 1000, 1000 };
		public int WorldDungeonAttack = 10;
		public int WorldDungeonHonorPoint = 100;

		public readonly Dictionary<string, WorldBossRecord> WorldBossRecords = new Dictionary<string, WorldBossRecord>();

		public WorldBossRecord WorldBossRecordOf(UserAccount user)
		{
			WorldBossRecord record;
			if (!WorldBossRecords.TryGetValue(user.Token, out record))
				WorldBossRecords[user.Token] = record = new WorldBossRecord();
			DateTime today = UserAccount.ServerDay(DateTime.UtcNow);
			if (record.Day != today)
			{
				record.Day = today;
				record.Tickets = WorldBossTicketsPerDay;
				record.UsedHeroGroups.Clear();
			}
			return record;
		}

		public long WorldBossMaxHp
		{
			get
			{
				JsonElement? stage = Tables.Row("MapInfoDataDic", WorldBossStageBase + WorldBossLevel);
				JsonElement? boss = stage == null ? null : Tables.Row("GuildRainMonsterDic", stage.Value.GetProperty("BossIndex").GetInt32());
				return boss == null ? 0 : boss.Value.GetProperty("hp").GetInt64();
			}
		}

		private long WorldBossHealth()
		{
			if (WorldBossHp < 0)
				WorldBossHp = WorldBossMaxHp;
			return WorldBossHp;
		}

		private int WorldBossProgress()
		{
			long max = WorldBossMaxHp;
			return max <= 0 ? 0 : (int)Math.Ceiling(WorldBossHealth() * 1000.0 / max);
		}

		[Answers(Protocol.name.WORLDBOSS_INFO)]
		private Result.tag WorldBossInfo(UserAccount user, Req req, Ack ack)
		{
			WorldBossRecord record = WorldBossRecordOf(user);
			ack.worldboss_info = new Packet.WorldBossInfo.Ack();
			ack.worldboss_info.dungeon_progress_list.AddRange(WorldDungeonProgress);
			ack.worldboss_info.dungeon_progress_list.Add(WorldBossProgress());
			ack.worldboss_info.dungeon_score_list.AddRange(record.DungeonScores);
			ack.worldboss_info.dungeon_score_list.Add(WorldBossMaxHp <= 0 ? 0 : (int)(record.Damage * 1000 / WorldBossMaxHp));
			ack.worldboss_info.boss_hp = WorldBossHealth();
			ack.worldboss_info.level = WorldBossLevel;
			ack.worldboss_info.dungeon_enter_count = record.DungeonEnterCount;
			ack.worldboss_info.boss_enter_count = record.BossEnterCount;
			ack.worldboss_info.boss_accurue_damage = (ulong)record.Damage;
			ack.worldboss_info.season = WorldBossSeason;
			ack.worldboss_info.world_ticket = record.Tickets;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.WORLDBOSS_HERO_USED_TIME)]
		private Result.tag WorldBossHeroUsedTime(UserAccount user, Req req, Ack ack)
		{
			ack.worldboss_hero_used_time = new Packet.WorldBossHeroUsedTime.Ack();
			ack.worldboss_hero_used_time.used_hero_list.AddRange(WorldBossRecordOf(user).UsedHeroGroups);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.WORLDBOSS_COMBAT_START)]
		private Result.tag WorldBossCombatStart(UserAccount user, Req req, Ack ack)
		{
			Packet.WorldBossCombatStart.Req start = req.worldboss_combat_start;
			if (start == null)
				return Result.tag.FIELD_MISSING;
			bool boss = start.world_boss_type == Define.WorldBossType.WORLD_BOSS;
			int dungeon = (int)start.world_boss_type - 1;
			if (!boss && (dungeon < 0 || dungeon >= WorldDungeonProgress.Length))
				return Result.tag.FAILURE;
			if (boss && Array.Exists(WorldDungeonProgress, progress => progress > 0))
				return Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED;
			if (!boss && WorldDungeonProgress[dungeon] <= 0)
				return Result.tag.WORLDBOSS_ALREADY_CLEARED;
			WorldBossRecord record = WorldBossRecordOf(user);
			if (boss && start.hero_group_uid_list.Exists(group => record.UsedHeroGroups.Contains(group)))
				return Result.tag.WORLDBOSS_RECORD_ITEM_INVALID;
			if (boss && WorldBossHealth() <= 0)
				return Result.tag.WORLDBOSS_CLEAR;
			if (record.Tickets <= 0)
				return Result.tag.TICKET_LACK;
			record.Tickets--;
			if (boss)
				record.UsedHeroGroups.AddRange(start.hero_group_uid_list);
			record.Fighting = start.world_boss_type;
			ack.worldboss_combat_start = new Packet.WorldBossCombatStart.Ack();
			ack.worldboss_combat_start.world_boss_type = start.world_boss_type;
			ack.worldboss_combat_start.hp = boss ? WorldBossHealth() : WorldDungeonProgress[dungeon];
			ack.worldboss_combat_start.world_ticket = record.Tickets;
			return Result.tag.SUCCESS;
		}

		private int WorldBossReward(long damage)
		{
			int amount = 0;
			foreach (JsonElement row in Tables.Rows("WorldBossReward_list"))
			{
				if (damage >= row.GetProperty("Boss_NeedDamge").GetInt32())
					amount = row.GetProperty("Boss_RewardAmount").GetInt32();
			}
			return amount + WorldBossLevel;
		}

		[Answers(Protocol.name.WORLDBOSS_COMBAT_END)]
		private Result.tag WorldBossCombatEnd(UserAccount user, Req req, Ack ack)
		{
			Packet.WorldBossCombatEnd.Req end = req.worldboss_combat_end;
			if (end == null)
				return Result.tag.FIELD_MISSING;
			WorldBossRecord record = WorldBossRecordOf(user);
			if (record.Fighting != end.world_boss_type)
				return Result.tag.LAST_PLAY_ID_NOT_MATCH;
			record.Fighting = 0;
			ack.worldboss_combat_end = new Packet.WorldBossCombatEnd.Ack();
			ack.worldboss_combat_end.world_boss_type = end.world_boss_type;
			ack.worldboss_combat_end.boss_acc_damage = record.Damage;
			ack.worldboss_combat_end.worldboss_level = WorldBossLevel;
			if (end.world_boss_type != Define.WorldBossType.WORLD_BOSS)
			{
				int dungeon = (int)end.world_boss_type - 1;
				int attack = Math.Min(end.clear_status ? WorldDungeonAttack : WorldDungeonAttack / 2, WorldDungeonProgress[dungeon]);
				WorldDungeonProgress[dungeon] -= attack;
				record.DungeonScores[dungeon] += attack;
				record.DungeonEnterCount++;
				if (end.clear_status)
					record.DungeonClears[dungeon]++;
				int honor = WorldDungeonHonorPoint * attack / WorldDungeonAttack;
				user.HonorPoint += honor;
				ack.worldboss_combat_end.honor_point = honor;
				ack.worldboss_combat_end.dungeon_progress = WorldDungeonProgress[dungeon];
				ack.worldboss_combat_end.dungeon_score = record.DungeonScores[dungeon];
				ack.worldboss_combat_end.dungeon_clear_count = record.DungeonClears[dungeon];
				return Result.tag.SUCCESS;
			}
			long damage = (long)Math.Min(end.damage, (ulong)WorldBossHealth());
			WorldBossHp -= damage;
			record.Damage += damage;
			record.BossEnterCount++;
			int coin = WorldBossReward(damage);
			record.WorldCoin += coin;
			ack.worldboss_combat_end.world_coin = coin;
			ack.worldboss_combat_end.dungeon_progress = WorldBossProgress();
			ack.worldboss_combat_end.boss_acc_damage = record.Damage;
			return Result.tag.SUCCESS;
		}

		private List<UserAccount> WorldBossRanking()
		{
			List<UserAccount> accounts = m_accounts.All().FindAll(account => WorldBossRecordOf(account).Damage > 0);
			accounts.Sort((a, b) => WorldBossRecordOf(b).Damage != WorldBossRecordOf(a).Damage ? WorldBossRecordOf(b).Damage.CompareTo(WorldBossRecordOf(a).Damage) : a.Uid.CompareTo(b.Uid));
			return accounts;
		}

		[Answers(Protocol.name.WORLDBOSS_RANK)]
		private Result.tag WorldBossRank(UserAccount user, Req req, Ack ack)
		{
			List<UserAccount> ranking = WorldBossRanking();
			WorldBossRecord mine = WorldBossRecordOf(user);
			ack.worldboss_rank = new Packet.WorldBossRank.Ack();
			ack.worldboss_rank.user_world_boss_rank = ranking.IndexOf(user) + 1;
			ack.worldboss_rank.user_world_boss_score = mine.Damage;
			ack.worldboss_rank.user_enter_count = mine.BossEnterCount;
			for (int i = 0; i < ranking.Count; i++)
			{
				WorldBossRecord record = WorldBossRecordOf(ranking[i]);
				Packet.WorldBossRank.Ack.WorldBossUserRank rank = new Packet.WorldBossRank.Ack.WorldBossUserRank();
				rank.user_rank = i + 1;
				rank.user_id = ranking[i].Uid;
				rank.nick_name = ranking[i].Nickname;
				rank.user_level = ranking[i].Level;
				rank.world_boss_score = record.Damage;
				rank.enter_count = record.BossEnterCount;
				rank.leader_info = TeamLeader(ranking[i]);
				ack.worldboss_rank.rank_data.Add(rank);
			}
			return Result.tag.SUCCESS;
		}
	}
}
