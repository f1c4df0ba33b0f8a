/*
 * Defines the protobuf-net contract Define, which holds no data fields in this part and serves as
 * the container for enums shared by the noblesse messages. Each nested enum is marked
 * ProtoContract and each member ProtoEnum, so protobuf-net writes a member as its integer Value
 * and reads that integer back into the member. The class also implements IExtensible, so fields it
 * does not recognise are kept in an extension object and survive a read followed by a write. Only
 * the number travels on the wire, so every Value must agree with the peer that reads and writes
 * the same messages.
 */
using ProtoBuf;
namespace noblesse
{
	[ProtoContract( Name = @"Define" )]
	public partial class Define : IExtensible
	{
		/// <summary>
		/// Holds fields read from the wire that match no member of this class. It starts null and
		/// is created only when protobuf-net asks for it with createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// By default protobuf-net creates instances through a parameterless constructor when
		/// deserialising, so this constructor must stay.
		/// </summary>
		public Define()
		{
		}
		/// <summary>
		/// Explicit implementation, so the method is reached only through an IExtensible reference.
		/// Extensible.GetExtensionObject takes the field by ref so it can store a newly created
		/// extension back into extensionObject.
		/// </summary>
		IExtension IExtensible.GetExtensionObject( bool createIfMissing )
		{
			return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
		}
		/// <summary>
		/// Values are not contiguous: 4 to 7 and 9 have no member. A cast from a loop index or a
		/// range check cannot be assumed to land on a named member; compare with the members or use
		/// Enum.IsDefined.
		/// </summary>
		[ProtoContract( Name = @"AccountType" )]
		public enum AccountType
		{
			
			/// <summary>
			/// A new or unset AccountType field holds 0 in C#, which is this member.
			/// </summary>
			[ProtoEnum( Name = @"ACCOUNT_TYPE_FACE_BOOK", Value = 0 )]
			ACCOUNT_TYPE_FACE_BOOK = 0,
			
			[ProtoEnum( Name = @"ACCOUNT_TYPE_GOOGLE", Value = 1 )]
			ACCOUNT_TYPE_GOOGLE = 1,
			
			[ProtoEnum( Name = @"ACCOUNT_TYPE_NAVER", Value = 2 )]
			ACCOUNT_TYPE_NAVER = 2,
			
			[ProtoEnum( Name = @"ACCOUNT_TYPE_KAKAO", Value = 3 )]
			ACCOUNT_TYPE_KAKAO = 3,
			
			/// <summary>
			/// Wire value 8, not 4. Because of gaps like this, a new member must take an unused
			/// number agreed with the peer rather than simply the next one in order.
			/// </summary>
			[ProtoEnum( Name = @"ACCOUNT_TYPE_NETEASE", Value = 8 )]
			ACCOUNT_TYPE_NETEASE = 8,
			
			[ProtoEnum( Name = @"ACCOUNT_TYPE_GUEST", Value = 10 )]
			ACCOUNT_TYPE_GUEST = 10,
			
			[ProtoEnum( Name = @"ACCOUNT_TYPE_APPLE", Value = 11 )]
			ACCOUNT_TYPE_APPLE = 11,
			
			[ProtoEnum( Name = @"ACCOUNT_TYPE_DEVELOP", Value = 12 )]
			ACCOUNT_TYPE_DEVELOP = 12,
			
			[ProtoEnum( Name = @"ACCOUNT_TYPE_ONE_STORE", Value = 13 )]
			ACCOUNT_TYPE_ONE_STORE = 13,
		}
		
		/// <summary>
		/// Contiguous 0 to 3; a default-initialised field reads as ATTEND_TYPE_DEFAULT.
		/// </summary>
		[ProtoContract( Name = @"AttendType" )]
		public enum AttendType
		{
			
			[ProtoEnum( Name = @"ATTEND_TYPE_DEFAULT", Value = 0 )]
			ATTEND_TYPE_DEFAULT = 0,
			
			[ProtoEnum( Name = @"ATTEND_TYPE_EVENT_1", Value = 1 )]
			ATTEND_TYPE_EVENT_1 = 1,
			
			[ProtoEnum( Name = @"ATTEND_TYPE_EVENT_2", Value = 2 )]
			ATTEND_TYPE_EVENT_2 = 2,
			
			[ProtoEnum( Name = @"ATTEND_TYPE_RETURN", Value = 3 )]
			ATTEND_TYPE_RETURN = 3,
		}
		
		/// <summary>
		/// Two members, 0 and 1; a default-initialised field reads as DELIVERY_PUSH.
		/// </summary>
		[ProtoContract( Name = @"DeliveryMethod" )]
		public enum DeliveryMethod
		{
			
			[ProtoEnum( Name = @"DELIVERY_PUSH", Value = 0 )]
			DELIVERY_PUSH = 0,
			
			[ProtoEnum( Name = @"DELIVERY_POST", Value = 1 )]
			DELIVERY_POST = 1,
		}
		
		/// <summary>
		/// Uses the same numbers 0 to 3 for the same name suffixes as SpareTeamSettingType and
		/// TeamSettingType. The types are still distinct, and converting between them needs an
		/// explicit cast, which keeps the number.
		/// </summary>
		[ProtoContract( Name = @"DeniedTeamSettingType" )]
		public enum DeniedTeamSettingType
		{
			
			[ProtoEnum( Name = @"DENIED_TEAM_SETTING_TYPE_NONE", Value = 0 )]
			DENIED_TEAM_SETTING_TYPE_NONE = 0,
			
			[ProtoEnum( Name = @"DENIED_TEAM_SETTING_TYPE_ADD", Value = 1 )]
			DENIED_TEAM_SETTING_TYPE_ADD = 1,
			
			[ProtoEnum( Name = @"DENIED_TEAM_SETTING_TYPE_DEL", Value = 2 )]
			DENIED_TEAM_SETTING_TYPE_DEL = 2,
			
			[ProtoEnum( Name = @"DENIED_TEAM_SETTING_TYPE_CHANGE", Value = 3 )]
			DENIED_TEAM_SETTING_TYPE_CHANGE = 3,
		}
		
		/// <summary>
		/// Runs from 0 to 18 without gaps, then jumps to 20, 100 and 200, leaving 19 and everything
		/// between unused. On the wire each value is a varint: 18 takes one byte, while 200 is over
		/// 127 and takes two.
		/// </summary>
		[ProtoContract( Name = @"DungeonMode" )]
		public enum DungeonMode
		{
			
			[ProtoEnum( Name = @"NONE_MODE", Value = 0 )]
			NONE_MODE = 0,
			
			[ProtoEnum( Name = @"STORY_MODE", Value = 1 )]
			STORY_MODE = 1,
			
			[ProtoEnum( Name = @"PVP_MODE", Value = 2 )]
			PVP_MODE = 2,
			
			[ProtoEnum( Name = @"DAILY_MODE", Value = 3 )]
			DAILY_MODE = 3,
			
			[ProtoEnum( Name = @"TOWER_MODE", Value = 4 )]
			TOWER_MODE = 4,
			
			[ProtoEnum( Name = @"WAVE_MODE", Value = 5 )]
			WAVE_MODE = 5,
			
			[ProtoEnum( Name = @"SECRET_MODE", Value = 6 )]
			SECRET_MODE = 6,
			
			[ProtoEnum( Name = @"RAID_MODE", Value = 7 )]
			RAID_MODE = 7,
			
			[ProtoEnum( Name = @"CHAOS_MODE", Value = 8 )]
			CHAOS_MODE = 8,
			
			[ProtoEnum( Name = @"GUILD_BATTLE_MODE", Value = 9 )]
			GUILD_BATTLE_MODE = 9,
			
			[ProtoEnum( Name = @"POWER_WARFARE_MODE", Value = 10 )]
			POWER_WARFARE_MODE = 10,
			
			[ProtoEnum( Name = @"WORLD_BOSS_MODE", Value = 11 )]
			WORLD_BOSS_MODE = 11,
			
			[ProtoEnum( Name = @"GOLD_MODE", Value = 12 )]
			GOLD_MODE = 12,
			
			[ProtoEnum( Name = @"BERRY_MODE", Value = 13 )]
			BERRY_MODE = 13,
			
			[ProtoEnum( Name = @"ELITE_TUTORIAL_MODE", Value = 14 )]
			ELITE_TUTORIAL_MODE = 14,
			
			[ProtoEnum( Name = @"HELL_MODE", Value = 15 )]
			HELL_MODE = 15,
			
			[ProtoEnum( Name = @"TRIAL_MODE", Value = 16 )]
			TRIAL_MODE = 16,
			
			[ProtoEnum( Name = @"TRIAL_GLACIESSS_MODE", Value = 17 )]
			TRIAL_GLACIESSS_MODE = 17,
			
			[ProtoEnum( Name = @"PROMOTION_MODE", Value = 18 )]
			PROMOTION_MODE = 18,
			
			[ProtoEnum( Name = @"EVENT_MODE", Value = 20 )]
			EVENT_MODE = 20,
			
			[ProtoEnum( Name = @"REVENGE_MODE", Value = 100 )]
			REVENGE_MODE = 100,
			
			[ProtoEnum( Name = @"ADVENTURE_MODE", Value = 200 )]
			ADVENTURE_MODE = 200,
		}
		
		/// <summary>
		/// Starts at 1 with no member for 0. An unset field still holds 0, which matches no named
		/// member, so Enum.IsDefined returns false for it and a switch over the members falls to
		/// its default branch.
		/// </summary>
		[ProtoContract( Name = @"EventQuestType" )]
		public enum EventQuestType
		{
			
			[ProtoEnum( Name = @"EVENT_QUEST_GOAL", Value = 1 )]
			EVENT_QUEST_GOAL = 1,
			
			[ProtoEnum( Name = @"EVENT_QUEST_GOAL_TIME", Value = 2 )]
			EVENT_QUEST_GOAL_TIME = 2,
			
			[ProtoEnum( Name = @"EVENT_QUEST_ACCESS", Value = 3 )]
			EVENT_QUEST_ACCESS = 3,
			
			[ProtoEnum( Name = @"EVENT_QUEST_STEP", Value = 4 )]
			EVENT_QUEST_STEP = 4,
		}
		
		/// <summary>
		/// Like EventQuestType, it has no member at 0, so a default-initialised value is none of
		/// the five commands.
		/// </summary>
		[ProtoContract( Name = @"FriendCommand" )]
		public enum FriendCommand
		{
			
			[ProtoEnum( Name = @"FRIEND_COMMAND_ADD", Value = 1 )]
			FRIEND_COMMAND_ADD = 1,
			
			[ProtoEnum( Name = @"FRIEND_COMMAND_DEL", Value = 2 )]
			FRIEND_COMMAND_DEL = 2,
			
			[ProtoEnum( Name = @"FRIEND_COMMAND_REQUEST", Value = 3 )]
			FRIEND_COMMAND_REQUEST = 3,
			
			[ProtoEnum( Name = @"FRIEND_COMMAND_WAIT_DEL", Value = 4 )]
			FRIEND_COMMAND_WAIT_DEL = 4,
			
			[ProtoEnum( Name = @"FRIEND_COMMAND_SEND_DEL", Value = 5 )]
			FRIEND_COMMAND_SEND_DEL = 5,
		}
		
		/// <summary>
		/// Contiguous 0 to 3, with GET_FRIEND_TYPE_NONE as the default value.
		/// </summary>
		[ProtoContract( Name = @"GetFriendType" )]
		public enum GetFriendType
		{
			
			[ProtoEnum( Name = @"GET_FRIEND_TYPE_NONE", Value = 0 )]
			GET_FRIEND_TYPE_NONE = 0,
			
			[ProtoEnum( Name = @"GET_FRIEND_TYPE_OK_WAIT", Value = 1 )]
			GET_FRIEND_TYPE_OK_WAIT = 1,
			
			[ProtoEnum( Name = @"GET_FRIEND_TYPE_SEND", Value = 2 )]
			GET_FRIEND_TYPE_SEND = 2,
			
			[ProtoEnum( Name = @"GET_FRIEND_TYPE_RECOMMAND", Value = 3 )]
			GET_FRIEND_TYPE_RECOMMAND = 3,
		}
		
		/// <summary>
		/// Values 1 to 4 with no member at 0, so default(GetPostType) is not a named member.
		/// </summary>
		[ProtoContract( Name = @"GetPostType" )]
		public enum GetPostType
		{
			
			[ProtoEnum( Name = @"GET_POST_FRIEND", Value = 1 )]
			GET_POST_FRIEND = 1,
			
			[ProtoEnum( Name = @"GET_POST_GOODS", Value = 2 )]
			GET_POST_GOODS = 2,
			
			[ProtoEnum( Name = @"GET_POST_TICKET", Value = 3 )]
			GET_POST_TICKET = 3,
			
			[ProtoEnum( Name = @"GET_POST_HERO_AND_ITEM", Value = 4 )]
			GET_POST_HERO_AND_ITEM = 4,
		}
		
		/// <summary>
		/// Contiguous 0 to 2; a default-initialised field reads as GOODS_OPEN_DONE.
		/// </summary>
		[ProtoContract( Name = @"GoodsOpenType" )]
		public enum GoodsOpenType
		{
			
			[ProtoEnum( Name = @"GOODS_OPEN_DONE", Value = 0 )]
			GOODS_OPEN_DONE = 0,
			
			[ProtoEnum( Name = @"GOODS_OPEN_PROVIDE", Value = 1 )]
			GOODS_OPEN_PROVIDE = 1,
			
			[ProtoEnum( Name = @"GOODS_OPEN_FOREVER", Value = 2 )]
			GOODS_OPEN_FOREVER = 2,
		}
		
		/// <summary>
		/// Numbers are grouped by tens, and members that share the second word of their name share
		/// the tens digit. For example, GOODS_ATTAIN_STACK is 21 and GOODS_ATTAIN_BLOCK is 22, so
		/// integer division by 10 gives 2 for both. GOODS_DEFAULT_FOREVER at 9 gives 0, like the
		/// other DEFAULT members.
		/// </summary>
		[ProtoContract( Name = @"GoodsType" )]
		public enum GoodsType
		{
			
			[ProtoEnum( Name = @"GOODS_DEFAULT", Value = 0 )]
			GOODS_DEFAULT = 0,
			
			[ProtoEnum( Name = @"GOODS_DEFAULT_FIRST", Value = 1 )]
			GOODS_DEFAULT_FIRST = 1,
			
			[ProtoEnum( Name = @"GOODS_DEFAULT_FOREVER", Value = 9 )]
			GOODS_DEFAULT_FOREVER = 9,
			
			[ProtoEnum( Name = @"GOODS_DAILY_SAME", Value = 11 )]
			GOODS_DAILY_SAME = 11,
			
			[ProtoEnum( Name = @"GOODS_DAILY_DIFF", Value = 12 )]
			GOODS_DAILY_DIFF = 12,
			
			[ProtoEnum( Name = @"GOODS_ATTAIN_STACK", Value = 21 )]
			GOODS_ATTAIN_STACK = 21,
			
			[ProtoEnum( Name = @"GOODS_ATTAIN_BLOCK", Value = 22 )]
			GOODS_ATTAIN_BLOCK = 22,
			
			[ProtoEnum( Name = @"GOODS_STEP_STACK", Value = 31 )]
			GOODS_STEP_STACK = 31,
			
			[ProtoEnum( Name = @"GOODS_STEP_BLOCK", Value = 32 )]
			GOODS_STEP_BLOCK = 32,
			
			[ProtoEnum( Name = @"GOODS_LINK", Value = 41 )]
			GOODS_LINK = 41,
			
			[ProtoEnum( Name = @"GOODS_HOT_DEAL", Value = 51 )]
			GOODS_HOT_DEAL = 51,
		}
		
		/// <summary>
		/// Contiguous 0 to 2; the default value is WIN_GUILD_MASTER, so an unset field reads as
		/// that result.
		/// </summary>
		[ProtoContract( Name = @"GuildBattleCombatResult" )]
		public enum GuildBattleCombatResult
		{
			
			[ProtoEnum( Name = @"WIN_GUILD_MASTER", Value = 0 )]
			WIN_GUILD_MASTER = 0,
			
			[ProtoEnum( Name = @"WIN_GUILD_MAMBER", Value = 1 )]
			WIN_GUILD_MAMBER = 1,
			
			[ProtoEnum( Name = @"LOSE_GUILD_COMBAT", Value = 2 )]
			LOSE_GUILD_COMBAT = 2,
		}
		
		/// <summary>
		/// No member at 0; values run 1 to 4, then jump to 10, leaving 5 to 9 free. Comparing
		/// values with &lt; or &gt; follows the order from GUILD_GRADE_MASTER at 1 to
		/// GUILD_GRADE_NORMAL at 4, and GUILD_GRADE_WAIT sorts after all of them.
		/// </summary>
		[ProtoContract( Name = @"GuildGrade" )]
		public enum GuildGrade
		{
			
			[ProtoEnum( Name = @"GUILD_GRADE_MASTER", Value = 1 )]
			GUILD_GRADE_MASTER = 1,
			
			[ProtoEnum( Name = @"GUILD_GRADE_SUB_MASTER", Value = 2 )]
			GUILD_GRADE_SUB_MASTER = 2,
			
			[ProtoEnum( Name = @"GUILD_GRADE_ELITE", Value = 3 )]
			GUILD_GRADE_ELITE = 3,
			
			[ProtoEnum( Name = @"GUILD_GRADE_NORMAL", Value = 4 )]
			GUILD_GRADE_NORMAL = 4,
			
			[ProtoEnum( Name = @"GUILD_GRADE_WAIT", Value = 10 )]
			GUILD_GRADE_WAIT = 10,
		}
		
		/// <summary>
		/// Values 1 to 5 with no member at 0, so a default-initialised value is not one of the news
		/// kinds.
		/// </summary>
		[ProtoContract( Name = @"GuildNewsType" )]
		public enum GuildNewsType
		{
			
			[ProtoEnum( Name = @"GUILD_NEWS_JOIN", Value = 1 )]
			GUILD_NEWS_JOIN = 1,
			
			[ProtoEnum( Name = @"GUILD_NEWS_WITH_DRAW", Value = 2 )]
			GUILD_NEWS_WITH_DRAW = 2,
			
			[ProtoEnum( Name = @"GUILD_NEWS_GRADE_PROMOTION", Value = 3 )]
			GUILD_NEWS_GRADE_PROMOTION = 3,
			
			[ProtoEnum( Name = @"GUILD_NEWS_GRADE_DEMOTION", Value = 4 )]
			GUILD_NEWS_GRADE_DEMOTION = 4,
			
			[ProtoEnum( Name = @"GUILD_NEWS_KICK", Value = 5 )]
			GUILD_NEWS_KICK = 5,
		}
		
		/// <summary>
		/// Values 1 to 6; 0 has no member and is what an unset field holds.
		/// </summary>
		[ProtoContract( Name = @"HallOfFameType" )]
		public enum HallOfFameType
		{
			
			[ProtoEnum( Name = @"PVP_HALL_OF_FAME", Value = 1 )]
			PVP_HALL_OF_FAME = 1,
			
			[ProtoEnum( Name = @"WAVE_HALL_OF_FAME", Value = 2 )]
			WAVE_HALL_OF_FAME = 2,
			
			[ProtoEnum( Name = @"RAID_HALL_OF_FAME", Value = 3 )]
			RAID_HALL_OF_FAME = 3,
			
			[ProtoEnum( Name = @"GUILD_RAID_HALL_OF_FAME", Value = 4 )]
			GUILD_RAID_HALL_OF_FAME = 4,
			
			[ProtoEnum( Name = @"GUILD_BATTLE_HALL_OF_FAME", Value = 5 )]
			GUILD_BATTLE_HALL_OF_FAME = 5,
			
			[ProtoEnum( Name = @"WORLDBOSS_HALL_OF_FAME", Value = 6 )]
			WORLDBOSS_HALL_OF_FAME = 6,
		}
		
		/// <summary>
		/// Values start at 101 with no member at 0, and they are spaced by tens inside each
		/// hundred. As varints, 101 and 121 fit in one byte, while 131 and above, such as 501, need
		/// two.
		/// </summary>
		[ProtoContract( Name = @"ItemCategoryType" )]
		public enum ItemCategoryType
		{
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_HERO", Value = 101 )]
			ITEM_CATEGORY_HERO = 101,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_COUPON", Value = 111 )]
			ITEM_CATEGORY_COUPON = 111,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_USE_ITEM", Value = 121 )]
			ITEM_CATEGORY_USE_ITEM = 121,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_EQUIP", Value = 131 )]
			ITEM_CATEGORY_EQUIP = 131,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_ENERGY", Value = 141 )]
			ITEM_CATEGORY_ENERGY = 141,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_TICKET", Value = 151 )]
			ITEM_CATEGORY_TICKET = 151,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_SOUL_WEAPON", Value = 161 )]
			ITEM_CATEGORY_SOUL_WEAPON = 161,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_GACHA", Value = 201 )]
			ITEM_CATEGORY_GACHA = 201,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_GACHA_ALL", Value = 202 )]
			ITEM_CATEGORY_GACHA_ALL = 202,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_CHOICE", Value = 203 )]
			ITEM_CATEGORY_CHOICE = 203,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_IMPROVE", Value = 204 )]
			ITEM_CATEGORY_IMPROVE = 204,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_SOUL_WEAPON_CHOICE", Value = 205 )]
			ITEM_CATEGORY_SOUL_WEAPON_CHOICE = 205,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_BUFF_ITEM", Value = 301 )]
			ITEM_CATEGORY_BUFF_ITEM = 301,
			
			[ProtoEnum( Name = @"ITEM_CATEGORY_COSTUME", Value = 501 )]
			ITEM_CATEGORY_COSTUME = 501,
		}
		
		/// <summary>
		/// Only 1 and 2 are named; the default value 0 matches neither.
		/// </summary>
		[ProtoContract( Name = @"OSType" )]
		public enum OSType
		{
			
			[ProtoEnum( Name = @"OS_IOS", Value = 1 )]
			OS_IOS = 1,
			
			[ProtoEnum( Name = @"OS_AOS", Value = 2 )]
			OS_AOS = 2,
		}
		
		/// <summary>
		/// 0 is the NONE member. Members 1 to 4 come in pairs, INVEN then HERO, while 5 to 8
		/// alternate one by one. No single parity or range rule separates INVEN from HERO, so
		/// compare against the named members.
		/// </summary>
		[ProtoContract( Name = @"OptionChangeType" )]
		public enum OptionChangeType
		{
			
			[ProtoEnum( Name = @"OPTION_CHANGE_TYPE_NONE", Value = 0 )]
			OPTION_CHANGE_TYPE_NONE = 0,
			
			[ProtoEnum( Name = @"OPTION_RANDOM_ALL_INVEN", Value = 1 )]
			OPTION_RANDOM_ALL_INVEN = 1,
			
			[ProtoEnum( Name = @"OPTION_RANDOM_VALUE_INVEN", Value = 2 )]
			OPTION_RANDOM_VALUE_INVEN = 2,
			
			[ProtoEnum( Name = @"OPTION_RANDOM_ALL_HERO", Value = 3 )]
			OPTION_RANDOM_ALL_HERO = 3,
			
			[ProtoEnum( Name = @"OPTION_RANDOM_VALUE_HERO", Value = 4 )]
			OPTION_RANDOM_VALUE_HERO = 4,
			
			[ProtoEnum( Name = @"OPTION_CHANGE_HIDDEN_INVEN", Value = 5 )]
			OPTION_CHANGE_HIDDEN_INVEN = 5,
			
			[ProtoEnum( Name = @"OPTION_CHANGE_HIDDEN_HERO", Value = 6 )]
			OPTION_CHANGE_HIDDEN_HERO = 6,
			
			[ProtoEnum( Name = @"OPTION_VALUE_HIDDEN_INVEN", Value = 7 )]
			OPTION_VALUE_HIDDEN_INVEN = 7,
			
			[ProtoEnum( Name = @"OPTION_VALUE_HIDDEN_HERO", Value = 8 )]
			OPTION_VALUE_HIDDEN_HERO = 8,
		}
		
		/// <summary>
		/// Contiguous 0 to 4; NO_POWER_WARFARE is the default value.
		/// </summary>
		[ProtoContract( Name = @"PowerWarfareType" )]
		public enum PowerWarfareType
		{
			
			[ProtoEnum( Name = @"NO_POWER_WARFARE", Value = 0 )]
			NO_POWER_WARFARE = 0,
			
			[ProtoEnum( Name = @"NOBLESSE_POWER_WARFARE", Value = 1 )]
			NOBLESSE_POWER_WARFARE = 1,
			
			[ProtoEnum( Name = @"WEREWOLF_POWER_WARFARE", Value = 2 )]
			WEREWOLF_POWER_WARFARE = 2,
			
			[ProtoEnum( Name = @"UNION_POWER_WARFARE", Value = 3 )]
			UNION_POWER_WARFARE = 3,
			
			[ProtoEnum( Name = @"BAN_POWER_WARFARE", Value = 4 )]
			BAN_POWER_WARFARE = 4,
		}
		
		/// <summary>
		/// Values 1 to 3 with no member at 0.
		/// </summary>
		[ProtoContract( Name = @"PvpListType" )]
		public enum PvpListType
		{
			
			[ProtoEnum( Name = @"PVP_LIST_TYPE_TOTAL_RANK", Value = 1 )]
			PVP_LIST_TYPE_TOTAL_RANK = 1,
			
			[ProtoEnum( Name = @"PVP_LIST_TYPE_FRIEND_RANK", Value = 2 )]
			PVP_LIST_TYPE_FRIEND_RANK = 2,
			
			[ProtoEnum( Name = @"PVP_LIST_TYPE_DEFENSE_LIST", Value = 3 )]
			PVP_LIST_TYPE_DEFENSE_LIST = 3,
		}
		
		/// <summary>
		/// Same 0 to 3 numbering as DeniedTeamSettingType, so the NONE member is again the default
		/// value.
		/// </summary>
		[ProtoContract( Name = @"SpareTeamSettingType" )]
		public enum SpareTeamSettingType
		{
			
			[ProtoEnum( Name = @"SPARE_TEAM_SETTING_TYPE_NONE", Value = 0 )]
			SPARE_TEAM_SETTING_TYPE_NONE = 0,
			
			[ProtoEnum( Name = @"SPARE_TEAM_SETTING_TYPE_ADD", Value = 1 )]
			SPARE_TEAM_SETTING_TYPE_ADD = 1,
			
			[ProtoEnum( Name = @"SPARE_TEAM_SETTING_TYPE_DEL", Value = 2 )]
			SPARE_TEAM_SETTING_TYPE_DEL = 2,
			
			[ProtoEnum( Name = @"SPARE_TEAM_SETTING_TYPE_CHANGE", Value = 3 )]
			SPARE_TEAM_SETTING_TYPE_CHANGE = 3,
		}
		
		/// <summary>
		/// Extends the shared 0 to 3 pattern with LEADER_SELECT at 4 and TEAM_CHANGE at 5. Casting
		/// 4 or 5 to DeniedTeamSettingType or SpareTeamSettingType gives a value with no named
		/// member.
		/// </summary>
		[ProtoContract( Name = @"TeamSettingType" )]
		public enum TeamSettingType
		{
			
			[ProtoEnum( Name = @"TEAM_SETTING_TYPE_NONE", Value = 0 )]
			TEAM_SETTING_TYPE_NONE = 0,
			
			[ProtoEnum( Name = @"TEAM_SETTING_TYPE_ADD", Value = 1 )]
			TEAM_SETTING_TYPE_ADD = 1,
			
			[ProtoEnum( Name = @"TEAM_SETTING_TYPE_DEL", Value = 2 )]
			TEAM_SETTING_TYPE_DEL = 2,
			
			[ProtoEnum( Name = @"TEAM_SETTING_TYPE_CHANGE", Value = 3 )]
			TEAM_SETTING_TYPE_CHANGE = 3,
			
			[ProtoEnum( Name = @"TEAM_SETTING_TYPE_LEADER_SELECT", Value = 4 )]
			TEAM_SETTING_TYPE_LEADER_SELECT = 4,
			
			[ProtoEnum( Name = @"TEAM_SETTING_TYPE_TEAM_CHANGE", Value = 5 )]
			TEAM_SETTING_TYPE_TEAM_CHANGE = 5,
		}
		
		/// <summary>
		/// Values 1 to 4 with no member at 0, so default(WorldBossType) is not a named member.
		/// </summary>
		[ProtoContract( Name = @"WorldBossType" )]
		public enum WorldBossType
		{
			
			[ProtoEnum( Name = @"WORLD_BOSS_DEAD_COUNT", Value = 1 )]
			WORLD_BOSS_DEAD_COUNT = 1,
			
			[ProtoEnum( Name = @"WORLD_BOSS_TIME_LIMIT", Value = 2 )]
			WORLD_BOSS_TIME_LIMIT = 2,
			
			[ProtoEnum( Name = @"WORLD_BOSS_NORMAL", Value = 3 )]
			WORLD_BOSS_NORMAL = 3,
			
			[ProtoEnum( Name = @"WORLD_BOSS", Value = 4 )]
			WORLD_BOSS = 4,
		}
		
	}
}
