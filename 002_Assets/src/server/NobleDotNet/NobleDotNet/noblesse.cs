/*
 * Defines protobuf-net message contracts for a request/acknowledge protocol, nested under Packet.
 * Each outer class groups the messages of one exchange: a Req class for the sending side and an
 * Ack class for the reply, or an Ack only. Every class implements IExtensible and keeps its own
 * extension slot, so fields the class does not declare survive a decode-then-encode round trip.
 * Scalar members are plain get/set pairs over private fields. Repeated members are read-only lists
 * created with the object, and the serializer fills them in place. The integer in each ProtoMember
 * attribute is the wire tag, so changing a tag breaks compatibility with peers built from the old
 * numbering.
 */
namespace noblesse {
  public partial class Packet : global::ProtoBuf.IExtensible {
    public partial class GetInventory : global::ProtoBuf.IExtensible {
      
      public partial class Ack : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The public parameterless constructor lets the serializer create an empty Ack before it
        /// assigns the decoded members.
        /// </summary>
        public Ack() {}

        /// <summary>
        /// Because this field is required, it is written even when it is 0. Its key byte is (1
        /// &lt;&lt; 3) | 0 = 8, followed by the value as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int inven_type {
          get { return _inven_type; }
          set { _inven_type = value; }
        }

        /// <summary>
        /// The list is created once and never replaced. On decode, protobuf-net appends items to
        /// this existing list, so decoding into a reused instance adds to whatever the list already
        /// held.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> _item_list = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
        /// <summary>
        /// Each ItemInfo is written as its own length-delimited entry under key (2 &lt;&lt; 3) | 2
        /// = 18. An empty list writes nothing, and it decodes as an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> item_list {
          // The property has no setter, so callers fill or clear the returned list instead of
          // assigning a new one.
          get { return _item_list; }
        }
  
        /// <summary>
        /// Routes through Extensible so that unknown tags read from the wire are kept in the
        /// extension slot and written out again on re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"DataHero")]
    public partial class DataHero : global::ProtoBuf.IExtensible {
      /// <summary>
      /// The outer class declares no data members of its own. It only scopes the nested Ack
      /// contract and carries an extension slot.
      /// </summary>
      public DataHero() {}
      /// <summary>
      /// Starts null; Extensible.GetExtensionObject creates and stores an extension here through
      /// the ref argument on first use when createIfMissing is true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// When createIfMissing is false and nothing has been stored, the call leaves the slot
      /// untouched.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        public Ack() {}
        
        /// <summary>
        /// Holds every HeroInfo entry of the reply, in wire order. The list is appended to on
        /// decode and never reassigned.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.HeroInfo> _hero_list = new global::System.Collections.Generic.List<global::noblesse.Common.HeroInfo>();
        /// <summary>
        /// Tag 1 is the only declared member of this Ack, so the encoded reply is just a sequence
        /// of key-18-free entries under key (1 &lt;&lt; 3) | 2 = 10, one per hero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"hero_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.HeroInfo> hero_list {
          get { return _hero_list; }
        }
  
        /// <summary>
        /// This slot is separate from the outer DataHero one; nested and outer classes each keep
        /// their own unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"DataBloodstone")]
    public partial class DataBloodstone : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Like DataHero, this class scopes an Ack and holds only an extension slot.
      /// </summary>
      public DataBloodstone() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        public Ack() {}
        
        /// <summary>
        /// Tag 1 carries item_list. Both lists in this Ack hold ItemInfo, so only the tag number
        /// tells a decoder which list an entry belongs to.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> _item_list = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> item_list {
          get { return _item_list; }
        }

        /// <summary>
        /// Tag 2 carries pick_list. Swapping the tag numbers of these two members would silently
        /// move entries between the lists on peers using the other numbering.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> _pick_list = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"pick_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> pick_list {
          get { return _pick_list; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"DataSoulweapon")]
    public partial class DataSoulweapon : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Mirrors DataBloodstone in shape: an outer scope whose Ack carries two ItemInfo lists.
      /// </summary>
      public DataSoulweapon() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        public Ack() {}
        
        /// <summary>
        /// Entries under key 10 (tag 1, length-delimited) land in item_list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> _item_list = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> item_list {
          get { return _item_list; }
        }

        /// <summary>
        /// Entries under key 18 (tag 2, length-delimited) land in pick_list. Interleaved entries
        /// are sorted into the two lists by tag alone.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> _pick_list = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"pick_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> pick_list {
          get { return _pick_list; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"DataPlayerskill")]
    public partial class DataPlayerskill : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Scopes the Ack that carries PlayerskillInfo entries.
      /// </summary>
      public DataPlayerskill() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        public Ack() {}
        
        /// <summary>
        /// Appended to on decode like the other repeated members, and encoded as one
        /// length-delimited entry per PlayerskillInfo under tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.PlayerskillInfo> _list = new global::System.Collections.Generic.List<global::noblesse.Common.PlayerskillInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.PlayerskillInfo> list {
          get { return _list; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"GetTeamList")]
    public partial class GetTeamList : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Scopes a reply that carries three independent lists, each under its own tag.
      /// </summary>
      public GetTeamList() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        public Ack() {}
        
        /// <summary>
        /// Wire name and member name are both TeamInfo. Each MyTeamInfo is written under key 10.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.MyTeamInfo> _TeamInfo = new global::System.Collections.Generic.List<global::noblesse.Common.MyTeamInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"TeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.MyTeamInfo> TeamInfo {
          get { return _TeamInfo; }
        }

        /// <summary>
        /// Shares the UniqueTeamInfo element type with denied_team_info, so the tag (2, key 18) is
        /// what separates spare entries from denied ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.UniqueTeamInfo> _spare_team_info = new global::System.Collections.Generic.List<global::noblesse.Common.UniqueTeamInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"spare_team_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.UniqueTeamInfo> spare_team_info {
          get { return _spare_team_info; }
        }

        /// <summary>
        /// Tag 3, key (3 &lt;&lt; 3) | 2 = 26. Any list may be empty independently of the others.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.UniqueTeamInfo> _denied_team_info = new global::System.Collections.Generic.List<global::noblesse.Common.UniqueTeamInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"denied_team_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.UniqueTeamInfo> denied_team_info {
          get { return _denied_team_info; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"TeamSetting")]
    public partial class TeamSetting : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Groups a Req and an Ack that share most member names but not every tag number.
      /// </summary>
      public TeamSetting() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        public Req() {}
        
        /// <summary>
        /// The enum is encoded as the varint of its underlying integer value. A decoded number with
        /// no matching enum member can still reach this field.
        /// </summary>
        private global::noblesse.Define.TeamSettingType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::noblesse.Define.TeamSettingType type {
          get { return _type; }
          set { _type = value; }
        }

        /// <summary>
        /// Required, so 0 is written explicitly. TwosComplement encodes a negative value such as -1
        /// as a sign-extended 64-bit varint of 10 bytes.
        /// </summary>
        private int _team_idx;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int team_idx {
          get { return _team_idx; }
          set { _team_idx = value; }
        }

        /// <summary>
        /// Optional with DefaultValue 0: protobuf-net skips the field when it equals 0, and a
        /// missing field decodes as 0. A receiver therefore cannot tell "sent as 0" from "not
        /// sent".
        /// </summary>
        private int _target_slot = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int target_slot {
          get { return _target_slot; }
          set { _target_slot = value; }
        }

        /// <summary>
        /// Same omit-when-0 rule as target_slot. For example, move_slot = 3 is written as key 32
        /// followed by byte 3, while move_slot = 0 adds no bytes.
        /// </summary>
        private int _move_slot = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"move_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int move_slot {
          get { return _move_slot; }
          set { _move_slot = value; }
        }

        /// <summary>
        /// Optional under tag 5, key 40. A value of 0 is never put on the wire.
        /// </summary>
        private int _hero_uid = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hero_uid {
          get { return _hero_uid; }
          set { _hero_uid = value; }
        }

        /// <summary>
        /// Tag 6 in Req. Optional and omitted at 0 like the other slot and index members.
        /// </summary>
        private int _team_power = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"team_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int team_power {
          get { return _team_power; }
          set { _team_power = value; }
        }

        /// <summary>
        /// Tag 7 in Req, key (7 &lt;&lt; 3) | 0 = 56.
        /// </summary>
        private int _target_team_idx = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"target_team_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int target_team_idx {
          get { return _target_team_idx; }
          set { _target_team_idx = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The reply repeats the request's fields, minus team_power.
        /// </summary>
        public Ack() {}
        
        /// <summary>
        /// Same tag and enum encoding as Req.type, so a Req value copied here keeps its meaning on
        /// the wire.
        /// </summary>
        private global::noblesse.Define.TeamSettingType _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::noblesse.Define.TeamSettingType type {
          get { return _type; }
          set { _type = value; }
        }

        /// <summary>
        /// Required, so it is always written, as in Req.
        /// </summary>
        private int _team_idx;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int team_idx {
          get { return _team_idx; }
          set { _team_idx = value; }
        }

        /// <summary>
        /// Tags 3 to 5 match Req, each optional with default 0.
        /// </summary>
        private int _target_slot = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int target_slot {
          get { return _target_slot; }
          set { _target_slot = value; }
        }

        /// <summary>
        /// Omitted when 0, decoded as 0 when absent.
        /// </summary>
        private int _move_slot = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"move_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int move_slot {
          get { return _move_slot; }
          set { _move_slot = value; }
        }

        /// <summary>
        /// Omitted when 0, decoded as 0 when absent.
        /// </summary>
        private int _hero_uid = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hero_uid {
          get { return _hero_uid; }
          set { _hero_uid = value; }
        }

        /// <summary>
        /// In this Ack, tag 6 carries target_team_idx, while in Req tag 6 is team_power and
        /// target_team_idx is tag 7. The same number means different fields in the two classes.
        /// </summary>
        private int _target_team_idx = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"target_team_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int target_team_idx {
          get { return _target_team_idx; }
          set { _target_team_idx = value; }
        }
  
        /// <summary>
        /// The Ack has its own extension slot, separate from Req's.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"ClearStageList")]
    public partial class ClearStageList : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Groups a stage-list request and its reply. The reply repeats the request keys, then adds
      /// the data.
      /// </summary>
      public ClearStageList() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        public Req() {}
        
        /// <summary>
        /// Required, so stage_type = 0 still costs two bytes: key 8 and value 0.
        /// </summary>
        private int _stage_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stage_type {
          get { return _stage_type; }
          set { _stage_type = value; }
        }

        /// <summary>
        /// Optional with default 0, so act = 0 is not sent and decodes as 0.
        /// </summary>
        private int _act = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"act", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int act {
          get { return _act; }
          set { _act = value; }
        }
  
        /// <summary>
        /// Unknown tags sent with the request are held here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        public Ack() {}
        
        /// <summary>
        /// Same tag 1 and required rule as Req.stage_type.
        /// </summary>
        private int _stage_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stage_type {
          get { return _stage_type; }
          set { _stage_type = value; }
        }

        /// <summary>
        /// Mirrors Req.act: omitted when 0.
        /// </summary>
        private int _act = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"act", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int act {
          get { return _act; }
          set { _act = value; }
        }

        /// <summary>
        /// One length-delimited StageInfo entry per element under tag 3, key 26, appended on
        /// decode.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.StageInfo> _stage_list = new global::System.Collections.Generic.List<global::noblesse.Common.StageInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"stage_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.StageInfo> stage_list {
          get { return _stage_list; }
        }

        /// <summary>
        /// Optional under tag 4. A total of 0 is not written.
        /// </summary>
        private int _total_star = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"total_star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_star {
          get { return _total_star; }
          set { _total_star = value; }
        }

        /// <summary>
        /// The int list is not marked packed, so each element gets its own key 40 and varint value.
        /// For example, [3, 5] encodes as bytes 40 3 40 5.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _star_reward_list = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"star_reward_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> star_reward_list {
          get { return _star_reward_list; }
        }
  
        /// <summary>
        /// Unknown tags in the reply survive here across a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"StartStoryStage")]
    public partial class StartStoryStage : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Groups a stage-start request and reply. Every scalar in both classes is required, so each
      /// is written even when 0 or false.
      /// </summary>
      public StartStoryStage() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        public Req() {}
        
        /// <summary>
        /// Required, key 8.
        /// </summary>
        private int _stage_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stage_id {
          get { return _stage_id; }
          set { _stage_id = value; }
        }

        /// <summary>
        /// Required, key 16. Written even when 0.
        /// </summary>
        private int _buff_gold;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buff_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buff_gold {
          get { return _buff_gold; }
          set { _buff_gold = value; }
        }
  
        /// <summary>
        /// Holds unknown tags received with the request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        public Ack() {}
        
        /// <summary>
        /// Same tag 1 as Req.stage_id.
        /// </summary>
        private int _stage_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stage_id {
          get { return _stage_id; }
          set { _stage_id = value; }
        }

        /// <summary>
        /// Required, so a 0 is sent explicitly.
        /// </summary>
        private int _total_energy;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"total_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_energy {
          get { return _total_energy; }
          set { _total_energy = value; }
        }

        /// <summary>
        /// Required, key 24. A negative value would take 10 bytes, as with any TwosComplement int.
        /// </summary>
        private int _remain_time;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remain_time {
          get { return _remain_time; }
          set { _remain_time = value; }
        }

        /// <summary>
        /// Non-packed repeated int under tag 4: each entry is key 32 followed by its varint.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _box_list = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"box_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> box_list {
          get { return _box_list; }
        }

        /// <summary>
        /// A bool is a varint 0 or 1 under key (5 &lt;&lt; 3) | 0 = 40. Because it is required,
        /// false is still written as 40 0.
        /// </summary>
        private bool _use_energy_flag;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"use_energy_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool use_energy_flag {
          get { return _use_energy_flag; }
          set { _use_energy_flag = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"EndStoryStage")]
    public partial class EndStoryStage : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Groups a stage-end request and its reply. The reply mixes required and optional scalars
      /// with two repeated lists.
      /// </summary>
      public EndStoryStage() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        public Req() {}
        
        /// <summary>
        /// Required, key 8.
        /// </summary>
        private int _stage_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stage_id {
          get { return _stage_id; }
          set { _stage_id = value; }
        }

        /// <summary>
        /// Required, key 16, written even when 0.
        /// </summary>
        private int _team_index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int team_index {
          get { return _team_index; }
          set { _team_index = value; }
        }

        /// <summary>
        /// Required, key 24.
        /// </summary>
        private int _star_cnt;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"star_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int star_cnt {
          get { return _star_cnt; }
          set { _star_cnt = value; }
        }

        /// <summary>
        /// A nested message, encoded length-delimited under key (4 &lt;&lt; 3) | 2 = 34. Unlike the
        /// int members, the value is a reference and starts null.
        /// </summary>
        private global::noblesse.Common.EventQuestAction _event_info;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::noblesse.Common.EventQuestAction event_info {
          get { return _event_info; }
          set { _event_info = value; }
        }
  
        /// <summary>
        /// Holds unknown tags received with the request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        public Ack() {}
        
        /// <summary>
        /// Required, key 8.
        /// </summary>
        private int _stage_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stage_id {
          get { return _stage_id; }
          set { _stage_id = value; }
        }

        /// <summary>
        /// Required, key 16.
        /// </summary>
        private int _act_level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"act_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int act_level {
          get { return _act_level; }
          set { _act_level = value; }
        }

        /// <summary>
        /// Required, key 24.
        /// </summary>
        private int _act_exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"act_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int act_exp {
          get { return _act_exp; }
          set { _act_exp = value; }
        }

        /// <summary>
        /// One length-delimited HeroExpInfo entry per element under tag 4, key 34, appended on
        /// decode.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.HeroExpInfo> _hero_exp_list = new global::System.Collections.Generic.List<global::noblesse.Common.HeroExpInfo>();
        [global::ProtoBuf.ProtoMember(4, Name=@"hero_exp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.HeroExpInfo> hero_exp_list {
          get { return _hero_exp_list; }
        }

        /// <summary>
        /// The only optional scalar in this Ack: omitted at 0, decoded as 0 when absent.
        /// </summary>
        private int _total_energy = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_energy {
          get { return _total_energy; }
          set { _total_energy = value; }
        }

        /// <summary>
        /// ItemInfo entries under tag 6, key 50. May be empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> _reward_list = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
        [global::ProtoBuf.ProtoMember(6, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> reward_list {
          get { return _reward_list; }
        }

        /// <summary>
        /// Required, so it is written even when 0; key 56.
        /// </summary>
        private int _secret_dungeon_id;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"secret_dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int secret_dungeon_id {
          get { return _secret_dungeon_id; }
          set { _secret_dungeon_id = value; }
        }

        /// <summary>
        /// Required, key (8 &lt;&lt; 3) | 0 = 64.
        /// </summary>
        private int _total_act_exp;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"total_act_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_act_exp {
          get { return _total_act_exp; }
          set { _total_act_exp = value; }
        }

        /// <summary>
        /// Required, key 72.
        /// </summary>
        private int _total_hero_exp;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"total_hero_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_hero_exp {
          get { return _total_hero_exp; }
          set { _total_hero_exp = value; }
        }
  
        /// <summary>
        /// Holds unknown tags received with the reply.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"ItemLock")]
    public partial class ItemLock : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Groups an item-lock request and its reply, which carry the same three required members
      /// under the same tags.
      /// </summary>
      public ItemLock() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        public Req() {}
        
        /// <summary>
        /// Required, key 8.
        /// </summary>
        private int _inven_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int inven_type {
          get { return _inven_type; }
          set { _inven_type = value; }
        }

        /// <summary>
        /// Required, key 16. The same tag is used in Ack, so the value can be echoed directly.
        /// </summary>
        private int _item_uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_uid {
          get { return _item_uid; }
          set { _item_uid = value; }
        }

        /// <summary>
        /// Required bool: false is sent as 24 0 and true as 24 1.
        /// </summary>
        private bool _is_lock;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_lock {
          get { return _is_lock; }
          set { _is_lock = value; }
        }
  
        /// <summary>
        /// Holds unknown tags received with the request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        public Ack() {}
        
        /// <summary>
        /// The reply fields match Req tag for tag (1, 2, 3), so a Req's values copied here keep the
        /// same wire layout.
        /// </summary>
        private int _inven_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int inven_type {
          get { return _inven_type; }
          set { _inven_type = value; }
        }

        /// <summary>
        /// Required, key 16.
        /// </summary>
        private int _item_uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_uid {
          get { return _item_uid; }
          set { _item_uid = value; }
        }

        /// <summary>
        /// Required bool, key 24.
        /// </summary>
        private bool _is_lock;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_lock {
          get { return _is_lock; }
          set { _is_lock = value; }
        }
  
        /// <summary>
        /// Holds unknown tags received with the reply.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"DeleteTeamAll")]
    public partial class DeleteTeamAll : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Declares no members or nested classes. An instance encodes to zero bytes unless its
      /// extension slot holds preserved unknown fields.
      /// </summary>
      public DeleteTeamAll() {}
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}
