/*
 * Defines protobuf-net message contracts for world boss and event stage exchanges, nested inside
 * Packet. Each exchange is an outer class that holds nothing but an extension store and groups a
 * Req and/or an Ack class. Only the ProtoMember tag numbers identify fields on the wire, so tags
 * must stay fixed while names can change. Every class implements IExtensible, so tags it does not
 * know are kept and written back out instead of being dropped. Repeated fields are readonly lists
 * exposed get-only, and the serializer fills them in place.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;


namespace noblesse
{
  public partial class Packet : global::ProtoBuf.IExtensible
  {
    public partial class WorldBossInfo : global::ProtoBuf.IExtensible
    {
      public partial class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Each instance creates its repeated fields once; merging data into an existing instance
        /// appends the decoded elements to these lists rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _dungeon_progress_list = new global::System.Collections.Generic.List<int>();
        private readonly global::System.Collections.Generic.List<int> _dungeon_score_list = new global::System.Collections.Generic.List<int>();
        
				/// <summary>
				/// IsPacked is not set, so each element is written as its own tag-1 varint. An
				/// empty list writes nothing, so the reader cannot tell an empty list from an
				/// absent one.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, Name=@"dungeon_progress_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> dungeon_progress_list
        {
          // There is no setter, so callers add to or clear the list in place, which is also how
          // protobuf-net populates it.
          get { return _dungeon_progress_list; }
        }
  			
        /// <summary>
        /// IsRequired makes protobuf-net write boss_hp even when it is 0. TwosComplement is plain
        /// varint, so a negative value such as -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"boss_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long boss_hp
        {
          get { return _boss_hp; }
          set { _boss_hp = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
          get { return _level; }
          set { _level = value; }
        }
  			
        /// <summary>
        /// This list is filled independently of dungeon_progress_list under tag 4. Nothing here
        /// ties the two lengths together, so code that reads both by index should check each Count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"dungeon_score_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> dungeon_score_list
        {
          get { return _dungeon_score_list; }
        }
  			
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"dungeon_enter_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dungeon_enter_count
        {
          get { return _dungeon_enter_count; }
          set { _dungeon_enter_count = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"boss_enter_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int boss_enter_count
        {
          get { return _boss_enter_count; }
          set { _boss_enter_count = value; }
        }
  			
        /// <summary>
        /// This field is unsigned, unlike the signed boss_hp. An unchecked cast of
        /// 9223372036854775808 to long gives long.MinValue, which matters when copying it into a
        /// long such as WorldBossCombatEnd.Ack.boss_acc_damage.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"boss_accurue_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong boss_accurue_damage
        {
          get { return _boss_accurue_damage; }
          set { _boss_accurue_damage = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int season
        {
          get { return _season; }
          set { _season = value; }
        }
  			
        /// <summary>
        /// This is tag 9 here, while the same name is tag 3 in WorldBossCombatStart.Ack. Tags are
        /// scoped to each message, so the two positions are not interchangeable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"world_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int world_ticket
        {
          get { return _world_ticket; }
          set { _world_ticket = value; }
        }
        
				/// <summary>
				/// Gives protobuf-net the per-instance extension store, which is created only when
				/// createIfMissing is true. Unknown tags read from the wire are kept there so that
				/// re-serializing the object writes them again.
				/// </summary>
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        
     }
    }

    /// <summary>
    /// This class declares no ProtoMember of its own. Serialized alone it produces an empty
    /// message, apart from any retained extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"WorldBossCombatStart")]
    public class WorldBossCombatStart : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Stays null until the library asks for it with createIfMissing true, for example when an
      /// unknown tag arrives.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
				=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
			
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Receives one int per tag-2 occurrence on the wire, in the order they were read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _hero_group_uid_list = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Holds the enum's zero value until set; because the member is required, even that value
        /// is written.
        /// </summary>
        private Define.WorldBossType _world_boss_type;
        /// <summary>
        /// Starts null; unlike the lists it has a setter, so the caller supplies the instance.
        /// </summary>
        private Common.EventQuestAction _event_info = null;
        private global::ProtoBuf.IExtension extensionObject;
        
  			
        /// <summary>
        /// The wire carries the enum's numeric value, so renumbering Define.WorldBossType members
        /// changes what both sides decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"world_boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Define.WorldBossType world_boss_type
        {
          get { return _world_boss_type; }
          set { _world_boss_type = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(2, Name=@"hero_group_uid_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> hero_group_uid_list
        {
          get { return _hero_group_uid_list; }
        }
  			
        /// <summary>
        /// DataFormat.Default on a class-typed member means an embedded, length-prefixed
        /// EventQuestAction message under tag 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"event_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Common.EventQuestAction event_info
        {
          get { return _event_info; }
          set { _event_info = value; }
        }
        
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        
			}
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        private Define.WorldBossType _world_boss_type;
        /// <summary>
        /// Signed 64-bit, matching boss_hp in WorldBossInfo.Ack, but under a different name and
        /// tag.
        /// </summary>
        private long _hp;
        private int _world_ticket;
        private global::ProtoBuf.IExtension extensionObject;
        
  			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"world_boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Define.WorldBossType world_boss_type
        {
          get { return _world_boss_type; }
          set { _world_boss_type = value; }
        }
  			
        /// <summary>
        /// This is a required varint, so an hp of 0 is still sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long hp
        {
          get { return _hp; }
          set { _hp = value; }
        }
  			
        /// <summary>
        /// The same name as tag 9 of WorldBossInfo.Ack; only this message's tag 3 applies here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"world_ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int world_ticket
        {
          get { return _world_ticket; }
          set { _world_ticket = value; }
        }
        
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      }
    }

    [global::ProtoBuf.ProtoContract(Name=@"WorldBossCombatEnd")]
    public class WorldBossCombatEnd : global::ProtoBuf.IExtensible
    {
			private global::ProtoBuf.IExtension extensionObject;
			
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
				=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        private bool _clear_status;
        private Define.WorldBossType _world_boss_type;
        private ulong _damage;
        private global::ProtoBuf.IExtension extensionObject;
        
  			
        /// <summary>
        /// A bool goes out as a varint 0 or 1, and because it is required, false is written too.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clear_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool clear_status
        {
          get { return _clear_status; }
          set { _clear_status = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"world_boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Define.WorldBossType world_boss_type
        {
          get { return _world_boss_type; }
          set { _world_boss_type = value; }
        }
  			
        /// <summary>
        /// Unsigned, so a damage value decoded here cannot be negative; values above long.MaxValue
        /// do not fit the signed boss_acc_damage in the Ack.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong damage
        {
          get { return _damage; }
          set { _damage = value; }
        }
        
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        private Define.WorldBossType _world_boss_type;
        private int _honor_point;
        private int _world_coin;
        /// <summary>
        /// These initializers match the DefaultValue attributes below. protobuf-net skips writing a
        /// value equal to the declared default and leaves the field untouched when the tag is
        /// absent. If the two disagreed, a sent 0 would decode as the initializer instead.
        /// </summary>
        private int _dungeon_progress = (int)0;
        private int _dungeon_score = (int)0;
        private int _dungeon_clear_count = (int)0;
        private long _boss_acc_damage = (long)0;
        private int _worldboss_level;
        private global::ProtoBuf.IExtension extensionObject;
        
  			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"world_boss_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Define.WorldBossType world_boss_type
        {
          get { return _world_boss_type; }
          set { _world_boss_type = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"honor_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int honor_point
        {
          get { return _honor_point; }
          set { _honor_point = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"world_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int world_coin
        {
          get { return _world_coin; }
          set { _world_coin = value; }
        }
  			
        /// <summary>
        /// This field is optional: with dungeon_progress = 0 nothing is written for tag 4, and the
        /// receiver reads it back as 0 from the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dungeon_progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int dungeon_progress
        {
          get { return _dungeon_progress; }
          set { _dungeon_progress = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dungeon_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int dungeon_score
        {
          get { return _dungeon_score; }
          set { _dungeon_score = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dungeon_clear_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)0)]
        public int dungeon_clear_count
        {
          get { return _dungeon_clear_count; }
          set { _dungeon_clear_count = value; }
        }
  			
        /// <summary>
        /// Signed long here, although the damage sent in Req and boss_accurue_damage in
        /// WorldBossInfo.Ack are ulong.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"boss_acc_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((long)0)]
        public long boss_acc_damage
        {
          get { return _boss_acc_damage; }
          set { _boss_acc_damage = value; }
        }
  			
        /// <summary>
        /// Required even though it follows optional members; tag order and requiredness are
        /// independent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"worldboss_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int worldboss_level
        {
          get { return _worldboss_level; }
          set { _worldboss_level = value; }
        }
        
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      }
    }

    [global::ProtoBuf.ProtoContract(Name=@"WorldBossRank")]
    public class WorldBossRank : global::ProtoBuf.IExtensible
    {
			private global::ProtoBuf.IExtension extensionObject;
			
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
				=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
			
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Holds nested WorldBossUserRank messages; the element type is declared inside this Ack
        /// class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Packet.WorldBossRank.Ack.WorldBossUserRank> _rank_data = new global::System.Collections.Generic.List<Packet.WorldBossRank.Ack.WorldBossUserRank>();
        private int _user_world_boss_rank;
        private long _user_world_boss_score;
        private int _user_enter_count;
        private global::ProtoBuf.IExtension extensionObject;

				/// <summary>
				/// Required, so a rank of 0 is written explicitly and not left to the default.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_world_boss_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_world_boss_rank
        {
          get { return _user_world_boss_rank; }
          set { _user_world_boss_rank = value; }
        }

				/// <summary>
				/// A 64-bit score, the same type as world_boss_score in each WorldBossUserRank
				/// entry.
				/// </summary>
				[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_world_boss_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long user_world_boss_score
        {
          get { return _user_world_boss_score; }
          set { _user_world_boss_score = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"user_enter_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int user_enter_count
        {
          get { return _user_enter_count; }
          set { _user_enter_count = value; }
        }
  			
        /// <summary>
        /// Each entry is a length-delimited WorldBossUserRank under tag 4. Repeated fields keep
        /// their wire order on read, so any ordering by user_rank is whatever order the sender
        /// used.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"rank_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Packet.WorldBossRank.Ack.WorldBossUserRank> rank_data
        {
          get { return _rank_data; }
        }
  			
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );

        /// <summary>
        /// This message is declared inside Ack, so other code refers to it as
        /// Packet.WorldBossRank.Ack.WorldBossUserRank.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"WorldBossUserRank")]
        public class WorldBossUserRank : global::ProtoBuf.IExtensible
        {
          private int _user_rank;
          private int _user_id;
          /// <summary>
          /// Has no initializer, so the value is null until set; when written, the string is UTF-8,
          /// length-prefixed.
          /// </summary>
          private string _nick_name;
          private int _user_level;
          private long _world_boss_score;
          private int _enter_count;
          /// <summary>
          /// An embedded ItemInfo that starts null and is marked required.
          /// </summary>
          private Common.ItemInfo _leader_info = null;
          private int _ferocious_battlefield_grade = (int)0;
          
          private global::ProtoBuf.IExtension extensionObject;
		        
    			
          [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int user_rank
          {
            get { return _user_rank; }
            set { _user_rank = value; }
          }
    			
          [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int user_id
          {
            get { return _user_id; }
            set { _user_id = value; }
          }
    			
          [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"nick_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public string nick_name
          {
            get { return _nick_name; }
            set { _nick_name = value; }
          }
    			
          [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"user_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int user_level
          {
            get { return _user_level; }
            set { _user_level = value; }
          }
    			
          [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"world_boss_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public long world_boss_score
          {
            get { return _world_boss_score; }
            set { _world_boss_score = value; }
          }
    			
          [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"enter_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          public int enter_count
          {
            get { return _enter_count; }
            set { _enter_count = value; }
          }
    			
          [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"leader_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
          public Common.ItemInfo leader_info
          {
            get { return _leader_info; }
            set { _leader_info = value; }
          }
    			
          /// <summary>
          /// This field is optional with default 0, so a grade of 0 is not written and decodes back
          /// as 0.
          /// </summary>
          [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ferocious_battlefield_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
          [global::System.ComponentModel.DefaultValue((int)0)]
          public int ferocious_battlefield_grade
          {
            get { return _ferocious_battlefield_grade; }
            set { _ferocious_battlefield_grade = value; }
          }
          
					/// <summary>
					/// Each entry keeps its own extension store, separate from the enclosing Ack's.
					/// </summary>
					IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
						=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
      }
    }

    [global::ProtoBuf.ProtoContract(Name=@"WorldBossHeroUsedTime")]
    public class WorldBossHeroUsedTime : global::ProtoBuf.IExtensible
    {
			private global::ProtoBuf.IExtension extensionObject;
			
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
				=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );			
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Field declaration order has no effect on the wire; only the tag on each property does.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        private readonly global::System.Collections.Generic.List<int> _used_hero_list = new global::System.Collections.Generic.List<int>();
        
				/// <summary>
				/// An unpacked repeated int under tag 1, populated by appending one element per
				/// occurrence.
				/// </summary>
				[global::ProtoBuf.ProtoMember(1, Name=@"used_hero_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> used_hero_list
        {
          get { return _used_hero_list; }
        }
        
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      }
    }

    [global::ProtoBuf.ProtoContract(Name=@"EventStageInfo")]
    public class EventStageInfo : global::ProtoBuf.IExtensible
    {
			private global::ProtoBuf.IExtension extensionObject;
			
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
				=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      
      /// <summary>
      /// The only Ack in this group has a single required count.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        private int _enter_count;
        private global::ProtoBuf.IExtension extensionObject;
        
  			
        /// <summary>
        /// Required, so an enter_count of 0 is still written and reaches the reader explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"enter_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int enter_count
        {
          get { return _enter_count; }
          set { _enter_count = value; }
        }
        
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      }
    }

    [global::ProtoBuf.ProtoContract(Name=@"EventStageStart")]
    public class EventStageStart : global::ProtoBuf.IExtensible
    {
			private global::ProtoBuf.IExtension extensionObject;
			
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
				=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Both Req fields are required ints with no initializers, so they start at 0.
        /// </summary>
        private int _dungeon_id;
        private int _buff_gold;
        private global::ProtoBuf.IExtension extensionObject;
        
  			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dungeon_id
        {
          get { return _dungeon_id; }
          set { _dungeon_id = value; }
        }
  			
        /// <summary>
        /// Encoded as a varint under tag 2; negative values take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buff_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buff_gold
        {
          get { return _buff_gold; }
          set { _buff_gold = value; }
        }
        
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Both Ack fields are required and are always written, even when zero.
        /// </summary>
        private int _total_energy;
        private int _remain_time;
        private global::ProtoBuf.IExtension extensionObject;
        
  			
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"total_energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_energy
        {
          get { return _total_energy; }
          set { _total_energy = value; }
        }
  			
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remain_time
        {
          get { return _remain_time; }
          set { _remain_time = value; }
        }
        
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      }
    }

    [global::ProtoBuf.ProtoContract(Name=@"EventStageEnd")]
    public class EventStageEnd : global::ProtoBuf.IExtensible
    {
			private global::ProtoBuf.IExtension extensionObject;
			
			IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
				=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      
      [global::ProtoBuf.ProtoContract(Name=@"Req")]
      public class Req : global::ProtoBuf.IExtensible
      {
        private int _dungeon_id;
        private global::ProtoBuf.IExtension extensionObject;
        
  			
        /// <summary>
        /// Uses the same tag number and type as dungeon_id in EventStageStart.Req, but the two are
        /// separate messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dungeon_id
        {
          get { return _dungeon_id; }
          set { _dungeon_id = value; }
        }
        
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      }
      
      [global::ProtoBuf.ProtoContract(Name=@"Ack")]
      public class Ack : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Filled in place with one embedded ItemInfo per tag-1 occurrence; an empty reward list
        /// writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Common.ItemInfo> _reward_list = new global::System.Collections.Generic.List<Common.ItemInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        
  			
        /// <summary>
        /// DataFormat.Default makes each ItemInfo a length-delimited sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Common.ItemInfo> reward_list
        {
          get { return _reward_list; }
        }
        
				/// <summary>
				/// Keeps unknown fields of the reward Ack so that re-serializing does not drop
				/// them.
				/// </summary>
				IExtension global::ProtoBuf.IExtensible.GetExtensionObject( bool createIfMissing )
					=> global::ProtoBuf.Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
      }
    }
  }
}
