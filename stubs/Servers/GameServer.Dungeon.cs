// Stands in for the game's servers: the game server's story dungeon calls (start spends the stage's stamina, end records the clear and adds its rewards).
using System.Collections.Generic;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GameServer
	{
		// the story stage's energyUse and rewards (the client's map table rows: 6 stamina, 10 exp, 100 gold; the gold comes last in reward_list)
		public int StoryStageEnergy = 6;
		public int StoryStageExp = 10;
		public ulong StoryStageGold = 100;

		// stage id → stars, per account token
		public readonly Dictionary<string, Dictionary<int, int>> ClearedStoryStages = new Dictionary<string, Dictionary<int, int>>();
		private readonly Dictionary<string, int> m_playingStoryStage = new Dictionary<string, int>();

		public Dictionary<int, int> ClearedStoryStagesOf(UserAccount user)
		{
			Dictionary<int, int> stages;
			if (!ClearedStoryStages.TryGetValue(user.Token, out stages))
				ClearedStoryStages[user.Token] = stages = new Dictionary<int, int>();
			return stages;
		}

		private Result.tag StartStoryStage(UserAccount user, Req req, Ack ack)
		{
			Packet.StartStoryStage.Req start = req.start_story_stage;
			if (start == null)
				return Result.tag.FIELD_MISSING;
			if (start.stage_id > 1 && !ClearedStoryStagesOf(user).ContainsKey(start.stage_id - 1))
				return Result.tag.PREVIOUS_STAGE_ERROR;
			if (user.Stamina < StoryStageEnergy)
				return Result.tag.ENERGY_LACK;
			if (user.Gold < (ulong)start.buff_gold)
				return Result.tag.MONEY_LACK;
			user.Stamina -= StoryStageEnergy;
			user.Gold -= (ulong)start.buff_gold;
			m_playingStoryStage[user.Token] = start.stage_id;
			ack.start_story_stage = new Packet.StartStoryStage.Ack();
			ack.start_story_stage.stage_id = start.stage_id;
			ack.start_story_stage.total_energy = user.Stamina;
			ack.start_story_stage.remain_time = user.StaminaTime();
			ack.start_story_stage.use_energy_flag = true;
			return Result.tag.SUCCESS;
		}

		// every story stage is in act 1 (the client's map table rows)
		private Result.tag ClearStageList(UserAccount user, Req req, Ack ack)
		{
			Packet.ClearStageList.Req list = req.clear_stage_list;
			if (list == null)
				return Result.tag.FIELD_MISSING;
			ack.clear_stage_list = new Packet.ClearStageList.Ack();
			ack.clear_stage_list.stage_type = list.stage_type;
			ack.clear_stage_list.act = list.act;
			if (list.stage_type == DailyMode)
			{
				DailyClearList(user, ack.clear_stage_list);
				return Result.tag.SUCCESS;
			}
			List<int> taken;
			if (user.StarRewardsTaken.TryGetValue(list.act, out taken))
				ack.clear_stage_list.star_reward_list.AddRange(taken);
			foreach (KeyValuePair<int, int> stage in ClearedStoryStagesOf(user))
			{
				Common.StageInfo info = new Common.StageInfo();
				info.stage_id = stage.Key;
				info.star_cnt = stage.Value;
				ack.clear_stage_list.stage_list.Add(info);
				ack.clear_stage_list.total_star += stage.Value;
			}
			return Result.tag.SUCCESS;
		}

		private Result.tag EndStoryStage(UserAccount user, Req req, Ack ack)
		{
			Packet.EndStoryStage.Req end = req.end_story_stage;
			if (end == null)
				return Result.tag.FIELD_MISSING;
			int playing;
			if (!m_playingStoryStage.TryGetValue(user.Token, out playing) || playing != end.stage_id)
				return Result.tag.FAILURE;
			m_playingStoryStage.Remove(user.Token);
			Dictionary<int, int> cleared = ClearedStoryStagesOf(user);
			int stars;
			cleared.TryGetValue(end.stage_id, out stars);
			cleared[end.stage_id] = end.star_cnt > stars ? end.star_cnt : stars;
			user.Exp += StoryStageExp;
			user.Gold += StoryStageGold;
			ack.end_story_stage = new Packet.EndStoryStage.Ack();
			ack.end_story_stage.stage_id = end.stage_id;
			ack.end_story_stage.act_level = user.Level;
			ack.end_story_stage.act_exp = StoryStageExp;
			ack.end_story_stage.total_act_exp = user.Exp;
			ack.end_story_stage.total_energy = user.Stamina;
			ack.end_story_stage.secret_dungeon_id = FindSecretDungeon(user, end.stage_id);
			Common.ItemInfo gold = new Common.ItemInfo();
			gold.item_id = GoldItem;
			gold.item_cnt = (int)StoryStageGold;
			ack.end_story_stage.reward_list.Add(gold);
			return Result.tag.SUCCESS;
		}
	}
}
