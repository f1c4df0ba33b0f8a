/*
 * Converts the Common message and seven of its nested message types to and from the protocol
 * buffer wire format, as a slice of the noblesse_serializer TypeModel. Each type has a Write/Read
 * pair, and the pairs share no state beyond the writer or reader passed in. Write first rejects
 * any runtime type other than the exact declared one, then emits the known fields as varints in
 * field-number order, and finally re-emits any unknown fields kept on the object. Read loops over
 * field headers until ReadFieldHeader returns zero and dispatches on the field number. It creates
 * the object only when needed, so it either fills an instance the caller passes or returns a fresh
 * one, never null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel {
	/// <summary>
	/// Common has no known fields, so writing it amounts to the exact-type check plus replaying
	/// whatever extension data the instance carries.
	/// </summary>
	private static void Write(global::noblesse.Common obj, global::ProtoBuf.ProtoWriter writer) {
		// The comparison is on exact Type identity, so a subclass of Common is refused through
		// ThrowUnexpectedSubtype rather than being written as its base type.
		if((object)((object)obj).GetType() != (object)typeof(global::noblesse.Common)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common), ((object)obj).GetType());
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Every field that arrives for Common is unknown to this model, so each one goes into the
	/// object's extension data and can be written out again by Write.
	/// </summary>
	private static global::noblesse.Common Read(global::noblesse.Common obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader yields the next field number and returns zero at the end of the current
		// message, which is what ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0) {
			// The instance is created on the first field only if the caller passed null; a
			// non-null obj is filled in place, so fields absent from the stream keep the values
			// that object already had.
			if((object)obj == null) {
				global::noblesse.Common created = new global::noblesse.Common();
				// NoteObject registers the new instance with the reader before any of its content
				// is read.
				global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
				obj = created;
			}
			// AppendExtensionData consumes the current field's value from the stream and stores it
			// on obj, so the loop can go on to the next header.
			reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
		}
		// Reached when the stream held no fields at all, for example a zero-length message; an
		// empty instance is still built so the caller never gets null.
		if((object)obj == null) {
			global::noblesse.Common created = new global::noblesse.Common();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Fields 1 to 3 are written even when they are zero, so a reader always sees them; field 4 is
	/// written only when true.
	/// </summary>
	private static void Write(global::noblesse.Common.ActionInfo obj, global::ProtoBuf.ProtoWriter writer) {
		if((object)((object)obj).GetType() != (object)typeof(global::noblesse.Common.ActionInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.ActionInfo), ((object)obj).GetType());
		// Each int is written as a Variant, so a small value such as action_id = 5 costs one byte
		// after its one-byte header, while a negative int32 takes ten bytes.
		int actionId = obj.action_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)actionId, writer);
		int actionCount = obj.action_count;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)actionCount, writer);
		int lastReward = obj.last_reward;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)lastReward, writer);
		bool rewardFlag = obj.reward_flag;
		// A false reward_flag produces no bytes at all; on Read the property then keeps whatever
		// value the target object already had.
		if(rewardFlag) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(rewardFlag, writer);
		}
		// Unknown fields picked up earlier by Read are written after the known ones, so data from
		// a newer message layout survives a read/write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// If a field number appears more than once, each later occurrence overwrites the earlier one,
	/// so the last value in the stream wins.
	/// </summary>
	private static global::noblesse.Common.ActionInfo Read(global::noblesse.Common.ActionInfo obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			// Each case repeats the same lazy-creation check because any field may be the first
			// one in the stream.
			switch(field) {
			case 1: {
				if((object)obj == null) {
					global::noblesse.Common.ActionInfo created = new global::noblesse.Common.ActionInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// ReadInt32 decodes the varint that follows the header; the value is assigned
				// as-is, with no range check.
				number = reader.ReadInt32();
				obj.action_id = number;
				break;
			}
			case 2: {
				if((object)obj == null) {
					global::noblesse.Common.ActionInfo created = new global::noblesse.Common.ActionInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.action_count = number;
				break;
			}
			case 3: {
				if((object)obj == null) {
					global::noblesse.Common.ActionInfo created = new global::noblesse.Common.ActionInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.last_reward = number;
				break;
			}
			case 4: {
				if((object)obj == null) {
					global::noblesse.Common.ActionInfo created = new global::noblesse.Common.ActionInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				bool flag = reader.ReadBoolean();
				obj.reward_flag = flag;
				break;
			}
			// Field numbers with no case here, such as 5 or above, are kept as extension data
			// instead of being skipped, so they can be written back out unchanged.
			default: {
				if((object)obj == null) {
					global::noblesse.Common.ActionInfo created = new global::noblesse.Common.ActionInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
			}
		}
		// With no fields in the stream, the result is a newly constructed ActionInfo carrying its
		// constructor defaults.
		if((object)obj == null) {
			global::noblesse.Common.ActionInfo created = new global::noblesse.Common.ActionInfo();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Fields 1 and 3 are always written; fields 4 to 6 are written only when non-zero, so a zero
	/// in those three looks the same on the wire as an absent field.
	/// </summary>
	private static void Write(global::noblesse.Common.AdventureReport obj, global::ProtoBuf.ProtoWriter writer) {
		if((object)((object)obj).GetType() != (object)typeof(global::noblesse.Common.AdventureReport)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.AdventureReport), ((object)obj).GetType());
		int adventureIndex = obj.adventure_index;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)adventureIndex, writer);
		// A null character_list writes nothing for field 2, which reads back the same as an empty
		// list.
		var list = obj.character_list;
		if(list == null) {
		}
		else {
			var count = list.Count;
			// Elements are written unpacked, one field-2 header per value, so the list [4, 9]
			// becomes two separate field-2 entries in list order.
			for(int i = 0; i < count; ++i) {
				var item = list[i];
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)item, writer);
			}
		}
		int adventureFlag = obj.adventure_flag;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)adventureFlag, writer);
		int successRate = obj.success_rate;
		// success_rate = 0 is skipped, so the Read case for field 4 never runs and the target
		// keeps its prior value.
		if(successRate != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)successRate, writer);
		}
		int remainTime = obj.remain_time;
		if(remainTime != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)remainTime, writer);
		}
		int adventureDifficulty = obj.adventure_difficulty;
		if(adventureDifficulty != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)adventureDifficulty, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Scalars follow last-value-wins; the list in field 2 instead grows by the values read each
	/// time field 2 appears.
	/// </summary>
	private static global::noblesse.Common.AdventureReport Read(global::noblesse.Common.AdventureReport obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			switch(field) {
			case 1: {
				if((object)obj == null) {
					global::noblesse.Common.AdventureReport created = new global::noblesse.Common.AdventureReport();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.adventure_index = number;
				break;
			}
			case 2: {
				if((object)obj == null) {
					global::noblesse.Common.AdventureReport created = new global::noblesse.Common.AdventureReport();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				var list = obj.character_list;
				if(list == null) {
					list = new List<int>();
				}
				// A wire type other than String means the sender wrote one element per header, as
				// this file's own Write does.
				if (reader.WireType != global::ProtoBuf.WireType.String) { // no packed markers seen - use simple append
					// The field number is remembered so that TryReadFieldHeader below only
					// continues the loop while the next header is for the same field.
					number = reader.FieldNumber;
					// The value for the header already consumed is read first; TryReadFieldHeader
					// then reads the following header only if it matches and otherwise leaves it
					// for the outer loop.
					do {
						list.Add(reader.ReadInt32());
					} while (reader.TryReadFieldHeader(number));
				} else { // packed
					// The String wire type marks a packed block whose length prefix is read here;
					// the returned token bounds the reads that follow.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// HasSubValue reports whether bytes remain in the packed block, so a block
					// holding the varints 4 and 9 adds exactly two elements.
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
						list.Add(reader.ReadInt32());
					}
					// EndSubItem must be given the token from StartSubItem so the reader leaves
					// the block at its end before returning to the outer field loop.
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				break;
			}
			case 3: {
				if((object)obj == null) {
					global::noblesse.Common.AdventureReport created = new global::noblesse.Common.AdventureReport();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.adventure_flag = number;
				break;
			}
			case 4: {
				if((object)obj == null) {
					global::noblesse.Common.AdventureReport created = new global::noblesse.Common.AdventureReport();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.success_rate = number;
				break;
			}
			case 5: {
				if((object)obj == null) {
					global::noblesse.Common.AdventureReport created = new global::noblesse.Common.AdventureReport();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.remain_time = number;
				break;
			}
			case 6: {
				if((object)obj == null) {
					global::noblesse.Common.AdventureReport created = new global::noblesse.Common.AdventureReport();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.adventure_difficulty = number;
				break;
			}
			// Unknown fields go into extension data so that Write can append them again after
			// field 6.
			default: {
				if((object)obj == null) {
					global::noblesse.Common.AdventureReport created = new global::noblesse.Common.AdventureReport();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
			}
		}
		if((object)obj == null) {
			global::noblesse.Common.AdventureReport created = new global::noblesse.Common.AdventureReport();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// All four fields are written unconditionally, including attend_reward when it is false.
	/// </summary>
	private static void Write(global::noblesse.Common.AttendInfo obj, global::ProtoBuf.ProtoWriter writer) {
		if((object)((object)obj).GetType() != (object)typeof(global::noblesse.Common.AttendInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.AttendInfo), ((object)obj).GetType());
		global::noblesse.Define.AttendType attendType = obj.attend_type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		// The enum is mapped member by member to the literals 0 to 3 rather than cast, so a value
		// that is not one of those four members never reaches the wire.
		global::noblesse.Define.AttendType attendValue = (global::noblesse.Define.AttendType)(attendType);
		if(attendValue == global::noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT) {
			global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
		} else if(attendValue == global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1) {
			global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
		} else if(attendValue == global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2) {
			global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
		} else if(attendValue == global::noblesse.Define.AttendType.ATTEND_TYPE_RETURN) {
			global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
		} else {
			// Any other AttendType value, such as one cast from an out-of-range int, is passed to
			// ThrowEnumException instead of being written.
			global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)attendValue);
		}
		int attendCnt = obj.attend_cnt;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)attendCnt, writer);
		// The bool is written as a varint, so false becomes 0 and true becomes 1.
		bool attendReward = obj.attend_reward;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(attendReward, writer);
		int attendStart = obj.attend_start;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)attendStart, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// An attend_type number outside the four known members is not kept as extension data; it is
	/// reported through ThrowEnumException.
	/// </summary>
	private static global::noblesse.Common.AttendInfo Read(global::noblesse.Common.AttendInfo obj, global::ProtoBuf.ProtoReader reader) {
		// The local starts at the enum's default and is reassigned on each field-1 occurrence, so
		// when field 1 repeats, the last valid value is the one stored.
		global::noblesse.Define.AttendType attendType = default(global::noblesse.Define.AttendType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			switch(field) {
			case 1: {
				if((object)obj == null) {
					global::noblesse.Common.AttendInfo created = new global::noblesse.Common.AttendInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				// The incoming number is compared with each member's integer value; one that
				// matches none of them falls through to the final else branch.
				if(number == (int)global::noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT) {
					attendType = global::noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT;
				} else if(number == (int)global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1) {
					attendType = global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1;
				} else if(number == (int)global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2) {
					attendType = global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2;
				} else if(number == (int)global::noblesse.Define.AttendType.ATTEND_TYPE_RETURN) {
					attendType = global::noblesse.Define.AttendType.ATTEND_TYPE_RETURN;
				} else {
					reader.ThrowEnumException(typeof(global::noblesse.Define.AttendType), (int)number);
				}
				// This assignment is reached only after one of the four branches has set
				// attendType.
				obj.attend_type = attendType;
				break;
			}
			case 2: {
				if((object)obj == null) {
					global::noblesse.Common.AttendInfo created = new global::noblesse.Common.AttendInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.attend_cnt = number;
				break;
			}
			case 3: {
				if((object)obj == null) {
					global::noblesse.Common.AttendInfo created = new global::noblesse.Common.AttendInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				bool flag = reader.ReadBoolean();
				obj.attend_reward = flag;
				break;
			}
			case 4: {
				if((object)obj == null) {
					global::noblesse.Common.AttendInfo created = new global::noblesse.Common.AttendInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.attend_start = number;
				break;
			}
			default: {
				if((object)obj == null) {
					global::noblesse.Common.AttendInfo created = new global::noblesse.Common.AttendInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
			}
		}
		if((object)obj == null) {
			global::noblesse.Common.AttendInfo created = new global::noblesse.Common.AttendInfo();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// All three fields are always written, so a CollectionInfo always serializes to at least six
	/// bytes: three one-byte headers and three values.
	/// </summary>
	private static void Write(global::noblesse.Common.CollectionInfo obj, global::ProtoBuf.ProtoWriter writer) {
		if((object)((object)obj).GetType() != (object)typeof(global::noblesse.Common.CollectionInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.CollectionInfo), ((object)obj).GetType());
		int collectGroup = obj.collect_group;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)collectGroup, writer);
		bool collectReward = obj.collect_reward;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(collectReward, writer);
		bool maxlvReward = obj.maxlv_reward;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(maxlvReward, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Fields 2 and 3 are both decoded with ReadBoolean, and field 1 holds the collect_group
	/// integer.
	/// </summary>
	private static global::noblesse.Common.CollectionInfo Read(global::noblesse.Common.CollectionInfo obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			switch(field) {
			case 1: {
				if((object)obj == null) {
					global::noblesse.Common.CollectionInfo created = new global::noblesse.Common.CollectionInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.collect_group = number;
				break;
			}
			case 2: {
				if((object)obj == null) {
					global::noblesse.Common.CollectionInfo created = new global::noblesse.Common.CollectionInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				bool flag = reader.ReadBoolean();
				obj.collect_reward = flag;
				break;
			}
			case 3: {
				if((object)obj == null) {
					global::noblesse.Common.CollectionInfo created = new global::noblesse.Common.CollectionInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// The block scoping of each case lets case 2 and case 3 both declare a local named
				// flag.
				bool flag = reader.ReadBoolean();
				obj.maxlv_reward = flag;
				break;
			}
			// Anything other than fields 1 to 3 is stored as extension data and will be appended
			// after maxlv_reward on the next Write.
			default: {
				if((object)obj == null) {
					global::noblesse.Common.CollectionInfo created = new global::noblesse.Common.CollectionInfo();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
			}
		}
		if((object)obj == null) {
			global::noblesse.Common.CollectionInfo created = new global::noblesse.Common.CollectionInfo();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// All six int fields are written even when zero, so a default CostumeData still produces
	/// twelve bytes: six one-byte headers and six zero values.
	/// </summary>
	private static void Write(global::noblesse.Common.CostumeData obj, global::ProtoBuf.ProtoWriter writer) {
		if((object)((object)obj).GetType() != (object)typeof(global::noblesse.Common.CostumeData)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.CostumeData), ((object)obj).GetType());
		int uid = obj.uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)uid, writer);
		int userId = obj.user_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)userId, writer);
		int type = obj.type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)type, writer);
		int index = obj.index;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)index, writer);
		int grade = obj.grade;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)grade, writer);
		int heroUid = obj.hero_uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)heroUid, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Fields 1 to 6 map one-to-one to the six ints; a field that is absent leaves the matching
	/// property unchanged.
	/// </summary>
	private static global::noblesse.Common.CostumeData Read(global::noblesse.Common.CostumeData obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			switch(field) {
			case 1: {
				if((object)obj == null) {
					global::noblesse.Common.CostumeData created = new global::noblesse.Common.CostumeData();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.uid = number;
				break;
			}
			case 2: {
				if((object)obj == null) {
					global::noblesse.Common.CostumeData created = new global::noblesse.Common.CostumeData();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.user_id = number;
				break;
			}
			case 3: {
				if((object)obj == null) {
					global::noblesse.Common.CostumeData created = new global::noblesse.Common.CostumeData();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.type = number;
				break;
			}
			case 4: {
				if((object)obj == null) {
					global::noblesse.Common.CostumeData created = new global::noblesse.Common.CostumeData();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.index = number;
				break;
			}
			case 5: {
				if((object)obj == null) {
					global::noblesse.Common.CostumeData created = new global::noblesse.Common.CostumeData();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.grade = number;
				break;
			}
			case 6: {
				if((object)obj == null) {
					global::noblesse.Common.CostumeData created = new global::noblesse.Common.CostumeData();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.hero_uid = number;
				break;
			}
			default: {
				if((object)obj == null) {
					global::noblesse.Common.CostumeData created = new global::noblesse.Common.CostumeData();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
			}
		}
		if((object)obj == null) {
			global::noblesse.Common.CostumeData created = new global::noblesse.Common.CostumeData();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Fields 1 to 3 are always written; 4, 6 and 7 only when non-zero; and field 5 once for each
	/// element of option_list.
	/// </summary>
	private static void Write(global::noblesse.Common.EquipItem obj, global::ProtoBuf.ProtoWriter writer) {
		if((object)((object)obj).GetType() != (object)typeof(global::noblesse.Common.EquipItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.EquipItem), ((object)obj).GetType());
		int slot = obj.slot;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)slot, writer);
		int itemId = obj.item_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)itemId, writer);
		int enchantLv = obj.enchant_lv;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)enchantLv, writer);
		int enchantExp = obj.enchant_exp;
		// A zero enchant_exp is left out of the output, and on Read the property keeps whatever
		// value it already had.
		if(enchantExp != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)enchantExp, writer);
		}
		// Options are written unpacked in list order, so [2, 3, 2] gives three field-5 entries,
		// with the duplicate kept.
		var list = obj.option_list;
		if(list == null) {
		}
		else {
			var count = list.Count;
			for(int i = 0; i < count; ++i) {
				var item = list[i];
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)item, writer);
			}
		}
		// main_enchant_lv and main_enchant_exp follow the same zero-skip rule as enchant_exp.
		int mainEnchantLv = obj.main_enchant_lv;
		if(mainEnchantLv != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)mainEnchantLv, writer);
		}
		int mainEnchantExp = obj.main_enchant_exp;
		if(mainEnchantExp != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)mainEnchantExp, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Fields may arrive in any order, and field 5 may arrive split across several runs or packed
	/// blocks; each run or block adds more values to the list.
	/// </summary>
	private static global::noblesse.Common.EquipItem Read(global::noblesse.Common.EquipItem obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			switch(field) {
			case 1: {
				if((object)obj == null) {
					global::noblesse.Common.EquipItem created = new global::noblesse.Common.EquipItem();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.slot = number;
				break;
			}
			case 2: {
				if((object)obj == null) {
					global::noblesse.Common.EquipItem created = new global::noblesse.Common.EquipItem();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.item_id = number;
				break;
			}
			case 3: {
				if((object)obj == null) {
					global::noblesse.Common.EquipItem created = new global::noblesse.Common.EquipItem();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.enchant_lv = number;
				break;
			}
			case 4: {
				if((object)obj == null) {
					global::noblesse.Common.EquipItem created = new global::noblesse.Common.EquipItem();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.enchant_exp = number;
				break;
			}
			case 5: {
				if((object)obj == null) {
					global::noblesse.Common.EquipItem created = new global::noblesse.Common.EquipItem();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				var list = obj.option_list;
				if(list == null) {
					list = new List<int>();
				}
				// The same dual handling as for character_list lets this reader accept both
				// one-header-per-option input and a single packed block for field 5.
				if (reader.WireType != global::ProtoBuf.WireType.String) { // no packed markers seen - use simple append
					number = reader.FieldNumber;
					do {
						list.Add(reader.ReadInt32());
					} while (reader.TryReadFieldHeader(number));
				} else { // packed
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
						list.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				break;
			}
			case 6: {
				if((object)obj == null) {
					global::noblesse.Common.EquipItem created = new global::noblesse.Common.EquipItem();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.main_enchant_lv = number;
				break;
			}
			case 7: {
				if((object)obj == null) {
					global::noblesse.Common.EquipItem created = new global::noblesse.Common.EquipItem();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.main_enchant_exp = number;
				break;
			}
			// Field numbers beyond 7 are preserved as extension data rather than rejected.
			default: {
				if((object)obj == null) {
					global::noblesse.Common.EquipItem created = new global::noblesse.Common.EquipItem();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
			}
		}
		if((object)obj == null) {
			global::noblesse.Common.EquipItem created = new global::noblesse.Common.EquipItem();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// event_id, value and remain_time are always written, followed by one field-4 entry per
	/// event_item element and then any stored extension data.
	/// </summary>
	private static void Write(global::noblesse.Common.EventList obj, global::ProtoBuf.ProtoWriter writer) {
		if((object)((object)obj).GetType() != (object)typeof(global::noblesse.Common.EventList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.EventList), ((object)obj).GetType());
		int eventId = obj.event_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)eventId, writer);
		int value = obj.value;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)value, writer);
		// Unlike AdventureReport, which skips a zero remain_time, this writer emits remain_time
		// even when it is zero.
		int remainTime = obj.remain_time;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)remainTime, writer);
		// A null event_item writes no field-4 entries, which on the wire looks the same as an
		// empty list.
		var list = obj.event_item;
		if(list == null) {
		}
		else {
			var count = list.Count;
			for(int i = 0; i < count; ++i) {
				var item = list[i];
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32((int)item, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
	}
	/// <summary>
	/// Reading follows the same pattern as the other types: lazy creation, last value wins for
	/// scalars, and both packed and unpacked input accepted for the repeated field 4.
	/// </summary>
	private static global::noblesse.Common.EventList Read(global::noblesse.Common.EventList obj, global::ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int number;
			switch(field) {
			case 1: {
				if((object)obj == null) {
					global::noblesse.Common.EventList created = new global::noblesse.Common.EventList();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.event_id = number;
				break;
			}
			case 2: {
				if((object)obj == null) {
					global::noblesse.Common.EventList created = new global::noblesse.Common.EventList();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.value = number;
				break;
			}
			case 3: {
				if((object)obj == null) {
					global::noblesse.Common.EventList created = new global::noblesse.Common.EventList();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				number = reader.ReadInt32();
				obj.remain_time = number;
				break;
			}
			case 4: {
				if((object)obj == null) {
					global::noblesse.Common.EventList created = new global::noblesse.Common.EventList();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				// The list is taken from the object so that values read here are appended after
				// any elements the instance already holds.
				var list = obj.event_item;
				if(list == null) {
					list = new List<int>();
				}
				// An unpacked run such as field 4 = 5 followed by field 4 = 7 is read in this loop
				// without going back through the outer switch.
				if (reader.WireType != global::ProtoBuf.WireType.String) { // no packed markers seen - use simple append
					number = reader.FieldNumber;
					do {
						list.Add(reader.ReadInt32());
					} while (reader.TryReadFieldHeader(number));
				} else { // packed
					// A packed field 4 holding 5 and 7 in one length-prefixed block produces the
					// same two list entries as the unpacked form.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
						list.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				break;
			}
			default: {
				if((object)obj == null) {
					global::noblesse.Common.EventList created = new global::noblesse.Common.EventList();
					global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
					obj = created;
				}
				reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
				break;
			}
			}
		}
		// An empty input stream still returns a constructed EventList, so callers never need to
		// check for null.
		if((object)obj == null) {
			global::noblesse.Common.EventList created = new global::noblesse.Common.EventList();
			global::ProtoBuf.ProtoReader.NoteObject((object)created, reader);
			obj = created;
		}
		return obj;
	}


}
