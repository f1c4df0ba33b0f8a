/*
 * Defines the messages that end a wave dungeon run, nested in Packet.EndWaveDungeon. Req sends two
 * Common sub-messages: the wave result and event-quest data. Ack returns the player's ranking, a
 * total count, a refresh flag, honor points and an optional adventure index. Tags 1 to 4 of Ack
 * are required, while tag 5 is optional with a default of 0.
 */
using ProtoBuf;


namespace noblesse {
	public partial class Packet : IExtensible {
		[ProtoContract(Name="EndWaveDungeon")]
		public partial class EndWaveDungeon : IExtensible {
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			[ProtoContract(Name="Req")]
			public partial class Req : IExtensible {
				private Common.WaveInfo _wave_info;
				private Common.EventQuestAction _event_info;
				private IExtension extensionObject;

				/// <summary>
				/// Both Req members are reference types that start null. They stay unset until the
				/// caller assigns them before serializing.
				/// </summary>
				[ProtoMember(1, IsRequired = true, Name=@"wave_info", DataFormat = DataFormat.Default)]
				public Common.WaveInfo wave_info
				{
					get { return _wave_info; }
					set { _wave_info = value; }
				}
				[ProtoMember(2, IsRequired = true, Name=@"event_info", DataFormat = DataFormat.Default)]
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
				private int _ranking;
				private int _total_cnt;
				private bool _refresh;
				private int _honor_point;
				private int _adventure_index = default(int);
				private IExtension extensionObject;

				[ProtoMember(1, IsRequired = true, Name=@"ranking", DataFormat = DataFormat.TwosComplement)]
				public int ranking
				{
					get { return _ranking; }
					set { _ranking = value; }
				}
				[ProtoMember(2, IsRequired = true, Name=@"total_cnt", DataFormat = DataFormat.TwosComplement)]
				public int total_cnt
				{
					get { return _total_cnt; }
					set { _total_cnt = value; }
				}
				[ProtoMember(3, IsRequired = true, Name=@"refresh", DataFormat = DataFormat.Default)]
				public bool refresh
				{
					get { return _refresh; }
					set { _refresh = value; }
				}
				[ProtoMember(4, IsRequired = true, Name=@"honor_point", DataFormat = DataFormat.TwosComplement)]
				public int honor_point
				{
					get { return _honor_point; }
					set { _honor_point = value; }
				}
				/// <summary>
				/// This field is optional with DefaultValue 0. protobuf-net leaves the tag out when
				/// the value is 0, and a reply without tag 5 decodes to 0. As a result, a sent 0
				/// cannot be told apart from an absent field.
				/// </summary>
				[ProtoMember(5, IsRequired = false, Name=@"adventure_index", DataFormat = DataFormat.TwosComplement)]
				[System.ComponentModel.DefaultValue(default(int))]
				public int adventure_index
				{
					get { return _adventure_index; }
					set { _adventure_index = value; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
		}
	}
}
