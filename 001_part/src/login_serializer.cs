/*
 * Maps nine login message types to integer keys and hand-writes the protocol-buffer encoding of
 * each one, as a protobuf-net TypeModel. The runtime first asks GetKeyImpl for a type's key. It
 * then calls Serialize or Deserialize with that key, and each switch casts the value and forwards
 * it to the matching static Write or Read overload. Nested messages recurse through the same
 * overloads inside length-delimited sub-items. Every Read creates its instance only when it needs
 * one, returns a non-null object even for empty input, and sends unrecognised fields to extension
 * data, which every Write appends back after its known fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// The class is sealed and keeps its encoding logic in static helpers, so it holds no per-instance
/// state. The static type-to-key table is the only data shared between calls.
/// </summary>
public sealed class login_serializer : TypeModel
{
	/// <summary>
	/// Keys 0 to 8 here must stay identical to the case labels in both Serialize and Deserialize.
	/// Adding a message type means updating all three places together, or values will be cast to
	/// the wrong type.
	/// </summary>
	private static readonly Dictionary<Type, int> knownTypes;

	static login_serializer()
	{
		// The initial capacity of 9 equals the number of Add calls below, so the table is filled
		// without resizing.
		knownTypes = new Dictionary<Type, int>(9);
		knownTypes.Add(typeof(login.Define), 0);
		knownTypes.Add(typeof(login.Request), 1);
		knownTypes.Add(typeof(login.Request.ServerAliveCheck), 2);
		knownTypes.Add(typeof(login.Request.SetClientVersion), 3);
		knownTypes.Add(typeof(login.Response), 4);
		knownTypes.Add(typeof(login.Response.GetClientVersion), 5);
		knownTypes.Add(typeof(login.Response.GetNotice), 6);
		knownTypes.Add(typeof(login.Response.GetNotice.NoticeInfo), 7);
		knownTypes.Add(typeof(login.Response.ServerAliveCheck), 8);
	}

	/// <summary>
	/// Returns -1 for any type not in the table. Lookup uses exact Type equality, so a subclass of
	/// a listed message type also gets -1.
	/// </summary>
	protected override int GetKeyImpl(Type key)
	{
		int num;
		if (knownTypes.TryGetValue(key, out num))
		{
			return num;
		}
		return -1;
	}

	/// <summary>
	/// A key outside 0 to 8 matches no case, and nothing is written. Each case casts value to the
	/// type registered for that key, so a key paired with a value of another type throws
	/// InvalidCastException.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		switch (key)
		{
		case 0: Write((login.Define)value, dest); break;
		case 1: Write((login.Request)value, dest); break;
		case 2: Write((login.Request.ServerAliveCheck)value, dest); break;
		case 3: Write((login.Request.SetClientVersion)value, dest); break;
		case 4: Write((login.Response)value, dest); break;
		case 5: Write((login.Response.GetClientVersion)value, dest); break;
		case 6: Write((login.Response.GetNotice)value, dest); break;
		case 7: Write((login.Response.GetNotice.NoticeInfo)value, dest); break;
		case 8: Write((login.Response.ServerAliveCheck)value, dest); break;
		}
	}

	/// <summary>
	/// value is an existing object to merge the stream into, or null to create a fresh one. An
	/// unknown key returns null instead of throwing.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		switch (key)
		{
		case 0: return Read((login.Define)value, source);
		case 1: return Read((login.Request)value, source);
		case 2: return Read((login.Request.ServerAliveCheck)value, source);
		case 3: return Read((login.Request.SetClientVersion)value, source);
		case 4: return Read((login.Response)value, source);
		case 5: return Read((login.Response.GetClientVersion)value, source);
		case 6: return Read((login.Response.GetNotice)value, source);
		case 7: return Read((login.Response.GetNotice.NoticeInfo)value, source);
		case 8: return Read((login.Response.ServerAliveCheck)value, source);
		}
		return null;
	}

	/// <summary>
	/// The exact-type check rejects subclasses, so a derived object is never written as if it had
	/// only the base fields.
	/// </summary>
	private static void Write(login.Define value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(login.Define)) ThrowUnexpectedSubtype(typeof(login.Define), value.GetType());
		// Define declares no known fields, so its whole wire content is whatever extension data it
		// picked up when it was read.
		ProtoWriter.AppendExtensionData(value, dest);
	}

	/// <summary>
	/// Every field header is treated as unknown and stored as extension data on the instance.
	/// </summary>
	private static login.Define Read(login.Define instance, ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. The same pattern bounds every Read below.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			// The instance is created only when the first field arrives, so an object passed in by
			// the caller is merged into rather than replaced. NoteObject registers the new object
			// with the reader.
			if (instance == null) { instance = new login.Define(); ProtoReader.NoteObject(instance, source); }
			source.AppendExtensionData(instance);
		}
		// With no fields at all, for example a zero-length sub-item, an empty instance is still
		// created, so these Read methods never hand back null.
		if (instance == null) { instance = new login.Define(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// Fields go out in ascending tag order, 1 to 5, and extension data comes last.
	/// </summary>
	private static void Write(login.Request value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(login.Request)) ThrowUnexpectedSubtype(typeof(login.Request), value.GetType());
		// command and serial are written even when they are zero, so a default Request still
		// produces two fields. For example, command 0 and serial 7 encode as 08 00 10 07.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32((int)value.command, dest);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.serial, dest);
		// A null session_id leaves field 3 out entirely. An empty array still writes the header
		// with a length of 0, so null and empty stay distinguishable on the wire.
		byte[] session_id = value.session_id;
		if (session_id != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteBytes(session_id, dest);
		}
		login.Request.ServerAliveCheck server_alive_check = value.server_alive_check;
		if (server_alive_check != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			// StartSubItem opens the length-delimited region and EndSubItem closes it after the
			// nested Write finishes. Each token must be closed in the order it was opened.
			SubItemToken token = ProtoWriter.StartSubItem(server_alive_check, dest);
			Write(server_alive_check, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		login.Request.SetClientVersion set_client_version = value.set_client_version;
		if (set_client_version != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(set_client_version, dest);
			Write(set_client_version, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
		// Unknown fields captured by an earlier Read are written out again here, so they survive a
		// read-then-write round trip.
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static login.Request Read(login.Request instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new login.Request(); ProtoReader.NoteObject(instance, source); }
			switch (field)
			{
			case 1:
				// The raw integer is cast to the enum without a range check, so a number with no
				// named member is kept as it is.
				instance.command = (login.Request.Command)source.ReadInt32();
				break;
			case 2:
				instance.serial = source.ReadInt32();
				break;
			case 3:
				// AppendBytes adds onto any existing value. If field 3 arrives twice, first as
				// {1,2} and then as {3}, session_id ends up as {1,2,3}.
				instance.session_id = ProtoReader.AppendBytes(instance.session_id, source);
				break;
			case 4:
			{
				SubItemToken token = ProtoReader.StartSubItem(source);
				// Passing the current nested object means a repeated field 4 is merged into it,
				// following protocol-buffer merge rules for embedded messages.
				login.Request.ServerAliveCheck server_alive_check = Read(instance.server_alive_check, source);
				ProtoReader.EndSubItem(token, source);
				if (server_alive_check != null) instance.server_alive_check = server_alive_check;
				break;
			}
			case 5:
			{
				SubItemToken token = ProtoReader.StartSubItem(source);
				login.Request.SetClientVersion set_client_version = Read(instance.set_client_version, source);
				ProtoReader.EndSubItem(token, source);
				if (set_client_version != null) instance.set_client_version = set_client_version;
				break;
			}
			// Any other tag, such as one added to the schema later, goes to extension data instead
			// of causing a failure.
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) { instance = new login.Request(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(login.Request.ServerAliveCheck value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(login.Request.ServerAliveCheck)) ThrowUnexpectedSubtype(typeof(login.Request.ServerAliveCheck), value.GetType());
		// A null user_token leaves field 1 out. login_type, field 2, is always written.
		string user_token = value.user_token;
		if (user_token != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(user_token, dest);
		}
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32((int)value.login_type, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static login.Request.ServerAliveCheck Read(login.Request.ServerAliveCheck instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new login.Request.ServerAliveCheck(); ProtoReader.NoteObject(instance, source); }
			switch (field)
			{
			case 1:
				instance.user_token = source.ReadString();
				break;
			case 2:
				instance.login_type = (login.Define.LoginType)source.ReadInt32();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) { instance = new login.Request.ServerAliveCheck(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(login.Request.SetClientVersion value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(login.Request.SetClientVersion)) ThrowUnexpectedSubtype(typeof(login.Request.SetClientVersion), value.GetType());
		// Both version numbers are always written, even when zero, because neither is nullable.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.version_os, dest);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.version_num, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static login.Request.SetClientVersion Read(login.Request.SetClientVersion instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new login.Request.SetClientVersion(); ProtoReader.NoteObject(instance, source); }
			switch (field)
			{
			case 1:
				instance.version_os = source.ReadInt32();
				break;
			case 2:
				instance.version_num = source.ReadInt32();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) { instance = new login.Request.SetClientVersion(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(login.Response value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(login.Response)) ThrowUnexpectedSubtype(typeof(login.Response), value.GetType());
		// Header fields 1 to 3 are written unconditionally. Up to three optional nested messages
		// follow at tags 4, 5 and 6.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32((int)value.command, dest);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.serial, dest);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32((int)value.result, dest);
		login.Response.ServerAliveCheck server_alive_check = value.server_alive_check;
		if (server_alive_check != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(server_alive_check, dest);
			Write(server_alive_check, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		login.Response.GetClientVersion get_client_version = value.get_client_version;
		if (get_client_version != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(get_client_version, dest);
			Write(get_client_version, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
		login.Response.GetNotice get_notice = value.get_notice;
		if (get_notice != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			SubItemToken token3 = ProtoWriter.StartSubItem(get_notice, dest);
			Write(get_notice, dest);
			ProtoWriter.EndSubItem(token3, dest);
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static login.Response Read(login.Response instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new login.Response(); ProtoReader.NoteObject(instance, source); }
			switch (field)
			{
			case 1:
				// Response stores its command with the same Request.Command enum type that Request
				// uses.
				instance.command = (login.Request.Command)source.ReadInt32();
				break;
			case 2:
				instance.serial = source.ReadInt32();
				break;
			case 3:
				// result is cast to the Response.Result enum, and no incoming number is rejected.
				instance.result = (login.Response.Result)source.ReadInt32();
				break;
			case 4:
			{
				SubItemToken token = ProtoReader.StartSubItem(source);
				login.Response.ServerAliveCheck server_alive_check = Read(instance.server_alive_check, source);
				ProtoReader.EndSubItem(token, source);
				if (server_alive_check != null) instance.server_alive_check = server_alive_check;
				break;
			}
			case 5:
			{
				SubItemToken token = ProtoReader.StartSubItem(source);
				login.Response.GetClientVersion get_client_version = Read(instance.get_client_version, source);
				ProtoReader.EndSubItem(token, source);
				if (get_client_version != null) instance.get_client_version = get_client_version;
				break;
			}
			case 6:
			{
				SubItemToken token = ProtoReader.StartSubItem(source);
				login.Response.GetNotice get_notice = Read(instance.get_notice, source);
				ProtoReader.EndSubItem(token, source);
				if (get_notice != null) instance.get_notice = get_notice;
				break;
			}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) { instance = new login.Response(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(login.Response.ServerAliveCheck value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(login.Response.ServerAliveCheck)) ThrowUnexpectedSubtype(typeof(login.Response.ServerAliveCheck), value.GetType());
		// Only session_id is optional. version_num and both timestamps are written as plain
		// varints even when they are zero.
		byte[] session_id = value.session_id;
		if (session_id != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteBytes(session_id, dest);
		}
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.version_num, dest);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.start_timestamp, dest);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.end_timestamp, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static login.Response.ServerAliveCheck Read(login.Response.ServerAliveCheck instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new login.Response.ServerAliveCheck(); ProtoReader.NoteObject(instance, source); }
			switch (field)
			{
			case 1:
				// The concatenation rule described for Request.session_id applies to field 1 here
				// too.
				instance.session_id = ProtoReader.AppendBytes(instance.session_id, source);
				break;
			case 2:
				instance.version_num = source.ReadInt32();
				break;
			case 3:
				instance.start_timestamp = source.ReadInt32();
				break;
			case 4:
				instance.end_timestamp = source.ReadInt32();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) { instance = new login.Response.ServerAliveCheck(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(login.Response.GetClientVersion value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(login.Response.GetClientVersion)) ThrowUnexpectedSubtype(typeof(login.Response.GetClientVersion), value.GetType());
		// All three version fields are written unconditionally as plain varints, so a negative
		// value costs ten bytes.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.aos_version, dest);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.ios_version, dest);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value.one_version, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static login.Response.GetClientVersion Read(login.Response.GetClientVersion instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new login.Response.GetClientVersion(); ProtoReader.NoteObject(instance, source); }
			switch (field)
			{
			case 1:
				instance.aos_version = source.ReadInt32();
				break;
			case 2:
				instance.ios_version = source.ReadInt32();
				break;
			case 3:
				instance.one_version = source.ReadInt32();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) { instance = new login.Response.GetClientVersion(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(login.Response.GetNotice value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(login.Response.GetNotice)) ThrowUnexpectedSubtype(typeof(login.Response.GetNotice), value.GetType());
		// A null list writes nothing, and so does an empty list, so a reader cannot tell the two
		// apart.
		List<login.Response.GetNotice.NoticeInfo> notice_list = value.notice_list;
		if (notice_list != null)
		{
			// Each element gets its own field-1 header and a length-delimited body; the list is
			// not packed. Two notices therefore produce two separate field-1 entries.
			foreach (login.Response.GetNotice.NoticeInfo current in notice_list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static login.Response.GetNotice Read(login.Response.GetNotice instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new login.Response.GetNotice(); ProtoReader.NoteObject(instance, source); }
			switch (field)
			{
			case 1:
			{
				// The current field number is saved so the inner loop can keep consuming
				// consecutive entries with the same tag without going back through the outer
				// switch.
				int fieldNumber = source.FieldNumber;
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Each element is read starting from null, so every entry becomes a fresh
					// NoticeInfo instead of being merged into an earlier one.
					login.Response.GetNotice.NoticeInfo item = Read((login.Response.GetNotice.NoticeInfo)null, source);
					ProtoReader.EndSubItem(token, source);
					// This step relies on notice_list already being non-null on the instance.
					// Entries are appended, so reading into an existing GetNotice adds to its list
					// rather than replacing it.
					instance.notice_list.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) { instance = new login.Response.GetNotice(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	private static void Write(login.Response.GetNotice.NoticeInfo value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(login.Response.GetNotice.NoticeInfo)) ThrowUnexpectedSubtype(typeof(login.Response.GetNotice.NoticeInfo), value.GetType());
		// The integer fields use SignedVariant, the zigzag encoding: -1 becomes 1, 1 becomes 2 and
		// -2 becomes 3. A small negative number then takes one byte instead of ten.
		ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(value.notice_seq, dest);
		string title = value.title;
		if (title != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(title, dest);
		}
		string contents = value.contents;
		if (contents != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(contents, dest);
		}
		// show_panel, show_seq and view_flag are always written, even when zero, each
		// zigzag-encoded.
		ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(value.show_panel, dest);
		ProtoWriter.WriteFieldHeader(5, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(value.show_seq, dest);
		ProtoWriter.WriteFieldHeader(6, WireType.SignedVariant, dest);
		ProtoWriter.WriteInt32(value.view_flag, dest);
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static login.Response.GetNotice.NoticeInfo Read(login.Response.GetNotice.NoticeInfo instance, ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			if (instance == null) { instance = new login.Response.GetNotice.NoticeInfo(); ProtoReader.NoteObject(instance, source); }
			switch (field)
			{
			case 1:
				// Hint tells the reader that the varint is zigzag-encoded. Without it, a -1 sent
				// as wire value 1 would come back as 1, so each SignedVariant field written above
				// needs the matching Hint here.
				source.Hint(WireType.SignedVariant);
				instance.notice_seq = source.ReadInt32();
				break;
			case 2:
				// title and contents are assigned only when their fields are present, so a missing
				// string leaves whatever value the instance already held.
				instance.title = source.ReadString();
				break;
			case 3:
				instance.contents = source.ReadString();
				break;
			case 4:
				source.Hint(WireType.SignedVariant);
				instance.show_panel = source.ReadInt32();
				break;
			case 5:
				source.Hint(WireType.SignedVariant);
				instance.show_seq = source.ReadInt32();
				break;
			case 6:
				source.Hint(WireType.SignedVariant);
				instance.view_flag = source.ReadInt32();
				break;
			default:
				source.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null) { instance = new login.Response.GetNotice.NoticeInfo(); ProtoReader.NoteObject(instance, source); }
		return instance;
	}
}
