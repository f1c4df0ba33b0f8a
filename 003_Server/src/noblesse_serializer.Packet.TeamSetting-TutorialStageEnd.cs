public sealed partial class noblesse_serializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads a TeamSetting, which has no fields of its own. Every field found in the stream is
	/// treated as unknown, and nothing is assigned to a property.
	/// </summary>
	private static global::noblesse.Packet.TeamSetting Read(global::noblesse.Packet.TeamSetting obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 when the current message or sub-item ends, so the loop stops
		// there. Any positive number is a field header still waiting to be consumed.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// The caller may pass null. The instance is then created when the first field arrives,
			// and NoteObject registers it with the reader before any data is stored in it.
			if (obj == null)
			{
				global::noblesse.Packet.TeamSetting instance;
				global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting(), reader);
				obj = instance;
			}
			// Because this type declares no fields, each field goes to AppendExtensionData. Its
			// raw bytes stay with the object, so the matching Write can emit them again instead of
			// losing them.
			reader.AppendExtensionData(obj);
		}
		// This handles an empty message. When no field header was read, a fresh instance is still
		// created, so this Read never returns null.
		if (obj == null)
		{
			global::noblesse.Packet.TeamSetting instance;
			global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting(), reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Serializes a TeamSetting.Ack into protobuf fields 1 to 6. Fields 1 and 2 are always written.
	/// Fields 3 to 6 are written only when they are nonzero. The object must not be null, because
	/// GetType is called on it first.
	/// </summary>
	private static void Write(global::noblesse.Packet.TeamSetting.Ack obj, global::ProtoBuf.ProtoWriter writer)
	{
		// The check is for the exact type, not for assignability. A subclass of Ack is rejected
		// through ThrowUnexpectedSubtype instead of being written with only the base fields.
		if (obj.GetType() != typeof(global::noblesse.Packet.TeamSetting.Ack))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.TeamSetting.Ack), obj.GetType());
		}
		global::noblesse.Define.TeamSettingType typeValue = obj.type;
		// The header for field 1 is written before the switch. Every value that does not throw is
		// therefore emitted, including TEAM_SETTING_TYPE_NONE as 0, even though a zero would
		// normally be skippable.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		// Each enum member is mapped to a literal wire number, for example
		// TEAM_SETTING_TYPE_LEADER_SELECT to 4. These literals must stay in step with the enum's
		// numeric values, because Read matches incoming numbers against the casts of those
		// members.
		switch (typeValue)
		{
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_NONE:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			}
			default:
			{
				// Any value outside the six named members ends serialization here with an enum
				// exception, such as a value produced by casting 9 to TeamSettingType. Nothing is
				// written after the header for such a value.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, typeValue);
				break;
			}
		}
		// team_idx is written unconditionally, so a team index of 0 still appears on the wire as
		// field 2 with value 0.
		int team_idx = obj.team_idx;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(team_idx, writer);
		int target_slot = obj.target_slot;
		// Zero is treated as "not present" and skipped. On reading, the missing field leaves
		// target_slot at whatever the instance already held, which is the constructor's value for
		// a newly created Ack.
		if (target_slot != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(target_slot, writer);
		}
		int move_slot = obj.move_slot;
		if (move_slot != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(move_slot, writer);
		}
		int hero_uid = obj.hero_uid;
		if (hero_uid != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(hero_uid, writer);
		}
		int target_team_idx = obj.target_team_idx;
		if (target_team_idx != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(target_team_idx, writer);
		}
		// Extension data captured by an earlier Read goes out after all known fields. Unknown
		// fields from another sender therefore survive a read-then-write round trip.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Deserializes a TeamSetting.Ack field by field. It merges into the passed object when one is
	/// given, and otherwise creates one on the first field. Fields may arrive in any order.
	/// </summary>
	private static global::noblesse.Packet.TeamSetting.Ack Read(global::noblesse.Packet.TeamSetting.Ack obj, global::ProtoBuf.ProtoReader reader)
	{
		// typeValue lives outside the loop and starts at the enum's default. If field 1 occurs
		// more than once, the last occurrence wins, because each one overwrites obj.type.
		global::noblesse.Define.TeamSettingType typeValue = default(global::noblesse.Define.TeamSettingType);
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					// The null check is repeated in every case because any field number may be the
					// first one in the stream. Whichever branch runs first creates and registers
					// the instance.
					if (obj == default(global::noblesse.Packet.TeamSetting.Ack))
					{
						global::noblesse.Packet.TeamSetting.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Ack(), reader);
						obj = instance;
					}
					int value = reader.ReadInt32();
					// The incoming number is compared against each member's own integer value.
					// Only numbers that equal one of the six members are accepted.
					switch (value)
					{
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_NONE):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_NONE;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE;
							break;
						}
						default:
						{
							// A number matching no member raises an enum exception. The assignment
							// to obj.type below is then never reached, so an unknown type value is
							// not stored.
							reader.ThrowEnumException(typeof(global::noblesse.Define.TeamSettingType), value);
							break;
						}
					}
					obj.type = typeValue;
					continue;
				}
				case 2:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Ack))
					{
						global::noblesse.Packet.TeamSetting.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Ack(), reader);
						obj = instance;
					}
					// team_idx is read as a plain 32-bit varint. A negative index written by
					// WriteInt32 therefore comes back with the same value.
					int team_idx = reader.ReadInt32();
					obj.team_idx = team_idx;
					continue;
				}
				case 3:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Ack))
					{
						global::noblesse.Packet.TeamSetting.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Ack(), reader);
						obj = instance;
					}
					int target_slot = reader.ReadInt32();
					obj.target_slot = target_slot;
					continue;
				}
				case 4:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Ack))
					{
						global::noblesse.Packet.TeamSetting.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Ack(), reader);
						obj = instance;
					}
					int move_slot = reader.ReadInt32();
					obj.move_slot = move_slot;
					continue;
				}
				case 5:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Ack))
					{
						global::noblesse.Packet.TeamSetting.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Ack(), reader);
						obj = instance;
					}
					int hero_uid = reader.ReadInt32();
					obj.hero_uid = hero_uid;
					continue;
				}
				case 6:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Ack))
					{
						global::noblesse.Packet.TeamSetting.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Ack(), reader);
						obj = instance;
					}
					int target_team_idx = reader.ReadInt32();
					obj.target_team_idx = target_team_idx;
					continue;
				}
				// Field numbers outside 1 to 6, for example a field 9 added by a newer sender, are
				// kept as extension data. The break only leaves the switch, so the loop goes on to
				// the next header just as continue would.
				default:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Ack))
					{
						global::noblesse.Packet.TeamSetting.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Ack(), reader);
						obj = instance;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		// An empty message yields a new Ack whose properties keep their constructor values, rather
		// than a null result.
		if (obj == default(global::noblesse.Packet.TeamSetting.Ack))
		{
			global::noblesse.Packet.TeamSetting.Ack instance;
			global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Ack(), reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Same layout as the Ack writer, except that team_power takes field 6 and target_team_idx
	/// moves to field 7. Field 6 therefore means different things in Req and Ack, and the two
	/// readers must not be swapped.
	/// </summary>
	private static void Write(global::noblesse.Packet.TeamSetting.Req obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::noblesse.Packet.TeamSetting.Req))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.TeamSetting.Req), obj.GetType());
		}
		global::noblesse.Define.TeamSettingType typeValue = obj.type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		switch (typeValue)
		{
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_NONE:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			}
			case global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE:
			{
				global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			}
			default:
			{
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, typeValue);
				break;
			}
		}
		int team_idx = obj.team_idx;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(team_idx, writer);
		int target_slot = obj.target_slot;
		if (target_slot != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(target_slot, writer);
		}
		int move_slot = obj.move_slot;
		if (move_slot != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(move_slot, writer);
		}
		int hero_uid = obj.hero_uid;
		if (hero_uid != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(hero_uid, writer);
		}
		// team_power follows the skip-if-zero rule. A team power of 0 produces no bytes, and the
		// reader leaves the existing value in place.
		int team_power = obj.team_power;
		if (team_power != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(team_power, writer);
		}
		int target_team_idx = obj.target_team_idx;
		if (target_team_idx != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(target_team_idx, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Deserializes a TeamSetting.Req using the same lazy creation and merge rules as the Ack
	/// reader. The field numbers follow the Req layout, in which 6 is team_power and 7 is
	/// target_team_idx.
	/// </summary>
	private static global::noblesse.Packet.TeamSetting.Req Read(global::noblesse.Packet.TeamSetting.Req obj, global::ProtoBuf.ProtoReader reader)
	{
		global::noblesse.Define.TeamSettingType typeValue = default(global::noblesse.Define.TeamSettingType);
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Req))
					{
						global::noblesse.Packet.TeamSetting.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Req(), reader);
						obj = instance;
					}
					int value = reader.ReadInt32();
					switch (value)
					{
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_NONE):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_NONE;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_ADD;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_DEL;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_CHANGE;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_LEADER_SELECT;
							break;
						}
						case ((int)global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE):
						{
							typeValue = global::noblesse.Define.TeamSettingType.TEAM_SETTING_TYPE_TEAM_CHANGE;
							break;
						}
						default:
						{
							// Any number outside the six known members raises here before obj.type
							// is assigned. An existing type on a passed-in object is therefore
							// left untouched.
							reader.ThrowEnumException(typeof(global::noblesse.Define.TeamSettingType), value);
							break;
						}
					}
					obj.type = typeValue;
					continue;
				}
				case 2:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Req))
					{
						global::noblesse.Packet.TeamSetting.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Req(), reader);
						obj = instance;
					}
					int team_idx = reader.ReadInt32();
					obj.team_idx = team_idx;
					continue;
				}
				case 3:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Req))
					{
						global::noblesse.Packet.TeamSetting.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Req(), reader);
						obj = instance;
					}
					int target_slot = reader.ReadInt32();
					obj.target_slot = target_slot;
					continue;
				}
				case 4:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Req))
					{
						global::noblesse.Packet.TeamSetting.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Req(), reader);
						obj = instance;
					}
					int move_slot = reader.ReadInt32();
					obj.move_slot = move_slot;
					continue;
				}
				case 5:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Req))
					{
						global::noblesse.Packet.TeamSetting.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Req(), reader);
						obj = instance;
					}
					int hero_uid = reader.ReadInt32();
					obj.hero_uid = hero_uid;
					continue;
				}
				// In Req, field 6 carries team_power. In Ack, the same number carries
				// target_team_idx.
				case 6:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Req))
					{
						global::noblesse.Packet.TeamSetting.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Req(), reader);
						obj = instance;
					}
					int team_power = reader.ReadInt32();
					obj.team_power = team_power;
					continue;
				}
				case 7:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Req))
					{
						global::noblesse.Packet.TeamSetting.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Req(), reader);
						obj = instance;
					}
					int target_team_idx = reader.ReadInt32();
					obj.target_team_idx = target_team_idx;
					continue;
				}
				default:
				{
					if (obj == default(global::noblesse.Packet.TeamSetting.Req))
					{
						global::noblesse.Packet.TeamSetting.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Req(), reader);
						obj = instance;
					}
					// Unknown fields, including any number above 7, are kept on the object so the
					// Req writer can emit them again at the end.
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj == default(global::noblesse.Packet.TeamSetting.Req))
		{
			global::noblesse.Packet.TeamSetting.Req instance;
			global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TeamSetting.Req(), reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// TranscendingLimits carries no fields of its own, so only its extension data is written. A
	/// freshly constructed instance produces no bytes at all.
	/// </summary>
	private static void Write(global::noblesse.Packet.TranscendingLimits obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::noblesse.Packet.TranscendingLimits))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.TranscendingLimits), obj.GetType());
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads a TranscendingLimits. Each field present is unknown to this type and is kept as
	/// extension data, and a non-null instance is returned even for empty input.
	/// </summary>
	private static global::noblesse.Packet.TranscendingLimits Read(global::noblesse.Packet.TranscendingLimits obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				global::noblesse.Packet.TranscendingLimits instance;
				global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits(), reader);
				obj = instance;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			global::noblesse.Packet.TranscendingLimits instance;
			global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits(), reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes all four TranscendingLimits.Ack fields unconditionally. Zero values still take space,
	/// for example two bytes for used_money equal to 0: a one-byte header and a one-byte varint.
	/// </summary>
	private static void Write(global::noblesse.Packet.TranscendingLimits.Ack obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::noblesse.Packet.TranscendingLimits.Ack))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.TranscendingLimits.Ack), obj.GetType());
		}
		int character_uid = obj.character_uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(character_uid, writer);
		int transcend_level = obj.transcend_level;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(transcend_level, writer);
		// used_money is an unsigned 64-bit value written as a varint with WriteUInt64. Large
		// amounts up to ulong.MaxValue fit without sign handling, at a cost of up to ten bytes.
		ulong used_money = obj.used_money;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt64(used_money, writer);
		int used_soul_fragment = obj.used_soul_fragment;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(used_soul_fragment, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads a TranscendingLimits.Ack, assigning each known field as it arrives. Fields 1, 2 and 4
	/// are read as int, and field 3 as ulong, matching how the writer encodes them.
	/// </summary>
	private static global::noblesse.Packet.TranscendingLimits.Ack Read(global::noblesse.Packet.TranscendingLimits.Ack obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == default(global::noblesse.Packet.TranscendingLimits.Ack))
					{
						global::noblesse.Packet.TranscendingLimits.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Ack(), reader);
						obj = instance;
					}
					int character_uid = reader.ReadInt32();
					obj.character_uid = character_uid;
					continue;
				}
				case 2:
				{
					if (obj == default(global::noblesse.Packet.TranscendingLimits.Ack))
					{
						global::noblesse.Packet.TranscendingLimits.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Ack(), reader);
						obj = instance;
					}
					int transcend_level = reader.ReadInt32();
					obj.transcend_level = transcend_level;
					continue;
				}
				case 3:
				{
					if (obj == default(global::noblesse.Packet.TranscendingLimits.Ack))
					{
						global::noblesse.Packet.TranscendingLimits.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Ack(), reader);
						obj = instance;
					}
					// ReadUInt64 pairs with WriteUInt64 in the writer. Reading this field as Int32
					// would fail or misread values above int range.
					ulong used_money = reader.ReadUInt64();
					obj.used_money = used_money;
					continue;
				}
				case 4:
				{
					if (obj == default(global::noblesse.Packet.TranscendingLimits.Ack))
					{
						global::noblesse.Packet.TranscendingLimits.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Ack(), reader);
						obj = instance;
					}
					int used_soul_fragment = reader.ReadInt32();
					obj.used_soul_fragment = used_soul_fragment;
					continue;
				}
				default:
				{
					if (obj == default(global::noblesse.Packet.TranscendingLimits.Ack))
					{
						global::noblesse.Packet.TranscendingLimits.Ack instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Ack(), reader);
						obj = instance;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj == default(global::noblesse.Packet.TranscendingLimits.Ack))
		{
			global::noblesse.Packet.TranscendingLimits.Ack instance;
			global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Ack(), reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes a TranscendingLimits.Req with character_uid always present and event_info only when
	/// it is set. event_info is nested as a length-delimited sub-message.
	/// </summary>
	private static void Write(global::noblesse.Packet.TranscendingLimits.Req obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::noblesse.Packet.TranscendingLimits.Req))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.TranscendingLimits.Req), obj.GetType());
		}
		int character_uid = obj.character_uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(character_uid, writer);
		global::noblesse.Common.EventQuestAction event_info = obj.event_info;
		// A null event_info writes nothing for field 2. On reading, the absence leaves any
		// existing event_info on the target object unchanged.
		if (event_info != null)
		{
			// WireType.String marks a length-delimited field. StartSubItem and EndSubItem bracket
			// the nested write so the length prefix can be produced, and the token from
			// StartSubItem must be handed back to EndSubItem after the nested Write returns.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			var token = global::ProtoBuf.ProtoWriter.StartSubItem(event_info, writer);
			Write(event_info, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads a TranscendingLimits.Req. A nested event_info is read inside a sub-item and merged
	/// into whatever event_info the object already holds.
	/// </summary>
	private static global::noblesse.Packet.TranscendingLimits.Req Read(global::noblesse.Packet.TranscendingLimits.Req obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == default(global::noblesse.Packet.TranscendingLimits.Req))
					{
						global::noblesse.Packet.TranscendingLimits.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Req(), reader);
						obj = instance;
					}
					int character_uid = reader.ReadInt32();
					obj.character_uid = character_uid;
					continue;
				}
				case 2:
				{
					if (obj == default(global::noblesse.Packet.TranscendingLimits.Req))
					{
						global::noblesse.Packet.TranscendingLimits.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Req(), reader);
						obj = instance;
					}
					// The current event_info is passed to the EventQuestAction overload of Read,
					// so data from the stream can be merged into an existing value instead of
					// always replacing it.
					var old = obj.event_info;
					// The sub-item token bounds the nested read to the length of field 2.
					// EndSubItem must receive that same token before the outer loop reads its next
					// header.
					var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					var typed = Read(old, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					var tmp = typed;
					// Only a non-null result is assigned, so a nested read that yields null cannot
					// clear an existing event_info.
					if (tmp != null) obj.event_info = tmp;
					continue;
				}
				default:
				{
					if (obj == default(global::noblesse.Packet.TranscendingLimits.Req))
					{
						global::noblesse.Packet.TranscendingLimits.Req instance;
						global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Req(), reader);
						obj = instance;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj == default(global::noblesse.Packet.TranscendingLimits.Req))
		{
			global::noblesse.Packet.TranscendingLimits.Req instance;
			global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TranscendingLimits.Req(), reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// TutorialStageEnd has no fields of its own. Only extension data is written, after the
	/// exact-type check.
	/// </summary>
	private static void Write(global::noblesse.Packet.TutorialStageEnd obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::noblesse.Packet.TutorialStageEnd))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.TutorialStageEnd), obj.GetType());
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads a TutorialStageEnd by storing each field as extension data. It creates the instance on
	/// the first field, or at the end when the message is empty.
	/// </summary>
	private static global::noblesse.Packet.TutorialStageEnd Read(global::noblesse.Packet.TutorialStageEnd obj, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				global::noblesse.Packet.TutorialStageEnd instance;
				global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TutorialStageEnd(), reader);
				obj = instance;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			global::noblesse.Packet.TutorialStageEnd instance;
			global::ProtoBuf.ProtoReader.NoteObject(instance = new global::noblesse.Packet.TutorialStageEnd(), reader);
			obj = instance;
		}
		return obj;
	}
	/// <summary>
	/// Writes a TutorialStageEnd.Ack. The scalar fields 1, 2, 3, 7 and 8 are always present, field
	/// 5 only when it is nonzero, and the two lists as repeated nested messages in fields 4 and 6.
	/// </summary>
	private static void Write(global::noblesse.Packet.TutorialStageEnd.Ack obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::noblesse.Packet.TutorialStageEnd.Ack))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::noblesse.Packet.TutorialStageEnd.Ack), obj.GetType());
		}
		int stage_id = obj.stage_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(stage_id, writer);
		int act_level = obj.act_level;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(act_level, writer);
		int act_exp = obj.act_exp;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(act_exp, writer);
		// Each HeroExpInfo becomes its own field-4 entry with its own header and length-delimited
		// sub-item. A list of three items yields three field-4 records, while a null or empty list
		// yields none.
		System.Collections.Generic.List<global::noblesse.Common.HeroExpInfo> hero_exp_list = obj.hero_exp_list;
		if (hero_exp_list != null)
		{
			foreach (global::noblesse.Common.HeroExpInfo item in hero_exp_list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// total_energy is skipped when it is 0, unlike the surrounding act and exp fields, which
		// are written even when zero.
		int total_energy = obj.total_energy;
		if (total_energy != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(total_energy, writer);
		}
		// reward_list follows the same repeated pattern under field 6. Each ItemInfo is wrapped in
		// its own sub-item token, which is closed before the next item starts.
		System.Collections.Generic.List<global::noblesse.Common.ItemInfo> reward_list = obj.reward_list;
		if (reward_list != null)
		{
			foreach (global::noblesse.Common.ItemInfo item in reward_list)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// total_act_exp and total_hero_exp are written unconditionally after both lists, so field
		// 7 follows field 6 on the wire even when every count is zero.
		int total_act_exp = obj.total_act_exp;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(total_act_exp, writer);
		int total_hero_exp = obj.total_hero_exp;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(total_hero_exp, writer);
		// Extension data is appended last, after field 8, so any unknown fields carried by this
		// object follow all the known ones.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
