// Stands in for the game's servers: the game server's pushed rewards (queued for an account, delivered to its mailbox when the client asks) and choice mails (the hero or soul weapon chosen from the choice table's row).
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public readonly List<Packet.GetPostList.Ack.PostInfo> PushRewards = new List<Packet.GetPostList.Ack.PostInfo>();
	}

	public sealed partial class GameServer
	{
		public const int ChoiceHeroCategory = 202;
		public const int ChoiceItemCategory = 203;
		public const int PushRewardMail = 3;

		public Packet.GetPostList.Ack.PostInfo QueuePushReward(UserAccount user, int category, int item, int count, string message)
		{
			lock (m_accounts.Lock)
			{
				Packet.GetPostList.Ack.PostInfo post = new Packet.GetPostList.Ack.PostInfo();
				post.post_uid = user.NextUid++;
				post.send_nick = string.Empty;
				post.item_id = item;
				post.category = category;
				post.count = count;
				post.mail_type = PushRewardMail;
				post.remain_time = 7 * 24 * 3600;
				post.msg = message;
				user.PushRewards.Add(post);
				return post;
			}
		}

		[Answers(Protocol.name.PUSH_ITEM_REWARD)]
		private Result.tag PushItemReward(UserAccount user, Req req, Ack ack)
		{
			user.Posts.AddRange(user.PushRewards);
			user.PushRewards.Clear();
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.GET_POST_CHOICE_ITEM)]
		private Result.tag GetPostChoiceItem(UserAccount user, Req req, Ack ack)
		{
			if (req.get_post_choice_item == null)
				return Result.tag.FIELD_MISSING;
			Packet.GetPostList.Ack.PostInfo post = user.Posts.Find(mail => mail.post_uid == req.get_post_choice_item.post_uid);
			if (post == null || (post.category != ChoiceHeroCategory && post.category != ChoiceItemCategory))
				return Result.tag.POST_TYPE_ITEM_ERROR;
			JsonElement? row = Tables.Row("ChoiceDic", post.item_id);
			if (row == null)
				return Result.tag.FAILURE;
			List<JsonElement> choices = row.Value.GetProperty("list").EnumerateArray().Where(choice => choice.GetProperty("charIndex").GetInt32() == req.get_post_choice_item.choice_id).ToList();
			if (choices.Count == 0)
				return Result.tag.FAILURE;
			ack.get_post_choice_item = new Packet.GetPostChoiceItem.Ack();
			if (post.category == ChoiceItemCategory)
			{
				if (HeldCount(user, SoulWeaponInventory) >= user.SoulWeaponMax)
					return Result.tag.INVEN_MAX_SOULWEAPON;
				user.Posts.Remove(post);
				ack.get_post_choice_item.item_info = user.AddItem(req.get_post_choice_item.choice_id);
				ack.get_post_choice_item.item_info.enchant_lv = choices[0].GetProperty("str").GetInt32();
				return Result.tag.SUCCESS;
			}
			if (user.Heroes.Count >= user.HeroMax)
				return Result.tag.INVEN_MAX_HERO;
			user.Posts.Remove(post);
			Common.HeroInfo hero = user.AddHero(req.get_post_choice_item.choice_id);
			hero.level = choices[0].GetProperty("level").GetInt32();
			hero.enchant_lv = choices[0].GetProperty("str").GetInt32();
			hero.trans_lv = choices[0].GetProperty("transLv").GetInt32();
			ack.get_post_choice_item.item_info = new Common.ItemInfo();
			ack.get_post_choice_item.item_info.is_character = true;
			ack.get_post_choice_item.item_info.item_uid = hero.uid;
			ack.get_post_choice_item.item_info.item_id = hero.hero_index;
			ack.get_post_choice_item.item_info.item_cnt = 1;
			ack.get_post_choice_item.item_info.level = hero.level;
			ack.get_post_choice_item.item_info.enchant_lv = hero.enchant_lv;
			ack.get_post_choice_item.item_info.trans_lv = hero.trans_lv;
			return Result.tag.SUCCESS;
		}
	}
}
