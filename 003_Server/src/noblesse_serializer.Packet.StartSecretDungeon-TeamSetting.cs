/*
 * Converts a set of request and acknowledgement packet types to and from the protobuf wire format
 * by hand, as overloads of Write and Read on the partial noblesse_serializer TypeModel. Each Write
 * first rejects derived runtime types, then emits every known field in ascending field-number
 * order, and finally replays any unknown fields kept from an earlier read. Each Read loops over
 * field headers until the reader reports the end of the message, creates the target object when
 * the first field arrives, registers it with the reader, sends known field numbers to typed reads
 * and stores everything else as extension data. StartTowerDungeon.Req and StartWaveDungeon.Req
 * nest an EventQuestAction inside a length-prefixed sub-item, so the EventQuestAction overloads
 * they call must read and write within that same token pairing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using static noblesse.Common;
using static noblesse.Packet;
using ProtoBuf;
using ProtoBuf.Serializers;

public sealed partial class noblesse_serializer : TypeModel
{
	/// <summary>
	/// Serializes three int32 fields as varints under field numbers 1 to 3. Every field is written
	/// even when zero, so a default message still costs six bytes: header 0x08 then 0x00, header
	/// 0x10 then 0x00, header 0x18 then 0x00, plus any extension data.
	/// </summary>
	private static void Write(StartSecretDungeon.Req obj, ProtoWriter dest)
	{
		// Only the exact type is handled. A subclass could carry fields this writer does not know,
		// so ThrowUnexpectedSubtype raises an error instead of writing a partial message.
		bool flag = obj.GetType() != typeof(StartSecretDungeon.Req);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartSecretDungeon.Req), obj.GetType());
		}
		int friend_uid = obj.friend_uid;
		// The header packs field number and wire type as (1 << 3) | 0, which gives the single byte
		// 0x08. Under the protobuf int32 rule, a negative friend_uid is encoded as a ten-byte
		// varint.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(friend_uid, dest);
		int dungeon_id = obj.dungeon_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(dungeon_id, dest);
		int buff_gold = obj.buff_gold;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(buff_gold, dest);
		// Unknown fields that Read captured are written back last, so a message read and rewritten
		// here keeps fields this model does not define.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Merges fields from the reader into value, which may be null on entry. Fields can arrive in
	/// any order and may repeat, and a repeated scalar simply overwrites the earlier one, so the
	/// last occurrence wins.
	/// </summary>
	private static StartSecretDungeon.Req Read(StartSecretDungeon.Req value, ProtoReader source)
	{
		while (true)
		{
			// ReadFieldHeader returns zero or less when the current message or sub-item has no
			// more fields, and that ends the loop.
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			int num2 = num;
			if (num2 == 1)
			{
				// The object is created only when the first field arrives. NoteObject registers
				// the new instance with the reader before any field is stored in it, and every
				// branch below repeats this same step.
				bool flag2 = value == null;
				if (flag2)
				{
					StartSecretDungeon.Req req = new StartSecretDungeon.Req();
					ProtoReader.NoteObject(req, source);
					value = req;
				}
				int friend_uid = source.ReadInt32();
				value.friend_uid = friend_uid;
				continue;
			}
			if (num2 == 2)
			{
				bool flag5 = value == null;
				if (flag5)
				{
					StartSecretDungeon.Req req4 = new StartSecretDungeon.Req();
					ProtoReader.NoteObject(req4, source);
					value = req4;
				}
				int dungeon_id = source.ReadInt32();
				value.dungeon_id = dungeon_id;
				continue;
			}
			if (num2 == 3)
			{
				bool flag3 = value == null;
				if (flag3)
				{
					StartSecretDungeon.Req req2 = new StartSecretDungeon.Req();
					ProtoReader.NoteObject(req2, source);
					value = req2;
				}
				int buff_gold = source.ReadInt32();
				value.buff_gold = buff_gold;
				continue;
			}
			// Any field number other than 1 to 3 is kept on the object as extension data rather
			// than dropped, which is what lets Write replay it.
			bool flag4 = value == null;
			if (flag4)
			{
				StartSecretDungeon.Req req3 = new StartSecretDungeon.Req();
				ProtoReader.NoteObject(req3, source);
				value = req3;
			}
			source.AppendExtensionData(value);
		}
		// On empty input, where the first header already ends the loop, a fresh instance is still
		// created, so this method never returns null.
		bool flag6 = value == null;
		if (flag6)
		{
			StartSecretDungeon.Req req5 = new StartSecretDungeon.Req();
			ProtoReader.NoteObject(req5, source);
			value = req5;
		}
		return value;
	}

	/// <summary>
	/// StartStoryStage has no fields of its own here, so only the type check and any stored
	/// extension data are written. An instance with no extension data produces zero bytes.
	/// </summary>
	private static void Write(StartStoryStage obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StartStoryStage);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartStoryStage), obj.GetType());
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Every field number goes to extension data because the type has no known fields. The loop
	/// still creates the object on the first field so there is somewhere to store them.
	/// </summary>
	private static StartStoryStage Read(StartStoryStage value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			bool flag2 = value == null;
			if (flag2)
			{
				StartStoryStage startStoryStage = new StartStoryStage();
				ProtoReader.NoteObject(startStoryStage, source);
				value = startStoryStage;
			}
			source.AppendExtensionData(value);
		}
		bool flag3 = value == null;
		if (flag3)
		{
			StartStoryStage startStoryStage2 = new StartStoryStage();
			ProtoReader.NoteObject(startStoryStage2, source);
			value = startStoryStage2;
		}
		return value;
	}

	/// <summary>
	/// Writes stage_id, total_energy and remain_time as varint fields 1 to 3, then box_list as
	/// repeated field 4, then use_energy_flag as field 5.
	/// </summary>
	private static void Write(StartStoryStage.Ack obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StartStoryStage.Ack);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartStoryStage.Ack), obj.GetType());
		}
		int stage_id = obj.stage_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(stage_id, dest);
		int total_energy = obj.total_energy;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(total_energy, dest);
		int remain_time = obj.remain_time;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(remain_time, dest);
		// box_list is written unpacked, with its own header on each element, so a list [7, 300]
		// becomes 0x20 0x07 0x20 0xAC 0x02. A null or empty list writes nothing for field 4.
		List<int> box_list = obj.box_list;
		bool flag2 = box_list != null;
		if (flag2)
		{
			List<int> list = box_list;
			bool flag3 = list != null;
			if (flag3)
			{
				foreach (int num in list)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
					ProtoWriter.WriteInt32(num, dest);
				}
			}
		}
		bool use_energy_flag = obj.use_energy_flag;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		// The bool goes out as varint 0 or 1 under header byte 0x28, which is (5 << 3) | 0.
		ProtoWriter.WriteBoolean(use_energy_flag, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Dispatch splits at field 3. Numbers up to 3 handle the scalar fields and higher numbers
	/// handle the list and the flag. Any number that neither branch matches falls through to
	/// extension data at the bottom of the loop.
	/// </summary>
	private static StartStoryStage.Ack Read(StartStoryStage.Ack value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			int num2 = num;
			if (num2 <= 3)
			{
				if (num2 != 1)
				{
					if (num2 == 2)
					{
						bool flag2 = value == null;
						if (flag2)
						{
							StartStoryStage.Ack ack = new StartStoryStage.Ack();
							ProtoReader.NoteObject(ack, source);
							value = ack;
						}
						int total_energy = source.ReadInt32();
						value.total_energy = total_energy;
						continue;
					}
					if (num2 == 3)
					{
						bool flag3 = value == null;
						if (flag3)
						{
							StartStoryStage.Ack ack2 = new StartStoryStage.Ack();
							ProtoReader.NoteObject(ack2, source);
							value = ack2;
						}
						int remain_time = source.ReadInt32();
						value.remain_time = remain_time;
						continue;
					}
				}
				else
				{
					bool flag4 = value == null;
					if (flag4)
					{
						StartStoryStage.Ack ack3 = new StartStoryStage.Ack();
						ProtoReader.NoteObject(ack3, source);
						value = ack3;
					}
					int stage_id = source.ReadInt32();
					value.stage_id = stage_id;
					continue;
				}
			}
			else
			{
				if (num2 == 4)
				{
					bool flag5 = value == null;
					if (flag5)
					{
						StartStoryStage.Ack ack4 = new StartStoryStage.Ack();
						ProtoReader.NoteObject(ack4, source);
						value = ack4;
					}
					List<int> list = value.box_list;
					if (list == null)
					{
						list = new List<int>();
					}
					// Field 4 is accepted in both encodings. With a varint wire type, the reader
					// consumes one element and keeps taking the following entries that share the
					// same field number through TryReadFieldHeader. With a length-delimited wire
					// type, the elements are packed inside one sub-item.
					bool flag6 = source.WireType != WireType.String;
					if (flag6)
					{
						int fieldNumber = source.FieldNumber;
						int item;
						do
						{
							item = source.ReadInt32();
							list.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// For a packed run such as 0x22 0x03 0x07 0xAC 0x02, the sub-item spans
						// three bytes and yields 7 and 300. EndSubItem must follow so the reader
						// resumes at the next outer field.
						SubItemToken token = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(token, source);
					}
					continue;
				}
				if (num2 == 5)
				{
					bool flag7 = value == null;
					if (flag7)
					{
						StartStoryStage.Ack ack5 = new StartStoryStage.Ack();
						ProtoReader.NoteObject(ack5, source);
						value = ack5;
					}
					bool use_energy_flag = source.ReadBoolean();
					value.use_energy_flag = use_energy_flag;
					continue;
				}
			}
			// Reached for field numbers matched by no branch, including 4 and 5 only when their
			// branches are bypassed, which they never are, so in practice this means numbers above
			// 5.
			bool flag8 = value == null;
			if (flag8)
			{
				StartStoryStage.Ack ack6 = new StartStoryStage.Ack();
				ProtoReader.NoteObject(ack6, source);
				value = ack6;
			}
			source.AppendExtensionData(value);
		}
		bool flag9 = value == null;
		if (flag9)
		{
			StartStoryStage.Ack ack7 = new StartStoryStage.Ack();
			ProtoReader.NoteObject(ack7, source);
			value = ack7;
		}
		return value;
	}

	/// <summary>
	/// Writes stage_id and buff_gold as varint fields 1 and 2. StartTowerDungeon.Req uses the same
	/// two numbers and adds a nested field 3.
	/// </summary>
	private static void Write(StartStoryStage.Req obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StartStoryStage.Req);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartStoryStage.Req), obj.GetType());
		}
		int stage_id = obj.stage_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(stage_id, dest);
		int buff_gold = obj.buff_gold;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(buff_gold, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field numbers 1 and 2 are matched inside the &lt;= 2 branch. Zero and negative numbers never
	/// get here because the loop has already ended, so every number above 2 drops to the
	/// extension-data path.
	/// </summary>
	private static StartStoryStage.Req Read(StartStoryStage.Req value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			int num2 = num;
			if (num2 <= 2)
			{
				if (num2 != 1)
				{
					if (num2 == 2)
					{
						bool flag2 = value == null;
						if (flag2)
						{
							StartStoryStage.Req req = new StartStoryStage.Req();
							ProtoReader.NoteObject(req, source);
							value = req;
						}
						int buff_gold = source.ReadInt32();
						value.buff_gold = buff_gold;
						continue;
					}
				}
				else
				{
					bool flag3 = value == null;
					if (flag3)
					{
						StartStoryStage.Req req2 = new StartStoryStage.Req();
						ProtoReader.NoteObject(req2, source);
						value = req2;
					}
					int stage_id = source.ReadInt32();
					value.stage_id = stage_id;
					continue;
				}
			}
			bool flag4 = value == null;
			if (flag4)
			{
				StartStoryStage.Req req3 = new StartStoryStage.Req();
				ProtoReader.NoteObject(req3, source);
				value = req3;
			}
			source.AppendExtensionData(value);
		}
		bool flag5 = value == null;
		if (flag5)
		{
			StartStoryStage.Req req4 = new StartStoryStage.Req();
			ProtoReader.NoteObject(req4, source);
			value = req4;
		}
		return value;
	}

	/// <summary>
	/// Like StartStoryStage, this container has no known fields, so only preserved extension data
	/// is written.
	/// </summary>
	private static void Write(StartTowerDungeon obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StartTowerDungeon);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartTowerDungeon), obj.GetType());
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Same shape as the StartStoryStage reader. Every field read becomes extension data on a
	/// lazily created instance.
	/// </summary>
	private static StartTowerDungeon Read(StartTowerDungeon value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			bool flag2 = value == null;
			if (flag2)
			{
				StartTowerDungeon startTowerDungeon = new StartTowerDungeon();
				ProtoReader.NoteObject(startTowerDungeon, source);
				value = startTowerDungeon;
			}
			source.AppendExtensionData(value);
		}
		bool flag3 = value == null;
		if (flag3)
		{
			StartTowerDungeon startTowerDungeon2 = new StartTowerDungeon();
			ProtoReader.NoteObject(startTowerDungeon2, source);
			value = startTowerDungeon2;
		}
		return value;
	}

	/// <summary>
	/// Writes use_energy as the only known field, varint field 1, header 0x08.
	/// </summary>
	private static void Write(StartTowerDungeon.Ack obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StartTowerDungeon.Ack);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartTowerDungeon.Ack), obj.GetType());
		}
		int use_energy = obj.use_energy;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(use_energy, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Uses if/else instead of continue. Field 1 sets use_energy and any other number becomes
	/// extension data, and both branches go back to ReadFieldHeader.
	/// </summary>
	private static StartTowerDungeon.Ack Read(StartTowerDungeon.Ack value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			else
			{
				bool flag2 = num != 1;
				if (!flag2)
				{
					bool flag3 = value == null;
					if (flag3)
					{
						StartTowerDungeon.Ack ack = new StartTowerDungeon.Ack();
						ProtoReader.NoteObject(ack, source);
						value = ack;
					}
					int use_energy = source.ReadInt32();
					value.use_energy = use_energy;
				}
				else
				{
					bool flag4 = value == null;
					if (flag4)
					{
						StartTowerDungeon.Ack ack2 = new StartTowerDungeon.Ack();
						ProtoReader.NoteObject(ack2, source);
						value = ack2;
					}
					source.AppendExtensionData(value);
				}
			}
		}
		bool flag5 = value == null;
		if (flag5)
		{
			StartTowerDungeon.Ack ack3 = new StartTowerDungeon.Ack();
			ProtoReader.NoteObject(ack3, source);
			value = ack3;
		}
		return value;
	}

	/// <summary>
	/// event_info is optional. When it is null, field 3 is left out entirely, unlike the int
	/// fields, which are always written.
	/// </summary>
	private static void Write(StartTowerDungeon.Req obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StartTowerDungeon.Req);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartTowerDungeon.Req), obj.GetType());
		}
		int stage_id = obj.stage_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(stage_id, dest);
		int buff_gold = obj.buff_gold;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(buff_gold, dest);
		EventQuestAction event_info = obj.event_info;
		bool flag2 = event_info == null;
		if (!flag2)
		{
			// Field 3 uses wire type String, header byte 0x1A, because a nested message is
			// length-delimited. StartSubItem and EndSubItem bracket the nested Write so the length
			// prefix matches the bytes the EventQuestAction overload emits.
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(event_info, dest);
			Write(event_info, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// The scalar fields overwrite earlier values, while field 3 merges into the existing nested
	/// object.
	/// </summary>
	private static StartTowerDungeon.Req Read(StartTowerDungeon.Req value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			int num2 = num;
			if (num2 <= 2)
			{
				if (num2 != 1)
				{
					if (num2 == 2)
					{
						bool flag2 = value == null;
						if (flag2)
						{
							StartTowerDungeon.Req req = new StartTowerDungeon.Req();
							ProtoReader.NoteObject(req, source);
							value = req;
						}
						int buff_gold = source.ReadInt32();
						value.buff_gold = buff_gold;
						continue;
					}
				}
				else
				{
					bool flag3 = value == null;
					if (flag3)
					{
						StartTowerDungeon.Req req2 = new StartTowerDungeon.Req();
						ProtoReader.NoteObject(req2, source);
						value = req2;
					}
					int stage_id = source.ReadInt32();
					value.stage_id = stage_id;
					continue;
				}
			}
			else if (num2 == 3)
			{
				bool flag4 = value == null;
				if (flag4)
				{
					StartTowerDungeon.Req req3 = new StartTowerDungeon.Req();
					ProtoReader.NoteObject(req3, source);
					value = req3;
				}
				// The current event_info is passed in, so a second field 3 merges into the
				// existing object instead of replacing it. The nested Read stops at the sub-item
				// boundary because ReadFieldHeader returns zero there, and EndSubItem then moves
				// the reader past it.
				EventQuestAction event_info = value.event_info;
				SubItemToken token = ProtoReader.StartSubItem(source);
				EventQuestAction eventQuestAction = Read(event_info, source);
				ProtoReader.EndSubItem(token, source);
				EventQuestAction eventQuestAction2 = eventQuestAction;
				// A null result leaves event_info unchanged, so an earlier nested value is never
				// cleared by this path.
				bool flag5 = eventQuestAction2 != null;
				if (flag5)
				{
					value.event_info = eventQuestAction2;
				}
				continue;
			}
			bool flag6 = value == null;
			if (flag6)
			{
				StartTowerDungeon.Req req4 = new StartTowerDungeon.Req();
				ProtoReader.NoteObject(req4, source);
				value = req4;
			}
			source.AppendExtensionData(value);
		}
		bool flag7 = value == null;
		if (flag7)
		{
			StartTowerDungeon.Req req5 = new StartTowerDungeon.Req();
			ProtoReader.NoteObject(req5, source);
			value = req5;
		}
		return value;
	}

	/// <summary>
	/// A field-less container like StartStoryStage and StartTowerDungeon. Only extension data
	/// reaches the writer.
	/// </summary>
	private static void Write(StartWaveDungeon obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StartWaveDungeon);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartWaveDungeon), obj.GetType());
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static StartWaveDungeon Read(StartWaveDungeon value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			bool flag2 = value == null;
			if (flag2)
			{
				StartWaveDungeon startWaveDungeon = new StartWaveDungeon();
				ProtoReader.NoteObject(startWaveDungeon, source);
				value = startWaveDungeon;
			}
			source.AppendExtensionData(value);
		}
		bool flag3 = value == null;
		if (flag3)
		{
			StartWaveDungeon startWaveDungeon2 = new StartWaveDungeon();
			ProtoReader.NoteObject(startWaveDungeon2, source);
			value = startWaveDungeon2;
		}
		return value;
	}

	/// <summary>
	/// use_ticket and use_cash are written as varint fields 1 and 2, with headers 0x08 and 0x10,
	/// always present even when zero.
	/// </summary>
	private static void Write(StartWaveDungeon.Ack obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StartWaveDungeon.Ack);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartWaveDungeon.Ack), obj.GetType());
		}
		int use_ticket = obj.use_ticket;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(use_ticket, dest);
		int use_cash = obj.use_cash;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(use_cash, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Fields 1 and 2 fill use_ticket and use_cash. Anything else is preserved as extension data,
	/// and an empty message still yields a new instance.
	/// </summary>
	private static StartWaveDungeon.Ack Read(StartWaveDungeon.Ack value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			int num2 = num;
			if (num2 == 1)
			{
				bool flag2 = value == null;
				if (flag2)
				{
					StartWaveDungeon.Ack ack = new StartWaveDungeon.Ack();
					ProtoReader.NoteObject(ack, source);
					value = ack;
				}
				int use_ticket = source.ReadInt32();
				value.use_ticket = use_ticket;
				continue;
			}
			if (num2 == 2)
			{
				bool flag4 = value == null;
				if (flag4)
				{
					StartWaveDungeon.Ack ack3 = new StartWaveDungeon.Ack();
					ProtoReader.NoteObject(ack3, source);
					value = ack3;
				}
				int use_cash = source.ReadInt32();
				value.use_cash = use_cash;
				continue;
			}
			bool flag3 = value == null;
			if (flag3)
			{
				StartWaveDungeon.Ack ack2 = new StartWaveDungeon.Ack();
				ProtoReader.NoteObject(ack2, source);
				value = ack2;
			}
			source.AppendExtensionData(value);
		}
		bool flag5 = value == null;
		if (flag5)
		{
			StartWaveDungeon.Ack ack4 = new StartWaveDungeon.Ack();
			ProtoReader.NoteObject(ack4, source);
			value = ack4;
		}
		return value;
	}

	/// <summary>
	/// The numbering differs from the tower request: here buff_gold is field 1, is_cash is field 2
	/// as a bool varint, and event_info takes field 3 with the same optional nested encoding.
	/// </summary>
	private static void Write(StartWaveDungeon.Req obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StartWaveDungeon.Req);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StartWaveDungeon.Req), obj.GetType());
		}
		int buff_gold = obj.buff_gold;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(buff_gold, dest);
		bool is_cash = obj.is_cash;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(is_cash, dest);
		EventQuestAction event_info = obj.event_info;
		bool flag2 = event_info == null;
		if (!flag2)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(event_info, dest);
			Write(event_info, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Reads buff_gold, is_cash and the nested event_info by field number, and any number other
	/// than 1 to 3 goes to extension data.
	/// </summary>
	private static StartWaveDungeon.Req Read(StartWaveDungeon.Req value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			int num2 = num;
			if (num2 == 1)
			{
				bool flag2 = value == null;
				if (flag2)
				{
					StartWaveDungeon.Req req = new StartWaveDungeon.Req();
					ProtoReader.NoteObject(req, source);
					value = req;
				}
				int buff_gold = source.ReadInt32();
				value.buff_gold = buff_gold;
				continue;
			}
			if (num2 == 2)
			{
				bool flag3 = value == null;
				if (flag3)
				{
					StartWaveDungeon.Req req2 = new StartWaveDungeon.Req();
					ProtoReader.NoteObject(req2, source);
					value = req2;
				}
				bool is_cash = source.ReadBoolean();
				value.is_cash = is_cash;
				continue;
			}
			if (num2 == 3)
			{
				bool flag4 = value == null;
				if (flag4)
				{
					StartWaveDungeon.Req req3 = new StartWaveDungeon.Req();
					ProtoReader.NoteObject(req3, source);
					value = req3;
				}
				// Same merge as in the tower request. The existing nested object is reused, and
				// only a non-null result is assigned back.
				EventQuestAction event_info = value.event_info;
				SubItemToken token = ProtoReader.StartSubItem(source);
				EventQuestAction eventQuestAction = Read(event_info, source);
				ProtoReader.EndSubItem(token, source);
				EventQuestAction eventQuestAction2 = eventQuestAction;
				bool flag5 = eventQuestAction2 != null;
				if (flag5)
				{
					value.event_info = eventQuestAction2;
				}
				continue;
			}
			bool flag6 = value == null;
			if (flag6)
			{
				StartWaveDungeon.Req req4 = new StartWaveDungeon.Req();
				ProtoReader.NoteObject(req4, source);
				value = req4;
			}
			source.AppendExtensionData(value);
		}
		bool flag7 = value == null;
		if (flag7)
		{
			StartWaveDungeon.Req req5 = new StartWaveDungeon.Req();
			ProtoReader.NoteObject(req5, source);
			value = req5;
		}
		return value;
	}

	/// <summary>
	/// Another container with no known fields, so only extension data is written.
	/// </summary>
	private static void Write(StoryStartReward obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StoryStartReward);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StoryStartReward), obj.GetType());
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static StoryStartReward Read(StoryStartReward value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			bool flag2 = value == null;
			if (flag2)
			{
				StoryStartReward storyStartReward = new StoryStartReward();
				ProtoReader.NoteObject(storyStartReward, source);
				value = storyStartReward;
			}
			source.AppendExtensionData(value);
		}
		bool flag3 = value == null;
		if (flag3)
		{
			StoryStartReward storyStartReward2 = new StoryStartReward();
			ProtoReader.NoteObject(storyStartReward2, source);
			value = storyStartReward2;
		}
		return value;
	}

	/// <summary>
	/// Writes reward_id as varint field 1. A reward_id of 5 encodes as 0x08 0x05.
	/// </summary>
	private static void Write(StoryStartReward.Ack obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StoryStartReward.Ack);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StoryStartReward.Ack), obj.GetType());
		}
		int reward_id = obj.reward_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(reward_id, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Same if/else shape as the StartTowerDungeon.Ack reader, with reward_id at field 1 and
	/// everything else kept as extension data.
	/// </summary>
	private static StoryStartReward.Ack Read(StoryStartReward.Ack value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			else
			{
				bool flag2 = num != 1;
				if (!flag2)
				{
					bool flag3 = value == null;
					if (flag3)
					{
						StoryStartReward.Ack ack = new StoryStartReward.Ack();
						ProtoReader.NoteObject(ack, source);
						value = ack;
					}
					int reward_id = source.ReadInt32();
					value.reward_id = reward_id;
				}
				else
				{
					bool flag4 = value == null;
					if (flag4)
					{
						StoryStartReward.Ack ack2 = new StoryStartReward.Ack();
						ProtoReader.NoteObject(ack2, source);
						value = ack2;
					}
					source.AppendExtensionData(value);
				}
			}
		}
		bool flag5 = value == null;
		if (flag5)
		{
			StoryStartReward.Ack ack3 = new StoryStartReward.Ack();
			ProtoReader.NoteObject(ack3, source);
			value = ack3;
		}
		return value;
	}

	/// <summary>
	/// Writes act_num and reward_star as varint fields 1 and 2, so a reward_star of 3 contributes
	/// 0x10 0x03.
	/// </summary>
	private static void Write(StoryStartReward.Req obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(StoryStartReward.Req);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(StoryStartReward.Req), obj.GetType());
		}
		int act_num = obj.act_num;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(act_num, dest);
		int reward_star = obj.reward_star;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(reward_star, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field 1 is handled in the else branch and field 2 in the inner if. Any other number,
	/// including a repeated unknown one, is appended to extension data.
	/// </summary>
	private static StoryStartReward.Req Read(StoryStartReward.Req value, ProtoReader source)
	{
		while (true)
		{
			int num = source.ReadFieldHeader();
			bool flag = num <= 0;
			if (flag)
			{
				break;
			}
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 == 2)
				{
					bool flag2 = value == null;
					if (flag2)
					{
						StoryStartReward.Req req = new StoryStartReward.Req();
						ProtoReader.NoteObject(req, source);
						value = req;
					}
					int reward_star = source.ReadInt32();
					value.reward_star = reward_star;
					continue;
				}
			}
			else
			{
				bool flag3 = value == null;
				if (flag3)
				{
					StoryStartReward.Req req2 = new StoryStartReward.Req();
					ProtoReader.NoteObject(req2, source);
					value = req2;
				}
				int act_num = source.ReadInt32();
				value.act_num = act_num;
				continue;
			}
			bool flag4 = value == null;
			if (flag4)
			{
				StoryStartReward.Req req3 = new StoryStartReward.Req();
				ProtoReader.NoteObject(req3, source);
				value = req3;
			}
			source.AppendExtensionData(value);
		}
		bool flag5 = value == null;
		if (flag5)
		{
			StoryStartReward.Req req4 = new StoryStartReward.Req();
			ProtoReader.NoteObject(req4, source);
			value = req4;
		}
		return value;
	}

	/// <summary>
	/// Writes only preserved extension data, as for the other field-less containers. An instance
	/// with none serializes to zero bytes.
	/// </summary>
	private static void Write(TeamSetting obj, ProtoWriter dest)
	{
		bool flag = obj.GetType() != typeof(TeamSetting);
		if (flag)
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TeamSetting), obj.GetType());
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
