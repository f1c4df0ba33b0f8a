/*
 * Converts the friend, guild lookup, friendship fight and event list packet messages to and from
 * protocol buffer wire format using protobuf-net's ProtoWriter and ProtoReader. Each Write first
 * rejects any runtime type other than the exact declared one, emits the known fields by field
 * number, then re-emits the unknown fields it captured earlier as extension data. Each Read loops
 * over field headers until the reader reports zero, creates the instance on first need, assigns
 * the known fields and stores everything else as extension data. Nested messages and list items go
 * through the same overloaded Write and Read, chosen by their static type and bracketed by
 * StartSubItem and EndSubItem. Every Read returns a non-null instance, even for empty input.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer:TypeModel
{
	/// <summary>
	/// FindFriendName itself declares no wire fields, so every field found is kept as extension
	/// data. The instance is created lazily inside the loop or, for empty input, after it.
	/// </summary>
	private static noblesse.Packet.FindFriendName Read(noblesse.Packet.FindFriendName instance, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
		// loop.
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(instance == null)
			{
				noblesse.Packet.FindFriendName __instance;
				// NoteObject registers the new object with the reader before any field is applied,
				// so the reader can track it as the object under construction.
				ProtoReader.NoteObject(__instance=new noblesse.Packet.FindFriendName(), source);
				instance = __instance;
			}
			// Keeping unknown fields lets a later Write of the same instance append them back
			// unchanged.
			source.AppendExtensionData(instance);
		}
		// Reached when the input had no fields at all; it guarantees the caller never receives
		// null.
		if(instance == null)
		{
			noblesse.Packet.FindFriendName __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FindFriendName(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// Writes friend_info as field 1, length-delimited. A null friend_info writes no header at all,
	/// so the receiver sees the field as absent.
	/// </summary>
	private static void Write(noblesse.Packet.FindFriendName.Ack instance, ProtoWriter dest)
	{
		// Comparing type handles accepts only the exact Ack type; a derived instance throws
		// instead of being written as its base.
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FindFriendName.Ack).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FindFriendName.Ack), instance.GetType());
		}
		noblesse.Common.FriendInfo obj100 = instance.friend_info;
		if(obj100 == null) {}
		else
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			// The token pairs StartSubItem with EndSubItem so the length prefix covers exactly
			// what the nested Write emits.
			SubItemToken token100 = ProtoWriter.StartSubItem(obj100, dest);
			Write(obj100, dest);
			ProtoWriter.EndSubItem(token100, dest);
		}
		// Appended after the known fields, so captured unknown fields follow field 1 on the wire.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static noblesse.Packet.FindFriendName.Ack Read(noblesse.Packet.FindFriendName.Ack instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(fieldNumber == 1)
			{
				if(instance == null)
				{
					noblesse.Packet.FindFriendName.Ack __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FindFriendName.Ack(), source);
					instance = __instance;
				}
				// The current friend_info is handed to the nested Read as its starting instance,
				// so a repeated field 1 is read on top of the earlier value instead of starting
				// fresh.
				noblesse.Common.FriendInfo prevVal100 = instance.friend_info;
				SubItemToken token100 = ProtoReader.StartSubItem(source);
				noblesse.Common.FriendInfo newVal100 = Read(prevVal100, source);
				ProtoReader.EndSubItem(token100, source);
				noblesse.Common.FriendInfo obj100 = newVal100;
				// A null result never overwrites an existing friend_info.
				if(obj100 != null) instance.friend_info = obj100;
			}
			else 
			{
				if(instance == null)
				{
					noblesse.Packet.FindFriendName.Ack __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FindFriendName.Ack(), source);
					instance = __instance;
				}
				source.AppendExtensionData(instance);
			}
		}
		if(instance == null)
		{
			noblesse.Packet.FindFriendName.Ack __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FindFriendName.Ack(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// Writes nickname as field 1. Only null is skipped; an empty string is still written as a
	/// zero-length field, unlike guild_name in FindGuildInfo.Req.
	/// </summary>
	private static void Write(noblesse.Packet.FindFriendName.Req instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FindFriendName.Req).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FindFriendName.Req), instance.GetType());
		}
		string obj100 = instance.nickname;
		if(obj100 == null) {}
		else
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(obj100, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static noblesse.Packet.FindFriendName.Req Read(noblesse.Packet.FindFriendName.Req instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(fieldNumber == 1)
			{
				if(instance == null)
				{
					noblesse.Packet.FindFriendName.Req __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FindFriendName.Req(), source);
					instance = __instance;
				}
				// If field 1 appears more than once, the last string read wins.
				string obj100 = source.ReadString();
				if(obj100 != null) instance.nickname = obj100;
			}
			else 
			{
				if(instance == null)
				{
					noblesse.Packet.FindFriendName.Req __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FindFriendName.Req(), source);
					instance = __instance;
				}
				source.AppendExtensionData(instance);
			}
		}
		if(instance == null)
		{
			noblesse.Packet.FindFriendName.Req __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FindFriendName.Req(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// FindGuildInfo itself carries no fields of its own, so only captured extension data is
	/// written.
	/// </summary>
	private static void Write(noblesse.Packet.FindGuildInfo instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FindGuildInfo).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FindGuildInfo), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Same lazy-creation pattern as the other field-less containers: all fields become extension
	/// data, and empty input still yields a new instance.
	/// </summary>
	private static noblesse.Packet.FindGuildInfo Read(noblesse.Packet.FindGuildInfo instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(instance == null)
			{
				noblesse.Packet.FindGuildInfo __instance;
				ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo(), source);
				instance = __instance;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null)
		{
			noblesse.Packet.FindGuildInfo __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// Writes guild_info as field 1, length-delimited; null omits the field.
	/// </summary>
	private static void Write(noblesse.Packet.FindGuildInfo.Ack instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FindGuildInfo.Ack).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FindGuildInfo.Ack), instance.GetType());
		}
		noblesse.Common.GuildInfo obj100 = instance.guild_info;
		if(obj100 == null) {}
		else
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token100 = ProtoWriter.StartSubItem(obj100, dest);
			Write(obj100, dest);
			ProtoWriter.EndSubItem(token100, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	private static noblesse.Packet.FindGuildInfo.Ack Read(noblesse.Packet.FindGuildInfo.Ack instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(fieldNumber == 1)
			{
				if(instance == null)
				{
					noblesse.Packet.FindGuildInfo.Ack __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo.Ack(), source);
					instance = __instance;
				}
				// The existing guild_info is passed in so a repeated field 1 is read on top of it;
				// a null result keeps the old value.
				noblesse.Common.GuildInfo prevVal100 = instance.guild_info;
				SubItemToken token100 = ProtoReader.StartSubItem(source);
				noblesse.Common.GuildInfo newVal100 = Read(prevVal100, source);
				ProtoReader.EndSubItem(token100, source);
				noblesse.Common.GuildInfo obj100 = newVal100;
				if(obj100 != null) instance.guild_info = obj100;
			}
			else 
			{
				if(instance == null)
				{
					noblesse.Packet.FindGuildInfo.Ack __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo.Ack(), source);
					instance = __instance;
				}
				source.AppendExtensionData(instance);
			}
		}
		if(instance == null)
		{
			noblesse.Packet.FindGuildInfo.Ack __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo.Ack(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// The three fields follow different default rules. find_type is always written, even when 0;
	/// guild_uid is omitted when 0; guild_name is omitted when null or empty. For example,
	/// find_type 0, guild_uid 0 and guild_name "" produce only the field 1 header and a 0 varint,
	/// then any extension data.
	/// </summary>
	private static void Write(noblesse.Packet.FindGuildInfo.Req instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FindGuildInfo.Req).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FindGuildInfo.Req), instance.GetType());
		}
		int obj100 = instance.find_type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(obj100, dest);
		// A guild_uid of 0 is indistinguishable from an absent field on the wire, so a reader
		// keeps its own default for it.
		int obj200 = instance.guild_uid;
		if(obj200 != (int)0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(obj200, dest);
		}
		// Null and empty both skip field 3, so an empty name cannot be told apart from a missing
		// one after a round trip.
		string obj300 = instance.guild_name;
		if(obj300 == null) {}
		else if(obj300 != (string)null && obj300.Length==(int)0) {}
		else
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(obj300, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Fields 1 to 3 are assigned as they arrive. A field missing from the input leaves the
	/// instance's existing value, or the constructor's default when the instance is created here.
	/// </summary>
	private static noblesse.Packet.FindGuildInfo.Req Read(noblesse.Packet.FindGuildInfo.Req instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(fieldNumber == 1)
			{
				if(instance == null)
				{
					noblesse.Packet.FindGuildInfo.Req __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo.Req(), source);
					instance = __instance;
				}
				// Integers are assigned without a zero check, so an explicit 0 on the wire
				// overwrites a prior value.
				int val100 = source.ReadInt32();
				instance.find_type = val100;
			}
			else 
			{
				if(fieldNumber == 2)
				{
					if(instance == null)
					{
						noblesse.Packet.FindGuildInfo.Req __instance;
						ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo.Req(), source);
						instance = __instance;
					}
					int val200 = source.ReadInt32();
					instance.guild_uid = val200;
				}
				else 
				{
					if(fieldNumber == 3)
					{
						if(instance == null)
						{
							noblesse.Packet.FindGuildInfo.Req __instance;
							ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo.Req(), source);
							instance = __instance;
						}
						// A null string leaves guild_name unchanged.
						string obj100 = source.ReadString();
						if(obj100 != null) instance.guild_name = obj100;
					}
					else 
					{
						if(instance == null)
						{
							noblesse.Packet.FindGuildInfo.Req __instance;
							ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo.Req(), source);
							instance = __instance;
						}
						source.AppendExtensionData(instance);
					}
				}
			}
		}
		if(instance == null)
		{
			noblesse.Packet.FindGuildInfo.Req __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FindGuildInfo.Req(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// FriendCommand itself has no known fields; only captured extension data is emitted.
	/// </summary>
	private static void Write(noblesse.Packet.FriendCommand instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FriendCommand).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FriendCommand), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Every field of the outer FriendCommand goes to extension data; the instance is created
	/// lazily.
	/// </summary>
	private static noblesse.Packet.FriendCommand Read(noblesse.Packet.FriendCommand instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(instance == null)
			{
				noblesse.Packet.FriendCommand __instance;
				ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendCommand(), source);
				instance = __instance;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null)
		{
			noblesse.Packet.FriendCommand __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendCommand(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// Writes command as field 1 and target_uid as field 2, both always present. The command goes
	/// through an explicit mapping to wire numbers 1 to 5, so the wire value does not depend on the
	/// enum's underlying numbers.
	/// </summary>
	private static void Write(noblesse.Packet.FriendCommand.Req instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FriendCommand.Req).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FriendCommand.Req), instance.GetType());
		}
		noblesse.Define.FriendCommand obj100 = instance.command;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// For example, FRIEND_COMMAND_WAIT_DEL is sent as 4. Any value outside the five listed
		// members reaches ThrowEnumException instead of being written.
		switch (obj100)
		{
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_ADD:
				ProtoWriter.WriteInt32((int)1, dest);
				break;
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_DEL:
				ProtoWriter.WriteInt32((int)2, dest);
				break;
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_REQUEST:
				ProtoWriter.WriteInt32((int)3, dest);
				break;
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_WAIT_DEL:
				ProtoWriter.WriteInt32((int)4, dest);
				break;
			case noblesse.Define.FriendCommand.FRIEND_COMMAND_SEND_DEL:
				ProtoWriter.WriteInt32((int)5, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, obj100);
				break;
		}
		// target_uid is written even when 0, unlike guild_uid in FindGuildInfo.Req.
		int obj200 = instance.target_uid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(obj200, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads command from field 1 through the reverse mapping and target_uid from field 2; other
	/// fields go to extension data.
	/// </summary>
	private static noblesse.Packet.FriendCommand.Req Read(noblesse.Packet.FriendCommand.Req instance, ProtoReader source)
	{
		noblesse.Define.FriendCommand commandValue = default(noblesse.Define.FriendCommand);
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(fieldNumber == 1)
			{
				if(instance == null)
				{
					noblesse.Packet.FriendCommand.Req __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendCommand.Req(), source);
					instance = __instance;
				}
				int rawValue = source.ReadInt32();
				// Wire 3 becomes FRIEND_COMMAND_REQUEST. A number such as 9 has no mapping and
				// goes to ThrowEnumException with the raw value.
				switch(rawValue)
				{
					case 1:
						commandValue=noblesse.Define.FriendCommand.FRIEND_COMMAND_ADD;break;
					case 2:
						commandValue=noblesse.Define.FriendCommand.FRIEND_COMMAND_DEL;break;
					case 3:
						commandValue=noblesse.Define.FriendCommand.FRIEND_COMMAND_REQUEST;break;
					case 4:
						commandValue=noblesse.Define.FriendCommand.FRIEND_COMMAND_WAIT_DEL;break;
					case 5:
						commandValue=noblesse.Define.FriendCommand.FRIEND_COMMAND_SEND_DEL;break;
					default:
						source.ThrowEnumException(typeof(noblesse.Define.FriendCommand), rawValue);
						break;
				}
				noblesse.Define.FriendCommand obj100 = commandValue;
				// The command is assigned each time field 1 appears, so the last occurrence wins.
				instance.command = obj100;
			}
			else 
			{
				if(fieldNumber == 2)
				{
					if(instance == null)
					{
						noblesse.Packet.FriendCommand.Req __instance;
						ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendCommand.Req(), source);
						instance = __instance;
					}
					int val100 = source.ReadInt32();
					instance.target_uid = val100;
				}
				else 
				{
					if(instance == null)
					{
						noblesse.Packet.FriendCommand.Req __instance;
						ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendCommand.Req(), source);
						instance = __instance;
					}
					source.AppendExtensionData(instance);
				}
			}
		}
		if(instance == null)
		{
			noblesse.Packet.FriendCommand.Req __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendCommand.Req(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// FriendShipFight itself writes only its captured extension data.
	/// </summary>
	private static void Write(noblesse.Packet.FriendShipFight instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FriendShipFight).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FriendShipFight), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// No fields are known here, so each one is stored as extension data.
	/// </summary>
	private static noblesse.Packet.FriendShipFight Read(noblesse.Packet.FriendShipFight instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(instance == null)
			{
				noblesse.Packet.FriendShipFight __instance;
				ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendShipFight(), source);
				instance = __instance;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null)
		{
			noblesse.Packet.FriendShipFight __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendShipFight(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// Writes target_info as field 1, then each target_skill_list element as its own
	/// length-delimited field 2 entry in list order. For example, three skills produce three field
	/// 2 entries, and an empty list writes nothing, exactly like null.
	/// </summary>
	private static void Write(noblesse.Packet.FriendShipFight.Ack instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FriendShipFight.Ack).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FriendShipFight.Ack), instance.GetType());
		}
		noblesse.Common.TeamInfo obj100 = instance.target_info;
		// One token variable serves both sections; each StartSubItem is closed by its EndSubItem
		// before the next one opens.
		SubItemToken token100;
		if(obj100 == null) {}
		else
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			token100 = ProtoWriter.StartSubItem(obj100, dest);
			Write(obj100, dest);
			ProtoWriter.EndSubItem(token100, dest);
		}
		System.Collections.Generic.List<noblesse.Common.PlayerskillInfo> obj200 = instance.target_skill_list;
		if(obj200 == null) {}
		else
		{
			foreach (noblesse.Common.PlayerskillInfo item in (System.Collections.Generic.List<noblesse.Common.PlayerskillInfo>)obj200)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				token100 = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token100, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads target_info from field 1 and a run of PlayerskillInfo entries from field 2; anything
	/// else becomes extension data.
	/// </summary>
	private static noblesse.Packet.FriendShipFight.Ack Read(noblesse.Packet.FriendShipFight.Ack instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(fieldNumber == 1)
			{
				if(instance == null)
				{
					noblesse.Packet.FriendShipFight.Ack __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendShipFight.Ack(), source);
					instance = __instance;
				}
				// The existing target_info is passed in as the nested Read's starting instance; a
				// null result keeps the old value.
				noblesse.Common.TeamInfo prevVal100 = instance.target_info;
				SubItemToken token100 = ProtoReader.StartSubItem(source);
				noblesse.Common.TeamInfo newVal100 = Read(prevVal100, source);
				ProtoReader.EndSubItem(token100, source);
				noblesse.Common.TeamInfo obj100 = newVal100;
				if(obj100 != null) instance.target_info = obj100;
			}
			else 
			{
				if(fieldNumber == 2)
				{
					if(instance == null)
					{
						noblesse.Packet.FriendShipFight.Ack __instance;
						ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendShipFight.Ack(), source);
						instance = __instance;
					}
					System.Collections.Generic.List<noblesse.Common.PlayerskillInfo> obj200 = instance.target_skill_list;
					if(obj200 == null)
					{
						obj200=new System.Collections.Generic.List<noblesse.Common.PlayerskillInfo>();
					}
					// Field number 2 is recorded so the do/while keeps reading consecutive field 2
					// entries. TryReadFieldHeader consumes the next header only when it matches,
					// leaving any other field for the outer loop.
					int _endFieldNumber = source.FieldNumber;
					do
					{
						SubItemToken token200 = ProtoReader.StartSubItem(source);
						// Each element's Read starts from null, so every entry becomes a new
						// object rather than merging into a previous one.
						noblesse.Common.PlayerskillInfo newVal200 = Read((noblesse.Common.PlayerskillInfo)null, source);
						ProtoReader.EndSubItem(token200, source);
						obj200.Add(newVal200);
					}
					while (source.TryReadFieldHeader(_endFieldNumber));
				}
				else 
				{
					if(instance == null)
					{
						noblesse.Packet.FriendShipFight.Ack __instance;
						ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendShipFight.Ack(), source);
						instance = __instance;
					}
					source.AppendExtensionData(instance);
				}
			}
		}
		if(instance == null)
		{
			noblesse.Packet.FriendShipFight.Ack __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendShipFight.Ack(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// Writes target_uid as field 1 unconditionally, so 0 is sent explicitly.
	/// </summary>
	private static void Write(noblesse.Packet.FriendShipFight.Req instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.FriendShipFight.Req).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.FriendShipFight.Req), instance.GetType());
		}
		int obj100 = instance.target_uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(obj100, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads target_uid from field 1; the last occurrence wins, and other fields are stored as
	/// extension data.
	/// </summary>
	private static noblesse.Packet.FriendShipFight.Req Read(noblesse.Packet.FriendShipFight.Req instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(fieldNumber == 1)
			{
				if(instance == null)
				{
					noblesse.Packet.FriendShipFight.Req __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendShipFight.Req(), source);
					instance = __instance;
				}
				int val100 = source.ReadInt32();
				instance.target_uid = val100;
			}
			else 
			{
				if(instance == null)
				{
					noblesse.Packet.FriendShipFight.Req __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendShipFight.Req(), source);
					instance = __instance;
				}
				source.AppendExtensionData(instance);
			}
		}
		if(instance == null)
		{
			noblesse.Packet.FriendShipFight.Req __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.FriendShipFight.Req(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// GetEventList itself emits only captured extension data.
	/// </summary>
	private static void Write(noblesse.Packet.GetEventList instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.GetEventList).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetEventList), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// All fields of the outer GetEventList are routed to extension data; empty input still yields
	/// an instance.
	/// </summary>
	private static noblesse.Packet.GetEventList Read(noblesse.Packet.GetEventList instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(instance == null)
			{
				noblesse.Packet.GetEventList __instance;
				ProtoReader.NoteObject(__instance=new noblesse.Packet.GetEventList(), source);
				instance = __instance;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null)
		{
			noblesse.Packet.GetEventList __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.GetEventList(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// Each event_list element is written as a separate field 1 entry in list order; null and empty
	/// lists both write nothing.
	/// </summary>
	private static void Write(noblesse.Packet.GetEventList.Ack instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.GetEventList.Ack).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetEventList.Ack), instance.GetType());
		}
		System.Collections.Generic.List<noblesse.Common.EventList> obj100 = instance.event_list;
		if(obj100 == null) {}
		else
		{
			foreach (noblesse.Common.EventList item in (System.Collections.Generic.List<noblesse.Common.EventList>)obj100)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token100 = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token100, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads consecutive field 1 entries as EventList objects; other fields are stored as extension
	/// data.
	/// </summary>
	private static noblesse.Packet.GetEventList.Ack Read(noblesse.Packet.GetEventList.Ack instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(fieldNumber == 1)
			{
				if(instance == null)
				{
					noblesse.Packet.GetEventList.Ack __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.GetEventList.Ack(), source);
					instance = __instance;
				}
				System.Collections.Generic.List<noblesse.Common.EventList> obj100 = instance.event_list;
				if(obj100 == null)
				{
					obj100=new System.Collections.Generic.List<noblesse.Common.EventList>();
				}
				// The field number is remembered so TryReadFieldHeader can pull in the following
				// field 1 entries without leaving the inner loop.
				int _endFieldNumber = source.FieldNumber;
				do
				{
					SubItemToken token100 = ProtoReader.StartSubItem(source);
					// Each element is read from a null starting point, giving one new EventList
					// per wire entry.
					noblesse.Common.EventList newVal100 = Read((noblesse.Common.EventList)null, source);
					ProtoReader.EndSubItem(token100, source);
					obj100.Add(newVal100);
				}
				while (source.TryReadFieldHeader(_endFieldNumber));
			}
			else 
			{
				if(instance == null)
				{
					noblesse.Packet.GetEventList.Ack __instance;
					ProtoReader.NoteObject(__instance=new noblesse.Packet.GetEventList.Ack(), source);
					instance = __instance;
				}
				source.AppendExtensionData(instance);
			}
		}
		if(instance == null)
		{
			noblesse.Packet.GetEventList.Ack __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.GetEventList.Ack(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// GetFriendList itself has no fields beyond captured extension data.
	/// </summary>
	private static void Write(noblesse.Packet.GetFriendList instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.GetFriendList).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetFriendList), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// As with the other field-less containers, every field goes to extension data and the instance
	/// is created lazily.
	/// </summary>
	private static noblesse.Packet.GetFriendList Read(noblesse.Packet.GetFriendList instance, ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if(instance == null)
			{
				noblesse.Packet.GetFriendList __instance;
				ProtoReader.NoteObject(__instance=new noblesse.Packet.GetFriendList(), source);
				instance = __instance;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null)
		{
			noblesse.Packet.GetFriendList __instance;
			ProtoReader.NoteObject(__instance=new noblesse.Packet.GetFriendList(), source);
			instance = __instance;
		}
		return instance;
	}
	/// <summary>
	/// Writes type as field 1, always present, then each friend_list element as its own field 2
	/// entry. Field 1 is written even for GET_FRIEND_TYPE_NONE, which maps to 0.
	/// </summary>
	private static void Write(noblesse.Packet.GetFriendList.Ack instance, ProtoWriter dest)
	{
		if(instance.GetType().TypeHandle.Value != typeof(noblesse.Packet.GetFriendList.Ack).TypeHandle.Value)
		{
			ThrowUnexpectedSubtype(typeof(noblesse.Packet.GetFriendList.Ack), instance.GetType());
		}
		noblesse.Define.GetFriendType obj100 = instance.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// The mapping is explicit: GET_FRIEND_TYPE_SEND is sent as 2 and GET_FRIEND_TYPE_RECOMMAND
		// as 3. Any other value reaches ThrowEnumException.
		switch (obj100)
		{
			case noblesse.Define.GetFriendType.GET_FRIEND_TYPE_NONE:
				ProtoWriter.WriteInt32((int)0, dest);
				break;
			case noblesse.Define.GetFriendType.GET_FRIEND_TYPE_OK_WAIT:
				ProtoWriter.WriteInt32((int)1, dest);
				break;
			case noblesse.Define.GetFriendType.GET_FRIEND_TYPE_SEND:
				ProtoWriter.WriteInt32((int)2, dest);
				break;
			case noblesse.Define.GetFriendType.GET_FRIEND_TYPE_RECOMMAND:
				ProtoWriter.WriteInt32((int)3, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, obj100);
				break;
		}
		System.Collections.Generic.List<noblesse.Common.FriendInfo> obj200 = instance.friend_list;
		if(obj200 == null) {}
		else
		{
			// Null and empty friend lists both produce no field 2 entries; otherwise there is one
			// length-delimited entry per friend, in list order.
			foreach (noblesse.Common.FriendInfo item in (System.Collections.Generic.List<noblesse.Common.FriendInfo>)obj200)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token100 = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token100, dest);
			}
		}
		// Any captured unknown fields are appended last, after field 2's entries.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
