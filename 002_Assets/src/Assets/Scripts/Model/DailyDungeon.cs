/*
 * Defines the request and reply messages for starting a daily dungeon, as protobuf-net contracts
 * nested in Packet.StartDailyDungeon. A caller fills Req with a dungeon id, a gold buff amount and
 * a cash flag, then serializes it. The Ack decoded from the reply carries a single count,
 * use_cash. Each class keeps its own extension object, so unknown tags survive a decode and
 * re-encode.
 */
using ProtoBuf;


namespace noblesse {
	// 일일던전(수당) 시작
	public partial class Packet : IExtensible {
		[ProtoContract(Name="StartDailyDungeon")]
		public partial class StartDailyDungeon : IExtensible {
			private IExtension extensionObject;
			/// <summary>
			/// The extension storage is created lazily. With createIfMissing false, this returns
			/// null when no unknown fields were read.
			/// </summary>
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			[ProtoContract(Name="Req")]
			public partial class Req : IExtensible {
				private int _dungeon_id;
				private int _buff_gold;
				private bool _is_cash;
				private IExtension extensionObject;

				[ProtoMember(1, IsRequired = true, Name=@"dungeon_id", DataFormat = DataFormat.TwosComplement)]
				public int dungeon_id
				{
					get { return _dungeon_id; }
					set { _dungeon_id = value; }
				}
				[ProtoMember(2, IsRequired = true, Name=@"buff_gold", DataFormat = DataFormat.TwosComplement)]
				public int buff_gold
				{
					get { return _buff_gold; }
					set { _buff_gold = value; }
				}
				/// <summary>
				/// Bools use DataFormat.Default and are encoded as a 0 or 1 varint. Because the
				/// field is required, false is still written to the wire.
				/// </summary>
				[ProtoMember(3, IsRequired = true, Name=@"is_cash", DataFormat = DataFormat.Default)]
				public bool is_cash
				{
					get { return _is_cash; }
					set { _is_cash = value; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
			
			[ProtoContract(Name="Ack")]
			public partial class Ack : IExtensible {
				private int _use_cash;
				private IExtension extensionObject;

				[ProtoMember(1, IsRequired = true, Name=@"use_cash", DataFormat = DataFormat.TwosComplement)]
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
