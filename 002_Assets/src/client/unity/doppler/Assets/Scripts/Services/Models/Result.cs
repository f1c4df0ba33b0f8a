/*
 * Defines a protobuf-net message type, Result, whose only content is the nested enum Result.tag (a
 * table of numeric result codes) plus the extension storage protobuf-net uses for IExtensible
 * types. The class declares no ProtoMember fields, so an instance writes no fields of its own. Any
 * fields read from a payload are kept through the extension object. Result.tag values are grouped
 * by thousands, with 0, 9998 and 9999 outside those groups. Each member's ProtoEnum Value repeats
 * its C# constant. Members are not declared in numeric order; each code comes from its explicit
 * value, not its position.
 */
using ProtoBuf;

namespace noblesse
{
    /// <summary>
    /// The contract Name sets the message name protobuf-net uses for this type. It matches the
    /// class name only because this string says so: renaming the class leaves the contract name
    /// unchanged unless this string is edited too.
    /// </summary>
    [ProtoContract(Name = @"Result")]
    public class Result : IExtensible
    {
        /// <summary>
        /// Holds the protobuf-net extension data. It stays null until GetExtensionObject is called
        /// with createIfMissing true, so a Result that never needed extension storage carries no
        /// extra object.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Gives protobuf-net the public parameterless constructor it uses to create instances
        /// while deserializing. It sets nothing because the only field is the extension slot, which
        /// starts null.
        /// </summary>
        public Result() { }

        /// <summary>
        /// Implemented explicitly, so this method can be called only through an IExtensible
        /// reference, not through a plain Result variable. protobuf-net reaches it through the
        /// interface when it reads or writes extension data.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the helper can store a newly created extension object
            // in it once and hand back that same object on later calls. With createIfMissing false
            // and nothing stored yet, the result is null.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Nested enum, referred to from outside as Result.tag; its contract Name keeps the
        /// lowercase spelling. The underlying type is int, so (Result.tag)1017 yields
        /// SESSION_EXPIRED and (int)Result.tag.FAILURE gives 9999. Casting a number with no member,
        /// such as 1030, yields an unnamed value for which Enum.IsDefined returns false. Every
        /// value here is distinct. C# would accept a duplicate, but two names would then share one
        /// number and ToString could report either.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"tag")]
        public enum tag
        {
            /// <summary>
            /// SUCCESS is 0, which is also default(Result.tag). A field or variable of this type
            /// that is never assigned therefore reads as SUCCESS, not as a failure code.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
            SUCCESS = 0,
            /// <summary>
            /// FAILURE is declared second but holds 9999, the highest value in the enum.
            /// ERROR_TIME_OUT sits just below it at 9998, declared much further down.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"FAILURE", Value = 9999)]
            FAILURE = 9999,
            /// <summary>
            /// The 1000 block starts here and runs in order through 1026 at VERSION_CHECK_FAIL. Its
            /// last three codes, 1027 to 1029, are declared after the 7000 block, so the whole
            /// block has to be read in both places.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"DB_DATA_NOT_FOUND", Value = 1000)]
            DB_DATA_NOT_FOUND = 1000,
            [global::ProtoBuf.ProtoEnum(Name = @"DB_EMPTY_USER", Value = 1001)]
            DB_EMPTY_USER = 1001,
            [global::ProtoBuf.ProtoEnum(Name = @"DB_EMPTY_SUB_MATERIAL", Value = 1002)]
            DB_EMPTY_SUB_MATERIAL = 1002,
            [global::ProtoBuf.ProtoEnum(Name = @"DB_EMPTY_GUILD", Value = 1003)]
            DB_EMPTY_GUILD = 1003,
            [global::ProtoBuf.ProtoEnum(Name = @"DB_EMPTY_HERO", Value = 1004)]
            DB_EMPTY_HERO = 1004,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_NOT_FOUND", Value = 1005)]
            DATA_NOT_FOUND = 1005,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_HERO_NOT_FOUND", Value = 1006)]
            DATA_HERO_NOT_FOUND = 1006,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_SPARE_NOT_FOUND", Value = 1007)]
            DATA_SPARE_NOT_FOUND = 1007,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_DENIED_NOT_FOUND", Value = 1008)]
            DATA_DENIED_NOT_FOUND = 1008,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_INVALID_TYPE", Value = 1009)]
            DATA_INVALID_TYPE = 1009,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_INVALID_IDX", Value = 1010)]
            DATA_INVALID_IDX = 1010,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_MATERIAL_INVALID_IDX", Value = 1011)]
            DATA_MATERIAL_INVALID_IDX = 1011,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_MATERIAL_COUNT_INVALID", Value = 1012)]
            DATA_MATERIAL_COUNT_INVALID = 1012,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_PROP_INVALID", Value = 1013)]
            DATA_PROP_INVALID = 1013,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_DUPLICATED_IDX", Value = 1014)]
            DATA_DUPLICATED_IDX = 1014,
            [global::ProtoBuf.ProtoEnum(Name = @"DATA_RANGE_OUT", Value = 1015)]
            DATA_RANGE_OUT = 1015,
            [global::ProtoBuf.ProtoEnum(Name = @"NOW_SEASON_NOT_FOUND", Value = 1016)]
            NOW_SEASON_NOT_FOUND = 1016,
            [global::ProtoBuf.ProtoEnum(Name = @"SESSION_EXPIRED", Value = 1017)]
            SESSION_EXPIRED = 1017,
            [global::ProtoBuf.ProtoEnum(Name = @"FIELD_MISSING", Value = 1018)]
            FIELD_MISSING = 1018,
            [global::ProtoBuf.ProtoEnum(Name = @"USER_NOT_FOUND", Value = 1019)]
            USER_NOT_FOUND = 1019,
            [global::ProtoBuf.ProtoEnum(Name = @"USER_BLOCKED", Value = 1020)]
            USER_BLOCKED = 1020,
            [global::ProtoBuf.ProtoEnum(Name = @"USER_WITHDRAW", Value = 1021)]
            USER_WITHDRAW = 1021,
            [global::ProtoBuf.ProtoEnum(Name = @"EXIST_NICKNAME_TOKEN", Value = 1022)]
            EXIST_NICKNAME_TOKEN = 1022,
            [global::ProtoBuf.ProtoEnum(Name = @"USER_INVALID", Value = 1023)]
            USER_INVALID = 1023,
            [global::ProtoBuf.ProtoEnum(Name = @"ITEM_INVALID", Value = 1024)]
            ITEM_INVALID = 1024,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_RESOURCE", Value = 1025)]
            INVALID_RESOURCE = 1025,
            /// <summary>
            /// VERSION_CHECK_FAIL at 1026 is the last in-order member of the 1000 block. Counting
            /// the later entries, 1027 to 1029, the lowest unused number in this block is 1030.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"VERSION_CHECK_FAIL", Value = 1026)]
            VERSION_CHECK_FAIL = 1026,
            /// <summary>
            /// The 2000 block runs in order from 2001 to 2016 with no gaps. Every member in it
            /// except LOW_LEVEL at 2009 has a name ending in _LACK.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"SOUL_FRAGMENT_LACK", Value = 2001)]
            SOUL_FRAGMENT_LACK = 2001,
            [global::ProtoBuf.ProtoEnum(Name = @"POWER_WARFARE_BLASON_LACK", Value = 2002)]
            POWER_WARFARE_BLASON_LACK = 2002,
            [global::ProtoBuf.ProtoEnum(Name = @"ITEM_HIGH_SOUL_FRAGMENT_LACK", Value = 2003)]
            ITEM_HIGH_SOUL_FRAGMENT_LACK = 2003,
            [global::ProtoBuf.ProtoEnum(Name = @"ENERGY_LACK", Value = 2004)]
            ENERGY_LACK = 2004,
            [global::ProtoBuf.ProtoEnum(Name = @"MONEY_LACK", Value = 2005)]
            MONEY_LACK = 2005,
            [global::ProtoBuf.ProtoEnum(Name = @"ITEM_COUNT_LACK", Value = 2006)]
            ITEM_COUNT_LACK = 2006,
            [global::ProtoBuf.ProtoEnum(Name = @"TICKET_LACK", Value = 2007)]
            TICKET_LACK = 2007,
            [global::ProtoBuf.ProtoEnum(Name = @"CASH_LACK", Value = 2008)]
            CASH_LACK = 2008,
            [global::ProtoBuf.ProtoEnum(Name = @"LOW_LEVEL", Value = 2009)]
            LOW_LEVEL = 2009,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_POINT_LACK", Value = 2010)]
            FRIEND_POINT_LACK = 2010,
            [global::ProtoBuf.ProtoEnum(Name = @"MILEAGE_LACK", Value = 2011)]
            MILEAGE_LACK = 2011,
            [global::ProtoBuf.ProtoEnum(Name = @"SKILL_SCROLL_LACK", Value = 2012)]
            SKILL_SCROLL_LACK = 2012,
            [global::ProtoBuf.ProtoEnum(Name = @"HONOR_POINT_LACK", Value = 2013)]
            HONOR_POINT_LACK = 2013,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_COIN_LACK", Value = 2014)]
            GUILD_COIN_LACK = 2014,
            [global::ProtoBuf.ProtoEnum(Name = @"EVENT_COIN_LACK", Value = 2015)]
            EVENT_COIN_LACK = 2015,
            [global::ProtoBuf.ProtoEnum(Name = @"WORLD_COIN_LACK", Value = 2016)]
            WORLD_COIN_LACK = 2016,
            /// <summary>
            /// The 3000 block begins here. From 3001 to 3081 the values follow declaration order,
            /// with two exceptions placed inside the run: MAX_TRANSCENDING_LIMITS at 3099 and
            /// LAST_PLAY_ID_NOT_MATCH at 3082. The codes 3083 to 3088 are declared after the 7000
            /// block.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"PLAYERSKILL_LEVEL_MAX", Value = 3001)]
            PLAYERSKILL_LEVEL_MAX = 3001,
            [global::ProtoBuf.ProtoEnum(Name = @"MAX_ENCHANT", Value = 3002)]
            MAX_ENCHANT = 3002,
            [global::ProtoBuf.ProtoEnum(Name = @"MAX_TRANSCEND", Value = 3003)]
            MAX_TRANSCEND = 3003,
            /// <summary>
            /// 3099 is placed between 3003 and 3004 but is numerically the top of the 3000 block.
            /// The other members of the block stop at 3088, so 3089 to 3098 are unused between
            /// them.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"MAX_TRANSCENDING_LIMITS", Value = 3099)]
            MAX_TRANSCENDING_LIMITS = 3099,
            [global::ProtoBuf.ProtoEnum(Name = @"HERO_GRADE_LACK", Value = 3004)]
            HERO_GRADE_LACK = 3004,
            [global::ProtoBuf.ProtoEnum(Name = @"MAX_BLASON_ENCHANT", Value = 3005)]
            MAX_BLASON_ENCHANT = 3005,
            [global::ProtoBuf.ProtoEnum(Name = @"POWER_WARFARE_MATCHING_TIME", Value = 3006)]
            POWER_WARFARE_MATCHING_TIME = 3006,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_MATER_WITH_DRAW_FAUILED", Value = 3007)]
            GUILD_MATER_WITH_DRAW_FAUILED = 3007,
            [global::ProtoBuf.ProtoEnum(Name = @"EVENT_STAGE_ENTER_OVER", Value = 3008)]
            EVENT_STAGE_ENTER_OVER = 3008,
            [global::ProtoBuf.ProtoEnum(Name = @"DENIED_LIST_ERROR", Value = 3009)]
            DENIED_LIST_ERROR = 3009,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_FEROCIOUS_BATTLE_TEAM", Value = 3010)]
            INVALID_FEROCIOUS_BATTLE_TEAM = 3010,
            [global::ProtoBuf.ProtoEnum(Name = @"EXIST_TEAM_HERO", Value = 3011)]
            EXIST_TEAM_HERO = 3011,
            [global::ProtoBuf.ProtoEnum(Name = @"DELETE_LEADER_ERROR", Value = 3012)]
            DELETE_LEADER_ERROR = 3012,
            [global::ProtoBuf.ProtoEnum(Name = @"TEAM_SLOT_INVALID", Value = 3013)]
            TEAM_SLOT_INVALID = 3013,
            [global::ProtoBuf.ProtoEnum(Name = @"LAST_PLAY_MODE_NOT_MATCH", Value = 3014)]
            LAST_PLAY_MODE_NOT_MATCH = 3014,
            /// <summary>
            /// 3082 is declared between 3014 and 3015, yet numerically it follows WORLDBOSS_CLEAR
            /// at 3081. Sorting the members by value would move it there without changing any
            /// number.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"LAST_PLAY_ID_NOT_MATCH", Value = 3082)]
            LAST_PLAY_ID_NOT_MATCH = 3082,
            /// <summary>
            /// Numbering resumes at 3015 right after the out-of-place 3082 entry and continues in
            /// order to 3081.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"EXIST_TEAM_GROUP", Value = 3015)]
            EXIST_TEAM_GROUP = 3015,
            [global::ProtoBuf.ProtoEnum(Name = @"TEAM_INVALID", Value = 3016)]
            TEAM_INVALID = 3016,
            [global::ProtoBuf.ProtoEnum(Name = @"PREVIOUS_STAGE_ERROR", Value = 3017)]
            PREVIOUS_STAGE_ERROR = 3017,
            [global::ProtoBuf.ProtoEnum(Name = @"ATTACH_TEAM_HERO", Value = 3018)]
            ATTACH_TEAM_HERO = 3018,
            [global::ProtoBuf.ProtoEnum(Name = @"LOCK_ITEM", Value = 3019)]
            LOCK_ITEM = 3019,
            [global::ProtoBuf.ProtoEnum(Name = @"BIRTH_ERROR", Value = 3020)]
            BIRTH_ERROR = 3020,
            [global::ProtoBuf.ProtoEnum(Name = @"GRADE_ERROR", Value = 3021)]
            GRADE_ERROR = 3021,
            [global::ProtoBuf.ProtoEnum(Name = @"LEVEL_ERROR", Value = 3022)]
            LEVEL_ERROR = 3022,
            [global::ProtoBuf.ProtoEnum(Name = @"ENCHANT_ERROR", Value = 3023)]
            ENCHANT_ERROR = 3023,
            [global::ProtoBuf.ProtoEnum(Name = @"MATERIAL_ERROR", Value = 3024)]
            MATERIAL_ERROR = 3024,
            [global::ProtoBuf.ProtoEnum(Name = @"IMPROVE_GROUP_LEVEL_ERROR", Value = 3025)]
            IMPROVE_GROUP_LEVEL_ERROR = 3025,
            [global::ProtoBuf.ProtoEnum(Name = @"EQUIP_SLOT_TYPE_ERROR", Value = 3026)]
            EQUIP_SLOT_TYPE_ERROR = 3026,
            [global::ProtoBuf.ProtoEnum(Name = @"EMPTY_EQUIP_ITEM", Value = 3027)]
            EMPTY_EQUIP_ITEM = 3027,
            [global::ProtoBuf.ProtoEnum(Name = @"INVEN_MAX", Value = 3028)]
            INVEN_MAX = 3028,
            [global::ProtoBuf.ProtoEnum(Name = @"GET_POAST_ITEM_ALL_ERROR", Value = 3029)]
            GET_POAST_ITEM_ALL_ERROR = 3029,
            [global::ProtoBuf.ProtoEnum(Name = @"POST_TYPE_ITEM_ERROR", Value = 3030)]
            POST_TYPE_ITEM_ERROR = 3030,
            [global::ProtoBuf.ProtoEnum(Name = @"END_SECRET_DUNGEON", Value = 3031)]
            END_SECRET_DUNGEON = 3031,
            [global::ProtoBuf.ProtoEnum(Name = @"SECRET_DUNGEON_ID_FAIL", Value = 3032)]
            SECRET_DUNGEON_ID_FAIL = 3032,
            [global::ProtoBuf.ProtoEnum(Name = @"PVP_MATCH_NOT_USER", Value = 3033)]
            PVP_MATCH_NOT_USER = 3033,
            [global::ProtoBuf.ProtoEnum(Name = @"FREE_TIME_ERROR", Value = 3034)]
            FREE_TIME_ERROR = 3034,
            [global::ProtoBuf.ProtoEnum(Name = @"DUPLICATION_REWARD", Value = 3035)]
            DUPLICATION_REWARD = 3035,
            [global::ProtoBuf.ProtoEnum(Name = @"QUEST_ACTION_LACK", Value = 3036)]
            QUEST_ACTION_LACK = 3036,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_COUPON", Value = 3037)]
            INVALID_COUPON = 3037,
            [global::ProtoBuf.ProtoEnum(Name = @"SAME_COUOPN_GROUP", Value = 3038)]
            SAME_COUOPN_GROUP = 3038,
            [global::ProtoBuf.ProtoEnum(Name = @"TUTORIAL_ERROR", Value = 3039)]
            TUTORIAL_ERROR = 3039,
            [global::ProtoBuf.ProtoEnum(Name = @"EXTEND_INVEN_MAX", Value = 3040)]
            EXTEND_INVEN_MAX = 3040,
            [global::ProtoBuf.ProtoEnum(Name = @"STORY_STAR_LACK", Value = 3041)]
            STORY_STAR_LACK = 3041,
            [global::ProtoBuf.ProtoEnum(Name = @"BUY_PACKAGE_ITEM_MAX", Value = 3042)]
            BUY_PACKAGE_ITEM_MAX = 3042,
            [global::ProtoBuf.ProtoEnum(Name = @"EVENT_ATTEND_NOT_OPEN", Value = 3043)]
            EVENT_ATTEND_NOT_OPEN = 3043,
            [global::ProtoBuf.ProtoEnum(Name = @"PREVIOUS_INDEX_ERROR", Value = 3044)]
            PREVIOUS_INDEX_ERROR = 3044,
            [global::ProtoBuf.ProtoEnum(Name = @"ACCESS_TIME_ERROR", Value = 3045)]
            ACCESS_TIME_ERROR = 3045,
            [global::ProtoBuf.ProtoEnum(Name = @"RANK_CALC_TIME", Value = 3046)]
            RANK_CALC_TIME = 3046,
            [global::ProtoBuf.ProtoEnum(Name = @"RAID_TEAM_ADD_ERROR", Value = 3047)]
            RAID_TEAM_ADD_ERROR = 3047,
            [global::ProtoBuf.ProtoEnum(Name = @"RAID_REWARD_ERROR", Value = 3048)]
            RAID_REWARD_ERROR = 3048,
            [global::ProtoBuf.ProtoEnum(Name = @"RAID_TIME_OVER", Value = 3049)]
            RAID_TIME_OVER = 3049,
            [global::ProtoBuf.ProtoEnum(Name = @"COMBINATION_COOL_TIME", Value = 3050)]
            COMBINATION_COOL_TIME = 3050,
            [global::ProtoBuf.ProtoEnum(Name = @"REMODELING_INVALID", Value = 3051)]
            REMODELING_INVALID = 3051,
            [global::ProtoBuf.ProtoEnum(Name = @"HALL_OF_FAME_INVALID", Value = 3052)]
            HALL_OF_FAME_INVALID = 3052,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_ADVENTURE", Value = 3053)]
            INVALID_ADVENTURE = 3053,
            [global::ProtoBuf.ProtoEnum(Name = @"SAME_CHARACTER_GROUP", Value = 3054)]
            SAME_CHARACTER_GROUP = 3054,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_ADVENTURE_CHARACTER_MIN", Value = 3055)]
            INVALID_ADVENTURE_CHARACTER_MIN = 3055,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_ADVENTURE_CHARACTER_MAX", Value = 3056)]
            INVALID_ADVENTURE_CHARACTER_MAX = 3056,
            [global::ProtoBuf.ProtoEnum(Name = @"CHARACTER_ALREADY_ADVENTURE", Value = 3057)]
            CHARACTER_ALREADY_ADVENTURE = 3057,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_ADVENTURE_CHARACTER", Value = 3058)]
            INVALID_ADVENTURE_CHARACTER = 3058,
            [global::ProtoBuf.ProtoEnum(Name = @"SOUL_WEAPON_ITEM_INVALID", Value = 3059)]
            SOUL_WEAPON_ITEM_INVALID = 3059,
            [global::ProtoBuf.ProtoEnum(Name = @"SOUL_WEAPON_SLOT_TYPE_ERROR", Value = 3060)]
            SOUL_WEAPON_SLOT_TYPE_ERROR = 3060,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_POWER_WARFARE_UID", Value = 3061)]
            INVALID_POWER_WARFARE_UID = 3061,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_CHANGE_POWER_WARFARE_UID", Value = 3062)]
            INVALID_CHANGE_POWER_WARFARE_UID = 3062,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_POWER_WARFARE_DATA", Value = 3063)]
            INVALID_POWER_WARFARE_DATA = 3063,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_POWER_WARFARE_TIME", Value = 3064)]
            INVALID_POWER_WARFARE_TIME = 3064,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_POWER_WARFARE_ZONE_NUMBER", Value = 3065)]
            INVALID_POWER_WARFARE_ZONE_NUMBER = 3065,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_POWER_WARFARE_USER_ZONE_DATA", Value = 3066)]
            INVALID_POWER_WARFARE_USER_ZONE_DATA = 3066,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_POWER_WARFARE_ZONE_DATA", Value = 3067)]
            INVALID_POWER_WARFARE_ZONE_DATA = 3067,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_USER_POWER_WARFARE_DATA", Value = 3068)]
            INVALID_USER_POWER_WARFARE_DATA = 3068,
            [global::ProtoBuf.ProtoEnum(Name = @"POWER_WARFARE_SEASON_NOT_FOUND", Value = 3069)]
            POWER_WARFARE_SEASON_NOT_FOUND = 3069,
            [global::ProtoBuf.ProtoEnum(Name = @"EMPTY_SOUL_WEAPON_ITEM", Value = 3070)]
            EMPTY_SOUL_WEAPON_ITEM = 3070,
            [global::ProtoBuf.ProtoEnum(Name = @"CHARACTER_INVALID", Value = 3071)]
            CHARACTER_INVALID = 3071,
            [global::ProtoBuf.ProtoEnum(Name = @"MAX_ENCHANT_NOT", Value = 3072)]
            MAX_ENCHANT_NOT = 3072,
            [global::ProtoBuf.ProtoEnum(Name = @"INVEN_MAX_HERO", Value = 3073)]
            INVEN_MAX_HERO = 3073,
            [global::ProtoBuf.ProtoEnum(Name = @"INVEN_MAX_BLOODSTONE", Value = 3074)]
            INVEN_MAX_BLOODSTONE = 3074,
            [global::ProtoBuf.ProtoEnum(Name = @"INVEN_MAX_SOULWEAPON", Value = 3075)]
            INVEN_MAX_SOULWEAPON = 3075,
            [global::ProtoBuf.ProtoEnum(Name = @"WORLDBOSS_ALREADY_CLEARED", Value = 3076)]
            WORLDBOSS_ALREADY_CLEARED = 3076,
            [global::ProtoBuf.ProtoEnum(Name = @"WORLDBOSS_RECORD_ITEM_INVALID", Value = 3077)]
            WORLDBOSS_RECORD_ITEM_INVALID = 3077,
            [global::ProtoBuf.ProtoEnum(Name = @"WORLDBOSS_INFO_ITEM_INVALID", Value = 3078)]
            WORLDBOSS_INFO_ITEM_INVALID = 3078,
            [global::ProtoBuf.ProtoEnum(Name = @"WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED", Value = 3079)]
            WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED = 3079,
            [global::ProtoBuf.ProtoEnum(Name = @"WORLDBOSS_REWARD_TIME", Value = 3080)]
            WORLDBOSS_REWARD_TIME = 3080,
            /// <summary>
            /// WORLDBOSS_CLEAR at 3081 closes the in-order part of the 3000 block. The next values,
            /// 3082 and then 3083 onward, are declared elsewhere in the enum.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"WORLDBOSS_CLEAR", Value = 3081)]
            WORLDBOSS_CLEAR = 3081,
            /// <summary>
            /// The 4000 block holds 4001 to 4011. 4001 to 4007 follow in order here; then 4011 is
            /// declared before 4008, 4009 and 4010.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"PURCHASE_FAILURE", Value = 4001)]
            PURCHASE_FAILURE = 4001,
            [global::ProtoBuf.ProtoEnum(Name = @"PURCHASE_INVALID_TCD", Value = 4002)]
            PURCHASE_INVALID_TCD = 4002,
            [global::ProtoBuf.ProtoEnum(Name = @"PURCHASE_ERROR_ORDER", Value = 4003)]
            PURCHASE_ERROR_ORDER = 4003,
            [global::ProtoBuf.ProtoEnum(Name = @"PURCHASE_WRONG_SIGN", Value = 4004)]
            PURCHASE_WRONG_SIGN = 4004,
            [global::ProtoBuf.ProtoEnum(Name = @"PURCHASE_NOT_FOUND", Value = 4005)]
            PURCHASE_NOT_FOUND = 4005,
            [global::ProtoBuf.ProtoEnum(Name = @"PURCHASE_ERR_COMPLETE", Value = 4006)]
            PURCHASE_ERR_COMPLETE = 4006,
            [global::ProtoBuf.ProtoEnum(Name = @"PURCHASE_ERR_CONFLICT", Value = 4007)]
            PURCHASE_ERR_CONFLICT = 4007,
            /// <summary>
            /// PURCHASE_LIMIT takes 4011 although it is declared ahead of 4008 to 4010. Every
            /// member states its value explicitly, so this order has no effect on any member's
            /// number.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"PURCHASE_LIMIT", Value = 4011)]
            PURCHASE_LIMIT = 4011,
            /// <summary>
            /// 4008 to 4010 resume the sequence, so every number from 4001 through 4011 is used
            /// with no gap.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"DUPLICATED_PAY_ID", Value = 4008)]
            DUPLICATED_PAY_ID = 4008,
            [global::ProtoBuf.ProtoEnum(Name = @"PMANG_API_ERROR", Value = 4009)]
            PMANG_API_ERROR = 4009,
            [global::ProtoBuf.ProtoEnum(Name = @"SHOP_HOT_DEAL_DAY_ERROR", Value = 4010)]
            SHOP_HOT_DEAL_DAY_ERROR = 4010,
            /// <summary>
            /// The 5000 block splits into two runs: 5001 to 5004 here, then a second run from 5101
            /// starting at EXIST_GUILD_NAME. The numbers 5005 to 5100 are unused.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_MAX_COUNT", Value = 5001)]
            FRIEND_MAX_COUNT = 5001,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_DELETE_MAX", Value = 5002)]
            FRIEND_DELETE_MAX = 5002,
            [global::ProtoBuf.ProtoEnum(Name = @"FIND_FRIEND_FAIL", Value = 5003)]
            FIND_FRIEND_FAIL = 5003,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_SUMMON_TIME_ERROR", Value = 5004)]
            FRIEND_SUMMON_TIME_ERROR = 5004,
            /// <summary>
            /// This run goes in order to 5120 at POWER_WARFARE_TRUCE_TIME, then continues from 5121
            /// to 5124 at the end of the enum.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"EXIST_GUILD_NAME", Value = 5101)]
            EXIST_GUILD_NAME = 5101,
            [global::ProtoBuf.ProtoEnum(Name = @"JOIN_GUILD_INVALID", Value = 5102)]
            JOIN_GUILD_INVALID = 5102,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_GUILD_INFO", Value = 5103)]
            INVALID_GUILD_INFO = 5103,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_MEMBER_MAX", Value = 5104)]
            GUILD_MEMBER_MAX = 5104,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_JOIN_MEMBER", Value = 5105)]
            GUILD_JOIN_MEMBER = 5105,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_CONTENTS_TIME_ERROR", Value = 5106)]
            GUILD_CONTENTS_TIME_ERROR = 5106,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_ATTEND_TIME_ERROR", Value = 5107)]
            GUILD_ATTEND_TIME_ERROR = 5107,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_GRADE_ERROR", Value = 5108)]
            GUILD_GRADE_ERROR = 5108,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_DROP_ERROR_CNT", Value = 5109)]
            GUILD_DROP_ERROR_CNT = 5109,
            [global::ProtoBuf.ProtoEnum(Name = @"DIFFERENT_GUILD", Value = 5110)]
            DIFFERENT_GUILD = 5110,
            [global::ProtoBuf.ProtoEnum(Name = @"RAID_GUILD_MEMBER", Value = 5111)]
            RAID_GUILD_MEMBER = 5111,
            [global::ProtoBuf.ProtoEnum(Name = @"RAID_GUILD_HELPER_ERROR", Value = 5112)]
            RAID_GUILD_HELPER_ERROR = 5112,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_GUILD_BATTLE_POSITION", Value = 5113)]
            INVALID_GUILD_BATTLE_POSITION = 5113,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_BATTLE_TARGET_COMBAT", Value = 5114)]
            GUILD_BATTLE_TARGET_COMBAT = 5114,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_GUILD_BATTLE_RANK", Value = 5115)]
            INVALID_GUILD_BATTLE_RANK = 5115,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_GUILD_BATTLE_TARGET_UID", Value = 5116)]
            INVALID_GUILD_BATTLE_TARGET_UID = 5116,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_GUILD_BATTLE_TEAM", Value = 5117)]
            INVALID_GUILD_BATTLE_TEAM = 5117,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_BATTLE_TARGET_HP_ZERO", Value = 5118)]
            GUILD_BATTLE_TARGET_HP_ZERO = 5118,
            /// <summary>
            /// WORLDBOSS_TIME_OVER sits in the 5100 run at 5119, apart from the other WORLDBOSS
            /// codes at 3076 to 3081. A code's name prefix does not always match the block its
            /// number falls in, so a new code's number cannot be inferred from its name alone.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"WORLDBOSS_TIME_OVER", Value = 5119)]
            WORLDBOSS_TIME_OVER = 5119,
            [global::ProtoBuf.ProtoEnum(Name = @"POWER_WARFARE_TRUCE_TIME", Value = 5120)]
            POWER_WARFARE_TRUCE_TIME = 5120,
            /// <summary>
            /// The 7000 block holds only 7001 to 7004. FRIEND_FULL here is a separate number from
            /// FRIEND_MAX_COUNT at 5001.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_FULL", Value = 7001)]
            FRIEND_FULL = 7001,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_FULL_TARGET", Value = 7002)]
            FRIEND_FULL_TARGET = 7002,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_FULL_TARGET_WAIT", Value = 7003)]
            FRIEND_FULL_TARGET_WAIT = 7003,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_ALREADY", Value = 7004)]
            FRIEND_ALREADY = 7004,
            /// <summary>
            /// From here to the end, members are appended out of block order: 1027 to 1029, then
            /// 9998, then 3083 to 3088, then 5121 to 5124. To find the next unused number for a new
            /// code, scan this tail as well as the in-order runs, which alone would show numbers
            /// here as free.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"ACCOUNT_LINK_IN_PROGRESS", Value = 1027)]
            ACCOUNT_LINK_IN_PROGRESS = 1027,
            [global::ProtoBuf.ProtoEnum(Name = @"FAIL_NETWORK_EXTERNAL_ACCESS", Value = 1028)]
            FAIL_NETWORK_EXTERNAL_ACCESS = 1028,
            [global::ProtoBuf.ProtoEnum(Name = @"ERROR_SERIAL_NUMBER", Value = 1029)]
            ERROR_SERIAL_NUMBER = 1029,
            /// <summary>
            /// ERROR_TIME_OUT at 9998 and FAILURE at 9999 are the only codes above the 7000 block.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"ERROR_TIME_OUT", Value = 9998)]
            ERROR_TIME_OUT = 9998,
            /// <summary>
            /// 3083 to 3088 continue the 3000 block after 3082. Together with 3099, they leave 3089
            /// to 3098 as the unused stretch of that block.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"ALL_CHAR_CLOSED", Value = 3083)]
            ALL_CHAR_CLOSED = 3083,
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_RECEIVED_MILEAGE", Value = 3084)]
            ALREADY_RECEIVED_MILEAGE = 3084,
            [global::ProtoBuf.ProtoEnum(Name = @"ERR_COMBINATION_MAXVALUECHARACTER_COMBINATED", Value = 3085)]
            ERR_COMBINATION_MAXVALUECHARACTER_COMBINATED = 3085,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_REWARD_COUNT", Value = 3086)]
            NOT_ENOUGH_REWARD_COUNT = 3086,
            [global::ProtoBuf.ProtoEnum(Name = @"PVP_NOT_STREAK_BONUS", Value = 3087)]
            PVP_NOT_STREAK_BONUS = 3087,
            [global::ProtoBuf.ProtoEnum(Name = @"WORLD_BOSS_HIIDEN", Value = 3088)]
            WORLD_BOSS_HIIDEN = 3088,
            /// <summary>
            /// 5121 to 5124 continue the 5100 run straight on from 5120, with no gap.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_GUILD_QUIT", Value = 5121)]
            ALREADY_GUILD_QUIT = 5121,
            [global::ProtoBuf.ProtoEnum(Name = @"GARMUN_GRADE_CHANGE_MAX_EXCEED", Value = 5122)]
            GARMUN_GRADE_CHANGE_MAX_EXCEED = 5122,
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_RAID_WAIT_BOSS", Value = 5123)]
            GUILD_RAID_WAIT_BOSS = 5123,
            /// <summary>
            /// This last member has no trailing comma, so appending another member needs a comma
            /// added here. A new member needs its number written twice, in the ProtoEnum Value and
            /// in the constant, with the two kept equal.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"GUILD_RAID_PHASE_IS_OPEN", Value = 5124)]
            GUILD_RAID_PHASE_IS_OPEN = 5124
  }

    }
}
