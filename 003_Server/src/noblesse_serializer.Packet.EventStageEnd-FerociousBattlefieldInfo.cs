/*
 * Converts a group of stage-event, equipment-evolution and battlefield packet classes to and from
 * the protobuf wire format, as static Write/Read pairs inside the noblesse_serializer TypeModel.
 * Each Write first checks that the object's runtime type is exactly the declared class. It then
 * emits the known fields as numbered varint, repeated or nested entries, and finally replays any
 * unknown fields kept from an earlier read. Each Read loops over field headers until the reader
 * reports 0 and dispatches on the field number. It creates the target object on first need,
 * registers it with NoteObject, and sends unrecognised numbers into extension data. Nested
 * messages call back into the Read/Write overloads of this same class, so the overload picked by
 * the argument's static type decides which schema is applied.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Merges wire data into a, or into a new Ack when a is null. Every path ends with an instance,
	/// so the result is non-null even for an empty message. Field 1 carries reward items, and any
	/// other number is kept as extension data.
	/// </summary>
	private static noblesse.Packet.EventStageEnd.Ack Read(noblesse.Packet.EventStageEnd.Ack a, ProtoBuf.ProtoReader b) {
		int i;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Fields may arrive in any order because each header is handled on its own.
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				case 1: {
// Remembered so that TryReadFieldHeader below can consume every directly following field 1 in one
// pass, instead of going back to the switch for each item.
int __vx_size = b.FieldNumber;
					// The instance is built lazily in every branch because a caller may pass null.
					// NoteObject registers it with the reader before any of its fields are filled.
					if (a == null) {
						noblesse.Packet.EventStageEnd.Ack _x;
						_x = new noblesse.Packet.EventStageEnd.Ack();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
            		// When reward_list is already set on a, new items are appended after what it
            		// holds, so reading into an existing Ack adds to its rewards rather than
            		// replacing them.
            		List<noblesse.Common.ItemInfo> _r293 = a.reward_list;
            				
					if (_r293 == null) {
						_r293 = new System.Collections.Generic.List<noblesse.Common.ItemInfo>();
					}
					// Each ItemInfo is a length-delimited sub-message. StartSubItem bounds the
					// reader to its length, the ItemInfo Read consumes the body, and EndSubItem
					// returns the reader to the outer Ack.
					do {
var _r293_ = _r293;
						ProtoBuf.SubItemToken __vx_token = ProtoBuf.ProtoReader.StartSubItem(b);
						noblesse.Common.ItemInfo _x;
						// Passing null makes the ItemInfo Read build a fresh object for each
						// element, so list entries never share an instance.
						_x = noblesse_serializer.Read((noblesse.Common.ItemInfo)null, b);
						 ProtoBuf.ProtoReader.EndSubItem(__vx_token, b);
						_r293_.Add(_x);
					} while (b.TryReadFieldHeader(__vx_size));
					
				} break;
				// Unknown field numbers are not dropped. AppendExtensionData keeps their raw bytes
				// on the object so that a later Write can emit them again.
				default: {
				if (a == null) {
						noblesse.Packet.EventStageEnd.Ack _y;
						_y = new noblesse.Packet.EventStageEnd.Ack();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		// Reached only when the payload held no fields at all, for example a zero-length message.
		// The caller still gets an Ack rather than null.
		if (a == null) {
						noblesse.Packet.EventStageEnd.Ack _z;
						_z = new noblesse.Packet.EventStageEnd.Ack();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
		}
		return a;
	}
	/// <summary>
	/// Writes dungeon_id as field 1 even when it is 0, since no default check guards it. Example:
	/// dungeon_id 300 gives the header byte 0x08 ((1 &lt;&lt; 3) | 0 for varint), followed by 0xAC
	/// 0x02.
	/// </summary>
	private static void Write(noblesse.Packet.EventStageEnd.Req a, ProtoBuf.ProtoWriter b) {
		// Only the exact Req type passes. An object of a derived type has a runtime type different
		// from typeof(Req), so it goes to ThrowUnexpectedSubtype instead of being written with
		// this schema.
		if(a.GetType() != typeof(noblesse.Packet.EventStageEnd.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventStageEnd.Req), a.GetType());
		{
// Under protobuf varint rules a negative int32 is sign-extended and takes ten bytes on the wire,
// while values below 128 take one byte and values up to 16383 take two.
var call = (int)(a.dungeon_id);
			Int32 _w = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w), b);
		}
		// Unknown fields captured by an earlier Read are emitted last, after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Each occurrence of field 1 overwrites dungeon_id, so the last value wins if the field
	/// repeats. A missing field leaves the existing or default value untouched.
	/// </summary>
	private static noblesse.Packet.EventStageEnd.Req Read(noblesse.Packet.EventStageEnd.Req a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				case 1: {
					if (a == null) {
						noblesse.Packet.EventStageEnd.Req _x;
						_x = new noblesse.Packet.EventStageEnd.Req();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
var _r501 = b.ReadInt32();
					 a.dungeon_id = _r501;
				} break;
				default: {
				if (a == null) {
						noblesse.Packet.EventStageEnd.Req _y;
						_y = new noblesse.Packet.EventStageEnd.Req();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.EventStageEnd.Req _z;
						_z = new noblesse.Packet.EventStageEnd.Req();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
		}
		return a;
	}
	/// <summary>
	/// EventStageInfo has no known fields in this schema, so writing it only replays stored
	/// extension data. An object that was read and then written again still carries the fields it
	/// arrived with.
	/// </summary>
	private static void Write(noblesse.Packet.EventStageInfo a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.EventStageInfo)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventStageInfo), a.GetType());
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// With no known fields the switch has only a default branch, so every incoming field becomes
	/// extension data.
	/// </summary>
	private static noblesse.Packet.EventStageInfo Read(noblesse.Packet.EventStageInfo a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				default: {
				if (a == null) {
						noblesse.Packet.EventStageInfo _x;
						_x = new noblesse.Packet.EventStageInfo();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.EventStageInfo _y;
						_y = new noblesse.Packet.EventStageInfo();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
		}
		return a;
	}
	/// <summary>
	/// enter_count is written unconditionally as varint field 1. A value of 0 still costs two
	/// bytes: 0x08 0x00.
	/// </summary>
	private static void Write(noblesse.Packet.EventStageInfo.Ack a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.EventStageInfo.Ack)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventStageInfo.Ack), a.GetType());
		{
var call = (int)(a.enter_count);
			Int32 _w = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w), b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Follows the same merge pattern as the other readers. Each field 1 replaces enter_count, and
	/// unknown numbers go to extension data.
	/// </summary>
	private static noblesse.Packet.EventStageInfo.Ack Read(noblesse.Packet.EventStageInfo.Ack a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				case 1: {
					if (a == null) {
						noblesse.Packet.EventStageInfo.Ack _x;
						_x = new noblesse.Packet.EventStageInfo.Ack();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
var _r540 = b.ReadInt32();
					 a.enter_count = _r540;
				} break;
				default: {
				if (a == null) {
						noblesse.Packet.EventStageInfo.Ack _y;
						_y = new noblesse.Packet.EventStageInfo.Ack();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.EventStageInfo.Ack _z;
						_z = new noblesse.Packet.EventStageInfo.Ack();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
		}
		return a;
	}
	/// <summary>
	/// Like EventStageInfo, this is an empty container whose Write only returns stored unknown
	/// fields.
	/// </summary>
	private static void Write(noblesse.Packet.EventStageStart a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.EventStageStart)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventStageStart), a.GetType());
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	private static noblesse.Packet.EventStageStart Read(noblesse.Packet.EventStageStart a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				default: {
				if (a == null) {
						noblesse.Packet.EventStageStart _x;
						_x = new noblesse.Packet.EventStageStart();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.EventStageStart _y;
						_y = new noblesse.Packet.EventStageStart();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
		}
		return a;
	}
	/// <summary>
	/// Writes two fields, total_energy as field 1 and remain_time as field 2, both even when zero.
	/// Field 2's header byte is 0x10 ((2 &lt;&lt; 3) | 0).
	/// </summary>
	private static void Write(noblesse.Packet.EventStageStart.Ack a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.EventStageStart.Ack)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventStageStart.Ack), a.GetType());
		{
var call = (int)(a.total_energy);
			Int32 _w = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w), b);
		}
		{
var call = (int)(a.remain_time);
			Int32 _w464 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w464), b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Fields 1 and 2 are separate cases, so the message reads correctly in either order. Each case
	/// creates the instance if no earlier field has done so.
	/// </summary>
	private static noblesse.Packet.EventStageStart.Ack Read(noblesse.Packet.EventStageStart.Ack a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				case 1: {
					if (a == null) {
						noblesse.Packet.EventStageStart.Ack _x;
						_x = new noblesse.Packet.EventStageStart.Ack();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
var _r520 = b.ReadInt32();
					 a.total_energy = _r520;
				} break;
				case 2: {
					if (a == null) {
						noblesse.Packet.EventStageStart.Ack _y;
						_y = new noblesse.Packet.EventStageStart.Ack();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
					}
var remain_time465 = b.ReadInt32();
					 a.remain_time = remain_time465;
				} break;
				default: {
				if (a == null) {
						noblesse.Packet.EventStageStart.Ack _z;
						_z = new noblesse.Packet.EventStageStart.Ack();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.EventStageStart.Ack _222;
						_222 = new noblesse.Packet.EventStageStart.Ack();
						ProtoBuf.ProtoReader.NoteObject(_222, b);
						a = _222;
		}
		return a;
	}
	/// <summary>
	/// Writes dungeon_id then buff_gold, always in field order 1 then 2 and always unconditionally.
	/// </summary>
	private static void Write(noblesse.Packet.EventStageStart.Req a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.EventStageStart.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.EventStageStart.Req), a.GetType());
		{
var call = (int)(a.dungeon_id);
			Int32 _w = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w), b);
		}
		{
var call = (int)(a.buff_gold);
			Int32 _w538 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w538), b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Reads dungeon_id from field 1 and buff_gold from field 2. An absent field leaves the
	/// object's current value in place.
	/// </summary>
	private static noblesse.Packet.EventStageStart.Req Read(noblesse.Packet.EventStageStart.Req a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				case 1: {
					if (a == null) {
						noblesse.Packet.EventStageStart.Req _x;
						_x = new noblesse.Packet.EventStageStart.Req();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
var _r391 = b.ReadInt32();
					 a.dungeon_id = _r391;
				} break;
				case 2: {
					if (a == null) {
						noblesse.Packet.EventStageStart.Req _y;
						_y = new noblesse.Packet.EventStageStart.Req();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
					}
var buff_gold539 = b.ReadInt32();
					 a.buff_gold = buff_gold539;
				} break;
				default: {
				if (a == null) {
						noblesse.Packet.EventStageStart.Req _z;
						_z = new noblesse.Packet.EventStageStart.Req();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.EventStageStart.Req _442;
						_442 = new noblesse.Packet.EventStageStart.Req();
						ProtoBuf.ProtoReader.NoteObject(_442, b);
						a = _442;
		}
		return a;
	}
	/// <summary>
	/// No known fields, so only extension data is written.
	/// </summary>
	private static void Write(noblesse.Packet.EvolutionEquipItem a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.EvolutionEquipItem)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.EvolutionEquipItem), a.GetType());
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	private static noblesse.Packet.EvolutionEquipItem Read(noblesse.Packet.EvolutionEquipItem a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				default: {
				if (a == null) {
						noblesse.Packet.EvolutionEquipItem _x;
						_x = new noblesse.Packet.EvolutionEquipItem();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.EvolutionEquipItem _y;
						_y = new noblesse.Packet.EvolutionEquipItem();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
		}
		return a;
	}
	/// <summary>
	/// Fields 1, 2 and 4 are always written. Field 3 is a repeated list emitted unpacked, with one
	/// header per element.
	/// </summary>
	private static void Write(noblesse.Packet.EvolutionEquipItem.Ack a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.EvolutionEquipItem.Ack)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.EvolutionEquipItem.Ack), a.GetType());
		{
var call = (int)(a.type);
			Int32 _w219 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w219), b);
		}
		{
var call = (int)(a.next_index);
			Int32 _w502 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w502), b);
		}
		{
			// A null add_option and an empty one both produce no field 3 bytes, so a reader sees
			// the same result for each. Example: [5, 7] writes 0x18 0x05 0x18 0x07, where 0x18 is
			// (3 << 3) | 0.
			List<Int32> __vx_long = a.add_option;
			if(__vx_long == null) { } else {
				List<Int32> _l;
				_l = __vx_long;
				foreach (var _z6 in _l) {
					Int32 _w;
					_w = _z6;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
					ProtoBuf.ProtoWriter.WriteInt32((int)(_w), b);
				}
			}
		}
		{
// use_honor follows the list as field 4, so wire order matches field numbers.
var call = (int)(a.use_honor);
			Int32 _w467 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w467), b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	private static noblesse.Packet.EvolutionEquipItem.Ack Read(noblesse.Packet.EvolutionEquipItem.Ack a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				case 1: {
					if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Ack _x;
						_x = new noblesse.Packet.EvolutionEquipItem.Ack();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
var _r211 = b.ReadInt32();
					 a.type = _r211;
				} break;
				case 2: {
					if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Ack _y;
						_y = new noblesse.Packet.EvolutionEquipItem.Ack();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
					}
var _r501 = b.ReadInt32();
					 a.next_index = _r501;
				} break;
				case 3: {
					if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Ack _z;
						_z = new noblesse.Packet.EvolutionEquipItem.Ack();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
					}
            		// When add_option already exists on a, values are added after its current
            		// contents, so merging accumulates options instead of resetting them.
            		List<Int32> _r501_ = a.add_option;
            				
					if (_r501_ == null) {
						_r501_ = new System.Collections.Generic.List<Int32>();
					}
					// Repeated int fields may arrive unpacked, with a varint header per value, or
					// packed, as one length-delimited block of WireType.String. Both forms are
					// accepted. Example: packed [5, 7] arrives as 0x1A 0x02 0x05 0x07 and takes
					// the else branch.
					if (b.WireType != ProtoBuf.WireType.String) {
// Saved so the do/while keeps reading while the next header is still field 3.
var __vx_size = b.FieldNumber;
						do {
var _r501_2 = b.ReadInt32();
							_r501_.Add(_r501_2);
						} while (b.TryReadFieldHeader(__vx_size));
					} else {
						SubItemToken __vx_token = ProtoBuf.ProtoReader.StartSubItem(b);
						// HasSubValue keeps returning true until the packed block's byte length is
						// used up. The Variant argument tells it how each element is encoded.
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)) {
var _r501_3 = b.ReadInt32();
							_r501_.Add(_r501_3);
						}
						 // Returns the reader to the outer Ack once the packed block has been
						 // read.
						 ProtoBuf.ProtoReader.EndSubItem(__vx_token, b);
					}
				} break;
				case 4: {
					if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Ack _z;
						_z = new noblesse.Packet.EvolutionEquipItem.Ack();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
					}
var use_honor468 = b.ReadInt32();
					 a.use_honor = use_honor468;
				} break;
				default: {
				if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Ack _222;
						_222 = new noblesse.Packet.EvolutionEquipItem.Ack();
						ProtoBuf.ProtoReader.NoteObject(_222, b);
						a = _222;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Ack _333;
						_333 = new noblesse.Packet.EvolutionEquipItem.Ack();
						ProtoBuf.ProtoReader.NoteObject(_333, b);
						a = _333;
		}
		return a;
	}
	/// <summary>
	/// type and target_uid are always written, slot only when it is nonzero, and event_info only
	/// when it is not null.
	/// </summary>
	private static void Write(noblesse.Packet.EvolutionEquipItem.Req a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.EvolutionEquipItem.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.EvolutionEquipItem.Req), a.GetType());
		{
var call = (int)(a.type);
			Int32 _w = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w), b);
		}
		{
var call = (int)(a.target_uid);
			Int32 _w361 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w361), b);
		}
		{
			Int32 slot = a.slot;
			// A slot of 0 writes nothing. Read then leaves slot at whatever the object already
			// holds, so a zero slot and an absent one look the same on the wire.
			if (slot != default(Int32)) {
var call = (int)(slot);
				Int32 _w308 = call;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32((int)(_w308), b);
			} else { }
		}
		{
			// A non-null event_info becomes field 4, a length-delimited sub-message with header
			// byte 0x22 ((4 << 3) | 2). StartSubItem and EndSubItem wrap the body written by the
			// EventQuestAction Write so that its byte length precedes it.
			noblesse.Common.EventQuestAction march = a.event_info;
			if(march == null) { } else {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
				ProtoBuf.SubItemToken token;
				token = (ProtoBuf.ProtoWriter.StartSubItem((object)march, b));
				Write(march, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Reads type, target_uid and slot as scalars and event_info as a nested message. Each case
	/// creates the Req on demand, so the fields can appear in any order.
	/// </summary>
	private static noblesse.Packet.EvolutionEquipItem.Req Read(noblesse.Packet.EvolutionEquipItem.Req a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				case 1: {
					if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Req _x;
						_x = new noblesse.Packet.EvolutionEquipItem.Req();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
var _r471 = b.ReadInt32();
					 a.type = _r471;
				} break;
				case 2: {
					if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Req _y;
						_y = new noblesse.Packet.EvolutionEquipItem.Req();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
					}
var _r444 = b.ReadInt32();
					 a.target_uid = _r444;
				} break;
				case 3: {
					if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Req _z;
						_z = new noblesse.Packet.EvolutionEquipItem.Req();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
					}
var _r441 = b.ReadInt32();
					 a.slot = _r441;
				} break;
				case 4: {
					if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Req _222;
						_222 = new noblesse.Packet.EvolutionEquipItem.Req();
						ProtoBuf.ProtoReader.NoteObject(_222, b);
						a = _222;
					}
            		// The current event_info is passed to the nested Read, so a second field 4, or
            		// reading into an existing Req, updates that object instead of starting over.
            		// When it is null, the nested Read receives null.
            		noblesse.Common.EventQuestAction marchResult = (a.event_info);
					ProtoBuf.SubItemToken __vx_token = ProtoBuf.ProtoReader.StartSubItem(b);
var _r512 = ((noblesse.Common.EventQuestAction)noblesse_serializer.Read(marchResult, b));
					ProtoBuf.ProtoReader.EndSubItem(__vx_token, b);
					// Assigns only when the nested Read returned an object, so a null result
					// leaves any previous event_info in place.
					if(_r512 != null)
					 a.event_info = _r512;
				} break;
				default: {
				if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Req _333;
						_333 = new noblesse.Packet.EvolutionEquipItem.Req();
						ProtoBuf.ProtoReader.NoteObject(_333, b);
						a = _333;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.EvolutionEquipItem.Req _444;
						_444 = new noblesse.Packet.EvolutionEquipItem.Req();
						ProtoBuf.ProtoReader.NoteObject(_444, b);
						a = _444;
		}
		return a;
	}
	/// <summary>
	/// No known fields, so only extension data is written.
	/// </summary>
	private static void Write(noblesse.Packet.FerociousBattlefieldEnd a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.FerociousBattlefieldEnd)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldEnd), a.GetType());
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	private static noblesse.Packet.FerociousBattlefieldEnd Read(noblesse.Packet.FerociousBattlefieldEnd a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				default: {
				if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd _x;
						_x = new noblesse.Packet.FerociousBattlefieldEnd();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd _y;
						_y = new noblesse.Packet.FerociousBattlefieldEnd();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
		}
		return a;
	}
	/// <summary>
	/// Writes four scalar results, honor_point, cur_rank, battle_point and blason_point, as fields
	/// 1 to 4 in that order. None are skipped when zero, so this message is always at least eight
	/// bytes before extension data.
	/// </summary>
	private static void Write(noblesse.Packet.FerociousBattlefieldEnd.Ack a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.FerociousBattlefieldEnd.Ack)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldEnd.Ack), a.GetType());
		{
var call = (int)(a.honor_point);
			Int32 _w512 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w512), b);
		}
		{
var call = (int)(a.cur_rank);
			Int32 _w396 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w396), b);
		}
		{
var call = (int)(a.battle_point);
			Int32 _w514 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w514), b);
		}
		{
var call = (int)(a.blason_point);
			Int32 _w514_ = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w514_), b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Any subset of fields 1 to 4 may be present, and absent ones keep the object's current
	/// values. A repeated number overwrites the earlier value.
	/// </summary>
	private static noblesse.Packet.FerociousBattlefieldEnd.Ack Read(noblesse.Packet.FerociousBattlefieldEnd.Ack a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				case 1: {
					if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Ack _x;
						_x = new noblesse.Packet.FerociousBattlefieldEnd.Ack();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
var _r394 = b.ReadInt32();
					 a.honor_point = _r394;
				} break;
				case 2: {
					if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Ack _y;
						_y = new noblesse.Packet.FerociousBattlefieldEnd.Ack();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
					}
var _r298 = b.ReadInt32();
					 a.cur_rank = _r298;
				} break;
				case 3: {
					if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Ack _z;
						_z = new noblesse.Packet.FerociousBattlefieldEnd.Ack();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
					}
var _r395 = b.ReadInt32();
					 a.battle_point = _r395;
				} break;
				case 4: {
					if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Ack _222;
						_222 = new noblesse.Packet.FerociousBattlefieldEnd.Ack();
						ProtoBuf.ProtoReader.NoteObject(_222, b);
						a = _222;
					}
var _r296 = b.ReadInt32();
					 a.blason_point = _r296;
				} break;
				default: {
				if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Ack _333;
						_333 = new noblesse.Packet.FerociousBattlefieldEnd.Ack();
						ProtoBuf.ProtoReader.NoteObject(_333, b);
						a = _333;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Ack _444;
						_444 = new noblesse.Packet.FerociousBattlefieldEnd.Ack();
						ProtoBuf.ProtoReader.NoteObject(_444, b);
						a = _444;
		}
		return a;
	}
	/// <summary>
	/// round_win and round_lose go out as fields 1 and 2, and both are always written.
	/// </summary>
	private static void Write(noblesse.Packet.FerociousBattlefieldEnd.Req a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.FerociousBattlefieldEnd.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldEnd.Req), a.GetType());
		{
var call = (int)(a.round_win);
			Int32 _w = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w), b);
		}
		{
var call = (int)(a.round_lose);
			Int32 _w517 = call;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32((int)(_w517), b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Reads round_win from field 1 and round_lose from field 2. Any other number is kept as
	/// extension data for the next Write.
	/// </summary>
	private static noblesse.Packet.FerociousBattlefieldEnd.Req Read(noblesse.Packet.FerociousBattlefieldEnd.Req a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			switch (i) {
				case 1: {
					if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Req _x;
						_x = new noblesse.Packet.FerociousBattlefieldEnd.Req();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
var _r444 = b.ReadInt32();
					 a.round_win = _r444;
				} break;
				case 2: {
					if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Req _y;
						_y = new noblesse.Packet.FerociousBattlefieldEnd.Req();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
					}
var round_lose518 = b.ReadInt32();
					 a.round_lose = round_lose518;
				} break;
				default: {
				if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Req _z;
						_z = new noblesse.Packet.FerociousBattlefieldEnd.Req();
						ProtoBuf.ProtoReader.NoteObject(_z, b);
						a = _z;
					}
					b.AppendExtensionData(a);
				} break;
			}
		}
		if (a == null) {
						noblesse.Packet.FerociousBattlefieldEnd.Req _222;
						_222 = new noblesse.Packet.FerociousBattlefieldEnd.Req();
						ProtoBuf.ProtoReader.NoteObject(_222, b);
						a = _222;
		}
		return a;
	}
	/// <summary>
	/// No known fields, so only extension data is written.
	/// </summary>
	private static void Write(noblesse.Packet.FerociousBattlefieldInfo a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(noblesse.Packet.FerociousBattlefieldInfo)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldInfo), a.GetType());
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}
	/// <summary>
	/// Unlike the other readers there is no switch. Every field header, whatever its number, is
	/// stored as extension data on an instance created when the first field arrives.
	/// </summary>
	private static noblesse.Packet.FerociousBattlefieldInfo Read(noblesse.Packet.FerociousBattlefieldInfo a, ProtoBuf.ProtoReader b) {
		int i;
		while ((i = b.ReadFieldHeader()) > 0) {
			if (a == null) {
						noblesse.Packet.FerociousBattlefieldInfo _x;
						_x = new noblesse.Packet.FerociousBattlefieldInfo();
						ProtoBuf.ProtoReader.NoteObject(_x, b);
						a = _x;
					}
			b.AppendExtensionData(a);
		}
		// An empty payload still produces an instance, so callers never get null back.
		if (a == null) {
						noblesse.Packet.FerociousBattlefieldInfo _y;
						_y = new noblesse.Packet.FerociousBattlefieldInfo();
						ProtoBuf.ProtoReader.NoteObject(_y, b);
						a = _y;
		}
		return a;
	}
}
