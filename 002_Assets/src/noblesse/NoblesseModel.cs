/*
 * Defines the protobuf-net message contracts nested inside the partial Packet class, covering
 * guild news, attendance, guild listing and management, coupons, tutorial level, hero skill
 * enchant, last-login lookup, story rewards and account linking. Most operations are an outer
 * class holding a Req and/or Ack contract, and each contract keeps its data in private backing
 * fields exposed through properties tagged with ProtoMember numbers, which the serializer reads
 * and writes. Repeated fields are read-only lists created with the object, so they are never null.
 * Each nested contract also carries its own extension slot for fields it does not declare. No
 * logic runs here, and instances share no state.
 */
namespace noblesse {
  public partial class Packet : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoContract(Name=@"GuildNewsList")]
    public partial class GuildNewsList : global::ProtoBuf.IExtensible {
      /// <summary>
      /// The outer contract declares no data fields, but this slot still lets a GuildNewsList
      /// instance hold any unknown tags it is given if it is ever serialized directly.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      /// <summary>
      /// Explicit IExtensible implementation that protobuf-net calls while reading and writing.
      /// Extensible.GetExtensionObject creates the backing store in extensionObject only when
      /// createIfMissing is true. Otherwise it returns whatever is already there, possibly null.
      /// Unknown fields kept here are written back out, so a message can pass through this class
      /// without losing data.
      /// </summary>
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Per-instance store for unrecognised tags read into this Ack. It starts null and is
        /// created on demand by GetExtensionObject.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and created up front, so news_list is never null and cannot be swapped for
        /// another list. The deserializer appends decoded NewsInfo items to this same instance, so
        /// reusing an Ack for a second read accumulates entries unless the list is cleared first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GuildNewsList.Ack.NewsInfo> _news_list = new global::System.Collections.Generic.List<GuildNewsList.Ack.NewsInfo>();
        /// <summary>
        /// A repeated field under tag 1. Each NewsInfo is written as its own length-delimited
        /// sub-message with the tag repeated per element. An empty list writes nothing, and the
        /// reader then sees an empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"news_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Ack.NewsInfo> news_list {
          // Returns the live list itself, so Add, Remove or Clear done by callers changes exactly
          // what will be serialized.
          get { return _news_list; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoContract(Name=@"NewsInfo")]
        public partial class NewsInfo : global::ProtoBuf.IExtensible {
          /// <summary>
          /// These backing fields hold 0 and null until a setter or the deserializer fills them.
          /// </summary>
          private int _news_type;
          private string _nick_name;
          private int _value;
          private int _date;

          /// <summary>
          /// Holds unknown tags read into a NewsInfo, for example a tag 5 this class does not
          /// declare, so they survive re-serialization.
          /// </summary>
          private ProtoBuf.IExtension extensionObject;

          /// <summary>
          /// IsRequired makes protobuf-net write this field even when it is 0, so the wire always
          /// carries tag 1. TwosComplement encodes it as a plain varint: 300 takes two bytes, but
          /// any negative value such as -1 takes ten bytes because it is sign-extended to 64 bits.
          /// </summary>
          [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="news_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int news_type {
            get { return _news_type; }
            set { _news_type = value; }
          }
          /// <summary>
          /// Strings are written as a length-prefixed UTF-8 byte sequence under tag 2. Tag numbers,
          /// not property names, identify fields on the wire, so renaming the property is harmless
          /// but renumbering is not.
          /// </summary>
          [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public string nick_name {
            get { return _nick_name; }
            set { _nick_name = value; }
          }
          /// <summary>
          /// The property is named value, matching the schema name given in Name.
          /// </summary>
          [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int value {
            get { return _value; }
            // Inside a setter, the contextual keyword value refers to the incoming argument, not
            // to this property. The line therefore stores the assigned number in _value rather
            // than reading the property back.
            set { _value = value; }
          }
          /// <summary>
          /// Stored as a 32-bit int with nothing here fixing its unit. The field is required under
          /// tag 4, so it is always emitted, even as 0.
          /// </summary>
          [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int date {
            get { return _date; }
            set { _date = value; }
          }
          /// <summary>
          /// Same lazy extension-store pattern as the enclosing classes, scoped to this NewsInfo
          /// instance.
          /// </summary>
          ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
  
      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"AttendReward")]
    public partial class AttendReward : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the outer AttendReward contract, used only if it is serialized on its
      /// own.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Defaults to 0. Because the property is required, that 0 is still written explicitly.
        /// </summary>
        private int _attend_cnt;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// This shape, a single required int under tag 1 named attend_cnt, is identical to
        /// GuildAttend.Ack below. The bytes are interchangeable, but the C# types are distinct and
        /// cannot be assigned to one another.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attend_cnt {
          get { return _attend_cnt; }
          set { _attend_cnt = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildAttend")]
    public partial class GuildAttend : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildAttend outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Reference to a nested message of type Common.EventQuestAction. It stays null until
        /// assigned or deserialized.
        /// </summary>
        private Common.EventQuestAction _event_info;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A message-typed member. DataFormat.Default writes it as a length-delimited sub-message
        /// under tag 1 rather than as a group.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info {
          get { return _event_info; }
          set { _event_info = value; }
        }
        /// <summary>
        /// Unknown tags read into GuildAttend.Req land in this instance's extension store.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Mirrors AttendReward.Ack: an int that starts at 0.
        /// </summary>
        private int _attend_cnt;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A required int under tag 1. Tag numbers are scoped to each message, so reusing 1 across
        /// contracts does not conflict.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attend_cnt {
          get { return _attend_cnt; }
          set { _attend_cnt = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildList")]
    public partial class GuildList : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildList outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The meaning of each list_type number is not fixed by this class. Any int is accepted and
        /// sent as-is.
        /// </summary>
        private int _list_type;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Required, so a list_type of 0 is still transmitted explicitly rather than left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="list_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int list_type {
          get { return _list_type; }
          set { _list_type = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// A readonly, pre-created list. Deserialization appends Common.GuildInfo entries to it,
        /// and callers fill it with Add because it has no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.GuildInfo> _guild_info = new global::System.Collections.Generic.List<Common.GuildInfo>();
        /// <summary>
        /// Repeated message field under tag 1. Each GuildInfo is written as its own length-prefixed
        /// entry, and an empty list emits nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.GuildInfo> guild_info {
          get { return _guild_info; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildChangeGrade")]
    public partial class GuildChangeGrade : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildChangeGrade outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Both ints default to 0 until they are set.
        /// </summary>
        private int _member_uid;
        private int _change_grade;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Tag 1 carries the member id, and tag 2 below carries the grade. The receiver relies on
        /// these numbers, so swapping them would silently exchange the two values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int member_uid {
          get { return _member_uid; }
          set { _member_uid = value; }
        }
        /// <summary>
        /// Required int under tag 2, always written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="change_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int change_grade {
          get { return _change_grade; }
          set { _change_grade = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildMasterChange")]
    public partial class GuildMasterChange : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildMasterChange outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private int _member_uid;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A single required member id under tag 1. Negative ids would cost ten bytes each under
        /// TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int member_uid {
          get { return _member_uid; }
          set { _member_uid = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The reply carries change_grade, here under tag 1, whereas GuildChangeGrade.Req uses tag
        /// 2 for a field with the same name. Tags are resolved per message, so the two must not be
        /// assumed to match.
        /// </summary>
        private int _change_grade;

        private ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="change_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int change_grade {
          get { return _change_grade; }
          set { _change_grade = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildMsgEdit")]
    public partial class GuildMsgEdit : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildMsgEdit outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private string _msg;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A required string under tag 1, encoded as UTF-8 with a length prefix. The class applies
        /// no length limit or content check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string msg {
          get { return _msg; }
          set { _msg = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildNotifyEdit")]
    public partial class GuildNotifyEdit : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildNotifyEdit outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private string _notify_msg;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Same encoding as GuildMsgEdit.Req.msg, but declared as a separate contract with its own
        /// field name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="notify_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string notify_msg {
          get { return _notify_msg; }
          set { _notify_msg = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildNameChange")]
    public partial class GuildNameChange : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildNameChange outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private string _guild_name;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The requested name is sent as a required UTF-8 string under tag 1, with no trimming or
        /// validation in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guild_name {
          get { return _guild_name; }
          set { _guild_name = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Defaults to 0 until it is read from the reply.
        /// </summary>
        private int _use_cash;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A required int under tag 1 in the reply. It is carried as a plain 32-bit value, so any
        /// amount above int.MaxValue cannot be represented.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="use_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int use_cash {
          get { return _use_cash; }
          set { _use_cash = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildEmblemChange")]
    public partial class GuildEmblemChange : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildEmblemChange outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private int _symbol_id;
        private int _mark_id;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// symbol_id is tag 1 and mark_id is tag 2. Both are required ints, so both always appear
        /// on the wire, zeros included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int symbol_id {
          get { return _symbol_id; }
          set { _symbol_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mark_id {
          get { return _mark_id; }
          set { _mark_id = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildMemberKick")]
    public partial class GuildMemberKick : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildMemberKick outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private int _kick_type;
        private int _member_uid;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// kick_type takes tag 1 ahead of member_uid at tag 2. The class does not restrict the
        /// kick_type numbers it accepts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="kick_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int kick_type {
          get { return _kick_type; }
          set { _kick_type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int member_uid {
          get { return _member_uid; }
          set { _member_uid = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        private int _member_cnt;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A required int under tag 1 in the reply, written even when the count is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="member_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int member_cnt {
          get { return _member_cnt; }
          set { _member_cnt = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GuildEditJoinOption")]
    public partial class GuildEditJoinOption : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GuildEditJoinOption outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private int _join_option;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// join_option is an arbitrary int sent under tag 1. This class gives no meaning to
        /// particular values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="join_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int join_option {
          get { return _join_option; }
          set { _join_option = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"UseCoupon")]
    public partial class UseCoupon : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the UseCoupon outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private string _coupon;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The coupon text is sent verbatim as a required UTF-8 string under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="coupon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string coupon {
          get { return _coupon; }
          set { _coupon = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"SetTutorialLv")]
    public partial class SetTutorialLv : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the SetTutorialLv outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private int _tutorial_lv;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A required int under tag 1. A level of 0 is still written explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="tutorial_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tutorial_lv {
          get { return _tutorial_lv; }
          set { _tutorial_lv = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// A readonly, pre-created list of Common.ItemInfo. It is never null, and an empty reply
        /// simply leaves it empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.ItemInfo> _reward_list = new global::System.Collections.Generic.List<Common.ItemInfo>();
        /// <summary>
        /// Repeated message field under tag 1, with each ItemInfo written as its own
        /// length-prefixed entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.ItemInfo> reward_list {
          get { return _reward_list; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"HeroSkillEnchant")]
    public partial class HeroSkillEnchant : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the HeroSkillEnchant outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Two ids and a nested message, filled in before sending. Until then the ints are 0 and
        /// event_info is null.
        /// </summary>
        private int _hero_uid;
        private int _skill_id;
        private Common.EventQuestAction _event_info;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// hero_uid is tag 1 and skill_id is tag 2. Both are required, varint-encoded ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hero_uid {
          get { return _hero_uid; }
          set { _hero_uid = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skill_id {
          get { return _skill_id; }
          set { _skill_id = value; }
        }
        /// <summary>
        /// The nested Common.EventQuestAction sits under tag 3 as a length-delimited sub-message,
        /// the same way GuildAttend.Req carries it under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info {
          get { return _event_info; }
          set { _event_info = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Both reply values default to 0 until deserialized.
        /// </summary>
        private int _use_skill_scroll;
        private int _use_gold;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// use_skill_scroll is tag 1 and use_gold is tag 2. Both are required ints, always present
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="use_skill_scroll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int use_skill_scroll {
          get { return _use_skill_scroll; }
          set { _use_skill_scroll = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="use_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int use_gold {
          get { return _use_gold; }
          set { _use_gold = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"GetLastLoginUpdate")]
    public partial class GetLastLoginUpdate : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the GetLastLoginUpdate outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// A readonly int list that is never null. Entries are added to it directly before
        /// serializing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _target_list = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Repeated int without packing, so each element gets its own key plus varint. For example,
        /// [5, 7] under tag 1 is written as two separate two-byte entries, four bytes in total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"target_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> target_list {
          get { return _target_list; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The reply's list is a separate instance from the request's list. Nothing here copies
        /// values from one to the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _target_list = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"target_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> target_list {
          get { return _target_list; }
        }
        /// <summary>
        /// A second, independent repeated int under tag 2. This class does nothing to keep its
        /// length or order in step with target_list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _last_login = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Unpacked repeated int, like target_list. An empty list writes no tag-2 entries at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> last_login {
          get { return _last_login; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"StoryStartReward")]
    public partial class StoryStartReward : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Extension slot for the StoryStartReward outer contract.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible {
        private int _act_num;
        private int _reward_star;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// act_num is tag 1 and reward_star is tag 2. Both are required ints, always serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="act_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int act_num {
          get { return _act_num; }
          set { _act_num = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="reward_star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_star {
          get { return _reward_star; }
          set { _reward_star = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Holds the reward id from the reply. It stays 0 until deserialization sets it.
        /// </summary>
        private int _reward_id;

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A required int under tag 1, sent as a varint, so small positive ids take one or two
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reward_id {
          get { return _reward_id; }
          set { _reward_id = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"AccountLink")]
    public partial class AccountLink : global::ProtoBuf.IExtensible {
      /// <summary>
      /// AccountLink declares no nested Req or Ack contracts and no fields of its own, only this
      /// extension slot.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;

      /// <summary>
      /// Same lazy extension-store accessor as every other contract here. With no declared fields,
      /// any tags it reads all end up in this store.
      /// </summary>
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  }
}
