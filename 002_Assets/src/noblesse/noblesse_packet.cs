/*
 * Declares protobuf-net message contracts nested inside Packet, grouped by one outer class per
 * operation that holds a Req type, an Ack type or both, each made of plain properties mapped to
 * numbered wire fields through ProtoMember attributes. None of these types holds logic: a caller
 * fills the properties and hands the instance to a protobuf-net serializer, which writes each
 * member under its tag number, and deserializing reads those tags back into the same properties.
 * The wire carries only tag numbers and values, never the ProtoContract or member names, so the
 * tag numbers and encodings must match on both ends while renaming a property changes nothing on
 * the wire. Every class implements IExtensible with its own extensionObject field, so each
 * instance can hold tags its contract does not declare, and no instances share state.
 */
namespace noblesse {
	public partial class Packet : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name=@"AddPlayerSkill")]
		public partial class AddPlayerSkill : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Declares no ProtoMember here, so serializing an AddPlayerSkill instance by itself
			/// writes only whatever extension data it has stored; the payload fields live in the
			/// nested Req and Ack types.
			/// </summary>
			public AddPlayerSkill() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				/// <summary>
				/// protobuf-net needs this parameterless constructor to create the instance before
				/// it fills fields from the stream; a field absent from the input keeps its C#
				/// default, which is zero for both ints here.
				/// </summary>
				public Req() {}
				
				private int _skill_type;
				/// <summary>
				/// Tag 1 with TwosComplement is a plain varint: 5 encodes as key 0x08 followed by
				/// 0x05, while any negative value such as -1 takes ten bytes because the int is
				/// sign-extended to 64 bits first. IsRequired makes protobuf-net write the field
				/// even when it still holds the default 0.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int skill_type
				{
					get { return _skill_type; }
					set { _skill_type = value; }
				}
				private int _skill_id;
				/// <summary>
				/// Tag 2, key 0x10. Worked example: skill_type 5 and skill_id 300 serialize to 08
				/// 05 10 AC 02, where AC 02 is 300 split into 7-bit groups, 44 with the
				/// continuation bit set (0xAC) and then 2.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int skill_id
				{
					get { return _skill_id; }
					set { _skill_id = value; }
				}
				/// <summary>
				/// Holds fields read from the stream whose tags this class does not declare, so
				/// they can be written back out on re-serialization; it stays null until something
				/// asks for it with createIfMissing set.
				/// </summary>
				private global::ProtoBuf.IExtension extensionObject;
				/// <summary>
				/// Explicit IExtensible implementation that protobuf-net reaches through the
				/// interface; Extensible.GetExtensionObject creates the store on demand when
				/// createIfMissing is true and otherwise returns the field as it is, which may be
				/// null.
				/// </summary>
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				/// <summary>
				/// use_list is already a non-null empty list when this body runs, because its field
				/// initializer executes before the constructor.
				/// </summary>
				public Ack() {}
				
				/// <summary>
				/// Readonly and created eagerly because the property has no setter: protobuf-net
				/// adds decoded elements into this existing list, so deserializing into an Ack that
				/// already holds items appends to them instead of replacing them.
				/// </summary>
				private readonly global::System.Collections.Generic.List<noblesse.Common.UseGoods> _use_list = new global::System.Collections.Generic.List<noblesse.Common.UseGoods>();
				/// <summary>
				/// A repeated field without IsRequired: an empty list writes no bytes at all, and
				/// each element is written as its own length-delimited entry, key 0x0A, then the
				/// element's byte length, then its encoded fields.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, Name=@"use_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<noblesse.Common.UseGoods> use_list
				{
					// Returns the live list, so callers add or remove entries directly and the
					// serializer sees exactly what the list holds at write time.
					get { return _use_list; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			/// <summary>
			/// Extension store for the outer AddPlayerSkill message itself, kept apart from the
			/// stores inside its Req and Ack instances.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"ChangePlayerSkill")]
		public partial class ChangePlayerSkill : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for ChangePlayerSkill; in this file it declares only a Req, with no Ack
			/// type beside it.
			/// </summary>
			public ChangePlayerSkill() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _skill_type;
				/// <summary>
				/// Same tag and encoding as AddPlayerSkill.Req.skill_type, but the two Req classes
				/// are separate C# types, so one cannot be passed where the other is expected even
				/// though their first two fields line up on the wire.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int skill_type
				{
					get { return _skill_type; }
					set { _skill_type = value; }
				}
				private int _skill_id;
				/// <summary>
				/// Tag 2, varint, key 0x10; written even when zero because of IsRequired.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int skill_id
				{
					get { return _skill_id; }
					set { _skill_id = value; }
				}
				private int _change_skill_id;
				/// <summary>
				/// Tag 3 gives key byte 0x18, computed as (3 &lt;&lt; 3) | 0 for a varint; with
				/// IsRequired a zero change_skill_id still goes out as 18 00, so every serialized
				/// Req carries all three fields.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"change_skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int change_skill_id
				{
					get { return _change_skill_id; }
					set { _change_skill_id = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"CheckJoinGuild")]
		public partial class CheckJoinGuild : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// CheckJoinGuild declares an Ack but no Req in this file, so the Ack is its only
			/// nested payload type.
			/// </summary>
			public CheckJoinGuild() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private int _guild_uid;
				/// <summary>
				/// guild_uid is tag 1 and guild_grade tag 2, both plain varints; an Ack left at
				/// defaults still serializes to 08 00 10 00 because IsRequired forces both zeros
				/// onto the wire.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int guild_uid
				{
					get { return _guild_uid; }
					set { _guild_uid = value; }
				}
				private int _guild_grade;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guild_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int guild_grade
				{
					get { return _guild_grade; }
					set { _guild_grade = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"CreateGuild")]
		public partial class CreateGuild : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the CreateGuild Req and Ack pair; it carries no fields of its own
			/// here.
			/// </summary>
			public CreateGuild() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				/// <summary>
				/// Null until assigned; strings use DataFormat.Default, which protobuf writes as a
				/// length-delimited UTF-8 field.
				/// </summary>
				private string _guild_name;
				/// <summary>
				/// Key byte 0x0A for tag 1 with wire type 2: a name "ab" goes out as 0A 02 61 62,
				/// and the length counts UTF-8 bytes, so each non-ASCII character adds more than
				/// one to it.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string guild_name
				{
					get { return _guild_name; }
					set { _guild_name = value; }
				}
				private string _guild_msg;
				/// <summary>
				/// Tag 2 string, key 0x12, encoded the same way as guild_name with its own length
				/// prefix.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guild_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string guild_msg
				{
					get { return _guild_msg; }
					set { _guild_msg = value; }
				}
				private int _symbol_id;
				/// <summary>
				/// symbol_id, mark_id and join_option occupy tags 3, 4 and 5, with keys 0x18, 0x20
				/// and 0x28, all varints written even when they hold zero.
				/// </summary>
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
				private int _join_option;
				/// <summary>
				/// join_option is a plain int, so nothing in this type limits which values it
				/// carries; any range rule has to be applied by the code that fills or reads it.
				/// </summary>
				[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"join_option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int join_option
				{
					get { return _join_option; }
					set { _join_option = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private int _use_money;
				/// <summary>
				/// The Ack's single field; a use_money of 1000 encodes as 08 E8 07, since 1000 = 7
				/// * 128 + 104 and 104 with the continuation bit is 0xE8.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"use_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int use_money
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
		
		[global::ProtoBuf.ProtoContract(Name=@"EndPVP")]
		public partial class EndPVP : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the EndPVP Req and Ack pair.
			/// </summary>
			public EndPVP() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private bool _win_flag;
				/// <summary>
				/// A bool with DataFormat.Default is a varint of 0 or 1: win_flag true writes 08
				/// 01, and because IsRequired is set, false still writes 08 00.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"win_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool win_flag
				{
					get { return _win_flag; }
					set { _win_flag = value; }
				}
				private bool _keep_win;
				/// <summary>
				/// keep_win uses tag 2, key 0x10, encoded exactly like win_flag.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"keep_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool keep_win
				{
					get { return _keep_win; }
					set { _keep_win = value; }
				}
				/// <summary>
				/// An embedded message that starts as null; nothing in this class creates an
				/// EventQuestAction, so it stays null until a caller assigns one or tag 3 is read
				/// from the stream.
				/// </summary>
				private noblesse.Common.EventQuestAction _event_info = null;
				/// <summary>
				/// Tag 3 with wire type 2 gives key 0x1A, followed by the byte length of the nested
				/// EventQuestAction and then its own encoded fields.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public noblesse.Common.EventQuestAction event_info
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
				public Ack() {}
				
				private int _total_rank;
				/// <summary>
				/// total_rank, result_rp, honor_point and adventure_index take tags 1 to 4 in
				/// declaration order, with keys 0x08, 0x10, 0x18 and 0x20.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"total_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int total_rank
				{
					get { return _total_rank; }
					set { _total_rank = value; }
				}
				private int _result_rp;
				/// <summary>
				/// result_rp is a signed int; a negative value fits the type and costs ten bytes on
				/// the wire under TwosComplement, against one or two bytes for small positive
				/// values.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result_rp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int result_rp
				{
					get { return _result_rp; }
					set { _result_rp = value; }
				}
				private int _honor_point;
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"honor_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int honor_point
				{
					get { return _honor_point; }
					set { _honor_point = value; }
				}
				private int _adventure_index;
				[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"adventure_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int adventure_index
				{
					get { return _adventure_index; }
					set { _adventure_index = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"EndSecretDungeon")]
		public partial class EndSecretDungeon : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the EndSecretDungeon Req and Ack pair.
			/// </summary>
			public EndSecretDungeon() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _friend_uid;
				/// <summary>
				/// friend_uid, dungeon_id and team_index are tags 1 to 3; StartSecretDungeon.Req
				/// uses the same first two tags and types, yet each message is parsed only against
				/// its own contract.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int friend_uid
				{
					get { return _friend_uid; }
					set { _friend_uid = value; }
				}
				private int _dungeon_id;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int dungeon_id
				{
					get { return _dungeon_id; }
					set { _dungeon_id = value; }
				}
				private int _team_index;
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int team_index
				{
					get { return _team_index; }
					set { _team_index = value; }
				}
				private noblesse.Common.EventQuestAction _event_info = null;
				/// <summary>
				/// event_info here is tag 4, key 0x22, whereas in EndPVP.Req it is tag 3; the tag
				/// belongs to each contract, so copying the field between messages means checking
				/// the number on both ends.
				/// </summary>
				[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public noblesse.Common.EventQuestAction event_info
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
				public Ack() {}
				
				/// <summary>
				/// Readonly list created up front; like the other repeated fields it is never null,
				/// only empty.
				/// </summary>
				private readonly global::System.Collections.Generic.List<noblesse.Common.ItemInfo> _reward_list = new global::System.Collections.Generic.List<noblesse.Common.ItemInfo>();
				/// <summary>
				/// Repeated tag 1: a reward_list with two items writes two separate 0x0A-keyed
				/// entries, one per ItemInfo in list order, and reading them back appends them in
				/// that same order.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<noblesse.Common.ItemInfo> reward_list
				{
					get { return _reward_list; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"FindGuildInfo")]
		public partial class FindGuildInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the FindGuildInfo Req and Ack pair.
			/// </summary>
			public FindGuildInfo() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _find_type;
				/// <summary>
				/// All three Req fields are marked IsRequired, so the two ints go out even when
				/// left at 0; find_type is a plain int, and nothing in this type ties it to which
				/// of the other two fields holds a meaningful value.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"find_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int find_type
				{
					get { return _find_type; }
					set { _find_type = value; }
				}
				private int _guild_uid;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"guild_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int guild_uid
				{
					get { return _guild_uid; }
					set { _guild_uid = value; }
				}
				private string _guild_name;
				/// <summary>
				/// Tag 3 string, key 0x1A, length-delimited UTF-8.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string guild_name
				{
					get { return _guild_name; }
					set { _guild_name = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				/// <summary>
				/// Starts as null; tag 1 with key 0x0A carries the whole GuildInfo as one embedded
				/// message.
				/// </summary>
				private noblesse.Common.GuildInfo _guild_info = null;
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public noblesse.Common.GuildInfo guild_info
				{
					get { return _guild_info; }
					set { _guild_info = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GetEventList")]
		public partial class GetEventList : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for GetEventList; only an Ack is declared here.
			/// </summary>
			public GetEventList() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				/// <summary>
				/// Readonly list created up front, so event_list is empty rather than null when no
				/// tag 1 entries arrive.
				/// </summary>
				private readonly global::System.Collections.Generic.List<noblesse.Common.EventList> _event_list = new global::System.Collections.Generic.List<noblesse.Common.EventList>();
				/// <summary>
				/// Each EventList element is written as its own length-delimited entry under key
				/// 0x0A; an empty list adds no bytes.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, Name=@"event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<noblesse.Common.EventList> event_list
				{
					get { return _event_list; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GetGuildInfo")]
		public partial class GetGuildInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for GetGuildInfo; only an Ack is declared here.
			/// </summary>
			public GetGuildInfo() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				/// <summary>
				/// Embedded GuildInfo at tag 1, null until assigned or read; the same type also
				/// appears in FindGuildInfo.Ack.
				/// </summary>
				private noblesse.Common.GuildInfo _guild_info = null;
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public noblesse.Common.GuildInfo guild_info
				{
					get { return _guild_info; }
					set { _guild_info = value; }
				}
				private bool _attend_flag;
				/// <summary>
				/// Tag 2 bool, key 0x10, written as 0 or 1 even when false.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attend_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool attend_flag
				{
					get { return _attend_flag; }
					set { _attend_flag = value; }
				}
				private int _season_rank;
				/// <summary>
				/// season_rank, season_score and season_cash take tags 3, 4 and 5 as varints.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"season_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int season_rank
				{
					get { return _season_rank; }
					set { _season_rank = value; }
				}
				private int _season_score;
				[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"season_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int season_score
				{
					get { return _season_score; }
					set { _season_score = value; }
				}
				private int _season_cash;
				[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"season_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int season_cash
				{
					get { return _season_cash; }
					set { _season_cash = value; }
				}
				private string _battle_guild_name;
				/// <summary>
				/// Tag 6 string, key 0x32 from (6 &lt;&lt; 3) | 2.
				/// </summary>
				[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"battle_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string battle_guild_name
				{
					get { return _battle_guild_name; }
					set { _battle_guild_name = value; }
				}
				private int _battle_point;
				/// <summary>
				/// battle_point is tag 7, key 0x38, and win_status below is tag 8, key 0x40; every
				/// key in this class fits in one byte because tags up to 15 need only one.
				/// </summary>
				[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"battle_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int battle_point
				{
					get { return _battle_point; }
					set { _battle_point = value; }
				}
				private int _win_status;
				[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"win_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int win_status
				{
					get { return _win_status; }
					set { _win_status = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GetGuildMember")]
		public partial class GetGuildMember : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for GetGuildMember; only an Ack is declared here.
			/// </summary>
			public GetGuildMember() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				/// <summary>
				/// Readonly list created up front, so guild_member is never null, only empty.
				/// </summary>
				private readonly global::System.Collections.Generic.List<noblesse.Common.GuildMember> _guild_member = new global::System.Collections.Generic.List<noblesse.Common.GuildMember>();
				/// <summary>
				/// Repeated GuildMember entries under key 0x0A, one per member in list order; an
				/// empty list writes nothing.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, Name=@"guild_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<noblesse.Common.GuildMember> guild_member
				{
					get { return _guild_member; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GetPostChoiceItem")]
		public partial class GetPostChoiceItem : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the GetPostChoiceItem Req and Ack pair.
			/// </summary>
			public GetPostChoiceItem() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _post_uid;
				/// <summary>
				/// post_uid is tag 1 and choice_id tag 2, both varints written even at zero.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"post_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int post_uid
				{
					get { return _post_uid; }
					set { _post_uid = value; }
				}
				private int _choice_id;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"choice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int choice_id
				{
					get { return _choice_id; }
					set { _choice_id = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private noblesse.Common.ItemInfo _item_info = null;
				/// <summary>
				/// A single embedded ItemInfo at tag 1, unlike the list of ItemInfo in
				/// EndSecretDungeon.Ack; it stays null until assigned or read.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public noblesse.Common.ItemInfo item_info
				{
					get { return _item_info; }
					set { _item_info = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GetProfileInfo")]
		public partial class GetProfileInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for GetProfileInfo; both of its nested types declare no ProtoMember here.
			/// </summary>
			public GetProfileInfo() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				/// <summary>
				/// With no ProtoMember here, a serialized Req is zero bytes long unless extension
				/// data was stored, and an empty byte array deserializes into a fresh instance.
				/// </summary>
				public Req() {}
				
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				/// <summary>
				/// Like Req, this Ack declares no fields here, so any data it receives can only end
				/// up in its extension store.
				/// </summary>
				public Ack() {}
				
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GetPvpInfo")]
		public partial class GetPvpInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for GetPvpInfo; only an Ack is declared here.
			/// </summary>
			public GetPvpInfo() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private int _win_cnt;
				/// <summary>
				/// win_cnt and lose_cnt are tags 1 and 2; the nine scalar fields of this Ack run
				/// from tag 1 to tag 9 with no gaps.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int win_cnt
				{
					get { return _win_cnt; }
					set { _win_cnt = value; }
				}
				private int _lose_cnt;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lose_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int lose_cnt
				{
					get { return _lose_cnt; }
					set { _lose_cnt = value; }
				}
				private int _total_rank;
				/// <summary>
				/// total_rank is tag 3, key 0x18; the same name and tag number appear in
				/// EndPVP.Ack, but the two messages are separate contracts.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"total_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int total_rank
				{
					get { return _total_rank; }
					set { _total_rank = value; }
				}
				private int _pvp_score;
				/// <summary>
				/// pvp_score, successive_win, reward_point and last_reward take tags 4 to 7, with
				/// keys 0x20, 0x28, 0x30 and 0x38.
				/// </summary>
				[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pvp_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int pvp_score
				{
					get { return _pvp_score; }
					set { _pvp_score = value; }
				}
				private int _successive_win;
				[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"successive_win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int successive_win
				{
					get { return _successive_win; }
					set { _successive_win = value; }
				}
				private int _reward_point;
				[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"reward_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int reward_point
				{
					get { return _reward_point; }
					set { _reward_point = value; }
				}
				private int _last_reward;
				[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"last_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int last_reward
				{
					get { return _last_reward; }
					set { _last_reward = value; }
				}
				private bool _rank_reward;
				/// <summary>
				/// Tag 8 bool, key 0x40; false is still written because of IsRequired.
				/// </summary>
				[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"rank_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool rank_reward
				{
					get { return _rank_reward; }
					set { _rank_reward = value; }
				}
				private int _total_count;
				/// <summary>
				/// Tag 9 gives key (9 &lt;&lt; 3) | 0 = 0x48, still a single byte.
				/// </summary>
				[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"total_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int total_count
				{
					get { return _total_count; }
					set { _total_count = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GetPvpList")]
		public partial class GetPvpList : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the GetPvpList Req and Ack pair.
			/// </summary>
			public GetPvpList() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private noblesse.Define.PvpListType _type;
				/// <summary>
				/// An enum member written as the varint of its numeric value under tag 1, so
				/// changing the numbers behind noblesse.Define.PvpListType changes what goes on the
				/// wire.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public noblesse.Define.PvpListType type
				{
					get { return _type; }
					set { _type = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private noblesse.Define.PvpListType _type;
				/// <summary>
				/// The Ack carries its own type field at tag 1 as well, so the pvp_info list
				/// arrives in the same message as a PvpListType value.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public noblesse.Define.PvpListType type
				{
					get { return _type; }
					set { _type = value; }
				}
				/// <summary>
				/// Readonly list created up front; decoded PVPListInfo entries are appended to it.
				/// </summary>
				private readonly global::System.Collections.Generic.List<noblesse.Common.PVPListInfo> _pvp_info = new global::System.Collections.Generic.List<noblesse.Common.PVPListInfo>();
				/// <summary>
				/// Tag 2, key 0x12, one length-delimited entry per PVPListInfo; an empty list
				/// writes nothing.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, Name=@"pvp_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<noblesse.Common.PVPListInfo> pvp_info
				{
					get { return _pvp_info; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GetQuestList")]
		public partial class GetQuestList : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the GetQuestList Req and Ack pair.
			/// </summary>
			public GetQuestList() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _quest_type;
				/// <summary>
				/// quest_type is a plain int at tag 1, key 0x08.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int quest_type
				{
					get { return _quest_type; }
					set { _quest_type = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private int _quest_type;
				/// <summary>
				/// The Ack repeats quest_type at tag 1, next to the two lists that follow.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int quest_type
				{
					get { return _quest_type; }
					set { _quest_type = value; }
				}
				private readonly global::System.Collections.Generic.List<noblesse.Common.ActionInfo> _action_list = new global::System.Collections.Generic.List<noblesse.Common.ActionInfo>();
				/// <summary>
				/// Repeated ActionInfo entries under tag 2, key 0x12, one embedded message per
				/// element.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, Name=@"action_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<noblesse.Common.ActionInfo> action_list
				{
					get { return _action_list; }
				}
				private readonly global::System.Collections.Generic.List<int> _tutorial_complete = new global::System.Collections.Generic.List<int>();
				/// <summary>
				/// Repeated ints without IsPacked, so each value gets its own key: [1, 2] encodes
				/// as 18 01 18 02 rather than a single packed block, and an empty list writes
				/// nothing.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, Name=@"tutorial_complete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public global::System.Collections.Generic.List<int> tutorial_complete
				{
					get { return _tutorial_complete; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GuildAccept")]
		public partial class GuildAccept : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the GuildAccept Req and Ack pair.
			/// </summary>
			public GuildAccept() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _member_uid;
				/// <summary>
				/// member_uid is the Req's only field, tag 1, key 0x08.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"member_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int member_uid
				{
					get { return _member_uid; }
					set { _member_uid = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private int _power_warfare_uid;
				/// <summary>
				/// power_warfare_uid is tag 1 here but tag 2 in GuildJoin.Ack, so code that reads
				/// the value from both messages must use each contract's own number.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int power_warfare_uid
				{
					get { return _power_warfare_uid; }
					set { _power_warfare_uid = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GuildDetailInfo")]
		public partial class GuildDetailInfo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the GuildDetailInfo Req and Ack pair.
			/// </summary>
			public GuildDetailInfo() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _guild_uid;
				/// <summary>
				/// guild_uid, tag 1, varint; written even when zero.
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
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private int _attend_cnt;
				/// <summary>
				/// attend_cnt and yester_attend are tags 1 and 2, both varints.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attend_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int attend_cnt
				{
					get { return _attend_cnt; }
					set { _attend_cnt = value; }
				}
				private int _yester_attend;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"yester_attend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int yester_attend
				{
					get { return _yester_attend; }
					set { _yester_attend = value; }
				}
				private string _msg;
				/// <summary>
				/// msg is tag 3, key 0x1A, and notify below is tag 4, key 0x22; both are
				/// length-delimited UTF-8 strings that start as null.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string msg
				{
					get { return _msg; }
					set { _msg = value; }
				}
				private string _notify;
				[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string notify
				{
					get { return _notify; }
					set { _notify = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GuildJoin")]
		public partial class GuildJoin : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the GuildJoin Req and Ack pair.
			/// </summary>
			public GuildJoin() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _guild_uid;
				/// <summary>
				/// guild_uid, tag 1, key 0x08.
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
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private bool _join_flag;
				/// <summary>
				/// Tag 1 bool, written as 08 01 or 08 00; power_warfare_uid follows at tag 2, key
				/// 0x10.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"join_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool join_flag
				{
					get { return _join_flag; }
					set { _join_flag = value; }
				}
				private int _power_warfare_uid;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int power_warfare_uid
				{
					get { return _power_warfare_uid; }
					set { _power_warfare_uid = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GuildMemberMsgEdit")]
		public partial class GuildMemberMsgEdit : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for GuildMemberMsgEdit; only a Req is declared here.
			/// </summary>
			public GuildMemberMsgEdit() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private string _msg;
				/// <summary>
				/// A single string at tag 1, key 0x0A; a Req carrying "hi" serializes to 0A 02 68
				/// 69.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string msg
				{
					get { return _msg; }
					set { _msg = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"GuildNameCheck")]
		public partial class GuildNameCheck : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for GuildNameCheck; only a Req is declared here.
			/// </summary>
			public GuildNameCheck() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private string _guild_name;
				/// <summary>
				/// guild_name at tag 1, key 0x0A, the same tag CreateGuild.Req uses for its own
				/// guild_name field.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string guild_name
				{
					get { return _guild_name; }
					set { _guild_name = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"ProfileMemo")]
		public partial class ProfileMemo : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for ProfileMemo; only a Req is declared here.
			/// </summary>
			public ProfileMemo() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private string _memo;
				/// <summary>
				/// memo at tag 1, length-delimited; the length prefix counts UTF-8 bytes, not
				/// characters.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"memo", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string memo
				{
					get { return _memo; }
					set { _memo = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"PvpGuageReward")]
		public partial class PvpGuageReward : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for PvpGuageReward; only an Ack is declared here.
			/// </summary>
			public PvpGuageReward() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private int _reward_index;
				/// <summary>
				/// reward_index, tag 1 varint; written as 08 00 when left at zero.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reward_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int reward_index
				{
					get { return _reward_index; }
					set { _reward_index = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"QuestReward")]
		public partial class QuestReward : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for QuestReward; only a Req is declared here.
			/// </summary>
			public QuestReward() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _quest_id;
				/// <summary>
				/// quest_id at tag 1; event_info follows at tag 2 with key 0x12.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"quest_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int quest_id
				{
					get { return _quest_id; }
					set { _quest_id = value; }
				}
				private noblesse.Common.EventQuestAction _event_info = null;
				/// <summary>
				/// Embedded EventQuestAction, null until assigned; its tag here is 2, unlike tag 3
				/// in EndPVP.Req and tag 4 in EndSecretDungeon.Req.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public noblesse.Common.EventQuestAction event_info
				{
					get { return _event_info; }
					set { _event_info = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
		[global::ProtoBuf.ProtoContract(Name=@"StartPVP")]
		public partial class StartPVP : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the StartPVP Req and Ack pair.
			/// </summary>
			public StartPVP() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private bool _cash_flag;
				/// <summary>
				/// cash_flag is a bool at tag 1, written as 08 01 or 08 00.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cash_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool cash_flag
				{
					get { return _cash_flag; }
					set { _cash_flag = value; }
				}
				private noblesse.Common.EventQuestAction _event_info = null;
				/// <summary>
				/// event_info at tag 2, key 0x12, null until assigned.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public noblesse.Common.EventQuestAction event_info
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
				public Ack() {}
				
				private int _total_ticket;
				/// <summary>
				/// total_ticket, ticket_time and use_cash take tags 1 to 3, with keys 0x08, 0x10
				/// and 0x18.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"total_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int total_ticket
				{
					get { return _total_ticket; }
					set { _total_ticket = value; }
				}
				private int _ticket_time;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ticket_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int ticket_time
				{
					get { return _ticket_time; }
					set { _ticket_time = value; }
				}
				private int _use_cash;
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"use_cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int use_cash
				{
					get { return _use_cash; }
					set { _use_cash = value; }
				}
				private string _target_nick;
				/// <summary>
				/// Tag 4 string, key 0x22, null until assigned.
				/// </summary>
				[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"target_nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string target_nick
				{
					get { return _target_nick; }
					set { _target_nick = value; }
				}
				private int _target_score;
				/// <summary>
				/// target_score, target_rank and level take tags 5, 6 and 7, with keys 0x28, 0x30
				/// and 0x38.
				/// </summary>
				[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"target_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int target_score
				{
					get { return _target_score; }
					set { _target_score = value; }
				}
				private int _target_rank;
				[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"target_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int target_rank
				{
					get { return _target_rank; }
					set { _target_rank = value; }
				}
				private int _level;
				[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int level
				{
					get { return _level; }
					set { _level = value; }
				}
				private noblesse.Common.TeamInfo _target_info = null;
				/// <summary>
				/// Embedded TeamInfo at tag 8, key (8 &lt;&lt; 3) | 2 = 0x42; null until assigned
				/// or read.
				/// </summary>
				[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"target_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public noblesse.Common.TeamInfo target_info
				{
					get { return _target_info; }
					set { _target_info = value; }
				}
				/// <summary>
				/// Readonly list created up front; decoded PlayerskillInfo entries are appended to
				/// it.
				/// </summary>
				private readonly global::System.Collections.Generic.List<noblesse.Common.PlayerskillInfo> _target_skill_list = new global::System.Collections.Generic.List<noblesse.Common.PlayerskillInfo>();
				/// <summary>
				/// Tag 9, key 0x4A, the highest tag in this file; each PlayerskillInfo is its own
				/// length-delimited entry, and an empty list adds no bytes.
				/// </summary>
				[global::ProtoBuf.ProtoMember(9, Name=@"target_skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<noblesse.Common.PlayerskillInfo> target_skill_list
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
		
		[global::ProtoBuf.ProtoContract(Name=@"StartSecretDungeon")]
		public partial class StartSecretDungeon : global::ProtoBuf.IExtensible
		{
			/// <summary>
			/// Container for the StartSecretDungeon Req and Ack pair.
			/// </summary>
			public StartSecretDungeon() {}
			
			[global::ProtoBuf.ProtoContract(Name=@"Req")]
			public partial class Req : global::ProtoBuf.IExtensible
			{
				public Req() {}
				
				private int _friend_uid;
				/// <summary>
				/// friend_uid and dungeon_id are tags 1 and 2, matching EndSecretDungeon.Req;
				/// buff_gold takes tag 3 here, where that message puts team_index.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int friend_uid
				{
					get { return _friend_uid; }
					set { _friend_uid = value; }
				}
				private int _dungeon_id;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int dungeon_id
				{
					get { return _dungeon_id; }
					set { _dungeon_id = value; }
				}
				private int _buff_gold;
				/// <summary>
				/// buff_gold, tag 3 varint, key 0x18; written even when zero.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"buff_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int buff_gold
				{
					get { return _buff_gold; }
					set { _buff_gold = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			[global::ProtoBuf.ProtoContract(Name=@"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				public Ack() {}
				
				private int _use_ticket;
				/// <summary>
				/// use_ticket is the Ack's single field, tag 1, key 0x08.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"use_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int use_ticket
				{
					get { return _use_ticket; }
					set { _use_ticket = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			
			/// <summary>
			/// Extension store for the outer StartSecretDungeon message, separate from the ones in
			/// its Req and Ack.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
		
	}
	
}
