// Stands in for the game's servers: the game server's quests (progress counted per account, listed by kind, a finished quest's reward sent to the mailbox once).
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GameServer
	{
		// the quest table's kinds (QuestDic type) and actions (QuestDic terms) the stand-in counts
		public const int QuestDaily = 1;
		public const int QuestActionSendFriendPoint = 28;
		public const int QuestActionDailyQuestClear = 48;

		private static Common.ActionInfo QuestAction(UserAccount user, int type, int action)
		{
			List<Common.ActionInfo> actions;
			if (!user.QuestActions.TryGetValue(type, out actions))
			{
				actions = new List<Common.ActionInfo>();
				user.QuestActions.Add(type, actions);
			}
			Common.ActionInfo info = actions.Find(a => a.action_id == action);
			if (info == null)
			{
				info = new Common.ActionInfo();
				info.action_id = action;
				actions.Add(info);
			}
			return info;
		}

		public void CountQuestAction(UserAccount user, int action, int count)
		{
			lock (m_accounts.Lock)
			{
				foreach (JsonElement quest in Tables.Rows("QuestDic"))
					if (quest.GetProperty("terms").GetInt32() == action)
						QuestAction(user, quest.GetProperty("type").GetInt32(), action).action_count += count;
			}
		}

		private Result.tag GetQuestList(UserAccount user, Req req, Ack ack)
		{
			if (req.get_quest_list == null)
				return Result.tag.FIELD_MISSING;
			ack.get_quest_list = new Packet.GetQuestList.Ack();
			ack.get_quest_list.quest_type = req.get_quest_list.quest_type;
			foreach (JsonElement quest in Tables.Rows("QuestDic"))
				if (quest.GetProperty("type").GetInt32() == req.get_quest_list.quest_type)
					ack.get_quest_list.action_list.Add(QuestAction(user, req.get_quest_list.quest_type, quest.GetProperty("terms").GetInt32()));
			return Result.tag.SUCCESS;
		}

		private Result.tag QuestReward(UserAccount user, Req req, Ack ack)
		{
			if (req.quest_reward == null)
				return Result.tag.FIELD_MISSING;
			JsonElement? quest = Tables.Row("QuestDic", req.quest_reward.quest_id);
			if (quest == null)
				return Result.tag.FAILURE;
			int type = quest.Value.GetProperty("type").GetInt32();
			Common.ActionInfo info = QuestAction(user, type, quest.Value.GetProperty("terms").GetInt32());
			if (info.last_reward != 0)
				return Result.tag.DUPLICATION_REWARD;
			if (info.action_count < quest.Value.GetProperty("termsNumber").GetInt32())
				return Result.tag.FAILURE;
			info.last_reward = req.quest_reward.quest_id;
			foreach (JsonElement reward in RewardGroup(quest.Value.GetProperty("reward").GetInt32()))
				PlacePost(user, reward.GetProperty("itemIndex").GetInt32(), reward.GetProperty("maxAmount").GetInt32(), "Quest", "quest " + req.quest_reward.quest_id, 7 * 24 * 3600);
			if (type == QuestDaily)
				CountQuestAction(user, QuestActionDailyQuestClear, 1);
			return Result.tag.SUCCESS;
		}
	}
}
