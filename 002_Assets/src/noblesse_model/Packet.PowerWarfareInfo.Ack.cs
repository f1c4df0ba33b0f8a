/*
 * Declares protocol-buffer message contracts, through protobuf-net attributes, for power warfare
 * season info, zone info, combat start and end, the power warfare choice and its ranking, and for
 * character decomposition and transcending limits. Each operation is a container class holding a
 * Req request message and an Ack reply, except PowerWarfareInfo, which holds only an Ack. On the
 * wire a field is identified by its ProtoMember tag and wire type, not by its name or declaration
 * order, so any peer reading these bytes must use the same tags and compatible types. Each nested
 * class keeps its own extension object, where protobuf-net stores fields whose tags the class does
 * not declare.
 */
namespace noblesse
{

  public partial class Packet : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoContract(Name=@"PowerWarfareInfo")]
    public partial class PowerWarfareInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Holds unknown fields read from the wire for this container. It stays null until
      /// GetExtensionObject is called with createIfMissing true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Explicit interface implementation, so it is reachable only through an IExtensible
      /// reference. Extensible.GetExtensionObject creates the extension lazily through the ref
      /// argument, and returns null when none exists yet and createIfMissing is false.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// The list is created once and never replaced, so the getter never returns null.
        /// protobuf-net adds decoded elements to this existing list, so merging into an instance
        /// that already has items appends to them rather than replacing them. An empty list puts
        /// nothing on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PowerWarfareInfo.Ack.PowerWarfareReport> _power_warfare_data = new global::System.Collections.Generic.List<PowerWarfareInfo.Ack.PowerWarfareReport>();
        /// <summary>
        /// Same pattern as the report list above. Items keep the order in which they were decoded
        /// or added.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PowerWarfareInfo.Ack.PowerWarfareZoneReport> _power_warfare_zone_data = new global::System.Collections.Generic.List<PowerWarfareInfo.Ack.PowerWarfareZoneReport>();
    
        /// <summary>
        /// IsRequired true makes protobuf-net write this value even when it is 0. TwosComplement
        /// encodes it as a plain varint, so a score of 5 becomes key byte 0x08 (tag 1, wire type 0)
        /// followed by 0x05. A negative int is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_season_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_season_score { get; set; }
        /// <summary>
        /// This is a repeated field of nested messages. Each element is written as its own
        /// length-delimited record with key 0x12 (tag 2 shifted left three bits, plus wire type 2),
        /// and the count is not sent separately. A reader rebuilds the list by collecting every
        /// record that carries this tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"power_warfare_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PowerWarfareInfo.Ack.PowerWarfareReport> power_warfare_data
        {
          get { return _power_warfare_data; }
        }
      
        /// <summary>
        /// Zone reports use tag 3, so each element starts with key 0x1A. They can be interleaved on
        /// the wire with tag 2 records without mixing up the two lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"power_warfare_zone_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PowerWarfareInfo.Ack.PowerWarfareZoneReport> power_warfare_zone_data
        {
          get { return _power_warfare_zone_data; }
        }
      
        /// <summary>
        /// Although declared after the two lists, this field is tag 4. Tags alone fix identity, so
        /// reordering these properties in source changes nothing on the wire, but renumbering a tag
        /// does.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"power_warfare_season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power_warfare_season { get; set; }
        /// <summary>
        /// This Ack's own unknown-field store, separate from the one in the enclosing
        /// PowerWarfareInfo.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name=@"PowerWarfareReport")]
        public partial class PowerWarfareReport : global::ProtoBuf.IExtensible
        {

          /// <summary>
          /// One element of power_warfare_data. All five fields are marked required, so every
          /// serialized report carries all five values, zeros included.
          /// </summary>
          [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int power_warfare_uid { get; set; }
          [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"member_count_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int member_count_rate { get; set; }
          /// <summary>
          /// Declared long while the other report fields are int. Both travel as varints, so small
          /// values produce identical bytes either way, and only values beyond the int range need
          /// the wider type.
          /// </summary>
          [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"power_warfare_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public long power_warfare_score { get; set; }
          [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"power_warfare_occupy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int power_warfare_occupy { get; set; }
          [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"power_warfare_buff_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int power_warfare_buff_rate { get; set; }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
      
        [global::ProtoBuf.ProtoContract(Name=@"PowerWarfareZoneReport")]
        public partial class PowerWarfareZoneReport : global::ProtoBuf.IExtensible
        {

          /// <summary>
          /// One element of power_warfare_zone_data: a zone number, three separate long scores and
          /// a first_attack_uid. Every field is required, so zero scores are still written out.
          /// </summary>
          [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"zone_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int zone_number { get; set; }
          [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"noblesse_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public long noblesse_score { get; set; }
          [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"werewolf_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public long werewolf_score { get; set; }
          [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"union_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public long union_score { get; set; }
          [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"first_attack_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int first_attack_uid { get; set; }
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"PowerWarfareZoneInfo")]
    public partial class PowerWarfareZoneInfo : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Unknown-field store for the zone info container. Its Req and Ack each keep their own.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// The only field of the zone info request. A zone number of 3 serializes as the two bytes
        /// 0x08 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"zone_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int zone_number { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// The user's own zone score is an int, while the three side totals that follow are long.
        /// Each field's declared width must match what the peer expects.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_zone_score { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"noblesse_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long noblesse_zone_score { get; set; }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"werewolf_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long werewolf_zone_score { get; set; }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"union_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long union_zone_score { get; set; }
        /// <summary>
        /// This carries the same tag number and name as first_attack_uid in PowerWarfareZoneReport,
        /// but the two classes are separate messages and are decoded independently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"first_attack_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int first_attack_uid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"PowerWarfareCombatStart")]
    public partial class PowerWarfareCombatStart : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// The request sends zone_index and zone_number as two distinct required fields, tags 1 and
        /// 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"zone_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int zone_index { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"zone_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int zone_number { get; set; }
        /// <summary>
        /// The difficulty is sent as a bare int. No range check exists here, so any value, negative
        /// ones included, is serialized as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"difficulty_selection", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int difficulty_selection { get; set; }
        /// <summary>
        /// A nested message with the Default data format, written as a length-delimited record with
        /// key 0x22 (tag 4, wire type 2). The property has no initializer, so a newly constructed
        /// Req holds null here until it is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// Both ticket values in the reply are required ints, so a zero is still written
        /// explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"total_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_ticket { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ticket_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ticket_time { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"PowerWarfareCombatEnd")]
    public partial class PowerWarfareCombatEnd : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// Same tag layout as the combat start request: zone_index at 1 and zone_number at 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"zone_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int zone_index { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"zone_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int zone_number { get; set; }
        /// <summary>
        /// A bool travels as a varint of 0 or 1 under key 0x18. Because it is required, false is
        /// written as 0x18 0x00 rather than being left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"result_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool result_flag { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Reward goods decoded from tag 4 records are appended here. The list is never null, and
        /// it is empty when the reply carries no rewards.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.UseGoods> _reward_item = new global::System.Collections.Generic.List<Common.UseGoods>();
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"obtain_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int obtain_score { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_zone_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_zone_score { get; set; }
        /// <summary>
        /// Declared long here, while the zone score at tag 2 is int. Both fields are varints on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"user_power_warfare_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long user_power_warfare_score { get; set; }
        /// <summary>
        /// Tag 4 is not marked required. A repeated field is simply absent when the list is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"reward_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.UseGoods> reward_item
        {
          get { return _reward_item; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"ChoiceOfPowerWarfare")]
    public partial class ChoiceOfPowerWarfare : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// Request for ChoiceOfPowerWarfare. It sends the chosen power_warfare_uid together with a
        /// cash_mode flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"power_warfare_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power_warfare_uid { get; set; }
        /// <summary>
        /// A required bool, so false is encoded explicitly as 0x10 0x00 (tag 2, wire type 0).
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cash_mode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool cash_mode { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// The reply carries a single required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"used_ruby_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int used_ruby_count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"PowerWarfareRank")]
    public partial class PowerWarfareRank : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// rank_type is passed as a bare int. Nothing in this class limits its range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank_type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Ranking entries arrive as tag 3 records and are appended in wire order. The list starts
        /// empty and is never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PowerWarfareRank.Ack.PowerWarfareZoneRank> _power_warfare_rank = new global::System.Collections.Generic.List<PowerWarfareRank.Ack.PowerWarfareZoneRank>();
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_power_warfare_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_power_warfare_rank { get; set; }
        /// <summary>
        /// Declared int here, while a field of the same name in the combat-end reply is long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_power_warfare_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_power_warfare_score { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"power_warfare_rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PowerWarfareRank.Ack.PowerWarfareZoneRank> power_warfare_rank
        {
          get { return _power_warfare_rank; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name=@"PowerWarfareZoneRank")]
        public partial class PowerWarfareZoneRank : global::ProtoBuf.IExtensible
        {

          [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int user_rank { get; set; }
          [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int user_id { get; set; }
          /// <summary>
          /// A string is written as UTF-8 bytes behind a length prefix under key 0x22. The property
          /// has no initializer, so it starts as null.
          /// </summary>
          [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public string nick_name { get; set; }
          [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"user_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int user_level { get; set; }
          [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"power_warfare_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int power_warfare_score { get; set; }
          /// <summary>
          /// A nested message under tag 6, written length-delimited with key 0x32. Like the other
          /// nested message properties, it has no initializer.
          /// </summary>
          [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public Common.ItemInfo leader_info { get; set; }
          /// <summary>
          /// This is the only field in this class that is not required. Together with
          /// DefaultValue(0), it lets protobuf-net skip writing it when the value is 0. A grade of
          /// 2 becomes 0x38 0x02 (tag 7 is 7 shifted left three bits, which is 56), and a grade of
          /// 0 writes no bytes. When the field is absent on read, the initializer leaves it at 0.
          /// </summary>
          [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue(default(int))]
          public int ferocious_battlefield_grade { get; set; } = default(int);
      
          private global::ProtoBuf.IExtension extensionObject;
          global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"CharacterDecomposition")]
    public partial class CharacterDecomposition : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Unknown-field store for the CharacterDecomposition container.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Repeated ints not marked packed, so each uid is written with its own key. The list [5,
        /// 9] becomes 0x08 0x05 0x08 0x09. An empty list writes nothing, and duplicates are kept as
        /// sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _character_uid_list = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name=@"character_uid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> character_uid_list
        {
          get { return _character_uid_list; }
        }
      
        /// <summary>
        /// The same nested message type that PowerWarfareCombatStart.Req sends, here under tag 2,
        /// with key 0x12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Repeated ints from tag 4 records, each with its own key 0x20, appended in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _lucky_chance = new global::System.Collections.Generic.List<int>();
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"soul_fragment_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int soul_fragment_count { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"high_soul_fragment_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int high_soul_fragment_count { get; set; }
        /// <summary>
        /// An unsigned 64-bit value written as an unsigned varint. The ulong type itself rules out
        /// negative amounts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong money { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"lucky_chance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> lucky_chance
        {
          get { return _lucky_chance; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    }
  
    [global::ProtoBuf.ProtoContract(Name=@"TranscendingLimits")]
    public partial class TranscendingLimits : global::ProtoBuf.IExtensible
    {
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public partial class Req : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// Identifies one character by uid and carries the same event_info message used by the
        /// other requests.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"character_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int character_uid { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
    
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public partial class Ack : global::ProtoBuf.IExtensible
      {

        /// <summary>
        /// The reply repeats character_uid next to the resulting transcend_level, so the receiver
        /// can match the reply to a character without keeping the request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"character_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int character_uid { get; set; }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"transcend_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int transcend_level { get; set; }
        /// <summary>
        /// used_money is a ulong, as money is in the decomposition reply, while used_soul_fragment
        /// at tag 4 is a plain int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"used_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong used_money { get; set; }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"used_soul_fragment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int used_soul_fragment { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }

    }
  
  }
    
}
