/*
 * Defines Ack, a protobuf-net message contract with three required header fields and a long run of
 * optional sub-message slots, each under its own tag. Every property is a plain get/set over a
 * backing field with no validation, and every slot starts null. protobuf-net writes a slot only
 * when it is non-null, so a sender fills in the header plus whichever slots apply. Fields whose
 * tags match no property are captured by the extension object at the end and written back out on
 * serialization. Nothing in the class limits how many slots are filled at once.
 */
namespace noblesse {
	/// <summary>
	/// ProtoContract marks Ack for protobuf-net, and the Name "Ack" is the message name it reports,
	/// independent of the C# namespace. Implementing IExtensible gives unmatched fields somewhere
	/// to be kept.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Ack")]
	public class Ack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net uses this parameterless constructor when it creates an Ack during
		/// deserialization without a target. It sets nothing, so protocol, serial and result start
		/// at their zero values and every slot starts null.
		/// </summary>
		public Ack() {}
		
		/// <summary>
		/// protocol is tag 1 in varint form, so its key is the single byte 1&lt;&lt;3|0 = 8.
		/// IsRequired true makes protobuf-net write it even when its value is zero, where an
		/// optional field would be skipped.
		/// </summary>
		private noblesse.Protocol.name _protocol;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"protocol", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public noblesse.Protocol.name protocol
		{
			get { return _protocol; }
			set { _protocol = value; }
		}
		/// <summary>
		/// serial is tag 2, key byte 16, encoded as a two's-complement plain varint. 300 becomes AC
		/// 02, but -1 is sign-extended to 64 bits and takes ten bytes, unlike a zigzag field.
		/// </summary>
		private int _serial;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int serial
		{
			get { return _serial; }
			set { _serial = value; }
		}
		/// <summary>
		/// result is tag 3, key byte 24. Because all three header fields are required, an Ack whose
		/// slots are all null still encodes as three key-value pairs, at least six bytes.
		/// </summary>
		private noblesse.Result.tag _result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public noblesse.Result.tag result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Reply slots begin at tag 101. They use wire type 2, length-delimited, so the key is
		/// 101&lt;&lt;3|2 = 810, written as the two varint bytes AA 06 and followed by the body
		/// length and the nested message.
		/// </summary>
		private noblesse.Packet.CheckVersion.Ack _check_version = null;
		/// <summary>
		/// The tag number is the only thing that identifies this slot on the wire. The Name string
		/// and the C# property name can change without affecting the encoding, but if 101 changed,
		/// data encoded under 101 would be stored as extension data instead of filling this slot.
		/// </summary>
		[global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"check_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CheckVersion.Ack))]
		public noblesse.Packet.CheckVersion.Ack check_version
		{
			get { return _check_version; }
			set { _check_version = value; }
		}
		/// <summary>
		/// Tags 101 to 104 form the first contiguous run of four slots. Readers match fields by
		/// tag, not by position, so the declaration order here has no effect on decoding.
		/// </summary>
		private noblesse.Packet.CheckUpdate.Ack _check_update = null;
		/// <summary>
		/// DefaultValue(null) repeats the field initializer. protobuf-net leaves a null
		/// reference-typed member out of the output, so an unset slot produces no bytes at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"check_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CheckUpdate.Ack))]
		public noblesse.Packet.CheckUpdate.Ack check_update
		{
			get { return _check_update; }
			set { _check_update = value; }
		}
		/// <summary>
		/// Assigning a slot stores the reference as given, with no copy. An object placed in two
		/// Acks is serialized in both, and a change made through one is seen through the other.
		/// </summary>
		private noblesse.Packet.LoginUser.Ack _login_user = null;
		/// <summary>
		/// IsRequired false lets the slot be left out, unlike the header. DataFormat.Default makes
		/// protobuf-net write the nested message length-prefixed rather than as a start/end group.
		/// </summary>
		[global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"login_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.LoginUser.Ack))]
		public noblesse.Packet.LoginUser.Ack login_user
		{
			get { return _login_user; }
			set { _login_user = value; }
		}
		/// <summary>
		/// Tag 104 closes the first run, and tags 105 to 210 are unassigned. An incoming field with
		/// such a tag matches no property and is kept in the extension object rather than
		/// discarded.
		/// </summary>
		private noblesse.Packet.RegisterUser.Ack _register_user = null;
		[global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"register_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.RegisterUser.Ack))]
		public noblesse.Packet.RegisterUser.Ack register_user
		{
			get { return _register_user; }
			set { _register_user = value; }
		}
		/// <summary>
		/// A second run starts at 211, key 211&lt;&lt;3|2 = 1690, sent as 9A 0D. It continues
		/// without gaps to 218, eight slots in all.
		/// </summary>
		private noblesse.Packet.GetUserInfo.Ack _get_user_info = null;
		[global::ProtoBuf.ProtoMember(211, IsRequired = false, Name=@"get_user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetUserInfo.Ack))]
		public noblesse.Packet.GetUserInfo.Ack get_user_info
		{
			get { return _get_user_info; }
			set { _get_user_info = value; }
		}
		/// <summary>
		/// Every slot tag in this class lies between 16 and 2047, so every slot key costs exactly
		/// two bytes. Only the three header tags fit in a one-byte key.
		/// </summary>
		private noblesse.Packet.GetInventory.Ack _get_inventory = null;
		[global::ProtoBuf.ProtoMember(212, IsRequired = false, Name=@"get_inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetInventory.Ack))]
		public noblesse.Packet.GetInventory.Ack get_inventory
		{
			get { return _get_inventory; }
			set { _get_inventory = value; }
		}
		/// <summary>
		/// A non-null slot whose message has nothing to write still appears as its two-byte key
		/// plus a zero length byte. Present-but-empty and absent therefore stay distinguishable
		/// after a round trip.
		/// </summary>
		private noblesse.Packet.GetTeamList.Ack _get_team_list = null;
		[global::ProtoBuf.ProtoMember(213, IsRequired = false, Name=@"get_team_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetTeamList.Ack))]
		public noblesse.Packet.GetTeamList.Ack get_team_list
		{
			get { return _get_team_list; }
			set { _get_team_list = value; }
		}
		/// <summary>
		/// Setting a slot to null drops it from the next serialization without touching any other
		/// slot. Nothing here clears siblings, so a reused Ack keeps its earlier slots until each
		/// one is set to null.
		/// </summary>
		private noblesse.Packet.CostumeInfo.Ack _costume_info = null;
		[global::ProtoBuf.ProtoMember(214, IsRequired = false, Name=@"costume_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CostumeInfo.Ack))]
		public noblesse.Packet.CostumeInfo.Ack costume_info
		{
			get { return _costume_info; }
			set { _costume_info = value; }
		}
		/// <summary>
		/// When deserializing into an existing Ack, a slot whose tag appears in the input is merged
		/// into the object already stored there, following protocol-buffer rules for embedded
		/// messages. Slots absent from the input keep their previous values.
		/// </summary>
		private noblesse.Packet.DataHero.Ack _data_hero = null;
		[global::ProtoBuf.ProtoMember(215, IsRequired = false, Name=@"data_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.DataHero.Ack))]
		public noblesse.Packet.DataHero.Ack data_hero
		{
			get { return _data_hero; }
			set { _data_hero = value; }
		}
		/// <summary>
		/// If one message carries the same slot tag twice, the second body is merged into the
		/// object built from the first. Scalar fields take the later value and repeated fields are
		/// concatenated.
		/// </summary>
		private noblesse.Packet.DataBloodstone.Ack _data_bloodstone = null;
		[global::ProtoBuf.ProtoMember(216, IsRequired = false, Name=@"data_bloodstone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.DataBloodstone.Ack))]
		public noblesse.Packet.DataBloodstone.Ack data_bloodstone
		{
			get { return _data_bloodstone; }
			set { _data_bloodstone = value; }
		}
		/// <summary>
		/// The getter returns the stored reference itself, so edits made through it change what the
		/// next serialization writes.
		/// </summary>
		private noblesse.Packet.DataSoulweapon.Ack _data_soulweapon = null;
		[global::ProtoBuf.ProtoMember(217, IsRequired = false, Name=@"data_soulweapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.DataSoulweapon.Ack))]
		public noblesse.Packet.DataSoulweapon.Ack data_soulweapon
		{
			get { return _data_soulweapon; }
			set { _data_soulweapon = value; }
		}
		/// <summary>
		/// Tag 218 ends the second run, and 219 and 220 are unassigned.
		/// </summary>
		private noblesse.Packet.DataPlayerskill.Ack _data_playerskill = null;
		[global::ProtoBuf.ProtoMember(218, IsRequired = false, Name=@"data_playerskill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.DataPlayerskill.Ack))]
		public noblesse.Packet.DataPlayerskill.Ack data_playerskill
		{
			get { return _data_playerskill; }
			set { _data_playerskill = value; }
		}
		/// <summary>
		/// Tags 221 to 224 form a run of four. The key for 221 is 1770, sent as EA 0D.
		/// </summary>
		private noblesse.Packet.GetPostItem.Ack _get_post_item = null;
		[global::ProtoBuf.ProtoMember(221, IsRequired = false, Name=@"get_post_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPostItem.Ack))]
		public noblesse.Packet.GetPostItem.Ack get_post_item
		{
			get { return _get_post_item; }
			set { _get_post_item = value; }
		}
		private noblesse.Packet.GetPostList.Ack _get_post_list = null;
		[global::ProtoBuf.ProtoMember(222, IsRequired = false, Name=@"get_post_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPostList.Ack))]
		public noblesse.Packet.GetPostList.Ack get_post_list
		{
			get { return _get_post_list; }
			set { _get_post_list = value; }
		}
		private noblesse.Packet.GetPostChoiceItem.Ack _get_post_choice_item = null;
		[global::ProtoBuf.ProtoMember(223, IsRequired = false, Name=@"get_post_choice_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPostChoiceItem.Ack))]
		public noblesse.Packet.GetPostChoiceItem.Ack get_post_choice_item
		{
			get { return _get_post_choice_item; }
			set { _get_post_choice_item = value; }
		}
		private noblesse.Packet.GetPostImproveItem.Ack _get_post_improve_item = null;
		[global::ProtoBuf.ProtoMember(224, IsRequired = false, Name=@"get_post_improve_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPostImproveItem.Ack))]
		public noblesse.Packet.GetPostImproveItem.Ack get_post_improve_item
		{
			get { return _get_post_improve_item; }
			set { _get_post_improve_item = value; }
		}
		/// <summary>
		/// Tags 231 to 233 are contiguous, with key 1850 (BA 0E) for 231. Tags 234 to 240 are not
		/// declared.
		/// </summary>
		private noblesse.Packet.GetEventList.Ack _get_event_list = null;
		[global::ProtoBuf.ProtoMember(231, IsRequired = false, Name=@"get_event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetEventList.Ack))]
		public noblesse.Packet.GetEventList.Ack get_event_list
		{
			get { return _get_event_list; }
			set { _get_event_list = value; }
		}
		private noblesse.Packet.EventLoginAttend.Ack _event_login_attend = null;
		[global::ProtoBuf.ProtoMember(232, IsRequired = false, Name=@"event_login_attend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EventLoginAttend.Ack))]
		public noblesse.Packet.EventLoginAttend.Ack event_login_attend
		{
			get { return _event_login_attend; }
			set { _event_login_attend = value; }
		}
		private noblesse.Packet.EventQuestList.Ack _event_quest_list = null;
		[global::ProtoBuf.ProtoMember(233, IsRequired = false, Name=@"event_quest_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EventQuestList.Ack))]
		public noblesse.Packet.EventQuestList.Ack event_quest_list
		{
			get { return _event_quest_list; }
			set { _event_quest_list = value; }
		}
		/// <summary>
		/// Tag 241, key 1930 (8A 0F), is followed directly by 244; tags 242 and 243 are skipped.
		/// </summary>
		private noblesse.Packet.GetQuestList.Ack _get_quest_list = null;
		[global::ProtoBuf.ProtoMember(241, IsRequired = false, Name=@"get_quest_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetQuestList.Ack))]
		public noblesse.Packet.GetQuestList.Ack get_quest_list
		{
			get { return _get_quest_list; }
			set { _get_quest_list = value; }
		}
		private noblesse.Packet.AttendReward.Ack _attend_reward = null;
		[global::ProtoBuf.ProtoMember(244, IsRequired = false, Name=@"attend_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AttendReward.Ack))]
		public noblesse.Packet.AttendReward.Ack attend_reward
		{
			get { return _attend_reward; }
			set { _attend_reward = value; }
		}
		/// <summary>
		/// Tags 251 to 253 form a run of three, with key 2010 (DA 0F) for 251. The next declared
		/// slot is 271, so 254 to 270 are unassigned.
		/// </summary>
		private noblesse.Packet.CollectionList.Ack _collection_list = null;
		[global::ProtoBuf.ProtoMember(251, IsRequired = false, Name=@"collection_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CollectionList.Ack))]
		public noblesse.Packet.CollectionList.Ack collection_list
		{
			get { return _collection_list; }
			set { _collection_list = value; }
		}
		private noblesse.Packet.CollectionReward.Ack _collection_reward = null;
		[global::ProtoBuf.ProtoMember(252, IsRequired = false, Name=@"collection_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CollectionReward.Ack))]
		public noblesse.Packet.CollectionReward.Ack collection_reward
		{
			get { return _collection_reward; }
			set { _collection_reward = value; }
		}
		private noblesse.Packet.SetCollection.Ack _set_collection = null;
		[global::ProtoBuf.ProtoMember(253, IsRequired = false, Name=@"set_collection", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SetCollection.Ack))]
		public noblesse.Packet.SetCollection.Ack set_collection
		{
			get { return _set_collection; }
			set { _set_collection = value; }
		}
		/// <summary>
		/// The key for tag 271 is 271&lt;&lt;3|2 = 2170, sent as the varint bytes FA 10: the low
		/// seven bits, 122, with the continuation bit set, then 16.
		/// </summary>
		private noblesse.Packet.GetFriendList.Ack _get_friend_list = null;
		[global::ProtoBuf.ProtoMember(271, IsRequired = false, Name=@"get_friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetFriendList.Ack))]
		public noblesse.Packet.GetFriendList.Ack get_friend_list
		{
			get { return _get_friend_list; }
			set { _get_friend_list = value; }
		}
		private noblesse.Packet.FindFriendName.Ack _find_friend_name = null;
		[global::ProtoBuf.ProtoMember(272, IsRequired = false, Name=@"find_friend_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FindFriendName.Ack))]
		public noblesse.Packet.FindFriendName.Ack find_friend_name
		{
			get { return _find_friend_name; }
			set { _find_friend_name = value; }
		}
		/// <summary>
		/// Tag 273 is not declared, so 272 and 274 are neighbours in this class but not consecutive
		/// tags. Tags 274 and 275 follow each other directly.
		/// </summary>
		private noblesse.Packet.SendFriendPoint.Ack _send_friend_point = null;
		[global::ProtoBuf.ProtoMember(274, IsRequired = false, Name=@"send_friend_point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SendFriendPoint.Ack))]
		public noblesse.Packet.SendFriendPoint.Ack send_friend_point
		{
			get { return _send_friend_point; }
			set { _send_friend_point = value; }
		}
		private noblesse.Packet.GetLastLoginUpdate.Ack _get_last_login_update = null;
		[global::ProtoBuf.ProtoMember(275, IsRequired = false, Name=@"get_last_login_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetLastLoginUpdate.Ack))]
		public noblesse.Packet.GetLastLoginUpdate.Ack get_last_login_update
		{
			get { return _get_last_login_update; }
			set { _get_last_login_update = value; }
		}
		/// <summary>
		/// Tags 301 to 310 run without a gap, ten slots, starting with key 2410 (EA 12).
		/// </summary>
		private noblesse.Packet.HeroCompose.Ack _hero_compose = null;
		[global::ProtoBuf.ProtoMember(301, IsRequired = false, Name=@"hero_compose", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroCompose.Ack))]
		public noblesse.Packet.HeroCompose.Ack hero_compose
		{
			get { return _hero_compose; }
			set { _hero_compose = value; }
		}
		private noblesse.Packet.HeroEnchant.Ack _hero_enchant = null;
		[global::ProtoBuf.ProtoMember(302, IsRequired = false, Name=@"hero_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroEnchant.Ack))]
		public noblesse.Packet.HeroEnchant.Ack hero_enchant
		{
			get { return _hero_enchant; }
			set { _hero_enchant = value; }
		}
		private noblesse.Packet.HeroEvolution.Ack _hero_evolution = null;
		[global::ProtoBuf.ProtoMember(303, IsRequired = false, Name=@"hero_evolution", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroEvolution.Ack))]
		public noblesse.Packet.HeroEvolution.Ack hero_evolution
		{
			get { return _hero_evolution; }
			set { _hero_evolution = value; }
		}
		private noblesse.Packet.HeroRemodeling.Ack _hero_remodeling = null;
		[global::ProtoBuf.ProtoMember(304, IsRequired = false, Name=@"hero_remodeling", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroRemodeling.Ack))]
		public noblesse.Packet.HeroRemodeling.Ack hero_remodeling
		{
			get { return _hero_remodeling; }
			set { _hero_remodeling = value; }
		}
		private noblesse.Packet.HeroSkillEnchant.Ack _hero_skill_enchant = null;
		[global::ProtoBuf.ProtoMember(305, IsRequired = false, Name=@"hero_skill_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroSkillEnchant.Ack))]
		public noblesse.Packet.HeroSkillEnchant.Ack hero_skill_enchant
		{
			get { return _hero_skill_enchant; }
			set { _hero_skill_enchant = value; }
		}
		private noblesse.Packet.HeroTranscend.Ack _hero_transcend = null;
		[global::ProtoBuf.ProtoMember(306, IsRequired = false, Name=@"hero_transcend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroTranscend.Ack))]
		public noblesse.Packet.HeroTranscend.Ack hero_transcend
		{
			get { return _hero_transcend; }
			set { _hero_transcend = value; }
		}
		private noblesse.Packet.HeroWake.Ack _hero_wake = null;
		[global::ProtoBuf.ProtoMember(307, IsRequired = false, Name=@"hero_wake", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroWake.Ack))]
		public noblesse.Packet.HeroWake.Ack hero_wake
		{
			get { return _hero_wake; }
			set { _hero_wake = value; }
		}
		private noblesse.Packet.TeamSetting.Ack _team_setting = null;
		[global::ProtoBuf.ProtoMember(308, IsRequired = false, Name=@"team_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.TeamSetting.Ack))]
		public noblesse.Packet.TeamSetting.Ack team_setting
		{
			get { return _team_setting; }
			set { _team_setting = value; }
		}
		private noblesse.Packet.DeleteTeamAll.Ack _delete_team_all = null;
		[global::ProtoBuf.ProtoMember(309, IsRequired = false, Name=@"delete_team_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.DeleteTeamAll.Ack))]
		public noblesse.Packet.DeleteTeamAll.Ack delete_team_all
		{
			get { return _delete_team_all; }
			set { _delete_team_all = value; }
		}
		/// <summary>
		/// Tag 310 ends that run. 311 is skipped, and 312 continues the sequence through 319.
		/// </summary>
		private noblesse.Packet.RemodelingChange.Ack _remodeling_change = null;
		[global::ProtoBuf.ProtoMember(310, IsRequired = false, Name=@"remodeling_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.RemodelingChange.Ack))]
		public noblesse.Packet.RemodelingChange.Ack remodeling_change
		{
			get { return _remodeling_change; }
			set { _remodeling_change = value; }
		}
		private noblesse.Packet.TranscendingLimits.Ack _transcending_limits = null;
		[global::ProtoBuf.ProtoMember(312, IsRequired = false, Name=@"transcending_limits", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.TranscendingLimits.Ack))]
		public noblesse.Packet.TranscendingLimits.Ack transcending_limits
		{
			get { return _transcending_limits; }
			set { _transcending_limits = value; }
		}
		private noblesse.Packet.CombinationHero.Ack _combination_hero = null;
		[global::ProtoBuf.ProtoMember(313, IsRequired = false, Name=@"combination_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CombinationHero.Ack))]
		public noblesse.Packet.CombinationHero.Ack combination_hero
		{
			get { return _combination_hero; }
			set { _combination_hero = value; }
		}
		private noblesse.Packet.CombinationList.Ack _combination_list = null;
		[global::ProtoBuf.ProtoMember(314, IsRequired = false, Name=@"combination_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CombinationList.Ack))]
		public noblesse.Packet.CombinationList.Ack combination_list
		{
			get { return _combination_list; }
			set { _combination_list = value; }
		}
		private noblesse.Packet.CostumeWear.Ack _costume_wear = null;
		[global::ProtoBuf.ProtoMember(315, IsRequired = false, Name=@"costume_wear", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CostumeWear.Ack))]
		public noblesse.Packet.CostumeWear.Ack costume_wear
		{
			get { return _costume_wear; }
			set { _costume_wear = value; }
		}
		private noblesse.Packet.SetHeroCostume.Ack _set_hero_costume = null;
		[global::ProtoBuf.ProtoMember(316, IsRequired = false, Name=@"set_hero_costume", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SetHeroCostume.Ack))]
		public noblesse.Packet.SetHeroCostume.Ack set_hero_costume
		{
			get { return _set_hero_costume; }
			set { _set_hero_costume = value; }
		}
		private noblesse.Packet.HeroBlasonEnchant.Ack _hero_blason_enchant = null;
		[global::ProtoBuf.ProtoMember(317, IsRequired = false, Name=@"hero_blason_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroBlasonEnchant.Ack))]
		public noblesse.Packet.HeroBlasonEnchant.Ack hero_blason_enchant
		{
			get { return _hero_blason_enchant; }
			set { _hero_blason_enchant = value; }
		}
		private noblesse.Packet.SpareCharSetting.Ack _spare_char_setting = null;
		[global::ProtoBuf.ProtoMember(318, IsRequired = false, Name=@"spare_char_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SpareCharSetting.Ack))]
		public noblesse.Packet.SpareCharSetting.Ack spare_char_setting
		{
			get { return _spare_char_setting; }
			set { _spare_char_setting = value; }
		}
		private noblesse.Packet.DeniedCharSetting.Ack _denied_char_setting = null;
		[global::ProtoBuf.ProtoMember(319, IsRequired = false, Name=@"denied_char_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.DeniedCharSetting.Ack))]
		public noblesse.Packet.DeniedCharSetting.Ack denied_char_setting
		{
			get { return _denied_char_setting; }
			set { _denied_char_setting = value; }
		}
		/// <summary>
		/// Tag 320 is not declared. Tags 321 to 323 form a run of three, with key 2570 (8A 14) for
		/// 321.
		/// </summary>
		private noblesse.Packet.ItemLock.Ack _item_lock = null;
		[global::ProtoBuf.ProtoMember(321, IsRequired = false, Name=@"item_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ItemLock.Ack))]
		public noblesse.Packet.ItemLock.Ack item_lock
		{
			get { return _item_lock; }
			set { _item_lock = value; }
		}
		private noblesse.Packet.SellItem.Ack _sell_item = null;
		[global::ProtoBuf.ProtoMember(322, IsRequired = false, Name=@"sell_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SellItem.Ack))]
		public noblesse.Packet.SellItem.Ack sell_item
		{
			get { return _sell_item; }
			set { _sell_item = value; }
		}
		private noblesse.Packet.CharacterDecomposition.Ack _character_decomposition = null;
		[global::ProtoBuf.ProtoMember(323, IsRequired = false, Name=@"character_decomposition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CharacterDecomposition.Ack))]
		public noblesse.Packet.CharacterDecomposition.Ack character_decomposition
		{
			get { return _character_decomposition; }
			set { _character_decomposition = value; }
		}
		/// <summary>
		/// Tags 331 to 339 are contiguous, nine slots starting at key 2650 (DA 14).
		/// </summary>
		private noblesse.Packet.EquipItem.Ack _equip_item = null;
		[global::ProtoBuf.ProtoMember(331, IsRequired = false, Name=@"equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EquipItem.Ack))]
		public noblesse.Packet.EquipItem.Ack equip_item
		{
			get { return _equip_item; }
			set { _equip_item = value; }
		}
		private noblesse.Packet.EnchantEquipItem.Ack _enchant_equip_item = null;
		[global::ProtoBuf.ProtoMember(332, IsRequired = false, Name=@"enchant_equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EnchantEquipItem.Ack))]
		public noblesse.Packet.EnchantEquipItem.Ack enchant_equip_item
		{
			get { return _enchant_equip_item; }
			set { _enchant_equip_item = value; }
		}
		private noblesse.Packet.EquipEnchantMain.Ack _equip_enchant_main = null;
		[global::ProtoBuf.ProtoMember(333, IsRequired = false, Name=@"equip_enchant_main", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EquipEnchantMain.Ack))]
		public noblesse.Packet.EquipEnchantMain.Ack equip_enchant_main
		{
			get { return _equip_enchant_main; }
			set { _equip_enchant_main = value; }
		}
		private noblesse.Packet.EquipOptionChange.Ack _equip_option_change = null;
		[global::ProtoBuf.ProtoMember(334, IsRequired = false, Name=@"equip_option_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EquipOptionChange.Ack))]
		public noblesse.Packet.EquipOptionChange.Ack equip_option_change
		{
			get { return _equip_option_change; }
			set { _equip_option_change = value; }
		}
		private noblesse.Packet.EvolutionEquipItem.Ack _evolution_equip_item = null;
		[global::ProtoBuf.ProtoMember(335, IsRequired = false, Name=@"evolution_equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EvolutionEquipItem.Ack))]
		public noblesse.Packet.EvolutionEquipItem.Ack evolution_equip_item
		{
			get { return _evolution_equip_item; }
			set { _evolution_equip_item = value; }
		}
		private noblesse.Packet.UpgradeSoulWeapon.Ack _upgrade_soul_weapon = null;
		[global::ProtoBuf.ProtoMember(336, IsRequired = false, Name=@"upgrade_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.UpgradeSoulWeapon.Ack))]
		public noblesse.Packet.UpgradeSoulWeapon.Ack upgrade_soul_weapon
		{
			get { return _upgrade_soul_weapon; }
			set { _upgrade_soul_weapon = value; }
		}
		private noblesse.Packet.ComposeSoulWeapon.Ack _compose_soul_weapon = null;
		[global::ProtoBuf.ProtoMember(337, IsRequired = false, Name=@"compose_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ComposeSoulWeapon.Ack))]
		public noblesse.Packet.ComposeSoulWeapon.Ack compose_soul_weapon
		{
			get { return _compose_soul_weapon; }
			set { _compose_soul_weapon = value; }
		}
		private noblesse.Packet.ConvertHeroStone.Ack _convert_hero_stone = null;
		[global::ProtoBuf.ProtoMember(338, IsRequired = false, Name=@"convert_hero_stone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ConvertHeroStone.Ack))]
		public noblesse.Packet.ConvertHeroStone.Ack convert_hero_stone
		{
			get { return _convert_hero_stone; }
			set { _convert_hero_stone = value; }
		}
		/// <summary>
		/// After 339 the next declared tag is 401, so 340 to 400 are unassigned.
		/// </summary>
		private noblesse.Packet.EquipItemAllRelease.Ack _equip_item_all_release = null;
		[global::ProtoBuf.ProtoMember(339, IsRequired = false, Name=@"equip_item_all_release", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EquipItemAllRelease.Ack))]
		public noblesse.Packet.EquipItemAllRelease.Ack equip_item_all_release
		{
			get { return _equip_item_all_release; }
			set { _equip_item_all_release = value; }
		}
		/// <summary>
		/// Tag 401 has key 3210 (8A 19). Tags 401 and 402 are followed by 404 and 405, with 403
		/// skipped.
		/// </summary>
		private noblesse.Packet.FindAccountInfo.Ack _find_account_info = null;
		[global::ProtoBuf.ProtoMember(401, IsRequired = false, Name=@"find_account_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FindAccountInfo.Ack))]
		public noblesse.Packet.FindAccountInfo.Ack find_account_info
		{
			get { return _find_account_info; }
			set { _find_account_info = value; }
		}
		private noblesse.Packet.VisitUser.Ack _visit_user = null;
		[global::ProtoBuf.ProtoMember(402, IsRequired = false, Name=@"visit_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.VisitUser.Ack))]
		public noblesse.Packet.VisitUser.Ack visit_user
		{
			get { return _visit_user; }
			set { _visit_user = value; }
		}
		private noblesse.Packet.GetProfileInfo.Ack _get_profile_info = null;
		[global::ProtoBuf.ProtoMember(404, IsRequired = false, Name=@"get_profile_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetProfileInfo.Ack))]
		public noblesse.Packet.GetProfileInfo.Ack get_profile_info
		{
			get { return _get_profile_info; }
			set { _get_profile_info = value; }
		}
		private noblesse.Packet.HallOfFame.Ack _hall_of_fame = null;
		[global::ProtoBuf.ProtoMember(405, IsRequired = false, Name=@"hall_of_fame", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HallOfFame.Ack))]
		public noblesse.Packet.HallOfFame.Ack hall_of_fame
		{
			get { return _hall_of_fame; }
			set { _hall_of_fame = value; }
		}
		/// <summary>
		/// Tags 409 to 411 run together. 412 is skipped, and 413 and 414 follow.
		/// </summary>
		private noblesse.Packet.CheckGoodsList.Ack _check_goods_list = null;
		[global::ProtoBuf.ProtoMember(409, IsRequired = false, Name=@"check_goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CheckGoodsList.Ack))]
		public noblesse.Packet.CheckGoodsList.Ack check_goods_list
		{
			get { return _check_goods_list; }
			set { _check_goods_list = value; }
		}
		private noblesse.Packet.ChangeNickName.Ack _change_nick_name = null;
		[global::ProtoBuf.ProtoMember(410, IsRequired = false, Name=@"change_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ChangeNickName.Ack))]
		public noblesse.Packet.ChangeNickName.Ack change_nick_name
		{
			get { return _change_nick_name; }
			set { _change_nick_name = value; }
		}
		private noblesse.Packet.AddPlayerSkill.Ack _add_player_skill = null;
		[global::ProtoBuf.ProtoMember(411, IsRequired = false, Name=@"add_player_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AddPlayerSkill.Ack))]
		public noblesse.Packet.AddPlayerSkill.Ack add_player_skill
		{
			get { return _add_player_skill; }
			set { _add_player_skill = value; }
		}
		private noblesse.Packet.InvenExtend.Ack _inven_extend = null;
		[global::ProtoBuf.ProtoMember(413, IsRequired = false, Name=@"inven_extend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.InvenExtend.Ack))]
		public noblesse.Packet.InvenExtend.Ack inven_extend
		{
			get { return _inven_extend; }
			set { _inven_extend = value; }
		}
		private noblesse.Packet.PlayerskillEnhance.Ack _playerskill_enhance = null;
		[global::ProtoBuf.ProtoMember(414, IsRequired = false, Name=@"playerskill_enhance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PlayerskillEnhance.Ack))]
		public noblesse.Packet.PlayerskillEnhance.Ack playerskill_enhance
		{
			get { return _playerskill_enhance; }
			set { _playerskill_enhance = value; }
		}
		/// <summary>
		/// Tags 421 to 423 are contiguous, with key 3370 (AA 1A) for 421.
		/// </summary>
		private noblesse.Packet.EventStageInfo.Ack _event_stage_info = null;
		[global::ProtoBuf.ProtoMember(421, IsRequired = false, Name=@"event_stage_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EventStageInfo.Ack))]
		public noblesse.Packet.EventStageInfo.Ack event_stage_info
		{
			get { return _event_stage_info; }
			set { _event_stage_info = value; }
		}
		private noblesse.Packet.EventStageStart.Ack _event_stage_start = null;
		[global::ProtoBuf.ProtoMember(422, IsRequired = false, Name=@"event_stage_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EventStageStart.Ack))]
		public noblesse.Packet.EventStageStart.Ack event_stage_start
		{
			get { return _event_stage_start; }
			set { _event_stage_start = value; }
		}
		private noblesse.Packet.EventStageEnd.Ack _event_stage_end = null;
		[global::ProtoBuf.ProtoMember(423, IsRequired = false, Name=@"event_stage_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EventStageEnd.Ack))]
		public noblesse.Packet.EventStageEnd.Ack event_stage_end
		{
			get { return _event_stage_end; }
			set { _event_stage_end = value; }
		}
		/// <summary>
		/// Tags 431 to 435 form a run of five, starting at key 3450 (FA 1A).
		/// </summary>
		private noblesse.Packet.WorldBossInfo.Ack _worldboss_info = null;
		[global::ProtoBuf.ProtoMember(431, IsRequired = false, Name=@"worldboss_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WorldBossInfo.Ack))]
		public noblesse.Packet.WorldBossInfo.Ack worldboss_info
		{
			get { return _worldboss_info; }
			set { _worldboss_info = value; }
		}
		private noblesse.Packet.WorldBossCombatStart.Ack _worldboss_combat_start = null;
		[global::ProtoBuf.ProtoMember(432, IsRequired = false, Name=@"worldboss_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WorldBossCombatStart.Ack))]
		public noblesse.Packet.WorldBossCombatStart.Ack worldboss_combat_start
		{
			get { return _worldboss_combat_start; }
			set { _worldboss_combat_start = value; }
		}
		private noblesse.Packet.WorldBossCombatEnd.Ack _worldboss_combat_end = null;
		[global::ProtoBuf.ProtoMember(433, IsRequired = false, Name=@"worldboss_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WorldBossCombatEnd.Ack))]
		public noblesse.Packet.WorldBossCombatEnd.Ack worldboss_combat_end
		{
			get { return _worldboss_combat_end; }
			set { _worldboss_combat_end = value; }
		}
		private noblesse.Packet.WorldBossRank.Ack _worldboss_rank = null;
		[global::ProtoBuf.ProtoMember(434, IsRequired = false, Name=@"worldboss_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WorldBossRank.Ack))]
		public noblesse.Packet.WorldBossRank.Ack worldboss_rank
		{
			get { return _worldboss_rank; }
			set { _worldboss_rank = value; }
		}
		private noblesse.Packet.WorldBossHeroUsedTime.Ack _worldboss_hero_used_time = null;
		[global::ProtoBuf.ProtoMember(435, IsRequired = false, Name=@"worldboss_hero_used_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WorldBossHeroUsedTime.Ack))]
		public noblesse.Packet.WorldBossHeroUsedTime.Ack worldboss_hero_used_time
		{
			get { return _worldboss_hero_used_time; }
			set { _worldboss_hero_used_time = value; }
		}
		/// <summary>
		/// Tags 471 to 473 form a run of three, with key 3770 (BA 1D) for 471. The next declared
		/// tag is 602, so 474 to 601 are all unassigned.
		/// </summary>
		private noblesse.Packet.AdventureStart.Ack _adventure_start = null;
		[global::ProtoBuf.ProtoMember(471, IsRequired = false, Name=@"adventure_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AdventureStart.Ack))]
		public noblesse.Packet.AdventureStart.Ack adventure_start
		{
			get { return _adventure_start; }
			set { _adventure_start = value; }
		}
		private noblesse.Packet.AdventureEnd.Ack _adventure_end = null;
		[global::ProtoBuf.ProtoMember(472, IsRequired = false, Name=@"adventure_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AdventureEnd.Ack))]
		public noblesse.Packet.AdventureEnd.Ack adventure_end
		{
			get { return _adventure_end; }
			set { _adventure_end = value; }
		}
		private noblesse.Packet.AdventureInfo.Ack _adventure_info = null;
		[global::ProtoBuf.ProtoMember(473, IsRequired = false, Name=@"adventure_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AdventureInfo.Ack))]
		public noblesse.Packet.AdventureInfo.Ack adventure_info
		{
			get { return _adventure_info; }
			set { _adventure_info = value; }
		}
		/// <summary>
		/// Tag 602 has key 602&lt;&lt;3|2 = 4818, encoded as D2 25: 82 with the continuation bit,
		/// then 37.
		/// </summary>
		private noblesse.Packet.StaminaBattleEnd.Ack _stamina_battle_end = null;
		[global::ProtoBuf.ProtoMember(602, IsRequired = false, Name=@"stamina_battle_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StaminaBattleEnd.Ack))]
		public noblesse.Packet.StaminaBattleEnd.Ack stamina_battle_end
		{
			get { return _stamina_battle_end; }
			set { _stamina_battle_end = value; }
		}
		private noblesse.Packet.StaminaBattleInfo.Ack _stamina_battle_info = null;
		[global::ProtoBuf.ProtoMember(603, IsRequired = false, Name=@"stamina_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StaminaBattleInfo.Ack))]
		public noblesse.Packet.StaminaBattleInfo.Ack stamina_battle_info
		{
			get { return _stamina_battle_info; }
			set { _stamina_battle_info = value; }
		}
		private noblesse.Packet.StaminaBattleRank.Ack _stamina_battle_rank = null;
		[global::ProtoBuf.ProtoMember(604, IsRequired = false, Name=@"stamina_battle_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StaminaBattleRank.Ack))]
		public noblesse.Packet.StaminaBattleRank.Ack stamina_battle_rank
		{
			get { return _stamina_battle_rank; }
			set { _stamina_battle_rank = value; }
		}
		/// <summary>
		/// Tags 602 to 605 are contiguous, and tag 605 closes that run.
		/// </summary>
		private noblesse.Packet.StaminaBattleReMatch.Ack _stamina_battle_rematch = null;
		[global::ProtoBuf.ProtoMember(605, IsRequired = false, Name=@"stamina_battle_rematch", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StaminaBattleReMatch.Ack))]
		public noblesse.Packet.StaminaBattleReMatch.Ack stamina_battle_rematch
		{
			get { return _stamina_battle_rematch; }
			set { _stamina_battle_rematch = value; }
		}
		/// <summary>
		/// Tags 612 and 613 form a pair, with key 4898 (A2 26) for 612. Tags 606 to 611 are
		/// unassigned.
		/// </summary>
		private noblesse.Packet.TutorialStageEnd.Ack _tutorial_stage_end = null;
		[global::ProtoBuf.ProtoMember(612, IsRequired = false, Name=@"tutorial_stage_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.TutorialStageEnd.Ack))]
		public noblesse.Packet.TutorialStageEnd.Ack tutorial_stage_end
		{
			get { return _tutorial_stage_end; }
			set { _tutorial_stage_end = value; }
		}
		private noblesse.Packet.SetTutorialLv.Ack _set_tutorial_lv = null;
		[global::ProtoBuf.ProtoMember(613, IsRequired = false, Name=@"set_tutorial_lv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SetTutorialLv.Ack))]
		public noblesse.Packet.SetTutorialLv.Ack set_tutorial_lv
		{
			get { return _set_tutorial_lv; }
			set { _set_tutorial_lv = value; }
		}
		/// <summary>
		/// Tags 621 to 624 form a run of four, with key 4970 (EA 26) for 621.
		/// </summary>
		private noblesse.Packet.StartStoryStage.Ack _start_story_stage = null;
		[global::ProtoBuf.ProtoMember(621, IsRequired = false, Name=@"start_story_stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartStoryStage.Ack))]
		public noblesse.Packet.StartStoryStage.Ack start_story_stage
		{
			get { return _start_story_stage; }
			set { _start_story_stage = value; }
		}
		private noblesse.Packet.EndStoryStage.Ack _end_story_stage = null;
		[global::ProtoBuf.ProtoMember(622, IsRequired = false, Name=@"end_story_stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndStoryStage.Ack))]
		public noblesse.Packet.EndStoryStage.Ack end_story_stage
		{
			get { return _end_story_stage; }
			set { _end_story_stage = value; }
		}
		private noblesse.Packet.ClearStageList.Ack _clear_stage_list = null;
		[global::ProtoBuf.ProtoMember(623, IsRequired = false, Name=@"clear_stage_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ClearStageList.Ack))]
		public noblesse.Packet.ClearStageList.Ack clear_stage_list
		{
			get { return _clear_stage_list; }
			set { _clear_stage_list = value; }
		}
		/// <summary>
		/// The member and its Name are story_star_reward, while the type is StoryStartReward.Ack.
		/// Only tag 624 reaches the wire, so the two spellings have no effect on encoding.
		/// </summary>
		private noblesse.Packet.StoryStartReward.Ack _story_star_reward = null;
		[global::ProtoBuf.ProtoMember(624, IsRequired = false, Name=@"story_star_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StoryStartReward.Ack))]
		public noblesse.Packet.StoryStartReward.Ack story_star_reward
		{
			get { return _story_star_reward; }
			set { _story_star_reward = value; }
		}
		/// <summary>
		/// Tags 631 and 632 are a pair, with key 5050 (BA 27) for 631.
		/// </summary>
		private noblesse.Packet.StartDailyDungeon.Ack _start_daily_dungeon = null;
		[global::ProtoBuf.ProtoMember(631, IsRequired = false, Name=@"start_daily_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartDailyDungeon.Ack))]
		public noblesse.Packet.StartDailyDungeon.Ack start_daily_dungeon
		{
			get { return _start_daily_dungeon; }
			set { _start_daily_dungeon = value; }
		}
		private noblesse.Packet.EndDailyDungeon.Ack _end_daily_dungeon = null;
		[global::ProtoBuf.ProtoMember(632, IsRequired = false, Name=@"end_daily_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndDailyDungeon.Ack))]
		public noblesse.Packet.EndDailyDungeon.Ack end_daily_dungeon
		{
			get { return _end_daily_dungeon; }
			set { _end_daily_dungeon = value; }
		}
		/// <summary>
		/// Tags 641 to 644 run together, with key 5130 (8A 28) for 641. 645 is skipped, and 646 to
		/// 648 follow.
		/// </summary>
		private noblesse.Packet.StartWaveDungeon.Ack _start_wave_dungeon = null;
		[global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"start_wave_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartWaveDungeon.Ack))]
		public noblesse.Packet.StartWaveDungeon.Ack start_wave_dungeon
		{
			get { return _start_wave_dungeon; }
			set { _start_wave_dungeon = value; }
		}
		private noblesse.Packet.EndWaveDungeon.Ack _end_wave_dungeon = null;
		[global::ProtoBuf.ProtoMember(642, IsRequired = false, Name=@"end_wave_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndWaveDungeon.Ack))]
		public noblesse.Packet.EndWaveDungeon.Ack end_wave_dungeon
		{
			get { return _end_wave_dungeon; }
			set { _end_wave_dungeon = value; }
		}
		private noblesse.Packet.WakeChange.Ack _wake_change = null;
		[global::ProtoBuf.ProtoMember(643, IsRequired = false, Name=@"wake_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WakeChange.Ack))]
		public noblesse.Packet.WakeChange.Ack wake_change
		{
			get { return _wake_change; }
			set { _wake_change = value; }
		}
		private noblesse.Packet.WaveDungeonInfo.Ack _wave_dungeon_info = null;
		[global::ProtoBuf.ProtoMember(644, IsRequired = false, Name=@"wave_dungeon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WaveDungeonInfo.Ack))]
		public noblesse.Packet.WaveDungeonInfo.Ack wave_dungeon_info
		{
			get { return _wave_dungeon_info; }
			set { _wave_dungeon_info = value; }
		}
		private noblesse.Packet.WaveGuageReward.Ack _wave_guage_reward = null;
		[global::ProtoBuf.ProtoMember(646, IsRequired = false, Name=@"wave_guage_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WaveGuageReward.Ack))]
		public noblesse.Packet.WaveGuageReward.Ack wave_guage_reward
		{
			get { return _wave_guage_reward; }
			set { _wave_guage_reward = value; }
		}
		private noblesse.Packet.WaveRankReward.Ack _wave_rank_reward = null;
		[global::ProtoBuf.ProtoMember(647, IsRequired = false, Name=@"wave_rank_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WaveRankReward.Ack))]
		public noblesse.Packet.WaveRankReward.Ack wave_rank_reward
		{
			get { return _wave_rank_reward; }
			set { _wave_rank_reward = value; }
		}
		private noblesse.Packet.WaveRankingList.Ack _wave_ranking_list = null;
		[global::ProtoBuf.ProtoMember(648, IsRequired = false, Name=@"wave_ranking_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WaveRankingList.Ack))]
		public noblesse.Packet.WaveRankingList.Ack wave_ranking_list
		{
			get { return _wave_ranking_list; }
			set { _wave_ranking_list = value; }
		}
		/// <summary>
		/// Tags 651 and 652 pair up, with key 5210 (DA 28) for 651. Tags 653 to 660 are unassigned.
		/// </summary>
		private noblesse.Packet.StartTowerDungeon.Ack _start_tower_dungeon = null;
		[global::ProtoBuf.ProtoMember(651, IsRequired = false, Name=@"start_tower_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartTowerDungeon.Ack))]
		public noblesse.Packet.StartTowerDungeon.Ack start_tower_dungeon
		{
			get { return _start_tower_dungeon; }
			set { _start_tower_dungeon = value; }
		}
		private noblesse.Packet.EndTowerDungeon.Ack _end_tower_dungeon = null;
		[global::ProtoBuf.ProtoMember(652, IsRequired = false, Name=@"end_tower_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndTowerDungeon.Ack))]
		public noblesse.Packet.EndTowerDungeon.Ack end_tower_dungeon
		{
			get { return _end_tower_dungeon; }
			set { _end_tower_dungeon = value; }
		}
		/// <summary>
		/// Tags 661 to 663 form a run of three, with key 5290 (AA 29) for 661.
		/// </summary>
		private noblesse.Packet.StartSecretDungeon.Ack _start_secret_dungeon = null;
		[global::ProtoBuf.ProtoMember(661, IsRequired = false, Name=@"start_secret_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartSecretDungeon.Ack))]
		public noblesse.Packet.StartSecretDungeon.Ack start_secret_dungeon
		{
			get { return _start_secret_dungeon; }
			set { _start_secret_dungeon = value; }
		}
		private noblesse.Packet.EndSecretDungeon.Ack _end_secret_dungeon = null;
		[global::ProtoBuf.ProtoMember(662, IsRequired = false, Name=@"end_secret_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndSecretDungeon.Ack))]
		public noblesse.Packet.EndSecretDungeon.Ack end_secret_dungeon
		{
			get { return _end_secret_dungeon; }
			set { _end_secret_dungeon = value; }
		}
		private noblesse.Packet.SecretDungeonList.Ack _secret_dungeon_list = null;
		[global::ProtoBuf.ProtoMember(663, IsRequired = false, Name=@"secret_dungeon_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SecretDungeonList.Ack))]
		public noblesse.Packet.SecretDungeonList.Ack secret_dungeon_list
		{
			get { return _secret_dungeon_list; }
			set { _secret_dungeon_list = value; }
		}
		/// <summary>
		/// Tags 671 to 678 are contiguous, eight slots, with key 5370 (FA 29) for 671.
		/// </summary>
		private noblesse.Packet.StartPVP.Ack _start_pvp = null;
		[global::ProtoBuf.ProtoMember(671, IsRequired = false, Name=@"start_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartPVP.Ack))]
		public noblesse.Packet.StartPVP.Ack start_pvp
		{
			get { return _start_pvp; }
			set { _start_pvp = value; }
		}
		private noblesse.Packet.EndPVP.Ack _end_pvp = null;
		[global::ProtoBuf.ProtoMember(672, IsRequired = false, Name=@"end_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndPVP.Ack))]
		public noblesse.Packet.EndPVP.Ack end_pvp
		{
			get { return _end_pvp; }
			set { _end_pvp = value; }
		}
		private noblesse.Packet.GetPvpInfo.Ack _get_pvp_info = null;
		[global::ProtoBuf.ProtoMember(673, IsRequired = false, Name=@"get_pvp_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPvpInfo.Ack))]
		public noblesse.Packet.GetPvpInfo.Ack get_pvp_info
		{
			get { return _get_pvp_info; }
			set { _get_pvp_info = value; }
		}
		private noblesse.Packet.GetPvpList.Ack _get_pvp_list = null;
		[global::ProtoBuf.ProtoMember(674, IsRequired = false, Name=@"get_pvp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPvpList.Ack))]
		public noblesse.Packet.GetPvpList.Ack get_pvp_list
		{
			get { return _get_pvp_list; }
			set { _get_pvp_list = value; }
		}
		private noblesse.Packet.PvpGuageReward.Ack _pvp_guage_reward = null;
		[global::ProtoBuf.ProtoMember(675, IsRequired = false, Name=@"pvp_guage_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PvpGuageReward.Ack))]
		public noblesse.Packet.PvpGuageReward.Ack pvp_guage_reward
		{
			get { return _pvp_guage_reward; }
			set { _pvp_guage_reward = value; }
		}
		private noblesse.Packet.PvpRankReward.Ack _pvp_rank_reward = null;
		[global::ProtoBuf.ProtoMember(676, IsRequired = false, Name=@"pvp_rank_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PvpRankReward.Ack))]
		public noblesse.Packet.PvpRankReward.Ack pvp_rank_reward
		{
			get { return _pvp_rank_reward; }
			set { _pvp_rank_reward = value; }
		}
		private noblesse.Packet.PvpRecord.Ack _pvp_record = null;
		[global::ProtoBuf.ProtoMember(677, IsRequired = false, Name=@"pvp_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PvpRecord.Ack))]
		public noblesse.Packet.PvpRecord.Ack pvp_record
		{
			get { return _pvp_record; }
			set { _pvp_record = value; }
		}
		private noblesse.Packet.FriendShipFight.Ack _friend_ship_fight = null;
		[global::ProtoBuf.ProtoMember(678, IsRequired = false, Name=@"friend_ship_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FriendShipFight.Ack))]
		public noblesse.Packet.FriendShipFight.Ack friend_ship_fight
		{
			get { return _friend_ship_fight; }
			set { _friend_ship_fight = value; }
		}
		/// <summary>
		/// Tags 679 to 681 are skipped. Tags 682 to 686 form a run of five, with key 5458 (D2 2A)
		/// for 682.
		/// </summary>
		private noblesse.Packet.FerociousBattlefieldEnd.Ack _ferocious_battlefield_end = null;
		[global::ProtoBuf.ProtoMember(682, IsRequired = false, Name=@"ferocious_battlefield_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FerociousBattlefieldEnd.Ack))]
		public noblesse.Packet.FerociousBattlefieldEnd.Ack ferocious_battlefield_end
		{
			get { return _ferocious_battlefield_end; }
			set { _ferocious_battlefield_end = value; }
		}
		private noblesse.Packet.FerociousBattlefieldInfo.Ack _ferocious_battlefield_info = null;
		[global::ProtoBuf.ProtoMember(683, IsRequired = false, Name=@"ferocious_battlefield_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FerociousBattlefieldInfo.Ack))]
		public noblesse.Packet.FerociousBattlefieldInfo.Ack ferocious_battlefield_info
		{
			get { return _ferocious_battlefield_info; }
			set { _ferocious_battlefield_info = value; }
		}
		private noblesse.Packet.FerociousBattlefieldRank.Ack _ferocious_battlefield_rank = null;
		[global::ProtoBuf.ProtoMember(684, IsRequired = false, Name=@"ferocious_battlefield_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FerociousBattlefieldRank.Ack))]
		public noblesse.Packet.FerociousBattlefieldRank.Ack ferocious_battlefield_rank
		{
			get { return _ferocious_battlefield_rank; }
			set { _ferocious_battlefield_rank = value; }
		}
		private noblesse.Packet.FerociousBattlefieldTicket.Ack _ferocious_battlefield_ticket = null;
		[global::ProtoBuf.ProtoMember(685, IsRequired = false, Name=@"ferocious_battlefield_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FerociousBattlefieldTicket.Ack))]
		public noblesse.Packet.FerociousBattlefieldTicket.Ack ferocious_battlefield_ticket
		{
			get { return _ferocious_battlefield_ticket; }
			set { _ferocious_battlefield_ticket = value; }
		}
		private noblesse.Packet.FerociousBattlefieldSeasonRank.Ack _ferocious_battlefield_season_rank = null;
		[global::ProtoBuf.ProtoMember(686, IsRequired = false, Name=@"ferocious_battlefield_season_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FerociousBattlefieldSeasonRank.Ack))]
		public noblesse.Packet.FerociousBattlefieldSeasonRank.Ack ferocious_battlefield_season_rank
		{
			get { return _ferocious_battlefield_season_rank; }
			set { _ferocious_battlefield_season_rank = value; }
		}
		/// <summary>
		/// Tags 691 to 696 are contiguous, six slots, with key 5530 (9A 2B) for 691. After 696 the
		/// next declared tag is 811.
		/// </summary>
		private noblesse.Packet.PowerWarfareCombatStart.Ack _power_warfare_combat_start = null;
		[global::ProtoBuf.ProtoMember(691, IsRequired = false, Name=@"power_warfare_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PowerWarfareCombatStart.Ack))]
		public noblesse.Packet.PowerWarfareCombatStart.Ack power_warfare_combat_start
		{
			get { return _power_warfare_combat_start; }
			set { _power_warfare_combat_start = value; }
		}
		private noblesse.Packet.PowerWarfareCombatEnd.Ack _power_warfare_combat_end = null;
		[global::ProtoBuf.ProtoMember(692, IsRequired = false, Name=@"power_warfare_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PowerWarfareCombatEnd.Ack))]
		public noblesse.Packet.PowerWarfareCombatEnd.Ack power_warfare_combat_end
		{
			get { return _power_warfare_combat_end; }
			set { _power_warfare_combat_end = value; }
		}
		private noblesse.Packet.ChoiceOfPowerWarfare.Ack _choice_of_power_warfare = null;
		[global::ProtoBuf.ProtoMember(693, IsRequired = false, Name=@"choice_of_power_warfare", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ChoiceOfPowerWarfare.Ack))]
		public noblesse.Packet.ChoiceOfPowerWarfare.Ack choice_of_power_warfare
		{
			get { return _choice_of_power_warfare; }
			set { _choice_of_power_warfare = value; }
		}
		private noblesse.Packet.PowerWarfareInfo.Ack _power_warfare_info = null;
		[global::ProtoBuf.ProtoMember(694, IsRequired = false, Name=@"power_warfare_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PowerWarfareInfo.Ack))]
		public noblesse.Packet.PowerWarfareInfo.Ack power_warfare_info
		{
			get { return _power_warfare_info; }
			set { _power_warfare_info = value; }
		}
		private noblesse.Packet.PowerWarfareRank.Ack _power_warfare_rank = null;
		[global::ProtoBuf.ProtoMember(695, IsRequired = false, Name=@"power_warfare_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PowerWarfareRank.Ack))]
		public noblesse.Packet.PowerWarfareRank.Ack power_warfare_rank
		{
			get { return _power_warfare_rank; }
			set { _power_warfare_rank = value; }
		}
		private noblesse.Packet.PowerWarfareZoneInfo.Ack _power_warfare_zone_info = null;
		[global::ProtoBuf.ProtoMember(696, IsRequired = false, Name=@"power_warfare_zone_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PowerWarfareZoneInfo.Ack))]
		public noblesse.Packet.PowerWarfareZoneInfo.Ack power_warfare_zone_info
		{
			get { return _power_warfare_zone_info; }
			set { _power_warfare_zone_info = value; }
		}
		/// <summary>
		/// Tag 811 has key 6490, sent as DA 32: 90 with the continuation bit, then 50. Tags 811 to
		/// 815 are contiguous.
		/// </summary>
		private noblesse.Packet.CreateGuild.Ack _create_guild = null;
		[global::ProtoBuf.ProtoMember(811, IsRequired = false, Name=@"create_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CreateGuild.Ack))]
		public noblesse.Packet.CreateGuild.Ack create_guild
		{
			get { return _create_guild; }
			set { _create_guild = value; }
		}
		private noblesse.Packet.GetGuildInfo.Ack _get_guild_info = null;
		[global::ProtoBuf.ProtoMember(812, IsRequired = false, Name=@"get_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetGuildInfo.Ack))]
		public noblesse.Packet.GetGuildInfo.Ack get_guild_info
		{
			get { return _get_guild_info; }
			set { _get_guild_info = value; }
		}
		private noblesse.Packet.GetGuildMember.Ack _get_guild_member = null;
		[global::ProtoBuf.ProtoMember(813, IsRequired = false, Name=@"get_guild_member", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetGuildMember.Ack))]
		public noblesse.Packet.GetGuildMember.Ack get_guild_member
		{
			get { return _get_guild_member; }
			set { _get_guild_member = value; }
		}
		private noblesse.Packet.CheckJoinGuild.Ack _check_join_guild = null;
		[global::ProtoBuf.ProtoMember(814, IsRequired = false, Name=@"check_join_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CheckJoinGuild.Ack))]
		public noblesse.Packet.CheckJoinGuild.Ack check_join_guild
		{
			get { return _check_join_guild; }
			set { _check_join_guild = value; }
		}
		private noblesse.Packet.FindGuildInfo.Ack _find_guild_info = null;
		[global::ProtoBuf.ProtoMember(815, IsRequired = false, Name=@"find_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FindGuildInfo.Ack))]
		public noblesse.Packet.FindGuildInfo.Ack find_guild_info
		{
			get { return _find_guild_info; }
			set { _find_guild_info = value; }
		}
		/// <summary>
		/// Tags 821 and 822 are followed by 824, and 823 is unassigned. The key for 821 is 6570 (AA
		/// 33).
		/// </summary>
		private noblesse.Packet.GuildAccept.Ack _guild_accept = null;
		[global::ProtoBuf.ProtoMember(821, IsRequired = false, Name=@"guild_accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildAccept.Ack))]
		public noblesse.Packet.GuildAccept.Ack guild_accept
		{
			get { return _guild_accept; }
			set { _guild_accept = value; }
		}
		private noblesse.Packet.GuildAttend.Ack _guild_attend = null;
		[global::ProtoBuf.ProtoMember(822, IsRequired = false, Name=@"guild_attend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildAttend.Ack))]
		public noblesse.Packet.GuildAttend.Ack guild_attend
		{
			get { return _guild_attend; }
			set { _guild_attend = value; }
		}
		private noblesse.Packet.GuildDetailInfo.Ack _guild_detail_info = null;
		[global::ProtoBuf.ProtoMember(824, IsRequired = false, Name=@"guild_detail_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildDetailInfo.Ack))]
		public noblesse.Packet.GuildDetailInfo.Ack guild_detail_info
		{
			get { return _guild_detail_info; }
			set { _guild_detail_info = value; }
		}
		/// <summary>
		/// From 827 to 839 the declared tags are 827, 828, 829, 831, 833, 837 and 839. Each tag in
		/// between has no property.
		/// </summary>
		private noblesse.Packet.GuildJoin.Ack _guild_join = null;
		[global::ProtoBuf.ProtoMember(827, IsRequired = false, Name=@"guild_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildJoin.Ack))]
		public noblesse.Packet.GuildJoin.Ack guild_join
		{
			get { return _guild_join; }
			set { _guild_join = value; }
		}
		private noblesse.Packet.GuildList.Ack _guild_list = null;
		[global::ProtoBuf.ProtoMember(828, IsRequired = false, Name=@"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildList.Ack))]
		public noblesse.Packet.GuildList.Ack guild_list
		{
			get { return _guild_list; }
			set { _guild_list = value; }
		}
		private noblesse.Packet.GuildMasterChange.Ack _guild_master_change = null;
		[global::ProtoBuf.ProtoMember(829, IsRequired = false, Name=@"guild_master_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildMasterChange.Ack))]
		public noblesse.Packet.GuildMasterChange.Ack guild_master_change
		{
			get { return _guild_master_change; }
			set { _guild_master_change = value; }
		}
		private noblesse.Packet.GuildNameChange.Ack _guild_name_change = null;
		[global::ProtoBuf.ProtoMember(831, IsRequired = false, Name=@"guild_name_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildNameChange.Ack))]
		public noblesse.Packet.GuildNameChange.Ack guild_name_change
		{
			get { return _guild_name_change; }
			set { _guild_name_change = value; }
		}
		private noblesse.Packet.GuildNewsList.Ack _guild_news_list = null;
		[global::ProtoBuf.ProtoMember(833, IsRequired = false, Name=@"guild_news_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildNewsList.Ack))]
		public noblesse.Packet.GuildNewsList.Ack guild_news_list
		{
			get { return _guild_news_list; }
			set { _guild_news_list = value; }
		}
		private noblesse.Packet.GuildMemberKick.Ack _guild_member_kick = null;
		[global::ProtoBuf.ProtoMember(837, IsRequired = false, Name=@"guild_member_kick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildMemberKick.Ack))]
		public noblesse.Packet.GuildMemberKick.Ack guild_member_kick
		{
			get { return _guild_member_kick; }
			set { _guild_member_kick = value; }
		}
		private noblesse.Packet.GuildMemberRaidInfo.Ack _guild_member_raid_info = null;
		[global::ProtoBuf.ProtoMember(839, IsRequired = false, Name=@"guild_member_raid_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildMemberRaidInfo.Ack))]
		public noblesse.Packet.GuildMemberRaidInfo.Ack guild_member_raid_info
		{
			get { return _guild_member_raid_info; }
			set { _guild_member_raid_info = value; }
		}
		/// <summary>
		/// Tags 841 to 843 run together, with key 6730 (CA 34) for 841. 844 is skipped, and 845 to
		/// 847 follow.
		/// </summary>
		private noblesse.Packet.GuildRaidStart.Ack _guild_raid_start = null;
		[global::ProtoBuf.ProtoMember(841, IsRequired = false, Name=@"guild_raid_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildRaidStart.Ack))]
		public noblesse.Packet.GuildRaidStart.Ack guild_raid_start
		{
			get { return _guild_raid_start; }
			set { _guild_raid_start = value; }
		}
		private noblesse.Packet.GuildRaidEnd.Ack _guild_raid_end = null;
		[global::ProtoBuf.ProtoMember(842, IsRequired = false, Name=@"guild_raid_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildRaidEnd.Ack))]
		public noblesse.Packet.GuildRaidEnd.Ack guild_raid_end
		{
			get { return _guild_raid_end; }
			set { _guild_raid_end = value; }
		}
		private noblesse.Packet.GuildRaidDamageRank.Ack _guild_raid_damage_rank = null;
		[global::ProtoBuf.ProtoMember(843, IsRequired = false, Name=@"guild_raid_damage_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildRaidDamageRank.Ack))]
		public noblesse.Packet.GuildRaidDamageRank.Ack guild_raid_damage_rank
		{
			get { return _guild_raid_damage_rank; }
			set { _guild_raid_damage_rank = value; }
		}
		private noblesse.Packet.GuildRaidHeorReward.Ack _guild_raid_hero_reward = null;
		[global::ProtoBuf.ProtoMember(845, IsRequired = false, Name=@"guild_raid_hero_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildRaidHeorReward.Ack))]
		public noblesse.Packet.GuildRaidHeorReward.Ack guild_raid_hero_reward
		{
			get { return _guild_raid_hero_reward; }
			set { _guild_raid_hero_reward = value; }
		}
		private noblesse.Packet.GuildRaidInfo.Ack _guild_raid_info = null;
		[global::ProtoBuf.ProtoMember(846, IsRequired = false, Name=@"guild_raid_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildRaidInfo.Ack))]
		public noblesse.Packet.GuildRaidInfo.Ack guild_raid_info
		{
			get { return _guild_raid_info; }
			set { _guild_raid_info = value; }
		}
		private noblesse.Packet.GuildRaidRank.Ack _guild_raid_rank = null;
		[global::ProtoBuf.ProtoMember(847, IsRequired = false, Name=@"guild_raid_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildRaidRank.Ack))]
		public noblesse.Packet.GuildRaidRank.Ack guild_raid_rank
		{
			get { return _guild_raid_rank; }
			set { _guild_raid_rank = value; }
		}
		/// <summary>
		/// Tag 851, key 6810 (9A 35), stands apart. 852 is skipped, and 853 to 857 continue.
		/// </summary>
		private noblesse.Packet.GuildBattleEnter.Ack _guild_battle_enter = null;
		[global::ProtoBuf.ProtoMember(851, IsRequired = false, Name=@"guild_battle_enter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleEnter.Ack))]
		public noblesse.Packet.GuildBattleEnter.Ack guild_battle_enter
		{
			get { return _guild_battle_enter; }
			set { _guild_battle_enter = value; }
		}
		private noblesse.Packet.GuildBattleInfo.Ack _guild_battle_info = null;
		[global::ProtoBuf.ProtoMember(853, IsRequired = false, Name=@"guild_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleInfo.Ack))]
		public noblesse.Packet.GuildBattleInfo.Ack guild_battle_info
		{
			get { return _guild_battle_info; }
			set { _guild_battle_info = value; }
		}
		private noblesse.Packet.GuildBattleRank.Ack _guild_battle_rank = null;
		[global::ProtoBuf.ProtoMember(854, IsRequired = false, Name=@"guild_battle_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleRank.Ack))]
		public noblesse.Packet.GuildBattleRank.Ack guild_battle_rank
		{
			get { return _guild_battle_rank; }
			set { _guild_battle_rank = value; }
		}
		private noblesse.Packet.GuildBattleLog.Ack _guild_battle_log = null;
		[global::ProtoBuf.ProtoMember(855, IsRequired = false, Name=@"guild_battle_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleLog.Ack))]
		public noblesse.Packet.GuildBattleLog.Ack guild_battle_log
		{
			get { return _guild_battle_log; }
			set { _guild_battle_log = value; }
		}
		private noblesse.Packet.GuildBattleDailyLog.Ack _guild_battle_daily_log = null;
		[global::ProtoBuf.ProtoMember(856, IsRequired = false, Name=@"guild_battle_daily_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleDailyLog.Ack))]
		public noblesse.Packet.GuildBattleDailyLog.Ack guild_battle_daily_log
		{
			get { return _guild_battle_daily_log; }
			set { _guild_battle_daily_log = value; }
		}
		private noblesse.Packet.GetGuildBattlePosition.Ack _get_guild_battle_position = null;
		[global::ProtoBuf.ProtoMember(857, IsRequired = false, Name=@"get_guild_battle_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetGuildBattlePosition.Ack))]
		public noblesse.Packet.GetGuildBattlePosition.Ack get_guild_battle_position
		{
			get { return _get_guild_battle_position; }
			set { _get_guild_battle_position = value; }
		}
		/// <summary>
		/// Tags 861 to 863 form a run of three, with key 6890 (EA 35) for 861. The next declared
		/// tag is 901.
		/// </summary>
		private noblesse.Packet.GuildBattleMemberCombatStart.Ack _guild_battle_member_combat_start = null;
		[global::ProtoBuf.ProtoMember(861, IsRequired = false, Name=@"guild_battle_member_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleMemberCombatStart.Ack))]
		public noblesse.Packet.GuildBattleMemberCombatStart.Ack guild_battle_member_combat_start
		{
			get { return _guild_battle_member_combat_start; }
			set { _guild_battle_member_combat_start = value; }
		}
		private noblesse.Packet.GuildBattleMemberCombatEnd.Ack _guild_battle_member_combat_end = null;
		[global::ProtoBuf.ProtoMember(862, IsRequired = false, Name=@"guild_battle_member_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleMemberCombatEnd.Ack))]
		public noblesse.Packet.GuildBattleMemberCombatEnd.Ack guild_battle_member_combat_end
		{
			get { return _guild_battle_member_combat_end; }
			set { _guild_battle_member_combat_end = value; }
		}
		private noblesse.Packet.GuildBattleMemberCombatInfo.Ack _guild_battle_member_combat_info = null;
		[global::ProtoBuf.ProtoMember(863, IsRequired = false, Name=@"guild_battle_member_combat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleMemberCombatInfo.Ack))]
		public noblesse.Packet.GuildBattleMemberCombatInfo.Ack guild_battle_member_combat_info
		{
			get { return _guild_battle_member_combat_info; }
			set { _guild_battle_member_combat_info = value; }
		}
		/// <summary>
		/// Tag 901 has key 7210 (AA 38). Tags 901 and 902 pair up, then come 906 to 908, then 911
		/// to 914.
		/// </summary>
		private noblesse.Packet.BuyShop.Ack _buy_shop = null;
		[global::ProtoBuf.ProtoMember(901, IsRequired = false, Name=@"buy_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.BuyShop.Ack))]
		public noblesse.Packet.BuyShop.Ack buy_shop
		{
			get { return _buy_shop; }
			set { _buy_shop = value; }
		}
		private noblesse.Packet.GetPackageInfo.Ack _get_package_info = null;
		[global::ProtoBuf.ProtoMember(902, IsRequired = false, Name=@"get_package_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPackageInfo.Ack))]
		public noblesse.Packet.GetPackageInfo.Ack get_package_info
		{
			get { return _get_package_info; }
			set { _get_package_info = value; }
		}
		private noblesse.Packet.RewardPackageItem.Ack _reward_package_item = null;
		[global::ProtoBuf.ProtoMember(906, IsRequired = false, Name=@"reward_package_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.RewardPackageItem.Ack))]
		public noblesse.Packet.RewardPackageItem.Ack reward_package_item
		{
			get { return _reward_package_item; }
			set { _reward_package_item = value; }
		}
		private noblesse.Packet.PackageShopList.Ack _package_shop_list = null;
		[global::ProtoBuf.ProtoMember(907, IsRequired = false, Name=@"package_shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PackageShopList.Ack))]
		public noblesse.Packet.PackageShopList.Ack package_shop_list
		{
			get { return _package_shop_list; }
			set { _package_shop_list = value; }
		}
		private noblesse.Packet.PackageTakeList.Ack _package_take_list = null;
		[global::ProtoBuf.ProtoMember(908, IsRequired = false, Name=@"package_take_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PackageTakeList.Ack))]
		public noblesse.Packet.PackageTakeList.Ack package_take_list
		{
			get { return _package_take_list; }
			set { _package_take_list = value; }
		}
		/// <summary>
		/// Tag 911 has key 7290, sent as FA 38. Tags 911 to 914 are the last declared slots, and
		/// 914 is the highest tag in Ack.
		/// </summary>
		private noblesse.Packet.PurchaseList.Ack _purchase_list = null;
		[global::ProtoBuf.ProtoMember(911, IsRequired = false, Name=@"purchase_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PurchaseList.Ack))]
		public noblesse.Packet.PurchaseList.Ack purchase_list
		{
			get { return _purchase_list; }
			set { _purchase_list = value; }
		}
		private noblesse.Packet.PurchaseMake.Ack _purchase_make = null;
		[global::ProtoBuf.ProtoMember(912, IsRequired = false, Name=@"purchase_make", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PurchaseMake.Ack))]
		public noblesse.Packet.PurchaseMake.Ack purchase_make
		{
			get { return _purchase_make; }
			set { _purchase_make = value; }
		}
		private noblesse.Packet.PurchaseInfo.Ack _purchase_info = null;
		[global::ProtoBuf.ProtoMember(913, IsRequired = false, Name=@"purchase_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PurchaseInfo.Ack))]
		public noblesse.Packet.PurchaseInfo.Ack purchase_info
		{
			get { return _purchase_info; }
			set { _purchase_info = value; }
		}
		private noblesse.Packet.PurchaseTake.Ack _purchase_take = null;
		[global::ProtoBuf.ProtoMember(914, IsRequired = false, Name=@"purchase_take", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PurchaseTake.Ack))]
		public noblesse.Packet.PurchaseTake.Ack purchase_take
		{
			get { return _purchase_take; }
			set { _purchase_take = value; }
		}
		/// <summary>
		/// extensionObject starts null and is created on demand. Fields whose tags match no
		/// property, such as 311 or 500, are stored here on reading and written back out when the
		/// same Ack is serialized again, so they survive a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit implementation, so it is reachable only through an IExtensible reference.
		/// Extensible.GetExtensionObject creates the object only when createIfMissing is true, so
		/// passing false lets a caller check for captured data without allocating.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
