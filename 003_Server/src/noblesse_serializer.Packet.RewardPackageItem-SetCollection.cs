/*
 * Reads and writes the packet classes from RewardPackageItem through SetCollection in protobuf
 * wire format, using static Read and Write overloads on the noblesse_serializer type model. Each
 * Read loops over field headers until the reader reports the end. It creates its target on the
 * first field and sends known field numbers to typed reads. Every other field is stored as
 * extension data. If nothing arrived, Read returns a new empty object. Each Write checks the exact
 * runtime type, writes the declared fields in field-number order, then appends the stored
 * extension fields. Nested messages are read and written inside StartSubItem and EndSubItem, which
 * bound them by length.
 */
#pragma warning disable CS1591

using System.Collections.Generic;

    public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes an Ack from the reader's current message. It fills obj if one is given, or
        /// creates a new one on the first field. An input with no fields still yields a new empty
        /// Ack through the final check, so callers never get null back.
        /// </summary>
        private static global::noblesse.Packet.RewardPackageItem.Ack Read(global::noblesse.Packet.RewardPackageItem.Ack obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 once the message or the current
            // sub-item limit is used up. A return of 0 ends the loop.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        // The target is created only when the first field arrives, so a caller may
                        // pass null. NoteObject registers the new instance with the reader before
                        // any field is stored on it.
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.RewardPackageItem.Ack val = new global::noblesse.Packet.RewardPackageItem.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        // reward_list is backed by a readonly field that is initialised with the
                        // object. This is therefore the object's own list, and entries are
                        // appended to anything it already holds.
                        List<global::noblesse.Common.ItemInfo> list = obj.reward_list;
                        if (list == null) list = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
                        // Storing the field number lets the do-while consume a run of consecutive
                        // reward_list entries without going back to the switch. An entry that
                        // comes later, after some other field, re-enters case 1 and is appended to
                        // the same list.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<global::noblesse.Common.ItemInfo> local = list;
                            // Each entry is a length-prefixed sub-message. StartSubItem limits
                            // reading to that length. The ItemInfo overload then reads inside the
                            // limit, starting from null, so every entry becomes a new object.
                            // EndSubItem restores the outer limit so that reading carries on after
                            // the entry.
                            global::ProtoBuf.SubItemToken local2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::noblesse.Common.ItemInfo local3 = Read((global::noblesse.Common.ItemInfo) null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(local2, source);
                            local.Add(local3);
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    // The continue here and the break in the default branch both lead back to the
                    // while condition; neither one leaves the loop.
                    continue;
                    // Any field number without a case is stored in obj's extension object. Fields
                    // this contract doesn't declare are kept instead of lost.
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.RewardPackageItem.Ack val = new global::noblesse.Packet.RewardPackageItem.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // This is reached when the input held no fields at all, such as a zero-length message.
            // Returning a fresh Ack keeps the result non-null.
            if ((object) obj == null)
            {
                global::noblesse.Packet.RewardPackageItem.Ack val = new global::noblesse.Packet.RewardPackageItem.Ack();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Writes pay_id, goods_idx and reward_value as fields 1 to 3, in that order, each as a
        /// ZigZag varint, then any stored extension fields. Each field is written even when it is
        /// zero, so a default Req still produces three headers and three value bytes.
        /// </summary>
        private static void Write(global::noblesse.Packet.RewardPackageItem.Req obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only an object whose runtime type is exactly Req is accepted; any subclass throws
            // here. obj must not be null, because calling GetType on null throws
            // NullReferenceException.
            if (obj.GetType() != typeof(global::noblesse.Packet.RewardPackageItem.Req)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.RewardPackageItem.Req), obj.GetType());
            int val0 = obj.pay_id;
            // SignedVariant is ZigZag encoding, which maps 0, -1, 1, -2 to 0, 1, 2, 3. So pay_id
            // -3 is written as 5 in one byte, where a plain varint would need ten bytes. On the
            // wire the header is still a varint header: (1 << 3) | 0 = 08.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
            int val1 = obj.goods_idx;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
            int val2 = obj.reward_value;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)3, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
            // Writes out again any fields that an earlier Read stored in the extension object.
            // Fields that this contract doesn't declare therefore survive a read followed by a
            // write.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes a Req field by field, in whatever order the fields arrive. If a field appears
        /// twice, the later value overwrites the earlier one. A field missing from the input leaves
        /// its property at its current value, which is 0 on a fresh object.
        /// </summary>
        private static global::noblesse.Packet.RewardPackageItem.Req Read(global::noblesse.Packet.RewardPackageItem.Req obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        int val0;
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.RewardPackageItem.Req val = new global::noblesse.Packet.RewardPackageItem.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        // Hint tells the reader that the varint is ZigZag encoded, matching the
                        // writer. Without it, ReadInt32 would return the raw value, for example 5
                        // instead of -3.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        val0 = source.ReadInt32();
                        obj.pay_id = val0;
                    }
                    continue;
                    case 2:
                    {
                        int val0;
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.RewardPackageItem.Req val = new global::noblesse.Packet.RewardPackageItem.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        val0 = source.ReadInt32();
                        obj.goods_idx = val0;
                    }
                    continue;
                    case 3:
                    {
                        int val0;
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.RewardPackageItem.Req val = new global::noblesse.Packet.RewardPackageItem.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        val0 = source.ReadInt32();
                        obj.reward_value = val0;
                    }
                    continue;
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.RewardPackageItem.Req val = new global::noblesse.Packet.RewardPackageItem.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty input leaves pay_id, goods_idx and reward_value at 0 on the fresh Req.
            if ((object) obj == null)
            {
                global::noblesse.Packet.RewardPackageItem.Req val = new global::noblesse.Packet.RewardPackageItem.Req();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// The outer class declares no fields, so writing it only checks the exact type and writes
        /// out any extension fields it holds. A fresh instance produces zero bytes.
        /// </summary>
        private static void Write(global::noblesse.Packet.SaveGuildBattlePosition obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SaveGuildBattlePosition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SaveGuildBattlePosition), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// With no case labels, every field of the outer message goes to the default branch and is
        /// stored as extension data. The result is an empty holder of the same kind that Write
        /// expects.
        /// </summary>
        private static global::noblesse.Packet.SaveGuildBattlePosition Read(global::noblesse.Packet.SaveGuildBattlePosition obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        // Even a message that holds only unknown fields gets a target object, so
                        // the extension data has somewhere to be stored.
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SaveGuildBattlePosition val = new global::noblesse.Packet.SaveGuildBattlePosition();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SaveGuildBattlePosition val = new global::noblesse.Packet.SaveGuildBattlePosition();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Writes each position_list entry as its own field-1 varint, unpacked, in list order; for
        /// example, [3, 5] becomes the bytes 08 03 08 05. An empty list writes nothing, so to a
        /// reader an empty list and a missing field look the same.
        /// </summary>
        private static void Write(global::noblesse.Packet.SaveGuildBattlePosition.Req obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SaveGuildBattlePosition.Req)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SaveGuildBattlePosition.Req), obj.GetType());
            // position_list is backed by a readonly field set at construction, so for a Req built
            // through its constructor this check always passes.
            if (obj.position_list != null)
            {
                foreach (int val in obj.position_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, dest);
                    // These are plain varints, not ZigZag, so a negative position takes ten bytes.
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Appends decoded integers to position_list. It accepts both encodings of a repeated int
        /// field: the unpacked form its own Write produces, and a packed block.
        /// </summary>
        private static global::noblesse.Packet.SaveGuildBattlePosition.Req Read(global::noblesse.Packet.SaveGuildBattlePosition.Req obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SaveGuildBattlePosition.Req val = new global::noblesse.Packet.SaveGuildBattlePosition.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        List<int> list = obj.position_list;
                        if (list == null) list = new global::System.Collections.Generic.List<int>();
                        // WireType String here means a packed block: one length prefix followed by
                        // varints packed end to end. The packed form of [3, 5] is 0A 02 03 05.
                        // HasSubValue keeps returning true until both bytes under the limit are
                        // used up.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken oldLimit = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // The loop body is empty because the increment clause does the work:
                            // it adds one ReadInt32 per varint until HasSubValue reports the block
                            // is used up.
                            for (; global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source); list.Add(source.ReadInt32())) ;
                            global::ProtoBuf.ProtoReader.EndSubItem(oldLimit, source);
                        }
                        else
                        {
                            // In the unpacked form, the header just read belongs to the first
                            // value. TryReadFieldHeader consumes the next header only if it
                            // repeats field 1, so the bytes 08 03 08 05 yield 3 and 5 in one pass.
                            int fieldNumber = source.FieldNumber;
                            do list.Add(source.ReadInt32()); while (source.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    continue;
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SaveGuildBattlePosition.Req val = new global::noblesse.Packet.SaveGuildBattlePosition.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SaveGuildBattlePosition.Req val = new global::noblesse.Packet.SaveGuildBattlePosition.Req();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Follows the same pattern as the other outer classes that have no fields: a type check,
        /// then extension fields only.
        /// </summary>
        private static void Write(global::noblesse.Packet.SecretDungeonList obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SecretDungeonList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SecretDungeonList), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Stores every incoming field as extension data, since the outer class has no case labels.
        /// </summary>
        private static global::noblesse.Packet.SecretDungeonList Read(global::noblesse.Packet.SecretDungeonList obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SecretDungeonList val = new global::noblesse.Packet.SecretDungeonList();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SecretDungeonList val = new global::noblesse.Packet.SecretDungeonList();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Writes each dungeon_list entry as a separate field-1, length-delimited sub-message.
        /// StartSubItem and EndSubItem wrap the SecretDungeonInfo overload, so each entry's byte
        /// length comes before its contents.
        /// </summary>
        private static void Write(global::noblesse.Packet.SecretDungeonList.Ack obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SecretDungeonList.Ack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SecretDungeonList.Ack), obj.GetType());
            // An empty dungeon_list writes no field-1 entries, so a reader sees the same bytes as
            // for a missing list.
            if (obj.dungeon_list != null)
            {
                foreach (global::noblesse.Common.SecretDungeonInfo val in obj.dungeon_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write((global::noblesse.Common.SecretDungeonInfo) val, dest); global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Works like the RewardPackageItem.Ack reader. Each entry is a new SecretDungeonInfo, read
        /// inside its own sub-item limit and appended to dungeon_list. A run of consecutive entries
        /// is consumed in one do-while.
        /// </summary>
        private static global::noblesse.Packet.SecretDungeonList.Ack Read(global::noblesse.Packet.SecretDungeonList.Ack obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SecretDungeonList.Ack val = new global::noblesse.Packet.SecretDungeonList.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        // Entries are appended to the list that the property returns, so passing
                        // in an Ack that already holds entries adds to them.
                        List<global::noblesse.Common.SecretDungeonInfo> list = obj.dungeon_list;
                        if (list == null) list = new global::System.Collections.Generic.List<global::noblesse.Common.SecretDungeonInfo>();
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<global::noblesse.Common.SecretDungeonInfo> local = list;
                            global::ProtoBuf.SubItemToken local2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes every entry a new SecretDungeonInfo rather than
                            // merging it into an earlier one.
                            global::noblesse.Common.SecretDungeonInfo local3 = Read((global::noblesse.Common.SecretDungeonInfo) null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(local2, source);
                            // Entries are added in wire order, so the list order matches the order
                            // the writer used.
                            local.Add(local3);
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SecretDungeonList.Ack val = new global::noblesse.Packet.SecretDungeonList.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SecretDungeonList.Ack val = new global::noblesse.Packet.SecretDungeonList.Ack();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// The outer class has no fields, so this only does the type check and writes the extension
        /// fields.
        /// </summary>
        private static void Write(global::noblesse.Packet.SellItem obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SellItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SellItem), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Every incoming field goes through the default branch into the extension object.
        /// </summary>
        private static global::noblesse.Packet.SellItem Read(global::noblesse.Packet.SellItem obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SellItem val = new global::noblesse.Packet.SellItem();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SellItem val = new global::noblesse.Packet.SellItem();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Always writes money as field 1, even when it is 0, as an unsigned varint. For example,
        /// 300 becomes header 08 followed by AC 02: seven value bits per byte, with the high bit
        /// marking that another byte follows.
        /// </summary>
        private static void Write(global::noblesse.Packet.SellItem.Ack obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Runs the same exact-type check as every Write here; a null obj throws at GetType.
            if (obj.GetType() != typeof(global::noblesse.Packet.SellItem.Ack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SellItem.Ack), obj.GetType());
            ulong val0 = obj.money;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt64(val0, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        private static global::noblesse.Packet.SellItem.Ack Read(global::noblesse.Packet.SellItem.Ack obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        ulong val0;
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SellItem.Ack val = new global::noblesse.Packet.SellItem.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        // No Hint is needed, because money uses a plain unsigned varint, matching
                        // the writer.
                        val0 = source.ReadUInt64();
                        obj.money = val0;
                    }
                    continue;
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SellItem.Ack val = new global::noblesse.Packet.SellItem.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SellItem.Ack val = new global::noblesse.Packet.SellItem.Ack();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Writes inven_type first as field 1, then each uid_list entry as its own field-2 varint.
        /// Both use plain varints, so a negative inven_type or uid takes ten bytes. inven_type is
        /// written even when it is zero.
        /// </summary>
        private static void Write(global::noblesse.Packet.SellItem.Req obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SellItem.Req)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SellItem.Req), obj.GetType());
            int val0 = obj.inven_type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
            // An empty uid_list writes nothing after inven_type. So when inven_type is 0 and there
            // is no extension data, the whole output is the two bytes 08 00.
            if (obj.uid_list != null)
            {
                foreach (int val in obj.uid_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads inven_type directly and appends uids to uid_list, accepting the uid field in
        /// packed or unpacked form. Field order on the wire doesn't matter, and a repeated field 1
        /// overwrites the earlier inven_type.
        /// </summary>
        private static global::noblesse.Packet.SellItem.Req Read(global::noblesse.Packet.SellItem.Req obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        int val0;
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SellItem.Req val = new global::noblesse.Packet.SellItem.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        // ReadInt32 on a plain varint: a ten-byte negative value decodes back to
                        // the original int.
                        val0 = source.ReadInt32();
                        obj.inven_type = val0;
                    }
                    continue;
                    case 2:
                    {
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SellItem.Req val = new global::noblesse.Packet.SellItem.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        List<int> list = obj.uid_list;
                        if (list == null) list = new global::System.Collections.Generic.List<int>();
                        // A packed uid block on field 2 starts with header 0x12 (2 << 3 | 2)
                        // followed by a length. The unpacked form that the writer produces puts
                        // header 0x10 (2 << 3 | 0) before every uid.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken oldLimit = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Uses the same packed-reading loop as the other list readers: one
                            // ReadInt32 per varint until the block's length is used up.
                            for (; global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source); list.Add(source.ReadInt32())) ;
                            global::ProtoBuf.ProtoReader.EndSubItem(oldLimit, source);
                        }
                        else
                        {
                            int fieldNumber = source.FieldNumber;
                            do list.Add(source.ReadInt32()); while (source.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    continue;
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SellItem.Req val = new global::noblesse.Packet.SellItem.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SellItem.Req val = new global::noblesse.Packet.SellItem.Req();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// The outer class has no fields, so this writes extension fields only.
        /// </summary>
        private static void Write(global::noblesse.Packet.SendFriendPoint obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SendFriendPoint)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SendFriendPoint), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Every incoming field takes the default branch into extension data.
        /// </summary>
        private static global::noblesse.Packet.SendFriendPoint Read(global::noblesse.Packet.SendFriendPoint obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SendFriendPoint val = new global::noblesse.Packet.SendFriendPoint();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SendFriendPoint val = new global::noblesse.Packet.SendFriendPoint();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Uses the same unpacked encoding as the request's uid list: one field-1 header plus a
        /// varint per uid, and nothing at all for an empty list.
        /// </summary>
        private static void Write(global::noblesse.Packet.SendFriendPoint.Ack obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SendFriendPoint.Ack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SendFriendPoint.Ack), obj.GetType());
            // uid_list is never null for an Ack built through its constructor, since the backing
            // list is readonly and initialised.
            if (obj.uid_list != null)
            {
                foreach (int val in obj.uid_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Accepts both packed and unpacked uid_list encodings and appends to the existing list. An
        /// Ack passed in already filled keeps its earlier uids, and the new ones follow them.
        /// </summary>
        private static global::noblesse.Packet.SendFriendPoint.Ack Read(global::noblesse.Packet.SendFriendPoint.Ack obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SendFriendPoint.Ack val = new global::noblesse.Packet.SendFriendPoint.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        List<int> list = obj.uid_list;
                        if (list == null) list = new global::System.Collections.Generic.List<int>();
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken oldLimit = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            for (; global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source); list.Add(source.ReadInt32())) ;
                            global::ProtoBuf.ProtoReader.EndSubItem(oldLimit, source);
                        }
                        else
                        {
                            int fieldNumber = source.FieldNumber;
                            do list.Add(source.ReadInt32()); while (source.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    continue;
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SendFriendPoint.Ack val = new global::noblesse.Packet.SendFriendPoint.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SendFriendPoint.Ack val = new global::noblesse.Packet.SendFriendPoint.Ack();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Writes the uids as field 1, then event_info as field 2 only when it is set. A null
        /// event_info leaves no trace in the output, and a reader then keeps its own event_info at
        /// whatever value it already had.
        /// </summary>
        private static void Write(global::noblesse.Packet.SendFriendPoint.Req obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SendFriendPoint.Req)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SendFriendPoint.Req), obj.GetType());
            if (obj.uid_list != null)
            {
                foreach (int val in obj.uid_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            // The value is read once into a local, so the null check and the nested write see the
            // same reference.
            global::noblesse.Common.EventQuestAction val0 = obj.event_info;
            if (val0 != null)
            {
                // Field 2 is length-delimited. StartSubItem and EndSubItem bracket the nested
                // EventQuestAction write, so the body is preceded by its byte length.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val0, dest);
                Write((global::noblesse.Common.EventQuestAction) val0, dest); global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Decodes the uids into uid_list, in packed or unpacked form, and decodes event_info as a
        /// nested message. The two fields may arrive in either order.
        /// </summary>
        private static global::noblesse.Packet.SendFriendPoint.Req Read(global::noblesse.Packet.SendFriendPoint.Req obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SendFriendPoint.Req val = new global::noblesse.Packet.SendFriendPoint.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        List<int> list = obj.uid_list;
                        if (list == null) list = new global::System.Collections.Generic.List<int>();
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken oldLimit = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            for (; global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source); list.Add(source.ReadInt32())) ;
                            global::ProtoBuf.ProtoReader.EndSubItem(oldLimit, source);
                        }
                        else
                        {
                            int fieldNumber = source.FieldNumber;
                            do list.Add(source.ReadInt32()); while (source.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    continue;
                    case 2:
                    {
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SendFriendPoint.Req val = new global::noblesse.Packet.SendFriendPoint.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        // The current event_info is passed to the nested reader, so a second
                        // field-2 occurrence merges into the object built by the first instead of
                        // replacing it. When event_info is null, the nested reader receives null.
                        global::noblesse.Common.EventQuestAction tmpVal = obj.event_info;
            global::noblesse.Common.EventQuestAction tmpVal0;
            global::ProtoBuf.SubItemToken local = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Like every nested read here, this call runs inside the sub-item limit, so the
            // EventQuestAction reader stops at the end of field 2's bytes.
            global::noblesse.Common.EventQuestAction local0 = Read((global::noblesse.Common.EventQuestAction) tmpVal, source);
            global::ProtoBuf.ProtoReader.EndSubItem(local, source);
        tmpVal0 = local0;
            // The result is stored only when it is non-null, so this step never clears an existing
            // event_info.
            if(tmpVal0 != null) obj.event_info = tmpVal0;
            }
                        continue;
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SendFriendPoint.Req val = new global::noblesse.Packet.SendFriendPoint.Req();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SendFriendPoint.Req val = new global::noblesse.Packet.SendFriendPoint.Req();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Writes extension fields only, since the outer class declares none of its own.
        /// </summary>
        private static void Write(global::noblesse.Packet.SetCollection obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SetCollection)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SetCollection), obj.GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// All incoming fields become extension data.
        /// </summary>
        private static global::noblesse.Packet.SetCollection Read(global::noblesse.Packet.SetCollection obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SetCollection val = new global::noblesse.Packet.SetCollection();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SetCollection val = new global::noblesse.Packet.SetCollection();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
        /// <summary>
        /// Writes hero_group entries unpacked, one field-1 varint each, in list order. A duplicate
        /// is written as many times as it appears.
        /// </summary>
        private static void Write(global::noblesse.Packet.SetCollection.Ack obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::noblesse.Packet.SetCollection.Ack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.SetCollection.Ack), obj.GetType());
            if (obj.hero_group != null)
            {
                foreach (int val in obj.hero_group)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader((int)1, global::ProtoBuf.WireType.Variant, dest);
                    // These are plain varints, so a negative entry takes ten bytes.
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Appends hero_group values whether they arrive packed or unpacked. For example, [7, 7]
        /// unpacked (08 07 08 07) reads back as two entries, since nothing here removes duplicates.
        /// </summary>
        private static global::noblesse.Packet.SetCollection.Ack Read(global::noblesse.Packet.SetCollection.Ack obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SetCollection.Ack val = new global::noblesse.Packet.SetCollection.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        List<int> list = obj.hero_group;
                        if (list == null) list = new global::System.Collections.Generic.List<int>();
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken oldLimit = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            for (; global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source); list.Add(source.ReadInt32())) ;
                            global::ProtoBuf.ProtoReader.EndSubItem(oldLimit, source);
                        }
                        else
                        {
                            int fieldNumber = source.FieldNumber;
                            // Consecutive field-1 headers are consumed here in one pass. If
                            // another field breaks a field-1 run, the run resumes in a later visit
                            // to case 1, appending to the same list.
                            do list.Add(source.ReadInt32()); while (source.TryReadFieldHeader(fieldNumber));
                        }
                    }
                    continue;
                    default:
                        if ((object) obj == null)
                        {
                            global::noblesse.Packet.SetCollection.Ack val = new global::noblesse.Packet.SetCollection.Ack();
                            global::ProtoBuf.ProtoReader.NoteObject(val, source);
                            obj = val;
                        }
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if ((object) obj == null)
            {
                global::noblesse.Packet.SetCollection.Ack val = new global::noblesse.Packet.SetCollection.Ack();
                global::ProtoBuf.ProtoReader.NoteObject(val, source);
                obj = val;
            }
            return obj;
        }
    }

#pragma warning restore CS1591
