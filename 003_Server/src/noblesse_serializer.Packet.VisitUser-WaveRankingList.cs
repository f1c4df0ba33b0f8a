/*
 * Converts a set of game packet messages to and from the protobuf wire format through
 * protobuf-net's low-level ProtoWriter and ProtoReader, as overloads on a partial TypeModel
 * subclass. Each Write overload rejects subclasses, emits its fields as numbered headers followed
 * by values, and wraps each nested message between StartSubItem and EndSubItem. It finishes by
 * writing out the message's stored extension data. Each Read overload loops over field headers,
 * creates its object on the first field or at the end, switches on the field number and keeps
 * unrecognised fields as extension data. Nested messages call the matching overload for their
 * type, so writers and readers recurse through the same set of methods.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Fills obj, or a new Ack when obj is null, from the current message until ReadFieldHeader
    /// returns 0 at its end. Fields 1 and 2 are length-delimited sub-messages. The existing child
    /// is handed to the nested Read, so that reader can merge into it instead of starting over.
    /// </summary>
    private static noblesse.Packet.VisitUser.Ack Read(noblesse.Packet.VisitUser.Ack obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Creation waits for the first field, so merging into a caller's instance never
            // allocates. NoteObject registers the new instance with the reader before any child is
            // read.
            if (obj == null)
            {
                obj = new noblesse.Packet.VisitUser.Ack();
                ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                {
                    // StartSubItem limits the reader to the length-prefixed bytes of the nested
                    // message. The EndSubItem below must follow with the same token; without it
                    // the reader would stay bounded to the child and misread every later field.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    noblesse.Common.TeamInfo userInfo = Read(obj.user_info, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // A null result leaves any user_info already on obj in place.
                    if (userInfo != null)
                    {
                        obj.user_info = userInfo;
                    }
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    noblesse.Common.Profile profile = Read(obj.profile, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (profile != null)
                    {
                        obj.profile = profile;
                    }
                    break;
                }
                // Any other field number, for example a field 3, is stored on obj as extension
                // data, so AppendExtensionData in a writer can emit it again.
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields, such as a zero-length sub-message, never enters the loop.
        // Creating the instance here means the method returns a non-null object on every path.
        if (obj == null)
        {
            obj = new noblesse.Packet.VisitUser.Ack();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes target_uid as field 1 unconditionally, so a zero id still costs two bytes. The first
    /// is the header byte 8, which is field 1 shifted left three bits with wire type 0, and the
    /// second is the varint 0.
    /// </summary>
    private static void Write(noblesse.Packet.VisitUser.Req obj, ProtoWriter writer)
    {
        // An instance whose runtime type is a subclass of Req is handed to ThrowUnexpectedSubtype,
        // since this overload writes only Req's own layout.
        if (obj.GetType() != typeof(noblesse.Packet.VisitUser.Req))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.VisitUser.Req), obj.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.target_uid, writer);
        // Extension data goes last, after the known fields, so unknown fields picked up by a Read
        // overload travel on with the message.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the Write above: field 1 becomes target_uid and every other field number goes to
    /// extension data. If field 1 appears twice, the later value wins because each read overwrites
    /// the last.
    /// </summary>
    private static noblesse.Packet.VisitUser.Req Read(noblesse.Packet.VisitUser.Req obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.VisitUser.Req();
                ProtoReader.NoteObject(obj, reader);
            }
            if (field == 1)
            {
                obj.target_uid = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.VisitUser.Req();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// WakeChange has no fields of its own, so writing it emits only whatever extension data it
    /// carries.
    /// </summary>
    private static void Write(noblesse.Packet.WakeChange obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WakeChange))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WakeChange), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static noblesse.Packet.WakeChange Read(noblesse.Packet.WakeChange obj, ProtoReader reader)
    {
        // Every field header is routed to extension data, because this type declares no field
        // numbers.
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WakeChange();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WakeChange();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// change_info is optional on the wire. When it is null, field 1 is omitted entirely and a
    /// reader leaves its own change_info unchanged.
    /// </summary>
    private static void Write(noblesse.Packet.WakeChange.Ack obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WakeChange.Ack))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WakeChange.Ack), obj.GetType());
        }
        noblesse.Common.ItemInfo changeInfo = obj.change_info;
        if (changeInfo != null)
        {
            // WireType.String marks a length-delimited field. StartSubItem and EndSubItem bracket
            // the nested Write so the byte length of the ItemInfo can precede its bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(changeInfo, writer);
            Write(changeInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 as a nested ItemInfo inside a sub-item scope and keeps other fields as
    /// extension data. An empty message still yields a new Ack.
    /// </summary>
    private static noblesse.Packet.WakeChange.Ack Read(noblesse.Packet.WakeChange.Ack obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WakeChange.Ack();
                ProtoReader.NoteObject(obj, reader);
            }
            if (field == 1)
            {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                noblesse.Common.ItemInfo changeInfo = Read(obj.change_info, reader);
                ProtoReader.EndSubItem(token, reader);
                if (changeInfo != null)
                {
                    obj.change_info = changeInfo;
                }
            }
            else
            {
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WakeChange.Ack();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Like VisitUser.Req, writes its single int field even when it is 0, so readers always see
    /// field 1 present.
    /// </summary>
    private static void Write(noblesse.Packet.WakeChange.Req obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WakeChange.Req))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WakeChange.Req), obj.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.target_hero_uid, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 sets target_hero_uid; other numbers are kept as extension data.
    /// </summary>
    private static noblesse.Packet.WakeChange.Req Read(noblesse.Packet.WakeChange.Req obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WakeChange.Req();
                ProtoReader.NoteObject(obj, reader);
            }
            if (field == 1)
            {
                obj.target_hero_uid = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WakeChange.Req();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Another container type with no fields; its Read below treats every header as extension data.
    /// </summary>
    private static void Write(noblesse.Packet.WaveDungeonInfo obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WaveDungeonInfo))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveDungeonInfo), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static noblesse.Packet.WaveDungeonInfo Read(noblesse.Packet.WaveDungeonInfo obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WaveDungeonInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WaveDungeonInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes the repeated wave_list first as one field-1 entry per element, not as a packed block,
    /// with each element its own length-delimited WaveList. A null list and an empty list produce
    /// the same bytes: nothing for field 1.
    /// </summary>
    private static void Write(noblesse.Packet.WaveDungeonInfo.Ack obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WaveDungeonInfo.Ack))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveDungeonInfo.Ack), obj.GetType());
        }
        // One token variable is reused for every sub-message. Each StartSubItem is closed by its
        // EndSubItem before the next begins, so the nesting stays balanced.
        SubItemToken token;
        List<noblesse.Packet.WaveDungeonInfo.Ack.WaveList> waveList = obj.wave_list;
        if (waveList != null)
        {
            foreach (noblesse.Packet.WaveDungeonInfo.Ack.WaveList wave in waveList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoWriter.StartSubItem(wave, writer);
                Write(wave, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        noblesse.Common.WaveInfo curInfo = obj.cur_info;
        if (curInfo != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            token = ProtoWriter.StartSubItem(curInfo, writer);
            Write(curInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Scalars 3 to 8 are written only when they differ from 0 or false, so default values take
        // no space. For example, cur_ranking 0 with total_cnt 5 emits only field 4. The reader
        // then never touches cur_ranking, and it keeps the value of a fresh Ack.
        if (obj.cur_ranking != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.cur_ranking, writer);
        }
        if (obj.total_cnt != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.total_cnt, writer);
        }
        if (obj.guage_score != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.guage_score, writer);
        }
        if (obj.guage_last_reward != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.guage_last_reward, writer);
        }
        // The boolean is emitted only when true; false is left implicit.
        if (obj.rank_reward)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(obj.rank_reward, writer);
        }
        // total_count is field 8 and separate from total_cnt in field 4; each is written and read
        // under its own number.
        if (obj.total_count != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(obj.total_count, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the Ack produced by the Write above and accepts fields in any order. Scalar fields
    /// overwrite, and field 1 is read as a run of WaveList entries.
    /// </summary>
    private static noblesse.Packet.WaveDungeonInfo.Ack Read(noblesse.Packet.WaveDungeonInfo.Ack obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WaveDungeonInfo.Ack();
                ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                {
                    // Starts from the existing wave_list when obj already has one, otherwise from
                    // a new empty list.
                    List<noblesse.Packet.WaveDungeonInfo.Ack.WaveList> waveList = obj.wave_list;
                    if (waveList == null)
                    {
                        waveList = new List<noblesse.Packet.WaveDungeonInfo.Ack.WaveList>();
                    }
                    // FieldNumber is the number of the header just read, 1 here.
                    // TryReadFieldHeader consumes the next header only when it has this same
                    // number, so consecutive elements are read in one pass and any other header is
                    // left for the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    // For example, headers 1, 1, 3, 1 read the first two elements here, leave
                    // field 3 to the switch, and re-enter this case for the last one.
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The null cast picks the WaveList overload and makes every element a new
                        // instance rather than merging into an earlier one.
                        noblesse.Packet.WaveDungeonInfo.Ack.WaveList wave = Read((noblesse.Packet.WaveDungeonInfo.Ack.WaveList)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        waveList.Add(wave);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    noblesse.Common.WaveInfo curInfo = Read(obj.cur_info, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (curInfo != null)
                    {
                        obj.cur_info = curInfo;
                    }
                    break;
                }
                // Plain varint fields; a repeated number simply overwrites the earlier value.
                case 3:
                    obj.cur_ranking = reader.ReadInt32();
                    break;
                case 4:
                    obj.total_cnt = reader.ReadInt32();
                    break;
                case 5:
                    obj.guage_score = reader.ReadInt32();
                    break;
                case 6:
                    obj.guage_last_reward = reader.ReadInt32();
                    break;
                case 7:
                    // Field 7 is read as a boolean varint, matching the WriteBoolean that emits it
                    // only when true.
                    obj.rank_reward = reader.ReadBoolean();
                    break;
                case 8:
                    obj.total_count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WaveDungeonInfo.Ack();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes wave_inning and ranking unconditionally, even when 0, while wave_info between them is
    /// written only when present. This differs from the Ack's scalars, which skip zero.
    /// </summary>
    private static void Write(noblesse.Packet.WaveDungeonInfo.Ack.WaveList obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WaveDungeonInfo.Ack.WaveList))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveDungeonInfo.Ack.WaveList), obj.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.wave_inning, writer);
        noblesse.Common.WaveInfo waveInfo = obj.wave_info;
        if (waveInfo != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(waveInfo, writer);
            Write(waveInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.ranking, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the three WaveList fields. The nested wave_info keeps any existing instance when the
    /// nested read returns null.
    /// </summary>
    private static noblesse.Packet.WaveDungeonInfo.Ack.WaveList Read(noblesse.Packet.WaveDungeonInfo.Ack.WaveList obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WaveDungeonInfo.Ack.WaveList();
                ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.wave_inning = reader.ReadInt32();
                    break;
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    noblesse.Common.WaveInfo waveInfo = Read(obj.wave_info, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (waveInfo != null)
                    {
                        obj.wave_info = waveInfo;
                    }
                    break;
                }
                case 3:
                    obj.ranking = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WaveDungeonInfo.Ack.WaveList();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// info_type is always written as field 1, zero included.
    /// </summary>
    private static void Write(noblesse.Packet.WaveDungeonInfo.Req obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WaveDungeonInfo.Req))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveDungeonInfo.Req), obj.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.info_type, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 sets info_type; all other fields are stored as extension data.
    /// </summary>
    private static noblesse.Packet.WaveDungeonInfo.Req Read(noblesse.Packet.WaveDungeonInfo.Req obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WaveDungeonInfo.Req();
                ProtoReader.NoteObject(obj, reader);
            }
            if (field == 1)
            {
                obj.info_type = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WaveDungeonInfo.Req();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// No fields of its own: only extension data is written, and the Read below stores every field
    /// as extension data.
    /// </summary>
    private static void Write(noblesse.Packet.WaveDungeonSave obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WaveDungeonSave))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveDungeonSave), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static noblesse.Packet.WaveDungeonSave Read(noblesse.Packet.WaveDungeonSave obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WaveDungeonSave();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WaveDungeonSave();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// The only field, wave_info, is skipped when null, so a Req without one serialises to just its
    /// extension data.
    /// </summary>
    private static void Write(noblesse.Packet.WaveDungeonSave.Req obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WaveDungeonSave.Req))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveDungeonSave.Req), obj.GetType());
        }
        noblesse.Common.WaveInfo waveInfo = obj.wave_info;
        if (waveInfo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(waveInfo, writer);
            Write(waveInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 into wave_info within a sub-item scope and keeps the current value when the
    /// nested read gives null.
    /// </summary>
    private static noblesse.Packet.WaveDungeonSave.Req Read(noblesse.Packet.WaveDungeonSave.Req obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WaveDungeonSave.Req();
                ProtoReader.NoteObject(obj, reader);
            }
            if (field == 1)
            {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                noblesse.Common.WaveInfo waveInfo = Read(obj.wave_info, reader);
                ProtoReader.EndSubItem(token, reader);
                if (waveInfo != null)
                {
                    obj.wave_info = waveInfo;
                }
            }
            else
            {
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WaveDungeonSave.Req();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Same empty pattern as WaveDungeonSave: extension data only.
    /// </summary>
    private static void Write(noblesse.Packet.WaveGuageReward obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WaveGuageReward))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveGuageReward), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static noblesse.Packet.WaveGuageReward Read(noblesse.Packet.WaveGuageReward obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WaveGuageReward();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WaveGuageReward();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// reward_index is written even when 0, so the index is always present in the bytes.
    /// </summary>
    private static void Write(noblesse.Packet.WaveGuageReward.Ack obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WaveGuageReward.Ack))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveGuageReward.Ack), obj.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(obj.reward_index, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 sets reward_index. A message without it leaves reward_index at the new Ack's initial
    /// value.
    /// </summary>
    private static noblesse.Packet.WaveGuageReward.Ack Read(noblesse.Packet.WaveGuageReward.Ack obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new noblesse.Packet.WaveGuageReward.Ack();
                ProtoReader.NoteObject(obj, reader);
            }
            if (field == 1)
            {
                obj.reward_index = reader.ReadInt32();
            }
            else
            {
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new noblesse.Packet.WaveGuageReward.Ack();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes no fields of its own. Only the exact WaveRankingList type is accepted, and its
    /// extension data is emitted.
    /// </summary>
    private static void Write(noblesse.Packet.WaveRankingList obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WaveRankingList))
        {
            ThrowUnexpectedSubtype(typeof(noblesse.Packet.WaveRankingList), obj.GetType());
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
