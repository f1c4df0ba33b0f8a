// Stands in for the game's servers: the game server's blood stones and soul weapons (held by an account, worn by its heroes, locked, enchanted, evolved, re-optioned, upgraded, composed and sold) and the size of its inventories.
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public int HonorPoint;
		public readonly List<Common.ItemInfo> Items = new List<Common.ItemInfo>();

		public Common.ItemInfo AddItem(int itemIndex)
		{
			Common.ItemInfo item = new Common.ItemInfo();
			item.item_uid = NextUid++;
			item.item_id = itemIndex;
			item.item_cnt = 1;
			Items.Add(item);
			return item;
		}
	}

	public sealed partial class GameServer
	{
		// the item table's inventories (ItemDataDic inventoryType: NobDefine.INVENTORY_TYPE) and a hero's slot_list: blood stones in slots 1-6, the soul weapon in slot 7
		public const int HeroInventory = 1;
		public const int BloodStoneInventory = 2;
		public const int SoulWeaponInventory = 3;
		public const int BloodStoneSlots = 6;
		public const int SoulWeaponSlot = 7;
		public const int MaxItemEnchant = 15;
		public const int MaxSoulWeaponEnchant = 5;

		// the client's Constant: an inventory grows by 5 slots for 50 ruby, up to 300
		public int ExtendSlotCount = 5;
		public int ExtendSlotPrice = 50;
		public int MaxSlotCount = 300;

		// the client's PriceConstant, by the item table's grade: honor per enchant material and per evolution; gold and honor per option change
		public readonly int[] EnchantHonor = { 0, 100, 200, 400, 800, 1600, 3200 };
		public readonly int[] EvolutionHonor = { 0, 1000, 2000, 4000, 8000, 16000 };
		public int OptionKindGold = 50;
		public int OptionValueHonor = 30;

		private readonly Random m_random = new Random();

		private static int Field(JsonElement row, string name)
		{
			JsonElement value;
			return row.TryGetProperty(name, out value) && value.ValueKind == JsonValueKind.Number ? value.GetInt32() : 0;
		}

		private int ItemField(int itemIndex, string name)
		{
			JsonElement? row = Tables.Row("ItemDataDic", itemIndex);
			return row == null ? 0 : Field(row.Value, name);
		}

		private static Common.HeroInfo HeroOf(UserAccount user, int heroUid)
		{
			return user.Heroes.Find(hero => hero.uid == heroUid);
		}

		private static Common.HeroInfo Wearer(UserAccount user, int itemUid)
		{
			return user.Heroes.Find(hero => hero.slot_list.Contains(itemUid));
		}

		private static Common.ItemInfo ItemOf(UserAccount user, int itemUid)
		{
			return itemUid == 0 ? null : user.Items.Find(item => item.item_uid == itemUid);
		}

		// the item a request names: by its uid, or by the hero wearing it and the slot
		private static Common.ItemInfo Target(UserAccount user, bool onHero, int targetUid, int slot)
		{
			if (!onHero)
				return ItemOf(user, targetUid);
			Common.HeroInfo hero = HeroOf(user, targetUid);
			return hero == null || slot < 1 || slot > hero.slot_list.Count ? null : ItemOf(user, hero.slot_list[slot - 1]);
		}

		private int HeldCount(UserAccount user, int inventory)
		{
			return user.Items.FindAll(item => ItemField(item.item_id, "inventoryType") == inventory && Wearer(user, item.item_uid) == null).Count;
		}

		private static int InventoryMax(UserAccount user, int inventory)
		{
			return inventory == HeroInventory ? user.HeroMax : inventory == BloodStoneInventory ? user.EquipMax : user.SoulWeaponMax;
		}

		private static void Wear(Common.HeroInfo hero, int slot, int itemUid)
		{
			while (hero.slot_list.Count < SoulWeaponSlot)
				hero.slot_list.Add(0);
			hero.slot_list[slot - 1] = itemUid;
		}

		private static Result.tag SpendHonor(UserAccount user, int honor)
		{
			if (user.HonorPoint < honor)
				return Result.tag.HONOR_POINT_LACK;
			user.HonorPoint -= honor;
			return Result.tag.SUCCESS;
		}

		// materials: held, not worn, not locked, not the target
		private static List<Common.ItemInfo> Materials(UserAccount user, List<int> uids, Common.ItemInfo target)
		{
			List<Common.ItemInfo> materials = new List<Common.ItemInfo>();
			foreach (int uid in uids)
			{
				Common.ItemInfo material = ItemOf(user, uid);
				if (material == null || material == target || material.is_lock || Wearer(user, uid) != null || materials.Contains(material))
					return null;
				materials.Add(material);
			}
			return materials;
		}

		private void Consume(UserAccount user, List<Common.ItemInfo> materials)
		{
			foreach (Common.ItemInfo material in materials)
				user.Items.Remove(material);
		}

		private List<int> OptionRows(Predicate<JsonElement> which)
		{
			List<int> rows = new List<int>();
			foreach (JsonElement row in Tables.Rows("ItemOptionDataDic"))
			{
				if (which(row))
					rows.Add(Field(row, "tableIndex"));
			}
			return rows;
		}

		private int RandomOption(Predicate<JsonElement> which)
		{
			List<int> rows = OptionRows(which);
			return rows.Count == 0 ? 0 : rows[m_random.Next(rows.Count)];
		}

		private void AnswerItems(UserAccount user, int inventory, List<Common.ItemInfo> held, List<Common.ItemInfo> worn)
		{
			foreach (Common.ItemInfo item in user.Items)
			{
				if (ItemField(item.item_id, "inventoryType") == inventory)
					(Wearer(user, item.item_uid) == null ? held : worn).Add(item);
			}
		}

		[Answers(Protocol.name.DATA_BLOODSTONE)]
		private Result.tag DataBloodstone(UserAccount user, Req req, Ack ack)
		{
			ack.data_bloodstone = new Packet.DataBloodstone.Ack();
			AnswerItems(user, BloodStoneInventory, ack.data_bloodstone.item_list, ack.data_bloodstone.pick_list);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.DATA_SOULWEAPON)]
		private Result.tag DataSoulweapon(UserAccount user, Req req, Ack ack)
		{
			ack.data_soulweapon = new Packet.DataSoulweapon.Ack();
			AnswerItems(user, SoulWeaponInventory, ack.data_soulweapon.item_list, ack.data_soulweapon.pick_list);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.ITEM_LOCK)]
		private Result.tag ItemLock(UserAccount user, Req req, Ack ack)
		{
			if (req.item_lock == null)
				return Result.tag.FIELD_MISSING;
			if (req.item_lock.inven_type == HeroInventory)
			{
				Common.HeroInfo hero = HeroOf(user, req.item_lock.item_uid);
				if (hero == null)
					return Result.tag.DATA_HERO_NOT_FOUND;
				hero.is_lock = req.item_lock.is_lock;
			}
			else
			{
				Common.ItemInfo item = ItemOf(user, req.item_lock.item_uid);
				if (item == null || ItemField(item.item_id, "inventoryType") != req.item_lock.inven_type)
					return Result.tag.ITEM_INVALID;
				item.is_lock = req.item_lock.is_lock;
			}
			ack.item_lock = new Packet.ItemLock.Ack();
			ack.item_lock.inven_type = req.item_lock.inven_type;
			ack.item_lock.item_uid = req.item_lock.item_uid;
			ack.item_lock.is_lock = req.item_lock.is_lock;
			return Result.tag.SUCCESS;
		}

		// type 0 / 1: a blood stone worn / taken off (its slot is its part, 1-6); 3 / 4: the soul weapon worn / taken off (slot 7)
		[Answers(Protocol.name.EQUIP_ITEM)]
		private Result.tag EquipItem(UserAccount user, Req req, Ack ack)
		{
			if (req.equip_item == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = HeroOf(user, req.equip_item.hero_uid);
			if (hero == null)
				return Result.tag.DATA_HERO_NOT_FOUND;
			bool soulWeapon = req.equip_item.type >= 3;
			int inventory = soulWeapon ? SoulWeaponInventory : BloodStoneInventory;
			ack.equip_item = new Packet.EquipItem.Ack();
			ack.equip_item.hero_uid = hero.uid;
			if (req.equip_item.type == 0 || req.equip_item.type == 3)
			{
				Common.ItemInfo item = ItemOf(user, req.equip_item.equip_uid);
				if (item == null || ItemField(item.item_id, "inventoryType") != inventory || Wearer(user, item.item_uid) != null)
					return soulWeapon ? Result.tag.SOUL_WEAPON_ITEM_INVALID : Result.tag.ITEM_INVALID;
				int slot = soulWeapon ? SoulWeaponSlot : ItemField(item.item_id, "type") % 100;
				if (slot < 1 || slot > (soulWeapon ? SoulWeaponSlot : BloodStoneSlots))
					return soulWeapon ? Result.tag.SOUL_WEAPON_SLOT_TYPE_ERROR : Result.tag.EQUIP_SLOT_TYPE_ERROR;
				Wear(hero, slot, item.item_uid);
				ack.equip_item.equip_uid = item.item_uid;
				ack.equip_item.slot = slot;
				return Result.tag.SUCCESS;
			}
			int slotTaken = soulWeapon ? SoulWeaponSlot : req.equip_item.slot;
			Common.ItemInfo worn = slotTaken < 1 || slotTaken > hero.slot_list.Count ? null : ItemOf(user, hero.slot_list[slotTaken - 1]);
			if (worn == null)
				return soulWeapon ? Result.tag.EMPTY_SOUL_WEAPON_ITEM : Result.tag.EMPTY_EQUIP_ITEM;
			if (HeldCount(user, inventory) >= InventoryMax(user, inventory))
				return soulWeapon ? Result.tag.INVEN_MAX_SOULWEAPON : Result.tag.INVEN_MAX_BLOODSTONE;
			hero.slot_list[slotTaken - 1] = 0;
			ack.equip_item.equip_uid = worn.item_uid;
			ack.equip_item.slot = slotTaken;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.EQUIP_ITEM_ALL_RELEASE)]
		private Result.tag EquipItemAllRelease(UserAccount user, Req req, Ack ack)
		{
			if (req.equip_item_all_release == null)
				return Result.tag.FIELD_MISSING;
			Common.HeroInfo hero = HeroOf(user, req.equip_item_all_release.hero_uid);
			if (hero == null)
				return Result.tag.DATA_HERO_NOT_FOUND;
			List<int> worn = new List<int>();
			for (int i = 0; i < BloodStoneSlots && i < hero.slot_list.Count; i++)
			{
				if (hero.slot_list[i] != 0)
					worn.Add(hero.slot_list[i]);
			}
			if (worn.Count == 0)
				return Result.tag.EMPTY_EQUIP_ITEM;
			if (HeldCount(user, BloodStoneInventory) + worn.Count > user.EquipMax)
				return Result.tag.INVEN_MAX_BLOODSTONE;
			ack.equip_item_all_release = new Packet.EquipItemAllRelease.Ack();
			ack.equip_item_all_release.hero_uid = hero.uid;
			for (int i = 0; i < BloodStoneSlots && i < hero.slot_list.Count; i++)
			{
				ack.equip_item_all_release.equip_uid_list.Add(hero.slot_list[i]);
				hero.slot_list[i] = 0;
			}
			return Result.tag.SUCCESS;
		}

		// the experience an enchant level takes (ItemEnchantTable by grade, ItemMainEnchantTable for the main option, SoulweaponEnchantTable by grade)
		private int EnchantExpMax(string table, int grade, int level)
		{
			foreach (JsonElement row in Tables.Rows(table))
			{
				if (table == "ItemEnchantList" && Field(row, "grade") == grade && Field(row, "strengthen") == level)
					return Field(row, "expMax");
				if (table == "ItemMainEnchantList" && Field(row, "strengthen") == level)
					return Field(row, "expMax");
				if (table == "SubItemEnchantData_list" && Field(row, "tableIndex") == grade && Field(row, "lv") == level)
					return Field(row, "amount");
			}
			return 0;
		}

		// adds experience: returns the new level, and the experience left toward the next
		private int Enchant(string table, int grade, int maxLevel, int level, ref int exp)
		{
			while (level < maxLevel)
			{
				int need = EnchantExpMax(table, grade, level + 1);
				if (need <= 0 || exp < need)
					break;
				exp -= need;
				level++;
			}
			if (level >= maxLevel)
				exp = 0;
			return level;
		}

		// type 1 / 2: a blood stone on a hero (hero uid, slot) / held (item uid); 3 / 4: the soul weapon on a hero / held
		[Answers(Protocol.name.ENCHANT_EQUIP_ITEM)]
		private Result.tag EnchantEquipItem(UserAccount user, Req req, Ack ack)
		{
			Packet.EnchantEquipItem.Req enchant = req.enchant_equip_item;
			if (enchant == null)
				return Result.tag.FIELD_MISSING;
			bool soulWeapon = enchant.type >= 3;
			Common.ItemInfo item = Target(user, enchant.type == 1 || enchant.type == 3, enchant.target_uid, soulWeapon ? SoulWeaponSlot : enchant.slot);
			if (item == null || ItemField(item.item_id, "inventoryType") != (soulWeapon ? SoulWeaponInventory : BloodStoneInventory))
				return Result.tag.ITEM_INVALID;
			List<Common.ItemInfo> materials = Materials(user, enchant.material_list, item);
			if (materials == null || materials.Count == 0)
				return Result.tag.MATERIAL_ERROR;
			int grade = ItemField(item.item_id, "grade");
			int maxLevel = soulWeapon ? MaxSoulWeaponEnchant : MaxItemEnchant;
			if (item.enchant_lv >= maxLevel)
				return Result.tag.MAX_ENCHANT;
			string table = soulWeapon ? "SubItemEnchantData_list" : "ItemEnchantList";
			int honor = 0;
			if (soulWeapon)
			{
				foreach (JsonElement row in Tables.Rows(table))
				{
					if (Field(row, "tableIndex") == grade && Field(row, "lv") == item.enchant_lv + 1)
						honor = Field(row, "value") * materials.Count;
				}
			}
			else
				honor = EnchantHonor[Math.Min(grade, EnchantHonor.Length - 1)] * materials.Count;
			Result.tag spent = SpendHonor(user, honor);
			if (spent != Result.tag.SUCCESS)
				return spent;
			int exp = item.enchant_exp;
			foreach (Common.ItemInfo material in materials)
				exp += ItemField(material.item_id, "enchantPoint");
			item.enchant_lv = Enchant(table, grade, maxLevel, item.enchant_lv, ref exp);
			item.enchant_exp = exp;
			Consume(user, materials);
			ack.enchant_equip_item = new Packet.EnchantEquipItem.Ack();
			ack.enchant_equip_item.type = enchant.type;
			ack.enchant_equip_item.enchant_lv = item.enchant_lv;
			ack.enchant_equip_item.enchant_exp = item.enchant_exp;
			ack.enchant_equip_item.use_honor = honor;
			return Result.tag.SUCCESS;
		}

		// the main option's enchant of an SS blood stone: type 1 on a hero, 2 held
		[Answers(Protocol.name.EQUIP_ENCHANT_MAIN)]
		private Result.tag EquipEnchantMain(UserAccount user, Req req, Ack ack)
		{
			Packet.EquipEnchantMain.Req enchant = req.equip_enchant_main;
			if (enchant == null)
				return Result.tag.FIELD_MISSING;
			Common.ItemInfo item = Target(user, enchant.type == 1, enchant.target_uid, enchant.slot);
			if (item == null || ItemField(item.item_id, "inventoryType") != BloodStoneInventory)
				return Result.tag.ITEM_INVALID;
			int grade = ItemField(item.item_id, "grade");
			if (grade < EnchantHonor.Length - 1)
				return Result.tag.GRADE_ERROR;
			if (item.main_enchant_lv >= MaxItemEnchant)
				return Result.tag.MAX_ENCHANT;
			List<Common.ItemInfo> materials = Materials(user, enchant.material_list, item);
			if (materials == null || materials.Count == 0)
				return Result.tag.MATERIAL_ERROR;
			int honor = EnchantHonor[EnchantHonor.Length - 1] * materials.Count;
			Result.tag spent = SpendHonor(user, honor);
			if (spent != Result.tag.SUCCESS)
				return spent;
			int exp = item.main_enchant_exp;
			foreach (Common.ItemInfo material in materials)
				exp += ItemField(material.item_id, "enchantPoint");
			item.main_enchant_lv = Enchant("ItemMainEnchantList", grade, MaxItemEnchant, item.main_enchant_lv, ref exp);
			item.main_enchant_exp = exp;
			Consume(user, materials);
			ack.equip_enchant_main = new Packet.EquipEnchantMain.Ack();
			ack.equip_enchant_main.type = enchant.type;
			ack.equip_enchant_main.enchant_lv = item.main_enchant_lv;
			ack.equip_enchant_main.enchant_exp = item.main_enchant_exp;
			ack.equip_enchant_main.use_honor = honor;
			return Result.tag.SUCCESS;
		}

		// a blood stone at its last enchant level becomes its table row's next one (upgradeIndex), keeping its options and gaining as many as the new row names (OptionAmount)
		[Answers(Protocol.name.EVOLUTION_EQUIP_ITEM)]
		private Result.tag EvolutionEquipItem(UserAccount user, Req req, Ack ack)
		{
			Packet.EvolutionEquipItem.Req evolution = req.evolution_equip_item;
			if (evolution == null)
				return Result.tag.FIELD_MISSING;
			Common.ItemInfo item = Target(user, evolution.type == 1, evolution.target_uid, evolution.slot);
			if (item == null || ItemField(item.item_id, "inventoryType") != BloodStoneInventory)
				return Result.tag.ITEM_INVALID;
			int next = ItemField(item.item_id, "upgradeIndex");
			if (next == 0 || Tables.Row("ItemDataDic", next) == null)
				return Result.tag.GRADE_ERROR;
			if (item.enchant_lv < MaxItemEnchant)
				return Result.tag.MAX_ENCHANT_NOT;
			int grade = ItemField(item.item_id, "grade");
			int honor = EvolutionHonor[Math.Min(grade, EvolutionHonor.Length - 1)];
			Result.tag spent = SpendHonor(user, honor);
			if (spent != Result.tag.SUCCESS)
				return spent;
			item.item_id = next;
			item.enchant_lv = 0;
			item.enchant_exp = 0;
			while (item.option_list.Count < ItemField(next, "OptionAmount"))
				item.option_list.Add(RandomOption(row => !item.option_list.Contains(Field(row, "tableIndex"))));
			ack.evolution_equip_item = new Packet.EvolutionEquipItem.Ack();
			ack.evolution_equip_item.type = evolution.type;
			ack.evolution_equip_item.next_index = next;
			ack.evolution_equip_item.add_option.AddRange(item.option_list);
			ack.evolution_equip_item.use_honor = honor;
			return Result.tag.SUCCESS;
		}

		// a blood stone's options drawn again: both sub options' kinds (gold), their values within the kind (honor), or the hidden option's of an SS stone
		[Answers(Protocol.name.EQUIP_OPTION_CHANGE)]
		private Result.tag EquipOptionChange(UserAccount user, Req req, Ack ack)
		{
			Packet.EquipOptionChange.Req change = req.equip_option_change;
			if (change == null)
				return Result.tag.FIELD_MISSING;
			Common.ItemInfo item = ItemOf(user, change.equip_uid);
			if (item == null || ItemField(item.item_id, "inventoryType") != BloodStoneInventory)
				return Result.tag.ITEM_INVALID;
			bool kind = change.change_type == Define.OptionChangeType.OPTION_RANDOM_ALL_INVEN || change.change_type == Define.OptionChangeType.OPTION_RANDOM_ALL_HERO
				|| change.change_type == Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN || change.change_type == Define.OptionChangeType.OPTION_CHANGE_HIDDEN_HERO;
			bool hidden = change.change_type >= Define.OptionChangeType.OPTION_CHANGE_HIDDEN_INVEN;
			int first = hidden ? 2 : 0;
			int last = hidden ? 3 : 2;
			if (item.option_list.Count < last || change.change_type == Define.OptionChangeType.OPTION_CHANGE_TYPE_NONE)
				return Result.tag.GRADE_ERROR;
			Result.tag spent = kind ? Spend(user, GoldItem, OptionKindGold) : SpendHonor(user, OptionValueHonor);
			if (spent != Result.tag.SUCCESS)
				return spent;
			ack.equip_option_change = new Packet.EquipOptionChange.Ack();
			ack.equip_option_change.change_type = change.change_type;
			List<int> before = new List<int>(item.option_list);
			for (int i = first; i < last; i++)
			{
				JsonElement? oldRow = Tables.Row("ItemOptionDataDic", item.option_list[i]);
				int stat = oldRow == null ? 0 : Field(oldRow.Value, "statType");
				int drawn = RandomOption(row => !before.Contains(Field(row, "tableIndex")) && !item.option_list.Contains(Field(row, "tableIndex")) && (kind || Field(row, "statType") == stat));
				if (drawn != 0)
					item.option_list[i] = drawn;
			}
			ack.equip_option_change.option_list.AddRange(hidden ? item.option_list.GetRange(first, 1) : item.option_list);
			return Result.tag.SUCCESS;
		}

		// a soul weapon at its last enchant level, with as many of its grade as SoulweaponUpgrade names, becomes its row's next one (a new uid); type 3 on a hero, 4 held
		[Answers(Protocol.name.UPGRADE_SOUL_WEAPON)]
		private Result.tag UpgradeSoulWeapon(UserAccount user, Req req, Ack ack)
		{
			Packet.UpgradeSoulWeapon.Req upgrade = req.upgrade_soul_weapon;
			if (upgrade == null)
				return Result.tag.FIELD_MISSING;
			Common.ItemInfo item = Target(user, upgrade.type == 3, upgrade.target_uid, SoulWeaponSlot);
			if (item == null || ItemField(item.item_id, "inventoryType") != SoulWeaponInventory)
				return Result.tag.SOUL_WEAPON_ITEM_INVALID;
			int grade = ItemField(item.item_id, "grade");
			int next = ItemField(item.item_id, "upgradeIndex");
			JsonElement? cost = Tables.Row("SubItemUpgradeTableDataDic", grade);
			if (next == 0 || cost == null)
				return Result.tag.GRADE_ERROR;
			if (item.enchant_lv < MaxSoulWeaponEnchant)
				return Result.tag.MAX_ENCHANT_NOT;
			List<Common.ItemInfo> materials = Materials(user, upgrade.material_list, item);
			if (materials == null || materials.Count != Field(cost.Value, "amount") || materials.Exists(material => ItemField(material.item_id, "grade") != grade))
				return Result.tag.MATERIAL_ERROR;
			Result.tag spent = SpendHonor(user, Field(cost.Value, "value"));
			if (spent != Result.tag.SUCCESS)
				return spent;
			Consume(user, materials);
			Common.HeroInfo wearer = Wearer(user, item.item_uid);
			item.item_uid = user.NextUid++;
			item.item_id = next;
			item.enchant_lv = 0;
			item.enchant_exp = 0;
			if (wearer != null)
				Wear(wearer, SoulWeaponSlot, item.item_uid);
			ack.upgrade_soul_weapon = new Packet.UpgradeSoulWeapon.Ack();
			ack.upgrade_soul_weapon.type = upgrade.type;
			ack.upgrade_soul_weapon.data_index = item.item_uid;
			ack.upgrade_soul_weapon.table_index = item.item_id;
			ack.upgrade_soul_weapon.use_honor = Field(cost.Value, "value");
			return Result.tag.SUCCESS;
		}

		// two soul weapons of a grade make a new one of that grade, drawn from the item table (CompoSoulWeaponType 1: target held, 2: on a hero)
		[Answers(Protocol.name.COMPOSE_SOUL_WEAPON)]
		private Result.tag ComposeSoulWeapon(UserAccount user, Req req, Ack ack)
		{
			Packet.ComposeSoulWeapon.Req compose = req.compose_soul_weapon;
			if (compose == null)
				return Result.tag.FIELD_MISSING;
			Common.ItemInfo item = Target(user, compose.type == 2, compose.target_uid, SoulWeaponSlot);
			if (item == null || ItemField(item.item_id, "inventoryType") != SoulWeaponInventory)
				return Result.tag.SOUL_WEAPON_ITEM_INVALID;
			int grade = ItemField(item.item_id, "grade");
			JsonElement? cost = Tables.Row("SubItemUpgradeTableDataDic", grade);
			List<Common.ItemInfo> materials = Materials(user, compose.material_list, item);
			if (cost == null || materials == null || materials.Count != 1 || ItemField(materials[0].item_id, "grade") != grade)
				return Result.tag.MATERIAL_ERROR;
			List<int> made = new List<int>();
			foreach (JsonElement row in Tables.Rows("ItemDataDic"))
			{
				if (Field(row, "inventoryType") == SoulWeaponInventory && Field(row, "grade") == grade)
					made.Add(Field(row, "tableIndex"));
			}
			Result.tag spent = SpendHonor(user, Field(cost.Value, "CombineValue"));
			if (spent != Result.tag.SUCCESS)
				return spent;
			Common.HeroInfo wearer = Wearer(user, item.item_uid);
			if (wearer != null)
				wearer.slot_list[SoulWeaponSlot - 1] = 0;
			materials.Add(item);
			Consume(user, materials);
			Common.ItemInfo composed = user.AddItem(made[m_random.Next(made.Count)]);
			ack.compose_soul_weapon = new Packet.ComposeSoulWeapon.Ack();
			ack.compose_soul_weapon.type = compose.type;
			ack.compose_soul_weapon.data_index = composed.item_uid;
			ack.compose_soul_weapon.table_index = composed.item_id;
			ack.compose_soul_weapon.use_honor = Field(cost.Value, "CombineValue");
			return Result.tag.SUCCESS;
		}

		// held, unlocked items sold for their table price (SellGold)
		[Answers(Protocol.name.SELL_ITEM)]
		private Result.tag SellItem(UserAccount user, Req req, Ack ack)
		{
			if (req.sell_item == null)
				return Result.tag.FIELD_MISSING;
			List<Common.ItemInfo> sold = new List<Common.ItemInfo>();
			ulong gold = 0;
			foreach (int uid in req.sell_item.uid_list)
			{
				Common.ItemInfo item = ItemOf(user, uid);
				if (item == null || sold.Contains(item) || ItemField(item.item_id, "inventoryType") != req.sell_item.inven_type)
					return Result.tag.ITEM_INVALID;
				if (item.is_lock)
					return Result.tag.LOCK_ITEM;
				if (Wearer(user, uid) != null)
					return Result.tag.ATTACH_TEAM_HERO;
				sold.Add(item);
				gold += (ulong)ItemField(item.item_id, "sellGold");
			}
			if (sold.Count == 0)
				return Result.tag.ITEM_INVALID;
			Consume(user, sold);
			user.Gold += gold;
			ack.sell_item = new Packet.SellItem.Ack();
			ack.sell_item.money = gold;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.INVEN_EXTEND)]
		private Result.tag InvenExtend(UserAccount user, Req req, Ack ack)
		{
			if (req.inven_extend == null)
				return Result.tag.FIELD_MISSING;
			int inventory = req.inven_extend.inven_type;
			if (inventory != HeroInventory && inventory != BloodStoneInventory && inventory != SoulWeaponInventory)
				return Result.tag.FAILURE;
			int max = InventoryMax(user, inventory);
			if (max >= MaxSlotCount)
				return Result.tag.EXTEND_INVEN_MAX;
			Result.tag spent = Spend(user, RubyItem, ExtendSlotPrice);
			if (spent != Result.tag.SUCCESS)
				return spent;
			max = Math.Min(max + ExtendSlotCount, MaxSlotCount);
			if (inventory == HeroInventory)
				user.HeroMax = max;
			else if (inventory == BloodStoneInventory)
				user.EquipMax = max;
			else
				user.SoulWeaponMax = max;
			ack.inven_extend = new Packet.InvenExtend.Ack();
			ack.inven_extend.inven_type = inventory;
			ack.inven_extend.inven_max = max;
			ack.inven_extend.use_cash = ExtendSlotPrice;
			return Result.tag.SUCCESS;
		}
	}
}
