// Stands in for the game's servers: the game server's coupons (a known code's reward goes to the mailbox, once per coupon group and account).
using System.Collections.Generic;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class Coupon
	{
		public int Group;
		public int RewardItem;
		public int RewardCount;

		public Coupon(int group, int rewardItem, int rewardCount)
		{
			Group = group;
			RewardItem = rewardItem;
			RewardCount = rewardCount;
		}
	}

	public sealed partial class UserAccount
	{
		public readonly List<int> UsedCouponGroups = new List<int>();
	}

	public sealed partial class GameServer
	{
		public readonly Dictionary<string, Coupon> Coupons = new Dictionary<string, Coupon>
		{
			{ "noblesse2019", new Coupon(1, RubyItem, 100) },
			{ "raizel", new Coupon(2, GoldItem, 20000) },
			{ "frankenstein", new Coupon(2, GoldItem, 30000) },
		};

		[Answers(Protocol.name.USE_COUPON)]
		private Result.tag UseCoupon(UserAccount user, Req req, Ack ack)
		{
			if (req.use_coupon == null)
				return Result.tag.FIELD_MISSING;
			Coupon coupon;
			if (!Coupons.TryGetValue(req.use_coupon.coupon ?? string.Empty, out coupon))
				return Result.tag.INVALID_COUPON;
			if (user.UsedCouponGroups.Contains(coupon.Group))
				return Result.tag.SAME_COUOPN_GROUP;
			user.UsedCouponGroups.Add(coupon.Group);
			PlacePost(user, coupon.RewardItem, coupon.RewardCount, "Coupon", "coupon " + req.use_coupon.coupon, 7 * 24 * 3600);
			return Result.tag.SUCCESS;
		}
	}
}
