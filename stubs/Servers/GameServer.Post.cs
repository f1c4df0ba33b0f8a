// Stands in for the game's servers: the game server's mailbox (mail held for an account, taken one by one or a whole kind at once, its currency granted and the mail removed).
using System.Collections.Generic;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GameServer
	{
		// the item table's category of the currencies (ItemDataDic category 1), which the present window lists under goods
		public const int GoodsCategory = 1;

		public Packet.GetPostList.Ack.PostInfo PlacePost(UserAccount user, int item, int count, string sender, string message, int remainSeconds)
		{
			lock (m_accounts.Lock)
			{
				Packet.GetPostList.Ack.PostInfo post = new Packet.GetPostList.Ack.PostInfo();
				post.post_uid = user.NextUid++;
				post.send_nick = sender;
				post.item_id = item;
				post.category = GoodsCategory;
				post.count = count;
				post.mail_type = 1;
				post.remain_time = remainSeconds;
				post.msg = message;
				user.Posts.Add(post);
				return post;
			}
		}

		private static Define.GetPostType PostType(Packet.GetPostList.Ack.PostInfo post)
		{
			return post.category == GoodsCategory && (post.item_id == RubyItem || post.item_id == GoldItem) ? Define.GetPostType.GET_POST_GOODS : Define.GetPostType.GET_POST_HERO_AND_ITEM;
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
				if (post.category == BoxCategory)
					return OpenRewardBox(user, post, ack);
				if (PostType(post) != req.get_post_item.type || PostType(post) != Define.GetPostType.GET_POST_GOODS)
					return Result.tag.POST_TYPE_ITEM_ERROR;
				taken.Add(post);
			}
			if (taken.Count == 0)
				return Result.tag.FAILURE;
			ack.get_post_item = new Packet.GetPostItem.Ack();
			foreach (Packet.GetPostList.Ack.PostInfo post in taken)
			{
				user.Posts.Remove(post);
				ack.get_post_item.get_uids.Add(post.post_uid);
				ack.get_post_item.reward_list.Add(Grant(user, post.item_id, post.count));
			}
			return Result.tag.SUCCESS;
		}
	}
}
