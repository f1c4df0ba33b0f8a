public partial class noblesse_serializer
{
    /// <summary>
    /// Decodes a TutorialStageEnd.Ack by reading one field header per loop pass and dispatching on
    /// its number. It fills the instance passed in, or a new one when obj is null. Scalar fields
    /// overwrite their member, repeated fields add one element per entry, and unrecognised numbers
    /// are kept as extension data.
    /// </summary>
    private static noblesse.Packet.TutorialStageEnd.Ack Read(noblesse.Packet.TutorialStageEnd.Ack obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	// ReadFieldHeader returns 0 once the message, or the enclosing sub-item, is exhausted, and
    	// that ends the loop. A positive value is the number of the next field. Fields are handled
    	// in whatever order the sender wrote them.
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			case 1:
    			{
    				// The instance is built only when a field arrives. NoteObject registers it
    				// with the reader, so reference tracking sees the same object that later
    				// fields fill. This block repeats in every case because any field may be the
    				// first one read.
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					// Field 1 is a varint, and its tag byte on the wire is (1 << 3) | 0 =
    					// 0x08. If the field appears twice, the second value overwrites the first,
    					// so the last one wins.
    					int value = source.ReadInt32();
    					obj.stage_id = value;
    				}
    				continue;
    			}
    			case 2:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.act_level = value;
    				}
    				continue;
    			}
    			case 3:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.act_exp = value;
    				}
    				continue;
    			}
    			case 4:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					var list = obj.hero_exp_list;
    					if (list == null)
    					{
    						list = new System.Collections.Generic.List<noblesse.Common.HeroExpInfo>();
    					}
    					// Keeps the field number so the do/while can go on reading elements while
    					// the next header repeats it. Each HeroExpInfo is a separate
    					// length-delimited entry with tag (4 << 3) | 2 = 0x22.
    					int fieldNumber = source.FieldNumber;
    					do
    					{
    						// StartSubItem limits the reader to this element's length prefix, so
    						// the nested Read stops at the element's end. EndSubItem must receive
    						// the same token to restore the outer limit. Without it, the outer
    						// loop would misread the bytes that follow.
    						var inner_token = ProtoBuf.ProtoReader.StartSubItem(source);
    						// Starting from default means each entry is decoded on its own, not
    						// merged into an earlier element.
    						noblesse.Common.HeroExpInfo subObj = Read(default(noblesse.Common.HeroExpInfo), source);
    						ProtoBuf.ProtoReader.EndSubItem(inner_token, source);
    						list.Add(subObj);
    					}
    					while (source.TryReadFieldHeader(fieldNumber));
    				}
    				continue;
    			}
    			case 5:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.total_energy = value;
    				}
    				continue;
    			}
    			case 6:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					var list = obj.reward_list;
    					if (list == null)
    					{
    						list = new System.Collections.Generic.List<noblesse.Common.ItemInfo>();
    					}
    					// Same element loop as field 4, here for ItemInfo entries tagged (6 << 3)
    					// | 2 = 0x32. Elements are added in wire order.
    					int fieldNumber = source.FieldNumber;
    					do
    					{
    						var inner_token = ProtoBuf.ProtoReader.StartSubItem(source);
    						noblesse.Common.ItemInfo subObj = Read(default(noblesse.Common.ItemInfo), source);
    						ProtoBuf.ProtoReader.EndSubItem(inner_token, source);
    						list.Add(subObj);
    					}
    					while (source.TryReadFieldHeader(fieldNumber));
    				}
    				continue;
    			}
    			case 7:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.total_act_exp = value;
    				}
    				continue;
    			}
    			case 8:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.total_hero_exp = value;
    				}
    				continue;
    			}
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				// Unknown field numbers are not thrown away. AppendExtensionData stores them
    				// on the object, and a later ProtoWriter.AppendExtensionData call can write
    				// them out again.
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	// With a zero-length payload the loop body never runs. This check still returns a
    	// non-null, registered instance whose members keep their default values.
    	if (obj == null)
    	{
    		noblesse.Packet.TutorialStageEnd.Ack __newObj = new noblesse.Packet.TutorialStageEnd.Ack();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// Encodes TutorialStageEnd.Req as fields 1, 2 and 3 in ascending order, then any extension
    /// data captured by Read.
    /// </summary>
    private static void Write(noblesse.Packet.TutorialStageEnd.Req obj, ProtoBuf.ProtoWriter dest)
    {
    	// Compares the exact runtime type, so an instance of a derived class is rejected with an
    	// exception. The if has no braces, so it governs only the throw. The blocks below run for
    	// every accepted object.
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.TutorialStageEnd.Req))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.TutorialStageEnd.Req), type);
    	{
    		// Written even when zero, with no default check. A stage_id of 0 still produces bytes
    		// 0x08 0x00. A negative int32 is sign-extended in the varint, so -1 takes ten bytes.
    		int __val  = obj.stage_id;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	{
    		int __val  = obj.team_index;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	{
    		int __val  = obj.star_cnt;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	// Appends unknown fields that Read stored on this object, placed after all declared
    	// fields.
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the Write above: field 1 goes to stage_id, 2 to team_index and 3 to star_cnt. A Req
    /// encoded by that Write reads back with the same three values. Any other number goes to
    /// extension data.
    /// </summary>
    private static noblesse.Packet.TutorialStageEnd.Req Read(noblesse.Packet.TutorialStageEnd.Req obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			case 1:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Req __newObj = new noblesse.Packet.TutorialStageEnd.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.stage_id = value;
    				}
    				continue;
    			}
    			case 2:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Req __newObj = new noblesse.Packet.TutorialStageEnd.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.team_index = value;
    				}
    				continue;
    			}
    			case 3:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Req __newObj = new noblesse.Packet.TutorialStageEnd.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.star_cnt = value;
    				}
    				continue;
    			}
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageEnd.Req __newObj = new noblesse.Packet.TutorialStageEnd.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.TutorialStageEnd.Req __newObj = new noblesse.Packet.TutorialStageEnd.Req();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// TutorialStageStart declares no fields. Write checks the exact type and emits only stored
    /// extension data, so a fresh instance encodes to zero bytes.
    /// </summary>
    private static void Write(noblesse.Packet.TutorialStageStart obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.TutorialStageStart))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.TutorialStageStart), type);
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// With no declared fields, every header falls through to default and is stored as extension
    /// data. The final null check still yields an instance for an empty payload.
    /// </summary>
    private static noblesse.Packet.TutorialStageStart Read(noblesse.Packet.TutorialStageStart obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageStart __newObj = new noblesse.Packet.TutorialStageStart();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.TutorialStageStart __newObj = new noblesse.Packet.TutorialStageStart();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// Encodes the single stage_id as field 1, always written even when 0, followed by extension
    /// data.
    /// </summary>
    private static void Write(noblesse.Packet.TutorialStageStart.Req obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.TutorialStageStart.Req))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.TutorialStageStart.Req), type);
    	{
    		int __val  = obj.stage_id;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads stage_id from field 1 and routes every other field number to extension data.
    /// </summary>
    private static noblesse.Packet.TutorialStageStart.Req Read(noblesse.Packet.TutorialStageStart.Req obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			case 1:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageStart.Req __newObj = new noblesse.Packet.TutorialStageStart.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.stage_id = value;
    				}
    				continue;
    			}
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.TutorialStageStart.Req __newObj = new noblesse.Packet.TutorialStageStart.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.TutorialStageStart.Req __newObj = new noblesse.Packet.TutorialStageStart.Req();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// UpgradeSoulWeapon has no declared fields, so encoding consists of the type check plus any
    /// stored extension data.
    /// </summary>
    private static void Write(noblesse.Packet.UpgradeSoulWeapon obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.UpgradeSoulWeapon))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.UpgradeSoulWeapon), type);
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Same pattern as the other field-less readers: all fields become extension data, and an empty
    /// payload still returns a new instance.
    /// </summary>
    private static noblesse.Packet.UpgradeSoulWeapon Read(noblesse.Packet.UpgradeSoulWeapon obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon __newObj = new noblesse.Packet.UpgradeSoulWeapon();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.UpgradeSoulWeapon __newObj = new noblesse.Packet.UpgradeSoulWeapon();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// Encodes the four int members as fields 1 to 4 in ascending order. Each is always written,
    /// even when 0.
    /// </summary>
    private static void Write(noblesse.Packet.UpgradeSoulWeapon.Ack obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.UpgradeSoulWeapon.Ack))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.UpgradeSoulWeapon.Ack), type);
    	{
    		// obj.type is the message's own member. It is not the local variable type, which holds
    		// the GetType result used by the check above.
    		int __val  = obj.type;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	{
    		int __val  = obj.data_index;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	{
    		int __val  = obj.table_index;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	{
    		int __val  = obj.use_honor;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields 1 to 4 back into type, data_index, table_index and use_honor, matching the
    /// numbering used by the Write above. A missing field leaves its member unchanged.
    /// </summary>
    private static noblesse.Packet.UpgradeSoulWeapon.Ack Read(noblesse.Packet.UpgradeSoulWeapon.Ack obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			case 1:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Ack __newObj = new noblesse.Packet.UpgradeSoulWeapon.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.type = value;
    				}
    				continue;
    			}
    			case 2:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Ack __newObj = new noblesse.Packet.UpgradeSoulWeapon.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.data_index = value;
    				}
    				continue;
    			}
    			case 3:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Ack __newObj = new noblesse.Packet.UpgradeSoulWeapon.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.table_index = value;
    				}
    				continue;
    			}
    			case 4:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Ack __newObj = new noblesse.Packet.UpgradeSoulWeapon.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.use_honor = value;
    				}
    				continue;
    			}
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Ack __newObj = new noblesse.Packet.UpgradeSoulWeapon.Ack();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.UpgradeSoulWeapon.Ack __newObj = new noblesse.Packet.UpgradeSoulWeapon.Ack();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// Encodes UpgradeSoulWeapon.Req as follows. Fields 1 and 2 are always written, and field 3
    /// only when non-zero. Field 4 is one entry per list element, and field 5 is an optional nested
    /// EventQuestAction.
    /// </summary>
    private static void Write(noblesse.Packet.UpgradeSoulWeapon.Req obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.UpgradeSoulWeapon.Req))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.UpgradeSoulWeapon.Req), type);
    	{
    		int __val  = obj.type;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	{
    		int __val  = obj.target_uid;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	{
    		int __val  = obj.slot;
    		// Unlike fields 1 and 2, slot is omitted when 0. A reader then sees no field 3 and
    		// keeps the member's existing value. For example, slot 2 writes 0x18 0x02, while slot
    		// 0 writes nothing.
    		if (__val != 0)
    		{
    			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    			ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    		}
    	}
    	// Elements are written unpacked, each with its own header 0x20 and varint. For example,
    	// [5, 7] becomes 0x20 0x05 0x20 0x07. A null or empty list writes no field 4 at all.
    	if (obj.material_list != null)
    	{
    		var arr = obj.material_list;
    		for (int i = 0; i < arr.Count; i++)
    		{
    			var __val = arr[i];
    			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
    			ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    		}
    	}
    	// A nested message is written as field 5, wire type 2 (tag 0x2A). StartSubItem reserves
    	// the length prefix, and EndSubItem fills it in after Write for EventQuestAction has
    	// produced the body. The two calls must stay paired around the nested Write.
    	if (obj.event_info != null)
    	{
    		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
    		var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.event_info, dest);
    		Write(obj.event_info, dest);
    		ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
    	}
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads the Req fields by number and accepts field 4 in both packed and unpacked form. A
    /// nested field 5 is decoded into the existing event_info where there is one.
    /// </summary>
    private static noblesse.Packet.UpgradeSoulWeapon.Req Read(noblesse.Packet.UpgradeSoulWeapon.Req obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			case 1:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Req __newObj = new noblesse.Packet.UpgradeSoulWeapon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.type = value;
    				}
    				continue;
    			}
    			case 2:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Req __newObj = new noblesse.Packet.UpgradeSoulWeapon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.target_uid = value;
    				}
    				continue;
    			}
    			case 3:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Req __newObj = new noblesse.Packet.UpgradeSoulWeapon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.slot = value;
    				}
    				continue;
    			}
    			case 4:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Req __newObj = new noblesse.Packet.UpgradeSoulWeapon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					var list = obj.material_list;
    					if (list == null)
    					{
    						list = new System.Collections.Generic.List<int>();
    					}
    					// A repeated int field can arrive in two forms. Unpacked, each value is
    					// its own varint entry. Packed, there is one length-delimited entry
    					// holding all values: [5, 7] arrives as 0x22 0x02 0x05 0x07. The wire type
    					// of the current header tells which form was used.
    					if (source.WireType != ProtoBuf.WireType.String)
    					{
    						// Unpacked form: reads the current value, then keeps reading while the
    						// next header is also field 4. This consumes a run such as 0x20 0x05
    						// 0x20 0x07 in one case visit.
    						int fieldNumber = source.FieldNumber;
    						do
    						{
    							list.Add(source.ReadInt32());
    						}
    						while (source.TryReadFieldHeader(fieldNumber));
    					}
    					else
    					{
    						// Packed form: HasSubValue stays true while bytes remain inside the
    						// length prefix. In the example, 0x05 and 0x07 are read, then
    						// EndSubItem returns to the outer message.
    						var inner_token = ProtoBuf.ProtoReader.StartSubItem(source);
    						while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
    						{
    							list.Add(source.ReadInt32());
    						}
    						ProtoBuf.ProtoReader.EndSubItem(inner_token, source);
    					}
    				}
    				continue;
    			}
    			case 5:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Req __newObj = new noblesse.Packet.UpgradeSoulWeapon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					// The current event_info is passed to the nested Read, so fields from this
    					// entry are merged into it. If the member is null, the nested Read starts
    					// a new instance. A repeated field 5 therefore merges rather than
    					// replaces.
    					var __list = obj.event_info;
    					var tok = ProtoBuf.ProtoReader.StartSubItem(source);
    					noblesse.Common.EventQuestAction __value = Read(__list, source);
    					ProtoBuf.ProtoReader.EndSubItem(tok, source);
    					// The member is assigned only when the nested Read returned a value, so a
    					// null result leaves the current event_info in place.
    					if(__value != null) obj.event_info = __value;
    				}
    				continue;
    			}
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UpgradeSoulWeapon.Req __newObj = new noblesse.Packet.UpgradeSoulWeapon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.UpgradeSoulWeapon.Req __newObj = new noblesse.Packet.UpgradeSoulWeapon.Req();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// UseCoupon has no declared fields, so only the type check and extension data are involved.
    /// </summary>
    private static void Write(noblesse.Packet.UseCoupon obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.UseCoupon))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.UseCoupon), type);
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Every header is stored as extension data, and a new instance is returned even for an empty
    /// payload.
    /// </summary>
    private static noblesse.Packet.UseCoupon Read(noblesse.Packet.UseCoupon obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UseCoupon __newObj = new noblesse.Packet.UseCoupon();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.UseCoupon __newObj = new noblesse.Packet.UseCoupon();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// Encodes the coupon string as field 1, wire type 2 (tag 0x0A), with a length prefix and UTF-8
    /// bytes.
    /// </summary>
    private static void Write(noblesse.Packet.UseCoupon.Req obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.UseCoupon.Req))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.UseCoupon.Req), type);
    	// A null coupon is omitted, so the reader receives no field 1 and leaves its coupon member
    	// as it was.
    	if (obj.coupon != null)
    	{
    		var __val  = obj.coupon;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
    		ProtoBuf.ProtoWriter.WriteString(__val, dest); 
    	}
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static noblesse.Packet.UseCoupon.Req Read(noblesse.Packet.UseCoupon.Req obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			case 1:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UseCoupon.Req __newObj = new noblesse.Packet.UseCoupon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					string value = source.ReadString();
    					// The null check keeps the existing coupon when ReadString yields nothing
    					// to assign. A non-null string replaces it.
    					if(value != null) obj.coupon = value;
    				}
    				continue;
    			}
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UseCoupon.Req __newObj = new noblesse.Packet.UseCoupon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.UseCoupon.Req __newObj = new noblesse.Packet.UseCoupon.Req();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// UseFriendSummon declares no fields. Write performs the exact-type check and emits only
    /// stored extension data.
    /// </summary>
    private static void Write(noblesse.Packet.UseFriendSummon obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.UseFriendSummon))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.UseFriendSummon), type);
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// All headers go to extension data, and the trailing null check supplies an instance when none
    /// was read.
    /// </summary>
    private static noblesse.Packet.UseFriendSummon Read(noblesse.Packet.UseFriendSummon obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UseFriendSummon __newObj = new noblesse.Packet.UseFriendSummon();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.UseFriendSummon __newObj = new noblesse.Packet.UseFriendSummon();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// Encodes friend_uid as field 1, always written, and event_info as optional nested field 2.
    /// The nested field uses the same length-prefix pairing as in UpgradeSoulWeapon.Req.
    /// </summary>
    private static void Write(noblesse.Packet.UseFriendSummon.Req obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.UseFriendSummon.Req))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.UseFriendSummon.Req), type);
    	{
    		int __val  = obj.friend_uid;
    		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoBuf.ProtoWriter.WriteInt32(__val, dest); 
    	}
    	if (obj.event_info != null)
    	{
    		// The tag for field 2 with wire type 2 is (2 << 3) | 2 = 0x12. The body length is
    		// filled in by EndSubItem once the nested Write finishes.
    		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
    		var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.event_info, dest);
    		Write(obj.event_info, dest);
    		ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
    	}
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads friend_uid from field 1 and merges field 2 into event_info. Other field numbers are
    /// kept as extension data.
    /// </summary>
    private static noblesse.Packet.UseFriendSummon.Req Read(noblesse.Packet.UseFriendSummon.Req obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			case 1:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UseFriendSummon.Req __newObj = new noblesse.Packet.UseFriendSummon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					int value = source.ReadInt32();
    					obj.friend_uid = value;
    				}
    				continue;
    			}
    			case 2:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UseFriendSummon.Req __newObj = new noblesse.Packet.UseFriendSummon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				{
    					// As in UpgradeSoulWeapon.Req, the existing event_info is passed in.
    					// Repeated field 2 entries therefore merge into one object.
    					var __list = obj.event_info;
    					var tok = ProtoBuf.ProtoReader.StartSubItem(source);
    					noblesse.Common.EventQuestAction __value = Read(__list, source);
    					ProtoBuf.ProtoReader.EndSubItem(tok, source);
    					if(__value != null) obj.event_info = __value;
    				}
    				continue;
    			}
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.UseFriendSummon.Req __newObj = new noblesse.Packet.UseFriendSummon.Req();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.UseFriendSummon.Req __newObj = new noblesse.Packet.UseFriendSummon.Req();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// VisitUser has no declared fields. Write checks the exact type, then re-emits extension data
    /// only.
    /// </summary>
    private static void Write(noblesse.Packet.VisitUser obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.VisitUser))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.VisitUser), type);
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Every field header is stored as extension data. An empty payload still produces a registered
    /// new instance.
    /// </summary>
    private static noblesse.Packet.VisitUser Read(noblesse.Packet.VisitUser obj, ProtoBuf.ProtoReader source)
    {
    	int num;
    	while ((num = source.ReadFieldHeader()) > 0)
    	{
    		switch (num)
    		{
    			default:
    			{
    				if (obj == null)
    				{
    					noblesse.Packet.VisitUser __newObj = new noblesse.Packet.VisitUser();
    					ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    					obj = __newObj;
    				}
    				source.AppendExtensionData(obj);
    				continue;
    			}
    		}
    	}
    	if (obj == null)
    	{
    		noblesse.Packet.VisitUser __newObj = new noblesse.Packet.VisitUser();
    		ProtoBuf.ProtoReader.NoteObject(__newObj, source);
    		obj = __newObj;
    	}
    	return obj;
    }
    /// <summary>
    /// Encodes VisitUser.Ack as two optional nested messages: user_info as field 1 (tag 0x0A) and
    /// profile as field 2 (tag 0x12). Each is omitted when null.
    /// </summary>
    private static void Write(noblesse.Packet.VisitUser.Ack obj, ProtoBuf.ProtoWriter dest)
    {
    	var type = obj.GetType();
    	if (type != typeof(noblesse.Packet.VisitUser.Ack))
    	ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.VisitUser.Ack), type);
    	if (obj.user_info != null)
    	{
    		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
    		// StartSubItem and EndSubItem bracket the nested Write so that the length prefix
    		// matches the bytes it produced. The Write overload used is picked by the static type
    		// of user_info.
    		var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.user_info, dest);
    		Write(obj.user_info, dest);
    		ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
    	}
    	if (obj.profile != null)
    	{
    		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
    		var tok = ProtoBuf.ProtoWriter.StartSubItem(obj.profile, dest);
    		// Same bracketing for profile, written after user_info. Field order on the wire is
    		// therefore always 1 then 2 when both are present.
    		Write(obj.profile, dest);
    		ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
    	}
    	// Stored extension data goes after both nested messages, as in every other Write in this
    	// class.
    	ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
