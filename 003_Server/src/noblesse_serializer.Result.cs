public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Serializes a Result message body into the writer. The instance must be non-null, because its
  /// runtime type is read before anything else. No declared fields of Result are written here.
  /// Whatever reaches the output comes from the extension data the instance carries, such as the
  /// fields that Read below stores while parsing. A Result that is read and then written again
  /// therefore sends those stored fields back out.
  /// </summary>
  private static void Write(noblesse.Result an_instance, ProtoBuf.ProtoWriter writer)
  {
    // Exact-type check that compares Type objects by reference, which works because the runtime
    // gives each type a single Type object. Any subclass of Result is rejected through
    // ThrowUnexpectedSubtype instead of being written as a plain Result. This means extra state
    // held by a subclass cannot be dropped from the output without notice.
    if ((object) ((object) an_instance).GetType() != (object) typeof (noblesse.Result))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Result), ((object) an_instance).GetType());
    // Copies the instance's stored extension fields into the writer, after the type check has
    // passed. If no extension data was recorded, nothing follows and the message body stays empty.
    // An empty body is still a valid zero-length Result on the wire.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) an_instance, writer);
  }

  /// <summary>
  /// Deserializes a Result, either filling the instance passed in or creating one when it is null.
  /// Every field header, whatever its number or wire type, is handled the same way: its data goes
  /// into the instance's extension store, which Write(Result) above later emits. The method never
  /// returns null, because an empty message still yields a fresh, registered instance.
  /// </summary>
  private static noblesse.Result Read(noblesse.Result an_instance, ProtoBuf.ProtoReader reader)
  {
    // Holds the field number of the current header; the loop uses it only to test whether another
    // field follows.
    int num;
    // ReadFieldHeader consumes the next header and returns its field number, or 0 at the end of
    // the message or group, which ends the loop. For a body holding fields numbered 1 and 5, the
    // loop runs twice and then stops on the 0. For a zero-length body it never runs.
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      // The instance is created lazily, inside the loop, when the first field arrives. A
      // caller-supplied instance is reused for every field, and an object is only built when none
      // was given.
      if (an_instance == null)
      {
        // Built with the parameterless constructor, so any defaults that constructor sets are in
        // place before extension data is appended to it.
        noblesse.Result result = new noblesse.Result();
        // Registers the new object with the reader before any field data is attached to it.
        // Registering at creation keeps the reader's record of produced objects in step with the
        // object that is actually returned. Only objects created here are noted; a caller-supplied
        // instance is not registered again by this method.
        ProtoBuf.ProtoReader.NoteObject((object) result, reader);
        // From here on, later iterations see a non-null instance and skip creation, so every field
        // of this message lands in the same object.
        an_instance = result;
      }
      // Stores the current field, both header and payload, in the instance's extension data. This
      // also consumes the payload, so the next ReadFieldHeader starts at the following field.
      // Without this call the payload would stay unread and the next header read would start in
      // the middle of field data.
      reader.AppendExtensionData((ProtoBuf.IExtensible) an_instance);
    }
    // The instance is still null here only when the caller passed null and the message held no
    // fields, as with a zero-length body. An object is created anyway, so a present but empty
    // message never comes back as null.
    if (an_instance == null)
    {
      // Same construction as inside the loop, used for the empty-message case so both paths
      // produce the same kind of object.
      noblesse.Result result = new noblesse.Result();
      // Registered here as well, so the result of an empty message is noted with the reader just
      // like one built inside the loop.
      ProtoBuf.ProtoReader.NoteObject((object) result, reader);
      an_instance = result;
    }
    // Returns the caller's instance with any new extension fields appended, or the object created
    // in the loop or just above.
    return an_instance;
  }

  /// <summary>
  /// Writes one Result.tag value as field 1 of the enclosing message. The number sent on the wire
  /// comes from whichever branch matches, not from the enum's own underlying value. Changing the
  /// numeric values in the enum declaration therefore leaves the output unchanged. Adding a new
  /// member without a matching branch here makes writing that member throw through
  /// ThrowEnumException.
  /// </summary>
  private static void Write(noblesse.Result.tag enum_instance, ProtoBuf.ProtoWriter writer)
  {
    // The header is written before the value is matched: field 1 with wire type Variant, encoded
    // as the single byte 0x08. It is written even when no branch matches, so in that case the
    // exception is raised after the header is already in the writer.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    // Each member maps to one fixed integer, and no two members share one. The values used are 0,
    // 1000–1029, 2001–2016, 3001–3088, 3099, 4001–4011, 5001–5004, 5101–5124, 7001–7004, 9998 and
    // 9999. Branch order does not follow numeric order: for example, MAX_TRANSCENDING_LIMITS
    // writes 3099 between 3003 and 3004. Read each value from its own branch. Worked bytes:
    // SUCCESS gives 08 00, DB_EMPTY_HERO gives 08 EC 07 (1004 = 108 + 7·128), and FAILURE gives 08
    // 8F 4E (9999 = 15 + 78·128).
    if (enum_instance == noblesse.Result.tag.SUCCESS)
      ProtoBuf.ProtoWriter.WriteInt32(0, writer);
    else if (enum_instance == noblesse.Result.tag.FAILURE)
      ProtoBuf.ProtoWriter.WriteInt32(9999, writer);
    else if (enum_instance == noblesse.Result.tag.DB_DATA_NOT_FOUND)
      ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
    else if (enum_instance == noblesse.Result.tag.DB_EMPTY_USER)
      ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
    else if (enum_instance == noblesse.Result.tag.DB_EMPTY_SUB_MATERIAL)
      ProtoBuf.ProtoWriter.WriteInt32(1002, writer);
    else if (enum_instance == noblesse.Result.tag.DB_EMPTY_GUILD)
      ProtoBuf.ProtoWriter.WriteInt32(1003, writer);
    else if (enum_instance == noblesse.Result.tag.DB_EMPTY_HERO)
      ProtoBuf.ProtoWriter.WriteInt32(1004, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_NOT_FOUND)
      ProtoBuf.ProtoWriter.WriteInt32(1005, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_HERO_NOT_FOUND)
      ProtoBuf.ProtoWriter.WriteInt32(1006, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_SPARE_NOT_FOUND)
      ProtoBuf.ProtoWriter.WriteInt32(1007, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_DENIED_NOT_FOUND)
      ProtoBuf.ProtoWriter.WriteInt32(1008, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_INVALID_TYPE)
      ProtoBuf.ProtoWriter.WriteInt32(1009, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_INVALID_IDX)
      ProtoBuf.ProtoWriter.WriteInt32(1010, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_MATERIAL_INVALID_IDX)
      ProtoBuf.ProtoWriter.WriteInt32(1011, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_MATERIAL_COUNT_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(1012, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_PROP_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(1013, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_DUPLICATED_IDX)
      ProtoBuf.ProtoWriter.WriteInt32(1014, writer);
    else if (enum_instance == noblesse.Result.tag.DATA_RANGE_OUT)
      ProtoBuf.ProtoWriter.WriteInt32(1015, writer);
    else if (enum_instance == noblesse.Result.tag.NOW_SEASON_NOT_FOUND)
      ProtoBuf.ProtoWriter.WriteInt32(1016, writer);
    else if (enum_instance == noblesse.Result.tag.SESSION_EXPIRED)
      ProtoBuf.ProtoWriter.WriteInt32(1017, writer);
    else if (enum_instance == noblesse.Result.tag.FIELD_MISSING)
      ProtoBuf.ProtoWriter.WriteInt32(1018, writer);
    else if (enum_instance == noblesse.Result.tag.USER_NOT_FOUND)
      ProtoBuf.ProtoWriter.WriteInt32(1019, writer);
    else if (enum_instance == noblesse.Result.tag.USER_BLOCKED)
      ProtoBuf.ProtoWriter.WriteInt32(1020, writer);
    else if (enum_instance == noblesse.Result.tag.USER_WITHDRAW)
      ProtoBuf.ProtoWriter.WriteInt32(1021, writer);
    else if (enum_instance == noblesse.Result.tag.EXIST_NICKNAME_TOKEN)
      ProtoBuf.ProtoWriter.WriteInt32(1022, writer);
    else if (enum_instance == noblesse.Result.tag.USER_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(1023, writer);
    else if (enum_instance == noblesse.Result.tag.ITEM_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(1024, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_RESOURCE)
      ProtoBuf.ProtoWriter.WriteInt32(1025, writer);
    else if (enum_instance == noblesse.Result.tag.VERSION_CHECK_FAIL)
      ProtoBuf.ProtoWriter.WriteInt32(1026, writer);
    else if (enum_instance == noblesse.Result.tag.SOUL_FRAGMENT_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2001, writer);
    else if (enum_instance == noblesse.Result.tag.POWER_WARFARE_BLASON_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2002, writer);
    else if (enum_instance == noblesse.Result.tag.ITEM_HIGH_SOUL_FRAGMENT_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2003, writer);
    else if (enum_instance == noblesse.Result.tag.ENERGY_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2004, writer);
    else if (enum_instance == noblesse.Result.tag.MONEY_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2005, writer);
    else if (enum_instance == noblesse.Result.tag.ITEM_COUNT_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2006, writer);
    else if (enum_instance == noblesse.Result.tag.TICKET_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2007, writer);
    else if (enum_instance == noblesse.Result.tag.CASH_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2008, writer);
    else if (enum_instance == noblesse.Result.tag.LOW_LEVEL)
      ProtoBuf.ProtoWriter.WriteInt32(2009, writer);
    else if (enum_instance == noblesse.Result.tag.FRIEND_POINT_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2010, writer);
    else if (enum_instance == noblesse.Result.tag.MILEAGE_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2011, writer);
    else if (enum_instance == noblesse.Result.tag.SKILL_SCROLL_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2012, writer);
    else if (enum_instance == noblesse.Result.tag.HONOR_POINT_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2013, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_COIN_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2014, writer);
    else if (enum_instance == noblesse.Result.tag.EVENT_COIN_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2015, writer);
    else if (enum_instance == noblesse.Result.tag.WORLD_COIN_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(2016, writer);
    else if (enum_instance == noblesse.Result.tag.PLAYERSKILL_LEVEL_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(3001, writer);
    else if (enum_instance == noblesse.Result.tag.MAX_ENCHANT)
      ProtoBuf.ProtoWriter.WriteInt32(3002, writer);
    else if (enum_instance == noblesse.Result.tag.MAX_TRANSCEND)
      ProtoBuf.ProtoWriter.WriteInt32(3003, writer);
    else if (enum_instance == noblesse.Result.tag.MAX_TRANSCENDING_LIMITS)
      ProtoBuf.ProtoWriter.WriteInt32(3099, writer);
    else if (enum_instance == noblesse.Result.tag.HERO_GRADE_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(3004, writer);
    else if (enum_instance == noblesse.Result.tag.MAX_BLASON_ENCHANT)
      ProtoBuf.ProtoWriter.WriteInt32(3005, writer);
    else if (enum_instance == noblesse.Result.tag.POWER_WARFARE_MATCHING_TIME)
      ProtoBuf.ProtoWriter.WriteInt32(3006, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_MATER_WITH_DRAW_FAUILED)
      ProtoBuf.ProtoWriter.WriteInt32(3007, writer);
    else if (enum_instance == noblesse.Result.tag.EVENT_STAGE_ENTER_OVER)
      ProtoBuf.ProtoWriter.WriteInt32(3008, writer);
    else if (enum_instance == noblesse.Result.tag.DENIED_LIST_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3009, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_FEROCIOUS_BATTLE_TEAM)
      ProtoBuf.ProtoWriter.WriteInt32(3010, writer);
    else if (enum_instance == noblesse.Result.tag.EXIST_TEAM_HERO)
      ProtoBuf.ProtoWriter.WriteInt32(3011, writer);
    else if (enum_instance == noblesse.Result.tag.DELETE_LEADER_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3012, writer);
    else if (enum_instance == noblesse.Result.tag.TEAM_SLOT_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3013, writer);
    else if (enum_instance == noblesse.Result.tag.LAST_PLAY_MODE_NOT_MATCH)
      ProtoBuf.ProtoWriter.WriteInt32(3014, writer);
    else if (enum_instance == noblesse.Result.tag.LAST_PLAY_ID_NOT_MATCH)
      ProtoBuf.ProtoWriter.WriteInt32(3082, writer);
    else if (enum_instance == noblesse.Result.tag.EXIST_TEAM_GROUP)
      ProtoBuf.ProtoWriter.WriteInt32(3015, writer);
    else if (enum_instance == noblesse.Result.tag.TEAM_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3016, writer);
    else if (enum_instance == noblesse.Result.tag.PREVIOUS_STAGE_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3017, writer);
    else if (enum_instance == noblesse.Result.tag.ATTACH_TEAM_HERO)
      ProtoBuf.ProtoWriter.WriteInt32(3018, writer);
    else if (enum_instance == noblesse.Result.tag.LOCK_ITEM)
      ProtoBuf.ProtoWriter.WriteInt32(3019, writer);
    else if (enum_instance == noblesse.Result.tag.BIRTH_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3020, writer);
    else if (enum_instance == noblesse.Result.tag.GRADE_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3021, writer);
    else if (enum_instance == noblesse.Result.tag.LEVEL_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3022, writer);
    else if (enum_instance == noblesse.Result.tag.ENCHANT_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3023, writer);
    else if (enum_instance == noblesse.Result.tag.MATERIAL_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3024, writer);
    else if (enum_instance == noblesse.Result.tag.IMPROVE_GROUP_LEVEL_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3025, writer);
    else if (enum_instance == noblesse.Result.tag.EQUIP_SLOT_TYPE_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3026, writer);
    else if (enum_instance == noblesse.Result.tag.EMPTY_EQUIP_ITEM)
      ProtoBuf.ProtoWriter.WriteInt32(3027, writer);
    else if (enum_instance == noblesse.Result.tag.INVEN_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(3028, writer);
    else if (enum_instance == noblesse.Result.tag.GET_POAST_ITEM_ALL_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3029, writer);
    else if (enum_instance == noblesse.Result.tag.POST_TYPE_ITEM_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3030, writer);
    else if (enum_instance == noblesse.Result.tag.END_SECRET_DUNGEON)
      ProtoBuf.ProtoWriter.WriteInt32(3031, writer);
    else if (enum_instance == noblesse.Result.tag.SECRET_DUNGEON_ID_FAIL)
      ProtoBuf.ProtoWriter.WriteInt32(3032, writer);
    else if (enum_instance == noblesse.Result.tag.PVP_MATCH_NOT_USER)
      ProtoBuf.ProtoWriter.WriteInt32(3033, writer);
    else if (enum_instance == noblesse.Result.tag.FREE_TIME_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3034, writer);
    else if (enum_instance == noblesse.Result.tag.DUPLICATION_REWARD)
      ProtoBuf.ProtoWriter.WriteInt32(3035, writer);
    else if (enum_instance == noblesse.Result.tag.QUEST_ACTION_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(3036, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_COUPON)
      ProtoBuf.ProtoWriter.WriteInt32(3037, writer);
    else if (enum_instance == noblesse.Result.tag.SAME_COUOPN_GROUP)
      ProtoBuf.ProtoWriter.WriteInt32(3038, writer);
    else if (enum_instance == noblesse.Result.tag.TUTORIAL_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3039, writer);
    else if (enum_instance == noblesse.Result.tag.EXTEND_INVEN_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(3040, writer);
    else if (enum_instance == noblesse.Result.tag.STORY_STAR_LACK)
      ProtoBuf.ProtoWriter.WriteInt32(3041, writer);
    else if (enum_instance == noblesse.Result.tag.BUY_PACKAGE_ITEM_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(3042, writer);
    else if (enum_instance == noblesse.Result.tag.EVENT_ATTEND_NOT_OPEN)
      ProtoBuf.ProtoWriter.WriteInt32(3043, writer);
    else if (enum_instance == noblesse.Result.tag.PREVIOUS_INDEX_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3044, writer);
    else if (enum_instance == noblesse.Result.tag.ACCESS_TIME_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3045, writer);
    else if (enum_instance == noblesse.Result.tag.RANK_CALC_TIME)
      ProtoBuf.ProtoWriter.WriteInt32(3046, writer);
    else if (enum_instance == noblesse.Result.tag.RAID_TEAM_ADD_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3047, writer);
    else if (enum_instance == noblesse.Result.tag.RAID_REWARD_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3048, writer);
    else if (enum_instance == noblesse.Result.tag.RAID_TIME_OVER)
      ProtoBuf.ProtoWriter.WriteInt32(3049, writer);
    else if (enum_instance == noblesse.Result.tag.COMBINATION_COOL_TIME)
      ProtoBuf.ProtoWriter.WriteInt32(3050, writer);
    else if (enum_instance == noblesse.Result.tag.REMODELING_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3051, writer);
    else if (enum_instance == noblesse.Result.tag.HALL_OF_FAME_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3052, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_ADVENTURE)
      ProtoBuf.ProtoWriter.WriteInt32(3053, writer);
    else if (enum_instance == noblesse.Result.tag.SAME_CHARACTER_GROUP)
      ProtoBuf.ProtoWriter.WriteInt32(3054, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MIN)
      ProtoBuf.ProtoWriter.WriteInt32(3055, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(3056, writer);
    else if (enum_instance == noblesse.Result.tag.CHARACTER_ALREADY_ADVENTURE)
      ProtoBuf.ProtoWriter.WriteInt32(3057, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER)
      ProtoBuf.ProtoWriter.WriteInt32(3058, writer);
    else if (enum_instance == noblesse.Result.tag.SOUL_WEAPON_ITEM_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3059, writer);
    else if (enum_instance == noblesse.Result.tag.SOUL_WEAPON_SLOT_TYPE_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(3060, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_POWER_WARFARE_UID)
      ProtoBuf.ProtoWriter.WriteInt32(3061, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_CHANGE_POWER_WARFARE_UID)
      ProtoBuf.ProtoWriter.WriteInt32(3062, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_POWER_WARFARE_DATA)
      ProtoBuf.ProtoWriter.WriteInt32(3063, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_POWER_WARFARE_TIME)
      ProtoBuf.ProtoWriter.WriteInt32(3064, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_NUMBER)
      ProtoBuf.ProtoWriter.WriteInt32(3065, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_POWER_WARFARE_USER_ZONE_DATA)
      ProtoBuf.ProtoWriter.WriteInt32(3066, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_DATA)
      ProtoBuf.ProtoWriter.WriteInt32(3067, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_USER_POWER_WARFARE_DATA)
      ProtoBuf.ProtoWriter.WriteInt32(3068, writer);
    else if (enum_instance == noblesse.Result.tag.POWER_WARFARE_SEASON_NOT_FOUND)
      ProtoBuf.ProtoWriter.WriteInt32(3069, writer);
    else if (enum_instance == noblesse.Result.tag.EMPTY_SOUL_WEAPON_ITEM)
      ProtoBuf.ProtoWriter.WriteInt32(3070, writer);
    else if (enum_instance == noblesse.Result.tag.CHARACTER_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3071, writer);
    else if (enum_instance == noblesse.Result.tag.MAX_ENCHANT_NOT)
      ProtoBuf.ProtoWriter.WriteInt32(3072, writer);
    else if (enum_instance == noblesse.Result.tag.INVEN_MAX_HERO)
      ProtoBuf.ProtoWriter.WriteInt32(3073, writer);
    else if (enum_instance == noblesse.Result.tag.INVEN_MAX_BLOODSTONE)
      ProtoBuf.ProtoWriter.WriteInt32(3074, writer);
    else if (enum_instance == noblesse.Result.tag.INVEN_MAX_SOULWEAPON)
      ProtoBuf.ProtoWriter.WriteInt32(3075, writer);
    else if (enum_instance == noblesse.Result.tag.WORLDBOSS_ALREADY_CLEARED)
      ProtoBuf.ProtoWriter.WriteInt32(3076, writer);
    else if (enum_instance == noblesse.Result.tag.WORLDBOSS_RECORD_ITEM_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3077, writer);
    else if (enum_instance == noblesse.Result.tag.WORLDBOSS_INFO_ITEM_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(3078, writer);
    else if (enum_instance == noblesse.Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED)
      ProtoBuf.ProtoWriter.WriteInt32(3079, writer);
    else if (enum_instance == noblesse.Result.tag.WORLDBOSS_REWARD_TIME)
      ProtoBuf.ProtoWriter.WriteInt32(3080, writer);
    else if (enum_instance == noblesse.Result.tag.WORLDBOSS_CLEAR)
      ProtoBuf.ProtoWriter.WriteInt32(3081, writer);
    else if (enum_instance == noblesse.Result.tag.PURCHASE_FAILURE)
      ProtoBuf.ProtoWriter.WriteInt32(4001, writer);
    else if (enum_instance == noblesse.Result.tag.PURCHASE_INVALID_TCD)
      ProtoBuf.ProtoWriter.WriteInt32(4002, writer);
    else if (enum_instance == noblesse.Result.tag.PURCHASE_ERROR_ORDER)
      ProtoBuf.ProtoWriter.WriteInt32(4003, writer);
    else if (enum_instance == noblesse.Result.tag.PURCHASE_WRONG_SIGN)
      ProtoBuf.ProtoWriter.WriteInt32(4004, writer);
    else if (enum_instance == noblesse.Result.tag.PURCHASE_NOT_FOUND)
      ProtoBuf.ProtoWriter.WriteInt32(4005, writer);
    else if (enum_instance == noblesse.Result.tag.PURCHASE_ERR_COMPLETE)
      ProtoBuf.ProtoWriter.WriteInt32(4006, writer);
    else if (enum_instance == noblesse.Result.tag.PURCHASE_ERR_CONFLICT)
      ProtoBuf.ProtoWriter.WriteInt32(4007, writer);
    else if (enum_instance == noblesse.Result.tag.PURCHASE_LIMIT)
      ProtoBuf.ProtoWriter.WriteInt32(4011, writer);
    else if (enum_instance == noblesse.Result.tag.DUPLICATED_PAY_ID)
      ProtoBuf.ProtoWriter.WriteInt32(4008, writer);
    else if (enum_instance == noblesse.Result.tag.PMANG_API_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(4009, writer);
    else if (enum_instance == noblesse.Result.tag.SHOP_HOT_DEAL_DAY_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(4010, writer);
    else if (enum_instance == noblesse.Result.tag.FRIEND_MAX_COUNT)
      ProtoBuf.ProtoWriter.WriteInt32(5001, writer);
    else if (enum_instance == noblesse.Result.tag.FRIEND_DELETE_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(5002, writer);
    else if (enum_instance == noblesse.Result.tag.FIND_FRIEND_FAIL)
      ProtoBuf.ProtoWriter.WriteInt32(5003, writer);
    else if (enum_instance == noblesse.Result.tag.FRIEND_SUMMON_TIME_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(5004, writer);
    else if (enum_instance == noblesse.Result.tag.EXIST_GUILD_NAME)
      ProtoBuf.ProtoWriter.WriteInt32(5101, writer);
    else if (enum_instance == noblesse.Result.tag.JOIN_GUILD_INVALID)
      ProtoBuf.ProtoWriter.WriteInt32(5102, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_GUILD_INFO)
      ProtoBuf.ProtoWriter.WriteInt32(5103, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_MEMBER_MAX)
      ProtoBuf.ProtoWriter.WriteInt32(5104, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_JOIN_MEMBER)
      ProtoBuf.ProtoWriter.WriteInt32(5105, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_CONTENTS_TIME_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(5106, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_ATTEND_TIME_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(5107, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_GRADE_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(5108, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_DROP_ERROR_CNT)
      ProtoBuf.ProtoWriter.WriteInt32(5109, writer);
    else if (enum_instance == noblesse.Result.tag.DIFFERENT_GUILD)
      ProtoBuf.ProtoWriter.WriteInt32(5110, writer);
    else if (enum_instance == noblesse.Result.tag.RAID_GUILD_MEMBER)
      ProtoBuf.ProtoWriter.WriteInt32(5111, writer);
    else if (enum_instance == noblesse.Result.tag.RAID_GUILD_HELPER_ERROR)
      ProtoBuf.ProtoWriter.WriteInt32(5112, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_GUILD_BATTLE_POSITION)
      ProtoBuf.ProtoWriter.WriteInt32(5113, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_BATTLE_TARGET_COMBAT)
      ProtoBuf.ProtoWriter.WriteInt32(5114, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_GUILD_BATTLE_RANK)
      ProtoBuf.ProtoWriter.WriteInt32(5115, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_GUILD_BATTLE_TARGET_UID)
      ProtoBuf.ProtoWriter.WriteInt32(5116, writer);
    else if (enum_instance == noblesse.Result.tag.INVALID_GUILD_BATTLE_TEAM)
      ProtoBuf.ProtoWriter.WriteInt32(5117, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_BATTLE_TARGET_HP_ZERO)
      ProtoBuf.ProtoWriter.WriteInt32(5118, writer);
    else if (enum_instance == noblesse.Result.tag.WORLDBOSS_TIME_OVER)
      ProtoBuf.ProtoWriter.WriteInt32(5119, writer);
    else if (enum_instance == noblesse.Result.tag.POWER_WARFARE_TRUCE_TIME)
      ProtoBuf.ProtoWriter.WriteInt32(5120, writer);
    else if (enum_instance == noblesse.Result.tag.FRIEND_FULL)
      ProtoBuf.ProtoWriter.WriteInt32(7001, writer);
    else if (enum_instance == noblesse.Result.tag.FRIEND_FULL_TARGET)
      ProtoBuf.ProtoWriter.WriteInt32(7002, writer);
    else if (enum_instance == noblesse.Result.tag.FRIEND_FULL_TARGET_WAIT)
      ProtoBuf.ProtoWriter.WriteInt32(7003, writer);
    else if (enum_instance == noblesse.Result.tag.FRIEND_ALREADY)
      ProtoBuf.ProtoWriter.WriteInt32(7004, writer);
    else if (enum_instance == noblesse.Result.tag.ACCOUNT_LINK_IN_PROGRESS)
      ProtoBuf.ProtoWriter.WriteInt32(1027, writer);
    else if (enum_instance == noblesse.Result.tag.FAIL_NETWORK_EXTERNAL_ACCESS)
      ProtoBuf.ProtoWriter.WriteInt32(1028, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_SERIAL_NUMBER)
      ProtoBuf.ProtoWriter.WriteInt32(1029, writer);
    else if (enum_instance == noblesse.Result.tag.ERROR_TIME_OUT)
      ProtoBuf.ProtoWriter.WriteInt32(9998, writer);
    else if (enum_instance == noblesse.Result.tag.ALL_CHAR_CLOSED)
      ProtoBuf.ProtoWriter.WriteInt32(3083, writer);
    else if (enum_instance == noblesse.Result.tag.ALREADY_RECEIVED_MILEAGE)
      ProtoBuf.ProtoWriter.WriteInt32(3084, writer);
    else if (enum_instance == noblesse.Result.tag.ERR_COMBINATION_MAXVALUECHARACTER_COMBINATED)
      ProtoBuf.ProtoWriter.WriteInt32(3085, writer);
    else if (enum_instance == noblesse.Result.tag.NOT_ENOUGH_REWARD_COUNT)
      ProtoBuf.ProtoWriter.WriteInt32(3086, writer);
    else if (enum_instance == noblesse.Result.tag.PVP_NOT_STREAK_BONUS)
      ProtoBuf.ProtoWriter.WriteInt32(3087, writer);
    else if (enum_instance == noblesse.Result.tag.WORLD_BOSS_HIIDEN)
      ProtoBuf.ProtoWriter.WriteInt32(3088, writer);
    else if (enum_instance == noblesse.Result.tag.ALREADY_GUILD_QUIT)
      ProtoBuf.ProtoWriter.WriteInt32(5121, writer);
    else if (enum_instance == noblesse.Result.tag.GARMUN_GRADE_CHANGE_MAX_EXCEED)
      ProtoBuf.ProtoWriter.WriteInt32(5122, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_RAID_WAIT_BOSS)
      ProtoBuf.ProtoWriter.WriteInt32(5123, writer);
    else if (enum_instance == noblesse.Result.tag.GUILD_RAID_PHASE_IS_OPEN)
      ProtoBuf.ProtoWriter.WriteInt32(5124, writer);
    else
      ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) enum_instance);
  }
}
