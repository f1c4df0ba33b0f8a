/*
 * Declares the protobuf-net message contracts for hero operations as nested classes of the partial
 * Packet class. HeroEnchant, HeroCompose, HeroEvolution, HeroTranscend and HeroWake each hold one
 * Req and one Ack. Every class is a plain holder of fields. Their ProtoMember tag numbers and data
 * formats fix the wire encoding, so both ends must use the same numbers and renumbering a tag
 * breaks compatibility. Every request here has a required Common.EventQuestAction sub-message at
 * tag 3, and every reply carries a ulong use_money. Every class, wrappers included, keeps an
 * extension store so fields with unknown tags survive a decode and re-encode.
 */
namespace noblesse {
    using global::System;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    public partial class Packet : global::ProtoBuf.IExtensible {
        [global::ProtoBuf.ProtoContract(Name=@"HeroEnchant")]
        public partial class HeroEnchant : global::ProtoBuf.IExtensible {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Tag 1 with TwosComplement is a plain varint. IsRequired makes the serializer
                /// write it even when it is 0. For example, 150 encodes as the key byte 0x08, which
                /// is (1 &lt;&lt; 3) | wire type 0, followed by 0x96 0x01. A negative uid takes ten
                /// bytes because the int is sign-extended to 64 bits before encoding.
                /// </summary>
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                /// <summary>
                /// Repeated ints at tag 2 are not packed, so each entry carries its own key: [5, 7]
                /// becomes 0x10 0x05 0x10 0x07. The list is created here and has no setter, so the
                /// serializer adds decoded entries into it. It is never null, an empty list writes
                /// nothing, duplicates are kept in order, and merging a second message into the
                /// same object appends rather than replaces.
                /// </summary>
                private readonly System.Collections.Generic.List<int> _material_list = new System.Collections.Generic.List<int>();
                [global::ProtoBuf.ProtoMember(2, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public System.Collections.Generic.List<int> material_list
                {
                    get { return _material_list; }
                }

                /// <summary>
                /// The nested message is length-delimited (DataFormat.Default). It is written as
                /// the key byte 0x1A, which is (3 &lt;&lt; 3) | wire type 2, then the byte length
                /// of the encoded Common.EventQuestAction, then its body. The property is null on a
                /// fresh Req until assigned.
                /// </summary>
                private Common.EventQuestAction _event_info;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public Common.EventQuestAction event_info
                {
                    get { return _event_info; }
                    set { _event_info = value; }
                }
                /// <summary>
                /// Backing store for IExtensible. protobuf-net calls GetExtensionObject to keep
                /// fields whose tags this class does not declare, and the store is created only
                /// when createIfMissing is true. Those fields are then written again on the next
                /// serialize instead of being dropped.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {                
                /// <summary>
                /// The reply echoes hero_uid and material_list from the request but under its own
                /// tag numbers: material_list is tag 4 here and tag 2 in Req. Code that copies
                /// between the two must therefore go by property, not by tag.
                /// </summary>
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                /// <summary>
                /// enchant_lv and enchant_exp are both required varints, so a reply always carries
                /// both, 0 included, each costing at least two bytes (key plus value).
                /// </summary>
                private int _enchant_lv;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int enchant_lv
                {
                    get { return _enchant_lv; }
                    set { _enchant_lv = value; }
                }
                private int _enchant_exp;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int enchant_exp
                {
                    get { return _enchant_exp; }
                    set { _enchant_exp = value; }
                }
                private readonly System.Collections.Generic.List<int> _material_list = new System.Collections.Generic.List<int>();
                [global::ProtoBuf.ProtoMember(4, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public System.Collections.Generic.List<int> material_list
                {
                    get { return _material_list; }
                }

                /// <summary>
                /// A ulong with TwosComplement encodes as an unsigned varint with no sign handling.
                /// Values up to 127 take one byte, 300 takes two (0xAC 0x02), and the full 64-bit
                /// range fits in at most ten bytes.
                /// </summary>
                private ulong _use_money;
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ulong use_money
                {
                    get { return _use_money; }
                    set { _use_money = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            /// <summary>
            /// The HeroEnchant wrapper declares no fields of its own, only an extension store; it
            /// serves to group Req and Ack under one name.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract(Name=@"HeroCompose")]
        public partial class HeroCompose : global::ProtoBuf.IExtensible {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// HeroCompose names two items, hero_uid at tag 1 and delete_uid at tag 2. Both are
                /// required, so a 0 is still sent explicitly as key plus 0x00.
                /// </summary>
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                private int _delete_uid;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"delete_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int delete_uid
                {
                    get { return _delete_uid; }
                    set { _delete_uid = value; }
                }
                private Common.EventQuestAction _event_info;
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
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// The reply repeats hero_uid and delete_uid at the same tags 1 and 2 as Req. Its
                /// results follow from tag 3 on, so for these two fields the tag numbers line up
                /// with the request.
                /// </summary>
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                private int _delete_uid;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"delete_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int delete_uid
                {
                    get { return _delete_uid; }
                    set { _delete_uid = value; }
                }
                /// <summary>
                /// new_hero is a length-delimited Common.ItemInfo sub-message with key byte 0x1A,
                /// and it stays null on a fresh Ack until assigned.
                /// </summary>
                private Common.ItemInfo _new_hero;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"new_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public Common.ItemInfo new_hero
                {
                    get { return _new_hero; }
                    set { _new_hero = value; }
                }
                private ulong _use_money;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ulong use_money
                {
                    get { return _use_money; }
                    set { _use_money = value; }
                }
                /// <summary>
                /// use_main_cnt and use_sub_cnt are separate required int counters at tags 5 and 6
                /// (key bytes 0x28 and 0x30). As signed varints, a negative count would take ten
                /// bytes on the wire.
                /// </summary>
                private int _use_main_cnt;
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"use_main_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int use_main_cnt
                {
                    get { return _use_main_cnt; }
                    set { _use_main_cnt = value; }
                }
                private int _use_sub_cnt;
                [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"use_sub_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int use_sub_cnt
                {
                    get { return _use_sub_cnt; }
                    set { _use_sub_cnt = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            /// <summary>
            /// Each wrapper keeps its own extension store, separate from the stores of its nested
            /// Req and Ack.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract(Name=@"HeroEvolution")]
        public partial class HeroEvolution : global::ProtoBuf.IExtensible {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                /// <summary>
                /// Same encoding as material_list in HeroEnchant.Req: unpacked repeated varints at
                /// tag 2, filled in place through the getter-only property and never null.
                /// </summary>
                private readonly System.Collections.Generic.List<int> _material_uids = new System.Collections.Generic.List<int>();
                [global::ProtoBuf.ProtoMember(2, Name=@"material_uids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public System.Collections.Generic.List<int> material_uids
                {
                    get { return _material_uids; }
                }
                private Common.EventQuestAction _event_info;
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
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// The evolution reply carries no hero_uid; new_hero_id at tag 1 is its only
                /// identifier. It is followed by use_money (tag 2, ulong) and use_stone (tag 3,
                /// int), so all its tags are shifted down compared with the other replies.
                /// </summary>
                private int _new_hero_id;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"new_hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int new_hero_id
                {
                    get { return _new_hero_id; }
                    set { _new_hero_id = value; }
                }
                private ulong _use_money;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ulong use_money
                {
                    get { return _use_money; }
                    set { _use_money = value; }
                }
                private int _use_stone;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"use_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int use_stone
                {
                    get { return _use_stone; }
                    set { _use_stone = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract(Name=@"HeroTranscend")]
        public partial class HeroTranscend : global::ProtoBuf.IExtensible {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Transcend takes a single required material_uid at tag 2 instead of a list. A
                /// request with a material uid of 0 still sends the key and the value, two bytes in
                /// all (0x10 0x00).
                /// </summary>
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                private int _material_uid;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"material_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int material_uid
                {
                    get { return _material_uid; }
                    set { _material_uid = value; }
                }
                private Common.EventQuestAction _event_info;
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
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// The reply echoes both uids at tags 1 and 2, then adds transcend_lv at tag 3
                /// before use_money at tag 4.
                /// </summary>
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                private int _material_uid;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"material_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int material_uid
                {
                    get { return _material_uid; }
                    set { _material_uid = value; }
                }
                private int _transcend_lv;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"transcend_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int transcend_lv
                {
                    get { return _transcend_lv; }
                    set { _transcend_lv = value; }
                }
                private ulong _use_money;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ulong use_money
                {
                    get { return _use_money; }
                    set { _use_money = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract(Name=@"HeroWake")]
        public partial class HeroWake : global::ProtoBuf.IExtensible {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// select_id at tag 2 is a required int, so a value of 0 is written as 0x10 0x00
                /// rather than left out.
                /// </summary>
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                private int _select_id;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"select_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int select_id
                {
                    get { return _select_id; }
                    set { _select_id = value; }
                }
                private Common.EventQuestAction _event_info;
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
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// The reply mirrors Req's first two tags (hero_uid, select_id). It then reports
                /// use_money and use_stone at tags 3 and 4, the same pair that HeroEvolution.Ack
                /// reports at tags 2 and 3.
                /// </summary>
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                private int _select_id;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"select_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int select_id
                {
                    get { return _select_id; }
                    set { _select_id = value; }
                }
                private ulong _use_money;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public ulong use_money
                {
                    get { return _use_money; }
                    set { _use_money = value; }
                }
                /// <summary>
                /// use_stone is a signed int, unlike the ulong use_money beside it, so the two cost
                /// fields have different ranges.
                /// </summary>
                private int _use_stone;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"use_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int use_stone
                {
                    get { return _use_stone; }
                    set { _use_stone = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }                        
    }
}
