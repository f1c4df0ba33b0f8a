// Stands in for the game's servers: the game server's friends (requests, acceptance, the friend list and friend points sent once a server day), kept in the accounts' state.
using System;
using System.Collections.Generic;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GameServer
	{
		// NobDefine.Constant.MAX_FRIEND_COUNT and the find tab's RECOMMEND_MAX
		public const int FriendMax = 50;
		public const int RecommendMax = 20;

		// FriendInfo.state: a friend, or a request the user received
		public const int FriendConfirmed = 1;
		public const int FriendRequested = 2;

		private UserAccount FindByUid(int uid)
		{
			return m_accounts.All().Find(account => account.Uid == uid);
		}

		private static int SecondsSinceLogin(UserAccount account)
		{
			return (int)(DateTime.UtcNow - account.LastLogin).TotalSeconds;
		}

		private static Common.FriendInfo FriendInfo(UserAccount user, UserAccount account, int state)
		{
			Common.FriendInfo info = new Common.FriendInfo();
			info.friend_uid = account.Uid;
			info.nick_name = account.Nickname;
			info.lv = account.Level;
			info.last_login = SecondsSinceLogin(account);
			info.state = state;
			info.leader_info = new Common.ItemInfo();
			Common.MyTeamInfo team;
			if (account.Teams.TryGetValue(Accounts.MainTeam, out team))
			{
				Common.HeroInfo leader = account.Heroes.Find(hero => hero.uid == team.leader_uid);
				if (leader != null)
					info.leader_info.item_id = leader.hero_index;
			}
			DateTime sent;
			bool sentToday = user.FriendPointSent.TryGetValue(account.Uid, out sent) && sent == UserAccount.ServerDay(DateTime.UtcNow);
			info.friend_point_time = sentToday ? (int)(UserAccount.ServerDay(DateTime.UtcNow).AddDays(1).AddHours(-8) - DateTime.UtcNow).TotalSeconds : -1;
			return info;
		}

		private Result.tag FriendList(UserAccount user, Req req, Ack ack)
		{
			ack.get_friend_list = new Packet.GetFriendList.Ack();
			if (req.get_friend_list == null)
				return Result.tag.FIELD_MISSING;
			ack.get_friend_list.type = req.get_friend_list.type;
			List<Common.FriendInfo> list = ack.get_friend_list.friend_list;
			switch (req.get_friend_list.type)
			{
			case Define.GetFriendType.GET_FRIEND_TYPE_NONE:
				foreach (string token in user.FriendTokens)
				{
					UserAccount friend = m_accounts.Find(token);
					if (friend != null)
						list.Add(FriendSummonInfo(user, friend, FriendInfo(user, friend, FriendConfirmed)));
				}
				foreach (string token in user.FriendRequestTokens)
				{
					UserAccount requester = m_accounts.Find(token);
					if (requester != null)
						list.Add(FriendInfo(user, requester, FriendRequested));
				}
				break;
			case Define.GetFriendType.GET_FRIEND_TYPE_OK_WAIT:
				foreach (string token in user.FriendRequestTokens)
				{
					UserAccount requester = m_accounts.Find(token);
					if (requester != null)
						list.Add(FriendInfo(user, requester, FriendRequested));
				}
				break;
			case Define.GetFriendType.GET_FRIEND_TYPE_SEND:
				foreach (UserAccount account in m_accounts.All())
				{
					if (account.FriendRequestTokens.Contains(user.Token))
						list.Add(FriendInfo(user, account, 0));
				}
				break;
			case Define.GetFriendType.GET_FRIEND_TYPE_RECOMMAND:
				foreach (UserAccount account in m_accounts.All())
				{
					if (list.Count >= RecommendMax)
						break;
					if (account == user || user.FriendTokens.Contains(account.Token) || user.FriendRequestTokens.Contains(account.Token) || account.FriendRequestTokens.Contains(user.Token))
						continue;
					list.Add(FriendInfo(user, account, 0));
				}
				break;
			}
			return Result.tag.SUCCESS;
		}

		private Result.tag FriendCommand(UserAccount user, Req req)
		{
			if (req.friend_command == null)
				return Result.tag.FIELD_MISSING;
			UserAccount target = FindByUid(req.friend_command.target_uid);
			if (target == null || target == user)
				return Result.tag.USER_NOT_FOUND;
			switch (req.friend_command.command)
			{
			case Define.FriendCommand.FRIEND_COMMAND_REQUEST:
				if (user.FriendTokens.Contains(target.Token))
					return Result.tag.FRIEND_ALREADY;
				if (user.FriendTokens.Count >= FriendMax)
					return Result.tag.FRIEND_MAX_COUNT;
				if (!target.FriendRequestTokens.Contains(user.Token))
					target.FriendRequestTokens.Add(user.Token);
				return Result.tag.SUCCESS;
			case Define.FriendCommand.FRIEND_COMMAND_ADD:
				if (!user.FriendRequestTokens.Contains(target.Token))
					return Result.tag.FAILURE;
				if (user.FriendTokens.Count >= FriendMax || target.FriendTokens.Count >= FriendMax)
					return Result.tag.FRIEND_MAX_COUNT;
				user.FriendRequestTokens.Remove(target.Token);
				target.FriendRequestTokens.Remove(user.Token);
				user.FriendTokens.Add(target.Token);
				target.FriendTokens.Add(user.Token);
				return Result.tag.SUCCESS;
			case Define.FriendCommand.FRIEND_COMMAND_DEL:
				if (!user.FriendTokens.Remove(target.Token))
					return Result.tag.FAILURE;
				target.FriendTokens.Remove(user.Token);
				return Result.tag.SUCCESS;
			case Define.FriendCommand.FRIEND_COMMAND_WAIT_DEL:
				return user.FriendRequestTokens.Remove(target.Token) ? Result.tag.SUCCESS : Result.tag.FAILURE;
			case Define.FriendCommand.FRIEND_COMMAND_SEND_DEL:
				return target.FriendRequestTokens.Remove(user.Token) ? Result.tag.SUCCESS : Result.tag.FAILURE;
			}
			return Result.tag.FAILURE;
		}

		private Result.tag SendFriendPoint(UserAccount user, Req req, Ack ack)
		{
			if (req.send_friend_point == null)
				return Result.tag.FIELD_MISSING;
			ack.send_friend_point = new Packet.SendFriendPoint.Ack();
			DateTime today = UserAccount.ServerDay(DateTime.UtcNow);
			foreach (int uid in req.send_friend_point.uid_list)
			{
				UserAccount friend = FindByUid(uid);
				DateTime sent;
				if (friend == null || !user.FriendTokens.Contains(friend.Token) || (user.FriendPointSent.TryGetValue(uid, out sent) && sent == today))
					continue;
				user.FriendPointSent[uid] = today;
				friend.FriendPoint++;
				user.FriendPoint++;
				ack.send_friend_point.uid_list.Add(uid);
			}
			CountQuestAction(user, QuestActionSendFriendPoint, ack.send_friend_point.uid_list.Count);
			return Result.tag.SUCCESS;
		}

		private Result.tag LastLoginUpdate(Req req, Ack ack)
		{
			if (req.get_last_login_update == null)
				return Result.tag.FIELD_MISSING;
			ack.get_last_login_update = new Packet.GetLastLoginUpdate.Ack();
			foreach (int uid in req.get_last_login_update.target_list)
			{
				UserAccount account = FindByUid(uid);
				ack.get_last_login_update.target_list.Add(uid);
				ack.get_last_login_update.last_login.Add(account == null ? 0 : SecondsSinceLogin(account));
			}
			return Result.tag.SUCCESS;
		}

		private Result.tag FindFriendName(UserAccount user, Req req, Ack ack)
		{
			if (req.find_friend_name == null)
				return Result.tag.FIELD_MISSING;
			UserAccount account = m_accounts.FindByNickname(req.find_friend_name.nickname);
			if (account == null || account == user)
				return Result.tag.FIND_FRIEND_FAIL;
			ack.find_friend_name = new Packet.FindFriendName.Ack();
			ack.find_friend_name.friend_info = FriendInfo(user, account, user.FriendTokens.Contains(account.Token) ? FriendConfirmed : 0);
			return Result.tag.SUCCESS;
		}
	}
}
