/*
 * Encodes and decodes three message types, HeroInfo, HeroSkill and ItemInfo, in protobuf wire
 * format, using protobuf-net's ProtoWriter and ProtoReader. Each Write rejects any object that is
 * not exactly its declared type. It then emits fields in ascending field-number order, skips most
 * zero or false scalars, writes each repeated element under its own header, and ends by
 * re-emitting stored unknown fields. Each Read loops over field headers until the reader reports
 * the end of the current message and dispatches on the field number. It creates and registers the
 * target object on first need, and it keeps unrecognised fields as extension data. HeroInfo and
 * ItemInfo frame their nested skill and equipment entries with StartSubItem/EndSubItem and pass
 * each entry to the overload for its element type.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel {
	/// <summary>
	/// Serializes a HeroInfo into the writer's current message. Suppose uid is 9, hero_index is 2,
	/// every other member is at its default and no extension data is stored. The output is then
	/// only 0x08 0x09 0x10 0x02, because the remaining scalars are skipped and null or empty lists
	/// emit nothing.
	/// </summary>
	private static void Write(noblesse.Common.HeroInfo obj, ProtoWriter writer) {
		Type type = typeof(noblesse.Common.HeroInfo);
		// Only the exact type is accepted. The field writes below cover HeroInfo's members alone,
		// so ThrowUnexpectedSubtype raises for a derived instance instead of encoding part of it.
		if (obj.GetType() != type)
			TypeModel.ThrowUnexpectedSubtype(type, obj.GetType());
		// uid and hero_index are written unconditionally, so they appear on the wire even when
		// zero. Every other scalar in this method is skipped at its default, and a reader treats a
		// skipped field the same as an absent one.
		int num = obj.uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.hero_index;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		// The header is (field << 3) | wire type, so field 3 as a varint is 0x18, and a level of 5
		// becomes 0x18 0x05. A negative level is still written, as the sign-extended ten-byte
		// varint that protobuf uses for negative int32.
		int num3 = obj.level;
		if (num3 != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
		}
		int num4 = obj.exp;
		if (num4 != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
		}
		int num5 = obj.enchant_lv;
		if (num5 != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num5, writer);
		}
		int num6 = obj.enchant_exp;
		if (num6 != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num6, writer);
		}
		int num7 = obj.trans_lv;
		if (num7 != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num7, writer);
		}
		// The boolean goes out only when true, as 0x40 0x01 for field 8. False is left to the
		// reader's default.
		bool flag = obj.is_lock;
		if (flag) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(flag, writer);
		}
		int num8 = obj.costume_index;
		if (num8 != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num8, writer);
		}
		// A null list and an empty list both produce no bytes, so a reader cannot tell them apart.
		List<int> list = obj.slot_list;
		if (list != null) {
			List<int>.Enumerator enumerator = list.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					int current = enumerator.Current;
					// Each element gets its own header (unpacked encoding), so slot_list [3, 7]
					// becomes 0x50 0x03 0x50 0x07. The matching Read accepts this form and also
					// the packed form.
					ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
			finally { enumerator.Dispose(); }
		}
		List<int> list2 = obj.team_list;
		if (list2 != null) {
			List<int>.Enumerator enumerator = list2.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					int current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
			finally { enumerator.Dispose(); }
		}
		List<int> list3 = obj.remodeling_list;
		if (list3 != null) {
			List<int>.Enumerator enumerator = list3.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					int current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
			finally { enumerator.Dispose(); }
		}
		// Skills are written as length-delimited nested messages in list order. The reader appends
		// them in wire order, so that order survives a round trip.
		List<noblesse.Common.HeroSkill> list4 = obj.skill_list;
		if (list4 != null) {
			List<noblesse.Common.HeroSkill>.Enumerator enumerator = list4.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					noblesse.Common.HeroSkill current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
					// StartSubItem opens a length-delimited sub-message for this entry, and
					// EndSubItem closes it with the returned token. The pair must bracket exactly
					// one nested Write, or the length prefix and the content disagree.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					// Overload resolution picks the HeroSkill Write, which emits skill_id and
					// skill_lv inside the sub-message.
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally { enumerator.Dispose(); }
		}
		// blason_index is field 14, the last field written before the extension data; its one-byte
		// header is 0x70.
		int num9 = obj.blason_index;
		if (num9 != 0) {
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num9, writer);
		}
		// Unknown fields that a Read stored in the object's extension data are written back last.
		// A decode/encode round trip therefore keeps fields that this method does not model.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes HeroInfo fields into obj, or into a new instance when obj is null. With an existing
	/// obj, present scalar fields overwrite its values and absent ones keep them, so the call
	/// merges rather than resets. The method always returns a non-null object.
	/// </summary>
	private static noblesse.Common.HeroInfo Read(noblesse.Common.HeroInfo obj, ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the current message. Inside a nested call, that
		// end is the length limit set by the caller's StartSubItem, so the loop stops at the
		// sub-item boundary.
		while ((field = reader.ReadFieldHeader()) > 0) {
			int num;
			// The nested if/else chain is a dispatch on field number, checked from 1 upward. Each
			// branch first makes sure obj exists, so the object is created at the first field
			// actually seen.
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 5) {
								if (field != 6) {
									if (field != 7) {
										bool is_lock;
										if (field != 8) {
											if (field != 9) {
												List<int> list;
												if (field != 10) {
													if (field != 11) {
														if (field != 12) {
															if (field != 13) {
																if (field != 14) {
																	// Any field number not matched above arrives here,
																	// including numbers this type does not declare.
																	if (obj == null) {
																		noblesse.Common.HeroInfo heroInfo = new noblesse.Common.HeroInfo();
																		// NoteObject registers the new instance with the
																		// reader before any of its fields are assigned.
																		// Every creation point in these Read methods repeats
																		// this same create-note-assign sequence.
																		ProtoReader.NoteObject(heroInfo, reader);
																		obj = heroInfo;
																	}
																	// AppendExtensionData consumes the current field's
																	// payload and stores it on obj, so the loop can move
																	// on to the next header. The matching Write emits it
																	// again at the end.
																	reader.AppendExtensionData(obj);
																} else {
																	if (obj == null) {
																		noblesse.Common.HeroInfo heroInfo2 = new noblesse.Common.HeroInfo();
																		ProtoReader.NoteObject(heroInfo2, reader);
																		obj = heroInfo2;
																	}
																	// A later occurrence of field 14 in the same input
																	// overwrites an earlier one, so the last value wins.
																	num = reader.ReadInt32();
																	obj.blason_index = num;
																}
															} else {
																if (obj == null) {
																	noblesse.Common.HeroInfo heroInfo3 = new noblesse.Common.HeroInfo();
																	ProtoReader.NoteObject(heroInfo3, reader);
																	obj = heroInfo3;
																}
																List<noblesse.Common.HeroSkill> list2 = obj.skill_list;
																if (list2 == null)
																	list2 = new List<noblesse.Common.HeroSkill>();
																// The field number is saved so that
																// TryReadFieldHeader below consumes a following
																// header only if it belongs to the same field. Any
																// other header is left for the outer loop, so three
																// consecutive field-13 entries are read in one pass
																// of this do-while.
																num = reader.FieldNumber;
																do {
																	List<noblesse.Common.HeroSkill> list3 = list2;
																	// Each skill is bounded by its own length prefix.
																	// The nested Read therefore stops at the end of this
																	// entry rather than at the end of the HeroInfo.
																	SubItemToken token = ProtoReader.StartSubItem(reader);
																	// Passing null makes the HeroSkill Read build a
																	// fresh instance for every entry.
																	noblesse.Common.HeroSkill heroSkill = Read((noblesse.Common.HeroSkill)null, reader);
																	ProtoReader.EndSubItem(token, reader);
																	list3.Add(heroSkill);
																} while (reader.TryReadFieldHeader(num));
															}
														} else {
															if (obj == null) {
																noblesse.Common.HeroInfo heroInfo4 = new noblesse.Common.HeroInfo();
																ProtoReader.NoteObject(heroInfo4, reader);
																obj = heroInfo4;
															}
															List<int> list4 = obj.remodeling_list;
															if (list4 == null)
																list4 = new List<int>();
															// Repeated ints may arrive unpacked, as one varint
															// per header the way Write emits them. They may also
															// arrive packed, as one length-delimited block under
															// wire type String, and both forms are accepted
															// here.
															if (reader.WireType != WireType.String) {
																num = reader.FieldNumber;
																do
																	list4.Add(reader.ReadInt32());
																while (reader.TryReadFieldHeader(num));
															} else {
																// For the packed form, StartSubItem reads the block
																// length, and HasSubValue keeps returning true until
																// exactly that many bytes have been consumed.
																SubItemToken token2 = ProtoReader.StartSubItem(reader);
																while (ProtoReader.HasSubValue(WireType.Variant, reader))
																	list4.Add(reader.ReadInt32());
																ProtoReader.EndSubItem(token2, reader);
															}
														}
													} else {
														if (obj == null) {
															noblesse.Common.HeroInfo heroInfo5 = new noblesse.Common.HeroInfo();
															ProtoReader.NoteObject(heroInfo5, reader);
															obj = heroInfo5;
														}
														List<int> list5 = obj.team_list;
														if (list5 == null)
															list5 = new List<int>();
														if (reader.WireType != WireType.String) {
															num = reader.FieldNumber;
															do
																list5.Add(reader.ReadInt32());
															while (reader.TryReadFieldHeader(num));
														} else {
															// A packed team_list [3, 7] arrives as 0x5A 0x02
															// 0x03 0x07: header (11 << 3) | 2 = 90, then length
															// 2, then the two varints.
															SubItemToken token3 = ProtoReader.StartSubItem(reader);
															while (ProtoReader.HasSubValue(WireType.Variant, reader))
																list5.Add(reader.ReadInt32());
															ProtoReader.EndSubItem(token3, reader);
														}
													}
												} else {
													if (obj == null) {
														noblesse.Common.HeroInfo heroInfo6 = new noblesse.Common.HeroInfo();
														ProtoReader.NoteObject(heroInfo6, reader);
														obj = heroInfo6;
													}
													list = obj.slot_list;
													if (list == null)
														list = new List<int>();
													// If the input mixes both encodings, both are
													// accepted, because each occurrence of the field is
													// checked separately and appended.
													if (reader.WireType != WireType.String) {
														num = reader.FieldNumber;
														do
															list.Add(reader.ReadInt32());
														while (reader.TryReadFieldHeader(num));
													} else {
														SubItemToken token4 = ProtoReader.StartSubItem(reader);
														while (ProtoReader.HasSubValue(WireType.Variant, reader))
															list.Add(reader.ReadInt32());
														ProtoReader.EndSubItem(token4, reader);
													}
												}
											} else {
												if (obj == null) {
													noblesse.Common.HeroInfo heroInfo7 = new noblesse.Common.HeroInfo();
													ProtoReader.NoteObject(heroInfo7, reader);
													obj = heroInfo7;
												}
												num = reader.ReadInt32();
												obj.costume_index = num;
											}
										} else {
											if (obj == null) {
												noblesse.Common.HeroInfo heroInfo8 = new noblesse.Common.HeroInfo();
												ProtoReader.NoteObject(heroInfo8, reader);
												obj = heroInfo8;
											}
											is_lock = reader.ReadBoolean();
											obj.is_lock = is_lock;
										}
									} else {
										if (obj == null) {
											noblesse.Common.HeroInfo heroInfo9 = new noblesse.Common.HeroInfo();
											ProtoReader.NoteObject(heroInfo9, reader);
											obj = heroInfo9;
										}
										num = reader.ReadInt32();
										obj.trans_lv = num;
									}
								} else {
									if (obj == null) {
										noblesse.Common.HeroInfo heroInfo10 = new noblesse.Common.HeroInfo();
										ProtoReader.NoteObject(heroInfo10, reader);
										obj = heroInfo10;
									}
									num = reader.ReadInt32();
									obj.enchant_exp = num;
								}
							} else {
								if (obj == null) {
									noblesse.Common.HeroInfo heroInfo11 = new noblesse.Common.HeroInfo();
									ProtoReader.NoteObject(heroInfo11, reader);
									obj = heroInfo11;
								}
								num = reader.ReadInt32();
								obj.enchant_lv = num;
							}
						} else {
							if (obj == null) {
								noblesse.Common.HeroInfo heroInfo12 = new noblesse.Common.HeroInfo();
								ProtoReader.NoteObject(heroInfo12, reader);
								obj = heroInfo12;
							}
							num = reader.ReadInt32();
							obj.exp = num;
						}
					} else {
						if (obj == null) {
							noblesse.Common.HeroInfo heroInfo13 = new noblesse.Common.HeroInfo();
							ProtoReader.NoteObject(heroInfo13, reader);
							obj = heroInfo13;
						}
						num = reader.ReadInt32();
						obj.level = num;
					}
				} else {
					if (obj == null) {
						noblesse.Common.HeroInfo heroInfo14 = new noblesse.Common.HeroInfo();
						ProtoReader.NoteObject(heroInfo14, reader);
						obj = heroInfo14;
					}
					num = reader.ReadInt32();
					obj.hero_index = num;
				}
			} else {
				if (obj == null) {
					noblesse.Common.HeroInfo heroInfo15 = new noblesse.Common.HeroInfo();
					ProtoReader.NoteObject(heroInfo15, reader);
					obj = heroInfo15;
				}
				num = reader.ReadInt32();
				obj.uid = num;
			}
		}
		// A message with no fields leaves obj null through the loop. This block still creates and
		// registers an instance, so the skill and equipment readers never add null to their lists.
		if (obj == null) {
			noblesse.Common.HeroInfo heroInfo16 = new noblesse.Common.HeroInfo();
			ProtoReader.NoteObject(heroInfo16, reader);
			obj = heroInfo16;
		}
		return obj;
	}
	/// <summary>
	/// Writes both HeroSkill fields unconditionally, so zeros are also emitted; skill_id 12 and
	/// skill_lv 3 encode as 0x08 0x0C 0x10 0x03. The type check matches the one in the other Write
	/// methods.
	/// </summary>
	private static void Write(noblesse.Common.HeroSkill obj, ProtoWriter writer) {
		Type type = typeof(noblesse.Common.HeroSkill);
		if (obj.GetType() != type)
			TypeModel.ThrowUnexpectedSubtype(type, obj.GetType());
		int num = obj.skill_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = obj.skill_lv;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes a HeroSkill from the current message or sub-item. Both skill-list readers call it
	/// with null, so in that use it builds the instance itself.
	/// </summary>
	private static noblesse.Common.HeroSkill Read(noblesse.Common.HeroSkill obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field != 1) {
				if (field != 2) {
					// Anything other than fields 1 and 2 is kept as extension data on the skill,
					// and the HeroSkill Write re-emits it.
					if (obj == null) {
						noblesse.Common.HeroSkill heroSkill = new noblesse.Common.HeroSkill();
						ProtoReader.NoteObject(heroSkill, reader);
						obj = heroSkill;
					}
					reader.AppendExtensionData(obj);
				} else {
					if (obj == null) {
						noblesse.Common.HeroSkill heroSkill2 = new noblesse.Common.HeroSkill();
						ProtoReader.NoteObject(heroSkill2, reader);
						obj = heroSkill2;
					}
					int num = reader.ReadInt32();
					obj.skill_lv = num;
				}
			} else {
				if (obj == null) {
					noblesse.Common.HeroSkill heroSkill3 = new noblesse.Common.HeroSkill();
					ProtoReader.NoteObject(heroSkill3, reader);
					obj = heroSkill3;
				}
				int num = reader.ReadInt32();
				obj.skill_id = num;
			}
		}
		// An empty sub-message, length 0, still yields a registered HeroSkill with default values.
		if (obj == null) {
			noblesse.Common.HeroSkill heroSkill4 = new noblesse.Common.HeroSkill();
			ProtoReader.NoteObject(heroSkill4, reader);
			obj = heroSkill4;
		}
		return obj;
	}
	/// <summary>
	/// Serializes an ItemInfo in ascending field order. item_id is always written, while item_uid
	/// and item_cnt are written only when non-zero, so an item with uid 0, item_id 40 and all else
	/// default encodes as 0x10 0x28.
	/// </summary>
	private static void Write(noblesse.Common.ItemInfo obj, ProtoWriter writer) {
		Type type = typeof(noblesse.Common.ItemInfo);
		if (obj.GetType() != type)
			TypeModel.ThrowUnexpectedSubtype(type, obj.GetType());
		int num = obj.item_uid;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = obj.item_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		int num3 = obj.item_cnt;
		if (num3 != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
		}
		// team_list here is field 4, written unpacked with one header byte 0x20 per element.
		List<int> list = obj.team_list;
		if (list != null) {
			List<int>.Enumerator enumerator = list.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					int current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
			finally { enumerator.Dispose(); }
		}
		List<noblesse.Common.EquipItem> list2 = obj.equip_list;
		if (list2 != null) {
			List<noblesse.Common.EquipItem>.Enumerator enumerator = list2.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					noblesse.Common.EquipItem current = enumerator.Current;
					// Equipment entries are nested messages under field 6, with header (6 << 3) |
					// 2 = 0x32.
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					// Overload resolution picks the EquipItem Write for the sub-message body.
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally { enumerator.Dispose(); }
		}
		int num5 = obj.level;
		if (num5 != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num5, writer);
		}
		int num6 = obj.exp;
		if (num6 != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num6, writer);
		}
		int num7 = obj.enchant_lv;
		if (num7 != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num7, writer);
		}
		int num8 = obj.enchant_exp;
		if (num8 != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num8, writer);
		}
		bool flag = obj.is_lock;
		if (flag) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(flag, writer);
		}
		int num9 = obj.trans_lv;
		if (num9 != 0) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num9, writer);
		}
		List<int> list3 = obj.option_list;
		if (list3 != null) {
			List<int>.Enumerator enumerator = list3.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					int current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
			finally { enumerator.Dispose(); }
		}
		// is_character is field 14. 14 << 3 is 112, so the header is the single byte 0x70, and
		// true encodes as 0x70 0x01.
		bool flag2 = obj.is_character;
		if (flag2) {
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(flag2, writer);
		}
		List<noblesse.Common.HeroSkill> list4 = obj.skill_list;
		if (list4 != null) {
			List<noblesse.Common.HeroSkill>.Enumerator enumerator = list4.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					noblesse.Common.HeroSkill current = enumerator.Current;
					// Field 15 is the last number whose header fits in one byte: (15 << 3) | 2 is
					// 0x7A.
					ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally { enumerator.Dispose(); }
		}
		List<int> list5 = obj.remodeling_list;
		if (list5 != null) {
			List<int>.Enumerator enumerator = list5.GetEnumerator();
			try {
				while (enumerator.MoveNext()) {
					int current = enumerator.Current;
					// From field 16 on, the header needs two varint bytes. (16 << 3) | 0 is 128,
					// written 0x80 0x01, so each remodeling_list element costs at least three
					// bytes.
					ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
			finally { enumerator.Dispose(); }
		}
		int num17 = obj.main_enchant_lv;
		if (num17 != 0) {
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num17, writer);
		}
		int num18 = obj.main_enchant_exp;
		if (num18 != 0) {
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num18, writer);
		}
		int num19 = obj.costume_index;
		if (num19 != 0) {
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num19, writer);
		}
		int num20 = obj.blason_index;
		if (num20 != 0) {
			// Field 20 gives header 160, encoded 0xA0 0x01, so a blason_index of 2 is 0xA0 0x01
			// 0x02.
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num20, writer);
		}
		// Stored unknown fields follow all known ones, as in the HeroInfo Write.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes ItemInfo fields into obj, or into a new instance when obj is null, with the same
	/// merge behaviour as the HeroInfo Read. Any field number not matched by the chain is kept as
	/// extension data.
	/// </summary>
	private static noblesse.Common.ItemInfo Read(noblesse.Common.ItemInfo obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			int num;
			if (field != 1) {
				if (field != 2) {
					if (field != 3) {
						if (field != 4) {
							if (field != 6) {
								if (field != 7) {
									if (field != 8) {
										if (field != 9) {
											if (field != 10) {
												bool is_lock;
												if (field != 11) {
													if (field != 12) {
														if (field != 13) {
															if (field != 14) {
																if (field != 15) {
																	if (field != 16) {
																		if (field != 17) {
																			if (field != 18) {
																				if (field != 19) {
																					if (field != 20) {
																						if (obj == null) {
																							noblesse.Common.ItemInfo itemInfo = new noblesse.Common.ItemInfo();
																							ProtoReader.NoteObject(itemInfo, reader);
																							obj = itemInfo;
																						}
																						// The unmatched field's payload is consumed into
																						// obj's extension data, so decoding continues past
																						// fields this type does not model.
																						reader.AppendExtensionData(obj);
																					} else {
																						if (obj == null) {
																							noblesse.Common.ItemInfo itemInfo2 = new noblesse.Common.ItemInfo();
																							ProtoReader.NoteObject(itemInfo2, reader);
																							obj = itemInfo2;
																						}
																						num = reader.ReadInt32();
																						obj.blason_index = num;
																					}
																				} else {
																					if (obj == null) {
																						noblesse.Common.ItemInfo itemInfo3 = new noblesse.Common.ItemInfo();
																						ProtoReader.NoteObject(itemInfo3, reader);
																						obj = itemInfo3;
																					}
																					num = reader.ReadInt32();
																					obj.costume_index = num;
																				}
																			} else {
																				if (obj == null) {
																					noblesse.Common.ItemInfo itemInfo4 = new noblesse.Common.ItemInfo();
																					ProtoReader.NoteObject(itemInfo4, reader);
																					obj = itemInfo4;
																				}
																				num = reader.ReadInt32();
																				obj.main_enchant_exp = num;
																			}
																		} else {
																			if (obj == null) {
																				noblesse.Common.ItemInfo itemInfo5 = new noblesse.Common.ItemInfo();
																				ProtoReader.NoteObject(itemInfo5, reader);
																				obj = itemInfo5;
																			}
																			num = reader.ReadInt32();
																			obj.main_enchant_lv = num;
																		}
																	} else {
																		if (obj == null) {
																			noblesse.Common.ItemInfo itemInfo6 = new noblesse.Common.ItemInfo();
																			ProtoReader.NoteObject(itemInfo6, reader);
																			obj = itemInfo6;
																		}
																		List<int> list = obj.remodeling_list;
																		if (list == null)
																			list = new List<int>();
																		// remodeling_list (field 16) accepts both the
																		// unpacked form the Write emits and a packed block.
																		if (reader.WireType != WireType.String) {
																			num = reader.FieldNumber;
																			do
																				list.Add(reader.ReadInt32());
																			while (reader.TryReadFieldHeader(num));
																		} else {
																			SubItemToken token = ProtoReader.StartSubItem(reader);
																			while (ProtoReader.HasSubValue(WireType.Variant, reader))
																				list.Add(reader.ReadInt32());
																			ProtoReader.EndSubItem(token, reader);
																		}
																	}
																} else {
																	if (obj == null) {
																		noblesse.Common.ItemInfo itemInfo7 = new noblesse.Common.ItemInfo();
																		ProtoReader.NoteObject(itemInfo7, reader);
																		obj = itemInfo7;
																	}
																	List<noblesse.Common.HeroSkill> list2 = obj.skill_list;
																	if (list2 == null)
																		list2 = new List<noblesse.Common.HeroSkill>();
																	// Consecutive field-15 entries are read in one
																	// do-while. A different header ends the loop and
																	// goes back to the dispatch.
																	num = reader.FieldNumber;
																	do {
																		List<noblesse.Common.HeroSkill> list3 = list2;
																		SubItemToken token2 = ProtoReader.StartSubItem(reader);
																		noblesse.Common.HeroSkill heroSkill = Read((noblesse.Common.HeroSkill)null, reader);
																		ProtoReader.EndSubItem(token2, reader);
																		list3.Add(heroSkill);
																	} while (reader.TryReadFieldHeader(num));
																}
															} else {
																if (obj == null) {
																	noblesse.Common.ItemInfo itemInfo8 = new noblesse.Common.ItemInfo();
																	ProtoReader.NoteObject(itemInfo8, reader);
																	obj = itemInfo8;
																}
																// Field 14 is read into the local named is_lock but
																// is assigned to is_character.
																is_lock = reader.ReadBoolean();
																obj.is_character = is_lock;
															}
														} else {
															if (obj == null) {
																noblesse.Common.ItemInfo itemInfo9 = new noblesse.Common.ItemInfo();
																ProtoReader.NoteObject(itemInfo9, reader);
																obj = itemInfo9;
															}
															List<int> list4 = obj.option_list;
															if (list4 == null)
																list4 = new List<int>();
															if (reader.WireType != WireType.String) {
																num = reader.FieldNumber;
																do
																	list4.Add(reader.ReadInt32());
																while (reader.TryReadFieldHeader(num));
															} else {
																SubItemToken token3 = ProtoReader.StartSubItem(reader);
																while (ProtoReader.HasSubValue(WireType.Variant, reader))
																	list4.Add(reader.ReadInt32());
																ProtoReader.EndSubItem(token3, reader);
															}
														}
													} else {
														if (obj == null) {
															noblesse.Common.ItemInfo itemInfo10 = new noblesse.Common.ItemInfo();
															ProtoReader.NoteObject(itemInfo10, reader);
															obj = itemInfo10;
														}
														num = reader.ReadInt32();
														obj.trans_lv = num;
													}
												} else {
													if (obj == null) {
														noblesse.Common.ItemInfo itemInfo11 = new noblesse.Common.ItemInfo();
														ProtoReader.NoteObject(itemInfo11, reader);
														obj = itemInfo11;
													}
													is_lock = reader.ReadBoolean();
													obj.is_lock = is_lock;
												}
											} else {
												if (obj == null) {
													noblesse.Common.ItemInfo itemInfo12 = new noblesse.Common.ItemInfo();
													ProtoReader.NoteObject(itemInfo12, reader);
													obj = itemInfo12;
												}
												num = reader.ReadInt32();
												obj.enchant_exp = num;
											}
										} else {
											if (obj == null) {
												noblesse.Common.ItemInfo itemInfo13 = new noblesse.Common.ItemInfo();
												ProtoReader.NoteObject(itemInfo13, reader);
												obj = itemInfo13;
											}
											num = reader.ReadInt32();
											obj.enchant_lv = num;
										}
									} else {
										if (obj == null) {
											noblesse.Common.ItemInfo itemInfo14 = new noblesse.Common.ItemInfo();
											ProtoReader.NoteObject(itemInfo14, reader);
											obj = itemInfo14;
										}
										num = reader.ReadInt32();
										obj.exp = num;
									}
								} else {
									if (obj == null) {
										noblesse.Common.ItemInfo itemInfo15 = new noblesse.Common.ItemInfo();
										ProtoReader.NoteObject(itemInfo15, reader);
										obj = itemInfo15;
									}
									num = reader.ReadInt32();
									obj.level = num;
								}
							} else {
								if (obj == null) {
									noblesse.Common.ItemInfo itemInfo16 = new noblesse.Common.ItemInfo();
									ProtoReader.NoteObject(itemInfo16, reader);
									obj = itemInfo16;
								}
								List<noblesse.Common.EquipItem> list5 = obj.equip_list;
								if (list5 == null)
									list5 = new List<noblesse.Common.EquipItem>();
								// The field number is saved so that only immediately following
								// field-6 headers continue this loop.
								num = reader.FieldNumber;
								do {
									List<noblesse.Common.EquipItem> list6 = list5;
									SubItemToken token4 = ProtoReader.StartSubItem(reader);
									// Each equipment entry is decoded by the EquipItem Read inside
									// its own length limit, and null is passed so that Read makes
									// a fresh instance.
									noblesse.Common.EquipItem equipItem = Read((noblesse.Common.EquipItem)null, reader);
									ProtoReader.EndSubItem(token4, reader);
									list6.Add(equipItem);
								} while (reader.TryReadFieldHeader(num));
							}
						} else {
							if (obj == null) {
								noblesse.Common.ItemInfo itemInfo17 = new noblesse.Common.ItemInfo();
								ProtoReader.NoteObject(itemInfo17, reader);
								obj = itemInfo17;
							}
							List<int> list7 = obj.team_list;
							if (list7 == null)
								list7 = new List<int>();
							// A packed team_list [3, 7] for field 4 arrives as 0x22 0x02 0x03
							// 0x07: header (4 << 3) | 2 = 34, then length 2, then the two varints.
							if (reader.WireType != WireType.String) {
								num = reader.FieldNumber;
								do
									list7.Add(reader.ReadInt32());
								while (reader.TryReadFieldHeader(num));
							} else {
								SubItemToken token5 = ProtoReader.StartSubItem(reader);
								while (ProtoReader.HasSubValue(WireType.Variant, reader))
									list7.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(token5, reader);
							}
						}
					} else {
						if (obj == null) {
							noblesse.Common.ItemInfo itemInfo18 = new noblesse.Common.ItemInfo();
							ProtoReader.NoteObject(itemInfo18, reader);
							obj = itemInfo18;
						}
						num = reader.ReadInt32();
						obj.item_cnt = num;
					}
				} else {
					if (obj == null) {
						noblesse.Common.ItemInfo itemInfo19 = new noblesse.Common.ItemInfo();
						ProtoReader.NoteObject(itemInfo19, reader);
						obj = itemInfo19;
					}
					num = reader.ReadInt32();
					obj.item_id = num;
				}
			} else {
				if (obj == null) {
					noblesse.Common.ItemInfo itemInfo20 = new noblesse.Common.ItemInfo();
					ProtoReader.NoteObject(itemInfo20, reader);
					obj = itemInfo20;
				}
				num = reader.ReadInt32();
				obj.item_uid = num;
			}
		}
		// An input with no fields still produces a registered ItemInfo with default values, so
		// callers always receive an object.
		if (obj == null) {
			noblesse.Common.ItemInfo itemInfo21 = new noblesse.Common.ItemInfo();
			ProtoReader.NoteObject(itemInfo21, reader);
			obj = itemInfo21;
		}
		return obj;
	}
}
