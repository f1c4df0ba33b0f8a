/*
 * Defines the request envelope that protobuf-net serializes. A Req carries a protocol value, a
 * serial number and a session id, plus one optional nested request per operation, each bound to
 * its own field number. A sender sets the three header values, assigns the nested requests it
 * wants and leaves the rest null; the serializer then writes the header and every non-null nested
 * request. A receiver gets a Req built through the parameterless constructor and filled by field
 * number, with undeclared numbers held in the extension store. The properties share no state and
 * check nothing, so matching protocol to the nested request is left to callers.
 */
namespace noblesse {
	/// <summary>
	/// The contract name only labels the message, for example in a generated schema. The binary
	/// encoding identifies members by the numbers in their ProtoMember attributes, so renaming this
	/// class or any property leaves the wire format unchanged, while renumbering a member breaks
	/// compatibility with any peer that still uses the old number.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Req")]
	public class Req : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The serializer needs an empty Req to fill while reading a stream. After this constructor
		/// runs, every nested request is null and protocol, serial and session_id hold their type
		/// defaults until the stream or a caller supplies values.
		/// </summary>
		public Req() {}
		
		/// <summary>
		/// The setter below stores any value of the enum type, including one that matches no
		/// declared member, because it performs no range check.
		/// </summary>
		private noblesse.Protocol.name _protocol;
		/// <summary>
		/// Field 1 with IsRequired set, so the serializer writes it even when it equals the enum's
		/// zero value instead of skipping it as a default. TwosComplement sends the underlying
		/// integer as a plain varint under the single key byte 0x08, which is 1 shifted left three
		/// bits with wire type 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"protocol", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public noblesse.Protocol.name protocol
		{
			get { return _protocol; }
			set { _protocol = value; }
		}
		/// <summary>
		/// Holds the sequence value exactly as the caller assigned it; nothing in this class
		/// increments or checks it, so two requests built with the same value carry the same
		/// serial.
		/// </summary>
		private int _serial;
		/// <summary>
		/// Field 2 is a standard varint under key 0x10 and, being required, is written even when
		/// zero. Small positive values stay compact, for example 300 becomes AC 02, but
		/// TwosComplement does no zigzag step, so any negative serial is sign-extended to 64 bits
		/// and always costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"serial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int serial
		{
			get { return _serial; }
			set { _serial = value; }
		}
		/// <summary>
		/// The setter keeps the array reference it is given and does not copy it, so changes the
		/// caller makes to that array after assignment show up in the next serialization of this
		/// Req.
		/// </summary>
		private byte[] _session_id;
		/// <summary>
		/// Field 3 uses wire type 2, so it goes out as key 0x1A, a varint byte count and then the
		/// raw bytes. A 16-byte id costs 1 + 1 + 16 = 18 bytes; an id longer than 127 bytes needs a
		/// two-byte length instead.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public byte[] session_id
		{
			get { return _session_id; }
			set { _session_id = value; }
		}
		/// <summary>
		/// Every nested request starts null, and null members are left out of the output entirely,
		/// so a Req with only the header set serializes to just fields 1, 2 and 3.
		/// </summary>
		private noblesse.Packet.CheckVersion.Req _check_version = null;
		/// <summary>
		/// Field 101 needs a two-byte key: (101 &lt;&lt; 3) | 2 = 810, written as the varint AA 06.
		/// Any field number from 16 to 2047 takes two key bytes, and every number in this class is
		/// below 2048, so no key here grows past two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"check_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CheckVersion.Req))]
		public noblesse.Packet.CheckVersion.Req check_version
		{
			get { return _check_version; }
			// Assigning null drops this member from the next serialization. Assigning an instance
			// whose nested message encodes to nothing still sends the field as its key plus a zero
			// length, three bytes here, so a reader sees the member as present rather than absent.
			set { _check_version = value; }
		}
		/// <summary>
		/// No member uses field 102, so a field 102 found in incoming data is not discarded: the
		/// serializer keeps it in extensionObject and writes it back if the same instance is
		/// serialized again.
		/// </summary>
		private noblesse.Packet.LoginUser.Req _login_user = null;
		/// <summary>
		/// Field 103 has key BA 06. A nested message of 200 bytes here costs the two key bytes, a
		/// two-byte length C8 01 and the 200 bytes, 204 in all; lengths up to 127 fit in one byte
		/// and up to 16383 in two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"login_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.LoginUser.Req))]
		public noblesse.Packet.LoginUser.Req login_user
		{
			get { return _login_user; }
			set { _login_user = value; }
		}
		private noblesse.Packet.RegisterUser.Req _register_user = null;
		/// <summary>
		/// Field 104 is written under key C2 06. IsRequired = false together with the null default
		/// means the member costs nothing on the wire until a caller assigns an instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"register_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.RegisterUser.Req))]
		public noblesse.Packet.RegisterUser.Req register_user
		{
			get { return _register_user; }
			set { _register_user = value; }
		}
		/// <summary>
		/// Declaration order does not follow field numbers: this member, numbered 407, sits between
		/// 104 and 212. protobuf-net writes members in ascending field-number order and readers
		/// accept fields in any order, so moving declarations around does not change compatibility.
		/// </summary>
		private noblesse.Packet.WithDrawUser.Req _with_draw_user = null;
		/// <summary>
		/// Field 407 is written under key BA 19, computed as (407 &lt;&lt; 3) | 2 = 3258, whose low
		/// seven bits 58 get the continuation bit and whose remaining value 25 forms the second
		/// byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(407, IsRequired = false, Name=@"with_draw_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WithDrawUser.Req))]
		public noblesse.Packet.WithDrawUser.Req with_draw_user
		{
			get { return _with_draw_user; }
			set { _with_draw_user = value; }
		}
		private noblesse.Packet.GetInventory.Req _get_inventory = null;
		/// <summary>
		/// Field 212 has key A2 0D. Like every nested request here it is length-delimited, so a
		/// reader that skips this field can jump over its contents by the length prefix without
		/// parsing them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(212, IsRequired = false, Name=@"get_inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetInventory.Req))]
		public noblesse.Packet.GetInventory.Req get_inventory
		{
			get { return _get_inventory; }
			set { _get_inventory = value; }
		}
		private noblesse.Packet.TeamSetting.Req _team_setting = null;
		/// <summary>
		/// Field 308 is written under key A2 13, the same first byte as field 212 because both
		/// numbers leave 34 in the key's low seven bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(308, IsRequired = false, Name=@"team_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.TeamSetting.Req))]
		public noblesse.Packet.TeamSetting.Req team_setting
		{
			get { return _team_setting; }
			set { _team_setting = value; }
		}
		/// <summary>
		/// Fields 621, 622 and 623 are consecutive, yet each is an independent member: nothing here
		/// stops a caller from setting start_story_stage and end_story_stage on one Req, and in
		/// that case both are written.
		/// </summary>
		private noblesse.Packet.StartStoryStage.Req _start_story_stage = null;
		/// <summary>
		/// Field 621 is written under key EA 26, from (621 &lt;&lt; 3) | 2 = 4970 = 38 * 128 + 106.
		/// </summary>
		[global::ProtoBuf.ProtoMember(621, IsRequired = false, Name=@"start_story_stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartStoryStage.Req))]
		public noblesse.Packet.StartStoryStage.Req start_story_stage
		{
			get { return _start_story_stage; }
			set { _start_story_stage = value; }
		}
		private noblesse.Packet.EndStoryStage.Req _end_story_stage = null;
		/// <summary>
		/// Field 622 has key F2 26. If incoming data carries field 622 twice, protobuf merges the
		/// second nested message into the first instead of replacing it: scalar fields inside take
		/// the later value and repeated fields inside are appended.
		/// </summary>
		[global::ProtoBuf.ProtoMember(622, IsRequired = false, Name=@"end_story_stage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndStoryStage.Req))]
		public noblesse.Packet.EndStoryStage.Req end_story_stage
		{
			get { return _end_story_stage; }
			set { _end_story_stage = value; }
		}
		private noblesse.Packet.ClearStageList.Req _clear_stage_list = null;
		/// <summary>
		/// Field 623 is written under key FA 26, eight above field 622's F2 26 in the first byte
		/// because each step in field number adds 8 to the key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(623, IsRequired = false, Name=@"clear_stage_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ClearStageList.Req))]
		public noblesse.Packet.ClearStageList.Req clear_stage_list
		{
			get { return _clear_stage_list; }
			set { _clear_stage_list = value; }
		}
		private noblesse.Packet.ItemLock.Req _item_lock = null;
		/// <summary>
		/// Field 321 has key 8A 14. Field numbers only need to be unique within this class;
		/// protobuf-net refuses to build a model for a type in which two members share a number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(321, IsRequired = false, Name=@"item_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ItemLock.Req))]
		public noblesse.Packet.ItemLock.Req item_lock
		{
			get { return _item_lock; }
			set { _item_lock = value; }
		}
		private noblesse.Packet.DeleteTeamAll.Req _delete_team_all = null;
		/// <summary>
		/// Field 309 is written under key AA 13, placing it right after field 308's A2 13 in the
		/// output even though it is declared much later.
		/// </summary>
		[global::ProtoBuf.ProtoMember(309, IsRequired = false, Name=@"delete_team_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.DeleteTeamAll.Req))]
		public noblesse.Packet.DeleteTeamAll.Req delete_team_all
		{
			get { return _delete_team_all; }
			set { _delete_team_all = value; }
		}
		private noblesse.Packet.HeroEnchant.Req _hero_enchant = null;
		/// <summary>
		/// Field 302 is written under key F2 12 and field 301 below under EA 12, so in the output
		/// hero_compose precedes hero_enchant even though it is declared after it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(302, IsRequired = false, Name=@"hero_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroEnchant.Req))]
		public noblesse.Packet.HeroEnchant.Req hero_enchant
		{
			get { return _hero_enchant; }
			set { _hero_enchant = value; }
		}
		private noblesse.Packet.HeroCompose.Req _hero_compose = null;
		/// <summary>
		/// Field 301 has key EA 12. Any member whose number lies between 16 and 2047 is encoded
		/// identically whatever its name, so this number is the only thing a peer uses to recognise
		/// the member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(301, IsRequired = false, Name=@"hero_compose", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroCompose.Req))]
		public noblesse.Packet.HeroCompose.Req hero_compose
		{
			get { return _hero_compose; }
			set { _hero_compose = value; }
		}
		private noblesse.Packet.HeroEvolution.Req _hero_evolution = null;
		/// <summary>
		/// Field 303 is written under key FA 12; 303, 306 and 307 use the full two-byte key as
		/// well.
		/// </summary>
		[global::ProtoBuf.ProtoMember(303, IsRequired = false, Name=@"hero_evolution", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroEvolution.Req))]
		public noblesse.Packet.HeroEvolution.Req hero_evolution
		{
			get { return _hero_evolution; }
			set { _hero_evolution = value; }
		}
		private noblesse.Packet.HeroTranscend.Req _hero_transcend = null;
		/// <summary>
		/// Field 306 has key 92 13, from (306 &lt;&lt; 3) | 2 = 2450 = 19 * 128 + 18.
		/// </summary>
		[global::ProtoBuf.ProtoMember(306, IsRequired = false, Name=@"hero_transcend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroTranscend.Req))]
		public noblesse.Packet.HeroTranscend.Req hero_transcend
		{
			get { return _hero_transcend; }
			set { _hero_transcend = value; }
		}
		private noblesse.Packet.HeroWake.Req _hero_wake = null;
		/// <summary>
		/// Field 307 is written under key 9A 13. The getter and setter do nothing beyond storing
		/// the reference, so the same instance assigned to two Req objects is shared between them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(307, IsRequired = false, Name=@"hero_wake", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroWake.Req))]
		public noblesse.Packet.HeroWake.Req hero_wake
		{
			get { return _hero_wake; }
			set { _hero_wake = value; }
		}
		private noblesse.Packet.EquipItem.Req _equip_item = null;
		/// <summary>
		/// Field 331 has key DA 14. The nested request is serialized from its current contents at
		/// the moment the Req is written, so later changes to it affect only later serializations.
		/// </summary>
		[global::ProtoBuf.ProtoMember(331, IsRequired = false, Name=@"equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EquipItem.Req))]
		public noblesse.Packet.EquipItem.Req equip_item
		{
			get { return _equip_item; }
			set { _equip_item = value; }
		}
		private noblesse.Packet.EnchantEquipItem.Req _enchant_equip_item = null;
		/// <summary>
		/// Field 332 is written under key E2 14; a nested message up to 127 bytes long adds one
		/// length byte after it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(332, IsRequired = false, Name=@"enchant_equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EnchantEquipItem.Req))]
		public noblesse.Packet.EnchantEquipItem.Req enchant_equip_item
		{
			get { return _enchant_equip_item; }
			set { _enchant_equip_item = value; }
		}
		private noblesse.Packet.EvolutionEquipItem.Req _evolution_equip_item = null;
		/// <summary>
		/// Field 335 has key FA 14, from 2682 = 20 * 128 + 122.
		/// </summary>
		[global::ProtoBuf.ProtoMember(335, IsRequired = false, Name=@"evolution_equip_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EvolutionEquipItem.Req))]
		public noblesse.Packet.EvolutionEquipItem.Req evolution_equip_item
		{
			get { return _evolution_equip_item; }
			set { _evolution_equip_item = value; }
		}
		private noblesse.Packet.EquipItemAllRelease.Req _equip_item_all_release = null;
		/// <summary>
		/// Field 339 is written under key 9A 15. A zero-length nested message here still counts as
		/// present when read back, so a reader gets a non-null instance rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(339, IsRequired = false, Name=@"equip_item_all_release", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EquipItemAllRelease.Req))]
		public noblesse.Packet.EquipItemAllRelease.Req equip_item_all_release
		{
			get { return _equip_item_all_release; }
			set { _equip_item_all_release = value; }
		}
		private noblesse.Packet.StartDailyDungeon.Req _start_daily_dungeon = null;
		/// <summary>
		/// Field 631 has key BA 27, from (631 &lt;&lt; 3) | 2 = 5050 = 39 * 128 + 58.
		/// </summary>
		[global::ProtoBuf.ProtoMember(631, IsRequired = false, Name=@"start_daily_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartDailyDungeon.Req))]
		public noblesse.Packet.StartDailyDungeon.Req start_daily_dungeon
		{
			get { return _start_daily_dungeon; }
			set { _start_daily_dungeon = value; }
		}
		private noblesse.Packet.EndDailyDungeon.Req _end_daily_dungeon = null;
		/// <summary>
		/// Field 632 is written under key C2 27. As with the story stage pair, nothing links this
		/// member to start_daily_dungeon; both may be set or left null independently.
		/// </summary>
		[global::ProtoBuf.ProtoMember(632, IsRequired = false, Name=@"end_daily_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndDailyDungeon.Req))]
		public noblesse.Packet.EndDailyDungeon.Req end_daily_dungeon
		{
			get { return _end_daily_dungeon; }
			set { _end_daily_dungeon = value; }
		}
		private noblesse.Packet.StartWaveDungeon.Req _start_wave_dungeon = null;
		/// <summary>
		/// Field 641 has key 8A 28, from 5130 = 40 * 128 + 10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(641, IsRequired = false, Name=@"start_wave_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartWaveDungeon.Req))]
		public noblesse.Packet.StartWaveDungeon.Req start_wave_dungeon
		{
			get { return _start_wave_dungeon; }
			set { _start_wave_dungeon = value; }
		}
		private noblesse.Packet.EndWaveDungeon.Req _end_wave_dungeon = null;
		/// <summary>
		/// Field 642 is written under key 92 28.
		/// </summary>
		[global::ProtoBuf.ProtoMember(642, IsRequired = false, Name=@"end_wave_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndWaveDungeon.Req))]
		public noblesse.Packet.EndWaveDungeon.Req end_wave_dungeon
		{
			get { return _end_wave_dungeon; }
			set { _end_wave_dungeon = value; }
		}
		private noblesse.Packet.WaveDungeonInfo.Req _wave_dungeon_info = null;
		/// <summary>
		/// Field 644 has key A2 28. No member of this class uses field 643 between the wave fields;
		/// wake_change below uses it, so the whole 641 to 648 run is numbered apart from
		/// declaration order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(644, IsRequired = false, Name=@"wave_dungeon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WaveDungeonInfo.Req))]
		public noblesse.Packet.WaveDungeonInfo.Req wave_dungeon_info
		{
			get { return _wave_dungeon_info; }
			set { _wave_dungeon_info = value; }
		}
		private noblesse.Packet.WaveRankingList.Req _wave_ranking_list = null;
		/// <summary>
		/// Field 648 is written under key C2 28. Numbers 646 and 647 appear on no member, so data
		/// carrying them ends up in the extension store rather than any property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(648, IsRequired = false, Name=@"wave_ranking_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WaveRankingList.Req))]
		public noblesse.Packet.WaveRankingList.Req wave_ranking_list
		{
			get { return _wave_ranking_list; }
			set { _wave_ranking_list = value; }
		}
		private noblesse.Packet.InvenExtend.Req _inven_extend = null;
		/// <summary>
		/// Field 413 has key EA 19, from (413 &lt;&lt; 3) | 2 = 3306 = 25 * 128 + 106.
		/// </summary>
		[global::ProtoBuf.ProtoMember(413, IsRequired = false, Name=@"inven_extend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.InvenExtend.Req))]
		public noblesse.Packet.InvenExtend.Req inven_extend
		{
			get { return _inven_extend; }
			set { _inven_extend = value; }
		}
		private noblesse.Packet.PlayerskillEnhance.Req _playerskill_enhance = null;
		/// <summary>
		/// Field 414 is written under key F2 19, one field step above inven_extend.
		/// </summary>
		[global::ProtoBuf.ProtoMember(414, IsRequired = false, Name=@"playerskill_enhance", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PlayerskillEnhance.Req))]
		public noblesse.Packet.PlayerskillEnhance.Req playerskill_enhance
		{
			get { return _playerskill_enhance; }
			set { _playerskill_enhance = value; }
		}
		private noblesse.Packet.SellItem.Req _sell_item = null;
		/// <summary>
		/// Field 322 has key 92 14.
		/// </summary>
		[global::ProtoBuf.ProtoMember(322, IsRequired = false, Name=@"sell_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SellItem.Req))]
		public noblesse.Packet.SellItem.Req sell_item
		{
			get { return _sell_item; }
			set { _sell_item = value; }
		}
		private noblesse.Packet.StartTowerDungeon.Req _start_tower_dungeon = null;
		/// <summary>
		/// Field 651 is written under key DA 28, from 5210 = 40 * 128 + 90.
		/// </summary>
		[global::ProtoBuf.ProtoMember(651, IsRequired = false, Name=@"start_tower_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartTowerDungeon.Req))]
		public noblesse.Packet.StartTowerDungeon.Req start_tower_dungeon
		{
			get { return _start_tower_dungeon; }
			set { _start_tower_dungeon = value; }
		}
		private noblesse.Packet.EndTowerDungeon.Req _end_tower_dungeon = null;
		/// <summary>
		/// Field 652 has key E2 28.
		/// </summary>
		[global::ProtoBuf.ProtoMember(652, IsRequired = false, Name=@"end_tower_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndTowerDungeon.Req))]
		public noblesse.Packet.EndTowerDungeon.Req end_tower_dungeon
		{
			get { return _end_tower_dungeon; }
			set { _end_tower_dungeon = value; }
		}
		private noblesse.Packet.ChangeNickName.Req _change_nick_name = null;
		/// <summary>
		/// Field 410 is written under key D2 19. An instance assigned here is written with its full
		/// contents on every serialization; the envelope keeps no record of what was sent before.
		/// </summary>
		[global::ProtoBuf.ProtoMember(410, IsRequired = false, Name=@"change_nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ChangeNickName.Req))]
		public noblesse.Packet.ChangeNickName.Req change_nick_name
		{
			get { return _change_nick_name; }
			set { _change_nick_name = value; }
		}
		private noblesse.Packet.GetFriendList.Req _get_friend_list = null;
		/// <summary>
		/// Field 271 has key FA 10, from (271 &lt;&lt; 3) | 2 = 2170 = 16 * 128 + 122.
		/// </summary>
		[global::ProtoBuf.ProtoMember(271, IsRequired = false, Name=@"get_friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetFriendList.Req))]
		public noblesse.Packet.GetFriendList.Req get_friend_list
		{
			get { return _get_friend_list; }
			set { _get_friend_list = value; }
		}
		private noblesse.Packet.FindFriendName.Req _find_friend_name = null;
		/// <summary>
		/// Field 272 is written under key 82 11, from 2178 = 17 * 128 + 2; the low seven bits drop
		/// to 2, so the first byte is just the continuation bit plus 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(272, IsRequired = false, Name=@"find_friend_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FindFriendName.Req))]
		public noblesse.Packet.FindFriendName.Req find_friend_name
		{
			get { return _find_friend_name; }
			set { _find_friend_name = value; }
		}
		private noblesse.Packet.FriendCommand.Req _friend_command = null;
		/// <summary>
		/// Field 273 has key 8A 11.
		/// </summary>
		[global::ProtoBuf.ProtoMember(273, IsRequired = false, Name=@"friend_command", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FriendCommand.Req))]
		public noblesse.Packet.FriendCommand.Req friend_command
		{
			get { return _friend_command; }
			set { _friend_command = value; }
		}
		private noblesse.Packet.VisitUser.Req _visit_user = null;
		/// <summary>
		/// Field 402 is written under key 92 19.
		/// </summary>
		[global::ProtoBuf.ProtoMember(402, IsRequired = false, Name=@"visit_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.VisitUser.Req))]
		public noblesse.Packet.VisitUser.Req visit_user
		{
			get { return _visit_user; }
			set { _visit_user = value; }
		}
		private noblesse.Packet.SendFriendPoint.Req _send_friend_point = null;
		/// <summary>
		/// Field 274 has key 92 11, sharing its first byte with field 402 because both leave 18 in
		/// the low seven bits of the key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(274, IsRequired = false, Name=@"send_friend_point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SendFriendPoint.Req))]
		public noblesse.Packet.SendFriendPoint.Req send_friend_point
		{
			get { return _send_friend_point; }
			set { _send_friend_point = value; }
		}
		private noblesse.Packet.GetPostItem.Req _get_post_item = null;
		/// <summary>
		/// Field 221 is written under key EA 0D, from (221 &lt;&lt; 3) | 2 = 1770 = 13 * 128 + 106.
		/// </summary>
		[global::ProtoBuf.ProtoMember(221, IsRequired = false, Name=@"get_post_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPostItem.Req))]
		public noblesse.Packet.GetPostItem.Req get_post_item
		{
			get { return _get_post_item; }
			set { _get_post_item = value; }
		}
		private noblesse.Packet.StartSecretDungeon.Req _start_secret_dungeon = null;
		/// <summary>
		/// Field 661 has key AA 29, from 5290 = 41 * 128 + 42.
		/// </summary>
		[global::ProtoBuf.ProtoMember(661, IsRequired = false, Name=@"start_secret_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartSecretDungeon.Req))]
		public noblesse.Packet.StartSecretDungeon.Req start_secret_dungeon
		{
			get { return _start_secret_dungeon; }
			set { _start_secret_dungeon = value; }
		}
		private noblesse.Packet.EndSecretDungeon.Req _end_secret_dungeon = null;
		/// <summary>
		/// Field 662 is written under key B2 29.
		/// </summary>
		[global::ProtoBuf.ProtoMember(662, IsRequired = false, Name=@"end_secret_dungeon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndSecretDungeon.Req))]
		public noblesse.Packet.EndSecretDungeon.Req end_secret_dungeon
		{
			get { return _end_secret_dungeon; }
			set { _end_secret_dungeon = value; }
		}
		private noblesse.Packet.ProfileMemo.Req _profile_memo = null;
		/// <summary>
		/// Field 403 has key 9A 19.
		/// </summary>
		[global::ProtoBuf.ProtoMember(403, IsRequired = false, Name=@"profile_memo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ProfileMemo.Req))]
		public noblesse.Packet.ProfileMemo.Req profile_memo
		{
			get { return _profile_memo; }
			set { _profile_memo = value; }
		}
		private noblesse.Packet.StartPVP.Req _start_pvp = null;
		/// <summary>
		/// Field 671 is written under key FA 29, from (671 &lt;&lt; 3) | 2 = 5370 = 41 * 128 + 122.
		/// </summary>
		[global::ProtoBuf.ProtoMember(671, IsRequired = false, Name=@"start_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StartPVP.Req))]
		public noblesse.Packet.StartPVP.Req start_pvp
		{
			get { return _start_pvp; }
			set { _start_pvp = value; }
		}
		private noblesse.Packet.EndPVP.Req _end_pvp = null;
		/// <summary>
		/// Field 672 has key 82 2A, from 5378 = 42 * 128 + 2; the step from 671 to 672 carries into
		/// the second key byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(672, IsRequired = false, Name=@"end_pvp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EndPVP.Req))]
		public noblesse.Packet.EndPVP.Req end_pvp
		{
			get { return _end_pvp; }
			set { _end_pvp = value; }
		}
		private noblesse.Packet.GetPvpList.Req _get_pvp_list = null;
		/// <summary>
		/// Field 674 is written under key 92 2A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(674, IsRequired = false, Name=@"get_pvp_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPvpList.Req))]
		public noblesse.Packet.GetPvpList.Req get_pvp_list
		{
			get { return _get_pvp_list; }
			set { _get_pvp_list = value; }
		}
		private noblesse.Packet.GuildMemberMsgEdit.Req _guild_member_msg_edit = null;
		/// <summary>
		/// Field 838 has key B2 34, from (838 &lt;&lt; 3) | 2 = 6706 = 52 * 128 + 50.
		/// </summary>
		[global::ProtoBuf.ProtoMember(838, IsRequired = false, Name=@"guild_member_msg_edit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildMemberMsgEdit.Req))]
		public noblesse.Packet.GuildMemberMsgEdit.Req guild_member_msg_edit
		{
			get { return _guild_member_msg_edit; }
			set { _guild_member_msg_edit = value; }
		}
		private noblesse.Packet.GuildDetailInfo.Req _guild_detail_info = null;
		/// <summary>
		/// Field 824 is written under key C2 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(824, IsRequired = false, Name=@"guild_detail_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildDetailInfo.Req))]
		public noblesse.Packet.GuildDetailInfo.Req guild_detail_info
		{
			get { return _guild_detail_info; }
			set { _guild_detail_info = value; }
		}
		private noblesse.Packet.PurchaseList.Req _purchase_list = null;
		/// <summary>
		/// Field 911 has key FA 38, from 7290 = 56 * 128 + 122.
		/// </summary>
		[global::ProtoBuf.ProtoMember(911, IsRequired = false, Name=@"purchase_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PurchaseList.Req))]
		public noblesse.Packet.PurchaseList.Req purchase_list
		{
			get { return _purchase_list; }
			set { _purchase_list = value; }
		}
		private noblesse.Packet.PurchaseMake.Req _purchase_make = null;
		/// <summary>
		/// Field 912 is written under key 82 39, again carrying into the second byte one step after
		/// 911.
		/// </summary>
		[global::ProtoBuf.ProtoMember(912, IsRequired = false, Name=@"purchase_make", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PurchaseMake.Req))]
		public noblesse.Packet.PurchaseMake.Req purchase_make
		{
			get { return _purchase_make; }
			set { _purchase_make = value; }
		}
		private noblesse.Packet.PurchaseInfo.Req _purchase_info = null;
		/// <summary>
		/// Field 913 has key 8A 39.
		/// </summary>
		[global::ProtoBuf.ProtoMember(913, IsRequired = false, Name=@"purchase_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PurchaseInfo.Req))]
		public noblesse.Packet.PurchaseInfo.Req purchase_info
		{
			get { return _purchase_info; }
			set { _purchase_info = value; }
		}
		private noblesse.Packet.PurchaseTake.Req _purchase_take = null;
		/// <summary>
		/// Field 914 is written under key 92 39, from (914 &lt;&lt; 3) | 2 = 7314 = 57 * 128 + 18;
		/// this is the highest field number in the class, still well under the 2048 limit for
		/// two-byte keys.
		/// </summary>
		[global::ProtoBuf.ProtoMember(914, IsRequired = false, Name=@"purchase_take", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PurchaseTake.Req))]
		public noblesse.Packet.PurchaseTake.Req purchase_take
		{
			get { return _purchase_take; }
			set { _purchase_take = value; }
		}
		private noblesse.Packet.BuyShop.Req _buy_shop = null;
		/// <summary>
		/// Field 901 has key AA 38, from 7210 = 56 * 128 + 42.
		/// </summary>
		[global::ProtoBuf.ProtoMember(901, IsRequired = false, Name=@"buy_shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.BuyShop.Req))]
		public noblesse.Packet.BuyShop.Req buy_shop
		{
			get { return _buy_shop; }
			set { _buy_shop = value; }
		}
		private noblesse.Packet.AddPlayerSkill.Req _add_player_skill = null;
		/// <summary>
		/// Field 411 is written under key DA 19.
		/// </summary>
		[global::ProtoBuf.ProtoMember(411, IsRequired = false, Name=@"add_player_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AddPlayerSkill.Req))]
		public noblesse.Packet.AddPlayerSkill.Req add_player_skill
		{
			get { return _add_player_skill; }
			set { _add_player_skill = value; }
		}
		private noblesse.Packet.ChangePlayerSkill.Req _change_player_skill = null;
		/// <summary>
		/// Field 412 has key E2 19.
		/// </summary>
		[global::ProtoBuf.ProtoMember(412, IsRequired = false, Name=@"change_player_skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ChangePlayerSkill.Req))]
		public noblesse.Packet.ChangePlayerSkill.Req change_player_skill
		{
			get { return _change_player_skill; }
			set { _change_player_skill = value; }
		}
		private noblesse.Packet.GetPostChoiceItem.Req _get_post_choice_item = null;
		/// <summary>
		/// Field 223 is written under key FA 0D; no member here uses 222, so that number in
		/// incoming data is kept by the extension store.
		/// </summary>
		[global::ProtoBuf.ProtoMember(223, IsRequired = false, Name=@"get_post_choice_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPostChoiceItem.Req))]
		public noblesse.Packet.GetPostChoiceItem.Req get_post_choice_item
		{
			get { return _get_post_choice_item; }
			set { _get_post_choice_item = value; }
		}
		private noblesse.Packet.CreateGuild.Req _create_guild = null;
		/// <summary>
		/// Field 811 has key DA 32, from (811 &lt;&lt; 3) | 2 = 6490 = 50 * 128 + 90.
		/// </summary>
		[global::ProtoBuf.ProtoMember(811, IsRequired = false, Name=@"create_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CreateGuild.Req))]
		public noblesse.Packet.CreateGuild.Req create_guild
		{
			get { return _create_guild; }
			set { _create_guild = value; }
		}
		private noblesse.Packet.GetProfileInfo.Req _get_profile_info = null;
		/// <summary>
		/// Field 404 is written under key A2 19.
		/// </summary>
		[global::ProtoBuf.ProtoMember(404, IsRequired = false, Name=@"get_profile_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetProfileInfo.Req))]
		public noblesse.Packet.GetProfileInfo.Req get_profile_info
		{
			get { return _get_profile_info; }
			set { _get_profile_info = value; }
		}
		private noblesse.Packet.QuestReward.Req _quest_reward = null;
		/// <summary>
		/// Field 242 has key 92 0F, from 1938 = 15 * 128 + 18.
		/// </summary>
		[global::ProtoBuf.ProtoMember(242, IsRequired = false, Name=@"quest_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.QuestReward.Req))]
		public noblesse.Packet.QuestReward.Req quest_reward
		{
			get { return _quest_reward; }
			set { _quest_reward = value; }
		}
		private noblesse.Packet.GetQuestList.Req _get_quest_list = null;
		/// <summary>
		/// Field 241 is written under key 8A 0F, so it precedes quest_reward in the output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(241, IsRequired = false, Name=@"get_quest_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetQuestList.Req))]
		public noblesse.Packet.GetQuestList.Req get_quest_list
		{
			get { return _get_quest_list; }
			set { _get_quest_list = value; }
		}
		private noblesse.Packet.GuildNameCheck.Req _guild_name_check = null;
		/// <summary>
		/// Field 832 has key 82 34, from 6658 = 52 * 128 + 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(832, IsRequired = false, Name=@"guild_name_check", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildNameCheck.Req))]
		public noblesse.Packet.GuildNameCheck.Req guild_name_check
		{
			get { return _guild_name_check; }
			set { _guild_name_check = value; }
		}
		private noblesse.Packet.FindGuildInfo.Req _find_guild_info = null;
		/// <summary>
		/// Field 815 is written under key FA 32.
		/// </summary>
		[global::ProtoBuf.ProtoMember(815, IsRequired = false, Name=@"find_guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FindGuildInfo.Req))]
		public noblesse.Packet.FindGuildInfo.Req find_guild_info
		{
			get { return _find_guild_info; }
			set { _find_guild_info = value; }
		}
		private noblesse.Packet.GuildJoin.Req _guild_join = null;
		/// <summary>
		/// Field 827 has key DA 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(827, IsRequired = false, Name=@"guild_join", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildJoin.Req))]
		public noblesse.Packet.GuildJoin.Req guild_join
		{
			get { return _guild_join; }
			set { _guild_join = value; }
		}
		private noblesse.Packet.GuildAccept.Req _guild_accept = null;
		/// <summary>
		/// Field 821 is written under key AA 33, from (821 &lt;&lt; 3) | 2 = 6570 = 51 * 128 + 42.
		/// </summary>
		[global::ProtoBuf.ProtoMember(821, IsRequired = false, Name=@"guild_accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildAccept.Req))]
		public noblesse.Packet.GuildAccept.Req guild_accept
		{
			get { return _guild_accept; }
			set { _guild_accept = value; }
		}
		private noblesse.Packet.GuildList.Req _guild_list = null;
		/// <summary>
		/// Field 828 has key E2 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(828, IsRequired = false, Name=@"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildList.Req))]
		public noblesse.Packet.GuildList.Req guild_list
		{
			get { return _guild_list; }
			set { _guild_list = value; }
		}
		private noblesse.Packet.GuildChangeGrade.Req _guild_change_grade = null;
		/// <summary>
		/// Field 823 is written under key BA 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(823, IsRequired = false, Name=@"guild_change_grade", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildChangeGrade.Req))]
		public noblesse.Packet.GuildChangeGrade.Req guild_change_grade
		{
			get { return _guild_change_grade; }
			set { _guild_change_grade = value; }
		}
		private noblesse.Packet.GuildMasterChange.Req _guild_master_change = null;
		/// <summary>
		/// Field 829 has key EA 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(829, IsRequired = false, Name=@"guild_master_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildMasterChange.Req))]
		public noblesse.Packet.GuildMasterChange.Req guild_master_change
		{
			get { return _guild_master_change; }
			set { _guild_master_change = value; }
		}
		private noblesse.Packet.GuildMsgEdit.Req _guild_msg_edit = null;
		/// <summary>
		/// Field 830 is written under key F2 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(830, IsRequired = false, Name=@"guild_msg_edit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildMsgEdit.Req))]
		public noblesse.Packet.GuildMsgEdit.Req guild_msg_edit
		{
			get { return _guild_msg_edit; }
			set { _guild_msg_edit = value; }
		}
		private noblesse.Packet.GuildNotifyEdit.Req _guild_notify_edit = null;
		/// <summary>
		/// Field 834 has key 92 34.
		/// </summary>
		[global::ProtoBuf.ProtoMember(834, IsRequired = false, Name=@"guild_notify_edit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildNotifyEdit.Req))]
		public noblesse.Packet.GuildNotifyEdit.Req guild_notify_edit
		{
			get { return _guild_notify_edit; }
			set { _guild_notify_edit = value; }
		}
		private noblesse.Packet.GuildNameChange.Req _guild_name_change = null;
		/// <summary>
		/// Field 831 is written under key FA 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(831, IsRequired = false, Name=@"guild_name_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildNameChange.Req))]
		public noblesse.Packet.GuildNameChange.Req guild_name_change
		{
			get { return _guild_name_change; }
			set { _guild_name_change = value; }
		}
		private noblesse.Packet.GuildEmblemChange.Req _guild_emblem_change = null;
		/// <summary>
		/// Field 826 has key D2 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(826, IsRequired = false, Name=@"guild_emblem_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildEmblemChange.Req))]
		public noblesse.Packet.GuildEmblemChange.Req guild_emblem_change
		{
			get { return _guild_emblem_change; }
			set { _guild_emblem_change = value; }
		}
		private noblesse.Packet.GuildMemberKick.Req _guild_member_kick = null;
		/// <summary>
		/// Field 837 is written under key AA 34.
		/// </summary>
		[global::ProtoBuf.ProtoMember(837, IsRequired = false, Name=@"guild_member_kick", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildMemberKick.Req))]
		public noblesse.Packet.GuildMemberKick.Req guild_member_kick
		{
			get { return _guild_member_kick; }
			set { _guild_member_kick = value; }
		}
		private noblesse.Packet.GuildEditJoinOption.Req _guild_edit_join_option = null;
		/// <summary>
		/// Field 825 has key CA 33; the members numbered 821 to 838 are declared in a different
		/// order from their numbers, and output still follows the numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(825, IsRequired = false, Name=@"guild_edit_join_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildEditJoinOption.Req))]
		public noblesse.Packet.GuildEditJoinOption.Req guild_edit_join_option
		{
			get { return _guild_edit_join_option; }
			set { _guild_edit_join_option = value; }
		}
		private noblesse.Packet.UseCoupon.Req _use_coupon = null;
		/// <summary>
		/// Field 551 is written under key BA 22, from (551 &lt;&lt; 3) | 2 = 4410 = 34 * 128 + 58.
		/// </summary>
		[global::ProtoBuf.ProtoMember(551, IsRequired = false, Name=@"use_coupon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.UseCoupon.Req))]
		public noblesse.Packet.UseCoupon.Req use_coupon
		{
			get { return _use_coupon; }
			set { _use_coupon = value; }
		}
		private noblesse.Packet.SetTutorialLv.Req _set_tutorial_lv = null;
		/// <summary>
		/// Field 613 has key AA 26.
		/// </summary>
		[global::ProtoBuf.ProtoMember(613, IsRequired = false, Name=@"set_tutorial_lv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SetTutorialLv.Req))]
		public noblesse.Packet.SetTutorialLv.Req set_tutorial_lv
		{
			get { return _set_tutorial_lv; }
			set { _set_tutorial_lv = value; }
		}
		private noblesse.Packet.HeroSkillEnchant.Req _hero_skill_enchant = null;
		/// <summary>
		/// Field 305 is written under key 8A 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(305, IsRequired = false, Name=@"hero_skill_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroSkillEnchant.Req))]
		public noblesse.Packet.HeroSkillEnchant.Req hero_skill_enchant
		{
			get { return _hero_skill_enchant; }
			set { _hero_skill_enchant = value; }
		}
		private noblesse.Packet.GetLastLoginUpdate.Req _get_last_login_update = null;
		/// <summary>
		/// Field 275 has key 9A 11.
		/// </summary>
		[global::ProtoBuf.ProtoMember(275, IsRequired = false, Name=@"get_last_login_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetLastLoginUpdate.Req))]
		public noblesse.Packet.GetLastLoginUpdate.Req get_last_login_update
		{
			get { return _get_last_login_update; }
			set { _get_last_login_update = value; }
		}
		private noblesse.Packet.StoryStartReward.Req _story_star_reward = null;
		/// <summary>
		/// The property name and the nested type name differ; only field 624 reaches the wire, so
		/// either can be renamed without changing the encoding. Its key is 82 27.
		/// </summary>
		[global::ProtoBuf.ProtoMember(624, IsRequired = false, Name=@"story_star_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StoryStartReward.Req))]
		public noblesse.Packet.StoryStartReward.Req story_star_reward
		{
			get { return _story_star_reward; }
			set { _story_star_reward = value; }
		}
		private noblesse.Packet.AccountLink.Req _account_link = null;
		/// <summary>
		/// Field 406 is written under key B2 19.
		/// </summary>
		[global::ProtoBuf.ProtoMember(406, IsRequired = false, Name=@"account_link", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AccountLink.Req))]
		public noblesse.Packet.AccountLink.Req account_link
		{
			get { return _account_link; }
			set { _account_link = value; }
		}
		private noblesse.Packet.CancelWithDrawUser.Req _cancel_with_draw_user = null;
		/// <summary>
		/// Field 408 has key C2 19. Nothing here ties this member to with_draw_user at 407; setting
		/// both writes both.
		/// </summary>
		[global::ProtoBuf.ProtoMember(408, IsRequired = false, Name=@"cancel_with_draw_user", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CancelWithDrawUser.Req))]
		public noblesse.Packet.CancelWithDrawUser.Req cancel_with_draw_user
		{
			get { return _cancel_with_draw_user; }
			set { _cancel_with_draw_user = value; }
		}
		private noblesse.Packet.FindAccountInfo.Req _find_account_info = null;
		/// <summary>
		/// Field 401 is written under key 8A 19.
		/// </summary>
		[global::ProtoBuf.ProtoMember(401, IsRequired = false, Name=@"find_account_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FindAccountInfo.Req))]
		public noblesse.Packet.FindAccountInfo.Req find_account_info
		{
			get { return _find_account_info; }
			set { _find_account_info = value; }
		}
		private noblesse.Packet.TutorialStageStart.Req _tutorial_stage_start = null;
		/// <summary>
		/// Field 611 has key 9A 26.
		/// </summary>
		[global::ProtoBuf.ProtoMember(611, IsRequired = false, Name=@"tutorial_stage_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.TutorialStageStart.Req))]
		public noblesse.Packet.TutorialStageStart.Req tutorial_stage_start
		{
			get { return _tutorial_stage_start; }
			set { _tutorial_stage_start = value; }
		}
		private noblesse.Packet.TutorialStageEnd.Req _tutorial_stage_end = null;
		/// <summary>
		/// Field 612 is written under key A2 26.
		/// </summary>
		[global::ProtoBuf.ProtoMember(612, IsRequired = false, Name=@"tutorial_stage_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.TutorialStageEnd.Req))]
		public noblesse.Packet.TutorialStageEnd.Req tutorial_stage_end
		{
			get { return _tutorial_stage_end; }
			set { _tutorial_stage_end = value; }
		}
		private noblesse.Packet.RewardPackageItem.Req _reward_package_item = null;
		/// <summary>
		/// Field 906 has key D2 38, from (906 &lt;&lt; 3) | 2 = 7250 = 56 * 128 + 82.
		/// </summary>
		[global::ProtoBuf.ProtoMember(906, IsRequired = false, Name=@"reward_package_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.RewardPackageItem.Req))]
		public noblesse.Packet.RewardPackageItem.Req reward_package_item
		{
			get { return _reward_package_item; }
			set { _reward_package_item = value; }
		}
		private noblesse.Packet.PackageShopList.Req _package_shop_list = null;
		/// <summary>
		/// Field 907 is written under key DA 38.
		/// </summary>
		[global::ProtoBuf.ProtoMember(907, IsRequired = false, Name=@"package_shop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PackageShopList.Req))]
		public noblesse.Packet.PackageShopList.Req package_shop_list
		{
			get { return _package_shop_list; }
			set { _package_shop_list = value; }
		}
		private noblesse.Packet.PackageTakeList.Req _package_take_list = null;
		/// <summary>
		/// Field 908 has key E2 38.
		/// </summary>
		[global::ProtoBuf.ProtoMember(908, IsRequired = false, Name=@"package_take_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PackageTakeList.Req))]
		public noblesse.Packet.PackageTakeList.Req package_take_list
		{
			get { return _package_take_list; }
			set { _package_take_list = value; }
		}
		private noblesse.Packet.EquipOptionChange.Req _equip_option_change = null;
		/// <summary>
		/// Field 334 is written under key F2 14.
		/// </summary>
		[global::ProtoBuf.ProtoMember(334, IsRequired = false, Name=@"equip_option_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EquipOptionChange.Req))]
		public noblesse.Packet.EquipOptionChange.Req equip_option_change
		{
			get { return _equip_option_change; }
			set { _equip_option_change = value; }
		}
		private noblesse.Packet.UseFriendSummon.Req _use_friend_summon = null;
		/// <summary>
		/// Field 552 has key C2 22.
		/// </summary>
		[global::ProtoBuf.ProtoMember(552, IsRequired = false, Name=@"use_friend_summon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.UseFriendSummon.Req))]
		public noblesse.Packet.UseFriendSummon.Req use_friend_summon
		{
			get { return _use_friend_summon; }
			set { _use_friend_summon = value; }
		}
		private noblesse.Packet.EventLoginAttend.Req _event_login_attend = null;
		/// <summary>
		/// Field 232 is written under key C2 0E, from (232 &lt;&lt; 3) | 2 = 1858 = 14 * 128 + 66.
		/// </summary>
		[global::ProtoBuf.ProtoMember(232, IsRequired = false, Name=@"event_login_attend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EventLoginAttend.Req))]
		public noblesse.Packet.EventLoginAttend.Req event_login_attend
		{
			get { return _event_login_attend; }
			set { _event_login_attend = value; }
		}
		private noblesse.Packet.WaveDungeonSave.Req _wave_dungeon_save = null;
		/// <summary>
		/// Field 645 has key AA 28.
		/// </summary>
		[global::ProtoBuf.ProtoMember(645, IsRequired = false, Name=@"wave_dungeon_save", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WaveDungeonSave.Req))]
		public noblesse.Packet.WaveDungeonSave.Req wave_dungeon_save
		{
			get { return _wave_dungeon_save; }
			set { _wave_dungeon_save = value; }
		}
		private noblesse.Packet.SetCollection.Req _set_collection = null;
		/// <summary>
		/// Field 253 is written under key EA 0F.
		/// </summary>
		[global::ProtoBuf.ProtoMember(253, IsRequired = false, Name=@"set_collection", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SetCollection.Req))]
		public noblesse.Packet.SetCollection.Req set_collection
		{
			get { return _set_collection; }
			set { _set_collection = value; }
		}
		private noblesse.Packet.CollectionReward.Req _collection_reward = null;
		/// <summary>
		/// Field 252 has key E2 0F.
		/// </summary>
		[global::ProtoBuf.ProtoMember(252, IsRequired = false, Name=@"collection_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CollectionReward.Req))]
		public noblesse.Packet.CollectionReward.Req collection_reward
		{
			get { return _collection_reward; }
			set { _collection_reward = value; }
		}
		private noblesse.Packet.AccessReward.Req _access_reward = null;
		/// <summary>
		/// Field 243 is written under key 9A 0F.
		/// </summary>
		[global::ProtoBuf.ProtoMember(243, IsRequired = false, Name=@"access_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AccessReward.Req))]
		public noblesse.Packet.AccessReward.Req access_reward
		{
			get { return _access_reward; }
			set { _access_reward = value; }
		}
		private noblesse.Packet.EventQuestReward.Req _event_quest_reward = null;
		/// <summary>
		/// Field 234 has key D2 0E.
		/// </summary>
		[global::ProtoBuf.ProtoMember(234, IsRequired = false, Name=@"event_quest_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EventQuestReward.Req))]
		public noblesse.Packet.EventQuestReward.Req event_quest_reward
		{
			get { return _event_quest_reward; }
			set { _event_quest_reward = value; }
		}
		private noblesse.Packet.GuildRaidHeroAdd.Req _guild_raid_hero_add = null;
		/// <summary>
		/// Field 844 is written under key E2 34, from (844 &lt;&lt; 3) | 2 = 6754 = 52 * 128 + 98.
		/// </summary>
		[global::ProtoBuf.ProtoMember(844, IsRequired = false, Name=@"guild_raid_hero_add", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildRaidHeroAdd.Req))]
		public noblesse.Packet.GuildRaidHeroAdd.Req guild_raid_hero_add
		{
			get { return _guild_raid_hero_add; }
			set { _guild_raid_hero_add = value; }
		}
		private noblesse.Packet.GuildRaidStart.Req _guild_raid_start = null;
		/// <summary>
		/// Field 841 has key CA 34.
		/// </summary>
		[global::ProtoBuf.ProtoMember(841, IsRequired = false, Name=@"guild_raid_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildRaidStart.Req))]
		public noblesse.Packet.GuildRaidStart.Req guild_raid_start
		{
			get { return _guild_raid_start; }
			set { _guild_raid_start = value; }
		}
		private noblesse.Packet.GuildRaidEnd.Req _guild_raid_end = null;
		/// <summary>
		/// Field 842 is written under key D2 34.
		/// </summary>
		[global::ProtoBuf.ProtoMember(842, IsRequired = false, Name=@"guild_raid_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildRaidEnd.Req))]
		public noblesse.Packet.GuildRaidEnd.Req guild_raid_end
		{
			get { return _guild_raid_end; }
			set { _guild_raid_end = value; }
		}
		private noblesse.Packet.ConvertHeroStone.Req _convert_hero_stone = null;
		/// <summary>
		/// Field 338 has key 92 15.
		/// </summary>
		[global::ProtoBuf.ProtoMember(338, IsRequired = false, Name=@"convert_hero_stone", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ConvertHeroStone.Req))]
		public noblesse.Packet.ConvertHeroStone.Req convert_hero_stone
		{
			get { return _convert_hero_stone; }
			set { _convert_hero_stone = value; }
		}
		private noblesse.Packet.CombinationHero.Req _combination_hero = null;
		/// <summary>
		/// Field 313 is written under key CA 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(313, IsRequired = false, Name=@"combination_hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CombinationHero.Req))]
		public noblesse.Packet.CombinationHero.Req combination_hero
		{
			get { return _combination_hero; }
			set { _combination_hero = value; }
		}
		private noblesse.Packet.GuildBattleMemberCombatInfo.Req _guild_battle_member_combat_info = null;
		/// <summary>
		/// Field 863 has key FA 35, from (863 &lt;&lt; 3) | 2 = 6906 = 53 * 128 + 122.
		/// </summary>
		[global::ProtoBuf.ProtoMember(863, IsRequired = false, Name=@"guild_battle_member_combat_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleMemberCombatInfo.Req))]
		public noblesse.Packet.GuildBattleMemberCombatInfo.Req guild_battle_member_combat_info
		{
			get { return _guild_battle_member_combat_info; }
			set { _guild_battle_member_combat_info = value; }
		}
		private noblesse.Packet.GuildBattleMemberCombatStart.Req _guild_battle_member_combat_start = null;
		/// <summary>
		/// Field 861 is written under key EA 35.
		/// </summary>
		[global::ProtoBuf.ProtoMember(861, IsRequired = false, Name=@"guild_battle_member_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleMemberCombatStart.Req))]
		public noblesse.Packet.GuildBattleMemberCombatStart.Req guild_battle_member_combat_start
		{
			get { return _guild_battle_member_combat_start; }
			set { _guild_battle_member_combat_start = value; }
		}
		private noblesse.Packet.GuildBattleMemberCombatEnd.Req _guild_battle_member_combat_end = null;
		/// <summary>
		/// Field 862 has key F2 35.
		/// </summary>
		[global::ProtoBuf.ProtoMember(862, IsRequired = false, Name=@"guild_battle_member_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleMemberCombatEnd.Req))]
		public noblesse.Packet.GuildBattleMemberCombatEnd.Req guild_battle_member_combat_end
		{
			get { return _guild_battle_member_combat_end; }
			set { _guild_battle_member_combat_end = value; }
		}
		private noblesse.Packet.GuildBattleDailyLog.Req _guild_battle_daily_log = null;
		/// <summary>
		/// Field 856 is written under key C2 35.
		/// </summary>
		[global::ProtoBuf.ProtoMember(856, IsRequired = false, Name=@"guild_battle_daily_log", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildBattleDailyLog.Req))]
		public noblesse.Packet.GuildBattleDailyLog.Req guild_battle_daily_log
		{
			get { return _guild_battle_daily_log; }
			set { _guild_battle_daily_log = value; }
		}
		private noblesse.Packet.HeroRemodeling.Req _hero_remodeling = null;
		/// <summary>
		/// Field 304 has key 82 13, from 2434 = 19 * 128 + 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(304, IsRequired = false, Name=@"hero_remodeling", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroRemodeling.Req))]
		public noblesse.Packet.HeroRemodeling.Req hero_remodeling
		{
			get { return _hero_remodeling; }
			set { _hero_remodeling = value; }
		}
		private noblesse.Packet.SaveGuildBattlePosition.Req _save_guild_battle_position = null;
		/// <summary>
		/// Field 858 is written under key D2 35.
		/// </summary>
		[global::ProtoBuf.ProtoMember(858, IsRequired = false, Name=@"save_guild_battle_position", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SaveGuildBattlePosition.Req))]
		public noblesse.Packet.SaveGuildBattlePosition.Req save_guild_battle_position
		{
			get { return _save_guild_battle_position; }
			set { _save_guild_battle_position = value; }
		}
		private noblesse.Packet.RemodelingChange.Req _remodeling_change = null;
		/// <summary>
		/// Field 310 has key B2 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(310, IsRequired = false, Name=@"remodeling_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.RemodelingChange.Req))]
		public noblesse.Packet.RemodelingChange.Req remodeling_change
		{
			get { return _remodeling_change; }
			set { _remodeling_change = value; }
		}
		private noblesse.Packet.WakeChange.Req _wake_change = null;
		/// <summary>
		/// Field 643 is written under key 9A 28, between the wave dungeon numbers 642 and 644
		/// although declared far from them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(643, IsRequired = false, Name=@"wake_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WakeChange.Req))]
		public noblesse.Packet.WakeChange.Req wake_change
		{
			get { return _wake_change; }
			set { _wake_change = value; }
		}
		private noblesse.Packet.FriendShipFight.Req _friend_ship_fight = null;
		/// <summary>
		/// Field 678 has key B2 2A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(678, IsRequired = false, Name=@"friend_ship_fight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FriendShipFight.Req))]
		public noblesse.Packet.FriendShipFight.Req friend_ship_fight
		{
			get { return _friend_ship_fight; }
			set { _friend_ship_fight = value; }
		}
		private noblesse.Packet.HallOfFame.Req _hall_of_fame = null;
		/// <summary>
		/// Field 405 is written under key AA 19.
		/// </summary>
		[global::ProtoBuf.ProtoMember(405, IsRequired = false, Name=@"hall_of_fame", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HallOfFame.Req))]
		public noblesse.Packet.HallOfFame.Req hall_of_fame
		{
			get { return _hall_of_fame; }
			set { _hall_of_fame = value; }
		}
		private noblesse.Packet.GuildAttend.Req _guild_attend = null;
		/// <summary>
		/// Field 822 has key B2 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(822, IsRequired = false, Name=@"guild_attend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GuildAttend.Req))]
		public noblesse.Packet.GuildAttend.Req guild_attend
		{
			get { return _guild_attend; }
			set { _guild_attend = value; }
		}
		private noblesse.Packet.StaminaBattleStart.Req _stamina_battle_start = null;
		/// <summary>
		/// Field 601 is written under key CA 25, from (601 &lt;&lt; 3) | 2 = 4810 = 37 * 128 + 74.
		/// </summary>
		[global::ProtoBuf.ProtoMember(601, IsRequired = false, Name=@"stamina_battle_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StaminaBattleStart.Req))]
		public noblesse.Packet.StaminaBattleStart.Req stamina_battle_start
		{
			get { return _stamina_battle_start; }
			set { _stamina_battle_start = value; }
		}
		private noblesse.Packet.FerociousBattlefieldStart.Req _ferocious_battlefield_start = null;
		/// <summary>
		/// Field 681 has key CA 2A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(681, IsRequired = false, Name=@"ferocious_battlefield_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FerociousBattlefieldStart.Req))]
		public noblesse.Packet.FerociousBattlefieldStart.Req ferocious_battlefield_start
		{
			get { return _ferocious_battlefield_start; }
			set { _ferocious_battlefield_start = value; }
		}
		private noblesse.Packet.StaminaBattleEnd.Req _stamina_battle_end = null;
		/// <summary>
		/// Field 602 is written under key D2 25.
		/// </summary>
		[global::ProtoBuf.ProtoMember(602, IsRequired = false, Name=@"stamina_battle_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.StaminaBattleEnd.Req))]
		public noblesse.Packet.StaminaBattleEnd.Req stamina_battle_end
		{
			get { return _stamina_battle_end; }
			set { _stamina_battle_end = value; }
		}
		private noblesse.Packet.FerociousBattlefieldEnd.Req _ferocious_battlefield_end = null;
		/// <summary>
		/// Field 682 has key D2 2A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(682, IsRequired = false, Name=@"ferocious_battlefield_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FerociousBattlefieldEnd.Req))]
		public noblesse.Packet.FerociousBattlefieldEnd.Req ferocious_battlefield_end
		{
			get { return _ferocious_battlefield_end; }
			set { _ferocious_battlefield_end = value; }
		}
		private noblesse.Packet.FerociousBattlefieldTicket.Req _ferocious_battlefield_ticket = null;
		/// <summary>
		/// Field 685 is written under key EA 2A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(685, IsRequired = false, Name=@"ferocious_battlefield_ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.FerociousBattlefieldTicket.Req))]
		public noblesse.Packet.FerociousBattlefieldTicket.Req ferocious_battlefield_ticket
		{
			get { return _ferocious_battlefield_ticket; }
			set { _ferocious_battlefield_ticket = value; }
		}
		private noblesse.Packet.EquipEnchantMain.Req _equip_enchant_main = null;
		/// <summary>
		/// Field 333 has key EA 14.
		/// </summary>
		[global::ProtoBuf.ProtoMember(333, IsRequired = false, Name=@"equip_enchant_main", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EquipEnchantMain.Req))]
		public noblesse.Packet.EquipEnchantMain.Req equip_enchant_main
		{
			get { return _equip_enchant_main; }
			set { _equip_enchant_main = value; }
		}
		private noblesse.Packet.AdventureStart.Req _adventure_start = null;
		/// <summary>
		/// Field 471 is written under key BA 1D, from (471 &lt;&lt; 3) | 2 = 3770 = 29 * 128 + 58.
		/// </summary>
		[global::ProtoBuf.ProtoMember(471, IsRequired = false, Name=@"adventure_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AdventureStart.Req))]
		public noblesse.Packet.AdventureStart.Req adventure_start
		{
			get { return _adventure_start; }
			set { _adventure_start = value; }
		}
		private noblesse.Packet.AdventureEnd.Req _adventure_end = null;
		/// <summary>
		/// Field 472 has key C2 1D.
		/// </summary>
		[global::ProtoBuf.ProtoMember(472, IsRequired = false, Name=@"adventure_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.AdventureEnd.Req))]
		public noblesse.Packet.AdventureEnd.Req adventure_end
		{
			get { return _adventure_end; }
			set { _adventure_end = value; }
		}
		private noblesse.Packet.PowerWarfareZoneInfo.Req _power_warfare_zone_info = null;
		/// <summary>
		/// Field 696 is written under key C2 2B.
		/// </summary>
		[global::ProtoBuf.ProtoMember(696, IsRequired = false, Name=@"power_warfare_zone_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PowerWarfareZoneInfo.Req))]
		public noblesse.Packet.PowerWarfareZoneInfo.Req power_warfare_zone_info
		{
			get { return _power_warfare_zone_info; }
			set { _power_warfare_zone_info = value; }
		}
		private noblesse.Packet.PowerWarfareCombatStart.Req _power_warfare_combat_start = null;
		/// <summary>
		/// Field 691 has key 9A 2B.
		/// </summary>
		[global::ProtoBuf.ProtoMember(691, IsRequired = false, Name=@"power_warfare_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PowerWarfareCombatStart.Req))]
		public noblesse.Packet.PowerWarfareCombatStart.Req power_warfare_combat_start
		{
			get { return _power_warfare_combat_start; }
			set { _power_warfare_combat_start = value; }
		}
		private noblesse.Packet.PowerWarfareCombatEnd.Req _power_warfare_combat_end = null;
		/// <summary>
		/// Field 692 is written under key A2 2B.
		/// </summary>
		[global::ProtoBuf.ProtoMember(692, IsRequired = false, Name=@"power_warfare_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PowerWarfareCombatEnd.Req))]
		public noblesse.Packet.PowerWarfareCombatEnd.Req power_warfare_combat_end
		{
			get { return _power_warfare_combat_end; }
			set { _power_warfare_combat_end = value; }
		}
		private noblesse.Packet.ChoiceOfPowerWarfare.Req _choice_of_power_warfare = null;
		/// <summary>
		/// Field 693 has key AA 2B.
		/// </summary>
		[global::ProtoBuf.ProtoMember(693, IsRequired = false, Name=@"choice_of_power_warfare", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ChoiceOfPowerWarfare.Req))]
		public noblesse.Packet.ChoiceOfPowerWarfare.Req choice_of_power_warfare
		{
			get { return _choice_of_power_warfare; }
			set { _choice_of_power_warfare = value; }
		}
		private noblesse.Packet.PowerWarfareRank.Req _power_warfare_rank = null;
		/// <summary>
		/// Field 695 is written under key BA 2B.
		/// </summary>
		[global::ProtoBuf.ProtoMember(695, IsRequired = false, Name=@"power_warfare_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.PowerWarfareRank.Req))]
		public noblesse.Packet.PowerWarfareRank.Req power_warfare_rank
		{
			get { return _power_warfare_rank; }
			set { _power_warfare_rank = value; }
		}
		private noblesse.Packet.CharacterDecomposition.Req _character_decomposition = null;
		/// <summary>
		/// Field 323 has key 9A 14.
		/// </summary>
		[global::ProtoBuf.ProtoMember(323, IsRequired = false, Name=@"character_decomposition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CharacterDecomposition.Req))]
		public noblesse.Packet.CharacterDecomposition.Req character_decomposition
		{
			get { return _character_decomposition; }
			set { _character_decomposition = value; }
		}
		private noblesse.Packet.TranscendingLimits.Req _transcending_limits = null;
		/// <summary>
		/// Field 312 is written under key C2 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(312, IsRequired = false, Name=@"transcending_limits", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.TranscendingLimits.Req))]
		public noblesse.Packet.TranscendingLimits.Req transcending_limits
		{
			get { return _transcending_limits; }
			set { _transcending_limits = value; }
		}
		private noblesse.Packet.UpgradeSoulWeapon.Req _upgrade_soul_weapon = null;
		/// <summary>
		/// Field 336 has key 82 15, from (336 &lt;&lt; 3) | 2 = 2690 = 21 * 128 + 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(336, IsRequired = false, Name=@"upgrade_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.UpgradeSoulWeapon.Req))]
		public noblesse.Packet.UpgradeSoulWeapon.Req upgrade_soul_weapon
		{
			get { return _upgrade_soul_weapon; }
			set { _upgrade_soul_weapon = value; }
		}
		private noblesse.Packet.ComposeSoulWeapon.Req _compose_soul_weapon = null;
		/// <summary>
		/// Field 337 is written under key 8A 15.
		/// </summary>
		[global::ProtoBuf.ProtoMember(337, IsRequired = false, Name=@"compose_soul_weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.ComposeSoulWeapon.Req))]
		public noblesse.Packet.ComposeSoulWeapon.Req compose_soul_weapon
		{
			get { return _compose_soul_weapon; }
			set { _compose_soul_weapon = value; }
		}
		private noblesse.Packet.GetPostImproveItem.Req _get_post_improve_item = null;
		/// <summary>
		/// Field 224 has key 82 0E.
		/// </summary>
		[global::ProtoBuf.ProtoMember(224, IsRequired = false, Name=@"get_post_improve_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.GetPostImproveItem.Req))]
		public noblesse.Packet.GetPostImproveItem.Req get_post_improve_item
		{
			get { return _get_post_improve_item; }
			set { _get_post_improve_item = value; }
		}
		private noblesse.Packet.SetHeroCostume.Req _set_hero_costume = null;
		/// <summary>
		/// Field 316 is written under key E2 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(316, IsRequired = false, Name=@"set_hero_costume", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SetHeroCostume.Req))]
		public noblesse.Packet.SetHeroCostume.Req set_hero_costume
		{
			get { return _set_hero_costume; }
			set { _set_hero_costume = value; }
		}
		private noblesse.Packet.HeroBlasonEnchant.Req _hero_blason_enchant = null;
		/// <summary>
		/// Field 317 has key EA 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(317, IsRequired = false, Name=@"hero_blason_enchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.HeroBlasonEnchant.Req))]
		public noblesse.Packet.HeroBlasonEnchant.Req hero_blason_enchant
		{
			get { return _hero_blason_enchant; }
			set { _hero_blason_enchant = value; }
		}
		private noblesse.Packet.SpareCharSetting.Req _spare_char_setting = null;
		/// <summary>
		/// Field 318 is written under key F2 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(318, IsRequired = false, Name=@"spare_char_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.SpareCharSetting.Req))]
		public noblesse.Packet.SpareCharSetting.Req spare_char_setting
		{
			get { return _spare_char_setting; }
			set { _spare_char_setting = value; }
		}
		private noblesse.Packet.DeniedCharSetting.Req _denied_char_setting = null;
		/// <summary>
		/// Field 319 has key FA 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(319, IsRequired = false, Name=@"denied_char_setting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.DeniedCharSetting.Req))]
		public noblesse.Packet.DeniedCharSetting.Req denied_char_setting
		{
			get { return _denied_char_setting; }
			set { _denied_char_setting = value; }
		}
		private noblesse.Packet.CostumeWear.Req _costume_wear = null;
		/// <summary>
		/// Field 315 is written under key DA 13.
		/// </summary>
		[global::ProtoBuf.ProtoMember(315, IsRequired = false, Name=@"costume_wear", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.CostumeWear.Req))]
		public noblesse.Packet.CostumeWear.Req costume_wear
		{
			get { return _costume_wear; }
			set { _costume_wear = value; }
		}
		private noblesse.Packet.WorldBossCombatStart.Req _worldboss_combat_start = null;
		/// <summary>
		/// Field 432 has key 82 1B, from (432 &lt;&lt; 3) | 2 = 3458 = 27 * 128 + 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(432, IsRequired = false, Name=@"worldboss_combat_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WorldBossCombatStart.Req))]
		public noblesse.Packet.WorldBossCombatStart.Req worldboss_combat_start
		{
			get { return _worldboss_combat_start; }
			set { _worldboss_combat_start = value; }
		}
		private noblesse.Packet.WorldBossCombatEnd.Req _worldboss_combat_end = null;
		/// <summary>
		/// Field 433 is written under key 8A 1B.
		/// </summary>
		[global::ProtoBuf.ProtoMember(433, IsRequired = false, Name=@"worldboss_combat_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.WorldBossCombatEnd.Req))]
		public noblesse.Packet.WorldBossCombatEnd.Req worldboss_combat_end
		{
			get { return _worldboss_combat_end; }
			set { _worldboss_combat_end = value; }
		}
		private noblesse.Packet.EventStageStart.Req _event_stage_start = null;
		/// <summary>
		/// Field 422 has key B2 1A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(422, IsRequired = false, Name=@"event_stage_start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EventStageStart.Req))]
		public noblesse.Packet.EventStageStart.Req event_stage_start
		{
			get { return _event_stage_start; }
			set { _event_stage_start = value; }
		}
		private noblesse.Packet.EventStageEnd.Req _event_stage_end = null;
		/// <summary>
		/// Field 423 is written under key BA 1A, from (423 &lt;&lt; 3) | 2 = 3386 = 26 * 128 + 58.
		/// </summary>
		[global::ProtoBuf.ProtoMember(423, IsRequired = false, Name=@"event_stage_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(noblesse.Packet.EventStageEnd.Req))]
		public noblesse.Packet.EventStageEnd.Req event_stage_end
		{
			get { return _event_stage_end; }
			set { _event_stage_end = value; }
		}
		/// <summary>
		/// Store for fields that arrive in the data but match no member of this class. It stays
		/// null until the serializer first needs it and belongs to this instance alone, so copying
		/// the properties to a new Req does not carry those fields along.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this hook with createIfMissing true when it has unknown fields to
		/// keep and false when it only wants to write back what was kept.
		/// Extensible.GetExtensionObject creates the store through the ref parameter only in the
		/// first case, so reading a message without unknown fields leaves extensionObject null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
