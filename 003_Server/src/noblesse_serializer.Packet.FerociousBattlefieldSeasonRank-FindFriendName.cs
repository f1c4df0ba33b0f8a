/*
 * Converts several packet message types to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader inside a partial TypeModel class. Each Write checks
 * the exact runtime type, emits every field with its number and wire type, and wraps nested
 * messages in StartSubItem and EndSubItem. It then appends any extension data held on the object.
 * Each Read loops over field headers until none remain and creates its target object when the
 * first field arrives, registering it with NoteObject, then branches on the field number;
 * unrecognised numbers are kept as extension data. Nested messages and repeated message fields
 * call the Read or Write overload chosen by the static type of the value, so each nested message
 * is handled by the serializer for its own type.
 */
using System;
using System.Collections.Generic;
#pragma warning disable CS1591
    public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes a season rank acknowledgement. Field 1 is a repeated nested PVPListInfo message,
        /// fields 2, 3 and 5 to 8 are 32-bit varints, and field 4 is a string. With null for obj
        /// the method allocates a new instance; with an existing instance it writes the decoded
        /// values into that instance. An input with no fields still yields a new, empty instance,
        /// so the result is never null.
        /// </summary>
        private static noblesse.Packet.FerociousBattlefieldSeasonRank.Ack Read(noblesse.Packet.FerociousBattlefieldSeasonRank.Ack obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 once the current message or sub-item has no bytes left,
            // which ends the loop; any positive value is the field number of the next entry.
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    // The instance is created only when a field actually arrives, and NoteObject
                    // registers it with the reader before nested content is decoded. The same
                    // guard is repeated in every branch because any field number may be the first
                    // one in the stream.
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var list = obj.rank_info;
                    if (list == null) list = new List<noblesse.Common.PVPListInfo>();
                    // The field number is saved so the loop below keeps consuming entries only
                    // while the next header repeats that number. For example, three consecutive
                    // field-1 entries are read in one pass, while a following field-2 header is
                    // left unconsumed for the outer while loop to handle.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Each element is length-delimited. StartSubItem confines the reader to
                        // that element's bytes and returns a token that EndSubItem needs in order
                        // to restore the outer limit, so the two calls must stay paired around the
                        // nested Read.
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A typed null selects the PVPListInfo overload and makes it allocate a
                        // fresh element for every entry, rather than merging into an existing
                        // object.
                        var item = Read((noblesse.Common.PVPListInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else if (field == 2)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    // If field 2 occurs more than once, each ReadInt32 overwrites the previous
                    // value, so the last occurrence wins; the same holds for the other scalar
                    // fields.
                    obj.user_grade = reader.ReadInt32();
                }
                else if (field == 3)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.user_rank = reader.ReadInt32();
                }
                else if (field == 4)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var value = reader.ReadString();
                    // A null result leaves any guild name already on the object unchanged instead
                    // of clearing it.
                    if (value != null) obj.user_guild_name = value;
                }
                else if (field == 5)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.user_score = reader.ReadInt32();
                }
                else if (field == 6)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.win_cnt = reader.ReadInt32();
                }
                else if (field == 7)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.lose_cnt = reader.ReadInt32();
                }
                else if (field == 8)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.play_cnt = reader.ReadInt32();
                }
                else
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    // A field number this method does not recognise is not discarded:
                    // AppendExtensionData stores the raw entry on the object so that a later write
                    // can emit it again.
                    reader.AppendExtensionData(obj);
                }
            // Reached only when the stream contained no fields at all, which is how an empty
            // message still produces a non-null object.
            if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldSeasonRank.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// This container message has no fields of its own, so its encoding consists only of the
        /// type check and whatever extension data the instance carries.
        /// </summary>
        private static void Write(noblesse.Packet.FerociousBattlefieldStart obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact declared type is accepted. A derived instance is passed to
            // ThrowUnexpectedSubtype together with the expected type, and is never serialized as
            // if it were the base type.
            if (obj.GetType() != typeof(noblesse.Packet.FerociousBattlefieldStart)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldStart), obj.GetType());
            // Writes back the entries that a Read kept as extension data, so unrecognised fields
            // survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Every field is unknown to this empty container, so each entry goes to extension data.
        /// The loop still runs to consume those bytes and leave the reader at the end of the
        /// message.
        /// </summary>
        private static noblesse.Packet.FerociousBattlefieldStart Read(noblesse.Packet.FerociousBattlefieldStart obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                reader.AppendExtensionData(obj);
            }
            if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// Encodes the start request: target_step as field 1, then attack_team and defense_team as
        /// nested TeamData messages in fields 2 and 3, in that order.
        /// </summary>
        private static void Write(noblesse.Packet.FerociousBattlefieldStart.Req obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(noblesse.Packet.FerociousBattlefieldStart.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldStart.Req), obj.GetType());
            var targetStep = obj.target_step;
            // target_step has no presence check, so it is written even when it is 0. For a value
            // of 3 the output is the header byte 0x08 (field 1 shifted left by three, with wire
            // type 0) followed by 0x03.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(targetStep, writer);
            var attackTeam = obj.attack_team;
            // A null team omits field 2 entirely. When the field is absent, Read leaves the
            // property as it was.
            if (attackTeam != null)
            {
                // Wire type String marks a length-delimited entry; for field 2 the header byte is
                // 0x12. EndSubItem completes the length prefix once the nested Write has emitted
                // the team's bytes, so it must receive the token from the matching StartSubItem.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(attackTeam, writer);
                // The static type TeamData selects the TeamData writer defined further down, which
                // emits the three repeated lists.
                Write(attackTeam, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            var defenseTeam = obj.defense_team;
            if (defenseTeam != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(defenseTeam, writer);
                Write(defenseTeam, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Extension data is appended after the known fields 1 to 3.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes the start request, reading field 1 as a varint and fields 2 and 3 as nested
        /// TeamData messages. Other field numbers are kept as extension data.
        /// </summary>
        private static noblesse.Packet.FerociousBattlefieldStart.Req Read(noblesse.Packet.FerociousBattlefieldStart.Req obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.target_step = reader.ReadInt32();
                }
                else if (field == 2)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current attack_team, which may be null, is passed in. If field 2 appears
                    // more than once, the later occurrence therefore merges its contents into the
                    // same TeamData instance instead of replacing it.
                    var value = Read(obj.attack_team, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.attack_team = value;
                }
                else if (field == 3)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // This is the same merge behaviour as the attack team, applied to defense_team
                    // in field 3.
                    var value = Read(obj.defense_team, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.defense_team = value;
                }
                else
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    reader.AppendExtensionData(obj);
                }
            if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// Writes three repeated fields: TeamInfo elements as nested MyTeamInfo messages in field
        /// 1, and spare_team_info and denied_team_info as integers in fields 2 and 3. The integer
        /// lists are written unpacked, with one header per element, so a spare list of [1, 2]
        /// becomes 0x10 0x01 0x10 0x02. A null or empty list writes nothing for its field.
        /// </summary>
        private static void Write(noblesse.Packet.FerociousBattlefieldStart.Req.TeamData obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(noblesse.Packet.FerociousBattlefieldStart.Req.TeamData)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldStart.Req.TeamData), obj.GetType());
            {
                // Each braced block has its own list variable, so the three sections can reuse the
                // names list and item without clashing.
                var list = obj.TeamInfo;
                if (list != null)
                    foreach (var item in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        // Each MyTeamInfo element is framed as its own sub-item, so the reader can
                        // separate consecutive elements by their length prefixes.
                        Write(item, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
            }
            {
                var list = obj.spare_team_info;
                if (list != null)
                    foreach (var item in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                    }
            }
            {
                var list = obj.denied_team_info;
                if (list != null)
                    foreach (var item in list)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                        global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                    }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes team data. Field 1 holds repeated nested MyTeamInfo messages, and fields 2 and 3
        /// hold repeated 32-bit integers, which are accepted in either packed or unpacked form.
        /// </summary>
        private static noblesse.Packet.FerociousBattlefieldStart.Req.TeamData Read(noblesse.Packet.FerociousBattlefieldStart.Req.TeamData obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req.TeamData(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var list = obj.TeamInfo;
                    if (list == null) list = new List<noblesse.Common.MyTeamInfo>();
                    // Consecutive field-1 entries are drained in one pass, just as the rank list
                    // is in the season rank reader.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A typed null gives every MyTeamInfo entry a freshly allocated object.
                        var item = Read((noblesse.Common.MyTeamInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                }
                else if (field == 2)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req.TeamData(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var list = obj.spare_team_info;
                    if (list == null) list = new List<int>();
                    // Both encodings of a repeated integer field are accepted: separate varint
                    // entries that each carry their own header, or one packed entry of wire type
                    // String that holds all the values back to back. For [1, 2] the packed form is
                    // 0x12 0x02 0x01 0x02 and the unpacked form is 0x10 0x01 0x10 0x02; both yield
                    // the same two values.
                    if (global::ProtoBuf.WireType.String != reader.WireType)
                    {
                        // In the unpacked case, TryReadFieldHeader consumes the next header only
                        // if it is field 2 again, so values stay grouped until a different field
                        // appears.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports true while bytes remain inside the packed entry, so
                        // the loop stops exactly at the entry's declared length; an empty packed
                        // entry adds no values.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                }
                else if (field == 3)
                {
                    // denied_team_info is read exactly like field 2, including both packed and
                    // unpacked input.
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req.TeamData(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var list = obj.denied_team_info;
                    if (list == null) list = new List<int>();
                    if (global::ProtoBuf.WireType.String != reader.WireType)
                    {
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            list.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                }
                else
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req.TeamData(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    reader.AppendExtensionData(obj);
                }
            if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldStart.Req.TeamData(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// Another field-less container: the exact-type check, followed only by any stored
        /// extension data.
        /// </summary>
        private static void Write(noblesse.Packet.FerociousBattlefieldTicket obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(noblesse.Packet.FerociousBattlefieldTicket)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldTicket), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// As with the other empty containers, every entry is unknown and is kept as extension
        /// data, and the result is never null.
        /// </summary>
        private static noblesse.Packet.FerociousBattlefieldTicket Read(noblesse.Packet.FerociousBattlefieldTicket obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldTicket(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                reader.AppendExtensionData(obj);
            }
            if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldTicket(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// total_ticket is always written as field 1, even when it is zero; a count of 5 encodes as
        /// 0x08 0x05.
        /// </summary>
        private static void Write(noblesse.Packet.FerociousBattlefieldTicket.Ack obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(noblesse.Packet.FerociousBattlefieldTicket.Ack)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldTicket.Ack), obj.GetType());
            var totalTicket = obj.total_ticket;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(totalTicket, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes the ticket acknowledgement. Field 1 is read as a varint into total_ticket, and
        /// any other number is kept as extension data.
        /// </summary>
        private static noblesse.Packet.FerociousBattlefieldTicket.Ack Read(noblesse.Packet.FerociousBattlefieldTicket.Ack obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldTicket.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.total_ticket = reader.ReadInt32();
                }
                else
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldTicket.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    reader.AppendExtensionData(obj);
                }
            if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldTicket.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// event_info is written as nested field 1 only when it is set. Its serializer is chosen by
        /// the static type of event_info.
        /// </summary>
        private static void Write(noblesse.Packet.FerociousBattlefieldTicket.Req obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(noblesse.Packet.FerociousBattlefieldTicket.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FerociousBattlefieldTicket.Req), obj.GetType());
            var eventInfo = obj.event_info;
            if (eventInfo != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(eventInfo, writer);
                Write(eventInfo, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static noblesse.Packet.FerociousBattlefieldTicket.Req Read(noblesse.Packet.FerociousBattlefieldTicket.Req obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldTicket.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Any event_info already on the object is passed in, so decoded values merge
                    // into it rather than replacing it.
                    var value = Read(obj.event_info, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.event_info = value;
                }
                else
                {
                    if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldTicket.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    reader.AppendExtensionData(obj);
                }
            if (obj == null) { var result = new noblesse.Packet.FerociousBattlefieldTicket.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// Field-less container: the type check, then extension data only.
        /// </summary>
        private static void Write(noblesse.Packet.FindAccountInfo obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(noblesse.Packet.FindAccountInfo)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FindAccountInfo), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Each entry of this empty message is preserved as extension data rather than discarded.
        /// </summary>
        private static noblesse.Packet.FindAccountInfo Read(noblesse.Packet.FindAccountInfo obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (obj == null) { var result = new noblesse.Packet.FindAccountInfo(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                reader.AppendExtensionData(obj);
            }
            if (obj == null) { var result = new noblesse.Packet.FindAccountInfo(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// Emits level, cash and money unconditionally, and nickname and leader_info only when they
        /// are non-null, in field order 1 to 5.
        /// </summary>
        private static void Write(noblesse.Packet.FindAccountInfo.Ack obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(noblesse.Packet.FindAccountInfo.Ack)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FindAccountInfo.Ack), obj.GetType());
            var level = obj.level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            var nickname = obj.nickname;
            // A null nickname omits field 2. An empty string is still written, as the header 0x12
            // followed by a zero length.
            if (nickname != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(nickname, writer); }
            var cash = obj.cash;
            // cash is a signed 32-bit varint. Like any negative Int32 in this encoding, a negative
            // value takes ten bytes on the wire.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(cash, writer);
            var money = obj.money;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            // money is an unsigned 64-bit varint, so large balances fit; for example, 5000000000
            // needs 33 bits and therefore five varint bytes.
            global::ProtoBuf.ProtoWriter.WriteUInt64(money, writer);
            var leaderInfo = obj.leader_info;
            if (leaderInfo != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(leaderInfo, writer);
                // leader_info goes to its own type's writer and is framed as length-delimited
                // field 5.
                Write(leaderInfo, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes the account info acknowledgement. Scalars overwrite existing values, a null
        /// string leaves nickname unchanged, and leader_info merges into any existing instance.
        /// </summary>
        private static noblesse.Packet.FindAccountInfo.Ack Read(noblesse.Packet.FindAccountInfo.Ack obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.level = reader.ReadInt32();
                }
                else if (field == 2)
                {
                    if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var value = reader.ReadString();
                    if (value != null) obj.nickname = value;
                }
                else if (field == 3)
                {
                    if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.cash = reader.ReadInt32();
                }
                else if (field == 4)
                {
                    if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    // Read back with the same unsigned 64-bit type that the writer uses, so the
                    // full range written for money round-trips.
                    obj.money = reader.ReadUInt64();
                }
                else if (field == 5)
                {
                    if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing leader_info is passed in, so a later field 5 merges into it.
                    var value = Read(obj.leader_info, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (value != null) obj.leader_info = value;
                }
                else
                {
                    if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    reader.AppendExtensionData(obj);
                }
            if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Ack(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// account_type is always written as varint field 1; user_token goes out as string field 2
        /// only when it is non-null.
        /// </summary>
        private static void Write(noblesse.Packet.FindAccountInfo.Req obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(noblesse.Packet.FindAccountInfo.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FindAccountInfo.Req), obj.GetType());
            var accountType = obj.account_type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(accountType, writer);
            var userToken = obj.user_token;
            if (userToken != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.ProtoWriter.WriteString(userToken, writer); }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Decodes the account lookup request, filling account_type and user_token and keeping
        /// unrecognised fields as extension data.
        /// </summary>
        private static noblesse.Packet.FindAccountInfo.Req Read(noblesse.Packet.FindAccountInfo.Req obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
                if (field == 1)
                {
                    if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    obj.account_type = reader.ReadInt32();
                }
                else if (field == 2)
                {
                    if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    var value = reader.ReadString();
                    // A null read leaves any token already on the object in place.
                    if (value != null) obj.user_token = value;
                }
                else
                {
                    if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
                    reader.AppendExtensionData(obj);
                }
            if (obj == null) { var result = new noblesse.Packet.FindAccountInfo.Req(); global::ProtoBuf.ProtoReader.NoteObject(result, reader); obj = result; }
            return obj;
        }
        /// <summary>
        /// Like the other container messages, this one has no fields of its own and writes only its
        /// extension data after the exact-type check.
        /// </summary>
        private static void Write(noblesse.Packet.FindFriendName obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(noblesse.Packet.FindFriendName)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.FindFriendName), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
    }
#pragma warning restore CS1591
