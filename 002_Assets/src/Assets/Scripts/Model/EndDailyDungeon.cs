/*
 * Defines the messages that close a daily dungeon run, nested in Packet.EndDailyDungeon. Req names
 * the dungeon, the team index used and an event-quest record from Common. Ack returns per-hero
 * experience entries, a ticket count and a list of reward items. Both Ack lists are created with
 * the object and exposed without setters. protobuf-net therefore fills them in place while
 * decoding, and a fresh Ack holds empty lists, not null.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace noblesse {
	// 일일던전(수당) 종료
	public partial class Packet : IExtensible {
		[ProtoContract(Name="EndDailyDungeon")]
		public partial class EndDailyDungeon : IExtensible {
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			[ProtoContract(Name="Req")]
			public partial class Req : IExtensible {
				private int _dungeon_id;
				private int _team_index;
				private Common.EventQuestAction _event_info;
				private IExtension extensionObject;

				[ProtoMember(1, IsRequired = true, Name=@"dungeon_id", DataFormat = DataFormat.TwosComplement)]
				public int dungeon_id
				{
					get { return _dungeon_id; }
					set { _dungeon_id = value; }
				}

				[ProtoMember(2, IsRequired = true, Name=@"team_index", DataFormat = DataFormat.TwosComplement)]
				public int team_index
				{
					get { return _team_index; }
					set { _team_index = value; }
				}
				/// <summary>
				/// This field is a nested Common message, written as a length-prefixed sub-message
				/// (DataFormat.Default). It starts null until the caller assigns it.
				/// </summary>
				[ProtoMember(3, IsRequired = true, Name=@"event_info", DataFormat = DataFormat.Default)]
				public Common.EventQuestAction event_info
				{
					get { return _event_info; }
					set { _event_info = value; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
			
			[ProtoContract(Name="Ack")]
			public partial class Ack : IExtensible {
				/// <summary>
				/// Because the field is readonly, the list instance is fixed. Callers add to it or
				/// clear it rather than replacing it, and the decoder appends to this same
				/// instance.
				/// </summary>
				private readonly System.Collections.Generic.List<Common.HeroExpInfo> _hero_exp_list = new System.Collections.Generic.List<Common.HeroExpInfo>();
				private int _use_ticket;
				private readonly System.Collections.Generic.List<Common.ItemInfo> _reward_list = new System.Collections.Generic.List<Common.ItemInfo>();
				private IExtension extensionObject;
				[ProtoMember(1, Name=@"hero_exp_list", DataFormat = DataFormat.Default)]
				public List<Common.HeroExpInfo> hero_exp_list
				{
					get { return _hero_exp_list; }
				}

				/// <summary>
				/// use_ticket is a single required count, so it is written even when its value is
				/// 0.
				/// </summary>
				[ProtoMember(2, IsRequired = true, Name=@"use_ticket", DataFormat = DataFormat.TwosComplement)]
				public int use_ticket
				{
					get { return _use_ticket; }
					set { _use_ticket = value; }
				}
				[ProtoMember(3, Name=@"reward_list", DataFormat = DataFormat.Default)]
				public List<Common.ItemInfo> reward_list
				{
					get { return _reward_list; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
		}
	}
}
