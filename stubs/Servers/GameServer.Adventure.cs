// Stands in for the game's servers: the game server's adventures (the AdventureConditionTable's destinations; heroes sent for one of the AdventureTable's lengths, on the server's clock; when it is over the rewards go to the mailbox, or the heroes are called back early).
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		// adventure index -> when its heroes set out (UTC)
		public readonly Dictionary<int, DateTime> AdventureStarts = new Dictionary<int, DateTime>();
	}

	public sealed partial class GameServer
	{
		// the adventure window's five places (WindowAdventureMap's slots)
		public const int AdventureSlots = 5;
		public const int AdventureEnable = 0;
		public const int AdventurePlaying = 1;
		public const int AdventureFinish = 2;

		private JsonElement? AdventureLength(int difficulty)
		{
			foreach (JsonElement row in Tables.Rows("Adventure_list"))
			{
				if (row.GetProperty("Difficulty").GetInt32() == difficulty)
					return row;
			}
			return null;
		}

		// seconds left of a playing adventure; a playing one whose time is up is finished
		private int AdventureRemain(UserAccount user, Common.AdventureReport adventure)
		{
			if (adventure.adventure_flag != AdventurePlaying)
				return 0;
			DateTime end = user.AdventureStarts[adventure.adventure_index].AddHours(AdventureLength(adventure.adventure_difficulty).Value.GetProperty("Time").GetInt32());
			if (end > DateTime.UtcNow)
				return (int)Math.Ceiling((end - DateTime.UtcNow).TotalSeconds);
			adventure.adventure_flag = AdventureFinish;
			return 0;
		}

		private void AdventureReset(UserAccount user, Common.AdventureReport adventure)
		{
			adventure.adventure_flag = AdventureEnable;
			adventure.character_list.Clear();
			adventure.success_rate = 0;
			adventure.adventure_difficulty = 0;
			adventure.remain_time = 0;
			user.AdventureStarts.Remove(adventure.adventure_index);
		}

		[Answers(Protocol.name.ADVENTURE_INFO)]
		private Result.tag AdventureInfo(UserAccount user, Req req, Ack ack)
		{
			if (user.Adventures.Count == 0)
			{
				foreach (JsonElement row in Tables.Rows("AdventureConditionDic"))
				{
					if (user.Adventures.Count == AdventureSlots)
						break;
					Common.AdventureReport adventure = new Common.AdventureReport();
					adventure.adventure_index = row.GetProperty("tableIndex").GetInt32();
					adventure.adventure_flag = AdventureEnable;
					user.Adventures.Add(adventure);
				}
			}
			ack.adventure_info = new Packet.AdventureInfo.Ack();
			foreach (Common.AdventureReport adventure in user.Adventures)
			{
				adventure.remain_time = AdventureRemain(user, adventure);
				ack.adventure_info.adventure_data.Add(adventure);
			}
			return Result.tag.SUCCESS;
		}

		// the client's WindowAdventureDeck rate: each hero's level * 10, 1000 for each condition a hero meets, scaled by the party's size out of eight, over the length's own rate (out of 10000)
		private int AdventureSuccessRate(UserAccount user, JsonElement destination, JsonElement length, List<int> heroes)
		{
			List<int> conditions = new List<int>();
			foreach (JsonElement condition in destination.GetProperty("ConditionIndex").EnumerateArray())
				conditions.Add(condition.GetInt32());
			bool byHero = destination.GetProperty("ConditionType").GetString() == "Char";
			int rate = 0;
			foreach (int uid in heroes)
			{
				Common.HeroInfo hero = user.Heroes.Find(h => h.uid == uid);
				JsonElement row = Tables.Row("CharDataDic", hero.hero_index).Value;
				rate += hero.level * 10;
				int detail = byHero ? row.GetProperty("groupIndex").GetInt32() : row.GetProperty("subType").GetInt32() + row.GetProperty("mainType").GetInt32() * 100;
				if (detail != 0 && conditions.Remove(detail))
					rate += 1000;
			}
			return Math.Min(rate * heroes.Count / 8 + length.GetProperty("Success").GetInt32(), 10000);
		}

		[Answers(Protocol.name.ADVENTURE_START)]
		private Result.tag AdventureStart(UserAccount user, Req req, Ack ack)
		{
			Packet.AdventureStart.Req start = req.adventure_start;
			if (start == null)
				return Result.tag.FIELD_MISSING;
			Common.AdventureReport adventure = user.Adventures.Find(a => a.adventure_index == start.adventure_index);
			JsonElement? destination = Tables.Row("AdventureConditionDic", start.adventure_index);
			JsonElement? length = AdventureLength(start.adventure_difficulty);
			if (adventure == null || destination == null || length == null)
				return Result.tag.INVALID_ADVENTURE;
			AdventureRemain(user, adventure);
			if (adventure.adventure_flag != AdventureEnable)
				return Result.tag.INVALID_ADVENTURE;
			if (start.character_list.Count < length.Value.GetProperty("PartyMin").GetInt32())
				return Result.tag.INVALID_ADVENTURE_CHARACTER_MIN;
			if (start.character_list.Count > length.Value.GetProperty("PartyMax").GetInt32())
				return Result.tag.INVALID_ADVENTURE_CHARACTER_MAX;
			List<int> groups = new List<int>();
			foreach (int uid in start.character_list)
			{
				Common.HeroInfo hero = user.Heroes.Find(h => h.uid == uid);
				JsonElement? row = hero == null ? null : Tables.Row("CharDataDic", hero.hero_index);
				if (row == null || groups.Contains(row.Value.GetProperty("groupIndex").GetInt32()))
					return Result.tag.INVALID_ADVENTURE_CHARACTER;
				groups.Add(row.Value.GetProperty("groupIndex").GetInt32());
				if (user.Adventures.Exists(a => a.adventure_flag != AdventureEnable && a.character_list.Contains(uid)))
					return Result.tag.CHARACTER_ALREADY_ADVENTURE;
			}
			int energy = length.Value.GetProperty("EnergyUse").GetInt32();
			if (user.Stamina < energy)
				return Result.tag.ENERGY_LACK;
			user.Stamina -= energy;
			adventure.adventure_flag = AdventurePlaying;
			adventure.adventure_difficulty = start.adventure_difficulty;
			adventure.character_list.AddRange(start.character_list);
			adventure.success_rate = AdventureSuccessRate(user, destination.Value, length.Value, start.character_list);
			user.AdventureStarts[adventure.adventure_index] = DateTime.UtcNow;
			ack.adventure_start = new Packet.AdventureStart.Ack();
			ack.adventure_start.success_rate = adventure.success_rate;
			return Result.tag.SUCCESS;
		}

		// decision_flag 1 takes a finished adventure's rewards (its length's reward, and the destination's bonus on a success) to the mailbox; 0 calls a playing one's heroes back early, with nothing
		[Answers(Protocol.name.ADVENTURE_END)]
		private Result.tag AdventureEnd(UserAccount user, Req req, Ack ack)
		{
			Packet.AdventureEnd.Req end = req.adventure_end;
			if (end == null)
				return Result.tag.FIELD_MISSING;
			Common.AdventureReport adventure = user.Adventures.Find(a => a.adventure_index == end.adventure_index);
			if (adventure == null)
				return Result.tag.INVALID_ADVENTURE;
			AdventureRemain(user, adventure);
			if (adventure.adventure_flag != (end.decision_flag == 1 ? AdventureFinish : AdventurePlaying))
				return Result.tag.INVALID_ADVENTURE;
			ack.adventure_end = new Packet.AdventureEnd.Ack();
			ack.adventure_end.adventure_difficulty = adventure.adventure_difficulty;
			if (end.decision_flag == 1)
			{
				JsonElement destination = Tables.Row("AdventureConditionDic", adventure.adventure_index).Value;
				ack.adventure_end.adventure_success = Random.Shared.Next(10000) < adventure.success_rate ? 1 : 0;
				List<int> rewards = new List<int> { destination.GetProperty("RewardIndex")[adventure.adventure_difficulty - 1].GetInt32() };
				if (ack.adventure_end.adventure_success == 1)
					rewards.Add(destination.GetProperty("SuccessRewardIndex").GetInt32());
				foreach (JsonElement reward in Tables.Rows("RewardList"))
				{
					if (rewards.Contains(reward.GetProperty("mapIndex").GetInt32()))
						PlacePost(user, reward.GetProperty("itemIndex").GetInt32(), Random.Shared.Next(reward.GetProperty("minAmount").GetInt32(), reward.GetProperty("maxAmount").GetInt32() + 1), "Adventure", "adventure " + adventure.adventure_index, 7 * 24 * 3600);
				}
			}
			AdventureReset(user, adventure);
			return Result.tag.SUCCESS;
		}
	}
}
