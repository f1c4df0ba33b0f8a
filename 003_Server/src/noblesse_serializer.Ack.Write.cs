/*
 * Encodes one noblesse.Ack into protocol buffers wire format through protobuf-net's ProtoWriter.
 * The single Write method first emits three varint fields that are always present: the protocol
 * name as tag 1, serial as tag 2 and the result tag as tag 3. Each of the two enums is checked
 * against its named members, so a value with no member throws instead of being encoded. It then
 * visits every optional sub-message field in ascending tag order. Each non-null one is written as
 * a length-delimited nested message by putting a call to the matching Write overload between
 * StartSubItem and EndSubItem. Any extension data the instance holds is appended last.
 */
using System;
using pb = global::ProtoBuf;

// ReSharper disable InconsistentNaming

public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes the fields of one Ack straight into protoWriter with no length prefix of its own.
	/// When an Ack is nested inside another message, the caller owns the surrounding
	/// StartSubItem/EndSubItem pair, just as this method does for each child below. A null instance
	/// fails at the first GetType call with a NullReferenceException before any byte is written,
	/// because nothing here tests for null.
	/// </summary>
	private static void Write(noblesse.Ack instance, pb.ProtoWriter protoWriter)
	{
		// The comparison is exact type equality, so every subclass of noblesse.Ack is rejected,
		// not only unknown ones. Serializing a derived object through this method would encode
		// only the Ack fields and silently drop the rest. This check turns that into an exception.
		// It runs before any write, so a rejected instance adds nothing to the output.
		if (instance.GetType() != typeof(noblesse.Ack))
		{
			// The exception it raises names both the expected type and the actual runtime type,
			// which shows which derived class reached this serializer.
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Ack), instance.GetType());
		}
		// The property is read once into a local, so the value the switch tests is the same value
		// that gets encoded, even if the getter does work on each read.
		var _protocol = instance.protocol;
		// Field 1 with wire type Variant gives the key (1 << 3) | 0 = 8, a single byte 0x08,
		// because tags 1 to 15 fit in a one-byte key. The header goes out before the switch. If
		// the default branch throws, this header stays in the output with no value after it.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, protoWriter);
		// The explicit switch works as a whitelist rather than a plain cast. A value built by
		// casting an integer that no member of Protocol.name carries matches no case and lands in
		// default, which throws. A member added to the enum later needs its own case here, or
		// every Ack that uses it fails at serialization time.
		switch (_protocol)
		{
			// NONE is handled like every other named member. It is written explicitly with its
			// header and is not skipped as a default, so a reader always finds field 1.
			case noblesse.Protocol.name.NONE:
				// The cast encodes the member's underlying number, not its name. Renaming a member
				// leaves the bytes unchanged, but renumbering it changes what readers decode.
				// Values 0 to 127 take one varint byte. A negative value would be sign-extended to
				// ten bytes, as protobuf does for int32.
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.NONE, protoWriter);
				break;
			// C# rejects two case labels with the same constant value. Because this switch
			// compiles, no two members listed here share an underlying number, so each case writes
			// a distinct value.
			case noblesse.Protocol.name.CHECK_VERSION:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CHECK_VERSION, protoWriter);
				break;
			case noblesse.Protocol.name.CHECK_UPDATE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CHECK_UPDATE, protoWriter);
				break;
			case noblesse.Protocol.name.LOGIN_USER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.LOGIN_USER, protoWriter);
				break;
			case noblesse.Protocol.name.REGISTER_USER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.REGISTER_USER, protoWriter);
				break;
			case noblesse.Protocol.name.GET_USER_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_USER_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.GET_INVENTORY:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_INVENTORY, protoWriter);
				break;
			case noblesse.Protocol.name.GET_TEAM_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_TEAM_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.COSTUME_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.COSTUME_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.DATA_HERO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.DATA_HERO, protoWriter);
				break;
			case noblesse.Protocol.name.DATA_BLOODSTONE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.DATA_BLOODSTONE, protoWriter);
				break;
			case noblesse.Protocol.name.DATA_SOULWEAPON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.DATA_SOULWEAPON, protoWriter);
				break;
			case noblesse.Protocol.name.DATA_PLAYERSKILL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.DATA_PLAYERSKILL, protoWriter);
				break;
			case noblesse.Protocol.name.PURCHASE_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PURCHASE_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.PURCHASE_MAKE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PURCHASE_MAKE, protoWriter);
				break;
			case noblesse.Protocol.name.PURCHASE_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PURCHASE_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.PURCHASE_TAKE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PURCHASE_TAKE, protoWriter);
				break;
			case noblesse.Protocol.name.BUY_SHOP:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.BUY_SHOP, protoWriter);
				break;
			case noblesse.Protocol.name.GET_PACKAGE_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_PACKAGE_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.REWARD_PACKAGE_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.REWARD_PACKAGE_ITEM, protoWriter);
				break;
			case noblesse.Protocol.name.PACKAGE_SHOP_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PACKAGE_SHOP_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.PACKAGE_TAKE_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PACKAGE_TAKE_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.FIND_ACCOUNT_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FIND_ACCOUNT_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.VISIT_USER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.VISIT_USER, protoWriter);
				break;
			case noblesse.Protocol.name.PROFILE_MEMO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PROFILE_MEMO, protoWriter);
				break;
			case noblesse.Protocol.name.GET_PROFILE_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_PROFILE_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.HALL_OF_FAME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.HALL_OF_FAME, protoWriter);
				break;
			// Each case writes only its own constant and then breaks, so the cases can be
			// reordered freely without changing the output. Only which members are listed affects
			// behaviour.
			case noblesse.Protocol.name.ACCOUNT_LINK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.ACCOUNT_LINK, protoWriter);
				break;
			case noblesse.Protocol.name.WITH_DRAW_USER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WITH_DRAW_USER, protoWriter);
				break;
			case noblesse.Protocol.name.CANCEL_WITH_DRAW_USER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CANCEL_WITH_DRAW_USER, protoWriter);
				break;
			case noblesse.Protocol.name.CHECK_GOODS_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CHECK_GOODS_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.CHANGE_NICK_NAME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CHANGE_NICK_NAME, protoWriter);
				break;
			case noblesse.Protocol.name.ADD_PLAYER_SKILL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.ADD_PLAYER_SKILL, protoWriter);
				break;
			case noblesse.Protocol.name.CHANGE_PLAYER_SKILL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CHANGE_PLAYER_SKILL, protoWriter);
				break;
			case noblesse.Protocol.name.INVEN_EXTEND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.INVEN_EXTEND, protoWriter);
				break;
			case noblesse.Protocol.name.PLAYERSKILL_ENHANCE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PLAYERSKILL_ENHANCE, protoWriter);
				break;
			case noblesse.Protocol.name.GET_POST_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_POST_ITEM, protoWriter);
				break;
			case noblesse.Protocol.name.GET_POST_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_POST_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.GET_POST_CHOICE_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_POST_CHOICE_ITEM, protoWriter);
				break;
			case noblesse.Protocol.name.GET_POST_IMPROVE_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_POST_IMPROVE_ITEM, protoWriter);
				break;
			case noblesse.Protocol.name.GET_EVENT_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_EVENT_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.EVENT_LOGIN_ATTEND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EVENT_LOGIN_ATTEND, protoWriter);
				break;
			case noblesse.Protocol.name.EVENT_QUEST_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EVENT_QUEST_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.EVENT_QUEST_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EVENT_QUEST_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.GET_QUEST_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_QUEST_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.QUEST_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.QUEST_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.ACCESS_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.ACCESS_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.ATTEND_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.ATTEND_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.PUSH_ITEM_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PUSH_ITEM_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.COLLECTION_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.COLLECTION_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.COLLECTION_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.COLLECTION_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.SET_COLLECTION:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.SET_COLLECTION, protoWriter);
				break;
			case noblesse.Protocol.name.GET_FRIEND_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_FRIEND_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.FIND_FRIEND_NAME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FIND_FRIEND_NAME, protoWriter);
				break;
			case noblesse.Protocol.name.FRIEND_COMMAND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FRIEND_COMMAND, protoWriter);
				break;
			case noblesse.Protocol.name.SEND_FRIEND_POINT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.SEND_FRIEND_POINT, protoWriter);
				break;
			case noblesse.Protocol.name.GET_LAST_LOGIN_UPDATE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_LAST_LOGIN_UPDATE, protoWriter);
				break;
			case noblesse.Protocol.name.HERO_COMPOSE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.HERO_COMPOSE, protoWriter);
				break;
			case noblesse.Protocol.name.HERO_ENCHANT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.HERO_ENCHANT, protoWriter);
				break;
			case noblesse.Protocol.name.HERO_EVOLUTION:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.HERO_EVOLUTION, protoWriter);
				break;
			case noblesse.Protocol.name.HERO_REMODELING:
				// Every case body is identical apart from the constant. In effect the whole switch
				// writes (int)_protocol when the value is a listed member and throws otherwise.
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.HERO_REMODELING, protoWriter);
				break;
			case noblesse.Protocol.name.HERO_SKILL_ENCHANT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.HERO_SKILL_ENCHANT, protoWriter);
				break;
			case noblesse.Protocol.name.HERO_TRANSCEND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.HERO_TRANSCEND, protoWriter);
				break;
			case noblesse.Protocol.name.HERO_WAKE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.HERO_WAKE, protoWriter);
				break;
			case noblesse.Protocol.name.TEAM_SETTING:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.TEAM_SETTING, protoWriter);
				break;
			case noblesse.Protocol.name.DELETE_TEAM_ALL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.DELETE_TEAM_ALL, protoWriter);
				break;
			case noblesse.Protocol.name.REMODELING_CHANGE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.REMODELING_CHANGE, protoWriter);
				break;
			case noblesse.Protocol.name.TRANSCENDING_LIMITS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.TRANSCENDING_LIMITS, protoWriter);
				break;
			case noblesse.Protocol.name.COMBINATION_HERO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.COMBINATION_HERO, protoWriter);
				break;
			case noblesse.Protocol.name.COMBINATION_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.COMBINATION_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.COSTUME_WEAR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.COSTUME_WEAR, protoWriter);
				break;
			case noblesse.Protocol.name.SET_HERO_COSTUME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.SET_HERO_COSTUME, protoWriter);
				break;
			case noblesse.Protocol.name.HERO_BLASON_ENCHANT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.HERO_BLASON_ENCHANT, protoWriter);
				break;
			case noblesse.Protocol.name.SPARE_CHAR_SETTING:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.SPARE_CHAR_SETTING, protoWriter);
				break;
			case noblesse.Protocol.name.DENIED_CHAR_SETTING:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.DENIED_CHAR_SETTING, protoWriter);
				break;
			case noblesse.Protocol.name.ITEM_LOCK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.ITEM_LOCK, protoWriter);
				break;
			case noblesse.Protocol.name.SELL_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.SELL_ITEM, protoWriter);
				break;
			case noblesse.Protocol.name.CHARACTER_DECOMPOSITION:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CHARACTER_DECOMPOSITION, protoWriter);
				break;
			case noblesse.Protocol.name.EQUIP_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EQUIP_ITEM, protoWriter);
				break;
			case noblesse.Protocol.name.ENCHANT_EQUIP_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.ENCHANT_EQUIP_ITEM, protoWriter);
				break;
			case noblesse.Protocol.name.EQUIP_ENCHANT_MAIN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EQUIP_ENCHANT_MAIN, protoWriter);
				break;
			case noblesse.Protocol.name.EQUIP_OPTION_CHANGE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EQUIP_OPTION_CHANGE, protoWriter);
				break;
			case noblesse.Protocol.name.EVOLUTION_EQUIP_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EVOLUTION_EQUIP_ITEM, protoWriter);
				break;
			case noblesse.Protocol.name.UPGRADE_SOUL_WEAPON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.UPGRADE_SOUL_WEAPON, protoWriter);
				break;
			case noblesse.Protocol.name.COMPOSE_SOUL_WEAPON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.COMPOSE_SOUL_WEAPON, protoWriter);
				break;
			case noblesse.Protocol.name.CONVERT_HERO_STONE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CONVERT_HERO_STONE, protoWriter);
				break;
			case noblesse.Protocol.name.EQUIP_ITEM_ALL_RELEASE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EQUIP_ITEM_ALL_RELEASE, protoWriter);
				break;
			case noblesse.Protocol.name.USE_COUPON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.USE_COUPON, protoWriter);
				break;
			case noblesse.Protocol.name.USE_FRIEND_SUMMON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.USE_FRIEND_SUMMON, protoWriter);
				break;
			case noblesse.Protocol.name.TUTORIAL_STAGE_START:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.TUTORIAL_STAGE_START, protoWriter);
				break;
			case noblesse.Protocol.name.TUTORIAL_STAGE_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.TUTORIAL_STAGE_END, protoWriter);
				break;
			case noblesse.Protocol.name.SET_TUTORIAL_LV:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.SET_TUTORIAL_LV, protoWriter);
				break;
			case noblesse.Protocol.name.START_STORY_STAGE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.START_STORY_STAGE, protoWriter);
				break;
			case noblesse.Protocol.name.END_STORY_STAGE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.END_STORY_STAGE, protoWriter);
				// There is no fall-through between cases, because each ends with break. A value
				// matched here writes exactly one varint after the field-1 header.
				break;
			case noblesse.Protocol.name.CLEAR_STAGE_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CLEAR_STAGE_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.STORY_STAR_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.STORY_STAR_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.START_DAILY_DUNGEON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.START_DAILY_DUNGEON, protoWriter);
				break;
			case noblesse.Protocol.name.END_DAILY_DUNGEON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.END_DAILY_DUNGEON, protoWriter);
				break;
			case noblesse.Protocol.name.START_WAVE_DUNGEON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.START_WAVE_DUNGEON, protoWriter);
				break;
			case noblesse.Protocol.name.END_WAVE_DUNGEON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.END_WAVE_DUNGEON, protoWriter);
				break;
			case noblesse.Protocol.name.WAKE_CHANGE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WAKE_CHANGE, protoWriter);
				break;
			case noblesse.Protocol.name.WAVE_DUNGEON_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WAVE_DUNGEON_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.WAVE_DUNGEON_SAVE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WAVE_DUNGEON_SAVE, protoWriter);
				break;
			case noblesse.Protocol.name.WAVE_GUAGE_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WAVE_GUAGE_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.WAVE_RANK_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WAVE_RANK_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.WAVE_RANKING_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WAVE_RANKING_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.START_TOWER_DUNGEON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.START_TOWER_DUNGEON, protoWriter);
				break;
			case noblesse.Protocol.name.END_TOWER_DUNGEON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.END_TOWER_DUNGEON, protoWriter);
				break;
			case noblesse.Protocol.name.START_SECRET_DUNGEON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.START_SECRET_DUNGEON, protoWriter);
				break;
			case noblesse.Protocol.name.END_SECRET_DUNGEON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.END_SECRET_DUNGEON, protoWriter);
				break;
			case noblesse.Protocol.name.SECRET_DUNGEON_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.SECRET_DUNGEON_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.START_PVP:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.START_PVP, protoWriter);
				break;
			case noblesse.Protocol.name.END_PVP:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.END_PVP, protoWriter);
				break;
			case noblesse.Protocol.name.GET_PVP_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_PVP_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.GET_PVP_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_PVP_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.PVP_GUAGE_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PVP_GUAGE_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.PVP_RANK_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PVP_RANK_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.PVP_RECORD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.PVP_RECORD, protoWriter);
				break;
			case noblesse.Protocol.name.FRIEND_SHIP_FIGHT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FRIEND_SHIP_FIGHT, protoWriter);
				break;
			case noblesse.Protocol.name.CREATE_GUILD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CREATE_GUILD, protoWriter);
				break;
			case noblesse.Protocol.name.GET_GUILD_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_GUILD_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.GET_GUILD_MEMBER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_GUILD_MEMBER, protoWriter);
				break;
			case noblesse.Protocol.name.CHECK_JOIN_GUILD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CHECK_JOIN_GUILD, protoWriter);
				break;
			case noblesse.Protocol.name.FIND_GUILD_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FIND_GUILD_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_ACCEPT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_ACCEPT, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_ATTEND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_ATTEND, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_CHANGE_GRADE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_CHANGE_GRADE, protoWriter);
				break;
			// Nothing in this switch checks the protocol value against which sub-message fields
			// below are non-null. The two parts of the Ack are encoded independently.
			case noblesse.Protocol.name.GUILD_DETAIL_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_DETAIL_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_EDIT_JOIN_OPTION:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_EDIT_JOIN_OPTION, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_EMBLEM_CHANGE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_EMBLEM_CHANGE, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_JOIN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_JOIN, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_MASTER_CHANGE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_MASTER_CHANGE, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_MSG_EDIT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_MSG_EDIT, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_NAME_CHANGE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_NAME_CHANGE, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_NAME_CHECK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_NAME_CHECK, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_NEWS_LIST:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_NEWS_LIST, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_NOTIFY_EDIT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_NOTIFY_EDIT, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_WAIT_CANCEL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_WAIT_CANCEL, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_WITH_DRAW:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_WITH_DRAW, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_MEMBER_KICK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_MEMBER_KICK, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_MEMBER_MSG_EDIT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_MEMBER_MSG_EDIT, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_MEMBER_RAID_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_MEMBER_RAID_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_BATTLE_ENTER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_BATTLE_ENTER, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_BATTLE_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_BATTLE_END, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_BATTLE_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_BATTLE_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_BATTLE_RANK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_BATTLE_RANK, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_BATTLE_LOG:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_BATTLE_LOG, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_BATTLE_DAILY_LOG:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_BATTLE_DAILY_LOG, protoWriter);
				break;
			case noblesse.Protocol.name.GET_GUILD_BATTLE_POSITION:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GET_GUILD_BATTLE_POSITION, protoWriter);
				break;
			case noblesse.Protocol.name.SAVE_GUILD_BATTLE_POSITION:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.SAVE_GUILD_BATTLE_POSITION, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_START:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_START, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_END, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_BATTLE_MEMBER_COMBAT_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_RAID_START:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_RAID_START, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_RAID_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_RAID_END, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_RAID_DAMAGE_RANK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_RAID_DAMAGE_RANK, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_RAID_HERO_ADD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_RAID_HERO_ADD, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_RAID_HERO_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_RAID_HERO_REWARD, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_RAID_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_RAID_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.GUILD_RAID_RANK:
				// For a matched member, the bytes for field 1 are the single key byte 0x08
				// followed by the member's number as a varint. For example, a member numbered 300
				// becomes 08 AC 02.
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.GUILD_RAID_RANK, protoWriter);
				break;
			case noblesse.Protocol.name.STAMINA_BATTLE_START:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.STAMINA_BATTLE_START, protoWriter);
				break;
			case noblesse.Protocol.name.STAMINA_BATTLE_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.STAMINA_BATTLE_END, protoWriter);
				break;
			case noblesse.Protocol.name.STAMINA_BATTLE_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.STAMINA_BATTLE_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.STAMINA_BATTLE_RANK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.STAMINA_BATTLE_RANK, protoWriter);
				break;
			case noblesse.Protocol.name.STAMINA_BATTLE_REMATCH:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.STAMINA_BATTLE_REMATCH, protoWriter);
				break;
			case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_START:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_START, protoWriter);
				break;
			case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_END, protoWriter);
				break;
			case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_RANK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_RANK, protoWriter);
				break;
			case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_TICKET:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_TICKET, protoWriter);
				break;
			case noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_SEASON_RANK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.FEROCIOUS_BATTLEFIELD_SEASON_RANK, protoWriter);
				break;
			case noblesse.Protocol.name.POWER_WARFARE_COMBAT_START:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.POWER_WARFARE_COMBAT_START, protoWriter);
				break;
			case noblesse.Protocol.name.POWER_WARFARE_COMBAT_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.POWER_WARFARE_COMBAT_END, protoWriter);
				break;
			case noblesse.Protocol.name.CHOICE_OF_POWER_WARFARE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.CHOICE_OF_POWER_WARFARE, protoWriter);
				break;
			case noblesse.Protocol.name.POWER_WARFARE_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.POWER_WARFARE_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.POWER_WARFARE_RANK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.POWER_WARFARE_RANK, protoWriter);
				break;
			case noblesse.Protocol.name.POWER_WARFARE_ZONE_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.POWER_WARFARE_ZONE_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.ADVENTURE_START:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.ADVENTURE_START, protoWriter);
				break;
			case noblesse.Protocol.name.ADVENTURE_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.ADVENTURE_END, protoWriter);
				break;
			case noblesse.Protocol.name.ADVENTURE_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.ADVENTURE_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.WORLDBOSS_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WORLDBOSS_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.WORLDBOSS_COMBAT_START:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WORLDBOSS_COMBAT_START, protoWriter);
				break;
			case noblesse.Protocol.name.WORLDBOSS_COMBAT_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WORLDBOSS_COMBAT_END, protoWriter);
				break;
			case noblesse.Protocol.name.WORLDBOSS_RANK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WORLDBOSS_RANK, protoWriter);
				break;
			case noblesse.Protocol.name.WORLDBOSS_HERO_USED_TIME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.WORLDBOSS_HERO_USED_TIME, protoWriter);
				break;
			case noblesse.Protocol.name.EVENT_STAGE_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EVENT_STAGE_INFO, protoWriter);
				break;
			case noblesse.Protocol.name.EVENT_STAGE_START:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EVENT_STAGE_START, protoWriter);
				break;
			case noblesse.Protocol.name.EVENT_STAGE_END:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Protocol.name.EVENT_STAGE_END, protoWriter);
				break;
			// Reached only when _protocol equals none of the listed members. This can happen when
			// an integer is cast to the enum, or when a member exists in the enum but has no case
			// above.
			default:
				// The exception stops the method here. Field 1's header is already in the output,
				// and fields 2 and 3, the sub-messages and any extension data are never written.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter, _protocol);
				break;
		}
		// Serial is encoded with no range check and no skip on zero. A zero serial still produces
		// 10 00. If the property is a wider or unsigned type, the cast keeps only the low 32 bits
		// under C#'s default unchecked context. A negative result takes ten varint bytes.
		var _serial = instance.serial;
		// Field 2 with Variant wire type gives the key (2 << 3) | 0 = 16, the single byte 0x10.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, protoWriter);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)_serial, protoWriter);
		// Read once into a local so the whitelist test and the encoded value come from the same
		// read, just as for the protocol field.
		var _result = instance.result;
		// Field 3 with Variant wire type gives the key (3 << 3) | 0 = 24, the single byte 0x18. It
		// is written before the switch, so a rejected result value leaves this header in the
		// output with no value after it.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, protoWriter);
		// The same whitelist applies to Result.tag. Only listed members are encoded, and anything
		// else goes to default. Fields 1 and 2 are already complete by this point, so a failure
		// here leaves a partial message behind.
		switch (_result)
		{
			// SUCCESS is written explicitly like every other member. The result field is always
			// present on the wire, whatever its value.
			case noblesse.Result.tag.SUCCESS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SUCCESS, protoWriter);
				break;
			case noblesse.Result.tag.FAILURE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FAILURE, protoWriter);
				break;
			case noblesse.Result.tag.DB_DATA_NOT_FOUND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DB_DATA_NOT_FOUND, protoWriter);
				break;
			case noblesse.Result.tag.DB_EMPTY_USER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DB_EMPTY_USER, protoWriter);
				break;
			case noblesse.Result.tag.DB_EMPTY_SUB_MATERIAL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DB_EMPTY_SUB_MATERIAL, protoWriter);
				break;
			case noblesse.Result.tag.DB_EMPTY_GUILD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DB_EMPTY_GUILD, protoWriter);
				break;
			case noblesse.Result.tag.DB_EMPTY_HERO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DB_EMPTY_HERO, protoWriter);
				break;
			case noblesse.Result.tag.DATA_NOT_FOUND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_NOT_FOUND, protoWriter);
				break;
			case noblesse.Result.tag.DATA_HERO_NOT_FOUND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_HERO_NOT_FOUND, protoWriter);
				break;
			case noblesse.Result.tag.DATA_SPARE_NOT_FOUND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_SPARE_NOT_FOUND, protoWriter);
				break;
			case noblesse.Result.tag.DATA_DENIED_NOT_FOUND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_DENIED_NOT_FOUND, protoWriter);
				break;
			case noblesse.Result.tag.DATA_INVALID_TYPE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_INVALID_TYPE, protoWriter);
				break;
			case noblesse.Result.tag.DATA_INVALID_IDX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_INVALID_IDX, protoWriter);
				break;
			case noblesse.Result.tag.DATA_MATERIAL_INVALID_IDX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_MATERIAL_INVALID_IDX, protoWriter);
				break;
			case noblesse.Result.tag.DATA_MATERIAL_COUNT_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_MATERIAL_COUNT_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.DATA_PROP_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_PROP_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.DATA_DUPLICATED_IDX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_DUPLICATED_IDX, protoWriter);
				break;
			case noblesse.Result.tag.DATA_RANGE_OUT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DATA_RANGE_OUT, protoWriter);
				break;
			case noblesse.Result.tag.NOW_SEASON_NOT_FOUND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.NOW_SEASON_NOT_FOUND, protoWriter);
				break;
			case noblesse.Result.tag.SESSION_EXPIRED:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SESSION_EXPIRED, protoWriter);
				break;
			case noblesse.Result.tag.FIELD_MISSING:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FIELD_MISSING, protoWriter);
				break;
			case noblesse.Result.tag.USER_NOT_FOUND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.USER_NOT_FOUND, protoWriter);
				break;
			case noblesse.Result.tag.USER_BLOCKED:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.USER_BLOCKED, protoWriter);
				break;
			case noblesse.Result.tag.USER_WITHDRAW:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.USER_WITHDRAW, protoWriter);
				break;
			case noblesse.Result.tag.EXIST_NICKNAME_TOKEN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EXIST_NICKNAME_TOKEN, protoWriter);
				break;
			case noblesse.Result.tag.USER_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.USER_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.ITEM_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ITEM_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_RESOURCE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_RESOURCE, protoWriter);
				break;
			case noblesse.Result.tag.VERSION_CHECK_FAIL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.VERSION_CHECK_FAIL, protoWriter);
				break;
			case noblesse.Result.tag.SOUL_FRAGMENT_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SOUL_FRAGMENT_LACK, protoWriter);
				break;
			case noblesse.Result.tag.POWER_WARFARE_BLASON_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.POWER_WARFARE_BLASON_LACK, protoWriter);
				break;
			case noblesse.Result.tag.ITEM_HIGH_SOUL_FRAGMENT_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ITEM_HIGH_SOUL_FRAGMENT_LACK, protoWriter);
				break;
			case noblesse.Result.tag.ENERGY_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ENERGY_LACK, protoWriter);
				break;
			case noblesse.Result.tag.MONEY_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.MONEY_LACK, protoWriter);
				break;
			case noblesse.Result.tag.ITEM_COUNT_LACK:
				// As with the protocol switch, a member added to Result.tag later needs a matching
				// case here, or any Ack carrying it throws when encoded.
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ITEM_COUNT_LACK, protoWriter);
				break;
			case noblesse.Result.tag.TICKET_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.TICKET_LACK, protoWriter);
				break;
			case noblesse.Result.tag.CASH_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.CASH_LACK, protoWriter);
				break;
			case noblesse.Result.tag.LOW_LEVEL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.LOW_LEVEL, protoWriter);
				break;
			case noblesse.Result.tag.FRIEND_POINT_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FRIEND_POINT_LACK, protoWriter);
				break;
			case noblesse.Result.tag.MILEAGE_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.MILEAGE_LACK, protoWriter);
				break;
			case noblesse.Result.tag.SKILL_SCROLL_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SKILL_SCROLL_LACK, protoWriter);
				break;
			case noblesse.Result.tag.HONOR_POINT_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.HONOR_POINT_LACK, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_COIN_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_COIN_LACK, protoWriter);
				break;
			case noblesse.Result.tag.EVENT_COIN_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EVENT_COIN_LACK, protoWriter);
				break;
			case noblesse.Result.tag.WORLD_COIN_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.WORLD_COIN_LACK, protoWriter);
				break;
			case noblesse.Result.tag.PLAYERSKILL_LEVEL_MAX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PLAYERSKILL_LEVEL_MAX, protoWriter);
				break;
			case noblesse.Result.tag.MAX_ENCHANT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.MAX_ENCHANT, protoWriter);
				break;
			case noblesse.Result.tag.MAX_TRANSCEND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.MAX_TRANSCEND, protoWriter);
				break;
			case noblesse.Result.tag.MAX_TRANSCENDING_LIMITS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.MAX_TRANSCENDING_LIMITS, protoWriter);
				break;
			case noblesse.Result.tag.HERO_GRADE_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.HERO_GRADE_LACK, protoWriter);
				break;
			case noblesse.Result.tag.MAX_BLASON_ENCHANT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.MAX_BLASON_ENCHANT, protoWriter);
				break;
			case noblesse.Result.tag.POWER_WARFARE_MATCHING_TIME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.POWER_WARFARE_MATCHING_TIME, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_MATER_WITH_DRAW_FAUILED:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_MATER_WITH_DRAW_FAUILED, protoWriter);
				break;
			case noblesse.Result.tag.EVENT_STAGE_ENTER_OVER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EVENT_STAGE_ENTER_OVER, protoWriter);
				break;
			case noblesse.Result.tag.DENIED_LIST_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DENIED_LIST_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_FEROCIOUS_BATTLE_TEAM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_FEROCIOUS_BATTLE_TEAM, protoWriter);
				break;
			case noblesse.Result.tag.EXIST_TEAM_HERO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EXIST_TEAM_HERO, protoWriter);
				break;
			case noblesse.Result.tag.DELETE_LEADER_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DELETE_LEADER_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.TEAM_SLOT_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.TEAM_SLOT_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.LAST_PLAY_MODE_NOT_MATCH:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.LAST_PLAY_MODE_NOT_MATCH, protoWriter);
				break;
			case noblesse.Result.tag.LAST_PLAY_ID_NOT_MATCH:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.LAST_PLAY_ID_NOT_MATCH, protoWriter);
				break;
			case noblesse.Result.tag.EXIST_TEAM_GROUP:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EXIST_TEAM_GROUP, protoWriter);
				break;
			case noblesse.Result.tag.TEAM_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.TEAM_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.PREVIOUS_STAGE_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PREVIOUS_STAGE_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.ATTACH_TEAM_HERO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ATTACH_TEAM_HERO, protoWriter);
				break;
			case noblesse.Result.tag.LOCK_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.LOCK_ITEM, protoWriter);
				break;
			case noblesse.Result.tag.BIRTH_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.BIRTH_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.GRADE_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GRADE_ERROR, protoWriter);
				// The compiler's ban on duplicate case constants also holds here: no two
				// Result.tag members listed in this switch share a numeric value.
				break;
			case noblesse.Result.tag.LEVEL_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.LEVEL_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.ENCHANT_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ENCHANT_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.MATERIAL_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.MATERIAL_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.IMPROVE_GROUP_LEVEL_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.IMPROVE_GROUP_LEVEL_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.EQUIP_SLOT_TYPE_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EQUIP_SLOT_TYPE_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.EMPTY_EQUIP_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EMPTY_EQUIP_ITEM, protoWriter);
				break;
			case noblesse.Result.tag.INVEN_MAX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVEN_MAX, protoWriter);
				break;
			case noblesse.Result.tag.GET_POAST_ITEM_ALL_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GET_POAST_ITEM_ALL_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.POST_TYPE_ITEM_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.POST_TYPE_ITEM_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.END_SECRET_DUNGEON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.END_SECRET_DUNGEON, protoWriter);
				break;
			case noblesse.Result.tag.SECRET_DUNGEON_ID_FAIL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SECRET_DUNGEON_ID_FAIL, protoWriter);
				break;
			case noblesse.Result.tag.PVP_MATCH_NOT_USER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PVP_MATCH_NOT_USER, protoWriter);
				break;
			case noblesse.Result.tag.FREE_TIME_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FREE_TIME_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.DUPLICATION_REWARD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DUPLICATION_REWARD, protoWriter);
				break;
			case noblesse.Result.tag.QUEST_ACTION_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.QUEST_ACTION_LACK, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_COUPON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_COUPON, protoWriter);
				break;
			case noblesse.Result.tag.SAME_COUOPN_GROUP:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SAME_COUOPN_GROUP, protoWriter);
				break;
			case noblesse.Result.tag.TUTORIAL_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.TUTORIAL_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.EXTEND_INVEN_MAX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EXTEND_INVEN_MAX, protoWriter);
				break;
			case noblesse.Result.tag.STORY_STAR_LACK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.STORY_STAR_LACK, protoWriter);
				break;
			case noblesse.Result.tag.BUY_PACKAGE_ITEM_MAX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.BUY_PACKAGE_ITEM_MAX, protoWriter);
				break;
			case noblesse.Result.tag.EVENT_ATTEND_NOT_OPEN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EVENT_ATTEND_NOT_OPEN, protoWriter);
				break;
			case noblesse.Result.tag.PREVIOUS_INDEX_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PREVIOUS_INDEX_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.ACCESS_TIME_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ACCESS_TIME_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.RANK_CALC_TIME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.RANK_CALC_TIME, protoWriter);
				break;
			case noblesse.Result.tag.RAID_TEAM_ADD_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.RAID_TEAM_ADD_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.RAID_REWARD_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.RAID_REWARD_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.RAID_TIME_OVER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.RAID_TIME_OVER, protoWriter);
				break;
			case noblesse.Result.tag.COMBINATION_COOL_TIME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.COMBINATION_COOL_TIME, protoWriter);
				break;
			case noblesse.Result.tag.REMODELING_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.REMODELING_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.HALL_OF_FAME_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.HALL_OF_FAME_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_ADVENTURE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_ADVENTURE, protoWriter);
				break;
			case noblesse.Result.tag.SAME_CHARACTER_GROUP:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SAME_CHARACTER_GROUP, protoWriter);
				break;
			// Each case here casts its own named constant, not the switch variable. The written
			// number is always exactly the listed member's underlying value.
			case noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MIN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MIN, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MAX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER_MAX, protoWriter);
				break;
			case noblesse.Result.tag.CHARACTER_ALREADY_ADVENTURE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.CHARACTER_ALREADY_ADVENTURE, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_ADVENTURE_CHARACTER, protoWriter);
				break;
			case noblesse.Result.tag.SOUL_WEAPON_ITEM_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SOUL_WEAPON_ITEM_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.SOUL_WEAPON_SLOT_TYPE_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SOUL_WEAPON_SLOT_TYPE_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_POWER_WARFARE_UID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_POWER_WARFARE_UID, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_CHANGE_POWER_WARFARE_UID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_CHANGE_POWER_WARFARE_UID, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_POWER_WARFARE_DATA:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_POWER_WARFARE_DATA, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_POWER_WARFARE_TIME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_POWER_WARFARE_TIME, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_NUMBER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_NUMBER, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_POWER_WARFARE_USER_ZONE_DATA:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_POWER_WARFARE_USER_ZONE_DATA, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_DATA:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_POWER_WARFARE_ZONE_DATA, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_USER_POWER_WARFARE_DATA:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_USER_POWER_WARFARE_DATA, protoWriter);
				break;
			case noblesse.Result.tag.POWER_WARFARE_SEASON_NOT_FOUND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.POWER_WARFARE_SEASON_NOT_FOUND, protoWriter);
				break;
			case noblesse.Result.tag.EMPTY_SOUL_WEAPON_ITEM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EMPTY_SOUL_WEAPON_ITEM, protoWriter);
				break;
			case noblesse.Result.tag.CHARACTER_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.CHARACTER_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.MAX_ENCHANT_NOT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.MAX_ENCHANT_NOT, protoWriter);
				break;
			case noblesse.Result.tag.INVEN_MAX_HERO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVEN_MAX_HERO, protoWriter);
				break;
			case noblesse.Result.tag.INVEN_MAX_BLOODSTONE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVEN_MAX_BLOODSTONE, protoWriter);
				break;
			case noblesse.Result.tag.INVEN_MAX_SOULWEAPON:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVEN_MAX_SOULWEAPON, protoWriter);
				break;
			case noblesse.Result.tag.WORLDBOSS_ALREADY_CLEARED:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.WORLDBOSS_ALREADY_CLEARED, protoWriter);
				break;
			case noblesse.Result.tag.WORLDBOSS_RECORD_ITEM_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.WORLDBOSS_RECORD_ITEM_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.WORLDBOSS_INFO_ITEM_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.WORLDBOSS_INFO_ITEM_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.WORLDBOSS_NOT_ALREADY_DUNGEON_CLEARED, protoWriter);
				break;
			case noblesse.Result.tag.WORLDBOSS_REWARD_TIME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.WORLDBOSS_REWARD_TIME, protoWriter);
				break;
			case noblesse.Result.tag.WORLDBOSS_CLEAR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.WORLDBOSS_CLEAR, protoWriter);
				break;
			case noblesse.Result.tag.PURCHASE_FAILURE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PURCHASE_FAILURE, protoWriter);
				break;
			case noblesse.Result.tag.PURCHASE_INVALID_TCD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PURCHASE_INVALID_TCD, protoWriter);
				break;
			case noblesse.Result.tag.PURCHASE_ERROR_ORDER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PURCHASE_ERROR_ORDER, protoWriter);
				break;
			case noblesse.Result.tag.PURCHASE_WRONG_SIGN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PURCHASE_WRONG_SIGN, protoWriter);
				break;
			case noblesse.Result.tag.PURCHASE_NOT_FOUND:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PURCHASE_NOT_FOUND, protoWriter);
				break;
			case noblesse.Result.tag.PURCHASE_ERR_COMPLETE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PURCHASE_ERR_COMPLETE, protoWriter);
				break;
			case noblesse.Result.tag.PURCHASE_ERR_CONFLICT:
				// The order of these cases does not affect the output. Adding a case only widens
				// the set of result values that can be encoded without an exception.
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PURCHASE_ERR_CONFLICT, protoWriter);
				break;
			case noblesse.Result.tag.PURCHASE_LIMIT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PURCHASE_LIMIT, protoWriter);
				break;
			case noblesse.Result.tag.DUPLICATED_PAY_ID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DUPLICATED_PAY_ID, protoWriter);
				break;
			case noblesse.Result.tag.PMANG_API_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PMANG_API_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.SHOP_HOT_DEAL_DAY_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.SHOP_HOT_DEAL_DAY_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.FRIEND_MAX_COUNT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FRIEND_MAX_COUNT, protoWriter);
				break;
			case noblesse.Result.tag.FRIEND_DELETE_MAX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FRIEND_DELETE_MAX, protoWriter);
				break;
			case noblesse.Result.tag.FIND_FRIEND_FAIL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FIND_FRIEND_FAIL, protoWriter);
				break;
			case noblesse.Result.tag.FRIEND_SUMMON_TIME_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FRIEND_SUMMON_TIME_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.EXIST_GUILD_NAME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.EXIST_GUILD_NAME, protoWriter);
				break;
			case noblesse.Result.tag.JOIN_GUILD_INVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.JOIN_GUILD_INVALID, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_GUILD_INFO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_GUILD_INFO, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_MEMBER_MAX:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_MEMBER_MAX, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_JOIN_MEMBER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_JOIN_MEMBER, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_CONTENTS_TIME_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_CONTENTS_TIME_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_ATTEND_TIME_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_ATTEND_TIME_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_GRADE_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_GRADE_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_DROP_ERROR_CNT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_DROP_ERROR_CNT, protoWriter);
				break;
			case noblesse.Result.tag.DIFFERENT_GUILD:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.DIFFERENT_GUILD, protoWriter);
				break;
			case noblesse.Result.tag.RAID_GUILD_MEMBER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.RAID_GUILD_MEMBER, protoWriter);
				break;
			case noblesse.Result.tag.RAID_GUILD_HELPER_ERROR:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.RAID_GUILD_HELPER_ERROR, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_GUILD_BATTLE_POSITION:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_GUILD_BATTLE_POSITION, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_BATTLE_TARGET_COMBAT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_BATTLE_TARGET_COMBAT, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_GUILD_BATTLE_RANK:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_GUILD_BATTLE_RANK, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_GUILD_BATTLE_TARGET_UID:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_GUILD_BATTLE_TARGET_UID, protoWriter);
				break;
			case noblesse.Result.tag.INVALID_GUILD_BATTLE_TEAM:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.INVALID_GUILD_BATTLE_TEAM, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_BATTLE_TARGET_HP_ZERO:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_BATTLE_TARGET_HP_ZERO, protoWriter);
				break;
			case noblesse.Result.tag.WORLDBOSS_TIME_OVER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.WORLDBOSS_TIME_OVER, protoWriter);
				break;
			case noblesse.Result.tag.POWER_WARFARE_TRUCE_TIME:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.POWER_WARFARE_TRUCE_TIME, protoWriter);
				break;
			case noblesse.Result.tag.FRIEND_FULL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FRIEND_FULL, protoWriter);
				break;
			case noblesse.Result.tag.FRIEND_FULL_TARGET:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FRIEND_FULL_TARGET, protoWriter);
				break;
			case noblesse.Result.tag.FRIEND_FULL_TARGET_WAIT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FRIEND_FULL_TARGET_WAIT, protoWriter);
				break;
			case noblesse.Result.tag.FRIEND_ALREADY:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FRIEND_ALREADY, protoWriter);
				break;
			case noblesse.Result.tag.ACCOUNT_LINK_IN_PROGRESS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ACCOUNT_LINK_IN_PROGRESS, protoWriter);
				// For a matched member, field 3 comes out as 0x18 followed by the member's number
				// as a varint. For example, a member numbered 5 gives 18 05.
				break;
			case noblesse.Result.tag.FAIL_NETWORK_EXTERNAL_ACCESS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.FAIL_NETWORK_EXTERNAL_ACCESS, protoWriter);
				break;
			case noblesse.Result.tag.ERROR_SERIAL_NUMBER:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ERROR_SERIAL_NUMBER, protoWriter);
				break;
			case noblesse.Result.tag.ERROR_TIME_OUT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ERROR_TIME_OUT, protoWriter);
				break;
			case noblesse.Result.tag.ALL_CHAR_CLOSED:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ALL_CHAR_CLOSED, protoWriter);
				break;
			case noblesse.Result.tag.ALREADY_RECEIVED_MILEAGE:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ALREADY_RECEIVED_MILEAGE, protoWriter);
				break;
			case noblesse.Result.tag.ERR_COMBINATION_MAXVALUECHARACTER_COMBINATED:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ERR_COMBINATION_MAXVALUECHARACTER_COMBINATED, protoWriter);
				break;
			case noblesse.Result.tag.NOT_ENOUGH_REWARD_COUNT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.NOT_ENOUGH_REWARD_COUNT, protoWriter);
				break;
			case noblesse.Result.tag.PVP_NOT_STREAK_BONUS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.PVP_NOT_STREAK_BONUS, protoWriter);
				break;
			case noblesse.Result.tag.WORLD_BOSS_HIIDEN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.WORLD_BOSS_HIIDEN, protoWriter);
				break;
			case noblesse.Result.tag.ALREADY_GUILD_QUIT:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.ALREADY_GUILD_QUIT, protoWriter);
				break;
			case noblesse.Result.tag.GARMUN_GRADE_CHANGE_MAX_EXCEED:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GARMUN_GRADE_CHANGE_MAX_EXCEED, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_RAID_WAIT_BOSS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_RAID_WAIT_BOSS, protoWriter);
				break;
			case noblesse.Result.tag.GUILD_RAID_PHASE_IS_OPEN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)noblesse.Result.tag.GUILD_RAID_PHASE_IS_OPEN, protoWriter);
				break;
			// Reached when _result matches none of the listed Result.tag members, for example an
			// integer cast to the enum that no member carries.
			default:
				// Throws after fields 1 and 2 and the field-3 header have been written. None of
				// the sub-messages or extension data are encoded.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter, _result);
				break;
		}
		// The sub-message fields start here. Each is independent: any number of them may be
		// non-null and all of them are written, while a null one produces no bytes and reads back
		// as an absent field. They are visited in ascending tag order, the order protobuf encoders
		// conventionally use, though readers accept fields in any order.
		noblesse.Packet.CheckVersion.Ack _check_version = instance.check_version;
		// A null sub-message is skipped entirely, with no header and no empty body, so a reader
		// cannot tell it apart from a message that never had the field.
		if (_check_version != null)
		{
			// Wire type String means length-delimited. Tag 101 gives the key (101 << 3) | 2 = 810.
			// That is above 127, so it takes two varint bytes, AA 06. Every tag from 16 to 2047
			// needs a two-byte key.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, protoWriter);
			// StartSubItem opens a length-delimited region for the nested message and returns a
			// token. That token must be passed to the matching EndSubItem, and the calls must nest
			// in strict order so the length prefix is computed for the right span of bytes.
			var _check_version__token = global::ProtoBuf.ProtoWriter.StartSubItem(_check_version, protoWriter);
			// The overload is chosen by the static type of the argument, CheckVersion.Ack here, so
			// this call encodes the nested message's own fields and does not recurse into the Ack
			// overload.
			Write(_check_version, protoWriter);
			// Closing the region fixes the nested message's byte length before its body. Skipping
			// this call, or calling it with another block's token, would leave the length prefix
			// wrong for everything that follows.
			global::ProtoBuf.ProtoWriter.EndSubItem(_check_version__token, protoWriter);
		}
		noblesse.Packet.CheckUpdate.Ack _check_update = instance.check_update;
		if (_check_update != null)
		{
			// Tag 102 gives the key 8 × 102 + 2 = 818, sent as B2 06. The only change from the
			// previous field is the low byte, which rises by 8 for each step in tag.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, protoWriter);
			var _check_update__token = global::ProtoBuf.ProtoWriter.StartSubItem(_check_update, protoWriter);
			Write(_check_update, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_check_update__token, protoWriter);
		}
		noblesse.Packet.LoginUser.Ack _login_user = instance.login_user;
		if (_login_user != null)
		{
			// Tag 103 gives the key 826, sent as BA 06. The key's high byte equals the tag divided
			// by 16, and the low byte is 0x82 plus 8 times the remainder.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(103, global::ProtoBuf.WireType.String, protoWriter);
			var _login_user__token = global::ProtoBuf.ProtoWriter.StartSubItem(_login_user, protoWriter);
			Write(_login_user, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_login_user__token, protoWriter);
		}
		// Read through the property once, like every field below, so the null test and the encoded
		// object are the same reference.
		noblesse.Packet.RegisterUser.Ack _register_user = instance.register_user;
		if (_register_user != null)
		{
			// Tag 104 gives the key 834, sent as C2 06. Tag numbers here jump from 104 to 211.
			// Only the numbers in these header calls matter to readers, not the order in which the
			// blocks appear.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.String, protoWriter);
			var _register_user__token = global::ProtoBuf.ProtoWriter.StartSubItem(_register_user, protoWriter);
			Write(_register_user, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_register_user__token, protoWriter);
		}
		noblesse.Packet.GetUserInfo.Ack _get_user_info = instance.get_user_info;
		if (_get_user_info != null)
		{
			// Tag 211 gives the key 1690, sent as 9A 0D. Readers must use this same number for
			// get_user_info, and changing it breaks compatibility with data already encoded.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(211, global::ProtoBuf.WireType.String, protoWriter);
			var _get_user_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_user_info, protoWriter);
			Write(_get_user_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_user_info__token, protoWriter);
		}
		noblesse.Packet.GetInventory.Ack _get_inventory = instance.get_inventory;
		if (_get_inventory != null)
		{
			// Tag 212 gives the key 1698, sent as A2 0D. If this field is null the block writes
			// nothing and a reader sees no field 212.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(212, global::ProtoBuf.WireType.String, protoWriter);
			var _get_inventory__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_inventory, protoWriter);
			Write(_get_inventory, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_inventory__token, protoWriter);
		}
		noblesse.Packet.GetTeamList.Ack _get_team_list = instance.get_team_list;
		if (_get_team_list != null)
		{
			// Tag 213 gives the key 1706, sent as AA 0D. The nested body's length is written
			// between these key bytes and the body.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(213, global::ProtoBuf.WireType.String, protoWriter);
			var _get_team_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_team_list, protoWriter);
			Write(_get_team_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_team_list__token, protoWriter);
		}
		noblesse.Packet.CostumeInfo.Ack _costume_info = instance.costume_info;
		if (_costume_info != null)
		{
			// Tag 214 gives the key 1714, sent as B2 0D. A nested message whose body is empty
			// still costs three bytes here: two key bytes and a zero length.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(214, global::ProtoBuf.WireType.String, protoWriter);
			var _costume_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_costume_info, protoWriter);
			Write(_costume_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_costume_info__token, protoWriter);
		}
		noblesse.Packet.DataHero.Ack _data_hero = instance.data_hero;
		if (_data_hero != null)
		{
			// Tag 215 gives the key 1722, sent as BA 0D.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(215, global::ProtoBuf.WireType.String, protoWriter);
			var _data_hero__token = global::ProtoBuf.ProtoWriter.StartSubItem(_data_hero, protoWriter);
			Write(_data_hero, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_data_hero__token, protoWriter);
		}
		noblesse.Packet.DataBloodstone.Ack _data_bloodstone = instance.data_bloodstone;
		if (_data_bloodstone != null)
		{
			// Tag 216 gives the key 1730, sent as C2 0D.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(216, global::ProtoBuf.WireType.String, protoWriter);
			var _data_bloodstone__token = global::ProtoBuf.ProtoWriter.StartSubItem(_data_bloodstone, protoWriter);
			Write(_data_bloodstone, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_data_bloodstone__token, protoWriter);
		}
		// Like every sub-message field here, a non-null data_soulweapon is written even if all of
		// its own fields hold defaults, so presence alone reaches the reader.
		noblesse.Packet.DataSoulweapon.Ack _data_soulweapon = instance.data_soulweapon;
		if (_data_soulweapon != null)
		{
			// Tag 217 gives the key 1738, sent as CA 0D.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(217, global::ProtoBuf.WireType.String, protoWriter);
			var _data_soulweapon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_data_soulweapon, protoWriter);
			Write(_data_soulweapon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_data_soulweapon__token, protoWriter);
		}
		noblesse.Packet.DataPlayerskill.Ack _data_playerskill = instance.data_playerskill;
		if (_data_playerskill != null)
		{
			// Tag 218 gives the key 1746, sent as D2 0D. The next field jumps to 221.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(218, global::ProtoBuf.WireType.String, protoWriter);
			var _data_playerskill__token = global::ProtoBuf.ProtoWriter.StartSubItem(_data_playerskill, protoWriter);
			Write(_data_playerskill, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_data_playerskill__token, protoWriter);
		}
		noblesse.Packet.GetPostItem.Ack _get_post_item = instance.get_post_item;
		if (_get_post_item != null)
		{
			// Tag 221 gives the key 1770, sent as EA 0D.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(221, global::ProtoBuf.WireType.String, protoWriter);
			var _get_post_item__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_post_item, protoWriter);
			Write(_get_post_item, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_post_item__token, protoWriter);
		}
		noblesse.Packet.GetPostList.Ack _get_post_list = instance.get_post_list;
		if (_get_post_list != null)
		{
			// Tag 222 gives the key 1778, sent as F2 0D.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(222, global::ProtoBuf.WireType.String, protoWriter);
			var _get_post_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_post_list, protoWriter);
			Write(_get_post_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_post_list__token, protoWriter);
		}
		noblesse.Packet.GetPostChoiceItem.Ack _get_post_choice_item = instance.get_post_choice_item;
		if (_get_post_choice_item != null)
		{
			// Tag 223 gives the key 1786, sent as FA 0D. This is the last low byte before the
			// key's upper part steps from 0D to 0E.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(223, global::ProtoBuf.WireType.String, protoWriter);
			var _get_post_choice_item__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_post_choice_item, protoWriter);
			Write(_get_post_choice_item, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_post_choice_item__token, protoWriter);
		}
		noblesse.Packet.GetPostImproveItem.Ack _get_post_improve_item = instance.get_post_improve_item;
		if (_get_post_improve_item != null)
		{
			// Tag 224 is a multiple of 16, so the low key byte wraps back to 0x82. The key is
			// 1794, sent as 82 0E.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(224, global::ProtoBuf.WireType.String, protoWriter);
			var _get_post_improve_item__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_post_improve_item, protoWriter);
			Write(_get_post_improve_item, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_post_improve_item__token, protoWriter);
		}
		noblesse.Packet.GetEventList.Ack _get_event_list = instance.get_event_list;
		if (_get_event_list != null)
		{
			// Tag 231 gives the key 1850, sent as BA 0E.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(231, global::ProtoBuf.WireType.String, protoWriter);
			var _get_event_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_event_list, protoWriter);
			Write(_get_event_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_event_list__token, protoWriter);
		}
		noblesse.Packet.EventLoginAttend.Ack _event_login_attend = instance.event_login_attend;
		if (_event_login_attend != null)
		{
			// Tag 232 gives the key 1858, sent as C2 0E.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(232, global::ProtoBuf.WireType.String, protoWriter);
			var _event_login_attend__token = global::ProtoBuf.ProtoWriter.StartSubItem(_event_login_attend, protoWriter);
			Write(_event_login_attend, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_event_login_attend__token, protoWriter);
		}
		noblesse.Packet.EventQuestList.Ack _event_quest_list = instance.event_quest_list;
		if (_event_quest_list != null)
		{
			// Tag 233 gives the key 1866, sent as CA 0E.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(233, global::ProtoBuf.WireType.String, protoWriter);
			var _event_quest_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_event_quest_list, protoWriter);
			Write(_event_quest_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_event_quest_list__token, protoWriter);
		}
		noblesse.Packet.GetQuestList.Ack _get_quest_list = instance.get_quest_list;
		if (_get_quest_list != null)
		{
			// Tag 241 gives the key 1930, sent as 8A 0F. The next field written is 244.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(241, global::ProtoBuf.WireType.String, protoWriter);
			var _get_quest_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_quest_list, protoWriter);
			Write(_get_quest_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_quest_list__token, protoWriter);
		}
		noblesse.Packet.AttendReward.Ack _attend_reward = instance.attend_reward;
		if (_attend_reward != null)
		{
			// Tag 244 gives the key 1954, sent as A2 0F.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(244, global::ProtoBuf.WireType.String, protoWriter);
			var _attend_reward__token = global::ProtoBuf.ProtoWriter.StartSubItem(_attend_reward, protoWriter);
			Write(_attend_reward, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_attend_reward__token, protoWriter);
		}
		noblesse.Packet.CollectionList.Ack _collection_list = instance.collection_list;
		if (_collection_list != null)
		{
			// Tag 251 gives the key 2010, sent as DA 0F.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(251, global::ProtoBuf.WireType.String, protoWriter);
			var _collection_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_collection_list, protoWriter);
			Write(_collection_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_collection_list__token, protoWriter);
		}
		noblesse.Packet.CollectionReward.Ack _collection_reward = instance.collection_reward;
		if (_collection_reward != null)
		{
			// Tag 252 gives the key 2018, sent as E2 0F.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(252, global::ProtoBuf.WireType.String, protoWriter);
			var _collection_reward__token = global::ProtoBuf.ProtoWriter.StartSubItem(_collection_reward, protoWriter);
			Write(_collection_reward, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_collection_reward__token, protoWriter);
		}
		noblesse.Packet.SetCollection.Ack _set_collection = instance.set_collection;
		if (_set_collection != null)
		{
			// Tag 253 gives the key 2026, sent as EA 0F. The next field jumps to 271.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(253, global::ProtoBuf.WireType.String, protoWriter);
			var _set_collection__token = global::ProtoBuf.ProtoWriter.StartSubItem(_set_collection, protoWriter);
			Write(_set_collection, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_set_collection__token, protoWriter);
		}
		noblesse.Packet.GetFriendList.Ack _get_friend_list = instance.get_friend_list;
		if (_get_friend_list != null)
		{
			// Tag 271 gives the key 2170, sent as FA 10.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(271, global::ProtoBuf.WireType.String, protoWriter);
			var _get_friend_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_friend_list, protoWriter);
			Write(_get_friend_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_friend_list__token, protoWriter);
		}
		noblesse.Packet.FindFriendName.Ack _find_friend_name = instance.find_friend_name;
		if (_find_friend_name != null)
		{
			// Tag 272 is a multiple of 16, so the key is 2178, sent as 82 11.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(272, global::ProtoBuf.WireType.String, protoWriter);
			var _find_friend_name__token = global::ProtoBuf.ProtoWriter.StartSubItem(_find_friend_name, protoWriter);
			Write(_find_friend_name, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_find_friend_name__token, protoWriter);
		}
		noblesse.Packet.SendFriendPoint.Ack _send_friend_point = instance.send_friend_point;
		if (_send_friend_point != null)
		{
			// Tag 274 gives the key 2194, sent as 92 11.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(274, global::ProtoBuf.WireType.String, protoWriter);
			var _send_friend_point__token = global::ProtoBuf.ProtoWriter.StartSubItem(_send_friend_point, protoWriter);
			Write(_send_friend_point, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_send_friend_point__token, protoWriter);
		}
		noblesse.Packet.GetLastLoginUpdate.Ack _get_last_login_update = instance.get_last_login_update;
		if (_get_last_login_update != null)
		{
			// Tag 275 gives the key 2202, sent as 9A 11. The next field jumps to 301.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(275, global::ProtoBuf.WireType.String, protoWriter);
			var _get_last_login_update__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_last_login_update, protoWriter);
			Write(_get_last_login_update, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_last_login_update__token, protoWriter);
		}
		noblesse.Packet.HeroCompose.Ack _hero_compose = instance.hero_compose;
		if (_hero_compose != null)
		{
			// Tag 301 gives the key 2410, sent as EA 12.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(301, global::ProtoBuf.WireType.String, protoWriter);
			var _hero_compose__token = global::ProtoBuf.ProtoWriter.StartSubItem(_hero_compose, protoWriter);
			Write(_hero_compose, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_hero_compose__token, protoWriter);
		}
		noblesse.Packet.HeroEnchant.Ack _hero_enchant = instance.hero_enchant;
		if (_hero_enchant != null)
		{
			// Tag 302 gives the key 2418, sent as F2 12.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(302, global::ProtoBuf.WireType.String, protoWriter);
			var _hero_enchant__token = global::ProtoBuf.ProtoWriter.StartSubItem(_hero_enchant, protoWriter);
			Write(_hero_enchant, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_hero_enchant__token, protoWriter);
		}
		noblesse.Packet.HeroEvolution.Ack _hero_evolution = instance.hero_evolution;
		if (_hero_evolution != null)
		{
			// Tag 303 gives the key 2426, sent as FA 12.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(303, global::ProtoBuf.WireType.String, protoWriter);
			var _hero_evolution__token = global::ProtoBuf.ProtoWriter.StartSubItem(_hero_evolution, protoWriter);
			Write(_hero_evolution, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_hero_evolution__token, protoWriter);
		}
		noblesse.Packet.HeroRemodeling.Ack _hero_remodeling = instance.hero_remodeling;
		if (_hero_remodeling != null)
		{
			// Tag 304 gives the key 2434, sent as 82 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(304, global::ProtoBuf.WireType.String, protoWriter);
			var _hero_remodeling__token = global::ProtoBuf.ProtoWriter.StartSubItem(_hero_remodeling, protoWriter);
			Write(_hero_remodeling, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_hero_remodeling__token, protoWriter);
		}
		noblesse.Packet.HeroSkillEnchant.Ack _hero_skill_enchant = instance.hero_skill_enchant;
		if (_hero_skill_enchant != null)
		{
			// Tag 305 gives the key 2442, sent as 8A 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(305, global::ProtoBuf.WireType.String, protoWriter);
			var _hero_skill_enchant__token = global::ProtoBuf.ProtoWriter.StartSubItem(_hero_skill_enchant, protoWriter);
			Write(_hero_skill_enchant, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_hero_skill_enchant__token, protoWriter);
		}
		noblesse.Packet.HeroTranscend.Ack _hero_transcend = instance.hero_transcend;
		if (_hero_transcend != null)
		{
			// Tag 306 gives the key 2450, sent as 92 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(306, global::ProtoBuf.WireType.String, protoWriter);
			var _hero_transcend__token = global::ProtoBuf.ProtoWriter.StartSubItem(_hero_transcend, protoWriter);
			Write(_hero_transcend, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_hero_transcend__token, protoWriter);
		}
		noblesse.Packet.HeroWake.Ack _hero_wake = instance.hero_wake;
		if (_hero_wake != null)
		{
			// Tag 307 gives the key 2458, sent as 9A 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(307, global::ProtoBuf.WireType.String, protoWriter);
			var _hero_wake__token = global::ProtoBuf.ProtoWriter.StartSubItem(_hero_wake, protoWriter);
			Write(_hero_wake, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_hero_wake__token, protoWriter);
		}
		noblesse.Packet.TeamSetting.Ack _team_setting = instance.team_setting;
		if (_team_setting != null)
		{
			// Tag 308 gives the key 2466, sent as A2 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(308, global::ProtoBuf.WireType.String, protoWriter);
			var _team_setting__token = global::ProtoBuf.ProtoWriter.StartSubItem(_team_setting, protoWriter);
			Write(_team_setting, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_team_setting__token, protoWriter);
		}
		noblesse.Packet.DeleteTeamAll.Ack _delete_team_all = instance.delete_team_all;
		if (_delete_team_all != null)
		{
			// Tag 309 gives the key 2474, sent as AA 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(309, global::ProtoBuf.WireType.String, protoWriter);
			var _delete_team_all__token = global::ProtoBuf.ProtoWriter.StartSubItem(_delete_team_all, protoWriter);
			Write(_delete_team_all, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_delete_team_all__token, protoWriter);
		}
		noblesse.Packet.RemodelingChange.Ack _remodeling_change = instance.remodeling_change;
		if (_remodeling_change != null)
		{
			// Tag 310 gives the key 2482, sent as B2 13. The next field written is 312.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(310, global::ProtoBuf.WireType.String, protoWriter);
			var _remodeling_change__token = global::ProtoBuf.ProtoWriter.StartSubItem(_remodeling_change, protoWriter);
			Write(_remodeling_change, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_remodeling_change__token, protoWriter);
		}
		noblesse.Packet.TranscendingLimits.Ack _transcending_limits = instance.transcending_limits;
		if (_transcending_limits != null)
		{
			// Tag 312 gives the key 2498, sent as C2 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(312, global::ProtoBuf.WireType.String, protoWriter);
			var _transcending_limits__token = global::ProtoBuf.ProtoWriter.StartSubItem(_transcending_limits, protoWriter);
			Write(_transcending_limits, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_transcending_limits__token, protoWriter);
		}
		noblesse.Packet.CombinationHero.Ack _combination_hero = instance.combination_hero;
		if (_combination_hero != null)
		{
			// Tag 313 gives the key 2506, sent as CA 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(313, global::ProtoBuf.WireType.String, protoWriter);
			var _combination_hero__token = global::ProtoBuf.ProtoWriter.StartSubItem(_combination_hero, protoWriter);
			Write(_combination_hero, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_combination_hero__token, protoWriter);
		}
		noblesse.Packet.CombinationList.Ack _combination_list = instance.combination_list;
		if (_combination_list != null)
		{
			// Tag 314 gives the key 2514, sent as D2 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(314, global::ProtoBuf.WireType.String, protoWriter);
			var _combination_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_combination_list, protoWriter);
			Write(_combination_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_combination_list__token, protoWriter);
		}
		noblesse.Packet.CostumeWear.Ack _costume_wear = instance.costume_wear;
		if (_costume_wear != null)
		{
			// Tag 315 gives the key 2522, sent as DA 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(315, global::ProtoBuf.WireType.String, protoWriter);
			var _costume_wear__token = global::ProtoBuf.ProtoWriter.StartSubItem(_costume_wear, protoWriter);
			Write(_costume_wear, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_costume_wear__token, protoWriter);
		}
		noblesse.Packet.SetHeroCostume.Ack _set_hero_costume = instance.set_hero_costume;
		if (_set_hero_costume != null)
		{
			// Tag 316 gives the key 2530, sent as E2 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(316, global::ProtoBuf.WireType.String, protoWriter);
			var _set_hero_costume__token = global::ProtoBuf.ProtoWriter.StartSubItem(_set_hero_costume, protoWriter);
			Write(_set_hero_costume, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_set_hero_costume__token, protoWriter);
		}
		noblesse.Packet.HeroBlasonEnchant.Ack _hero_blason_enchant = instance.hero_blason_enchant;
		if (_hero_blason_enchant != null)
		{
			// Tag 317 gives the key 2538, sent as EA 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(317, global::ProtoBuf.WireType.String, protoWriter);
			var _hero_blason_enchant__token = global::ProtoBuf.ProtoWriter.StartSubItem(_hero_blason_enchant, protoWriter);
			Write(_hero_blason_enchant, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_hero_blason_enchant__token, protoWriter);
		}
		noblesse.Packet.SpareCharSetting.Ack _spare_char_setting = instance.spare_char_setting;
		if (_spare_char_setting != null)
		{
			// Tag 318 gives the key 2546, sent as F2 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(318, global::ProtoBuf.WireType.String, protoWriter);
			var _spare_char_setting__token = global::ProtoBuf.ProtoWriter.StartSubItem(_spare_char_setting, protoWriter);
			Write(_spare_char_setting, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_spare_char_setting__token, protoWriter);
		}
		noblesse.Packet.DeniedCharSetting.Ack _denied_char_setting = instance.denied_char_setting;
		if (_denied_char_setting != null)
		{
			// Tag 319 gives the key 2554, sent as FA 13.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(319, global::ProtoBuf.WireType.String, protoWriter);
			var _denied_char_setting__token = global::ProtoBuf.ProtoWriter.StartSubItem(_denied_char_setting, protoWriter);
			Write(_denied_char_setting, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_denied_char_setting__token, protoWriter);
		}
		noblesse.Packet.ItemLock.Ack _item_lock = instance.item_lock;
		if (_item_lock != null)
		{
			// Tag 321 gives the key 2570, sent as 8A 14.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(321, global::ProtoBuf.WireType.String, protoWriter);
			var _item_lock__token = global::ProtoBuf.ProtoWriter.StartSubItem(_item_lock, protoWriter);
			Write(_item_lock, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_item_lock__token, protoWriter);
		}
		noblesse.Packet.SellItem.Ack _sell_item = instance.sell_item;
		if (_sell_item != null)
		{
			// Tag 322 gives the key 2578, sent as 92 14.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(322, global::ProtoBuf.WireType.String, protoWriter);
			var _sell_item__token = global::ProtoBuf.ProtoWriter.StartSubItem(_sell_item, protoWriter);
			Write(_sell_item, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_sell_item__token, protoWriter);
		}
		noblesse.Packet.CharacterDecomposition.Ack _character_decomposition = instance.character_decomposition;
		if (_character_decomposition != null)
		{
			// Tag 323 gives the key 2586, sent as 9A 14. The next field jumps to 331.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(323, global::ProtoBuf.WireType.String, protoWriter);
			var _character_decomposition__token = global::ProtoBuf.ProtoWriter.StartSubItem(_character_decomposition, protoWriter);
			Write(_character_decomposition, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_character_decomposition__token, protoWriter);
		}
		noblesse.Packet.EquipItem.Ack _equip_item = instance.equip_item;
		if (_equip_item != null)
		{
			// Tag 331 gives the key 2650, sent as DA 14.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(331, global::ProtoBuf.WireType.String, protoWriter);
			var _equip_item__token = global::ProtoBuf.ProtoWriter.StartSubItem(_equip_item, protoWriter);
			Write(_equip_item, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_equip_item__token, protoWriter);
		}
		noblesse.Packet.EnchantEquipItem.Ack _enchant_equip_item = instance.enchant_equip_item;
		if (_enchant_equip_item != null)
		{
			// Tag 332 gives the key 2658, sent as E2 14.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(332, global::ProtoBuf.WireType.String, protoWriter);
			var _enchant_equip_item__token = global::ProtoBuf.ProtoWriter.StartSubItem(_enchant_equip_item, protoWriter);
			Write(_enchant_equip_item, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_enchant_equip_item__token, protoWriter);
		}
		noblesse.Packet.EquipEnchantMain.Ack _equip_enchant_main = instance.equip_enchant_main;
		if (_equip_enchant_main != null)
		{
			// Tag 333 gives the key 2666, sent as EA 14.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(333, global::ProtoBuf.WireType.String, protoWriter);
			var _equip_enchant_main__token = global::ProtoBuf.ProtoWriter.StartSubItem(_equip_enchant_main, protoWriter);
			Write(_equip_enchant_main, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_equip_enchant_main__token, protoWriter);
		}
		noblesse.Packet.EquipOptionChange.Ack _equip_option_change = instance.equip_option_change;
		if (_equip_option_change != null)
		{
			// Tag 334 gives the key 2674, sent as F2 14.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(334, global::ProtoBuf.WireType.String, protoWriter);
			var _equip_option_change__token = global::ProtoBuf.ProtoWriter.StartSubItem(_equip_option_change, protoWriter);
			Write(_equip_option_change, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_equip_option_change__token, protoWriter);
		}
		noblesse.Packet.EvolutionEquipItem.Ack _evolution_equip_item = instance.evolution_equip_item;
		if (_evolution_equip_item != null)
		{
			// Tag 335 gives the key 2682, sent as FA 14.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(335, global::ProtoBuf.WireType.String, protoWriter);
			var _evolution_equip_item__token = global::ProtoBuf.ProtoWriter.StartSubItem(_evolution_equip_item, protoWriter);
			Write(_evolution_equip_item, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_evolution_equip_item__token, protoWriter);
		}
		noblesse.Packet.UpgradeSoulWeapon.Ack _upgrade_soul_weapon = instance.upgrade_soul_weapon;
		if (_upgrade_soul_weapon != null)
		{
			// Tag 336 is a multiple of 16, so the key is 2690, sent as 82 15.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(336, global::ProtoBuf.WireType.String, protoWriter);
			var _upgrade_soul_weapon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_upgrade_soul_weapon, protoWriter);
			Write(_upgrade_soul_weapon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_upgrade_soul_weapon__token, protoWriter);
		}
		noblesse.Packet.ComposeSoulWeapon.Ack _compose_soul_weapon = instance.compose_soul_weapon;
		if (_compose_soul_weapon != null)
		{
			// Tag 337 gives the key 2698, sent as 8A 15.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(337, global::ProtoBuf.WireType.String, protoWriter);
			var _compose_soul_weapon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_compose_soul_weapon, protoWriter);
			Write(_compose_soul_weapon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_compose_soul_weapon__token, protoWriter);
		}
		noblesse.Packet.ConvertHeroStone.Ack _convert_hero_stone = instance.convert_hero_stone;
		if (_convert_hero_stone != null)
		{
			// Tag 338 gives the key 2706, sent as 92 15.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(338, global::ProtoBuf.WireType.String, protoWriter);
			var _convert_hero_stone__token = global::ProtoBuf.ProtoWriter.StartSubItem(_convert_hero_stone, protoWriter);
			Write(_convert_hero_stone, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_convert_hero_stone__token, protoWriter);
		}
		noblesse.Packet.EquipItemAllRelease.Ack _equip_item_all_release = instance.equip_item_all_release;
		if (_equip_item_all_release != null)
		{
			// Tag 339 gives the key 2714, sent as 9A 15. The next field jumps to 401.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(339, global::ProtoBuf.WireType.String, protoWriter);
			var _equip_item_all_release__token = global::ProtoBuf.ProtoWriter.StartSubItem(_equip_item_all_release, protoWriter);
			Write(_equip_item_all_release, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_equip_item_all_release__token, protoWriter);
		}
		noblesse.Packet.FindAccountInfo.Ack _find_account_info = instance.find_account_info;
		if (_find_account_info != null)
		{
			// Tag 401 gives the key 3210, sent as 8A 19.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(401, global::ProtoBuf.WireType.String, protoWriter);
			var _find_account_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_find_account_info, protoWriter);
			Write(_find_account_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_find_account_info__token, protoWriter);
		}
		noblesse.Packet.VisitUser.Ack _visit_user = instance.visit_user;
		if (_visit_user != null)
		{
			// Tag 402 gives the key 3218, sent as 92 19.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(402, global::ProtoBuf.WireType.String, protoWriter);
			var _visit_user__token = global::ProtoBuf.ProtoWriter.StartSubItem(_visit_user, protoWriter);
			Write(_visit_user, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_visit_user__token, protoWriter);
		}
		noblesse.Packet.GetProfileInfo.Ack _get_profile_info = instance.get_profile_info;
		if (_get_profile_info != null)
		{
			// Tag 404 gives the key 3234, sent as A2 19.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(404, global::ProtoBuf.WireType.String, protoWriter);
			var _get_profile_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_profile_info, protoWriter);
			Write(_get_profile_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_profile_info__token, protoWriter);
		}
		noblesse.Packet.HallOfFame.Ack _hall_of_fame = instance.hall_of_fame;
		if (_hall_of_fame != null)
		{
			// Tag 405 gives the key 3242, sent as AA 19.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(405, global::ProtoBuf.WireType.String, protoWriter);
			var _hall_of_fame__token = global::ProtoBuf.ProtoWriter.StartSubItem(_hall_of_fame, protoWriter);
			Write(_hall_of_fame, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_hall_of_fame__token, protoWriter);
		}
		noblesse.Packet.CheckGoodsList.Ack _check_goods_list = instance.check_goods_list;
		if (_check_goods_list != null)
		{
			// Tag 409 gives the key 3274, sent as CA 19.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(409, global::ProtoBuf.WireType.String, protoWriter);
			var _check_goods_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_check_goods_list, protoWriter);
			Write(_check_goods_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_check_goods_list__token, protoWriter);
		}
		noblesse.Packet.ChangeNickName.Ack _change_nick_name = instance.change_nick_name;
		if (_change_nick_name != null)
		{
			// Tag 410 gives the key 3282, sent as D2 19.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(410, global::ProtoBuf.WireType.String, protoWriter);
			var _change_nick_name__token = global::ProtoBuf.ProtoWriter.StartSubItem(_change_nick_name, protoWriter);
			Write(_change_nick_name, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_change_nick_name__token, protoWriter);
		}
		noblesse.Packet.AddPlayerSkill.Ack _add_player_skill = instance.add_player_skill;
		if (_add_player_skill != null)
		{
			// Tag 411 gives the key 3290, sent as DA 19.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(411, global::ProtoBuf.WireType.String, protoWriter);
			var _add_player_skill__token = global::ProtoBuf.ProtoWriter.StartSubItem(_add_player_skill, protoWriter);
			Write(_add_player_skill, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_add_player_skill__token, protoWriter);
		}
		noblesse.Packet.InvenExtend.Ack _inven_extend = instance.inven_extend;
		if (_inven_extend != null)
		{
			// Tag 413 gives the key 3306, sent as EA 19.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(413, global::ProtoBuf.WireType.String, protoWriter);
			var _inven_extend__token = global::ProtoBuf.ProtoWriter.StartSubItem(_inven_extend, protoWriter);
			Write(_inven_extend, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_inven_extend__token, protoWriter);
		}
		noblesse.Packet.PlayerskillEnhance.Ack _playerskill_enhance = instance.playerskill_enhance;
		if (_playerskill_enhance != null)
		{
			// Tag 414 gives the key 3314, sent as F2 19.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(414, global::ProtoBuf.WireType.String, protoWriter);
			var _playerskill_enhance__token = global::ProtoBuf.ProtoWriter.StartSubItem(_playerskill_enhance, protoWriter);
			Write(_playerskill_enhance, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_playerskill_enhance__token, protoWriter);
		}
		noblesse.Packet.EventStageInfo.Ack _event_stage_info = instance.event_stage_info;
		if (_event_stage_info != null)
		{
			// Tag 421 gives the key 3370, sent as AA 1A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(421, global::ProtoBuf.WireType.String, protoWriter);
			var _event_stage_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_event_stage_info, protoWriter);
			Write(_event_stage_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_event_stage_info__token, protoWriter);
		}
		noblesse.Packet.EventStageStart.Ack _event_stage_start = instance.event_stage_start;
		if (_event_stage_start != null)
		{
			// Tag 422 gives the key 3378, sent as B2 1A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(422, global::ProtoBuf.WireType.String, protoWriter);
			var _event_stage_start__token = global::ProtoBuf.ProtoWriter.StartSubItem(_event_stage_start, protoWriter);
			Write(_event_stage_start, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_event_stage_start__token, protoWriter);
		}
		noblesse.Packet.EventStageEnd.Ack _event_stage_end = instance.event_stage_end;
		if (_event_stage_end != null)
		{
			// Tag 423 gives the key 3386, sent as BA 1A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(423, global::ProtoBuf.WireType.String, protoWriter);
			var _event_stage_end__token = global::ProtoBuf.ProtoWriter.StartSubItem(_event_stage_end, protoWriter);
			Write(_event_stage_end, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_event_stage_end__token, protoWriter);
		}
		noblesse.Packet.WorldBossInfo.Ack _worldboss_info = instance.worldboss_info;
		if (_worldboss_info != null)
		{
			// Tag 431 gives the key 3450, sent as FA 1A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(431, global::ProtoBuf.WireType.String, protoWriter);
			var _worldboss_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_worldboss_info, protoWriter);
			Write(_worldboss_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_worldboss_info__token, protoWriter);
		}
		noblesse.Packet.WorldBossCombatStart.Ack _worldboss_combat_start = instance.worldboss_combat_start;
		if (_worldboss_combat_start != null)
		{
			// Tag 432 is a multiple of 16, so the key is 3458, sent as 82 1B.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(432, global::ProtoBuf.WireType.String, protoWriter);
			var _worldboss_combat_start__token = global::ProtoBuf.ProtoWriter.StartSubItem(_worldboss_combat_start, protoWriter);
			Write(_worldboss_combat_start, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_worldboss_combat_start__token, protoWriter);
		}
		noblesse.Packet.WorldBossCombatEnd.Ack _worldboss_combat_end = instance.worldboss_combat_end;
		if (_worldboss_combat_end != null)
		{
			// Tag 433 gives the key 3466, sent as 8A 1B.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(433, global::ProtoBuf.WireType.String, protoWriter);
			var _worldboss_combat_end__token = global::ProtoBuf.ProtoWriter.StartSubItem(_worldboss_combat_end, protoWriter);
			Write(_worldboss_combat_end, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_worldboss_combat_end__token, protoWriter);
		}
		noblesse.Packet.WorldBossRank.Ack _worldboss_rank = instance.worldboss_rank;
		if (_worldboss_rank != null)
		{
			// Tag 434 gives the key 3474, sent as 92 1B.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(434, global::ProtoBuf.WireType.String, protoWriter);
			var _worldboss_rank__token = global::ProtoBuf.ProtoWriter.StartSubItem(_worldboss_rank, protoWriter);
			Write(_worldboss_rank, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_worldboss_rank__token, protoWriter);
		}
		noblesse.Packet.WorldBossHeroUsedTime.Ack _worldboss_hero_used_time = instance.worldboss_hero_used_time;
		if (_worldboss_hero_used_time != null)
		{
			// Tag 435 gives the key 3482, sent as 9A 1B.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(435, global::ProtoBuf.WireType.String, protoWriter);
			var _worldboss_hero_used_time__token = global::ProtoBuf.ProtoWriter.StartSubItem(_worldboss_hero_used_time, protoWriter);
			Write(_worldboss_hero_used_time, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_worldboss_hero_used_time__token, protoWriter);
		}
		noblesse.Packet.AdventureStart.Ack _adventure_start = instance.adventure_start;
		if (_adventure_start != null)
		{
			// Tag 471 gives the key 3770, sent as BA 1D.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(471, global::ProtoBuf.WireType.String, protoWriter);
			var _adventure_start__token = global::ProtoBuf.ProtoWriter.StartSubItem(_adventure_start, protoWriter);
			Write(_adventure_start, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_adventure_start__token, protoWriter);
		}
		noblesse.Packet.AdventureEnd.Ack _adventure_end = instance.adventure_end;
		if (_adventure_end != null)
		{
			// Tag 472 gives the key 3778, sent as C2 1D.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(472, global::ProtoBuf.WireType.String, protoWriter);
			var _adventure_end__token = global::ProtoBuf.ProtoWriter.StartSubItem(_adventure_end, protoWriter);
			Write(_adventure_end, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_adventure_end__token, protoWriter);
		}
		noblesse.Packet.AdventureInfo.Ack _adventure_info = instance.adventure_info;
		if (_adventure_info != null)
		{
			// Tag 473 gives the key 3786, sent as CA 1D. The next field jumps to 602.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(473, global::ProtoBuf.WireType.String, protoWriter);
			var _adventure_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_adventure_info, protoWriter);
			Write(_adventure_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_adventure_info__token, protoWriter);
		}
		noblesse.Packet.StaminaBattleEnd.Ack _stamina_battle_end = instance.stamina_battle_end;
		if (_stamina_battle_end != null)
		{
			// Tag 602 gives the key 4818, sent as D2 25.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(602, global::ProtoBuf.WireType.String, protoWriter);
			var _stamina_battle_end__token = global::ProtoBuf.ProtoWriter.StartSubItem(_stamina_battle_end, protoWriter);
			Write(_stamina_battle_end, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_stamina_battle_end__token, protoWriter);
		}
		noblesse.Packet.StaminaBattleInfo.Ack _stamina_battle_info = instance.stamina_battle_info;
		if (_stamina_battle_info != null)
		{
			// Tag 603 gives the key 4826, sent as DA 25.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(603, global::ProtoBuf.WireType.String, protoWriter);
			var _stamina_battle_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_stamina_battle_info, protoWriter);
			Write(_stamina_battle_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_stamina_battle_info__token, protoWriter);
		}
		noblesse.Packet.StaminaBattleRank.Ack _stamina_battle_rank = instance.stamina_battle_rank;
		if (_stamina_battle_rank != null)
		{
			// Tag 604 gives the key 4834, sent as E2 25.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(604, global::ProtoBuf.WireType.String, protoWriter);
			var _stamina_battle_rank__token = global::ProtoBuf.ProtoWriter.StartSubItem(_stamina_battle_rank, protoWriter);
			Write(_stamina_battle_rank, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_stamina_battle_rank__token, protoWriter);
		}
		noblesse.Packet.StaminaBattleReMatch.Ack _stamina_battle_rematch = instance.stamina_battle_rematch;
		if (_stamina_battle_rematch != null)
		{
			// Tag 605 gives the key 4842, sent as EA 25.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(605, global::ProtoBuf.WireType.String, protoWriter);
			var _stamina_battle_rematch__token = global::ProtoBuf.ProtoWriter.StartSubItem(_stamina_battle_rematch, protoWriter);
			Write(_stamina_battle_rematch, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_stamina_battle_rematch__token, protoWriter);
		}
		noblesse.Packet.TutorialStageEnd.Ack _tutorial_stage_end = instance.tutorial_stage_end;
		if (_tutorial_stage_end != null)
		{
			// Tag 612 gives the key 4898, sent as A2 26.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(612, global::ProtoBuf.WireType.String, protoWriter);
			var _tutorial_stage_end__token = global::ProtoBuf.ProtoWriter.StartSubItem(_tutorial_stage_end, protoWriter);
			Write(_tutorial_stage_end, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_tutorial_stage_end__token, protoWriter);
		}
		noblesse.Packet.SetTutorialLv.Ack _set_tutorial_lv = instance.set_tutorial_lv;
		if (_set_tutorial_lv != null)
		{
			// Tag 613 gives the key 4906, sent as AA 26.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(613, global::ProtoBuf.WireType.String, protoWriter);
			var _set_tutorial_lv__token = global::ProtoBuf.ProtoWriter.StartSubItem(_set_tutorial_lv, protoWriter);
			Write(_set_tutorial_lv, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_set_tutorial_lv__token, protoWriter);
		}
		noblesse.Packet.StartStoryStage.Ack _start_story_stage = instance.start_story_stage;
		if (_start_story_stage != null)
		{
			// Tag 621 gives the key 4970, sent as EA 26.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(621, global::ProtoBuf.WireType.String, protoWriter);
			var _start_story_stage__token = global::ProtoBuf.ProtoWriter.StartSubItem(_start_story_stage, protoWriter);
			Write(_start_story_stage, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_start_story_stage__token, protoWriter);
		}
		noblesse.Packet.EndStoryStage.Ack _end_story_stage = instance.end_story_stage;
		if (_end_story_stage != null)
		{
			// Tag 622 gives the key 4978, sent as F2 26.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(622, global::ProtoBuf.WireType.String, protoWriter);
			var _end_story_stage__token = global::ProtoBuf.ProtoWriter.StartSubItem(_end_story_stage, protoWriter);
			Write(_end_story_stage, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_end_story_stage__token, protoWriter);
		}
		noblesse.Packet.ClearStageList.Ack _clear_stage_list = instance.clear_stage_list;
		if (_clear_stage_list != null)
		{
			// Tag 623 gives the key 4986, sent as FA 26.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(623, global::ProtoBuf.WireType.String, protoWriter);
			var _clear_stage_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_clear_stage_list, protoWriter);
			Write(_clear_stage_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_clear_stage_list__token, protoWriter);
		}
		// The declared type is StoryStartReward.Ack while the property is story_star_reward. The
		// Write overload called below is chosen by that declared type.
		noblesse.Packet.StoryStartReward.Ack _story_star_reward = instance.story_star_reward;
		if (_story_star_reward != null)
		{
			// Tag 624 is a multiple of 16, so the key is 4994, sent as 82 27.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(624, global::ProtoBuf.WireType.String, protoWriter);
			var _story_star_reward__token = global::ProtoBuf.ProtoWriter.StartSubItem(_story_star_reward, protoWriter);
			Write(_story_star_reward, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_story_star_reward__token, protoWriter);
		}
		noblesse.Packet.StartDailyDungeon.Ack _start_daily_dungeon = instance.start_daily_dungeon;
		if (_start_daily_dungeon != null)
		{
			// Tag 631 gives the key 5050, sent as BA 27.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(631, global::ProtoBuf.WireType.String, protoWriter);
			var _start_daily_dungeon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_start_daily_dungeon, protoWriter);
			Write(_start_daily_dungeon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_start_daily_dungeon__token, protoWriter);
		}
		noblesse.Packet.EndDailyDungeon.Ack _end_daily_dungeon = instance.end_daily_dungeon;
		if (_end_daily_dungeon != null)
		{
			// Tag 632 gives the key 5058, sent as C2 27.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(632, global::ProtoBuf.WireType.String, protoWriter);
			var _end_daily_dungeon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_end_daily_dungeon, protoWriter);
			Write(_end_daily_dungeon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_end_daily_dungeon__token, protoWriter);
		}
		noblesse.Packet.StartWaveDungeon.Ack _start_wave_dungeon = instance.start_wave_dungeon;
		if (_start_wave_dungeon != null)
		{
			// Tag 641 gives the key 5130, sent as 8A 28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(641, global::ProtoBuf.WireType.String, protoWriter);
			var _start_wave_dungeon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_start_wave_dungeon, protoWriter);
			Write(_start_wave_dungeon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_start_wave_dungeon__token, protoWriter);
		}
		noblesse.Packet.EndWaveDungeon.Ack _end_wave_dungeon = instance.end_wave_dungeon;
		if (_end_wave_dungeon != null)
		{
			// Tag 642 gives the key 5138, sent as 92 28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(642, global::ProtoBuf.WireType.String, protoWriter);
			var _end_wave_dungeon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_end_wave_dungeon, protoWriter);
			Write(_end_wave_dungeon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_end_wave_dungeon__token, protoWriter);
		}
		noblesse.Packet.WakeChange.Ack _wake_change = instance.wake_change;
		if (_wake_change != null)
		{
			// Tag 643 gives the key 5146, sent as 9A 28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(643, global::ProtoBuf.WireType.String, protoWriter);
			var _wake_change__token = global::ProtoBuf.ProtoWriter.StartSubItem(_wake_change, protoWriter);
			Write(_wake_change, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_wake_change__token, protoWriter);
		}
		noblesse.Packet.WaveDungeonInfo.Ack _wave_dungeon_info = instance.wave_dungeon_info;
		if (_wave_dungeon_info != null)
		{
			// Tag 644 gives the key 5154, sent as A2 28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(644, global::ProtoBuf.WireType.String, protoWriter);
			var _wave_dungeon_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_wave_dungeon_info, protoWriter);
			Write(_wave_dungeon_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_wave_dungeon_info__token, protoWriter);
		}
		noblesse.Packet.WaveGuageReward.Ack _wave_guage_reward = instance.wave_guage_reward;
		if (_wave_guage_reward != null)
		{
			// Tag 646 gives the key 5170, sent as B2 28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(646, global::ProtoBuf.WireType.String, protoWriter);
			var _wave_guage_reward__token = global::ProtoBuf.ProtoWriter.StartSubItem(_wave_guage_reward, protoWriter);
			Write(_wave_guage_reward, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_wave_guage_reward__token, protoWriter);
		}
		noblesse.Packet.WaveRankReward.Ack _wave_rank_reward = instance.wave_rank_reward;
		if (_wave_rank_reward != null)
		{
			// Tag 647 gives the key 5178, sent as BA 28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(647, global::ProtoBuf.WireType.String, protoWriter);
			var _wave_rank_reward__token = global::ProtoBuf.ProtoWriter.StartSubItem(_wave_rank_reward, protoWriter);
			Write(_wave_rank_reward, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_wave_rank_reward__token, protoWriter);
		}
		noblesse.Packet.WaveRankingList.Ack _wave_ranking_list = instance.wave_ranking_list;
		if (_wave_ranking_list != null)
		{
			// Tag 648 gives the key 5186, sent as C2 28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(648, global::ProtoBuf.WireType.String, protoWriter);
			var _wave_ranking_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_wave_ranking_list, protoWriter);
			Write(_wave_ranking_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_wave_ranking_list__token, protoWriter);
		}
		noblesse.Packet.StartTowerDungeon.Ack _start_tower_dungeon = instance.start_tower_dungeon;
		if (_start_tower_dungeon != null)
		{
			// Tag 651 gives the key 5210, sent as DA 28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(651, global::ProtoBuf.WireType.String, protoWriter);
			var _start_tower_dungeon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_start_tower_dungeon, protoWriter);
			Write(_start_tower_dungeon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_start_tower_dungeon__token, protoWriter);
		}
		noblesse.Packet.EndTowerDungeon.Ack _end_tower_dungeon = instance.end_tower_dungeon;
		if (_end_tower_dungeon != null)
		{
			// Tag 652 gives the key 5218, sent as E2 28.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(652, global::ProtoBuf.WireType.String, protoWriter);
			var _end_tower_dungeon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_end_tower_dungeon, protoWriter);
			Write(_end_tower_dungeon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_end_tower_dungeon__token, protoWriter);
		}
		noblesse.Packet.StartSecretDungeon.Ack _start_secret_dungeon = instance.start_secret_dungeon;
		if (_start_secret_dungeon != null)
		{
			// Tag 661 gives the key 5290, sent as AA 29.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(661, global::ProtoBuf.WireType.String, protoWriter);
			var _start_secret_dungeon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_start_secret_dungeon, protoWriter);
			Write(_start_secret_dungeon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_start_secret_dungeon__token, protoWriter);
		}
		noblesse.Packet.EndSecretDungeon.Ack _end_secret_dungeon = instance.end_secret_dungeon;
		if (_end_secret_dungeon != null)
		{
			// Tag 662 gives the key 5298, sent as B2 29.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(662, global::ProtoBuf.WireType.String, protoWriter);
			var _end_secret_dungeon__token = global::ProtoBuf.ProtoWriter.StartSubItem(_end_secret_dungeon, protoWriter);
			Write(_end_secret_dungeon, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_end_secret_dungeon__token, protoWriter);
		}
		noblesse.Packet.SecretDungeonList.Ack _secret_dungeon_list = instance.secret_dungeon_list;
		if (_secret_dungeon_list != null)
		{
			// Tag 663 gives the key 5306, sent as BA 29.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(663, global::ProtoBuf.WireType.String, protoWriter);
			var _secret_dungeon_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_secret_dungeon_list, protoWriter);
			Write(_secret_dungeon_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_secret_dungeon_list__token, protoWriter);
		}
		noblesse.Packet.StartPVP.Ack _start_pvp = instance.start_pvp;
		if (_start_pvp != null)
		{
			// Tag 671 gives the key 5370, sent as FA 29.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(671, global::ProtoBuf.WireType.String, protoWriter);
			var _start_pvp__token = global::ProtoBuf.ProtoWriter.StartSubItem(_start_pvp, protoWriter);
			Write(_start_pvp, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_start_pvp__token, protoWriter);
		}
		noblesse.Packet.EndPVP.Ack _end_pvp = instance.end_pvp;
		if (_end_pvp != null)
		{
			// Tag 672 is a multiple of 16, so the key is 5378, sent as 82 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(672, global::ProtoBuf.WireType.String, protoWriter);
			var _end_pvp__token = global::ProtoBuf.ProtoWriter.StartSubItem(_end_pvp, protoWriter);
			Write(_end_pvp, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_end_pvp__token, protoWriter);
		}
		noblesse.Packet.GetPvpInfo.Ack _get_pvp_info = instance.get_pvp_info;
		if (_get_pvp_info != null)
		{
			// Tag 673 gives the key 5386, sent as 8A 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(673, global::ProtoBuf.WireType.String, protoWriter);
			var _get_pvp_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_pvp_info, protoWriter);
			Write(_get_pvp_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_pvp_info__token, protoWriter);
		}
		noblesse.Packet.GetPvpList.Ack _get_pvp_list = instance.get_pvp_list;
		if (_get_pvp_list != null)
		{
			// Tag 674 gives the key 5394, sent as 92 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(674, global::ProtoBuf.WireType.String, protoWriter);
			var _get_pvp_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_pvp_list, protoWriter);
			Write(_get_pvp_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_pvp_list__token, protoWriter);
		}
		noblesse.Packet.PvpGuageReward.Ack _pvp_guage_reward = instance.pvp_guage_reward;
		if (_pvp_guage_reward != null)
		{
			// Tag 675 gives the key 5402, sent as 9A 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(675, global::ProtoBuf.WireType.String, protoWriter);
			var _pvp_guage_reward__token = global::ProtoBuf.ProtoWriter.StartSubItem(_pvp_guage_reward, protoWriter);
			Write(_pvp_guage_reward, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_pvp_guage_reward__token, protoWriter);
		}
		noblesse.Packet.PvpRankReward.Ack _pvp_rank_reward = instance.pvp_rank_reward;
		if (_pvp_rank_reward != null)
		{
			// Tag 676 gives the key 5410, sent as A2 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(676, global::ProtoBuf.WireType.String, protoWriter);
			var _pvp_rank_reward__token = global::ProtoBuf.ProtoWriter.StartSubItem(_pvp_rank_reward, protoWriter);
			Write(_pvp_rank_reward, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_pvp_rank_reward__token, protoWriter);
		}
		noblesse.Packet.PvpRecord.Ack _pvp_record = instance.pvp_record;
		if (_pvp_record != null)
		{
			// Tag 677 gives the key 5418, sent as AA 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(677, global::ProtoBuf.WireType.String, protoWriter);
			var _pvp_record__token = global::ProtoBuf.ProtoWriter.StartSubItem(_pvp_record, protoWriter);
			Write(_pvp_record, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_pvp_record__token, protoWriter);
		}
		noblesse.Packet.FriendShipFight.Ack _friend_ship_fight = instance.friend_ship_fight;
		if (_friend_ship_fight != null)
		{
			// Tag 678 gives the key 5426, sent as B2 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(678, global::ProtoBuf.WireType.String, protoWriter);
			var _friend_ship_fight__token = global::ProtoBuf.ProtoWriter.StartSubItem(_friend_ship_fight, protoWriter);
			Write(_friend_ship_fight, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_friend_ship_fight__token, protoWriter);
		}
		noblesse.Packet.FerociousBattlefieldEnd.Ack _ferocious_battlefield_end = instance.ferocious_battlefield_end;
		if (_ferocious_battlefield_end != null)
		{
			// Tag 682 gives the key 5458, sent as D2 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(682, global::ProtoBuf.WireType.String, protoWriter);
			var _ferocious_battlefield_end__token = global::ProtoBuf.ProtoWriter.StartSubItem(_ferocious_battlefield_end, protoWriter);
			Write(_ferocious_battlefield_end, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_ferocious_battlefield_end__token, protoWriter);
		}
		noblesse.Packet.FerociousBattlefieldInfo.Ack _ferocious_battlefield_info = instance.ferocious_battlefield_info;
		if (_ferocious_battlefield_info != null)
		{
			// Tag 683 gives the key 5466, sent as DA 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(683, global::ProtoBuf.WireType.String, protoWriter);
			var _ferocious_battlefield_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_ferocious_battlefield_info, protoWriter);
			Write(_ferocious_battlefield_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_ferocious_battlefield_info__token, protoWriter);
		}
		noblesse.Packet.FerociousBattlefieldRank.Ack _ferocious_battlefield_rank = instance.ferocious_battlefield_rank;
		if (_ferocious_battlefield_rank != null)
		{
			// Tag 684 gives the key 5474, sent as E2 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(684, global::ProtoBuf.WireType.String, protoWriter);
			var _ferocious_battlefield_rank__token = global::ProtoBuf.ProtoWriter.StartSubItem(_ferocious_battlefield_rank, protoWriter);
			Write(_ferocious_battlefield_rank, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_ferocious_battlefield_rank__token, protoWriter);
		}
		noblesse.Packet.FerociousBattlefieldTicket.Ack _ferocious_battlefield_ticket = instance.ferocious_battlefield_ticket;
		if (_ferocious_battlefield_ticket != null)
		{
			// Tag 685 gives the key 5482, sent as EA 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(685, global::ProtoBuf.WireType.String, protoWriter);
			var _ferocious_battlefield_ticket__token = global::ProtoBuf.ProtoWriter.StartSubItem(_ferocious_battlefield_ticket, protoWriter);
			Write(_ferocious_battlefield_ticket, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_ferocious_battlefield_ticket__token, protoWriter);
		}
		noblesse.Packet.FerociousBattlefieldSeasonRank.Ack _ferocious_battlefield_season_rank = instance.ferocious_battlefield_season_rank;
		if (_ferocious_battlefield_season_rank != null)
		{
			// Tag 686 gives the key 5490, sent as F2 2A.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(686, global::ProtoBuf.WireType.String, protoWriter);
			var _ferocious_battlefield_season_rank__token = global::ProtoBuf.ProtoWriter.StartSubItem(_ferocious_battlefield_season_rank, protoWriter);
			Write(_ferocious_battlefield_season_rank, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_ferocious_battlefield_season_rank__token, protoWriter);
		}
		noblesse.Packet.PowerWarfareCombatStart.Ack _power_warfare_combat_start = instance.power_warfare_combat_start;
		if (_power_warfare_combat_start != null)
		{
			// Tag 691 gives the key 5530, sent as 9A 2B.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(691, global::ProtoBuf.WireType.String, protoWriter);
			var _power_warfare_combat_start__token = global::ProtoBuf.ProtoWriter.StartSubItem(_power_warfare_combat_start, protoWriter);
			Write(_power_warfare_combat_start, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_power_warfare_combat_start__token, protoWriter);
		}
		noblesse.Packet.PowerWarfareCombatEnd.Ack _power_warfare_combat_end = instance.power_warfare_combat_end;
		if (_power_warfare_combat_end != null)
		{
			// Tag 692 gives the key 5538, sent as A2 2B.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(692, global::ProtoBuf.WireType.String, protoWriter);
			var _power_warfare_combat_end__token = global::ProtoBuf.ProtoWriter.StartSubItem(_power_warfare_combat_end, protoWriter);
			Write(_power_warfare_combat_end, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_power_warfare_combat_end__token, protoWriter);
		}
		noblesse.Packet.ChoiceOfPowerWarfare.Ack _choice_of_power_warfare = instance.choice_of_power_warfare;
		if (_choice_of_power_warfare != null)
		{
			// Tag 693 gives the key 5546, sent as AA 2B.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(693, global::ProtoBuf.WireType.String, protoWriter);
			var _choice_of_power_warfare__token = global::ProtoBuf.ProtoWriter.StartSubItem(_choice_of_power_warfare, protoWriter);
			Write(_choice_of_power_warfare, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_choice_of_power_warfare__token, protoWriter);
		}
		noblesse.Packet.PowerWarfareInfo.Ack _power_warfare_info = instance.power_warfare_info;
		if (_power_warfare_info != null)
		{
			// Tag 694 gives the key 5554, sent as B2 2B.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(694, global::ProtoBuf.WireType.String, protoWriter);
			var _power_warfare_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_power_warfare_info, protoWriter);
			Write(_power_warfare_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_power_warfare_info__token, protoWriter);
		}
		noblesse.Packet.PowerWarfareRank.Ack _power_warfare_rank = instance.power_warfare_rank;
		if (_power_warfare_rank != null)
		{
			// Tag 695 gives the key 5562, sent as BA 2B.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(695, global::ProtoBuf.WireType.String, protoWriter);
			var _power_warfare_rank__token = global::ProtoBuf.ProtoWriter.StartSubItem(_power_warfare_rank, protoWriter);
			Write(_power_warfare_rank, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_power_warfare_rank__token, protoWriter);
		}
		noblesse.Packet.PowerWarfareZoneInfo.Ack _power_warfare_zone_info = instance.power_warfare_zone_info;
		if (_power_warfare_zone_info != null)
		{
			// Tag 696 gives the key 5570, sent as C2 2B. The next field jumps to 811.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(696, global::ProtoBuf.WireType.String, protoWriter);
			var _power_warfare_zone_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_power_warfare_zone_info, protoWriter);
			Write(_power_warfare_zone_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_power_warfare_zone_info__token, protoWriter);
		}
		noblesse.Packet.CreateGuild.Ack _create_guild = instance.create_guild;
		if (_create_guild != null)
		{
			// Tag 811 gives the key 6490, sent as DA 32.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(811, global::ProtoBuf.WireType.String, protoWriter);
			var _create_guild__token = global::ProtoBuf.ProtoWriter.StartSubItem(_create_guild, protoWriter);
			Write(_create_guild, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_create_guild__token, protoWriter);
		}
		noblesse.Packet.GetGuildInfo.Ack _get_guild_info = instance.get_guild_info;
		if (_get_guild_info != null)
		{
			// Tag 812 gives the key 6498, sent as E2 32.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(812, global::ProtoBuf.WireType.String, protoWriter);
			var _get_guild_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_guild_info, protoWriter);
			Write(_get_guild_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_guild_info__token, protoWriter);
		}
		noblesse.Packet.GetGuildMember.Ack _get_guild_member = instance.get_guild_member;
		if (_get_guild_member != null)
		{
			// Tag 813 gives the key 6506, sent as EA 32.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(813, global::ProtoBuf.WireType.String, protoWriter);
			var _get_guild_member__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_guild_member, protoWriter);
			Write(_get_guild_member, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_guild_member__token, protoWriter);
		}
		noblesse.Packet.CheckJoinGuild.Ack _check_join_guild = instance.check_join_guild;
		if (_check_join_guild != null)
		{
			// Tag 814 gives the key 6514, sent as F2 32.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(814, global::ProtoBuf.WireType.String, protoWriter);
			var _check_join_guild__token = global::ProtoBuf.ProtoWriter.StartSubItem(_check_join_guild, protoWriter);
			Write(_check_join_guild, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_check_join_guild__token, protoWriter);
		}
		noblesse.Packet.FindGuildInfo.Ack _find_guild_info = instance.find_guild_info;
		if (_find_guild_info != null)
		{
			// Tag 815 gives the key 6522, sent as FA 32.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(815, global::ProtoBuf.WireType.String, protoWriter);
			var _find_guild_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_find_guild_info, protoWriter);
			Write(_find_guild_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_find_guild_info__token, protoWriter);
		}
		noblesse.Packet.GuildAccept.Ack _guild_accept = instance.guild_accept;
		if (_guild_accept != null)
		{
			// Tag 821 gives the key 6570, sent as AA 33.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(821, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_accept__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_accept, protoWriter);
			Write(_guild_accept, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_accept__token, protoWriter);
		}
		noblesse.Packet.GuildAttend.Ack _guild_attend = instance.guild_attend;
		if (_guild_attend != null)
		{
			// Tag 822 gives the key 6578, sent as B2 33.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(822, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_attend__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_attend, protoWriter);
			Write(_guild_attend, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_attend__token, protoWriter);
		}
		noblesse.Packet.GuildDetailInfo.Ack _guild_detail_info = instance.guild_detail_info;
		if (_guild_detail_info != null)
		{
			// Tag 824 gives the key 6594, sent as C2 33.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(824, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_detail_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_detail_info, protoWriter);
			Write(_guild_detail_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_detail_info__token, protoWriter);
		}
		noblesse.Packet.GuildJoin.Ack _guild_join = instance.guild_join;
		if (_guild_join != null)
		{
			// Tag 827 gives the key 6618, sent as DA 33.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(827, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_join__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_join, protoWriter);
			Write(_guild_join, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_join__token, protoWriter);
		}
		noblesse.Packet.GuildList.Ack _guild_list = instance.guild_list;
		if (_guild_list != null)
		{
			// Tag 828 gives the key 6626, sent as E2 33.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(828, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_list, protoWriter);
			Write(_guild_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_list__token, protoWriter);
		}
		noblesse.Packet.GuildMasterChange.Ack _guild_master_change = instance.guild_master_change;
		if (_guild_master_change != null)
		{
			// Tag 829 gives the key 6634, sent as EA 33.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(829, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_master_change__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_master_change, protoWriter);
			Write(_guild_master_change, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_master_change__token, protoWriter);
		}
		noblesse.Packet.GuildNameChange.Ack _guild_name_change = instance.guild_name_change;
		if (_guild_name_change != null)
		{
			// Tag 831 gives the key 6650, sent as FA 33.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(831, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_name_change__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_name_change, protoWriter);
			Write(_guild_name_change, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_name_change__token, protoWriter);
		}
		noblesse.Packet.GuildNewsList.Ack _guild_news_list = instance.guild_news_list;
		if (_guild_news_list != null)
		{
			// Tag 833 gives the key 6666, sent as 8A 34.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(833, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_news_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_news_list, protoWriter);
			Write(_guild_news_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_news_list__token, protoWriter);
		}
		noblesse.Packet.GuildMemberKick.Ack _guild_member_kick = instance.guild_member_kick;
		if (_guild_member_kick != null)
		{
			// Tag 837 gives the key 6698, sent as AA 34.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(837, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_member_kick__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_member_kick, protoWriter);
			Write(_guild_member_kick, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_member_kick__token, protoWriter);
		}
		noblesse.Packet.GuildMemberRaidInfo.Ack _guild_member_raid_info = instance.guild_member_raid_info;
		if (_guild_member_raid_info != null)
		{
			// Tag 839 gives the key 6714, sent as BA 34.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(839, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_member_raid_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_member_raid_info, protoWriter);
			Write(_guild_member_raid_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_member_raid_info__token, protoWriter);
		}
		noblesse.Packet.GuildRaidStart.Ack _guild_raid_start = instance.guild_raid_start;
		if (_guild_raid_start != null)
		{
			// Tag 841 gives the key 6730, sent as CA 34.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(841, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_raid_start__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_raid_start, protoWriter);
			Write(_guild_raid_start, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_raid_start__token, protoWriter);
		}
		noblesse.Packet.GuildRaidEnd.Ack _guild_raid_end = instance.guild_raid_end;
		if (_guild_raid_end != null)
		{
			// Tag 842 gives the key 6738, sent as D2 34.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(842, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_raid_end__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_raid_end, protoWriter);
			Write(_guild_raid_end, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_raid_end__token, protoWriter);
		}
		noblesse.Packet.GuildRaidDamageRank.Ack _guild_raid_damage_rank = instance.guild_raid_damage_rank;
		if (_guild_raid_damage_rank != null)
		{
			// Tag 843 gives the key 6746, sent as DA 34.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(843, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_raid_damage_rank__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_raid_damage_rank, protoWriter);
			Write(_guild_raid_damage_rank, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_raid_damage_rank__token, protoWriter);
		}
		// The declared type GuildRaidHeorReward.Ack picks the Write overload used below, whatever
		// the property is named.
		noblesse.Packet.GuildRaidHeorReward.Ack _guild_raid_hero_reward = instance.guild_raid_hero_reward;
		if (_guild_raid_hero_reward != null)
		{
			// Tag 845 gives the key 6762, sent as EA 34.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(845, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_raid_hero_reward__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_raid_hero_reward, protoWriter);
			Write(_guild_raid_hero_reward, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_raid_hero_reward__token, protoWriter);
		}
		noblesse.Packet.GuildRaidInfo.Ack _guild_raid_info = instance.guild_raid_info;
		if (_guild_raid_info != null)
		{
			// Tag 846 gives the key 6770, sent as F2 34.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(846, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_raid_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_raid_info, protoWriter);
			Write(_guild_raid_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_raid_info__token, protoWriter);
		}
		noblesse.Packet.GuildRaidRank.Ack _guild_raid_rank = instance.guild_raid_rank;
		if (_guild_raid_rank != null)
		{
			// Tag 847 gives the key 6778, sent as FA 34.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(847, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_raid_rank__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_raid_rank, protoWriter);
			Write(_guild_raid_rank, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_raid_rank__token, protoWriter);
		}
		noblesse.Packet.GuildBattleEnter.Ack _guild_battle_enter = instance.guild_battle_enter;
		if (_guild_battle_enter != null)
		{
			// Tag 851 gives the key 6810, sent as 9A 35.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(851, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_battle_enter__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_battle_enter, protoWriter);
			Write(_guild_battle_enter, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_battle_enter__token, protoWriter);
		}
		noblesse.Packet.GuildBattleInfo.Ack _guild_battle_info = instance.guild_battle_info;
		if (_guild_battle_info != null)
		{
			// Tag 853 gives the key 6826, sent as AA 35.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(853, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_battle_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_battle_info, protoWriter);
			Write(_guild_battle_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_battle_info__token, protoWriter);
		}
		noblesse.Packet.GuildBattleRank.Ack _guild_battle_rank = instance.guild_battle_rank;
		if (_guild_battle_rank != null)
		{
			// Tag 854 gives the key 6834, sent as B2 35.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(854, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_battle_rank__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_battle_rank, protoWriter);
			Write(_guild_battle_rank, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_battle_rank__token, protoWriter);
		}
		noblesse.Packet.GuildBattleLog.Ack _guild_battle_log = instance.guild_battle_log;
		if (_guild_battle_log != null)
		{
			// Tag 855 gives the key 6842, sent as BA 35.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(855, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_battle_log__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_battle_log, protoWriter);
			Write(_guild_battle_log, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_battle_log__token, protoWriter);
		}
		noblesse.Packet.GuildBattleDailyLog.Ack _guild_battle_daily_log = instance.guild_battle_daily_log;
		if (_guild_battle_daily_log != null)
		{
			// Tag 856 gives the key 6850, sent as C2 35.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(856, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_battle_daily_log__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_battle_daily_log, protoWriter);
			Write(_guild_battle_daily_log, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_battle_daily_log__token, protoWriter);
		}
		noblesse.Packet.GetGuildBattlePosition.Ack _get_guild_battle_position = instance.get_guild_battle_position;
		if (_get_guild_battle_position != null)
		{
			// Tag 857 gives the key 6858, sent as CA 35.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(857, global::ProtoBuf.WireType.String, protoWriter);
			var _get_guild_battle_position__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_guild_battle_position, protoWriter);
			Write(_get_guild_battle_position, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_guild_battle_position__token, protoWriter);
		}
		noblesse.Packet.GuildBattleMemberCombatStart.Ack _guild_battle_member_combat_start = instance.guild_battle_member_combat_start;
		if (_guild_battle_member_combat_start != null)
		{
			// Tag 861 gives the key 6890, sent as EA 35.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(861, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_battle_member_combat_start__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_battle_member_combat_start, protoWriter);
			Write(_guild_battle_member_combat_start, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_battle_member_combat_start__token, protoWriter);
		}
		noblesse.Packet.GuildBattleMemberCombatEnd.Ack _guild_battle_member_combat_end = instance.guild_battle_member_combat_end;
		if (_guild_battle_member_combat_end != null)
		{
			// Tag 862 gives the key 6898, sent as F2 35.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(862, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_battle_member_combat_end__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_battle_member_combat_end, protoWriter);
			Write(_guild_battle_member_combat_end, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_battle_member_combat_end__token, protoWriter);
		}
		noblesse.Packet.GuildBattleMemberCombatInfo.Ack _guild_battle_member_combat_info = instance.guild_battle_member_combat_info;
		if (_guild_battle_member_combat_info != null)
		{
			// Tag 863 gives the key 6906, sent as FA 35. The next field jumps to 901.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(863, global::ProtoBuf.WireType.String, protoWriter);
			var _guild_battle_member_combat_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_guild_battle_member_combat_info, protoWriter);
			Write(_guild_battle_member_combat_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_guild_battle_member_combat_info__token, protoWriter);
		}
		noblesse.Packet.BuyShop.Ack _buy_shop = instance.buy_shop;
		if (_buy_shop != null)
		{
			// Tag 901 gives the key 7210, sent as AA 38.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(901, global::ProtoBuf.WireType.String, protoWriter);
			var _buy_shop__token = global::ProtoBuf.ProtoWriter.StartSubItem(_buy_shop, protoWriter);
			Write(_buy_shop, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_buy_shop__token, protoWriter);
		}
		noblesse.Packet.GetPackageInfo.Ack _get_package_info = instance.get_package_info;
		if (_get_package_info != null)
		{
			// Tag 902 gives the key 7218, sent as B2 38.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(902, global::ProtoBuf.WireType.String, protoWriter);
			var _get_package_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_get_package_info, protoWriter);
			Write(_get_package_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_get_package_info__token, protoWriter);
		}
		noblesse.Packet.RewardPackageItem.Ack _reward_package_item = instance.reward_package_item;
		if (_reward_package_item != null)
		{
			// Tag 906 gives the key 7250, sent as D2 38.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(906, global::ProtoBuf.WireType.String, protoWriter);
			var _reward_package_item__token = global::ProtoBuf.ProtoWriter.StartSubItem(_reward_package_item, protoWriter);
			Write(_reward_package_item, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_reward_package_item__token, protoWriter);
		}
		noblesse.Packet.PackageShopList.Ack _package_shop_list = instance.package_shop_list;
		if (_package_shop_list != null)
		{
			// Tag 907 gives the key 7258, sent as DA 38.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(907, global::ProtoBuf.WireType.String, protoWriter);
			var _package_shop_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_package_shop_list, protoWriter);
			Write(_package_shop_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_package_shop_list__token, protoWriter);
		}
		noblesse.Packet.PackageTakeList.Ack _package_take_list = instance.package_take_list;
		if (_package_take_list != null)
		{
			// Tag 908 gives the key 7266, sent as E2 38.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(908, global::ProtoBuf.WireType.String, protoWriter);
			var _package_take_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_package_take_list, protoWriter);
			Write(_package_take_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_package_take_list__token, protoWriter);
		}
		noblesse.Packet.PurchaseList.Ack _purchase_list = instance.purchase_list;
		if (_purchase_list != null)
		{
			// Tag 911 gives the key 7290, sent as FA 38.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(911, global::ProtoBuf.WireType.String, protoWriter);
			var _purchase_list__token = global::ProtoBuf.ProtoWriter.StartSubItem(_purchase_list, protoWriter);
			Write(_purchase_list, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_purchase_list__token, protoWriter);
		}
		noblesse.Packet.PurchaseMake.Ack _purchase_make = instance.purchase_make;
		if (_purchase_make != null)
		{
			// Tag 912 is a multiple of 16, so the key is 7298, sent as 82 39.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(912, global::ProtoBuf.WireType.String, protoWriter);
			var _purchase_make__token = global::ProtoBuf.ProtoWriter.StartSubItem(_purchase_make, protoWriter);
			Write(_purchase_make, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_purchase_make__token, protoWriter);
		}
		noblesse.Packet.PurchaseInfo.Ack _purchase_info = instance.purchase_info;
		if (_purchase_info != null)
		{
			// Tag 913 gives the key 7306, sent as 8A 39.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(913, global::ProtoBuf.WireType.String, protoWriter);
			var _purchase_info__token = global::ProtoBuf.ProtoWriter.StartSubItem(_purchase_info, protoWriter);
			Write(_purchase_info, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_purchase_info__token, protoWriter);
		}
		noblesse.Packet.PurchaseTake.Ack _purchase_take = instance.purchase_take;
		if (_purchase_take != null)
		{
			// Tag 914, the highest tag written here, gives the key 7314, sent as 92 39. It still
			// fits the two-byte key form, which covers tags up to 2047.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(914, global::ProtoBuf.WireType.String, protoWriter);
			var _purchase_take__token = global::ProtoBuf.ProtoWriter.StartSubItem(_purchase_take, protoWriter);
			Write(_purchase_take, protoWriter);
			global::ProtoBuf.ProtoWriter.EndSubItem(_purchase_take__token, protoWriter);
		}
		// Runs after every known field, so any extension data held by the instance comes out after
		// field 914. The cast needs Ack to implement IExtensible, or it throws
		// InvalidCastException. That exception would come after all known fields are already
		// written.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, protoWriter);
	}
}
