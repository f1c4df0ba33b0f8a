// Stands in for the game's servers: the accounts and sessions the login and game servers share, kept in memory.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using noblesse;

namespace Noblesse.Servers
{
	public sealed partial class UserAccount
	{
		public int Uid;
		public string Token;
		public string Nickname;
		public int Level = 1;
		public int Exp;
		public ulong Gold = 10000;
		public int Ruby = 100;
		public int Stamina = 30;
		public int StaminaMax = 30;
		public DateTime StaminaCharged = DateTime.UtcNow;
		public const int StaminaChargeSeconds = 8 * 60;
		public int FriendPoint;
		public int TutorialLevel;
		public int HeroMax = 50;
		public int EquipMax = 100;
		public int SoulWeaponMax = 50;
		public int GuildUid;
		public string GuildName = string.Empty;
		public DateTime LastLogin = DateTime.UtcNow;
		public readonly List<string> FriendTokens = new List<string>();
		public readonly List<string> FriendRequestTokens = new List<string>();
		public readonly Dictionary<int, DateTime> FriendPointSent = new Dictionary<int, DateTime>();
		public int NextUid = 1;
		public readonly List<Common.HeroInfo> Heroes = new List<Common.HeroInfo>();
		public readonly Dictionary<int, Common.MyTeamInfo> Teams = new Dictionary<int, Common.MyTeamInfo>();
		public readonly Dictionary<Define.AttendType, int> AttendCount = new Dictionary<Define.AttendType, int>();
		public readonly Dictionary<Define.AttendType, DateTime> AttendDay = new Dictionary<Define.AttendType, DateTime>();
		public readonly List<Common.AdventureReport> Adventures = new List<Common.AdventureReport>();
		public readonly List<int> CollectedGroups = new List<int>();
		public readonly List<int> MaxLevelGroups = new List<int>();
		public readonly List<Packet.GetPostList.Ack.PostInfo> Posts = new List<Packet.GetPostList.Ack.PostInfo>();
		public readonly List<Packet.PurchaseInfo.Ack.InfoPurchase> UnfinishedPurchases = new List<Packet.PurchaseInfo.Ack.InfoPurchase>();
		public readonly Dictionary<int, List<Common.ActionInfo>> QuestActions = new Dictionary<int, List<Common.ActionInfo>>();

		public Common.HeroInfo AddHero(int heroIndex)
		{
			Common.HeroInfo hero = new Common.HeroInfo();
			hero.uid = NextUid++;
			hero.hero_index = heroIndex;
			hero.level = 1;
			Heroes.Add(hero);
			return hero;
		}

		// a point comes back each period while the count is below its maximum; the seconds left to the next point
		public static int Charge(ref int count, int max, ref DateTime charged, int seconds)
		{
			DateTime now = DateTime.UtcNow;
			if (count < max)
			{
				int points = (int)((now - charged).TotalSeconds / seconds);
				count = Math.Min(max, count + points);
				charged = charged.AddSeconds((double)points * seconds);
			}
			if (count >= max)
				charged = now;
			return seconds - (int)(now - charged).TotalSeconds;
		}

		public int StaminaTime()
		{
			return Charge(ref Stamina, StaminaMax, ref StaminaCharged, StaminaChargeSeconds);
		}

		public static DateTime ServerDay(DateTime utc)
		{
			return utc.AddHours(8).Date;
		}

		public bool AttendedToday(Define.AttendType type)
		{
			DateTime day;
			return AttendDay.TryGetValue(type, out day) && day == ServerDay(DateTime.UtcNow);
		}

		public Common.AttendInfo Attendance(Define.AttendType type)
		{
			int count;
			Common.AttendInfo info = new Common.AttendInfo();
			info.attend_type = type;
			info.attend_cnt = AttendCount.TryGetValue(type, out count) ? count : 0;
			info.attend_reward = AttendedToday(type);
			return info;
		}

		public int Attend(Define.AttendType type)
		{
			int count;
			AttendCount.TryGetValue(type, out count);
			AttendCount[type] = ++count;
			AttendDay[type] = ServerDay(DateTime.UtcNow);
			return count;
		}
	}

	public sealed class Accounts
	{
		private readonly Dictionary<string, UserAccount> m_byToken = new Dictionary<string, UserAccount>();
		private readonly Dictionary<string, string> m_tokenBySession = new Dictionary<string, string>();
		private int m_nextUid = 1;

		public readonly object Lock = new object();

		// tutorial_lv a new account starts at (2700, what the client sends when the tutorial ends, goes straight to the Lobby; 0 starts the tutorial)
		public int NewUserTutorialLevel = 2700;

		public int[] NewUserHeroes = { 10001 };
		// a new account that starts the tutorial: its team by deck position (front, left, right, back; 0 an empty place)
		public int[] NewUserTutorialTeam = { 0, 0, 10301, 10005 };
		public const int MainTeam = 1;
		public const int TeamSize = 4;

		public UserAccount Find(string token)
		{
			lock (Lock)
			{
				UserAccount user;
				return token != null && m_byToken.TryGetValue(token, out user) ? user : null;
			}
		}

		public List<UserAccount> All()
		{
			lock (Lock)
				return new List<UserAccount>(m_byToken.Values);
		}

		public UserAccount FindByNickname(string nickname)
		{
			lock (Lock)
			{
				foreach (UserAccount user in m_byToken.Values)
				{
					if (string.Equals(user.Nickname, nickname, StringComparison.OrdinalIgnoreCase))
						return user;
				}
				return null;
			}
		}

		public UserAccount Add(string token, string nickname)
		{
			lock (Lock)
			{
				if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(nickname) || m_byToken.ContainsKey(token) || FindByNickname(nickname) != null)
					return null;
				UserAccount user = new UserAccount();
				user.Uid = m_nextUid++;
				user.Token = token;
				user.Nickname = nickname;
				user.TutorialLevel = NewUserTutorialLevel;
				Common.MyTeamInfo team = new Common.MyTeamInfo();
				team.team_idx = MainTeam;
				foreach (int heroIndex in user.TutorialLevel < 2700 ? NewUserTutorialTeam : NewUserHeroes)
				{
					Common.HeroInfo hero = heroIndex == 0 ? null : user.AddHero(heroIndex);
					if (team.hero_list.Count < TeamSize)
						team.hero_list.Add(hero == null ? 0 : hero.uid);
					if (hero != null && team.leader_uid == 0)
						team.leader_uid = hero.uid;
				}
				while (team.hero_list.Count < TeamSize)
					team.hero_list.Add(0);
				user.Teams[team.team_idx] = team;
				m_byToken.Add(token, user);
				return user;
			}
		}

		public byte[] NewSession(string token)
		{
			byte[] session = RandomNumberGenerator.GetBytes(16);
			lock (Lock)
			{
				m_tokenBySession[Convert.ToBase64String(session)] = token;
			}
			return session;
		}

		public string TokenOfSession(byte[] session)
		{
			lock (Lock)
			{
				string token;
				return session != null && m_tokenBySession.TryGetValue(Convert.ToBase64String(session), out token) ? token : null;
			}
		}

		public UserAccount FindBySession(byte[] session)
		{
			return Find(TokenOfSession(session));
		}
	}
}
