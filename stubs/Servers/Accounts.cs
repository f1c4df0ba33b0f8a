// Stands in for the game's servers: the accounts and sessions the login and game servers share, kept in memory.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Noblesse.Servers
{
	public sealed class UserAccount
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
		public int FriendPoint;
		public int TutorialLevel;
		public int HeroMax = 50;
		public int EquipMax = 100;
		public int SoulWeaponMax = 50;
		public int GuildUid;
		public string GuildName = string.Empty;
		public DateTime LastLogin = DateTime.UtcNow;
		public readonly List<string> FriendTokens = new List<string>();
	}

	public sealed class Accounts
	{
		private readonly Dictionary<string, UserAccount> m_byToken = new Dictionary<string, UserAccount>();
		private readonly Dictionary<string, string> m_tokenBySession = new Dictionary<string, string>();
		private int m_nextUid = 1;

		public readonly object Lock = new object();

		// tutorial_lv a new account starts at (TUTORIAL_STEP.EntryComplete = 35 goes straight to the Lobby; 0 starts the tutorial)
		public int NewUserTutorialLevel = 35;

		public UserAccount Find(string token)
		{
			lock (Lock)
			{
				UserAccount user;
				return token != null && m_byToken.TryGetValue(token, out user) ? user : null;
			}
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

		public int GuildMemberCount(int guildUid, out string masterNickname)
		{
			lock (Lock)
			{
				int count = 0;
				UserAccount master = null;
				foreach (UserAccount user in m_byToken.Values)
				{
					if (user.GuildUid != guildUid)
						continue;
					count++;
					if (master == null || user.Uid < master.Uid)
						master = user;
				}
				masterNickname = master == null ? string.Empty : master.Nickname;
				return count;
			}
		}
	}
}
