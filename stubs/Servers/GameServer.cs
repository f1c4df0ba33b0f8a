// Stands in for the game's servers: the game server (noblesse.Req in, noblesse.Ack out, the same protocol and serial) for the start's calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using noblesse;

namespace Noblesse.Servers
{
	// Marks a GameServer method (UserAccount, Req, Ack) -> Result.tag as the answer to a protocol the Dispatch switch does not name.
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class AnswersAttribute : Attribute
	{
		public readonly Protocol.name Protocol;

		public AnswersAttribute(Protocol.name protocol)
		{
			Protocol = protocol;
		}
	}

	public sealed partial class GameServer
	{
		private static readonly noblesse_serializer serializer = new noblesse_serializer();

		private readonly Accounts m_accounts;

		public readonly Tables Tables = Tables.Shipped();

		// check_version's current_version the server speaks (LoginManager sends 2019051717)
		public int ProtocolVersion = 2019051717;

		private readonly Dictionary<Protocol.name, Func<UserAccount, Req, Ack, Result.tag>> m_answers = new Dictionary<Protocol.name, Func<UserAccount, Req, Ack, Result.tag>>();

		public GameServer(Accounts accounts)
		{
			m_accounts = accounts;
			Goods.Add(GrowthPackage(102, "noblesse.package.102", "成长礼包", 30f));
			foreach (MethodInfo method in typeof(GameServer).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				foreach (AnswersAttribute answers in method.GetCustomAttributes<AnswersAttribute>())
					m_answers.Add(answers.Protocol, (Func<UserAccount, Req, Ack, Result.tag>)method.CreateDelegate(typeof(Func<UserAccount, Req, Ack, Result.tag>), this));
			}
		}

		public byte[] Handle(byte[] body)
		{
			return Encode(Answer(Decode(body)));
		}

		public static Req Decode(byte[] bytes)
		{
			using (MemoryStream ms = new MemoryStream(bytes))
				return (Req)serializer.Deserialize(ms, new Req(), typeof(Req));
		}

		public static byte[] Encode(Ack ack)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				serializer.Serialize(ms, ack);
				return ms.ToArray();
			}
		}

		public Ack Answer(Req req)
		{
			Ack ack = new Ack();
			ack.protocol = req.protocol;
			ack.serial = req.serial;
			lock (m_accounts.Lock)
			{
				ack.result = Dispatch(req, ack);
				if (ack.result == Result.tag.SUCCESS)
					CountEventActions(req);
			}
			return ack;
		}

		private Result.tag Dispatch(Req req, Ack ack)
		{
			switch (req.protocol)
			{
			case Protocol.name.CHECK_VERSION:
				return CheckVersion(req, ack);
			case Protocol.name.REGISTER_USER:
				return RegisterUser(req, ack);
			case Protocol.name.LOGIN_USER:
				return LoginUser(req, ack);
			}

			UserAccount user = m_accounts.FindBySession(req.session_id);
			if (user == null)
				return Result.tag.SESSION_EXPIRED;
			user.StaminaTime();
			RechargeDungeons(user);

			switch (req.protocol)
			{
			case Protocol.name.GET_USER_INFO:
				ack.get_user_info = UserInfo(user);
				ack.get_user_info.ticket_list.Add(PvpTicket(PvpRecordOf(user)));
				PowerWarfareUserInfo(user, ack.get_user_info);
				DungeonUserInfo(user, ack.get_user_info);
				FierceUserInfo(user, ack.get_user_info);
				GuildRaidUserInfo(user, ack.get_user_info);
				EventUserInfo(user, ack.get_user_info);
				GachaUserInfo(user, ack.get_user_info);
				return Result.tag.SUCCESS;
			case Protocol.name.SET_COLLECTION:
				return SetCollection(user, req, ack);
			case Protocol.name.DATA_HERO:
				ack.data_hero = new Packet.DataHero.Ack();
				ack.data_hero.hero_list.AddRange(user.Heroes);
				return Result.tag.SUCCESS;
			case Protocol.name.GET_TEAM_LIST:
				ack.get_team_list = new Packet.GetTeamList.Ack();
				ack.get_team_list.TeamInfo.AddRange(user.Teams.Values);
				ack.get_team_list.denied_team_info.Add(FierceDeniedTeam(user));
				return Result.tag.SUCCESS;
			case Protocol.name.CHECK_JOIN_GUILD:
				return CheckJoinGuild(user, ack);
			case Protocol.name.GUILD_NAME_CHECK:
				return GuildNameCheck(req);
			case Protocol.name.CREATE_GUILD:
				return CreateGuild(user, req, ack);
			case Protocol.name.GUILD_LIST:
				return GuildList(ack);
			case Protocol.name.GET_GUILD_MEMBER:
				return GuildMembers(user, ack);
			case Protocol.name.GUILD_JOIN:
				return GuildJoin(user, req, ack);
			case Protocol.name.GUILD_WAIT_CANCEL:
				return GuildWaitCancel(user);
			case Protocol.name.GUILD_ACCEPT:
				return GuildAccept(user, req, ack);
			case Protocol.name.GET_FRIEND_LIST:
				return FriendList(user, req, ack);
			case Protocol.name.FRIEND_COMMAND:
				return FriendCommand(user, req);
			case Protocol.name.SEND_FRIEND_POINT:
				return SendFriendPoint(user, req, ack);
			case Protocol.name.GET_LAST_LOGIN_UPDATE:
				return LastLoginUpdate(req, ack);
			case Protocol.name.FIND_FRIEND_NAME:
				return FindFriendName(user, req, ack);
			case Protocol.name.PURCHASE_LIST:
				return PurchaseList(ack);
			case Protocol.name.BUY_SHOP:
				return BuyShop(user, req, ack);
			case Protocol.name.PURCHASE_MAKE:
				return PurchaseMake(user, req, ack);
			case Protocol.name.PURCHASE_TAKE:
				return PurchaseTake(user, req, ack);
			case Protocol.name.PACKAGE_TAKE_LIST:
				return PackageTakeList(ack);
			case Protocol.name.PACKAGE_SHOP_LIST:
				return PackageShopList(ack);
			case Protocol.name.CHECK_UPDATE:
				ack.check_update = new Packet.CheckUpdate.Ack();
				ack.check_update.attend_reward = user.AttendedToday(Define.AttendType.ATTEND_TYPE_DEFAULT);
				ack.check_update.post_update = user.Posts.Count > 0;
				ack.check_update.sercret_update = SecretListChanged(user);
				return Result.tag.SUCCESS;
			case Protocol.name.GET_POST_LIST:
				ack.get_post_list = new Packet.GetPostList.Ack();
				ack.get_post_list.post_info.AddRange(user.Posts);
				return Result.tag.SUCCESS;
			case Protocol.name.GET_POST_ITEM:
				return GetPostItem(user, req, ack);
			case Protocol.name.PURCHASE_INFO:
				ack.purchase_info = new Packet.PurchaseInfo.Ack();
				ack.purchase_info.purchase_list.AddRange(user.UnfinishedPurchases);
				return Result.tag.SUCCESS;
			case Protocol.name.START_STORY_STAGE:
				return StartStoryStage(user, req, ack);
			case Protocol.name.END_STORY_STAGE:
				return EndStoryStage(user, req, ack);
			case Protocol.name.GET_PVP_INFO:
				return PvpInfo(user, ack);
			case Protocol.name.GET_PVP_LIST:
				return PvpList(user, req, ack);
			case Protocol.name.START_PVP:
				return StartPvp(user, req, ack);
			case Protocol.name.END_PVP:
				return EndPvp(user, req, ack);
			case Protocol.name.CLEAR_STAGE_LIST:
				return ClearStageList(user, req, ack);
			case Protocol.name.GET_QUEST_LIST:
				return GetQuestList(user, req, ack);
			case Protocol.name.QUEST_REWARD:
				return QuestReward(user, req, ack);
			case Protocol.name.ATTEND_REWARD:
				if (user.AttendedToday(Define.AttendType.ATTEND_TYPE_DEFAULT))
					return Result.tag.DUPLICATION_REWARD;
				ack.attend_reward = new Packet.AttendReward.Ack();
				ack.attend_reward.attend_cnt = user.Attend(Define.AttendType.ATTEND_TYPE_DEFAULT);
				return Result.tag.SUCCESS;
			}
			Func<UserAccount, Req, Ack, Result.tag> answer;
			return m_answers.TryGetValue(req.protocol, out answer) ? answer(user, req, ack) : Result.tag.FAILURE;
		}

		private Result.tag CheckVersion(Req req, Ack ack)
		{
			if (req.check_version == null)
				return Result.tag.FIELD_MISSING;
			if (req.check_version.current_version < ProtocolVersion)
				return Result.tag.VERSION_CHECK_FAIL;
			ack.check_version = new Packet.CheckVersion.Ack();
			ack.check_version.seed = req.check_version.require_seed ? Guid.NewGuid().ToString("N") : string.Empty;
			return Result.tag.SUCCESS;
		}

		private Result.tag RegisterUser(Req req, Ack ack)
		{
			Packet.RegisterUser.Req register = req.register_user;
			if (register == null || string.IsNullOrEmpty(register.user_token) || string.IsNullOrEmpty(register.nickname))
				return Result.tag.FIELD_MISSING;
			if (m_accounts.FindByNickname(register.nickname) != null)
				return Result.tag.INVALID_COUPON;
			UserAccount user = m_accounts.Add(register.user_token, register.nickname);
			if (user == null)
				return Result.tag.EXIST_NICKNAME_TOKEN;
			ack.register_user = new Packet.RegisterUser.Ack();
			ack.register_user.session_id = m_accounts.NewSession(user.Token);
			return Result.tag.SUCCESS;
		}

		private Result.tag LoginUser(Req req, Ack ack)
		{
			ack.login_user = new Packet.LoginUser.Ack();
			if (req.login_user == null || string.IsNullOrEmpty(req.login_user.user_token))
				return Result.tag.FIELD_MISSING;
			UserAccount user = m_accounts.Find(req.login_user.user_token);
			if (user == null)
				return Result.tag.USER_NOT_FOUND;
			if (m_accounts.TokenOfSession(req.session_id) != user.Token)
				return Result.tag.SESSION_EXPIRED;
			if (Withdrawing(user, ack.login_user))
				return Result.tag.USER_WITHDRAW;
			user.LastLogin = DateTime.UtcNow;
			ack.login_user.nickname = user.Nickname;
			ack.login_user.res_check_login = string.IsNullOrEmpty(req.login_user.ne_ch) ? "1" : "0";
			return Result.tag.SUCCESS;
		}

		private Packet.GetUserInfo.Ack UserInfo(UserAccount user)
		{
			Packet.GetUserInfo.Ack info = new Packet.GetUserInfo.Ack();
			info.level = user.Level;
			info.exp = user.Exp;
			info.cash = user.Ruby;
			info.money = user.Gold;
			info.tutorial_lv = user.TutorialLevel;
			info.equip_max = user.EquipMax;
			info.hero_max = user.HeroMax;
			info.soul_weapon_max = user.SoulWeaponMax;
			info.energy_max = user.StaminaMax;
			info.energy = user.Stamina;
			info.energy_time = user.StaminaTime();
			info.friend_point = user.FriendPoint;
			info.honor_point = user.HonorPoint;
			info.skill_scroll = user.SkillScrolls;
			info.guild_uid = user.GuildUid;
			HeroCurrencies(user, info);
			info.profile_info = new Common.Profile();
			info.profile_info.wave_info = new Common.WaveInfo();
			info.profile_info.memo = user.Memo;
			info.profile_info.guild_name = user.GuildName;
			foreach (int stage in ClearedStoryStagesOf(user).Keys)
				info.profile_info.last_stage_id = Math.Max(info.profile_info.last_stage_id, stage);
			foreach (Define.AttendType type in Enum.GetValues(typeof(Define.AttendType)))
				info.attend_list.Add(user.Attendance(type));
			return info;
		}

		private Result.tag SetCollection(UserAccount user, Req req, Ack ack)
		{
			if (req.set_collection == null)
				return Result.tag.FIELD_MISSING;
			List<int> groups = req.set_collection.collect_type == 1 ? user.CollectedGroups : req.set_collection.collect_type == 2 ? user.MaxLevelGroups : null;
			if (groups == null)
				return Result.tag.FAILURE;
			ack.set_collection = new Packet.SetCollection.Ack();
			foreach (int group in req.set_collection.hero_group)
			{
				if (!groups.Contains(group))
					groups.Add(group);
				ack.set_collection.hero_group.Add(group);
			}
			return Result.tag.SUCCESS;
		}
	}
}
