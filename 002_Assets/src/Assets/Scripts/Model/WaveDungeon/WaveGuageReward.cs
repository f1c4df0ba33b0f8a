/*
 * Defines the reply of the wave gauge reward exchange, nested in Packet.WaveGuageReward. Its Ack
 * holds one required integer, reward_index, at tag 1, and the outer class carries only its
 * extension object.
 */
using ProtoBuf;


namespace noblesse {
	public partial class Packet : IExtensible {
		[ProtoContract(Name="WaveGuageReward")]
		public partial class WaveGuageReward : IExtensible {
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
			
			[ProtoContract(Name="Ack")]
			public partial class Ack : IExtensible {
				private int _reward_index;
				private IExtension extensionObject;

				/// <summary>
				/// The field is required, so an index of 0 is still sent.
				/// </summary>
				[ProtoMember(1, IsRequired = true, Name=@"reward_index", DataFormat = DataFormat.TwosComplement)]
				public int reward_index
				{
					get { return _reward_index; }
					set { _reward_index = value; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
		}
	}
}
