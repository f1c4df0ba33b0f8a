/*
 * Declares the protobuf-net contracts for the numeric constants of the wire protocol. Server holds
 * the protocol version constant, and Protocol.name lists the identifier number of each request
 * kind. Neither class declares a serialized member. Each keeps only an extension slot, so fields
 * it does not declare survive a read-then-write round trip through protobuf-net. Any field of one
 * of these enum types is written as a plain integer varint, and the Name strings on the attributes
 * set the names that protobuf-net reports for the contract. The code runs no logic; the rules it
 * relies on are that each attribute Value equals its C# constant and that no number repeats.
 */
using ProtoBuf;

namespace noblesse {
  // Server =============================================================
  [ProtoContract(Name = @"Server")]
  public class Server : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Stores fields read from the wire that this class does not declare. It starts null and is
    /// only allocated through the method below, so an instance that never met unknown data keeps no
    /// extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// This is an explicit interface implementation, reachable only through an IExtensible
    /// reference. protobuf-net asks with createIfMissing true when it has unknown fields to keep,
    /// and with false when it only wants whatever already exists.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      // Passing the field by ref lets the helper assign a new extension into it the first time
      // createIfMissing is true. With false and an empty slot, the result is null and the field
      // stays null.
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The enum is nested here only as a holder for the version constant. Because Server declares
    /// no ProtoMember, a serialized Server carries nothing except retained extension data.
    /// </summary>
    [ProtoContract(Name = @"info")]
    public enum info {
      /// <summary>
      /// Worked number: 2019051717 is below Int32.MaxValue (2147483647), so it fits the enum's
      /// default int backing type. As a varint it takes five bytes, because it exceeds 2^28
      /// (268435456). Keep the attribute Value and the C# constant identical when changing it.
      /// </summary>
      [ProtoEnum(Name = @"PROTOCOL_VERSION", Value = 2019051717)]
      PROTOCOL_VERSION = 2019051717,
    }
  }

  // Protocol ===========================================================
  [ProtoContract(Name = @"Protocol")]
  public class Protocol : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This is the same lazily filled extension slot as in Server. Each Protocol instance owns its
    /// own slot, and nothing is shared between the two classes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Behaves exactly like Server's implementation: with true it allocates on first use, and with
    /// false it returns what is stored or null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Only the numbers matter on the wire, so declaration order carries no meaning: 221 is
    /// declared after 414, and 601 after 847. Each attribute Value must equal its constant; a
    /// mismatch would make the wire number differ from the in-memory one. Every value below is
    /// distinct. C# would accept a duplicate silently, so search the whole list before adding a
    /// member.
    /// </summary>
    [ProtoContract(Name = @"name")]
    public enum name {
      // Public Use ---------------------------------------
      [ProtoEnum(Name = @"NONE", Value = 100)]
      NONE = 100,
      /// <summary>
      /// NONE above is 100, so 0 has no name in this enum. default(Protocol.name), and any unset
      /// field of this type, is therefore an unnamed 0 rather than NONE.
      /// </summary>
      [ProtoEnum(Name = @"CHECK_VERSION", Value = 101)]
      CHECK_VERSION = 101,
      [ProtoEnum(Name = @"CHECK_UPDATE", Value = 102)]
      CHECK_UPDATE = 102,
      [ProtoEnum(Name = @"LOGIN_USER", Value = 103)]
      LOGIN_USER = 103,
      [ProtoEnum(Name = @"REGISTER_USER", Value = 104)]
      REGISTER_USER = 104,
      // !- 사용자 정보 조회 -! : Read -------------------------------
      [ProtoEnum(Name = @"GET_USER_INFO", Value = 211)]
      GET_USER_INFO = 211,
      /// <summary>
      /// Values from 100 to 127 encode as one varint byte, and everything from 128 upward takes
      /// two. Worked example: GET_USER_INFO, 211, has low seven bits 0x53, which become 0xD3 with
      /// the continuation bit set, followed by 0x01 for the remaining 211 &gt;&gt; 7.
      /// </summary>
      [ProtoEnum(Name = @"GET_INVENTORY", Value = 212)]
      GET_INVENTORY = 212,
      [ProtoEnum(Name = @"GET_TEAM_LIST", Value = 213)]
      GET_TEAM_LIST = 213,
      // 의상 정보 조회
      [ProtoEnum(Name = @"COSTUME_INFO", Value = 214)]
      COSTUME_INFO = 214,
      // 영혼석
      [ProtoEnum(Name = @"DATA_HERO", Value = 215)]
      DATA_HERO = 215,
      // 용혈석
      [ProtoEnum(Name = @"DATA_BLOODSTONE", Value = 216)]
      DATA_BLOODSTONE = 216,
      // 소혼무기
      [ProtoEnum(Name = @"DATA_SOULWEAPON", Value = 217)]
      DATA_SOULWEAPON = 217,
      // 스킬
      [ProtoEnum(Name = @"DATA_PLAYERSKILL", Value = 218)]
      DATA_PLAYERSKILL = 218,
      // 상점 정보 조회
      [ProtoEnum(Name = @"PURCHASE_LIST", Value = 911)]
      PURCHASE_LIST = 911,
      /// <summary>
      /// The 91x block is declared before the 90x block, which does not matter. The numbers 903 to
      /// 905 and 909 to 910 are unnamed, so casting such an int to Protocol.name gives a value for
      /// which Enum.IsDefined returns false and ToString prints only the digits.
      /// </summary>
      [ProtoEnum(Name = @"PURCHASE_MAKE", Value = 912)]
      PURCHASE_MAKE = 912,
      [ProtoEnum(Name = @"PURCHASE_INFO", Value = 913)]
      PURCHASE_INFO = 913,
      [ProtoEnum(Name = @"PURCHASE_TAKE", Value = 914)]
      PURCHASE_TAKE = 914,
      // 패키지 네트워크
      [ProtoEnum(Name = @"BUY_SHOP", Value = 901)]
      BUY_SHOP = 901,
      [ProtoEnum(Name = @"GET_PACKAGE_INFO", Value = 902)]
      GET_PACKAGE_INFO = 902,
      [ProtoEnum(Name = @"REWARD_PACKAGE_ITEM", Value = 906)]
      REWARD_PACKAGE_ITEM = 906,
      [ProtoEnum(Name = @"PACKAGE_SHOP_LIST", Value = 907)]
      PACKAGE_SHOP_LIST = 907,
      [ProtoEnum(Name = @"PACKAGE_TAKE_LIST", Value = 908)]
      PACKAGE_TAKE_LIST = 908,
      // ! - 일반기능 - !: DB관련 --------------------------
      // 유저 정보
      [ProtoEnum(Name = @"FIND_ACCOUNT_INFO", Value = 401)]
      FIND_ACCOUNT_INFO = 401,
      [ProtoEnum(Name = @"VISIT_USER", Value = 402)]
      VISIT_USER = 402,
      [ProtoEnum(Name = @"PROFILE_MEMO", Value = 403)]
      PROFILE_MEMO = 403,
      [ProtoEnum(Name = @"GET_PROFILE_INFO", Value = 404)]
      GET_PROFILE_INFO = 404,
      [ProtoEnum(Name = @"HALL_OF_FAME", Value = 405)]
      HALL_OF_FAME = 405,         // 명예의 전당

      [ProtoEnum(Name = @"ACCOUNT_LINK", Value = 406)]
      ACCOUNT_LINK = 406,     // 계정연동

      [ProtoEnum(Name = @"WITH_DRAW_USER", Value = 407)]
      WITH_DRAW_USER = 407, // 회원탈퇴

      [ProtoEnum(Name = @"CANCEL_WITH_DRAW_USER", Value = 408)]
      CANCEL_WITH_DRAW_USER = 408, // 회원탈퇴취소

      [ProtoEnum(Name = @"CHECK_GOODS_LIST", Value = 409)]
      CHECK_GOODS_LIST = 409, // 강화보정값 정보 요청

      [ProtoEnum(Name = @"CHANGE_NICK_NAME", Value = 410)]
      CHANGE_NICK_NAME = 410, // 닉네임 변경

      [ProtoEnum(Name = @"ADD_PLAYER_SKILL", Value = 411)]
      ADD_PLAYER_SKILL = 411, // 스킬 습득

      [ProtoEnum(Name = @"CHANGE_PLAYER_SKILL", Value = 412)]
      CHANGE_PLAYER_SKILL = 412, // 스킬구성 변경

      [ProtoEnum(Name = @"INVEN_EXTEND", Value = 413)]
      INVEN_EXTEND = 413, // 인벤토리 확장

      [ProtoEnum(Name = @"PLAYERSKILL_ENHANCE", Value = 414)]
      PLAYERSKILL_ENHANCE = 414, // 스킬 강화
      // 우편함
      [ProtoEnum(Name = @"GET_POST_ITEM", Value = 221)]
      GET_POST_ITEM = 221,
      /// <summary>
      /// These are declared after the 41x account members but numbered 221 to 224, beside the 21x
      /// values. Moving members around in source never changes what is sent.
      /// </summary>
      [ProtoEnum(Name = @"GET_POST_LIST", Value = 222)]
      GET_POST_LIST = 222,
      [ProtoEnum(Name = @"GET_POST_CHOICE_ITEM", Value = 223)]
      GET_POST_CHOICE_ITEM = 223,
      [ProtoEnum(Name = @"GET_POST_IMPROVE_ITEM", Value = 224)]
      GET_POST_IMPROVE_ITEM = 224,
      // 이벤트
      [ProtoEnum(Name = @"GET_EVENT_LIST", Value = 231)]
      GET_EVENT_LIST = 231,
      [ProtoEnum(Name = @"EVENT_LOGIN_ATTEND", Value = 232)]
      EVENT_LOGIN_ATTEND = 232,
      [ProtoEnum(Name = @"EVENT_QUEST_LIST", Value = 233)]
      EVENT_QUEST_LIST = 233,
      [ProtoEnum(Name = @"EVENT_QUEST_REWARD", Value = 234)]
      EVENT_QUEST_REWARD = 234,
      // 미션 관련
      [ProtoEnum(Name = @"GET_QUEST_LIST", Value = 241)]
      GET_QUEST_LIST = 241,
      [ProtoEnum(Name = @"QUEST_REWARD", Value = 242)]
      QUEST_REWARD = 242,
      [ProtoEnum(Name = @"ACCESS_REWARD", Value = 243)]
      ACCESS_REWARD = 243,
      [ProtoEnum(Name = @"ATTEND_REWARD", Value = 244)]
      ATTEND_REWARD = 244,
      [ProtoEnum(Name = @"PUSH_ITEM_REWARD", Value = 245)]
      PUSH_ITEM_REWARD = 245,
      // 도감
      [ProtoEnum(Name = @"COLLECTION_LIST", Value = 251)]
      COLLECTION_LIST = 251,
      [ProtoEnum(Name = @"COLLECTION_REWARD", Value = 252)]
      COLLECTION_REWARD = 252,
      [ProtoEnum(Name = @"SET_COLLECTION", Value = 253)]
      SET_COLLECTION = 253,
      // 친구
      [ProtoEnum(Name = @"GET_FRIEND_LIST", Value = 271)]
      GET_FRIEND_LIST = 271,
      [ProtoEnum(Name = @"FIND_FRIEND_NAME", Value = 272)]
      FIND_FRIEND_NAME = 272,
      [ProtoEnum(Name = @"FRIEND_COMMAND", Value = 273)]
      FRIEND_COMMAND = 273,
      [ProtoEnum(Name = @"SEND_FRIEND_POINT", Value = 274)]
      SEND_FRIEND_POINT = 274,
      [ProtoEnum(Name = @"GET_LAST_LOGIN_UPDATE", Value = 275)]
      GET_LAST_LOGIN_UPDATE = 275,
      
      // !- 영웅 성장 -! : Update -------------------------------
      [ProtoEnum(Name = @"HERO_COMPOSE", Value = 301)]
      HERO_COMPOSE = 301,
      [ProtoEnum(Name = @"HERO_ENCHANT", Value = 302)]
      HERO_ENCHANT = 302,
      [ProtoEnum(Name = @"HERO_EVOLUTION", Value = 303)]
      HERO_EVOLUTION = 303,
      [ProtoEnum(Name = @"HERO_REMODELING", Value = 304)]
      HERO_REMODELING = 304,
      [ProtoEnum(Name = @"HERO_SKILL_ENCHANT", Value = 305)]
      HERO_SKILL_ENCHANT = 305,
      [ProtoEnum(Name = @"HERO_TRANSCEND", Value = 306)]
      HERO_TRANSCEND = 306,
      [ProtoEnum(Name = @"HERO_WAKE", Value = 307)]
      HERO_WAKE = 307,
      [ProtoEnum(Name = @"TEAM_SETTING", Value = 308)]
      TEAM_SETTING = 308,
      [ProtoEnum(Name = @"DELETE_TEAM_ALL", Value = 309)]
      DELETE_TEAM_ALL = 309,
      [ProtoEnum(Name = @"REMODELING_CHANGE", Value = 310)]
      REMODELING_CHANGE = 310,
      /// <summary>
      /// The 30x and 31x run skips 311, jumping from 310 to 312, and skips 320, jumping from 319 to
      /// 321. Both numbers are free and carry no name.
      /// </summary>
      [ProtoEnum(Name = @"TRANSCENDING_LIMITS", Value = 312)]
      TRANSCENDING_LIMITS = 312,
      [ProtoEnum(Name = @"COMBINATION_HERO", Value = 313)]
      COMBINATION_HERO = 313,
      [ProtoEnum(Name = @"COMBINATION_LIST", Value = 314)]
      COMBINATION_LIST = 314,
      // 의상 
      [ProtoEnum(Name = @"COSTUME_WEAR", Value = 315)]
      COSTUME_WEAR = 315,
      [ProtoEnum(Name = @"SET_HERO_COSTUME", Value = 316)]
      SET_HERO_COSTUME = 316,
      // 영웅 각인
      [ProtoEnum(Name = @"HERO_BLASON_ENCHANT", Value = 317)]
      HERO_BLASON_ENCHANT = 317,
      // 유물 
      [ProtoEnum(Name = @"SPARE_CHAR_SETTING", Value = 318)]
      SPARE_CHAR_SETTING = 318,
      [ProtoEnum(Name = @"DENIED_CHAR_SETTING", Value = 319)]
      DENIED_CHAR_SETTING = 319,
      // (보석, 피스) : Update -------------------------------
      [ProtoEnum(Name = @"ITEM_LOCK", Value = 321)]
      ITEM_LOCK = 321,
      [ProtoEnum(Name = @"SELL_ITEM", Value = 322)]
      SELL_ITEM = 322,
      [ProtoEnum(Name = @"CHARACTER_DECOMPOSITION", Value = 323)]
      CHARACTER_DECOMPOSITION = 323,
      // 소혼 무기
      [ProtoEnum(Name = @"EQUIP_ITEM", Value = 331)]
      EQUIP_ITEM = 331,
      [ProtoEnum(Name = @"ENCHANT_EQUIP_ITEM", Value = 332)]
      ENCHANT_EQUIP_ITEM = 332,
      [ProtoEnum(Name = @"EQUIP_ENCHANT_MAIN", Value = 333)]
      EQUIP_ENCHANT_MAIN = 333,
      [ProtoEnum(Name = @"EQUIP_OPTION_CHANGE", Value = 334)]
      EQUIP_OPTION_CHANGE = 334,
      [ProtoEnum(Name = @"EVOLUTION_EQUIP_ITEM", Value = 335)]
      EVOLUTION_EQUIP_ITEM = 335,
      [ProtoEnum(Name = @"UPGRADE_SOUL_WEAPON", Value = 336)]
      UPGRADE_SOUL_WEAPON = 336,
      [ProtoEnum(Name = @"COMPOSE_SOUL_WEAPON", Value = 337)]
      COMPOSE_SOUL_WEAPON = 337,
      [ProtoEnum(Name = @"CONVERT_HERO_STONE", Value = 338)]
      CONVERT_HERO_STONE = 338,
      [ProtoEnum(Name = @"EQUIP_ITEM_ALL_RELEASE", Value = 339)]
      EQUIP_ITEM_ALL_RELEASE = 339,

      /// <summary>
      /// USE_COUPON and USE_FRIEND_SUMMON, at 551 and 552, are the only members in the 5xx range.
      /// </summary>
      [ProtoEnum(Name = @"USE_COUPON", Value = 551)]
      USE_COUPON = 551,

      // 우정 소환
      [ProtoEnum(Name = @"USE_FRIEND_SUMMON", Value = 552)]
      USE_FRIEND_SUMMON = 552,

      // !- 스테이지 진행 관리 -! : Update ----------------
      // 튜토리얼 관련
      [ProtoEnum(Name = @"TUTORIAL_STAGE_START", Value = 611)]
      TUTORIAL_STAGE_START = 611,
      /// <summary>
      /// Every member whose name contains START has its matching END exactly one higher: 611/612
      /// here, then 621/622, 631/632, 641/642 and on through 861/862, 601/602, 681/682, 691/692,
      /// 471/472, 432/433 and 422/423. Nothing in the enum enforces this pairing, so a new
      /// start/end pair has to keep it by hand.
      /// </summary>
      [ProtoEnum(Name = @"TUTORIAL_STAGE_END", Value = 612)]
      TUTORIAL_STAGE_END = 612,
      [ProtoEnum(Name = @"SET_TUTORIAL_LV", Value = 613)]
      SET_TUTORIAL_LV = 613,
      // 일반 스테이지
      [ProtoEnum(Name = @"START_STORY_STAGE", Value = 621)]
      START_STORY_STAGE = 621,
      [ProtoEnum(Name = @"END_STORY_STAGE", Value = 622)]
      END_STORY_STAGE = 622,
      [ProtoEnum(Name = @"CLEAR_STAGE_LIST", Value = 623)]
      CLEAR_STAGE_LIST = 623,
      [ProtoEnum(Name = @"STORY_STAR_REWARD", Value = 624)]
      STORY_STAR_REWARD = 624,
      // 일일 던전
      [ProtoEnum(Name = @"START_DAILY_DUNGEON", Value = 631)]
      START_DAILY_DUNGEON = 631,
      [ProtoEnum(Name = @"END_DAILY_DUNGEON", Value = 632)]
      END_DAILY_DUNGEON = 632,
      // 웨이브 던전
      [ProtoEnum(Name = @"START_WAVE_DUNGEON", Value = 641)]
      START_WAVE_DUNGEON = 641,
      [ProtoEnum(Name = @"END_WAVE_DUNGEON", Value = 642)]
      END_WAVE_DUNGEON = 642,
      [ProtoEnum(Name = @"WAKE_CHANGE", Value = 643)]
      WAKE_CHANGE = 643,
      [ProtoEnum(Name = @"WAVE_DUNGEON_INFO", Value = 644)]
      WAVE_DUNGEON_INFO = 644,
      [ProtoEnum(Name = @"WAVE_DUNGEON_SAVE", Value = 645)]
      WAVE_DUNGEON_SAVE = 645,
      [ProtoEnum(Name = @"WAVE_GUAGE_REWARD", Value = 646)]
      WAVE_GUAGE_REWARD = 646,
      [ProtoEnum(Name = @"WAVE_RANK_REWARD", Value = 647)]
      WAVE_RANK_REWARD = 647,
      [ProtoEnum(Name = @"WAVE_RANKING_LIST", Value = 648)]
      WAVE_RANKING_LIST = 648,
      // 도전의 탑
      [ProtoEnum(Name = @"START_TOWER_DUNGEON", Value = 651)]
      START_TOWER_DUNGEON = 651,
      [ProtoEnum(Name = @"END_TOWER_DUNGEON", Value = 652)]
      END_TOWER_DUNGEON = 652,
      // 숨겨진 던전
      [ProtoEnum(Name = @"START_SECRET_DUNGEON", Value = 661)]
      START_SECRET_DUNGEON = 661,
      [ProtoEnum(Name = @"END_SECRET_DUNGEON", Value = 662)]
      END_SECRET_DUNGEON = 662,
      [ProtoEnum(Name = @"SECRET_DUNGEON_LIST", Value = 663)]
      SECRET_DUNGEON_LIST = 663,
      // 콜로세움
      [ProtoEnum(Name = @"START_PVP", Value = 671)]
      START_PVP = 671,
      [ProtoEnum(Name = @"END_PVP", Value = 672)]
      END_PVP = 672,
      [ProtoEnum(Name = @"GET_PVP_INFO", Value = 673)]
      GET_PVP_INFO = 673,
      [ProtoEnum(Name = @"GET_PVP_LIST", Value = 674)]
      GET_PVP_LIST = 674,
      [ProtoEnum(Name = @"PVP_GUAGE_REWARD", Value = 675)]
      PVP_GUAGE_REWARD = 675,
      [ProtoEnum(Name = @"PVP_RANK_REWARD", Value = 676)]
      PVP_RANK_REWARD = 676,
      [ProtoEnum(Name = @"PVP_RECORD", Value = 677)]
      PVP_RECORD = 677,
      [ProtoEnum(Name = @"FRIEND_SHIP_FIGHT", Value = 678)]
      FRIEND_SHIP_FIGHT = 678,

      // ! - 길드 - !: DB 관련 ----------------------------
      [ProtoEnum(Name = @"CREATE_GUILD", Value = 811)]
      CREATE_GUILD = 811,
      [ProtoEnum(Name = @"GET_GUILD_INFO", Value = 812)]
      GET_GUILD_INFO = 812,
      [ProtoEnum(Name = @"GET_GUILD_MEMBER", Value = 813)]
      GET_GUILD_MEMBER = 813,
      [ProtoEnum(Name = @"CHECK_JOIN_GUILD", Value = 814)]
      CHECK_JOIN_GUILD = 814,
      [ProtoEnum(Name = @"FIND_GUILD_INFO", Value = 815)]
      FIND_GUILD_INFO = 815,

      /// <summary>
      /// The guild numbers jump from 815 to 821 and from 839 to 851, and the 851 to 858 and 861 to
      /// 863 blocks follow without overlap. The unnamed numbers in those gaps stay available.
      /// </summary>
      [ProtoEnum(Name = @"GUILD_ACCEPT", Value = 821)]
      GUILD_ACCEPT = 821,
      [ProtoEnum(Name = @"GUILD_ATTEND", Value = 822)]
      GUILD_ATTEND = 822,
      [ProtoEnum(Name = @"GUILD_CHANGE_GRADE", Value = 823)]
      GUILD_CHANGE_GRADE = 823,
      [ProtoEnum(Name = @"GUILD_DETAIL_INFO", Value = 824)]
      GUILD_DETAIL_INFO = 824,
      [ProtoEnum(Name = @"GUILD_EDIT_JOIN_OPTION", Value = 825)]
      GUILD_EDIT_JOIN_OPTION = 825,
      [ProtoEnum(Name = @"GUILD_EMBLEM_CHANGE", Value = 826)]
      GUILD_EMBLEM_CHANGE = 826,
      [ProtoEnum(Name = @"GUILD_JOIN", Value = 827)]
      GUILD_JOIN = 827,
      [ProtoEnum(Name = @"GUILD_LIST", Value = 828)]
      GUILD_LIST = 828,
      [ProtoEnum(Name = @"GUILD_MASTER_CHANGE", Value = 829)]
      GUILD_MASTER_CHANGE = 829,
      [ProtoEnum(Name = @"GUILD_MSG_EDIT", Value = 830)]
      GUILD_MSG_EDIT = 830,
      [ProtoEnum(Name = @"GUILD_NAME_CHANGE", Value = 831)]
      GUILD_NAME_CHANGE = 831,
      [ProtoEnum(Name = @"GUILD_NAME_CHECK", Value = 832)]
      GUILD_NAME_CHECK = 832,
      [ProtoEnum(Name = @"GUILD_NEWS_LIST", Value = 833)]
      GUILD_NEWS_LIST = 833,
      [ProtoEnum(Name = @"GUILD_NOTIFY_EDIT", Value = 834)]
      GUILD_NOTIFY_EDIT = 834,
      [ProtoEnum(Name = @"GUILD_WAIT_CANCEL", Value = 835)]
      GUILD_WAIT_CANCEL = 835,
      [ProtoEnum(Name = @"GUILD_WITH_DRAW", Value = 836)]
      GUILD_WITH_DRAW = 836,
      [ProtoEnum(Name = @"GUILD_MEMBER_KICK", Value = 837)]
      GUILD_MEMBER_KICK = 837,
      [ProtoEnum(Name = @"GUILD_MEMBER_MSG_EDIT", Value = 838)]
      GUILD_MEMBER_MSG_EDIT = 838,
      [ProtoEnum(Name = @"GUILD_MEMBER_RAID_INFO", Value = 839)]
      GUILD_MEMBER_RAID_INFO = 839,
      [ProtoEnum(Name = @"GUILD_BATTLE_ENTER", Value = 851)]
      GUILD_BATTLE_ENTER = 851,
      [ProtoEnum(Name = @"GUILD_BATTLE_END", Value = 852)]
      GUILD_BATTLE_END = 852,
      [ProtoEnum(Name = @"GUILD_BATTLE_INFO", Value = 853)]
      GUILD_BATTLE_INFO = 853,
      [ProtoEnum(Name = @"GUILD_BATTLE_RANK", Value = 854)]
      GUILD_BATTLE_RANK = 854,
      [ProtoEnum(Name = @"GUILD_BATTLE_LOG", Value = 855)]
      GUILD_BATTLE_LOG = 855,
      [ProtoEnum(Name = @"GUILD_BATTLE_DAILY_LOG", Value = 856)]
      GUILD_BATTLE_DAILY_LOG = 856,
      [ProtoEnum(Name = @"GET_GUILD_BATTLE_POSITION", Value = 857)]
      GET_GUILD_BATTLE_POSITION = 857,
      [ProtoEnum(Name = @"SAVE_GUILD_BATTLE_POSITION", Value = 858)]
      SAVE_GUILD_BATTLE_POSITION = 858,
      [ProtoEnum(Name = @"GUILD_BATTLE_MEMBER_COMBAT_START", Value = 861)]
      GUILD_BATTLE_MEMBER_COMBAT_START = 861,
      [ProtoEnum(Name = @"GUILD_BATTLE_MEMBER_COMBAT_END", Value = 862)]
      GUILD_BATTLE_MEMBER_COMBAT_END = 862,
      [ProtoEnum(Name = @"GUILD_BATTLE_MEMBER_COMBAT_INFO", Value = 863)]
      GUILD_BATTLE_MEMBER_COMBAT_INFO = 863,
      // 길드 레이드
      [ProtoEnum(Name = @"GUILD_RAID_START", Value = 841)]
      GUILD_RAID_START = 841,
      /// <summary>
      /// The raid block, 841 to 847, is declared after 863 but fills the gap between 839 and 851
      /// exactly, without touching either neighbour.
      /// </summary>
      [ProtoEnum(Name = @"GUILD_RAID_END", Value = 842)]
      GUILD_RAID_END = 842,
      [ProtoEnum(Name = @"GUILD_RAID_DAMAGE_RANK", Value = 843)]
      GUILD_RAID_DAMAGE_RANK = 843,
      [ProtoEnum(Name = @"GUILD_RAID_HERO_ADD", Value = 844)]
      GUILD_RAID_HERO_ADD = 844,
      [ProtoEnum(Name = @"GUILD_RAID_HERO_REWARD", Value = 845)]
      GUILD_RAID_HERO_REWARD = 845,
      [ProtoEnum(Name = @"GUILD_RAID_INFO", Value = 846)]
      GUILD_RAID_INFO = 846,
      [ProtoEnum(Name = @"GUILD_RAID_RANK", Value = 847)]
      GUILD_RAID_RANK = 847,

      // 노블 스태미너
      [ProtoEnum(Name = @"STAMINA_BATTLE_START", Value = 601)]
      STAMINA_BATTLE_START = 601,
      /// <summary>
      /// The 60x stamina block shares its hundreds digit with the 61x to 69x stage and battle modes
      /// and is declared after the guild block. Its numbers 601 to 605 collide with none of them.
      /// </summary>
      [ProtoEnum(Name = @"STAMINA_BATTLE_END", Value = 602)]
      STAMINA_BATTLE_END = 602,
      [ProtoEnum(Name = @"STAMINA_BATTLE_INFO", Value = 603)]
      STAMINA_BATTLE_INFO = 603,
      [ProtoEnum(Name = @"STAMINA_BATTLE_RANK", Value = 604)]
      STAMINA_BATTLE_RANK = 604,
      [ProtoEnum(Name = @"STAMINA_BATTLE_REMATCH", Value = 605)]
      STAMINA_BATTLE_REMATCH = 605,

      // 투기장
      [ProtoEnum(Name = @"FEROCIOUS_BATTLEFIELD_START", Value = 681)]
      FEROCIOUS_BATTLEFIELD_START = 681,
      [ProtoEnum(Name = @"FEROCIOUS_BATTLEFIELD_END", Value = 682)]
      FEROCIOUS_BATTLEFIELD_END = 682,
      [ProtoEnum(Name = @"FEROCIOUS_BATTLEFIELD_INFO", Value = 683)]
      FEROCIOUS_BATTLEFIELD_INFO = 683,
      [ProtoEnum(Name = @"FEROCIOUS_BATTLEFIELD_RANK", Value = 684)]
      FEROCIOUS_BATTLEFIELD_RANK = 684,
      [ProtoEnum(Name = @"FEROCIOUS_BATTLEFIELD_TICKET", Value = 685)]
      FEROCIOUS_BATTLEFIELD_TICKET = 685,
      [ProtoEnum(Name = @"FEROCIOUS_BATTLEFIELD_SEASON_RANK", Value = 686)]
      FEROCIOUS_BATTLEFIELD_SEASON_RANK = 686,

      // 전력전
      [ProtoEnum(Name = @"POWER_WARFARE_COMBAT_START", Value = 691)]
      POWER_WARFARE_COMBAT_START = 691,
      [ProtoEnum(Name = @"POWER_WARFARE_COMBAT_END", Value = 692)]
      POWER_WARFARE_COMBAT_END = 692,
      [ProtoEnum(Name = @"CHOICE_OF_POWER_WARFARE", Value = 693)]
      CHOICE_OF_POWER_WARFARE = 693,
      [ProtoEnum(Name = @"POWER_WARFARE_INFO", Value = 694)]
      POWER_WARFARE_INFO = 694,
      [ProtoEnum(Name = @"POWER_WARFARE_RANK", Value = 695)]
      POWER_WARFARE_RANK = 695,
      [ProtoEnum(Name = @"POWER_WARFARE_ZONE_INFO", Value = 696)]
      POWER_WARFARE_ZONE_INFO = 696,

      /// <summary>
      /// ADVENTURE (471 to 473) and WORLDBOSS (431 to 435) sit in the 4xx range beside the account
      /// members 401 to 414 and the event stage values 421 to 423, and none of these numbers
      /// coincide.
      /// </summary>
      [ProtoEnum(Name = @"ADVENTURE_START", Value = 471)]
      ADVENTURE_START = 471,
      [ProtoEnum(Name = @"ADVENTURE_END", Value = 472)]
      ADVENTURE_END = 472,
      [ProtoEnum(Name = @"ADVENTURE_INFO", Value = 473)]
      ADVENTURE_INFO = 473,

      [ProtoEnum(Name = @"WORLDBOSS_INFO", Value = 431)]
      WORLDBOSS_INFO = 431,
      [ProtoEnum(Name = @"WORLDBOSS_COMBAT_START", Value = 432)]
      WORLDBOSS_COMBAT_START = 432,
      [ProtoEnum(Name = @"WORLDBOSS_COMBAT_END", Value = 433)]
      WORLDBOSS_COMBAT_END = 433,
      [ProtoEnum(Name = @"WORLDBOSS_RANK", Value = 434)]
      WORLDBOSS_RANK = 434,
      [ProtoEnum(Name = @"WORLDBOSS_HERO_USED_TIME", Value = 435)]
      WORLDBOSS_HERO_USED_TIME = 435,

      // ! - 시간제 이벤트 - !: DB 관련 ------------------
      [ProtoEnum(Name = @"EVENT_STAGE_INFO", Value = 421)]
      EVENT_STAGE_INFO = 421,
      /// <summary>
      /// EVENT_STAGE_INFO, 421, sits just below this start/end pair. EVENT_STAGE_END is the last
      /// member declared. A new member may go anywhere in source, as long as its number is unused
      /// and its attribute Value matches.
      /// </summary>
      [ProtoEnum(Name = @"EVENT_STAGE_START", Value = 422)]
      EVENT_STAGE_START = 422,
      [ProtoEnum(Name = @"EVENT_STAGE_END", Value = 423)]
      EVENT_STAGE_END = 423,
    }
  }
}
