/*
 * Converts a group of packet message types to and from the protobuf wire format with
 * protobuf-net's low-level ProtoReader and ProtoWriter, with one static Read and one Write
 * overload per type inside the partial TypeModel class. Every Read loops over field headers,
 * creates its target lazily on the first field or at the end, assigns the field numbers it knows
 * and hands every other field to the object's extension data. Every Write first rejects
 * subclasses, then emits its fields in field-number order and finishes by replaying the stored
 * extension data. Nested messages go through the matching overloads of this class, bracketed by
 * sub-item tokens, while repeated int fields are handled inline.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Merges an EndWaveDungeon.Req from the current message into instance, or into a new object
    /// when instance is null; fields 1 and 2 are both nested, length-delimited messages.
    /// </summary>
    private static noblesse.Packet.EndWaveDungeon.Req Read(noblesse.Packet.EndWaveDungeon.Req instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or sub-item has no bytes left, which
        // ends the loop; otherwise num is the field number of the header just consumed.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            ProtoBuf.SubItemToken token;
            if (num == 1)
            {
                // The object is only created once a field arrives, and NoteObject registers it
                // with the reader right away, before any nested content is read into it.
                if ((instance == null)) { instance = new noblesse.Packet.EndWaveDungeon.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                // The existing wave_info is passed to the nested Read, so a second occurrence of
                // field 1 merges into the same object instead of starting over.
                noblesse.Common.WaveInfo waveInfo = instance.wave_info;
                // StartSubItem consumes the length prefix and limits the reader to those bytes, so
                // the nested Read stops at the end of the sub-message rather than the whole
                // packet.
                token = ProtoBuf.ProtoReader.StartSubItem(source);
                noblesse.Common.WaveInfo readWaveInfo = Read(waveInfo, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                // A null result keeps the previous value rather than clearing it.
                if (((object)readWaveInfo != null)) instance.wave_info = readWaveInfo;
                continue;
            }
            if (num == 2)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EndWaveDungeon.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                // Same merge pattern as field 1, for the event_info sub-message.
                noblesse.Common.EventQuestAction eventInfo = instance.event_info;
                token = ProtoBuf.ProtoReader.StartSubItem(source);
                noblesse.Common.EventQuestAction readEventInfo = Read(eventInfo, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (((object)readEventInfo != null)) instance.event_info = readEventInfo;
                continue;
            }
            // Any other field number, for example 3, is not rejected; it is stored as extension
            // data and written back by AppendExtensionData if this object is serialized again.
            if ((instance == null)) { instance = new noblesse.Packet.EndWaveDungeon.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        // With no fields at all, a null instance still becomes a fresh object, so the caller never
        // gets null back from a null argument.
        if ((instance == null)) { instance = new noblesse.Packet.EndWaveDungeon.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// EquipEnchantMain declares no fields of its own, so writing it only checks the exact runtime
    /// type and replays whatever extension data was kept from a previous read.
    /// </summary>
    private static void Write(noblesse.Packet.EquipEnchantMain instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted: an instance of a class derived from EquipEnchantMain
        // throws, because this writer knows nothing of the subclass's fields.
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipEnchantMain))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipEnchantMain), ((object)instance).GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// With no known field numbers, every field read here goes to extension data, which the
    /// matching Write reproduces unchanged.
    /// </summary>
    private static noblesse.Packet.EquipEnchantMain Read(noblesse.Packet.EquipEnchantMain instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// All four ints are written unconditionally, so zeros also appear on the wire; each uses a
    /// Variant header, for example (1 &lt;&lt; 3) | 0 = 8 for field 1 and (4 &lt;&lt; 3) | 0 = 32
    /// for field 4.
    /// </summary>
    private static void Write(noblesse.Packet.EquipEnchantMain.Ack instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipEnchantMain.Ack))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipEnchantMain.Ack), ((object)instance).GetType());
        int type = instance.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // As a plain int32 varint, 0 to 127 take one byte, 300 takes two, and any negative value
        // takes ten.
        ProtoBuf.ProtoWriter.WriteInt32(type, dest);
        int enchantLv = instance.enchant_lv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(enchantLv, dest);
        int enchantExp = instance.enchant_exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(enchantExp, dest);
        int useHonor = instance.use_honor;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(useHonor, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Fields missing from the input leave the instance's current values alone; when a field number
    /// repeats, the last value read wins.
    /// </summary>
    private static noblesse.Packet.EquipEnchantMain.Ack Read(noblesse.Packet.EquipEnchantMain.Ack instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            if (num == 1)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.type = val;
                continue;
            }
            if (num == 2)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.enchant_lv = val;
                continue;
            }
            if (num == 3)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.enchant_exp = val;
                continue;
            }
            if (num == 4)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.use_honor = val;
                continue;
            }
            // Unknown field numbers are kept as extension data here too, matching the
            // AppendExtensionData call in the Write above.
            if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// type and target_uid are always written, slot only when it is non-zero, then the material
    /// list and the optional event_info sub-message.
    /// </summary>
    private static void Write(noblesse.Packet.EquipEnchantMain.Req instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipEnchantMain.Req))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipEnchantMain.Req), ((object)instance).GetType());
        int type = instance.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(type, dest);
        int targetUid = instance.target_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(targetUid, dest);
        int slot = instance.slot;
        // A zero slot is left off the wire, so a reader filling a fresh object keeps that object's
        // initial slot value rather than reading a 0.
        if ((slot != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(slot, dest);
        }
        System.Collections.Generic.List<int> materialList = instance.material_list;
        // A null list and an empty list produce the same bytes, nothing at all for field 4, so a
        // reader cannot tell them apart.
        if ((materialList != null))
        {
            foreach (int material in materialList)
            {
                // Elements are written unpacked, each with its own field-4 header, so a list of
                // three materials produces three header and value pairs.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(material, dest);
            }
        }
        noblesse.Common.EventQuestAction eventInfo = instance.event_info;
        if (((object)eventInfo != null))
        {
            // WireType.String marks a length-delimited field; the header byte is (5 << 3) | 2 =
            // 42.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            // StartSubItem reserves the length prefix, and EndSubItem fills it in once the nested
            // Write has finished, so exactly one nested message must sit between them.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(eventInfo, dest);
            Write(eventInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the five fields written above; field 4 is accepted in either the packed or the
    /// unpacked encoding, whichever the sender used.
    /// </summary>
    private static noblesse.Packet.EquipEnchantMain.Req Read(noblesse.Packet.EquipEnchantMain.Req instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            if (num == 1)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.type = val;
                continue;
            }
            if (num == 2)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.target_uid = val;
                continue;
            }
            if (num == 3)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.slot = val;
                continue;
            }
            if (num == 4)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                var list = instance.material_list; if ((list == null)) list = new System.Collections.Generic.List<int>();
                // Anything other than WireType.String means the unpacked form the Write above
                // produces: one Variant per header.
                if ((source.WireType != ProtoBuf.WireType.String))
                {
                    // val is reused to hold the field number; the first element is read at once,
                    // because its header was already consumed by the outer loop.
                    val = source.FieldNumber;
                    // TryReadFieldHeader consumes the next header only if it has the same field
                    // number, so a run of consecutive field-4 entries is read in one pass; a
                    // different header is left for the outer loop.
                    do { list.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(val));
                }
                else
                {
                    // The packed form is a single length-delimited block holding back-to-back
                    // varints with no headers between them.
                    ProtoBuf.SubItemToken listToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // HasSubValue reports true while bytes remain inside the block, so the loop
                    // reads exactly as many values as the length prefix covers.
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                    {
                        list.Add(source.ReadInt32());
                    }
                    // EndSubItem returns the reader to the enclosing message so the outer header
                    // loop can continue after the block.
                    ProtoBuf.ProtoReader.EndSubItem(listToken, source);
                }
                continue;
            }
            if (num == 5)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                noblesse.Common.EventQuestAction eventInfo = instance.event_info;
                // event_info is merged exactly as in EndWaveDungeon.Req: the existing object is
                // passed in, and the result is only assigned when non-null.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                noblesse.Common.EventQuestAction readEventInfo = Read(eventInfo, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                if (((object)readEventInfo != null)) instance.event_info = readEventInfo;
                continue;
            }
            // Field numbers above 5, or any unknown ones, are kept as extension data.
            if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipEnchantMain.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// EquipItem declares no fields; like EquipEnchantMain it only checks its exact type and
    /// replays extension data.
    /// </summary>
    private static void Write(noblesse.Packet.EquipItem instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipItem))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipItem), ((object)instance).GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Every field of an EquipItem goes to extension data, and an empty message still yields a new
    /// object.
    /// </summary>
    private static noblesse.Packet.EquipItem Read(noblesse.Packet.EquipItem instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((instance == null)) { instance = new noblesse.Packet.EquipItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipItem(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// hero_uid, equip_uid, slot and use_gold are always written as fields 1 to 4, zeros included.
    /// </summary>
    private static void Write(noblesse.Packet.EquipItem.Ack instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipItem.Ack))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipItem.Ack), ((object)instance).GetType());
        int heroUid = instance.hero_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(heroUid, dest);
        int equipUid = instance.equip_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(equipUid, dest);
        int slot = instance.slot;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(slot, dest);
        int useGold = instance.use_gold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(useGold, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads fields 1 to 4 back into the matching ints; fields that are absent leave the current
    /// values in place.
    /// </summary>
    private static noblesse.Packet.EquipItem.Ack Read(noblesse.Packet.EquipItem.Ack instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            if (num == 1)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.hero_uid = val;
                continue;
            }
            if (num == 2)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.equip_uid = val;
                continue;
            }
            if (num == 3)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.slot = val;
                continue;
            }
            if (num == 4)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.use_gold = val;
                continue;
            }
            if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Unlike EquipEnchantMain.Req, slot here is always written, and the value skipped when zero is
    /// equip_uid in field 3.
    /// </summary>
    private static void Write(noblesse.Packet.EquipItem.Req instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipItem.Req))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipItem.Req), ((object)instance).GetType());
        int type = instance.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(type, dest);
        int heroUid = instance.hero_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(heroUid, dest);
        int equipUid = instance.equip_uid;
        // A zero equip_uid is omitted, so on reading, a fresh object keeps its initial equip_uid
        // value.
        if ((equipUid != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(equipUid, dest);
        }
        int slot = instance.slot;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(slot, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirrors the Write above; field 3 may be absent, and field order on the wire does not matter
    /// to this loop.
    /// </summary>
    private static noblesse.Packet.EquipItem.Req Read(noblesse.Packet.EquipItem.Req instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            if (num == 1)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.type = val;
                continue;
            }
            if (num == 2)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.hero_uid = val;
                continue;
            }
            if (num == 3)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.equip_uid = val;
                continue;
            }
            if (num == 4)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.slot = val;
                continue;
            }
            if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipItem.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// EquipItemAllRelease has no declared fields and only checks its exact type before replaying
    /// extension data.
    /// </summary>
    private static void Write(noblesse.Packet.EquipItemAllRelease instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipItemAllRelease))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipItemAllRelease), ((object)instance).GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// All fields go to extension data; a null instance with empty input still returns a new
    /// object.
    /// </summary>
    private static noblesse.Packet.EquipItemAllRelease Read(noblesse.Packet.EquipItemAllRelease instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// hero_uid is always written, followed by one unpacked field-2 entry per element of
    /// equip_uid_list.
    /// </summary>
    private static void Write(noblesse.Packet.EquipItemAllRelease.Ack instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipItemAllRelease.Ack))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipItemAllRelease.Ack), ((object)instance).GetType());
        int heroUid = instance.hero_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(heroUid, dest);
        System.Collections.Generic.List<int> equipUidList = instance.equip_uid_list;
        // A null equip_uid_list writes nothing for field 2, the same as an empty one.
        if ((equipUidList != null))
        {
            foreach (int equipUid in equipUidList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(equipUid, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads hero_uid and the repeated field 2, accepting either the packed or the unpacked
    /// encoding.
    /// </summary>
    private static noblesse.Packet.EquipItemAllRelease.Ack Read(noblesse.Packet.EquipItemAllRelease.Ack instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            if (num == 1)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.hero_uid = val;
                continue;
            }
            if (num == 2)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                var list = instance.equip_uid_list; if ((list == null)) list = new System.Collections.Generic.List<int>();
                // The unpacked form is expected from this class's own writer; the packed branch
                // covers senders that pack the repeated ints.
                if ((source.WireType != ProtoBuf.WireType.String))
                {
                    val = source.FieldNumber;
                    // Consecutive field-2 headers are consumed here; the loop ends at the first
                    // header with a different field number or at the end of the message.
                    do { list.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(val));
                }
                else
                {
                    // The packed block's length prefix bounds how many varints HasSubValue lets
                    // the loop read.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                    {
                        list.Add(source.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                continue;
            }
            if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease.Ack(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// Writes the same layout as EquipItemAllRelease.Ack: hero_uid as field 1, then each element of
    /// equip_uid_list as its own field-2 entry.
    /// </summary>
    private static void Write(noblesse.Packet.EquipItemAllRelease.Req instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipItemAllRelease.Req))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipItemAllRelease.Req), ((object)instance).GetType());
        int heroUid = instance.hero_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(heroUid, dest);
        System.Collections.Generic.List<int> equipUidList = instance.equip_uid_list;
        if ((equipUidList != null))
        {
            foreach (int equipUid in equipUidList)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(equipUid, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the same two fields as the Ack reader, with the same handling of the packed and
    /// unpacked list encodings.
    /// </summary>
    private static noblesse.Packet.EquipItemAllRelease.Req Read(noblesse.Packet.EquipItemAllRelease.Req instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int val;
            if (num == 1)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                val = source.ReadInt32();
                instance.hero_uid = val;
                continue;
            }
            if (num == 2)
            {
                if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
                var list = instance.equip_uid_list; if ((list == null)) list = new System.Collections.Generic.List<int>();
                // A length-delimited field 2 is read as a packed block; any other wire type is a
                // single unpacked value followed by possible repeats.
                if ((source.WireType != ProtoBuf.WireType.String))
                {
                    val = source.FieldNumber;
                    // TryReadFieldHeader(val) keeps reading only while the next header is field 2
                    // again.
                    do { list.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(val));
                }
                else
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                    {
                        list.Add(source.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                continue;
            }
            if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipItemAllRelease.Req(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }

    /// <summary>
    /// EquipOptionChange declares no fields; it only checks its exact type and replays extension
    /// data.
    /// </summary>
    private static void Write(noblesse.Packet.EquipOptionChange instance, ProtoBuf.ProtoWriter dest)
    {
        if (((object)instance.GetType() != (object)typeof(noblesse.Packet.EquipOptionChange))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EquipOptionChange), ((object)instance).GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Every field goes to extension data, and the object is created on the first field or at the
    /// end, so the result is never null.
    /// </summary>
    private static noblesse.Packet.EquipOptionChange Read(noblesse.Packet.EquipOptionChange instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if ((instance == null)) { instance = new noblesse.Packet.EquipOptionChange(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
            source.AppendExtensionData(instance);
        }
        if ((instance == null)) { instance = new noblesse.Packet.EquipOptionChange(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
        return instance;
    }
}
