/*
 * Declares protobuf-net message contracts nested under the partial Packet class. Each operation
 * type groups a Req message, which carries the request's inputs, and an Ack message, which carries
 * the reply, though some operations nest only one of the two here. The classes hold data and no
 * logic. protobuf-net reads the ProtoContract and ProtoMember attributes to map each property to a
 * numbered wire field, so the field numbers, not the C# names, must match whatever peer produces
 * or reads the bytes. Payload types such as Common.ItemInfo, Common.GuildBattleTeam and
 * Common.PlayerskillInfo recur across several replies.
 */
namespace noblesse
{
  public partial class Packet : global::ProtoBuf.IExtensible
  {
    public partial class SaveGuildBattlePosition : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Request whose only content is a repeated int field. No packed encoding is requested, so
      /// protobuf-net writes each list element as its own field-1 entry, and an empty list adds no
      /// bytes for this field at all.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// The empty public constructor gives protobuf-net a parameterless way to create the
        /// instance before it reads fields into it.
        /// </summary>
        public Req() {}
        
        /// <summary>
        /// Created once in the initializer and exposed without a setter, so the list is never null.
        /// protobuf-net adds decoded elements to this same instance, so deserializing into an
        /// object that already holds items appends to them rather than replacing them.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _position_list = new System.Collections.Generic.List<int>();
        /// <summary>
        /// TwosComplement encodes each int as a plain varint. Values 0 to 127 take one byte, while
        /// a negative value such as -1 is sign-extended and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"position_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> position_list
        {
          get { return _position_list; }
        }
      
        /// <summary>
        /// Holds fields that these contracts do not know, captured while reading so they can be
        /// written back out. It stays null until GetExtensionObject is called with createIfMissing
        /// set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it stays off the public surface of Req.
        /// Extensible.GetExtensionObject receives the field by ref, which lets it create the
        /// extension object on first demand and store it back here.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    /// <summary>
    /// Only an Ack is nested under this operation, so the request side defines no fields of its own
    /// in these contracts.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetGuildBattlePosition")]
    public class GetGuildBattlePosition : global::ProtoBuf.IExtensible
    {
      public GetGuildBattlePosition() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// Reply that pairs a list of Common.GuildBattlePosition entries (field 1) with a list of
      /// ints (field 2). The int list has the same name as the list SaveGuildBattlePosition.Req
      /// sends, but that list is field 1 there and field 2 here, so the two messages cannot be
      /// decoded as each other.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// Each nested message in a repeated field is written as its own length-delimited entry, in
        /// list order, and decoding appends entries in that same order.
        /// </summary>
        private readonly System.Collections.Generic.List<Common.GuildBattlePosition> _member_info = new System.Collections.Generic.List<Common.GuildBattlePosition>();
        [global::ProtoBuf.ProtoMember(1, Name=@"member_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Common.GuildBattlePosition> member_info
        {
          get { return _member_info; }
        }
      
        /// <summary>
        /// Like the request's list, this starts empty and is never null. An Ack that arrives
        /// without field 2 simply leaves it empty.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _position_list = new System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"position_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> position_list
        {
          get { return _position_list; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    /// <summary>
    /// Groups a request made of three required ints with a reply listing Common.ItemInfo entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RemodelingChange")]
    public class RemodelingChange : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Only the nested Req and Ack carry data. This outer instance holds nothing but its own
      /// extension slot.
      /// </summary>
      public RemodelingChange() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private int _target_hero_uid;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it holds its default value. A
        /// target_hero_uid of 0 is therefore still sent as an explicit field 1 instead of being
        /// left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_hero_uid
        {
          get { return _target_hero_uid; }
          set { _target_hero_uid = value; }
        }
        /// <summary>
        /// Defaults to 0 on a new Req. With IsRequired set, an index that is never assigned goes
        /// out as an explicit 0, which the peer cannot tell apart from an intended index of 0.
        /// </summary>
        private int _target_index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_index
        {
          get { return _target_index; }
          set { _target_index = value; }
        }
        /// <summary>
        /// Field 3 follows target_index (2). The two indexes differ only by field number, so
        /// swapping the numbers would swap their meaning on the peer.
        /// </summary>
        private int _change_index;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"change_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int change_index
        {
          get { return _change_index; }
          set { _change_index = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// The reply's only payload is a repeated Common.ItemInfo list. When the field is absent,
      /// use_item stays empty rather than null.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        private readonly System.Collections.Generic.List<Common.ItemInfo> _use_item = new System.Collections.Generic.List<Common.ItemInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"use_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Common.ItemInfo> use_item
        {
          get { return _use_item; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    /// <summary>
    /// The request carries a single hero uid, like the first field of RemodelingChange.Req. The
    /// reply returns one required Common.ItemInfo instead of a list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"WakeChange")]
    public class WakeChange : global::ProtoBuf.IExtensible
    {
      public WakeChange() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        /// <summary>
        /// Same field number and name as target_hero_uid in RemodelingChange.Req. The two are still
        /// distinct contracts, because each class is mapped on its own.
        /// </summary>
        private int _target_hero_uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_hero_uid
        {
          get { return _target_hero_uid; }
          set { _target_hero_uid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// Reference-typed, so a freshly constructed Ack holds null here. Deserialization assigns a
        /// new Common.ItemInfo when it reads field 1.
        /// </summary>
        private Common.ItemInfo _change_info;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"change_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.ItemInfo change_info
        {
          get { return _change_info; }
          set { _change_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    /// <summary>
    /// The request sends one int uid. The reply returns a required Common.TeamInfo (field 1) plus
    /// an optional list of Common.PlayerskillInfo (field 2).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FriendShipFight")]
    public class FriendShipFight : global::ProtoBuf.IExtensible
    {
      public FriendShipFight() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private int _target_uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_uid
        {
          get { return _target_uid; }
          set { _target_uid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// Null on a new Ack. protobuf-net fills it from field 1's length-delimited bytes when it
        /// decodes a reply.
        /// </summary>
        private Common.TeamInfo _target_info;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.TeamInfo target_info
        {
          get { return _target_info; }
          set { _target_info = value; }
        }
        /// <summary>
        /// Unlike target_info, this list is not marked required. An Ack with no skills writes
        /// nothing for field 2, and the reader sees an empty list.
        /// </summary>
        private readonly System.Collections.Generic.List<Common.PlayerskillInfo> _target_skill_list = new System.Collections.Generic.List<Common.PlayerskillInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"target_skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Common.PlayerskillInfo> target_skill_list
        {
          get { return _target_skill_list; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    /// <summary>
    /// The request selects a category with a Define.HallOfFameType value. The reply returns a list
    /// of Common.HallOfFameInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"HallOfFame")]
    public class HallOfFame : global::ProtoBuf.IExtensible
    {
      public HallOfFame() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        /// <summary>
        /// The enum goes on the wire as its numeric value in varint form. Renumbering the members
        /// of Define.HallOfFameType therefore changes what the peer reads, even if the member names
        /// stay the same.
        /// </summary>
        private Define.HallOfFameType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Define.HallOfFameType type
        {
          get { return _type; }
          set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// Empty until a reply is decoded into it. Reusing the same Ack for a second decode would
        /// append the second reply's entries after the first.
        /// </summary>
        private readonly System.Collections.Generic.List<Common.HallOfFameInfo> _hall_of_fame_info = new System.Collections.Generic.List<Common.HallOfFameInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"hall_of_fame_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Common.HallOfFameInfo> hall_of_fame_info
        {
          get { return _hall_of_fame_info; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    [global::ProtoBuf.ProtoContract(Name=@"StaminaBattleInfo")]
    public partial class StaminaBattleInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Only an Ack is nested here. The request side of this operation defines no fields in these
      /// contracts.
      /// </summary>
      public StaminaBattleInfo() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// The reply describes the player's own standing (rank, start rank, win and loss counts,
        /// points), a list of BattleLog rows, and the opponent's name, level, points, rank, leader
        /// item, team and skills. These are numbered 1 through 13, and only the two lists are
        /// optional.
        /// </summary>
        public Ack() {}
        
        [global::ProtoBuf.ProtoContract(Name=@"BattleLog")]
        public partial class BattleLog : global::ProtoBuf.IExtensible
        {
          /// <summary>
          /// Each log row carries four required fields: a name string, a level, points and a win
          /// count, numbered 1 to 4 within BattleLog itself.
          /// </summary>
          public BattleLog() {}
          
          /// <summary>
          /// Strings are written as length-prefixed UTF-8 bytes under field 1.
          /// </summary>
          private string _nick_name;
          [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public string nick_name
          {
            get { return _nick_name; }
            set { _nick_name = value; }
          }
          private int _level;
          [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int level
          {
            get { return _level; }
            set { _level = value; }
          }
          /// <summary>
          /// Field numbers are scoped to their message. battle_point is 3 in BattleLog but 6 in the
          /// enclosing Ack, and the two never collide.
          /// </summary>
          private int _battle_point;
          [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int battle_point
          {
            get { return _battle_point; }
            set { _battle_point = value; }
          }
          private int _win_cnt;
          [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int win_cnt
          {
            get { return _win_cnt; }
            set { _win_cnt = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        /// <summary>
        /// BattleLog is nested inside Ack, so the element type is spelled with its full path. Field
        /// 1 repeats once per log row, in list order.
        /// </summary>
        private readonly System.Collections.Generic.List<noblesse.Packet.StaminaBattleInfo.Ack.BattleLog> _battle_log = new System.Collections.Generic.List<noblesse.Packet.StaminaBattleInfo.Ack.BattleLog>();
        [global::ProtoBuf.ProtoMember(1, Name=@"battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<noblesse.Packet.StaminaBattleInfo.Ack.BattleLog> battle_log
        {
          get { return _battle_log; }
        }
      
        /// <summary>
        /// my_rank and battle_start_rank are separate required ints. The reply carries both even
        /// when they are equal or 0.
        /// </summary>
        private int _my_rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"my_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int my_rank
        {
          get { return _my_rank; }
          set { _my_rank = value; }
        }
        private int _battle_start_rank;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"battle_start_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battle_start_rank
        {
          get { return _battle_start_rank; }
          set { _battle_start_rank = value; }
        }
        /// <summary>
        /// win_cnt is field 4 here and also field 4 in BattleLog, but the numbers are independent.
        /// lose_cnt (5) has no counterpart in BattleLog.
        /// </summary>
        private int _win_cnt;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int win_cnt
        {
          get { return _win_cnt; }
          set { _win_cnt = value; }
        }
        private int _lose_cnt;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"lose_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lose_cnt
        {
          get { return _lose_cnt; }
          set { _lose_cnt = value; }
        }
        private int _battle_point;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battle_point
        {
          get { return _battle_point; }
          set { _battle_point = value; }
        }
        /// <summary>
        /// From field 7 onward the fields describe the opponent. Field 7 is this string, and the
        /// numbers continue up to 13.
        /// </summary>
        private string _target_nick_name;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"target_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string target_nick_name
        {
          get { return _target_nick_name; }
          set { _target_nick_name = value; }
        }
        private int _target_level;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"target_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_level
        {
          get { return _target_level; }
          set { _target_level = value; }
        }
        private int _target_point;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"target_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_point
        {
          get { return _target_point; }
          set { _target_point = value; }
        }
        private int _target_rank;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"target_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_rank
        {
          get { return _target_rank; }
          set { _target_rank = value; }
        }
        /// <summary>
        /// Reuses Common.ItemInfo, the same type that the RemodelingChange and WakeChange replies
        /// carry, so a change to that shared type affects all of these messages.
        /// </summary>
        private Common.ItemInfo _target_leader_info;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"target_leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.ItemInfo target_leader_info
        {
          get { return _target_leader_info; }
          set { _target_leader_info = value; }
        }
        /// <summary>
        /// A Common.GuildBattleTeam, the same team type StaminaBattleReMatch.Ack holds in its
        /// _target_team field.
        /// </summary>
        private Common.GuildBattleTeam _target_team;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"target_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.GuildBattleTeam target_team
        {
          get { return _target_team; }
          set { _target_team = value; }
        }
        /// <summary>
        /// Field 13 is the only repeated field besides battle_log. Both lists stay empty, never
        /// null, when the reply leaves them out.
        /// </summary>
        private readonly System.Collections.Generic.List<Common.PlayerskillInfo> _target_skill_list = new System.Collections.Generic.List<Common.PlayerskillInfo>();
        [global::ProtoBuf.ProtoMember(13, Name=@"target_skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Common.PlayerskillInfo> target_skill_list
        {
          get { return _target_skill_list; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    [global::ProtoBuf.ProtoContract(Name=@"StaminaBattleReMatch")]
    public partial class StaminaBattleReMatch : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Holds a reply that repeats several StaminaBattleInfo.Ack names (my_rank,
      /// battle_start_rank, target_nick_name) under different field numbers.
      /// </summary>
      public StaminaBattleReMatch() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        private readonly System.Collections.Generic.List<Common.PlayerskillInfo> _target_skill_list = new System.Collections.Generic.List<Common.PlayerskillInfo>();
        /// <summary>
        /// my_rank is field 1 here but field 2 in StaminaBattleInfo.Ack, and battle_start_rank is 2
        /// here but 3 there. The two replies therefore cannot be read with each other's contract.
        /// </summary>
        private int _my_rank;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"my_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int my_rank
        {
          get { return _my_rank; }
          set { _my_rank = value; }
        }
        private int _battle_start_rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"battle_start_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battle_start_rank
        {
          get { return _battle_start_rank; }
          set { _battle_start_rank = value; }
        }
        /// <summary>
        /// target_nick_name is field 3 here but field 7 in StaminaBattleInfo.Ack.
        /// </summary>
        private string _target_nick_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"target_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string target_nick_name
        {
          get { return _target_nick_name; }
          set { _target_nick_name = value; }
        }
        private int _target_level;
        private int _target_point;
        private int _target_rank;
        private Common.ItemInfo _target_leader_info;
        private Common.GuildBattleTeam _target_team;
        private int _use_cash;
        private global::ProtoBuf.IExtension extensionObject;
      }
      
    }
    [global::ProtoBuf.ProtoContract(Name=@"StaminaBattleStart")]
    public partial class StaminaBattleStart : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Only a request is nested here. It holds a required step number and a required event quest
      /// action.
      /// </summary>
      public StaminaBattleStart() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        /// <summary>
        /// Same name and field number as target_step in FerociousBattlefieldStart.Req, but the two
        /// requests are separate contracts with different second fields.
        /// </summary>
        private int _target_step;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_step
        {
          get { return _target_step; }
          set { _target_step = value; }
        }
        /// <summary>
        /// Reference-typed, so a new Req holds null here until a Common.EventQuestAction is
        /// assigned to it.
        /// </summary>
        private Common.EventQuestAction _event_info;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info
        {
          get { return _event_info; }
          set { _event_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    [global::ProtoBuf.ProtoContract(Name=@"StaminaBattleEnd")]
    public partial class StaminaBattleEnd : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The request reports a single round_win count. The reply returns honor_point, cur_rank and
      /// battle_point as fields 1 to 3, the same numbering FerociousBattlefieldEnd.Ack uses for its
      /// first three fields.
      /// </summary>
      public StaminaBattleEnd() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        /// <summary>
        /// Required, so a round_win of 0 is still written explicitly rather than dropped as a
        /// default.
        /// </summary>
        private int _round_win;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"round_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int round_win
        {
          get { return _round_win; }
          set { _round_win = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// honor_point, cur_rank and battle_point are all required ints. A decoded Ack has each of
        /// them set, with 0 as the value when the sender wrote 0.
        /// </summary>
        private int _honor_point;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"honor_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int honor_point
        {
          get { return _honor_point; }
          set { _honor_point = value; }
        }
        private int _cur_rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cur_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cur_rank
        {
          get { return _cur_rank; }
          set { _cur_rank = value; }
        }
        private int _battle_point;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battle_point
        {
          get { return _battle_point; }
          set { _battle_point = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    /// <summary>
    /// The request carries a step number plus two TeamData blocks of the same shape, one for each
    /// side.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FerociousBattlefieldStart")]
    public class FerociousBattlefieldStart : global::ProtoBuf.IExtensible
    {
      public FerociousBattlefieldStart() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private int _target_step;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_step
        {
          get { return _target_step; }
          set { _target_step = value; }
        }
        /// <summary>
        /// attack_team and defense_team share the TeamData type and differ only by field number, 2
        /// versus 3. Swapping those numbers would swap the two sides on the peer.
        /// </summary>
        private noblesse.Packet.FerociousBattlefieldStart.Req.TeamData _attack_team;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attack_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public noblesse.Packet.FerociousBattlefieldStart.Req.TeamData attack_team
        {
          get { return _attack_team; }
          set { _attack_team = value; }
        }
        /// <summary>
        /// Null on a new Req until a TeamData is assigned. A non-null but empty TeamData is still
        /// written, as a zero-length entry.
        /// </summary>
        private noblesse.Packet.FerociousBattlefieldStart.Req.TeamData _defense_team;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"defense_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public noblesse.Packet.FerociousBattlefieldStart.Req.TeamData defense_team
        {
          get { return _defense_team; }
          set { _defense_team = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Nested inside Req, so its full path is FerociousBattlefieldStart.Req.TeamData. It holds
        /// one list of Common.MyTeamInfo and two int lists. All three are repeated and optional, so
        /// an instance with no items and no extension data encodes to no bytes of its own.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"TeamData")]
        public class TeamData : global::ProtoBuf.IExtensible
        {
          public TeamData() {}
          
          /// <summary>
          /// Field 1 repeats once per Common.MyTeamInfo, each written as a length-delimited entry.
          /// Like the other lists, it is created once and never null.
          /// </summary>
          private readonly System.Collections.Generic.List<Common.MyTeamInfo> _TeamInfo = new System.Collections.Generic.List<Common.MyTeamInfo>();
          [global::ProtoBuf.ProtoMember(1, Name=@"TeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public System.Collections.Generic.List<Common.MyTeamInfo> TeamInfo
          {
            get { return _TeamInfo; }
          }
        
          /// <summary>
          /// An unpacked int list under field 2. Each element is a separate varint entry, so a list
          /// such as 3, 5 costs two tag bytes plus two value bytes.
          /// </summary>
          private readonly System.Collections.Generic.List<int> _spare_team_info = new System.Collections.Generic.List<int>();
          [global::ProtoBuf.ProtoMember(2, Name=@"spare_team_info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public System.Collections.Generic.List<int> spare_team_info
          {
            get { return _spare_team_info; }
          }
        
          /// <summary>
          /// Same encoding as spare_team_info but under field 3. The reader tells the two int lists
          /// apart only by their field number.
          /// </summary>
          private readonly System.Collections.Generic.List<int> _denied_team_info = new System.Collections.Generic.List<int>();
          [global::ProtoBuf.ProtoMember(3, Name=@"denied_team_info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public System.Collections.Generic.List<int> denied_team_info
          {
            get { return _denied_team_info; }
          }
        
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
      }
      
    }
    /// <summary>
    /// The request reports both round_win and round_lose, whereas StaminaBattleEnd.Req carries only
    /// round_win.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FerociousBattlefieldEnd")]
    public class FerociousBattlefieldEnd : global::ProtoBuf.IExtensible
    {
      public FerociousBattlefieldEnd() {}
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private int _round_win;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"round_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int round_win
        {
          get { return _round_win; }
          set { _round_win = value; }
        }
        /// <summary>
        /// Required field 2. Because IsRequired is set, a round_lose of 0 is written explicitly,
        /// just like round_win.
        /// </summary>
        private int _round_lose;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"round_lose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int round_lose
        {
          get { return _round_lose; }
          set { _round_lose = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// Extends the StaminaBattleEnd.Ack layout (honor_point, cur_rank and battle_point as fields
      /// 1 to 3) with a fourth required int.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        private int _honor_point;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"honor_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int honor_point
        {
          get { return _honor_point; }
          set { _honor_point = value; }
        }
        private int _cur_rank;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cur_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cur_rank
        {
          get { return _cur_rank; }
          set { _cur_rank = value; }
        }
        private int _battle_point;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battle_point
        {
          get { return _battle_point; }
          set { _battle_point = value; }
        }
        /// <summary>
        /// Field 4 exists only in this reply. A StaminaBattleEnd.Ack contract reading these bytes
        /// would treat it as an unknown field and keep it in its extension object.
        /// </summary>
        private int _blason_point;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"blason_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blason_point
        {
          get { return _blason_point; }
          set { _blason_point = value; }
        }
        /// <summary>
        /// The same lazy extension slot as the other messages. Fields this contract does not
        /// declare are kept here while reading, so they are not silently lost when the Ack is
        /// written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
    
  }
  
}
