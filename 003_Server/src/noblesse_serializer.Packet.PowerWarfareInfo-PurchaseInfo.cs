/*
 * Converts power-warfare, profile-memo and purchase packet messages to and from the protobuf wire
 * format with a ProtoWriter or ProtoReader, one Write and one Read overload per message type,
 * chosen by the static type of the argument. Each Write first rejects any runtime subtype, then
 * emits the known fields in field-number order, and finishes by appending the extension data held
 * on the object. Each Read loops over field headers until the current message or sub-item ends,
 * creates the target object when the first field arrives, and keeps unknown field numbers as
 * extension data. Nested messages and repeated message fields are framed with StartSubItem and
 * EndSubItem around a recursive call to the matching overload, so a Write call and its Read call
 * must use the same field numbers and wire types.
 */
using System.Collections.Generic;
using noblesse;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Decodes a zone report: fields 1 and 5 are read as Int32, and the three scores in fields 2 to
    /// 4 as Int64. A non-null instance is filled in place, which lets a caller merge a second
    /// message into an existing object. A null instance is created only when the first field is
    /// seen.
    /// </summary>
    private static noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport Read(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport instance, ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns zero or less at the end of the message or the enclosing
        // sub-item, and that ends the loop. The null check is repeated in every case because any
        // field number, including an unknown one, may be the first to arrive.
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1: if (instance == null) { instance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport(); ProtoReader.NoteObject(instance, source); } instance.zone_number = source.ReadInt32();
            continue;
            case 2: if (instance == null) { instance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport(); ProtoReader.NoteObject(instance, source); } instance.noblesse_score = source.ReadInt64();
            continue;
            case 3: if (instance == null) { instance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport(); ProtoReader.NoteObject(instance, source); } instance.werewolf_score = source.ReadInt64();
            continue;
            case 4: if (instance == null) { instance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport(); ProtoReader.NoteObject(instance, source); } instance.union_score = source.ReadInt64();
            continue;
            case 5: if (instance == null) { instance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport(); ProtoReader.NoteObject(instance, source); } instance.first_attack_uid = source.ReadInt32();
            continue;
            // Field numbers this overload does not know are stored on the instance as extension
            // data, not skipped, so they survive decoding.
            default: if (instance == null) { instance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        // A message with no fields still yields a fresh default object, so a call with a null
        // instance never returns null.
        if (instance == null) { instance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// The outer PowerWarfareRank message declares no fields of its own, so writing it only
    /// re-emits any extension data it carries.
    /// </summary>
    private static void Write(noblesse.Packet.PowerWarfareRank value, ProtoWriter dest)
    {
        // The exact-type check turns away a derived object, because only the members of this exact
        // type would reach the stream and the rest would be lost without notice.
        if (value.GetType() != typeof(noblesse.Packet.PowerWarfareRank)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareRank), value.GetType());
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Every field number falls to the default branch, so all of the incoming content becomes
    /// extension data on the returned object.
    /// </summary>
    private static noblesse.Packet.PowerWarfareRank Read(noblesse.Packet.PowerWarfareRank instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            default: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// The rank and score in fields 1 and 2 are written even when they are zero, so the receiver
    /// always sees both. The zone-rank list is a repeated, unpacked message field: each element
    /// gets its own field-3 header and its own length-delimited body. A null list and an empty list
    /// both write nothing for field 3.
    /// </summary>
    private static void Write(noblesse.Packet.PowerWarfareRank.Ack value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.PowerWarfareRank.Ack)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareRank.Ack), value.GetType());
        int userRank = value.user_power_warfare_rank;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(userRank, dest);
        int userScore = value.user_power_warfare_score;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(userScore, dest);
        List<noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank> zoneRanks = value.power_warfare_rank;
        if (zoneRanks != null)
        {
            List<noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank> list = zoneRanks;
            foreach (var item in list)
            {
                noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank zoneRank = item;
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                // StartSubItem opens a length-delimited frame that EndSubItem closes with the
                // body's byte length. For an element whose body takes 12 bytes, the stream holds
                // the header byte (3 << 3) | 2 = 26, then the length 12, then the 12 body bytes.
                var token = ProtoWriter.StartSubItem(zoneRank, dest);
                // Overload resolution on the static type PowerWarfareZoneRank sends this call to
                // the zone-rank Write further down, not back into this method.
                Write(zoneRank, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes the rank reply: fields 1 and 2 are Int32 values, and field 3 holds zone-rank
    /// sub-messages that are read one at a time.
    /// </summary>
    private static noblesse.Packet.PowerWarfareRank.Ack Read(noblesse.Packet.PowerWarfareRank.Ack instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack(); ProtoReader.NoteObject(instance, source); } instance.user_power_warfare_rank = source.ReadInt32();
            continue;
            case 2: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack(); ProtoReader.NoteObject(instance, source); } instance.user_power_warfare_score = source.ReadInt32();
            continue;
            case 3: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack(); ProtoReader.NoteObject(instance, source); }
                {
                    List<noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank> list = instance.power_warfare_rank;
                    if (list == null)
                        list = new List<noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank>();
                    // The do-while reads one sub-message per pass. TryReadFieldHeader consumes the
                    // next header only when it carries the same field number, so a run of adjacent
                    // field-3 entries is read in a single visit to case 3. Any other field number
                    // ends the run, and a later field-3 run comes back through this case.
                    do
                    {
                        var token = ProtoReader.StartSubItem(source);
                        // Passing null makes the zone-rank Read build a new element for each
                        // entry, rather than merging every entry into one shared object.
                        noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank item = Read((noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank)null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while (source.TryReadFieldHeader(field));
                }
            continue;
            default: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// Fields 1, 2, 4 and 5 are always written. The nick name (3) and the leader item (6) are
    /// written only when non-null, and the grade (7) only when it is non-zero.
    /// </summary>
    private static void Write(noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank), value.GetType());
        int userRank = value.user_rank;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(userRank, dest);
        int userId = value.user_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(userId, dest);
        string nickName = value.nick_name;
        if (nickName != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(nickName, dest);
        }
        int userLevel = value.user_level;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(userLevel, dest);
        int score = value.power_warfare_score;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(score, dest);
        noblesse.Common.ItemInfo leaderInfo = value.leader_info;
        if (leaderInfo != null)
        {
            // The leader item is a nested message, so it is framed as a sub-item and encoded by
            // the ItemInfo overload of Write.
            noblesse.Common.ItemInfo field = leaderInfo;
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            var token = ProtoWriter.StartSubItem(field, dest);
            Write(field, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        int grade = value.ferocious_battlefield_grade;
        // A grade of 0 is left out of the stream. On decoding, field 7 is then absent and Read
        // leaves ferocious_battlefield_grade at whatever value the object already held.
        if (grade != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(grade, dest);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Decodes one zone-rank entry. Fields 1, 2, 4, 5 and 7 are Int32 values, field 3 is a string,
    /// and field 6 is a nested ItemInfo message.
    /// </summary>
    private static noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank Read(noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank(); ProtoReader.NoteObject(instance, source); } instance.user_rank = source.ReadInt32();
            continue;
            case 2: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank(); ProtoReader.NoteObject(instance, source); } instance.user_id = source.ReadInt32();
            continue;
            // The nick name is assigned only when ReadString returns a non-null string, so a null
            // result leaves the current value in place.
            case 3: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank(); ProtoReader.NoteObject(instance, source); } string nickName = source.ReadString(); if (nickName != null)
                    instance.nick_name = nickName;
            continue;
            case 4: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank(); ProtoReader.NoteObject(instance, source); } instance.user_level = source.ReadInt32();
            continue;
            case 5: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank(); ProtoReader.NoteObject(instance, source); } instance.power_warfare_score = source.ReadInt32();
            continue;
            // The object's current leader_info, which may be null, is passed as the instance for
            // the ItemInfo reader to fill. If field 6 appears twice, the second reading starts
            // from what the first produced. The result is stored back only when it is non-null.
            case 6: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank(); ProtoReader.NoteObject(instance, source); } {
                    noblesse.Common.ItemInfo leaderInfo = instance.leader_info;
                    var token = ProtoReader.StartSubItem(source);
                    var readInfo = Read(leaderInfo, source);
                    ProtoReader.EndSubItem(token, source);
                    noblesse.Common.ItemInfo value = readInfo;
                    if (value != null)
                        instance.leader_info = value;
                }
            continue;
            case 7: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank(); ProtoReader.NoteObject(instance, source); } instance.ferocious_battlefield_grade = source.ReadInt32();
            continue;
            default: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Ack.PowerWarfareZoneRank(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// The request carries only the rank type, which is always written as field 1, zero included.
    /// </summary>
    private static void Write(noblesse.Packet.PowerWarfareRank.Req value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.PowerWarfareRank.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareRank.Req), value.GetType());
        int rankType = value.rank_type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(rankType, dest);
        ProtoWriter.AppendExtensionData(value, dest);
    }
    private static noblesse.Packet.PowerWarfareRank.Req Read(noblesse.Packet.PowerWarfareRank.Req instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Req(); ProtoReader.NoteObject(instance, source); } instance.rank_type = source.ReadInt32();
            continue;
            default: if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Req(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.PowerWarfareRank.Req(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// Like the outer rank message, the zone-info wrapper has no fields of its own; only extension
    /// data is written.
    /// </summary>
    private static void Write(noblesse.Packet.PowerWarfareZoneInfo value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.PowerWarfareZoneInfo)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareZoneInfo), value.GetType());
        ProtoWriter.AppendExtensionData(value, dest);
    }
    private static noblesse.Packet.PowerWarfareZoneInfo Read(noblesse.Packet.PowerWarfareZoneInfo instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            default: if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// Writes the zone-info reply with all five fields unconditionally. The user's own score (1)
    /// and the attack uid (5) are Int32 varints, and the three side scores (2 to 4) are Int64
    /// varints. A varint takes as many bytes as its value needs: 300 becomes the two bytes 0xAC
    /// 0x02.
    /// </summary>
    private static void Write(noblesse.Packet.PowerWarfareZoneInfo.Ack value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.PowerWarfareZoneInfo.Ack)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareZoneInfo.Ack), value.GetType());
        int userZoneScore = value.user_zone_score;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(userZoneScore, dest);
        long noblesseZoneScore = value.noblesse_zone_score;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(noblesseZoneScore, dest);
        long werewolfZoneScore = value.werewolf_zone_score;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(werewolfZoneScore, dest);
        long unionZoneScore = value.union_zone_score;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt64(unionZoneScore, dest);
        int firstAttackUid = value.first_attack_uid;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(firstAttackUid, dest);
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Mirrors the Write above: field numbers and integer widths must match it, or a value would be
    /// read into the wrong member or at the wrong width.
    /// </summary>
    private static noblesse.Packet.PowerWarfareZoneInfo.Ack Read(noblesse.Packet.PowerWarfareZoneInfo.Ack instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1: if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Ack(); ProtoReader.NoteObject(instance, source); } instance.user_zone_score = source.ReadInt32();
            continue;
            case 2: if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Ack(); ProtoReader.NoteObject(instance, source); } instance.noblesse_zone_score = source.ReadInt64();
            continue;
            case 3: if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Ack(); ProtoReader.NoteObject(instance, source); } instance.werewolf_zone_score = source.ReadInt64();
            continue;
            case 4: if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Ack(); ProtoReader.NoteObject(instance, source); } instance.union_zone_score = source.ReadInt64();
            continue;
            case 5: if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Ack(); ProtoReader.NoteObject(instance, source); } instance.first_attack_uid = source.ReadInt32();
            continue;
            default: if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Ack(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Ack(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// The request carries only the zone number, always written as field 1.
    /// </summary>
    private static void Write(noblesse.Packet.PowerWarfareZoneInfo.Req value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.PowerWarfareZoneInfo.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareZoneInfo.Req), value.GetType());
        int zoneNumber = value.zone_number;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(zoneNumber, dest);
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// A request with no fields returns a new Req whose zone_number keeps its default.
    /// </summary>
    private static noblesse.Packet.PowerWarfareZoneInfo.Req Read(noblesse.Packet.PowerWarfareZoneInfo.Req instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1: if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Req(); ProtoReader.NoteObject(instance, source); } instance.zone_number = source.ReadInt32();
            continue;
            default: if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Req(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.PowerWarfareZoneInfo.Req(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// The memo wrapper has no fields of its own, so only its extension data is written.
    /// </summary>
    private static void Write(noblesse.Packet.ProfileMemo value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.ProfileMemo)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.ProfileMemo), value.GetType());
        ProtoWriter.AppendExtensionData(value, dest);
    }
    private static noblesse.Packet.ProfileMemo Read(noblesse.Packet.ProfileMemo instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            default: if (instance == null) { instance = new noblesse.Packet.ProfileMemo(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.ProfileMemo(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// A null memo is left out entirely. An empty memo is still written, as field 1 with length 0,
    /// so the receiver can tell an empty memo from an absent one.
    /// </summary>
    private static void Write(noblesse.Packet.ProfileMemo.Req value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.ProfileMemo.Req)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.ProfileMemo.Req), value.GetType());
        string memo = value.memo;
        if (memo != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(memo, dest);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    private static noblesse.Packet.ProfileMemo.Req Read(noblesse.Packet.ProfileMemo.Req instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            // The memo is assigned only when ReadString returns a non-null string.
            case 1: if (instance == null) { instance = new noblesse.Packet.ProfileMemo.Req(); ProtoReader.NoteObject(instance, source); } string memo = source.ReadString(); if (memo != null)
                    instance.memo = memo;
            continue;
            default: if (instance == null) { instance = new noblesse.Packet.ProfileMemo.Req(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.ProfileMemo.Req(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// The purchase-info wrapper declares no fields, so only extension data is written.
    /// </summary>
    private static void Write(noblesse.Packet.PurchaseInfo value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.PurchaseInfo)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseInfo), value.GetType());
        ProtoWriter.AppendExtensionData(value, dest);
    }
    /// <summary>
    /// Every incoming field lands in extension data, and an empty message still returns a new
    /// object.
    /// </summary>
    private static noblesse.Packet.PurchaseInfo Read(noblesse.Packet.PurchaseInfo instance, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            default: if (instance == null) { instance = new noblesse.Packet.PurchaseInfo(); ProtoReader.NoteObject(instance, source); } source.AppendExtensionData(instance);
            continue;
        }
        if (instance == null) { instance = new noblesse.Packet.PurchaseInfo(); ProtoReader.NoteObject(instance, source); } return instance;
    }
    /// <summary>
    /// The purchase list is written as repeated field 1, one length-delimited sub-message per
    /// element, framed the same way as the zone-rank list above. A null or empty list adds nothing
    /// before the extension data.
    /// </summary>
    private static void Write(noblesse.Packet.PurchaseInfo.Ack value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(noblesse.Packet.PurchaseInfo.Ack)) ThrowUnexpectedSubtype(typeof(noblesse.Packet.PurchaseInfo.Ack), value.GetType());
        List<noblesse.Packet.PurchaseInfo.Ack.InfoPurchase> purchases = value.purchase_list;
        if (purchases != null)
        {
            List<noblesse.Packet.PurchaseInfo.Ack.InfoPurchase> list = purchases;
            foreach (var item in list)
            {
                noblesse.Packet.PurchaseInfo.Ack.InfoPurchase purchase = item;
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                var token = ProtoWriter.StartSubItem(purchase, dest);
                // The InfoPurchase overload of Write encodes each element inside the frame opened
                // just before it.
                Write(purchase, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
}
