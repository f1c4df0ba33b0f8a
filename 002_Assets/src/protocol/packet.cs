/*
 * Defines protobuf-net message classes nested inside Packet and grouped as request/response pairs:
 * each outer class holds a Req type, an Ack type, or both, and their properties map to numbered
 * protobuf fields through ProtoMember attributes. Serializing an instance writes its tagged
 * properties in field-number order. Deserializing fills the setters and appends into the
 * getter-only lists. Most messages also keep an extension object through IExtensible, so fields
 * they don't declare survive a read and are written again. The types share no state; each instance
 * is a plain container, filled by the caller before sending or by the deserializer after
 * receiving.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace noblesse
{
	/// <summary>
	/// 부모 패킷
	/// </summary>
	public partial class Packet : IExtensible {
        public partial class EventLoginAttend : IExtensible {
            /// <summary>
            /// Returns protobuf-net's holder for fields this message doesn't declare.
            /// Extensible.GetExtensionObject creates the holder only when createIfMissing is true,
            /// so an instance that never meets unknown fields keeps the reference null.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name = @"Req")]
            public partial class Req : IExtensible {
                /// <summary>
                /// The backing field starts at the enum's zero value, so a Req built and sent
                /// without setting attend_type carries that zero value.
                /// </summary>
                private Define.AttendType _attend_type;
                /// <summary>
                /// Per-instance unknown-field store, shared with nothing. It stays null until
                /// protobuf-net asks for it with createIfMissing set.
                /// </summary>
                private IExtension extensionObject;

                /// <summary>
                /// protobuf-net builds instances through a parameterless constructor by default
                /// when deserializing, so removing it would need serializer configuration instead.
                /// </summary>
                public Req() { }

                /// <summary>
                /// The enum is written as a varint of its underlying integer under field 1.
                /// IsRequired makes the serializer emit it even when it is zero. The field number,
                /// not the property name, identifies the value on the wire, so renumbering breaks
                /// older peers.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"attend_type", DataFormat = DataFormat.TwosComplement)]
                public Define.AttendType attend_type {
                    get { return _attend_type; }
                    set { _attend_type = value; }
                }

                /// <summary>
                /// Same lazily created unknown-field store as the enclosing class, but kept
                /// separately on each Req instance.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            [ProtoContract(Name = @"Ack")]
            public partial class Ack : IExtensible {
                /// <summary>
                /// Same enum as in Req, but Ack has its own numbering, so its tag 1 is unrelated to
                /// the request's tag 1.
                /// </summary>
                private Define.AttendType _attend_type;
                /// <summary>
                /// Plain 32-bit count, defaulting to 0 until set or read.
                /// </summary>
                private int _attend_cnt;
                private IExtension extensionObject;

                public Ack() { }

                /// <summary>
                /// Field 1 of the response, written even when zero because IsRequired is set.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"attend_type", DataFormat = DataFormat.TwosComplement)]
                public Define.AttendType attend_type {
                    get { return _attend_type; }
                    set { _attend_type = value; }
                }
                /// <summary>
                /// TwosComplement encodes the int as a plain varint. For example, attend_cnt = 5
                /// produces the key byte 0x10 ((2&lt;&lt;3)|0) followed by 0x05, while any negative
                /// value takes ten bytes.
                /// </summary>
                [ProtoMember(2, IsRequired = true, Name = @"attend_cnt", DataFormat = DataFormat.TwosComplement)]
                public int attend_cnt {
                    get { return _attend_cnt; }
                    set { _attend_cnt = value; }
                }

                /// <summary>
                /// Holder for unknown response fields, so values a newer peer sends are not lost
                /// when this object is serialized again.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

        }

        [ProtoContract(Name = @"WaveDungeonSave")]
        public partial class WaveDungeonSave : IExtensible {
            /// <summary>
            /// The outer class declares no fields, so serializing it writes only whatever unknown
            /// fields its extension object holds.
            /// </summary>
            private IExtension extensionObject;
            /// <summary>
            /// Parameterless constructor used by protobuf-net when materializing the outer type.
            /// </summary>
            public WaveDungeonSave() {}
            /// <summary>
            /// Lazily creates the outer type's unknown-field store on request.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name = @"Req")]
            public partial class Req : IExtensible {
                /// <summary>
                /// Reference to a nested message; it is null until a caller assigns one.
                /// </summary>
                private Common.WaveInfo _wave_info;
                private IExtension extensionObject;

                public Req() { }

                /// <summary>
                /// DataFormat.Default on a class type writes it as a length-prefixed nested
                /// message: key byte 0x0A ((1&lt;&lt;3)|2), then the byte length, then the inner
                /// fields.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"wave_info", DataFormat = DataFormat.Default)]
                public Common.WaveInfo wave_info{
                    get { return _wave_info; }
                    set { _wave_info = value; }
                }

                /// <summary>
                /// The Req's unknown-field store is independent of the outer WaveDungeonSave's
                /// store.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        [ProtoContract(Name = @"CollectionList")]
        public partial class CollectionList : IExtensible {
            /// <summary>
            /// The outer CollectionList only carries an unknown-field store; its data lives in Ack.
            /// </summary>
            private IExtension extensionObject;
            public CollectionList() { }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name = @"Ack")]
            public partial class Ack : IExtensible {
                /// <summary>
                /// The readonly list is created with the object and never replaced, so the property
                /// is never null. Deserialization adds into it, and callers fill it with Add.
                /// </summary>
                private readonly List<int> _collect_group_list = new List<int>();
                /// <summary>
                /// Second repeated int list. Nothing in this code keeps its length in step with the
                /// group list.
                /// </summary>
                private readonly List<int> _collect_maxlv_list = new List<int>();
                /// <summary>
                /// Repeated nested messages; each element becomes its own length-delimited record.
                /// </summary>
                private readonly List<Common.CollectionInfo> _collect_reward_list = new List<Common.CollectionInfo>();
                private IExtension extensionObject;

                public Ack() { }

                /// <summary>
                /// Repeated field without IsPacked: each element gets its own key. For example, [3,
                /// 7] writes 0x08 0x03 0x08 0x07. An empty list writes nothing, so empty and absent
                /// look the same to the reader.
                /// </summary>
                [ProtoMember(1, Name = @"collect_group_list", DataFormat = DataFormat.TwosComplement)]
                public List<int> collect_group_list{
                    get { return _collect_group_list; }
                }
                /// <summary>
                /// Elements go under field 2, each preceded by key byte 0x10.
                /// </summary>
                [ProtoMember(2, Name = @"collect_maxlv_list", DataFormat = DataFormat.TwosComplement)]
                public List<int> collect_maxlv_list{
                    get { return _collect_maxlv_list; }
                }
                /// <summary>
                /// Each CollectionInfo is written as key 0x1A ((3&lt;&lt;3)|2), then its length,
                /// then its own fields. Elements are read back in the order they were written.
                /// </summary>
                [ProtoMember(3, Name = @"collect_reward_list", DataFormat = DataFormat.Default)]
                public List<Common.CollectionInfo> collect_reward_list{
                    get { return _collect_reward_list; }
                }

                /// <summary>
                /// Keeps unknown fields of the response between a read and a later write.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        [ProtoContract(Name = @"SetCollection")]
        public partial class SetCollection : IExtensible {
            /// <summary>
            /// SetCollection itself has no fields; requests and responses live in its nested types.
            /// </summary>
            private IExtension extensionObject;
            /// <summary>
            /// Parameterless constructor for protobuf-net.
            /// </summary>
            public SetCollection() { }
            /// <summary>
            /// Creates the outer store only when createIfMissing is true.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name = @"Req")]
            public partial class Req : IExtensible {
                /// <summary>
                /// collect_type is a plain int, not an enum, so any 32-bit value is accepted here.
                /// </summary>
                private int _collect_type;
                /// <summary>
                /// Readonly, never-null list that callers fill before sending.
                /// </summary>
                private readonly List<int> _hero_group = new List<int>();
                private IExtension extensionObject;

                public Req() { }

                /// <summary>
                /// Required field 1: a zero collect_type is still written as 0x08 0x00.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"collect_type", DataFormat = DataFormat.TwosComplement)]
                public int collect_type {
                    get { return _collect_type; }
                    set { _collect_type = value; }
                }
                /// <summary>
                /// Here hero_group is field 2 (key 0x10), while the Ack below puts hero_group under
                /// field 1.
                /// </summary>
                [ProtoMember(2, Name = @"hero_group", DataFormat = DataFormat.TwosComplement)]
                public List<int> hero_group{
                    get { return _hero_group; }
                }

                /// <summary>
                /// Unknown-field store for the request.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }


            [ProtoContract(Name = @"Ack")]
            public partial class Ack : IExtensible {
                /// <summary>
                /// The Ack's own list, separate from the Req's list even though the name matches.
                /// </summary>
                private readonly List<int> _hero_group = new List<int>();
                private IExtension extensionObject;

                public Ack() { }

                /// <summary>
                /// Field 1 here, so the key byte for each element is 0x08, unlike the request's
                /// 0x10.
                /// </summary>
                [ProtoMember(1, Name = @"hero_group", DataFormat = DataFormat.TwosComplement)]
                public List<int> hero_group{
                    get { return _hero_group; }
                }

                /// <summary>
                /// Unknown-field store for the response.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        [ProtoContract(Name = @"CollectionReward")]
        public partial class CollectionReward : IExtensible {
            /// <summary>
            /// CollectionReward's outer type holds only the extension store.
            /// </summary>
            private IExtension extensionObject;

            /// <summary>
            /// protobuf-net creates instances through this constructor.
            /// </summary>
            public CollectionReward() { }
            /// <summary>
            /// Returns the store, creating it on request.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name = @"Req")]
            public partial class Req : IExtensible {
                /// <summary>
                /// Both request ints default to 0 until set.
                /// </summary>
                private int _collect_type;
                /// <summary>
                /// Second key of the request, paired with collect_type only by the caller.
                /// </summary>
                private int _collect_group;
                private IExtension extensionObject;

                public Req() { }

                /// <summary>
                /// Required, so it appears as 0x08 0x00 even when the value is zero.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"collect_type", DataFormat = DataFormat.TwosComplement)]
                public int collect_type {
                    get { return _collect_type; }
                    set { _collect_type = value; }
                }
                /// <summary>
                /// Required field 2, key byte 0x10, written after field 1.
                /// </summary>
                [ProtoMember(2, IsRequired = true, Name = @"collect_group", DataFormat = DataFormat.TwosComplement)]
                public int collect_group {
                    get { return _collect_group; }
                    set { _collect_group = value; }
                }

                /// <summary>
                /// Unknown-field store for the request.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            [ProtoContract(Name = @"Ack")]
            public partial class Ack : IExtensible {
                /// <summary>
                /// Nested item message, null until assigned or read.
                /// </summary>
                private Common.ItemInfo _reward_item;
                private IExtension extensionObject;

                public Ack() { }

                /// <summary>
                /// Written as a length-delimited nested message under key 0x0A.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"reward_item", DataFormat = DataFormat.Default)]
                public Common.ItemInfo reward_item {
                    get { return _reward_item; }
                    set { _reward_item = value; }
                }

                /// <summary>
                /// Unknown-field store for the response.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        [ProtoContract(Name = @"AccessReward")]
        public partial class AccessReward : IExtensible {
            /// <summary>
            /// AccessReward has a request type only; the outer class holds just the store.
            /// </summary>
            private IExtension extensionObject;
            public AccessReward() { }
            /// <summary>
            /// Lazily creates the outer store.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name = @"Req")]
            public partial class Req : IExtensible {
                /// <summary>
                /// Int index, default 0.
                /// </summary>
                private int _access_index;
                /// <summary>
                /// Nested message reference, null until set.
                /// </summary>
                private Common.EventQuestAction _event_info;
                private IExtension extensionObject;

                public Req() { }

                /// <summary>
                /// Field 1 is a required varint, so 0 is still sent.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"access_index", DataFormat = DataFormat.TwosComplement)]
                public int access_index {
                    get { return _access_index; }
                    set { _access_index = value; }
                }
                /// <summary>
                /// Field 2 is a nested message under key 0x12 ((2&lt;&lt;3)|2), length-prefixed.
                /// </summary>
                [ProtoMember(2, IsRequired = true, Name = @"event_info", DataFormat = DataFormat.Default)]
                public Common.EventQuestAction event_info{
                    get { return _event_info; }
                    set { _event_info = value; }
                }

                /// <summary>
                /// Unknown-field store for this request.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        [ProtoContract(Name = @"EventQuestReward")]
        public partial class EventQuestReward : IExtensible {
            /// <summary>
            /// EventQuestReward's outer type carries no fields.
            /// </summary>
            private IExtension extensionObject;
            public EventQuestReward() { }
            /// <summary>
            /// Returns or creates the outer store.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name = @"Req")]
            public partial class Req : IExtensible {
                /// <summary>
                /// Two plain ints that the caller sets together; nothing here validates them.
                /// </summary>
                private int _quest_type;
                private int _quest_index;
                private IExtension extensionObject;

                public Req() { }

                /// <summary>
                /// Required varint under key 0x08.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"quest_type", DataFormat = DataFormat.TwosComplement)]
                public int quest_type {
                    get { return _quest_type; }
                    set { _quest_type = value; }
                }
                /// <summary>
                /// Required varint under key 0x10.
                /// </summary>
                [ProtoMember(2, IsRequired = true, Name = @"quest_index", DataFormat = DataFormat.TwosComplement)]
                public int quest_index {
                    get { return _quest_index; }
                    set { _quest_index = value; }
                }

                /// <summary>
                /// Unknown-field store for the request.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }
        

        [ProtoContract(Name = @"EventQuestList")]
        public partial class EventQuestList : IExtensible {
            /// <summary>
            /// EventQuestList defines only a response.
            /// </summary>
            private IExtension extensionObject;
            public EventQuestList() { }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name = @"Ack")]
            public partial class Ack : IExtensible {
                /// <summary>
                /// Readonly list, never null, appended to during deserialization.
                /// </summary>
                private readonly List<Common.EventQuestInfo> _quest_info_list = new List<Common.EventQuestInfo>();
                private IExtension extensionObject;

                public Ack() { }

                /// <summary>
                /// Each EventQuestInfo is its own length-delimited record under key 0x0A.
                /// Deserializing into an object that already holds entries adds to them rather than
                /// replacing them.
                /// </summary>
                [ProtoMember(1, Name = @"quest_info_list", DataFormat = DataFormat.Default)]
                public List<Common.EventQuestInfo> quest_info_list{
                    get { return _quest_info_list; }
                }

                /// <summary>
                /// Unknown-field store for the response.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

        }

        [ProtoContract(Name = @"GuildRaidHeroAdd")]
        public partial class GuildRaidHeroAdd : IExtensible {
            /// <summary>
            /// GuildRaidHeroAdd defines only a request.
            /// </summary>
            private IExtension extensionObject;
            public GuildRaidHeroAdd() { }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name = @"Req")]
            public partial class Req : IExtensible {
                /// <summary>
                /// Int id, limited to the 32-bit signed range.
                /// </summary>
                private int _add_hero_uid;
                private IExtension extensionObject;

                public Req() { }

                /// <summary>
                /// Required field 1, emitted even when 0.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"add_hero_uid", DataFormat = DataFormat.TwosComplement)]
                public int add_hero_uid {
                    get { return _add_hero_uid; }
                    set { _add_hero_uid = value; }
                }

                /// <summary>
                /// Unknown-field store for the request.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        [ProtoContract(Name=@"GuildRaidStart")]
        public partial class GuildRaidStart : IExtensible {
            /// <summary>
            /// GuildRaidStart holds both a request and a response.
            /// </summary>
            private IExtension extensionObject;
            public GuildRaidStart() { }
            /// <summary>
            /// Creates the outer store only on request.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                  
            [ProtoContract(Name=@"Req")]
            public partial class Req : IExtensible
            {
                /// <summary>
                /// Three independent readonly lists. Their lengths are not tied together in this
                /// code.
                /// </summary>
                private readonly List<int> _add_group_id = new List<int>();
                /// <summary>
                /// Int ids, each written as a separate field-2 entry.
                /// </summary>
                private readonly List<int> _hero_uids = new List<int>();
                /// <summary>
                /// Int ids, each written as a separate field-3 entry.
                /// </summary>
                private readonly List<int> _help_member_uids = new List<int>();
                /// <summary>
                /// Nested message, null until assigned.
                /// </summary>
                private Common.EventQuestAction _event_info;
                private IExtension extensionObject;

                public Req() {}

                /// <summary>
                /// Repeated and unpacked under key 0x08; an empty list emits nothing.
                /// </summary>
                [ProtoMember(1, Name = @"add_group_id", DataFormat = DataFormat.TwosComplement)]
                public List<int> add_group_id{
                    get { return _add_group_id; }
                }
                /// <summary>
                /// Repeated under key 0x10, one key per element.
                /// </summary>
                [ProtoMember(2, Name = @"hero_uids", DataFormat = DataFormat.TwosComplement)]
                public List<int> hero_uids{
                    get { return _hero_uids; }
                }
                /// <summary>
                /// Repeated under key 0x18, one key per element.
                /// </summary>
                [ProtoMember(3, Name = @"help_member_uids", DataFormat = DataFormat.TwosComplement)]
                public List<int> help_member_uids{
                    get { return _help_member_uids; }
                }
                /// <summary>
                /// Written after the three lists because protobuf-net orders output by field
                /// number. Key 0x22, length-prefixed.
                /// </summary>
                [ProtoMember(4, IsRequired = true, Name = @"event_info", DataFormat = DataFormat.Default)]
                public Common.EventQuestAction event_info{
                    get { return _event_info; }
                    set { _event_info = value; }
                }
                /// <summary>
                /// Unknown-field store for the request.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            [ProtoContract(Name=@"Ack")]
            public partial class Ack : IExtensible
            {
                /// <summary>
                /// A 64-bit total, so it holds sums beyond the int range.
                /// </summary>
                private long _total_damage;
		        /// <summary>
		        /// Int page value, default 0.
		        /// </summary>
		        private int _cur_page;
                private IExtension extensionObject;

                public Ack() {}

                /// <summary>
                /// A long varint: small positive totals take few bytes, and negative ones take ten.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"total_damage", DataFormat = DataFormat.TwosComplement)]
                public long total_damage
                {
                    get { return _total_damage; }
                    set { _total_damage = value; }
                }
                /// <summary>
                /// Required field 2, emitted even when 0.
                /// </summary>
                [ProtoMember(2, IsRequired = true, Name = @"cur_page", DataFormat = DataFormat.TwosComplement)]
                public int cur_page
                {
                    get { return _cur_page; }
                    set { _cur_page = value; }
                }
                
                /// <summary>
                /// Unknown-field store for the response.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }          
            }
        }

        [ProtoContract(Name=@"GuildRaidEnd")]
        public partial class GuildRaidEnd : IExtensible
        {
            /// <summary>
            /// GuildRaidEnd holds a request and a response.
            /// </summary>
            private IExtension extensionObject;
            public GuildRaidEnd() { }
            /// <summary>
            /// Lazily creates the outer store.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name=@"Req")]
            public partial class Req : IExtensible
            {
                /// <summary>
                /// Stored as int, so the request can carry at most 2,147,483,647, while the
                /// response totals are long.
                /// </summary>
                private int _boss_damage;
		        private IExtension extensionObject;

                /// <summary>
                /// Parameterless constructor for protobuf-net.
                /// </summary>
                public Req() {}

                /// <summary>
                /// Required varint under key 0x08.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"boss_damage", DataFormat = DataFormat.TwosComplement)]
                public int boss_damage
                {
                    get { return _boss_damage; }
                    set { _boss_damage = value; }
                }
                /// <summary>
                /// Unknown-field store for the request.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            [ProtoContract(Name=@"Ack")]
            public partial class Ack : IExtensible
            {
                /// <summary>
                /// The response carries three scalar results, all defaulting to 0.
                /// </summary>
                private long _total_damage;
		        private int _guild_rank;
                private int _reward_guild_coin;
                
                private IExtension extensionObject;

                public Ack() {}

                /// <summary>
                /// Required long under key 0x08.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"total_damage", DataFormat = DataFormat.TwosComplement)]
                public long total_damage
                {
                    get { return _total_damage; }
                    set { _total_damage = value; }
                }
                /// <summary>
                /// Required int under key 0x10.
                /// </summary>
                [ProtoMember(2, IsRequired = true, Name = @"guild_rank", DataFormat = DataFormat.TwosComplement)]
                public int guild_rank
                {
                    get { return _guild_rank; }
                    set { _guild_rank = value; }
                }
                /// <summary>
                /// Required int under key 0x18, emitted even when 0.
                /// </summary>
                [ProtoMember(3, IsRequired = true, Name = @"reward_guild_coin", DataFormat = DataFormat.TwosComplement)]
                public int reward_guild_coin
                {
                    get { return _reward_guild_coin; }
                    set { _reward_guild_coin = value; }
                }
                
                /// <summary>
                /// Unknown-field store for the response.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }          
            }
        }
            
        [ProtoContract(Name=@"GuildRaidInfo")]
        public partial class GuildRaidInfo : IExtensible
        {
            /// <summary>
            /// GuildRaidInfo defines only a response.
            /// </summary>
            private IExtension extensionObject;
            public GuildRaidInfo() { }
            /// <summary>
            /// Returns or creates the outer store.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name=@"Ack")]
            public partial class Ack : IExtensible
            {
                /// <summary>
                /// Declared first but tagged 10. Since protobuf-net writes by field number, it
                /// lands on the wire between support_cnt (9) and my_damage (11).
                /// </summary>
                private readonly List<int> _use_hero_gruop = new List<int>();
                /// <summary>
                /// Declaration order of these fields has no effect on the wire; only the
                /// ProtoMember numbers do.
                /// </summary>
                private long _guild_damage;                
                private int _guild_raid_rank;
                private long _yesterweek_damage;
                /// <summary>
                /// String reference, null until set or read.
                /// </summary>
                private string _win_guild_name;
                private int _win_guild_symbol;
                private int _win_guild_mark;
                private long _win_guild_damage;
                /// <summary>
                /// Nested item message, null until assigned.
                /// </summary>
                private Common.ItemInfo _raid_hero;
                private int _support_cnt;
                private long _my_damage;
                private int _guild_total_cnt;
                private IExtension extensionObject;

                /// <summary>
                /// Parameterless constructor for protobuf-net.
                /// </summary>
                public Ack() {}

                /// <summary>
                /// Required long, key 0x08.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"guild_damage", DataFormat = DataFormat.TwosComplement)]
                public long guild_damage
                {
                    get { return _guild_damage; }
                    set { _guild_damage = value; }
                }
                [ProtoMember(2, IsRequired = true, Name = @"guild_raid_rank", DataFormat = DataFormat.TwosComplement)]
                public int guild_raid_rank
                {
                    get { return _guild_raid_rank; }
                    set { _guild_raid_rank = value; }
                }
                /// <summary>
                /// Required long under field 3, key 0x18.
                /// </summary>
                [ProtoMember(3, IsRequired = true, Name = @"yesterweek_damage", DataFormat = DataFormat.TwosComplement)]
                public long yesterweek_damage
                {
                    get { return _yesterweek_damage; }
                    set { _yesterweek_damage = value; }
                }
                /// <summary>
                /// DataFormat.Default on a string writes UTF-8 bytes with a length prefix under key
                /// 0x22 ((4&lt;&lt;3)|2).
                /// </summary>
                [ProtoMember(4, IsRequired = true, Name = @"win_guild_name", DataFormat = DataFormat.Default)]
                public string win_guild_name
                {
                    get { return _win_guild_name; }
                    set { _win_guild_name = value; }
                }
                /// <summary>
                /// Required ints 5 and 6 use keys 0x28 and 0x30.
                /// </summary>
                [ProtoMember(5, IsRequired = true, Name = @"win_guild_symbol", DataFormat = DataFormat.TwosComplement)]
                public int win_guild_symbol
                {
                    get { return _win_guild_symbol; }
                    set { _win_guild_symbol = value; }
                }
                [ProtoMember(6, IsRequired = true, Name = @"win_guild_mark", DataFormat = DataFormat.TwosComplement)]
                public int win_guild_mark
                {
                    get { return _win_guild_mark; }
                    set { _win_guild_mark = value; }
                }
                /// <summary>
                /// Required long under key 0x38.
                /// </summary>
                [ProtoMember(7, IsRequired = true, Name = @"win_guild_damage", DataFormat = DataFormat.TwosComplement)]
                public long win_guild_damage
                {
                    get { return _win_guild_damage; }
                    set { _win_guild_damage = value; }
                }
                /// <summary>
                /// Nested message under key 0x42 ((8&lt;&lt;3)|2), length-prefixed.
                /// </summary>
                [ProtoMember(8, IsRequired = true, Name = @"raid_hero", DataFormat = DataFormat.Default)]
                public Common.ItemInfo raid_hero {
                    get { return _raid_hero; }
                    set { _raid_hero = value; }
                }
                /// <summary>
                /// Required int under key 0x48.
                /// </summary>
                [ProtoMember(9, IsRequired = true, Name = @"support_cnt", DataFormat = DataFormat.TwosComplement)]
                public int support_cnt
                {
                    get { return _support_cnt; }
                    set { _support_cnt = value; }
                }
                /// <summary>
                /// Repeated and unpacked, each element keyed 0x50 ((10&lt;&lt;3)|0). Field numbers
                /// up to 15 keep one-byte keys; 16 and above would need two.
                /// </summary>
                [ProtoMember(10, Name = @"use_hero_gruop", DataFormat = DataFormat.TwosComplement)]
                public List<int> use_hero_gruop{
                    get { return _use_hero_gruop; }
                }
                /// <summary>
                /// Required long under key 0x58.
                /// </summary>
                [ProtoMember(11, IsRequired = true, Name = @"my_damage", DataFormat = DataFormat.TwosComplement)]
                public long my_damage
                {
                    get { return _my_damage; }
                    set { _my_damage = value; }
                }
                /// <summary>
                /// Required int under key 0x60, the highest tag in this message.
                /// </summary>
                [ProtoMember(12, IsRequired = true, Name = @"guild_total_cnt", DataFormat = DataFormat.TwosComplement)]
                public int guild_total_cnt
                {
                    get { return _guild_total_cnt; }
                    set { _guild_total_cnt = value; }
                }

                /// <summary>
                /// Unknown-field store for the response.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }          
            }
        }

        [ProtoContract(Name=@"GuildMemberRaidInfo")]
        public partial class GuildMemberRaidInfo : IExtensible
        {
            /// <summary>
            /// GuildMemberRaidInfo defines only a response.
            /// </summary>
            private IExtension extensionObject;
            public GuildMemberRaidInfo() { }
            /// <summary>
            /// Lazily creates the outer store.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                          
            [ProtoContract(Name=@"Ack")]
            public partial class Ack : IExtensible
            {
                /// <summary>
                /// Readonly list of nested messages, never null.
                /// </summary>
                private readonly List<Common.RaidMemberInfo> _raid_member_list = new List<Common.RaidMemberInfo>();
                private IExtension extensionObject;

                public Ack() {}

                /// <summary>
                /// Each RaidMemberInfo is written as a separate length-delimited record under key
                /// 0x0A, and read back in the same order.
                /// </summary>
                [ProtoMember(1, Name = @"raid_member_list", DataFormat = DataFormat.Default)]
                public List<Common.RaidMemberInfo> raid_member_list{
                    get { return _raid_member_list; }
                }

                /// <summary>
                /// Unknown-field store for the response.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        [ProtoContract(Name=@"GuildRaidRank")]
        public partial class GuildRaidRank : IExtensible
        {
            /// <summary>
            /// GuildRaidRank defines only a response.
            /// </summary>
            private IExtension extensionObject;
            public GuildRaidRank() { }
            /// <summary>
            /// Returns or creates the outer store.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name=@"Ack")]
            public partial class Ack : IExtensible
            {
                /// <summary>
                /// Readonly list of nested guild records, never null.
                /// </summary>
                private readonly List<Common.RaidGuildInfo> _guild_list = new List<Common.RaidGuildInfo>();
                private IExtension extensionObject;
                
                public Ack() {}

                /// <summary>
                /// Repeated nested messages under key 0x0A; an empty list writes no bytes.
                /// </summary>
                [ProtoMember(1, Name = @"guild_list", DataFormat = DataFormat.Default)]
                public List<Common.RaidGuildInfo> guild_list{
                    get { return _guild_list; }
                }
                
                /// <summary>
                /// Unknown-field store for the response.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }          
            }
        }

        [ProtoContract(Name=@"GuildRaidHeorReward")]
        public partial class GuildRaidHeorReward : IExtensible
        {
            /// <summary>
            /// GuildRaidHeorReward defines only a response.
            /// </summary>
            private IExtension extensionObject;
            public GuildRaidHeorReward() { }
            /// <summary>
            /// Lazily creates the outer store.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name=@"Ack")]
            public partial class Ack : IExtensible
            {
                /// <summary>
                /// Unsigned 64-bit amount, range 0 to 18,446,744,073,709,551,615.
                /// </summary>
                private ulong _reward_money;
		        private IExtension extensionObject;

                public Ack() {}

                /// <summary>
                /// Written as a varint of the unsigned value. For example, 300 becomes 0xAC 0x02
                /// after key 0x08, and the largest values take ten bytes.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"reward_money", DataFormat = DataFormat.TwosComplement)]
                public ulong reward_money
                {
                    get { return _reward_money; }
                    set { _reward_money = value; }
                }
                /// <summary>
                /// Unknown-field store for the response.
                /// </summary>
                IExtension IExtensible.GetExtensionObject(bool createIfMissing)
                  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }    
            }
        }

        [ProtoContract(Name=@"ConvertHeroStone")]
        public partial class ConvertHeroStone : IExtensible
        {
            /// <summary>
            /// ConvertHeroStone defines only a request.
            /// </summary>
            private IExtension extensionObject;
            public ConvertHeroStone() { }
            /// <summary>
            /// Returns or creates the outer store.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [ProtoContract(Name=@"Req")]
            public partial class Req : IExtensible
            {
                /// <summary>
                /// Int id, default 0.
                /// </summary>
                private int _hero_uid;
                /// <summary>
                /// Nested message, null until assigned.
                /// </summary>
                private Common.EventQuestAction _event_info;
                private IExtension extensionObject;

                /// <summary>
                /// Parameterless constructor for protobuf-net.
                /// </summary>
                public Req() {}

                /// <summary>
                /// Required varint under key 0x08; field 2 below is not marked with ProtoMember, so
                /// only this value is mapped.
                /// </summary>
                [ProtoMember(1, IsRequired = true, Name = @"hero_uid", DataFormat = DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
            }
        }

    }
}
