/*
 * Converts guild battle data (logs, members, member info, positions, records and teams) to and
 * from the protocol buffers wire format through protobuf-net's ProtoWriter and ProtoReader. Each
 * Write emits an object's fields in ascending field number. It nests ItemInfo, GuildBattleTeam and
 * TeamInfo values as length-delimited sub-items by calling the matching Write overload of this
 * partial class, then appends any unknown fields kept on the object. Each Read loops over field
 * headers until none are left, creating its target lazily and registering it with the reader, and
 * stores unrecognised field numbers as extension data so a later Write emits them again. Read and
 * Write for one type must agree on field numbers and wire types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class noblesse_serializer : TypeModel {
    /// <summary>
    /// Writes all nine fields. Every int field is written even when zero, so the output always
    /// carries fields 1, 2 and 4 to 9, and carries field 3 only when the name is not null. Int32
    /// values use varint encoding, so a negative value such as -1 takes ten bytes on the wire.
    /// </summary>
    private static void Write(noblesse.Common.GuildBattleLog obj, ProtoBuf.ProtoWriter writer) {
        // Only the exact type is accepted: a subclass instance makes ThrowUnexpectedSubtype throw
        // before any byte is written.
        if (obj.GetType() != typeof(noblesse.Common.GuildBattleLog)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.GuildBattleLog), obj.GetType());
        int num;
        num = obj.guild_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.target_guild_uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // A null name writes nothing, but an empty string is still written as a zero-length field,
        // so the reader gets back an empty string rather than null.
        if(obj.target_guild_name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(obj.target_guild_name, writer);
        }
        num = obj.target_exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.target_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.target_member_cnt;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.target_symbol_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.target_mark_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.win_status;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // Re-emits, after the known fields, the fields this object collected under unknown numbers
        // on Read, so data this code does not model survives a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges fields from the reader into obj, or into a new instance when obj is null, and returns
    /// that instance. Fields may arrive in any order, and a repeated number overwrites the earlier
    /// value: field 5 read as 3 and then as 7 leaves target_point at 7.
    /// </summary>
    private static noblesse.Common.GuildBattleLog Read(noblesse.Common.GuildBattleLog obj, ProtoBuf.ProtoReader reader) {
        int num;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop; otherwise the field number picks the case.
        while((num = reader.ReadFieldHeader()) > 0) switch (num) {
        case 1: {
            // The instance is created only when the first field arrives, and NoteObject registers
            // it with the reader before any of its members are set.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            int tmp = reader.ReadInt32(); obj.guild_point = tmp;
            break;
        }
        case 2: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            int tmp = reader.ReadInt32(); obj.target_guild_uid = tmp;
            break;
        }
        case 3: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            // A null result leaves any name already on a passed-in object untouched instead of
            // clearing it.
            string tmp = reader.ReadString(); if(tmp != null) obj.target_guild_name = tmp;
            break;
        }
        case 4: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            int tmp = reader.ReadInt32(); obj.target_exp = tmp;
            break;
        }
        case 5: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            int tmp = reader.ReadInt32(); obj.target_point = tmp;
            break;
        }
        case 6: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            int tmp = reader.ReadInt32(); obj.target_member_cnt = tmp;
            break;
        }
        case 7: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            int tmp = reader.ReadInt32(); obj.target_symbol_id = tmp;
            break;
        }
        case 8: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            int tmp = reader.ReadInt32(); obj.target_mark_id = tmp;
            break;
        }
        case 9: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            int tmp = reader.ReadInt32(); obj.win_status = tmp;
            break;
        }
        // Unknown field numbers are kept as extension data on obj rather than dropped, and the
        // matching Write appends them again.
        default: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
        }
        // An empty message yields no field headers, so the object is created here instead; this
        // means Read never returns null.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleLog(), reader);
        return obj;
    }
    /// <summary>
    /// Writes user_id, battle_flag, user_hp, user_pos and daily_point unconditionally, zero and
    /// false included, and writes the name and leader item only when they are not null.
    /// </summary>
    private static void Write(noblesse.Common.GuildBattleMember obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Common.GuildBattleMember)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.GuildBattleMember), obj.GetType());
        int num;
        num = obj.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        if(obj.user_name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(obj.user_name, writer);
        }
        // The leader item is nested as length-delimited field 3: StartSubItem opens the nested
        // message, the ItemInfo overload of Write fills it, and EndSubItem with the same token
        // closes it.
        if(obj.leader_info != null) {
            noblesse.Common.ItemInfo val = obj.leader_info;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        bool flag;
        flag = obj.battle_flag;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        // The bool goes out as a varint 0 or 1, and false is written too.
        ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        num = obj.user_hp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.user_pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.daily_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Same merge-and-create pattern as the GuildBattleLog reader, with field 3 read as a nested
    /// ItemInfo message.
    /// </summary>
    private static noblesse.Common.GuildBattleMember Read(noblesse.Common.GuildBattleMember obj, ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch (num) {
        case 1: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMember(), reader);
            int tmp = reader.ReadInt32(); obj.user_id = tmp;
            break;
        }
        case 2: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMember(), reader);
            string tmp = reader.ReadString(); if(tmp != null) obj.user_name = tmp;
            break;
        }
        case 3: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMember(), reader);
            {
            // The current leader_info is passed to the ItemInfo overload of Read while the reader
            // sits inside the sub-item.
            var tmp = obj.leader_info;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var tmp0 = Read(tmp, reader);
            // EndSubItem must follow the nested Read and use the token from StartSubItem, so the
            // reader resumes at the outer message's next field.
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            var tmp1 = tmp0;
            // Only a non-null result replaces the field; otherwise leader_info keeps what it
            // already held.
            if (tmp1 != null) {
                obj.leader_info = tmp1;
            }
        }
            break;
        }
        case 4: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMember(), reader);
            bool tmp = reader.ReadBoolean(); obj.battle_flag = tmp;
            break;
        }
        case 5: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMember(), reader);
            int tmp = reader.ReadInt32(); obj.user_hp = tmp;
            break;
        }
        case 6: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMember(), reader);
            int tmp = reader.ReadInt32(); obj.user_pos = tmp;
            break;
        }
        case 7: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMember(), reader);
            int tmp = reader.ReadInt32(); obj.daily_point = tmp;
            break;
        }
        default: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMember(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMember(), reader);
        return obj;
    }
    /// <summary>
    /// Writes member_level, daily_point and season_point even when zero, the name only when not
    /// null, and leader_info as a nested ItemInfo sub-item in field 3.
    /// </summary>
    private static void Write(noblesse.Common.GuildBattleMemberInfo obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Common.GuildBattleMemberInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.GuildBattleMemberInfo), obj.GetType());
        int num;
        if(obj.member_name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(obj.member_name, writer);
        }
        num = obj.member_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        if(obj.leader_info != null) {
            noblesse.Common.ItemInfo val = obj.leader_info;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        num = obj.daily_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.season_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the five fields in any order into obj or a new instance; the nested leader item in
    /// field 3 is handled the same way as in the GuildBattleMember reader.
    /// </summary>
    private static noblesse.Common.GuildBattleMemberInfo Read(noblesse.Common.GuildBattleMemberInfo obj, ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch (num) {
        case 1: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMemberInfo(), reader);
            string tmp = reader.ReadString(); if(tmp != null) obj.member_name = tmp;
            break;
        }
        case 2: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMemberInfo(), reader);
            int tmp = reader.ReadInt32(); obj.member_level = tmp;
            break;
        }
        case 3: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMemberInfo(), reader);
            {
            // The existing leader_info is handed to the ItemInfo overload of Read, and a null
            // result leaves the field unchanged.
            var tmp = obj.leader_info;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var tmp0 = Read(tmp, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            var tmp1 = tmp0;
            if (tmp1 != null) {
                obj.leader_info = tmp1;
            }
        }
            break;
        }
        case 4: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMemberInfo(), reader);
            int tmp = reader.ReadInt32(); obj.daily_point = tmp;
            break;
        }
        case 5: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMemberInfo(), reader);
            int tmp = reader.ReadInt32(); obj.season_point = tmp;
            break;
        }
        default: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMemberInfo(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleMemberInfo(), reader);
        return obj;
    }
    /// <summary>
    /// Nests two messages: battle_team as field 1 through the GuildBattleTeam overload of Write
    /// further down this class, and member_leader as field 4 through the ItemInfo overload.
    /// </summary>
    private static void Write(noblesse.Common.GuildBattlePosition obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Common.GuildBattlePosition)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.GuildBattlePosition), obj.GetType());
        int num;
        if(obj.battle_team != null) {
            noblesse.Common.GuildBattleTeam val = obj.battle_team;
            // A sub-item token has to be closed before the next field starts, so member_name in
            // field 2 is written only after EndSubItem.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        if(obj.member_name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(obj.member_name, writer);
        }
        num = obj.member_lv;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        if(obj.member_leader != null) {
            noblesse.Common.ItemInfo val = obj.member_leader;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
            Write(val, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        num = obj.user_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads fields 1 to 5 into obj or a new instance; fields 1 and 4 are nested messages read
    /// inside their own sub-item bounds.
    /// </summary>
    private static noblesse.Common.GuildBattlePosition Read(noblesse.Common.GuildBattlePosition obj, ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch (num) {
        case 1: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattlePosition(), reader);
            {
            // The current battle_team is handed to the GuildBattleTeam overload of Read, and only
            // a non-null result is stored back.
            var tmp = obj.battle_team;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var tmp0 = Read(tmp, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            var tmp1 = tmp0;
            if (tmp1 != null) {
                obj.battle_team = tmp1;
            }
        }
            break;
        }
        case 2: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattlePosition(), reader);
            string tmp = reader.ReadString(); if(tmp != null) obj.member_name = tmp;
            break;
        }
        case 3: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattlePosition(), reader);
            int tmp = reader.ReadInt32(); obj.member_lv = tmp;
            break;
        }
        case 4: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattlePosition(), reader);
            {
            // Same nested pattern as field 1, but through the ItemInfo overload of Read.
            var tmp = obj.member_leader;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            var tmp0 = Read(tmp, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            var tmp1 = tmp0;
            if (tmp1 != null) {
                obj.member_leader = tmp1;
            }
        }
            break;
        }
        case 5: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattlePosition(), reader);
            int tmp = reader.ReadInt32(); obj.user_id = tmp;
            break;
        }
        default: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattlePosition(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattlePosition(), reader);
        return obj;
    }
    /// <summary>
    /// Unlike the other writers here, this one omits fields 1, 4, 5, 6 and 13 when they are zero,
    /// and strings when they are null or empty, while fields 7 to 12 are always written. A record
    /// with guild_uid 0 and guild_win 0, for example, emits field 7 but no field 1.
    /// </summary>
    private static void Write(noblesse.Common.GuildBattleRecord obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Common.GuildBattleRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.GuildBattleRecord), obj.GetType());
        int num;
        num = obj.guild_uid;
        // Because a zero guild_uid is never written, Read leaves the target's current value in
        // place; merging into an existing record whose uid is non-zero keeps that uid.
        if(num != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        string str;
        str = obj.guild_name;
        // Null and empty names are both skipped, so a reader cannot tell them apart and keeps the
        // target's current value.
        if(str != null && str != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        str = obj.master_nick;
        if(str != null && str != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(str, writer);
        }
        num = obj.mark_id;
        if(num != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.symbol_id;
        if(num != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.guild_member_count;
        if(num != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        num = obj.guild_win;
        // From here through field 12 there is no zero check, so these values are present in every
        // output.
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.guild_lose;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.guild_draw;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        // guild_point is 64-bit, so it goes out with WriteInt64 here and comes back with ReadInt64
        // in the reader; both sides must change together.
        long num0;
        num0 = obj.guild_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(num0, writer);
        num = obj.guild_rank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.guild_daily_point;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        num = obj.guild_exp;
        // guild_exp, the last field, is again skipped when zero, like fields 1, 4, 5 and 6.
        if(num != default(int)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the thirteen fields in any order into obj or a new instance. Fields the writer skipped
    /// because they were zero or empty simply never arrive, so they keep the target's existing
    /// values.
    /// </summary>
    private static noblesse.Common.GuildBattleRecord Read(noblesse.Common.GuildBattleRecord obj, ProtoBuf.ProtoReader reader) {
        int num;
        while((num = reader.ReadFieldHeader()) > 0) switch (num) {
        case 1: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.guild_uid = tmp;
            break;
        }
        case 2: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            string tmp = reader.ReadString(); if(tmp != null) obj.guild_name = tmp;
            break;
        }
        case 3: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            string tmp = reader.ReadString(); if(tmp != null) obj.master_nick = tmp;
            break;
        }
        case 4: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.mark_id = tmp;
            break;
        }
        case 5: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.symbol_id = tmp;
            break;
        }
        case 6: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.guild_member_count = tmp;
            break;
        }
        case 7: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.guild_win = tmp;
            break;
        }
        case 8: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.guild_lose = tmp;
            break;
        }
        case 9: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.guild_draw = tmp;
            break;
        }
        case 10: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            // Field 10 is read as a 64-bit value to match the writer's WriteInt64.
            long tmp = reader.ReadInt64(); obj.guild_point = tmp;
            break;
        }
        case 11: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.guild_rank = tmp;
            break;
        }
        case 12: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.guild_daily_point = tmp;
            break;
        }
        case 13: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            int tmp = reader.ReadInt32(); obj.guild_exp = tmp;
            break;
        }
        default: {
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
            reader.AppendExtensionData(obj);
            break;
        }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new noblesse.Common.GuildBattleRecord(), reader);
        return obj;
    }
    /// <summary>
    /// Writes each TeamInfo in guild_battle_hero_list as its own field 1 entry, in list order,
    /// which is the unpacked form of a repeated message field. A null list and an empty list both
    /// produce no field 1 entries, so the two cannot be told apart on the wire.
    /// </summary>
    private static void Write(noblesse.Common.GuildBattleTeam obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(noblesse.Common.GuildBattleTeam)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Common.GuildBattleTeam), obj.GetType());
        List<noblesse.Common.TeamInfo> tmp;
        if((tmp = obj.guild_battle_hero_list) != null) {
            List<noblesse.Common.TeamInfo> list = tmp;
        // Each element is written through the TeamInfo overload of Write inside its own sub-item,
        // and each token is closed before the next element opens.
        foreach (noblesse.Common.TeamInfo var in list) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(var, writer);
            Write(var, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }}
        // Extension data is appended after all list entries.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
