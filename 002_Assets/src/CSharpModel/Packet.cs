/*
 * Declares the protobuf-net message contracts for a set of exchanges. Each class nested directly
 * in Packet groups one exchange as a nested Req and, for most, a nested Ack. Callers fill an
 * instance through its property setters. protobuf-net then writes each property under the number
 * in its ProtoMember attribute, using the declared DataFormat. Reading reverses this: the library
 * builds objects through their parameterless constructors, assigns scalars and appends into the
 * getter-only lists. No state is shared between messages; an instance implementing IExtensible
 * keeps its own store for fields it does not recognise. Member types come from Common and from the
 * Define enum.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace noblesse
{
    [global::ProtoBuf.ProtoContract(Name="Packet")]
    public partial class Packet : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor when reading.
        /// Packet declares no ProtoMember of its own, so a serialized Packet has no body beyond its
        /// extension store, and it serves as the scope that groups the nested exchange types.
        /// </summary>
        public Packet() {}
        
        /// <summary>
        /// Holds fields read from the wire whose tag matches no ProtoMember of this type, so
        /// re-serializing the instance writes them back instead of dropping them. It stays null
        /// until the library asks for it with createIfMissing set. Most nested messages below pair
        /// a field like this with the same accessor.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject returns the existing store, or
        /// creates one into the ref field when createIfMissing is true. Passing the field by ref is
        /// what lets the lazily created store persist on this instance.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name="CheckVersion")]
        public partial class CheckVersion : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// CheckVersion is only a container for its nested Req and Ack. It declares no
            /// ProtoMember, so serializing CheckVersion itself writes nothing but its extension
            /// store.
            /// </summary>
            public CheckVersion() {}

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

            [global::ProtoBuf.ProtoContract(Name="Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
              /// <summary>
              /// Both members of this request are required, so protobuf-net writes them even at
              /// their defaults. A version of 0 still goes out as tag 1 with value 0, and a false
              /// require_seed still goes out as tag 2 with value 0.
              /// </summary>
              public Req() {}

              /// <summary>
              /// TwosComplement writes the int as a plain varint. The value 300 takes two bytes,
              /// but a negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
              /// </summary>
              private int _current_version;
              [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="current_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int current_version
              {
                get { return _current_version; }
                set { _current_version = value; }
              }
              /// <summary>
              /// A bool is encoded as a one-byte varint under tag 2: 0 for false and 1 for true.
              /// </summary>
              private bool _require_seed;
              [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="require_seed", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public bool require_seed
              {
                get { return _require_seed; }
                set { _require_seed = value; }
              }
              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
            [global::ProtoBuf.ProtoContract(Name="Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
              /// <summary>
              /// This reply carries a single required string at tag 1.
              /// </summary>
              public Ack() {}

              /// <summary>
              /// Written as a length prefix followed by the UTF-8 bytes. Because the member is
              /// required, an empty string is still emitted as tag 1 with length 0 rather than
              /// being skipped.
              /// </summary>
              private string _seed;
              [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="seed", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string seed
              {
                get { return _seed; }
                set { _seed = value; }
              }

              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            
        }
    
        [global::ProtoBuf.ProtoContract(Name="LoginUser")]
        public partial class LoginUser : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// LoginUser is a container only. Its Req carries nine required members and its Ack
            /// mixes required scalars, optional scalars and repeated lists.
            /// </summary>
            public LoginUser() {}

            private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                
            [global::ProtoBuf.ProtoContract(Name="Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
              public Req() {}
              			
              /// <summary>
              /// ZigZag maps a signed value to an unsigned one before the varint step: n becomes 2n
              /// for n at or above zero, and -2n-1 below zero. So -1 is sent as 1 and 1 is sent as
              /// 2, each in one byte. Whatever reads tag 1 must use ZigZag as well, because a
              /// TwosComplement reader would see the byte 2 as 2, not 1.
              /// </summary>
              private int _account_type;
              [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="account_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
              public int account_type
              {
                get { return _account_type; }
                set { _account_type = value; }
              }
              /// <summary>
              /// All string members of this request are required, so each one is written as tag,
              /// length and UTF-8 bytes on every serialization, even when empty.
              /// </summary>
              private string _user_token;
              [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string user_token
              {
                get { return _user_token; }
                set { _user_token = value; }
              }
              private string _build_info;
              [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="build_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string build_info
              {
                get { return _build_info; }
                set { _build_info = value; }
              }
              private bool _required_check;
              [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="required_check", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public bool required_check
              {
                get { return _required_check; }
                set { _required_check = value; }
              }
              private string _cookie;
              [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="cookie", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string cookie
              {
                get { return _cookie; }
                set { _cookie = value; }
              }
              private string _device_info;
              [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="device_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string device_info
              {
                get { return _device_info; }
                set { _device_info = value; }
              }
              /// <summary>
              /// The enum is written as the varint of its underlying number under tag 7. Renaming
              /// an enum member keeps the bytes the same, but changing its numeric value changes
              /// what a reader decodes.
              /// </summary>
              private Define.OSType _os_type;
              [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="os_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public Define.OSType os_type
              {
                get { return _os_type; }
                set { _os_type = value; }
              }
              private string _ne_ch;
              [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="ne_ch", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string ne_ch
              {
                get { return _ne_ch; }
                set { _ne_ch = value; }
              }
              /// <summary>
              /// This member also uses ZigZag, like account_type at tag 1. Traced through the
              /// mapping, 5 is sent as 10 and -3 is sent as 5. Both fit in one byte.
              /// </summary>
              private int _ne_ch_sub;
              [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="ne_ch_sub", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
              public int ne_ch_sub
              {
                get { return _ne_ch_sub; }
                set { _ne_ch_sub = value; }
              }
              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }

            [global::ProtoBuf.ProtoContract(Name="Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
              /// <summary>
              /// This reply mixes required members, which are always written, with an optional
              /// block_time and two lists, which are written only when they hold something.
              /// </summary>
              public Ack() {}
              
              private string _nickname;
              [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string nickname
              {
                get { return _nickname; }
                set { _nickname = value; }
              }
            
              /// <summary>
              /// A repeated field: the list is created once and exposed without a setter, so
              /// protobuf-net appends each tag 2 element it reads to this same instance. Merging
              /// into an object that already holds items keeps those items and adds the new ones.
              /// IsPacked is not set, so each element is written as its own length-prefixed tag 2
              /// entry, and an empty list writes no bytes at all.
              /// </summary>
              private readonly List<global::noblesse.Common.EventList> _event_list = new List<global::noblesse.Common.EventList>();
              [global::ProtoBuf.ProtoMember(2, Name="event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public List<global::noblesse.Common.EventList> event_list
              {
                get { return _event_list; }
              }

              /// <summary>
              /// block_time is the only optional scalar in this Ack. With IsRequired false and a
              /// DefaultValue of 0, protobuf-net skips it when the value is 0. A message without
              /// tag 3 leaves the field at 0, so a sent 0 and an absent field read back the same.
              /// </summary>
              private int _block_time = default(int);
              [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="block_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              [DefaultValue(default(int))]
              public int block_time
              {
                get { return _block_time; }
                set { _block_time = value; }
              }
              /// <summary>
              /// This flag and res_check_login at tag 5 are required, so both are written on every
              /// serialization: the flag as a one-byte varint, the string length-prefixed.
              /// </summary>
              private bool _webview_flag;
              [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="webview_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public bool webview_flag
              {
                get { return _webview_flag; }
                set { _webview_flag = value; }
              }
              private string _res_check_login;
              [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="res_check_login", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string res_check_login
              {
                get { return _res_check_login; }
                set { _res_check_login = value; }
              }
              /// <summary>
              /// Tag numbers need not be consecutive, and this list sits at 99. A reader whose
              /// contract has no tag 99 does not fail on it; on an IExtensible type those bytes
              /// land in the extension store instead.
              /// </summary>
              private readonly List<global::noblesse.Common.ItemInfo> _reward_list = new List<global::noblesse.Common.ItemInfo>();
              [global::ProtoBuf.ProtoMember(99, Name="reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public List<global::noblesse.Common.ItemInfo> reward_list
              {
                get { return _reward_list; }
              }
              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }

        [global::ProtoBuf.ProtoContract(Name="GetUserInfo")]
        public partial class GetUserInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// GetUserInfo is a container pairing an empty Req with the largest Ack in this file.
            /// </summary>
            public GetUserInfo() {}

            private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                
            [global::ProtoBuf.ProtoContract(Name="Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
              /// <summary>
              /// This request declares no ProtoMember. A serialized instance is therefore zero
              /// bytes long unless its extension store holds unknown fields.
              /// </summary>
              public Req() {}

              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }    
            }
            [global::ProtoBuf.ProtoContract(Name="Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
              /// <summary>
              /// Most members here are required scalars, so each is written on every serialization
              /// even when 0, at a cost of a tag byte plus a varint. Tags 1 to 15 take one tag
              /// byte; tags 16 and above take two.
              /// </summary>
              public Ack() {}
              private int _level;
              [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int level
              {
                get { return _level; }
                set { _level = value; }
              }
              private int _exp;
              [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int exp
              {
                get { return _exp; }
                set { _exp = value; }
              }
              private int _cash;
              [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int cash
              {
                get { return _cash; }
                set { _cash = value; }
              }
              /// <summary>
              /// A ulong with TwosComplement is written as an unsigned varint. For example,
              /// 3,000,000,000 needs 32 bits and so five varint bytes of seven bits each, a value
              /// no int member in this class can hold.
              /// </summary>
              private ulong _money;
              [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public ulong money
              {
                get { return _money; }
                set { _money = value; }
              }
              private int _tutorial_lv;
              [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="tutorial_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int tutorial_lv
              {
                get { return _tutorial_lv; }
                set { _tutorial_lv = value; }
              }
              private int _equip_max;
              [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="equip_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int equip_max
              {
                get { return _equip_max; }
                set { _equip_max = value; }
              }
              private int _hero_max;
              [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="hero_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int hero_max
              {
                get { return _hero_max; }
                set { _hero_max = value; }
              }
              private int _energy_max;
              [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="energy_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int energy_max
              {
                get { return _energy_max; }
                set { _energy_max = value; }
              }
              private int _energy_time;
              [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name="energy_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int energy_time
              {
                get { return _energy_time; }
                set { _energy_time = value; }
              }
              private int _energy;
              [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name="energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int energy
              {
                get { return _energy; }
                set { _energy = value; }
              }
              private int _skill_scroll;
              [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name="skill_scroll", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int skill_scroll
              {
                get { return _skill_scroll; }
                set { _skill_scroll = value; }
              }
              private int _wake_stone;
              [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name="wake_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int wake_stone
              {
                get { return _wake_stone; }
                set { _wake_stone = value; }
              }
              private int _attack_stone;
              [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name="attack_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int attack_stone
              {
                get { return _attack_stone; }
                set { _attack_stone = value; }
              }
              private int _defense_stone;
              [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name="defense_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int defense_stone
              {
                get { return _defense_stone; }
                set { _defense_stone = value; }
              }
              private int _support_stone;
              [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name="support_stone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int support_stone
              {
                get { return _support_stone; }
                set { _support_stone = value; }
              }
              private int _friend_point;
              [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name="friend_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int friend_point
              {
                get { return _friend_point; }
                set { _friend_point = value; }
              }
              /// <summary>
              /// A nested message written as a length-prefixed submessage under tag 17. When
              /// reading, the library fills a Profile from those bytes. If tag 17 is absent, the
              /// property keeps its initial null.
              /// </summary>
              private global::noblesse.Common.Profile _profile_info;
              [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name="profile_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public global::noblesse.Common.Profile profile_info
              {
                get { return _profile_info; }
                set { _profile_info = value; }
              }
              /// <summary>
              /// Like every list in this file, this one is readonly and setter-less.
              /// Deserialization appends elements read under tag 18, and their order on the wire is
              /// their order in the list.
              /// </summary>
              private readonly List<global::noblesse.Common.TicketInfo> _ticket_list = new List<global::noblesse.Common.TicketInfo>();
              [global::ProtoBuf.ProtoMember(18, Name="ticket_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public List<global::noblesse.Common.TicketInfo> ticket_list
              {
                get { return _ticket_list; }
              }

              private int _mileage;
              [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name="mileage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int mileage
              {
                get { return _mileage; }
                set { _mileage = value; }
              }
              private readonly List<global::noblesse.Common.FreeGachaInfo> _free_info = new List<global::noblesse.Common.FreeGachaInfo>();
              [global::ProtoBuf.ProtoMember(20, Name="free_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public List<global::noblesse.Common.FreeGachaInfo> free_info
              {
                get { return _free_info; }
              }

              /// <summary>
              /// A repeated int without IsPacked is written as one tag 21 entry per element. A list
              /// of three values therefore costs three tag bytes plus three varints. defense_skill
              /// and util_skill at tags 22 and 23 follow the same pattern.
              /// </summary>
              private readonly List<int> _attack_skill = new List<int>();
              [global::ProtoBuf.ProtoMember(21, Name="attack_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public List<int> attack_skill
              {
                get { return _attack_skill; }
              }
              private readonly List<int> _defense_skill = new List<int>();
              [global::ProtoBuf.ProtoMember(22, Name="defense_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public List<int> defense_skill
              {
                get { return _defense_skill; }
              }
              private readonly List<int> _util_skill = new List<int>();
              [global::ProtoBuf.ProtoMember(23, Name="util_skill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public List<int> util_skill
              {
                get { return _util_skill; }
              }
              private int _guild_uid;
              [global::ProtoBuf.ProtoMember(24, IsRequired = true, Name="guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int guild_uid
              {
                get { return _guild_uid; }
                set { _guild_uid = value; }
              }
              private int _wait_guild;
              [global::ProtoBuf.ProtoMember(25, IsRequired = true, Name="wait_guild", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int wait_guild
              {
                get { return _wait_guild; }
                set { _wait_guild = value; }
              }
              /// <summary>
              /// Each AttendInfo is written as a separate length-prefixed submessage under tag 26,
              /// in list order.
              /// </summary>
              private readonly List<global::noblesse.Common.AttendInfo> _attend_list = new List<global::noblesse.Common.AttendInfo>();
              [global::ProtoBuf.ProtoMember(26, Name="attend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public List<global::noblesse.Common.AttendInfo> attend_list
              {
                get { return _attend_list; }
              }
        
              private int _guild_retry_time;
              [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name="guild_retry_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int guild_retry_time
              {
                get { return _guild_retry_time; }
                set { _guild_retry_time = value; }
              }
              private int _honor_point;
              [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name="honor_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int honor_point
              {
                get { return _honor_point; }
                set { _honor_point = value; }
              }
              private bool _rematch_mode;
              [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name="rematch_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public bool rematch_mode
              {
                get { return _rematch_mode; }
                set { _rematch_mode = value; }
              }
              /// <summary>
              /// An optional submessage with a null default: while it is null, nothing is written
              /// for tag 30. A reader that meets tag 30 creates a RematchPvp and assigns it here.
              /// The rematch_mode bool at tag 29 is a separate required member, and no code here
              /// ties one to the other.
              /// </summary>
              private RematchPvp _rematch_data = null;
              [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name="rematch_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
              [DefaultValue(null)]
              public RematchPvp rematch_data
              {
                get { return _rematch_data; }
                set { _rematch_data = value; }
              }

              private int _guild_coin;
              [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name="guild_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int guild_coin
              {
                get { return _guild_coin; }
                set { _guild_coin = value; }
              }

              private int _event_coin;
              [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name="event_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int event_coin
              {
                get { return _event_coin; }
                set { _event_coin = value; }
              }

              private int _event_point;
              [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name="event_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int event_point
              {
                get { return _event_point; }
                set { _event_point = value; }
              }

              /// <summary>
              /// The numbers jump from 33 to 35 here, and later to 40 and 51. The tag numbers, not
              /// the order of declaration, are what the wire carries, so a new property needs a
              /// number no member of this Ack already uses.
              /// </summary>
              private int _soul_weapon_max;
              [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name="soul_weapon_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int soul_weapon_max
              {
                get { return _soul_weapon_max; }
                set { _soul_weapon_max = value; }
              }

              private int _soul_fragment;
              [global::ProtoBuf.ProtoMember(36, IsRequired = true, Name="soul_fragment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int soul_fragment
              {
                get { return _soul_fragment; }
                set { _soul_fragment = value; }
              }

              private int _high_soul_fragment;
              [global::ProtoBuf.ProtoMember(37, IsRequired = true, Name="high_soul_fragment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int high_soul_fragment
              {
                get { return _high_soul_fragment; }
                set { _high_soul_fragment = value; }
              }

              private int _world_boss_coin;
              [global::ProtoBuf.ProtoMember(38, IsRequired = true, Name="world_boss_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int world_boss_coin
              {
                get { return _world_boss_coin; }
                set { _world_boss_coin = value; }
              }

              private int _battle_title;
              /// <summary>
              /// battle_title takes tag 40. It is a plain required varint like its neighbours.
              /// </summary>
              [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name="battle_title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int battle_title
              {
                get { return _battle_title; }
                set { _battle_title = value; }
              }

              private int _power_warfare_uid;
              /// <summary>
              /// Tags 51 and 52 need two tag bytes each, as does every tag from 16 up.
              /// </summary>
              [global::ProtoBuf.ProtoMember(51, IsRequired = true, Name="power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int power_warfare_uid
              {
                get { return _power_warfare_uid; }
                set { _power_warfare_uid = value; }
              }

              private int _power_warfare_blason;
              [global::ProtoBuf.ProtoMember(52, IsRequired = true, Name="power_warfare_blason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int power_warfare_blason
              {
                get { return _power_warfare_blason; }
                set { _power_warfare_blason = value; }
              }
        
            [global::ProtoBuf.ProtoContract(Name="RematchPvp")]
            public partial class RematchPvp : global::ProtoBuf.IExtensible
            {
              /// <summary>
              /// RematchPvp is declared inside GetUserInfo.Ack, which is why rematch_data names it
              /// without a qualifier. Its members start at tag 4. On data that carries tags 1 to 3,
              /// a reader using this contract keeps those tags only in the extension store.
              /// </summary>
              public RematchPvp() {}
              
                private string _target_nick;
                [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="target_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public string target_nick
                {
                  get { return _target_nick; }
                  set { _target_nick = value; }
                }
                private int _target_score;
                [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="target_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int target_score
                {
                  get { return _target_score; }
                  set { _target_score = value; }
                }
                private int _target_rank;
                [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="target_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int target_rank
                {
                  get { return _target_rank; }
                  set { _target_rank = value; }
                }
                /// <summary>
                /// This level belongs to RematchPvp and is distinct from GetUserInfo.Ack.level at
                /// tag 1. Each message numbers its tags independently, so the two never collide.
                /// </summary>
                private int _level;
                [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int level
                {
                  get { return _level; }
                  set { _level = value; }
                }
                /// <summary>
                /// A required submessage under tag 8. When tag 8 is absent on read, the property
                /// stays null.
                /// </summary>
                private global::noblesse.Common.TeamInfo _target_info;
                [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name="target_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public global::noblesse.Common.TeamInfo target_info
                {
                  get { return _target_info; }
                  set { _target_info = value; }
                }
                /// <summary>
                /// Each PlayerskillInfo is appended as tag 9 entries are read. The readonly field
                /// guarantees the getter never returns null, even when no entries arrive.
                /// </summary>
                private readonly List<global::noblesse.Common.PlayerskillInfo> _target_skill_list = new List<global::noblesse.Common.PlayerskillInfo>();
                [global::ProtoBuf.ProtoMember(9, Name="target_skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public List<global::noblesse.Common.PlayerskillInfo> target_skill_list
                {
                  get { return _target_skill_list; }
                }
              
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
              /// <summary>
              /// This is Ack's own extension store, declared after the nested RematchPvp. Where a
              /// member sits in the class has no effect on the bytes written.
              /// </summary>
              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        }

        [global::ProtoBuf.ProtoContract(Name="RegisterUser")]
        public partial class RegisterUser : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// RegisterUser is a container holding a Req of six required members and an Ack that
            /// carries raw bytes.
            /// </summary>
            public RegisterUser() {}

            private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                
            [global::ProtoBuf.ProtoContract(Name="Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
              public Req() {}
              			
              /// <summary>
              /// Unlike the login request, this account_type uses TwosComplement. The same -1
              /// therefore costs ten bytes here and one byte under ZigZag in LoginUser.Req. Each
              /// contract must be read with the format declared on its own property.
              /// </summary>
              private int _account_type;
              [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int account_type
              {
                get { return _account_type; }
                set { _account_type = value; }
              }
              private string _user_token;
              [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string user_token
              {
                get { return _user_token; }
                set { _user_token = value; }
              }
              /// <summary>
              /// nickname, device_info, build_info and email are all required strings. Each is
              /// written length-prefixed even when empty, and their tag numbers differ from the
              /// login request's numbers for the same names.
              /// </summary>
              private string _nickname;
              [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string nickname
              {
                get { return _nickname; }
                set { _nickname = value; }
              }
              private string _device_info;
              [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="device_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string device_info
              {
                get { return _device_info; }
                set { _device_info = value; }
              }
              private string _build_info;
              [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="build_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string build_info
              {
                get { return _build_info; }
                set { _build_info = value; }
              }
              private string _email;
              [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name="email", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string email
              {
                get { return _email; }
                set { _email = value; }
              }
              
              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
            [global::ProtoBuf.ProtoContract(Name="Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
              public Ack() {}
              
              /// <summary>
              /// Raw bytes written length-prefixed under tag 1, with no text encoding applied. A
              /// 16-byte value, for example, costs one tag byte, one length byte and the 16 bytes.
              /// </summary>
              private byte[] _session_id;
              [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public byte[] session_id
              {
                get { return _session_id; }
                set { _session_id = value; }
              }
              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        }

        [global::ProtoBuf.ProtoContract(Name="WithDrawUser")]
        public partial class WithDrawUser : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// WithDrawUser declares only a Req. Its members reuse tag 1 and tag 2, with the same
            /// formats as in the register request.
            /// </summary>
            public WithDrawUser() {}

            private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                
            [global::ProtoBuf.ProtoContract(Name="Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
              public Req() {}
              			
              /// <summary>
              /// TwosComplement here, so small non-negative values take one byte and any negative
              /// value takes ten.
              /// </summary>
              private int _account_type;
              [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int account_type
              {
                get { return _account_type; }
                set { _account_type = value; }
              }
              private string _user_token;
              [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
              public string user_token
              {
                get { return _user_token; }
                set { _user_token = value; }
              }
              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
        }

        [global::ProtoBuf.ProtoContract(Name="GetInventory")]
        public partial class GetInventory : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// GetInventory is a container whose Req carries one int.
            /// </summary>
            public GetInventory() {}

            private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                
            [global::ProtoBuf.ProtoContract(Name="Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
              public Req() {}
              			
              /// <summary>
              /// A required varint under tag 1, written even when 0, so a request for inventory
              /// type 0 still carries two bytes.
              /// </summary>
              private int _inven_type;
              [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="inven_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
              public int inven_type
              {
                get { return _inven_type; }
                set { _inven_type = value; }
              }
              private global::ProtoBuf.IExtension extensionObject;
              global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        
            [global::ProtoBuf.ProtoContract(Name="Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
              private int _inven_type;
              private global::ProtoBuf.IExtension extensionObject;
            }
        }

    }
}
