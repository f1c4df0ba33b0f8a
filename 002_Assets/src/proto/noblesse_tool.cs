/*
 * Declares protobuf-net message contracts nested inside Packet. Each outer class, such as SellItem
 * or VisitUser, holds no data fields of its own and groups a request type Req, a response type
 * Ack, or both. The types contain no logic: the attributes drive all serialization. Each
 * ProtoMember number is the wire tag, TwosComplement selects plain varint encoding, and Default
 * selects the natural encoding for bools, strings and nested messages. Scalar and enum properties
 * wrap private backing fields, while repeated fields are read-only lists that protobuf-net appends
 * into when reading. Every type keeps an extension object so that tags it does not declare survive
 * a read-and-write round trip.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace noblesse
{
    public partial class Packet : IExtensible
    {

    public partial class InvenExtend : IExtensible
    {

	// inven 확장
	public partial class Req : IExtensible
	{
		/// <summary>
		/// Hands protobuf-net the store for unrecognised fields, passing the field by ref so that
		/// Extensible.GetExtensionObject can create it lazily when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// The wire format identifies fields only by number, not by the Name given here, so the many
    /// nested types all called "Ack" or "Req" do not clash when encoded.
    /// </summary>
    [ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		
		private int _inven_type;
		/// <summary>
		/// IsRequired makes the field be written even when it is 0. With value 3, tag 1 as a varint
		/// encodes as the bytes 08 03, since the key is (1 &lt;&lt; 3) | 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="inven_type", DataFormat = DataFormat.TwosComplement)]
		public int inven_type
		{
			get { return _inven_type; }
			set { _inven_type = value; }
		}
        private int _inven_max;
		/// <summary>
		/// Tag 2 gives the key byte 0x10. A negative int under TwosComplement is sign-extended to
		/// 64 bits and takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="inven_max", DataFormat = DataFormat.TwosComplement)]
		public int inven_max
		{
			get { return _inven_max; }
			set { _inven_max = value; }
		}
        private int _use_cash;
		/// <summary>
		/// Tag 3 gives the key byte 0x18. This int is also required, so a 0 value still costs two
		/// bytes.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name="use_cash", DataFormat = DataFormat.TwosComplement)]
		public int use_cash
		{
			get { return _use_cash; }
			set { _use_cash = value; }
		}
    /// <summary>
    /// Stays null until an unknown tag is read or the extension object is requested with
    /// createIfMissing set. It then keeps the raw fields so they are written back out.
    /// </summary>
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    }


    /// <summary>
    /// The outer class only scopes its Req and Ack. Serialized on its own, it yields an empty
    /// message apart from any extension data.
    /// </summary>
    [ProtoContract(Name="PlayerskillEnhance")]
    public class PlayerskillEnhance : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	// 스킬 강화
    [ProtoContract(Name="Req")]
    public class Req : IExtensible
    {
        
        private int _index;
        /// <summary>
        /// The only field of the request. It is written as tag 1 even when it is 0, because it is
        /// required.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="index", DataFormat = DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
    private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response carries two required ints plus a repeated list of Common.UseGoods nested
    /// messages.
    /// </summary>
    [ProtoContract(Name="Ack")]
    public class Ack : IExtensible
    {
        
        private int _index;
        [ProtoMember(1, IsRequired = true, Name="index", DataFormat = DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _level;
        [ProtoMember(2, IsRequired = true, Name="level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// The list is created once and never replaced. Callers fill it with Add, and
        /// deserialization appends to whatever it already holds, so it is never null.
        /// </summary>
        private readonly List<Common.UseGoods> _use_list = new List<Common.UseGoods>();
        /// <summary>
        /// Repeated fields take no IsRequired. Each element is written as its own length-delimited
        /// tag-3 entry, and an empty list writes nothing at all.
        /// </summary>
        [ProtoMember(3, Name="use_list", DataFormat = DataFormat.Default)]
        public List<Common.UseGoods> use_list
        {
            get { return _use_list; }
        }
    private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    }


	/// <summary>
	/// This outer class groups the sell request, which carries an inventory type and a list of
	/// uids, and the response, which carries a money value.
	/// </summary>
	[ProtoContract(Name="SellItem")]
    public class SellItem : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	// 판매
    [ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		private int _inven_type;
		[ProtoMember(1, IsRequired = true, Name="inven_type", DataFormat = DataFormat.TwosComplement)]
		public int inven_type
		{
			get { return _inven_type; }
			set { _inven_type = value; }
		}
        private readonly List<int> _uid_list = new List<int>();
		/// <summary>
		/// No IsPacked is set, so each uid gets its own key. For example, inven_type 1 with
		/// uid_list [5, 7] encodes as 08 01 10 05 10 07.
		/// </summary>
		[ProtoMember(2, Name="uid_list", DataFormat = DataFormat.TwosComplement)]
		public List<int> uid_list
		{
			get { return _uid_list; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		
		private ulong _money;
		/// <summary>
		/// ulong under TwosComplement is a plain unsigned varint. For example, 300 encodes as 08 AC
		/// 02, and values near ulong.MaxValue take ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="money", DataFormat = DataFormat.TwosComplement)]
		public ulong money
		{
			get { return _money; }
			set { _money = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	}


    /// <summary>
    /// The entry request combines two required ints with a nested Common.EventQuestAction message.
    /// The response returns a single required int.
    /// </summary>
    [ProtoContract(Name="StartTowerDungeon")]
    public class StartTowerDungeon : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	// 입장
    [ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		private int _stage_id;
		/// <summary>
		/// Required tag 1. Tag numbers are per message, so the same stage_id in EndTowerDungeon.Req
		/// is unrelated on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="stage_id", DataFormat = DataFormat.TwosComplement)]
		public int stage_id
		{
			get { return _stage_id; }
			set { _stage_id = value; }
		}
		private int _buff_gold;
		/// <summary>
		/// Required tag 2, encoded as a varint. The key byte is 0x10.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="buff_gold", DataFormat = DataFormat.TwosComplement)]
		public int buff_gold
		{
			get { return _buff_gold; }
			set { _buff_gold = value; }
		}
        private Common.EventQuestAction _event_info;
		/// <summary>
		/// DataFormat.Default writes the nested message length-delimited, with key 0x1A for tag 3
		/// and wire type 2, followed by its byte length and its own fields.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name="event_info", DataFormat = DataFormat.Default)]
		public Common.EventQuestAction event_info
		{
			get { return _event_info; }
			set { _event_info = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		
		/// <summary>
		/// The only response field: a required int at tag 1.
		/// </summary>
		private int _use_energy;
		[ProtoMember(1, IsRequired = true, Name="use_energy", DataFormat = DataFormat.TwosComplement)]
		public int use_energy
		{
			get { return _use_energy; }
			set { _use_energy = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	}


    /// <summary>
    /// The exit request sends the stage and event info back. The response carries a flag, a reward
    /// list and one optional field.
    /// </summary>
    [ProtoContract(Name="EndTowerDungeon")]
    public class EndTowerDungeon : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	
	// 퇴장
    [ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		private int _stage_id;
		[ProtoMember(1, IsRequired = true, Name="stage_id", DataFormat = DataFormat.TwosComplement)]
		public int stage_id
		{
			get { return _stage_id; }
			set { _stage_id = value; }
		}
        private Common.EventQuestAction _event_info;
		/// <summary>
		/// The same event type is sent here as tag 2, not tag 3 as in StartTowerDungeon.Req, so its
		/// key byte is 0x12.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="event_info", DataFormat = DataFormat.Default)]
		public Common.EventQuestAction event_info
		{
			get { return _event_info; }
			set { _event_info = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		
		private bool _SendPost;
		/// <summary>
		/// Because the field is required, false is still written, as 08 00, rather than being
		/// omitted.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="SendPost", DataFormat = DataFormat.Default)]
		public bool SendPost
		{
			get { return _SendPost; }
			set { _SendPost = value; }
		}
        /// <summary>
        /// Repeated Common.ItemInfo entries, each written as a length-delimited tag-2 message. An
        /// Ack that has just been read holds only the entries that arrived.
        /// </summary>
        private readonly List<Common.ItemInfo> _reward_list = new List<Common.ItemInfo>();
		[ProtoMember(2, Name="reward_list", DataFormat = DataFormat.Default)]
		public List<Common.ItemInfo> reward_list
		{
			get { return _reward_list; }
		}
		private int _adventure_index = default(int);
		/// <summary>
		/// The only optional scalar in these messages. A value equal to the DefaultValue of 0 is
		/// not written, and a message without tag 3 leaves the property at 0, so a sent 0 and an
		/// absent value look the same.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="adventure_index", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int adventure_index
		{
			get { return _adventure_index; }
			set { _adventure_index = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	}


	/// <summary>
	/// The request pairs a required string with a required bool. The response returns one required
	/// int.
	/// </summary>
	[ProtoContract(Name="ChangeNickName")]
    public class ChangeNickName : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	// 닉네임 변경
    [ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		private string _change_nickname;
		/// <summary>
		/// Strings are written as UTF-8 with a length prefix. For example, "abc" encodes as 0A 03
		/// 61 62 63.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="change_nickname", DataFormat = DataFormat.Default)]
		public string change_nickname
		{
			get { return _change_nickname; }
			set { _change_nickname = value; }
		}
        private bool _create_flag;
		/// <summary>
		/// A bool is encoded as a one-byte varint, 0 or 1, after key 0x10.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="create_flag", DataFormat = DataFormat.Default)]
		public bool create_flag
		{
			get { return _create_flag; }
			set { _create_flag = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		
		private int _use_cash;
		/// <summary>
		/// The only response field: a required int at tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="use_cash", DataFormat = DataFormat.TwosComplement)]
		public int use_cash
		{
			get { return _use_cash; }
			set { _use_cash = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	}
	
	// 친구
	[ProtoContract(Name="GetFriendList")]
    public class GetFriendList : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	/// <summary>
	/// Req and Ack both carry the same Define.GetFriendType value at tag 1. The Ack adds the
	/// repeated list.
	/// </summary>
	[ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		private Define.GetFriendType _type;
		/// <summary>
		/// With TwosComplement, an enum is written as its underlying integer varint. A reader sets
		/// whatever integer arrives, even one that has no named member.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public Define.GetFriendType type
		{
			get { return _type; }
			set { _type = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		
		private Define.GetFriendType _type;
		[ProtoMember(1, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public Define.GetFriendType type
		{
			get { return _type; }
			set { _type = value; }
		}
        private readonly List<Common.FriendInfo> _friend_list = new List<Common.FriendInfo>();
		/// <summary>
		/// Repeated Common.FriendInfo messages. An empty list produces no tag-2 bytes.
		/// </summary>
		[ProtoMember(2, Name="friend_list", DataFormat = DataFormat.Default)]
		public List<Common.FriendInfo> friend_list
		{
			get { return _friend_list; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	}


	/// <summary>
	/// The lookup request sends one required string. The response returns a single nested
	/// Common.FriendInfo.
	/// </summary>
	[ProtoContract(Name="FindFriendName")]
    public class FindFriendName : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	[ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		private string _nickname;
		[ProtoMember(1, IsRequired = true, Name="nickname", DataFormat = DataFormat.Default)]
		public string nickname
		{
			get { return _nickname; }
			set { _nickname = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		
		private Common.FriendInfo _friend_info;
		/// <summary>
		/// A single nested message rather than a list, so the response describes at most one
		/// friend_info.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="friend_info", DataFormat = DataFormat.Default)]
		public Common.FriendInfo friend_info
		{
			get { return _friend_info; }
			set { _friend_info = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	}


	/// <summary>
	/// This group declares only a request type, which pairs an enum command with a target uid.
	/// </summary>
	[ProtoContract(Name="FriendCommand")]
    public class FriendCommand : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		private Define.FriendCommand _command;
		/// <summary>
		/// Tag 1 carries the Define.FriendCommand enum as its integer varint.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="command", DataFormat = DataFormat.TwosComplement)]
		public Define.FriendCommand command
		{
			get { return _command; }
			set { _command = value; }
		}
        private int _target_uid;
		/// <summary>
		/// Tag 2 is a required int, so a target_uid of 0 is still written as 10 00.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="target_uid", DataFormat = DataFormat.TwosComplement)]
		public int target_uid
		{
			get { return _target_uid; }
			set { _target_uid = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	}


	/// <summary>
	/// The request sends a target uid. The response returns two nested messages of different Common
	/// types.
	/// </summary>
	[ProtoContract(Name="VisitUser")]
    public class VisitUser : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		private int _target_uid;
		[ProtoMember(1, IsRequired = true, Name="target_uid", DataFormat = DataFormat.TwosComplement)]
		public int target_uid
		{
			get { return _target_uid; }
			set { _target_uid = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		
		private Common.TeamInfo _user_info;
		/// <summary>
		/// A required nested Common.TeamInfo at tag 1, written length-delimited with key 0x0A.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="user_info", DataFormat = DataFormat.Default)]
		public Common.TeamInfo user_info
		{
			get { return _user_info; }
			set { _user_info = value; }
		}
		private Common.Profile _profile;
		/// <summary>
		/// A second nested message at tag 2, with key 0x12. Each nested message is encoded
		/// independently of the other.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="profile", DataFormat = DataFormat.Default)]
		public Common.Profile profile
		{
			get { return _profile; }
			set { _profile = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	}
	
	// 친구 포인트 보내기
	[ProtoContract(Name="SendFriendPoint")]
    public class SendFriendPoint : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	[ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		/// <summary>
		/// The backing field is declared ahead of the list, but protobuf-net writes members in tag
		/// order, so uid_list at tag 1 still precedes event_info at tag 2.
		/// </summary>
		private Common.EventQuestAction _event_info;
        private readonly List<int> _uid_list = new List<int>();
		/// <summary>
		/// An unpacked repeated int. Each uid costs one key byte plus its varint.
		/// </summary>
		[ProtoMember(1, Name="uid_list", DataFormat = DataFormat.TwosComplement)]
		public List<int> uid_list
		{
			get { return _uid_list; }
		}
		[ProtoMember(2, IsRequired = true, Name="event_info", DataFormat = DataFormat.Default)]
		public Common.EventQuestAction event_info
		{
			get { return _event_info; }
			set { _event_info = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		/// <summary>
		/// The response carries only this list at tag 1. A response with no uids has an empty body.
		/// </summary>
		private readonly List<int> _uid_list = new List<int>();
		[ProtoMember(1, Name="uid_list", DataFormat = DataFormat.TwosComplement)]
		public List<int> uid_list
		{
			get { return _uid_list; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	}
	
	
	// 우편
	[ProtoContract(Name="GetPostList")]
    public class GetPostList : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [ProtoContract(Name="Ack")]
	public class Ack : IExtensible
	{
		
		/// <summary>
		/// Refers to the PostInfo class nested in this Ack. Outside this class it must be written
		/// as GetPostList.Ack.PostInfo.
		/// </summary>
		private readonly List<PostInfo> _post_info = new List<PostInfo>();
		[ProtoMember(1, Name="post_info", DataFormat = DataFormat.Default)]
		public List<PostInfo> post_info
		{
			get { return _post_info; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


    /// <summary>
    /// All eight fields are required, so every entry written in post_info carries tags 1 to 8, even
    /// those holding 0 or false.
    /// </summary>
    [ProtoContract(Name="PostInfo")]
	public class PostInfo : IExtensible
	{
		private int _post_uid;
		/// <summary>
		/// Required tag 1, encoded as a varint with key 0x08.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="post_uid", DataFormat = DataFormat.TwosComplement)]
		public int post_uid
		{
			get { return _post_uid; }
			set { _post_uid = value; }
		}
        private string _send_nick;
		/// <summary>
		/// Tag 2 is a length-delimited UTF-8 string with key 0x12.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name="send_nick", DataFormat = DataFormat.Default)]
		public string send_nick
		{
			get { return _send_nick; }
			set { _send_nick = value; }
		}
        private int _item_id;
		[ProtoMember(3, IsRequired = true, Name="item_id", DataFormat = DataFormat.TwosComplement)]
		public int item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}
        private int _category;
		[ProtoMember(4, IsRequired = true, Name="category", DataFormat = DataFormat.TwosComplement)]
		public int category
		{
			get { return _category; }
			set { _category = value; }
		}
        private int _count;
		[ProtoMember(5, IsRequired = true, Name="count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
        private int _mail_type;
		[ProtoMember(6, IsRequired = true, Name="mail_type", DataFormat = DataFormat.TwosComplement)]
		public int mail_type
		{
			get { return _mail_type; }
			set { _mail_type = value; }
		}
        private int _remain_time;
		/// <summary>
		/// Tag 7 is a required int carried as a varint. The code puts no range or unit on it.
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name="remain_time", DataFormat = DataFormat.TwosComplement)]
		public int remain_time
		{
			get { return _remain_time; }
			set { _remain_time = value; }
		}
        private string _msg;
		/// <summary>
		/// Tag 8 is the final field, a length-delimited string with key 0x42, since (8 &lt;&lt; 3)
		/// | 2 = 66.
		/// </summary>
		[ProtoMember(8, IsRequired = true, Name="msg", DataFormat = DataFormat.Default)]
		public string msg
		{
			get { return _msg; }
			set { _msg = value; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	}
	}

	[ProtoContract(Name="GetPostItem")]
    public partial class GetPostItem : IExtensible
    {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

	[ProtoContract(Name="Req")]
	public class Req : IExtensible
	{
		
		private Define.GetPostType _type;
		/// <summary>
		/// The enum goes as an integer varint at tag 1, ahead of the repeated uids at tag 2.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="type", DataFormat = DataFormat.TwosComplement)]
		public Define.GetPostType type
		{
			get { return _type; }
			set { _type = value; }
		}
		private readonly List<int> _get_uids = new List<int>();
		/// <summary>
		/// The list is read-only, so callers add uids to it instead of assigning a new list. Each
		/// uid is written under its own tag-2 key.
		/// </summary>
		[ProtoMember(2, Name="get_uids", DataFormat = DataFormat.TwosComplement)]
		public List<int> get_uids
		{
			get { return _get_uids; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [ProtoContract(Name="Ack")]
	public partial class Ack : IExtensible
	{
		private readonly List<int> _get_uids = new List<int>();
		/// <summary>
		/// The response has its own get_uids at tag 1. It is a different list from the request's
		/// get_uids, which uses tag 2.
		/// </summary>
		[ProtoMember(1, Name="get_uids", DataFormat = DataFormat.TwosComplement)]
		public List<int> get_uids
		{
			get { return _get_uids; }
		}
		private readonly List<int> _del_uids = new List<int>();
		/// <summary>
		/// A second repeated int list at tag 2. Both lists decode independently, and either may be
		/// empty.
		/// </summary>
		[ProtoMember(2, Name="del_uids", DataFormat = DataFormat.TwosComplement)]
		public List<int> del_uids
		{
			get { return _del_uids; }
		}
        private readonly List<Common.ItemInfo> _reward_list = new List<Common.ItemInfo>();
		/// <summary>
		/// Repeated Common.ItemInfo messages at tag 3. They are appended in the order they are read
		/// from the stream.
		/// </summary>
		[ProtoMember(3, Name="reward_list", DataFormat = DataFormat.Default)]
		public List<Common.ItemInfo> reward_list
		{
			get { return _reward_list; }
		}
    private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	}
    }
}
