// Stands in for the game's servers: the game server's hero calls (teams, and the growths the character window offers), answered from the account's heroes and currencies at the costs the shipped table rows name.
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public int SkillScroll;
		public int WakeStone;
		public int AttackStone;
		public int DefenseStone;
		public int SupportStone;
		public int SoulFragment;
		public int HighSoulFragment;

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
		// the client's NobDefine.Constant: the highest enchant a hero takes
		public const int MaxHeroEnchant = 5;

		private JsonElement HeroRow(Common.HeroInfo hero)
		{
			return Tables.Row("CharDataDic", hero.hero_index).Value;
		}

		private JsonElement CostRow(Common.HeroInfo hero)
		{
			return Tables.Row("CharCostDic", HeroRow(hero).GetProperty("coIndex").GetInt32()).Value;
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
			info.skill_scroll = user.SkillScroll;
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

		[Answers(Protocol.name.TEAM_SETTING)]
		private Result.tag TeamSetting(UserAccount user, Req req, Ack ack)
		{
			Packet.TeamSetting.Req setting = req.team_setting;
			if (setting == null)
				return Result.tag.FIELD_MISSING;
			if (setting.target_slot < 1 || setting.target_slot > Accounts.TeamSize)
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
				if (team.hero_list[slot] == 0)
					return Result.tag.TEAM_SLOT_INVALID;
				team.leader_uid = team.hero_list[slot];
				ack.team_setting.hero_uid = team.leader_uid;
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
			ulong gold = (ulong)(cost.GetProperty("strGold").GetInt32() * materials.Count);
			if (user.Gold < gold)
				return Result.tag.MONEY_LACK;
			float strExp = cost.GetProperty("strExp").GetSingle();
			float exp = hero.enchant_exp + hero.enchant_lv * strExp;
			foreach (Common.HeroInfo material in materials)
			{
				JsonElement materialCost = CostRow(material);
				exp += (float)Math.Floor(materialCost.GetProperty("strExp").GetSingle() * (1f + 0.01f * (material.level - 1f) * 0.5f) * materialCost.GetProperty("AddstrExp").GetSingle());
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
	}
}
