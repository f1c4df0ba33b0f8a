// Stands in for the game's servers: the game server's secret dungeons: found by an account's story clears from the content's level on, open a while to it and its friends, entered for keys and cleared once by each; a clear's reward box goes to the mailbox and opens there for keys.
using System;
using System.Collections.Generic;
using System.Text.Json;
using noblesse;

namespace Noblesse.Servers
{
	public sealed class SecretDungeon
	{
		public int DungeonId;
		public DateTime FoundAt = DateTime.UtcNow;
		public readonly List<int> ClearedBy = new List<int>();
	}

	public sealed partial class UserAccount
	{
		public int SecretKeys = 5;
		public readonly List<SecretDungeon> SecretDungeons = new List<SecretDungeon>();
		public int SecretFinder;
		public string SecretListShown = string.Empty;
	}

	public sealed partial class GameServer
	{
		public const int SecretMode = 6;

		public const int SecretOpenLevel = 25;
		public const int BoxCategory = 401;

		public int SecretLifetime = 2 * 3600;

		private bool SecretOpen(SecretDungeon dungeon)
		{
			return (DateTime.UtcNow - dungeon.FoundAt).TotalSeconds < SecretLifetime;
		}

		public int FindSecretDungeon(UserAccount user, int stage)
		{
			JsonElement? story = Tables.Row("MapInfoDataDic", stage);
			if (user.Level < SecretOpenLevel || !story.HasValue || user.SecretDungeons.Exists(SecretOpen))
				return 0;
			foreach (JsonElement map in Tables.Rows("MapInfoDataDic"))
			{
				if (map.GetProperty("mode").GetInt32() == SecretMode && map.GetProperty("groupIndex").GetInt32() == story.Value.GetProperty("groupIndex").GetInt32())
				{
					SecretDungeon found = new SecretDungeon();
					found.DungeonId = map.GetProperty("tableIndex").GetInt32();
					user.SecretDungeons.Add(found);
					return found.DungeonId;
				}
			}
			return 0;
		}

		public void SecretUserInfo(UserAccount user, Packet.GetUserInfo.Ack info)
		{
			info.ticket_list.Add(Ticket(Define.TicketType.Ticket_Secret, user.SecretKeys, 0));
		}

		// the secret dungeons the account sees: its own and its friends' open ones
		private List<Common.SecretDungeonInfo> SecretList(UserAccount user)
		{
			List<Common.SecretDungeonInfo> list = new List<Common.SecretDungeonInfo>();
			foreach (UserAccount finder in m_accounts.All())
			{
				if (finder != user && !user.FriendTokens.Contains(finder.Token))
					continue;
				foreach (SecretDungeon dungeon in finder.SecretDungeons.FindAll(SecretOpen))
				{
					Common.SecretDungeonInfo info = new Common.SecretDungeonInfo();
					info.user_id = finder.Uid;
					info.nick_name = finder.Nickname;
					info.dungeon_id = dungeon.DungeonId;
					info.remain_time = SecretLifetime - (int)(DateTime.UtcNow - dungeon.FoundAt).TotalSeconds;
					info.join_flag = !dungeon.ClearedBy.Contains(user.Uid);
					info.leader_info = TeamLeader(finder);
					list.Add(info);
				}
			}
			return list;
		}

		private static string SecretListKey(List<Common.SecretDungeonInfo> list)
		{
			return string.Join(",", list.ConvertAll(info => info.user_id + ":" + info.dungeon_id + ":" + info.join_flag));
		}

		// CHECK_UPDATE's sercret_update: the list differs from the one SECRET_DUNGEON_LIST last answered
		public bool SecretListChanged(UserAccount user)
		{
			return SecretListKey(SecretList(user)) != user.SecretListShown;
		}

		[Answers(Protocol.name.SECRET_DUNGEON_LIST)]
		private Result.tag SecretDungeonList(UserAccount user, Req req, Ack ack)
		{
			ack.secret_dungeon_list = new Packet.SecretDungeonList.Ack();
			ack.secret_dungeon_list.dungeon_list.AddRange(SecretList(user));
			user.SecretListShown = SecretListKey(ack.secret_dungeon_list.dungeon_list);
			return Result.tag.SUCCESS;
		}

		private SecretDungeon FoundSecretDungeon(UserAccount user, int finderUid, int dungeonId)
		{
			UserAccount finder = FindByUid(finderUid);
			if (finder == null || (finder != user && !user.FriendTokens.Contains(finder.Token)))
				return null;
			return finder.SecretDungeons.Find(dungeon => dungeon.DungeonId == dungeonId);
		}

		[Answers(Protocol.name.START_SECRET_DUNGEON)]
		private Result.tag StartSecretDungeon(UserAccount user, Req req, Ack ack)
		{
			if (req.start_secret_dungeon == null)
				return Result.tag.FIELD_MISSING;
			SecretDungeon dungeon = FoundSecretDungeon(user, req.start_secret_dungeon.friend_uid, req.start_secret_dungeon.dungeon_id);
			JsonElement? map = MapRow(req.start_secret_dungeon.dungeon_id, SecretMode);
			if (dungeon == null || !map.HasValue)
				return Result.tag.SECRET_DUNGEON_ID_FAIL;
			if (!SecretOpen(dungeon) || dungeon.ClearedBy.Contains(user.Uid))
				return Result.tag.END_SECRET_DUNGEON;
			int keys = map.Value.GetProperty("energyUse").GetInt32();
			if (user.SecretKeys < keys)
				return Result.tag.ITEM_COUNT_LACK;
			if (user.Gold < (ulong)req.start_secret_dungeon.buff_gold)
				return Result.tag.MONEY_LACK;
			user.Gold -= (ulong)req.start_secret_dungeon.buff_gold;
			user.SecretKeys -= keys;
			user.PlayingDungeon = dungeon.DungeonId;
			user.SecretFinder = req.start_secret_dungeon.friend_uid;
			ack.start_secret_dungeon = new Packet.StartSecretDungeon.Ack();
			ack.start_secret_dungeon.use_ticket = keys;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.END_SECRET_DUNGEON)]
		private Result.tag EndSecretDungeon(UserAccount user, Req req, Ack ack)
		{
			if (req.end_secret_dungeon == null)
				return Result.tag.FIELD_MISSING;
			if (user.PlayingDungeon != req.end_secret_dungeon.dungeon_id || user.SecretFinder != req.end_secret_dungeon.friend_uid)
				return Result.tag.FAILURE;
			user.PlayingDungeon = 0;
			SecretDungeon dungeon = FoundSecretDungeon(user, req.end_secret_dungeon.friend_uid, req.end_secret_dungeon.dungeon_id);
			if (dungeon == null)
				return Result.tag.SECRET_DUNGEON_ID_FAIL;
			dungeon.ClearedBy.Add(user.Uid);
			ack.end_secret_dungeon = new Packet.EndSecretDungeon.Ack();
			JsonElement map = MapRow(dungeon.DungeonId, SecretMode).Value;
			foreach (JsonElement row in Tables.Rows("RewardList"))
			{
				if (row.GetProperty("mapIndex").GetInt32() != map.GetProperty("rewardIndex").GetInt32())
					continue;
				int item = row.GetProperty("itemIndex").GetInt32();
				int count = row.GetProperty("maxAmount").GetInt32();
				if (ItemField(item, "category") == BoxCategory)
					PlacePost(user, item, count, "Secret", "secret dungeon " + dungeon.DungeonId, 7 * 24 * 3600).category = BoxCategory;
				else
					ack.end_secret_dungeon.reward_list.Add(Grant(user, item, count));
			}
			int gold = map.GetProperty("rewardGold").GetInt32();
			if (gold > 0)
				ack.end_secret_dungeon.reward_list.Add(Grant(user, GoldItem, gold));
			return Result.tag.SUCCESS;
		}

		private Result.tag OpenRewardBox(UserAccount user, Packet.GetPostList.Ack.PostInfo post, Ack ack)
		{
			int keys = ItemField(post.item_id, "OptionAmount");
			if (user.SecretKeys < keys)
				return Result.tag.ITEM_COUNT_LACK;
			user.SecretKeys -= keys;
			user.Posts.Remove(post);
			ack.get_post_item = new Packet.GetPostItem.Ack();
			ack.get_post_item.get_uids.Add(post.post_uid);
			ack.get_post_item.reward_list.AddRange(GrantRewards(user, ItemField(post.item_id, "retIndex")));
			return Result.tag.SUCCESS;
		}
	}
}
