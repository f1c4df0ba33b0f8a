/*
 * Hand-written protobuf-net read and write routines for several game packet types, all partial
 * methods of one TypeModel subclass. Each Write checks that the object is exactly the declared
 * type, emits its fields in field-number order, and ends by re-emitting any unknown fields kept
 * from an earlier read. Each Read pulls field headers until the current message or sub-message
 * ends, creates the target object lazily, and dispatches on the field number. Nested messages and
 * repeated entries go through StartSubItem/EndSubItem pairs and call the matching Read or Write
 * overload on the same class. Any field number a Read does not recognise is stored as extension
 * data, so a later Write can send it back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using static noblesse.Common;
using static noblesse.Packet;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a StaminaBattleReMatch.Ack from the reader, merging into obj when a non-null instance
    /// is passed in. Fields 1–10 map to named members and any other number goes to extension data.
    /// Only the fields that are present on the wire are assigned, so members of a passed-in obj
    /// that are absent from the message keep their old values.
    /// </summary>
    private static noblesse.Packet.StaminaBattleReMatch.Ack Read(noblesse.Packet.StaminaBattleReMatch.Ack obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        // ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends
        // the loop. The header it reads stays current, so the ReadInt32, ReadString or
        // StartSubItem call in each case decodes the value that belongs to it.
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                    // Each branch creates the target only when the first field arrives. Because of
                    // this a caller that passes null never gets back half of someone else's
                    // object, and an instance passed in by the caller is reused as it is.
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        // NoteObject registers the new instance with the reader before any of its
                        // fields are filled. That registration is what the reader needs if a later
                        // sub-item refers back to this object by reference, so it must come before
                        // the nested reads.
                        global::ProtoBuf.ProtoReader.NoteObject(ack, reader);
                        obj = ack;
                    }
                    int i = reader.ReadInt32();
                    obj.my_rank = i;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack1 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack1, reader);
                        obj = ack1;
                    }
                    int j = reader.ReadInt32();
                    obj.battle_start_rank = j;
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack2 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack2, reader);
                        obj = ack2;
                    }
                    // A string that reads back as null leaves target_nick_name untouched, so a
                    // previously set value survives. Any non-null value, including an empty
                    // string, replaces it.
                    string str = reader.ReadString();
                    if (str != null)
                    {
                        obj.target_nick_name = str;
                    }
                    break;
                case 4:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack3 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack3, reader);
                        obj = ack3;
                    }
                    int num = reader.ReadInt32();
                    obj.target_level = num;
                    break;
                case 5:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack4 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack4, reader);
                        obj = ack4;
                    }
                    int num1 = reader.ReadInt32();
                    obj.target_point = num1;
                    break;
                case 6:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack5 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack5, reader);
                        obj = ack5;
                    }
                    int num2 = reader.ReadInt32();
                    obj.target_rank = num2;
                    break;
                case 7:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack6 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack6, reader);
                        obj = ack6;
                    }
                    // The current target_leader_info is handed to the nested Read so that the
                    // sub-message merges into the existing ItemInfo rather than discarding it.
                    // StartSubItem limits the reader to the length-prefixed bytes of field 7, and
                    // EndSubItem checks that exactly those bytes were used before control returns
                    // to this loop.
                    global::noblesse.Common.ItemInfo itemInfo = obj.target_leader_info;
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::noblesse.Common.ItemInfo itemInfo1 = noblesse_serializer.Read(itemInfo, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    global::noblesse.Common.ItemInfo itemInfo2 = itemInfo1;
                    // The member is replaced only when the nested Read returns an instance. That
                    // Read creates one even for an empty sub-message, so in practice any field 7
                    // present on the wire leaves target_leader_info non-null.
                    if (itemInfo2 != null)
                    {
                        obj.target_leader_info = itemInfo2;
                    }
                    break;
                case 8:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack7 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack7, reader);
                        obj = ack7;
                    }
                    // Field 8 follows the same merge-then-assign pattern as field 7, using the
                    // GuildBattleTeam overload of Read.
                    global::noblesse.Common.GuildBattleTeam guildBattleTeam = obj.target_team;
                    global::ProtoBuf.SubItemToken subItemToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::noblesse.Common.GuildBattleTeam guildBattleTeam1 = noblesse_serializer.Read(guildBattleTeam, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken1, reader);
                    global::noblesse.Common.GuildBattleTeam guildBattleTeam2 = guildBattleTeam1;
                    if (guildBattleTeam2 != null)
                    {
                        obj.target_team = guildBattleTeam2;
                    }
                    break;
                case 9:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack8 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack8, reader);
                        obj = ack8;
                    }
                    // Repeated field 9 is gathered into the list already held by
                    // target_skill_list. When that member is null, the entries are added to a
                    // newly created local list instead.
                    List<global::noblesse.Common.PlayerskillInfo> playerskillInfos = obj.target_skill_list;
                    if (playerskillInfos == null)
                    {
                        playerskillInfos = new List<global::noblesse.Common.PlayerskillInfo>();
                    }
                    // The field number is saved so that the do/while loop below can consume
                    // further headers only while they still carry the same number.
                    int fieldNumber = reader.FieldNumber;
                    // Trace with three skill entries followed by field 10 on the wire. The outer
                    // ReadFieldHeader has already read the first field-9 header. The body reads
                    // entry one, and TryReadFieldHeader(9) then consumes the second and third
                    // headers in turn. When it meets field 10 it returns false without consuming
                    // that header, so the outer loop reads it next.
                    do
                    {
                        List<global::noblesse.Common.PlayerskillInfo> playerskillInfos1 = playerskillInfos;
                        global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A fresh PlayerskillInfo is built for each entry because null is passed.
                        // Entries are appended in wire order and are never merged into existing
                        // list items.
                        global::noblesse.Common.PlayerskillInfo playerskillInfo = noblesse_serializer.Read((global::noblesse.Common.PlayerskillInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, reader);
                        playerskillInfos1.Add(playerskillInfo);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 10:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack9 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack9, reader);
                        obj = ack9;
                    }
                    int i1 = reader.ReadInt32();
                    obj.use_cash = i1;
                    break;
                // Unknown field numbers are copied into the object's extension store instead of
                // being skipped. The object therefore has to exist before the copy, which is why
                // creation appears here as well.
                default:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleReMatch.Ack ack10 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack10, reader);
                        obj = ack10;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message, or a sub-item of length zero, never enters the loop. This fallback
        // makes sure the caller always receives a registered, default-valued Ack and never null.
        if (obj == null)
        {
            global::noblesse.Packet.StaminaBattleReMatch.Ack ack11 = new global::noblesse.Packet.StaminaBattleReMatch.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(ack11, reader);
            obj = ack11;
        }
        return obj;
    }

    /// <summary>
    /// StaminaBattleStart has no fields of its own, so the only content written is whatever
    /// extension data it carried from a previous read.
    /// </summary>
    private static void Write(noblesse.Packet.StaminaBattleStart obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The check compares exact runtime types, so any subclass instance throws here, even one
        // that adds no fields. Without it, members of a derived type would be dropped silently
        // from the output.
        if (obj.GetType() != typeof(global::noblesse.Packet.StaminaBattleStart))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StaminaBattleStart), obj.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a field-less StaminaBattleStart. Every field that arrives is unknown to this type and
    /// is kept as extension data, and the object is created on the first such field or after the
    /// loop.
    /// </summary>
    private static noblesse.Packet.StaminaBattleStart Read(noblesse.Packet.StaminaBattleStart obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                global::noblesse.Packet.StaminaBattleStart staminaBattleStart = new global::noblesse.Packet.StaminaBattleStart();
                global::ProtoBuf.ProtoReader.NoteObject(staminaBattleStart, reader);
                obj = staminaBattleStart;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            global::noblesse.Packet.StaminaBattleStart staminaBattleStart1 = new global::noblesse.Packet.StaminaBattleStart();
            global::ProtoBuf.ProtoReader.NoteObject(staminaBattleStart1, reader);
            obj = staminaBattleStart1;
        }
        return obj;
    }

    /// <summary>
    /// Writes StaminaBattleStart.Req: field 1 always, and field 2 only when event_info is set,
    /// followed by any extension data.
    /// </summary>
    private static void Write(noblesse.Packet.StaminaBattleStart.Req obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::noblesse.Packet.StaminaBattleStart.Req))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StaminaBattleStart.Req), obj.GetType());
        }
        // The int is written without a default-value check, so a zero is still emitted. Field 1
        // with value 0 becomes the two bytes 0x08 0x00, where 0x08 is (1 << 3) | 0 for the varint
        // wire type. As with protobuf int32 in general, a negative value takes ten bytes as a
        // varint.
        int num = obj.target_step;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        global::noblesse.Common.EventQuestAction eventQuestAction = obj.event_info;
        // A null event_info is left off the wire completely. On read that leaves the receiver's
        // event_info at whatever the target object already held.
        if (eventQuestAction != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // The header for field 2 uses the length-delimited wire type, whose key byte is (2 <<
            // 3) | 2 = 18. StartSubItem reserves the length prefix and EndSubItem fills it in once
            // the nested Write has finished, so the two calls must stay paired around that Write.
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(eventQuestAction, writer);
            noblesse_serializer.Write(eventQuestAction, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirror of the Req writer above. Field 1 sets target_step, field 2 is merged into event_info,
    /// and other numbers become extension data.
    /// </summary>
    private static noblesse.Packet.StaminaBattleStart.Req Read(noblesse.Packet.StaminaBattleStart.Req obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleStart.Req req = new global::noblesse.Packet.StaminaBattleStart.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req, reader);
                        obj = req;
                    }
                    int num = reader.ReadInt32();
                    obj.target_step = num;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleStart.Req req1 = new global::noblesse.Packet.StaminaBattleStart.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req1, reader);
                        obj = req1;
                    }
                    // The existing event_info is passed down so that the nested message merges
                    // into it. The result is stored only if it is non-null, following the same
                    // rule as the sub-messages in the ReMatch Ack.
                    global::noblesse.Common.EventQuestAction eventQuestAction = obj.event_info;
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::noblesse.Common.EventQuestAction eventQuestAction1 = noblesse_serializer.Read(eventQuestAction, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    global::noblesse.Common.EventQuestAction eventQuestAction2 = eventQuestAction1;
                    if (eventQuestAction2 != null)
                    {
                        obj.event_info = eventQuestAction2;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StaminaBattleStart.Req req2 = new global::noblesse.Packet.StaminaBattleStart.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req2, reader);
                        obj = req2;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // With no fields at all, a default Req is still created and returned, so its target_step
        // stays at the type's default.
        if (obj == null)
        {
            global::noblesse.Packet.StaminaBattleStart.Req req3 = new global::noblesse.Packet.StaminaBattleStart.Req();
            global::ProtoBuf.ProtoReader.NoteObject(req3, reader);
            obj = req3;
        }
        return obj;
    }

    /// <summary>
    /// StartDailyDungeon carries no fields of its own, so only extension data is written.
    /// </summary>
    private static void Write(noblesse.Packet.StartDailyDungeon obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::noblesse.Packet.StartDailyDungeon))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StartDailyDungeon), obj.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field of StartDailyDungeon is treated as unknown and kept in extension data. An empty
    /// input yields a new, default instance.
    /// </summary>
    private static noblesse.Packet.StartDailyDungeon Read(noblesse.Packet.StartDailyDungeon obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                global::noblesse.Packet.StartDailyDungeon startDailyDungeon = new global::noblesse.Packet.StartDailyDungeon();
                global::ProtoBuf.ProtoReader.NoteObject(startDailyDungeon, reader);
                obj = startDailyDungeon;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            global::noblesse.Packet.StartDailyDungeon startDailyDungeon1 = new global::noblesse.Packet.StartDailyDungeon();
            global::ProtoBuf.ProtoReader.NoteObject(startDailyDungeon1, reader);
            obj = startDailyDungeon1;
        }
        return obj;
    }

    /// <summary>
    /// Writes StartDailyDungeon.Ack as a single always-present varint field followed by extension
    /// data.
    /// </summary>
    private static void Write(noblesse.Packet.StartDailyDungeon.Ack obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::noblesse.Packet.StartDailyDungeon.Ack))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StartDailyDungeon.Ack), obj.GetType());
        }
        // use_cash is written even when it is zero, so a reader of this output always sees field
        // 1.
        int num = obj.use_cash;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads StartDailyDungeon.Ack. Field 1 sets use_cash and any other number is kept as extension
    /// data, with lazy creation as in the other readers.
    /// </summary>
    private static noblesse.Packet.StartDailyDungeon.Ack Read(noblesse.Packet.StartDailyDungeon.Ack obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartDailyDungeon.Ack ack = new global::noblesse.Packet.StartDailyDungeon.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack, reader);
                        obj = ack;
                    }
                    int num = reader.ReadInt32();
                    obj.use_cash = num;
                    break;
                default:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartDailyDungeon.Ack ack1 = new global::noblesse.Packet.StartDailyDungeon.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack1, reader);
                        obj = ack1;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            global::noblesse.Packet.StartDailyDungeon.Ack ack2 = new global::noblesse.Packet.StartDailyDungeon.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(ack2, reader);
            obj = ack2;
        }
        return obj;
    }

    /// <summary>
    /// Writes the three scalar fields of StartDailyDungeon.Req unconditionally, in field order 1,
    /// 2, 3, and then appends extension data.
    /// </summary>
    private static void Write(noblesse.Packet.StartDailyDungeon.Req obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::noblesse.Packet.StartDailyDungeon.Req))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StartDailyDungeon.Req), obj.GetType());
        }
        int num = obj.dungeon_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        int num1 = obj.buff_gold;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
        // A bool goes out as a varint 0 or 1. true in field 3 becomes 0x18 0x01, where 0x18 is (3
        // << 3) | 0.
        bool flag = obj.is_cash;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads StartDailyDungeon.Req. Fields may arrive in any order, and if a number repeats, the
    /// last value read wins because each case simply overwrites its member.
    /// </summary>
    private static noblesse.Packet.StartDailyDungeon.Req Read(noblesse.Packet.StartDailyDungeon.Req obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartDailyDungeon.Req req = new global::noblesse.Packet.StartDailyDungeon.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req, reader);
                        obj = req;
                    }
                    int num = reader.ReadInt32();
                    obj.dungeon_id = num;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartDailyDungeon.Req req1 = new global::noblesse.Packet.StartDailyDungeon.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req1, reader);
                        obj = req1;
                    }
                    int num1 = reader.ReadInt32();
                    obj.buff_gold = num1;
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartDailyDungeon.Req req2 = new global::noblesse.Packet.StartDailyDungeon.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req2, reader);
                        obj = req2;
                    }
                    // ReadBoolean decodes the varint written by WriteBoolean, so a 1 read back
                    // from field 3 sets is_cash to true.
                    bool flag = reader.ReadBoolean();
                    obj.is_cash = flag;
                    break;
                default:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartDailyDungeon.Req req3 = new global::noblesse.Packet.StartDailyDungeon.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req3, reader);
                        obj = req3;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            global::noblesse.Packet.StartDailyDungeon.Req req4 = new global::noblesse.Packet.StartDailyDungeon.Req();
            global::ProtoBuf.ProtoReader.NoteObject(req4, reader);
            obj = req4;
        }
        return obj;
    }

    /// <summary>
    /// StartPVP has no fields of its own, so only extension data is written.
    /// </summary>
    private static void Write(noblesse.Packet.StartPVP obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::noblesse.Packet.StartPVP))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StartPVP), obj.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field of StartPVP is kept as extension data, and an empty input yields a new, default
    /// instance.
    /// </summary>
    private static noblesse.Packet.StartPVP Read(noblesse.Packet.StartPVP obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                global::noblesse.Packet.StartPVP startPVP = new global::noblesse.Packet.StartPVP();
                global::ProtoBuf.ProtoReader.NoteObject(startPVP, reader);
                obj = startPVP;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            global::noblesse.Packet.StartPVP startPVP1 = new global::noblesse.Packet.StartPVP();
            global::ProtoBuf.ProtoReader.NoteObject(startPVP1, reader);
            obj = startPVP1;
        }
        return obj;
    }

    /// <summary>
    /// Writes StartPVP.Ack. The int fields 1, 2, 3, 5, 6 and 7 are always emitted, while the string
    /// in field 4, the nested team in field 8 and the skill entries in field 9 are written only
    /// when present.
    /// </summary>
    private static void Write(noblesse.Packet.StartPVP.Ack obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::noblesse.Packet.StartPVP.Ack))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StartPVP.Ack), obj.GetType());
        }
        int num = obj.total_ticket;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        int num1 = obj.ticket_time;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
        int num2 = obj.use_cash;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        // A null target_nick is omitted. An empty string is still written as a header followed by
        // a zero length.
        string str = obj.target_nick;
        if (str != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        int num3 = obj.target_score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        int num4 = obj.target_rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        int num5 = obj.level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
        // target_info is written as a length-prefixed nested TeamInfo through the matching Write
        // overload on this class.
        global::noblesse.Common.TeamInfo teamInfo = obj.target_info;
        if (teamInfo != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(teamInfo, writer);
            noblesse_serializer.Write(teamInfo, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
        }
        // Each list item gets its own field-9 header and length-prefixed body, rather than a
        // packed block. That layout is what the do/while TryReadFieldHeader loop in the readers
        // expects. A null list writes nothing, and an empty list also writes nothing.
        List<global::noblesse.Common.PlayerskillInfo> playerskillInfos = obj.target_skill_list;
        if (playerskillInfos != null)
        {
            // Items are written in list order and StartSubItem is given each item, so a null entry
            // in the list would reach the nested Write.
            foreach (global::noblesse.Common.PlayerskillInfo current in playerskillInfos)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken1 = global::ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                noblesse_serializer.Write(current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken1, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads StartPVP.Ack, the counterpart of the writer above. Scalars overwrite their members,
    /// target_info is merged into the existing instance, and field 9 entries are appended.
    /// </summary>
    private static noblesse.Packet.StartPVP.Ack Read(noblesse.Packet.StartPVP.Ack obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack, reader);
                        obj = ack;
                    }
                    int num = reader.ReadInt32();
                    obj.total_ticket = num;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack1 = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack1, reader);
                        obj = ack1;
                    }
                    int num1 = reader.ReadInt32();
                    obj.ticket_time = num1;
                    break;
                case 3:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack2 = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack2, reader);
                        obj = ack2;
                    }
                    int num2 = reader.ReadInt32();
                    obj.use_cash = num2;
                    break;
                case 4:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack3 = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack3, reader);
                        obj = ack3;
                    }
                    // As in the ReMatch Ack, a null string read leaves target_nick unchanged.
                    string str = reader.ReadString();
                    if (str != null)
                    {
                        obj.target_nick = str;
                    }
                    break;
                case 5:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack4 = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack4, reader);
                        obj = ack4;
                    }
                    int num3 = reader.ReadInt32();
                    obj.target_score = num3;
                    break;
                case 6:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack5 = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack5, reader);
                        obj = ack5;
                    }
                    int num4 = reader.ReadInt32();
                    obj.target_rank = num4;
                    break;
                case 7:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack6 = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack6, reader);
                        obj = ack6;
                    }
                    int num5 = reader.ReadInt32();
                    obj.level = num5;
                    break;
                case 8:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack7 = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack7, reader);
                        obj = ack7;
                    }
                    // The existing target_info is passed down so that fields of the nested
                    // TeamInfo merge into it. The member is replaced only by a non-null result.
                    global::noblesse.Common.TeamInfo teamInfo = obj.target_info;
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::noblesse.Common.TeamInfo teamInfo1 = noblesse_serializer.Read(teamInfo, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    global::noblesse.Common.TeamInfo teamInfo2 = teamInfo1;
                    if (teamInfo2 != null)
                    {
                        obj.target_info = teamInfo2;
                    }
                    break;
                case 9:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack8 = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack8, reader);
                        obj = ack8;
                    }
                    // Entries are appended after any skills the passed-in obj already holds. When
                    // target_skill_list is null they go into a newly created local list.
                    List<global::noblesse.Common.PlayerskillInfo> playerskillInfos = obj.target_skill_list;
                    if (playerskillInfos == null)
                    {
                        playerskillInfos = new List<global::noblesse.Common.PlayerskillInfo>();
                    }
                    // The saved field number keeps the batch loop on field 9 only. The first
                    // header with a different number is left for the outer ReadFieldHeader.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::noblesse.Common.PlayerskillInfo> playerskillInfos1 = playerskillInfos;
                        global::ProtoBuf.SubItemToken subItemToken1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::noblesse.Common.PlayerskillInfo playerskillInfo = noblesse_serializer.Read((global::noblesse.Common.PlayerskillInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken1, reader);
                        playerskillInfos1.Add(playerskillInfo);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Ack ack9 = new global::noblesse.Packet.StartPVP.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack9, reader);
                        obj = ack9;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            global::noblesse.Packet.StartPVP.Ack ack10 = new global::noblesse.Packet.StartPVP.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(ack10, reader);
            obj = ack10;
        }
        return obj;
    }

    /// <summary>
    /// Writes StartPVP.Req: the bool in field 1 always, the optional event_info as nested field 2,
    /// and then extension data.
    /// </summary>
    private static void Write(noblesse.Packet.StartPVP.Req obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::noblesse.Packet.StartPVP.Req))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StartPVP.Req), obj.GetType());
        }
        // cash_flag is written even when false, which gives the bytes 0x08 0x00.
        bool flag = obj.cash_flag;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        global::noblesse.Common.EventQuestAction eventQuestAction = obj.event_info;
        if (eventQuestAction != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(eventQuestAction, writer);
            noblesse_serializer.Write(eventQuestAction, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads StartPVP.Req with the same scheme as StaminaBattleStart.Req, except that field 1 is
    /// decoded as a bool into cash_flag.
    /// </summary>
    private static noblesse.Packet.StartPVP.Req Read(noblesse.Packet.StartPVP.Req obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Req req = new global::noblesse.Packet.StartPVP.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req, reader);
                        obj = req;
                    }
                    bool flag = reader.ReadBoolean();
                    obj.cash_flag = flag;
                    break;
                case 2:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Req req1 = new global::noblesse.Packet.StartPVP.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req1, reader);
                        obj = req1;
                    }
                    global::noblesse.Common.EventQuestAction eventQuestAction = obj.event_info;
                    global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::noblesse.Common.EventQuestAction eventQuestAction1 = noblesse_serializer.Read(eventQuestAction, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    global::noblesse.Common.EventQuestAction eventQuestAction2 = eventQuestAction1;
                    if (eventQuestAction2 != null)
                    {
                        obj.event_info = eventQuestAction2;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartPVP.Req req2 = new global::noblesse.Packet.StartPVP.Req();
                        global::ProtoBuf.ProtoReader.NoteObject(req2, reader);
                        obj = req2;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            global::noblesse.Packet.StartPVP.Req req3 = new global::noblesse.Packet.StartPVP.Req();
            global::ProtoBuf.ProtoReader.NoteObject(req3, reader);
            obj = req3;
        }
        return obj;
    }

    /// <summary>
    /// StartSecretDungeon has no fields of its own, so only extension data is written.
    /// </summary>
    private static void Write(noblesse.Packet.StartSecretDungeon obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::noblesse.Packet.StartSecretDungeon))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StartSecretDungeon), obj.GetType());
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Every field of StartSecretDungeon is kept as extension data, and an empty input still yields
    /// a new instance.
    /// </summary>
    private static noblesse.Packet.StartSecretDungeon Read(noblesse.Packet.StartSecretDungeon obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                global::noblesse.Packet.StartSecretDungeon startSecretDungeon = new global::noblesse.Packet.StartSecretDungeon();
                global::ProtoBuf.ProtoReader.NoteObject(startSecretDungeon, reader);
                obj = startSecretDungeon;
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            global::noblesse.Packet.StartSecretDungeon startSecretDungeon1 = new global::noblesse.Packet.StartSecretDungeon();
            global::ProtoBuf.ProtoReader.NoteObject(startSecretDungeon1, reader);
            obj = startSecretDungeon1;
        }
        return obj;
    }

    /// <summary>
    /// Writes StartSecretDungeon.Ack as one always-present varint, use_ticket in field 1, followed
    /// by extension data.
    /// </summary>
    private static void Write(noblesse.Packet.StartSecretDungeon.Ack obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::noblesse.Packet.StartSecretDungeon.Ack))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.StartSecretDungeon.Ack), obj.GetType());
        }
        int num = obj.use_ticket;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads StartSecretDungeon.Ack. Field 1 sets use_ticket, anything else goes to extension data,
    /// and absent fields leave obj's members untouched.
    /// </summary>
    private static noblesse.Packet.StartSecretDungeon.Ack Read(noblesse.Packet.StartSecretDungeon.Ack obj, global::ProtoBuf.ProtoReader reader)
    {
        int tag;
        while ((tag = reader.ReadFieldHeader()) > 0)
        {
            switch (tag)
            {
                case 1:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartSecretDungeon.Ack ack = new global::noblesse.Packet.StartSecretDungeon.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack, reader);
                        obj = ack;
                    }
                    int num = reader.ReadInt32();
                    obj.use_ticket = num;
                    break;
                default:
                    if (obj == null)
                    {
                        global::noblesse.Packet.StartSecretDungeon.Ack ack1 = new global::noblesse.Packet.StartSecretDungeon.Ack();
                        global::ProtoBuf.ProtoReader.NoteObject(ack1, reader);
                        obj = ack1;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A zero-length message still returns a fresh, registered Ack, so use_ticket keeps the
        // type's default value.
        if (obj == null)
        {
            global::noblesse.Packet.StartSecretDungeon.Ack ack2 = new global::noblesse.Packet.StartSecretDungeon.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(ack2, reader);
            obj = ack2;
        }
        return obj;
    }
}
