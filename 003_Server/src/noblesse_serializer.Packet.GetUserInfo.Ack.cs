/*
 * Converts Packet.GetUserInfo.Ack messages to and from protocol buffer wire format as one part of
 * the partial noblesse_serializer TypeModel. Write emits the known fields in ascending
 * field-number order. Nested messages and list elements are handed to other Write overloads, each
 * inside its own length-prefixed sub-item. Read pulls field headers until the reader reports none,
 * branches on the number, creates the Ack on the first field if none was supplied, and passes
 * nested messages to the matching Read overloads. Field numbers with no branch are kept as
 * extension data on read, and Write appends that data after the known fields.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;
using Packet = global::noblesse.Packet;
using Common = global::noblesse.Common;

public sealed partial class noblesse_serializer : TypeModel
{
    /// <summary>
    /// Writes every mapped field of value to writer with no surrounding length prefix; a caller
    /// embedding the Ack inside another message must wrap this call in StartSubItem and EndSubItem
    /// itself, as this method does for its own nested types.
    /// </summary>
    private static void Write(Packet.GetUserInfo.Ack value, ProtoWriter writer)
    {
        // Only the exact Ack type is accepted. A derived instance throws through
        // ThrowUnexpectedSubtype instead of being written with only the base fields. value must be
        // non-null, since GetType is called on it directly.
        if ((object)((object)value).GetType() != (object)typeof(Packet.GetUserInfo.Ack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Packet.GetUserInfo.Ack), ((object)value).GetType());
        }
        // Scalar fields are written with no default-value check, so a zero still costs bytes:
        // level 0 becomes the tag byte 0x08 (field 1 shifted left three bits, wire type 0)
        // followed by 0x00.
        int level  = value.level;
        // Each header encodes (field << 3) | wire type as a varint, and the value that follows
        // must match that wire type. A negative int32 written as a varint is sign-extended, so it
        // takes ten bytes; -1 is one example.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(level, writer);
        int exp = value.exp;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(exp, writer);
        int cash = value.cash;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(cash, writer);
        // money is the only unsigned 64-bit field and is written with WriteUInt64; 300 encodes as
        // the two varint bytes 0xAC 0x02, and the largest values take ten bytes.
        ulong money = value.money;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(money, writer);
        int tutorial_lv = value.tutorial_lv;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(tutorial_lv, writer);
        int equip_max = value.equip_max;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(equip_max, writer);
        int hero_max = value.hero_max;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(hero_max, writer);
        int energy_max = value.energy_max;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(energy_max, writer);
        int energy_time = value.energy_time;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(energy_time, writer);
        int energy = value.energy;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(energy, writer);
        int skill_scroll = value.skill_scroll;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(skill_scroll, writer);
        int wake_stone = value.wake_stone;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
        ProtoWriter.WriteInt32(wake_stone, writer);
        int attack_stone = value.attack_stone;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteInt32(attack_stone, writer);
        int defense_stone = value.defense_stone;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteInt32(defense_stone, writer);
        int support_stone = value.support_stone;
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
        ProtoWriter.WriteInt32(support_stone, writer);
        int friend_point = value.friend_point;
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
        ProtoWriter.WriteInt32(friend_point, writer);
        Common.Profile profile_info = value.profile_info;
        // A null nested message is skipped entirely, header included, so the receiving side keeps
        // whatever profile_info its Ack already had.
        if (profile_info != null)
        {
            // Nested messages use the length-delimited wire type. For field 17 the tag is (17 <<
            // 3) | 2 = 138, which is encoded as the varint bytes 0x8A 0x01.
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested Write so that the writer can emit the
            // body's byte length in front of it. Each token must be ended once, in the reverse
            // order of starting.
            SubItemToken token = ProtoWriter.StartSubItem(profile_info, writer);
            Write(profile_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        List<Common.TicketInfo> ticket_list = value.ticket_list;
        // A null list and an empty list both produce no bytes, so the reader cannot tell them
        // apart.
        if (ticket_list != null)
        {
            List<Common.TicketInfo>.Enumerator enumerator = ticket_list.GetEnumerator();
            Common.TicketInfo item;
            SubItemToken token;
            // Elements are written one header per item in list order, as a repeated field rather
            // than a packed one. Three tickets therefore produce three separate field-18
            // sub-items.
            while (enumerator.MoveNext())
            {
                item = enumerator.Current;
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                token = ProtoWriter.StartSubItem(item, writer);
                // The overload for Common.TicketInfo writes only the element's body; its length
                // prefix comes from the surrounding sub-item token.
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int mileage = value.mileage;
        ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
        ProtoWriter.WriteInt32(mileage, writer);
        List<Common.FreeGachaInfo> free_info = value.free_info;
        if (free_info != null)
        {
            List<Common.FreeGachaInfo>.Enumerator enumerator = free_info.GetEnumerator();
            Common.FreeGachaInfo item;
            SubItemToken token;
            while (enumerator.MoveNext())
            {
                item = enumerator.Current;
                // Free-gacha entries follow the same one-header-per-element layout as tickets,
                // under field 20.
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // The three int skill lists are written unpacked, each value with its own Variant header.
        // Read accepts this layout and the packed layout too.
        List<int> attack_skill = value.attack_skill;
        // skill is shared by all three skill loops, since each loop assigns it before use.
        int skill;
        if (attack_skill != null)
        {
            List<int>.Enumerator enumerator = attack_skill.GetEnumerator();
            while (enumerator.MoveNext())
            {
                skill = enumerator.Current;
                // A list of [5, 7] produces the bytes 0xA8 0x01 0x05 0xA8 0x01 0x07, because field
                // 21 with wire type 0 gives tag 168.
                ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
                ProtoWriter.WriteInt32(skill, writer);
            }
        }
        List<int> defense_skill = value.defense_skill;
        if (defense_skill != null)
        {
            List<int>.Enumerator enumerator = defense_skill.GetEnumerator();
            while (enumerator.MoveNext())
            {
                skill = enumerator.Current;
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
                ProtoWriter.WriteInt32(skill, writer);
            }
        }
        List<int> util_skill = value.util_skill;
        if (util_skill != null)
        {
            List<int>.Enumerator enumerator = util_skill.GetEnumerator();
            while (enumerator.MoveNext())
            {
                skill = enumerator.Current;
                ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
                ProtoWriter.WriteInt32(skill, writer);
            }
        }
        int guild_uid = value.guild_uid;
        ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
        ProtoWriter.WriteInt32(guild_uid, writer);
        int wait_guild = value.wait_guild;
        ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
        ProtoWriter.WriteInt32(wait_guild, writer);
        List<Common.AttendInfo> attend_list = value.attend_list;
        if (attend_list != null)
        {
            List<Common.AttendInfo>.Enumerator enumerator = attend_list.GetEnumerator();
            Common.AttendInfo item;
            SubItemToken token;
            while (enumerator.MoveNext())
            {
                item = enumerator.Current;
                // Attendance entries are repeated sub-items under field 26, written in list order.
                ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int guild_retry_time = value.guild_retry_time;
        ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
        ProtoWriter.WriteInt32(guild_retry_time, writer);
        int honor_point = value.honor_point;
        ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
        ProtoWriter.WriteInt32(honor_point, writer);
        // A bool is written as a varint, 0 for false and 1 for true.
        bool rematch_mode = value.rematch_mode;
        ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(rematch_mode, writer);
        // RematchPvp is a type nested inside Ack, and it has its own Write overload. It is written
        // only when it is non-null, just like profile_info.
        Packet.GetUserInfo.Ack.RematchPvp rematch_data = value.rematch_data;
        if (rematch_data != null)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(rematch_data, writer);
            Write(rematch_data, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int guild_coin = value.guild_coin;
        ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
        ProtoWriter.WriteInt32(guild_coin, writer);
        int event_coin = value.event_coin;
        ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
        ProtoWriter.WriteInt32(event_coin, writer);
        int event_point = value.event_point;
        ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
        ProtoWriter.WriteInt32(event_point, writer);
        // The numbering skips 34, 39 and 41 through 50. Incoming fields with those numbers reach
        // the extension-data branch of Read instead of a named member.
        int soul_weapon_max = value.soul_weapon_max;
        ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
        ProtoWriter.WriteInt32(soul_weapon_max, writer);
        int soul_fragment = value.soul_fragment;
        ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
        ProtoWriter.WriteInt32(soul_fragment, writer);
        int high_soul_fragment = value.high_soul_fragment;
        ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
        ProtoWriter.WriteInt32(high_soul_fragment, writer);
        int world_boss_coin = value.world_boss_coin;
        ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
        ProtoWriter.WriteInt32(world_boss_coin, writer);
        int battle_title = value.battle_title;
        ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
        ProtoWriter.WriteInt32(battle_title, writer);
        // Fields 51 and 52 are the highest numbers mapped here, and their two-byte tags (51 << 3 =
        // 408) are still plain varint headers.
        int power_warfare_uid = value.power_warfare_uid;
        ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
        ProtoWriter.WriteInt32(power_warfare_uid, writer);
        int power_warfare_blason = value.power_warfare_blason;
        ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
        ProtoWriter.WriteInt32(power_warfare_blason, writer);
        // Unknown fields captured earlier by Read are re-emitted last, after all known fields.
        // Protobuf readers accept fields in any order, so this placement does not affect decoding.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    
    /// <summary>
    /// Reads one Ack body from reader. The current position must be inside that message, either at
    /// the top level or within a sub-item the caller has opened. If value is non-null, incoming
    /// fields are merged into it; otherwise an instance is created. The result is never null.
    /// </summary>
    private static Packet.GetUserInfo.Ack Read(Packet.GetUserInfo.Ack value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
        // consumes exactly this Ack's fields in whatever order they arrive. When a field number
        // repeats, later scalar values overwrite earlier ones.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int number;
            if (field == 1)
            {
                // This lazy-creation block is repeated in every branch. Only the first field
                // actually creates the Ack; later fields find value already set.
                if ((object)value == null)
                {
                    Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                    // The new instance is registered with the reader before any field is filled
                    // in.
                    ProtoReader.NoteObject(ack, reader);
                    value = ack;
                }
                // number holds the decoded field value here. In the list branches, the same
                // variable holds the field number used to detect repeated headers.
                number = reader.ReadInt32();
                value.level = number;
            }
            else if (field == 2)
            {
                if ((object)value == null)
                {
                    Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                    ProtoReader.NoteObject(ack, reader);
                    value = ack;
                }
                number = reader.ReadInt32();
                value.exp = number;
            }
            else if (field == 3)
            {
                if ((object)value == null)
                {
                    Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                    ProtoReader.NoteObject(ack, reader);
                    value = ack;
                }
                number = reader.ReadInt32();
                value.cash = number;
            }
            else
            {
                if (field == 4)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    // money is read with ReadUInt64 to match the unsigned 64-bit writer; values
                    // above the int64 range do not pass through a signed type.
                    ulong money = reader.ReadUInt64();
                    value.money = money;
                    // This continue leads to the same place as the fall-through used by the
                    // neighbouring branches: the next ReadFieldHeader.
                    continue;
                }
                if (field == 5)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.tutorial_lv = number;
                }
                else if (field == 6)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.equip_max = number;
                }
                else if (field == 7)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.hero_max = number;
                }
                else if (field == 8)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.energy_max = number;
                }
                else if (field == 9)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.energy_time = number;
                }
                else if (field == 10)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.energy = number;
                }
                else if (field == 11)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.skill_scroll = number;
                }
                else if (field == 12)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.wake_stone = number;
                }
                else if (field == 13)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.attack_stone = number;
                }
                else if (field == 14)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.defense_stone = number;
                }
                else if (field == 15)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.support_stone = number;
                }
                else if (field == 16)
                {
                    if ((object)value == null)
                    {
                        Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                        ProtoReader.NoteObject(ack, reader);
                        value = ack;
                    }
                    number = reader.ReadInt32();
                    value.friend_point = number;
                }
                else
                {
                    if (field == 17)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        // The current profile_info is passed to the nested Read so that incoming
                        // fields merge into it. If field 17 appears twice, the second occurrence
                        // updates the object built by the first instead of replacing it.
                        Common.Profile profile_info = value.profile_info;
                        // Opening the sub-item limits the nested Read to the length-prefixed bytes
                        // of field 17. Its inner header loop then stops at that boundary rather
                        // than at the end of the Ack.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Common.Profile profile = Read(profile_info, reader);
                        ProtoReader.EndSubItem(token, reader);
                        Common.Profile profile2 = profile;
                        // The stored reference is replaced only when the nested Read yields an
                        // object, so an existing profile is never overwritten with null.
                        if (profile2 != null)
                        {
                            value.profile_info = profile2;
                        }
                        continue;
                    }
                    if (field == 18)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        // The list starts from the Ack's current ticket_list, or from a new empty
                        // list when that member is null.
                        List<Common.TicketInfo> ticket_list = value.ticket_list;
                        if (ticket_list == null)
                        {
                            ticket_list = new List<Common.TicketInfo>();
                        }
                        // The field number is saved so that TryReadFieldHeader consumes the next
                        // header only if it repeats 18. For headers 18, 18, 19 the loop reads two
                        // tickets, then leaves 19 unconsumed for the outer ReadFieldHeader.
                        number = reader.FieldNumber;
                        do
                        {
                            List<Common.TicketInfo> targetList = ticket_list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element is read from null, so every ticket is a fresh
                            // TicketInfo rather than a merge into an earlier element.
                            Common.TicketInfo item = Read((Common.TicketInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            targetList.Add(item);
                        }
                        while (reader.TryReadFieldHeader(number));
                        continue;
                    }
                    if (field == 19)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        number = reader.ReadInt32();
                        value.mileage = number;
                    }
                    else if (field == 20)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        // Free-gacha entries are read the same way as tickets: the list starts
                        // from the member or a new list, and consecutive field-20 headers are
                        // drained in one pass.
                        List<Common.FreeGachaInfo> free_info = value.free_info;
                        if (free_info == null)
                        {
                            free_info = new List<Common.FreeGachaInfo>();
                        }
                        number = reader.FieldNumber;
                        do
                        {
                            List<Common.FreeGachaInfo> targetList = free_info;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Common.FreeGachaInfo item2 = Read((Common.FreeGachaInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            targetList.Add(item2);
                        }
                        while (reader.TryReadFieldHeader(number));
                    }
                    else if (field == 21)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        List<int> list = value.attack_skill;
                        if (list == null)
                        {
                            list = new List<int>();
                        }
                        // For these int lists, wire type String means the packed encoding: one
                        // length-prefixed block of varints. Any other wire type means one value
                        // per header.
                        if (reader.WireType != WireType.String)
                        {
                            // In the unpacked form the first value is already positioned after its
                            // header. Each following header with field number 21 adds one more
                            // value until a different field appears.
                            number = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(number));
                        }
                        else
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true until the packed block's length is used up. A
                            // block of length 3 holding 0x01 0x02 0x03 adds 1, 2 and 3, and a
                            // length-0 block adds nothing.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                    }
                    else if (field == 22)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        // defense_skill accepts the same two encodings as attack_skill, under
                        // field 22.
                        List<int> list2 = value.defense_skill;
                        if (list2 == null)
                        {
                            list2 = new List<int>();
                        }
                        if (reader.WireType != WireType.String)
                        {
                            number = reader.FieldNumber;
                            do
                            {
                                list2.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(number));
                        }
                        else
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                list2.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                    }
                    else if (field == 23)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        // util_skill accepts the same two encodings again, under field 23.
                        List<int> list3 = value.util_skill;
                        if (list3 == null)
                        {
                            list3 = new List<int>();
                        }
                        if (reader.WireType != WireType.String)
                        {
                            number = reader.FieldNumber;
                            do
                            {
                                list3.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(number));
                        }
                        else
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                list3.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                    }
                    else if (field == 24)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        number = reader.ReadInt32();
                        value.guild_uid = number;
                    }
                    else if (field == 25)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        number = reader.ReadInt32();
                        value.wait_guild = number;
                    }
                    else if (field == 26)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        // Attendance entries are read like tickets, one fresh AttendInfo per
                        // consecutive field-26 header.
                        List<Common.AttendInfo> attend_list = value.attend_list;
                        if (attend_list == null)
                        {
                            attend_list = new List<Common.AttendInfo>();
                        }
                        number = reader.FieldNumber;
                        do
                        {
                            List<Common.AttendInfo> targetList = attend_list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Common.AttendInfo item3 = Read((Common.AttendInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            targetList.Add(item3);
                        }
                        while (reader.TryReadFieldHeader(number));
                    }
                    else if (field == 27)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        number = reader.ReadInt32();
                        value.guild_retry_time = number;
                    }
                    else if (field == 28)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        number = reader.ReadInt32();
                        value.honor_point = number;
                    }
                    else if (field == 29)
                    {
                        if ((object)value == null)
                        {
                            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                            ProtoReader.NoteObject(ack, reader);
                            value = ack;
                        }
                        // ReadBoolean reads the varint written by WriteBoolean for field 29.
                        bool rematch_mode = reader.ReadBoolean();
                        value.rematch_mode = rematch_mode;
                    }
                    else
                    {
                        if (field == 30)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            // The existing rematch_data is merged into by its own Read overload.
                            // It is replaced only when that Read returns a non-null result, the
                            // same pattern used for profile_info.
                            Packet.GetUserInfo.Ack.RematchPvp rematch_data = value.rematch_data;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Packet.GetUserInfo.Ack.RematchPvp rematchPvp = Read(rematch_data, reader);
                            ProtoReader.EndSubItem(token, reader);
                            Packet.GetUserInfo.Ack.RematchPvp rematchPvp2 = rematchPvp;
                            if (rematchPvp2 != null)
                            {
                                value.rematch_data = rematchPvp2;
                            }
                            continue;
                        }
                        if (field == 31)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.guild_coin = number;
                        }
                        else if (field == 32)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.event_coin = number;
                        }
                        else if (field == 33)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.event_point = number;
                        }
                        else if (field == 35)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.soul_weapon_max = number;
                        }
                        else if (field == 36)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.soul_fragment = number;
                        }
                        else if (field == 37)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.high_soul_fragment = number;
                        }
                        else if (field == 38)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.world_boss_coin = number;
                        }
                        else if (field == 40)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.battle_title = number;
                        }
                        else if (field == 51)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.power_warfare_uid = number;
                        }
                        else if (field == 52)
                        {
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            number = reader.ReadInt32();
                            value.power_warfare_blason = number;
                        }
                        else
                        {
                            // Any other field number, such as 34, 39, 41 through 50 or 53 and
                            // above, ends up here. The Ack is still created first, so an input
                            // made only of unknown fields yields an instance.
                            if ((object)value == null)
                            {
                                Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
                                ProtoReader.NoteObject(ack, reader);
                                value = ack;
                            }
                            // AppendExtensionData consumes the field's payload and stores it on
                            // value. This advances the reader past the field, and Write can emit
                            // the field again later.
                            reader.AppendExtensionData(value);
                        }
                    }
                }
            }
        }
        // An empty body, where the first header read is 0, reaches this point with value still
        // null. An empty Ack is created here so that callers always receive an instance.
        if ((object)value == null)
        {
            Packet.GetUserInfo.Ack ack = new Packet.GetUserInfo.Ack();
            ProtoReader.NoteObject(ack, reader);
            value = ack;
        }
        return value;
    }
}
