// Stands in for the game's servers: the game server's collection: the hero groups the account has recorded and the CollectDic sets whose reward it has taken, a complete set's reward granted once.
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public readonly Dictionary<int, Common.CollectionInfo> CollectionRewards = new Dictionary<int, Common.CollectionInfo>();
	}

	public sealed partial class GameServer
	{
		[Answers(Protocol.name.COLLECTION_LIST)]
		private Result.tag CollectionList(UserAccount user, Req req, Ack ack)
		{
			ack.collection_list = new Packet.CollectionList.Ack();
			ack.collection_list.collect_group_list.AddRange(user.CollectedGroups);
			ack.collection_list.collect_maxlv_list.AddRange(user.MaxLevelGroups);
			ack.collection_list.collect_reward_list.AddRange(user.CollectionRewards.Values);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.COLLECTION_REWARD)]
		private Result.tag CollectionReward(UserAccount user, Req req, Ack ack)
		{
			if (req.collection_reward == null)
				return Result.tag.FIELD_MISSING;
			int type = req.collection_reward.collect_type;
			JsonElement? set = Tables.Row("CollectDic", req.collection_reward.collect_group);
			if (!set.HasValue || (type != 1 && type != 2))
				return Result.tag.DATA_NOT_FOUND;
			Common.CollectionInfo taken;
			if (!user.CollectionRewards.TryGetValue(req.collection_reward.collect_group, out taken))
			{
				taken = new Common.CollectionInfo();
				taken.collect_group = req.collection_reward.collect_group;
			}
			if (type == 1 ? taken.collect_reward : taken.maxlv_reward)
				return Result.tag.DUPLICATION_REWARD;
			List<int> groups = type == 1 ? user.CollectedGroups : user.MaxLevelGroups;
			foreach (JsonElement group in set.Value.GetProperty("CharGroupIndex").EnumerateArray())
			{
				if (group.GetInt32() != 0 && !groups.Contains(group.GetInt32()))
					return Result.tag.LOW_LEVEL;
			}
			int item = set.Value.GetProperty(type == 1 ? "CollectRewardIndex" : "LevelRewardIndex").GetInt32();
			int count = set.Value.GetProperty(type == 1 ? "CollectRewardAmount" : "LevelRewardAmount").GetInt32();
			if (item == RubyItem)
				user.Ruby += count;
			else if (item == GoldItem)
				user.Gold += (ulong)count;
			else
				return Result.tag.DATA_NOT_FOUND;
			if (type == 1)
				taken.collect_reward = true;
			else
				taken.maxlv_reward = true;
			user.CollectionRewards[taken.collect_group] = taken;
			ack.collection_reward = new Packet.CollectionReward.Ack();
			ack.collection_reward.reward_item = new Common.ItemInfo();
			ack.collection_reward.reward_item.item_id = item;
			ack.collection_reward.reward_item.item_cnt = count;
			return Result.tag.SUCCESS;
		}
	}
}
