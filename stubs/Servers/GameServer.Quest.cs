// Stands in for the game's servers: the game server's quests (progress counted per account, listed by kind, a finished quest's reward sent to the mailbox once).
using System.Collections.Generic;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class QuestGoal
	{
		public int Type;
		public int Action;
		public int TermsNumber;
		public int RewardItem;
		public int RewardCount;

		public QuestGoal(int type, int action, int termsNumber, int rewardItem, int rewardCount)
		{
			Type = type;
			Action = action;
			TermsNumber = termsNumber;
			RewardItem = rewardItem;
			RewardCount = rewardCount;
		}
	}

	public sealed partial class GameServer
	{
		// the quest table's rows (TableChunk QuestDic, rewards from its RewardList): quest id -> kind (Quest_Type), action (Quest_ActionType), count needed, reward
		public const int QuestDaily = 1;
		public const int QuestActionSendFriendPoint = 28;
		public const int QuestActionDailyQuestClear = 48;

		public readonly Dictionary<int, QuestGoal> Quests = new Dictionary<int, QuestGoal>
		{
			{ 10001, new QuestGoal(QuestDaily, QuestActionSendFriendPoint, 3, RubyItem, 20) },
			{ 10002, new QuestGoal(QuestDaily, QuestActionDailyQuestClear, 1, GoldItem, 3000) },
		};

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
				foreach (QuestGoal goal in Quests.Values)
					if (goal.Action == action)
						QuestAction(user, goal.Type, action).action_count += count;
			}
		}

		private Result.tag GetQuestList(UserAccount user, Req req, Ack ack)
		{
			if (req.get_quest_list == null)
				return Result.tag.FIELD_MISSING;
			ack.get_quest_list = new Packet.GetQuestList.Ack();
			ack.get_quest_list.quest_type = req.get_quest_list.quest_type;
			foreach (QuestGoal goal in Quests.Values)
				if (goal.Type == req.get_quest_list.quest_type)
					ack.get_quest_list.action_list.Add(QuestAction(user, goal.Type, goal.Action));
			return Result.tag.SUCCESS;
		}

		private Result.tag QuestReward(UserAccount user, Req req, Ack ack)
		{
			if (req.quest_reward == null)
				return Result.tag.FIELD_MISSING;
			QuestGoal goal;
			if (!Quests.TryGetValue(req.quest_reward.quest_id, out goal))
				return Result.tag.FAILURE;
			Common.ActionInfo info = QuestAction(user, goal.Type, goal.Action);
			if (info.last_reward != 0)
				return Result.tag.DUPLICATION_REWARD;
			if (info.action_count < goal.TermsNumber)
				return Result.tag.FAILURE;
			info.last_reward = req.quest_reward.quest_id;
			PlacePost(user, goal.RewardItem, goal.RewardCount, "Quest", "quest " + req.quest_reward.quest_id, 7 * 24 * 3600);
			if (goal.Type == QuestDaily)
				CountQuestAction(user, QuestActionDailyQuestClear, 1);
			return Result.tag.SUCCESS;
		}
	}
}
