/*
 * Declares the reply message for the EvolutionEquipItem exchange as a protobuf-net contract nested
 * in Packet. Its four properties map to tags 1 to 4 and read and write underscore-prefixed backing
 * fields. Tags 1, 2 and 4 are required integers, and tag 3 is a repeated integer list.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace noblesse {
	// 장비 등급 개방
	[ProtoContract(Name="Packet")]
	public partial class Packet : IExtensible {
		[ProtoContract(Name="EvolutionEquipItem")]
		public partial class EvolutionEquipItem : IExtensible {
			[ProtoContract(Name="Ack")]
			public partial class Ack : IExtensible {
				[ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
				public int type
				{
					get { return _type; }
					set { _type = value; }
				}
				[ProtoMember(2, IsRequired = true, Name=@"next_index", DataFormat = DataFormat.TwosComplement)]
				public int next_index
				{
					get { return _next_index; }
					set { _next_index = value; }
				}
				/// <summary>
				/// This property has no setter. During decoding, protobuf-net adds each repeated
				/// tag-3 value to the list this getter returns, so that list must already exist
				/// when an Ack is read.
				/// </summary>
				[ProtoMember(3, Name=@"add_option", DataFormat = DataFormat.TwosComplement)]
				public List<int> add_option
				{
					get { return _add_option; }
				}

				[ProtoMember(4, IsRequired = true, Name=@"use_honor", DataFormat = DataFormat.TwosComplement)]
				public int use_honor
				{
					get { return _use_honor; }
					set { _use_honor = value; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
		}
	}
}
