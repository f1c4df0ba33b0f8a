/*
 * Declares the protobuf-net contract for the SecretDungeonList message inside the partial Packet
 * class, and its nested Ack carries the dungeon list as repeated field 1 of SecretDungeonInfo
 * entries. Each class keeps an extension object, so fields it does not declare survive a read and
 * a later write.
 */
namespace noblesse
{
    using static noblesse.Common;
    using ProtoBuf;
    using System.Collections.Generic;

    public partial class Packet
    {
    [ProtoContract(Name="SecretDungeonList")]
    public class SecretDungeonList : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoContract(Name="Ack")]
        public class Ack : ProtoBuf.IExtensible
        {
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// The list is created up front and read-only because the property has no setter, so
            /// deserialization adds into this same list.
            /// </summary>
            private readonly List<noblesse.Common.SecretDungeonInfo> _dungeon_list = new List<noblesse.Common.SecretDungeonInfo>();

            [ProtoMember(1, IsRequired=false, Name="dungeon_list", DataFormat=ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.SecretDungeonInfo> dungeon_list { get { return _dungeon_list; } }

            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
    }
}
