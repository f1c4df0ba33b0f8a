/*
 * Defines the messages that start a wave dungeon run, nested in Packet.StartWaveDungeon. Req
 * shares buff_gold and is_cash with StartDailyDungeon.Req, but it carries an event-quest record
 * from Common in place of a dungeon id. Ack reports two required counts, use_ticket and use_cash.
 * Every property is a plain field accessor with no checks.
 */
using ProtoBuf;


namespace noblesse {
	public partial class Packet : IExtensible {
		[ProtoContract(Name="StartWaveDungeon")]
		public partial class StartWaveDungeon : IExtensible {
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			[ProtoContract(Name="Req")]
			public partial class Req : IExtensible {
				private int _buff_gold;
				private bool _is_cash;
				private Common.EventQuestAction _event_info;
				private IExtension extensionObject;

				/// <summary>
				/// Tag numbering is per message, so buff_gold is tag 1 here but tag 2 in
				/// StartDailyDungeon.Req. The two requests cannot be decoded as each other.
				/// </summary>
				[ProtoMember(1, IsRequired = true, Name=@"buff_gold", DataFormat = DataFormat.TwosComplement)]
				public int buff_gold
				{
					get { return _buff_gold; }
					set { _buff_gold = value; }
				}
				[ProtoMember(2, IsRequired = true, Name=@"is_cash", DataFormat = DataFormat.Default)]
				public bool is_cash
				{
					get { return _is_cash; }
					set { _is_cash = value; }
				}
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
				/// Both counts are required, so zero values are still written.
				/// </summary>
				private int _use_ticket;
				private int _use_cash;
				private IExtension extensionObject;

				[ProtoMember(1, IsRequired = true, Name=@"use_ticket", DataFormat = DataFormat.TwosComplement)]
				public int use_ticket
				{
					get { return _use_ticket; }
					set { _use_ticket = value; }
				}
				[ProtoMember(2, IsRequired = true, Name=@"use_cash", DataFormat = DataFormat.TwosComplement)]
				public int use_cash
				{
					get { return _use_cash; }
					set { _use_cash = value; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
		}
	}
}
