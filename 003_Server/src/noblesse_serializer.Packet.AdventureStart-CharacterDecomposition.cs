/*
 * Converts a set of game packet messages to and from the protocol-buffer wire format, using one
 * hand-written Read and one Write routine per message type on a protobuf-net TypeModel. Each Write
 * first requires the object's runtime type to match exactly. It then emits the known fields in
 * ascending field-number order, recursing into the matching Write for nested messages, and finally
 * appends any retained unknown fields. Each Read loops over field headers until the reader reports
 * none, creates and registers the target object the first time it is needed, and dispatches on
 * field number. Unrecognised fields are kept as extension data so a later Write re-emits them.
 */
using System;
using System.Collections.Generic;
public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Merges the incoming fields into obj when a caller passes one; otherwise it builds a new
    /// instance. Fields 1 and 2 are plain varint integers. Field 3 is a repeated integer that may
    /// arrive in either packed or unpacked form, so both encodings are accepted. Fields that appear
    /// more than once simply overwrite the scalar value, so the last occurrence on the wire wins.
    /// </summary>
    private static noblesse.Packet.AdventureStart.Req Read(noblesse.Packet.AdventureStart.Req obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item when this is a nested read. That ends the loop. Valid field numbers are always
        // positive.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:{
                    // The object is created lazily, on the first field that arrives. NoteObject
                    // registers the new instance with the reader before any of its fields are
                    // filled in. This same null-check block repeats in every case, because any
                    // field can be the first one on the wire.
                    if (obj == null) {
                        noblesse.Packet.AdventureStart.Req newObj = new noblesse.Packet.AdventureStart.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // ReadInt32 decodes a varint. For example, adventure_index 3 arrives as header
                    // byte 8 (field 1, wire type 0) followed by byte 3.
                    int val = reader.ReadInt32();
                                        obj.adventure_index = val;
                    break;
                }
                case 2:{
                    if (obj == null) {
                        noblesse.Packet.AdventureStart.Req newObj = new noblesse.Packet.AdventureStart.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.adventure_difficulty = val;
                    break;
                }
                case 3:{
                    if (obj == null) {
                        noblesse.Packet.AdventureStart.Req newObj = new noblesse.Packet.AdventureStart.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // An existing list is reused, so values already present on a merged object, or
                    // from an earlier run of field 3, are kept and new values are appended after
                    // them.
                    List<int> list = obj.character_list;
                    if (list == null) {
                        list = new List<int>();
                    }
                    // Wire type String here means packed encoding: a single length-prefixed block
                    // holding every value. Any other wire type means each value carries its own
                    // header. For example, the values 5 and 7 arrive unpacked as bytes 24 5 24 7,
                    // or packed as 26 2 5 7.
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        // The number is saved because TryReadFieldHeader consumes the next header
                        // only when it matches this number. Any other header is left in place for
                        // the outer loop to dispatch.
                        int lastFieldNumber = reader.FieldNumber;
                        // A do-while is needed because the outer loop has already consumed the
                        // first value's header. One value must therefore be read before checking
                        // whether the next header repeats field 3.
                        do {
                            int val2 = reader.ReadInt32();
                                                        list.Add(val2);
                        } while (reader.TryReadFieldHeader(lastFieldNumber));
                    } else {
                        // StartSubItem reads the length prefix and limits the reader to that
                        // block. HasSubValue stays true while bytes remain in the block.
                        // EndSubItem restores the outer limit and must be paired with this
                        // StartSubItem, or the rest of the message is misread.
                        ProtoBuf.SubItemToken sit = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            int val2 = reader.ReadInt32();
                                                        list.Add(val2);
                        }
                        ProtoBuf.ProtoReader.EndSubItem(sit, reader);
                    }
                    break;
                }
                // This handles any field number the type does not declare. The raw field is stored
                // in obj's extension data, so AppendExtensionData in Write can reproduce it
                // unchanged.
                default:{
                    if (obj == null) {
                        noblesse.Packet.AdventureStart.Req newObj = new noblesse.Packet.AdventureStart.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty message never enters the loop body. A fresh, registered instance is still
        // returned in that case, so this Read never returns null.
        if (obj == null) {
            noblesse.Packet.AdventureStart.Req newObj = new noblesse.Packet.AdventureStart.Req();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// This container type declares no fields of its own, so only extension data is written. The
    /// exact-type check rejects subclasses through ThrowUnexpectedSubtype, because this routine
    /// knows only this one layout.
    /// </summary>
    private static void Write(noblesse.Packet.AttendReward obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.AttendReward)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AttendReward), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// No field numbers are declared for this type. Every field therefore goes to extension data,
    /// and the object is still created and registered on the first one.
    /// </summary>
    private static noblesse.Packet.AttendReward Read(noblesse.Packet.AttendReward obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                noblesse.Packet.AttendReward newObj = new noblesse.Packet.AttendReward();

                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            noblesse.Packet.AttendReward newObj = new noblesse.Packet.AttendReward();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    private static void Write(noblesse.Packet.AttendReward.Ack obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.AttendReward.Ack)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.AttendReward.Ack), obj.GetType());
        }
        // attend_cnt is written unconditionally, even when it is zero, so the reader always
        // receives an explicit value. For example, a count of 12 becomes bytes 8 12.
        int val = obj.attend_cnt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 into attend_cnt and keeps every other field as extension data. With an empty
    /// payload, a new instance is returned with attend_cnt left at its constructed value.
    /// </summary>
    private static noblesse.Packet.AttendReward.Ack Read(noblesse.Packet.AttendReward.Ack obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:{
                    if (obj == null) {
                        noblesse.Packet.AttendReward.Ack newObj = new noblesse.Packet.AttendReward.Ack();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.attend_cnt = val;
                    break;
                }
                default:{
                    if (obj == null) {
                        noblesse.Packet.AttendReward.Ack newObj = new noblesse.Packet.AttendReward.Ack();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            noblesse.Packet.AttendReward.Ack newObj = new noblesse.Packet.AttendReward.Ack();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// This is another field-less container. Only round-tripped unknown fields are emitted.
    /// </summary>
    private static void Write(noblesse.Packet.BuyShop obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.BuyShop)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.BuyShop), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field here is unknown to this type, so the whole payload is kept as extension data on
    /// the returned instance.
    /// </summary>
    private static noblesse.Packet.BuyShop Read(noblesse.Packet.BuyShop obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                noblesse.Packet.BuyShop newObj = new noblesse.Packet.BuyShop();

                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            noblesse.Packet.BuyShop newObj = new noblesse.Packet.BuyShop();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Emits shop_id (1), use_value (2), each reward (3) and add_mileage (4) in ascending field
    /// order. The integer fields are always written; the reward list is written only when it is
    /// non-null.
    /// </summary>
    private static void Write(noblesse.Packet.BuyShop.Ack obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.BuyShop.Ack)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.BuyShop.Ack), obj.GetType());
        }
        int val = obj.shop_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        int val_2 = obj.use_value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_2, writer);
        // A null list writes nothing for field 3. A non-null empty list also produces no bytes, so
        // the reader cannot tell the two apart. Each item gets its own header because repeated
        // messages cannot be packed.
        List<noblesse.Common.ItemInfo> reward_list = obj.reward_list;
        if (reward_list != null) {
            foreach (noblesse.Common.ItemInfo item in reward_list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                // after the nested Write finishes. This means the item's encoded size does not
                // have to be known in advance.
                ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(st, writer);
            }
        }
        // add_mileage is written after the rewards to keep the field numbers ascending. The reader
        // accepts any order, but Write keeps this one fixed.
        int val_4 = obj.add_mileage;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_4, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the purchase result. Fields 1, 2 and 4 are integers; field 3 is a repeated nested
    /// ItemInfo read item by item.
    /// </summary>
    private static noblesse.Packet.BuyShop.Ack Read(noblesse.Packet.BuyShop.Ack obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:{
                    if (obj == null) {
                        noblesse.Packet.BuyShop.Ack newObj = new noblesse.Packet.BuyShop.Ack();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.shop_id = val;
                    break;
                }
                case 2:{
                    if (obj == null) {
                        noblesse.Packet.BuyShop.Ack newObj = new noblesse.Packet.BuyShop.Ack();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.use_value = val;
                    break;
                }
                case 3:{
                    if (obj == null) {
                        noblesse.Packet.BuyShop.Ack newObj = new noblesse.Packet.BuyShop.Ack();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    List<noblesse.Common.ItemInfo> list = obj.reward_list;
                    if (list == null) {
                        list = new List<noblesse.Common.ItemInfo>();
                    }
                    // Consecutive field-3 entries are read in this inner loop. A field-3 entry
                    // that arrives after some other field re-enters this case through the outer
                    // switch and is appended to the same list it finds on obj.
                    int lastFieldNumber = reader.FieldNumber;
                    do {
                        List<noblesse.Common.ItemInfo> list_2 = list;
                        ProtoBuf.SubItemToken sit = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read build a fresh ItemInfo for every
                        // entry, instead of merging all entries into one shared object.
                        noblesse.Common.ItemInfo val_2 = Read((noblesse.Common.ItemInfo)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(sit, reader);
                        list_2.Add(val_2);
                    } while (reader.TryReadFieldHeader(lastFieldNumber));
                    break;
                }
                case 4:{
                    if (obj == null) {
                        noblesse.Packet.BuyShop.Ack newObj = new noblesse.Packet.BuyShop.Ack();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // add_mileage uses its own local name so it does not clash with the earlier
                    // case locals in this switch scope.
                    int val_3 = reader.ReadInt32();
                                        obj.add_mileage = val_3;
                    break;
                }
                default:{
                    if (obj == null) {
                        noblesse.Packet.BuyShop.Ack newObj = new noblesse.Packet.BuyShop.Ack();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            noblesse.Packet.BuyShop.Ack newObj = new noblesse.Packet.BuyShop.Ack();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Field 2 is not used by this type: only 1 and 3 are written. event_info is written as a
    /// length-prefixed nested message, and only when it is non-null.
    /// </summary>
    private static void Write(noblesse.Packet.BuyShop.Req obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.BuyShop.Req)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.BuyShop.Req), obj.GetType());
        }
        int val = obj.shop_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        noblesse.Common.EventQuestAction event_info = obj.event_info;
        if (event_info != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(event_info, writer);
            Write(event_info, writer);
            ProtoBuf.ProtoWriter.EndSubItem(st, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads shop_id and an optional nested event_info. Any other field number, including 2, goes
    /// to extension data.
    /// </summary>
    private static noblesse.Packet.BuyShop.Req Read(noblesse.Packet.BuyShop.Req obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:{
                    if (obj == null) {
                        noblesse.Packet.BuyShop.Req newObj = new noblesse.Packet.BuyShop.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.shop_id = val;
                    break;
                }
                case 3:{
                    if (obj == null) {
                        noblesse.Packet.BuyShop.Req newObj = new noblesse.Packet.BuyShop.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // The current event_info is passed to the nested Read. Repeated occurrences of
                    // field 3 are therefore merged into one object, which is the protobuf rule for
                    // embedded messages, rather than the later one replacing the earlier.
                    noblesse.Common.EventQuestAction tmp = obj.event_info;
                    ProtoBuf.SubItemToken sit = ProtoBuf.ProtoReader.StartSubItem(reader);
                    noblesse.Common.EventQuestAction val_2 = Read(tmp, reader);
                    ProtoBuf.ProtoReader.EndSubItem(sit, reader);
                    noblesse.Common.EventQuestAction val_3 = val_2;
                    // When the nested Read yields null, the existing event_info is left as it is.
                    if (val_3 != null) {
                        obj.event_info = val_3;
                    }
                    break;
                }
                default:{
                    if (obj == null) {
                        noblesse.Packet.BuyShop.Req newObj = new noblesse.Packet.BuyShop.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            noblesse.Packet.BuyShop.Req newObj = new noblesse.Packet.BuyShop.Req();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// This is a field-less container. Only its extension data is written.
    /// </summary>
    private static void Write(noblesse.Packet.CancelWithDrawUser obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.CancelWithDrawUser)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CancelWithDrawUser), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field is kept as extension data, and an instance is always returned.
    /// </summary>
    private static noblesse.Packet.CancelWithDrawUser Read(noblesse.Packet.CancelWithDrawUser obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                noblesse.Packet.CancelWithDrawUser newObj = new noblesse.Packet.CancelWithDrawUser();

                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            noblesse.Packet.CancelWithDrawUser newObj = new noblesse.Packet.CancelWithDrawUser();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// account_type is always written. user_token is written only when it is non-null. An empty
    /// string still produces header 18 and a zero length, while null produces no bytes at all.
    /// </summary>
    private static void Write(noblesse.Packet.CancelWithDrawUser.Req obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.CancelWithDrawUser.Req)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CancelWithDrawUser.Req), obj.GetType());
        }
        int val = obj.account_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        string user_token = obj.user_token;
        if (user_token != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(user_token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads account_type from field 1 and user_token from field 2. Anything else is preserved as
    /// extension data.
    /// </summary>
    private static noblesse.Packet.CancelWithDrawUser.Req Read(noblesse.Packet.CancelWithDrawUser.Req obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:{
                    if (obj == null) {
                        noblesse.Packet.CancelWithDrawUser.Req newObj = new noblesse.Packet.CancelWithDrawUser.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.account_type = val;
                    break;
                }
                case 2:{
                    if (obj == null) {
                        noblesse.Packet.CancelWithDrawUser.Req newObj = new noblesse.Packet.CancelWithDrawUser.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // The token is assigned only when a non-null string comes back, so a null
                    // result leaves the previous value in place.
                    string val = reader.ReadString();
                    if (val != null) {
                        obj.user_token = val;
                    }
                    break;
                }
                default:{
                    if (obj == null) {
                        noblesse.Packet.CancelWithDrawUser.Req newObj = new noblesse.Packet.CancelWithDrawUser.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            noblesse.Packet.CancelWithDrawUser.Req newObj = new noblesse.Packet.CancelWithDrawUser.Req();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// This is a field-less container that writes only extension data.
    /// </summary>
    private static void Write(noblesse.Packet.ChangeNickName obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.ChangeNickName)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ChangeNickName), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field is preserved as extension data on the created or given instance.
    /// </summary>
    private static noblesse.Packet.ChangeNickName Read(noblesse.Packet.ChangeNickName obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                noblesse.Packet.ChangeNickName newObj = new noblesse.Packet.ChangeNickName();

                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            noblesse.Packet.ChangeNickName newObj = new noblesse.Packet.ChangeNickName();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    private static void Write(noblesse.Packet.ChangeNickName.Ack obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.ChangeNickName.Ack)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ChangeNickName.Ack), obj.GetType());
        }
        // use_cash is written as a varint even when it is zero. A negative value would take ten
        // bytes on the wire.
        int val = obj.use_cash;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads use_cash from field 1 and keeps every other field as extension data.
    /// </summary>
    private static noblesse.Packet.ChangeNickName.Ack Read(noblesse.Packet.ChangeNickName.Ack obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:{
                    if (obj == null) {
                        noblesse.Packet.ChangeNickName.Ack newObj = new noblesse.Packet.ChangeNickName.Ack();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.use_cash = val;
                    break;
                }
                default:{
                    if (obj == null) {
                        noblesse.Packet.ChangeNickName.Ack newObj = new noblesse.Packet.ChangeNickName.Ack();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            noblesse.Packet.ChangeNickName.Ack newObj = new noblesse.Packet.ChangeNickName.Ack();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// change_nickname is written only when it is non-null. create_flag is always written as a
    /// varint, 0 or 1, so false is sent explicitly.
    /// </summary>
    private static void Write(noblesse.Packet.ChangeNickName.Req obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.ChangeNickName.Req)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ChangeNickName.Req), obj.GetType());
        }
        string change_nickname = obj.change_nickname;
        if (change_nickname != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(change_nickname, writer);
        }
        bool val = obj.create_flag;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(val, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the requested nickname from field 1 and the flag from field 2. A repeated field keeps
    /// its last value.
    /// </summary>
    private static noblesse.Packet.ChangeNickName.Req Read(noblesse.Packet.ChangeNickName.Req obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:{
                    if (obj == null) {
                        noblesse.Packet.ChangeNickName.Req newObj = new noblesse.Packet.ChangeNickName.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // A null string is not assigned, so any nickname already on a merged obj
                    // survives.
                    string val = reader.ReadString();
                    if (val != null) {
                        obj.change_nickname = val;
                    }
                    break;
                }
                case 2:{
                    if (obj == null) {
                        noblesse.Packet.ChangeNickName.Req newObj = new noblesse.Packet.ChangeNickName.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    // ReadBoolean treats a non-zero varint as true.
                    bool val = reader.ReadBoolean();
                                        obj.create_flag = val;
                    break;
                }
                default:{
                    if (obj == null) {
                        noblesse.Packet.ChangeNickName.Req newObj = new noblesse.Packet.ChangeNickName.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            noblesse.Packet.ChangeNickName.Req newObj = new noblesse.Packet.ChangeNickName.Req();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// This is a field-less container. Only extension data is written.
    /// </summary>
    private static void Write(noblesse.Packet.ChangePlayerSkill obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.ChangePlayerSkill)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ChangePlayerSkill), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field becomes extension data on the returned instance.
    /// </summary>
    private static noblesse.Packet.ChangePlayerSkill Read(noblesse.Packet.ChangePlayerSkill obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                noblesse.Packet.ChangePlayerSkill newObj = new noblesse.Packet.ChangePlayerSkill();

                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            noblesse.Packet.ChangePlayerSkill newObj = new noblesse.Packet.ChangePlayerSkill();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// All three integers (skill_type, skill_id and change_skill_id) are always written, in field
    /// order 1, 2 and 3, with zeros included.
    /// </summary>
    private static void Write(noblesse.Packet.ChangePlayerSkill.Req obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.ChangePlayerSkill.Req)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.ChangePlayerSkill.Req), obj.GetType());
        }
        int val = obj.skill_type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        int val_2 = obj.skill_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_2, writer);
        int val_3 = obj.change_skill_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_3, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the three skill integers by field number. Unknown numbers are kept as extension data.
    /// </summary>
    private static noblesse.Packet.ChangePlayerSkill.Req Read(noblesse.Packet.ChangePlayerSkill.Req obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1:{
                    if (obj == null) {
                        noblesse.Packet.ChangePlayerSkill.Req newObj = new noblesse.Packet.ChangePlayerSkill.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.skill_type = val;
                    break;
                }
                case 2:{
                    if (obj == null) {
                        noblesse.Packet.ChangePlayerSkill.Req newObj = new noblesse.Packet.ChangePlayerSkill.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.skill_id = val;
                    break;
                }
                case 3:{
                    if (obj == null) {
                        noblesse.Packet.ChangePlayerSkill.Req newObj = new noblesse.Packet.ChangePlayerSkill.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    int val = reader.ReadInt32();
                                        obj.change_skill_id = val;
                    break;
                }
                default:{
                    if (obj == null) {
                        noblesse.Packet.ChangePlayerSkill.Req newObj = new noblesse.Packet.ChangePlayerSkill.Req();

                        ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                        obj = newObj;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) {
            noblesse.Packet.ChangePlayerSkill.Req newObj = new noblesse.Packet.ChangePlayerSkill.Req();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// This is a field-less container that writes only its extension data.
    /// </summary>
    private static void Write(noblesse.Packet.CharacterDecomposition obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.CharacterDecomposition)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CharacterDecomposition), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field is kept as extension data, and an instance is returned even for an empty
    /// payload.
    /// </summary>
    private static noblesse.Packet.CharacterDecomposition Read(noblesse.Packet.CharacterDecomposition obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            if (obj == null) {
                noblesse.Packet.CharacterDecomposition newObj = new noblesse.Packet.CharacterDecomposition();

                ProtoBuf.ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null) {
            noblesse.Packet.CharacterDecomposition newObj = new noblesse.Packet.CharacterDecomposition();

            ProtoBuf.ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes the two fragment counts (1 and 2), money (3) and each lucky_chance value (4). The
    /// three scalars are always emitted.
    /// </summary>
    private static void Write(noblesse.Packet.CharacterDecomposition.Ack obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Packet.CharacterDecomposition.Ack)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.CharacterDecomposition.Ack), obj.GetType());
        }
        int val = obj.soul_fragment_count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        int val_2 = obj.high_soul_fragment_count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(val_2, writer);
        // money is an unsigned 64-bit varint. For example, 1000 is encoded after header byte 24 as
        // the two bytes 232 7.
        ulong val_3 = obj.money;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt64(val_3, writer);
        List<int> lucky_chance = obj.lucky_chance;
        if (lucky_chance != null) {
            // Each value is written unpacked, with its own header: the list 2, 9 becomes 32 2 32
            // 9. A null list emits nothing for field 4.
            foreach (int item in lucky_chance) {
                int val_8 = item;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val_8, writer);
            }
        }
        // Unknown fields kept from an earlier Read are appended last, after every declared field.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
