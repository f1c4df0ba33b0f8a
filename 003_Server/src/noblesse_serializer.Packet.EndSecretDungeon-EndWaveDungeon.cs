public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Decodes an EndSecretDungeon.Req by looping over field headers until ReadFieldHeader returns
	/// 0, which marks the end of the message or of the enclosing sub-item. Fields may arrive in any
	/// order. A scalar that appears twice is simply assigned again, so the last value wins. The
	/// recognised numbers are 1 friend_uid, 2 dungeon_id, 3 team_index and 4 event_info; any other
	/// number is kept as extension data instead of being dropped.
	/// </summary>
	private static noblesse.Packet.EndSecretDungeon.Req Read(noblesse.Packet.EndSecretDungeon.Req instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			// The nested number checks act as a dispatch table. Number 1 falls through every inner
			// block to the friend_uid assignment at the bottom of the loop body.
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							// Unknown field. The instance must exist before its extension buffer
							// can take the raw bytes, so it is created lazily here, as it is in
							// every other branch.
							if (instance == null)
							{
								object obj = (instance = new noblesse.Packet.EndSecretDungeon.Req());
								// Each newly constructed instance is handed to NoteObject straight
								// away, before any field value is stored into it; the same pairing
								// recurs in every branch of every Read below.
								ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							source.AppendExtensionData((ProtoBuf.IExtensible)instance);
							continue;
						}
						if (instance == null)
						{
							object obj2 = (instance = new noblesse.Packet.EndSecretDungeon.Req());
							ProtoBuf.ProtoReader.NoteObject(obj2, source);
						}
						// Field 4 merges rather than replaces. The current event_info is passed to
						// the nested Read, which fills that object or builds a new one when it is
						// null.
						noblesse.Common.EventQuestAction eventQuestAction = instance.event_info;
						// StartSubItem reads the length prefix and limits the nested Read to that
						// many bytes, so the inner header loop stops at the end of the
						// sub-message. EndSubItem must follow so the outer loop resumes at the
						// right position.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						noblesse.Common.EventQuestAction obj3 = Read(eventQuestAction, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						noblesse.Common.EventQuestAction eventQuestAction2;
						// A null result leaves the previous event_info in place instead of
						// clearing it.
						if ((eventQuestAction2 = obj3) != null)
						{
							instance.event_info = eventQuestAction2;
						}
						continue;
					}
					if (instance == null)
					{
						object obj4 = (instance = new noblesse.Packet.EndSecretDungeon.Req());
						ProtoBuf.ProtoReader.NoteObject(obj4, source);
					}
					// Fields 1 to 3 use the Variant wire type, so ReadInt32 decodes a varint. For
					// example, the bytes 0x18 0x02 set team_index to 2, because the key 0x18 is (3
					// << 3) | 0.
					num2 = source.ReadInt32();
					instance.team_index = num2;
					continue;
				}
				if (instance == null)
				{
					object obj5 = (instance = new noblesse.Packet.EndSecretDungeon.Req());
					ProtoBuf.ProtoReader.NoteObject(obj5, source);
				}
				num2 = source.ReadInt32();
				instance.dungeon_id = num2;
				continue;
			}
			if (instance == null)
			{
				object obj6 = (instance = new noblesse.Packet.EndSecretDungeon.Req());
				ProtoBuf.ProtoReader.NoteObject(obj6, source);
			}
			num2 = source.ReadInt32();
			instance.friend_uid = num2;
		}
		// Input with no fields at all still produces a fresh default Req, so a call that passes
		// null in never gets null back.
		if (instance == null)
		{
			object obj7 = (instance = new noblesse.Packet.EndSecretDungeon.Req());
			ProtoBuf.ProtoReader.NoteObject(obj7, source);
		}
		return instance;
	}

	/// <summary>
	/// EndStoryStage carries no fields of its own. Its Write only checks the exact type and replays
	/// any stored extension data.
	/// </summary>
	private static void Write(noblesse.Packet.EndStoryStage value, ProtoBuf.ProtoWriter dest)
	{
		// The comparison is on the exact runtime type. A subclass instance makes
		// ThrowUnexpectedSubtype throw, because only the declared layout can be written here.
		if (((object)value).GetType() != typeof(noblesse.Packet.EndStoryStage))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndStoryStage), ((object)value).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
	}

	/// <summary>
	/// No field number is known for EndStoryStage, so every header goes to extension data. The loop
	/// still has to run so that all of those bytes are consumed.
	/// </summary>
	private static noblesse.Packet.EndStoryStage Read(noblesse.Packet.EndStoryStage instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				object obj = (instance = new noblesse.Packet.EndStoryStage());
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)instance);
		}
		if (instance == null)
		{
			object obj2 = (instance = new noblesse.Packet.EndStoryStage());
			ProtoBuf.ProtoReader.NoteObject(obj2, source);
		}
		return instance;
	}

	/// <summary>
	/// Fields are written in ascending order from 1 to 9. The keys follow (number &lt;&lt; 3) |
	/// wire type, so stage_id gets key 8 and each hero_exp_list entry gets key 34 ((4 &lt;&lt; 3) |
	/// 2). Scalars 1, 2, 3, 7, 8 and 9 are written even when they are zero.
	/// </summary>
	private static void Write(noblesse.Packet.EndStoryStage.Ack value, ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(noblesse.Packet.EndStoryStage.Ack))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndStoryStage.Ack), ((object)value).GetType());
		}
		int stage_id = value.stage_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(stage_id, dest);
		int act_level = value.act_level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(act_level, dest);
		int act_exp = value.act_exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(act_exp, dest);
		System.Collections.Generic.List<noblesse.Common.HeroExpInfo> hero_exp_list = value.hero_exp_list;
		// A null list writes nothing. An empty list also writes nothing, so the two cases look the
		// same to the reader.
		if (hero_exp_list != null)
		{
			foreach (noblesse.Common.HeroExpInfo current in hero_exp_list)
			{
				// The list is not packed. Each element gets its own field-4 header and its own
				// length-prefixed body, so three heroes produce three separate field-4 entries.
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)current, dest);
				Write(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		int total_energy = value.total_energy;
		// total_energy is the only Ack scalar left out when it is 0. The reader then keeps the
		// default, so 0 still round-trips. A value of 15 is written as key 40 followed by the byte
		// 15.
		if (total_energy != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(total_energy, dest);
		}
		System.Collections.Generic.List<noblesse.Common.ItemInfo> reward_list = value.reward_list;
		if (reward_list != null)
		{
			foreach (noblesse.Common.ItemInfo current2 in reward_list)
			{
				// Reward items follow the same pattern as the hero entries, one length-delimited
				// field-6 entry per ItemInfo.
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem((object)current2, dest);
				Write(current2, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
			}
		}
		int secret_dungeon_id = value.secret_dungeon_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(secret_dungeon_id, dest);
		int total_act_exp = value.total_act_exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(total_act_exp, dest);
		int total_hero_exp = value.total_hero_exp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(total_hero_exp, dest);
		// Extension data is appended last. This re-emits the unknown fields that Read stored on
		// the object, so they survive a decode and re-encode.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
	}

	/// <summary>
	/// Decodes an EndStoryStage.Ack using a switch over the field number. Cases 1 to 9 mirror the
	/// numbers used by the matching Write, and any other number drops through to the extension-data
	/// code after the switch.
	/// </summary>
	private static noblesse.Packet.EndStoryStage.Ack Read(noblesse.Packet.EndStoryStage.Ack instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					object obj = (instance = new noblesse.Packet.EndStoryStage.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				num2 = source.ReadInt32();
				instance.stage_id = num2;
				continue;
			case 2:
				if (instance == null)
				{
					object obj2 = (instance = new noblesse.Packet.EndStoryStage.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj2, source);
				}
				num2 = source.ReadInt32();
				instance.act_level = num2;
				continue;
			case 3:
				if (instance == null)
				{
					object obj3 = (instance = new noblesse.Packet.EndStoryStage.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj3, source);
				}
				num2 = source.ReadInt32();
				instance.act_exp = num2;
				continue;
			case 4:
			{
				if (instance == null)
				{
					object obj4 = (instance = new noblesse.Packet.EndStoryStage.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj4, source);
				}
				// Repeated field 4. The list is taken from the instance, and a new one is created
				// when the instance holds none.
				System.Collections.Generic.List<noblesse.Common.HeroExpInfo> list2 = instance.hero_exp_list;
				if (list2 == null)
				{
					list2 = new System.Collections.Generic.List<noblesse.Common.HeroExpInfo>();
				}
				// The current field number is saved so the do-while can keep reading consecutive
				// entries with that same number. TryReadFieldHeader consumes the next header only
				// if it matches. For example, three field-4 entries in a row are read in one pass,
				// while a following field-5 header ends this loop and is handled by the outer
				// loop.
				num2 = source.FieldNumber;
				do
				{
					System.Collections.Generic.List<noblesse.Common.HeroExpInfo> list3 = list2;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read build a new HeroExpInfo for each entry,
					// so list items never share an object.
					noblesse.Common.HeroExpInfo item = Read((noblesse.Common.HeroExpInfo)null, source);
					// EndSubItem must run after each item before TryReadFieldHeader looks for the
					// next one, or the reader would still be bounded by the item just read.
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list3.Add(item);
				}
				while (source.TryReadFieldHeader(num2));
				continue;
			}
			case 5:
				if (instance == null)
				{
					object obj5 = (instance = new noblesse.Packet.EndStoryStage.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj5, source);
				}
				num2 = source.ReadInt32();
				instance.total_energy = num2;
				continue;
			case 6:
			{
				if (instance == null)
				{
					object obj6 = (instance = new noblesse.Packet.EndStoryStage.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj6, source);
				}
				// Field 6 collects ItemInfo rewards using the same pattern: take the list, read
				// consecutive same-number entries, and decode each one into a new object.
				System.Collections.Generic.List<noblesse.Common.ItemInfo> list = instance.reward_list;
				if (list == null)
				{
					list = new System.Collections.Generic.List<noblesse.Common.ItemInfo>();
				}
				num2 = source.FieldNumber;
				do
				{
					System.Collections.Generic.List<noblesse.Common.ItemInfo> list4 = list;
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
					noblesse.Common.ItemInfo item2 = Read((noblesse.Common.ItemInfo)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token2, source);
					list4.Add(item2);
				}
				while (source.TryReadFieldHeader(num2));
				continue;
			}
			case 7:
				if (instance == null)
				{
					object obj7 = (instance = new noblesse.Packet.EndStoryStage.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj7, source);
				}
				num2 = source.ReadInt32();
				instance.secret_dungeon_id = num2;
				continue;
			case 8:
				if (instance == null)
				{
					object obj8 = (instance = new noblesse.Packet.EndStoryStage.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj8, source);
				}
				num2 = source.ReadInt32();
				instance.total_act_exp = num2;
				continue;
			case 9:
				if (instance == null)
				{
					object obj9 = (instance = new noblesse.Packet.EndStoryStage.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj9, source);
				}
				num2 = source.ReadInt32();
				instance.total_hero_exp = num2;
				continue;
			}
			// Any number outside 1 to 9 lands here and is stored as extension data.
			if (instance == null)
			{
				object obj10 = (instance = new noblesse.Packet.EndStoryStage.Ack());
				ProtoBuf.ProtoReader.NoteObject(obj10, source);
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)instance);
		}
		if (instance == null)
		{
			object obj11 = (instance = new noblesse.Packet.EndStoryStage.Ack());
			ProtoBuf.ProtoReader.NoteObject(obj11, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes stage_id, team_index and star_cnt as fields 1 to 3 even when they are zero.
	/// event_info is written as length-delimited field 4 only when it is non-null.
	/// </summary>
	private static void Write(noblesse.Packet.EndStoryStage.Req value, ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(noblesse.Packet.EndStoryStage.Req))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndStoryStage.Req), ((object)value).GetType());
		}
		int stage_id = value.stage_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(stage_id, dest);
		int team_index = value.team_index;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(team_index, dest);
		int star_cnt = value.star_cnt;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(star_cnt, dest);
		noblesse.Common.EventQuestAction event_info = value.event_info;
		if (event_info != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)event_info, dest);
			Write(event_info, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
	}

	/// <summary>
	/// Uses the same field numbers as the Req Write above. Field 4 merges into any existing
	/// event_info in the same way as in EndSecretDungeon.Req.
	/// </summary>
	private static noblesse.Packet.EndStoryStage.Req Read(noblesse.Packet.EndStoryStage.Req instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						// Reaching this point means the number is outside 1 to 4, so the field
						// goes to extension data.
						if (num != 4)
						{
							if (instance == null)
							{
								object obj = (instance = new noblesse.Packet.EndStoryStage.Req());
								ProtoBuf.ProtoReader.NoteObject(obj, source);
							}
							source.AppendExtensionData((ProtoBuf.IExtensible)instance);
							continue;
						}
						if (instance == null)
						{
							object obj2 = (instance = new noblesse.Packet.EndStoryStage.Req());
							ProtoBuf.ProtoReader.NoteObject(obj2, source);
						}
						noblesse.Common.EventQuestAction eventQuestAction = instance.event_info;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						noblesse.Common.EventQuestAction obj3 = Read(eventQuestAction, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						noblesse.Common.EventQuestAction eventQuestAction2;
						if ((eventQuestAction2 = obj3) != null)
						{
							instance.event_info = eventQuestAction2;
						}
						continue;
					}
					if (instance == null)
					{
						object obj4 = (instance = new noblesse.Packet.EndStoryStage.Req());
						ProtoBuf.ProtoReader.NoteObject(obj4, source);
					}
					num2 = source.ReadInt32();
					instance.star_cnt = num2;
					continue;
				}
				if (instance == null)
				{
					object obj5 = (instance = new noblesse.Packet.EndStoryStage.Req());
					ProtoBuf.ProtoReader.NoteObject(obj5, source);
				}
				num2 = source.ReadInt32();
				instance.team_index = num2;
				continue;
			}
			if (instance == null)
			{
				object obj6 = (instance = new noblesse.Packet.EndStoryStage.Req());
				ProtoBuf.ProtoReader.NoteObject(obj6, source);
			}
			num2 = source.ReadInt32();
			instance.stage_id = num2;
		}
		if (instance == null)
		{
			object obj7 = (instance = new noblesse.Packet.EndStoryStage.Req());
			ProtoBuf.ProtoReader.NoteObject(obj7, source);
		}
		return instance;
	}

	/// <summary>
	/// EndTowerDungeon has no fields of its own. Only the type check and the extension data are
	/// handled.
	/// </summary>
	private static void Write(noblesse.Packet.EndTowerDungeon value, ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(noblesse.Packet.EndTowerDungeon))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndTowerDungeon), ((object)value).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
	}

	/// <summary>
	/// Every header is unknown here and is appended to extension data until the input is exhausted.
	/// </summary>
	private static noblesse.Packet.EndTowerDungeon Read(noblesse.Packet.EndTowerDungeon instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				object obj = (instance = new noblesse.Packet.EndTowerDungeon());
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)instance);
		}
		if (instance == null)
		{
			object obj2 = (instance = new noblesse.Packet.EndTowerDungeon());
			ProtoBuf.ProtoReader.NoteObject(obj2, source);
		}
		return instance;
	}

	/// <summary>
	/// SendPost is always written as field 1, encoded as a varint 0 or 1. Rewards are written as
	/// one field-2 entry per item. adventure_index is written as field 3 only when it is non-zero.
	/// </summary>
	private static void Write(noblesse.Packet.EndTowerDungeon.Ack value, ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(noblesse.Packet.EndTowerDungeon.Ack))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndTowerDungeon.Ack), ((object)value).GetType());
		}
		bool sendPost = value.SendPost;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(sendPost, dest);
		System.Collections.Generic.List<noblesse.Common.ItemInfo> reward_list = value.reward_list;
		if (reward_list != null)
		{
			foreach (noblesse.Common.ItemInfo current in reward_list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)current, dest);
				Write(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		int adventure_index = value.adventure_index;
		// A zero adventure_index takes no bytes at all. The reader leaves the default in place, so
		// 0 still round-trips.
		if (adventure_index != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(adventure_index, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
	}

	/// <summary>
	/// Field 1 is decoded with ReadBoolean, field 2 is a repeated ItemInfo list and field 3 is
	/// adventure_index. Any other number becomes extension data.
	/// </summary>
	private static noblesse.Packet.EndTowerDungeon.Ack Read(noblesse.Packet.EndTowerDungeon.Ack instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			bool sendPost;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (instance == null)
						{
							object obj = (instance = new noblesse.Packet.EndTowerDungeon.Ack());
							ProtoBuf.ProtoReader.NoteObject(obj, source);
						}
						source.AppendExtensionData((ProtoBuf.IExtensible)instance);
						continue;
					}
					if (instance == null)
					{
						object obj2 = (instance = new noblesse.Packet.EndTowerDungeon.Ack());
						ProtoBuf.ProtoReader.NoteObject(obj2, source);
					}
					int adventure_index = source.ReadInt32();
					instance.adventure_index = adventure_index;
					continue;
				}
				if (instance == null)
				{
					object obj3 = (instance = new noblesse.Packet.EndTowerDungeon.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj3, source);
				}
				System.Collections.Generic.List<noblesse.Common.ItemInfo> list2 = instance.reward_list;
				if (list2 == null)
				{
					list2 = new System.Collections.Generic.List<noblesse.Common.ItemInfo>();
				}
				// The number is saved so that consecutive field-2 entries are gathered in a single
				// do-while. The first non-matching header is handed back to the outer loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					System.Collections.Generic.List<noblesse.Common.ItemInfo> list3 = list2;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// A null seed gives each reward its own new ItemInfo.
					noblesse.Common.ItemInfo item = Read((noblesse.Common.ItemInfo)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list3.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (instance == null)
			{
				object obj4 = (instance = new noblesse.Packet.EndTowerDungeon.Ack());
				ProtoBuf.ProtoReader.NoteObject(obj4, source);
			}
			// A true SendPost arrives on the wire as key 8 followed by 1.
			sendPost = source.ReadBoolean();
			instance.SendPost = sendPost;
		}
		if (instance == null)
		{
			object obj5 = (instance = new noblesse.Packet.EndTowerDungeon.Ack());
			ProtoBuf.ProtoReader.NoteObject(obj5, source);
		}
		return instance;
	}

	/// <summary>
	/// stage_id is always written as field 1. event_info is written as field 2 only when it is
	/// non-null, wrapped in a length prefix by StartSubItem and EndSubItem.
	/// </summary>
	private static void Write(noblesse.Packet.EndTowerDungeon.Req value, ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(noblesse.Packet.EndTowerDungeon.Req))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndTowerDungeon.Req), ((object)value).GetType());
		}
		int stage_id = value.stage_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(stage_id, dest);
		noblesse.Common.EventQuestAction event_info = value.event_info;
		if (event_info != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)event_info, dest);
			Write(event_info, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
	}

	/// <summary>
	/// Field 1 sets stage_id. Field 2 merges into the existing event_info and keeps the old value
	/// when the nested Read returns null. Anything else is stored as extension data.
	/// </summary>
	private static noblesse.Packet.EndTowerDungeon.Req Read(noblesse.Packet.EndTowerDungeon.Req instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (instance == null)
				{
					object obj = (instance = new noblesse.Packet.EndTowerDungeon.Req());
					ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				int stage_id = source.ReadInt32();
				instance.stage_id = stage_id;
				continue;
			}
			case 2:
				if (instance == null)
				{
					object obj2 = (instance = new noblesse.Packet.EndTowerDungeon.Req());
					ProtoBuf.ProtoReader.NoteObject(obj2, source);
				}
				noblesse.Common.EventQuestAction eventQuestAction = instance.event_info;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
				noblesse.Common.EventQuestAction obj3 = Read(eventQuestAction, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				noblesse.Common.EventQuestAction eventQuestAction2;
				if ((eventQuestAction2 = obj3) != null)
				{
					instance.event_info = eventQuestAction2;
				}
				continue;
			}
			if (instance == null)
			{
				object obj4 = (instance = new noblesse.Packet.EndTowerDungeon.Req());
				ProtoBuf.ProtoReader.NoteObject(obj4, source);
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)instance);
		}
		if (instance == null)
		{
			object obj5 = (instance = new noblesse.Packet.EndTowerDungeon.Req());
			ProtoBuf.ProtoReader.NoteObject(obj5, source);
		}
		return instance;
	}

	/// <summary>
	/// EndWaveDungeon has no fields of its own. Write checks the exact type and then replays the
	/// extension data.
	/// </summary>
	private static void Write(noblesse.Packet.EndWaveDungeon value, ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(noblesse.Packet.EndWaveDungeon))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndWaveDungeon), ((object)value).GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
	}

	/// <summary>
	/// Every field is unknown to this model, so each one is routed to extension data.
	/// </summary>
	private static noblesse.Packet.EndWaveDungeon Read(noblesse.Packet.EndWaveDungeon instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				object obj = (instance = new noblesse.Packet.EndWaveDungeon());
				ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)instance);
		}
		if (instance == null)
		{
			object obj2 = (instance = new noblesse.Packet.EndWaveDungeon());
			ProtoBuf.ProtoReader.NoteObject(obj2, source);
		}
		return instance;
	}

	/// <summary>
	/// ranking, total_cnt, refresh and honor_point are written as fields 1 to 4 even when they are
	/// zero or false. adventure_index, field 5, is skipped when it is 0.
	/// </summary>
	private static void Write(noblesse.Packet.EndWaveDungeon.Ack value, ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(noblesse.Packet.EndWaveDungeon.Ack))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndWaveDungeon.Ack), ((object)value).GetType());
		}
		int ranking = value.ranking;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(ranking, dest);
		int total_cnt = value.total_cnt;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(total_cnt, dest);
		bool refresh = value.refresh;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(refresh, dest);
		int honor_point = value.honor_point;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(honor_point, dest);
		int adventure_index = value.adventure_index;
		// As in EndTowerDungeon.Ack, a zero adventure_index writes nothing and decodes back to the
		// default.
		if (adventure_index != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(adventure_index, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
	}

	/// <summary>
	/// Decodes fields 1 to 5 in any order. refresh, field 3, is read as a boolean and the others as
	/// varint integers. Numbers outside that range are stored as extension data.
	/// </summary>
	private static noblesse.Packet.EndWaveDungeon.Ack Read(noblesse.Packet.EndWaveDungeon.Ack instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						// Number 4 reaches the honor_point assignment below; numbers other than 4
						// and 5 are handled inside.
						if (num != 4)
						{
							if (num != 5)
							{
								if (instance == null)
								{
									object obj = (instance = new noblesse.Packet.EndWaveDungeon.Ack());
									ProtoBuf.ProtoReader.NoteObject(obj, source);
								}
								source.AppendExtensionData((ProtoBuf.IExtensible)instance);
								continue;
							}
							if (instance == null)
							{
								object obj2 = (instance = new noblesse.Packet.EndWaveDungeon.Ack());
								ProtoBuf.ProtoReader.NoteObject(obj2, source);
							}
							num2 = source.ReadInt32();
							instance.adventure_index = num2;
							continue;
						}
						if (instance == null)
						{
							object obj3 = (instance = new noblesse.Packet.EndWaveDungeon.Ack());
							ProtoBuf.ProtoReader.NoteObject(obj3, source);
						}
						num2 = source.ReadInt32();
						instance.honor_point = num2;
						continue;
					}
					if (instance == null)
					{
						object obj4 = (instance = new noblesse.Packet.EndWaveDungeon.Ack());
						ProtoBuf.ProtoReader.NoteObject(obj4, source);
					}
					// A refresh value of true arrives as key 24 ((3 << 3) | 0) followed by 1.
					bool refresh = source.ReadBoolean();
					instance.refresh = refresh;
					continue;
				}
				if (instance == null)
				{
					object obj5 = (instance = new noblesse.Packet.EndWaveDungeon.Ack());
					ProtoBuf.ProtoReader.NoteObject(obj5, source);
				}
				num2 = source.ReadInt32();
				instance.total_cnt = num2;
				continue;
			}
			if (instance == null)
			{
				object obj6 = (instance = new noblesse.Packet.EndWaveDungeon.Ack());
				ProtoBuf.ProtoReader.NoteObject(obj6, source);
			}
			num2 = source.ReadInt32();
			instance.ranking = num2;
		}
		if (instance == null)
		{
			object obj7 = (instance = new noblesse.Packet.EndWaveDungeon.Ack());
			ProtoBuf.ProtoReader.NoteObject(obj7, source);
		}
		return instance;
	}

	/// <summary>
	/// Both fields are optional sub-messages. wave_info is written as field 1 and event_info as
	/// field 2, each only when it is non-null. When both are null and no extension data is stored,
	/// the message encodes to zero bytes.
	/// </summary>
	private static void Write(noblesse.Packet.EndWaveDungeon.Req value, ProtoBuf.ProtoWriter dest)
	{
		if (((object)value).GetType() != typeof(noblesse.Packet.EndWaveDungeon.Req))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.EndWaveDungeon.Req), ((object)value).GetType());
		}
		noblesse.Common.WaveInfo wave_info = value.wave_info;
		if (wave_info != null)
		{
			// The key for field 1 with wire type String is (1 << 3) | 2, which is 10. The nested
			// WaveInfo Write then fills the length-prefixed body.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)wave_info, dest);
			Write(wave_info, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		noblesse.Common.EventQuestAction event_info = value.event_info;
		if (event_info != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem((object)event_info, dest);
			Write(event_info, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
		}
		// Extension data comes after the known fields, so unknown fields captured earlier are
		// emitted again on output.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, dest);
	}
}
