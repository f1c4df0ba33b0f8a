// Stands in for the game's servers: the game server's mailbox (mail held for an account, taken one by one or a whole kind at once, what it holds granted and the mail removed).
using System.Collections.Generic;
using System.Linq;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GameServer
	{
		// the item table's categories (ItemDataDic category): currencies, consumables, stamina and tickets are taken all at once; heroes, items and choices one by one
		public const int GoodsCategory = 1;
		public const int StaminaCategory = 141;
		public const int BuffItemCategory = 301;
		private static readonly int[] CountedCategories = { GoodsCategory, 121, StaminaCategory, 151 };
		public const int FriendPointType = 4;

		public Packet.GetPostList.Ack.PostInfo PlacePost(UserAccount user, int item, int count, string sender, string message, int remainSeconds)
		{
			lock (m_accounts.Lock)
			{
				Packet.GetPostList.Ack.PostInfo post = new Packet.GetPostList.Ack.PostInfo();
				post.post_uid = user.NextUid++;
				post.send_nick = sender;
				post.item_id = item;
				post.category = ItemField(item, "category") == 0 ? GoodsCategory : ItemField(item, "category");
				post.count = count;
				post.mail_type = 1;
				post.remain_time = remainSeconds;
				post.msg = message;
				user.Posts.Add(post);
				return post;
			}
		}

		// the present window's tab of a mail (the client's Util.GetPostTypeTitle)
		private Define.GetPostType PostType(Packet.GetPostList.Ack.PostInfo post)
		{
			if (post.category == StaminaCategory)
				return Define.GetPostType.GET_POST_TICKET;
			if (post.category == GoodsCategory)
				return ItemField(post.item_id, "type") == FriendPointType ? Define.GetPostType.GET_POST_FRIEND : Define.GetPostType.GET_POST_GOODS;
			return Define.GetPostType.GET_POST_HERO_AND_ITEM;
		}

		// a counted item granted by its item table type: currencies, stamina, tickets and growth stones
		private Common.ItemInfo GrantItem(UserAccount user, int item, int count)
		{
			switch (ItemField(item, "type"))
			{
			case FriendPointType: user.FriendPoint += count; break;
			case 5: user.GuildCoin += count; break;
			case HonorItem: user.HonorPoint += count; break;
			case 7: user.PowerWarfareBlason += (ulong)count; break;
			case 10: WorldBossRecordOf(user).WorldCoin += count; break;
			case 11: user.Stamina += count; break;
			case 12: PvpRecordOf(user).Tickets += count; break;
			case 13: user.DailyTickets += count; break;
			case 14: user.SecretKeys += count; break;
			case 15: GuildRaidRecordOf(user).Tickets += count; break;
			case 16: user.WaveTickets += count; break;
			case 17: user.TowerTickets += count; break;
			case 18: FierceOf(user).Tickets += count; break;
			case 19: GuildWarRecordOf(user).Tickets += count; break;
			case 20: user.PowerWarfareTickets = PowerWarfareTicketsOf(user) + count; break;
			case 21: WorldBossRecordOf(user).Tickets += count; break;
			case SoulFragmentItem: user.SoulFragment += count; break;
			case HighSoulFragmentItem: user.HighSoulFragment += count; break;
			case SkillScrollItem: user.SkillScrolls += count; break;
			case AttackStoneItem: user.AttackStone += count; break;
			case DefenseStoneItem: user.DefenseStone += count; break;
			case SupportStoneItem: user.SupportStone += count; break;
			case WakeStoneItem: user.WakeStone += count; break;
			default: return Grant(user, item, count);
			}
			Common.ItemInfo info = new Common.ItemInfo();
			info.item_id = item;
			info.item_cnt = count;
			return info;
		}

		// a mail taken: a hero joins the account, a blood stone or soul weapon its inventory, a counted item its count
		private Common.ItemInfo TakePost(UserAccount user, Packet.GetPostList.Ack.PostInfo post)
		{
			if (post.category == HeroCategory)
				return HeroReward(user, post.item_id);
			if (ItemField(post.item_id, "inventoryType") == BloodStoneInventory || ItemField(post.item_id, "inventoryType") == SoulWeaponInventory)
				return user.AddItem(post.item_id);
			if (post.category == BuffItemCategory)
			{
				Common.ItemInfo buff = new Common.ItemInfo();
				buff.item_id = post.item_id;
				buff.item_cnt = post.count;
				return buff;
			}
			return GrantItem(user, post.item_id, post.count);
		}

		private Result.tag GetPostItem(UserAccount user, Req req, Ack ack)
		{
			if (req.get_post_item == null)
				return Result.tag.FIELD_MISSING;
			List<Packet.GetPostList.Ack.PostInfo> taken = new List<Packet.GetPostList.Ack.PostInfo>();
			foreach (int uid in req.get_post_item.get_uids)
			{
				Packet.GetPostList.Ack.PostInfo post = user.Posts.Find(mail => mail.post_uid == uid);
				if (post == null)
					continue;
				if (post.category == BoxCategory && req.get_post_item.get_uids.Count == 1)
					return OpenRewardBox(user, post, ack);
				if (PostType(post) != req.get_post_item.type)
					return Result.tag.POST_TYPE_ITEM_ERROR;
				if (req.get_post_item.get_uids.Count == 1 || CountedCategories.Contains(post.category))
					taken.Add(post);
			}
			if (taken.Count == 0)
				return Result.tag.FAILURE;
			if (taken.Exists(post => post.category == HeroCategory) && user.Heroes.Count >= user.HeroMax)
				return Result.tag.INVEN_MAX_HERO;
			ack.get_post_item = new Packet.GetPostItem.Ack();
			foreach (Packet.GetPostList.Ack.PostInfo post in taken)
			{
				user.Posts.Remove(post);
				ack.get_post_item.get_uids.Add(post.post_uid);
				ack.get_post_item.reward_list.Add(TakePost(user, post));
			}
			return Result.tag.SUCCESS;
		}
	}
}
