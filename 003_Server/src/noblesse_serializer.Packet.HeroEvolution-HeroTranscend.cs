/*
 * Converts hero evolution, remodeling, skill enchant and transcend request and reply messages to
 * and from the protobuf wire format with protobuf-net's ProtoWriter and ProtoReader. Each Write
 * checks the exact runtime type, writes the fields in ascending field-number order, then re-emits
 * any stored unknown fields. Each Read loops over field headers until the reader reports 0,
 * creates the instance when the first field arrives, and keeps unknown fields as extension data.
 * Nested EventQuestAction and ItemInfo messages go through their own Write and Read overloads
 * inside length-prefixed sub-items. The outer HeroRemodeling, HeroSkillEnchant and HeroTranscend
 * types have no fields of their own here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : TypeModel {
  /// <summary>
  /// Writes the three scalar fields as varints. For example, new_hero_id = 5 becomes the header
  /// byte 8 ((1 &lt;&lt; 3) | 0 for Variant) followed by the byte 5.
  /// </summary>
  static void Write(noblesse.Packet.HeroEvolution.Ack instance, ProtoWriter dest) {
    // A derived type is rejected because only the fields declared on this exact type would be
    // written, and any extra state would be lost without notice.
    if(instance.GetType() != typeof(noblesse.Packet.HeroEvolution.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroEvolution.Ack), instance.GetType());
    {
      // Each scalar is written even when it is zero. A zero field still costs a header byte plus
      // one value byte, and Read then sees an explicit 0 rather than no field.
      int value = instance.new_hero_id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      // The unsigned 64-bit varint holds 7 bits per byte, so amounts up to 127 take one byte and
      // the largest values take ten.
      ulong value = instance.use_money;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteUInt64(value, dest);
    }
    {
      int value = instance.use_stone;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    // Unknown fields captured by Read are written back here, so a message from a newer schema
    // keeps those fields through a read and write round trip.
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Either fills the passed instance or, when it is null, creates one on demand. The loop ends
  /// when ReadFieldHeader returns 0 at the end of the message or sub-item. If a field number
  /// appears twice, the later value overwrites the earlier one.
  /// </summary>
  static noblesse.Packet.HeroEvolution.Ack Read(noblesse.Packet.HeroEvolution.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      // The object is created in whichever case runs first, and NoteObject registers it with the
      // reader for protobuf-net's reference tracking before any field is assigned.
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Ack(), dest);
      instance.new_hero_id = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Ack(), dest);
      instance.use_money = dest.ReadUInt64();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Ack(), dest);
      instance.use_stone = dest.ReadInt32();
      break;
    default:
      // An unrecognised field number is stored in the instance's extension data rather than
      // discarded, which lets the matching Write re-emit it.
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    // An empty payload with no fields still returns a new default instance, so callers never get
    // null back.
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Ack(), dest);
    return instance;
  }
  /// <summary>
  /// Writes hero_uid, then each material uid, then the optional event_info sub-message as fields 1,
  /// 2 and 3.
  /// </summary>
  static void Write(noblesse.Packet.HeroEvolution.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroEvolution.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroEvolution.Req), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<int> values = instance.material_uids;
      // A null or empty list writes nothing. Otherwise each element gets its own header (unpacked
      // form). For example, [7, 9] becomes 16, 7, 16, 9, since field 2 Variant gives (2 << 3) | 0
      // = 16.
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        int value = values[i];
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
      }
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      // A null event_info is left out of the output entirely, so a reader keeps whatever
      // event_info its target instance already had.
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        // The nested message is length-prefixed: StartSubItem reserves the frame and EndSubItem
        // completes it after the EventQuestAction overload of Write has run.
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a hero evolution request, accepting material uids in either packed or unpacked form and
  /// merging any event_info into an existing one.
  /// </summary>
  static noblesse.Packet.HeroEvolution.Req Read(noblesse.Packet.HeroEvolution.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Req(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Req(), dest);
      {
        List<int> values = instance.material_uids;
        if(values == null) values = new List<int>();
        // The wire type shows the encoding. A Variant header means one unpacked value per header,
        // and String means a packed, length-delimited block of varints.
        if(dest.WireType != WireType.String) {
          // The header for the first value has already been read. TryReadFieldHeader(num) takes
          // the next header only if it is the same field 2, so a run of consecutive entries is
          // read in one pass before control returns to the outer loop.
          do values.Add(dest.ReadInt32()); while(dest.TryReadFieldHeader(num));
        } else {
          // In packed form a single length-delimited block holds every value back to back.
          // HasSubValue reports more varints until the block's end, and EndSubItem then checks
          // that the whole block was read.
          SubItemToken token = ProtoReader.StartSubItem(dest);
          while(ProtoReader.HasSubValue(WireType.Variant, dest)) values.Add(dest.ReadInt32());
          ProtoReader.EndSubItem(token, dest);
        }
      }
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Req(), dest);
      {
        // The existing event_info, which may be null, is passed to the nested Read, so a second
        // field 3 merges into the first rather than replacing it.
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        // The assignment happens only when the nested Read returns an object.
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroEvolution.Req(), dest);
    return instance;
  }
  /// <summary>
  /// HeroRemodeling declares no fields here, so only its stored extension data is written.
  /// </summary>
  static void Write(noblesse.Packet.HeroRemodeling instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroRemodeling)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroRemodeling), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Any field number that arrives is kept as extension data. An empty payload still yields a new
  /// instance.
  /// </summary>
  static noblesse.Packet.HeroRemodeling Read(noblesse.Packet.HeroRemodeling instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling(), dest);
    return instance;
  }
  /// <summary>
  /// Writes lab_index and use_hero_uid as varints, then each ItemInfo in use_item as its own
  /// length-delimited sub-message under field 3.
  /// </summary>
  static void Write(noblesse.Packet.HeroRemodeling.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroRemodeling.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroRemodeling.Ack), instance.GetType());
    {
      int value = instance.lab_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.use_hero_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      List<noblesse.Common.ItemInfo> values = instance.use_item;
      if(values != null) for(int i = 0; i < values.Count; ++i) {
        noblesse.Common.ItemInfo value = values[i];
        // Field 3 with String wire type gives the header (3 << 3) | 2 = 26, repeated before each
        // element.
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a remodeling reply. Repeated ItemInfo entries are appended to the list one sub-message
  /// at a time.
  /// </summary>
  static noblesse.Packet.HeroRemodeling.Ack Read(noblesse.Packet.HeroRemodeling.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Ack(), dest);
      instance.lab_index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Ack(), dest);
      instance.use_hero_uid = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Ack(), dest);
      {
        List<noblesse.Common.ItemInfo> values = instance.use_item;
        if(values == null) values = new List<noblesse.Common.ItemInfo>();
        do {
          // Each element starts as the default (null), so the nested Read builds a fresh ItemInfo
          // rather than merging into an existing list entry.
          noblesse.Common.ItemInfo tmp = default(noblesse.Common.ItemInfo);
          SubItemToken token = ProtoReader.StartSubItem(dest);
          tmp = Read(tmp, dest);
          ProtoReader.EndSubItem(token, dest);
          values.Add(tmp);
        } while(dest.TryReadFieldHeader(num));
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Ack(), dest);
    return instance;
  }
  /// <summary>
  /// Writes lab_index and the two slot uids as fields 1 to 3, followed by the optional event_info
  /// as field 4.
  /// </summary>
  static void Write(noblesse.Packet.HeroRemodeling.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroRemodeling.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroRemodeling.Req), instance.GetType());
    {
      int value = instance.lab_index;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot_uid_1;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.slot_uid_2;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        // The event_info header here is (4 << 3) | 2 = 34, because this message places it after
        // three scalar fields.
        ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a remodeling request. The three scalar fields overwrite the current values, and
  /// event_info under field 4 merges into the existing object.
  /// </summary>
  static noblesse.Packet.HeroRemodeling.Req Read(noblesse.Packet.HeroRemodeling.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Req(), dest);
      instance.lab_index = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Req(), dest);
      instance.slot_uid_1 = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Req(), dest);
      instance.slot_uid_2 = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroRemodeling.Req(), dest);
    return instance;
  }
  /// <summary>
  /// HeroSkillEnchant has no fields of its own, so the output holds only stored unknown fields.
  /// </summary>
  static void Write(noblesse.Packet.HeroSkillEnchant instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroSkillEnchant)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroSkillEnchant), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Every incoming field goes to extension data. An empty payload still yields a new instance.
  /// </summary>
  static noblesse.Packet.HeroSkillEnchant Read(noblesse.Packet.HeroSkillEnchant instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant(), dest);
    return instance;
  }
  /// <summary>
  /// Writes the skill scroll count and gold amount as signed 32-bit varints. A negative value is
  /// sign-extended and takes ten bytes.
  /// </summary>
  static void Write(noblesse.Packet.HeroSkillEnchant.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroSkillEnchant.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroSkillEnchant.Ack), instance.GetType());
    {
      int value = instance.use_skill_scroll;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.use_gold;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads the two counts. A missing field leaves the property at whatever the instance already
  /// held, or at its default on a newly created instance.
  /// </summary>
  static noblesse.Packet.HeroSkillEnchant.Ack Read(noblesse.Packet.HeroSkillEnchant.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant.Ack(), dest);
      instance.use_skill_scroll = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant.Ack(), dest);
      instance.use_gold = dest.ReadInt32();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant.Ack(), dest);
    return instance;
  }
  /// <summary>
  /// Writes hero_uid and skill_id, then event_info as a field 3 sub-message only when it is
  /// non-null.
  /// </summary>
  static void Write(noblesse.Packet.HeroSkillEnchant.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroSkillEnchant.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroSkillEnchant.Req), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.skill_id;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a skill enchant request. It shares the field-3 event_info merge logic with the other
  /// requests in this file.
  /// </summary>
  static noblesse.Packet.HeroSkillEnchant.Req Read(noblesse.Packet.HeroSkillEnchant.Req instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant.Req(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant.Req(), dest);
      instance.skill_id = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant.Req(), dest);
      {
        noblesse.Common.EventQuestAction obj = instance.event_info;
        SubItemToken token = ProtoReader.StartSubItem(dest);
        obj = Read(obj, dest);
        ProtoReader.EndSubItem(token, dest);
        if(obj != null) instance.event_info = obj;
      }
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant.Req(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroSkillEnchant.Req(), dest);
    return instance;
  }
  /// <summary>
  /// HeroTranscend writes no declared fields, only extension data captured on read.
  /// </summary>
  static void Write(noblesse.Packet.HeroTranscend instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroTranscend)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroTranscend), instance.GetType());
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Every field number is stored as extension data, and a new instance is still returned for an
  /// empty payload.
  /// </summary>
  static noblesse.Packet.HeroTranscend Read(noblesse.Packet.HeroTranscend instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroTranscend(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroTranscend(), dest);
    return instance;
  }
  /// <summary>
  /// Writes four fields. Field 4 is the unsigned 64-bit use_money, the same type and encoding as
  /// use_money in the evolution reply.
  /// </summary>
  static void Write(noblesse.Packet.HeroTranscend.Ack instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroTranscend.Ack)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroTranscend.Ack), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.material_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      // transcend_lv is written as a plain Int32 varint, so a value of 3 costs two bytes in total:
      // header 24 ((3 << 3) | 0) and the byte 3.
      int value = instance.transcend_lv;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      ulong value = instance.use_money;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteUInt64(value, dest);
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
  /// <summary>
  /// Reads a transcend reply. Each of the four known fields overwrites the current value, and any
  /// other field number becomes extension data.
  /// </summary>
  static noblesse.Packet.HeroTranscend.Ack Read(noblesse.Packet.HeroTranscend.Ack instance, ProtoReader dest) {
    int num;
    while((num = dest.ReadFieldHeader()) > 0) switch(num) {
    case 1:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroTranscend.Ack(), dest);
      instance.hero_uid = dest.ReadInt32();
      break;
    case 2:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroTranscend.Ack(), dest);
      instance.material_uid = dest.ReadInt32();
      break;
    case 3:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroTranscend.Ack(), dest);
      instance.transcend_lv = dest.ReadInt32();
      break;
    case 4:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroTranscend.Ack(), dest);
      // ReadUInt64 matches the WriteUInt64 used for field 4. Reading it as a signed type would
      // give a negative result for values above the signed 64-bit maximum.
      instance.use_money = dest.ReadUInt64();
      break;
    default:
      if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroTranscend.Ack(), dest);
      dest.AppendExtensionData(instance);
      break;
    }
    if(instance == null) ProtoReader.NoteObject(instance = new noblesse.Packet.HeroTranscend.Ack(), dest);
    return instance;
  }
  /// <summary>
  /// Writes hero_uid and material_uid as fields 1 and 2, then the optional event_info as field 3.
  /// Unlike the reply, this request carries a single material uid rather than a list.
  /// </summary>
  static void Write(noblesse.Packet.HeroTranscend.Req instance, ProtoWriter dest) {
    if(instance.GetType() != typeof(noblesse.Packet.HeroTranscend.Req)) TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.HeroTranscend.Req), instance.GetType());
    {
      int value = instance.hero_uid;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      int value = instance.material_uid;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(value, dest);
    }
    {
      noblesse.Common.EventQuestAction value = instance.event_info;
      if(value != null) {
        // A null event_info writes no header at all, so the field is absent rather than an empty
        // sub-message.
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken token = ProtoWriter.StartSubItem(value, dest);
        Write(value, dest);
        ProtoWriter.EndSubItem(token, dest);
      }
    }
    ProtoWriter.AppendExtensionData(instance, dest);
  }
}
