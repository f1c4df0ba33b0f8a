// Stands in for the game's servers: the game server's hero calls (teams, and the growths the character window offers), answered from the account's heroes and currencies at the costs the shipped table rows name.
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public int WakeStone;
		public int AttackStone;
		public int DefenseStone;
		public int SupportStone;
		public int SoulFragment;
		public int HighSoulFragment;
		public readonly Dictionary<int, DateTime> Combined = new Dictionary<int, DateTime>();

		public Common.HeroInfo Hero(int uid)
		{
			return Heroes.Find(hero => hero.uid == uid);
		}

		public bool InTeam(int uid)
		{
			foreach (Common.MyTeamInfo team in Teams.Values)
			{
				if (team.hero_list.Contains(uid))
					return true;
			}
			return false;
		}
	}

	public sealed partial class GameServer
	{
		// the client's NobDefine.Constant: the highest enchant a hero takes, the highest grade, the heroes an evolution spends
		public const int MaxHeroEnchant = 5;
		public const int MaxHeroGrade = 6;
		public const int EvolutionMaterials = 3;
		public const int MaxSkillEnchant = 5;
		public const int NormalTranscendSteps = 5;
		public const int MaxTranscendSteps = 10;
		public const int LevelByTranscend = 2;
		public const int AwakenLevel = 40;
		public const int AwakenChangeStones = 10;
		public const int MaxImproveGroups = 5;

		// the item table's rows of the currencies the growths spend, and the character table's category of heroes
		public const int SoulFragmentItem = 31;
		public const int HighSoulFragmentItem = 32;
		public const int AttackStoneItem = 1202;
		public const int DefenseStoneItem = 1203;
		public const int SupportStoneItem = 1204;
		public const int WakeStoneItem = 1301;
		public const int NormalImproveItem = 1201;
		public const int SpecialImproveItem = 1205;

		// the combination table's types (the client's COMB_INGRE_TYPE and COMBINATION_TYPE)
		public const int FixedIngredient = 1;
		public const int OriginIngredient = 3;
		public const int AwakenChangeCombination = 1;

		// the client's ITEM_TYPE names of the currencies the blason rows spend
		private enum ItemType
		{
			Gold = GoldItem,
			SoulFragment = SoulFragmentItem,
			HighSoulFragment = HighSoulFragmentItem,
			Item_Skill = SkillScrollItem,
			Item_EvolveATK = AttackStoneItem,
			Item_EvolveDEF = DefenseStoneItem,
			Item_EvolveSUP = SupportStoneItem,
			Item_Arousal = WakeStoneItem,
		}

		// a table row's field, or 0 where the row leaves it out
		private static int Int(JsonElement row, string field)
		{
			JsonElement value;
			return row.TryGetProperty(field, out value) ? value.GetInt32() : 0;
		}

		private static float Float(JsonElement row, string field)
		{
			JsonElement value;
			return row.TryGetProperty(field, out value) ? value.GetSingle() : 0;
		}

		private JsonElement HeroRow(Common.HeroInfo hero)
		{
			return Tables.Row("CharDataDic", hero.hero_index).Value;
		}

		private JsonElement CostRow(Common.HeroInfo hero)
		{
			return Tables.Row("CharCostDic", Int(HeroRow(hero), "coIndex")).Value;
		}

		// the heroes a growth spends: the account's own, not the target, in no team and not locked
		private static List<Common.HeroInfo> Materials(UserAccount user, int target, IEnumerable<int> uids)
		{
			List<Common.HeroInfo> materials = new List<Common.HeroInfo>();
			foreach (int uid in uids)
			{
				Common.HeroInfo material = user.Hero(uid);
				if (material == null || uid == target || user.InTeam(uid) || material.is_lock || materials.Contains(material))
					return null;
				materials.Add(material);
			}
			return materials;
		}

		private static void HeroCurrencies(UserAccount user, Packet.GetUserInfo.Ack info)
		{
			info.wake_stone = user.WakeStone;
			info.attack_stone = user.AttackStone;
			info.defense_stone = user.DefenseStone;
			info.support_stone = user.SupportStone;
			info.soul_fragment = user.SoulFragment;
			info.high_soul_fragment = user.HighSoulFragment;
		}

		private static Common.MyTeamInfo TeamOf(UserAccount user, int teamIdx)
		{
			Common.MyTeamInfo team;
			if (!user.Teams.TryGetValue(teamIdx, out team))
			{
				team = new Common.MyTeamInfo();
				team.team_idx = teamIdx;
				while (team.hero_list.Count < Accounts.TeamSize)
					team.hero_list.Add(0);
				user.Teams[teamIdx] = team;
			}
			return team;
		}

		// the decks the client fills by itself (DECK_RAID, DECK_POWERWARFARE): the server holds none of their heroes
		private static readonly int[] ClientDecks = { 8, 12 };

		[Answers(Protocol.name.TEAM_SETTING)]
		private Result.tag TeamSetting(UserAccount user, Req req, Ack ack)
		{
			Packet.TeamSetting.Req setting = req.team_setting;
			if (setting == null)
				return Result.tag.FIELD_MISSING;
			if (setting.type != Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE && (setting.target_slot < 1 || setting.target_slot > Accounts.TeamSize))
				return Result.tag.TEAM_SLOT_INVALID;
			Common.MyTeamInfo team = TeamOf(user, setting.team_idx);
			int slot = setting.target_slot - 1;
			ack.team_setting = new Packet.TeamSetting.Ack();
			ack.team_setting.type = setting.type;
			ack.team_setting.team_idx = setting.team_idx;
			ack.team_setting.target_slot = setting.target_slot;
			ack.team_setting.move_slot = setting.move_slot;
			switch (setting.type)
			{
			case Define.TeamSettingType.TEAM_SETTING_TYPE_ADD:
				if (user.Hero(setting.hero_uid) == null)
					return Result.tag.DATA_HERO_NOT_FOUND;
				int previous = team.hero_list.IndexOf(setting.hero_uid);
				if (previous >= 0)
					team.hero_list[previous] = 0;
				if (team.leader_uid == 0 || team.leader_uid == team.hero_list[slot])
					team.leader_uid = setting.hero_uid;
				team.hero_list[slot] = setting.hero_uid;
				ack.team_setting.hero_uid = setting.hero_uid;
				return Result.tag.SUCCESS;
			case Define.TeamSettingType.TEAM_SETTING_TYPE_DEL:
				if (team.hero_list[slot] == 0 || (team.team_idx == Accounts.MainTeam && team.hero_list[slot] == team.leader_uid))
					return Result.tag.TEAM_SLOT_INVALID;
				ack.team_setting.hero_uid = team.hero_list[slot];
				if (team.leader_uid == team.hero_list[slot])
					team.leader_uid = 0;
				team.hero_list[slot] = 0;
				return Result.tag.SUCCESS;
			case Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE:
				if (setting.move_slot < 1 || setting.move_slot > Accounts.TeamSize)
					return Result.tag.TEAM_SLOT_INVALID;
				int moved = team.hero_list[setting.move_slot - 1];
				team.hero_list[setting.move_slot - 1] = team.hero_list[slot];
				team.hero_list[slot] = moved;
				ack.team_setting.hero_uid = team.hero_list[slot];
				return Result.tag.SUCCESS;
			case Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT:
				if (team.hero_list[slot] == 0 && Array.IndexOf(ClientDecks, team.team_idx) < 0)
					return Result.tag.TEAM_SLOT_INVALID;
				team.leader_uid = team.hero_list[slot];
				ack.team_setting.hero_uid = team.leader_uid;
				return Result.tag.SUCCESS;
			case Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE:
				Common.MyTeamInfo other = TeamOf(user, setting.target_team_idx);
				other.team_idx = setting.team_idx;
				team.team_idx = setting.target_team_idx;
				user.Teams[setting.team_idx] = other;
				user.Teams[setting.target_team_idx] = team;
				ack.team_setting.target_team_idx = setting.target_team_idx;
				return Result.tag.SUCCESS;
			}
			return Result.tag.FAILURE;
		}

		[Answers(Protocol.name.DELETE_TEAM_ALL)]
		private Result.tag DeleteTeamAll(UserAccount user, Req req, Ack ack)
		{
			if (req.delete_team_all == null)
				return Result.tag.FIELD_MISSING;
			int uid = req.delete_team_all.item_uid;
			Common.MyTeamInfo main;
			if (user.Teams.TryGetValue(Accounts.MainTeam, out main) && main.leader_uid == uid)
				return Result.tag.DELETE_LEADER_ERROR;
			ack.delete_team_all = new Packet.DeleteTeamAll.Ack();
			foreach (Common.MyTeamInfo team in user.Teams.Values)
			{
				int slot = team.hero_list.IndexOf(uid);
				if (slot < 0)
					continue;
				team.hero_list[slot] = 0;
				if (team.leader_uid != uid)
					continue;
				team.leader_uid = 0;
				for (int i = 0; i < team.hero_list.Count && team.leader_uid == 0; i++)
				{
					if (team.hero_list[i] == 0)
						continue;
					team.leader_uid = team.hero_list[i];
					Packet.DeleteTeamAll.Ack.leaderInfo leader = new Packet.DeleteTeamAll.Ack.leaderInfo();
					leader.team_index = team.team_idx;
					leader.slot_num = i + 1;
					ack.delete_team_all.leader_list.Add(leader);
				}
			}
			return Result.tag.SUCCESS;
		}

		// the enchant exp the materials give (the client's OnCharacterStrengtnen): strExp grown by half a percent a level past the first, times AddstrExp
		[Answers(Protocol.name.HERO_ENCHANT)]
		private Result.tag HeroEnchant(UserAccount user, Req req, Ack ack)
		{
			Packet.HeroEnchant.Req enchant = req.hero_enchant;
			if (enchant == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Hero(enchant.hero_uid);
			if (hero == null)
				return Result.tag.DATA_HERO_NOT_FOUND;
			List<Common.HeroInfo> materials = Materials(user, hero.uid, enchant.material_list);
			if (materials == null || materials.Count == 0)
				return Result.tag.MATERIAL_ERROR;
			if (hero.enchant_lv >= MaxHeroEnchant)
				return Result.tag.MAX_ENCHANT;
			JsonElement cost = CostRow(hero);
			ulong gold = (ulong)(Int(cost, "strGold") * materials.Count);
			if (user.Gold < gold)
				return Result.tag.MONEY_LACK;
			float strExp = Float(cost, "strExp");
			float exp = hero.enchant_exp + hero.enchant_lv * strExp;
			foreach (Common.HeroInfo material in materials)
			{
				JsonElement materialCost = CostRow(material);
				exp += (float)Math.Floor(Float(materialCost, "strExp") * (1f + 0.01f * (material.level - 1f) * 0.5f) * Float(materialCost, "AddstrExp"));
				user.Heroes.Remove(material);
			}
			user.Gold -= gold;
			hero.enchant_lv = Math.Min(MaxHeroEnchant, (int)(exp / strExp));
			hero.enchant_exp = hero.enchant_lv >= MaxHeroEnchant ? 0 : (int)(exp - hero.enchant_lv * strExp);
			ack.hero_enchant = new Packet.HeroEnchant.Ack();
			ack.hero_enchant.hero_uid = hero.uid;
			ack.hero_enchant.enchant_lv = hero.enchant_lv;
			ack.hero_enchant.enchant_exp = hero.enchant_exp;
			ack.hero_enchant.material_list.AddRange(enchant.material_list);
			ack.hero_enchant.use_money = gold;
			return Result.tag.SUCCESS;
		}

		// the account's count of a currency the growths spend (the item table's type)
		private static int Currency(UserAccount user, int item)
		{
			switch (item)
			{
			case SoulFragmentItem: return user.SoulFragment;
			case HighSoulFragmentItem: return user.HighSoulFragment;
			case SkillScrollItem: return user.SkillScrolls;
			case AttackStoneItem: return user.AttackStone;
			case DefenseStoneItem: return user.DefenseStone;
			case SupportStoneItem: return user.SupportStone;
			case WakeStoneItem: return user.WakeStone;
			case GoldItem: return (int)Math.Min(user.Gold, int.MaxValue);
			case RubyItem: return user.Ruby;
			}
			return 0;
		}

		private static void SpendCurrency(UserAccount user, int item, int count)
		{
			switch (item)
			{
			case SoulFragmentItem: user.SoulFragment -= count; break;
			case HighSoulFragmentItem: user.HighSoulFragment -= count; break;
			case SkillScrollItem: user.SkillScrolls -= count; break;
			case AttackStoneItem: user.AttackStone -= count; break;
			case DefenseStoneItem: user.DefenseStone -= count; break;
			case SupportStoneItem: user.SupportStone -= count; break;
			case WakeStoneItem: user.WakeStone -= count; break;
			case GoldItem: user.Gold -= (ulong)count; break;
			case RubyItem: user.Ruby -= count; break;
			}
		}

		private bool AtMax(Common.HeroInfo hero)
		{
			return hero.level >= Int(HeroRow(hero), "maxLv") && hero.enchant_lv >= MaxHeroEnchant;
		}

		private static Common.ItemInfo HeroItem(Common.HeroInfo hero)
		{
			Common.ItemInfo item = new Common.ItemInfo();
			item.item_uid = hero.uid;
			item.item_id = hero.hero_index;
			item.item_cnt = 1;
			item.level = hero.level;
			item.exp = hero.exp;
			item.enchant_lv = hero.enchant_lv;
			item.enchant_exp = hero.enchant_exp;
			item.trans_lv = hero.trans_lv;
			item.is_lock = hero.is_lock;
			item.is_character = true;
			item.skill_list.AddRange(hero.skill_list);
			item.remodeling_list.AddRange(hero.remodeling_list);
			item.blason_index = hero.blason_index;
			return item;
		}

		// a hero the table holds at the grade, picked at random (awakened and other groups' forms aside as the filter says), of a group with its max grade's row and a cost row as the character window reads them
		private int RandomHero(Func<JsonElement, bool> filter)
		{
			List<int> heroes = new List<int>();
			List<JsonElement> rows = new List<JsonElement>(Tables.Rows("CharDataDic"));
			foreach (JsonElement row in rows)
			{
				if (Int(row, "category") == HeroCategory && Int(row, "wakenType") == 0 && filter(row) && Tables.Row("CharCostDic", Int(row, "coIndex")) != null
					&& rows.Exists(max => Int(max, "groupIndex") == Int(row, "groupIndex") && Int(max, "value") == Int(row, "maxValue") && Int(max, "wakenType") == 0))
					heroes.Add(Int(row, "tableIndex"));
			}
			return heroes.Count == 0 ? 0 : heroes[m_random.Next(heroes.Count)];
		}

		// two heroes of one grade at their max level and enchant make a random hero of the next grade
		[Answers(Protocol.name.HERO_COMPOSE)]
		private Result.tag HeroCompose(UserAccount user, Req req, Ack ack)
		{
			Packet.HeroCompose.Req compose = req.hero_compose;
			if (compose == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Hero(compose.hero_uid);
			List<Common.HeroInfo> pair = Materials(user, 0, new[] { compose.hero_uid, compose.delete_uid });
			if (hero == null || pair == null || compose.hero_uid == compose.delete_uid)
				return Result.tag.MATERIAL_ERROR;
			Common.HeroInfo partner = pair[1];
			int grade = Int(HeroRow(hero), "value");
			if (grade != Int(HeroRow(partner), "value") || grade >= MaxHeroGrade)
				return Result.tag.GRADE_ERROR;
			if (!AtMax(hero) || !AtMax(partner))
				return Result.tag.LEVEL_ERROR;
			JsonElement cost = CostRow(hero), partnerCost = CostRow(partner);
			int stone = Int(cost, "combineIndex"), partnerStone = Int(partnerCost, "combineIndex");
			int count = Int(cost, "combineCount"), partnerCount = Int(partnerCost, "combineCount");
			ulong gold = (ulong)Int(cost, "combineGold");
			if (Currency(user, stone) < count + (stone == partnerStone ? partnerCount : 0) || Currency(user, partnerStone) < partnerCount)
				return Result.tag.MATERIAL_ERROR;
			if (user.Gold < gold)
				return Result.tag.MONEY_LACK;
			int made = RandomHero(row => Int(row, "value") == grade + 1);
			if (made == 0)
				return Result.tag.DATA_HERO_NOT_FOUND;
			SpendCurrency(user, stone, count);
			SpendCurrency(user, partnerStone, partnerCount);
			user.Gold -= gold;
			user.Heroes.Remove(hero);
			user.Heroes.Remove(partner);
			ack.hero_compose = new Packet.HeroCompose.Ack();
			ack.hero_compose.hero_uid = hero.uid;
			ack.hero_compose.delete_uid = partner.uid;
			ack.hero_compose.new_hero = HeroItem(user.AddHero(made));
			ack.hero_compose.use_money = gold;
			ack.hero_compose.use_main_cnt = count;
			ack.hero_compose.use_sub_cnt = partnerCount;
			return Result.tag.SUCCESS;
		}

		// three heroes of the hero's grade, the cost row's stones and gold turn a hero at its max level and enchant into its next grade's form, from level 1
		[Answers(Protocol.name.HERO_EVOLUTION)]
		private Result.tag HeroEvolution(UserAccount user, Req req, Ack ack)
		{
			Packet.HeroEvolution.Req evolution = req.hero_evolution;
			if (evolution == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Hero(evolution.hero_uid);
			if (hero == null || hero.is_lock)
				return Result.tag.CHARACTER_INVALID;
			JsonElement row = HeroRow(hero);
			int next = Int(row, "nextIndex");
			if (next == 0)
				return Result.tag.GRADE_ERROR;
			if (!AtMax(hero))
				return Result.tag.LEVEL_ERROR;
			List<Common.HeroInfo> materials = Materials(user, hero.uid, evolution.material_uids);
			if (materials == null || materials.Count != EvolutionMaterials || materials.Exists(material => Int(HeroRow(material), "value") != Int(row, "value")))
				return Result.tag.MATERIAL_ERROR;
			JsonElement cost = CostRow(hero);
			int stone = Int(cost, "evolIndex"), count = Int(cost, "evolCount");
			ulong gold = (ulong)Int(cost, "evolGold");
			if (user.Gold < gold)
				return Result.tag.MONEY_LACK;
			if (Currency(user, stone) < count)
				return Result.tag.MATERIAL_ERROR;
			SpendCurrency(user, stone, count);
			user.Gold -= gold;
			foreach (Common.HeroInfo material in materials)
				user.Heroes.Remove(material);
			hero.hero_index = next;
			hero.level = 1;
			hero.exp = 0;
			hero.enchant_lv = 0;
			hero.enchant_exp = 0;
			ack.hero_evolution = new Packet.HeroEvolution.Ack();
			ack.hero_evolution.new_hero_id = next;
			ack.hero_evolution.use_money = gold;
			ack.hero_evolution.use_stone = count;
			return Result.tag.SUCCESS;
		}

		// a skill of the hero's table row goes up a level for the skill enchant row's scrolls and gold
		[Answers(Protocol.name.HERO_SKILL_ENCHANT)]
		private Result.tag HeroSkillEnchant(UserAccount user, Req req, Ack ack)
		{
			Packet.HeroSkillEnchant.Req enchant = req.hero_skill_enchant;
			if (enchant == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Hero(enchant.hero_uid);
			if (hero == null)
				return Result.tag.DATA_HERO_NOT_FOUND;
			bool known = false;
			foreach (JsonProperty skill in HeroRow(hero).GetProperty("skillDic").EnumerateObject())
				known |= skill.Value.GetInt32() == enchant.skill_id;
			if (!known)
				return Result.tag.DATA_INVALID_IDX;
			Common.HeroSkill learnt = hero.skill_list.Find(skill => skill.skill_id == enchant.skill_id);
			if (learnt == null)
			{
				learnt = new Common.HeroSkill();
				learnt.skill_id = enchant.skill_id;
				hero.skill_list.Add(learnt);
			}
			if (learnt.skill_lv >= MaxSkillEnchant)
				return Result.tag.MAX_ENCHANT;
			JsonElement cost = Tables.Row("SkillEnchantDic", learnt.skill_lv).Value;
			int scrolls = Int(cost, "Sk_ScrollAmount"), gold = Int(cost, "Sk_GoldAmount");
			if (user.Gold < (ulong)gold)
				return Result.tag.MONEY_LACK;
			if (user.SkillScrolls < scrolls)
				return Result.tag.SKILL_SCROLL_LACK;
			user.Gold -= (ulong)gold;
			user.SkillScrolls -= scrolls;
			learnt.skill_lv++;
			ack.hero_skill_enchant = new Packet.HeroSkillEnchant.Ack();
			ack.hero_skill_enchant.use_skill_scroll = scrolls;
			ack.hero_skill_enchant.use_gold = gold;
			return Result.tag.SUCCESS;
		}

		// the lowest grade of the hero's group (the client's CharTableData.originValue)
		private int OriginGrade(JsonElement row)
		{
			int origin = MaxHeroGrade;
			foreach (JsonElement other in Tables.Rows("CharDataDic"))
			{
				if (Int(other, "groupIndex") == Int(row, "groupIndex"))
					origin = Math.Min(origin, Int(other, "value"));
			}
			return origin;
		}

		// a hero turns into a random hero of its grade from another group, for the evolution stones of its main type (as OnCharacterConvert subtracts them) and gold by grade (the client's NobDefine.CharacterConvertPrice)
		private static readonly int[] ConvertStones = { 0, 0, 0, 10, 30, 100, 300 };
		private static readonly int[] ConvertGold = { 0, 0, 0, 10000, 30000, 100000, 300000 };

		[Answers(Protocol.name.CONVERT_HERO_STONE)]
		private Result.tag ConvertHeroStone(UserAccount user, Req req, Ack ack)
		{
			if (req.convert_hero_stone == null)
				return Result.tag.FIELD_MISSING;
			List<Common.HeroInfo> converted = Materials(user, 0, new[] { req.convert_hero_stone.hero_uid });
			if (converted == null)
				return Result.tag.CHARACTER_INVALID;
			Common.HeroInfo hero = converted[0];
			JsonElement row = HeroRow(hero);
			int grade = Int(row, "value");
			if (grade < 3 || grade > MaxHeroGrade)
				return Result.tag.GRADE_ERROR;
			int stone = Int(row, "mainType") == 1 ? AttackStoneItem : Int(row, "mainType") == 2 ? DefenseStoneItem : SupportStoneItem, count = ConvertStones[grade];
			ulong gold = (ulong)ConvertGold[grade];
			if (user.Gold < gold)
				return Result.tag.MONEY_LACK;
			if (Currency(user, stone) < count)
				return Result.tag.MATERIAL_ERROR;
			int made = RandomHero(other => Int(other, "value") == grade && Int(other, "groupIndex") != Int(row, "groupIndex"));
			if (made == 0)
				return Result.tag.DATA_HERO_NOT_FOUND;
			SpendCurrency(user, stone, count);
			user.Gold -= gold;
			user.Heroes.Remove(hero);
			ack.convert_hero_stone = new Packet.ConvertHeroStone.Ack();
			ack.convert_hero_stone.delete_uid = hero.uid;
			ack.convert_hero_stone.new_hero = HeroItem(user.AddHero(made));
			ack.convert_hero_stone.use_money = gold;
			ack.convert_hero_stone.use_stone = count;
			return Result.tag.SUCCESS;
		}

		// heroes break into gold and soul fragments by the soul fragment row of their origin grade, grade and awakening; a group that starts at grade 5 or more gives high soul fragments
		[Answers(Protocol.name.CHARACTER_DECOMPOSITION)]
		private Result.tag CharacterDecomposition(UserAccount user, Req req, Ack ack)
		{
			if (req.character_decomposition == null)
				return Result.tag.FIELD_MISSING;
			List<Common.HeroInfo> heroes = Materials(user, 0, req.character_decomposition.character_uid_list);
			if (heroes == null || heroes.Count == 0)
				return Result.tag.MATERIAL_ERROR;
			ack.character_decomposition = new Packet.CharacterDecomposition.Ack();
			foreach (Common.HeroInfo hero in heroes)
			{
				JsonElement row = HeroRow(hero);
				int origin = OriginGrade(row);
				foreach (JsonElement yield in Tables.Rows("SoulFragmentDic"))
				{
					if (Int(yield, "originValue") != origin || Int(yield, "grade") != Int(row, "value") || yield.GetProperty("isWaken").GetBoolean() != (Int(row, "wakenType") != 0))
						continue;
					ack.character_decomposition.money += (ulong)Int(yield, "gold");
					if (origin >= 5)
						ack.character_decomposition.high_soul_fragment_count += Int(yield, "soulfragment");
					else
						ack.character_decomposition.soul_fragment_count += Int(yield, "soulfragment");
					break;
				}
				user.Heroes.Remove(hero);
			}
			user.Gold += ack.character_decomposition.money;
			user.SoulFragment += ack.character_decomposition.soul_fragment_count;
			user.HighSoulFragment += ack.character_decomposition.high_soul_fragment_count;
			return Result.tag.SUCCESS;
		}

		private bool AtTranscendLevel(Common.HeroInfo hero)
		{
			JsonElement row = HeroRow(hero);
			return Int(row, "value") == Int(row, "maxValue") && hero.level >= Int(row, "maxLv") + hero.trans_lv * LevelByTranscend;
		}

		// a hero at its grade's max level takes a hero of its group and grade for a transcend step, for the cost row's gold, up to the normal steps
		[Answers(Protocol.name.HERO_TRANSCEND)]
		private Result.tag HeroTranscend(UserAccount user, Req req, Ack ack)
		{
			Packet.HeroTranscend.Req transcend = req.hero_transcend;
			if (transcend == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Hero(transcend.hero_uid);
			if (hero == null)
				return Result.tag.CHARACTER_INVALID;
			if (hero.trans_lv >= NormalTranscendSteps)
				return Result.tag.MAX_TRANSCEND;
			if (!AtTranscendLevel(hero))
				return Result.tag.LEVEL_ERROR;
			List<Common.HeroInfo> material = Materials(user, hero.uid, new[] { transcend.material_uid });
			if (material == null)
				return Result.tag.MATERIAL_ERROR;
			JsonElement row = HeroRow(hero), materialRow = HeroRow(material[0]);
			if (Int(row, "groupIndex") != Int(materialRow, "groupIndex") || Int(row, "value") != Int(materialRow, "value"))
				return Result.tag.GRADE_ERROR;
			ulong gold = (ulong)Int(CostRow(hero), "tranGold");
			if (user.Gold < gold)
				return Result.tag.MONEY_LACK;
			user.Gold -= gold;
			user.Heroes.Remove(material[0]);
			hero.trans_lv++;
			ack.hero_transcend = new Packet.HeroTranscend.Ack();
			ack.hero_transcend.hero_uid = hero.uid;
			ack.hero_transcend.material_uid = material[0].uid;
			ack.hero_transcend.transcend_lv = hero.trans_lv;
			ack.hero_transcend.use_money = gold;
			return Result.tag.SUCCESS;
		}

		// past the normal steps a transcend costs gold and soul fragments (high ones for a group from grade 5) by the client's OnCharacterTranscend formulas; the reply holds what is left
		[Answers(Protocol.name.TRANSCENDING_LIMITS)]
		private Result.tag TranscendingLimits(UserAccount user, Req req, Ack ack)
		{
			if (req.transcending_limits == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Hero(req.transcending_limits.character_uid);
			if (hero == null)
				return Result.tag.CHARACTER_INVALID;
			if (hero.trans_lv < NormalTranscendSteps || hero.trans_lv >= MaxTranscendSteps)
				return Result.tag.MAX_TRANSCENDING_LIMITS;
			if (!AtTranscendLevel(hero))
				return Result.tag.LEVEL_ERROR;
			int origin = OriginGrade(HeroRow(hero));
			double step = hero.trans_lv + 1 - NormalTranscendSteps;
			int fragments = (int)(origin == 6 ? 24 + (step * step - 1) * 6 : origin == 5 ? 20 + (step * step - 1) * 5 : 200 + (step * step * step - 1) * 20);
			ulong gold = (ulong)((hero.trans_lv - NormalTranscendSteps) * 250000 + 1000000);
			if (user.Gold < gold)
				return Result.tag.MONEY_LACK;
			if ((origin >= 5 ? user.HighSoulFragment : user.SoulFragment) < fragments)
				return Result.tag.SOUL_FRAGMENT_LACK;
			user.Gold -= gold;
			if (origin >= 5)
				user.HighSoulFragment -= fragments;
			else
				user.SoulFragment -= fragments;
			hero.trans_lv++;
			ack.transcending_limits = new Packet.TranscendingLimits.Ack();
			ack.transcending_limits.character_uid = hero.uid;
			ack.transcending_limits.transcend_level = hero.trans_lv;
			ack.transcending_limits.used_money = user.Gold;
			ack.transcending_limits.used_soul_fragment = origin >= 5 ? user.HighSoulFragment : user.SoulFragment;
			return Result.tag.SUCCESS;
		}

		private static int SkillLevel(Common.HeroInfo hero, int skill)
		{
			Common.HeroSkill learnt = hero.skill_list.Find(known => known.skill_id == skill);
			return learnt == null ? 0 : learnt.skill_lv;
		}

		// a hero of the top grade at level 40 with its enchant and four skills full becomes one of its row's two awakened forms, for the cost row's wake stones and gold; its skills start over
		[Answers(Protocol.name.HERO_WAKE)]
		private Result.tag HeroWake(UserAccount user, Req req, Ack ack)
		{
			Packet.HeroWake.Req wake = req.hero_wake;
			if (wake == null)
				return Result.tag.FIELD_MISSING;
			List<Common.HeroInfo> woken = Materials(user, 0, new[] { wake.hero_uid });
			if (woken == null)
				return Result.tag.CHARACTER_INVALID;
			Common.HeroInfo hero = woken[0];
			JsonElement row = HeroRow(hero);
			if (wake.select_id == 0 || (wake.select_id != Int(row, "wakeIndex1") && wake.select_id != Int(row, "wakeIndex2")))
				return Result.tag.GRADE_ERROR;
			if (hero.level < AwakenLevel)
				return Result.tag.LEVEL_ERROR;
			JsonElement skills = row.GetProperty("skillDic");
			foreach (string type in new[] { "Active1", "Extreme", "Passive1", "Passive2" })
			{
				JsonElement skill;
				if (hero.enchant_lv < MaxHeroEnchant || !skills.TryGetProperty(type, out skill) || SkillLevel(hero, skill.GetInt32()) < MaxSkillEnchant)
					return Result.tag.ENCHANT_ERROR;
			}
			JsonElement cost = CostRow(hero);
			int stones = Int(cost, "wakeCount");
			ulong gold = (ulong)Int(cost, "wakeGold");
			if (user.Gold < gold)
				return Result.tag.MONEY_LACK;
			if (user.WakeStone < stones)
				return Result.tag.ITEM_COUNT_LACK;
			user.Gold -= gold;
			user.WakeStone -= stones;
			hero.hero_index = wake.select_id;
			hero.skill_list.Clear();
			ack.hero_wake = new Packet.HeroWake.Ack();
			ack.hero_wake.hero_uid = hero.uid;
			ack.hero_wake.select_id = wake.select_id;
			ack.hero_wake.use_money = gold;
			ack.hero_wake.use_stone = stones;
			return Result.tag.SUCCESS;
		}

		// an awakened hero changes to its other awakened form for wake stones (the client's AWAKEN_CHANGE_STONE_COUNT), keeping each skill's level
		[Answers(Protocol.name.WAKE_CHANGE)]
		private Result.tag WakeChange(UserAccount user, Req req, Ack ack)
		{
			if (req.wake_change == null)
				return Result.tag.FIELD_MISSING;
			List<Common.HeroInfo> changed = Materials(user, 0, new[] { req.wake_change.target_hero_uid });
			if (changed == null)
				return Result.tag.CHARACTER_INVALID;
			Common.HeroInfo hero = changed[0];
			JsonElement row = HeroRow(hero);
			if (Int(row, "wakenType") == 0)
				return Result.tag.GRADE_ERROR;
			int other = 0;
			foreach (JsonElement form in Tables.Rows("CharDataDic"))
			{
				if (Int(form, "wakeIndex1") == hero.hero_index)
					other = Int(form, "wakeIndex2");
				else if (Int(form, "wakeIndex2") == hero.hero_index)
					other = Int(form, "wakeIndex1");
			}
			if (other == 0)
				return Result.tag.MATERIAL_ERROR;
			if (user.WakeStone < AwakenChangeStones)
				return Result.tag.ITEM_HIGH_SOUL_FRAGMENT_LACK;
			user.WakeStone -= AwakenChangeStones;
			JsonElement otherSkills = Tables.Row("CharDataDic", other).Value.GetProperty("skillDic");
			List<Common.HeroSkill> skills = new List<Common.HeroSkill>();
			foreach (JsonProperty skill in row.GetProperty("skillDic").EnumerateObject())
			{
				JsonElement kept;
				if (SkillLevel(hero, skill.Value.GetInt32()) == 0 || !otherSkills.TryGetProperty(skill.Name, out kept))
					continue;
				Common.HeroSkill learnt = new Common.HeroSkill();
				learnt.skill_id = kept.GetInt32();
				learnt.skill_lv = SkillLevel(hero, skill.Value.GetInt32());
				skills.Add(learnt);
			}
			hero.hero_index = other;
			hero.skill_list.Clear();
			hero.skill_list.AddRange(skills);
			ack.wake_change = new Packet.WakeChange.Ack();
			ack.wake_change.change_info = HeroItem(hero);
			return Result.tag.SUCCESS;
		}

		// a top-grade hero at full enchant learns an improve row: the next level of a group it has, or the first level of a new group up to the client's MAX_IMPROVE_COUNT
		private Result.tag Learn(Common.HeroInfo hero, int lab, bool apply)
		{
			JsonElement? found = Tables.Row("CharImproveDic", lab);
			if (found == null)
				return Result.tag.ITEM_COUNT_LACK;
			JsonElement row = HeroRow(hero), improve = found.Value;
			if (Int(row, "value") != MaxHeroGrade)
				return Result.tag.GRADE_ERROR;
			if (hero.enchant_lv < MaxHeroEnchant)
				return Result.tag.ENCHANT_ERROR;
			int learnt = hero.remodeling_list.FindIndex(known => Int(Tables.Row("CharImproveDic", known).Value, "group") == Int(improve, "group"));
			if (learnt >= 0 ? Int(Tables.Row("CharImproveDic", hero.remodeling_list[learnt]).Value, "level") + 1 != Int(improve, "level") : Int(improve, "level") != 1)
				return Result.tag.IMPROVE_GROUP_LEVEL_ERROR;
			if (learnt < 0 && hero.remodeling_list.Count >= MaxImproveGroups)
				return Result.tag.REMODELING_INVALID;
			if (!apply)
				return Result.tag.SUCCESS;
			if (learnt >= 0)
				hero.remodeling_list[learnt] = lab;
			else
				hero.remodeling_list.Add(lab);
			return Result.tag.SUCCESS;
		}

		// the improve row's two materials (gold, skill scrolls or another currency) in the given amounts
		private static Result.tag Pay(UserAccount user, JsonElement improve, int amount1, int amount2, List<Common.ItemInfo> used)
		{
			int[] items = { Int(improve, "materialIndex1"), Int(improve, "materialIndex2") }, amounts = { amount1, amount2 };
			for (int i = 0; i < items.Length; i++)
			{
				if (Currency(user, items[i]) < amounts[i])
					return items[i] == GoldItem ? Result.tag.MONEY_LACK : items[i] == SkillScrollItem ? Result.tag.SKILL_SCROLL_LACK : Result.tag.ITEM_COUNT_LACK;
			}
			for (int i = 0; i < items.Length; i++)
			{
				SpendCurrency(user, items[i], amounts[i]);
				Common.ItemInfo item = new Common.ItemInfo();
				item.item_id = items[i];
				item.item_cnt = amounts[i];
				used.Add(item);
			}
			return Result.tag.SUCCESS;
		}

		// improving spends a top-grade hero of the same group and the row's materials
		[Answers(Protocol.name.HERO_REMODELING)]
		private Result.tag HeroRemodeling(UserAccount user, Req req, Ack ack)
		{
			Packet.HeroRemodeling.Req remodeling = req.hero_remodeling;
			if (remodeling == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Hero(remodeling.slot_uid_1);
			if (hero == null)
				return Result.tag.CHARACTER_INVALID;
			Result.tag learnable = Learn(hero, remodeling.lab_index, false);
			if (learnable != Result.tag.SUCCESS)
				return learnable;
			List<Common.HeroInfo> material = Materials(user, hero.uid, new[] { remodeling.slot_uid_2 });
			if (material == null)
				return user.InTeam(remodeling.slot_uid_2) ? Result.tag.ATTACH_TEAM_HERO : Result.tag.MATERIAL_ERROR;
			JsonElement materialRow = HeroRow(material[0]);
			if (Int(materialRow, "groupIndex") != Int(HeroRow(hero), "groupIndex") || Int(materialRow, "value") != MaxHeroGrade)
				return Result.tag.MATERIAL_ERROR;
			JsonElement improve = Tables.Row("CharImproveDic", remodeling.lab_index).Value;
			ack.hero_remodeling = new Packet.HeroRemodeling.Ack();
			Result.tag paid = Pay(user, improve, Int(improve, "materialAmount1"), Int(improve, "materialAmount2"), ack.hero_remodeling.use_item);
			if (paid != Result.tag.SUCCESS)
				return paid;
			user.Heroes.Remove(material[0]);
			Learn(hero, remodeling.lab_index, true);
			ack.hero_remodeling.lab_index = remodeling.lab_index;
			ack.hero_remodeling.use_hero_uid = material[0].uid;
			return Result.tag.SUCCESS;
		}

		// a learnt improve changes to another group's row of the same level for that row's exchange amounts
		[Answers(Protocol.name.REMODELING_CHANGE)]
		private Result.tag RemodelingChange(UserAccount user, Req req, Ack ack)
		{
			Packet.RemodelingChange.Req change = req.remodeling_change;
			if (change == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Hero(change.target_hero_uid);
			JsonElement? from = Tables.Row("CharImproveDic", change.target_index), to = Tables.Row("CharImproveDic", change.change_index);
			if (hero == null || from == null || to == null)
				return Result.tag.INVALID_RESOURCE;
			int learnt = hero.remodeling_list.IndexOf(change.target_index);
			if (learnt < 0 || Int(from.Value, "level") != Int(to.Value, "level") || hero.remodeling_list.Exists(known => Int(Tables.Row("CharImproveDic", known).Value, "group") == Int(to.Value, "group")))
				return Result.tag.REMODELING_INVALID;
			ack.remodeling_change = new Packet.RemodelingChange.Ack();
			Result.tag paid = Pay(user, to.Value, Int(to.Value, "exchangeAmount1"), Int(to.Value, "exchangeAmount2"), ack.remodeling_change.use_item);
			if (paid != Result.tag.SUCCESS)
				return paid;
			hero.remodeling_list[learnt] = change.change_index;
			return Result.tag.SUCCESS;
		}

		// an improve item from the mailbox (normal for heroes from a group below grade 5, special for grade 5 groups) teaches its row without other cost, and the mail goes
		[Answers(Protocol.name.GET_POST_IMPROVE_ITEM)]
		private Result.tag GetPostImproveItem(UserAccount user, Req req, Ack ack)
		{
			Packet.GetPostImproveItem.Req improve = req.get_post_improve_item;
			if (improve == null)
				return Result.tag.FIELD_MISSING;
			Packet.GetPostList.Ack.PostInfo post = user.Posts.Find(mail => mail.post_uid == improve.post_uid);
			Common.HeroInfo hero = user.Hero(improve.target_uid);
			if (post == null || (post.item_id != NormalImproveItem && post.item_id != SpecialImproveItem))
				return Result.tag.ITEM_INVALID;
			if (hero == null)
				return Result.tag.CHARACTER_INVALID;
			if ((OriginGrade(HeroRow(hero)) >= 5) != (post.item_id == SpecialImproveItem))
				return Result.tag.BIRTH_ERROR;
			Result.tag learnt = Learn(hero, improve.lab_index, true);
			if (learnt != Result.tag.SUCCESS)
				return learnt;
			user.Posts.Remove(post);
			ack.get_post_improve_item = new Packet.GetPostImproveItem.Ack();
			ack.get_post_improve_item.lab_index = improve.lab_index;
			ack.get_post_improve_item.target_uid = hero.uid;
			return Result.tag.SUCCESS;
		}

		// the seconds left of a combination's cool time (the row's coolTime, in hours, as the client counts it)
		private int CoolTimeLeft(UserAccount user, JsonElement combination)
		{
			DateTime made;
			if (!user.Combined.TryGetValue(Int(combination, "tableIndex"), out made))
				return 0;
			return Math.Max(0, (int)(made.AddHours(Int(combination, "coolTime")) - DateTime.UtcNow).TotalSeconds);
		}

		[Answers(Protocol.name.COMBINATION_LIST)]
		private Result.tag CombinationList(UserAccount user, Req req, Ack ack)
		{
			ack.combination_list = new Packet.CombinationList.Ack();
			foreach (JsonElement combination in Tables.Rows("CombinationDic"))
			{
				int left = CoolTimeLeft(user, combination);
				if (left <= 0)
					continue;
				Packet.CombinationList.Ack.CombiInfo info = new Packet.CombinationList.Ack.CombiInfo();
				info.index = Int(combination, "tableIndex");
				info.remain_time = left;
				ack.combination_list.combi_list.Add(info);
			}
			return Result.tag.SUCCESS;
		}

		private bool Fits(JsonElement ingredient, Common.HeroInfo hero)
		{
			JsonElement row = HeroRow(hero);
			if (hero.level < Int(ingredient, "ingredientLevel") || Int(row, "value") < Int(ingredient, "ingredientGrade"))
				return false;
			switch (Int(ingredient, "ingredientType"))
			{
			case FixedIngredient: return Int(row, "groupIndex") == Int(ingredient, "ingredientGroupID");
			case OriginIngredient: return OriginGrade(row) >= Int(ingredient, "ingredientOriginValue");
			}
			return true;
		}

		// the heroes in the slots match the combination row's ingredients in order and go, with the row's goods; a normal combination's hero goes to the mailbox, an awakening change's straight to the account
		[Answers(Protocol.name.COMBINATION_HERO)]
		private Result.tag CombinationHero(UserAccount user, Req req, Ack ack)
		{
			Packet.CombinationHero.Req combine = req.combination_hero;
			if (combine == null)
				return Result.tag.FIELD_MISSING;
			JsonElement? found = Tables.Row("CombinationDic", combine.index);
			if (found == null)
				return Result.tag.INVALID_RESOURCE;
			JsonElement combination = found.Value;
			if (CoolTimeLeft(user, combination) > 0)
				return Result.tag.COMBINATION_COOL_TIME;
			int[] slots = { combine.slot1_uid, combine.slot2_uid, combine.slot3_uid, combine.slot4_uid, combine.slot5_uid, combine.slot6_uid };
			List<int> uids = new List<int>();
			int position = 0;
			foreach (JsonElement ingredient in combination.GetProperty("ingredientList").EnumerateArray())
			{
				int index = ingredient.GetInt32(), uid = slots[position++];
				if (index <= 0)
					continue;
				Common.HeroInfo hero = user.Hero(uid);
				if (hero == null)
					return Result.tag.DB_EMPTY_HERO;
				bool awakenChange = Int(combination, "combinationType") == AwakenChangeCombination;
				if (awakenChange ? hero.hero_index != index : !Fits(Tables.Row("CombIngredientDic", index).Value, hero))
					return Result.tag.HERO_GRADE_LACK;
				uids.Add(uid);
			}
			List<Common.HeroInfo> heroes = Materials(user, 0, uids);
			if (heroes == null)
				return Result.tag.DATA_HERO_NOT_FOUND;
			List<int> goods = new List<int>(), amounts = new List<int>();
			foreach (JsonElement item in combination.GetProperty("goodsIndexList").EnumerateArray())
				goods.Add(item.GetInt32());
			foreach (JsonElement amount in combination.GetProperty("goodsAmountList").EnumerateArray())
				amounts.Add(amount.GetInt32());
			for (int i = 0; i < goods.Count; i++)
			{
				if (goods[i] != 0 && Currency(user, goods[i]) < amounts[i])
					return goods[i] == GoldItem ? Result.tag.MONEY_LACK : goods[i] == SoulFragmentItem ? Result.tag.SOUL_FRAGMENT_LACK : Result.tag.ITEM_COUNT_LACK;
			}
			ack.combination_hero = new Packet.CombinationHero.Ack();
			for (int i = 0; i < goods.Count; i++)
			{
				if (goods[i] == 0)
					continue;
				SpendCurrency(user, goods[i], amounts[i]);
				Common.ItemInfo used = new Common.ItemInfo();
				used.item_id = goods[i];
				used.item_cnt = amounts[i];
				ack.combination_hero.use_item.Add(used);
			}
			foreach (Common.HeroInfo hero in heroes)
				user.Heroes.Remove(hero);
			user.Combined[combine.index] = DateTime.UtcNow;
			if (Int(combination, "combinationType") == AwakenChangeCombination)
			{
				ack.combination_hero.use_item.Clear();
				ack.combination_hero.use_item.Add(HeroItem(user.AddHero(Int(combination, "rewardIndex"))));
			}
			else
				PlacePost(user, Int(combination, "rewardIndex"), 1, "GM", string.Empty, 7 * 24 * 3600).category = Int(combination, "rewardCategory");
			return Result.tag.SUCCESS;
		}

		// a top-grade hero's blason goes a step up with the next step's row's chance, spending that row's materials (the legend ones for a group from grade 5) either way
		[Answers(Protocol.name.HERO_BLASON_ENCHANT)]
		private Result.tag HeroBlasonEnchant(UserAccount user, Req req, Ack ack)
		{
			if (req.hero_blason_enchant == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = user.Hero(req.hero_blason_enchant.hero_uid);
			if (hero == null)
				return Result.tag.CHARACTER_INVALID;
			JsonElement row = HeroRow(hero);
			if (Int(row, "value") != MaxHeroGrade)
				return Result.tag.GRADE_ERROR;
			List<JsonElement> steps = new List<JsonElement>(Tables.Rows("Blason_list"));
			int step = 0;
			foreach (JsonElement blason in steps)
			{
				if (Int(blason, "tableIndex") == hero.blason_index)
					step = Int(blason, "Blason_Step");
			}
			JsonElement next = steps.Find(blason => Int(blason, "Blason_Step") == step + 1);
			if (next.ValueKind == JsonValueKind.Undefined)
				return Result.tag.MAX_BLASON_ENCHANT;
			Dictionary<int, int> materials = new Dictionary<int, int>();
			foreach (JsonProperty material in next.GetProperty(OriginGrade(row) >= 5 ? "Blason_Legend_Mat_Dic" : "Blason_Normal_Mat_Dic").EnumerateObject())
				materials[(int)Enum.Parse<ItemType>(material.Name)] = material.Value.GetInt32();
			foreach (KeyValuePair<int, int> material in materials)
			{
				if (Currency(user, material.Key) < material.Value)
					return Result.tag.POWER_WARFARE_BLASON_LACK;
			}
			ack.hero_blason_enchant = new Packet.HeroBlasonEnchant.Ack();
			foreach (KeyValuePair<int, int> material in materials)
			{
				SpendCurrency(user, material.Key, material.Value);
				Common.UseGoods used = new Common.UseGoods();
				used.goods_id = material.Key;
				used.goods_value = (ulong)material.Value;
				ack.hero_blason_enchant.use_list.Add(used);
			}
			ack.hero_blason_enchant.enchant_result = m_random.NextDouble() < Float(next, "Blason_Prob");
			if (ack.hero_blason_enchant.enchant_result)
				hero.blason_index = Int(next, "tableIndex");
			ack.hero_blason_enchant.blason_index = hero.blason_index;
			return Result.tag.SUCCESS;
		}
	}
}
