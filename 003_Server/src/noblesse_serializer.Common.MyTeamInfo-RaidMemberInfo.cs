/*
 * Converts seven message types from noblesse.Common to and from the protocol buffers wire format
 * through protobuf-net's ProtoWriter and ProtoReader: Write overloads for all seven and Read
 * overloads for six of them. Each Write checks the exact runtime type and emits known fields in
 * ascending field-number order. It hands any nested message to the overload for that message's
 * type, wrapped in StartSubItem and EndSubItem, and ends by re-emitting unrecognized fields kept
 * on the instance. Each Read loops over field headers until the reader reports none left, creates
 * the instance when the first field arrives if none was passed in, and dispatches on the field
 * number. Unknown numbers go into extension data, so a later Write passes them through. The Write
 * and Read overloads for a type must agree on field numbers and wire types, and a nested Read
 * relies on its caller having opened the sub-item so that its header loop stops at the
 * sub-message's end.
 */
#nullable disable

using System;
using System.Collections.Generic;
using ProtoBuf;
using noblesse;
using static noblesse.Common;
public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes team_idx and leader_uid unconditionally, so a zero still costs a header and a value
    /// byte, then each hero_list element as its own field-3 varint; a null list writes nothing for
    /// field 3. Example: team_idx 2, leader_uid 9, hero_list [5, 7] encodes as 08 02 10 09 18 05 18
    /// 07. The instance must not be null, because GetType is called on it first.
    /// </summary>
    private static void Write(noblesse.Common.MyTeamInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        // An instance of a subclass of MyTeamInfo makes ThrowUnexpectedSubtype raise an exception,
        // rather than being written with only the fields known here.
        if (type != typeof(noblesse.Common.MyTeamInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.MyTeamInfo), type);
        }
        {
            int num = instance.team_idx;
            // Field 1 with Variant wire type gives the tag byte (1 << 3) | 0 = 0x08; under the
            // protocol's int32 rule, a negative team_idx is sign-extended to a 10-byte varint.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.leader_uid;
            // leader_uid uses tag 0x10 (field 2, wire type 0) and, like team_idx, is emitted even
            // when zero.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            List<int> list = instance.hero_list;
            if (list != null)
            {
                List<int>.Enumerator enumerator = list.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        int num = enumerator.Current;
                        // Elements go out unpacked, with a field-3 header (0x18) before every
                        // value; the Read overload below accepts this form as well as the packed
                        // one.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }

        }
        // Unknown fields captured by Read's default branch are written back after the known ones,
        // so a message that passes through this code keeps fields it does not understand.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges the fields of the current message into instance, or into a new MyTeamInfo when
    /// instance is null, and returns that object; a scalar field already set on a passed-in
    /// instance changes only when its number appears on the wire.
    /// </summary>
    private static noblesse.Common.MyTeamInfo Read(noblesse.Common.MyTeamInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
        // ends the loop; every positive field number is dispatched by the switch.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The object is created only once a field arrives, and NoteObject
                        // registers it with the reader immediately, before any of its fields are
                        // filled in.
                        if (instance == null)
                        {
                            instance = new noblesse.Common.MyTeamInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        // Each occurrence of field 1 overwrites team_idx, so when the number
                        // repeats the last value on the wire wins.
                        instance.team_idx = num;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.MyTeamInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        // Same last-wins assignment for leader_uid; if field 2 never appears, the
                        // value the instance already held is kept.
                        instance.leader_uid = num;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.MyTeamInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        List<int> list = instance.hero_list;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // The packed encoding arrives with wire type String: a length prefix
                        // followed by back-to-back varints, which are read until HasSubValue
                        // reports the length used up. Example: 1A 02 05 07 appends 5 and then 7 to
                        // the list.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            // EndSubItem closes the length-bounded region opened by StartSubItem,
                            // so the outer loop resumes right after the packed bytes; the break
                            // skips the unpacked path.
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            break;
                        }
                        // Unpacked form: the header already read covers the first value, and
                        // TryReadFieldHeader consumes the next header only if it is again field 3.
                        // A run such as 18 05 18 07 is gathered in one pass, and any other header
                        // is left for the outer loop.
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.MyTeamInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // A field number without a case is stored on the instance through
                        // IExtensible and later re-emitted by Write; the cast throws
                        // InvalidCastException if the type does not implement that interface.
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        break;
                    }
            }
        }
        // A message with no fields at all still yields a new, registered instance, so a caller
        // that passed null never gets null back.
        if (instance == null)
        {
            instance = new noblesse.Common.MyTeamInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes attack_skill elements as field 1 and defense_skill elements as field 2, each unpacked
    /// with one header per value. An empty list and a null list both contribute no bytes, so the
    /// wire cannot tell them apart. Example: attack [3] and defense [4, 4] encode as 08 03 10 04 10
    /// 04, with the duplicate kept.
    /// </summary>
    private static void Write(noblesse.Common.PlayerSkill instance, global::ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Common.PlayerSkill))
        {
            // Rejects subclasses in the same way as the MyTeamInfo overload.
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.PlayerSkill), type);
        }
        {
            List<int> list = instance.attack_skill;
            if (list != null)
            {
                List<int>.Enumerator enumerator = list.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        int num = enumerator.Current;
                        // Every attack skill gets its own tag 0x08 before its varint, so n skills
                        // cost n header bytes on top of their values.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }

        }
        {
            List<int> list = instance.defense_skill;
            if (list != null)
            {
                List<int>.Enumerator enumerator = list.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        int num = enumerator.Current;
                        // Defense skills follow all attack skills, with tag 0x10 before each
                        // value.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }

        }
        // Any extension data is appended after both lists.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Both list fields accept packed and unpacked input, and values are appended. Merging into an
    /// instance whose lists already hold skills therefore adds to them rather than replacing them,
    /// and duplicates are kept.
    /// </summary>
    private static noblesse.Common.PlayerSkill Read(noblesse.Common.PlayerSkill instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The loop ends when the reader returns 0 at the end of this message or of the enclosing
        // sub-item.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PlayerSkill();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        List<int> list = instance.attack_skill;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // Packed field 1 arrives as tag 0x0A (field 1, wire type 2) followed by a
                        // byte length; each varint inside it is one skill.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            break;
                        }
                        // Unpacked run: the loop continues while the next header is again field 1.
                        // An interleaved field-2 header ends the run, and a later field-1 run
                        // appends to the same list obtained from attack_skill.
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PlayerSkill();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        List<int> list = instance.defense_skill;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // Packed field 2 arrives as tag 0x12 and is handled the same way as field
                        // 1.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            break;
                        }
                        // The header for the first defense value was already consumed by the outer
                        // loop, so do-while reads that value before checking for more field-2
                        // headers.
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PlayerSkill();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Numbers other than 1 and 2 are kept as extension data rather than
                        // discarded.
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        break;
                    }
            }
        }
        // With no fields on the wire, an empty PlayerSkill is still created and returned.
        if (instance == null)
        {
            instance = new noblesse.Common.PlayerSkill();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes index as field 1 and level as field 2, both always emitted. For example, index 4 and
    /// level 10 encode as 08 04 10 0A, and zeroes are still sent as 08 00 10 00.
    /// </summary>
    private static void Write(noblesse.Common.PlayerskillInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Common.PlayerskillInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.PlayerskillInfo), type);
        }
        {
            int num = instance.index;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.level;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        // Extension data follows the two known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Plain scalar merge: each header overwrites its field with last-wins semantics, and unknown
    /// numbers fall through to extension data.
    /// </summary>
    private static noblesse.Common.PlayerskillInfo Read(noblesse.Common.PlayerskillInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PlayerskillInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // ReadInt32 also accepts the 10-byte sign-extended varint that a negative
                        // index produces.
                        int num = source.ReadInt32();
                        instance.index = num;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PlayerskillInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.level = num;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PlayerskillInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        break;
                    }
            }
        }
        // Guarantees a non-null result even for a zero-length message.
        if (instance == null)
        {
            instance = new noblesse.Common.PlayerskillInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Fields go out in number order: three int varints, the nested wave_info as field 4,
    /// last_tower_id as field 5, then memo and guild_name as length-delimited strings 6 and 7. Null
    /// references are omitted, while int fields are written even when zero.
    /// </summary>
    private static void Write(noblesse.Common.Profile instance, global::ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Common.Profile))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.Profile), type);
        }
        {
            int num = instance.last_stage_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.pvp_win;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.pvp_lose;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            noblesse.Common.WaveInfo value = instance.wave_info;
            // A null wave_info omits field 4 entirely instead of writing an empty nested message.
            if (value != null)
            {
                // The nested message is length-delimited (tag 0x22). StartSubItem opens the
                // region, the WaveInfo overload writes the body, and EndSubItem completes the
                // length prefix once the body size is known.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }

        }
        {
            int num = instance.last_tower_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            // last_tower_id (tag 0x28) is written after the nested message because fields are
            // emitted in number order.
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            string message = instance.memo;
            if (message != null)
            {
                // Strings are written as UTF-8 after a length prefix. Example: memo "hi" encodes
                // as 32 02 68 69, and an empty memo gives 32 00; only null is skipped.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(message, dest);
            }

        }
        {
            string message = instance.guild_name;
            if (message != null)
            {
                // guild_name uses tag 0x3A and follows the same null rule as memo.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(message, dest);
            }

        }
        // Extension data comes after guild_name.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges a Profile message field by field; the nested field 4 merges into the existing
    /// wave_info rather than always creating a new object.
    /// </summary>
    private static noblesse.Common.Profile Read(noblesse.Common.Profile instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.Profile();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.last_stage_id = num;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.Profile();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.pvp_win = num;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.Profile();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.pvp_lose = num;
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.Profile();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The current wave_info, which may be null, is handed to the WaveInfo
                        // Read, so repeated field-4 occurrences merge into one object, following
                        // protocol buffers' rule for embedded messages.
                        noblesse.Common.WaveInfo waveInfo = instance.wave_info;
                        // StartSubItem reads the length prefix and bounds the reader, so the
                        // nested header loop stops at the end of the sub-message instead of
                        // consuming Profile's remaining fields.
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        noblesse.Common.WaveInfo waveInfo2 = Read(waveInfo, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        // wave_info is replaced only when the nested Read returns an object, so a
                        // null result leaves the previous value in place.
                        if (waveInfo2 != null)
                        {
                            instance.wave_info = waveInfo2;
                        }

                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.Profile();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.last_tower_id = num;
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.Profile();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // memo is assigned only when ReadString returns non-null; if field 6
                        // repeats, the last value is kept.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.memo = text;
                        }

                        break;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.Profile();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // guild_name follows the same rule as memo, under field 7.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.guild_name = text;
                        }

                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.Profile();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Unmatched numbers, including any above 7, are kept as extension data.
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        break;
                    }
            }
        }
        if (instance == null)
        {
            instance = new noblesse.Common.Profile();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Unlike the types above, this overload skips rank, level, win_cnt, lose_cnt and
    /// ferocious_battlefield_grade when they are zero and win_flag when it is false; user_id and
    /// pvp_point are always written. Example: rank 0, user_id 12, pvp_point 300 and all else
    /// default encodes as 10 0C 28 AC 02, since 300 becomes the varint AC 02.
    /// </summary>
    private static void Write(noblesse.Common.PVPListInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Common.PVPListInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.PVPListInfo), type);
        }
        {
            int num = instance.rank;
            // A rank of 0 is omitted, so a reader keeps whatever rank its target instance already
            // held; that is zero only if the instance starts that way.
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

        }
        {
            int num = instance.user_id;
            // user_id is always written, so even a zero id shows up on the wire as 10 00.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            string message = instance.nick_name;
            if (message != null)
            {
                // A null nick_name omits field 3, and an empty one writes tag 0x1A with length 0.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(message, dest);
            }

        }
        {
            int num = instance.level;
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

        }
        {
            int num = instance.pvp_point;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            noblesse.Common.ItemInfo value = instance.leader_info;
            // leader_info is nested as field 6 (tag 0x32) through the ItemInfo overload, wrapped
            // in a sub-item so its length prefix covers exactly that body.
            if (value != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }

        }
        {
            // A bool is sent only when true, as varint 1 under tag 0x38, so false and absent look
            // the same on the wire.
            bool flag = instance.win_flag;
            if (flag)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
            }

        }
        {
            int num = instance.win_cnt;
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

        }
        {
            int num = instance.lose_cnt;
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

        }
        {
            // Field 10 still fits a one-byte tag, 0x50, because field numbers up to 15 need only
            // one tag byte.
            int num = instance.ferocious_battlefield_grade;
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

        }
        // Extension data follows field 10.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Accepts fields in any order, whether or not the writer skipped default values; a field that
    /// is absent leaves the instance's current value unchanged.
    /// </summary>
    private static noblesse.Common.PVPListInfo Read(noblesse.Common.PVPListInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.rank = num;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.user_id = num;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.nick_name = text;
                        }

                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.level = num;
                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.pvp_point = num;
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Same merge pattern as Profile.wave_info, using the ItemInfo overload:
                        // the existing leader_info is passed in and is replaced only by a non-null
                        // result.
                        noblesse.Common.ItemInfo itemInfo = instance.leader_info;
                        global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        noblesse.Common.ItemInfo itemInfo2 = Read(itemInfo, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        if (itemInfo2 != null)
                        {
                            instance.leader_info = itemInfo2;
                        }

                        break;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // win_flag is decoded from a varint with ReadBoolean and overwritten each
                        // time field 7 appears.
                        bool flag = source.ReadBoolean();
                        instance.win_flag = flag;
                        break;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.win_cnt = num;
                        break;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.lose_cnt = num;
                        break;
                    }
                case 10:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 10 is handled like the other int fields, and its value is assigned
                        // even when it is zero.
                        int num = source.ReadInt32();
                        instance.ferocious_battlefield_grade = num;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.PVPListInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        break;
                    }
            }
        }
        // A zero-length PVPListInfo message still produces an instance.
        if (instance == null)
        {
            instance = new noblesse.Common.PVPListInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Field numbers run from 1 to 4 and then 6 to 9, and no field 5 is written. total_damage is a
    /// 64-bit varint, so totals beyond the int range are kept. member_cnt is the only field skipped
    /// when zero.
    /// </summary>
    private static void Write(noblesse.Common.RaidGuildInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Common.RaidGuildInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.RaidGuildInfo), type);
        }
        {
            int num = instance.guild_uid;
            // guild_uid uses tag 0x08 and is written even when zero.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            string message = instance.guild_name;
            if (message != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(message, dest);
            }

        }
        {
            int num = instance.symbol_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.mark_id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.rank;
            // rank is written under field 6 (tag 0x30), directly after mark_id's field 4.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            // Example: total_damage 5000000000 exceeds int.MaxValue and encodes as tag 0x38
            // followed by a five-byte varint.
            long num = instance.total_damage;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        {
            int num = instance.exp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.member_cnt;
            // When member_cnt is zero, field 9 is omitted, and a reader keeps its existing
            // member_cnt.
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

        }
        // Extension data, including any field 5 captured earlier by Read, is written after field
        // 9.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the RaidGuildInfo fields; field 7 is read with ReadInt64 to match the writer, because
    /// large totals would not fit an int.
    /// </summary>
    private static noblesse.Common.RaidGuildInfo Read(noblesse.Common.RaidGuildInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.RaidGuildInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.guild_uid = num;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.RaidGuildInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // guild_name is assigned only when ReadString returns non-null.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.guild_name = text;
                        }

                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.RaidGuildInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.symbol_id = num;
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.RaidGuildInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.mark_id = num;
                        break;
                    }
                // Case 6 follows case 4 directly, so a field 5 from any writer lands in the
                // default branch and is kept as extension data.
                case 6:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.RaidGuildInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.rank = num;
                        break;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.RaidGuildInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // A total written as a 64-bit varint comes back as a long with no
                        // truncation.
                        long num = source.ReadInt64();
                        instance.total_damage = num;
                        break;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.RaidGuildInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.exp = num;
                        break;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.RaidGuildInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        int num = source.ReadInt32();
                        instance.member_cnt = num;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new noblesse.Common.RaidGuildInfo();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        break;
                    }
            }
        }
        // An empty message still returns a new RaidGuildInfo.
        if (instance == null)
        {
            instance = new noblesse.Common.RaidGuildInfo();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Mixes always-written fields (member_uid, total_damage, level) with fields skipped at zero
    /// (raid_cnt, rank, ferocious_battlefield_grade) and two nested messages: raid_team as field 3
    /// through the TeamInfo overload and raid_hero as field 6 through the ItemInfo overload.
    /// Example: member_uid 1, nick_name "A", level 5, everything else default or null encodes as 08
    /// 01 12 01 41 28 00 38 05.
    /// </summary>
    private static void Write(noblesse.Common.RaidMemberInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        Type type = instance.GetType();
        if (type != typeof(noblesse.Common.RaidMemberInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.RaidMemberInfo), type);
        }
        {
            int num = instance.member_uid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            string message = instance.nick_name;
            if (message != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(message, dest);
            }

        }
        {
            // raid_team is written between StartSubItem and EndSubItem, so its length prefix
            // covers exactly the TeamInfo body; a null raid_team omits field 3 entirely rather
            // than writing an empty message.
            noblesse.Common.TeamInfo value = instance.raid_team;
            if (value != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }

        }
        {
            int num = instance.raid_cnt;
            // raid_cnt is omitted at zero, while total_damage below it is always written, even as
            // 28 00.
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

        }
        {
            long num = instance.total_damage;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            // total_damage is a long written with WriteInt64, so it keeps values above
            // int.MaxValue, as in RaidGuildInfo.
            global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        {
            noblesse.Common.ItemInfo value = instance.raid_hero;
            // raid_hero is nested under tag 0x32 and omitted when null.
            if (value != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
            }

        }
        {
            int num = instance.level;
            // level is always written under tag 0x38, including zero.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        {
            int num = instance.rank;
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

        }
        {
            int num = instance.ferocious_battlefield_grade;
            // ferocious_battlefield_grade is omitted at zero, like rank above it, under field 9
            // (tag 0x48).
            if (num != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }

        }
        // Extension data comes last, after field 9, so pass-through fields follow the known ones
        // whatever their numbers are.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
