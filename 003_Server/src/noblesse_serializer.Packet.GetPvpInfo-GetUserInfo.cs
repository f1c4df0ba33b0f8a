/*
 * Converts the PvP, quest, team-list and user-info packet messages to and from the protocol
 * buffers wire format, using protobuf-net's ProtoWriter and ProtoReader. Each message type here
 * has a Write and a Read overload. Write rejects subclasses, emits the fields in ascending
 * field-number order, and hands nested messages to the matching Write overloads inside
 * length-delimited sub-items. It then appends any stored extension data. Read loops over field
 * headers until the reader returns zero, creates the message on first use, and keeps fields it
 * does not recognise as extension data, so a later Write sends them out again.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class noblesse_serializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes every scalar field unconditionally, so a zero count still costs a header byte plus a
  /// one-byte value on the wire. The fields go out in the order 1 to 9, with extension data last.
  /// </summary>
  private static void Write(noblesse.Packet.GetPvpInfo.Ack instance, ProtoWriter writer)
  {
    // Only the exact type is accepted. A subclass could carry members this method has no field
    // numbers for, so it throws instead of dropping them silently.
    if (instance.GetType() != typeof (noblesse.Packet.GetPvpInfo.Ack))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetPvpInfo.Ack), instance.GetType());
    int num = instance.win_cnt;
    // The header is (field << 3) | wire type, so field 1 as a varint is 0x08. A win_cnt of 5 is
    // encoded as the bytes 08 05. A negative int32 is sign-extended and takes ten value bytes.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    int lose_cnt = instance.lose_cnt;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(lose_cnt, writer);
    int total_rank = instance.total_rank;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(total_rank, writer);
    int pvp_score = instance.pvp_score;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(pvp_score, writer);
    int successive_win = instance.successive_win;
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(successive_win, writer);
    int reward_point = instance.reward_point;
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(reward_point, writer);
    int last_reward = instance.last_reward;
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
    ProtoWriter.WriteInt32(last_reward, writer);
    bool rank_reward = instance.rank_reward;
    // A boolean is encoded as a varint of 0 or 1 after header 0x40 (field 8, varint). A true
    // rank_reward therefore produces 40 01.
    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(rank_reward, writer);
    int total_count = instance.total_count;
    ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
    ProtoWriter.WriteInt32(total_count, writer);
    // Re-emits the unknown fields that Read's default branch captured, so values from newer
    // senders survive a read/write round trip.
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  /// <summary>
  /// Merges into the given instance when one is passed, and otherwise builds a new one. Fields
  /// absent from the input keep whatever value the instance already had.
  /// </summary>
  private static noblesse.Packet.GetPvpInfo.Ack Read(
    noblesse.Packet.GetPvpInfo.Ack instance,
    ProtoReader reader)
  {
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which ends
    // the loop. Inside a nested message the loop stops at the sub-item boundary, not at the end of
    // the stream.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          // The object is created only when the first field arrives. Every case repeats this check
          // because any field number may come first.
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            // Registers the new object with the reader before its fields are filled, as
            // protobuf-net expects for objects it creates during deserialization.
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          // If field 1 appears more than once, each read overwrites the previous one, so the last
          // value wins, following the protobuf rule for scalars.
          instance.win_cnt = reader.ReadInt32();
          continue;
        case 2:
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          instance.lose_cnt = reader.ReadInt32();
          continue;
        case 3:
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          instance.total_rank = reader.ReadInt32();
          continue;
        case 4:
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          instance.pvp_score = reader.ReadInt32();
          continue;
        case 5:
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          instance.successive_win = reader.ReadInt32();
          continue;
        case 6:
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          instance.reward_point = reader.ReadInt32();
          continue;
        case 7:
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          instance.last_reward = reader.ReadInt32();
          continue;
        case 8:
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          // ReadBoolean treats the varint as a flag, so 0 gives false and a non-zero value gives
          // true.
          instance.rank_reward = reader.ReadBoolean();
          continue;
        case 9:
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          instance.total_count = reader.ReadInt32();
          continue;
        // Any other field number is stored as extension data rather than skipped, which lets Write
        // emit it again unchanged.
        default:
          if (instance == null)
          {
            noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          reader.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    // Empty input, where the first header read is 0, still yields a default-constructed message,
    // so callers never get null back from this method.
    if (instance == null)
    {
      noblesse.Packet.GetPvpInfo.Ack ack = new noblesse.Packet.GetPvpInfo.Ack();
      ProtoReader.NoteObject((object) ack, reader);
      instance = ack;
    }
    return instance;
  }

  /// <summary>
  /// GetPvpList declares no fields of its own, so writing it produces only its extension data,
  /// which is zero bytes when nothing was captured.
  /// </summary>
  private static void Write(noblesse.Packet.GetPvpList instance, ProtoWriter writer)
  {
    if (instance.GetType() != typeof (noblesse.Packet.GetPvpList))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetPvpList), instance.GetType());
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  private static noblesse.Packet.GetPvpList Read(
    noblesse.Packet.GetPvpList instance,
    ProtoReader reader)
  {
    int fieldNumber;
    // No field numbers are known for this type, so every incoming field goes straight into
    // extension data.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (instance == null)
      {
        noblesse.Packet.GetPvpList getPvpList = new noblesse.Packet.GetPvpList();
        ProtoReader.NoteObject((object) getPvpList, reader);
        instance = getPvpList;
      }
      reader.AppendExtensionData((IExtensible) instance);
    }
    // An empty payload is the normal case for this fieldless message, and it is handled here by
    // creating the default instance.
    if (instance == null)
    {
      noblesse.Packet.GetPvpList getPvpList = new noblesse.Packet.GetPvpList();
      ProtoReader.NoteObject((object) getPvpList, reader);
      instance = getPvpList;
    }
    return instance;
  }

  /// <summary>
  /// Writes the list type as field 1 and then one length-delimited sub-message per entry in
  /// pvp_info as field 2.
  /// </summary>
  private static void Write(noblesse.Packet.GetPvpList.Ack instance, ProtoWriter writer)
  {
    if (instance.GetType() != typeof (noblesse.Packet.GetPvpList.Ack))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetPvpList.Ack), instance.GetType());
    noblesse.Define.PvpListType type = instance.type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // The wire value comes from this switch, not from the enum's numeric value. TOTAL_RANK is sent
    // as 1, FRIEND_RANK as 2 and DEFENSE_LIST as 3.
    switch (type)
    {
      case noblesse.Define.PvpListType.PVP_LIST_TYPE_TOTAL_RANK:
        ProtoWriter.WriteInt32(1, writer);
        break;
      case noblesse.Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK:
        ProtoWriter.WriteInt32(2, writer);
        break;
      case noblesse.Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST:
        ProtoWriter.WriteInt32(3, writer);
        break;
      default:
        // Any enum value outside the three mapped members makes the writer throw, so the message
        // cannot be encoded.
        ProtoWriter.ThrowEnumException(writer, (object) type);
        break;
    }
    // A null list writes nothing, and an empty list writes nothing as well. Otherwise each element
    // gets its own 0x12 header (field 2, length-delimited) followed by a length prefix.
    if (instance.pvp_info != null)
    {
      foreach (noblesse.Common.PVPListInfo instance1 in instance.pvp_info)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        // The token from StartSubItem frames the nested message, and EndSubItem uses it to
        // complete the length prefix once the element's bytes are written.
        SubItemToken token = ProtoWriter.StartSubItem((object) instance1, writer);
        noblesse_serializer.Write(instance1, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  private static noblesse.Packet.GetPvpList.Ack Read(
    noblesse.Packet.GetPvpList.Ack instance,
    ProtoReader reader)
  {
    // Declared outside the loop and overwritten on each field-1 occurrence. If field 1 never
    // arrives, instance.type is left as it was.
    noblesse.Define.PvpListType pvpListType = default (noblesse.Define.PvpListType);
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            noblesse.Packet.GetPvpList.Ack ack = new noblesse.Packet.GetPvpList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          int value = reader.ReadInt32();
          // Maps wire numbers back to members: a wire value of 2 becomes
          // PVP_LIST_TYPE_FRIEND_RANK. A value of 0 or 4 reaches the default branch and throws,
          // which aborts the whole read.
          switch (value)
          {
            case 1:
              pvpListType = noblesse.Define.PvpListType.PVP_LIST_TYPE_TOTAL_RANK;
              break;
            case 2:
              pvpListType = noblesse.Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK;
              break;
            case 3:
              pvpListType = noblesse.Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST;
              break;
            default:
              reader.ThrowEnumException(typeof (noblesse.Define.PvpListType), value);
              break;
          }
          instance.type = pvpListType;
          continue;
        case 2:
          if (instance == null)
          {
            noblesse.Packet.GetPvpList.Ack ack = new noblesse.Packet.GetPvpList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          List<noblesse.Common.PVPListInfo> pvp1 = instance.pvp_info;
          if (pvp1 == null)
            pvp1 = new List<noblesse.Common.PVPListInfo>();
          // The current field number is saved so that TryReadFieldHeader only consumes a following
          // header that has the same number.
          int num = reader.FieldNumber;
          // Reads a run of consecutive field-2 entries in one pass. If another field interrupts
          // the run, the outer loop later returns to this case for the rest.
          do
          {
            List<noblesse.Common.PVPListInfo> list = pvp1;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            // Passing null makes the nested Read create a fresh element for each entry instead of
            // merging entries into a shared object.
            noblesse.Common.PVPListInfo instance1 = noblesse_serializer.Read((noblesse.Common.PVPListInfo) null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(instance1);
          }
          while (reader.TryReadFieldHeader(num));
          continue;
        default:
          if (instance == null)
          {
            noblesse.Packet.GetPvpList.Ack ack = new noblesse.Packet.GetPvpList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          // Unknown fields in the acknowledgement are kept in the same way as in the request, so
          // both directions round-trip extra data.
          reader.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      noblesse.Packet.GetPvpList.Ack ack = new noblesse.Packet.GetPvpList.Ack();
      ProtoReader.NoteObject((object) ack, reader);
      instance = ack;
    }
    return instance;
  }

  /// <summary>
  /// The request carries only the list type, mapped to wire numbers 1 to 3 by the same switch as
  /// the acknowledgement.
  /// </summary>
  private static void Write(noblesse.Packet.GetPvpList.Req instance, ProtoWriter writer)
  {
    if (instance.GetType() != typeof (noblesse.Packet.GetPvpList.Req))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetPvpList.Req), instance.GetType());
    noblesse.Define.PvpListType type = instance.type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    switch (type)
    {
      case noblesse.Define.PvpListType.PVP_LIST_TYPE_TOTAL_RANK:
        ProtoWriter.WriteInt32(1, writer);
        break;
      case noblesse.Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK:
        ProtoWriter.WriteInt32(2, writer);
        break;
      case noblesse.Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST:
        ProtoWriter.WriteInt32(3, writer);
        break;
      default:
        ProtoWriter.ThrowEnumException(writer, (object) type);
        break;
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  /// <summary>
  /// With a single known field, an if/else takes the place of a switch. Field 1 holds the list type
  /// and everything else becomes extension data.
  /// </summary>
  private static noblesse.Packet.GetPvpList.Req Read(
    noblesse.Packet.GetPvpList.Req instance,
    ProtoReader reader)
  {
    noblesse.Define.PvpListType pvpListType = default (noblesse.Define.PvpListType);
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (fieldNumber == 1)
      {
        if (instance == null)
        {
          noblesse.Packet.GetPvpList.Req req = new noblesse.Packet.GetPvpList.Req();
          ProtoReader.NoteObject((object) req, reader);
          instance = req;
        }
        // The same mapping as the acknowledgement's reader applies here. A wire value of 3 selects
        // PVP_LIST_TYPE_DEFENSE_LIST and unmapped numbers throw.
        int value = reader.ReadInt32();
        switch (value)
        {
          case 1:
            pvpListType = noblesse.Define.PvpListType.PVP_LIST_TYPE_TOTAL_RANK;
            break;
          case 2:
            pvpListType = noblesse.Define.PvpListType.PVP_LIST_TYPE_FRIEND_RANK;
            break;
          case 3:
            pvpListType = noblesse.Define.PvpListType.PVP_LIST_TYPE_DEFENSE_LIST;
            break;
          default:
            reader.ThrowEnumException(typeof (noblesse.Define.PvpListType), value);
            break;
        }
        instance.type = pvpListType;
      }
      else
      {
        if (instance == null)
        {
          noblesse.Packet.GetPvpList.Req req = new noblesse.Packet.GetPvpList.Req();
          ProtoReader.NoteObject((object) req, reader);
          instance = req;
        }
        reader.AppendExtensionData((IExtensible) instance);
      }
    }
    if (instance == null)
    {
      noblesse.Packet.GetPvpList.Req req = new noblesse.Packet.GetPvpList.Req();
      ProtoReader.NoteObject((object) req, reader);
      instance = req;
    }
    return instance;
  }

  /// <summary>
  /// Fieldless like GetPvpList, so writing it produces only the extension data.
  /// </summary>
  private static void Write(noblesse.Packet.GetQuestList instance, ProtoWriter writer)
  {
    if (instance.GetType() != typeof (noblesse.Packet.GetQuestList))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetQuestList), instance.GetType());
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  /// <summary>
  /// Every field read becomes extension data, and an empty input returns a new default instance.
  /// </summary>
  private static noblesse.Packet.GetQuestList Read(
    noblesse.Packet.GetQuestList instance,
    ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (instance == null)
      {
        noblesse.Packet.GetQuestList getQuestList = new noblesse.Packet.GetQuestList();
        ProtoReader.NoteObject((object) getQuestList, reader);
        instance = getQuestList;
      }
      reader.AppendExtensionData((IExtensible) instance);
    }
    if (instance == null)
    {
      noblesse.Packet.GetQuestList getQuestList = new noblesse.Packet.GetQuestList();
      ProtoReader.NoteObject((object) getQuestList, reader);
      instance = getQuestList;
    }
    return instance;
  }

  /// <summary>
  /// Writes the quest type, then the action_list entries as length-delimited sub-messages under
  /// field 2, then the tutorial_complete values under field 3.
  /// </summary>
  private static void Write(noblesse.Packet.GetQuestList.Ack instance, ProtoWriter writer)
  {
    if (instance.GetType() != typeof (noblesse.Packet.GetQuestList.Ack))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetQuestList.Ack), instance.GetType());
    int quest_type = instance.quest_type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(quest_type, writer);
    if (instance.action_list != null)
    {
      foreach (noblesse.Common.ActionInfo instance1 in instance.action_list)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) instance1, writer);
        noblesse_serializer.Write(instance1, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // The integers are written unpacked, each with its own 0x18 header (field 3, varint). For
    // example, [3, 7] becomes 18 03 18 07.
    if (instance.tutorial_complete != null)
    {
      foreach (int num in instance.tutorial_complete)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  /// <summary>
  /// The quest acknowledgement's reader accepts the repeated integer field in both packed and
  /// unpacked form, even though Write produces only the unpacked form.
  /// </summary>
  private static noblesse.Packet.GetQuestList.Ack Read(
    noblesse.Packet.GetQuestList.Ack instance,
    ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            noblesse.Packet.GetQuestList.Ack ack = new noblesse.Packet.GetQuestList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          instance.quest_type = reader.ReadInt32();
          continue;
        case 2:
          if (instance == null)
          {
            noblesse.Packet.GetQuestList.Ack ack = new noblesse.Packet.GetQuestList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          // The action list is read in the same run-based way as the PvP list. Each ActionInfo is
          // read into a fresh object from its own sub-item.
          List<noblesse.Common.ActionInfo> action1 = instance.action_list;
          if (action1 == null)
            action1 = new List<noblesse.Common.ActionInfo>();
          int num1 = reader.FieldNumber;
          do
          {
            List<noblesse.Common.ActionInfo> list = action1;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            noblesse.Common.ActionInfo instance1 = noblesse_serializer.Read((noblesse.Common.ActionInfo) null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(instance1);
          }
          while (reader.TryReadFieldHeader(num1));
          continue;
        case 3:
          if (instance == null)
          {
            noblesse.Packet.GetQuestList.Ack ack = new noblesse.Packet.GetQuestList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          List<int> tutorial_complete = instance.tutorial_complete;
          if (tutorial_complete == null)
            tutorial_complete = new List<int>();
          // A varint wire type means unpacked entries. Consecutive field-3 values are collected
          // until a header with a different number appears.
          if (reader.WireType != WireType.String)
          {
            int num = reader.FieldNumber;
            do
            {
              tutorial_complete.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(num));
            continue;
          }
          // A length-delimited field 3 means packed form, header 0x1A followed by a byte count and
          // then varints. The bytes 1A 02 03 07 yield 3 and then 7.
          SubItemToken token1 = ProtoReader.StartSubItem(reader);
          // HasSubValue keeps returning true until the bytes declared by the length prefix have
          // been consumed. EndSubItem then returns the reader to the enclosing message.
          while (ProtoReader.HasSubValue(WireType.Variant, reader))
            tutorial_complete.Add(reader.ReadInt32());
          ProtoReader.EndSubItem(token1, reader);
          continue;
        default:
          if (instance == null)
          {
            noblesse.Packet.GetQuestList.Ack ack = new noblesse.Packet.GetQuestList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          reader.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      noblesse.Packet.GetQuestList.Ack ack = new noblesse.Packet.GetQuestList.Ack();
      ProtoReader.NoteObject((object) ack, reader);
      instance = ack;
    }
    return instance;
  }

  /// <summary>
  /// The quest request sends only quest_type as field 1. Like the other scalars here, it is written
  /// even when it is 0.
  /// </summary>
  private static void Write(noblesse.Packet.GetQuestList.Req instance, ProtoWriter writer)
  {
    if (instance.GetType() != typeof (noblesse.Packet.GetQuestList.Req))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetQuestList.Req), instance.GetType());
    int quest_type = instance.quest_type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(quest_type, writer);
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  private static noblesse.Packet.GetQuestList.Req Read(
    noblesse.Packet.GetQuestList.Req instance,
    ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (fieldNumber == 1)
      {
        if (instance == null)
        {
          noblesse.Packet.GetQuestList.Req req = new noblesse.Packet.GetQuestList.Req();
          ProtoReader.NoteObject((object) req, reader);
          instance = req;
        }
        // A repeated field 1 overwrites quest_type, so the last occurrence in the input decides
        // the value.
        int num = reader.ReadInt32();
        instance.quest_type = num;
      }
      else
      {
        if (instance == null)
        {
          noblesse.Packet.GetQuestList.Req req = new noblesse.Packet.GetQuestList.Req();
          ProtoReader.NoteObject((object) req, reader);
          instance = req;
        }
        reader.AppendExtensionData((IExtensible) instance);
      }
    }
    if (instance == null)
    {
      noblesse.Packet.GetQuestList.Req req = new noblesse.Packet.GetQuestList.Req();
      ProtoReader.NoteObject((object) req, reader);
      instance = req;
    }
    return instance;
  }

  /// <summary>
  /// A third fieldless packet, encoded solely from its extension data.
  /// </summary>
  private static void Write(noblesse.Packet.GetTeamList instance, ProtoWriter writer)
  {
    if (instance.GetType() != typeof (noblesse.Packet.GetTeamList))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetTeamList), instance.GetType());
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  private static noblesse.Packet.GetTeamList Read(
    noblesse.Packet.GetTeamList instance,
    ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (instance == null)
      {
        noblesse.Packet.GetTeamList getTeamList = new noblesse.Packet.GetTeamList();
        ProtoReader.NoteObject((object) getTeamList, reader);
        instance = getTeamList;
      }
      reader.AppendExtensionData((IExtensible) instance);
    }
    if (instance == null)
    {
      noblesse.Packet.GetTeamList getTeamList = new noblesse.Packet.GetTeamList();
      ProtoReader.NoteObject((object) getTeamList, reader);
      instance = getTeamList;
    }
    return instance;
  }

  /// <summary>
  /// Writes three repeated message fields in order. Field 1 holds MyTeamInfo entries, while fields
  /// 2 and 3 both hold UniqueTeamInfo and are told apart only by field number.
  /// </summary>
  private static void Write(noblesse.Packet.GetTeamList.Ack instance, ProtoWriter writer)
  {
    if (instance.GetType() != typeof (noblesse.Packet.GetTeamList.Ack))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetTeamList.Ack), instance.GetType());
    if (instance.TeamInfo != null)
    {
      foreach (noblesse.Common.MyTeamInfo instance1 in instance.TeamInfo)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) instance1, writer);
        noblesse_serializer.Write(instance1, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // A null spare_team_info list is skipped without writing anything. Each entry is framed as a
    // length-delimited sub-message under header 0x1A.
    if (instance.spare_team_info != null)
    {
      foreach (noblesse.Common.UniqueTeamInfo instance1 in instance.spare_team_info)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) instance1, writer);
        noblesse_serializer.Write(instance1, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // Denied entries use header 0x22 (field 4 would be 0x22 with the varint type, but field 3 with
    // the length-delimited type is 0x1A). Null skips the field entirely.
    if (instance.denied_team_info != null)
    {
      foreach (noblesse.Common.UniqueTeamInfo instance1 in instance.denied_team_info)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem((object) instance1, writer);
        noblesse_serializer.Write(instance1, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  /// <summary>
  /// Each of the three repeated fields is read as runs of equal field numbers. Elements of the same
  /// type arriving as field 2 or field 3 are routed to separate lists.
  /// </summary>
  private static noblesse.Packet.GetTeamList.Ack Read(
    noblesse.Packet.GetTeamList.Ack instance,
    ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            noblesse.Packet.GetTeamList.Ack ack = new noblesse.Packet.GetTeamList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          List<noblesse.Common.MyTeamInfo> teamInfo = instance.TeamInfo;
          if (teamInfo == null)
            teamInfo = new List<noblesse.Common.MyTeamInfo>();
          // Captured so the loop below stops at the first header whose number is not 1. Later
          // field-1 runs come back to this case through the outer loop.
          int num1 = reader.FieldNumber;
          do
          {
            List<noblesse.Common.MyTeamInfo> list = teamInfo;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            noblesse.Common.MyTeamInfo instance1 = noblesse_serializer.Read((noblesse.Common.MyTeamInfo) null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(instance1);
          }
          while (reader.TryReadFieldHeader(num1));
          continue;
        case 2:
          if (instance == null)
          {
            noblesse.Packet.GetTeamList.Ack ack = new noblesse.Packet.GetTeamList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          List<noblesse.Common.UniqueTeamInfo> spareTeamInfo1 = instance.spare_team_info;
          if (spareTeamInfo1 == null)
            spareTeamInfo1 = new List<noblesse.Common.UniqueTeamInfo>();
          int num2 = reader.FieldNumber;
          do
          {
            List<noblesse.Common.UniqueTeamInfo> list = spareTeamInfo1;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            noblesse.Common.UniqueTeamInfo instance1 = noblesse_serializer.Read((noblesse.Common.UniqueTeamInfo) null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(instance1);
          }
          while (reader.TryReadFieldHeader(num2));
          continue;
        case 3:
          if (instance == null)
          {
            noblesse.Packet.GetTeamList.Ack ack = new noblesse.Packet.GetTeamList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          List<noblesse.Common.UniqueTeamInfo> deniedTeamInfo1 = instance.denied_team_info;
          if (deniedTeamInfo1 == null)
            deniedTeamInfo1 = new List<noblesse.Common.UniqueTeamInfo>();
          int num3 = reader.FieldNumber;
          do
          {
            List<noblesse.Common.UniqueTeamInfo> list = deniedTeamInfo1;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            // Reads each denied entry into a new UniqueTeamInfo, with the sub-item token confining
            // the nested reader to that entry's bytes.
            noblesse.Common.UniqueTeamInfo instance1 = noblesse_serializer.Read((noblesse.Common.UniqueTeamInfo) null, reader);
            ProtoReader.EndSubItem(token, reader);
            list.Add(instance1);
          }
          while (reader.TryReadFieldHeader(num3));
          continue;
        default:
          if (instance == null)
          {
            noblesse.Packet.GetTeamList.Ack ack = new noblesse.Packet.GetTeamList.Ack();
            ProtoReader.NoteObject((object) ack, reader);
            instance = ack;
          }
          reader.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    if (instance == null)
    {
      noblesse.Packet.GetTeamList.Ack ack = new noblesse.Packet.GetTeamList.Ack();
      ProtoReader.NoteObject((object) ack, reader);
      instance = ack;
    }
    return instance;
  }

  /// <summary>
  /// GetUserInfo has no fields, so only extension data is written.
  /// </summary>
  private static void Write(noblesse.Packet.GetUserInfo instance, ProtoWriter writer)
  {
    if (instance.GetType() != typeof (noblesse.Packet.GetUserInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof (noblesse.Packet.GetUserInfo), instance.GetType());
    ProtoWriter.AppendExtensionData((IExtensible) instance, writer);
  }

  /// <summary>
  /// Like the other fieldless readers, this one collects every incoming field as extension data and
  /// never returns null.
  /// </summary>
  private static noblesse.Packet.GetUserInfo Read(
    noblesse.Packet.GetUserInfo instance,
    ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (instance == null)
      {
        noblesse.Packet.GetUserInfo getUserInfo = new noblesse.Packet.GetUserInfo();
        ProtoReader.NoteObject((object) getUserInfo, reader);
        instance = getUserInfo;
      }
      reader.AppendExtensionData((IExtensible) instance);
    }
    if (instance == null)
    {
      noblesse.Packet.GetUserInfo getUserInfo = new noblesse.Packet.GetUserInfo();
      ProtoReader.NoteObject((object) getUserInfo, reader);
      instance = getUserInfo;
    }
    return instance;
  }
}
