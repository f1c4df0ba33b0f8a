/*
 * Declares the protobuf-net message types for hero conversion and combination, the combination
 * list, guild battles, guild raid ranking and hero remodeling, all nested inside the partial
 * Packet class. Most operations are an outer class that groups a Req message to send and an Ack
 * message to read back; some have only an Ack, and one has neither in this file. Each ProtoMember
 * tag fixes the field number on the wire, so two sides can only exchange a message if they agree
 * on these numbers and types. Every class carries its own store for unknown fields, so data it
 * does not declare survives a read and a later write.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace noblesse
{
  public partial class Packet : global::ProtoBuf.IExtensible
  {
    public partial class ConvertHeroStone : global::ProtoBuf.IExtensible
    {
      public partial class Req : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Field 2 holds a nested message, written length-prefixed with key byte 0x12, which is (2
        /// &lt;&lt; 3) | 2 for the length-delimited wire type. IsRequired makes the serializer
        /// write it even when it holds a default value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info
        {
          get { return _event_info; }
          set { _event_info = value; }
        }
        /// <summary>
        /// Gives protobuf-net the per-instance store for fields this class does not declare. With
        /// createIfMissing false it can return null, so nothing is allocated for messages that
        /// carry no unknown data.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// Reply to the hero stone conversion, with four required fields numbered 1 to 4. Because
      /// every field is required, all four are written even when zero.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor while reading a
        /// message, so it has to stay public and take no arguments.
        /// </summary>
        public Ack() {}
        
        private int _delete_uid;
    
        /// <summary>
        /// Encoded as a plain varint after key byte 0x08: for example delete_uid = 5 becomes the
        /// two bytes 08 05. With TwosComplement a negative value such as -1 takes ten bytes,
        /// because it is sign-extended to 64 bits before varint encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"delete_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int delete_uid
        {
          get { return _delete_uid; }
          set { _delete_uid = value; }
        }
        /// <summary>
        /// Stays null on a freshly built Ack until it is set or filled by deserialization.
        /// </summary>
        private Common.ItemInfo _new_hero;
    
        /// <summary>
        /// Nested item message under field 2, so its content is written inside a length prefix
        /// rather than flattened into this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"new_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.ItemInfo new_hero
        {
          get { return _new_hero; }
          set { _new_hero = value; }
        }
        private ulong _use_money;
    
        /// <summary>
        /// An unsigned 64-bit value written as a varint under key 0x18. For example 300 is written
        /// as 18 AC 02: the low seven bits 0x2C get the continuation bit to make 0xAC, and the
        /// remaining 2 follows.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong use_money
        {
          get { return _use_money; }
          set { _use_money = value; }
        }
        private int _use_stone;
    
        /// <summary>
        /// Field 4, key byte 0x20; a value of 0 is still written as 20 00 because the field is
        /// required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"use_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int use_stone
        {
          get { return _use_stone; }
          set { _use_stone = value; }
        }
        /// <summary>
        /// Starts null and is only filled when a read meets field numbers this class does not know.
        /// Those bytes are then written back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
    }
  
    /// <summary>
    /// Groups the combination request and reply; the outer class declares no data fields of its
    /// own, only the unknown-field store.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CombinationHero")]
    public class CombinationHero : global::ProtoBuf.IExtensible
    {
      public CombinationHero() {}
      
      /// <summary>
      /// Request carrying an index plus six slot ids under field numbers 1 to 7. All seven are
      /// required, so an empty slot left at 0 is still sent as its key followed by 00.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private int _index;
    
        /// <summary>
        /// Field 1; the same number is used for index inside CombinationList.Ack.CombiInfo, but the
        /// two messages are separate types and are numbered independently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
          get { return _index; }
          set { _index = value; }
        }
        private int _slot1_uid;
    
        /// <summary>
        /// Slots 1 to 6 map to field numbers 2 to 7, one higher than the slot number, so adding or
        /// reordering slots means renumbering with care on both sides.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot1_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot1_uid
        {
          get { return _slot1_uid; }
          set { _slot1_uid = value; }
        }
        private int _slot2_uid;
    
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"slot2_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot2_uid
        {
          get { return _slot2_uid; }
          set { _slot2_uid = value; }
        }
        private int _slot3_uid;
    
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"slot3_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot3_uid
        {
          get { return _slot3_uid; }
          set { _slot3_uid = value; }
        }
        private int _slot4_uid;
    
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"slot4_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot4_uid
        {
          get { return _slot4_uid; }
          set { _slot4_uid = value; }
        }
        private int _slot5_uid;
    
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"slot5_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot5_uid
        {
          get { return _slot5_uid; }
          set { _slot5_uid = value; }
        }
        private int _slot6_uid;
    
        /// <summary>
        /// Last slot, field 7, key byte 0x38, which is (7 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"slot6_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot6_uid
        {
          get { return _slot6_uid; }
          set { _slot6_uid = value; }
        }
        /// <summary>
        /// Kept separate from the unknown-field stores of the outer and sibling classes; every
        /// nested message keeps its own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// Reply listing the items used by the combination.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// Readonly and created up front, so the list is never null and callers add to or clear it
        /// rather than replace it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.ItemInfo> _use_item = new global::System.Collections.Generic.List<Common.ItemInfo>();
        /// <summary>
        /// A repeated field with no IsRequired: each element is written as its own length-prefixed
        /// entry under field 1, and an empty list writes nothing. Reading into an instance that
        /// already holds items appends to them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"use_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.ItemInfo> use_item
        {
          get { return _use_item; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// The unknown-field store for the grouping class itself, used only if a CombinationHero
      /// instance is serialized directly.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Has only a reply type, so this operation sends no request message of its own.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CombinationList")]
    public class CombinationList : global::ProtoBuf.IExtensible
    {
      public CombinationList() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// Holds CombiInfo entries, the message type declared just below inside this same Ack.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Packet.CombinationList.Ack.CombiInfo> _combi_list = new global::System.Collections.Generic.List<Packet.CombinationList.Ack.CombiInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"combi_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Packet.CombinationList.Ack.CombiInfo> combi_list
        {
          // Getter only, like the other list fields in this file: deserialization fills this
          // existing list in place.
          get { return _combi_list; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
        /// <summary>
        /// Declared inside Ack, so code elsewhere refers to it as
        /// Packet.CombinationList.Ack.CombiInfo.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"CombiInfo")]
        public class CombiInfo : global::ProtoBuf.IExtensible
        {
          public CombiInfo() {}
          
          private int _index;
    
          /// <summary>
          /// Field 1 of each list entry, key 0x08; every entry written inside the combi_list length
          /// prefix carries its own copy of this key.
          /// </summary>
          [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int index
          {
            get { return _index; }
            set { _index = value; }
          }
          private int _remain_time;
    
          /// <summary>
          /// Signed int under field 2; its unit is not fixed by this message, so readers must agree
          /// on it separately.
          /// </summary>
          [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int remain_time
          {
            get { return _remain_time; }
            set { _remain_time = value; }
          }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply carrying two records of the same type, told apart on the wire only by field numbers 1
    /// and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildBattleInfo")]
    public class GuildBattleInfo : global::ProtoBuf.IExtensible
    {
      public GuildBattleInfo() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        private Common.GuildBattleRecord _user_guild_info;
    
        /// <summary>
        /// Field 1; swapping the numbers of this field and target_guild_info would silently
        /// exchange the two guilds when reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.GuildBattleRecord user_guild_info
        {
          get { return _user_guild_info; }
          set { _user_guild_info = value; }
        }
        private Common.GuildBattleRecord _target_guild_info;
    
        /// <summary>
        /// Nested record under field 2, written length-prefixed like user_guild_info.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.GuildBattleRecord target_guild_info
        {
          get { return _target_guild_info; }
          set { _target_guild_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply with two member lists, one per side, as repeated fields 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildBattleEnter")]
    public class GuildBattleEnter : global::ProtoBuf.IExtensible
    {
      public GuildBattleEnter() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// Created up front and never null, even when the reply carries no members for this side.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.GuildBattleMember> _user_guild_member_info = new global::System.Collections.Generic.List<Common.GuildBattleMember>();
        [global::ProtoBuf.ProtoMember(1, Name=@"user_guild_member_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.GuildBattleMember> user_guild_member_info
        {
          get { return _user_guild_member_info; }
        }
      
        /// <summary>
        /// Repeated field 2; if it arrives with no elements, the list simply stays empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.GuildBattleMember> _target_guild_member_info = new global::System.Collections.Generic.List<Common.GuildBattleMember>();
        [global::ProtoBuf.ProtoMember(2, Name=@"target_guild_member_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.GuildBattleMember> target_guild_member_info
        {
          get { return _target_guild_member_info; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request names one target by id, and the reply carries that target's team and skill list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildBattleMemberCombatInfo")]
    public class GuildBattleMemberCombatInfo : global::ProtoBuf.IExtensible
    {
      public GuildBattleMemberCombatInfo() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private int _target_uid;
    
        /// <summary>
        /// The only request field, sent even when 0 because it is required.
        /// </summary>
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
        /// A single nested message despite the plural-sounding name, not a repeated field, so it
        /// holds one GuildBattleTeam.
        /// </summary>
        private Common.GuildBattleTeam _target_team_list;
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.GuildBattleTeam target_team_list
        {
          get { return _target_team_list; }
          set { _target_team_list = value; }
        }
        /// <summary>
        /// Repeated field 2; its entries follow the team record on the wire in field-number order
        /// when this class writes them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.PlayerskillInfo> _target_skill_list = new global::System.Collections.Generic.List<Common.PlayerskillInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"target_skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.PlayerskillInfo> target_skill_list
        {
          get { return _target_skill_list; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Starts a fight against one position in a target guild; the reply reports that position's
    /// state and a point total.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildBattleMemberCombatStart")]
    public class GuildBattleMemberCombatStart : global::ProtoBuf.IExtensible
    {
      public GuildBattleMemberCombatStart() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private int _target_guild_uid;
    
        /// <summary>
        /// Field 1 of the request; the same name appears again in GuildBattleMemberCombatEnd.Req,
        /// but there it sits under field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_guild_uid
        {
          get { return _target_guild_uid; }
          set { _target_guild_uid = value; }
        }
        private int _target_pos;
    
        /// <summary>
        /// Sent here as field 2 and echoed back in the Ack as field 1, so the two numbers differ
        /// for the same name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_pos
        {
          get { return _target_pos; }
          set { _target_pos = value; }
        }
        private Common.EventQuestAction _event_info;
    
        /// <summary>
        /// Field 3, a nested message, key byte 0x1A for the length-delimited wire type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info
        {
          get { return _event_info; }
          set { _event_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// Reply with three required ints under fields 1 to 3.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        private int _target_pos;
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"target_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_pos
        {
          get { return _target_pos; }
          set { _target_pos = value; }
        }
        private int _target_hp;
    
        /// <summary>
        /// Written as a signed varint; a negative value would take ten bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_hp
        {
          get { return _target_hp; }
          set { _target_hp = value; }
        }
        private int _daily_point;
    
        /// <summary>
        /// Field 3 here, while the same name sits under field 2 in GuildBattleMemberCombatEnd.Ack.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"daily_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int daily_point
        {
          get { return _daily_point; }
          set { _daily_point = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply-only ranking holding a repeated list of guild entries under field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildBattleRank")]
    public class GuildBattleRank : global::ProtoBuf.IExtensible
    {
      public GuildBattleRank() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// Never null; an empty ranking arrives as an empty list rather than a missing one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.RaidGuildInfo> _guild_list = new global::System.Collections.Generic.List<Common.RaidGuildInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.RaidGuildInfo> guild_list
        {
          get { return _guild_list; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Ends a guild battle fight; the request and the reply both carry the same bool under field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildBattleMemberCombatEnd")]
    public class GuildBattleMemberCombatEnd : global::ProtoBuf.IExtensible
    {
      public GuildBattleMemberCombatEnd() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private bool _combat_end_flag;
    
        /// <summary>
        /// Bools use DataFormat.Default and are written as a varint 0 or 1 after key 0x08, so true
        /// is 08 01. false is still written as 08 00 because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"combat_end_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool combat_end_flag
        {
          get { return _combat_end_flag; }
          set { _combat_end_flag = value; }
        }
        private int _target_guild_uid;
    
        /// <summary>
        /// Fields 2 and 3 repeat the target fields of GuildBattleMemberCombatStart.Req in a
        /// different numbering, one higher than there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_guild_uid
        {
          get { return _target_guild_uid; }
          set { _target_guild_uid = value; }
        }
        private int _target_pos;
    
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"target_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int target_pos
        {
          get { return _target_pos; }
          set { _target_pos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        private bool _combat_end_flag;
    
        /// <summary>
        /// Written back as the same bool field 1 the request used.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"combat_end_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool combat_end_flag
        {
          get { return _combat_end_flag; }
          set { _combat_end_flag = value; }
        }
        private int _daily_point;
    
        /// <summary>
        /// Field 2 here, key byte 0x10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"daily_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int daily_point
        {
          get { return _daily_point; }
          set { _daily_point = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request names one guild by id; the reply returns a repeated list of combat log entries.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildBattleDailyLog")]
    public class GuildBattleDailyLog : global::ProtoBuf.IExtensible
    {
      public GuildBattleDailyLog() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private int _guild_uid;
    
        /// <summary>
        /// Required signed int under field 1; 0 is written as 08 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guild_uid
        {
          get { return _guild_uid; }
          set { _guild_uid = value; }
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
        /// Entries are Common.GuildBattleCombatLog, a different type from the Common.GuildBattleLog
        /// used by the next operation.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.GuildBattleCombatLog> _battle_log = new global::System.Collections.Generic.List<Common.GuildBattleCombatLog>();
        [global::ProtoBuf.ProtoMember(1, Name=@"battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.GuildBattleCombatLog> battle_log
        {
          get { return _battle_log; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply-only operation whose outer class name matches the element type Common.GuildBattleLog.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildBattleLog")]
    public class GuildBattleLog : global::ProtoBuf.IExtensible
    {
      public GuildBattleLog() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// The Common qualifier matters: inside this class an unqualified GuildBattleLog would
        /// resolve to Packet.GuildBattleLog, the enclosing class itself.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.GuildBattleLog> _battle_log = new global::System.Collections.Generic.List<Common.GuildBattleLog>();
        [global::ProtoBuf.ProtoMember(1, Name=@"battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.GuildBattleLog> battle_log
        {
          get { return _battle_log; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply with a repeated member list plus a separate single entry of the same type.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GuildRaidDamageRank")]
    public class GuildRaidDamageRank : global::ProtoBuf.IExtensible
    {
      public GuildRaidDamageRank() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        public Ack() {}
        
        /// <summary>
        /// Repeated field 1; entries are kept in the order they were read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.RaidMemberInfo> _raid_member_list = new global::System.Collections.Generic.List<Common.RaidMemberInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"raid_member_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.RaidMemberInfo> raid_member_list
        {
          get { return _raid_member_list; }
        }
      
        private Common.RaidMemberInfo _my_raid_info;
    
        /// <summary>
        /// Required single message under field 2, kept apart from raid_member_list, so it travels
        /// even if the list is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"my_raid_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.RaidMemberInfo my_raid_info
        {
          get { return _my_raid_info; }
          set { _my_raid_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request names a lab index and two slot ids plus event data; the reply echoes the lab index
    /// and reports what was consumed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"HeroRemodeling")]
    public class HeroRemodeling : global::ProtoBuf.IExtensible
    {
      public HeroRemodeling() {}
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        public Req() {}
        
        private int _lab_index;
    
        /// <summary>
        /// Field 1 in both Req and Ack, so a reply can be matched to the lab it concerns.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lab_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lab_index
        {
          get { return _lab_index; }
          set { _lab_index = value; }
        }
        private int _slot_uid_1;
    
        /// <summary>
        /// Slot fields here are named slot_uid_1 and slot_uid_2, unlike slot1_uid and the like in
        /// CombinationHero.Req, and sit under fields 2 and 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot_uid_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot_uid_1
        {
          get { return _slot_uid_1; }
          set { _slot_uid_1 = value; }
        }
        private int _slot_uid_2;
    
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"slot_uid_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot_uid_2
        {
          get { return _slot_uid_2; }
          set { _slot_uid_2 = value; }
        }
        private Common.EventQuestAction _event_info;
    
        /// <summary>
        /// Field 4, a length-prefixed nested message, key 0x22.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info
        {
          get { return _event_info; }
          set { _event_info = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Reply with one required id under field 2 and a repeated item list under field 3.
        /// </summary>
        public Ack() {}
        
        private int _lab_index;
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lab_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lab_index
        {
          get { return _lab_index; }
          set { _lab_index = value; }
        }
        private int _use_hero_uid;
    
        /// <summary>
        /// Signed int under field 2, written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"use_hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int use_hero_uid
        {
          get { return _use_hero_uid; }
          set { _use_hero_uid = value; }
        }
        /// <summary>
        /// Readonly list that is never null and is filled in place on read; with no items, field 3
        /// does not appear on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.ItemInfo> _use_item = new global::System.Collections.Generic.List<Common.ItemInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"use_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.ItemInfo> use_item
        {
          get { return _use_item; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"SaveGuildBattlePosition")]
    public partial class SaveGuildBattlePosition : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Needed so protobuf-net can create the object while reading; in this part of the class only
      /// the unknown-field store is declared.
      /// </summary>
      public SaveGuildBattlePosition() {}
    
      /// <summary>
      /// Keeps any fields this part of the class does not declare, so they are written back out
      /// unchanged.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
}
