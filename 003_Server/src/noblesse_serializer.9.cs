public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
  private static void Write(noblesse.Result an_instance, ProtoBuf.ProtoWriter writer)
  {
    if ((object) ((object) an_instance).GetType() != (object) typeof (noblesse.Result))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Result), ((object) an_instance).GetType());
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) an_instance, writer);
  }

  private static noblesse.Result Read(noblesse.Result an_instance, ProtoBuf.ProtoReader reader)
  {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      if (an_instance == null)
      {
        noblesse.Result result = new noblesse.Result();
        ProtoBuf.ProtoReader.NoteObject((object) result, reader);
        an_instance = result;
      }
      reader.AppendExtensionData((ProtoBuf.IExtensible) an_instance);
    }
    if (an_instance == null)
    {
      noblesse.Result result = new noblesse.Result();
      ProtoBuf.ProtoReader.NoteObject((object) result, reader);
      an_instance = result;
    }
    return an_instance;
  }

  private static void Write(noblesse.Result.tag enum_instance, ProtoBuf.ProtoWriter writer)
  {
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    if (enum_instance == noblesse.Result.tag.NONE)
      ProtoBuf.ProtoWriter.WriteInt32(0, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ELOG_READ_ONLY_FILE)
      ProtoBuf.ProtoWriter.WriteInt32(9999, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SESSION_NOT_LOGIN)
      ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SESSION_RELOGIN_REQUIRED)
      ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SESSION_ALREADY_EXIST)
      ProtoBuf.ProtoWriter.WriteInt32(1002, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SESSION_OLD_VERSION_CLIENT)
      ProtoBuf.ProtoWriter.WriteInt32(1003, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SESSION_BAD_VERSION_CLIENT)
      ProtoBuf.ProtoWriter.WriteInt32(1004, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SESSION_BLOCKED_USER_DETECTED)
      ProtoBuf.ProtoWriter.WriteInt32(1005, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_TERMINATED_BY_ADMIN)
      ProtoBuf.ProtoWriter.WriteInt32(1006, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SESSION_NOT_ALLOW_SESSION_SHIFT)
      ProtoBuf.ProtoWriter.WriteInt32(1007, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SET_GUEST_CHAR_EMBLEM)
      ProtoBuf.ProtoWriter.WriteInt32(1008, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SET_NEW_CHAR_JP)
      ProtoBuf.ProtoWriter.WriteInt32(1009, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_NOT_AUTHORIZED)
      ProtoBuf.ProtoWriter.WriteInt32(1010, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_NOT_VALIDATED)
      ProtoBuf.ProtoWriter.WriteInt32(1011, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ALREADY_API)
      ProtoBuf.ProtoWriter.WriteInt32(1012, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SQL)
      ProtoBuf.ProtoWriter.WriteInt32(1013, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_NUM)
      ProtoBuf.ProtoWriter.WriteInt32(1014, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_JSON_PARSE)
      ProtoBuf.ProtoWriter.WriteInt32(1015, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_INVALID_INPUT_PARAM)
      ProtoBuf.ProtoWriter.WriteInt32(1016, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_INVALID_BASE64)
      ProtoBuf.ProtoWriter.WriteInt32(1017, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_INVALID_DATA_STRUCTURE)
      ProtoBuf.ProtoWriter.WriteInt32(1018, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_INVALID_PATH)
      ProtoBuf.ProtoWriter.WriteInt32(1019, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CHARACTER_IS_NOT_REGISTERED)
      ProtoBuf.ProtoWriter.WriteInt32(1020, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_FORCE_SHUTDOWN_REQUESTED)
      ProtoBuf.ProtoWriter.WriteInt32(1021, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SERVER_MAINTENANCE)
      ProtoBuf.ProtoWriter.WriteInt32(1022, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SPECIAL_LOCK)
      ProtoBuf.ProtoWriter.WriteInt32(1023, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_DEVELOPMENT)
      ProtoBuf.ProtoWriter.WriteInt32(1024, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_DEVELOPMENT_FOR_SPECIAL)
      ProtoBuf.ProtoWriter.WriteInt32(1025, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_DEVELOPMENT_FOR_SHOP)
      ProtoBuf.ProtoWriter.WriteInt32(1026, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CHARACTER_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(2001, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CHARACTER_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(2002, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ITEM_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(2003, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ITEM_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(2004, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SKILL_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(2005, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SKILL_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(2006, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_MARKET_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(2007, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_MARKET_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(2008, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_REWARD_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(2009, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_REWARD_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(2010, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_GUILD_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(2011, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_GUILD_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(2012, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUCTION_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(2013, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUCTION_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(2014, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_GUIDE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(2015, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_COMBATSTATS_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(2016, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SHOP_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(3001, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SHOP_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3002, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SHOP_INVALID_COUPON)
      ProtoBuf.ProtoWriter.WriteInt32(3003, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SHOP_INVALID_RECEIPT)
      ProtoBuf.ProtoWriter.WriteInt32(3099, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SHOP_PACKAGE_LIMIT)
      ProtoBuf.ProtoWriter.WriteInt32(3004, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PROMO_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(3005, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PROMO_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3006, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CASH_TAIYI_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3007, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CASH_KONGMING_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3008, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CASH_XUANYUAN_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3009, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CUSTOM_CHARACTER_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3010, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CUSTOM_CHARACTER_CHANGE)
      ProtoBuf.ProtoWriter.WriteInt32(3011, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CUSTOM_CHARACTER_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3012, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_RANKING_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3013, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_RANKING_ABUSING)
      ProtoBuf.ProtoWriter.WriteInt32(3014, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_RANKING_SEASON_NOT_EXIST)
      ProtoBuf.ProtoWriter.WriteInt32(3082, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PAY_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3015, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_MAIL_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3016, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_GUILD_CAFE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3017, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CHAT_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3018, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_COMPENSATION_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3019, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_KUNAI_BATTLE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3020, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SONGYEON_BATTLE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3021, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ABUSING_CHAT_SPAM)
      ProtoBuf.ProtoWriter.WriteInt32(3022, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ABUSING_INCORRECT_INFO)
      ProtoBuf.ProtoWriter.WriteInt32(3023, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CINEMA_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3024, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_DECK_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3025, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SCENARIO_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(3026, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SPOT_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3027, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_FCMINFO_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3028, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PVP_BATTLE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3029, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SPECIAL_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(3030, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SPECIAL_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3031, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_BLESSING_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3032, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PROMO_MOVIE_REDUCE)
      ProtoBuf.ProtoWriter.WriteInt32(3033, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SAMSARANM_CHECK_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3034, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ACH_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3035, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PVP_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3036, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_TRAIN_FEVER_TIME)
      ProtoBuf.ProtoWriter.WriteInt32(3037, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SHANGRI_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3038, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_KINGDOM_BAD_QUALITY)
      ProtoBuf.ProtoWriter.WriteInt32(3039, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_BOSSRAID_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3040, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_EC_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3041, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_DAILY_MISSION_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3042, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_FMK_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3043, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PAYMENT_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3044, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_INVALID_RESURRECT)
      ProtoBuf.ProtoWriter.WriteInt32(3045, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PAYREPORT_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3046, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_REINFORCEMENT_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3047, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_EVENT_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3048, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_POLLINATOR_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3049, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_COMPANION_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3050, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_DD_BATTLE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3051, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_FEVER_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3052, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_COOL_TIME)
      ProtoBuf.ProtoWriter.WriteInt32(3053, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SHOP_ALL_PACK_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3054, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_MAX_TURN)
      ProtoBuf.ProtoWriter.WriteInt32(3055, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUTH_INPUTOVER)
      ProtoBuf.ProtoWriter.WriteInt32(3056, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUTH_INPUTWRONG)
      ProtoBuf.ProtoWriter.WriteInt32(3057, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUTH_COUNTOVER)
      ProtoBuf.ProtoWriter.WriteInt32(3058, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUTH_LOCKEXPIRED)
      ProtoBuf.ProtoWriter.WriteInt32(3059, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUTH_LOCKED)
      ProtoBuf.ProtoWriter.WriteInt32(3060, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_NO_DEVICE)
      ProtoBuf.ProtoWriter.WriteInt32(3061, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUTH_KICKED)
      ProtoBuf.ProtoWriter.WriteInt32(3062, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUTH_TIMEOUT)
      ProtoBuf.ProtoWriter.WriteInt32(3063, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_AUTH_UNSATISFY)
      ProtoBuf.ProtoWriter.WriteInt32(3064, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_KFC_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3065, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_UNKNOWN_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3066, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SZPROMOTION_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3067, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_DOCTORAL_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3068, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WEEKLY_MISSION_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3069, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PRE_SELECT_POINTROOM)
      ProtoBuf.ProtoWriter.WriteInt32(3070, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SHOP_PV_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3071, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_HARVEST_MEDIUM_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3072, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_STACKABLE_EVENT_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3073, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_GI_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3074, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_COMMUNITY_BOARD_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3075, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CHARACTER_STAR_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3076, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_REROLL_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3077, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_BP_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3078, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_HLA_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(3079, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_LOGIN_MAINTENANCE)
      ProtoBuf.ProtoWriter.WriteInt32(3080, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_UPDATE_EXPIRED)
      ProtoBuf.ProtoWriter.WriteInt32(3081, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(4001, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_INACTIVE)
      ProtoBuf.ProtoWriter.WriteInt32(4002, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_SQL)
      ProtoBuf.ProtoWriter.WriteInt32(4003, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_CAPA_FULL)
      ProtoBuf.ProtoWriter.WriteInt32(4004, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_UNSUIT_ACTIVATE)
      ProtoBuf.ProtoWriter.WriteInt32(4005, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_LEVEL_SHORTAGE)
      ProtoBuf.ProtoWriter.WriteInt32(4006, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_NOT_EXIST)
      ProtoBuf.ProtoWriter.WriteInt32(4007, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_VORPAL)
      ProtoBuf.ProtoWriter.WriteInt32(4011, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_DEFAULT_WEAPON)
      ProtoBuf.ProtoWriter.WriteInt32(4008, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_DISASSEMBLE_PRECONDITION)
      ProtoBuf.ProtoWriter.WriteInt32(4009, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_WM_DISASSEMBLE_RATE)
      ProtoBuf.ProtoWriter.WriteInt32(4010, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_FR_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5001, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_FR_FRIEND_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(5002, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_FR_REQUEST_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(5003, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_FR_ACCEPT_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(5004, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ENHANCE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5101, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SKILL_ENHANCE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5102, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_PET_PARTS_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5103, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ITEM_CHANGE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5104, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_CHARACTER_CHANGE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5105, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_MARKET_ITEM_SALE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5106, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_REWARD_RECEIVE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5107, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ITEM_DISASSEMBLE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5108, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ITEM_USE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5109, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SHOP_PURSUIT_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5110, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_GUILD_ANOMALY_CHECK_JOB)
      ProtoBuf.ProtoWriter.WriteInt32(5111, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_GUILD_ANOMALY_CHECK_RANK)
      ProtoBuf.ProtoWriter.WriteInt32(5112, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ITEM_UPGRADE_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5113, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_RUNESTONE_MIX_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5114, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_OLD5ACI_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5115, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_OLD5ACI_FAIL)
      ProtoBuf.ProtoWriter.WriteInt32(5116, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_COMBOXT_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5117, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_COMBOXT_FAIL)
      ProtoBuf.ProtoWriter.WriteInt32(5118, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_MEDAL_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5119, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_ENHANCINGBOSSRAI_ANOMALY)
      ProtoBuf.ProtoWriter.WriteInt32(5120, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_STC_TIMEOUT)
      ProtoBuf.ProtoWriter.WriteInt32(7001, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_STC_NOTREADY)
      ProtoBuf.ProtoWriter.WriteInt32(7002, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_STC_FULLTEAM)
      ProtoBuf.ProtoWriter.WriteInt32(7003, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_STC_LIMITVIP)
      ProtoBuf.ProtoWriter.WriteInt32(7004, writer);
    else
      ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) enum_instance);
  }
}
