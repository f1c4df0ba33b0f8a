/*
 * Defines protobuf-net message contracts for adventure runs, equipment enchanting, battlefield
 * tickets and info, and rank listings. Each contract is a holder class nested in Packet, with
 * nested Req and/or Ack classes that carry the fields. The wire layout is set only by the
 * ProtoMember tag numbers and formats; property names play no part, so renumbering or reusing a
 * tag changes what peers decode. Required members are written on every serialization. Optional
 * members carry a DefaultValue and are skipped when they hold it. Lists are get-only, so both the
 * serializer and callers fill them in place. Every class keeps a lazily created extension slot, so
 * fields with unknown tags survive a read followed by a rewrite.
 */
namespace noblesse
{
    public partial class Packet : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries no fields of its own: it groups the nested Ack under the contract name
        /// AdventureInfo and keeps its own extension slot, so serializing the holder itself
        /// produces an empty message.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"AdventureInfo")]
        public class AdventureInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Reply shape with a single repeated field; a message with no reports serializes to
            /// zero bytes plus any retained unknown fields.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
          
            public class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Readonly and created with the instance, so deserialization appends
                /// AdventureReport entries into this same list; merging into an instance that
                /// already holds entries adds to them instead of replacing them.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Common.AdventureReport> _adventure_data = new global::System.Collections.Generic.List<Common.AdventureReport>();
                /// <summary>
                /// With Default format, each report is written as its own length-delimited
                /// sub-message under key byte 0x0A ((1 &lt;&lt; 3) | 2). An empty list writes
                /// nothing.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, Name=@"adventure_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Common.AdventureReport> adventure_data
                {
                    // Exposes the live list, so anything added through this getter is what gets
                    // serialized; there is no setter to swap in another list.
                    get { return _adventure_data; }
                }
            
                /// <summary>
                /// Stays null until protobuf-net meets a field whose tag this class does not
                /// declare, or until a caller asks with createIfMissing true. Those unknown fields
                /// are held here so a later write can emit them again.
                /// </summary>
                private global::ProtoBuf.IExtension extensionObject;
                /// <summary>
                /// Explicit IExtensible member that protobuf-net calls to store or replay unknown
                /// fields. The field is passed by ref, so the first call that needs storage creates
                /// the slot and keeps it on this instance.
                /// </summary>
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
            /// <summary>
            /// The holder's slot is separate from the one in Ack, so unknown fields read at this
            /// level are not visible through the nested class, and the reverse holds too.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        /// <summary>
        /// Holder for a paired Req and Ack; both nested classes use the short contract names Req
        /// and Ack, and only their nesting keeps them apart from the same-named classes of other
        /// holders.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"AdventureStart")]
        public class AdventureStart : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Request shape: two required scalars followed by a repeated list of ints.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
          
            public class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Plain int with no range check here; any value, negative included, passes through
                /// to the wire unchanged.
                /// </summary>
                private int _adventure_index;
                /// <summary>
                /// Because of IsRequired, protobuf-net writes this field even when it is 0, so an
                /// index of 0 still appears on the wire as 0x08 0x00. TwosComplement is ordinary
                /// varint: 5 takes one byte, while -1 takes ten, since negatives are sign-extended
                /// to 64 bits.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int adventure_index
                {
                    get { return _adventure_index; }
                    set { _adventure_index = value; }
                }
                /// <summary>
                /// Stored the same way as the index; no check here ties its value to any table or
                /// range.
                /// </summary>
                private int _adventure_difficulty;
                /// <summary>
                /// Tag 2 varint has key byte 0x10 ((2 &lt;&lt; 3) | 0). Being required, a
                /// difficulty of 0 is still sent.
                /// </summary>
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"adventure_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int adventure_difficulty
                {
                    get { return _adventure_difficulty; }
                    set { _adventure_difficulty = value; }
                }
                /// <summary>
                /// Get-only and pre-created, so callers add ids with character_list.Add(...). An
                /// empty list is valid and writes nothing.
                /// </summary>
                private readonly global::System.Collections.Generic.List<int> _character_list = new global::System.Collections.Generic.List<int>();
                /// <summary>
                /// No IsPacked is set, so each id is written with its own key. For example, [7, 8,
                /// 9] becomes 0x18 0x07 0x18 0x08 0x18 0x09, six bytes in all, where 0x18 is (3
                /// &lt;&lt; 3) | 0.
                /// </summary>
                [global::ProtoBuf.ProtoMember(3, Name=@"character_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public global::System.Collections.Generic.List<int> character_list
                {
                    get { return _character_list; }
                }
            
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
            /// <summary>
            /// Reply shape holding one required integer.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
          
            public class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// The only field of the reply. Being required, a rate of 0 is still written as key
                /// 0x08 followed by 0x00.
                /// </summary>
                private int _success_rate;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"success_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int success_rate
                {
                    get { return _success_rate; }
                    set { _success_rate = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
            /// <summary>
            /// Holder-level extension slot, kept apart from the slots of Req and Ack.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        /// <summary>
        /// Holder for a second Req/Ack pair whose request reuses the adventure_index name at tag 1.
        /// Nothing in these classes links it to the AdventureStart contract.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"AdventureEnd")]
        public class AdventureEnd : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Request shape with two required ints.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
          
            public class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Same tag and format as AdventureStart.Req.adventure_index, but in a separate
                /// contract, so a change to one does not affect the other.
                /// </summary>
                private int _adventure_index;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int adventure_index
                {
                    get { return _adventure_index; }
                    set { _adventure_index = value; }
                }
                /// <summary>
                /// Plain int with no enumeration or range applied here; values such as 0, 1 or -1
                /// all serialize as given, and -1 costs ten bytes.
                /// </summary>
                private int _decision_flag;
                /// <summary>
                /// Tag 2 required, so a flag of 0 is written explicitly rather than left to the
                /// reader's default.
                /// </summary>
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"decision_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int decision_flag
                {
                    get { return _decision_flag; }
                    set { _decision_flag = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
            /// <summary>
            /// Reply shape with two required ints.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
          
            public class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Carried as an int, not a bool, so any integer value can be sent; no mapping to
                /// true or false is applied here.
                /// </summary>
                private int _adventure_success;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"adventure_success", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int adventure_success
                {
                    get { return _adventure_success; }
                    set { _adventure_success = value; }
                }
                /// <summary>
                /// Same name as the field in AdventureStart.Req, but an independent member of this
                /// contract at its own tag 2.
                /// </summary>
                private int _adventure_difficulty;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"adventure_difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int adventure_difficulty
                {
                    get { return _adventure_difficulty; }
                    set { _adventure_difficulty = value; }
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
        /// Holder for an enchant request and reply; the request mixes required scalars, one
        /// optional scalar, a repeated list and a required sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"EquipEnchantMain")]
        public class EquipEnchantMain : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Request shape. Tags 1, 2 and 5 are required, tag 3 is optional and tag 4 is
            /// repeated.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
          
            public class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Raw int selector with no enumeration attached here; the value is written as
                /// sent.
                /// </summary>
                private int _type;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int type
                {
                    get { return _type; }
                    set { _type = value; }
                }
                /// <summary>
                /// Held as a 32-bit int, so identifiers above int.MaxValue (2147483647) cannot be
                /// carried by this field.
                /// </summary>
                private int _target_uid;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int target_uid
                {
                    get { return _target_uid; }
                    set { _target_uid = value; }
                }
                /// <summary>
                /// The initializer matches the DefaultValue attribute below; protobuf-net needs the
                /// two to agree for an omitted field to read back as the same value.
                /// </summary>
                private int _slot = default(int);
                /// <summary>
                /// Optional with DefaultValue 0. A slot of 0 is not written, and a message without
                /// tag 3 reads back as 0, so a receiver cannot tell an explicit 0 from an absent
                /// slot.
                /// </summary>
                [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
                public int slot
                {
                    get { return _slot; }
                    set { _slot = value; }
                }
                /// <summary>
                /// Get-only list filled in place; duplicate entries are kept as separate elements,
                /// because nothing here de-duplicates them.
                /// </summary>
                private readonly global::System.Collections.Generic.List<int> _material_list = new global::System.Collections.Generic.List<int>();
                /// <summary>
                /// Unpacked repeated tag 4. Each element costs key byte 0x20 plus its varint, so
                /// two materials 3 and 4 take 0x20 0x03 0x20 0x04.
                /// </summary>
                [global::ProtoBuf.ProtoMember(4, Name=@"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public global::System.Collections.Generic.List<int> material_list
                {
                    get { return _material_list; }
                }
            
                /// <summary>
                /// Has no initializer, so it is null until a caller assigns it, even though the
                /// member below is marked required.
                /// </summary>
                private Common.EventQuestAction _event_info;
                /// <summary>
                /// Written as a length-delimited sub-message under key 0x2A ((5 &lt;&lt; 3) | 2);
                /// its contents follow the EventQuestAction contract.
                /// </summary>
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
        
            /// <summary>
            /// Reply shape: four required ints, all written every time.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
          
            public class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Tag 1 of the reply mirrors the request's type field by name only; this class
                /// does not copy or check it.
                /// </summary>
                private int _type;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int type
                {
                    get { return _type; }
                    set { _type = value; }
                }
                /// <summary>
                /// Required, so a level of 0 is still sent; four zero-valued fields in this reply
                /// cost 8 bytes, one key byte plus one 0x00 each.
                /// </summary>
                private int _enchant_lv;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enchant_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int enchant_lv
                {
                    get { return _enchant_lv; }
                    set { _enchant_lv = value; }
                }
                /// <summary>
                /// Independent of enchant_lv in this class; no rollover or cap between the two is
                /// computed here.
                /// </summary>
                private int _enchant_exp;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"enchant_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int enchant_exp
                {
                    get { return _enchant_exp; }
                    set { _enchant_exp = value; }
                }
                /// <summary>
                /// Plain int: a negative amount encodes in ten bytes rather than being rejected.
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
        
        /// <summary>
        /// Holder for a ticket request carrying one sub-message and a reply carrying one count.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"FerociousBattlefieldTicket")]
        public class FerociousBattlefieldTicket : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
          
            public class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// The request's only field. It is null until assigned and goes out as a
                /// sub-message under key 0x0A.
                /// </summary>
                private Common.EventQuestAction _event_info;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
                /// Required count, so a total of 0 is still written as 0x08 0x00.
                /// </summary>
                private int _total_ticket;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"total_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int total_ticket
                {
                    get { return _total_ticket; }
                    set { _total_ticket = value; }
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
        /// Holder whose Ack is the largest contract here. It covers the battle log, the caller's
        /// standing, an optional target opponent, spare team ids, target skills and the previous
        /// season's figures.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"FerociousBattlefieldInfo")]
        public class FerociousBattlefieldInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Reply shape spanning tags 1 through 20. It mixes required scalars, optional scalars
            /// and sub-messages with defaults, and three repeated lists.
            /// </summary>
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
          
            public class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Nested contract used only as the element type of battle_log; each entry is
                /// serialized as its own sub-message.
                /// </summary>
                [global::ProtoBuf.ProtoContract(Name=@"BattleLog")]
              
                public class BattleLog : global::ProtoBuf.IExtensible
                {
                    /// <summary>
                    /// Has no initializer, so it is null until set. Strings are written as UTF-8
                    /// bytes prefixed with their length.
                    /// </summary>
                    private string _nick_name;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                    public string nick_name
                    {
                        get { return _nick_name; }
                        set { _nick_name = value; }
                    }
                    /// <summary>
                    /// Tags 2 through 5 of the entry are required ints, so every log entry carries
                    /// all four numbers even when they are 0.
                    /// </summary>
                    private int _level;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int level
                    {
                        get { return _level; }
                        set { _level = value; }
                    }
                    private int _battle_point;
                    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int battle_point
                    {
                        get { return _battle_point; }
                        set { _battle_point = value; }
                    }
                    /// <summary>
                    /// Win and lose counts are separate fields; nothing in this class keeps them
                    /// consistent with battle_point.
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
                    private global::ProtoBuf.IExtension extensionObject;
                    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                }
            
                /// <summary>
                /// Get-only and appended to during deserialization; the list order is the order the
                /// entries had on the wire.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Packet.FerociousBattlefieldInfo.Ack.BattleLog> _battle_log = new global::System.Collections.Generic.List<Packet.FerociousBattlefieldInfo.Ack.BattleLog>();
                /// <summary>
                /// Tag 1 with Default format. Each BattleLog is written as key 0x0A, a length, and
                /// the entry's own fields.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, Name=@"battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Packet.FerociousBattlefieldInfo.Ack.BattleLog> battle_log
                {
                    get { return _battle_log; }
                }
            
                /// <summary>
                /// Required tag 2; a rank of 0 is sent explicitly, and what 0 means is not defined
                /// in this class.
                /// </summary>
                private int _my_rank;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"my_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int my_rank
                {
                    get { return _my_rank; }
                    set { _my_rank = value; }
                }
                /// <summary>
                /// Required int at tag 3, kept separately from my_rank; no difference between the
                /// two is computed here.
                /// </summary>
                private int _battle_start_rank;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"battle_start_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int battle_start_rank
                {
                    get { return _battle_start_rank; }
                    set { _battle_start_rank = value; }
                }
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
                /// <summary>
                /// Tag 6 in this Ack, while battle_point sits at tag 3 inside BattleLog; the two
                /// tag spaces are independent.
                /// </summary>
                private int _battle_point;
                [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int battle_point
                {
                    get { return _battle_point; }
                    set { _battle_point = value; }
                }
                /// <summary>
                /// Starts as an empty string to match DefaultValue(""), so an absent tag 7 reads
                /// back as "" rather than null.
                /// </summary>
                private string _target_nick_name = "";
                /// <summary>
                /// Optional: an empty name is not written at all, so a receiver sees no difference
                /// between an empty name and no target.
                /// </summary>
                [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"target_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
                public string target_nick_name
                {
                    get { return _target_nick_name; }
                    set { _target_nick_name = value; }
                }
                /// <summary>
                /// Tags 8 to 10 are optional ints that default to 0; a target value of 0 is omitted
                /// from the wire and reads back as 0.
                /// </summary>
                private int _target_level = default(int);
                [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"target_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
                public int target_level
                {
                    get { return _target_level; }
                    set { _target_level = value; }
                }
                private int _target_point = default(int);
                [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"target_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
                public int target_point
                {
                    get { return _target_point; }
                    set { _target_point = value; }
                }
                private int _target_rank = default(int);
                [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"target_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
                public int target_rank
                {
                    get { return _target_rank; }
                    set { _target_rank = value; }
                }
            
                /// <summary>
                /// Defaults to null, and a null value is not written. A message without tag 11
                /// leaves it null, so readers must check before using it.
                /// </summary>
                private Common.ItemInfo _target_leader_info = null;
                /// <summary>
                /// When present, it is a length-delimited sub-message under key 0x5A ((11 &lt;&lt;
                /// 3) | 2).
                /// </summary>
                [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"target_leader_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
                public Common.ItemInfo target_leader_info
                {
                    get { return _target_leader_info; }
                    set { _target_leader_info = value; }
                }
            
                /// <summary>
                /// Same null-default rule as target_leader_info. The type here is
                /// StaminaBattleTeam, and its key byte is 0x62.
                /// </summary>
                private Common.StaminaBattleTeam _target_team = null;
                [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"target_team", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
                public Common.StaminaBattleTeam target_team
                {
                    get { return _target_team; }
                    set { _target_team = value; }
                }
                /// <summary>
                /// Unpacked repeated ints at tag 13, each under key byte 0x68. An empty list writes
                /// nothing.
                /// </summary>
                private readonly global::System.Collections.Generic.List<int> _my_spare_team_list = new global::System.Collections.Generic.List<int>();
                [global::ProtoBuf.ProtoMember(13, Name=@"my_spare_team_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public global::System.Collections.Generic.List<int> my_spare_team_list
                {
                    get { return _my_spare_team_list; }
                }
            
                /// <summary>
                /// Repeated sub-messages at tag 14 under key 0x72; entries are appended on read.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Common.PlayerskillInfo> _target_skill_list = new global::System.Collections.Generic.List<Common.PlayerskillInfo>();
                [global::ProtoBuf.ProtoMember(14, Name=@"target_skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Common.PlayerskillInfo> target_skill_list
                {
                    get { return _target_skill_list; }
                }
                
                /// <summary>
                /// Optional with default 0, and tag 15 is the last one whose key fits in one byte
                /// (15 &lt;&lt; 3 = 120).
                /// </summary>
                private int _season_num = default(int);
                [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"season_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
                public int season_num
                {
                    get { return _season_num; }
                    set { _season_num = value; }
                }
                /// <summary>
                /// Tag 16 and above need two-byte keys; for this varint, (16 &lt;&lt; 3) | 0 = 128
                /// encodes as 0x80 0x01.
                /// </summary>
                private int _prev_season_rank;
                /// <summary>
                /// Required, so the previous-season rank is always sent, even as 0 when there is no
                /// season to report.
                /// </summary>
                [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"prev_season_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int prev_season_rank
                {
                    get { return _prev_season_rank; }
                    set { _prev_season_rank = value; }
                }
                /// <summary>
                /// Tags 17 through 20 are all required ints with two-byte keys, so these five
                /// previous-season fields cost at least 15 bytes even when every value is 0.
                /// </summary>
                private int _prev_season_grade;
                [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"prev_season_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int prev_season_grade
                {
                    get { return _prev_season_grade; }
                    set { _prev_season_grade = value; }
                }
                private int _prev_season_win_count;
                [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"prev_season_win_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int prev_season_win_count
                {
                    get { return _prev_season_win_count; }
                    set { _prev_season_win_count = value; }
                }
                /// <summary>
                /// Kept alongside prev_season_win_count with no relation enforced between them
                /// here.
                /// </summary>
                private int _prev_season_lose_count;
                [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"prev_season_lose_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int prev_season_lose_count
                {
                    get { return _prev_season_lose_count; }
                    set { _prev_season_lose_count = value; }
                }
                private int _prev_season_battle_point;
                [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"prev_season_battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int prev_season_battle_point
                {
                    get { return _prev_season_battle_point; }
                    set { _prev_season_battle_point = value; }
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
        /// Holder whose Ack carries only a ranking list.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"FerociousBattlefieldRank")]
        public class FerociousBattlefieldRank : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
          
            public class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Get-only list of PVPListInfo; element order is preserved from the wire, and no
                /// sorting is applied here.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Common.PVPListInfo> _rank_info = new global::System.Collections.Generic.List<Common.PVPListInfo>();
                [global::ProtoBuf.ProtoMember(1, Name=@"rank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Common.PVPListInfo> rank_info
                {
                    get { return _rank_info; }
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
        /// Holder whose Ack pairs a ranking list with the caller's own season figures.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"FerociousBattlefieldSeasonRank")]
        public class FerociousBattlefieldSeasonRank : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
          
            public class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Same tag and element type as FerociousBattlefieldRank.Ack.rank_info, but a
                /// separate contract, so the two can diverge.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Common.PVPListInfo> _rank_info = new global::System.Collections.Generic.List<Common.PVPListInfo>();
                [global::ProtoBuf.ProtoMember(1, Name=@"rank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Common.PVPListInfo> rank_info
                {
                    get { return _rank_info; }
                }
            
                /// <summary>
                /// Tags 2 through 8 are required, so all of the caller's figures are written even
                /// when they are zero.
                /// </summary>
                private int _user_grade;
                [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int user_grade
                {
                    get { return _user_grade; }
                    set { _user_grade = value; }
                }
                private int _user_rank;
                [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"user_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int user_rank
                {
                    get { return _user_rank; }
                    set { _user_rank = value; }
                }
                /// <summary>
                /// Has no initializer, so it starts as null, unlike the empty-string default used
                /// for target_nick_name.
                /// </summary>
                private string _user_guild_name;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"user_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string user_guild_name
                {
                    get { return _user_guild_name; }
                    set { _user_guild_name = value; }
                }
                private int _user_score;
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"user_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int user_score
                {
                    get { return _user_score; }
                    set { _user_score = value; }
                }
                private int _win_cnt;
                [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int win_cnt
                {
                    get { return _win_cnt; }
                    set { _win_cnt = value; }
                }
                private int _lose_cnt;
                [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"lose_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int lose_cnt
                {
                    get { return _lose_cnt; }
                    set { _lose_cnt = value; }
                }
                /// <summary>
                /// Written as its own field; nothing here derives it from win_cnt and lose_cnt or
                /// checks it against them.
                /// </summary>
                private int _play_cnt;
                [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"play_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int play_cnt
                {
                    get { return _play_cnt; }
                    set { _play_cnt = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        
        public partial class StaminaBattleReMatch : global::ProtoBuf.IExtensible
        {
            public partial class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Here target_level is required at tag 4, whereas in FerociousBattlefieldInfo.Ack
                /// the same name is optional at tag 8, so in this Ack a 0 level is still written.
                /// </summary>
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"target_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int target_level
                {
                    get { return _target_level; }
                    set { _target_level = value; }
                }
                /// <summary>
                /// Tags 5 and 6 hold the target's point and rank as required varints, with keys
                /// 0x28 and 0x30.
                /// </summary>
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"target_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int target_point
                {
                    get { return _target_point; }
                    set { _target_point = value; }
                }
                [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"target_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int target_rank
                {
                    get { return _target_rank; }
                    set { _target_rank = value; }
                }
            
                /// <summary>
                /// Required sub-message at tag 7 (key 0x3A); the same name is optional at tag 11 in
                /// the battlefield contract.
                /// </summary>
                [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"target_leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public Common.ItemInfo target_leader_info
                {
                    get { return _target_leader_info; }
                    set { _target_leader_info = value; }
                }
            
                /// <summary>
                /// Typed as GuildBattleTeam, not the StaminaBattleTeam used by
                /// FerociousBattlefieldInfo.Ack.target_team, so the two target_team members decode
                /// different contracts.
                /// </summary>
                [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"target_team", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public Common.GuildBattleTeam target_team
                {
                    get { return _target_team; }
                    set { _target_team = value; }
                }
                /// <summary>
                /// Repeated sub-messages at tag 9 under key 0x4A; the getter returns the backing
                /// list directly, so additions go straight into what is serialized.
                /// </summary>
                [global::ProtoBuf.ProtoMember(9, Name=@"target_skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Common.PlayerskillInfo> target_skill_list
                {
                    get { return _target_skill_list; }
                }
                
                /// <summary>
                /// Required int at tag 10 with key 0x50, so a cost of 0 is still sent explicitly.
                /// </summary>
                [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"use_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int use_cash
                {
                    get { return _use_cash; }
                    set { _use_cash = value; }
                }
                /// <summary>
                /// Implements IExtensible for this Ack; C# allows this member only once across all
                /// partial declarations of the class.
                /// </summary>
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }
        
        /// <summary>
        /// Holder with the same shape as FerociousBattlefieldRank, registered under its own
        /// contract name.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"StaminaBattleRank")]
        public class StaminaBattleRank : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
          
            public class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Tag 1 list of PVPListInfo; empty means no ranked entries and serializes to
                /// nothing.
                /// </summary>
                private readonly global::System.Collections.Generic.List<Common.PVPListInfo> _rank_info = new global::System.Collections.Generic.List<Common.PVPListInfo>();
                [global::ProtoBuf.ProtoMember(1, Name=@"rank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::System.Collections.Generic.List<Common.PVPListInfo> rank_info
                {
                    get { return _rank_info; }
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
