/*
 * Converts the message objects UseGoods, WaveInfo, WorldBossDungeonData and Define, and several
 * enums nested in Define, to and from protocol-buffer wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Each type has a Write overload that emits its fields in ascending
 * field-number order and a Read overload that loops over incoming field headers and fills an
 * object, creating it on the first field when the caller passed null. Fields with numbers Read
 * does not handle are stored on the object as extension data, and Write appends that data after
 * the known fields, so unknown content survives a read-then-write round trip. The enum overloads
 * translate between enum members and fixed integer wire values and pass any value outside their
 * listed set to the library's enum-exception helpers. The methods are private static overloads
 * chosen by parameter type; the shown code keeps no shared state and works only through the writer
 * or reader it is given.
 */
using System;
using noblesse;
using static noblesse.Common;

#pragma warning disable CS1591, CS0612, CS3021
public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Emits goods_id as field 1 and goods_value as field 2, both as varints, then any stored
    /// extension data. Both fields are written unconditionally, even when zero, so an object with
    /// both values zero still produces four bytes: 08 00 10 00. Each key byte is the field number
    /// shifted left three bits, ORed with wire type 0 for Variant. obj must not be null, because
    /// the first statement calls GetType on it.
    /// </summary>
    private static void Write(global::noblesse.Common.UseGoods obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact UseGoods type is accepted; an instance of any subclass is handed to
        // ThrowUnexpectedSubtype before anything is written.
        if (((Object)obj).GetType() != typeof(global::noblesse.Common.UseGoods)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.UseGoods), ((Object)obj).GetType());
        { int tmp3 = (int)obj.goods_id;
        // For goods_id = 300 this step writes key 08 and then the varint AC 02. 300 in binary is
        // 100101100; the low seven bits 0101100 become 0x2C, which is ORed with the continuation
        // bit to give 0xAC, and the remaining bits give 0x02. A negative int32 is sign-extended to
        // 64 bits under protobuf rules and takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, writer); }
        { ulong tmp5 = (ulong)obj.goods_value;
        // goods_value is unsigned 64-bit, so its whole range is encoded with no sign handling; a
        // value of 2^63 or more needs the full ten varint bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(tmp5, writer); }
        // Runs after the known fields, so on the wire any unknown fields that Read captured into
        // this object come after fields 1 and 2.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// When obj is non-null, that same instance is updated and returned, so passing an existing
    /// object merges the stream into it; fields missing from the stream keep their previous values.
    /// When obj is null, a new instance is created on demand.
    /// </summary>
    private static global::noblesse.Common.UseGoods Read(global::noblesse.Common.UseGoods obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        // ReadFieldHeader returns the next field number and returns zero at the end of the current
        // message, which ends the loop.
        while ((tmp = reader.ReadFieldHeader()) > 0)
        switch (tmp)
        {
            case 1:
                // The instance is created lazily, on the first field seen, and registered with the
                // reader through NoteObject right after creation and before any member is
                // assigned.
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.UseGoods(), reader);
                // Plain assignment means that if field 1 appears several times in the stream, the
                // last occurrence wins.
                obj.goods_id = (int)reader.ReadInt32();
                break;
            case 2:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.UseGoods(), reader);
                // ReadUInt64 matches the unsigned encoding used in Write, so values above
                // long.MaxValue come back unchanged.
                obj.goods_value = (ulong)reader.ReadUInt64();
                break;
            default:
                // Any field number other than 1 or 2 is kept as extension data rather than
                // discarded, which allows Write to emit it again.
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.UseGoods(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        // Covers an empty message, where the loop never ran: a fresh instance is still created, so
        // a null obj never comes back as null.
        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.UseGoods(), reader);
        return obj;
    }

    /// <summary>
    /// Writes wave_score as field 1 and wave_stage as field 2, both as int32 varints, then any
    /// extension data. For example, score 1500 and stage 3 give 08 DC 0B 10 03, because 1500 splits
    /// into the low seven bits 0x5C, which gets the continuation bit to become 0xDC, and the
    /// remainder 0x0B.
    /// </summary>
    private static void Write(global::noblesse.Common.WaveInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Same exact-type rule as for UseGoods: a subclass instance is rejected through
        // ThrowUnexpectedSubtype.
        if (((Object)obj).GetType() != typeof(global::noblesse.Common.WaveInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.WaveInfo), ((Object)obj).GetType());
        { int tmp53 = (int)obj.wave_score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp53, writer); }
        { int tmp55 = (int)obj.wave_stage;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp55, writer); }
        // Re-emits unknown fields that were captured when this instance was read, placing them
        // after fields 1 and 2.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Follows the same loop-and-merge pattern as UseGoods: a non-null obj is updated in place, and
    /// a null obj is replaced by a new instance on the first field.
    /// </summary>
    private static global::noblesse.Common.WaveInfo Read(global::noblesse.Common.WaveInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        // The loop ends when ReadFieldHeader returns zero at the message end.
        while ((tmp = reader.ReadFieldHeader()) > 0)
        switch (tmp)
        {
            case 1:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WaveInfo(), reader);
                // A repeated field 1 overwrites the earlier value, so the last wave_score in the
                // stream is kept.
                obj.wave_score = (int)reader.ReadInt32();
                break;
            case 2:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WaveInfo(), reader);
                // wave_stage works the same way, with the last occurrence of field 2 winning.
                obj.wave_stage = (int)reader.ReadInt32();
                break;
            default:
                // Any unrecognized field number is stored as extension data for later re-emission
                // by Write.
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WaveInfo(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        // Ensures that an empty WaveInfo message still yields an instance rather than null.
        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WaveInfo(), reader);
        return obj;
    }

    /// <summary>
    /// Writes five fields in order: dungeon_uid as 1, clear as 2, hp as 3, level as 4 and
    /// first_clear_uid as 5, then extension data. All of them except hp use varints, and every
    /// field is written even when it holds its default value.
    /// </summary>
    private static void Write(global::noblesse.Common.WorldBossDungeonData obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The exact WorldBossDungeonData type is required; a subclass instance goes to
        // ThrowUnexpectedSubtype.
        if (((Object)obj).GetType() != typeof(global::noblesse.Common.WorldBossDungeonData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Common.WorldBossDungeonData), ((Object)obj).GetType());
        { int tmp57 = (int)obj.dungeon_uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp57, writer); }
        { bool tmp59 = (bool)obj.clear;
        // The bool is written as a varint with key 0x10, followed by the single byte 00 or 01.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp59, writer); }
        { float tmp61 = (float)obj.hp;
        // hp uses the Fixed32 wire type, which gives key byte 0x1D for field 3, and always takes
        // four bytes holding the IEEE single in little-endian order whatever its magnitude. For
        // example, 1.0f, stored as 0x3F800000, is written as 1D 00 00 80 3F.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
        global::ProtoBuf.ProtoWriter.WriteSingle(tmp61, writer); }
        { int tmp63 = (int)obj.level;
        // level is field 4 with key byte 0x20.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp63, writer); }
        { int tmp65 = (int)obj.first_clear_uid;
        // first_clear_uid is field 5 with key byte 0x28; as with the other int32 fields, a
        // negative value takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp65, writer); }
        // Extension data comes last, after all five known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills the five known fields by number, in whatever order they arrive on the wire. A non-null
    /// obj is merged into, so any field that is absent from the stream keeps its prior value.
    /// </summary>
    private static global::noblesse.Common.WorldBossDungeonData Read(global::noblesse.Common.WorldBossDungeonData obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        // Reads headers until the end-of-message zero is returned.
        while ((tmp = reader.ReadFieldHeader()) > 0)
        switch (tmp)
        {
            case 1:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                obj.dungeon_uid = (int)reader.ReadInt32();
                break;
            case 2:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                // ReadBoolean consumes a varint that was written with WriteBoolean.
                obj.clear = (bool)reader.ReadBoolean();
                break;
            case 3:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                // ReadSingle consumes the four-byte Fixed32 value that matches the wire type used
                // for hp in Write.
                obj.hp = (float)reader.ReadSingle();
                break;
            case 4:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                obj.level = (int)reader.ReadInt32();
                break;
            case 5:
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                // As with every field here, a repeated field 5 leaves only its last value.
                obj.first_clear_uid = (int)reader.ReadInt32();
                break;
            default:
                // Field numbers outside 1 to 5 are kept as extension data.
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        // An empty message still produces a non-null instance.
        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Common.WorldBossDungeonData(), reader);
        return obj;
    }

    /// <summary>
    /// Define declares no fields here, so its output consists only of the extension data the object
    /// holds, if any. The exact-type check still applies first.
    /// </summary>
    private static void Write(global::noblesse.Define obj, global::ProtoBuf.ProtoWriter writer)
    {
        // A subclass of Define is rejected here, just like the message types above.
        if (((Object)obj).GetType() != typeof(global::noblesse.Define)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Define), ((Object)obj).GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Every field number falls through to the default case, so all content of a Define message is
    /// kept as extension data on the instance.
    /// </summary>
    private static global::noblesse.Define Read(global::noblesse.Define obj, global::ProtoBuf.ProtoReader reader)
    {
        int tmp;
        // The loop stops at the end-of-message zero from ReadFieldHeader.
        while ((tmp = reader.ReadFieldHeader()) > 0)
        switch (tmp)
        {
            default:
                // The instance is created on the first field, as in the other Read overloads.
                if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Define(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        // An empty Define message still yields a new instance.
        if(obj==null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::noblesse.Define(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a field header for field number 1 with the Variant wire type and then the mapped
    /// integer, so the output is a single-field wrapper around the value. Wire numbers come from
    /// this switch and not from the members' underlying values. The assigned set is 0 to 3, 8 and
    /// 10 to 13.
    /// </summary>
    private static void Write(global::noblesse.Define.AccountType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.AccountType.ACCOUNT_TYPE_FACE_BOOK:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.AccountType.ACCOUNT_TYPE_GOOGLE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.AccountType.ACCOUNT_TYPE_NAVER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.AccountType.ACCOUNT_TYPE_KAKAO:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.AccountType.ACCOUNT_TYPE_NETEASE:
                // NETEASE is written as 8, which leaves wire values 4 to 7 and 9 unassigned.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)8, writer);
                break;
            case global::noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case global::noblesse.Define.AccountType.ACCOUNT_TYPE_APPLE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)11, writer);
                break;
            case global::noblesse.Define.AccountType.ACCOUNT_TYPE_DEVELOP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)12, writer);
                break;
            case global::noblesse.Define.AccountType.ACCOUNT_TYPE_ONE_STORE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)13, writer);
                break;
            default:
                // Reached for any value that is not a named member, such as an integer cast to
                // AccountType. The field header has already been written by this point.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Reads only the varint value and no field header, so the caller must have positioned the
    /// reader at the value. The integer is then mapped back to its member through the same table
    /// that Write uses.
    /// </summary>
    private static global::noblesse.Define.AccountType Read(global::noblesse.Define.AccountType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.AccountType.ACCOUNT_TYPE_FACE_BOOK;
            case 1: return global::noblesse.Define.AccountType.ACCOUNT_TYPE_GOOGLE;
            case 2: return global::noblesse.Define.AccountType.ACCOUNT_TYPE_NAVER;
            case 3: return global::noblesse.Define.AccountType.ACCOUNT_TYPE_KAKAO;
            case 8: return global::noblesse.Define.AccountType.ACCOUNT_TYPE_NETEASE;
            case 10: return global::noblesse.Define.AccountType.ACCOUNT_TYPE_GUEST;
            case 11: return global::noblesse.Define.AccountType.ACCOUNT_TYPE_APPLE;
            case 12: return global::noblesse.Define.AccountType.ACCOUNT_TYPE_DEVELOP;
            case 13: return global::noblesse.Define.AccountType.ACCOUNT_TYPE_ONE_STORE;
            // Any wire value outside the table, for example 4 or 9, is passed to
            // ThrowEnumException; default(AccountType) is returned only if that call comes back.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.AccountType), tmp); return default(global::noblesse.Define.AccountType);
        }
    }

    /// <summary>
    /// Writes a field 1 Variant header and then a value from the contiguous range 0 to 3; any other
    /// value goes to ThrowEnumException.
    /// </summary>
    private static void Write(global::noblesse.Define.AttendType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.AttendType.ATTEND_TYPE_RETURN:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            default:
                // An AttendType value that is not one of the four named members ends up here after
                // the header has been written.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Maps wire values 0 to 3 back to AttendType and expects the reader to be positioned at the
    /// value itself.
    /// </summary>
    private static global::noblesse.Define.AttendType Read(global::noblesse.Define.AttendType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.AttendType.ATTEND_TYPE_DEFAULT;
            case 1: return global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_1;
            case 2: return global::noblesse.Define.AttendType.ATTEND_TYPE_EVENT_2;
            case 3: return global::noblesse.Define.AttendType.ATTEND_TYPE_RETURN;
            // A wire value outside 0 to 3 is handed to ThrowEnumException.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.AttendType), tmp); return default(global::noblesse.Define.AttendType);
        }
    }

    /// <summary>
    /// Only two wire values exist for this enum: 0 for DELIVERY_PUSH and 1 for DELIVERY_POST, each
    /// preceded by a field 1 Variant header.
    /// </summary>
    private static void Write(global::noblesse.Define.DeliveryMethod value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.DeliveryMethod.DELIVERY_PUSH:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.DeliveryMethod.DELIVERY_POST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            default:
                // Any other DeliveryMethod value is passed to ThrowEnumException.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Accepts only 0 or 1 from the wire.
    /// </summary>
    private static global::noblesse.Define.DeliveryMethod Read(global::noblesse.Define.DeliveryMethod value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.DeliveryMethod.DELIVERY_PUSH;
            case 1: return global::noblesse.Define.DeliveryMethod.DELIVERY_POST;
            // Any other wire value, including a negative one, goes to ThrowEnumException.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.DeliveryMethod), tmp); return default(global::noblesse.Define.DeliveryMethod);
        }
    }

    /// <summary>
    /// Writes a field 1 Variant header and then a value from the range 0 to 3, with NONE as 0.
    /// </summary>
    private static void Write(global::noblesse.Define.DeniedTeamSettingType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.DeniedTeamSettingType.DENIED_TEAM_SETTING_TYPE_NONE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.DeniedTeamSettingType.DENIED_TEAM_SETTING_TYPE_ADD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.DeniedTeamSettingType.DENIED_TEAM_SETTING_TYPE_DEL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.DeniedTeamSettingType.DENIED_TEAM_SETTING_TYPE_CHANGE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            default:
                // Unnamed DeniedTeamSettingType values are rejected here.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Maps wire values 0 to 3 back to members.
    /// </summary>
    private static global::noblesse.Define.DeniedTeamSettingType Read(global::noblesse.Define.DeniedTeamSettingType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.DeniedTeamSettingType.DENIED_TEAM_SETTING_TYPE_NONE;
            case 1: return global::noblesse.Define.DeniedTeamSettingType.DENIED_TEAM_SETTING_TYPE_ADD;
            case 2: return global::noblesse.Define.DeniedTeamSettingType.DENIED_TEAM_SETTING_TYPE_DEL;
            case 3: return global::noblesse.Define.DeniedTeamSettingType.DENIED_TEAM_SETTING_TYPE_CHANGE;
            // Values outside 0 to 3 go to ThrowEnumException.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.DeniedTeamSettingType), tmp); return default(global::noblesse.Define.DeniedTeamSettingType);
        }
    }

    /// <summary>
    /// Writes a field 1 Variant header and then the mode number. The numbers 0 to 18 are
    /// contiguous, followed by EVENT_MODE at 20, REVENGE_MODE at 100 and ADVENTURE_MODE at 200.
    /// </summary>
    private static void Write(global::noblesse.Define.DungeonMode value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.DungeonMode.NONE_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.DungeonMode.STORY_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.DungeonMode.PVP_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.DungeonMode.DAILY_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.DungeonMode.TOWER_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            case global::noblesse.Define.DungeonMode.WAVE_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer);
                break;
            case global::noblesse.Define.DungeonMode.SECRET_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)6, writer);
                break;
            case global::noblesse.Define.DungeonMode.RAID_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)7, writer);
                break;
            case global::noblesse.Define.DungeonMode.CHAOS_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)8, writer);
                break;
            case global::noblesse.Define.DungeonMode.GUILD_BATTLE_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)9, writer);
                break;
            case global::noblesse.Define.DungeonMode.POWER_WARFARE_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)10, writer);
                break;
            case global::noblesse.Define.DungeonMode.WORLD_BOSS_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)11, writer);
                break;
            case global::noblesse.Define.DungeonMode.GOLD_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)12, writer);
                break;
            case global::noblesse.Define.DungeonMode.BERRY_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)13, writer);
                break;
            case global::noblesse.Define.DungeonMode.ELITE_TUTORIAL_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)14, writer);
                break;
            case global::noblesse.Define.DungeonMode.HELL_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)15, writer);
                break;
            case global::noblesse.Define.DungeonMode.TRIAL_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)16, writer);
                break;
            case global::noblesse.Define.DungeonMode.TRIAL_GLACIESSS_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)17, writer);
                break;
            case global::noblesse.Define.DungeonMode.PROMOTION_MODE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)18, writer);
                break;
            case global::noblesse.Define.DungeonMode.EVENT_MODE:
                // EVENT_MODE uses 20, so 19 has no member and is rejected when read.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)20, writer);
                break;
            case global::noblesse.Define.DungeonMode.REVENGE_MODE:
                // 100 still fits in a single varint byte, 0x64.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)100, writer);
                break;
            case global::noblesse.Define.DungeonMode.ADVENTURE_MODE:
                // 200 needs two varint bytes, C8 01, because it exceeds the 127 that fits in one
                // byte.
                global::ProtoBuf.ProtoWriter.WriteInt32((int)200, writer);
                break;
            default:
                // Unnamed DungeonMode values reach ThrowEnumException.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Maps each wire number back through the same table that Write uses; numbers in the gaps, such
    /// as 19, 21 to 99 or 101 to 199, are not accepted.
    /// </summary>
    private static global::noblesse.Define.DungeonMode Read(global::noblesse.Define.DungeonMode value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.DungeonMode.NONE_MODE;
            case 1: return global::noblesse.Define.DungeonMode.STORY_MODE;
            case 2: return global::noblesse.Define.DungeonMode.PVP_MODE;
            case 3: return global::noblesse.Define.DungeonMode.DAILY_MODE;
            case 4: return global::noblesse.Define.DungeonMode.TOWER_MODE;
            case 5: return global::noblesse.Define.DungeonMode.WAVE_MODE;
            case 6: return global::noblesse.Define.DungeonMode.SECRET_MODE;
            case 7: return global::noblesse.Define.DungeonMode.RAID_MODE;
            case 8: return global::noblesse.Define.DungeonMode.CHAOS_MODE;
            case 9: return global::noblesse.Define.DungeonMode.GUILD_BATTLE_MODE;
            case 10: return global::noblesse.Define.DungeonMode.POWER_WARFARE_MODE;
            case 11: return global::noblesse.Define.DungeonMode.WORLD_BOSS_MODE;
            case 12: return global::noblesse.Define.DungeonMode.GOLD_MODE;
            case 13: return global::noblesse.Define.DungeonMode.BERRY_MODE;
            case 14: return global::noblesse.Define.DungeonMode.ELITE_TUTORIAL_MODE;
            case 15: return global::noblesse.Define.DungeonMode.HELL_MODE;
            case 16: return global::noblesse.Define.DungeonMode.TRIAL_MODE;
            case 17: return global::noblesse.Define.DungeonMode.TRIAL_GLACIESSS_MODE;
            case 18: return global::noblesse.Define.DungeonMode.PROMOTION_MODE;
            case 20: return global::noblesse.Define.DungeonMode.EVENT_MODE;
            case 100: return global::noblesse.Define.DungeonMode.REVENGE_MODE;
            case 200: return global::noblesse.Define.DungeonMode.ADVENTURE_MODE;
            // Any unmapped wire number, including one from the gaps, is handed to
            // ThrowEnumException.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.DungeonMode), tmp); return default(global::noblesse.Define.DungeonMode);
        }
    }

    /// <summary>
    /// The wire values run from 1 to 4 and no member is written as 0.
    /// </summary>
    private static void Write(global::noblesse.Define.EventQuestType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.EventQuestType.EVENT_QUEST_GOAL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.EventQuestType.EVENT_QUEST_GOAL_TIME:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.EventQuestType.EVENT_QUEST_ACCESS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.EventQuestType.EVENT_QUEST_STEP:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            default:
                // Unnamed EventQuestType values are rejected here.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Accepts wire values 1 to 4 only, so a zero on the wire is not accepted either.
    /// </summary>
    private static global::noblesse.Define.EventQuestType Read(global::noblesse.Define.EventQuestType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 1: return global::noblesse.Define.EventQuestType.EVENT_QUEST_GOAL;
            case 2: return global::noblesse.Define.EventQuestType.EVENT_QUEST_GOAL_TIME;
            case 3: return global::noblesse.Define.EventQuestType.EVENT_QUEST_ACCESS;
            case 4: return global::noblesse.Define.EventQuestType.EVENT_QUEST_STEP;
            // Zero and any value above 4 both go to ThrowEnumException.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.EventQuestType), tmp); return default(global::noblesse.Define.EventQuestType);
        }
    }

    /// <summary>
    /// Writes a field 1 Variant header and then a value from 1 to 5; no FriendCommand member is
    /// written as 0.
    /// </summary>
    private static void Write(global::noblesse.Define.FriendCommand value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.FriendCommand.FRIEND_COMMAND_ADD:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.FriendCommand.FRIEND_COMMAND_DEL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.FriendCommand.FRIEND_COMMAND_REQUEST:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.FriendCommand.FRIEND_COMMAND_WAIT_DEL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            case global::noblesse.Define.FriendCommand.FRIEND_COMMAND_SEND_DEL:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)5, writer);
                break;
            default:
                // Any other FriendCommand value is passed to ThrowEnumException.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Maps wire values 1 to 5 back to members.
    /// </summary>
    private static global::noblesse.Define.FriendCommand Read(global::noblesse.Define.FriendCommand value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 1: return global::noblesse.Define.FriendCommand.FRIEND_COMMAND_ADD;
            case 2: return global::noblesse.Define.FriendCommand.FRIEND_COMMAND_DEL;
            case 3: return global::noblesse.Define.FriendCommand.FRIEND_COMMAND_REQUEST;
            case 4: return global::noblesse.Define.FriendCommand.FRIEND_COMMAND_WAIT_DEL;
            case 5: return global::noblesse.Define.FriendCommand.FRIEND_COMMAND_SEND_DEL;
            // Zero and values above 5 are rejected through ThrowEnumException.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.FriendCommand), tmp); return default(global::noblesse.Define.FriendCommand);
        }
    }

    /// <summary>
    /// Writes a field 1 Variant header and then a value from 0 to 3, with GET_FRIEND_TYPE_NONE as
    /// 0.
    /// </summary>
    private static void Write(global::noblesse.Define.GetFriendType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.GetFriendType.GET_FRIEND_TYPE_NONE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.GetFriendType.GET_FRIEND_TYPE_OK_WAIT:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.GetFriendType.GET_FRIEND_TYPE_SEND:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.GetFriendType.GET_FRIEND_TYPE_RECOMMAND:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            default:
                // Unnamed GetFriendType values are rejected here.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Maps wire values 0 to 3 back to members.
    /// </summary>
    private static global::noblesse.Define.GetFriendType Read(global::noblesse.Define.GetFriendType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.GetFriendType.GET_FRIEND_TYPE_NONE;
            case 1: return global::noblesse.Define.GetFriendType.GET_FRIEND_TYPE_OK_WAIT;
            case 2: return global::noblesse.Define.GetFriendType.GET_FRIEND_TYPE_SEND;
            case 3: return global::noblesse.Define.GetFriendType.GET_FRIEND_TYPE_RECOMMAND;
            // Any wire value outside 0 to 3 goes to ThrowEnumException.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GetFriendType), tmp); return default(global::noblesse.Define.GetFriendType);
        }
    }

    /// <summary>
    /// The wire values run from 1 to 4, with no zero member.
    /// </summary>
    private static void Write(global::noblesse.Define.GetPostType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.GetPostType.GET_POST_FRIEND:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.GetPostType.GET_POST_GOODS:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            case global::noblesse.Define.GetPostType.GET_POST_TICKET:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)3, writer);
                break;
            case global::noblesse.Define.GetPostType.GET_POST_HERO_AND_ITEM:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)4, writer);
                break;
            default:
                // Any other GetPostType value reaches ThrowEnumException.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Accepts only wire values 1 to 4, so a zero is not accepted.
    /// </summary>
    private static global::noblesse.Define.GetPostType Read(global::noblesse.Define.GetPostType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 1: return global::noblesse.Define.GetPostType.GET_POST_FRIEND;
            case 2: return global::noblesse.Define.GetPostType.GET_POST_GOODS;
            case 3: return global::noblesse.Define.GetPostType.GET_POST_TICKET;
            case 4: return global::noblesse.Define.GetPostType.GET_POST_HERO_AND_ITEM;
            // Zero and values above 4 are passed to ThrowEnumException.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GetPostType), tmp); return default(global::noblesse.Define.GetPostType);
        }
    }

    /// <summary>
    /// Writes a field 1 Variant header and then a value from 0 to 2, with GOODS_OPEN_DONE as 0.
    /// </summary>
    private static void Write(global::noblesse.Define.GoodsOpenType value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case global::noblesse.Define.GoodsOpenType.GOODS_OPEN_DONE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
                break;
            case global::noblesse.Define.GoodsOpenType.GOODS_OPEN_PROVIDE:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
                break;
            case global::noblesse.Define.GoodsOpenType.GOODS_OPEN_FOREVER:
                global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
                break;
            default:
                // Unnamed GoodsOpenType values are rejected here.
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Maps wire values 0 to 2 back to members, reading only the value and no header.
    /// </summary>
    private static global::noblesse.Define.GoodsOpenType Read(global::noblesse.Define.GoodsOpenType value, global::ProtoBuf.ProtoReader reader)
    {
        int tmp = reader.ReadInt32();
        switch (tmp)
        {
            case 0: return global::noblesse.Define.GoodsOpenType.GOODS_OPEN_DONE;
            case 1: return global::noblesse.Define.GoodsOpenType.GOODS_OPEN_PROVIDE;
            case 2: return global::noblesse.Define.GoodsOpenType.GOODS_OPEN_FOREVER;
            // Any wire value above 2, or any negative one, goes to ThrowEnumException.
            default: reader.ThrowEnumException(typeof(global::noblesse.Define.GoodsOpenType), tmp); return default(global::noblesse.Define.GoodsOpenType);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021
