/*
 * Declares protobuf-net contracts for equipment actions as nested Req and Ack pairs inside the
 * partial Packet class: EquipItem, EnchantEquipItem and EvolutionEquipItem. Each request opens
 * with a required int type at tag 1 and carries a slot. The slot is required in EquipItem.Req and
 * optional in the other two requests. The enchant and evolution requests end with a required
 * Common.EventQuestAction sub-message, while EquipItem.Req has none. The replies report costs as
 * int fields (use_gold, use_honor), not as the ulong use_money used by the hero messages.
 */
namespace noblesse
{
    using global::System;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    public partial class Packet : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract(Name=@"EquipItem")]
        public partial class EquipItem : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// type is a required varint at tag 1, so it is always on the wire even when 0
                /// (0x08 0x00).
                /// </summary>
                private int _type;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int type
                {
                    get { return _type; }
                    set { _type = value; }
                }
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                /// <summary>
                /// This is an optional field. IsRequired = false together with DefaultValue(0)
                /// makes protobuf-net skip it when it is 0, and a missing tag 3 decodes as 0, so a
                /// receiver cannot tell an equip_uid of 0 from an absent one. A nonzero value such
                /// as 42 is sent as 0x18 0x2A.
                /// </summary>
                private int _equip_uid = default(int);
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equip_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int equip_uid
                {
                    get { return _equip_uid; }
                    set { _equip_uid = value; }
                }
                /// <summary>
                /// slot is tag 4 here, after the optional equip_uid. It is required, so it is
                /// written even when 0.
                /// </summary>
                private int _slot;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int slot
                {
                    get { return _slot; }
                    set { _slot = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
          
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// In the reply, equip_uid moves to tag 2 and becomes required, so it is always
                /// sent, 0 included. The tags also differ from Req (slot is 3 here and 4 there), so
                /// values must be copied by property.
                /// </summary>
                private int _hero_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int hero_uid
                {
                    get { return _hero_uid; }
                    set { _hero_uid = value; }
                }
                private int _equip_uid;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equip_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int equip_uid
                {
                    get { return _equip_uid; }
                    set { _equip_uid = value; }
                }
                private int _slot;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int slot
                {
                    get { return _slot; }
                    set { _slot = value; }
                }
                /// <summary>
                /// use_gold is a signed int varint. A value of 300 is written as the key 0x20
                /// followed by 0xAC 0x02.
                /// </summary>
                private int _use_gold;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"use_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int use_gold
                {
                    get { return _use_gold; }
                    set { _use_gold = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract(Name=@"EnchantEquipItem")]
        public partial class EnchantEquipItem : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// As in EquipItem.Req, type leads at tag 1, but here the item is named by
                /// target_uid at tag 2 instead of hero_uid.
                /// </summary>
                private int _type;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int type
                {
                    get { return _type; }
                    set { _type = value; }
                }
                private int _target_uid;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int target_uid
                {
                    get { return _target_uid; }
                    set { _target_uid = value; }
                }
                /// <summary>
                /// slot is optional here (tag 3, default 0). A slot of 0 is not written and an
                /// absent slot reads back as 0, unlike the required slot in EquipItem.Req.
                /// </summary>
                private int _slot = default(int);
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int slot
                {
                    get { return _slot; }
                    set { _slot = value; }
                }
                /// <summary>
                /// Unpacked repeated varints at tag 4, each entry prefixed by its own key byte
                /// 0x20. The list exists from construction and is never null, an empty list sends
                /// nothing, and merging another message into the same object appends entries.
                /// </summary>
                private readonly System.Collections.Generic.List<int> _material_list = new System.Collections.Generic.List<int>();
                [global::ProtoBuf.ProtoMember(4, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public System.Collections.Generic.List<int> material_list
                {
                    get { return _material_list; }
                }
                /// <summary>
                /// Required sub-message at tag 5, written length-delimited with the key byte 0x2A,
                /// which is (5 &lt;&lt; 3) | 2.
                /// </summary>
                private Common.EventQuestAction _event_info;
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
                /// The reply returns the request's type at tag 1 and the resulting enchant_lv and
                /// enchant_exp at tags 2 and 3, all required.
                /// </summary>
                private int _type;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int type
                {
                    get { return _type; }
                    set { _type = value; }
                }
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
                /// <summary>
                /// use_honor at tag 4 is a required int, written even when 0 (0x20 0x00).
                /// </summary>
                private int _use_honor;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"use_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int use_honor
                {
                    get { return _use_honor; }
                    set { _use_honor = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract(Name=@"EvolutionEquipItem")]
        public partial class EvolutionEquipItem : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// The evolution request has the same first three tags as EnchantEquipItem.Req
                /// (type, target_uid, optional slot) but no material list.
                /// </summary>
                private int _type;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int type
                {
                    get { return _type; }
                    set { _type = value; }
                }
                private int _target_uid;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int target_uid
                {
                    get { return _target_uid; }
                    set { _target_uid = value; }
                }
                private int _slot = default(int);
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                [global::System.ComponentModel.DefaultValue(default(int))]
                public int slot
                {
                    get { return _slot; }
                    set { _slot = value; }
                }
                /// <summary>
                /// event_info sits at tag 4 here because this request has no material list. Its key
                /// byte is 0x22, which is (4 &lt;&lt; 3) | 2, and it is not interchangeable with
                /// tag 5 in the enchant request.
                /// </summary>
                private Common.EventQuestAction _event_info;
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
            public partial class Ack : global::ProtoBuf.IExtensible
            {
                private int _type;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int type
                {
                    get { return _type; }
                    set { _type = value; }
                }
                /// <summary>
                /// next_index is a required int at tag 2, always written by the serializer even
                /// when 0.
                /// </summary>
                private int _next_index;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"next_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int next_index
                {
                    get { return _next_index; }
                    set { _next_index = value; }
                }
                /// <summary>
                /// add_option is an unpacked repeated int list at tag 3 with only a getter. Decoded
                /// values are appended to the existing list, so a fresh Ack starts with an empty
                /// list and an absent field leaves it empty.
                /// </summary>
                private readonly System.Collections.Generic.List<int> _add_option = new System.Collections.Generic.List<int>();
                [global::ProtoBuf.ProtoMember(3, Name=@"add_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public System.Collections.Generic.List<int> add_option
                {
                    get { return _add_option; }
                }            
                /// <summary>
                /// Same required use_honor at tag 4 as in EnchantEquipItem.Ack, so both replies
                /// place their cost at the same tag.
                /// </summary>
                private int _use_honor;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"use_honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int use_honor
                {
                    get { return _use_honor; }
                    set { _use_honor = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            /// <summary>
            /// Every class in this file, wrappers included, implements GetExtensionObject over its
            /// own private field, so unknown fields are kept separately for each message object.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }	    
}
