// Stands in for the game's servers: the game server's shop rows priced and rewarded by the shop table (a summon draws from the row's reward group, a costume row gives its costume, a free row draws while the account's free count and time allow).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class FreeDraw
	{
		public int Count;
		public DateTime Day;
		public DateTime Next;
	}

	public sealed partial class UserAccount
	{
		// the free draws by the shop table's goodsType (11 normal, 12 high hero): draws taken and when the next is due
		public readonly Dictionary<int, FreeDraw> FreeDraws = new Dictionary<int, FreeDraw>();
	}

	public sealed partial class GameServer
	{
		private static readonly int[] SummonShopTypes = { 6, 11, 12, 23, 24 };
		public const int CostumeShopType = 14;
		public const int FreeNormalHeroType = 11;
		public const int FreeHighHeroType = 12;

		public const int HeroCategory = 101;
		public const int EquipCategory = 131;
		public const int SubItemCategory = 161;
		public const int CostumeCategory = 501;
		private static readonly int[] GrantedCategories = { GoodsCategory, HeroCategory, EquipCategory, SubItemCategory, CostumeCategory };

		// the client's ShopInfoData: five free normal draws a day, one high draw each time it is due
		private static int FreeDrawMax(int type)
		{
			return type == FreeNormalHeroType ? 5 : 1;
		}

		private static FreeDraw FreeDrawOf(UserAccount user, int type)
		{
			FreeDraw free;
			if (!user.FreeDraws.TryGetValue(type, out free))
				user.FreeDraws[type] = free = new FreeDraw();
			DateTime now = DateTime.UtcNow;
			if (type == FreeNormalHeroType ? free.Day != UserAccount.ServerDay(now) : now >= free.Next)
			{
				free.Count = 0;
				free.Day = UserAccount.ServerDay(now);
			}
			return free;
		}

		// GET_USER_INFO's free_info: each free draw type the shop table has a row for
		private void GachaUserInfo(UserAccount user, Packet.GetUserInfo.Ack info)
		{
			DateTime now = DateTime.UtcNow;
			foreach (int type in new[] { FreeNormalHeroType, FreeHighHeroType })
			{
				if (!Tables.Rows("ShopDic").Any(row => row.GetProperty("goodsType").GetInt32() == type))
					continue;
				FreeDraw free = FreeDrawOf(user, type);
				Common.FreeGachaInfo gacha = new Common.FreeGachaInfo();
				gacha.gacha_type = type;
				gacha.current_cnt = free.Count;
				gacha.remain_time = free.Next > now ? (int)Math.Ceiling((free.Next - now).TotalSeconds) : 0;
				info.free_info.Add(gacha);
			}
		}

		public readonly Random Draws = new Random();

		public List<JsonElement> RewardGroup(int mapIndex)
		{
			return Tables.Rows("RewardList").Where(row => row.GetProperty("mapIndex").GetInt32() == mapIndex).ToList();
		}

		private JsonElement Draw(List<JsonElement> group)
		{
			double roll = Draws.NextDouble() * group.Sum(row => row.GetProperty("probability").GetDouble());
			foreach (JsonElement row in group)
			{
				roll -= row.GetProperty("probability").GetDouble();
				if (roll < 0)
					return row;
			}
			return group[group.Count - 1];
		}

		private static Common.ItemInfo HeroReward(UserAccount user, int index)
		{
			Common.HeroInfo hero = user.AddHero(index);
			Common.ItemInfo info = new Common.ItemInfo();
			info.is_character = true;
			info.item_uid = hero.uid;
			info.item_id = hero.hero_index;
			info.item_cnt = 1;
			info.level = hero.level;
			return info;
		}

		private Common.ItemInfo GrantReward(UserAccount user, JsonElement reward)
		{
			int category = reward.GetProperty("category").GetInt32();
			int item = reward.GetProperty("itemIndex").GetInt32();
			if (category == HeroCategory)
				return HeroReward(user, item);
			if (category == CostumeCategory)
				return CostumeReward(user, AddCostume(user, item));
			if (category == EquipCategory || category == SubItemCategory)
				return user.AddItem(item);
			return Grant(user, item, reward.GetProperty("minAmount").GetInt32());
		}

		private Result.tag BuyShopRow(UserAccount user, Req req, Ack ack)
		{
			JsonElement? found = Tables.Row("ShopDic", req.buy_shop.shop_id);
			if (found == null)
				return Result.tag.FAILURE;
			JsonElement row = found.Value;
			int goodsType = row.GetProperty("goodsType").GetInt32();
			List<JsonElement> group = RewardGroup(row.GetProperty("rewardIndex").GetInt32());
			if (group.Count == 0 || (!SummonShopTypes.Contains(goodsType) && goodsType != CostumeShopType) || group.Any(reward => !GrantedCategories.Contains(reward.GetProperty("category").GetInt32())))
				return Result.tag.FAILURE;
			if (goodsType == CostumeShopType && group.Any(reward => reward.GetProperty("category").GetInt32() == CostumeCategory && user.Costumes.Any(costume => costume.index == reward.GetProperty("itemIndex").GetInt32())))
				return Result.tag.BUY_PACKAGE_ITEM_MAX;
			int draws = Math.Max(1, row.GetProperty("invenCheckValue").GetInt32());
			if (goodsType != CostumeShopType && group.Any(reward => reward.GetProperty("category").GetInt32() == HeroCategory) && user.Heroes.Count + draws > user.HeroMax)
				return Result.tag.INVEN_MAX_HERO;
			int inventory = row.GetProperty("InventoryType").GetInt32();
			if ((inventory == BloodStoneInventory || inventory == SoulWeaponInventory) && HeldCount(user, inventory) + draws > InventoryMax(user, inventory))
				return inventory == SoulWeaponInventory ? Result.tag.INVEN_MAX_SOULWEAPON : Result.tag.INVEN_MAX_BLOODSTONE;
			FreeDraw free = goodsType == FreeNormalHeroType || goodsType == FreeHighHeroType ? FreeDrawOf(user, goodsType) : null;
			if (free != null && (free.Count >= FreeDrawMax(goodsType) || DateTime.UtcNow < free.Next))
				return Result.tag.FREE_TIME_ERROR;
			int price = row.GetProperty("goodsBuyValue").GetInt32();
			Result.tag spent = Spend(user, row.GetProperty("goodsBuyType").GetInt32(), price);
			if (spent != Result.tag.SUCCESS)
				return spent;
			if (free != null)
			{
				free.Count++;
				free.Next = DateTime.UtcNow.AddHours(row.GetProperty("freeTime").GetDouble());
			}
			ack.buy_shop = new Packet.BuyShop.Ack();
			ack.buy_shop.shop_id = req.buy_shop.shop_id;
			ack.buy_shop.use_value = price;
			ack.buy_shop.add_mileage = row.GetProperty("getMileageValue").GetInt32();
			if (goodsType == CostumeShopType)
			{
				foreach (JsonElement reward in group)
					ack.buy_shop.reward_list.Add(GrantReward(user, reward));
			}
			else
			{
				for (int i = 0; i < draws; i++)
					ack.buy_shop.reward_list.Add(GrantReward(user, Draw(group)));
			}
			return Result.tag.SUCCESS;
		}
	}
}
