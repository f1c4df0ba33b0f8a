/*
 * Converts the power-warfare combat start/end and info packets to and from the protobuf wire
 * format through protobuf-net's ProtoReader and ProtoWriter, as static overloads on a partial
 * TypeModel. Each Read loops over field headers until the reader returns 0, sends known field
 * numbers to typed reads, and creates the object on the first field or at the end, so it never
 * returns null. Each Read stores unknown fields as extension data on the object. Each Write checks
 * for the exact type, writes each field as a header followed by its value, and nests messages
 * between StartSubItem and EndSubItem. Writes end by appending the stored extension data, so
 * fields this code does not model survive a read-then-write. A type's Read and Write must agree on
 * field numbers and wire types, and nested types are dispatched by overload on their static type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591
#pragma warning disable CS0612
#pragma warning disable CS0618
#pragma warning disable CS1570
#pragma warning disable CS1584

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Builds or fills a combat-end reply. A caller may pass an existing object to fill in place, or
  /// null to have one created. Fields 1 and 2 are Int32 varints. Field 3 is read as Int64, so a
  /// user_power_warfare_score beyond the Int32 range is kept whole. Field 4 is a repeated embedded
  /// UseGoods message.
  /// </summary>
  private static noblesse.Packet.PowerWarfareCombatEnd.Ack Read(noblesse.Packet.PowerWarfareCombatEnd.Ack instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    // ReadFieldHeader returns the next field number, or 0 at the end of the current message or
    // sub-item, which ends the loop. The reader keeps the header's wire type for the typed read
    // that follows.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // The object is created lazily, on the first field that needs it, so a caller-supplied
          // instance is filled rather than replaced. NoteObject registers the new object with the
          // reader for its reference tracking before any nested reads run.
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatEnd.Ack localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          // A repeated scalar field overwrites the earlier value, so the last one wins: field 1
          // sent with 10 and then 20 leaves obtain_score at 20.
          var instance___obtain_score = source.ReadInt32();
          instance.obtain_score = instance___obtain_score;
          continue;

        case 2:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatEnd.Ack localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___user_zone_score = source.ReadInt32();
          instance.user_zone_score = instance___user_zone_score;
          continue;

        case 3:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatEnd.Ack localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___user_power_warfare_score = source.ReadInt64();
          instance.user_power_warfare_score = instance___user_power_warfare_score;
          continue;

        case 4:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatEnd.Ack localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___reward_item = instance.reward_item;
          if (instance___reward_item == null)
            instance___reward_item = new global::System.Collections.Generic.List<noblesse.Common.UseGoods>();

          // FieldNumber is the field just read (4). TryReadFieldHeader consumes the next header
          // only when it has that same number, so a run of consecutive elements is read in one
          // pass. Example: headers 4,4,4,1 read three goods, and the 1 is left for the outer
          // ReadFieldHeader.
          var __fieldNumber = source.FieldNumber;
          do
          {
            var _local___reward_item = instance___reward_item;
            // StartSubItem reads the element's length prefix and limits the reader to that many
            // bytes, so the nested Read stops at the element's end. EndSubItem uses the token to
            // return to the outer message's limit.
            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Passing default (null) makes each element a fresh UseGoods rather than merging into
            // an earlier one.
            var val = Read(default(noblesse.Common.UseGoods), source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            _local___reward_item.Add(val);
          } while (source.TryReadFieldHeader(__fieldNumber));

          continue;
      }
      // Reached only when the field number matched no case, because every case ends in continue.
      // The unknown field is kept as extension data on the instance, so a later Write can emit it
      // again instead of dropping it.
      if (instance == null)
      {
      noblesse.Packet.PowerWarfareCombatEnd.Ack localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Ack();
        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
        instance = localInstance;
      }
      source.AppendExtensionData(instance);
    }
    // An empty message never enters the loop, yet a blank object is still returned here, so
    // callers get an object with default values instead of null.
    if (instance == null)
    {
    noblesse.Packet.PowerWarfareCombatEnd.Ack localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Ack();
      global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
      instance = localInstance;
    }
    return instance;
  }

  /// <summary>
  /// Writes the combat-end request as three varints: zone_index as field 1, zone_number as field 2
  /// and result_flag as field 3. These are the same numbers the Read overload for this type
  /// switches on.
  /// </summary>
  private static void Write(noblesse.Packet.PowerWarfareCombatEnd.Req instance, global::ProtoBuf.ProtoWriter dest)
  {    
    // Only the exact type is accepted. A subclass could carry members this layout does not know,
    // so ThrowUnexpectedSubtype stops the write instead of silently dropping them.
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareCombatEnd.Req))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareCombatEnd.Req), instance.GetType());
      var __zone_index = instance.zone_index;
      // Scalars are written unconditionally, even at zero or false, so the message always carries
      // all three fields. The header is (field << 3) | wire type: field 1 varint is byte 0x08, so
      // zone_index 5 goes out as bytes 08 05.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      // A negative Int32 is sign-extended to 64 bits in varint form and takes ten bytes, so
      // zone_index -1 costs ten bytes where 1 costs one.
      global::ProtoBuf.ProtoWriter.WriteInt32(__zone_index, dest);
      var __zone_number = instance.zone_number;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__zone_number, dest);
      var __result_flag = instance.result_flag;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      // The field 3 varint header is (3 << 3) | 0 = 0x18, and true is written as 1, so result_flag
      // true goes out as 18 01.
      global::ProtoBuf.ProtoWriter.WriteBoolean(__result_flag, dest);
    // Appends any unknown fields that a Read stored on this instance, after the known fields, so
    // extra fields received on the way in go out again.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Mirrors the Write above by field number, not by position. Fields arriving as 3,1,2 land in the
  /// same members as 1,2,3.
  /// </summary>
  private static noblesse.Packet.PowerWarfareCombatEnd.Req Read(noblesse.Packet.PowerWarfareCombatEnd.Req instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatEnd.Req localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Req();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___zone_index = source.ReadInt32();
          instance.zone_index = instance___zone_index;
          continue;

        case 2:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatEnd.Req localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Req();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___zone_number = source.ReadInt32();
          instance.zone_number = instance___zone_number;
          continue;

        case 3:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatEnd.Req localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Req();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___result_flag = source.ReadBoolean();
          instance.result_flag = instance___result_flag;
          continue;
      }
      if (instance == null)
      {
      noblesse.Packet.PowerWarfareCombatEnd.Req localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Req();
        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
        instance = localInstance;
      }
      source.AppendExtensionData(instance);
    }
    if (instance == null)
    {
    noblesse.Packet.PowerWarfareCombatEnd.Req localInstance = new noblesse.Packet.PowerWarfareCombatEnd.Req();
      global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
      instance = localInstance;
    }
    return instance;
  }

  /// <summary>
  /// The combat-start container has no modelled fields, so writing it emits only the extension data
  /// it carries. A fresh object has none and therefore writes no bytes.
  /// </summary>
  private static void Write(noblesse.Packet.PowerWarfareCombatStart instance, global::ProtoBuf.ProtoWriter dest)
  {    
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareCombatStart))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareCombatStart), instance.GetType());
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// With no known fields there is no switch: every field read goes straight into extension data,
  /// so this type holds whatever it receives and re-emits it on Write.
  /// </summary>
  private static noblesse.Packet.PowerWarfareCombatStart Read(noblesse.Packet.PowerWarfareCombatStart instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (instance == null)
      {
      noblesse.Packet.PowerWarfareCombatStart localInstance = new noblesse.Packet.PowerWarfareCombatStart();
        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
        instance = localInstance;
      }
      source.AppendExtensionData(instance);
    }
    if (instance == null)
    {
    noblesse.Packet.PowerWarfareCombatStart localInstance = new noblesse.Packet.PowerWarfareCombatStart();
      global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
      instance = localInstance;
    }
    return instance;
  }

  /// <summary>
  /// Writes total_ticket as field 1 and ticket_time as field 2, both Int32 varints, and both are
  /// written even when zero.
  /// </summary>
  private static void Write(noblesse.Packet.PowerWarfareCombatStart.Ack instance, global::ProtoBuf.ProtoWriter dest)
  {    
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareCombatStart.Ack))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareCombatStart.Ack), instance.GetType());
      var __total_ticket = instance.total_ticket;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__total_ticket, dest);
      var __ticket_time = instance.ticket_time;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__ticket_time, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Fields are matched by number, so they may arrive in any order. A missing field leaves the
  /// member as the object already had it: the default on a fresh object, or the old value on a
  /// caller-supplied one.
  /// </summary>
  private static noblesse.Packet.PowerWarfareCombatStart.Ack Read(noblesse.Packet.PowerWarfareCombatStart.Ack instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatStart.Ack localInstance = new noblesse.Packet.PowerWarfareCombatStart.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___total_ticket = source.ReadInt32();
          instance.total_ticket = instance___total_ticket;
          continue;

        case 2:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatStart.Ack localInstance = new noblesse.Packet.PowerWarfareCombatStart.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___ticket_time = source.ReadInt32();
          instance.ticket_time = instance___ticket_time;
          continue;
      }
      if (instance == null)
      {
      noblesse.Packet.PowerWarfareCombatStart.Ack localInstance = new noblesse.Packet.PowerWarfareCombatStart.Ack();
        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
        instance = localInstance;
      }
      source.AppendExtensionData(instance);
    }
    if (instance == null)
    {
    noblesse.Packet.PowerWarfareCombatStart.Ack localInstance = new noblesse.Packet.PowerWarfareCombatStart.Ack();
      global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
      instance = localInstance;
    }
    return instance;
  }

  /// <summary>
  /// Writes three Int32 varints (zone_index, zone_number, difficulty_selection as fields 1 to 3),
  /// then event_info as an embedded message in field 4.
  /// </summary>
  private static void Write(noblesse.Packet.PowerWarfareCombatStart.Req instance, global::ProtoBuf.ProtoWriter dest)
  {    
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareCombatStart.Req))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareCombatStart.Req), instance.GetType());
      var __zone_index = instance.zone_index;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__zone_index, dest);
      var __zone_number = instance.zone_number;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__zone_number, dest);
      var __difficulty_selection = instance.difficulty_selection;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__difficulty_selection, dest);

      var __event_info = instance.event_info;
      // A null event_info produces no field 4 at all. The reader then never enters case 4 and
      // leaves its own event_info as it was.
      if (__event_info != null)
      {
        // WireType.String marks a length-delimited payload, and the field 4 header byte is (4 <<
        // 3) | 2 = 0x22. StartSubItem and EndSubItem bracket the nested Write, so the length
        // prefix matches however many bytes the event info turns out to need.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken __token_event_info = global::ProtoBuf.ProtoWriter.StartSubItem(__event_info, dest);
        // Overload resolution on the static type EventQuestAction picks that type's Write, not
        // this one.
        Write(__event_info, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(__token_event_info, dest);
      }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads the combat-start request. Fields 1 to 3 are Int32 varints, and field 4 is the embedded
  /// event info read inside its own sub-item.
  /// </summary>
  private static noblesse.Packet.PowerWarfareCombatStart.Req Read(noblesse.Packet.PowerWarfareCombatStart.Req instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatStart.Req localInstance = new noblesse.Packet.PowerWarfareCombatStart.Req();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___zone_index = source.ReadInt32();
          instance.zone_index = instance___zone_index;
          continue;

        case 2:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatStart.Req localInstance = new noblesse.Packet.PowerWarfareCombatStart.Req();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___zone_number = source.ReadInt32();
          instance.zone_number = instance___zone_number;
          continue;

        case 3:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatStart.Req localInstance = new noblesse.Packet.PowerWarfareCombatStart.Req();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___difficulty_selection = source.ReadInt32();
          instance.difficulty_selection = instance___difficulty_selection;
          continue;

        case 4:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareCombatStart.Req localInstance = new noblesse.Packet.PowerWarfareCombatStart.Req();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          // Unlike the list elements, which pass null, the existing event_info is handed to the
          // nested Read. A second field 4 can therefore fill the object built by the first.
          var instance___event_info = instance.event_info;
          var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          var val = Read(instance___event_info, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          noblesse.Common.EventQuestAction __event_info = val;
          // Assigning only a non-null result keeps any existing event_info in place when the
          // nested Read returns null.
          if(__event_info != null)
            instance.event_info = __event_info;
          continue;
      }
      if (instance == null)
      {
      noblesse.Packet.PowerWarfareCombatStart.Req localInstance = new noblesse.Packet.PowerWarfareCombatStart.Req();
        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
        instance = localInstance;
      }
      source.AppendExtensionData(instance);
    }
    if (instance == null)
    {
    noblesse.Packet.PowerWarfareCombatStart.Req localInstance = new noblesse.Packet.PowerWarfareCombatStart.Req();
      global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
      instance = localInstance;
    }
    return instance;
  }

  /// <summary>
  /// Like the combat-start container, this type has no modelled fields, so only its extension data
  /// reaches the writer.
  /// </summary>
  private static void Write(noblesse.Packet.PowerWarfareInfo instance, global::ProtoBuf.ProtoWriter dest)
  {    
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareInfo))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareInfo), instance.GetType());
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Every field read here goes into extension data, so a message of any content comes back as a
  /// blank object that still round-trips its bytes.
  /// </summary>
  private static noblesse.Packet.PowerWarfareInfo Read(noblesse.Packet.PowerWarfareInfo instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (instance == null)
      {
      noblesse.Packet.PowerWarfareInfo localInstance = new noblesse.Packet.PowerWarfareInfo();
        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
        instance = localInstance;
      }
      source.AppendExtensionData(instance);
    }
    if (instance == null)
    {
    noblesse.Packet.PowerWarfareInfo localInstance = new noblesse.Packet.PowerWarfareInfo();
      global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
      instance = localInstance;
    }
    return instance;
  }

  /// <summary>
  /// On the wire the order is field 1, then every field-2 report, then every field-3 zone report,
  /// then field 4. The lists are written unpacked, with one header per element, so three reports
  /// give three separate field-2 entries.
  /// </summary>
  private static void Write(noblesse.Packet.PowerWarfareInfo.Ack instance, global::ProtoBuf.ProtoWriter dest)
  {    
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareInfo.Ack))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareInfo.Ack), instance.GetType());
      var __user_season_score = instance.user_season_score;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__user_season_score, dest);

      // A null list and an empty list both write nothing for field 2, so a reader cannot tell them
      // apart.
      if (instance.power_warfare_data != null)
      {
        var __power_warfare_data = instance.power_warfare_data;
        // Each element must be non-null, because the nested Write calls GetType on it.
        foreach (noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport i in __power_warfare_data)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken __token_power_warfare_data = global::ProtoBuf.ProtoWriter.StartSubItem(i, dest);
          Write(i, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(__token_power_warfare_data, dest);
        }
      }

      if (instance.power_warfare_zone_data != null)
      {
        var __power_warfare_zone_data = instance.power_warfare_zone_data;
        foreach (noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport i in __power_warfare_zone_data)
        {
        // Each zone report is written as a length-delimited field 3, with header byte (3 << 3) | 2
        // = 0x1A.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken __token_power_warfare_zone_data = global::ProtoBuf.ProtoWriter.StartSubItem(i, dest);
          Write(i, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(__token_power_warfare_zone_data, dest);
        }
      }
      // power_warfare_season is written after both lists. The reader matches by number, so this
      // position carries no meaning.
      var __power_warfare_season = instance.power_warfare_season;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__power_warfare_season, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads the info reply. Fields 1 and 4 are Int32 scalars, and fields 2 and 3 are repeated
  /// embedded reports, each element read inside its own sub-item.
  /// </summary>
  private static noblesse.Packet.PowerWarfareInfo.Ack Read(noblesse.Packet.PowerWarfareInfo.Ack instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareInfo.Ack localInstance = new noblesse.Packet.PowerWarfareInfo.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___user_season_score = source.ReadInt32();
          instance.user_season_score = instance___user_season_score;
          continue;

        case 2:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareInfo.Ack localInstance = new noblesse.Packet.PowerWarfareInfo.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___power_warfare_data = instance.power_warfare_data;
          if (instance___power_warfare_data == null)
            instance___power_warfare_data = new global::System.Collections.Generic.List<noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport>();

          // Consecutive field-2 headers are read in one run. If entries are interleaved with other
          // fields, as in 2,3,2, case 2 is entered again for the later run.
          var __fieldNumber = source.FieldNumber;
          do
          {
            var _local___power_warfare_data = instance___power_warfare_data;
            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each element starts from null, so every report is a new object filled only from its
            // own bytes.
            var val = Read(default(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport), source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            _local___power_warfare_data.Add(val);
          } while (source.TryReadFieldHeader(__fieldNumber));

          continue;

        case 3:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareInfo.Ack localInstance = new noblesse.Packet.PowerWarfareInfo.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___power_warfare_zone_data = instance.power_warfare_zone_data;
          if (instance___power_warfare_zone_data == null)
            instance___power_warfare_zone_data = new global::System.Collections.Generic.List<noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport>();

          // __fieldNumber is declared in case 2, and all switch sections share one scope in C#, so
          // case 3 assigns the same variable instead of declaring a new one.
          __fieldNumber = source.FieldNumber;
          do
          {
            var _local___power_warfare_zone_data = instance___power_warfare_zone_data;
            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // The zone-report element gets the same treatment: a fresh object, bounded by the
            // sub-item so its fields cannot spill into the next element.
            var val = Read(default(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport), source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            _local___power_warfare_zone_data.Add(val);
          } while (source.TryReadFieldHeader(__fieldNumber));

          continue;

        case 4:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareInfo.Ack localInstance = new noblesse.Packet.PowerWarfareInfo.Ack();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          // The season is read as an Int32, matching the WriteInt32 for field 4 above.
          var instance___power_warfare_season = source.ReadInt32();
          instance.power_warfare_season = instance___power_warfare_season;
          continue;
      }
      if (instance == null)
      {
      noblesse.Packet.PowerWarfareInfo.Ack localInstance = new noblesse.Packet.PowerWarfareInfo.Ack();
        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
        instance = localInstance;
      }
      source.AppendExtensionData(instance);
    }
    if (instance == null)
    {
    noblesse.Packet.PowerWarfareInfo.Ack localInstance = new noblesse.Packet.PowerWarfareInfo.Ack();
      global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
      instance = localInstance;
    }
    return instance;
  }

  /// <summary>
  /// Writes one report with five varint fields. power_warfare_score in field 3 is Int64, and the
  /// other four are Int32. Field 5's header byte is (5 &lt;&lt; 3) | 0 = 0x28.
  /// </summary>
  private static void Write(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport instance, global::ProtoBuf.ProtoWriter dest)
  {    
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport), instance.GetType());
      var __power_warfare_uid = instance.power_warfare_uid;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__power_warfare_uid, dest);
      var __member_count_rate = instance.member_count_rate;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__member_count_rate, dest);
      var __power_warfare_score = instance.power_warfare_score;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(__power_warfare_score, dest);
      var __power_warfare_occupy = instance.power_warfare_occupy;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__power_warfare_occupy, dest);
      var __power_warfare_buff_rate = instance.power_warfare_buff_rate;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__power_warfare_buff_rate, dest);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads one report inside the sub-item opened by the caller. ReadFieldHeader returns 0 at that
  /// sub-item's limit, so the loop ends at the report's end and does not read into the next
  /// element.
  /// </summary>
  private static noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport Read(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport localInstance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___power_warfare_uid = source.ReadInt32();
          instance.power_warfare_uid = instance___power_warfare_uid;
          continue;

        case 2:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport localInstance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___member_count_rate = source.ReadInt32();
          instance.member_count_rate = instance___member_count_rate;
          continue;

        case 3:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport localInstance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          // Int64 here matches WriteInt64 for field 3. Reading it as Int32 would fail for scores
          // beyond the Int32 range.
          var instance___power_warfare_score = source.ReadInt64();
          instance.power_warfare_score = instance___power_warfare_score;
          continue;

        case 4:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport localInstance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___power_warfare_occupy = source.ReadInt32();
          instance.power_warfare_occupy = instance___power_warfare_occupy;
          continue;

        case 5:
          if (instance == null)
          {
          noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport localInstance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport();
            global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
            instance = localInstance;
          }
          var instance___power_warfare_buff_rate = source.ReadInt32();
          instance.power_warfare_buff_rate = instance___power_warfare_buff_rate;
          continue;
      }
      if (instance == null)
      {
      noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport localInstance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport();
        global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
        instance = localInstance;
      }
      source.AppendExtensionData(instance);
    }
    if (instance == null)
    {
    noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport localInstance = new noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareReport();
      global::ProtoBuf.ProtoReader.NoteObject(localInstance, source);
      instance = localInstance;
    }
    return instance;
  }

  /// <summary>
  /// Writes one zone report. zone_number (field 1) and first_attack_uid (field 5) are Int32.
  /// noblesse_score, werewolf_score and union_score (fields 2 to 4) are Int64, so each can exceed
  /// the Int32 range.
  /// </summary>
  private static void Write(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport instance, global::ProtoBuf.ProtoWriter dest)
  {    
    if(instance.GetType() != typeof(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(noblesse.Packet.PowerWarfareInfo.Ack.PowerWarfareZoneReport), instance.GetType());
      var __zone_number = instance.zone_number;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__zone_number, dest);
      var __noblesse_score = instance.noblesse_score;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(__noblesse_score, dest);
      var __werewolf_score = instance.werewolf_score;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(__werewolf_score, dest);
      var __union_score = instance.union_score;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(__union_score, dest);
      var __first_attack_uid = instance.first_attack_uid;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(__first_attack_uid, dest);
    // Unknown fields kept from an earlier read of this zone report are appended after field 5.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }
}

#pragma warning restore CS1591
#pragma warning restore CS0612
#pragma warning restore CS0618
#pragma warning restore CS1570
#pragma warning restore CS1584
