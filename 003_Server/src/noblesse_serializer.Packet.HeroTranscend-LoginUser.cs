/*
 * Converts a group of request and acknowledgement messages to and from the protocol buffers wire
 * format, calling sibling Read and Write overloads for nested messages. Each Write first accepts
 * only a value whose runtime type is exactly the declared type. It then writes the known fields as
 * tagged entries and finally re-emits any unknown fields kept from an earlier read. Each Read
 * pulls field headers until the reader reports 0 and dispatches on the field number. It creates
 * the target object lazily and hands unrecognised numbers to the extension store so they survive a
 * round trip. Nested messages are always bracketed by a matched StartSubItem/EndSubItem pair
 * around the nested call.
 */
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class noblesse_serializer : TypeModel {
	/// <summary>
	/// Rebuilds a transcend request: field 1 goes to hero_uid, field 2 to material_uid, field 3 is
	/// merged into event_info, and any other number is kept as extension data. A non-null obj
	/// passed in is filled in place, so a second buffer can be merged onto an existing request.
	/// </summary>
	private static noblesse.Packet.HeroTranscend.Req Read(noblesse.Packet.HeroTranscend.Req obj, ProtoBuf.ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
		// ends the loop; each positive value is the field number of the entry now under the
		// reader.
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						// The object is created only when a field actually arrives. NoteObject
						// registers it with the reader before any field is set, so the reader
						// knows the instance that will be returned.
						if (obj == null) {
							noblesse.Packet.HeroTranscend.Req req = new noblesse.Packet.HeroTranscend.Req();
							ProtoBuf.ProtoReader.NoteObject(req, source);
							obj = req;
						}
						// Unknown field numbers are stored on the object rather than dropped, so a
						// later Write of the same object emits them again after its known fields.
						source.AppendExtensionData(obj);
					} else {
						if (obj == null) {
							noblesse.Packet.HeroTranscend.Req req2 = new noblesse.Packet.HeroTranscend.Req();
							ProtoBuf.ProtoReader.NoteObject(req2, source);
							obj = req2;
						}
						// The current event_info is handed to the nested Read, so an existing
						// instance is updated rather than replaced. A field 3 that appears twice
						// therefore merges both parts into one object.
						noblesse.Common.EventQuestAction eventQuestAction = obj.event_info;
						// StartSubItem reads the length prefix and limits the reader to that many
						// bytes, so the nested Read's header loop stops at the sub-message end;
						// EndSubItem must follow to restore the outer limit.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						noblesse.Common.EventQuestAction value = noblesse_serializer.Read(eventQuestAction, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						noblesse.Common.EventQuestAction eventQuestAction2 = value;
						// If the nested read yields null, the existing event_info is kept.
						if (eventQuestAction2 != null) {
							obj.event_info = eventQuestAction2;
						}
					}
				} else {
					if (obj == null) {
						noblesse.Packet.HeroTranscend.Req req3 = new noblesse.Packet.HeroTranscend.Req();
						ProtoBuf.ProtoReader.NoteObject(req3, source);
						obj = req3;
					}
					obj.material_uid = source.ReadInt32();
				}
			} else {
				if (obj == null) {
					noblesse.Packet.HeroTranscend.Req req4 = new noblesse.Packet.HeroTranscend.Req();
					ProtoBuf.ProtoReader.NoteObject(req4, source);
					obj = req4;
				}
				// Each branch simply overwrites, so if field 1 appears twice the last value wins.
				obj.hero_uid = source.ReadInt32();
			}
		}
		// A message with no fields at all still produces a fresh, registered instance, so this
		// method never returns null.
		if (obj == null) {
			noblesse.Packet.HeroTranscend.Req req5 = new noblesse.Packet.HeroTranscend.Req();
			ProtoBuf.ProtoReader.NoteObject(req5, source);
			obj = req5;
		}
		return obj;
	}
	/// <summary>
	/// The outer HeroWake type has no known fields here; only extension data captured by an earlier
	/// read is written.
	/// </summary>
	private static void Write(noblesse.Packet.HeroWake value, ProtoBuf.ProtoWriter dest) {
		// Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype raise
		// an exception instead of being written as the base shape.
		if (value.GetType() != typeof(noblesse.Packet.HeroWake)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroWake), value.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Every field number is unknown to this reader, so each entry goes to the extension store; the
	/// loop still runs so all bytes of the message are consumed.
	/// </summary>
	private static noblesse.Packet.HeroWake Read(noblesse.Packet.HeroWake obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				noblesse.Packet.HeroWake heroWake = new noblesse.Packet.HeroWake();
				ProtoBuf.ProtoReader.NoteObject(heroWake, source);
				obj = heroWake;
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			noblesse.Packet.HeroWake heroWake2 = new noblesse.Packet.HeroWake();
			ProtoBuf.ProtoReader.NoteObject(heroWake2, source);
			obj = heroWake2;
		}
		return obj;
	}
	private static void Write(noblesse.Packet.HeroWake.Ack value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.HeroWake.Ack)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroWake.Ack), value.GetType());
		}
		// All four fields are written even when zero. An Ack with hero_uid 0 still emits the two
		// bytes 08 00: tag (1 << 3) | 0 = 8, then the value 0.
		int hero_uid = value.hero_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(hero_uid, dest);
		int select_id = value.select_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(select_id, dest);
		// use_money is unsigned 64-bit and written with WriteUInt64, so values above long.MaxValue
		// keep every bit; the matching Read uses ReadUInt64.
		ulong use_money = value.use_money;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteUInt64(use_money, dest);
		int use_stone = value.use_stone;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(use_stone, dest);
		// Extension data is appended last, so any replayed unknown entries follow fields 1 to 4 in
		// the output.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Mirrors the Write above: 1 hero_uid, 2 select_id, 3 use_money, 4 use_stone. A field absent
	/// from the buffer leaves whatever value the object already held.
	/// </summary>
	private static noblesse.Packet.HeroWake.Ack Read(noblesse.Packet.HeroWake.Ack obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (num != 4) {
							if (obj == null) {
								noblesse.Packet.HeroWake.Ack ack = new noblesse.Packet.HeroWake.Ack();
								ProtoBuf.ProtoReader.NoteObject(ack, source);
								obj = ack;
							}
							source.AppendExtensionData(obj);
						} else {
							if (obj == null) {
								noblesse.Packet.HeroWake.Ack ack2 = new noblesse.Packet.HeroWake.Ack();
								ProtoBuf.ProtoReader.NoteObject(ack2, source);
								obj = ack2;
							}
							obj.use_stone = source.ReadInt32();
						}
					} else {
						if (obj == null) {
							noblesse.Packet.HeroWake.Ack ack3 = new noblesse.Packet.HeroWake.Ack();
							ProtoBuf.ProtoReader.NoteObject(ack3, source);
							obj = ack3;
						}
						// Read as unsigned to match WriteUInt64, so a value such as 2^63 comes
						// back intact instead of turning negative.
						obj.use_money = source.ReadUInt64();
					}
				} else {
					if (obj == null) {
						noblesse.Packet.HeroWake.Ack ack4 = new noblesse.Packet.HeroWake.Ack();
						ProtoBuf.ProtoReader.NoteObject(ack4, source);
						obj = ack4;
					}
					obj.select_id = source.ReadInt32();
				}
			} else {
				if (obj == null) {
					noblesse.Packet.HeroWake.Ack ack5 = new noblesse.Packet.HeroWake.Ack();
					ProtoBuf.ProtoReader.NoteObject(ack5, source);
					obj = ack5;
				}
				obj.hero_uid = source.ReadInt32();
			}
		}
		if (obj == null) {
			noblesse.Packet.HeroWake.Ack ack6 = new noblesse.Packet.HeroWake.Ack();
			ProtoBuf.ProtoReader.NoteObject(ack6, source);
			obj = ack6;
		}
		return obj;
	}
	/// <summary>
	/// Fields 1 and 2 are always written, but field 3 only when event_info is non-null. With a null
	/// event_info no entry is produced, and a reader leaves its own event_info untouched.
	/// </summary>
	private static void Write(noblesse.Packet.HeroWake.Req value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.HeroWake.Req)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroWake.Req), value.GetType());
		}
		int hero_uid = value.hero_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(hero_uid, dest);
		int select_id = value.select_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(select_id, dest);
		noblesse.Common.EventQuestAction event_info = value.event_info;
		if (event_info != null) {
			// Field 3 is length-delimited: its tag is (3 << 3) | 2 = 26, followed by the nested
			// message's length and then its bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			// StartSubItem and EndSubItem bracket the nested Write so the length prefix matches
			// exactly what was written between them; they must stay paired even if more code is
			// added inside.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(event_info, dest);
			noblesse_serializer.Write(event_info, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Same layout and merge rules as the transcend request's Read, except field 2 fills select_id
	/// instead of material_uid.
	/// </summary>
	private static noblesse.Packet.HeroWake.Req Read(noblesse.Packet.HeroWake.Req obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (obj == null) {
							noblesse.Packet.HeroWake.Req req = new noblesse.Packet.HeroWake.Req();
							ProtoBuf.ProtoReader.NoteObject(req, source);
							obj = req;
						}
						source.AppendExtensionData(obj);
					} else {
						if (obj == null) {
							noblesse.Packet.HeroWake.Req req2 = new noblesse.Packet.HeroWake.Req();
							ProtoBuf.ProtoReader.NoteObject(req2, source);
							obj = req2;
						}
						// As in the transcend request, the existing event_info is passed in so
						// repeated field 3 entries merge into one instance.
						noblesse.Common.EventQuestAction eventQuestAction = obj.event_info;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						noblesse.Common.EventQuestAction value = noblesse_serializer.Read(eventQuestAction, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						noblesse.Common.EventQuestAction eventQuestAction2 = value;
						if (eventQuestAction2 != null) {
							obj.event_info = eventQuestAction2;
						}
					}
				} else {
					if (obj == null) {
						noblesse.Packet.HeroWake.Req req3 = new noblesse.Packet.HeroWake.Req();
						ProtoBuf.ProtoReader.NoteObject(req3, source);
						obj = req3;
					}
					obj.select_id = source.ReadInt32();
				}
			} else {
				if (obj == null) {
					noblesse.Packet.HeroWake.Req req4 = new noblesse.Packet.HeroWake.Req();
					ProtoBuf.ProtoReader.NoteObject(req4, source);
					obj = req4;
				}
				obj.hero_uid = source.ReadInt32();
			}
		}
		if (obj == null) {
			noblesse.Packet.HeroWake.Req req5 = new noblesse.Packet.HeroWake.Req();
			ProtoBuf.ProtoReader.NoteObject(req5, source);
			obj = req5;
		}
		return obj;
	}
	/// <summary>
	/// The outer InvenExtend type writes only stored extension data; it has no known fields of its
	/// own.
	/// </summary>
	private static void Write(noblesse.Packet.InvenExtend value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.InvenExtend)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.InvenExtend), value.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Like the other field-less outer types, every entry is kept as extension data and an empty
	/// buffer still yields a new instance.
	/// </summary>
	private static noblesse.Packet.InvenExtend Read(noblesse.Packet.InvenExtend obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				noblesse.Packet.InvenExtend invenExtend = new noblesse.Packet.InvenExtend();
				ProtoBuf.ProtoReader.NoteObject(invenExtend, source);
				obj = invenExtend;
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			noblesse.Packet.InvenExtend invenExtend2 = new noblesse.Packet.InvenExtend();
			ProtoBuf.ProtoReader.NoteObject(invenExtend2, source);
			obj = invenExtend2;
		}
		return obj;
	}
	private static void Write(noblesse.Packet.InvenExtend.Ack value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.InvenExtend.Ack)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.InvenExtend.Ack), value.GetType());
		}
		// Fields are 1 inven_type, 2 inven_max, 3 use_cash, each a varint written even when zero.
		// A negative value is sign-extended by WriteInt32 and takes ten bytes on the wire.
		int inven_type = value.inven_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(inven_type, dest);
		int inven_max = value.inven_max;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(inven_max, dest);
		int use_cash = value.use_cash;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(use_cash, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads fields 1 to 3 back into inven_type, inven_max and use_cash; any other number, and all
	/// fields missing from the buffer, leave the object's existing values.
	/// </summary>
	private static noblesse.Packet.InvenExtend.Ack Read(noblesse.Packet.InvenExtend.Ack obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (obj == null) {
							noblesse.Packet.InvenExtend.Ack ack = new noblesse.Packet.InvenExtend.Ack();
							ProtoBuf.ProtoReader.NoteObject(ack, source);
							obj = ack;
						}
						source.AppendExtensionData(obj);
					} else {
						if (obj == null) {
							noblesse.Packet.InvenExtend.Ack ack2 = new noblesse.Packet.InvenExtend.Ack();
							ProtoBuf.ProtoReader.NoteObject(ack2, source);
							obj = ack2;
						}
						obj.use_cash = source.ReadInt32();
					}
				} else {
					if (obj == null) {
						noblesse.Packet.InvenExtend.Ack ack3 = new noblesse.Packet.InvenExtend.Ack();
						ProtoBuf.ProtoReader.NoteObject(ack3, source);
						obj = ack3;
					}
					obj.inven_max = source.ReadInt32();
				}
			} else {
				if (obj == null) {
					noblesse.Packet.InvenExtend.Ack ack4 = new noblesse.Packet.InvenExtend.Ack();
					ProtoBuf.ProtoReader.NoteObject(ack4, source);
					obj = ack4;
				}
				obj.inven_type = source.ReadInt32();
			}
		}
		if (obj == null) {
			noblesse.Packet.InvenExtend.Ack ack5 = new noblesse.Packet.InvenExtend.Ack();
			ProtoBuf.ProtoReader.NoteObject(ack5, source);
			obj = ack5;
		}
		return obj;
	}
	/// <summary>
	/// The request carries a single known field, inven_type, always written as field 1 with tag
	/// byte 08.
	/// </summary>
	private static void Write(noblesse.Packet.InvenExtend.Req value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.InvenExtend.Req)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.InvenExtend.Req), value.GetType());
		}
		int inven_type = value.inven_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(inven_type, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Only field 1 is recognised. Any other number, for example a field 2 sent by a newer peer,
	/// goes to extension data rather than causing an error.
	/// </summary>
	private static noblesse.Packet.InvenExtend.Req Read(noblesse.Packet.InvenExtend.Req obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (obj == null) {
					noblesse.Packet.InvenExtend.Req req = new noblesse.Packet.InvenExtend.Req();
					ProtoBuf.ProtoReader.NoteObject(req, source);
					obj = req;
				}
				source.AppendExtensionData(obj);
			} else {
				if (obj == null) {
					noblesse.Packet.InvenExtend.Req req2 = new noblesse.Packet.InvenExtend.Req();
					ProtoBuf.ProtoReader.NoteObject(req2, source);
					obj = req2;
				}
				obj.inven_type = source.ReadInt32();
			}
		}
		if (obj == null) {
			noblesse.Packet.InvenExtend.Req req3 = new noblesse.Packet.InvenExtend.Req();
			ProtoBuf.ProtoReader.NoteObject(req3, source);
			obj = req3;
		}
		return obj;
	}
	/// <summary>
	/// The outer ItemLock type carries only extension data, like the other outer message types
	/// here.
	/// </summary>
	private static void Write(noblesse.Packet.ItemLock value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.ItemLock)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ItemLock), value.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Consumes every entry into the extension store and returns a registered instance even when
	/// the buffer is empty.
	/// </summary>
	private static noblesse.Packet.ItemLock Read(noblesse.Packet.ItemLock obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				noblesse.Packet.ItemLock itemLock = new noblesse.Packet.ItemLock();
				ProtoBuf.ProtoReader.NoteObject(itemLock, source);
				obj = itemLock;
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			noblesse.Packet.ItemLock itemLock2 = new noblesse.Packet.ItemLock();
			ProtoBuf.ProtoReader.NoteObject(itemLock2, source);
			obj = itemLock2;
		}
		return obj;
	}
	/// <summary>
	/// The Ack has the same layout as the request below: 1 inven_type, 2 item_uid, 3 is_lock.
	/// </summary>
	private static void Write(noblesse.Packet.ItemLock.Ack value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.ItemLock.Ack)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ItemLock.Ack), value.GetType());
		}
		int inven_type = value.inven_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(inven_type, dest);
		int item_uid = value.item_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(item_uid, dest);
		bool is_lock = value.is_lock;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		// A false is_lock is still written, as the bytes 18 00: tag (3 << 3) | 0 = 24, then 0.
		ProtoBuf.ProtoWriter.WriteBoolean(is_lock, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads the three ItemLock Ack fields. is_lock is decoded with ReadBoolean to match
	/// WriteBoolean's varint 0 or 1.
	/// </summary>
	private static noblesse.Packet.ItemLock.Ack Read(noblesse.Packet.ItemLock.Ack obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (obj == null) {
							noblesse.Packet.ItemLock.Ack ack = new noblesse.Packet.ItemLock.Ack();
							ProtoBuf.ProtoReader.NoteObject(ack, source);
							obj = ack;
						}
						source.AppendExtensionData(obj);
					} else {
						if (obj == null) {
							noblesse.Packet.ItemLock.Ack ack2 = new noblesse.Packet.ItemLock.Ack();
							ProtoBuf.ProtoReader.NoteObject(ack2, source);
							obj = ack2;
						}
						obj.is_lock = source.ReadBoolean();
					}
				} else {
					if (obj == null) {
						noblesse.Packet.ItemLock.Ack ack3 = new noblesse.Packet.ItemLock.Ack();
						ProtoBuf.ProtoReader.NoteObject(ack3, source);
						obj = ack3;
					}
					obj.item_uid = source.ReadInt32();
				}
			} else {
				if (obj == null) {
					noblesse.Packet.ItemLock.Ack ack4 = new noblesse.Packet.ItemLock.Ack();
					ProtoBuf.ProtoReader.NoteObject(ack4, source);
					obj = ack4;
				}
				obj.inven_type = source.ReadInt32();
			}
		}
		if (obj == null) {
			noblesse.Packet.ItemLock.Ack ack5 = new noblesse.Packet.ItemLock.Ack();
			ProtoBuf.ProtoReader.NoteObject(ack5, source);
			obj = ack5;
		}
		return obj;
	}
	/// <summary>
	/// Field layout is identical to ItemLock.Ack, so both messages encode the same three values to
	/// the same bytes when their fields are equal.
	/// </summary>
	private static void Write(noblesse.Packet.ItemLock.Req value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.ItemLock.Req)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ItemLock.Req), value.GetType());
		}
		int inven_type = value.inven_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(inven_type, dest);
		int item_uid = value.item_uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(item_uid, dest);
		bool is_lock = value.is_lock;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(is_lock, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Same dispatch as the Ack reader: 1 inven_type, 2 item_uid, 3 is_lock, anything else kept as
	/// extension data.
	/// </summary>
	private static noblesse.Packet.ItemLock.Req Read(noblesse.Packet.ItemLock.Req obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (obj == null) {
							noblesse.Packet.ItemLock.Req req = new noblesse.Packet.ItemLock.Req();
							ProtoBuf.ProtoReader.NoteObject(req, source);
							obj = req;
						}
						source.AppendExtensionData(obj);
					} else {
						if (obj == null) {
							noblesse.Packet.ItemLock.Req req2 = new noblesse.Packet.ItemLock.Req();
							ProtoBuf.ProtoReader.NoteObject(req2, source);
							obj = req2;
						}
						obj.is_lock = source.ReadBoolean();
					}
				} else {
					if (obj == null) {
						noblesse.Packet.ItemLock.Req req3 = new noblesse.Packet.ItemLock.Req();
						ProtoBuf.ProtoReader.NoteObject(req3, source);
						obj = req3;
					}
					obj.item_uid = source.ReadInt32();
				}
			} else {
				if (obj == null) {
					noblesse.Packet.ItemLock.Req req4 = new noblesse.Packet.ItemLock.Req();
					ProtoBuf.ProtoReader.NoteObject(req4, source);
					obj = req4;
				}
				obj.inven_type = source.ReadInt32();
			}
		}
		if (obj == null) {
			noblesse.Packet.ItemLock.Req req5 = new noblesse.Packet.ItemLock.Req();
			ProtoBuf.ProtoReader.NoteObject(req5, source);
			obj = req5;
		}
		return obj;
	}
	/// <summary>
	/// The outer LoginUser type writes only extension data.
	/// </summary>
	private static void Write(noblesse.Packet.LoginUser value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.LoginUser)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.LoginUser), value.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Every entry is unknown here and is kept on the object; the method never returns null.
	/// </summary>
	private static noblesse.Packet.LoginUser Read(noblesse.Packet.LoginUser obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (obj == null) {
				noblesse.Packet.LoginUser loginUser = new noblesse.Packet.LoginUser();
				ProtoBuf.ProtoReader.NoteObject(loginUser, source);
				obj = loginUser;
			}
			source.AppendExtensionData(obj);
		}
		if (obj == null) {
			noblesse.Packet.LoginUser loginUser2 = new noblesse.Packet.LoginUser();
			ProtoBuf.ProtoReader.NoteObject(loginUser2, source);
			obj = loginUser2;
		}
		return obj;
	}
	/// <summary>
	/// Mixes optional and always-written fields. nickname and res_check_login are written only when
	/// non-null, and block_time only when non-zero. webview_flag is always written. event_list and
	/// reward_list emit one entry per element, as fields 2 and 99.
	/// </summary>
	private static void Write(noblesse.Packet.LoginUser.Ack value, ProtoBuf.ProtoWriter dest) {
		if (value.GetType() != typeof(noblesse.Packet.LoginUser.Ack)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.LoginUser.Ack), value.GetType());
		}
		if (value.nickname != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(value.nickname, dest);
		}
		List<noblesse.Common.EventList> event_list = value.event_list;
		if (event_list != null) {
			// Each element becomes its own field-2 entry rather than one packed block. Three
			// events yield three tag/length/body groups, and an empty list writes nothing, the
			// same as a null list.
			foreach (noblesse.Common.EventList eventList in event_list) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(eventList, dest);
				noblesse_serializer.Write(eventList, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		int block_time = value.block_time;
		// Zero is skipped, so a reader never sees field 3 for a zero block_time and keeps whatever
		// value its object already had.
		if (block_time != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(block_time, dest);
		}
		// Unlike block_time, false is still written, as the bytes 20 00 (field 4, wire type 0).
		bool webview_flag = value.webview_flag;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(webview_flag, dest);
		if (value.res_check_login != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(value.res_check_login, dest);
		}
		List<noblesse.Common.ItemInfo> reward_list = value.reward_list;
		if (reward_list != null) {
			foreach (noblesse.Common.ItemInfo itemInfo in reward_list) {
				// Field 99 with wire type 2 has tag (99 << 3) | 2 = 794, which needs two varint
				// bytes, 9A 06, ahead of each element's length and body.
				ProtoBuf.ProtoWriter.WriteFieldHeader(99, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(itemInfo, dest);
				noblesse_serializer.Write(itemInfo, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Dispatches fields 1 nickname, 2 event_list, 3 block_time, 4 webview_flag, 5 res_check_login
	/// and 99 reward_list; any other number becomes extension data.
	/// </summary>
	private static noblesse.Packet.LoginUser.Ack Read(noblesse.Packet.LoginUser.Ack obj, ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (num != 4) {
							if (num != 5) {
								if (num != 99) {
									if (obj == null) {
										noblesse.Packet.LoginUser.Ack ack = new noblesse.Packet.LoginUser.Ack();
										ProtoBuf.ProtoReader.NoteObject(ack, source);
										obj = ack;
									}
									source.AppendExtensionData(obj);
								} else {
									if (obj == null) {
										noblesse.Packet.LoginUser.Ack ack2 = new noblesse.Packet.LoginUser.Ack();
										ProtoBuf.ProtoReader.NoteObject(ack2, source);
										obj = ack2;
									}
									// The list is taken from obj when one is already there,
									// otherwise a new list is made to collect this run of entries.
									List<noblesse.Common.ItemInfo> lst = obj.reward_list;
									if (lst == null) {
										lst = new List<noblesse.Common.ItemInfo>();
									}
									// The current field number is remembered so the do/while keeps
									// consuming consecutive field-99 entries. TryReadFieldHeader
									// advances only when the next header has that same number;
									// otherwise it leaves the header for the outer loop.
									int fieldNumber = source.FieldNumber;
									do {
										List<noblesse.Common.ItemInfo> list2 = lst;
										ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
										// Passing null makes the nested Read create a new ItemInfo
										// for every entry instead of merging into an earlier one.
										noblesse.Common.ItemInfo item = noblesse_serializer.Read((noblesse.Common.ItemInfo)null, source);
										ProtoBuf.ProtoReader.EndSubItem(token, source);
										list2.Add(item);
									}
									while (source.TryReadFieldHeader(fieldNumber));
								}
							} else {
								if (obj == null) {
									noblesse.Packet.LoginUser.Ack ack3 = new noblesse.Packet.LoginUser.Ack();
									ProtoBuf.ProtoReader.NoteObject(ack3, source);
									obj = ack3;
								}
								// A null from ReadString leaves the previous res_check_login in
								// place.
								string resCheckLogin = source.ReadString();
								if (resCheckLogin != null) {
									obj.res_check_login = resCheckLogin;
								}
							}
						} else {
							if (obj == null) {
								noblesse.Packet.LoginUser.Ack ack4 = new noblesse.Packet.LoginUser.Ack();
								ProtoBuf.ProtoReader.NoteObject(ack4, source);
								obj = ack4;
							}
							// Decoded with ReadBoolean to match the varint 0 or 1 written for
							// field 4.
							obj.webview_flag = source.ReadBoolean();
						}
					} else {
						if (obj == null) {
							noblesse.Packet.LoginUser.Ack ack5 = new noblesse.Packet.LoginUser.Ack();
							ProtoBuf.ProtoReader.NoteObject(ack5, source);
							obj = ack5;
						}
						// Reached only when field 3 is present on the wire, which the writer omits
						// for a zero block_time.
						obj.block_time = source.ReadInt32();
					}
				} else {
					if (obj == null) {
						noblesse.Packet.LoginUser.Ack ack6 = new noblesse.Packet.LoginUser.Ack();
						ProtoBuf.ProtoReader.NoteObject(ack6, source);
						obj = ack6;
					}
					// Same pattern as reward_list above, applied to field 2: the existing list is
					// used if present, otherwise a new one collects the run.
					List<noblesse.Common.EventList> lst2 = obj.event_list;
					if (lst2 == null) {
						lst2 = new List<noblesse.Common.EventList>();
					}
					// Remembered so that consecutive field-2 entries are read in one pass; a
					// different number ends the run and goes back to the outer loop.
					int fieldNumber2 = source.FieldNumber;
					do {
						List<noblesse.Common.EventList> list3 = lst2;
						ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
						// Each event is read into a new instance, since null is passed as the
						// existing object.
						noblesse.Common.EventList item2 = noblesse_serializer.Read((noblesse.Common.EventList)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token2, source);
						list3.Add(item2);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
			} else {
				if (obj == null) {
					noblesse.Packet.LoginUser.Ack ack7 = new noblesse.Packet.LoginUser.Ack();
					ProtoBuf.ProtoReader.NoteObject(ack7, source);
					obj = ack7;
				}
				// nickname is replaced only when ReadString returns a non-null value.
				string nickname = source.ReadString();
				if (nickname != null) {
					obj.nickname = nickname;
				}
			}
		}
		// Guarantees a registered instance even for an empty message, so callers can rely on a
		// non-null result.
		if (obj == null) {
			noblesse.Packet.LoginUser.Ack ack8 = new noblesse.Packet.LoginUser.Ack();
			ProtoBuf.ProtoReader.NoteObject(ack8, source);
			obj = ack8;
		}
		return obj;
	}
}
