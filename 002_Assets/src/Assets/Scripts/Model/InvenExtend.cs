/*
 * Defines the request for extending an inventory, nested in Packet.InvenExtend. Req carries one
 * integer, inven_type, at tag 1.
 */
using ProtoBuf;


namespace noblesse {
	public partial class Packet : IExtensible {
		[ProtoContract(Name="InvenExtend")]
		public partial class InvenExtend : IExtensible {
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			[ProtoContract(Name="Req")]
			public partial class Req : IExtensible {
				private int _inven_type;
				private IExtension extensionObject;

				/// <summary>
				/// The field is required, so an inven_type of 0 is still written to the wire rather
				/// than omitted.
				/// </summary>
				[ProtoMember(1, IsRequired = true, Name=@"inven_type", DataFormat = DataFormat.TwosComplement)]
				public int inven_type
				{
					get { return _inven_type; }
					set { _inven_type = value; }
				}
			}
		}
	}
}
