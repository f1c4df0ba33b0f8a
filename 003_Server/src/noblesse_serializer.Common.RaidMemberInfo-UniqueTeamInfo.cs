/*
 * Converts a set of game data records between objects and the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader inside a hand-built TypeModel. Each Write overload
 * rejects subclasses, emits the known fields in ascending field-number order, and then re-emits
 * any unknown fields the object carried as extension data. Each Read overload loops over field
 * headers until the message or sub-message ends. It creates the target object on first need,
 * assigns recognised fields and stores unrecognised ones as extension data. Nested records are
 * handled by calling the overload for the nested type between StartSubItem and EndSubItem, so the
 * overloads call each other by parameter type.
 */
using static noblesse.Common;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class noblesse_serializer : TypeModel
{
	/// <summary>
	/// Fills a RaidMemberInfo from the reader, merging into the instance passed in or creating one
	/// when it is null, and returns a non-null object. The fields are 1 member_uid, 2 nick_name, 3
	/// raid_team, 4 raid_cnt, 5 total_damage, 6 raid_hero, 7 level, 8 rank and 9
	/// ferocious_battlefield_grade; any other number goes to extension data.
	/// </summary>
	private static RaidMemberInfo Read(RaidMemberInfo __instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the input or of the current sub-item, which ends
		// the loop. Fields may arrive in any order, and a scalar seen twice keeps the later value.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// The nested inequality tests act as a switch on the field number, with the innermost
			// branch taking every unknown number.
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (fieldNumber != 7)
									{
										if (fieldNumber != 8)
										{
											if (fieldNumber != 9)
											{
												// Every branch creates the object lazily, so an
												// instance exists before anything is stored on it.
												if (__instance == null)
												{
													__instance = new RaidMemberInfo();
													// NoteObject records the just-created object with
													// the reader, right after construction and before
													// any member is read.
													global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
												}
												// Keeps the unknown field's bytes on the object so a
												// later Write can emit them again through
												// ProtoWriter.AppendExtensionData.
												source.AppendExtensionData(__instance);
											}
											else
											{
												if (__instance == null)
												{
													__instance = new RaidMemberInfo();
													global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
												}
												// Unlike the Receipt reader, there is no Hint here,
												// so the value is decoded according to the wire type
												// in the header itself.
												__instance.ferocious_battlefield_grade = source.ReadInt32();
											}
										}
										else
										{
											if (__instance == null)
											{
												__instance = new RaidMemberInfo();
												global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
											}
											__instance.rank = source.ReadInt32();
										}
									}
									else
									{
										if (__instance == null)
										{
											__instance = new RaidMemberInfo();
											global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
										}
										__instance.level = source.ReadInt32();
									}
								}
								else
								{
									if (__instance == null)
									{
										__instance = new RaidMemberInfo();
										global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
									}
									// The current raid_hero is passed to the nested Read so that a
									// repeated field 6 merges into the same object instead of
									// replacing it.
									ItemInfo itemInfo2 = __instance.raid_hero;
									// StartSubItem reads the length prefix and limits the reader
									// to that many bytes. EndSubItem must follow the nested Read
									// to check that the limit was consumed and to restore the
									// outer one.
									global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
									ItemInfo itemInfo3 = noblesse_serializer.Read(itemInfo2, source);
									global::ProtoBuf.ProtoReader.EndSubItem(token, source);
									ItemInfo itemInfo;
									// A null result leaves the existing raid_hero untouched.
									if ((itemInfo = itemInfo3) != null)
									{
										__instance.raid_hero = itemInfo;
									}
								}
							}
							else
							{
								if (__instance == null)
								{
									__instance = new RaidMemberInfo();
									global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
								}
								// Field 5 is the one 64-bit value in this record; ReadInt64 keeps
								// values beyond the Int32 range.
								__instance.total_damage = source.ReadInt64();
							}
						}
						else
						{
							if (__instance == null)
							{
								__instance = new RaidMemberInfo();
								global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
							}
							__instance.raid_cnt = source.ReadInt32();
						}
					}
					else
					{
						if (__instance == null)
						{
							__instance = new RaidMemberInfo();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						TeamInfo teamInfo2 = __instance.raid_team;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						TeamInfo teamInfo3 = noblesse_serializer.Read(teamInfo2, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						TeamInfo teamInfo;
						if ((teamInfo = teamInfo3) != null)
						{
							__instance.raid_team = teamInfo;
						}
					}
				}
				else
				{
					if (__instance == null)
					{
						__instance = new RaidMemberInfo();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					// The null check means a string field never clears an existing nick_name.
					string text = source.ReadString();
					if (text != null)
					{
						__instance.nick_name = text;
					}
				}
			}
			else
			{
				if (__instance == null)
				{
					__instance = new RaidMemberInfo();
					global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
				}
				__instance.member_uid = source.ReadInt32();
			}
		}
		// A message with no fields still yields a new RaidMemberInfo; zero bytes of input return
		// an object holding only its initial values.
		if (__instance == null)
		{
			__instance = new RaidMemberInfo();
			global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
		}
		return __instance;
	}

	/// <summary>
	/// Writes a Receipt. Fields 1 pay_id and 2 goods_idx are always written, even when zero, and
	/// field 3 goods_pid only when it is not null.
	/// </summary>
	private static void Write(Receipt __instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type type = __instance.GetType();
		// Only the exact type is accepted; a derived object makes ThrowUnexpectedSubtype raise
		// rather than silently dropping subclass data.
		if (type != typeof(Receipt))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Receipt), type);
		}
		int pay_id = __instance.pay_id;
		// SignedVariant is zigzag encoding, which maps 0, -1, 1, -2 to 0, 1, 2, 3. A pay_id of -1
		// therefore takes one byte instead of the ten a plain varint needs for a negative number.
		// The reader must decode with the same encoding.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(pay_id, dest);
		int goods_idx = __instance.goods_idx;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(goods_idx, dest);
		string goods_pid = __instance.goods_pid;
		if (goods_pid != null)
		{
			// The header byte is (3 << 3) | 2 = 26, the length-delimited wire type; WriteString
			// then writes the UTF-8 byte length and the bytes.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(goods_pid, dest);
		}
		// Unknown fields kept from an earlier Read go after the known ones.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__instance, dest);
	}

	/// <summary>
	/// Reads a Receipt using the same field numbers as the writer, merging into the given instance
	/// or creating one.
	/// </summary>
	private static Receipt Read(Receipt __instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (__instance == null)
						{
							__instance = new Receipt();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						source.AppendExtensionData(__instance);
					}
					else
					{
						if (__instance == null)
						{
							__instance = new Receipt();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						string text = source.ReadString();
						if (text != null)
						{
							__instance.goods_pid = text;
						}
					}
				}
				else
				{
					if (__instance == null)
					{
						__instance = new Receipt();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					// Hint turns a plain Variant header into SignedVariant so that ReadInt32
					// undoes the zigzag step. Without it, a written -1 (stored as 1) would read
					// back as 1. The Hint must come before the read.
					source.Hint(global::ProtoBuf.WireType.SignedVariant);
					__instance.goods_idx = source.ReadInt32();
				}
			}
			else
			{
				if (__instance == null)
				{
					__instance = new Receipt();
					global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
				}
				// Same Hint as for field 2, matching the SignedVariant header the writer uses for
				// pay_id.
				source.Hint(global::ProtoBuf.WireType.SignedVariant);
				__instance.pay_id = source.ReadInt32();
			}
		}
		if (__instance == null)
		{
			__instance = new Receipt();
			global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
		}
		return __instance;
	}

	/// <summary>
	/// Writes a SecretDungeonInfo. Fields 1 user_id, 3 dungeon_id, 4 remain_time and 5 join_flag
	/// are always written as plain varints. Field 2 nick_name and field 6 leader_info are written
	/// only when not null, and field 7 ferocious_battlefield_grade only when not zero.
	/// </summary>
	private static void Write(SecretDungeonInfo __instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type type = __instance.GetType();
		if (type != typeof(SecretDungeonInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SecretDungeonInfo), type);
		}
		int user_id = __instance.user_id;
		// These use plain Variant, not zigzag; the reader gives no Hint for these fields, so both
		// sides agree.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(user_id, dest);
		string nick_name = __instance.nick_name;
		if (nick_name != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(nick_name, dest);
		}
		int dungeon_id = __instance.dungeon_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(dungeon_id, dest);
		int remain_time = __instance.remain_time;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(remain_time, dest);
		bool join_flag = __instance.join_flag;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
		// A bool goes out as a varint of 0 or 1.
		global::ProtoBuf.ProtoWriter.WriteBoolean(join_flag, dest);
		ItemInfo leader_info = __instance.leader_info;
		if (leader_info != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			// StartSubItem with a String header writes the nested ItemInfo as a length-prefixed
			// block. EndSubItem closes the block after the ItemInfo overload of Write has filled
			// it.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(leader_info, dest);
			noblesse_serializer.Write(leader_info, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		int ferocious_battlefield_grade = __instance.ferocious_battlefield_grade;
		// A zero grade is omitted, so on reading the field is absent and the target keeps whatever
		// value it already holds.
		if (ferocious_battlefield_grade != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(ferocious_battlefield_grade, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__instance, dest);
	}

	/// <summary>
	/// Reads a SecretDungeonInfo with the same field numbers as its writer.
	/// </summary>
	private static SecretDungeonInfo Read(SecretDungeonInfo __instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (fieldNumber != 7)
									{
										if (__instance == null)
										{
											__instance = new SecretDungeonInfo();
											global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
										}
										source.AppendExtensionData(__instance);
									}
									else
									{
										if (__instance == null)
										{
											__instance = new SecretDungeonInfo();
											global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
										}
										__instance.ferocious_battlefield_grade = source.ReadInt32();
									}
								}
								else
								{
									if (__instance == null)
									{
										__instance = new SecretDungeonInfo();
										global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
									}
									// Passing the current leader_info lets a repeated field 6
									// merge into one object.
									ItemInfo itemInfo2 = __instance.leader_info;
									global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
									ItemInfo itemInfo3 = noblesse_serializer.Read(itemInfo2, source);
									global::ProtoBuf.ProtoReader.EndSubItem(token, source);
									ItemInfo itemInfo;
									if ((itemInfo = itemInfo3) != null)
									{
										__instance.leader_info = itemInfo;
									}
								}
							}
							else
							{
								if (__instance == null)
								{
									__instance = new SecretDungeonInfo();
									global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
								}
								// ReadBoolean accepts the 0 or 1 varint the writer emits for
								// join_flag.
								__instance.join_flag = source.ReadBoolean();
							}
						}
						else
						{
							if (__instance == null)
							{
								__instance = new SecretDungeonInfo();
								global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
							}
							__instance.remain_time = source.ReadInt32();
						}
					}
					else
					{
						if (__instance == null)
						{
							__instance = new SecretDungeonInfo();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						__instance.dungeon_id = source.ReadInt32();
					}
				}
				else
				{
					if (__instance == null)
					{
						__instance = new SecretDungeonInfo();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						__instance.nick_name = text;
					}
				}
			}
			else
			{
				if (__instance == null)
				{
					__instance = new SecretDungeonInfo();
					global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
				}
				__instance.user_id = source.ReadInt32();
			}
		}
		if (__instance == null)
		{
			__instance = new SecretDungeonInfo();
			global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
		}
		return __instance;
	}

	/// <summary>
	/// Writes a StageInfo: stage_id always, and star_cnt and group_id only when not zero. For
	/// example, a stage whose three values are all 0 comes out as two bytes: header 8, which is (1
	/// &lt;&lt; 3) | 0, followed by value 0.
	/// </summary>
	private static void Write(StageInfo __instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type type = __instance.GetType();
		if (type != typeof(StageInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(StageInfo), type);
		}
		int stage_id = __instance.stage_id;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(stage_id, dest);
		int star_cnt = __instance.star_cnt;
		if (star_cnt != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(star_cnt, dest);
		}
		int group_id = __instance.group_id;
		if (group_id != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(group_id, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__instance, dest);
	}

	/// <summary>
	/// Reads a StageInfo. Fields 2 and 3 that were skipped on write because they were zero are
	/// simply not assigned.
	/// </summary>
	private static StageInfo Read(StageInfo __instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (__instance == null)
						{
							__instance = new StageInfo();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						source.AppendExtensionData(__instance);
					}
					else
					{
						if (__instance == null)
						{
							__instance = new StageInfo();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						__instance.group_id = source.ReadInt32();
					}
				}
				else
				{
					if (__instance == null)
					{
						__instance = new StageInfo();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					__instance.star_cnt = source.ReadInt32();
				}
			}
			else
			{
				if (__instance == null)
				{
					__instance = new StageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
				}
				__instance.stage_id = source.ReadInt32();
			}
		}
		if (__instance == null)
		{
			__instance = new StageInfo();
			global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
		}
		return __instance;
	}

	/// <summary>
	/// Writes a StaminaBattleTeam's three lists as repeated fields, one header per element and
	/// never packed. Fields 1 and 2 hold TeamInfo messages and field 3 holds ints. A null or empty
	/// list writes nothing.
	/// </summary>
	private static void Write(StaminaBattleTeam __instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type type = __instance.GetType();
		if (type != typeof(StaminaBattleTeam))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(StaminaBattleTeam), type);
		}
		List<TeamInfo> guild_battle_hero_list = __instance.guild_battle_hero_list;
		if (guild_battle_hero_list != null)
		{
			// Elements go out in list order, each as its own length-prefixed sub-message written
			// by the TeamInfo overload.
			global::System.Collections.Generic.List<TeamInfo>.Enumerator enumerator = guild_battle_hero_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				TeamInfo teamInfo = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(teamInfo, dest);
				noblesse_serializer.Write(teamInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<TeamInfo> spare_hero_uid_list = __instance.spare_hero_uid_list;
		if (spare_hero_uid_list != null)
		{
			global::System.Collections.Generic.List<TeamInfo>.Enumerator enumerator = spare_hero_uid_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				TeamInfo teamInfo = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(teamInfo, dest);
				noblesse_serializer.Write(teamInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<int> ban_hero_group_list = __instance.ban_hero_group_list;
		if (ban_hero_group_list != null)
		{
			global::System.Collections.Generic.List<int>.Enumerator enumerator = ban_hero_group_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int num = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__instance, dest);
	}

	/// <summary>
	/// Reads a StaminaBattleTeam, adding each repeated element to a list rather than replacing
	/// earlier ones.
	/// </summary>
	private static StaminaBattleTeam Read(StaminaBattleTeam __instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (__instance == null)
						{
							__instance = new StaminaBattleTeam();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						source.AppendExtensionData(__instance);
					}
					else
					{
						if (__instance == null)
						{
							__instance = new StaminaBattleTeam();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						List<int> list = __instance.ban_hero_group_list;
						if (list == null)
						{
							list = new List<int>();
						}
						// Accepts both encodings of repeated ints. A String wire type means a
						// packed block of varints; anything else means one value per header. For a
						// packed block of three values, the inner loop runs three times until
						// HasSubValue reports the block is used up.
						if (source.WireType == global::ProtoBuf.WireType.String)
						{
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							{
								list.Add(source.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						}
						else
						{
							// TryReadFieldHeader consumes the next header only when it carries the
							// same field number. A run of consecutive field-3 entries is therefore
							// read in this pass, while a different header is left for the outer
							// loop.
							int fieldNumber2 = source.FieldNumber;
							do
							{
								list.Add(source.ReadInt32());
							}
							while (source.TryReadFieldHeader(fieldNumber2));
						}
					}
				}
				else
				{
					if (__instance == null)
					{
						__instance = new StaminaBattleTeam();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					List<TeamInfo> list2 = __instance.spare_hero_uid_list;
					if (list2 == null)
					{
						list2 = new List<TeamInfo>();
					}
					int fieldNumber2 = source.FieldNumber;
					do
					{
						List<TeamInfo> list3 = list2;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element is read into a fresh TeamInfo by passing null, so list
						// elements never merge with one another.
						TeamInfo teamInfo = noblesse_serializer.Read((TeamInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list3.Add(teamInfo);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
			}
			else
			{
				if (__instance == null)
				{
					__instance = new StaminaBattleTeam();
					global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
				}
				List<TeamInfo> list4 = __instance.guild_battle_hero_list;
				if (list4 == null)
				{
					list4 = new List<TeamInfo>();
				}
				// Same run-reading pattern as field 2: adjacent field-1 headers are consumed here,
				// and a later non-adjacent one re-enters this branch through the outer loop.
				int fieldNumber3 = source.FieldNumber;
				do
				{
					List<TeamInfo> list5 = list4;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					TeamInfo teamInfo = noblesse_serializer.Read((TeamInfo)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					list5.Add(teamInfo);
				}
				while (source.TryReadFieldHeader(fieldNumber3));
			}
		}
		if (__instance == null)
		{
			__instance = new StaminaBattleTeam();
			global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
		}
		return __instance;
	}

	/// <summary>
	/// Writes a TeamInfo: reader_uid as field 1 always, then each hero_info item as its own
	/// length-prefixed field 2 using the ItemInfo overload.
	/// </summary>
	private static void Write(TeamInfo __instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type type = __instance.GetType();
		if (type != typeof(TeamInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TeamInfo), type);
		}
		int reader_uid = __instance.reader_uid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(reader_uid, dest);
		List<ItemInfo> hero_info = __instance.hero_info;
		if (hero_info != null)
		{
			global::System.Collections.Generic.List<ItemInfo>.Enumerator enumerator = hero_info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ItemInfo itemInfo = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(itemInfo, dest);
				noblesse_serializer.Write(itemInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__instance, dest);
	}

	/// <summary>
	/// Reads a TeamInfo. Field 1 overwrites reader_uid, and field 2 entries are added as new
	/// ItemInfo objects.
	/// </summary>
	private static TeamInfo Read(TeamInfo __instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (__instance == null)
					{
						__instance = new TeamInfo();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					source.AppendExtensionData(__instance);
				}
				else
				{
					if (__instance == null)
					{
						__instance = new TeamInfo();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					List<ItemInfo> list = __instance.hero_info;
					if (list == null)
					{
						list = new List<ItemInfo>();
					}
					// Consecutive field-2 headers are consumed here; a later, non-adjacent field 2
					// enters this branch again through the outer loop.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						List<ItemInfo> list2 = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						ItemInfo itemInfo = noblesse_serializer.Read((ItemInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						list2.Add(itemInfo);
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
			}
			else
			{
				if (__instance == null)
				{
					__instance = new TeamInfo();
					global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
				}
				__instance.reader_uid = source.ReadInt32();
			}
		}
		if (__instance == null)
		{
			__instance = new TeamInfo();
			global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
		}
		return __instance;
	}

	/// <summary>
	/// Writes a TicketInfo: ticket_type and ticket_cnt always, and ticket_time only when not zero.
	/// </summary>
	private static void Write(TicketInfo __instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type type = __instance.GetType();
		if (type != typeof(TicketInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TicketInfo), type);
		}
		int ticket_type = __instance.ticket_type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(ticket_type, dest);
		int ticket_cnt = __instance.ticket_cnt;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(ticket_cnt, dest);
		int ticket_time = __instance.ticket_time;
		if (ticket_time != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(ticket_time, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__instance, dest);
	}

	/// <summary>
	/// Reads a TicketInfo, with fields 1 to 3 as plain varints and unknown numbers kept as
	/// extension data.
	/// </summary>
	private static TicketInfo Read(TicketInfo __instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (__instance == null)
						{
							__instance = new TicketInfo();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						source.AppendExtensionData(__instance);
					}
					else
					{
						if (__instance == null)
						{
							__instance = new TicketInfo();
							global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
						}
						__instance.ticket_time = source.ReadInt32();
					}
				}
				else
				{
					if (__instance == null)
					{
						__instance = new TicketInfo();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					__instance.ticket_cnt = source.ReadInt32();
				}
			}
			else
			{
				if (__instance == null)
				{
					__instance = new TicketInfo();
					global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
				}
				__instance.ticket_type = source.ReadInt32();
			}
		}
		if (__instance == null)
		{
			__instance = new TicketInfo();
			global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
		}
		return __instance;
	}

	/// <summary>
	/// Writes a UniqueTeamInfo: team_idx as field 1, then each hero_list int as a separate,
	/// unpacked field 2.
	/// </summary>
	private static void Write(UniqueTeamInfo __instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type type = __instance.GetType();
		if (type != typeof(UniqueTeamInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(UniqueTeamInfo), type);
		}
		int team_idx = __instance.team_idx;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(team_idx, dest);
		List<int> hero_list = __instance.hero_list;
		if (hero_list != null)
		{
			global::System.Collections.Generic.List<int>.Enumerator enumerator = hero_list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int num = enumerator.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(__instance, dest);
	}

	/// <summary>
	/// Reads a UniqueTeamInfo. Like the StaminaBattleTeam reader, it accepts field 2 in either
	/// packed or unpacked form.
	/// </summary>
	private static UniqueTeamInfo Read(UniqueTeamInfo __instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (__instance == null)
					{
						__instance = new UniqueTeamInfo();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					source.AppendExtensionData(__instance);
				}
				else
				{
					if (__instance == null)
					{
						__instance = new UniqueTeamInfo();
						global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
					}
					List<int> list = __instance.hero_list;
					if (list == null)
					{
						list = new List<int>();
					}
					// Packed form: a length-prefixed block of varints is read until the block
					// ends, then EndSubItem restores the outer limit.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					else
					{
						// Unpacked form: reading continues while the next header is again field 2.
						int fieldNumber2 = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber2));
					}
				}
			}
			else
			{
				if (__instance == null)
				{
					__instance = new UniqueTeamInfo();
					global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
				}
				__instance.team_idx = source.ReadInt32();
			}
		}
		// An input with no fields still returns a new UniqueTeamInfo.
		if (__instance == null)
		{
			__instance = new UniqueTeamInfo();
			global::ProtoBuf.ProtoReader.NoteObject(__instance, source);
		}
		return __instance;
	}
}
