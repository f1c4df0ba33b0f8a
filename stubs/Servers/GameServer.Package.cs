// Stands in for the game's servers: the game server's growth package (a real-money package whose rewards, one per account level named by the date package table, go to the mailbox of an account that holds it once that level is reached).
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public readonly List<Packet.GetPackageInfo.Ack.PackageInfo> Packages = new List<Packet.GetPackageInfo.Ack.PackageInfo>();
	}

	public sealed partial class GameServer
	{
		private const int LobbyPackagePanel = 11;
		private const int GrowthPackageView = 101;
		private const int LevelCondition = 7;

		private Packet.PurchaseList.Ack.InfoGoods GrowthPackage(int goodsIdx, string productId, string name, float price)
		{
			Packet.PurchaseList.Ack.InfoGoods goods = RealMoneyGoods(goodsIdx, LobbyPackagePanel, productId, name, price, 0, 0);
			goods.item_list.Clear();
			goods.goods_type = Define.GoodsType.GOODS_ATTAIN_STACK;
			goods.show_condition = GrowthPackageView;
			goods.limit_type = LevelCondition;
			foreach (JsonProperty level in Tables.Row("DayPackageDic", goodsIdx).Value.GetProperty("rewardDic").EnumerateObject())
			{
				foreach (JsonElement reward in RewardGroup(level.Value.GetInt32()))
				{
					Packet.PurchaseList.Ack.InfoGoods.InfoItem item = new Packet.PurchaseList.Ack.InfoGoods.InfoItem();
					item.item_idx = reward.GetProperty("itemIndex").GetInt32();
					item.item_category = reward.GetProperty("category").GetInt32();
					item.item_count = reward.GetProperty("minAmount").GetInt32();
					item.view_desc = string.Empty;
					item.delivery_value = int.Parse(level.Name);
					goods.item_list.Add(item);
				}
			}
			goods.delivery_value1 = goods.item_list.Count.ToString();
			return goods;
		}

		public Packet.GetPackageInfo.Ack.PackageInfo HoldPackage(UserAccount user, int goodsIdx)
		{
			lock (m_accounts.Lock)
			{
				Packet.PurchaseList.Ack.InfoGoods goods = FindGoods(goodsIdx);
				Packet.GetPackageInfo.Ack.PackageInfo package = new Packet.GetPackageInfo.Ack.PackageInfo();
				package.pay_id = user.NextUid++;
				package.goods_idx = goodsIdx;
				package.buy_cnt = 1;
				package.goods_type = (int)goods.goods_type;
				package.delivery_value1 = goods.delivery_value1;
				package.delivery_value2 = string.Empty;
				user.Packages.Add(package);
				return package;
			}
		}

		[Answers(Protocol.name.GET_PACKAGE_INFO)]
		private Result.tag GetPackageInfo(UserAccount user, Req req, Ack ack)
		{
			ack.get_package_info = new Packet.GetPackageInfo.Ack();
			ack.get_package_info.package_list.AddRange(user.Packages);
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.REWARD_PACKAGE_ITEM)]
		private Result.tag RewardPackageItem(UserAccount user, Req req, Ack ack)
		{
			if (req.reward_package_item == null)
				return Result.tag.FIELD_MISSING;
			Packet.GetPackageInfo.Ack.PackageInfo package = user.Packages.Find(p => p.goods_idx == req.reward_package_item.goods_idx && p.pay_id == req.reward_package_item.pay_id);
			Packet.PurchaseList.Ack.InfoGoods goods = FindGoods(req.reward_package_item.goods_idx);
			if (package == null || goods == null)
				return Result.tag.PURCHASE_FAILURE;
			List<Packet.PurchaseList.Ack.InfoGoods.InfoItem> items = goods.item_list.Where(item => item.delivery_value == req.reward_package_item.reward_value).ToList();
			if (items.Count == 0)
				return Result.tag.FAILURE;
			if (package.reward_list.Contains(req.reward_package_item.reward_value))
				return Result.tag.DUPLICATION_REWARD;
			if (user.Level < req.reward_package_item.reward_value)
				return Result.tag.LOW_LEVEL;
			package.reward_list.Add(req.reward_package_item.reward_value);
			ack.reward_package_item = new Packet.RewardPackageItem.Ack();
			foreach (Packet.PurchaseList.Ack.InfoGoods.InfoItem item in items)
			{
				PlacePost(user, item.item_idx, item.item_count, "Package", goods.goods_name, 7 * 24 * 3600);
				Common.ItemInfo reward = new Common.ItemInfo();
				reward.item_id = item.item_idx;
				reward.item_cnt = item.item_count;
				ack.reward_package_item.reward_list.Add(reward);
			}
			return Result.tag.SUCCESS;
		}
	}
}
