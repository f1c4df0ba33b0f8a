// Stands in for the game's servers: the game server's shop (goods bought with gold or ruby) and real-money orders, which only the billing service's confirmation of payment would let a player take.
using System.Collections.Generic;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class ShopGoods
	{
		public int PriceItem;
		public int Price;
		public int RewardItem;
		public int RewardCount;

		public ShopGoods(int priceItem, int price, int rewardItem, int rewardCount)
		{
			PriceItem = priceItem;
			Price = price;
			RewardItem = rewardItem;
			RewardCount = rewardCount;
		}
	}

	public sealed class PurchaseOrder
	{
		public int PayId;
		public int GoodsIdx;
		public string Token;
	}

	public sealed partial class GameServer
	{
		// item table indices of the currencies (ItemDataDic 1 ruby, 2 gold, 4 friend points)
		public const int RubyItem = 1;
		public const int GoldItem = 2;
		public const int FriendPointItem = 4;

		// the shop table's rows sold for gold or ruby: shop_id -> price and reward
		public readonly Dictionary<int, ShopGoods> Shop = new Dictionary<int, ShopGoods>
		{
			{ 1001, new ShopGoods(RubyItem, 50, GoldItem, 5000) },
		};

		// the real-money goods PURCHASE_LIST offers
		public readonly List<Packet.PurchaseList.Ack.InfoGoods> Goods = new List<Packet.PurchaseList.Ack.InfoGoods> { RealMoneyGoods(101, 96, "noblesse.package.101", "新手礼包", 6f, RubyItem, 300) };

		// orders made by PURCHASE_MAKE; one becomes a user's unfinished purchase only when the billing service confirms its payment
		public readonly List<PurchaseOrder> Orders = new List<PurchaseOrder>();

		private static Packet.PurchaseList.Ack.InfoGoods RealMoneyGoods(int goodsIdx, int showPanel, string productId, string name, float price, int rewardItem, int rewardCount)
		{
			Packet.PurchaseList.Ack.InfoGoods goods = new Packet.PurchaseList.Ack.InfoGoods();
			goods.goods_idx = goodsIdx;
			goods.goods_type = Define.GoodsType.GOODS_DEFAULT;
			goods.goods_name = name;
			goods.ui_img_name = string.Empty;
			goods.show_panel = showPanel;
			goods.show_value = string.Empty;
			goods.aos_pid = productId;
			goods.ios_pid = productId;
			goods.aos_currency = "CNY";
			goods.ios_currency = "CNY";
			goods.nusdk_currency = "CNY";
			goods.aos_price = price;
			goods.ios_price = price;
			goods.nusdk_price = price;
			goods.nusdk_unit_name = name;
			Packet.PurchaseList.Ack.InfoGoods.InfoItem item = new Packet.PurchaseList.Ack.InfoGoods.InfoItem();
			item.item_idx = rewardItem;
			item.item_category = 1;
			item.item_count = rewardCount;
			item.view_desc = string.Empty;
			goods.item_list.Add(item);
			return goods;
		}

		private Result.tag PurchaseList(Ack ack)
		{
			ack.purchase_list = new Packet.PurchaseList.Ack();
			ack.purchase_list.goods_list.AddRange(Goods);
			return Result.tag.SUCCESS;
		}

		private static Result.tag Spend(UserAccount user, int item, int count)
		{
			if (item == RubyItem)
			{
				if (user.Ruby < count)
					return Result.tag.CASH_LACK;
				user.Ruby -= count;
			}
			else if (item == GoldItem)
			{
				if (user.Gold < (ulong)count)
					return Result.tag.MONEY_LACK;
				user.Gold -= (ulong)count;
			}
			else if (item == FriendPointItem)
			{
				if (user.FriendPoint < count)
					return Result.tag.FRIEND_POINT_LACK;
				user.FriendPoint -= count;
			}
			else
				return Result.tag.FAILURE;
			return Result.tag.SUCCESS;
		}

		private static Common.ItemInfo Grant(UserAccount user, int item, int count)
		{
			if (item == RubyItem)
				user.Ruby += count;
			else if (item == GoldItem)
				user.Gold += (ulong)count;
			Common.ItemInfo info = new Common.ItemInfo();
			info.item_id = item;
			info.item_cnt = count;
			return info;
		}

		private Result.tag BuyShop(UserAccount user, Req req, Ack ack)
		{
			if (req.buy_shop == null)
				return Result.tag.FIELD_MISSING;
			ShopGoods goods;
			if (!Shop.TryGetValue(req.buy_shop.shop_id, out goods))
				return BuyShopRow(user, req, ack);
			Result.tag spent = Spend(user, goods.PriceItem, goods.Price);
			if (spent != Result.tag.SUCCESS)
				return spent;
			ack.buy_shop = new Packet.BuyShop.Ack();
			ack.buy_shop.shop_id = req.buy_shop.shop_id;
			ack.buy_shop.use_value = goods.Price;
			ack.buy_shop.reward_list.Add(Grant(user, goods.RewardItem, goods.RewardCount));
			return Result.tag.SUCCESS;
		}

		private Packet.PurchaseList.Ack.InfoGoods FindGoods(int goodsIdx)
		{
			return Goods.Find(goods => goods.goods_idx == goodsIdx);
		}

		private Result.tag PurchaseMake(UserAccount user, Req req, Ack ack)
		{
			if (req.purchase_make == null)
				return Result.tag.FIELD_MISSING;
			Packet.PurchaseList.Ack.InfoGoods goods = FindGoods(req.purchase_make.goods_idx);
			if (goods == null || (req.purchase_make.goods_pid != goods.aos_pid && req.purchase_make.goods_pid != goods.ios_pid))
				return Result.tag.PURCHASE_FAILURE;
			PurchaseOrder order = new PurchaseOrder();
			order.PayId = Orders.Count + 1;
			order.GoodsIdx = goods.goods_idx;
			order.Token = user.Token;
			Orders.Add(order);
			ack.purchase_make = new Packet.PurchaseMake.Ack();
			ack.purchase_make.callback_info = order.PayId.ToString();
			ack.purchase_make.callback_url = string.Empty;
			return Result.tag.SUCCESS;
		}

		private Result.tag PurchaseTake(UserAccount user, Req req, Ack ack)
		{
			if (req.purchase_take == null)
				return Result.tag.FIELD_MISSING;
			ack.purchase_take = new Packet.PurchaseTake.Ack();
			ack.purchase_take.goods_idx = req.purchase_take.goods_idx;
			Packet.PurchaseInfo.Ack.InfoPurchase paid = user.UnfinishedPurchases.Find(purchase => purchase.pay_id == req.purchase_take.pay_id && purchase.goods_idx == req.purchase_take.goods_idx);
			Packet.PurchaseList.Ack.InfoGoods goods = FindGoods(req.purchase_take.goods_idx);
			if (paid == null || goods == null)
				return Result.tag.PURCHASE_FAILURE;
			user.UnfinishedPurchases.Remove(paid);
			foreach (Packet.PurchaseList.Ack.InfoGoods.InfoItem item in goods.item_list)
				ack.purchase_take.reward_list.Add(Grant(user, item.item_idx, item.item_count));
			ack.purchase_take.receipt = new Common.Receipt();
			ack.purchase_take.receipt.pay_id = paid.pay_id;
			ack.purchase_take.receipt.goods_idx = goods.goods_idx;
			ack.purchase_take.receipt.goods_pid = goods.aos_pid;
			return Result.tag.SUCCESS;
		}

		private Result.tag PackageTakeList(Ack ack)
		{
			ack.package_take_list = new Packet.PackageTakeList.Ack();
			return Result.tag.SUCCESS;
		}

		private Result.tag PackageShopList(Ack ack)
		{
			ack.package_shop_list = new Packet.PackageShopList.Ack();
			return Result.tag.SUCCESS;
		}
	}
}
