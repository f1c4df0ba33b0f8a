public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Builds a HallOfFame.Req from the reader's current message, reading field headers until
  /// ReadFieldHeader returns zero or less at the end of the message. The instance is created lazily
  /// on the first field and registered with the reader through NoteObject; a caller-supplied obj is
  /// filled in place instead. Field 1 is the only known field, and every other field number is kept
  /// as extension data rather than dropped, so Write can emit it again.
  /// </summary>
  private static noblesse.Packet.HallOfFame.Req Read(noblesse.Packet.HallOfFame.Req obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HallOfFame.Req();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      switch (field) {
        case 1:
          // The enum is read as a raw Int32 first so it can be range-checked before the cast. A
          // value outside 1 through 6, for example 0 or 7, raises the reader's enum exception
          // instead of storing an undefined HallOfFameType, while 3 passes and is cast directly.
          int value = reader.ReadInt32();
          if (value < 1 || value > 6) {
            reader.ThrowEnumException(typeof(noblesse.Define.HallOfFameType), value);
          }
          obj.type = (noblesse.Define.HallOfFameType)value;
          break;
        default:
          reader.AppendExtensionData(obj);
          break;
      }
    }
    // An empty message never enters the loop, so with a null obj this is the only place an
    // instance gets made; the method therefore never returns null.
    if (obj == null) {
      obj = new noblesse.Packet.HallOfFame.Req();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Writes a HeroBlasonEnchant, which has no fields of its own in this serializer, so only its
  /// stored extension data goes out. obj must be non-null because GetType is called on it, and the
  /// exact-type comparison makes any derived instance throw rather than be written as the base
  /// type.
  /// </summary>
  private static void Write(noblesse.Packet.HeroBlasonEnchant obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroBlasonEnchant)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroBlasonEnchant), obj.GetType());
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Every field header in this message goes straight to extension data, since the type declares no
  /// known fields. The same lazy-create and empty-message rules as the other readers apply.
  /// </summary>
  private static noblesse.Packet.HeroBlasonEnchant Read(noblesse.Packet.HeroBlasonEnchant obj, ProtoBuf.ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroBlasonEnchant();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      reader.AppendExtensionData(obj);
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroBlasonEnchant();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Fields 1 and 2 are written unconditionally, so a zero index or a false result still appears on
  /// the wire. Each element of use_list becomes its own length-delimited field 3 entry, and a null
  /// or empty list writes no field 3 at all.
  /// </summary>
  private static void Write(noblesse.Packet.HeroBlasonEnchant.Ack obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroBlasonEnchant.Ack)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroBlasonEnchant.Ack), obj.GetType());
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.blason_index, writer);
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteBoolean(obj.enchant_result, writer);
    System.Collections.Generic.List<noblesse.Common.UseGoods> useList = obj.use_list;
    if (useList != null) {
      foreach (noblesse.Common.UseGoods goods in useList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        // The token from StartSubItem must be handed back to EndSubItem after the nested Write,
        // which lets the writer close the element's length-delimited block. The three calls must
        // stay in this order around Write(goods, writer).
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(goods, writer);
        Write(goods, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads a HeroBlasonEnchant.Ack, mirroring Write: fields 1 and 2 are scalars, field 3 is a run
  /// of UseGoods messages, and unknown numbers become extension data.
  /// </summary>
  private static noblesse.Packet.HeroBlasonEnchant.Ack Read(noblesse.Packet.HeroBlasonEnchant.Ack obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroBlasonEnchant.Ack();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      switch (field) {
        case 1:
          obj.blason_index = reader.ReadInt32();
          break;
        case 2:
          obj.enchant_result = reader.ReadBoolean();
          break;
        case 3:
          System.Collections.Generic.List<noblesse.Common.UseGoods> useList = obj.use_list;
          if (useList == null) {
            useList = new System.Collections.Generic.List<noblesse.Common.UseGoods>();
          }
          // The current field number is captured so TryReadFieldHeader only consumes the next
          // header when it repeats field 3. For a stream ordered 3, 3, 1 the do-loop reads two
          // UseGoods and stops, leaving field 1 for the outer switch; a later, separate field 3
          // re-enters this case.
          int fieldNumber = reader.FieldNumber;
          do {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing null makes the UseGoods reader create a fresh instance for each element
            // instead of merging entries into one object.
            noblesse.Common.UseGoods goods = Read((noblesse.Common.UseGoods)null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            useList.Add(goods);
          } while (reader.TryReadFieldHeader(fieldNumber));
          break;
        default:
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroBlasonEnchant.Ack();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Writes the request's single known field, hero_uid, as field 1 even when it is zero, followed
  /// by any extension data.
  /// </summary>
  private static void Write(noblesse.Packet.HeroBlasonEnchant.Req obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroBlasonEnchant.Req)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroBlasonEnchant.Req), obj.GetType());
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.hero_uid, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads hero_uid from field 1; if field 1 occurs more than once, the last value read wins
  /// because each occurrence overwrites it.
  /// </summary>
  private static noblesse.Packet.HeroBlasonEnchant.Req Read(noblesse.Packet.HeroBlasonEnchant.Req obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroBlasonEnchant.Req();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      switch (field) {
        case 1:
          obj.hero_uid = reader.ReadInt32();
          break;
        default:
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroBlasonEnchant.Req();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Same shape as the HeroBlasonEnchant writer: no own fields, so only the type check and the
  /// extension data.
  /// </summary>
  private static void Write(noblesse.Packet.HeroCompose obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroCompose)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroCompose), obj.GetType());
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Like the other field-less readers, this stores every incoming field as extension data and
  /// returns a new instance even for an empty message.
  /// </summary>
  private static noblesse.Packet.HeroCompose Read(noblesse.Packet.HeroCompose obj, ProtoBuf.ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroCompose();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      reader.AppendExtensionData(obj);
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroCompose();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Scalars 1, 2, 4, 5 and 6 are always written, with use_money as an unsigned 64-bit varint.
  /// Field 3 appears only when new_hero is non-null, so readers must tolerate its absence.
  /// </summary>
  private static void Write(noblesse.Packet.HeroCompose.Ack obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroCompose.Ack)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroCompose.Ack), obj.GetType());
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.hero_uid, writer);
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.delete_uid, writer);
    noblesse.Common.ItemInfo newHero = obj.new_hero;
    if (newHero != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(newHero, writer);
      Write(newHero, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteUInt64(obj.use_money, writer);
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.use_main_cnt, writer);
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.use_sub_cnt, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads a HeroCompose.Ack field by field, matching the writer's numbering: 1, 2, 5 and 6 as
  /// Int32, 4 as UInt64, and 3 as a nested ItemInfo.
  /// </summary>
  private static noblesse.Packet.HeroCompose.Ack Read(noblesse.Packet.HeroCompose.Ack obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroCompose.Ack();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      switch (field) {
        case 1:
          obj.hero_uid = reader.ReadInt32();
          break;
        case 2:
          obj.delete_uid = reader.ReadInt32();
          break;
        case 3:
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          // The current new_hero is passed in so a second field 3 merges into the existing
          // ItemInfo rather than replacing it. The result is assigned only when non-null, so an
          // existing value is never cleared here.
          noblesse.Common.ItemInfo newHero = Read(obj.new_hero, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          if (newHero != null) {
            obj.new_hero = newHero;
          }
          break;
        case 4:
          obj.use_money = reader.ReadUInt64();
          break;
        case 5:
          obj.use_main_cnt = reader.ReadInt32();
          break;
        case 6:
          obj.use_sub_cnt = reader.ReadInt32();
          break;
        default:
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroCompose.Ack();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// hero_uid and delete_uid are always written; event_info is optional and is written as a
  /// length-delimited field 3 only when present.
  /// </summary>
  private static void Write(noblesse.Packet.HeroCompose.Req obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroCompose.Req)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroCompose.Req), obj.GetType());
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.hero_uid, writer);
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.delete_uid, writer);
    noblesse.Common.EventQuestAction eventInfo = obj.event_info;
    if (eventInfo != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(eventInfo, writer);
      Write(eventInfo, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  private static noblesse.Packet.HeroCompose.Req Read(noblesse.Packet.HeroCompose.Req obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroCompose.Req();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      switch (field) {
        case 1:
          obj.hero_uid = reader.ReadInt32();
          break;
        case 2:
          obj.delete_uid = reader.ReadInt32();
          break;
        case 3:
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          // As with new_hero in the Ack reader, the existing event_info is passed in for merging
          // and is replaced only by a non-null result.
          noblesse.Common.EventQuestAction eventInfo = Read(obj.event_info, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          if (eventInfo != null) {
            obj.event_info = eventInfo;
          }
          break;
        default:
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroCompose.Req();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// HeroEnchant carries no fields of its own, so only the exact-type check and its extension data
  /// are written.
  /// </summary>
  private static void Write(noblesse.Packet.HeroEnchant obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroEnchant)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroEnchant), obj.GetType());
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  private static noblesse.Packet.HeroEnchant Read(noblesse.Packet.HeroEnchant obj, ProtoBuf.ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroEnchant();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      reader.AppendExtensionData(obj);
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroEnchant();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// material_list is written unpacked: each Int32 gets its own field 4 varint header, so a list of
  /// 10, 20 produces two header-value pairs, and a null or empty list writes nothing. use_money
  /// follows as field 5 regardless.
  /// </summary>
  private static void Write(noblesse.Packet.HeroEnchant.Ack obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroEnchant.Ack)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroEnchant.Ack), obj.GetType());
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.hero_uid, writer);
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.enchant_lv, writer);
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.enchant_exp, writer);
    System.Collections.Generic.List<int> materials = obj.material_list;
    if (materials != null) {
      foreach (int material in materials) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(material, writer);
      }
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteUInt64(obj.use_money, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads a HeroEnchant.Ack whose scalar fields mirror the writer, with field 4 collected as a
  /// list of Int32 material values.
  /// </summary>
  private static noblesse.Packet.HeroEnchant.Ack Read(noblesse.Packet.HeroEnchant.Ack obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroEnchant.Ack();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      switch (field) {
        case 1:
          obj.hero_uid = reader.ReadInt32();
          break;
        case 2:
          obj.enchant_lv = reader.ReadInt32();
          break;
        case 3:
          obj.enchant_exp = reader.ReadInt32();
          break;
        case 4:
          System.Collections.Generic.List<int> materials = obj.material_list;
          if (materials == null) {
            materials = new System.Collections.Generic.List<int>();
          }
          // Field 4 is accepted in both encodings. With wire type String the values are packed
          // into one length-delimited block, and HasSubValue keeps reading varints until that
          // block ends. Otherwise each value arrived with its own header, and the do-loop reads
          // them while the next header still repeats the same field number.
          if (reader.WireType == ProtoBuf.WireType.String) {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
              materials.Add(reader.ReadInt32());
            }
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          } else {
            int fieldNumber = reader.FieldNumber;
            do {
              materials.Add(reader.ReadInt32());
            } while (reader.TryReadFieldHeader(fieldNumber));
          }
          break;
        case 5:
          obj.use_money = reader.ReadUInt64();
          break;
        default:
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroEnchant.Ack();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// The request writes hero_uid as field 1, the materials unpacked as field 2, and then the
  /// optional event_info as field 3.
  /// </summary>
  private static void Write(noblesse.Packet.HeroEnchant.Req obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroEnchant.Req)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroEnchant.Req), obj.GetType());
    }
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(obj.hero_uid, writer);
    System.Collections.Generic.List<int> materials = obj.material_list;
    if (materials != null) {
      foreach (int material in materials) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(material, writer);
      }
    }
    noblesse.Common.EventQuestAction eventInfo = obj.event_info;
    if (eventInfo != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(eventInfo, writer);
      Write(eventInfo, writer);
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads a HeroEnchant.Req, accepting field 2 in either list encoding and merging field 3 into
  /// any existing event_info.
  /// </summary>
  private static noblesse.Packet.HeroEnchant.Req Read(noblesse.Packet.HeroEnchant.Req obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroEnchant.Req();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      switch (field) {
        case 1:
          obj.hero_uid = reader.ReadInt32();
          break;
        case 2:
          System.Collections.Generic.List<int> materials = obj.material_list;
          if (materials == null) {
            materials = new System.Collections.Generic.List<int>();
          }
          // Packed and unpacked material lists are both accepted here, the same way as field 4 of
          // the Ack reader, so a peer may use either encoding for field 2.
          if (reader.WireType == ProtoBuf.WireType.String) {
            ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
              materials.Add(reader.ReadInt32());
            }
            ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
          } else {
            int fieldNumber = reader.FieldNumber;
            do {
              materials.Add(reader.ReadInt32());
            } while (reader.TryReadFieldHeader(fieldNumber));
          }
          break;
        case 3:
          // Switch sections share one declaration space in C#, so this token must have a different
          // name from packedToken, which is declared in the nested block of case 2.
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          // The existing event_info is passed in so repeated field 3 entries merge, and only a
          // non-null result overwrites it.
          noblesse.Common.EventQuestAction eventInfo = Read(obj.event_info, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          if (eventInfo != null) {
            obj.event_info = eventInfo;
          }
          break;
        default:
          reader.AppendExtensionData(obj);
          break;
      }
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroEnchant.Req();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }

  /// <summary>
  /// Same shape as the other field-less writers: the exact-type check, then any stored extension
  /// data.
  /// </summary>
  private static void Write(noblesse.Packet.HeroEvolution obj, ProtoBuf.ProtoWriter writer) {
    if (obj.GetType() != typeof(noblesse.Packet.HeroEvolution)) {
      ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroEvolution), obj.GetType());
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Stores every field as extension data and creates the instance on first use or at the end of an
  /// empty message.
  /// </summary>
  private static noblesse.Packet.HeroEvolution Read(noblesse.Packet.HeroEvolution obj, ProtoBuf.ProtoReader reader) {
    while (reader.ReadFieldHeader() > 0) {
      if (obj == null) {
        obj = new noblesse.Packet.HeroEvolution();
        ProtoBuf.ProtoReader.NoteObject(obj, reader);
      }
      reader.AppendExtensionData(obj);
    }
    if (obj == null) {
      obj = new noblesse.Packet.HeroEvolution();
      ProtoBuf.ProtoReader.NoteObject(obj, reader);
    }
    return obj;
  }
}
