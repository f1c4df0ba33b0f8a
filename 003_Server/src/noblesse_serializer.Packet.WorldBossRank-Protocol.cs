/*
 * Converts world boss ranking reply packets to and from the protobuf wire format for a serializer
 * derived from protobuf-net's TypeModel. Reading an Ack loops over field headers and fills its
 * scalar fields. It collects each field-4 entry through the WorldBossUserRank reader, which passes
 * field 7 to the ItemInfo overload of Read. Each Read creates its object only when the first field
 * arrives, registering it with NoteObject, and creates one at the end if no field came. Unknown
 * field numbers are kept as extension data on read, and Write re-emits them after the known
 * fields.
 */
using System;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes an Ack from the current message; when obj is not null, fields read from the stream
    /// overwrite or add to that instance instead of a new one.
    /// </summary>
    private static noblesse.Packet.WorldBossRank.Ack Read(noblesse.Packet.WorldBossRank.Ack obj, ProtoBuf.ProtoReader source)
    {
        int field;
        // A header of zero marks the end of the current message or sub-item, which ends the loop.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The instance is registered with the reader before any field is set, so the
                    // reader tracks this exact object.
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    obj.user_world_boss_rank = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    obj.user_world_boss_score = source.ReadInt64();
                    break;
                case 3:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    obj.user_enter_count = source.ReadInt32();
                    break;
                case 4:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    // When rank_data already holds a list, decoded entries are appended to it
                    // rather than replacing it.
                    System.Collections.Generic.List<noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank> __tmp = obj.rank_data; if (__tmp == null) __tmp = new System.Collections.Generic.List<noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank>();
                    // The tag is saved so TryReadFieldHeader consumes only further field-4
                    // headers. For example, three consecutive field-4 entries are read in one
                    // pass, and a following field-2 header is left for the outer loop.
                    int __tag = source.FieldNumber;
                    // Each entry is length-delimited, so StartSubItem and EndSubItem bound the
                    // nested Read. Passing null makes that Read build a fresh entry for every
                    // element.
                    do { System.Collections.Generic.List<noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank> __oc = __tmp; ProtoBuf.SubItemToken __st_ = ProtoBuf.ProtoReader.StartSubItem(source); noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank __inst = Read((noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank)null, source); ProtoBuf.ProtoReader.EndSubItem(__st_, source); __oc.Add(__inst); } while (source.TryReadFieldHeader(__tag));
                    break;
                default:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    // Unrecognised fields are stored on the object so Write can send them back
                    // unchanged.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An input with no fields still yields a new, default-valued Ack rather than null.
        if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
        return obj;
    }
    /// <summary>
    /// Encodes one rank entry. Only the exact WorldBossUserRank type is accepted, and any subclass
    /// instance throws.
    /// </summary>
    private static void Write(noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank), obj.GetType());
        }
        int __fld_user_rank = obj.user_rank;
        // Integer fields 1, 2, 4, 5 and 6 are written even when zero, so a user_rank of 0 still
        // emits its header and a zero varint.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_user_rank, dest);

        int __fld_user_id = obj.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_user_id, dest);

        string __fld_nick_name = obj.nick_name;
        // A null nick_name is omitted entirely, while an empty string is still written as a
        // zero-length field.
        if (__fld_nick_name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__fld_nick_name, dest);
        }
        int __fld_user_level = obj.user_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_user_level, dest);

        long __fld_world_boss_score = obj.world_boss_score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(__fld_world_boss_score, dest);

        int __fld_enter_count = obj.enter_count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(__fld_enter_count, dest);

        noblesse.Common.ItemInfo __fld_leader_info = obj.leader_info;
        if (__fld_leader_info != null)
        {
            // The nested ItemInfo uses the length-delimited wire type, and StartSubItem reserves
            // room for the length that EndSubItem fills in.
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken __st_ = ProtoBuf.ProtoWriter.StartSubItem(__fld_leader_info, dest);
            Write(__fld_leader_info, dest);
            ProtoBuf.ProtoWriter.EndSubItem(__st_, dest);
        }
        int __fld_ferocious_battlefield_grade = obj.ferocious_battlefield_grade;
        // The grade is written only when non-zero. Reading into a fresh entry gives 0 either way,
        // but reading into an existing entry leaves its old grade untouched.
        if (__fld_ferocious_battlefield_grade != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__fld_ferocious_battlefield_grade, dest);
        }
        // Extension data follows all known fields, so unknown fields appear last in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Decodes one rank entry inside the length-delimited bounds set by the caller, following the
    /// same create-on-first-field pattern as the Ack reader.
    /// </summary>
    private static noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank Read(noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    obj.user_rank = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    obj.user_id = source.ReadInt32();
                    break;
                case 3:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    string __obj_nick_name_tmp = source.ReadString();
                    // A null result does not clear a nick_name already on the object.
                    if (__obj_nick_name_tmp != null) { obj.nick_name = __obj_nick_name_tmp; }
                    break;
                case 4:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    obj.user_level = source.ReadInt32();
                    break;
                case 5:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    obj.world_boss_score = source.ReadInt64();
                    break;
                case 6:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    obj.enter_count = source.ReadInt32();
                    break;
                case 7:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    // The existing leader_info is handed to the ItemInfo reader so nested fields
                    // merge into it. The result is assigned back only when it is not null.
                    noblesse.Common.ItemInfo __obj_leader_info_tmp = obj.leader_info; ProtoBuf.SubItemToken __objsub_leader_info__tmp = ProtoBuf.ProtoReader.StartSubItem(source); noblesse.Common.ItemInfo __obj_leader_info__tmp = Read(__obj_leader_info_tmp, source); ProtoBuf.ProtoReader.EndSubItem(__objsub_leader_info__tmp, source); noblesse.Common.ItemInfo __obj_leader_info__value = __obj_leader_info__tmp; if (__obj_leader_info__value != null) { obj.leader_info = __obj_leader_info__value; }
                    break;
                case 8:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    // A zero value on the wire still overwrites any earlier grade here, even
                    // though Write never emits zero.
                    obj.ferocious_battlefield_grade = source.ReadInt32();
                    break;
                default:
                    if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) { var __oc = new noblesse.Packet.WorldBossRank.Ack.WorldBossUserRank(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
        return obj;
    }
    /// <summary>
    /// Protocol has no known fields, so after the exact-type check only its stored extension data
    /// is written.
    /// </summary>
    private static void Write(noblesse.Protocol obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(noblesse.Protocol))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Protocol), obj.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Every field of a Protocol message falls to the default branch and is kept as extension data,
    /// so an input with no fields yields an empty instance.
    /// </summary>
    private static noblesse.Protocol Read(noblesse.Protocol obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                default:
                    if (obj == null) { var __oc = new noblesse.Protocol(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) { var __oc = new noblesse.Protocol(); ProtoBuf.ProtoReader.NoteObject(__oc, source); obj = __oc; }
        return obj;
    }

}
