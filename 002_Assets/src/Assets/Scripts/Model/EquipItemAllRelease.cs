/*
 * Defines the messages for releasing all equipment from a hero, nested in
 * Packet.EquipItemAllRelease. Req and Ack have the same shape: a hero uid at tag 1 and a repeated
 * list of equipment uids at tag 2. Both lists are readonly and created up front, so a message with
 * no tag-2 entries decodes to an empty list rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace noblesse {
	// 장비 전체해제
	public partial class Packet : IExtensible {
		[ProtoContract(Name="EquipItemAllRelease")]
		public partial class EquipItemAllRelease : IExtensible {
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}

			[ProtoContract(Name="Req")]
			public partial class Req : IExtensible {
				private int _hero_uid;
				private readonly System.Collections.Generic.List<int> _equip_uid_list = new System.Collections.Generic.List<int>();
				private IExtension extensionObject;

				[ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = DataFormat.TwosComplement)]
				public int hero_uid
				{
					get { return _hero_uid; }
					set { _hero_uid = value; }
				}
				/// <summary>
				/// Repeated ints are written unpacked, as one tag-2 entry per uid. An empty list
				/// writes nothing for this tag.
				/// </summary>
				[ProtoMember(2, Name=@"equip_uid_list", DataFormat = DataFormat.TwosComplement)]
				public List<int> equip_uid_list
				{
					get { return _equip_uid_list; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
			
			[ProtoContract(Name="Ack")]
			public partial class Ack : IExtensible {
				private int _hero_uid;
				/// <summary>
				/// This list is separate from the one in Req. The decoder fills it through the
				/// getter below, so the reply's uids never alter the request's list.
				/// </summary>
				private readonly System.Collections.Generic.List<int> _equip_uid_list = new System.Collections.Generic.List<int>();
				private IExtension extensionObject;

				[ProtoMember(1, IsRequired = true, Name=@"hero_uid", DataFormat = DataFormat.TwosComplement)]
				public int hero_uid
				{
					get { return _hero_uid; }
					set { _hero_uid = value; }
				}
				[ProtoMember(2, Name=@"equip_uid_list", DataFormat = DataFormat.TwosComplement)]
				public List<int> equip_uid_list
				{
					get { return _equip_uid_list; }
				}
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
				}
			}
		}
	}
}
