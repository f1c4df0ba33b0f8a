/*
 * Rebuilds a noblesse.Ack reply from a protobuf stream by reading one field header at a time and
 * writing each field into an Ack that the caller passes in for merging, or that is created the
 * first time one is needed. Fields 1 and 3 arrive as plain integers and are translated through
 * explicit tables into Protocol.name and Result.tag, so a value outside either table stops the
 * read with an exception. Field 2 is stored as a raw integer. Every other field that has a case is
 * a length-prefixed sub-message, read by the matching Read overload of this partial class between
 * StartSubItem and EndSubItem, and merged into any object the property already holds. Field
 * numbers without a case are kept as extension data, and the method never returns null.
 */
using ProtoBuf.Meta;
using noblesse;

public sealed partial class noblesse_serializer : TypeModel
{
	/// <summary>
	/// Returns the Ack that received the fields: the caller's instance when one is given, otherwise
	/// a newly created one. Reading stops when ReadFieldHeader yields zero. That happens at the end
	/// of the input, or at the end of the limit set by an enclosing StartSubItem, so the same
	/// method reads a top-level reply and an Ack nested inside another message. Properties of a
	/// passed-in instance whose fields do not appear in the stream keep their old values, which is
	/// protobuf merge behaviour.
	/// </summary>
	private static noblesse.Ack Read(noblesse.Ack instance, ProtoBuf.ProtoReader source)
	{
		// Holds the translated value of field 1. It is declared outside the loop, but a stale
		// value never reaches the property: each pass through case 1 either assigns it from the
		// table or throws before the store below the switch. The default value is only the
		// starting value, and nothing reads it before a table entry overwrites it.
		Protocol.name val1 = default(Protocol.name);
		// Holds the translated value of field 3 and follows the same rule as the variable above.
		// Every pass through case 3 overwrites it or throws, so a value decoded on an earlier pass
		// is never written again by mistake. Result.tag's default value is never stored, because
		// the property is set only after a matching entry.
		Result.tag val2 = default(Result.tag);
		// Receives each field number returned by ReadFieldHeader; it is the only key the switch
		// below uses.
		int num;
		// ReadFieldHeader returns the field number of the next header, and 0 when nothing is left
		// inside the current limit, so the loop runs once for each encoded field. Example: a body
		// holding fields 1, 2 and 101 takes three passes and stops on the fourth call. Fields may
		// come in any order and may repeat; each occurrence is handled on its own pass, and the
		// wire type read with the header is what the following ReadInt32 or StartSubItem call
		// relies on.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Scratch integer shared by cases 1, 2 and 3. The sub-message cases and the default
			// branch never touch it, so its value from an earlier pass has no effect there.
			int val;
			// Dispatch uses the field number alone. Fields 1 to 3 form the header of the reply
			// (protocol, serial and result); 101 and above are payload sub-messages. Any number
			// without a case, from 4 to 100, in the gaps between payload numbers, or above 914,
			// falls to the default branch. No case reads the protocol value to decide which
			// payload to expect, so several payload fields can be filled in one reply.
			switch (num)
			{
				// Field 1, the protocol identifier, is sent as a varint. Worked tag: field 1 with
				// wire type 0 encodes as (1 << 3) | 0 = 8. A body that starts with the bytes 8 and
				// 101 (0x65) therefore reaches this case, reads 101, and takes the CHECK_VERSION
				// entry below.
				case 1:
					// Every case repeats this lazy creation, so the Ack exists before any property
					// is written. Casting to object makes this a reference comparison that skips
					// any == operator the type might declare. When the caller passed an instance,
					// the block is skipped and the incoming fields are merged into that object
					// instead.
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						// Registers the new object with the reader before any of its fields are
						// read. protobuf-net's reference tracking needs this so that values read
						// later can point back to this Ack. For that reason, creating the object
						// and noting it always happen together, in the same order, in every branch
						// of this method.
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					// Reads the raw integer without any range check. The table below acts as the
					// check: only listed values become a Protocol.name, and values of 128 or more
					// take two varint bytes on the wire, so 914, for example, arrives as 0x92
					// 0x07.
					val = source.ReadInt32();
					// The wire value is never cast to the enum. Each accepted number has its own
					// case, so the enum's numeric values may differ from the wire values, and only
					// the numbers listed here are accepted. Case order in a C# switch does not
					// affect matching, so entries listed out of numeric order, such as 911 to 914
					// ahead of 901, behave exactly like sorted ones.
					switch (val)
					{
						// Wire value 100 maps to NONE. A sender that writes 0 in this field
						// therefore reaches the default branch and fails, rather than being read
						// as NONE.
						case 100:
							val1 = Protocol.name.NONE;
							break;
						// 101 to 104 form the first run of values. The same numbers are also the
						// field numbers of the check_version, check_update, login_user and
						// register_user sub-messages handled further down. That pairing, where a
						// field number equals the wire value of the like-named Protocol.name
						// member, holds for every sub-message case in this method.
						case 101:
							val1 = Protocol.name.CHECK_VERSION;
							break;
						case 102:
							val1 = Protocol.name.CHECK_UPDATE;
							break;
						case 103:
							val1 = Protocol.name.LOGIN_USER;
							break;
						case 104:
							val1 = Protocol.name.REGISTER_USER;
							break;
						// The table jumps from 104 to 211, so protocol values 105 to 210 have no
						// entry and throw. 211 to 218 are contiguous, and each of them also has a
						// sub-message case of the same number below.
						case 211:
							val1 = Protocol.name.GET_USER_INFO;
							break;
						case 212:
							val1 = Protocol.name.GET_INVENTORY;
							break;
						case 213:
							val1 = Protocol.name.GET_TEAM_LIST;
							break;
						case 214:
							val1 = Protocol.name.COSTUME_INFO;
							break;
						case 215:
							val1 = Protocol.name.DATA_HERO;
							break;
						case 216:
							val1 = Protocol.name.DATA_BLOODSTONE;
							break;
						case 217:
							val1 = Protocol.name.DATA_SOULWEAPON;
							break;
						case 218:
							val1 = Protocol.name.DATA_PLAYERSKILL;
							break;
						// The purchase values 911 to 914 are listed before the shop values 901 to
						// 908. Within the 900s, the values 903 to 905 and 909 to 910 have no
						// entry, so a reply carrying one of them fails here even though its
						// neighbours decode.
						case 911:
							val1 = Protocol.name.PURCHASE_LIST;
							break;
						case 912:
							val1 = Protocol.name.PURCHASE_MAKE;
							break;
						case 913:
							val1 = Protocol.name.PURCHASE_INFO;
							break;
						case 914:
							val1 = Protocol.name.PURCHASE_TAKE;
							break;
						// 901 and 902 map to the shop and package entries. Together with 906 to
						// 908 below, they each also have a payload field of the same number.
						case 901:
							val1 = Protocol.name.BUY_SHOP;
							break;
						case 902:
							val1 = Protocol.name.GET_PACKAGE_INFO;
							break;
						case 906:
							val1 = Protocol.name.REWARD_PACKAGE_ITEM;
							break;
						case 907:
							val1 = Protocol.name.PACKAGE_SHOP_LIST;
							break;
						case 908:
							val1 = Protocol.name.PACKAGE_TAKE_LIST;
							break;
						// 401 to 414 are contiguous in this table, but only 401, 402, 404, 405,
						// 409, 410, 411, 413 and 414 have a payload field below. The others (403,
						// 406 to 408 and 412) decode here, yet a field carrying those numbers
						// would be kept as extension data instead.
						case 401:
							val1 = Protocol.name.FIND_ACCOUNT_INFO;
							break;
						case 402:
							val1 = Protocol.name.VISIT_USER;
							break;
						case 403:
							val1 = Protocol.name.PROFILE_MEMO;
							break;
						case 404:
							val1 = Protocol.name.GET_PROFILE_INFO;
							break;
						case 405:
							val1 = Protocol.name.HALL_OF_FAME;
							break;
						case 406:
							val1 = Protocol.name.ACCOUNT_LINK;
							break;
						case 407:
							val1 = Protocol.name.WITH_DRAW_USER;
							break;
						case 408:
							val1 = Protocol.name.CANCEL_WITH_DRAW_USER;
							break;
						case 409:
							val1 = Protocol.name.CHECK_GOODS_LIST;
							break;
						case 410:
							val1 = Protocol.name.CHANGE_NICK_NAME;
							break;
						case 411:
							val1 = Protocol.name.ADD_PLAYER_SKILL;
							break;
						case 412:
							val1 = Protocol.name.CHANGE_PLAYER_SKILL;
							break;
						case 413:
							val1 = Protocol.name.INVEN_EXTEND;
							break;
						case 414:
							val1 = Protocol.name.PLAYERSKILL_ENHANCE;
							break;
						// 221 to 224 are listed after the 400s but match by value like any other
						// entry. All four have payload fields of the same number.
						case 221:
							val1 = Protocol.name.GET_POST_ITEM;
							break;
						case 222:
							val1 = Protocol.name.GET_POST_LIST;
							break;
						case 223:
							val1 = Protocol.name.GET_POST_CHOICE_ITEM;
							break;
						case 224:
							val1 = Protocol.name.GET_POST_IMPROVE_ITEM;
							break;
						// 231 to 234 form one run. Only 231 to 233 have payload fields; 234 is
						// accepted here but has no field case.
						case 231:
							val1 = Protocol.name.GET_EVENT_LIST;
							break;
						case 232:
							val1 = Protocol.name.EVENT_LOGIN_ATTEND;
							break;
						case 233:
							val1 = Protocol.name.EVENT_QUEST_LIST;
							break;
						case 234:
							val1 = Protocol.name.EVENT_QUEST_REWARD;
							break;
						// 241 to 245 form one run. Of these, only 241 and 244 have payload fields
						// below, so a field numbered 242, 243 or 245 goes to the default branch.
						case 241:
							val1 = Protocol.name.GET_QUEST_LIST;
							break;
						case 242:
							val1 = Protocol.name.QUEST_REWARD;
							break;
						case 243:
							val1 = Protocol.name.ACCESS_REWARD;
							break;
						case 244:
							val1 = Protocol.name.ATTEND_REWARD;
							break;
						case 245:
							val1 = Protocol.name.PUSH_ITEM_REWARD;
							break;
						case 251:
							val1 = Protocol.name.COLLECTION_LIST;
							break;
						case 252:
							val1 = Protocol.name.COLLECTION_REWARD;
							break;
						case 253:
							val1 = Protocol.name.SET_COLLECTION;
							break;
						// 271 to 275 form one run. Every value except 273 has a payload field of
						// the same number.
						case 271:
							val1 = Protocol.name.GET_FRIEND_LIST;
							break;
						case 272:
							val1 = Protocol.name.FIND_FRIEND_NAME;
							break;
						case 273:
							val1 = Protocol.name.FRIEND_COMMAND;
							break;
						case 274:
							val1 = Protocol.name.SEND_FRIEND_POINT;
							break;
						case 275:
							val1 = Protocol.name.GET_LAST_LOGIN_UPDATE;
							break;
						// 301 to 319 skip 311, so wire value 311 throws even though 310 and 312
						// decode. The payload cases below skip field 311 in the same way.
						case 301:
							val1 = Protocol.name.HERO_COMPOSE;
							break;
						case 302:
							val1 = Protocol.name.HERO_ENCHANT;
							break;
						case 303:
							val1 = Protocol.name.HERO_EVOLUTION;
							break;
						case 304:
							val1 = Protocol.name.HERO_REMODELING;
							break;
						case 305:
							val1 = Protocol.name.HERO_SKILL_ENCHANT;
							break;
						case 306:
							val1 = Protocol.name.HERO_TRANSCEND;
							break;
						case 307:
							val1 = Protocol.name.HERO_WAKE;
							break;
						case 308:
							val1 = Protocol.name.TEAM_SETTING;
							break;
						case 309:
							val1 = Protocol.name.DELETE_TEAM_ALL;
							break;
						case 310:
							val1 = Protocol.name.REMODELING_CHANGE;
							break;
						case 312:
							val1 = Protocol.name.TRANSCENDING_LIMITS;
							break;
						case 313:
							val1 = Protocol.name.COMBINATION_HERO;
							break;
						case 314:
							val1 = Protocol.name.COMBINATION_LIST;
							break;
						case 315:
							val1 = Protocol.name.COSTUME_WEAR;
							break;
						case 316:
							val1 = Protocol.name.SET_HERO_COSTUME;
							break;
						case 317:
							val1 = Protocol.name.HERO_BLASON_ENCHANT;
							break;
						case 318:
							val1 = Protocol.name.SPARE_CHAR_SETTING;
							break;
						case 319:
							val1 = Protocol.name.DENIED_CHAR_SETTING;
							break;
						// 321 to 323 and 331 to 339 are two separate runs. Values 324 to 330 have
						// no entry.
						case 321:
							val1 = Protocol.name.ITEM_LOCK;
							break;
						case 322:
							val1 = Protocol.name.SELL_ITEM;
							break;
						case 323:
							val1 = Protocol.name.CHARACTER_DECOMPOSITION;
							break;
						case 331:
							val1 = Protocol.name.EQUIP_ITEM;
							break;
						case 332:
							val1 = Protocol.name.ENCHANT_EQUIP_ITEM;
							break;
						case 333:
							val1 = Protocol.name.EQUIP_ENCHANT_MAIN;
							break;
						case 334:
							val1 = Protocol.name.EQUIP_OPTION_CHANGE;
							break;
						case 335:
							val1 = Protocol.name.EVOLUTION_EQUIP_ITEM;
							break;
						case 336:
							val1 = Protocol.name.UPGRADE_SOUL_WEAPON;
							break;
						case 337:
							val1 = Protocol.name.COMPOSE_SOUL_WEAPON;
							break;
						case 338:
							val1 = Protocol.name.CONVERT_HERO_STONE;
							break;
						case 339:
							val1 = Protocol.name.EQUIP_ITEM_ALL_RELEASE;
							break;
						// 551 and 552 have table entries but no sub-message case in this method. A
						// field numbered 551 or 552 would take the default branch and be kept as
						// extension data.
						case 551:
							val1 = Protocol.name.USE_COUPON;
							break;
						case 552:
							val1 = Protocol.name.USE_FRIEND_SUMMON;
							break;
						// 611 to 613 form one run. Payload fields exist only for 612 and 613.
						case 611:
							val1 = Protocol.name.TUTORIAL_STAGE_START;
							break;
						case 612:
							val1 = Protocol.name.TUTORIAL_STAGE_END;
							break;
						case 613:
							val1 = Protocol.name.SET_TUTORIAL_LV;
							break;
						// 621 to 624 and 631 to 632 each have matching payload fields below.
						case 621:
							val1 = Protocol.name.START_STORY_STAGE;
							break;
						case 622:
							val1 = Protocol.name.END_STORY_STAGE;
							break;
						case 623:
							val1 = Protocol.name.CLEAR_STAGE_LIST;
							break;
						case 624:
							val1 = Protocol.name.STORY_STAR_REWARD;
							break;
						case 631:
							val1 = Protocol.name.START_DAILY_DUNGEON;
							break;
						case 632:
							val1 = Protocol.name.END_DAILY_DUNGEON;
							break;
						// 641 to 648 are contiguous here. The payload cases below cover all of
						// them except 645.
						case 641:
							val1 = Protocol.name.START_WAVE_DUNGEON;
							break;
						case 642:
							val1 = Protocol.name.END_WAVE_DUNGEON;
							break;
						case 643:
							val1 = Protocol.name.WAKE_CHANGE;
							break;
						case 644:
							val1 = Protocol.name.WAVE_DUNGEON_INFO;
							break;
						case 645:
							val1 = Protocol.name.WAVE_DUNGEON_SAVE;
							break;
						case 646:
							val1 = Protocol.name.WAVE_GUAGE_REWARD;
							break;
						case 647:
							val1 = Protocol.name.WAVE_RANK_REWARD;
							break;
						case 648:
							val1 = Protocol.name.WAVE_RANKING_LIST;
							break;
						// 651 to 652 and 661 to 663 map the tower and secret dungeon entries, and
						// each has a payload field of the same number.
						case 651:
							val1 = Protocol.name.START_TOWER_DUNGEON;
							break;
						case 652:
							val1 = Protocol.name.END_TOWER_DUNGEON;
							break;
						case 661:
							val1 = Protocol.name.START_SECRET_DUNGEON;
							break;
						case 662:
							val1 = Protocol.name.END_SECRET_DUNGEON;
							break;
						case 663:
							val1 = Protocol.name.SECRET_DUNGEON_LIST;
							break;
						// 671 to 678 are contiguous, and each value also has a payload field.
						case 671:
							val1 = Protocol.name.START_PVP;
							break;
						case 672:
							val1 = Protocol.name.END_PVP;
							break;
						case 673:
							val1 = Protocol.name.GET_PVP_INFO;
							break;
						case 674:
							val1 = Protocol.name.GET_PVP_LIST;
							break;
						case 675:
							val1 = Protocol.name.PVP_GUAGE_REWARD;
							break;
						case 676:
							val1 = Protocol.name.PVP_RANK_REWARD;
							break;
						case 677:
							val1 = Protocol.name.PVP_RECORD;
							break;
						case 678:
							val1 = Protocol.name.FRIEND_SHIP_FIGHT;
							break;
						// The guild values are interleaved in the source: 811 to 815, 821 to 839,
						// then 851 to 863, and only then 841 to 847. Order has no effect on
						// matching. 816 to 820, 840, 848 to 850 and 859 to 860 have no entry.
						case 811:
							val1 = Protocol.name.CREATE_GUILD;
							break;
						case 812:
							val1 = Protocol.name.GET_GUILD_INFO;
							break;
						case 813:
							val1 = Protocol.name.GET_GUILD_MEMBER;
							break;
						case 814:
							val1 = Protocol.name.CHECK_JOIN_GUILD;
							break;
						case 815:
							val1 = Protocol.name.FIND_GUILD_INFO;
							break;
						case 821:
							val1 = Protocol.name.GUILD_ACCEPT;
							break;
						case 822:
							val1 = Protocol.name.GUILD_ATTEND;
							break;
						case 823:
							val1 = Protocol.name.GUILD_CHANGE_GRADE;
							break;
						case 824:
							val1 = Protocol.name.GUILD_DETAIL_INFO;
							break;
						case 825:
							val1 = Protocol.name.GUILD_EDIT_JOIN_OPTION;
							break;
						case 826:
							val1 = Protocol.name.GUILD_EMBLEM_CHANGE;
							break;
						case 827:
							val1 = Protocol.name.GUILD_JOIN;
							break;
						case 828:
							val1 = Protocol.name.GUILD_LIST;
							break;
						case 829:
							val1 = Protocol.name.GUILD_MASTER_CHANGE;
							break;
						case 830:
							val1 = Protocol.name.GUILD_MSG_EDIT;
							break;
						case 831:
							val1 = Protocol.name.GUILD_NAME_CHANGE;
							break;
						case 832:
							val1 = Protocol.name.GUILD_NAME_CHECK;
							break;
						case 833:
							val1 = Protocol.name.GUILD_NEWS_LIST;
							break;
						case 834:
							val1 = Protocol.name.GUILD_NOTIFY_EDIT;
							break;
						case 835:
							val1 = Protocol.name.GUILD_WAIT_CANCEL;
							break;
						case 836:
							val1 = Protocol.name.GUILD_WITH_DRAW;
							break;
						case 837:
							val1 = Protocol.name.GUILD_MEMBER_KICK;
							break;
						case 838:
							val1 = Protocol.name.GUILD_MEMBER_MSG_EDIT;
							break;
						case 839:
							val1 = Protocol.name.GUILD_MEMBER_RAID_INFO;
							break;
						case 851:
							val1 = Protocol.name.GUILD_BATTLE_ENTER;
							break;
						case 852:
							val1 = Protocol.name.GUILD_BATTLE_END;
							break;
						case 853:
							val1 = Protocol.name.GUILD_BATTLE_INFO;
							break;
						case 854:
							val1 = Protocol.name.GUILD_BATTLE_RANK;
							break;
						case 855:
							val1 = Protocol.name.GUILD_BATTLE_LOG;
							break;
						case 856:
							val1 = Protocol.name.GUILD_BATTLE_DAILY_LOG;
							break;
						case 857:
							val1 = Protocol.name.GET_GUILD_BATTLE_POSITION;
							break;
						case 858:
							val1 = Protocol.name.SAVE_GUILD_BATTLE_POSITION;
							break;
						case 861:
							val1 = Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_START;
							break;
						case 862:
							val1 = Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_END;
							break;
						case 863:
							val1 = Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO;
							break;
						case 841:
							val1 = Protocol.name.GUILD_RAID_START;
							break;
						case 842:
							val1 = Protocol.name.GUILD_RAID_END;
							break;
						case 843:
							val1 = Protocol.name.GUILD_RAID_DAMAGE_RANK;
							break;
						case 844:
							val1 = Protocol.name.GUILD_RAID_HERO_ADD;
							break;
						case 845:
							val1 = Protocol.name.GUILD_RAID_HERO_REWARD;
							break;
						case 846:
							val1 = Protocol.name.GUILD_RAID_INFO;
							break;
						case 847:
							val1 = Protocol.name.GUILD_RAID_RANK;
							break;
						// 601 to 605 appear after the guild block. Payload fields exist for 602 to
						// 605 but not for 601.
						case 601:
							val1 = Protocol.name.STAMINA_BATTLE_START;
							break;
						case 602:
							val1 = Protocol.name.STAMINA_BATTLE_END;
							break;
						case 603:
							val1 = Protocol.name.STAMINA_BATTLE_INFO;
							break;
						case 604:
							val1 = Protocol.name.STAMINA_BATTLE_RANK;
							break;
						case 605:
							val1 = Protocol.name.STAMINA_BATTLE_REMATCH;
							break;
						// 681 to 686 and 691 to 696 follow. Every value except 681 has a payload
						// field of the same number.
						case 681:
							val1 = Protocol.name.FEROCIOUS_BATTLEFIELD_START;
							break;
						case 682:
							val1 = Protocol.name.FEROCIOUS_BATTLEFIELD_END;
							break;
						case 683:
							val1 = Protocol.name.FEROCIOUS_BATTLEFIELD_INFO;
							break;
						case 684:
							val1 = Protocol.name.FEROCIOUS_BATTLEFIELD_RANK;
							break;
						case 685:
							val1 = Protocol.name.FEROCIOUS_BATTLEFIELD_TICKET;
							break;
						case 686:
							val1 = Protocol.name.FEROCIOUS_BATTLEFIELD_SEASON_RANK;
							break;
						case 691:
							val1 = Protocol.name.POWER_WARFARE_COMBAT_START;
							break;
						case 692:
							val1 = Protocol.name.POWER_WARFARE_COMBAT_END;
							break;
						case 693:
							val1 = Protocol.name.CHOICE_OF_POWER_WARFARE;
							break;
						case 694:
							val1 = Protocol.name.POWER_WARFARE_INFO;
							break;
						case 695:
							val1 = Protocol.name.POWER_WARFARE_RANK;
							break;
						case 696:
							val1 = Protocol.name.POWER_WARFARE_ZONE_INFO;
							break;
						// 471 to 473, 431 to 435 and 421 to 423 close the table. Each of these
						// eleven values has a payload field of the same number.
						case 471:
							val1 = Protocol.name.ADVENTURE_START;
							break;
						case 472:
							val1 = Protocol.name.ADVENTURE_END;
							break;
						case 473:
							val1 = Protocol.name.ADVENTURE_INFO;
							break;
						case 431:
							val1 = Protocol.name.WORLDBOSS_INFO;
							break;
						case 432:
							val1 = Protocol.name.WORLDBOSS_COMBAT_START;
							break;
						case 433:
							val1 = Protocol.name.WORLDBOSS_COMBAT_END;
							break;
						case 434:
							val1 = Protocol.name.WORLDBOSS_RANK;
							break;
						case 435:
							val1 = Protocol.name.WORLDBOSS_HERO_USED_TIME;
							break;
						case 421:
							val1 = Protocol.name.EVENT_STAGE_INFO;
							break;
						case 422:
							val1 = Protocol.name.EVENT_STAGE_START;
							break;
						case 423:
							val1 = Protocol.name.EVENT_STAGE_END;
							break;
						// Any value not listed lands here, including zero and negatives.
						// ThrowEnumException throws, so the store to instance.protocol after the
						// switch is skipped and the whole read stops. An Ack created a moment
						// earlier in this case is abandoned with it.
						default:
							source.ThrowEnumException(typeof(Protocol.name), val);
							break;
					}
					// Stores the translated value. A second field 1 later in the stream runs this
					// case again and overwrites it, so the last occurrence wins.
					instance.protocol = val1;
					break;
				// Field 2 has tag (2 << 3) | 0 = 16 and is copied without translation. Example:
				// the bytes 16, 0xAC, 0x02 give 44 + 2 * 128 = 300, which is stored as the serial.
				// Any int32 is accepted, including a negative value sent as a ten-byte varint, and
				// repeated occurrences overwrite earlier ones.
				case 2:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					val = source.ReadInt32();
					instance.serial = val;
					break;
				// Field 3, with tag (3 << 3) | 0 = 24, is the result code. It is translated like
				// field 1, but through the Result.tag table, and it is independent of the protocol
				// value.
				case 3:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					val = source.ReadInt32();
					// As with the protocol table, only the numbers listed are accepted. They fall
					// into 0; 1000 to 1029; 2001 to 2016; 3001 to 3088 plus 3099; 4001 to 4011;
					// 5001 to 5004 and 5101 to 5124; 7001 to 7004; and 9998 and 9999. Anything
					// else throws in the default branch.
					switch (val)
					{
						// Wire value 0 is SUCCESS, so a sender that writes the field as zero still
						// yields a valid tag. A reply that leaves field 3 out entirely never
						// reaches this code, and instance.result keeps whatever value the Ack held
						// before.
						case 0:
							val2 = Result.tag.SUCCESS;
							break;
						// 9999 is listed right after 0 but matches by value. Together with 9998
						// further down, it is one of only two accepted values above 7004. Example:
						// bytes 24, 0x8F, 0x4E give 15 + 78 * 128 = 9999, which becomes FAILURE.
						case 9999:
							val2 = Result.tag.FAILURE;
							break;
						// 1000 to 1026 are contiguous here. 1027 to 1029 belong to the same run
						// but are listed near the end of the switch.
						case 1000:
							val2 = Result.tag.DB_DATA_NOT_FOUND;
							break;
						case 1001:
							val2 = Result.tag.DB_EMPTY_USER;
							break;
						case 1002:
							val2 = Result.tag.DB_EMPTY_SUB_MATERIAL;
							break;
						case 1003:
							val2 = Result.tag.DB_EMPTY_GUILD;
							break;
						case 1004:
							val2 = Result.tag.DB_EMPTY_HERO;
							break;
						case 1005:
							val2 = Result.tag.DATA_NOT_FOUND;
							break;
						case 1006:
							val2 = Result.tag.DATA_HERO_NOT_FOUND;
							break;
						case 1007:
							val2 = Result.tag.DATA_SPARE_NOT_FOUND;
							break;
						case 1008:
							val2 = Result.tag.DATA_DENIED_NOT_FOUND;
							break;
						case 1009:
							val2 = Result.tag.DATA_INVALID_TYPE;
							break;
						case 1010:
							val2 = Result.tag.DATA_INVALID_IDX;
							break;
						case 1011:
							val2 = Result.tag.DATA_MATERIAL_INVALID_IDX;
							break;
						case 1012:
							val2 = Result.tag.DATA_MATERIAL_COUNT_INVALID;
							break;
						case 1013:
							val2 = Result.tag.DATA_PROP_INVALID;
							break;
						case 1014:
							val2 = Result.tag.DATA_DUPLICATED_IDX;
							break;
						case 1015:
							val2 = Result.tag.DATA_RANGE_OUT;
							break;
						case 1016:
							val2 = Result.tag.NOW_SEASON_NOT_FOUND;
							break;
						case 1017:
							val2 = Result.tag.SESSION_EXPIRED;
							break;
						case 1018:
							val2 = Result.tag.FIELD_MISSING;
							break;
						case 1019:
							val2 = Result.tag.USER_NOT_FOUND;
							break;
						case 1020:
							val2 = Result.tag.USER_BLOCKED;
							break;
						case 1021:
							val2 = Result.tag.USER_WITHDRAW;
							break;
						case 1022:
							val2 = Result.tag.EXIST_NICKNAME_TOKEN;
							break;
						case 1023:
							val2 = Result.tag.USER_INVALID;
							break;
						case 1024:
							val2 = Result.tag.ITEM_INVALID;
							break;
						case 1025:
							val2 = Result.tag.INVALID_RESOURCE;
							break;
						case 1026:
							val2 = Result.tag.VERSION_CHECK_FAIL;
							break;
						// 2001 to 2016 form one unbroken run. 2000 and 2017 upward have no entry.
						case 2001:
							val2 = Result.tag.SOUL_FRAGMENT_LACK;
							break;
						case 2002:
							val2 = Result.tag.POWER_WARFARE_BLASON_LACK;
							break;
						case 2003:
							val2 = Result.tag.ITEM_HIGH_SOUL_FRAGMENT_LACK;
							break;
						case 2004:
							val2 = Result.tag.ENERGY_LACK;
							break;
						case 2005:
							val2 = Result.tag.MONEY_LACK;
							break;
						case 2006:
							val2 = Result.tag.ITEM_COUNT_LACK;
							break;
						case 2007:
							val2 = Result.tag.TICKET_LACK;
							break;
						case 2008:
							val2 = Result.tag.CASH_LACK;
							break;
						case 2009:
							val2 = Result.tag.LOW_LEVEL;
							break;
						case 2010:
							val2 = Result.tag.FRIEND_POINT_LACK;
							break;
						case 2011:
							val2 = Result.tag.MILEAGE_LACK;
							break;
						case 2012:
							val2 = Result.tag.SKILL_SCROLL_LACK;
							break;
						case 2013:
							val2 = Result.tag.HONOR_POINT_LACK;
							break;
						case 2014:
							val2 = Result.tag.GUILD_COIN_LACK;
							break;
						case 2015:
							val2 = Result.tag.EVENT_COIN_LACK;
							break;
						case 2016:
							val2 = Result.tag.WORLD_COIN_LACK;
							break;
						// The 3000 run covers 3001 to 3088 without gaps, spread over several
						// places in this switch, plus the lone value 3099. 3089 to 3098 throw.
						case 3001:
							val2 = Result.tag.PLAYERSKILL_LEVEL_MAX;
							break;
						case 3002:
							val2 = Result.tag.MAX_ENCHANT;
							break;
						case 3003:
							val2 = Result.tag.MAX_TRANSCEND;
							break;
						// 3099 sits between 3003 and 3004 in the source. The switch still finds it
						// by value, and the values just below it have no entry.
						case 3099:
							val2 = Result.tag.MAX_TRANSCENDING_LIMITS;
							break;
						case 3004:
							val2 = Result.tag.HERO_GRADE_LACK;
							break;
						case 3005:
							val2 = Result.tag.MAX_BLASON_ENCHANT;
							break;
						case 3006:
							val2 = Result.tag.POWER_WARFARE_MATCHING_TIME;
							break;
						case 3007:
							val2 = Result.tag.GUILD_MATER_WITH_DRAW_FAUILED;
							break;
						case 3008:
							val2 = Result.tag.EVENT_STAGE_ENTER_OVER;
							break;
						case 3009:
							val2 = Result.tag.DENIED_LIST_ERROR;
							break;
						case 3010:
							val2 = Result.tag.INVALID_FEROCIOUS_BATTLE_TEAM;
							break;
						case 3011:
							val2 = Result.tag.EXIST_TEAM_HERO;
							break;
						case 3012:
							val2 = Result.tag.DELETE_LEADER_ERROR;
							break;
						case 3013:
							val2 = Result.tag.TEAM_SLOT_INVALID;
							break;
						case 3014:
							val2 = Result.tag.LAST_PLAY_MODE_NOT_MATCH;
							break;
						// 3082 is listed between 3014 and 3015, but it is part of the contiguous
						// 3001 to 3088 run, as are 3083 to 3088 listed near the end.
						case 3082:
							val2 = Result.tag.LAST_PLAY_ID_NOT_MATCH;
							break;
						case 3015:
							val2 = Result.tag.EXIST_TEAM_GROUP;
							break;
						case 3016:
							val2 = Result.tag.TEAM_INVALID;
							break;
						case 3017:
							val2 = Result.tag.PREVIOUS_STAGE_ERROR;
							break;
						case 3018:
							val2 = Result.tag.ATTACH_TEAM_HERO;
							break;
						case 3019:
							val2 = Result.tag.LOCK_ITEM;
							break;
						case 3020:
							val2 = Result.tag.BIRTH_ERROR;
							break;
						case 3021:
							val2 = Result.tag.GRADE_ERROR;
							break;
						case 3022:
							val2 = Result.tag.LEVEL_ERROR;
							break;
						case 3023:
							val2 = Result.tag.ENCHANT_ERROR;
							break;
						case 3024:
							val2 = Result.tag.MATERIAL_ERROR;
							break;
						case 3025:
							val2 = Result.tag.IMPROVE_GROUP_LEVEL_ERROR;
							break;
						case 3026:
							val2 = Result.tag.EQUIP_SLOT_TYPE_ERROR;
							break;
						case 3027:
							val2 = Result.tag.EMPTY_EQUIP_ITEM;
							break;
						case 3028:
							val2 = Result.tag.INVEN_MAX;
							break;
						case 3029:
							val2 = Result.tag.GET_POAST_ITEM_ALL_ERROR;
							break;
						case 3030:
							val2 = Result.tag.POST_TYPE_ITEM_ERROR;
							break;
						case 3031:
							val2 = Result.tag.END_SECRET_DUNGEON;
							break;
						case 3032:
							val2 = Result.tag.SECRET_DUNGEON_ID_FAIL;
							break;
						case 3033:
							val2 = Result.tag.PVP_MATCH_NOT_USER;
							break;
						case 3034:
							val2 = Result.tag.FREE_TIME_ERROR;
							break;
						case 3035:
							val2 = Result.tag.DUPLICATION_REWARD;
							break;
						case 3036:
							val2 = Result.tag.QUEST_ACTION_LACK;
							break;
						case 3037:
							val2 = Result.tag.INVALID_COUPON;
							break;
						case 3038:
							val2 = Result.tag.SAME_COUOPN_GROUP;
							break;
						case 3039:
							val2 = Result.tag.TUTORIAL_ERROR;
							break;
						case 3040:
							val2 = Result.tag.EXTEND_INVEN_MAX;
							break;
						case 3041:
							val2 = Result.tag.STORY_STAR_LACK;
							break;
						case 3042:
							val2 = Result.tag.BUY_PACKAGE_ITEM_MAX;
							break;
						case 3043:
							val2 = Result.tag.EVENT_ATTEND_NOT_OPEN;
							break;
						case 3044:
							val2 = Result.tag.PREVIOUS_INDEX_ERROR;
							break;
						case 3045:
							val2 = Result.tag.ACCESS_TIME_ERROR;
							break;
						case 3046:
							val2 = Result.tag.RANK_CALC_TIME;
							break;
						case 3047:
							val2 = Result.tag.RAID_TEAM_ADD_ERROR;
							break;
						case 3048:
							val2 = Result.tag.RAID_REWARD_ERROR;
							break;
						case 3049:
							val2 = Result.tag.RAID_TIME_OVER;
							break;
						case 3050:
							val2 = Result.tag.COMBINATION_COOL_TIME;
							break;
						case 3051:
							val2 = Result.tag.REMODELING_INVALID;
							break;
						case 3052:
							val2 = Result.tag.HALL_OF_FAME_INVALID;
							break;
						case 3053:
							val2 = Result.tag.INVALID_ADVENTURE;
							break;
						case 3054:
							val2 = Result.tag.SAME_CHARACTER_GROUP;
							break;
						case 3055:
							val2 = Result.tag.INVALID_ADVENTURE_CHARACTER_MIN;
							break;
						case 3056:
							val2 = Result.tag.INVALID_ADVENTURE_CHARACTER_MAX;
							break;
						case 3057:
							val2 = Result.tag.CHARACTER_ALREADY_ADVENTURE;
							break;
						case 3058:
							val2 = Result.tag.INVALID_ADVENTURE_CHARACTER;
							break;
						case 3059:
							val2 = Result.tag.SOUL_WEAPON_ITEM_INVALID;
							break;
						case 3060:
							val2 = Result.tag.SOUL_WEAPON_SLOT_TYPE_ERROR;
							break;
						case 3061:
							val2 = Result.tag.INVALID_POWER_WARFARE_UID;
							break;
						case 3062:
							val2 = Result.tag.INVALID_CHANGE_POWER_WARFARE_UID;
							break;
						case 3063:
							val2 = Result.tag.INVALID_POWER_WARFARE_DATA;
							break;
						case 3064:
							val2 = Result.tag.INVALID_POWER_WARFARE_TIME;
							break;
						case 3065:
							val2 = Result.tag.INVALID_POWER_WARFARE_ZONE_NUMBER;
							break;
						case 3066:
							val2 = Result.tag.INVALID_POWER_WARFARE_USER_ZONE_DATA;
							break;
						case 3067:
							val2 = Result.tag.INVALID_POWER_WARFARE_ZONE_DATA;
							break;
						case 3068:
							val2 = Result.tag.INVALID_USER_POWER_WARFARE_DATA;
							break;
						case 3069:
							val2 = Result.tag.POWER_WARFARE_SEASON_NOT_FOUND;
							break;
						case 3070:
							val2 = Result.tag.EMPTY_SOUL_WEAPON_ITEM;
							break;
						case 3071:
							val2 = Result.tag.CHARACTER_INVALID;
							break;
						case 3072:
							val2 = Result.tag.MAX_ENCHANT_NOT;
							break;
						case 3073:
							val2 = Result.tag.INVEN_MAX_HERO;
							break;
						case 3074:
							val2 = Result.tag.INVEN_MAX_BLOODSTONE;
							break;
						case 3075:
							val2 = Result.tag.INVEN_MAX_SOULWEAPON;
							break;
						case 3076:
							val2 = Result.tag.WORLDBOSS_ALREADY_CLEARED;
							break;
						case 3077:
							val2 = Result.tag.WORLDBOSS_RECORD_ITEM_INVALID;
							break;
						case 3078:
							val2 = Result.tag.WORLDBOSS_INFO_ITEM_INVALID;
							break;
						case 3079:
							val2 = Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED;
							break;
						case 3080:
							val2 = Result.tag.WORLDBOSS_REWARD_TIME;
							break;
						case 3081:
							val2 = Result.tag.WORLDBOSS_CLEAR;
							break;
						// 4001 to 4007 come first, then 4011, then 4008 to 4010. Together they
						// cover 4001 to 4011 with no gap.
						case 4001:
							val2 = Result.tag.PURCHASE_FAILURE;
							break;
						case 4002:
							val2 = Result.tag.PURCHASE_INVALID_TCD;
							break;
						case 4003:
							val2 = Result.tag.PURCHASE_ERROR_ORDER;
							break;
						case 4004:
							val2 = Result.tag.PURCHASE_WRONG_SIGN;
							break;
						case 4005:
							val2 = Result.tag.PURCHASE_NOT_FOUND;
							break;
						case 4006:
							val2 = Result.tag.PURCHASE_ERR_COMPLETE;
							break;
						case 4007:
							val2 = Result.tag.PURCHASE_ERR_CONFLICT;
							break;
						case 4011:
							val2 = Result.tag.PURCHASE_LIMIT;
							break;
						case 4008:
							val2 = Result.tag.DUPLICATED_PAY_ID;
							break;
						case 4009:
							val2 = Result.tag.PMANG_API_ERROR;
							break;
						case 4010:
							val2 = Result.tag.SHOP_HOT_DEAL_DAY_ERROR;
							break;
						// 5001 to 5004 and 5101 to 5124 are two separate runs. 5005 to 5100 throw.
						case 5001:
							val2 = Result.tag.FRIEND_MAX_COUNT;
							break;
						case 5002:
							val2 = Result.tag.FRIEND_DELETE_MAX;
							break;
						case 5003:
							val2 = Result.tag.FIND_FRIEND_FAIL;
							break;
						case 5004:
							val2 = Result.tag.FRIEND_SUMMON_TIME_ERROR;
							break;
						// 5101 to 5120 continue here, and 5121 to 5124 follow near the end of the
						// switch.
						case 5101:
							val2 = Result.tag.EXIST_GUILD_NAME;
							break;
						case 5102:
							val2 = Result.tag.JOIN_GUILD_INVALID;
							break;
						case 5103:
							val2 = Result.tag.INVALID_GUILD_INFO;
							break;
						case 5104:
							val2 = Result.tag.GUILD_MEMBER_MAX;
							break;
						case 5105:
							val2 = Result.tag.GUILD_JOIN_MEMBER;
							break;
						case 5106:
							val2 = Result.tag.GUILD_CONTENTS_TIME_ERROR;
							break;
						case 5107:
							val2 = Result.tag.GUILD_ATTEND_TIME_ERROR;
							break;
						case 5108:
							val2 = Result.tag.GUILD_GRADE_ERROR;
							break;
						case 5109:
							val2 = Result.tag.GUILD_DROP_ERROR_CNT;
							break;
						case 5110:
							val2 = Result.tag.DIFFERENT_GUILD;
							break;
						case 5111:
							val2 = Result.tag.RAID_GUILD_MEMBER;
							break;
						case 5112:
							val2 = Result.tag.RAID_GUILD_HELPER_ERROR;
							break;
						case 5113:
							val2 = Result.tag.INVALID_GUILD_BATTLE_POSITION;
							break;
						case 5114:
							val2 = Result.tag.GUILD_BATTLE_TARGET_COMBAT;
							break;
						case 5115:
							val2 = Result.tag.INVALID_GUILD_BATTLE_RANK;
							break;
						case 5116:
							val2 = Result.tag.INVALID_GUILD_BATTLE_TARGET_UID;
							break;
						case 5117:
							val2 = Result.tag.INVALID_GUILD_BATTLE_TEAM;
							break;
						case 5118:
							val2 = Result.tag.GUILD_BATTLE_TARGET_HP_ZERO;
							break;
						case 5119:
							val2 = Result.tag.WORLDBOSS_TIME_OVER;
							break;
						case 5120:
							val2 = Result.tag.POWER_WARFARE_TRUCE_TIME;
							break;
						// 7001 to 7004 are the only accepted values between 5124 and 9998.
						case 7001:
							val2 = Result.tag.FRIEND_FULL;
							break;
						case 7002:
							val2 = Result.tag.FRIEND_FULL_TARGET;
							break;
						case 7003:
							val2 = Result.tag.FRIEND_FULL_TARGET_WAIT;
							break;
						case 7004:
							val2 = Result.tag.FRIEND_ALREADY;
							break;
						// 1027 to 1029 complete the 1000 run that began above, so 1000 to 1029 all
						// decode.
						case 1027:
							val2 = Result.tag.ACCOUNT_LINK_IN_PROGRESS;
							break;
						case 1028:
							val2 = Result.tag.FAIL_NETWORK_EXTERNAL_ACCESS;
							break;
						case 1029:
							val2 = Result.tag.ERROR_SERIAL_NUMBER;
							break;
						// 9998 and 9999 are the only accepted values above 7004. Either one is
						// stored like any other tag.
						case 9998:
							val2 = Result.tag.ERROR_TIME_OUT;
							break;
						// 3083 to 3088 complete the 3000 run, so every value from 3001 to 3088 has
						// an entry somewhere in this switch.
						case 3083:
							val2 = Result.tag.ALL_CHAR_CLOSED;
							break;
						case 3084:
							val2 = Result.tag.ALREADY_RECEIVED_MILEAGE;
							break;
						case 3085:
							val2 = Result.tag.ERR_COMBINATION_MAXVALUECHARACTER_COMBINATED;
							break;
						case 3086:
							val2 = Result.tag.NOT_ENOUGH_REWARD_COUNT;
							break;
						case 3087:
							val2 = Result.tag.PVP_NOT_STREAK_BONUS;
							break;
						case 3088:
							val2 = Result.tag.WORLD_BOSS_HIIDEN;
							break;
						// 5121 to 5124 close the 5100 run, giving 5101 to 5124 without gaps.
						case 5121:
							val2 = Result.tag.ALREADY_GUILD_QUIT;
							break;
						case 5122:
							val2 = Result.tag.GARMUN_GRADE_CHANGE_MAX_EXCEED;
							break;
						case 5123:
							val2 = Result.tag.GUILD_RAID_WAIT_BOSS;
							break;
						case 5124:
							val2 = Result.tag.GUILD_RAID_PHASE_IS_OPEN;
							break;
						// Any other value, including negatives and numbers that fall between the
						// runs, reaches this branch.
						default:
							// Throws before the store below, so the read stops here and an invalid
							// code is never written into result.
							source.ThrowEnumException(typeof(Result.tag), val);
							break;
					}
					// Stores the translated code. As with field 1, a repeated field 3 overwrites
					// it, so the last one in the stream wins.
					instance.result = val2;
					break;
				// Field 101 is a length-prefixed sub-message. The same steps recur for every
				// payload field below: make sure the Ack exists, take the property's current
				// value, open the sub-message, read it with the Read overload that matches the
				// property's type, close the sub-message, and store the result. Tag example: field
				// 101 with wire type 2 is (101 << 3) | 2 = 810, written as the varint bytes 0xAA
				// 0x06.
				case 101:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					// The existing child, which may be null, is passed along. A second field 101
					// therefore merges into the object read from the first, instead of replacing
					// it, as protobuf requires for embedded messages.
					var argumented = instance.check_version;
					// StartSubItem reads the length prefix and narrows the reader to that many
					// bytes. The nested Read's own header loop then ends at the sub-message
					// boundary instead of consuming the rest of this Ack. The token remembers the
					// outer limit so it can be restored afterwards.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Overload resolution picks the Read that matches the property's declared type
					// at compile time. This only re-enters the Ack reader if that type is Ack
					// itself, which it is not for any property seen here; each payload property
					// has its own reader in this partial class.
					var newconverted = Read(argumented, source);
					// EndSubItem restores the outer limit saved in the token. It has to be called
					// once per StartSubItem, with that call's token, and only after the nested
					// read has finished. Otherwise the reader position and the outer loop's end
					// test no longer line up. protobuf-net fails here if the nested read did not
					// stop exactly at the declared length.
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					var converted = newconverted;
					// The property is written only when the nested read produced an object. If
					// that read merged into the child it was given and returned it, the store just
					// writes back the same reference.
					if ((object)converted != null)
					{
						instance.check_version = converted;
					}
					break;
				// Field 102 follows the pattern of field 101: the current value is passed on for
				// merging, the nested read is bracketed by StartSubItem and EndSubItem, and the
				// result is stored when it is not null.
				case 102:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented1 = instance.check_update;
					ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted1 = Read(argumented1, source);
					ProtoBuf.ProtoReader.EndSubItem(token1, source);
					var converted1 = newconverted1;
					if ((object)converted1 != null)
					{
						instance.check_update = converted1;
					}
					break;
				case 103:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented2 = instance.login_user;
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted2 = Read(argumented2, source);
					ProtoBuf.ProtoReader.EndSubItem(token2, source);
					var converted2 = newconverted2;
					if ((object)converted2 != null)
					{
						instance.login_user = converted2;
					}
					break;
				// Field 104 is the last payload in the 100s. Field numbers from 105 to 210 have no
				// case and are kept through the default branch, just as the matching protocol
				// values have no table entry.
				case 104:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented3 = instance.register_user;
					ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted3 = Read(argumented3, source);
					ProtoBuf.ProtoReader.EndSubItem(token3, source);
					var converted3 = newconverted3;
					if ((object)converted3 != null)
					{
						instance.register_user = converted3;
					}
					break;
				// Field 211 opens the 211 to 218 run. Tag example: (211 << 3) | 2 = 1690, which is
				// written as the varint bytes 0x9A 0x0D; 26 with the continuation bit set, then
				// 13.
				case 211:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented4 = instance.get_user_info;
					ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted4 = Read(argumented4, source);
					ProtoBuf.ProtoReader.EndSubItem(token4, source);
					var converted4 = newconverted4;
					if ((object)converted4 != null)
					{
						instance.get_user_info = converted4;
					}
					break;
				case 212:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented5 = instance.get_inventory;
					ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted5 = Read(argumented5, source);
					ProtoBuf.ProtoReader.EndSubItem(token5, source);
					var converted5 = newconverted5;
					if ((object)converted5 != null)
					{
						instance.get_inventory = converted5;
					}
					break;
				case 213:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented6 = instance.get_team_list;
					ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted6 = Read(argumented6, source);
					ProtoBuf.ProtoReader.EndSubItem(token6, source);
					var converted6 = newconverted6;
					if ((object)converted6 != null)
					{
						instance.get_team_list = converted6;
					}
					break;
				case 214:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented7 = instance.costume_info;
					ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted7 = Read(argumented7, source);
					ProtoBuf.ProtoReader.EndSubItem(token7, source);
					var converted7 = newconverted7;
					if ((object)converted7 != null)
					{
						instance.costume_info = converted7;
					}
					break;
				case 215:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					// Fields 215 to 218 follow the same steps. A fresh token is taken for each
					// field, so occurrences never share limits even when they appear back to back.
					var argumented8 = instance.data_hero;
					ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted8 = Read(argumented8, source);
					ProtoBuf.ProtoReader.EndSubItem(token8, source);
					var converted8 = newconverted8;
					if ((object)converted8 != null)
					{
						instance.data_hero = converted8;
					}
					break;
				case 216:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented9 = instance.data_bloodstone;
					ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted9 = Read(argumented9, source);
					ProtoBuf.ProtoReader.EndSubItem(token9, source);
					var converted9 = newconverted9;
					if ((object)converted9 != null)
					{
						instance.data_bloodstone = converted9;
					}
					break;
				case 217:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented10 = instance.data_soulweapon;
					ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted10 = Read(argumented10, source);
					ProtoBuf.ProtoReader.EndSubItem(token10, source);
					var converted10 = newconverted10;
					if ((object)converted10 != null)
					{
						instance.data_soulweapon = converted10;
					}
					break;
				case 218:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented11 = instance.data_playerskill;
					ProtoBuf.SubItemToken token11 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted11 = Read(argumented11, source);
					ProtoBuf.ProtoReader.EndSubItem(token11, source);
					var converted11 = newconverted11;
					if ((object)converted11 != null)
					{
						instance.data_playerskill = converted11;
					}
					break;
				// Fields 221 to 224 have the same structure. As everywhere here, the token from
				// this case's StartSubItem is the one passed to its EndSubItem.
				case 221:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented12 = instance.get_post_item;
					ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted12 = Read(argumented12, source);
					ProtoBuf.ProtoReader.EndSubItem(token12, source);
					var converted12 = newconverted12;
					if ((object)converted12 != null)
					{
						instance.get_post_item = converted12;
					}
					break;
				case 222:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented13 = instance.get_post_list;
					ProtoBuf.SubItemToken token13 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted13 = Read(argumented13, source);
					ProtoBuf.ProtoReader.EndSubItem(token13, source);
					var converted13 = newconverted13;
					if ((object)converted13 != null)
					{
						instance.get_post_list = converted13;
					}
					break;
				case 223:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented14 = instance.get_post_choice_item;
					ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted14 = Read(argumented14, source);
					ProtoBuf.ProtoReader.EndSubItem(token14, source);
					var converted14 = newconverted14;
					if ((object)converted14 != null)
					{
						instance.get_post_choice_item = converted14;
					}
					break;
				case 224:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented15 = instance.get_post_improve_item;
					ProtoBuf.SubItemToken token15 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted15 = Read(argumented15, source);
					ProtoBuf.ProtoReader.EndSubItem(token15, source);
					var converted15 = newconverted15;
					if ((object)converted15 != null)
					{
						instance.get_post_improve_item = converted15;
					}
					break;
				// Fields 231 to 233 are read as sub-messages. Field 234 has no case, so its data
				// goes to the default branch even though protocol value 234 decodes.
				case 231:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented16 = instance.get_event_list;
					ProtoBuf.SubItemToken token16 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted16 = Read(argumented16, source);
					ProtoBuf.ProtoReader.EndSubItem(token16, source);
					var converted16 = newconverted16;
					if ((object)converted16 != null)
					{
						instance.get_event_list = converted16;
					}
					break;
				case 232:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented17 = instance.event_login_attend;
					ProtoBuf.SubItemToken token17 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted17 = Read(argumented17, source);
					ProtoBuf.ProtoReader.EndSubItem(token17, source);
					var converted17 = newconverted17;
					if ((object)converted17 != null)
					{
						instance.event_login_attend = converted17;
					}
					break;
				case 233:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented18 = instance.event_quest_list;
					ProtoBuf.SubItemToken token18 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted18 = Read(argumented18, source);
					ProtoBuf.ProtoReader.EndSubItem(token18, source);
					var converted18 = newconverted18;
					if ((object)converted18 != null)
					{
						instance.event_quest_list = converted18;
					}
					break;
				// Field 241 is followed directly by 244 in this switch. 242, 243 and 245 are
				// accepted in the protocol table, but a field with one of those numbers is kept as
				// extension data.
				case 241:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented19 = instance.get_quest_list;
					ProtoBuf.SubItemToken token19 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted19 = Read(argumented19, source);
					ProtoBuf.ProtoReader.EndSubItem(token19, source);
					var converted19 = newconverted19;
					if ((object)converted19 != null)
					{
						instance.get_quest_list = converted19;
					}
					break;
				case 244:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented20 = instance.attend_reward;
					ProtoBuf.SubItemToken token20 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted20 = Read(argumented20, source);
					ProtoBuf.ProtoReader.EndSubItem(token20, source);
					var converted20 = newconverted20;
					if ((object)converted20 != null)
					{
						instance.attend_reward = converted20;
					}
					break;
				case 251:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented21 = instance.collection_list;
					ProtoBuf.SubItemToken token21 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted21 = Read(argumented21, source);
					ProtoBuf.ProtoReader.EndSubItem(token21, source);
					var converted21 = newconverted21;
					if ((object)converted21 != null)
					{
						instance.collection_list = converted21;
					}
					break;
				case 252:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented22 = instance.collection_reward;
					ProtoBuf.SubItemToken token22 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted22 = Read(argumented22, source);
					ProtoBuf.ProtoReader.EndSubItem(token22, source);
					var converted22 = newconverted22;
					if ((object)converted22 != null)
					{
						instance.collection_reward = converted22;
					}
					break;
				case 253:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented23 = instance.set_collection;
					ProtoBuf.SubItemToken token23 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted23 = Read(argumented23, source);
					ProtoBuf.ProtoReader.EndSubItem(token23, source);
					var converted23 = newconverted23;
					if ((object)converted23 != null)
					{
						instance.set_collection = converted23;
					}
					break;
				// Fields 271, 272, 274 and 275 are sub-messages. 273 has no case and falls to the
				// default branch.
				case 271:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented24 = instance.get_friend_list;
					ProtoBuf.SubItemToken token24 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted24 = Read(argumented24, source);
					ProtoBuf.ProtoReader.EndSubItem(token24, source);
					var converted24 = newconverted24;
					if ((object)converted24 != null)
					{
						instance.get_friend_list = converted24;
					}
					break;
				case 272:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented25 = instance.find_friend_name;
					ProtoBuf.SubItemToken token25 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted25 = Read(argumented25, source);
					ProtoBuf.ProtoReader.EndSubItem(token25, source);
					var converted25 = newconverted25;
					if ((object)converted25 != null)
					{
						instance.find_friend_name = converted25;
					}
					break;
				case 274:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented26 = instance.send_friend_point;
					ProtoBuf.SubItemToken token26 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted26 = Read(argumented26, source);
					ProtoBuf.ProtoReader.EndSubItem(token26, source);
					var converted26 = newconverted26;
					if ((object)converted26 != null)
					{
						instance.send_friend_point = converted26;
					}
					break;
				case 275:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented27 = instance.get_last_login_update;
					ProtoBuf.SubItemToken token27 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted27 = Read(argumented27, source);
					ProtoBuf.ProtoReader.EndSubItem(token27, source);
					var converted27 = newconverted27;
					if ((object)converted27 != null)
					{
						instance.get_last_login_update = converted27;
					}
					break;
				// Fields 301 to 310 run without gaps, each merging into any existing child of the
				// same property.
				case 301:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented28 = instance.hero_compose;
					ProtoBuf.SubItemToken token28 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted28 = Read(argumented28, source);
					ProtoBuf.ProtoReader.EndSubItem(token28, source);
					var converted28 = newconverted28;
					if ((object)converted28 != null)
					{
						instance.hero_compose = converted28;
					}
					break;
				case 302:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented29 = instance.hero_enchant;
					ProtoBuf.SubItemToken token29 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted29 = Read(argumented29, source);
					ProtoBuf.ProtoReader.EndSubItem(token29, source);
					var converted29 = newconverted29;
					if ((object)converted29 != null)
					{
						instance.hero_enchant = converted29;
					}
					break;
				case 303:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented30 = instance.hero_evolution;
					ProtoBuf.SubItemToken token30 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted30 = Read(argumented30, source);
					ProtoBuf.ProtoReader.EndSubItem(token30, source);
					var converted30 = newconverted30;
					if ((object)converted30 != null)
					{
						instance.hero_evolution = converted30;
					}
					break;
				case 304:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented31 = instance.hero_remodeling;
					ProtoBuf.SubItemToken token31 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted31 = Read(argumented31, source);
					ProtoBuf.ProtoReader.EndSubItem(token31, source);
					var converted31 = newconverted31;
					if ((object)converted31 != null)
					{
						instance.hero_remodeling = converted31;
					}
					break;
				case 305:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented32 = instance.hero_skill_enchant;
					ProtoBuf.SubItemToken token32 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted32 = Read(argumented32, source);
					ProtoBuf.ProtoReader.EndSubItem(token32, source);
					var converted32 = newconverted32;
					if ((object)converted32 != null)
					{
						instance.hero_skill_enchant = converted32;
					}
					break;
				case 306:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented33 = instance.hero_transcend;
					ProtoBuf.SubItemToken token33 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted33 = Read(argumented33, source);
					ProtoBuf.ProtoReader.EndSubItem(token33, source);
					var converted33 = newconverted33;
					if ((object)converted33 != null)
					{
						instance.hero_transcend = converted33;
					}
					break;
				case 307:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented34 = instance.hero_wake;
					ProtoBuf.SubItemToken token34 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted34 = Read(argumented34, source);
					ProtoBuf.ProtoReader.EndSubItem(token34, source);
					var converted34 = newconverted34;
					if ((object)converted34 != null)
					{
						instance.hero_wake = converted34;
					}
					break;
				case 308:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented35 = instance.team_setting;
					ProtoBuf.SubItemToken token35 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted35 = Read(argumented35, source);
					ProtoBuf.ProtoReader.EndSubItem(token35, source);
					var converted35 = newconverted35;
					if ((object)converted35 != null)
					{
						instance.team_setting = converted35;
					}
					break;
				case 309:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented36 = instance.delete_team_all;
					ProtoBuf.SubItemToken token36 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted36 = Read(argumented36, source);
					ProtoBuf.ProtoReader.EndSubItem(token36, source);
					var converted36 = newconverted36;
					if ((object)converted36 != null)
					{
						instance.delete_team_all = converted36;
					}
					break;
				case 310:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented37 = instance.remodeling_change;
					ProtoBuf.SubItemToken token37 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted37 = Read(argumented37, source);
					ProtoBuf.ProtoReader.EndSubItem(token37, source);
					var converted37 = newconverted37;
					if ((object)converted37 != null)
					{
						instance.remodeling_change = converted37;
					}
					break;
				// No case for field 311 precedes this one, which matches the gap at 311 in the
				// protocol table. Field 312 is handled exactly like the others.
				case 312:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented38 = instance.transcending_limits;
					ProtoBuf.SubItemToken token38 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted38 = Read(argumented38, source);
					ProtoBuf.ProtoReader.EndSubItem(token38, source);
					var converted38 = newconverted38;
					if ((object)converted38 != null)
					{
						instance.transcending_limits = converted38;
					}
					break;
				case 313:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented39 = instance.combination_hero;
					ProtoBuf.SubItemToken token39 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted39 = Read(argumented39, source);
					ProtoBuf.ProtoReader.EndSubItem(token39, source);
					var converted39 = newconverted39;
					if ((object)converted39 != null)
					{
						instance.combination_hero = converted39;
					}
					break;
				case 314:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented40 = instance.combination_list;
					ProtoBuf.SubItemToken token40 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted40 = Read(argumented40, source);
					ProtoBuf.ProtoReader.EndSubItem(token40, source);
					var converted40 = newconverted40;
					if ((object)converted40 != null)
					{
						instance.combination_list = converted40;
					}
					break;
				case 315:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented41 = instance.costume_wear;
					ProtoBuf.SubItemToken token41 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted41 = Read(argumented41, source);
					ProtoBuf.ProtoReader.EndSubItem(token41, source);
					var converted41 = newconverted41;
					if ((object)converted41 != null)
					{
						instance.costume_wear = converted41;
					}
					break;
				case 316:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented42 = instance.set_hero_costume;
					ProtoBuf.SubItemToken token42 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted42 = Read(argumented42, source);
					ProtoBuf.ProtoReader.EndSubItem(token42, source);
					var converted42 = newconverted42;
					if ((object)converted42 != null)
					{
						instance.set_hero_costume = converted42;
					}
					break;
				case 317:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented43 = instance.hero_blason_enchant;
					ProtoBuf.SubItemToken token43 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted43 = Read(argumented43, source);
					ProtoBuf.ProtoReader.EndSubItem(token43, source);
					var converted43 = newconverted43;
					if ((object)converted43 != null)
					{
						instance.hero_blason_enchant = converted43;
					}
					break;
				case 318:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented44 = instance.spare_char_setting;
					ProtoBuf.SubItemToken token44 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted44 = Read(argumented44, source);
					ProtoBuf.ProtoReader.EndSubItem(token44, source);
					var converted44 = newconverted44;
					if ((object)converted44 != null)
					{
						instance.spare_char_setting = converted44;
					}
					break;
				case 319:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented45 = instance.denied_char_setting;
					ProtoBuf.SubItemToken token45 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted45 = Read(argumented45, source);
					ProtoBuf.ProtoReader.EndSubItem(token45, source);
					var converted45 = newconverted45;
					if ((object)converted45 != null)
					{
						instance.denied_char_setting = converted45;
					}
					break;
				// Fields 321 to 323 and 331 to 339 follow. Field numbers 324 to 330 have no case.
				case 321:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented46 = instance.item_lock;
					ProtoBuf.SubItemToken token46 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted46 = Read(argumented46, source);
					ProtoBuf.ProtoReader.EndSubItem(token46, source);
					var converted46 = newconverted46;
					if ((object)converted46 != null)
					{
						instance.item_lock = converted46;
					}
					break;
				case 322:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented47 = instance.sell_item;
					ProtoBuf.SubItemToken token47 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted47 = Read(argumented47, source);
					ProtoBuf.ProtoReader.EndSubItem(token47, source);
					var converted47 = newconverted47;
					if ((object)converted47 != null)
					{
						instance.sell_item = converted47;
					}
					break;
				case 323:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented48 = instance.character_decomposition;
					ProtoBuf.SubItemToken token48 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted48 = Read(argumented48, source);
					ProtoBuf.ProtoReader.EndSubItem(token48, source);
					var converted48 = newconverted48;
					if ((object)converted48 != null)
					{
						instance.character_decomposition = converted48;
					}
					break;
				case 331:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented49 = instance.equip_item;
					ProtoBuf.SubItemToken token49 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted49 = Read(argumented49, source);
					ProtoBuf.ProtoReader.EndSubItem(token49, source);
					var converted49 = newconverted49;
					if ((object)converted49 != null)
					{
						instance.equip_item = converted49;
					}
					break;
				case 332:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented50 = instance.enchant_equip_item;
					ProtoBuf.SubItemToken token50 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted50 = Read(argumented50, source);
					ProtoBuf.ProtoReader.EndSubItem(token50, source);
					var converted50 = newconverted50;
					if ((object)converted50 != null)
					{
						instance.enchant_equip_item = converted50;
					}
					break;
				case 333:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented51 = instance.equip_enchant_main;
					ProtoBuf.SubItemToken token51 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted51 = Read(argumented51, source);
					ProtoBuf.ProtoReader.EndSubItem(token51, source);
					var converted51 = newconverted51;
					if ((object)converted51 != null)
					{
						instance.equip_enchant_main = converted51;
					}
					break;
				case 334:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented52 = instance.equip_option_change;
					ProtoBuf.SubItemToken token52 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted52 = Read(argumented52, source);
					ProtoBuf.ProtoReader.EndSubItem(token52, source);
					var converted52 = newconverted52;
					if ((object)converted52 != null)
					{
						instance.equip_option_change = converted52;
					}
					break;
				case 335:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented53 = instance.evolution_equip_item;
					ProtoBuf.SubItemToken token53 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted53 = Read(argumented53, source);
					ProtoBuf.ProtoReader.EndSubItem(token53, source);
					var converted53 = newconverted53;
					if ((object)converted53 != null)
					{
						instance.evolution_equip_item = converted53;
					}
					break;
				case 336:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented54 = instance.upgrade_soul_weapon;
					ProtoBuf.SubItemToken token54 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted54 = Read(argumented54, source);
					ProtoBuf.ProtoReader.EndSubItem(token54, source);
					var converted54 = newconverted54;
					if ((object)converted54 != null)
					{
						instance.upgrade_soul_weapon = converted54;
					}
					break;
				case 337:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented55 = instance.compose_soul_weapon;
					ProtoBuf.SubItemToken token55 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted55 = Read(argumented55, source);
					ProtoBuf.ProtoReader.EndSubItem(token55, source);
					var converted55 = newconverted55;
					if ((object)converted55 != null)
					{
						instance.compose_soul_weapon = converted55;
					}
					break;
				case 338:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented56 = instance.convert_hero_stone;
					ProtoBuf.SubItemToken token56 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted56 = Read(argumented56, source);
					ProtoBuf.ProtoReader.EndSubItem(token56, source);
					var converted56 = newconverted56;
					if ((object)converted56 != null)
					{
						instance.convert_hero_stone = converted56;
					}
					break;
				case 339:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented57 = instance.equip_item_all_release;
					ProtoBuf.SubItemToken token57 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted57 = Read(argumented57, source);
					ProtoBuf.ProtoReader.EndSubItem(token57, source);
					var converted57 = newconverted57;
					if ((object)converted57 != null)
					{
						instance.equip_item_all_release = converted57;
					}
					break;
				// Field 401 starts the 400 payloads. Only nine of the fourteen protocol values
				// between 401 and 414 have a case here.
				case 401:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented58 = instance.find_account_info;
					ProtoBuf.SubItemToken token58 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted58 = Read(argumented58, source);
					ProtoBuf.ProtoReader.EndSubItem(token58, source);
					var converted58 = newconverted58;
					if ((object)converted58 != null)
					{
						instance.find_account_info = converted58;
					}
					break;
				case 402:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented59 = instance.visit_user;
					ProtoBuf.SubItemToken token59 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted59 = Read(argumented59, source);
					ProtoBuf.ProtoReader.EndSubItem(token59, source);
					var converted59 = newconverted59;
					if ((object)converted59 != null)
					{
						instance.visit_user = converted59;
					}
					break;
				// Field 404 follows 402 directly. Protocol value 403 decodes, but a field numbered
				// 403 is kept as extension data.
				case 404:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented60 = instance.get_profile_info;
					ProtoBuf.SubItemToken token60 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted60 = Read(argumented60, source);
					ProtoBuf.ProtoReader.EndSubItem(token60, source);
					var converted60 = newconverted60;
					if ((object)converted60 != null)
					{
						instance.get_profile_info = converted60;
					}
					break;
				case 405:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented61 = instance.hall_of_fame;
					ProtoBuf.SubItemToken token61 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted61 = Read(argumented61, source);
					ProtoBuf.ProtoReader.EndSubItem(token61, source);
					var converted61 = newconverted61;
					if ((object)converted61 != null)
					{
						instance.hall_of_fame = converted61;
					}
					break;
				// Field 409 follows 405. Fields 406 to 408 have no case, even though their
				// protocol values decode.
				case 409:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented62 = instance.check_goods_list;
					ProtoBuf.SubItemToken token62 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted62 = Read(argumented62, source);
					ProtoBuf.ProtoReader.EndSubItem(token62, source);
					var converted62 = newconverted62;
					if ((object)converted62 != null)
					{
						instance.check_goods_list = converted62;
					}
					break;
				case 410:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented63 = instance.change_nick_name;
					ProtoBuf.SubItemToken token63 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted63 = Read(argumented63, source);
					ProtoBuf.ProtoReader.EndSubItem(token63, source);
					var converted63 = newconverted63;
					if ((object)converted63 != null)
					{
						instance.change_nick_name = converted63;
					}
					break;
				case 411:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented64 = instance.add_player_skill;
					ProtoBuf.SubItemToken token64 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted64 = Read(argumented64, source);
					ProtoBuf.ProtoReader.EndSubItem(token64, source);
					var converted64 = newconverted64;
					if ((object)converted64 != null)
					{
						instance.add_player_skill = converted64;
					}
					break;
				// Field 413 follows 411. Field 412 has no case.
				case 413:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented65 = instance.inven_extend;
					ProtoBuf.SubItemToken token65 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted65 = Read(argumented65, source);
					ProtoBuf.ProtoReader.EndSubItem(token65, source);
					var converted65 = newconverted65;
					if ((object)converted65 != null)
					{
						instance.inven_extend = converted65;
					}
					break;
				case 414:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented66 = instance.playerskill_enhance;
					ProtoBuf.SubItemToken token66 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted66 = Read(argumented66, source);
					ProtoBuf.ProtoReader.EndSubItem(token66, source);
					var converted66 = newconverted66;
					if ((object)converted66 != null)
					{
						instance.playerskill_enhance = converted66;
					}
					break;
				// Fields 421 to 423 open the event-stage payloads. All three have protocol entries
				// and cases.
				case 421:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented67 = instance.event_stage_info;
					ProtoBuf.SubItemToken token67 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted67 = Read(argumented67, source);
					ProtoBuf.ProtoReader.EndSubItem(token67, source);
					var converted67 = newconverted67;
					if ((object)converted67 != null)
					{
						instance.event_stage_info = converted67;
					}
					break;
				case 422:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented68 = instance.event_stage_start;
					ProtoBuf.SubItemToken token68 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted68 = Read(argumented68, source);
					ProtoBuf.ProtoReader.EndSubItem(token68, source);
					var converted68 = newconverted68;
					if ((object)converted68 != null)
					{
						instance.event_stage_start = converted68;
					}
					break;
				case 423:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented69 = instance.event_stage_end;
					ProtoBuf.SubItemToken token69 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted69 = Read(argumented69, source);
					ProtoBuf.ProtoReader.EndSubItem(token69, source);
					var converted69 = newconverted69;
					if ((object)converted69 != null)
					{
						instance.event_stage_end = converted69;
					}
					break;
				// Fields 431 to 435 form a contiguous run of payload cases.
				case 431:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented70 = instance.worldboss_info;
					ProtoBuf.SubItemToken token70 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted70 = Read(argumented70, source);
					ProtoBuf.ProtoReader.EndSubItem(token70, source);
					var converted70 = newconverted70;
					if ((object)converted70 != null)
					{
						instance.worldboss_info = converted70;
					}
					break;
				case 432:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented71 = instance.worldboss_combat_start;
					ProtoBuf.SubItemToken token71 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted71 = Read(argumented71, source);
					ProtoBuf.ProtoReader.EndSubItem(token71, source);
					var converted71 = newconverted71;
					if ((object)converted71 != null)
					{
						instance.worldboss_combat_start = converted71;
					}
					break;
				case 433:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented72 = instance.worldboss_combat_end;
					ProtoBuf.SubItemToken token72 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted72 = Read(argumented72, source);
					ProtoBuf.ProtoReader.EndSubItem(token72, source);
					var converted72 = newconverted72;
					if ((object)converted72 != null)
					{
						instance.worldboss_combat_end = converted72;
					}
					break;
				case 434:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented73 = instance.worldboss_rank;
					ProtoBuf.SubItemToken token73 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted73 = Read(argumented73, source);
					ProtoBuf.ProtoReader.EndSubItem(token73, source);
					var converted73 = newconverted73;
					if ((object)converted73 != null)
					{
						instance.worldboss_rank = converted73;
					}
					break;
				case 435:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented74 = instance.worldboss_hero_used_time;
					ProtoBuf.SubItemToken token74 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted74 = Read(argumented74, source);
					ProtoBuf.ProtoReader.EndSubItem(token74, source);
					var converted74 = newconverted74;
					if ((object)converted74 != null)
					{
						instance.worldboss_hero_used_time = converted74;
					}
					break;
				// Fields 471 to 473 are handled the same way. Field numbers 474 to 601 have no
				// case.
				case 471:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented75 = instance.adventure_start;
					ProtoBuf.SubItemToken token75 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted75 = Read(argumented75, source);
					ProtoBuf.ProtoReader.EndSubItem(token75, source);
					var converted75 = newconverted75;
					if ((object)converted75 != null)
					{
						instance.adventure_start = converted75;
					}
					break;
				case 472:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented76 = instance.adventure_end;
					ProtoBuf.SubItemToken token76 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted76 = Read(argumented76, source);
					ProtoBuf.ProtoReader.EndSubItem(token76, source);
					var converted76 = newconverted76;
					if ((object)converted76 != null)
					{
						instance.adventure_end = converted76;
					}
					break;
				case 473:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented77 = instance.adventure_info;
					ProtoBuf.SubItemToken token77 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted77 = Read(argumented77, source);
					ProtoBuf.ProtoReader.EndSubItem(token77, source);
					var converted77 = newconverted77;
					if ((object)converted77 != null)
					{
						instance.adventure_info = converted77;
					}
					break;
				// Protocol value 601 decodes, but field 601 has no case, so the stamina payloads
				// begin at 602 and run to 605.
				case 602:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented78 = instance.stamina_battle_end;
					ProtoBuf.SubItemToken token78 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted78 = Read(argumented78, source);
					ProtoBuf.ProtoReader.EndSubItem(token78, source);
					var converted78 = newconverted78;
					if ((object)converted78 != null)
					{
						instance.stamina_battle_end = converted78;
					}
					break;
				case 603:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented79 = instance.stamina_battle_info;
					ProtoBuf.SubItemToken token79 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted79 = Read(argumented79, source);
					ProtoBuf.ProtoReader.EndSubItem(token79, source);
					var converted79 = newconverted79;
					if ((object)converted79 != null)
					{
						instance.stamina_battle_info = converted79;
					}
					break;
				case 604:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented80 = instance.stamina_battle_rank;
					ProtoBuf.SubItemToken token80 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted80 = Read(argumented80, source);
					ProtoBuf.ProtoReader.EndSubItem(token80, source);
					var converted80 = newconverted80;
					if ((object)converted80 != null)
					{
						instance.stamina_battle_rank = converted80;
					}
					break;
				case 605:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented81 = instance.stamina_battle_rematch;
					ProtoBuf.SubItemToken token81 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted81 = Read(argumented81, source);
					ProtoBuf.ProtoReader.EndSubItem(token81, source);
					var converted81 = newconverted81;
					if ((object)converted81 != null)
					{
						instance.stamina_battle_rematch = converted81;
					}
					break;
				// Field 612 follows 605. Field 611 has no case, although its protocol value
				// decodes.
				case 612:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented82 = instance.tutorial_stage_end;
					ProtoBuf.SubItemToken token82 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted82 = Read(argumented82, source);
					ProtoBuf.ProtoReader.EndSubItem(token82, source);
					var converted82 = newconverted82;
					if ((object)converted82 != null)
					{
						instance.tutorial_stage_end = converted82;
					}
					break;
				case 613:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented83 = instance.set_tutorial_lv;
					ProtoBuf.SubItemToken token83 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted83 = Read(argumented83, source);
					ProtoBuf.ProtoReader.EndSubItem(token83, source);
					var converted83 = newconverted83;
					if ((object)converted83 != null)
					{
						instance.set_tutorial_lv = converted83;
					}
					break;
				// Fields 621 to 624 run without gaps.
				case 621:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented84 = instance.start_story_stage;
					ProtoBuf.SubItemToken token84 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted84 = Read(argumented84, source);
					ProtoBuf.ProtoReader.EndSubItem(token84, source);
					var converted84 = newconverted84;
					if ((object)converted84 != null)
					{
						instance.start_story_stage = converted84;
					}
					break;
				case 622:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented85 = instance.end_story_stage;
					ProtoBuf.SubItemToken token85 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted85 = Read(argumented85, source);
					ProtoBuf.ProtoReader.EndSubItem(token85, source);
					var converted85 = newconverted85;
					if ((object)converted85 != null)
					{
						instance.end_story_stage = converted85;
					}
					break;
				case 623:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented86 = instance.clear_stage_list;
					ProtoBuf.SubItemToken token86 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted86 = Read(argumented86, source);
					ProtoBuf.ProtoReader.EndSubItem(token86, source);
					var converted86 = newconverted86;
					if ((object)converted86 != null)
					{
						instance.clear_stage_list = converted86;
					}
					break;
				case 624:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented87 = instance.story_star_reward;
					ProtoBuf.SubItemToken token87 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted87 = Read(argumented87, source);
					ProtoBuf.ProtoReader.EndSubItem(token87, source);
					var converted87 = newconverted87;
					if ((object)converted87 != null)
					{
						instance.story_star_reward = converted87;
					}
					break;
				// Fields 631 and 632 form a pair. 633 to 640 have no case.
				case 631:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented88 = instance.start_daily_dungeon;
					ProtoBuf.SubItemToken token88 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted88 = Read(argumented88, source);
					ProtoBuf.ProtoReader.EndSubItem(token88, source);
					var converted88 = newconverted88;
					if ((object)converted88 != null)
					{
						instance.start_daily_dungeon = converted88;
					}
					break;
				case 632:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented89 = instance.end_daily_dungeon;
					ProtoBuf.SubItemToken token89 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted89 = Read(argumented89, source);
					ProtoBuf.ProtoReader.EndSubItem(token89, source);
					var converted89 = newconverted89;
					if ((object)converted89 != null)
					{
						instance.end_daily_dungeon = converted89;
					}
					break;
				// Fields 641 to 644 are handled here, then 646 to 648; field 645 has no case.
				case 641:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented90 = instance.start_wave_dungeon;
					ProtoBuf.SubItemToken token90 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted90 = Read(argumented90, source);
					ProtoBuf.ProtoReader.EndSubItem(token90, source);
					var converted90 = newconverted90;
					if ((object)converted90 != null)
					{
						instance.start_wave_dungeon = converted90;
					}
					break;
				case 642:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented91 = instance.end_wave_dungeon;
					ProtoBuf.SubItemToken token91 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted91 = Read(argumented91, source);
					ProtoBuf.ProtoReader.EndSubItem(token91, source);
					var converted91 = newconverted91;
					if ((object)converted91 != null)
					{
						instance.end_wave_dungeon = converted91;
					}
					break;
				case 643:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented92 = instance.wake_change;
					ProtoBuf.SubItemToken token92 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted92 = Read(argumented92, source);
					ProtoBuf.ProtoReader.EndSubItem(token92, source);
					var converted92 = newconverted92;
					if ((object)converted92 != null)
					{
						instance.wake_change = converted92;
					}
					break;
				case 644:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented93 = instance.wave_dungeon_info;
					ProtoBuf.SubItemToken token93 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted93 = Read(argumented93, source);
					ProtoBuf.ProtoReader.EndSubItem(token93, source);
					var converted93 = newconverted93;
					if ((object)converted93 != null)
					{
						instance.wave_dungeon_info = converted93;
					}
					break;
				// Field 646 follows 644 because 645 has no payload case. A field 645 is kept
				// through the default branch.
				case 646:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented94 = instance.wave_guage_reward;
					ProtoBuf.SubItemToken token94 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted94 = Read(argumented94, source);
					ProtoBuf.ProtoReader.EndSubItem(token94, source);
					var converted94 = newconverted94;
					if ((object)converted94 != null)
					{
						instance.wave_guage_reward = converted94;
					}
					break;
				case 647:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented95 = instance.wave_rank_reward;
					ProtoBuf.SubItemToken token95 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted95 = Read(argumented95, source);
					ProtoBuf.ProtoReader.EndSubItem(token95, source);
					var converted95 = newconverted95;
					if ((object)converted95 != null)
					{
						instance.wave_rank_reward = converted95;
					}
					break;
				case 648:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented96 = instance.wave_ranking_list;
					ProtoBuf.SubItemToken token96 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted96 = Read(argumented96, source);
					ProtoBuf.ProtoReader.EndSubItem(token96, source);
					var converted96 = newconverted96;
					if ((object)converted96 != null)
					{
						instance.wave_ranking_list = converted96;
					}
					break;
				// Fields 651 and 652 and, further on, 661 to 663 use the same merge steps.
				case 651:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented97 = instance.start_tower_dungeon;
					ProtoBuf.SubItemToken token97 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted97 = Read(argumented97, source);
					ProtoBuf.ProtoReader.EndSubItem(token97, source);
					var converted97 = newconverted97;
					if ((object)converted97 != null)
					{
						instance.start_tower_dungeon = converted97;
					}
					break;
				case 652:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented98 = instance.end_tower_dungeon;
					ProtoBuf.SubItemToken token98 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted98 = Read(argumented98, source);
					ProtoBuf.ProtoReader.EndSubItem(token98, source);
					var converted98 = newconverted98;
					if ((object)converted98 != null)
					{
						instance.end_tower_dungeon = converted98;
					}
					break;
				case 661:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented99 = instance.start_secret_dungeon;
					ProtoBuf.SubItemToken token99 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted99 = Read(argumented99, source);
					ProtoBuf.ProtoReader.EndSubItem(token99, source);
					var converted99 = newconverted99;
					if ((object)converted99 != null)
					{
						instance.start_secret_dungeon = converted99;
					}
					break;
				case 662:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented100 = instance.end_secret_dungeon;
					ProtoBuf.SubItemToken token100 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted100 = Read(argumented100, source);
					ProtoBuf.ProtoReader.EndSubItem(token100, source);
					var converted100 = newconverted100;
					if ((object)converted100 != null)
					{
						instance.end_secret_dungeon = converted100;
					}
					break;
				case 663:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented101 = instance.secret_dungeon_list;
					ProtoBuf.SubItemToken token101 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted101 = Read(argumented101, source);
					ProtoBuf.ProtoReader.EndSubItem(token101, source);
					var converted101 = newconverted101;
					if ((object)converted101 != null)
					{
						instance.secret_dungeon_list = converted101;
					}
					break;
				// Fields 671 to 678 form a contiguous run of payload cases.
				case 671:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented102 = instance.start_pvp;
					ProtoBuf.SubItemToken token102 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted102 = Read(argumented102, source);
					ProtoBuf.ProtoReader.EndSubItem(token102, source);
					var converted102 = newconverted102;
					if ((object)converted102 != null)
					{
						instance.start_pvp = converted102;
					}
					break;
				case 672:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented103 = instance.end_pvp;
					ProtoBuf.SubItemToken token103 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted103 = Read(argumented103, source);
					ProtoBuf.ProtoReader.EndSubItem(token103, source);
					var converted103 = newconverted103;
					if ((object)converted103 != null)
					{
						instance.end_pvp = converted103;
					}
					break;
				case 673:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented104 = instance.get_pvp_info;
					ProtoBuf.SubItemToken token104 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted104 = Read(argumented104, source);
					ProtoBuf.ProtoReader.EndSubItem(token104, source);
					var converted104 = newconverted104;
					if ((object)converted104 != null)
					{
						instance.get_pvp_info = converted104;
					}
					break;
				case 674:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented105 = instance.get_pvp_list;
					ProtoBuf.SubItemToken token105 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted105 = Read(argumented105, source);
					ProtoBuf.ProtoReader.EndSubItem(token105, source);
					var converted105 = newconverted105;
					if ((object)converted105 != null)
					{
						instance.get_pvp_list = converted105;
					}
					break;
				case 675:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented106 = instance.pvp_guage_reward;
					ProtoBuf.SubItemToken token106 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted106 = Read(argumented106, source);
					ProtoBuf.ProtoReader.EndSubItem(token106, source);
					var converted106 = newconverted106;
					if ((object)converted106 != null)
					{
						instance.pvp_guage_reward = converted106;
					}
					break;
				case 676:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented107 = instance.pvp_rank_reward;
					ProtoBuf.SubItemToken token107 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted107 = Read(argumented107, source);
					ProtoBuf.ProtoReader.EndSubItem(token107, source);
					var converted107 = newconverted107;
					if ((object)converted107 != null)
					{
						instance.pvp_rank_reward = converted107;
					}
					break;
				case 677:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented108 = instance.pvp_record;
					ProtoBuf.SubItemToken token108 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted108 = Read(argumented108, source);
					ProtoBuf.ProtoReader.EndSubItem(token108, source);
					var converted108 = newconverted108;
					if ((object)converted108 != null)
					{
						instance.pvp_record = converted108;
					}
					break;
				case 678:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented109 = instance.friend_ship_fight;
					ProtoBuf.SubItemToken token109 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted109 = Read(argumented109, source);
					ProtoBuf.ProtoReader.EndSubItem(token109, source);
					var converted109 = newconverted109;
					if ((object)converted109 != null)
					{
						instance.friend_ship_fight = converted109;
					}
					break;
				// Field 682 follows 678. Field 681 has no case, even though its protocol value
				// decodes.
				case 682:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented110 = instance.ferocious_battlefield_end;
					ProtoBuf.SubItemToken token110 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted110 = Read(argumented110, source);
					ProtoBuf.ProtoReader.EndSubItem(token110, source);
					var converted110 = newconverted110;
					if ((object)converted110 != null)
					{
						instance.ferocious_battlefield_end = converted110;
					}
					break;
				case 683:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented111 = instance.ferocious_battlefield_info;
					ProtoBuf.SubItemToken token111 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted111 = Read(argumented111, source);
					ProtoBuf.ProtoReader.EndSubItem(token111, source);
					var converted111 = newconverted111;
					if ((object)converted111 != null)
					{
						instance.ferocious_battlefield_info = converted111;
					}
					break;
				case 684:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented112 = instance.ferocious_battlefield_rank;
					ProtoBuf.SubItemToken token112 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted112 = Read(argumented112, source);
					ProtoBuf.ProtoReader.EndSubItem(token112, source);
					var converted112 = newconverted112;
					if ((object)converted112 != null)
					{
						instance.ferocious_battlefield_rank = converted112;
					}
					break;
				case 685:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented113 = instance.ferocious_battlefield_ticket;
					ProtoBuf.SubItemToken token113 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted113 = Read(argumented113, source);
					ProtoBuf.ProtoReader.EndSubItem(token113, source);
					var converted113 = newconverted113;
					if ((object)converted113 != null)
					{
						instance.ferocious_battlefield_ticket = converted113;
					}
					break;
				case 686:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented114 = instance.ferocious_battlefield_season_rank;
					ProtoBuf.SubItemToken token114 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted114 = Read(argumented114, source);
					ProtoBuf.ProtoReader.EndSubItem(token114, source);
					var converted114 = newconverted114;
					if ((object)converted114 != null)
					{
						instance.ferocious_battlefield_season_rank = converted114;
					}
					break;
				// Fields 691 to 696 are contiguous. Tag example: (696 << 3) | 2 = 5570, written as
				// 0xC2 0x2B.
				case 691:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented115 = instance.power_warfare_combat_start;
					ProtoBuf.SubItemToken token115 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted115 = Read(argumented115, source);
					ProtoBuf.ProtoReader.EndSubItem(token115, source);
					var converted115 = newconverted115;
					if ((object)converted115 != null)
					{
						instance.power_warfare_combat_start = converted115;
					}
					break;
				case 692:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented116 = instance.power_warfare_combat_end;
					ProtoBuf.SubItemToken token116 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted116 = Read(argumented116, source);
					ProtoBuf.ProtoReader.EndSubItem(token116, source);
					var converted116 = newconverted116;
					if ((object)converted116 != null)
					{
						instance.power_warfare_combat_end = converted116;
					}
					break;
				case 693:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented117 = instance.choice_of_power_warfare;
					ProtoBuf.SubItemToken token117 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted117 = Read(argumented117, source);
					ProtoBuf.ProtoReader.EndSubItem(token117, source);
					var converted117 = newconverted117;
					if ((object)converted117 != null)
					{
						instance.choice_of_power_warfare = converted117;
					}
					break;
				case 694:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented118 = instance.power_warfare_info;
					ProtoBuf.SubItemToken token118 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted118 = Read(argumented118, source);
					ProtoBuf.ProtoReader.EndSubItem(token118, source);
					var converted118 = newconverted118;
					if ((object)converted118 != null)
					{
						instance.power_warfare_info = converted118;
					}
					break;
				case 695:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented119 = instance.power_warfare_rank;
					ProtoBuf.SubItemToken token119 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted119 = Read(argumented119, source);
					ProtoBuf.ProtoReader.EndSubItem(token119, source);
					var converted119 = newconverted119;
					if ((object)converted119 != null)
					{
						instance.power_warfare_rank = converted119;
					}
					break;
				case 696:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented120 = instance.power_warfare_zone_info;
					ProtoBuf.SubItemToken token120 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted120 = Read(argumented120, source);
					ProtoBuf.ProtoReader.EndSubItem(token120, source);
					var converted120 = newconverted120;
					if ((object)converted120 != null)
					{
						instance.power_warfare_zone_info = converted120;
					}
					break;
				// Fields 811 to 815 open the guild payloads. Each one's number equals its protocol
				// value.
				case 811:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented121 = instance.create_guild;
					ProtoBuf.SubItemToken token121 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted121 = Read(argumented121, source);
					ProtoBuf.ProtoReader.EndSubItem(token121, source);
					var converted121 = newconverted121;
					if ((object)converted121 != null)
					{
						instance.create_guild = converted121;
					}
					break;
				case 812:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented122 = instance.get_guild_info;
					ProtoBuf.SubItemToken token122 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted122 = Read(argumented122, source);
					ProtoBuf.ProtoReader.EndSubItem(token122, source);
					var converted122 = newconverted122;
					if ((object)converted122 != null)
					{
						instance.get_guild_info = converted122;
					}
					break;
				case 813:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented123 = instance.get_guild_member;
					ProtoBuf.SubItemToken token123 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted123 = Read(argumented123, source);
					ProtoBuf.ProtoReader.EndSubItem(token123, source);
					var converted123 = newconverted123;
					if ((object)converted123 != null)
					{
						instance.get_guild_member = converted123;
					}
					break;
				case 814:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented124 = instance.check_join_guild;
					ProtoBuf.SubItemToken token124 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted124 = Read(argumented124, source);
					ProtoBuf.ProtoReader.EndSubItem(token124, source);
					var converted124 = newconverted124;
					if ((object)converted124 != null)
					{
						instance.check_join_guild = converted124;
					}
					break;
				case 815:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented125 = instance.find_guild_info;
					ProtoBuf.SubItemToken token125 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted125 = Read(argumented125, source);
					ProtoBuf.ProtoReader.EndSubItem(token125, source);
					var converted125 = newconverted125;
					if ((object)converted125 != null)
					{
						instance.find_guild_info = converted125;
					}
					break;
				// Fields 821 and 822 are sub-messages. 823 has no case.
				case 821:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented126 = instance.guild_accept;
					ProtoBuf.SubItemToken token126 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted126 = Read(argumented126, source);
					ProtoBuf.ProtoReader.EndSubItem(token126, source);
					var converted126 = newconverted126;
					if ((object)converted126 != null)
					{
						instance.guild_accept = converted126;
					}
					break;
				case 822:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented127 = instance.guild_attend;
					ProtoBuf.SubItemToken token127 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted127 = Read(argumented127, source);
					ProtoBuf.ProtoReader.EndSubItem(token127, source);
					var converted127 = newconverted127;
					if ((object)converted127 != null)
					{
						instance.guild_attend = converted127;
					}
					break;
				// Field 824 follows 822. Field 823 has no case and falls to the default branch.
				case 824:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented128 = instance.guild_detail_info;
					ProtoBuf.SubItemToken token128 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted128 = Read(argumented128, source);
					ProtoBuf.ProtoReader.EndSubItem(token128, source);
					var converted128 = newconverted128;
					if ((object)converted128 != null)
					{
						instance.guild_detail_info = converted128;
					}
					break;
				// Field 827 follows 824. Fields 825 and 826 have no case.
				case 827:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented129 = instance.guild_join;
					ProtoBuf.SubItemToken token129 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted129 = Read(argumented129, source);
					ProtoBuf.ProtoReader.EndSubItem(token129, source);
					var converted129 = newconverted129;
					if ((object)converted129 != null)
					{
						instance.guild_join = converted129;
					}
					break;
				case 828:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented130 = instance.guild_list;
					ProtoBuf.SubItemToken token130 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted130 = Read(argumented130, source);
					ProtoBuf.ProtoReader.EndSubItem(token130, source);
					var converted130 = newconverted130;
					if ((object)converted130 != null)
					{
						instance.guild_list = converted130;
					}
					break;
				case 829:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented131 = instance.guild_master_change;
					ProtoBuf.SubItemToken token131 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted131 = Read(argumented131, source);
					ProtoBuf.ProtoReader.EndSubItem(token131, source);
					var converted131 = newconverted131;
					if ((object)converted131 != null)
					{
						instance.guild_master_change = converted131;
					}
					break;
				// Field 831 follows 829. Field 830 has no case, and neither does 832 after it.
				case 831:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented132 = instance.guild_name_change;
					ProtoBuf.SubItemToken token132 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted132 = Read(argumented132, source);
					ProtoBuf.ProtoReader.EndSubItem(token132, source);
					var converted132 = newconverted132;
					if ((object)converted132 != null)
					{
						instance.guild_name_change = converted132;
					}
					break;
				// Field 833 is handled here. The next case is 837, so 834 to 836 have no case.
				case 833:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented133 = instance.guild_news_list;
					ProtoBuf.SubItemToken token133 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted133 = Read(argumented133, source);
					ProtoBuf.ProtoReader.EndSubItem(token133, source);
					var converted133 = newconverted133;
					if ((object)converted133 != null)
					{
						instance.guild_news_list = converted133;
					}
					break;
				// Field 837 is handled here and 839 next. Field 838 has no case.
				case 837:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented134 = instance.guild_member_kick;
					ProtoBuf.SubItemToken token134 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted134 = Read(argumented134, source);
					ProtoBuf.ProtoReader.EndSubItem(token134, source);
					var converted134 = newconverted134;
					if ((object)converted134 != null)
					{
						instance.guild_member_kick = converted134;
					}
					break;
				case 839:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented135 = instance.guild_member_raid_info;
					ProtoBuf.SubItemToken token135 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted135 = Read(argumented135, source);
					ProtoBuf.ProtoReader.EndSubItem(token135, source);
					var converted135 = newconverted135;
					if ((object)converted135 != null)
					{
						instance.guild_member_raid_info = converted135;
					}
					break;
				// Fields 841 to 843 and 845 to 847 are the guild raid payloads. Field 844 has no
				// case.
				case 841:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented136 = instance.guild_raid_start;
					ProtoBuf.SubItemToken token136 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted136 = Read(argumented136, source);
					ProtoBuf.ProtoReader.EndSubItem(token136, source);
					var converted136 = newconverted136;
					if ((object)converted136 != null)
					{
						instance.guild_raid_start = converted136;
					}
					break;
				case 842:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented137 = instance.guild_raid_end;
					ProtoBuf.SubItemToken token137 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted137 = Read(argumented137, source);
					ProtoBuf.ProtoReader.EndSubItem(token137, source);
					var converted137 = newconverted137;
					if ((object)converted137 != null)
					{
						instance.guild_raid_end = converted137;
					}
					break;
				case 843:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented138 = instance.guild_raid_damage_rank;
					ProtoBuf.SubItemToken token138 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted138 = Read(argumented138, source);
					ProtoBuf.ProtoReader.EndSubItem(token138, source);
					var converted138 = newconverted138;
					if ((object)converted138 != null)
					{
						instance.guild_raid_damage_rank = converted138;
					}
					break;
				// Field 845 follows 843 because 844 has no case.
				case 845:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented139 = instance.guild_raid_hero_reward;
					ProtoBuf.SubItemToken token139 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted139 = Read(argumented139, source);
					ProtoBuf.ProtoReader.EndSubItem(token139, source);
					var converted139 = newconverted139;
					if ((object)converted139 != null)
					{
						instance.guild_raid_hero_reward = converted139;
					}
					break;
				case 846:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented140 = instance.guild_raid_info;
					ProtoBuf.SubItemToken token140 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted140 = Read(argumented140, source);
					ProtoBuf.ProtoReader.EndSubItem(token140, source);
					var converted140 = newconverted140;
					if ((object)converted140 != null)
					{
						instance.guild_raid_info = converted140;
					}
					break;
				case 847:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented141 = instance.guild_raid_rank;
					ProtoBuf.SubItemToken token141 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted141 = Read(argumented141, source);
					ProtoBuf.ProtoReader.EndSubItem(token141, source);
					var converted141 = newconverted141;
					if ((object)converted141 != null)
					{
						instance.guild_raid_rank = converted141;
					}
					break;
				// Field 851 is followed by 853. Field 852 has no case.
				case 851:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented142 = instance.guild_battle_enter;
					ProtoBuf.SubItemToken token142 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted142 = Read(argumented142, source);
					ProtoBuf.ProtoReader.EndSubItem(token142, source);
					var converted142 = newconverted142;
					if ((object)converted142 != null)
					{
						instance.guild_battle_enter = converted142;
					}
					break;
				// Fields 853 to 857 are contiguous. Field 858 has no case, even though its
				// protocol value decodes.
				case 853:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented143 = instance.guild_battle_info;
					ProtoBuf.SubItemToken token143 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted143 = Read(argumented143, source);
					ProtoBuf.ProtoReader.EndSubItem(token143, source);
					var converted143 = newconverted143;
					if ((object)converted143 != null)
					{
						instance.guild_battle_info = converted143;
					}
					break;
				case 854:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented144 = instance.guild_battle_rank;
					ProtoBuf.SubItemToken token144 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted144 = Read(argumented144, source);
					ProtoBuf.ProtoReader.EndSubItem(token144, source);
					var converted144 = newconverted144;
					if ((object)converted144 != null)
					{
						instance.guild_battle_rank = converted144;
					}
					break;
				case 855:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented145 = instance.guild_battle_log;
					ProtoBuf.SubItemToken token145 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted145 = Read(argumented145, source);
					ProtoBuf.ProtoReader.EndSubItem(token145, source);
					var converted145 = newconverted145;
					if ((object)converted145 != null)
					{
						instance.guild_battle_log = converted145;
					}
					break;
				case 856:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented146 = instance.guild_battle_daily_log;
					ProtoBuf.SubItemToken token146 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted146 = Read(argumented146, source);
					ProtoBuf.ProtoReader.EndSubItem(token146, source);
					var converted146 = newconverted146;
					if ((object)converted146 != null)
					{
						instance.guild_battle_daily_log = converted146;
					}
					break;
				case 857:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented147 = instance.get_guild_battle_position;
					ProtoBuf.SubItemToken token147 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted147 = Read(argumented147, source);
					ProtoBuf.ProtoReader.EndSubItem(token147, source);
					var converted147 = newconverted147;
					if ((object)converted147 != null)
					{
						instance.get_guild_battle_position = converted147;
					}
					break;
				// Fields 861 to 863 close the guild payloads. Field numbers 864 to 900 have no
				// case.
				case 861:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented148 = instance.guild_battle_member_combat_start;
					ProtoBuf.SubItemToken token148 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted148 = Read(argumented148, source);
					ProtoBuf.ProtoReader.EndSubItem(token148, source);
					var converted148 = newconverted148;
					if ((object)converted148 != null)
					{
						instance.guild_battle_member_combat_start = converted148;
					}
					break;
				case 862:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented149 = instance.guild_battle_member_combat_end;
					ProtoBuf.SubItemToken token149 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted149 = Read(argumented149, source);
					ProtoBuf.ProtoReader.EndSubItem(token149, source);
					var converted149 = newconverted149;
					if ((object)converted149 != null)
					{
						instance.guild_battle_member_combat_end = converted149;
					}
					break;
				case 863:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented150 = instance.guild_battle_member_combat_info;
					ProtoBuf.SubItemToken token150 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted150 = Read(argumented150, source);
					ProtoBuf.ProtoReader.EndSubItem(token150, source);
					var converted150 = newconverted150;
					if ((object)converted150 != null)
					{
						instance.guild_battle_member_combat_info = converted150;
					}
					break;
				// Fields 901 and 902, then 906 to 908, are the shop payloads. Fields 903 to 905
				// have no case.
				case 901:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented151 = instance.buy_shop;
					ProtoBuf.SubItemToken token151 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted151 = Read(argumented151, source);
					ProtoBuf.ProtoReader.EndSubItem(token151, source);
					var converted151 = newconverted151;
					if ((object)converted151 != null)
					{
						instance.buy_shop = converted151;
					}
					break;
				case 902:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented152 = instance.get_package_info;
					ProtoBuf.SubItemToken token152 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted152 = Read(argumented152, source);
					ProtoBuf.ProtoReader.EndSubItem(token152, source);
					var converted152 = newconverted152;
					if ((object)converted152 != null)
					{
						instance.get_package_info = converted152;
					}
					break;
				case 906:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented153 = instance.reward_package_item;
					ProtoBuf.SubItemToken token153 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted153 = Read(argumented153, source);
					ProtoBuf.ProtoReader.EndSubItem(token153, source);
					var converted153 = newconverted153;
					if ((object)converted153 != null)
					{
						instance.reward_package_item = converted153;
					}
					break;
				case 907:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented154 = instance.package_shop_list;
					ProtoBuf.SubItemToken token154 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted154 = Read(argumented154, source);
					ProtoBuf.ProtoReader.EndSubItem(token154, source);
					var converted154 = newconverted154;
					if ((object)converted154 != null)
					{
						instance.package_shop_list = converted154;
					}
					break;
				case 908:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented155 = instance.package_take_list;
					ProtoBuf.SubItemToken token155 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted155 = Read(argumented155, source);
					ProtoBuf.ProtoReader.EndSubItem(token155, source);
					var converted155 = newconverted155;
					if ((object)converted155 != null)
					{
						instance.package_take_list = converted155;
					}
					break;
				// Fields 911 to 914 are the last payloads. Tag example: (914 << 3) | 2 = 7314,
				// written as 0x92 0x39. Any higher field number goes to the default branch.
				case 911:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented156 = instance.purchase_list;
					ProtoBuf.SubItemToken token156 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted156 = Read(argumented156, source);
					ProtoBuf.ProtoReader.EndSubItem(token156, source);
					var converted156 = newconverted156;
					if ((object)converted156 != null)
					{
						instance.purchase_list = converted156;
					}
					break;
				case 912:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented157 = instance.purchase_make;
					ProtoBuf.SubItemToken token157 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted157 = Read(argumented157, source);
					ProtoBuf.ProtoReader.EndSubItem(token157, source);
					var converted157 = newconverted157;
					if ((object)converted157 != null)
					{
						instance.purchase_make = converted157;
					}
					break;
				case 913:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented158 = instance.purchase_info;
					ProtoBuf.SubItemToken token158 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted158 = Read(argumented158, source);
					ProtoBuf.ProtoReader.EndSubItem(token158, source);
					var converted158 = newconverted158;
					if ((object)converted158 != null)
					{
						instance.purchase_info = converted158;
					}
					break;
				case 914:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					var argumented159 = instance.purchase_take;
					ProtoBuf.SubItemToken token159 = ProtoBuf.ProtoReader.StartSubItem(source);
					var newconverted159 = Read(argumented159, source);
					ProtoBuf.ProtoReader.EndSubItem(token159, source);
					var converted159 = newconverted159;
					if ((object)converted159 != null)
					{
						instance.purchase_take = converted159;
					}
					break;
				// Reached by any field number without a case, such as 4 to 100, the gaps noted
				// above, and anything above 914. The Ack is still created here so the data has an
				// object to attach to.
				default:
					if ((object)instance == null)
					{
						var newged = new noblesse.Ack();
						ProtoBuf.ProtoReader.NoteObject(newged, source);
						instance = newged;
					}
					// AppendExtensionData consumes the field from the stream and stores its header
					// and payload in the Ack's extension storage. The field can then be written
					// back out on re-serialization instead of being dropped. The call compiles
					// only because Ack implements protobuf-net's IExtensible.
					source.AppendExtensionData(instance);
					break;
			}
		}
		// Reached with a null instance only when the stream held no fields at all, such as a
		// zero-length sub-message or empty input with no instance given. Creating the Ack here is
		// what lets callers rely on a non-null result.
		if ((object)instance == null)
		{
			var newged = new noblesse.Ack();
			ProtoBuf.ProtoReader.NoteObject(newged, source);
			instance = newged;
		}
		// Returns the merged or newly built Ack. The caller owns it, and it already carries any
		// extension data gathered on the way.
		return instance;
	}
}
