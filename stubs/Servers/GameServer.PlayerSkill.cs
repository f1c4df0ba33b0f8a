// Stands in for the game's servers: the game server's player skills (learned, swapped within their group and enhanced at the cost and level the player skill table names).
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public int SkillScrolls = 10;
		public readonly Dictionary<int, int> PlayerSkills = new Dictionary<int, int>();
	}

	public sealed partial class GameServer
	{
		public const int SkillScrollItem = 1101;
		private const int FirstEnhancedSkillType = 3;
		private const int LastEnhancedSkillType = 5;

		private static Result.tag SpendOnSkill(UserAccount user, int scrolls, int gold, int ruby, List<Common.UseGoods> used)
		{
			if (user.SkillScrolls < scrolls)
				return Result.tag.SKILL_SCROLL_LACK;
			if (user.Gold < (ulong)gold)
				return Result.tag.MONEY_LACK;
			if (user.Ruby < ruby)
				return Result.tag.CASH_LACK;
			user.SkillScrolls -= scrolls;
			user.Gold -= (ulong)gold;
			user.Ruby -= ruby;
			int[,] goods = { { SkillScrollItem, scrolls }, { GoldItem, gold }, { RubyItem, ruby } };
			for (int i = 0; i < goods.GetLength(0); i++)
			{
				if (goods[i, 1] == 0)
					continue;
				Common.UseGoods use = new Common.UseGoods();
				use.goods_id = goods[i, 0];
				use.goods_value = (ulong)goods[i, 1];
				used.Add(use);
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.DATA_PLAYERSKILL)]
		private Result.tag DataPlayerskill(UserAccount user, Req req, Ack ack)
		{
			ack.data_playerskill = new Packet.DataPlayerskill.Ack();
			foreach (KeyValuePair<int, int> skill in user.PlayerSkills)
			{
				Common.PlayerskillInfo info = new Common.PlayerskillInfo();
				info.index = skill.Key;
				info.level = skill.Value;
				ack.data_playerskill.list.Add(info);
			}
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.ADD_PLAYER_SKILL)]
		private Result.tag AddPlayerSkill(UserAccount user, Req req, Ack ack)
		{
			if (req.add_player_skill == null)
				return Result.tag.FIELD_MISSING;
			JsonElement? found = Tables.Row("PlayerSkillDic", req.add_player_skill.skill_id);
			if (found == null || Field(found.Value, "Type") != req.add_player_skill.skill_type || user.PlayerSkills.ContainsKey(req.add_player_skill.skill_id))
				return Result.tag.FAILURE;
			JsonElement row = found.Value;
			if (user.Level < Field(row, "NeedLevel"))
				return Result.tag.LOW_LEVEL;
			if (Field(row, "PreSkill1") != 0 && !user.PlayerSkills.ContainsKey(Field(row, "PreSkill1")) && !user.PlayerSkills.ContainsKey(Field(row, "PreSkill2")) && !user.PlayerSkills.ContainsKey(Field(row, "PreSkill3")))
				return Result.tag.FAILURE;
			if (user.PlayerSkills.ContainsKey(Field(row, "ChangeSkill1")) || user.PlayerSkills.ContainsKey(Field(row, "ChangeSkill2")))
				return Result.tag.FAILURE;
			ack.add_player_skill = new Packet.AddPlayerSkill.Ack();
			Result.tag spent = SpendOnSkill(user, Field(row, "ScrollAmount"), Field(row, "GoldAmount"), Field(row, "CashAmount"), ack.add_player_skill.use_list);
			if (spent != Result.tag.SUCCESS)
				return spent;
			user.PlayerSkills.Add(req.add_player_skill.skill_id, 0);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.CHANGE_PLAYER_SKILL)]
		private Result.tag ChangePlayerSkill(UserAccount user, Req req, Ack ack)
		{
			if (req.change_player_skill == null)
				return Result.tag.FIELD_MISSING;
			JsonElement? found = Tables.Row("PlayerSkillDic", req.change_player_skill.change_skill_id);
			int held = req.change_player_skill.skill_id;
			if (found == null || !user.PlayerSkills.ContainsKey(held) || user.PlayerSkills.ContainsKey(req.change_player_skill.change_skill_id) || Field(found.Value, "Type") != req.change_player_skill.skill_type)
				return Result.tag.FAILURE;
			if (Field(found.Value, "ChangeSkill1") != held && Field(found.Value, "ChangeSkill2") != held)
				return Result.tag.FAILURE;
			user.PlayerSkills.Remove(held);
			user.PlayerSkills.Add(req.change_player_skill.change_skill_id, 0);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.PLAYERSKILL_ENHANCE)]
		private Result.tag PlayerskillEnhance(UserAccount user, Req req, Ack ack)
		{
			if (req.playerskill_enhance == null)
				return Result.tag.FIELD_MISSING;
			JsonElement? found = Tables.Row("PlayerSkillDic", req.playerskill_enhance.index);
			if (found == null || Field(found.Value, "Type") < FirstEnhancedSkillType || Field(found.Value, "Type") > LastEnhancedSkillType)
				return Result.tag.FAILURE;
			JsonElement row = found.Value;
			int step;
			user.PlayerSkills.TryGetValue(req.playerskill_enhance.index, out step);
			if (step >= Field(row, "MaxStep"))
				return Result.tag.PLAYERSKILL_LEVEL_MAX;
			if (user.Level < Field(row, "NeedLevel") + (step + 1) * 2)
				return Result.tag.LOW_LEVEL;
			ack.playerskill_enhance = new Packet.PlayerskillEnhance.Ack();
			Result.tag spent = SpendOnSkill(user, Field(row, "ScrollAmount") + 4 * step, Field(row, "GoldAmount") + 300000 * step, 0, ack.playerskill_enhance.use_list);
			if (spent != Result.tag.SUCCESS)
				return spent;
			user.PlayerSkills[req.playerskill_enhance.index] = step + 1;
			ack.playerskill_enhance.index = req.playerskill_enhance.index;
			ack.playerskill_enhance.level = step + 1;
			return Result.tag.SUCCESS;
		}
	}
}
