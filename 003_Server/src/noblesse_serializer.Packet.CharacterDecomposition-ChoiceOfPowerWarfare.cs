/*
 * Protobuf readers and writers, all partial members of one TypeModel subclass, turn a set of
 * packet messages into protobuf wire bytes and back. Each writer first checks that the instance is
 * exactly its declared type, then emits the known fields in field-number order and finally appends
 * any unknown fields the instance kept. Each reader loops over field headers until the reader
 * reports the end of the message. It creates the target object lazily on the first field, or after
 * the loop if no field came, so an empty payload still yields a fresh object. Unknown field
 * numbers go into the instance's extension data, and nested messages travel as length-delimited
 * sub-items through their own type's Read and Write overloads.
 */
using noblesse;
using ProtoBuf;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{

    #region Nested serializers
    // noblesse.Packet.CharacterDecomposition+Ack
    private static noblesse.Packet.CharacterDecomposition.Ack Read(noblesse.Packet.CharacterDecomposition.Ack instance, ProtoReader source)
    {
        // The loop runs until ReadFieldHeader returns zero, which marks the end of the current
        // message or sub-item. Every case ends in continue, so control always goes back to reading
        // the next header.
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                // Passing null lets the reader build the object only once a field actually
                // arrives. NoteObject registers the new object with the reader before any field
                // value is stored on it.
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Ack(), source); }
                instance.soul_fragment_count = source.ReadInt32();
                continue;
            case 2:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Ack(), source); }
                instance.high_soul_fragment_count = source.ReadInt32();
                continue;
            case 3:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Ack(), source); }
                // money is read as an unsigned 64-bit varint, matching the ulong that
                // CheckGoodsList.Ack writes for its own money field.
                instance.money = source.ReadUInt64();
                continue;
            // Field 4 is a repeated int32 that may arrive either packed or as separate entries,
            // and both layouts are accepted here.
            case 4:
                {
                    if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Ack(), source); }
                    List<int> items = instance.lucky_chance;
                    if (items == null) items = new List<int>();
                    // Any wire type other than String means unpacked encoding, with one header per
                    // value. For values 3 and 5 the bytes are 0x20 0x03 0x20 0x05, because the tag
                    // is (4 << 3) | 0 = 0x20.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        // The current field number is kept so that TryReadFieldHeader consumes the
                        // next header only when it repeats field 4. Any other header is left in
                        // place for the outer loop to read.
                        int lastTag = source.FieldNumber;
                        // A do-while is used because the outer loop already consumed the first
                        // header, so at least one value is always read.
                        do{ items.Add(source.ReadInt32());
                        }
                        while(source.TryReadFieldHeader(lastTag));
                    }
                    else
                    {
                        // Packed encoding puts all values in one length-delimited block. The
                        // values 3 and 5 become 0x22 0x02 0x03 0x05, where 0x22 = (4 << 3) | 2 and
                        // 0x02 is the byte length of the block.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // HasSubValue stays true while bytes of the packed block remain. Each
                        // element is decoded as its own varint, so a block of length 0 adds
                        // nothing.
                        while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                            items.Add(source.ReadInt32());
                        }
                        // The token must be the one StartSubItem returned. Reading has to stop
                        // exactly at the block's end before the outer loop resumes.
                        ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Ack(), source); }
                // Unknown field numbers are kept in the instance's extension data instead of being
                // dropped, so a later Write of the same object can emit them again.
                source.AppendExtensionData(instance);
                continue;
            }
        }
        // When there are no fields at all, as with a zero-length payload, the loop never runs and
        // a new, all-default object is still returned. The result is therefore never null.
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Ack(), source); }
        return instance;
    }
    // noblesse.Packet.CharacterDecomposition+Req
    private static void Write(Packet.CharacterDecomposition.Req instance, ProtoWriter dest)
    {
        // Write needs a non-null instance, because GetType on null throws NullReferenceException.
        // Because the check compares exact types, a class derived from Req is passed to
        // ThrowUnexpectedSubtype instead of being written as a plain Req.
        Type type = instance.GetType();
        if (type != typeof(Packet.CharacterDecomposition.Req))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CharacterDecomposition.Req), type);
        }
        // Each element is written as its own field-1 entry, in unpacked form. A null or empty list
        // writes nothing, and the reader below accepts both this layout and the packed one.
        List<int> items = instance.character_uid_list;
        if (items != null)
        {
            
            foreach (int item in items)
            {
                // The header is repeated for every value: a list of 7 and 9 becomes 0x08 0x07 0x08
                // 0x09, with 0x08 = (1 << 3) | 0.
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                // Under standard protobuf varint encoding, a negative value such as -1 is
                // sign-extended to 64 bits and so takes 10 bytes.
                ProtoWriter.WriteInt32(item, dest);
            }
        }
        Common.EventQuestAction evnt = instance.event_info;
        // A null event_info is skipped entirely, so field 2 is absent from the output rather than
        // sent empty.
        if (evnt != null)
        {
            
            // Field 2 uses the length-delimited wire type. StartSubItem and EndSubItem bracket the
            // nested bytes so that the writer can record their length.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(evnt, dest);
            // Overload resolution on the static type Common.EventQuestAction picks that type's own
            // Write for the nested body.
            Write(evnt, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Extension data goes last, after all known fields, so unknown fields read in earlier go
        // back out with the message.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CharacterDecomposition.Req Read(noblesse.Packet.CharacterDecomposition.Req instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                {
                    if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Req(), source); }
                    List<int> items = instance.character_uid_list;
                    if (items == null) items = new List<int>();
                    // This is the same packed-or-unpacked handling as field 4 of the
                    // CharacterDecomposition.Ack reader, here for field 1. The tag byte is 0x08
                    // when unpacked and 0x0A when packed, since (1 << 3) | 2 = 10.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int lastTag = source.FieldNumber;
                        // The do-while reads the value whose header the outer loop already took,
                        // then keeps going while the next header is again field 1.
                        do{ items.Add(source.ReadInt32());
                        }
                        while(source.TryReadFieldHeader(lastTag));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                            items.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
            case 2:
                {
                    if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Req(), source); }
                    // The current event_info is handed to the nested Read. A second field-2 entry
                    // therefore merges into the object built from the first, following protobuf's
                    // rule that repeated message fields merge.
                    Common.EventQuestAction evnt = instance.event_info;
                    // StartSubItem limits the nested Read to the length-delimited bytes of this
                    // field, so the nested header loop ends at their boundary and not at the end
                    // of the outer message.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    Common.EventQuestAction result = Read(evnt, source);
                    ProtoReader.EndSubItem(token, source);
                    // event_info is replaced only when the nested Read gives back a non-null
                    // object. Otherwise the current value stays.
                    if (result != null)
                    {
                        instance.event_info = result;
                    }
                    continue;
                }
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Req(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CharacterDecomposition.Req(), source); }
        return instance;
    }
    // noblesse.Packet.CheckGoodsList
    private static void Write(Packet.CheckGoodsList instance, ProtoWriter dest)
    {
        // CheckGoodsList declares no known fields, so Write only checks the type and re-emits
        // retained extension data. An instance with no retained fields writes nothing.
        Type type = instance.GetType();
        if (type != typeof(Packet.CheckGoodsList))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CheckGoodsList), type);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CheckGoodsList Read(noblesse.Packet.CheckGoodsList instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            // With no declared fields, every header falls through to default, so the whole payload
            // ends up in extension data.
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckGoodsList(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckGoodsList(), source); }
        return instance;
    }
    // noblesse.Packet.CheckGoodsList+Ack
    private static void Write(Packet.CheckGoodsList.Ack instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.CheckGoodsList.Ack))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CheckGoodsList.Ack), type);
        }
        // Both fields are written even when they are zero. A cash of 0 still costs the header byte
        // 0x08 and the value byte 0x00.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.cash, dest);
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // money uses the unsigned 64-bit writer, so the full ulong range round-trips with the
        // ReadUInt64 below.
        ProtoWriter.WriteUInt64(instance.money, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CheckGoodsList.Ack Read(noblesse.Packet.CheckGoodsList.Ack instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            // Fields may arrive in any order and may repeat. Each case assigns rather than
            // accumulates, so the last value read for a field wins.
            case 1:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckGoodsList.Ack(), source); }
                instance.cash = source.ReadInt32();
                continue;
            case 2:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckGoodsList.Ack(), source); }
                instance.money = source.ReadUInt64();
                continue;
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckGoodsList.Ack(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckGoodsList.Ack(), source); }
        return instance;
    }
    // noblesse.Packet.CheckJoinGuild
    private static void Write(Packet.CheckJoinGuild instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.CheckJoinGuild))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CheckJoinGuild), type);
        }
        // Only retained unknown fields are written here. The reader below sends every field it
        // meets into extension data, so a read-then-write round trip keeps them.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CheckJoinGuild Read(noblesse.Packet.CheckJoinGuild instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckJoinGuild(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckJoinGuild(), source); }
        return instance;
    }
    // noblesse.Packet.CheckJoinGuild+Ack
    private static void Write(Packet.CheckJoinGuild.Ack instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.CheckJoinGuild.Ack))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CheckJoinGuild.Ack), type);
        }
        // guild_uid and guild_grade are plain int32 varints written unconditionally, so a reader
        // always sees fields 1 and 2, even when they hold default values.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.guild_uid, dest);
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.guild_grade, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CheckJoinGuild.Ack Read(noblesse.Packet.CheckJoinGuild.Ack instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                // When the caller supplied an instance, fields missing from the stream keep their
                // current values on it. Only fields that are present are overwritten.
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckJoinGuild.Ack(), source); }
                instance.guild_uid = source.ReadInt32();
                continue;
            case 2:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckJoinGuild.Ack(), source); }
                instance.guild_grade = source.ReadInt32();
                continue;
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckJoinGuild.Ack(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckJoinGuild.Ack(), source); }
        return instance;
    }
    // noblesse.Packet.CheckUpdate
    private static void Write(Packet.CheckUpdate instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.CheckUpdate))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CheckUpdate), type);
        }
        // With no known fields, the written bytes come only from extension data that an earlier
        // Read kept.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CheckUpdate Read(noblesse.Packet.CheckUpdate instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate(), source); }
        return instance;
    }
    // noblesse.Packet.CheckUpdate+Ack
    private static void Write(Packet.CheckUpdate.Ack instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.CheckUpdate.Ack))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CheckUpdate.Ack), type);
        }
        // Six fields go out in fixed order, 1 to 6. Each boolean is a one-byte header followed by
        // a one-byte varint of 0 or 1, so the four flags before plus_second cost 8 bytes.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.post_update, dest);
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.friend_update, dest);
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.sercret_update, dest);
        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.attend_reward, dest);
        ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        // plus_second is an int32 varint: 90 fits in one byte because it is below 128, while 300
        // takes two.
        ProtoWriter.WriteInt32(instance.plus_second, dest);
        ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.webview_flag, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CheckUpdate.Ack Read(noblesse.Packet.CheckUpdate.Ack instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate.Ack(), source); }
                // ReadBoolean reads the varint as a flag. The six cases are independent, so a
                // stream carrying only field 6 sets webview_flag and leaves the other five at
                // their current or default values.
                instance.post_update = source.ReadBoolean();
                continue;
            case 2:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate.Ack(), source); }
                instance.friend_update = source.ReadBoolean();
                continue;
            case 3:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate.Ack(), source); }
                instance.sercret_update = source.ReadBoolean();
                continue;
            case 4:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate.Ack(), source); }
                instance.attend_reward = source.ReadBoolean();
                continue;
            case 5:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate.Ack(), source); }
                // A negative plus_second arrives as a 10-byte sign-extended varint and still
                // decodes to the same int32.
                instance.plus_second = source.ReadInt32();
                continue;
            case 6:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate.Ack(), source); }
                instance.webview_flag = source.ReadBoolean();
                continue;
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate.Ack(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckUpdate.Ack(), source); }
        return instance;
    }
    // noblesse.Packet.CheckVersion
    private static void Write(Packet.CheckVersion instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.CheckVersion))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CheckVersion), type);
        }
        // Like the other field-less messages, only extension data is written. The derived-type
        // check above still applies.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CheckVersion Read(noblesse.Packet.CheckVersion instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckVersion(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckVersion(), source); }
        return instance;
    }
    // noblesse.Packet.CheckVersion+Ack
    private static void Write(Packet.CheckVersion.Ack instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.CheckVersion.Ack))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CheckVersion.Ack), type);
        }
        // seed is optional on the wire, so a null seed writes no field 1 at all. A non-null seed
        // is written length-prefixed under the tag (1 << 3) | 2.
        if (instance.seed != null)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoWriter.WriteString(instance.seed, dest);
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CheckVersion.Ack Read(noblesse.Packet.CheckVersion.Ack instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckVersion.Ack(), source); }
                // Only a non-null string is stored, so an existing seed on a supplied instance is
                // never replaced with null.
                string OP = source.ReadString();
                if (OP != null)
                {
                    instance.seed = OP;
                }
                continue;
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckVersion.Ack(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckVersion.Ack(), source); }
        return instance;
    }
    // noblesse.Packet.CheckVersion+Req
    private static void Write(Packet.CheckVersion.Req instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.CheckVersion.Req))
        {
            ThrowUnexpectedSubtype(typeof(Packet.CheckVersion.Req), type);
        }
        // current_version and require_seed are always written. A Req with require_seed false still
        // sends field 2 as 0x10 0x00, where 0x10 = (2 << 3) | 0.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.current_version, dest);
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.require_seed, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.CheckVersion.Req Read(noblesse.Packet.CheckVersion.Req instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckVersion.Req(), source); }
                // current_version is read as a signed int32 varint, matching the WriteInt32 above,
                // so negative values round-trip.
                instance.current_version = source.ReadInt32();
                continue;
            case 2:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckVersion.Req(), source); }
                instance.require_seed = source.ReadBoolean();
                continue;
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckVersion.Req(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.CheckVersion.Req(), source); }
        return instance;
    }
    // noblesse.Packet.ChoiceOfPowerWarfare
    private static void Write(Packet.ChoiceOfPowerWarfare instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.ChoiceOfPowerWarfare))
        {
            ThrowUnexpectedSubtype(typeof(Packet.ChoiceOfPowerWarfare), type);
        }
        // No known fields exist for this message, so the output is only whatever extension data
        // the instance holds.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.ChoiceOfPowerWarfare Read(noblesse.Packet.ChoiceOfPowerWarfare instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.ChoiceOfPowerWarfare(), source); }
                // Every field number reaches default, so all incoming data is kept as extension
                // data for a later Write.
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.ChoiceOfPowerWarfare(), source); }
        return instance;
    }
    // noblesse.Packet.ChoiceOfPowerWarfare+Ack
    private static void Write(Packet.ChoiceOfPowerWarfare.Ack instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.ChoiceOfPowerWarfare.Ack))
        {
            ThrowUnexpectedSubtype(typeof(Packet.ChoiceOfPowerWarfare.Ack), type);
        }
        // used_ruby_count is sent even when it is 0, as header 0x08 followed by 0x00.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.used_ruby_count, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.ChoiceOfPowerWarfare.Ack Read(noblesse.Packet.ChoiceOfPowerWarfare.Ack instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.ChoiceOfPowerWarfare.Ack(), source); }
                instance.used_ruby_count = source.ReadInt32();
                continue;
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.ChoiceOfPowerWarfare.Ack(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.ChoiceOfPowerWarfare.Ack(), source); }
        return instance;
    }
    // noblesse.Packet.ChoiceOfPowerWarfare+Req
    private static void Write(Packet.ChoiceOfPowerWarfare.Req instance, ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(Packet.ChoiceOfPowerWarfare.Req))
        {
            ThrowUnexpectedSubtype(typeof(Packet.ChoiceOfPowerWarfare.Req), type);
        }
        // Field 1 carries power_warfare_uid as an int32 varint. Field 2 carries cash_mode as a
        // varint of 0 or 1, under header 0x10.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(instance.power_warfare_uid, dest);
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(instance.cash_mode, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static noblesse.Packet.ChoiceOfPowerWarfare.Req Read(noblesse.Packet.ChoiceOfPowerWarfare.Req instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            // Both fields are accepted in either order, and the last occurrence of each wins
            // because each case assigns directly.
            case 1:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.ChoiceOfPowerWarfare.Req(), source); }
                instance.power_warfare_uid = source.ReadInt32();
                continue;
            case 2:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.ChoiceOfPowerWarfare.Req(), source); }
                instance.cash_mode = source.ReadBoolean();
                continue;
            default:
                if (instance == null) { ProtoReader.NoteObject(instance = new Packet.ChoiceOfPowerWarfare.Req(), source); }
                source.AppendExtensionData(instance);
                continue;
            }
        }
        // If the payload held no fields, the returned Req carries whatever defaults its
        // constructor sets, and it is never null.
        if(instance == null) { ProtoReader.NoteObject(instance = new Packet.ChoiceOfPowerWarfare.Req(), source); }
        return instance;
    }
    #endregion
}
