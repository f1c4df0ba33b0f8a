// Stands in for the game's servers: the game server's visit to another account (its profile and main team) and the friendly fight against that team.
using System.Collections.Generic;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class GameServer
	{
		private Common.TeamInfo VisitedTeam(UserAccount account)
		{
			int leaderUid;
			Common.TeamInfo team = new Common.TeamInfo();
			team.hero_info.AddRange(MainTeamHeroes(account, out leaderUid));
			team.reader_uid = leaderUid;
			return team;
		}

		[Answers(Protocol.name.VISIT_USER)]
		private Result.tag VisitUser(UserAccount user, Req req, Ack ack)
		{
			if (req.visit_user == null)
				return Result.tag.FIELD_MISSING;
			UserAccount target = FindByUid(req.visit_user.target_uid);
			if (target == null)
				return Result.tag.USER_NOT_FOUND;
			Packet.GetUserInfo.Ack info = UserInfo(target);
			DungeonUserInfo(target, info);
			PvpRecord record = PvpRecordOf(target);
			info.profile_info.pvp_win = record.WinCount;
			info.profile_info.pvp_lose = record.LoseCount;
			ack.visit_user = new Packet.VisitUser.Ack();
			ack.visit_user.user_info = VisitedTeam(target);
			ack.visit_user.profile = info.profile_info;
			return Result.tag.SUCCESS;
		}

		[Answers(Protocol.name.FRIEND_SHIP_FIGHT)]
		private Result.tag FriendShipFight(UserAccount user, Req req, Ack ack)
		{
			if (req.friend_ship_fight == null)
				return Result.tag.FIELD_MISSING;
			UserAccount target = FindByUid(req.friend_ship_fight.target_uid);
			if (target == null || target == user)
				return Result.tag.USER_NOT_FOUND;
			ack.friend_ship_fight = new Packet.FriendShipFight.Ack();
			ack.friend_ship_fight.target_info = VisitedTeam(target);
			foreach (KeyValuePair<int, int> skill in target.PlayerSkills)
			{
				Common.PlayerskillInfo info = new Common.PlayerskillInfo();
				info.index = skill.Key;
				info.level = skill.Value;
				ack.friend_ship_fight.target_skill_list.Add(info);
			}
			return Result.tag.SUCCESS;
		}
	}
}
