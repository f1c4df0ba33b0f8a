// Stands in for the game's servers: the game server's tutorial calls (the tutorial level kept per account, a step's reward rows (RewardList mapIndex: the level) granted once as it is reached; a tutorial stage started and ended with the stage's exp, gold and reward rows).
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GameServer
	{
		private readonly Dictionary<string, int> m_playingTutorialStage = new Dictionary<string, int>();

		[Answers(Protocol.name.SET_TUTORIAL_LV)]
		private Result.tag SetTutorialLv(UserAccount user, Req req, Ack ack)
		{
			if (req.set_tutorial_lv == null)
				return Result.tag.FIELD_MISSING;
			int level = req.set_tutorial_lv.tutorial_lv;
			ack.set_tutorial_lv = new Packet.SetTutorialLv.Ack();
			foreach (JsonElement reward in Tables.Rows("RewardList"))
			{
				if (level > user.TutorialLevel && reward.GetProperty("mapIndex").GetInt32() == level)
					ack.set_tutorial_lv.reward_list.Add(GrantReward(user, reward));
			}
			user.TutorialLevel = level;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.TUTORIAL_STAGE_START)]
		private Result.tag TutorialStageStart(UserAccount user, Req req, Ack ack)
		{
			if (req.tutorial_stage_start == null)
				return Result.tag.FIELD_MISSING;
			int stage = req.tutorial_stage_start.stage_id;
			if (Tables.Row("MapInfoDataDic", stage) == null)
				return Result.tag.DATA_INVALID_IDX;
			if (stage > 1 && !ClearedStoryStagesOf(user).ContainsKey(stage - 1))
				return Result.tag.PREVIOUS_STAGE_ERROR;
			m_playingTutorialStage[user.Token] = stage;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.TUTORIAL_STAGE_END)]
		private Result.tag TutorialStageEnd(UserAccount user, Req req, Ack ack)
		{
			Packet.TutorialStageEnd.Req end = req.tutorial_stage_end;
			if (end == null)
				return Result.tag.FIELD_MISSING;
			int playing;
			if (!m_playingTutorialStage.TryGetValue(user.Token, out playing) || playing != end.stage_id)
				return Result.tag.FAILURE;
			m_playingTutorialStage.Remove(user.Token);
			JsonElement map = Tables.Row("MapInfoDataDic", end.stage_id).Value;
			Dictionary<int, int> cleared = ClearedStoryStagesOf(user);
			int stars;
			cleared.TryGetValue(end.stage_id, out stars);
			cleared[end.stage_id] = Math.Max(stars, end.star_cnt);
			ack.tutorial_stage_end = new Packet.TutorialStageEnd.Ack();
			foreach (JsonElement reward in Tables.Rows("RewardList"))
			{
				if (reward.GetProperty("mapIndex").GetInt32() == end.stage_id)
					ack.tutorial_stage_end.reward_list.Add(GrantReward(user, reward));
			}
			ack.tutorial_stage_end.total_act_exp = GrantAccountExp(user, map.GetProperty("rewardAccountExp").GetInt32());
			ack.tutorial_stage_end.total_hero_exp = GrantHeroExp(user, end.team_index, map.GetProperty("rewardCharacterExp").GetInt32(), ack.tutorial_stage_end.hero_exp_list);
			ack.tutorial_stage_end.reward_list.Add(Grant(user, GoldItem, map.GetProperty("rewardGold").GetInt32()));
			ack.tutorial_stage_end.stage_id = end.stage_id;
			ack.tutorial_stage_end.act_level = user.Level;
			ack.tutorial_stage_end.act_exp = user.Exp;
			ack.tutorial_stage_end.total_energy = user.Stamina;
			return Result.tag.SUCCESS;
		}
	}
}
