/*
 * Declares the message shapes that the program reads and writes with protobuf-net. Each class
 * nested in Common only holds data. Its ProtoMember tag numbers fix where each field sits on the
 * wire, and several classes embed others: EquipItem and HeroSkill inside ItemInfo, ItemInfo inside
 * TeamInfo and many player and guild records, and TeamInfo inside the guild battle teams. Getters
 * and setters only read or write a backing field, and every list is created once and filled in
 * place. Every class keeps its own extension object, so fields it does not declare survive a
 * read-then-write round trip.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;


namespace noblesse
{
    [global::ProtoBuf.ProtoContract(Name=@"Common")]
    public partial class Common : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Holds any wire fields that Common itself does not declare. It starts null and is created
        /// only when GetExtensionObject is called with createIfMissing true, so an instance that
        /// never meets unknown data carries no extra object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// Parameterless constructor for protobuf-net to call when it builds a Common during a
        /// read. All state comes from field initializers, so the body stays empty.
        /// </summary>
        public Common() {}

        /// <summary>
        /// Explicit IExtensible implementation, so it can only be reached through the interface.
        /// The field is passed by ref so the library can store a newly created extension back on
        /// this instance and find it again on the next call.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
        /// <summary>
        /// Message with three required ints and one repeated int. The required fields are written
        /// even when they are zero, so a reader always finds tags 1 to 3. For example, event_id 7
        /// is written as the key byte 0x08, which is (1 &lt;&lt; 3) | 0 for tag 1 as a varint,
        /// followed by the byte 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EventList")]
        public class EventList : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// TwosComplement is the plain varint encoding. Non-negative values below 128 take one
            /// byte, but a negative value is sign-extended to 64 bits and always takes ten bytes.
            /// ZigZag, used in Receipt, avoids that cost.
            /// </summary>
            private int _event_id;
            /// <summary>
            /// The Name argument is the field name used in schema and text forms. The binary wire
            /// format identifies the field only by the number 1, so renaming is harmless but
            /// renumbering is not.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int event_id
            {
                get { return _event_id; }
                set { _event_id = value; }
            }
            private int _value;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }
            private int _remain_time;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int remain_time
            {
                get { return _remain_time; }
                set { _remain_time = value; }
            }
            /// <summary>
            /// Repeated field written unpacked, because no IsPacked option is set. Each element
            /// gets its own tag-4 key and varint, so three entries cost three keys. The field is
            /// readonly and initialized here, so the property is never null, and with no setter
            /// both callers and the serializer can only add to or clear this same list instance.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _event_item = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(4, Name=@"event_item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> event_item
            {
                get { return _event_item; }
            }

            /// <summary>
            /// Each nested class keeps its own unknown-field store, so unknown data read inside an
            /// EventList stays with that EventList and is not lifted into an enclosing message.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Empty because the list and backing fields are set up by their initializers before
            /// this body runs.
            /// </summary>
            public EventList() {}

            /// <summary>
            /// Same lazy pattern as on Common. Passing false only asks whether an extension already
            /// exists; passing true creates one on first use and caches it in extensionObject.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Mixes required and optional members. slot, item_id and enchant_lv are emitted on every
        /// write, while enchant_exp, main_enchant_lv and main_enchant_exp are left out whenever
        /// they hold 0. That saves bytes, but a reader cannot tell an absent field from an explicit
        /// 0. EquipItem is embedded in ItemInfo.equip_list.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EquipItem")]
        public class EquipItem : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required, so a slot of 0 is still written as key 0x08 followed by 0x00 rather than
            /// being skipped.
            /// </summary>
            private int _slot;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int slot
            {
                get { return _slot; }
                set { _slot = value; }
            }
            private int _item_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int item_id
            {
                get { return _item_id; }
                set { _item_id = value; }
            }
            private int _enchant_lv;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int enchant_lv
            {
                get { return _enchant_lv; }
                set { _enchant_lv = value; }
            }
            /// <summary>
            /// The initializer and the DefaultValue attribute both give 0, and they must agree. The
            /// writer skips a value equal to the attribute's default, and a reader that finds no
            /// tag 4 keeps this initializer value. If the two differed, a skipped value would come
            /// back changed.
            /// </summary>
            private int _enchant_exp = default(int);
            /// <summary>
            /// IsRequired false together with DefaultValue tells protobuf-net to omit the field
            /// when enchant_exp equals 0. A nonzero value such as 150 is written as key 0x20
            /// followed by the two varint bytes 0x96 0x01.
            /// </summary>
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int enchant_exp
            {
                get { return _enchant_exp; }
                set { _enchant_exp = value; }
            }
            /// <summary>
            /// Repeated ints under tag 5, one key per element. No order or uniqueness is enforced
            /// here; entries come back in the order they were written, duplicates included.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _option_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(5, Name=@"option_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> option_list
            {
                get { return _option_list; }
            }

            /// <summary>
            /// Optional with a zero default, like enchant_exp. Tags 6 and 7 follow the list tag 5,
            /// and the field number, not its position in the class, decides where the value goes on
            /// the wire.
            /// </summary>
            private int _main_enchant_lv = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"main_enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int main_enchant_lv
            {
                get { return _main_enchant_lv; }
                set { _main_enchant_lv = value; }
            }
            /// <summary>
            /// Omitted when 0. Together with main_enchant_lv, this forms the second pair of level
            /// and exp values that EquipItem carries alongside enchant_lv and enchant_exp.
            /// </summary>
            private int _main_enchant_exp = default(int);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"main_enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int main_enchant_exp
            {
                get { return _main_enchant_exp; }
                set { _main_enchant_exp = value; }
            }
            /// <summary>
            /// Unknown fields met while reading an EquipItem sub-message are stored here and
            /// written back out with this EquipItem.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            public EquipItem() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Two required ints. Lists of this message appear in both ItemInfo.skill_list and
        /// HeroInfo.skill_list, each entry written as its own length-prefixed sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"HeroSkill")]
        public class HeroSkill : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required, so skill_id is present on every HeroSkill the writer emits, even when it
            /// is 0.
            /// </summary>
            private int _skill_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int skill_id
            {
                get { return _skill_id; }
                set { _skill_id = value; }
            }
            /// <summary>
            /// Required as well. A pair of small values such as skill_id 12 and skill_lv 3 encodes
            /// to four bytes: 0x08 0x0C 0x10 0x03.
            /// </summary>
            private int _skill_lv;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int skill_lv
            {
                get { return _skill_lv; }
                set { _skill_lv = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public HeroSkill() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// The largest message here and the most reused. TeamInfo, FriendInfo, SecretDungeonInfo,
        /// PVPListInfo, GuildMember, RaidMemberInfo, GuildBattleMember, GuildBattlePosition,
        /// GuildBattleCombatLog, GuildBattleMemberInfo and HallOfFameInfo all embed it. Only
        /// item_id is required. No member uses tag 5, so a tag-5 field arriving from a peer is not
        /// mapped to a property and is kept in the extension object.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ItemInfo")]
        public class ItemInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Optional with a 0 default, so an ItemInfo without a uid writes nothing for tag 1 and
            /// reads back as 0.
            /// </summary>
            private int _item_uid = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_uid
            {
                get { return _item_uid; }
                set { _item_uid = value; }
            }
            /// <summary>
            /// The only required member of ItemInfo. The smallest ItemInfo a writer can produce is
            /// this field alone, for example item_id 5 as the two bytes 0x10 0x05.
            /// </summary>
            private int _item_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int item_id
            {
                get { return _item_id; }
                set { _item_id = value; }
            }
            /// <summary>
            /// Optional count that defaults to 0. A count of 1 costs two bytes, 0x18 0x01, and a
            /// count of 0 costs nothing.
            /// </summary>
            private int _item_cnt = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int item_cnt
            {
                get { return _item_cnt; }
                set { _item_cnt = value; }
            }
            /// <summary>
            /// Repeated ints under tag 4. Because the list cannot be replaced, code that rebuilds
            /// it must call Clear first, or old entries stay alongside new ones.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _team_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(4, Name=@"team_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> team_list
            {
                get { return _team_list; }
            }

            /// <summary>
            /// Each EquipItem is written under tag 6 as a length-prefixed sub-message with wire
            /// type 2, key 0x32. Its own tags 1 to 7 are numbered on their own and do not clash
            /// with ItemInfo's.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.EquipItem> _equip_list = new global::System.Collections.Generic.List<global::noblesse.Common.EquipItem>();
            [global::ProtoBuf.ProtoMember(6, Name=@"equip_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.EquipItem> equip_list
            {
                get { return _equip_list; }
            }

            /// <summary>
            /// Optional level with a 0 default. HeroInfo has a member of the same name under a
            /// different tag, so the two messages cannot be decoded as each other.
            /// </summary>
            private int _level = default(int);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Omitted when 0. An exp of 300 is written as key 0x40 followed by 0xAC 0x02, because
            /// 300 needs two 7-bit varint groups.
            /// </summary>
            private int _exp = default(int);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int exp
            {
                get { return _exp; }
                set { _exp = value; }
            }
            /// <summary>
            /// Optional and omitted at 0. Tag 9 gives key 0x48, still within the one-byte key
            /// range.
            /// </summary>
            private int _enchant_lv = default(int);
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int enchant_lv
            {
                get { return _enchant_lv; }
                set { _enchant_lv = value; }
            }
            /// <summary>
            /// Same encoding rules as enchant_lv, under tag 10 with key 0x50.
            /// </summary>
            private int _enchant_exp = default(int);
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int enchant_exp
            {
                get { return _enchant_exp; }
                set { _enchant_exp = value; }
            }
            /// <summary>
            /// Bools go out as a varint 0 or 1. With a false default and IsRequired false, only a
            /// true value is actually written, as 0x58 0x01.
            /// </summary>
            private bool _is_lock = default(bool);
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_lock
            {
                get { return _is_lock; }
                set { _is_lock = value; }
            }
            /// <summary>
            /// Optional int under tag 12, key 0x60. It reads back as 0 when absent.
            /// </summary>
            private int _trans_lv = default(int);
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"trans_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int trans_lv
            {
                get { return _trans_lv; }
                set { _trans_lv = value; }
            }
            /// <summary>
            /// A second option list, separate from EquipItem.option_list. Each element is written
            /// under tag 13 of ItemInfo.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _option_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(13, Name=@"option_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> option_list
            {
                get { return _option_list; }
            }

            /// <summary>
            /// Optional bool, written only when true. Tag 14 gives key 0x70.
            /// </summary>
            private bool _is_character = default(bool);
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"is_character", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_character
            {
                get { return _is_character; }
                set { _is_character = value; }
            }
            /// <summary>
            /// Nested HeroSkill entries under tag 15, key 0x7A, which is the highest tag in this
            /// class that still fits a one-byte key.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.HeroSkill> _skill_list = new global::System.Collections.Generic.List<global::noblesse.Common.HeroSkill>();
            [global::ProtoBuf.ProtoMember(15, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.HeroSkill> skill_list
            {
                get { return _skill_list; }
            }

            /// <summary>
            /// From tag 16 on, keys take two bytes: (16 &lt;&lt; 3) | 0 = 128 is above the 127 one
            /// varint byte can hold, so it is written as 0x80 0x01. Every element of this list
            /// therefore costs one key byte more than a list under tags 1 to 15 would.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _remodeling_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(16, Name=@"remodeling_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> remodeling_list
            {
                get { return _remodeling_list; }
            }

            /// <summary>
            /// Optional under tag 17, so a nonzero value costs a two-byte key plus its varint. At 0
            /// it costs nothing.
            /// </summary>
            private int _main_enchant_lv = default(int);
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"main_enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int main_enchant_lv
            {
                get { return _main_enchant_lv; }
                set { _main_enchant_lv = value; }
            }
            /// <summary>
            /// Tag 18, two-byte key. Paired with main_enchant_lv the same way EquipItem pairs its
            /// main_enchant fields under tags 6 and 7.
            /// </summary>
            private int _main_enchant_exp = default(int);
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"main_enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int main_enchant_exp
            {
                get { return _main_enchant_exp; }
                set { _main_enchant_exp = value; }
            }
            /// <summary>
            /// Optional index under tag 19 with a 0 default. HeroInfo carries the same member under
            /// tag 9.
            /// </summary>
            private int _costume_index = default(int);
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"costume_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int costume_index
            {
                get { return _costume_index; }
                set { _costume_index = value; }
            }
            /// <summary>
            /// Tag 20, the highest in ItemInfo. Omitted at 0; a value of 1 costs three bytes: 0xA0
            /// 0x01 0x01.
            /// </summary>
            private int _blason_index = default(int);
            [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"blason_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int blason_index
            {
                get { return _blason_index; }
                set { _blason_index = value; }
            }
            /// <summary>
            /// Holds tag-5 data and any other undeclared fields read into this ItemInfo, so
            /// relaying an ItemInfo keeps them.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            public ItemInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Two required ints. Both are written on every write, so an instance with index 0 and
        /// level 0 still costs four bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PlayerskillInfo")]
        public class PlayerskillInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required, so it is always present on the wire, including when it is 0.
            /// </summary>
            private int _index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int index
            {
                get { return _index; }
                set { _index = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public PlayerskillInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Shares many member names with ItemInfo (level, exp, enchant_lv, trans_lv, is_lock,
        /// costume_index, team_list, remodeling_list, skill_list, blason_index) but under different
        /// tags. For example, level is tag 3 here and tag 7 in ItemInfo, so bytes written as one
        /// type decode into the wrong fields if read as the other.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"HeroInfo")]
        public class HeroInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required identifier; uid and hero_index are the only required members of HeroInfo.
            /// </summary>
            private int _uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int uid
            {
                get { return _uid; }
                set { _uid = value; }
            }
            /// <summary>
            /// Required. Together with uid it is written even when zero, so the smallest HeroInfo
            /// is four bytes.
            /// </summary>
            private int _hero_index;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_index
            {
                get { return _hero_index; }
                set { _hero_index = value; }
            }
            /// <summary>
            /// Optional and omitted at 0. The tags run 3 to 9 for the scalar members, then 10 to 13
            /// for the lists, then 14.
            /// </summary>
            private int _level = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _exp = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int exp
            {
                get { return _exp; }
                set { _exp = value; }
            }
            private int _enchant_lv = default(int);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int enchant_lv
            {
                get { return _enchant_lv; }
                set { _enchant_lv = value; }
            }
            private int _enchant_exp = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int enchant_exp
            {
                get { return _enchant_exp; }
                set { _enchant_exp = value; }
            }
            private int _trans_lv = default(int);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"trans_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int trans_lv
            {
                get { return _trans_lv; }
                set { _trans_lv = value; }
            }
            /// <summary>
            /// Optional bool under tag 8. False is the default and is not written, so only locked
            /// entries add bytes.
            /// </summary>
            private bool _is_lock = default(bool);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool is_lock
            {
                get { return _is_lock; }
                set { _is_lock = value; }
            }
            /// <summary>
            /// Optional under tag 9, where ItemInfo uses tag 19 for the same member name.
            /// </summary>
            private int _costume_index = default(int);
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"costume_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int costume_index
            {
                get { return _costume_index; }
                set { _costume_index = value; }
            }
            /// <summary>
            /// Repeated ints, one key per entry. This list exists only in HeroInfo, not in
            /// ItemInfo.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _slot_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(10, Name=@"slot_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> slot_list
            {
                get { return _slot_list; }
            }

            /// <summary>
            /// Tag 11 here, versus tag 4 for ItemInfo.team_list.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _team_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(11, Name=@"team_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> team_list
            {
                get { return _team_list; }
            }

            /// <summary>
            /// Tag 12 here, so unlike ItemInfo.remodeling_list at tag 16, each element's key fits
            /// in one byte.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _remodeling_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(12, Name=@"remodeling_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> remodeling_list
            {
                get { return _remodeling_list; }
            }

            /// <summary>
            /// HeroSkill sub-messages under tag 13, each length-prefixed. The list is get-only, so
            /// it is filled in place.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.HeroSkill> _skill_list = new global::System.Collections.Generic.List<global::noblesse.Common.HeroSkill>();
            [global::ProtoBuf.ProtoMember(13, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.HeroSkill> skill_list
            {
                get { return _skill_list; }
            }

            /// <summary>
            /// Optional under tag 14, the last HeroInfo field. Omitted at 0.
            /// </summary>
            private int _blason_index = default(int);
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"blason_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int blason_index
            {
                get { return _blason_index; }
                set { _blason_index = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public HeroInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Two required ints plus a repeated list of ints. It differs from UniqueTeamInfo only by
        /// leader_uid, which pushes hero_list to tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"MyTeamInfo")]
        public class MyTeamInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required, so team index 0 is written explicitly rather than left for the reader to
            /// assume.
            /// </summary>
            private int _team_idx;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"team_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int team_idx
            {
                get { return _team_idx; }
                set { _team_idx = value; }
            }
            /// <summary>
            /// Required; a leader_uid of 0 still appears on the wire.
            /// </summary>
            private int _leader_uid;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"leader_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int leader_uid
            {
                get { return _leader_uid; }
                set { _leader_uid = value; }
            }
            /// <summary>
            /// Repeated ints under tag 3. Nothing here checks that leader_uid appears in this list
            /// or that entries are distinct.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _hero_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(3, Name=@"hero_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> hero_list
            {
                get { return _hero_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            public MyTeamInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Same content as MyTeamInfo without leader_uid, so hero_list sits at tag 2 here. Bytes
        /// from one type read as the other put list data into the wrong field.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"UniqueTeamInfo")]
        public class UniqueTeamInfo : global::ProtoBuf.IExtensible
        {
            private int _team_idx;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"team_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int team_idx
            {
                get { return _team_idx; }
                set { _team_idx = value; }
            }
            /// <summary>
            /// Tag 2 repeated int list, written unpacked with one key per element.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _hero_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name=@"hero_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> hero_list
            {
                get { return _hero_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            public UniqueTeamInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// One required int plus a list of full ItemInfo messages. FriendInfo, RaidMemberInfo,
        /// GuildBattleTeam and StaminaBattleTeam embed TeamInfo, so the cost of every hero entry is
        /// repeated wherever a team is sent.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"TeamInfo")]
        public class TeamInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required and written even when 0. The member name is used exactly as declared, both
            /// here and in the wire Name.
            /// </summary>
            private int _reader_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reader_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int reader_uid
            {
                get { return _reader_uid; }
                set { _reader_uid = value; }
            }
            /// <summary>
            /// Each ItemInfo is a length-prefixed sub-message under tag 2. For example, an entry
            /// holding only item_id 5 is two bytes, so it is written as 0x12 0x02 0x10 0x05.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> _hero_info = new global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo>();
            [global::ProtoBuf.ProtoMember(2, Name=@"hero_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.ItemInfo> hero_info
            {
                get { return _hero_info; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            public TeamInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Holds only two repeated int lists and no scalars. An instance with both lists empty and
        /// no unknown fields serializes to zero bytes, and reading zero bytes gives back two empty
        /// lists.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PlayerSkill")]
        public class PlayerSkill : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 1 repeated ints. The entries are not checked against anything in this class.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _attack_skill = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(1, Name=@"attack_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> attack_skill
            {
                get { return _attack_skill; }
            }
  
            /// <summary>
            /// Tag 2 repeated ints, independent of attack_skill. The same value may appear in both
            /// lists.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _defense_skill = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name=@"defense_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> defense_skill
            {
                get { return _defense_skill; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            public PlayerSkill() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// One required id with two optional ints. A StageInfo with only stage_id set writes just
        /// tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"StageInfo")]
        public class StageInfo : global::ProtoBuf.IExtensible
        {
            private int _stage_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int stage_id
            {
                get { return _stage_id; }
                set { _stage_id = value; }
            }
            /// <summary>
            /// Optional with a 0 default, so 0 is not written and an absent field reads back as 0.
            /// </summary>
            private int _star_cnt = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int star_cnt
            {
                get { return _star_cnt; }
                set { _star_cnt = value; }
            }
            /// <summary>
            /// Optional, omitted at 0, like star_cnt.
            /// </summary>
            private int _group_id = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int group_id
            {
                get { return _group_id; }
                set { _group_id = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public StageInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Two required ints and one optional. The smallest instance holds ticket_type and
        /// ticket_cnt only, four bytes when both are below 128.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"TicketInfo")]
        public class TicketInfo : global::ProtoBuf.IExtensible
        {
            private int _ticket_type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ticket_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int ticket_type
            {
                get { return _ticket_type; }
                set { _ticket_type = value; }
            }
            private int _ticket_cnt;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ticket_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int ticket_cnt
            {
                get { return _ticket_cnt; }
                set { _ticket_cnt = value; }
            }
            /// <summary>
            /// Optional, default 0. A reader cannot tell "not sent" from 0.
            /// </summary>
            private int _ticket_time = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ticket_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ticket_time
            {
                get { return _ticket_time; }
                set { _ticket_time = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public TicketInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// All three members are required, so every HeroExpInfo carries hero_uid, level and exp
        /// even when they are 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"HeroExpInfo")]
        public class HeroExpInfo : global::ProtoBuf.IExtensible
        {
            private int _hero_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_uid
            {
                get { return _hero_uid; }
                set { _hero_uid = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Required; an exp above 127 takes two or more varint bytes, for example 1000 is 0xE8
            /// 0x07.
            /// </summary>
            private int _exp;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int exp
            {
                get { return _exp; }
                set { _exp = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public HeroExpInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Two required ints. Profile embeds it as its required wave_info.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"WaveInfo")]
        public class WaveInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required; written as key 0x08 plus the varint value.
            /// </summary>
            private int _wave_score;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"wave_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int wave_score
            {
                get { return _wave_score; }
                set { _wave_score = value; }
            }
            private int _wave_stage;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"wave_stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int wave_stage
            {
                get { return _wave_stage; }
                set { _wave_stage = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public WaveInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Friend entry, mostly made of required members, including a nested ItemInfo. Only
        /// team_info and ferocious_battlefield_grade are optional.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"FriendInfo")]
        public class FriendInfo : global::ProtoBuf.IExtensible
        {
            private int _friend_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int friend_uid
            {
                get { return _friend_uid; }
                set { _friend_uid = value; }
            }
            /// <summary>
            /// Required string, written as a length-prefixed UTF-8 byte sequence under wire type 2.
            /// The length counts bytes, not characters, so a character outside ASCII takes several
            /// bytes.
            /// </summary>
            private string _nick_name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string nick_name
            {
                get { return _nick_name; }
                set { _nick_name = value; }
            }
            private int _lv;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int lv
            {
                get { return _lv; }
                set { _lv = value; }
            }
            /// <summary>
            /// Required int. No unit or clock is set here; the value is carried exactly as given.
            /// </summary>
            private int _last_login;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int last_login
            {
                get { return _last_login; }
                set { _last_login = value; }
            }
            /// <summary>
            /// Required nested ItemInfo, written length-prefixed under tag 5. The field starts
            /// null, and nothing in this class creates it.
            /// </summary>
            private global::noblesse.Common.ItemInfo _leader_info;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo leader_info
            {
                get { return _leader_info; }
                set { _leader_info = value; }
            }
            private int _state;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int state
            {
                get { return _state; }
                set { _state = value; }
            }
            /// <summary>
            /// Required bool, so false is written explicitly as 0x38 0x00 rather than omitted.
            /// </summary>
            private bool _summon_flag;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"summon_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool summon_flag
            {
                get { return _summon_flag; }
                set { _summon_flag = value; }
            }
            private int _friend_point_time;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"friend_point_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int friend_point_time
            {
                get { return _friend_point_time; }
                set { _friend_point_time = value; }
            }
            /// <summary>
            /// Optional reference with a null default. When null it is left out of the output, and
            /// a reader that finds no tag 9 keeps it null, so code using it has to check for null
            /// first.
            /// </summary>
            private global::noblesse.Common.TeamInfo _team_info = null;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"team_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public global::noblesse.Common.TeamInfo team_info
            {
                get { return _team_info; }
                set { _team_info = value; }
            }
            /// <summary>
            /// Required, unlike the optional grade that follows it at tag 11.
            /// </summary>
            private int _power_warfare_uid;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int power_warfare_uid
            {
                get { return _power_warfare_uid; }
                set { _power_warfare_uid = value; }
            }
            /// <summary>
            /// Optional with a 0 default. The same member, with the same meaning in name, appears
            /// in SecretDungeonInfo, PVPListInfo, GuildMember, RaidMemberInfo and HallOfFameInfo,
            /// each at its own tag number.
            /// </summary>
            private int _ferocious_battlefield_grade = default(int);
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ferocious_battlefield_grade
            {
                get { return _ferocious_battlefield_grade; }
                set { _ferocious_battlefield_grade = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public FriendInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Six required members and one optional grade. leader_info is a required nested ItemInfo,
        /// as in FriendInfo.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"SecretDungeonInfo")]
        public class SecretDungeonInfo : global::ProtoBuf.IExtensible
        {
            private int _user_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private string _nick_name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string nick_name
            {
                get { return _nick_name; }
                set { _nick_name = value; }
            }
            private int _dungeon_id;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int dungeon_id
            {
                get { return _dungeon_id; }
                set { _dungeon_id = value; }
            }
            private int _remain_time;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int remain_time
            {
                get { return _remain_time; }
                set { _remain_time = value; }
            }
            /// <summary>
            /// Required bool, so both true and false reach the reader explicitly.
            /// </summary>
            private bool _join_flag;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"join_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool join_flag
            {
                get { return _join_flag; }
                set { _join_flag = value; }
            }
            /// <summary>
            /// Required nested ItemInfo under tag 6. It starts null until a caller or a read
            /// assigns it.
            /// </summary>
            private global::noblesse.Common.ItemInfo _leader_info;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo leader_info
            {
                get { return _leader_info; }
                set { _leader_info = value; }
            }
            /// <summary>
            /// Optional under tag 7, omitted at 0.
            /// </summary>
            private int _ferocious_battlefield_grade = default(int);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ferocious_battlefield_grade
            {
                get { return _ferocious_battlefield_grade; }
                set { _ferocious_battlefield_grade = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public SecretDungeonInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// All seven members are required, including the nested WaveInfo and two strings. Every
        /// Profile write therefore emits all of them, whatever their values.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Profile")]
        public class Profile : global::ProtoBuf.IExtensible
        {
            private int _last_stage_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"last_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int last_stage_id
            {
                get { return _last_stage_id; }
                set { _last_stage_id = value; }
            }
            private int _pvp_win;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pvp_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int pvp_win
            {
                get { return _pvp_win; }
                set { _pvp_win = value; }
            }
            private int _pvp_lose;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pvp_lose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int pvp_lose
            {
                get { return _pvp_lose; }
                set { _pvp_lose = value; }
            }
            /// <summary>
            /// Required nested WaveInfo. Because WaveInfo has two required ints, an embedded
            /// WaveInfo is at least four bytes plus the tag-4 key and a length byte.
            /// </summary>
            private global::noblesse.Common.WaveInfo _wave_info;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"wave_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.WaveInfo wave_info
            {
                get { return _wave_info; }
                set { _wave_info = value; }
            }
            private int _last_tower_id;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"last_tower_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int last_tower_id
            {
                get { return _last_tower_id; }
                set { _last_tower_id = value; }
            }
            /// <summary>
            /// Required string. An empty memo still costs two bytes, the key 0x32 and a zero
            /// length, because required fields are not omitted.
            /// </summary>
            private string _memo;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"memo", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string memo
            {
                get { return _memo; }
                set { _memo = value; }
            }
            /// <summary>
            /// Required string under tag 7; the same length-prefixed UTF-8 rules apply as for memo.
            /// </summary>
            private string _guild_name;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string guild_name
            {
                get { return _guild_name; }
                set { _guild_name = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public Profile() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Ranking list entry. Only user_id, nick_name and pvp_point are required; rank, level,
        /// leader_info, the win and lose fields and grade are optional and disappear from the
        /// output at their defaults.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PVPListInfo")]
        public class PVPListInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Optional and default 0, so an entry sent without a rank reads back with rank 0.
            /// </summary>
            private int _rank = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            private int _user_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private string _nick_name;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string nick_name
            {
                get { return _nick_name; }
                set { _nick_name = value; }
            }
            private int _level = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Required, so a score of 0 is still written.
            /// </summary>
            private int _pvp_point;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pvp_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int pvp_point
            {
                get { return _pvp_point; }
                set { _pvp_point = value; }
            }
            /// <summary>
            /// Optional here with a null default, unlike the required leader_info in FriendInfo and
            /// GuildMember. A PVPListInfo can therefore be read back without any leader data, and
            /// callers must handle null.
            /// </summary>
            private global::noblesse.Common.ItemInfo _leader_info = null;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public global::noblesse.Common.ItemInfo leader_info
            {
                get { return _leader_info; }
                set { _leader_info = value; }
            }
            /// <summary>
            /// Optional bool, only written when true.
            /// </summary>
            private bool _win_flag = default(bool);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"win_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool win_flag
            {
                get { return _win_flag; }
                set { _win_flag = value; }
            }
            /// <summary>
            /// Optional count with a 0 default, paired with lose_cnt under tag 9.
            /// </summary>
            private int _win_cnt = default(int);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int win_cnt
            {
                get { return _win_cnt; }
                set { _win_cnt = value; }
            }
            private int _lose_cnt = default(int);
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"lose_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int lose_cnt
            {
                get { return _lose_cnt; }
                set { _lose_cnt = value; }
            }
            private int _ferocious_battlefield_grade = default(int);
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ferocious_battlefield_grade
            {
                get { return _ferocious_battlefield_grade; }
                set { _ferocious_battlefield_grade = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public PVPListInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Three required ints. Each write emits all three keys, 0x08, 0x10 and 0x18, plus their
        /// values.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"FreeGachaInfo")]
        public class FreeGachaInfo : global::ProtoBuf.IExtensible
        {
            private int _gacha_type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gacha_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int gacha_type
            {
                get { return _gacha_type; }
                set { _gacha_type = value; }
            }
            private int _remain_time;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int remain_time
            {
                get { return _remain_time; }
                set { _remain_time = value; }
            }
            private int _current_cnt;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"current_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int current_cnt
            {
                get { return _current_cnt; }
                set { _current_cnt = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public FreeGachaInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// A required int id plus a required unsigned 64-bit value.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"UseGoods")]
        public class UseGoods : global::ProtoBuf.IExtensible
        {
            private int _goods_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int goods_id
            {
                get { return _goods_id; }
                set { _goods_id = value; }
            }
            /// <summary>
            /// Unsigned 64-bit varint. Values up to 127 take one byte, and ulong.MaxValue,
            /// 18446744073709551615, takes ten because 64 bits need ten 7-bit groups. With an
            /// unsigned type there is no sign extension to pay for.
            /// </summary>
            private ulong _goods_value;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public ulong goods_value
            {
                get { return _goods_value; }
                set { _goods_value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public UseGoods() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Fourteen required members and one optional grade. Every GuildInfo write emits all the
        /// required ones, including four strings, whether or not they are empty.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"GuildInfo")]
        public class GuildInfo : global::ProtoBuf.IExtensible
        {
            private int _guild_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int guild_uid
            {
                get { return _guild_uid; }
                set { _guild_uid = value; }
            }
            /// <summary>
            /// Required UTF-8 string. Profile carries a guild_name of its own under tag 7, separate
            /// from this one.
            /// </summary>
            private string _guild_name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string guild_name
            {
                get { return _guild_name; }
                set { _guild_name = value; }
            }
            private int _symbol_id;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int symbol_id
            {
                get { return _symbol_id; }
                set { _symbol_id = value; }
            }
            private int _mark_id;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int mark_id
            {
                get { return _mark_id; }
                set { _mark_id = value; }
            }
            /// <summary>
            /// Required. Nothing here ties this count to any list of members.
            /// </summary>
            private int _member_cnt;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"member_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int member_cnt
            {
                get { return _member_cnt; }
                set { _member_cnt = value; }
            }
            private int _join_option;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"join_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int join_option
            {
                get { return _join_option; }
                set { _join_option = value; }
            }
            private int _exp;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int exp
            {
                get { return _exp; }
                set { _exp = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _rank;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            private int _attend_cnt;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int attend_cnt
            {
                get { return _attend_cnt; }
                set { _attend_cnt = value; }
            }
            /// <summary>
            /// Required int under tag 11. It is carried alongside attend_cnt with no relation
            /// enforced between them.
            /// </summary>
            private int _yester_attend;
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"yester_attend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int yester_attend
            {
                get { return _yester_attend; }
                set { _yester_attend = value; }
            }
            /// <summary>
            /// Required string under tag 12.
            /// </summary>
            private string _master_nick;
            [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"master_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string master_nick
            {
                get { return _master_nick; }
                set { _master_nick = value; }
            }
            /// <summary>
            /// Required string under tag 13. msg and notify are separate fields and are written in
            /// tag order, one after the other.
            /// </summary>
            private string _msg;
            [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }
            private string _notify;
            [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string notify
            {
                get { return _notify; }
                set { _notify = value; }
            }
            /// <summary>
            /// Optional under tag 15, the only optional member of GuildInfo, omitted at 0.
            /// </summary>
            private int _master_ferocious_battlefield_grade = default(int);
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"master_ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int master_ferocious_battlefield_grade
            {
                get { return _master_ferocious_battlefield_grade; }
                set { _master_ferocious_battlefield_grade = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public GuildInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Guild roster entry. Ten required members, one of them a nested ItemInfo, plus an
        /// optional grade.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"GuildMember")]
        public class GuildMember : global::ProtoBuf.IExtensible
        {
            private int _member_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int member_uid
            {
                get { return _member_uid; }
                set { _member_uid = value; }
            }
            /// <summary>
            /// Required string, length-prefixed under tag 2.
            /// </summary>
            private string _member_nick;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"member_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string member_nick
            {
                get { return _member_nick; }
                set { _member_nick = value; }
            }
            private int _grade;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int grade
            {
                get { return _grade; }
                set { _grade = value; }
            }
            private string _msg;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string msg
            {
                get { return _msg; }
                set { _msg = value; }
            }
            private int _last_login;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int last_login
            {
                get { return _last_login; }
                set { _last_login = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Required nested ItemInfo under tag 7. The field starts null.
            /// </summary>
            private global::noblesse.Common.ItemInfo _leader_info;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo leader_info
            {
                get { return _leader_info; }
                set { _leader_info = value; }
            }
            private int _point;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int point
            {
                get { return _point; }
                set { _point = value; }
            }
            /// <summary>
            /// Required bool, written as 0 or 1 every time.
            /// </summary>
            private bool _attend_flag;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"attend_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool attend_flag
            {
                get { return _attend_flag; }
                set { _attend_flag = value; }
            }
            /// <summary>
            /// Required, like FriendInfo.power_warfare_uid but under tag 10 of this message.
            /// </summary>
            private int _power_warfare_uid;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int power_warfare_uid
            {
                get { return _power_warfare_uid; }
                set { _power_warfare_uid = value; }
            }
            private int _ferocious_battlefield_grade = default(int);
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ferocious_battlefield_grade
            {
                get { return _ferocious_battlefield_grade; }
                set { _ferocious_battlefield_grade = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public GuildMember() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Three required ints and one optional bool.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ActionInfo")]
        public class ActionInfo : global::ProtoBuf.IExtensible
        {
            private int _action_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int action_id
            {
                get { return _action_id; }
                set { _action_id = value; }
            }
            private int _action_count;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"action_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int action_count
            {
                get { return _action_count; }
                set { _action_count = value; }
            }
            private int _last_reward;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"last_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int last_reward
            {
                get { return _last_reward; }
                set { _last_reward = value; }
            }
            /// <summary>
            /// Optional with a false default, so it appears on the wire only when true.
            /// </summary>
            private bool _reward_flag = default(bool);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool reward_flag
            {
                get { return _reward_flag; }
                set { _reward_flag = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public ActionInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Receipt uses ZigZag for its two ints, the only members in this file that do. A peer has
        /// to decode those fields with the matching signed encoding, or values come back wrong.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Receipt")]
        public class Receipt : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// ZigZag maps signed values before the varint step: 0 becomes 0, -1 becomes 1, 1
            /// becomes 2 and -2 becomes 3. A small negative pay_id therefore takes one byte instead
            /// of ten, and a reader using plain varint would see 2 where 1 was sent.
            /// </summary>
            private int _pay_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pay_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int pay_id
            {
                get { return _pay_id; }
                set { _pay_id = value; }
            }
            /// <summary>
            /// Also ZigZag. A goods_idx of 63 maps to 126 and still fits in one byte, while 64 maps
            /// to 128 and needs two.
            /// </summary>
            private int _goods_idx;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
            public int goods_idx
            {
                get { return _goods_idx; }
                set { _goods_idx = value; }
            }
            /// <summary>
            /// Required string, written as UTF-8 with a length prefix.
            /// </summary>
            private string _goods_pid;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"goods_pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string goods_pid
            {
                get { return _goods_pid; }
                set { _goods_pid = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public Receipt() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Required enum, count, bool and start value. The enum is declared in another type, so its
        /// members are not visible here.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"AttendInfo")]
        public class AttendInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The enum is written as its underlying integer in a varint. The numbers come from the
            /// enum declaration, so renumbering that enum changes what goes on the wire and breaks
            /// older peers.
            /// </summary>
            private global::noblesse.Define.AttendType _attend_type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attend_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::noblesse.Define.AttendType attend_type
            {
                get { return _attend_type; }
                set { _attend_type = value; }
            }
            private int _attend_cnt;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int attend_cnt
            {
                get { return _attend_cnt; }
                set { _attend_cnt = value; }
            }
            private bool _attend_reward;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attend_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool attend_reward
            {
                get { return _attend_reward; }
                set { _attend_reward = value; }
            }
            /// <summary>
            /// Required int under tag 4, written even when 0.
            /// </summary>
            private int _attend_start;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"attend_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int attend_start
            {
                get { return _attend_start; }
                set { _attend_start = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public AttendInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// A required group id with two required bools. All three are emitted on each write, six
        /// bytes when the id is below 128.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"CollectionInfo")]
        public class CollectionInfo : global::ProtoBuf.IExtensible
        {
            private int _collect_group;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"collect_group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int collect_group
            {
                get { return _collect_group; }
                set { _collect_group = value; }
            }
            private bool _collect_reward;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"collect_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool collect_reward
            {
                get { return _collect_reward; }
                set { _collect_reward = value; }
            }
            private bool _maxlv_reward;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"maxlv_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool maxlv_reward
            {
                get { return _maxlv_reward; }
                set { _maxlv_reward = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public CollectionInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Two required ints followed by three optional ones with 0 defaults.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EventQuestInfo")]
        public class EventQuestInfo : global::ProtoBuf.IExtensible
        {
            private int _event_type;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int event_type
            {
                get { return _event_type; }
                set { _event_type = value; }
            }
            private int _last_index;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"last_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int last_index
            {
                get { return _last_index; }
                set { _last_index = value; }
            }
            /// <summary>
            /// Optional; absent means 0 to a reader.
            /// </summary>
            private int _total_second = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int total_second
            {
                get { return _total_second; }
                set { _total_second = value; }
            }
            private int _action_id = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int action_id
            {
                get { return _action_id; }
                set { _action_id = value; }
            }
            private int _action_cnt = default(int);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"action_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int action_cnt
            {
                get { return _action_cnt; }
                set { _action_cnt = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public EventQuestInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Holds a required bool and a list of UpdateAction entries declared inside this class.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EventQuestAction")]
        public class EventQuestAction : global::ProtoBuf.IExtensible
        {
            private bool _event_update;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool event_update
            {
                get { return _event_update; }
                set { _event_update = value; }
            }
            /// <summary>
            /// The element type is the nested UpdateAction. Each entry is written as its own
            /// length-prefixed sub-message under tag 2.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.EventQuestAction.UpdateAction> _update_list = new global::System.Collections.Generic.List<global::noblesse.Common.EventQuestAction.UpdateAction>();
            [global::ProtoBuf.ProtoMember(2, Name=@"update_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.EventQuestAction.UpdateAction> update_list
            {
                get { return _update_list; }
            }

            /// <summary>
            /// Unknown fields of the outer EventQuestAction are kept here; each UpdateAction keeps
            /// its own.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            public EventQuestAction() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
              
            /// <summary>
            /// Nested one level deeper than the other messages, as EventQuestAction.UpdateAction.
            /// Both of its ints are required, so each entry in update_list is at least six bytes:
            /// key and length, then two keys with their values.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"UpdateAction")]
            public class UpdateAction : global::ProtoBuf.IExtensible
            {
                private int _goal_index;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goal_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int goal_index
                {
                    get { return _goal_index; }
                    set { _goal_index = value; }
                }
                private int _goal_type;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goal_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int goal_type
                {
                    get { return _goal_type; }
                    set { _goal_type = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                public UpdateAction() {}

                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

        }

        /// <summary>
        /// Raid participant. member_uid, nick_name, raid_team, total_damage and level are required;
        /// raid_cnt, raid_hero, rank and grade are optional.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"RaidMemberInfo")]
        public class RaidMemberInfo : global::ProtoBuf.IExtensible
        {
            private int _member_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int member_uid
            {
                get { return _member_uid; }
                set { _member_uid = value; }
            }
            private string _nick_name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string nick_name
            {
                get { return _nick_name; }
                set { _nick_name = value; }
            }
            /// <summary>
            /// Required nested TeamInfo, which in turn holds ItemInfo entries. The size of this
            /// field grows with the number of heroes in the team.
            /// </summary>
            private global::noblesse.Common.TeamInfo _raid_team;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"raid_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.TeamInfo raid_team
            {
                get { return _raid_team; }
                set { _raid_team = value; }
            }
            private int _raid_cnt = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"raid_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int raid_cnt
            {
                get { return _raid_cnt; }
                set { _raid_cnt = value; }
            }
            /// <summary>
            /// 64-bit varint, so totals above int.MaxValue (2147483647) fit. For example,
            /// 3000000000 takes five bytes, since it lies below 2^35.
            /// </summary>
            private long _total_damage;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"total_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long total_damage
            {
                get { return _total_damage; }
                set { _total_damage = value; }
            }
            /// <summary>
            /// Optional ItemInfo with a null default, omitted when null and left null by a read
            /// that finds no tag 6.
            /// </summary>
            private global::noblesse.Common.ItemInfo _raid_hero = null;
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"raid_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public global::noblesse.Common.ItemInfo raid_hero
            {
                get { return _raid_hero; }
                set { _raid_hero = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Optional with a 0 default.
            /// </summary>
            private int _rank = default(int);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            private int _ferocious_battlefield_grade = default(int);
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ferocious_battlefield_grade
            {
                get { return _ferocious_battlefield_grade; }
                set { _ferocious_battlefield_grade = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public RaidMemberInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Guild raid entry. No member uses tag 5, so a tag-5 field from a peer is kept in the
        /// extension object instead of being mapped. member_cnt is the only optional member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"RaidGuildInfo")]
        public class RaidGuildInfo : global::ProtoBuf.IExtensible
        {
            private int _guild_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int guild_uid
            {
                get { return _guild_uid; }
                set { _guild_uid = value; }
            }
            private string _guild_name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string guild_name
            {
                get { return _guild_name; }
                set { _guild_name = value; }
            }
            private int _symbol_id;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int symbol_id
            {
                get { return _symbol_id; }
                set { _symbol_id = value; }
            }
            private int _mark_id;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int mark_id
            {
                get { return _mark_id; }
                set { _mark_id = value; }
            }
            private int _rank;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            /// <summary>
            /// A 64-bit varint, matching RaidMemberInfo.total_damage.
            /// </summary>
            private long _total_damage;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"total_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long total_damage
            {
                get { return _total_damage; }
                set { _total_damage = value; }
            }
            private int _exp;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int exp
            {
                get { return _exp; }
                set { _exp = value; }
            }
            /// <summary>
            /// Optional under tag 9, omitted at 0.
            /// </summary>
            private int _member_cnt = default(int);
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"member_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int member_cnt
            {
                get { return _member_cnt; }
                set { _member_cnt = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public RaidGuildInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// The first six members are optional, including two strings with empty-string defaults.
        /// guild_win through guild_daily_point are required. guild_exp at tag 13 is optional again.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"GuildBattleRecord")]
        public class GuildBattleRecord : global::ProtoBuf.IExtensible
        {
            private int _guild_uid = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int guild_uid
            {
                get { return _guild_uid; }
                set { _guild_uid = value; }
            }
            /// <summary>
            /// Defaults to an empty string, so an empty name is not written and a reader that finds
            /// no tag 2 gets an empty string rather than null.
            /// </summary>
            private string _guild_name = "";
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string guild_name
            {
                get { return _guild_name; }
                set { _guild_name = value; }
            }
            /// <summary>
            /// Same default handling as guild_name, under tag 3.
            /// </summary>
            private string _master_nick = "";
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"master_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string master_nick
            {
                get { return _master_nick; }
                set { _master_nick = value; }
            }
            private int _mark_id = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int mark_id
            {
                get { return _mark_id; }
                set { _mark_id = value; }
            }
            private int _symbol_id = default(int);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int symbol_id
            {
                get { return _symbol_id; }
                set { _symbol_id = value; }
            }
            private int _guild_member_count = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guild_member_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int guild_member_count
            {
                get { return _guild_member_count; }
                set { _guild_member_count = value; }
            }
            /// <summary>
            /// Required. guild_win, guild_lose and guild_draw are written even when all three are
            /// 0.
            /// </summary>
            private int _guild_win;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"guild_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int guild_win
            {
                get { return _guild_win; }
                set { _guild_win = value; }
            }
            private int _guild_lose;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"guild_lose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int guild_lose
            {
                get { return _guild_lose; }
                set { _guild_lose = value; }
            }
            private int _guild_draw;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"guild_draw", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int guild_draw
            {
                get { return _guild_draw; }
                set { _guild_draw = value; }
            }
            /// <summary>
            /// Required 64-bit point total. GuildBattleLog has an int guild_point instead, so the
            /// two members hold different ranges.
            /// </summary>
            private long _guild_point;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"guild_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long guild_point
            {
                get { return _guild_point; }
                set { _guild_point = value; }
            }
            /// <summary>
            /// Required int under tag 11.
            /// </summary>
            private int _guild_rank;
            [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"guild_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int guild_rank
            {
                get { return _guild_rank; }
                set { _guild_rank = value; }
            }
            private int _guild_daily_point;
            [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"guild_daily_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int guild_daily_point
            {
                get { return _guild_daily_point; }
                set { _guild_daily_point = value; }
            }
            /// <summary>
            /// Optional with a 0 default under tag 13.
            /// </summary>
            private int _guild_exp = default(int);
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"guild_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int guild_exp
            {
                get { return _guild_exp; }
                set { _guild_exp = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public GuildBattleRecord() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Seven required members, including a nested ItemInfo under tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"GuildBattleMember")]
        public class GuildBattleMember : global::ProtoBuf.IExtensible
        {
            private int _user_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            /// <summary>
            /// Required string, length-prefixed.
            /// </summary>
            private string _user_name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string user_name
            {
                get { return _user_name; }
                set { _user_name = value; }
            }
            private global::noblesse.Common.ItemInfo _leader_info;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo leader_info
            {
                get { return _leader_info; }
                set { _leader_info = value; }
            }
            private bool _battle_flag;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"battle_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool battle_flag
            {
                get { return _battle_flag; }
                set { _battle_flag = value; }
            }
            /// <summary>
            /// Required int written as a varint. A negative value here would cost ten bytes under
            /// TwosComplement.
            /// </summary>
            private int _user_hp;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"user_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_hp
            {
                get { return _user_hp; }
                set { _user_hp = value; }
            }
            private int _user_pos;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"user_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_pos
            {
                get { return _user_pos; }
                set { _user_pos = value; }
            }
            private int _daily_point;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"daily_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int daily_point
            {
                get { return _daily_point; }
                set { _daily_point = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public GuildBattleMember() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// A single repeated field of TeamInfo entries. An empty list with no unknown fields writes
        /// nothing at all.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"GuildBattleTeam")]
        public class GuildBattleTeam : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Each TeamInfo is a length-prefixed sub-message, and inside it each ItemInfo is one
            /// more length-prefixed level, so sizes nest.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.TeamInfo> _guild_battle_hero_list = new global::System.Collections.Generic.List<global::noblesse.Common.TeamInfo>();
            [global::ProtoBuf.ProtoMember(1, Name=@"guild_battle_hero_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.TeamInfo> guild_battle_hero_list
            {
                get { return _guild_battle_hero_list; }
            }
  
            private global::ProtoBuf.IExtension extensionObject;
            public GuildBattleTeam() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Uses the same tag-1 list as GuildBattleTeam, then adds a second TeamInfo list and a list
        /// of ints. Bytes written as a GuildBattleTeam therefore read as a StaminaBattleTeam with
        /// the other two lists empty.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"StaminaBattleTeam")]
        public class StaminaBattleTeam : global::ProtoBuf.IExtensible
        {
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.TeamInfo> _guild_battle_hero_list = new global::System.Collections.Generic.List<global::noblesse.Common.TeamInfo>();
            [global::ProtoBuf.ProtoMember(1, Name=@"guild_battle_hero_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.TeamInfo> guild_battle_hero_list
            {
                get { return _guild_battle_hero_list; }
            }
  
            /// <summary>
            /// The element type is TeamInfo, so each entry here is a full sub-message like those in
            /// the first list.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::noblesse.Common.TeamInfo> _spare_hero_uid_list = new global::System.Collections.Generic.List<global::noblesse.Common.TeamInfo>();
            [global::ProtoBuf.ProtoMember(2, Name=@"spare_hero_uid_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<global::noblesse.Common.TeamInfo> spare_hero_uid_list
            {
                get { return _spare_hero_uid_list; }
            }
  
            /// <summary>
            /// Repeated ints under tag 3, one key per element.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _ban_hero_group_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(3, Name=@"ban_hero_group_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> ban_hero_group_list
            {
                get { return _ban_hero_group_list; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            public StaminaBattleTeam() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Holds a required GuildBattleTeam, so the nesting runs GuildBattlePosition,
        /// GuildBattleTeam, TeamInfo, ItemInfo, and then EquipItem or HeroSkill. That is five
        /// levels, each adding its own key and length prefix.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"GuildBattlePosition")]
        public class GuildBattlePosition : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Required nested team. The field starts null and nothing in this class creates it.
            /// </summary>
            private global::noblesse.Common.GuildBattleTeam _battle_team;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battle_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.GuildBattleTeam battle_team
            {
                get { return _battle_team; }
                set { _battle_team = value; }
            }
            private string _member_name;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string member_name
            {
                get { return _member_name; }
                set { _member_name = value; }
            }
            private int _member_lv;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"member_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int member_lv
            {
                get { return _member_lv; }
                set { _member_lv = value; }
            }
            /// <summary>
            /// Required nested ItemInfo under tag 4.
            /// </summary>
            private global::noblesse.Common.ItemInfo _member_leader;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"member_leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo member_leader
            {
                get { return _member_leader; }
                set { _member_leader = value; }
            }
            private int _user_id;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public GuildBattlePosition() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Combat log record with two ItemInfo sub-messages, one for each side, and ten required
        /// members in all, plus two optional grades.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"GuildBattleCombatLog")]
        public class GuildBattleCombatLog : global::ProtoBuf.IExtensible
        {
            private string _member_name;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string member_name
            {
                get { return _member_name; }
                set { _member_name = value; }
            }
            private int _member_lv;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"member_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int member_lv
            {
                get { return _member_lv; }
                set { _member_lv = value; }
            }
            /// <summary>
            /// Required ItemInfo for the member side under tag 3.
            /// </summary>
            private global::noblesse.Common.ItemInfo _member_leader;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"member_leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo member_leader
            {
                get { return _member_leader; }
                set { _member_leader = value; }
            }
            private string _target_name;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"target_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string target_name
            {
                get { return _target_name; }
                set { _target_name = value; }
            }
            private int _target_lv;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"target_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_lv
            {
                get { return _target_lv; }
                set { _target_lv = value; }
            }
            /// <summary>
            /// Required ItemInfo for the target side under tag 6, encoded the same way as
            /// member_leader.
            /// </summary>
            private global::noblesse.Common.ItemInfo _target_leader;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"target_leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo target_leader
            {
                get { return _target_leader; }
                set { _target_leader = value; }
            }
            private bool _win_falg;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"win_falg", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool win_falg
            {
                get { return _win_falg; }
                set { _win_falg = value; }
            }
            /// <summary>
            /// Required int under tag 8.
            /// </summary>
            private int _position;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int position
            {
                get { return _position; }
                set { _position = value; }
            }
            private int _member_id;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"member_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int member_id
            {
                get { return _member_id; }
                set { _member_id = value; }
            }
            private int _target_id;
            [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_id
            {
                get { return _target_id; }
                set { _target_id = value; }
            }
            /// <summary>
            /// Optional under tag 11, omitted at 0. It mirrors target_ferocious_battlefield_grade
            /// under tag 12.
            /// </summary>
            private int _member_ferocious_battlefield_grade = default(int);
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"member_ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int member_ferocious_battlefield_grade
            {
                get { return _member_ferocious_battlefield_grade; }
                set { _member_ferocious_battlefield_grade = value; }
            }
            private int _target_ferocious_battlefield_grade = default(int);
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"target_ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int target_ferocious_battlefield_grade
            {
                get { return _target_ferocious_battlefield_grade; }
                set { _target_ferocious_battlefield_grade = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public GuildBattleCombatLog() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// All nine members are required. guild_point is an int here, while GuildBattleRecord uses
        /// a long for a member of the same name.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"GuildBattleLog")]
        public class GuildBattleLog : global::ProtoBuf.IExtensible
        {
            private int _guild_point;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int guild_point
            {
                get { return _guild_point; }
                set { _guild_point = value; }
            }
            private int _target_guild_uid;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_guild_uid
            {
                get { return _target_guild_uid; }
                set { _target_guild_uid = value; }
            }
            /// <summary>
            /// Required string under tag 3.
            /// </summary>
            private string _target_guild_name;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"target_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string target_guild_name
            {
                get { return _target_guild_name; }
                set { _target_guild_name = value; }
            }
            private int _target_exp;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"target_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_exp
            {
                get { return _target_exp; }
                set { _target_exp = value; }
            }
            private int _target_point;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"target_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_point
            {
                get { return _target_point; }
                set { _target_point = value; }
            }
            private int _target_member_cnt;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"target_member_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_member_cnt
            {
                get { return _target_member_cnt; }
                set { _target_member_cnt = value; }
            }
            private int _target_symbol_id;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"target_symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_symbol_id
            {
                get { return _target_symbol_id; }
                set { _target_symbol_id = value; }
            }
            private int _target_mark_id;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"target_mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int target_mark_id
            {
                get { return _target_mark_id; }
                set { _target_mark_id = value; }
            }
            /// <summary>
            /// Required int under tag 9.
            /// </summary>
            private int _win_status;
            [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"win_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int win_status
            {
                get { return _win_status; }
                set { _win_status = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public GuildBattleLog() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Five required members, one of them an ItemInfo.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"GuildBattleMemberInfo")]
        public class GuildBattleMemberInfo : global::ProtoBuf.IExtensible
        {
            private string _member_name;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string member_name
            {
                get { return _member_name; }
                set { _member_name = value; }
            }
            private int _member_level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"member_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int member_level
            {
                get { return _member_level; }
                set { _member_level = value; }
            }
            private global::noblesse.Common.ItemInfo _leader_info;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo leader_info
            {
                get { return _leader_info; }
                set { _leader_info = value; }
            }
            private int _daily_point;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"daily_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int daily_point
            {
                get { return _daily_point; }
                set { _daily_point = value; }
            }
            /// <summary>
            /// Required int; daily_point and season_point travel side by side with no relation
            /// checked here.
            /// </summary>
            private int _season_point;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"season_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int season_point
            {
                get { return _season_point; }
                set { _season_point = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public GuildBattleMemberInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Hall of fame entry. The first seven members are required; the guild fields and grade at
        /// tags 8 to 13 are optional.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"HallOfFameInfo")]
        public class HallOfFameInfo : global::ProtoBuf.IExtensible
        {
            private int _user_id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private int _user_level;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_level
            {
                get { return _user_level; }
                set { _user_level = value; }
            }
            private string _nick_name;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string nick_name
            {
                get { return _nick_name; }
                set { _nick_name = value; }
            }
            private global::noblesse.Common.ItemInfo _leader_info;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::noblesse.Common.ItemInfo leader_info
            {
                get { return _leader_info; }
                set { _leader_info = value; }
            }
            /// <summary>
            /// Required 64-bit score, so values above int.MaxValue fit.
            /// </summary>
            private long _season_score;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"season_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long season_score
            {
                get { return _season_score; }
                set { _season_score = value; }
            }
            private int _season_rank;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"season_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int season_rank
            {
                get { return _season_rank; }
                set { _season_rank = value; }
            }
            /// <summary>
            /// Required int under tag 7.
            /// </summary>
            private int _consecutive_week;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"consecutive_week", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int consecutive_week
            {
                get { return _consecutive_week; }
                set { _consecutive_week = value; }
            }
            private int _guild_id = default(int);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int guild_id
            {
                get { return _guild_id; }
                set { _guild_id = value; }
            }
            private int _guild_exp = default(int);
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guild_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int guild_exp
            {
                get { return _guild_exp; }
                set { _guild_exp = value; }
            }
            /// <summary>
            /// Optional string with an empty default, so an entry with no guild name writes nothing
            /// for tag 10.
            /// </summary>
            private string _guild_name = "";
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string guild_name
            {
                get { return _guild_name; }
                set { _guild_name = value; }
            }
            private int _guild_mark_id = default(int);
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"guild_mark_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int guild_mark_id
            {
                get { return _guild_mark_id; }
                set { _guild_mark_id = value; }
            }
            private int _guild_symbol_id = default(int);
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"guild_symbol_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int guild_symbol_id
            {
                get { return _guild_symbol_id; }
                set { _guild_symbol_id = value; }
            }
            private int _ferocious_battlefield_grade = default(int);
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int ferocious_battlefield_grade
            {
                get { return _ferocious_battlefield_grade; }
                set { _ferocious_battlefield_grade = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public HallOfFameInfo() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// A required index, a repeated int list, a required flag, and three optional ints with 0
        /// defaults.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"AdventureReport")]
        public class AdventureReport : global::ProtoBuf.IExtensible
        {
            private int _adventure_index;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int adventure_index
            {
                get { return _adventure_index; }
                set { _adventure_index = value; }
            }
            /// <summary>
            /// Repeated ints under tag 2, placed between the two required scalars. Field order on
            /// the wire follows tag numbers, not the order of members in the class.
            /// </summary>
            private readonly global::System.Collections.Generic.List<int> _character_list = new global::System.Collections.Generic.List<int>();
            [global::ProtoBuf.ProtoMember(2, Name=@"character_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public global::System.Collections.Generic.List<int> character_list
            {
                get { return _character_list; }
            }

            private int _adventure_flag;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"adventure_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int adventure_flag
            {
                get { return _adventure_flag; }
                set { _adventure_flag = value; }
            }
            /// <summary>
            /// Optional with a 0 default, so a reader cannot tell a sent 0 from an absent field.
            /// </summary>
            private int _success_rate = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int success_rate
            {
                get { return _success_rate; }
                set { _success_rate = value; }
            }
            private int _remain_time = default(int);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int remain_time
            {
                get { return _remain_time; }
                set { _remain_time = value; }
            }
            private int _adventure_difficulty = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"adventure_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int adventure_difficulty
            {
                get { return _adventure_difficulty; }
                set { _adventure_difficulty = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public AdventureReport() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// All six members are required ints, so every write emits six keys and values.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"CostumeData")]
        public class CostumeData : global::ProtoBuf.IExtensible
        {
            private int _uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int uid
            {
                get { return _uid; }
                set { _uid = value; }
            }
            private int _user_id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int user_id
            {
                get { return _user_id; }
                set { _user_id = value; }
            }
            private int _type;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }
            private int _index;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int index
            {
                get { return _index; }
                set { _index = value; }
            }
            private int _grade;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int grade
            {
                get { return _grade; }
                set { _grade = value; }
            }
            /// <summary>
            /// Required and written even when 0.
            /// </summary>
            private int _hero_uid;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int hero_uid
            {
                get { return _hero_uid; }
                set { _hero_uid = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public CostumeData() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// A required int id, a bool, a float and two more ints, all required.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"WorldBossDungeonData")]
        public class WorldBossDungeonData : global::ProtoBuf.IExtensible
        {
            private int _dungeon_uid;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dungeon_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int dungeon_uid
            {
                get { return _dungeon_uid; }
                set { _dungeon_uid = value; }
            }
            /// <summary>
            /// Required bool under tag 2.
            /// </summary>
            private bool _clear;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"clear", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public bool clear
            {
                get { return _clear; }
                set { _clear = value; }
            }
            /// <summary>
            /// Written as a 4-byte little-endian IEEE 754 float under wire type 5. The key for tag
            /// 3 is (3 &lt;&lt; 3) | 5 = 29, and the size does not depend on the value, unlike the
            /// varint fields around it.
            /// </summary>
            private float _hp;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public float hp
            {
                get { return _hp; }
                set { _hp = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            /// <summary>
            /// Required int under tag 5, written even when 0.
            /// </summary>
            private int _first_clear_uid;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"first_clear_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int first_clear_uid
            {
                get { return _first_clear_uid; }
                set { _first_clear_uid = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            public WorldBossDungeonData() {}

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    
}
