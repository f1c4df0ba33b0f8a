/*
 * Declares protobuf-net message contracts for a set of game operations, each grouped as an outer
 * class inside the partial Packet class with nested Req and/or Ack message classes that carry that
 * operation's fields. The bytes on the wire are fixed by each ProtoMember tag number and
 * DataFormat, not by property names or declaration order, so both ends reading a payload must
 * agree on those tags and formats. Scalar and string members are plain backing-field properties,
 * while repeated members are read-only lists that the serializer fills through their getters.
 * Several messages embed shared types such as Common.ItemInfo, Common.HeroExpInfo,
 * Common.EventQuestAction and the Define.OptionChangeType enum.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace noblesse 
{    
  public partial class Packet
  {
		public partial class AccountLink : global::ProtoBuf.IExtensible
		{
    [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Tag 1 of this message; IsRequired = true makes the serializer include the field on
			  /// write instead of skipping a default value, and DataFormat.Default writes a string
			  /// as length-prefixed UTF-8.
			  /// </summary>
			  private string _user_token;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public string user_token
			  {
				  get {  return _user_token; }
				  set { _user_token = value; }
			  }
			  /// <summary>
			  /// TwosComplement writes a plain varint: 0 to 127 fit in one byte, 300 takes two, and
			  /// any negative int is sign-extended to 64 bits and takes ten bytes.
			  /// </summary>
			  private int _link_account_type;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"link_account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int link_account_type
			  {
				  get {  return _link_account_type; }
				  set { _link_account_type = value; }
			  }
			  /// <summary>
			  /// Carried under its own tag 3, separate from user_token at tag 1, so one Req holds
			  /// both tokens and the Name strings play no part in telling them apart.
			  /// </summary>
			  private string _link_user_token;
			  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"link_user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public string link_user_token
			  {
				  get {  return _link_user_token; }
				  set { _link_user_token = value; }
			  }
			  /// <summary>
			  /// Holds fields read from the wire whose tags this class does not declare, so they
			  /// survive a deserialize-then-serialize round trip; it stays null until something
			  /// asks for it with createIfMissing set.
			  /// </summary>
			  private IExtension extensionObject;
			  /// <summary>
			  /// Explicit interface implementation, reachable only through an IExtensible
			  /// reference; the field is passed by ref so Extensible.GetExtensionObject can
			  /// allocate the store lazily and keep it in this instance.
			  /// </summary>
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
    }	
		
    [global::ProtoBuf.ProtoContract(Name=@"CancelWithDrawUser")]
		public partial class CancelWithDrawUser : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// The outer class has its own extension store, separate from the one in its nested Req; C#
      /// nesting does not nest the messages on the wire, and each class is serialized on its own.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Tag numbers are scoped per message: here tag 1 is account_type, whereas in
			  /// AccountLink.Req tag 1 is user_token, so the same tag means different things in
			  /// different messages.
			  /// </summary>
			  private int _account_type;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int account_type
			  {
				  get {  return _account_type; }
				  set { _account_type = value; }
			  }
			  /// <summary>
			  /// Tag 2, after account_type; swapping the two tags would make existing payloads
			  /// decode into the wrong members.
			  /// </summary>
			  private string _user_token;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public string user_token
			  {
				  get {  return _user_token; }
				  set { _user_token = value; }
			  }
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
    }	
		
    [global::ProtoBuf.ProtoContract(Name=@"FindAccountInfo")]
    public partial class FindAccountInfo : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// Extension store for the outer FindAccountInfo class only; its Req and Ack keep their own.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Same layout as CancelWithDrawUser.Req (account_type at tag 1 as a varint,
			  /// user_token at tag 2 as a string), so a payload written by either contract decodes
			  /// under the other.
			  /// </summary>
			  private int _account_type;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int account_type
			  {
				  get {  return _account_type; }
				  set { _account_type = value; }
			  }
			  private string _user_token;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public string user_token
			  {
				  get {  return _user_token; }
				  set { _user_token = value; }
			  }
     
			  /// <summary>
			  /// Keeps unknown fields seen while reading this Req so they are written back out with
			  /// it.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
	  
	
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
		  public partial class Ack : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Ack fields are all required, so a serialized Ack carries tags 1 to 5 even when
			  /// their values are zero.
			  /// </summary>
			  private int _level;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int level
			  {
				  get {  return _level; }
				  set { _level = value; }
			  }
			  /// <summary>
			  /// Length-prefixed string at tag 2.
			  /// </summary>
			  private string _nickname;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public string nickname
			  {
				  get {  return _nickname; }
				  set { _nickname = value; }
			  }
			  /// <summary>
			  /// cash is a signed int while money below is an unsigned ulong; a negative cash value
			  /// costs ten bytes under TwosComplement.
			  /// </summary>
			  private int _cash;
			  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int cash
			  {
				  get {  return _cash; }
				  set { _cash = value; }
			  }
			  /// <summary>
			  /// A ulong is written as an unsigned varint, so values above long.MaxValue still
			  /// round-trip; for example 300 is written as the two bytes 0xAC 0x02, the low seven
			  /// bits first with the continuation bit set.
			  /// </summary>
			  private ulong _money;
			  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public ulong money
			  {
				  get {  return _money; }
				  set { _money = value; }
			  }
			  /// <summary>
			  /// DataFormat.Default on a class-typed member writes it as a length-prefixed embedded
			  /// message whose inner layout is defined by Common.ItemInfo.
			  /// </summary>
			  private Common.ItemInfo _leader_info;
			  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public Common.ItemInfo leader_info
			  {
				  get {  return _leader_info; }
				  set { _leader_info = value; }
			  }
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
      }
		
    [global::ProtoBuf.ProtoContract(Name=@"TutorialStageStart")]
		public partial class TutorialStageStart : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// The outer TutorialStageStart class carries no fields of its own, only this extension
      /// store.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// The only field of this Req; a stage_id of 0 is still written because it is
			  /// required.
			  /// </summary>
			  private int _stage_id;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int stage_id
			  {
				  get {  return _stage_id; }
				  set { _stage_id = value; }
			  }
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
    }	
		
    [global::ProtoBuf.ProtoContract(Name=@"TutorialStageEnd")]
		public partial class TutorialStageEnd : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// Extension store for the outer TutorialStageEnd class, independent of the ones in its Req
      /// and Ack.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Req sends stage_id, team_index and star_cnt as tags 1 to 3, all plain varints.
			  /// </summary>
			  private int _stage_id;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int stage_id
			  {
				  get {  return _stage_id; }
				  set { _stage_id = value; }
			  }
			  /// <summary>
			  /// Tag 2 varint; negative indexes would take ten bytes under this format.
			  /// </summary>
			  private int _team_index;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int team_index
			  {
				  get {  return _team_index; }
				  set { _team_index = value; }
			  }
			  /// <summary>
			  /// Tag 3 varint, written even when zero.
			  /// </summary>
			  private int _star_cnt;
			  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"star_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int star_cnt
			  {
				  get {  return _star_cnt; }
				  set { _star_cnt = value; }
			  }
			  /// <summary>
			  /// Unknown fields seen while reading this Req are kept here.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
	  
	
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
		  public partial class Ack : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Ack repeats stage_id at tag 1, so a receiver can match the Ack to the stage it
			  /// reported without other state.
			  /// </summary>
			  private int _stage_id;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int stage_id
			  {
				  get {  return _stage_id; }
				  set { _stage_id = value; }
			  }
			  /// <summary>
			  /// act_level and act_exp use tags 2 and 3, both required varints.
			  /// </summary>
			  private int _act_level;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"act_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int act_level
			  {
				  get {  return _act_level; }
				  set { _act_level = value; }
			  }
			  private int _act_exp;
			  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"act_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int act_exp
			  {
				  get {  return _act_exp; }
				  set { _act_exp = value; }
			  }
			  /// <summary>
			  /// No setter and no IsRequired: the serializer writes one tag-4 embedded message per
			  /// element and adds each decoded element to this list through the getter; an empty
			  /// list writes nothing, and because the list is created up front and readonly,
			  /// readers never see null.
			  /// </summary>
			  private readonly List<Common.HeroExpInfo> _hero_exp_list = new List<Common.HeroExpInfo>();
			  [global::ProtoBuf.ProtoMember(4, Name=@"hero_exp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public List<Common.HeroExpInfo> hero_exp_list
			  {
				  get { return _hero_exp_list; }
			  }
		  
			  /// <summary>
			  /// Optional with DefaultValue 0: a value of 0 is not written, and a payload without
			  /// tag 5 leaves the field at 0, so a receiver cannot tell an explicit 0 from an
			  /// absent field.
			  /// </summary>
			  private int _total_energy = default(int);
			  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  [global::System.ComponentModel.DefaultValue(default(int))]
			  public int total_energy
			  {
				  get { return _total_energy; }
				  set { _total_energy = value; }
			  }
			  /// <summary>
			  /// Repeated Common.ItemInfo messages at tag 6, one length-prefixed entry per element,
			  /// filled through the getter like hero_exp_list.
			  /// </summary>
			  private readonly List<Common.ItemInfo> _reward_list = new List<Common.ItemInfo>();
			  [global::ProtoBuf.ProtoMember(6, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public List<Common.ItemInfo> reward_list
			  {
				  get { return _reward_list; }
			  }
  			
			  /// <summary>
			  /// Tags 7 and 8 follow the two lists in declaration order, but on the wire only the
			  /// tag numbers matter, so moving these properties in the file changes nothing.
			  /// </summary>
			  private int _total_act_exp;
			  [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"total_act_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int total_act_exp
			  {
				  get {  return _total_act_exp; }
				  set { _total_act_exp = value; }
			  }
			  /// <summary>
			  /// Required varint at tag 8.
			  /// </summary>
			  private int _total_hero_exp;
			  [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"total_hero_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int total_hero_exp
			  {
				  get {  return _total_hero_exp; }
				  set { _total_hero_exp = value; }
			  }
			  /// <summary>
			  /// Captures unknown tags of this Ack for round-tripping.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
      }	
		
    [global::ProtoBuf.ProtoContract(Name=@"GetPackageInfo")]
		public partial class GetPackageInfo : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// Extension store for the outer GetPackageInfo class, which itself declares no fields.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
		  public partial class Ack : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Holds the nested PackageInfo messages, written as repeated length-prefixed entries
			  /// under tag 1; the fully qualified type name refers to the class declared just
			  /// below.
			  /// </summary>
			  private readonly List<Packet.GetPackageInfo.Ack.PackageInfo> _package_list = new List<Packet.GetPackageInfo.Ack.PackageInfo>();
			  [global::ProtoBuf.ProtoMember(1, Name=@"package_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public List<Packet.GetPackageInfo.Ack.PackageInfo> package_list
			  {
				  get { return _package_list; }
			  }
  
			  /// <summary>
			  /// Keeps unknown fields of this Ack; the nested PackageInfo has its own store.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	
			  [global::ProtoBuf.ProtoContract(Name=@"PackageInfo")]
			  public partial class PackageInfo : global::ProtoBuf.IExtensible
			  {
				  /// <summary>
				  /// ZigZag maps signed values so that small magnitudes stay short: 0→0, -1→1, 1→2,
				  /// -2→3, so -1 takes one byte here instead of ten under TwosComplement; changing
				  /// the format on one side alone changes the bytes and breaks decoding.
				  /// </summary>
				  private int _pay_id;
				  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pay_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				  public int pay_id
				  {
					  get {  return _pay_id; }
					  set { _pay_id = value; }
				  }
				  /// <summary>
				  /// ZigZag varint at tag 2; RewardPackageItem.Req carries goods_idx at the same
				  /// tag and format.
				  /// </summary>
				  private int _goods_idx;
				  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				  public int goods_idx
				  {
					  get {  return _goods_idx; }
					  set { _goods_idx = value; }
				  }
				  /// <summary>
				  /// ZigZag keeps a negative remain_day down to a byte or two rather than ten.
				  /// </summary>
				  private int _remain_day;
				  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remain_day", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				  public int remain_day
				  {
					  get {  return _remain_day; }
					  set { _remain_day = value; }
				  }
				  /// <summary>
				  /// Tag 4 ZigZag here; TakeInfo also has a buy_cnt, but at tag 2 with
				  /// TwosComplement, so values of the two cannot be exchanged at the byte level.
				  /// </summary>
				  private int _buy_cnt;
				  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"buy_cnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				  public int buy_cnt
				  {
					  get {  return _buy_cnt; }
					  set { _buy_cnt = value; }
				  }
				  /// <summary>
				  /// Required ZigZag varint at tag 5.
				  /// </summary>
				  private int _buff_id;
				  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				  public int buff_id
				  {
					  get {  return _buff_id; }
					  set { _buff_id = value; }
				  }
				  /// <summary>
				  /// Required ZigZag varint at tag 6.
				  /// </summary>
				  private int _daily_cnt;
				  [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"daily_cnt", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				  public int daily_cnt
				  {
					  get {  return _daily_cnt; }
					  set { _daily_cnt = value; }
				  }
			  
				  /// <summary>
				  /// Repeated ints at tag 7, each element ZigZag-encoded under its own tag since
				  /// the member is not marked packed; decoded values are added through the getter.
				  /// </summary>
				  private readonly List<int> _reward_list = new List<int>();
				  [global::ProtoBuf.ProtoMember(7, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				  public List<int> reward_list
				  {
					  get { return _reward_list; }
				  }
		    
				  /// <summary>
				  /// Tag 8 follows the list; tag order in the file is not required, only uniqueness
				  /// within this message.
				  /// </summary>
				  private int _goods_type;
				  [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"goods_type", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				  public int goods_type
				  {
					  get {  return _goods_type; }
					  set { _goods_type = value; }
				  }
				  /// <summary>
				  /// delivery_value1 and delivery_value2 are both required length-prefixed strings
				  /// at tags 9 and 10.
				  /// </summary>
				  private string _delivery_value1;
				  [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"delivery_value1", DataFormat = global::ProtoBuf.DataFormat.Default)]
				  public string delivery_value1
				  {
					  get {  return _delivery_value1; }
					  set { _delivery_value1 = value; }
				  }
				  /// <summary>
				  /// Tag 10 string; it must stay distinct from delivery_value1's tag 9 so the two
				  /// values do not collide.
				  /// </summary>
				  private string _delivery_value2;
				  [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"delivery_value2", DataFormat = global::ProtoBuf.DataFormat.Default)]
				  public string delivery_value2
				  {
					  get {  return _delivery_value2; }
					  set { _delivery_value2 = value; }
				  }
				  /// <summary>
				  /// Highest tag of PackageInfo; new fields need a tag number not already used in
				  /// this message.
				  /// </summary>
				  private int _ruby_bonus;
				  [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"ruby_bonus", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
				  public int ruby_bonus
				  {
					  get {  return _ruby_bonus; }
					  set { _ruby_bonus = value; }
				  }
				  /// <summary>
				  /// Keeps unknown fields inside each PackageInfo element.
				  /// </summary>
				  private IExtension extensionObject;
				  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			  }
		  }
      }
		
    [global::ProtoBuf.ProtoContract(Name=@"RewardPackageItem")]
		public partial class RewardPackageItem : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// Extension store for the outer RewardPackageItem class.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// pay_id and goods_idx use the same tags and ZigZag format as in PackageInfo, so
			  /// values copied from a received PackageInfo are encoded identically here.
			  /// </summary>
			  private int _pay_id;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pay_id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			  public int pay_id
			  {
				  get {  return _pay_id; }
				  set { _pay_id = value; }
			  }
			  /// <summary>
			  /// Required ZigZag varint at tag 2.
			  /// </summary>
			  private int _goods_idx;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_idx", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			  public int goods_idx
			  {
				  get {  return _goods_idx; }
				  set { _goods_idx = value; }
			  }
			  /// <summary>
			  /// Tag 3 ZigZag; like the other required members it is written even when 0.
			  /// </summary>
			  private int _reward_value;
			  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"reward_value", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
			  public int reward_value
			  {
				  get {  return _reward_value; }
				  set { _reward_value = value; }
			  }
			  /// <summary>
			  /// Unknown fields of this Req are kept for round-tripping.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
	  
	
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
		  public partial class Ack : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Repeated Common.ItemInfo entries at tag 1, one length-prefixed message each; an
			  /// empty list sends no bytes for this field.
			  /// </summary>
			  private readonly List<Common.ItemInfo> _reward_list = new List<Common.ItemInfo>();
			  [global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public List<Common.ItemInfo> reward_list
			  {
				  get { return _reward_list; }
			  }
  
			  /// <summary>
			  /// Keeps unknown tags of this Ack.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
      }
		
    [global::ProtoBuf.ProtoContract(Name=@"PackageShopList")]
		public partial class PackageShopList : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// Extension store for the outer PackageShopList class.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// This Req declares no fields, so a fresh instance serializes to an empty payload;
			  /// any unknown fields read into it are still kept here and written back.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
	  
	
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
		  public partial class Ack : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Repeated plain varints at tag 1, one per element, with no packing declared;
			  /// negative ids would take ten bytes each.
			  /// </summary>
			  private readonly List<int> _shop_id_list = new List<int>();
			  [global::ProtoBuf.ProtoMember(1, Name=@"shop_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public List<int> shop_id_list
			  {
				  get { return _shop_id_list; }
			  }
  
			  /// <summary>
			  /// Unknown fields of this Ack are retained here.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
      }
		
    [global::ProtoBuf.ProtoContract(Name=@"PackageTakeList")]
		public partial class PackageTakeList : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// Extension store for the outer PackageTakeList class.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Like PackageShopList.Req, this Req has no declared fields and writes nothing
			  /// beyond captured extension data.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
	  
	
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
		  public partial class Ack : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Repeated nested TakeInfo messages at tag 1, each written as a length-prefixed
			  /// embedded message.
			  /// </summary>
			  private readonly List<Packet.PackageTakeList.Ack.TakeInfo> _take_list = new List<Packet.PackageTakeList.Ack.TakeInfo>();
			  [global::ProtoBuf.ProtoMember(1, Name=@"take_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public List<Packet.PackageTakeList.Ack.TakeInfo> take_list
			  {
				  get { return _take_list; }
			  }
  
			  /// <summary>
			  /// Keeps unknown fields of this Ack; each TakeInfo keeps its own.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	  
	
			  [global::ProtoBuf.ProtoContract(Name=@"TakeInfo")]
			  public partial class TakeInfo : global::ProtoBuf.IExtensible
			  {
				  /// <summary>
				  /// shop_id uses TwosComplement, matching the ints in
				  /// PackageShopList.Ack.shop_id_list.
				  /// </summary>
				  private int _shop_id;
				  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				  public int shop_id
				  {
					  get {  return _shop_id; }
					  set { _shop_id = value; }
				  }
				  /// <summary>
				  /// Tag 2 TwosComplement varint, unlike PackageInfo.buy_cnt, which is ZigZag at
				  /// tag 4.
				  /// </summary>
				  private int _buy_cnt;
				  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buy_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
				  public int buy_cnt
				  {
					  get {  return _buy_cnt; }
					  set { _buy_cnt = value; }
				  }
				  /// <summary>
				  /// Per-element store for unknown TakeInfo fields.
				  /// </summary>
				  private IExtension extensionObject;
				  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			  }
		  }
      }
		
    [global::ProtoBuf.ProtoContract(Name=@"EquipOptionChange")]
		public partial class EquipOptionChange : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// Extension store for the outer EquipOptionChange class.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// An enum member is written as its underlying integer in a varint at tag 1.
			  /// </summary>
			  private Define.OptionChangeType _change_type;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public Define.OptionChangeType change_type
			  {
				  get {  return _change_type; }
				  set { _change_type = value; }
			  }
			  /// <summary>
			  /// hero_uid, equip_uid and slot are required varints at tags 2 to 4.
			  /// </summary>
			  private int _hero_uid;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hero_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int hero_uid
			  {
				  get {  return _hero_uid; }
				  set { _hero_uid = value; }
			  }
			  /// <summary>
			  /// Tag 3 varint.
			  /// </summary>
			  private int _equip_uid;
			  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"equip_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int equip_uid
			  {
				  get {  return _equip_uid; }
				  set { _equip_uid = value; }
			  }
			  /// <summary>
			  /// Tag 4 varint; a negative slot would take ten bytes.
			  /// </summary>
			  private int _slot;
			  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int slot
			  {
				  get {  return _slot; }
				  set { _slot = value; }
			  }
			  /// <summary>
			  /// Keeps unknown fields of this Req.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
	  
	
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
		  public partial class Ack : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Ack carries change_type at the same tag 1 and format as Req, so the same enum
			  /// value reads back identically on either message.
			  /// </summary>
			  private Define.OptionChangeType _change_type;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public Define.OptionChangeType change_type
			  {
				  get {  return _change_type; }
				  set { _change_type = value; }
			  }
			  /// <summary>
			  /// Repeated varints at tag 2, filled through the getter; an empty list writes
			  /// nothing.
			  /// </summary>
			  private readonly List<int> _option_list = new List<int>();
			  [global::ProtoBuf.ProtoMember(2, Name=@"option_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public List<int> option_list
			  {
				  get { return _option_list; }
			  }
  
			  /// <summary>
			  /// Unknown fields of this Ack are stored here.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
      }
		
    [global::ProtoBuf.ProtoContract(Name=@"UseFriendSummon")]
		public partial class UseFriendSummon : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// Extension store for the outer UseFriendSummon class, which declares only a Req.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
		  public partial class Req : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// Required varint at tag 1.
			  /// </summary>
			  private int _friend_uid;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"friend_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int friend_uid
			  {
				  get {  return _friend_uid; }
				  set { _friend_uid = value; }
			  }
			  /// <summary>
			  /// Required embedded message at tag 2, written length-prefixed with the layout
			  /// defined by Common.EventQuestAction.
			  /// </summary>
			  private Common.EventQuestAction _event_info;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
			  public Common.EventQuestAction event_info
			  {
				  get {  return _event_info; }
				  set { _event_info = value; }
			  }
			  /// <summary>
			  /// Keeps unknown fields of this Req.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
      }
		
    [global::ProtoBuf.ProtoContract(Name=@"CheckGoodsList")]
		public partial class CheckGoodsList : global::ProtoBuf.IExtensible
		{
      /// <summary>
      /// Extension store for the outer CheckGoodsList class, which declares only an Ack.
      /// </summary>
      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
		  public partial class Ack : global::ProtoBuf.IExtensible
		  {
			  /// <summary>
			  /// cash and money match the types and formats used in FindAccountInfo.Ack, but sit at
			  /// tags 1 and 2 here instead of 3 and 4, so the two Acks are not byte-compatible.
			  /// </summary>
			  private int _cash;
			  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public int cash
			  {
				  get {  return _cash; }
				  set { _cash = value; }
			  }
			  /// <summary>
			  /// ulong as an unsigned varint at tag 2, written even when 0.
			  /// </summary>
			  private ulong _money;
			  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			  public ulong money
			  {
				  get {  return _money; }
				  set { _money = value; }
			  }
			  /// <summary>
			  /// Keeps unknown fields of this Ack.
			  /// </summary>
			  private IExtension extensionObject;
			  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
      }
		
    [global::ProtoBuf.ProtoContract(Name=@"EventLoginAttend")]
		public partial class EventLoginAttend : global::ProtoBuf.IExtensible
		{
      private IExtension extensionObject;
    }
  }
}
