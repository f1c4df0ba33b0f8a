// Stands in for the game's servers: the game server's story dungeon calls (start spends the stage's stamina, end records the clear and adds its rewards, the account's and the deck heroes' exp).
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GameServer
	{
		public const int StoryMode = 1;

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
			JsonElement? map = MapRow(start.stage_id, StoryMode);
			if (!map.HasValue)
				return Result.tag.DATA_INVALID_IDX;
			int previous = map.Value.GetProperty("prevIndex").GetInt32();
			if (previous != 0 && !ClearedStoryStagesOf(user).ContainsKey(previous))
				return Result.tag.PREVIOUS_STAGE_ERROR;
			int energy = map.Value.GetProperty("energyUse").GetInt32();
			if (user.Stamina < energy)
				return Result.tag.ENERGY_LACK;
			if (user.Gold < (ulong)start.buff_gold)
				return Result.tag.MONEY_LACK;
			user.Stamina -= energy;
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
			JsonElement row = MapRow(end.stage_id, StoryMode).Value;
			ack.end_story_stage = new Packet.EndStoryStage.Ack();
			ack.end_story_stage.stage_id = end.stage_id;
			ack.end_story_stage.total_act_exp = GrantAccountExp(user, row.GetProperty("rewardAccountExp").GetInt32());
			ack.end_story_stage.act_level = user.Level;
			ack.end_story_stage.act_exp = user.Exp;
			ack.end_story_stage.total_hero_exp = GrantHeroExp(user, end.team_index, row.GetProperty("rewardCharacterExp").GetInt32(), ack.end_story_stage.hero_exp_list);
			ack.end_story_stage.total_energy = user.Stamina;
			ack.end_story_stage.secret_dungeon_id = FindSecretDungeon(user, end.stage_id);
			ack.end_story_stage.reward_list.Add(Grant(user, GoldItem, row.GetProperty("rewardGold").GetInt32()));
			return Result.tag.SUCCESS;
		}

		// the account's exp: its level by the AccountDic rows it reaches, and the new level's stamina maximum
		private int GrantAccountExp(UserAccount user, int exp)
		{
			user.Exp += exp;
			foreach (JsonElement level in Tables.Rows("AccountDic"))
			{
				if (level.GetProperty("minExp").GetInt32() <= user.Exp && level.GetProperty("tableIndex").GetInt32() > user.Level)
				{
					user.Level = level.GetProperty("tableIndex").GetInt32();
					user.StaminaMax = level.GetProperty("maxEnergy").GetInt32();
				}
			}
			return exp;
		}

		// each hero of the deck gains the exp up to its maximum level (maxLv and its transcendence); its level by the CharExpDic rows it reaches
		private int GrantHeroExp(UserAccount user, int teamIndex, int exp, List<Common.HeroExpInfo> gained)
		{
			Common.MyTeamInfo team;
			if (!user.Teams.TryGetValue(teamIndex, out team))
				return 0;
			foreach (int uid in team.hero_list)
			{
				Common.HeroInfo hero = user.Hero(uid);
				if (hero == null)
					continue;
				int maxLevel = Int(HeroRow(hero), "maxLv") + hero.trans_lv * LevelByTranscend;
				if (hero.level < maxLevel)
					hero.exp += exp;
				foreach (JsonElement level in Tables.Rows("CharExpDic"))
				{
					int index = level.GetProperty("tableIndex").GetInt32();
					if (Float(level, "charMinExp") <= hero.exp && index > hero.level && index <= maxLevel)
						hero.level = index;
				}
				Common.HeroExpInfo info = new Common.HeroExpInfo();
				info.hero_uid = hero.uid;
				info.level = hero.level;
				info.exp = hero.exp;
				gained.Add(info);
			}
			return exp;
		}
	}
}