/*
 * Declares protobuf-net message contracts nested inside Packet. Each outer class groups a Req
 * and/or Ack pair (some have only an Ack) for PvP reward and record results, the purchase
 * messages, shop buys and an update check. The classes hold no logic. A serializer reads their
 * ProtoContract and ProtoMember attributes and matches members by field number, so the bytes on
 * the wire depend on those numbers and on each field's DataFormat. Every class implements
 * IExtensible through a private extensionObject field that the library fills on demand.
 * Collections are get-only lists created with the instance, so deserialization appends into them
 * and they are never null.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace noblesse
{
    public partial class Packet : global::ProtoBuf.IExtensible
    {
		[global::ProtoBuf.ProtoContractAttribute(Name = @"PvpRankReward")]
		public partial class PvpRankReward : global::ProtoBuf.IExtensible
		{
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				private int _league_reward;
				/// <summary>
				/// Field 1 carries IsRequired, so it is written even when the value is 0.
				/// TwosComplement writes the int as a plain varint: 0 to 127 takes one byte, while
				/// any negative value takes ten bytes.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"league_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int league_reward
				{
					get { return _league_reward; }
					set { _league_reward = value; }
				}
				private int _total_reward;
				/// <summary>
				/// Field 2 has the same encoding as field 1. The two fields are independent ints,
				/// and nothing here ties total_reward to league_reward.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"total_reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int total_reward
				{
					get { return _total_reward; }
					set { _total_reward = value; }
				}
				/// <summary>
				/// Store for fields on the wire that this contract does not map. It stays null
				/// until the library asks for it with createIfMissing set.
				/// </summary>
				private global::ProtoBuf.IExtension extensionObject;
				/// <summary>
				/// Explicit IExtensible implementation. The helper gets the field by ref, so it can
				/// create the store and save it back in one call. With createIfMissing false it
				/// returns the current value, which may be null.
				/// </summary>
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
			/// <summary>
			/// The outer PvpRankReward maps no fields of its own. It only scopes the nested Ack and
			/// keeps a separate extension store.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

  
		/// <summary>
		/// Name gives the message name used when a schema is generated from these types. Messages
		/// on the wire carry only field numbers, so renaming a Name does not change the bytes, but
		/// changing a number does.
		/// </summary>
		[global::ProtoBuf.ProtoContractAttribute(Name = @"PvpRecord")]
		public class PvpRecord : global::ProtoBuf.IExtensible
		{
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Ack")]
			public class Ack : global::ProtoBuf.IExtensible
			{
				/// <summary>
				/// One entry of the record list. It has three required TwosComplement ints numbered
				/// 1 to 3, and each is written even when it is 0.
				/// </summary>
				[global::ProtoBuf.ProtoContractAttribute(Name = @"RecordInfo")]
				public class RecordInfo : global::ProtoBuf.IExtensible
				{
					private int _pvp_inning;
					[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pvp_inning", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					public int pvp_inning
					{
						get { return _pvp_inning; }
						set { _pvp_inning = value; }
					}
					private int _pvp_score;
					[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"pvp_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					public int pvp_score
					{
						get { return _pvp_score; }
						set { _pvp_score = value; }
					}
					private int _total_rank;
					[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"total_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					public int total_rank
					{
						get { return _total_rank; }
						set { _total_rank = value; }
					}
					private global::ProtoBuf.IExtension extensionObject;
					global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
						{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}
  
			    /// <summary>
			    /// Repeated field 1. The list is created once and has no setter, so a reader adds
			    /// decoded entries to this same instance. A message with no entries reads back as
			    /// an empty list, not null.
			    /// </summary>
			    private readonly global::System.Collections.Generic.List<Packet.PvpRecord.Ack.RecordInfo> _record = new global::System.Collections.Generic.List<Packet.PvpRecord.Ack.RecordInfo>();
				/// <summary>
				/// Repeated fields take no IsRequired. Each element is written as its own embedded,
				/// length-prefixed RecordInfo, so an empty list produces no bytes at all.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, Name = @"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<Packet.PvpRecord.Ack.RecordInfo> record
				{
					get { return _record; }
				}

				/// <summary>
				/// Extension store for the Ack, kept separately from the one in each RecordInfo.
				/// </summary>
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}

			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
  
		/// <summary>
		/// PurchaseList pairs an empty Req with an Ack that describes the goods available.
		/// </summary>
		[global::ProtoBuf.ProtoContractAttribute(Name = @"PurchaseList")]
		public class PurchaseList : global::ProtoBuf.IExtensible
		{
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Req")]
			public class Req : global::ProtoBuf.IExtensible
			{
				/// <summary>
				/// Req maps no fields, so it serializes to zero bytes unless its extension store
				/// holds data.
				/// </summary>
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
  
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Ack")]
			public class Ack : global::ProtoBuf.IExtensible
			{
				/// <summary>
				/// InfoGoods groups its numbers in blocks. Fields 1 to 13 are general data. Fields
				/// 21 to 23, 31 to 33 and 41 to 43 are each a pid, currency and price triple. Field
				/// 99 is the item list. Numbers may skip values, but every number and its wire type
				/// must match between the two sides.
				/// </summary>
				[global::ProtoBuf.ProtoContractAttribute(Name = @"InfoGoods")]
				public class InfoGoods : global::ProtoBuf.IExtensible
				{
					private int _goods_idx;
					/// <summary>
					/// ZigZag maps a signed value to an unsigned one before the varint: -1 becomes
					/// 1, 1 becomes 2, and -2 becomes 3, so small negatives fit in one byte. Both
					/// sides must agree on ZigZag: a 1 written this way arrives as 2 if read as a
					/// plain varint.
					/// </summary>
					[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"goods_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
					public int goods_idx
					{
						get { return _goods_idx; }
						set { _goods_idx = value; }
					}
					private Define.GoodsType _goods_type;
					/// <summary>
					/// The enum is written as its numeric value using TwosComplement. Renumbering
					/// members of Define.GoodsType therefore changes what the other side decodes.
					/// </summary>
					[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"goods_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
					public Define.GoodsType goods_type
					{
						get { return _goods_type; }
						set { _goods_type = value; }
					}
					private string _goods_name;
					/// <summary>
					/// Strings use the Default format, which writes them as length-prefixed UTF-8.
					/// </summary>
					[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"goods_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string goods_name
					{
						get { return _goods_name; }
						set { _goods_name = value; }
					}
					private string _ui_img_name;
					[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"ui_img_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string ui_img_name
					{
						get { return _ui_img_name; }
						set { _ui_img_name = value; }
					}
					private int _limit_type;
					[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"limit_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
					public int limit_type
					{
						get { return _limit_type; }
						set { _limit_type = value; }
					}
					private int _limit_count;
					[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"limit_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
					public int limit_count
					{
						get { return _limit_count; }
						set { _limit_count = value; }
					}
					private int _show_panel;
					/// <summary>
					/// The show_ fields 7 to 10 mix three ZigZag ints with a string, show_value.
					/// The delivery_ fields 11 to 13 follow the same pattern with one int and two
					/// strings.
					/// </summary>
					[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"show_panel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
					public int show_panel
					{
						get { return _show_panel; }
						set { _show_panel = value; }
					}
					private int _show_seq;
					[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"show_seq", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
					public int show_seq
					{
						get { return _show_seq; }
						set { _show_seq = value; }
					}
					private int _show_condition;
					[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"show_condition", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
					public int show_condition
					{
						get { return _show_condition; }
						set { _show_condition = value; }
					}
					private string _show_value;
					[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"show_value", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string show_value
					{
						get { return _show_value; }
						set { _show_value = value; }
					}
					private int _delivery_condition;
					[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"delivery_condition", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
					public int delivery_condition
					{
						get { return _delivery_condition; }
						set { _delivery_condition = value; }
					}
					private string _delivery_value1;
					[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"delivery_value1", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string delivery_value1
					{
						get { return _delivery_value1; }
						set { _delivery_value1 = value; }
					}
					private string _delivery_value2;
					[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"delivery_value2", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string delivery_value2
					{
						get { return _delivery_value2; }
						set { _delivery_value2 = value; }
					}
					private string _ios_pid;
					/// <summary>
					/// Numbering jumps from 13 to 21 here. New members should take unused numbers
					/// rather than shift existing ones, because peers decode by number.
					/// </summary>
					[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name = @"ios_pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string ios_pid
					{
						get { return _ios_pid; }
						set { _ios_pid = value; }
					}
					private string _ios_currency;
					[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name = @"ios_currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string ios_currency
					{
						get { return _ios_currency; }
						set { _ios_currency = value; }
					}
					private float _ios_price;
					/// <summary>
					/// FixedSize makes a float a 32-bit wire value: exactly four bytes, whatever
					/// the price.
					/// </summary>
					[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name = @"ios_price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
					public float ios_price
					{
						get { return _ios_price; }
						set { _ios_price = value; }
					}
					private string _aos_pid;
					[global::ProtoBuf.ProtoMember(31, IsRequired = true, Name = @"aos_pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string aos_pid
					{
						get { return _aos_pid; }
						set { _aos_pid = value; }
					}
					private string _aos_currency;
					[global::ProtoBuf.ProtoMember(32, IsRequired = true, Name = @"aos_currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string aos_currency
					{
						get { return _aos_currency; }
						set { _aos_currency = value; }
					}
					private float _aos_price;
					/// <summary>
					/// The same four-byte float layout as ios_price, under number 33.
					/// </summary>
					[global::ProtoBuf.ProtoMember(33, IsRequired = true, Name = @"aos_price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
					public float aos_price
					{
						get { return _aos_price; }
						set { _aos_price = value; }
					}
					private string _nusdk_unit_name;
					[global::ProtoBuf.ProtoMember(41, IsRequired = true, Name = @"nusdk_unit_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string nusdk_unit_name
					{
						get { return _nusdk_unit_name; }
						set { _nusdk_unit_name = value; }
					}
					private string _nusdk_currency;
					[global::ProtoBuf.ProtoMember(42, IsRequired = true, Name = @"nusdk_currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public string nusdk_currency
					{
						get { return _nusdk_currency; }
						set { _nusdk_currency = value; }
					}
					private float _nusdk_price;
					/// <summary>
					/// The third price triple ends at 43, again stored as a fixed four-byte float.
					/// </summary>
					[global::ProtoBuf.ProtoMember(43, IsRequired = true, Name = @"nusdk_price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
					public float nusdk_price
					{
						get { return _nusdk_price; }
						set { _nusdk_price = value; }
					}
  
			        /// <summary>
			        /// Repeated field 99 holds InfoItem entries. Like the other lists it is
			        /// get-only and created empty, so reading appends to it.
			        /// </summary>
			        private readonly global::System.Collections.Generic.List<Packet.PurchaseList.Ack.InfoGoods.InfoItem> _item_list = new global::System.Collections.Generic.List<Packet.PurchaseList.Ack.InfoGoods.InfoItem>();
					[global::ProtoBuf.ProtoMember(99, Name = @"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
					public global::System.Collections.Generic.List<Packet.PurchaseList.Ack.InfoGoods.InfoItem> item_list
					{
						get { return _item_list; }
					}
  
					/// <summary>
					/// One item within a goods entry. All six fields are required, and its ints use
					/// ZigZag like the rest of InfoGoods.
					/// </summary>
					[global::ProtoBuf.ProtoContractAttribute(Name = @"InfoItem")]
					public class InfoItem : global::ProtoBuf.IExtensible
					{
						private int _item_idx;
						/// <summary>
						/// Numbers 1 to 6 here belong to InfoItem's own contract. They do not clash
						/// with InfoGoods' field 1 because each embedded message is decoded
						/// separately.
						/// </summary>
						[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"item_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
						public int item_idx
						{
							get { return _item_idx; }
							set { _item_idx = value; }
						}
						private int _item_category;
						[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"item_category", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
						public int item_category
						{
							get { return _item_category; }
							set { _item_category = value; }
						}
						private int _item_count;
						[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"item_count", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
						public int item_count
						{
							get { return _item_count; }
							set { _item_count = value; }
						}
						private int _ret_item_idx;
						[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"ret_item_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
						public int ret_item_idx
						{
							get { return _ret_item_idx; }
							set { _ret_item_idx = value; }
						}
						private string _view_desc;
						/// <summary>
						/// view_desc is the only string in InfoItem. The length prefix allows any
						/// length, including an empty string.
						/// </summary>
						[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"view_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
						public string view_desc
						{
							get { return _view_desc; }
							set { _view_desc = value; }
						}
						private int _delivery_value;
						[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"delivery_value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
						public int delivery_value
						{
							get { return _delivery_value; }
							set { _delivery_value = value; }
						}
						private global::ProtoBuf.IExtension extensionObject;
						global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
							{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
					}

					/// <summary>
					/// Extension store for InfoGoods, separate from the stores in its InfoItem
					/// entries.
					/// </summary>
					private global::ProtoBuf.IExtension extensionObject;
					global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
						{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}
  
			    /// <summary>
			    /// goods_list is the Ack's only mapped member, at number 8. Data arriving under
			    /// numbers 1 to 7 has no member here, so it goes to the extension store.
			    /// </summary>
			    private readonly global::System.Collections.Generic.List<Packet.PurchaseList.Ack.InfoGoods> _goods_list = new global::System.Collections.Generic.List<Packet.PurchaseList.Ack.InfoGoods>();
				[global::ProtoBuf.ProtoMember(8, Name = @"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<Packet.PurchaseList.Ack.InfoGoods> goods_list
				{
					get { return _goods_list; }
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
		/// PurchaseMake's Req sends a goods index, a goods pid and two ne_ch values. Its Ack
		/// returns two strings.
		/// </summary>
		[global::ProtoBuf.ProtoContractAttribute(Name = @"PurchaseMake")]
		public class PurchaseMake : global::ProtoBuf.IExtensible
		{
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Req")]
			public class Req : global::ProtoBuf.IExtensible
			{
				private int _goods_idx;
				/// <summary>
				/// ZigZag again, matching the goods_idx fields in the other purchase messages.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"goods_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				public int goods_idx
				{
					get { return _goods_idx; }
					set { _goods_idx = value; }
				}
				private string _goods_pid;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"goods_pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string goods_pid
				{
					get { return _goods_pid; }
					set { _goods_pid = value; }
				}
				private string _ne_ch;
				/// <summary>
				/// Numbers 3 to 7 are unused in this Req, so ne_ch sits at 8 and ne_ch_sub at 9.
				/// </summary>
				[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"ne_ch", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string ne_ch
				{
					get { return _ne_ch; }
					set { _ne_ch = value; }
				}
				private int _ne_ch_sub;
				/// <summary>
				/// ne_ch_sub is a ZigZag int, while its partner ne_ch at 8 is a string.
				/// </summary>
				[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"ne_ch_sub", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				public int ne_ch_sub
				{
					get { return _ne_ch_sub; }
					set { _ne_ch_sub = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
  
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Ack")]
			public class Ack : global::ProtoBuf.IExtensible
			{
				private string _callback_info;
				/// <summary>
				/// Both Ack fields are required strings, numbered 1 and 2.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"callback_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string callback_info
				{
					get { return _callback_info; }
					set { _callback_info = value; }
				}
				private string _callback_url;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"callback_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public string callback_url
				{
					get { return _callback_url; }
					set { _callback_url = value; }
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
		/// PurchaseInfo pairs an empty Req with an Ack holding a list of pay_id and goods_idx
		/// pairs.
		/// </summary>
		[global::ProtoBuf.ProtoContractAttribute(Name = @"PurchaseInfo")]
		public class PurchaseInfo : global::ProtoBuf.IExtensible
		{
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Req")]
			public class Req : global::ProtoBuf.IExtensible
			{
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
  
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Ack")]
			public class Ack : global::ProtoBuf.IExtensible
			{
				[global::ProtoBuf.ProtoContractAttribute(Name = @"InfoPurchase")]
				public class InfoPurchase : global::ProtoBuf.IExtensible
				{
					private int _pay_id;
					/// <summary>
					/// Both fields use ZigZag, the same encoding as the matching fields in
					/// PurchaseTake.Req. Keeping that match lets a value read here be sent back
					/// unchanged.
					/// </summary>
					[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pay_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
					public int pay_id
					{
						get { return _pay_id; }
						set { _pay_id = value; }
					}
					private int _goods_idx;
					[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"goods_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
					public int goods_idx
					{
						get { return _goods_idx; }
						set { _goods_idx = value; }
					}
					private global::ProtoBuf.IExtension extensionObject;
					global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
						{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
				}
  
			    /// <summary>
			    /// Repeated field 1 of InfoPurchase entries. It reads back as an empty list when
			    /// the message has none.
			    /// </summary>
			    private readonly global::System.Collections.Generic.List<Packet.PurchaseInfo.Ack.InfoPurchase> _purchase_list = new global::System.Collections.Generic.List<Packet.PurchaseInfo.Ack.InfoPurchase>();
				[global::ProtoBuf.ProtoMember(1, Name = @"purchase_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<Packet.PurchaseInfo.Ack.InfoPurchase> purchase_list
				{
					get { return _purchase_list; }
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
		/// PurchaseTake's Req carries the same pay_id and goods_idx pair found in InfoPurchase,
		/// plus event data. Its Ack returns the amounts and the rewards.
		/// </summary>
		[global::ProtoBuf.ProtoContractAttribute(Name = @"PurchaseTake")]
		public class PurchaseTake : global::ProtoBuf.IExtensible
		{
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Req")]
			public class Req : global::ProtoBuf.IExtensible
			{
				private int _pay_id;
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pay_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				public int pay_id
				{
					get { return _pay_id; }
					set { _pay_id = value; }
				}
				private int _goods_idx;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"goods_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				public int goods_idx
				{
					get { return _goods_idx; }
					set { _goods_idx = value; }
				}
				private Common.EventQuestAction _event_info;
				/// <summary>
				/// The event info is an embedded message, written length-prefixed using
				/// Common.EventQuestAction's own contract.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public Common.EventQuestAction event_info
				{
					get { return _event_info; }
					set { _event_info = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
  
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Ack")]
			public class Ack : global::ProtoBuf.IExtensible
			{
				private int _goods_idx;
				/// <summary>
				/// Ack ints here are ZigZag, while the BuyShop.Ack fields with the same names use
				/// TwosComplement.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"goods_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				public int goods_idx
				{
					get { return _goods_idx; }
					set { _goods_idx = value; }
				}
				private int _use_value;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"use_value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				public int use_value
				{
					get { return _use_value; }
					set { _use_value = value; }
				}
				private int _add_mileage;
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"add_mileage", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				public int add_mileage
				{
					get { return _add_mileage; }
					set { _add_mileage = value; }
				}
  
			    /// <summary>
			    /// Repeated field 4 of Common.ItemInfo entries, created empty and filled on read.
			    /// </summary>
			    private readonly global::System.Collections.Generic.List<Common.ItemInfo> _reward_list = new global::System.Collections.Generic.List<Common.ItemInfo>();
				[global::ProtoBuf.ProtoMember(4, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<Common.ItemInfo> reward_list
				{
					get { return _reward_list; }
				}
			
				/// <summary>
				/// Optional field 5. It starts null, and DefaultValue(null) with IsRequired false
				/// means it is written only when set. A message without field 5 leaves it null, so
				/// readers must check before use.
				/// </summary>
				private Common.Receipt _receipt = null;
				[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
				[global::System.ComponentModel.DefaultValue(null)]
				public Common.Receipt receipt
				{
					get { return _receipt; }
					set { _receipt = value; }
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
		/// BuyShop's Req names a shop id and event data. Its Ack returns the shop id, a use value,
		/// rewards and mileage.
		/// </summary>
		[global::ProtoBuf.ProtoContractAttribute(Name = @"BuyShop")]
		public class BuyShop : global::ProtoBuf.IExtensible
		{
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Req")]
			public class Req : global::ProtoBuf.IExtensible
			{
				private int _shop_id;
				/// <summary>
				/// TwosComplement, unlike the ZigZag ints in PurchaseTake, so a negative shop_id
				/// costs ten bytes. Changing the format breaks decoding on the other side.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int shop_id
				{
					get { return _shop_id; }
					set { _shop_id = value; }
				}
				private Common.EventQuestAction _event_info;
				/// <summary>
				/// Number 2 is unused in this Req, so event_info sits at 3. Incoming data under
				/// number 2 goes to the extension store.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public Common.EventQuestAction event_info
				{
					get { return _event_info; }
					set { _event_info = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}
  
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Ack")]
			public class Ack : global::ProtoBuf.IExtensible
			{
				private int _shop_id;
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int shop_id
				{
					get { return _shop_id; }
					set { _shop_id = value; }
				}
				private int _use_value;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"use_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int use_value
				{
					get { return _use_value; }
					set { _use_value = value; }
				}
  
			    private readonly global::System.Collections.Generic.List<Common.ItemInfo> _reward_list = new global::System.Collections.Generic.List<Common.ItemInfo>();
				/// <summary>
				/// Repeated field 3 of Common.ItemInfo entries. In PurchaseTake.Ack the reward list
				/// is field 4 instead, so the two Acks are not interchangeable on the wire.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, Name = @"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public global::System.Collections.Generic.List<Common.ItemInfo> reward_list
				{
					get { return _reward_list; }
				}
			
				private int _add_mileage;
				/// <summary>
				/// In this Ack add_mileage is field 4 and uses TwosComplement. In PurchaseTake.Ack
				/// it is field 3 and uses ZigZag.
				/// </summary>
				[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"add_mileage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int add_mileage
				{
					get { return _add_mileage; }
					set { _add_mileage = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}

			/// <summary>
			/// The outer BuyShop keeps its own extension store and maps no fields of its own.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
  
		[global::ProtoBuf.ProtoContractAttribute(Name = @"CheckUpdate")]
		public partial class CheckUpdate : global::ProtoBuf.IExtensible
		{
			[global::ProtoBuf.ProtoContractAttribute(Name = @"Ack")]
			public partial class Ack : global::ProtoBuf.IExtensible
			{
				private bool _post_update;
				/// <summary>
				/// Bools travel as a varint 0 or 1. Because of IsRequired, a false flag is still
				/// written: one tag byte plus one value byte.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"post_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool post_update
				{
					get { return _post_update; }
					set { _post_update = value; }
				}
				private bool _friend_update;
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"friend_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool friend_update
				{
					get { return _friend_update; }
					set { _friend_update = value; }
				}
				private bool _sercret_update;
				/// <summary>
				/// The member and its Name both read sercret_update. Renaming them changes a
				/// generated schema, but the wire uses only number 3.
				/// </summary>
				[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"sercret_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool sercret_update
				{
					get { return _sercret_update; }
					set { _sercret_update = value; }
				}
				private bool _attend_reward;
				[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"attend_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool attend_reward
				{
					get { return _attend_reward; }
					set { _attend_reward = value; }
				}
				private int _plus_second;
				/// <summary>
				/// plus_second is the only int in this Ack. It uses TwosComplement, so a negative
				/// value costs ten bytes.
				/// </summary>
				[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"plus_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				public int plus_second
				{
					get { return _plus_second; }
					set { _plus_second = value; }
				}
				private bool _webview_flag;
				/// <summary>
				/// Field 6 is the last of the six required fields. An Ack with every flag false and
				/// a zero int still writes all six fields.
				/// </summary>
				[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"webview_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
				public bool webview_flag
				{
					get { return _webview_flag; }
					set { _webview_flag = value; }
				}
				private global::ProtoBuf.IExtension extensionObject;
				global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
					{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}

			/// <summary>
			/// Extension store for the outer CheckUpdate, separate from the one in its Ack.
			/// </summary>
			private global::ProtoBuf.IExtension extensionObject;
			global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
    }
}
