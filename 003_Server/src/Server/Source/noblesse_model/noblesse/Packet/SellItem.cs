/*
 * Defines a sell request and its reply. Req names an inventory type and lists item uids. Ack
 * returns one unsigned 64-bit money value. TwosComplement means plain varints, so a negative
 * inven_type or uid takes ten bytes on the wire, while small positive values take one. Wire fields
 * that match no member are kept in each class's extension object.
 */
namespace noblesse.Packet
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    [GenIgnore]
    public class SellItem : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoContract]
        [GenIgnore]
        public class Ack : ProtoBuf.IExtensible
        {
            private ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// The value is unsigned and encoded as a plain varint; 300, for example, takes the two
            /// bytes AC 02.
            /// </summary>
            [ProtoMember(1, IsRequired=false, Name="money", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
            public ulong money { get; set; }

            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        [ProtoContract]
        [GenIgnore]
        public class Req : ProtoBuf.IExtensible
        {
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// The field is readonly and initialised here, so uid_list is never null and decoded
            /// uids are appended to the existing list.
            /// </summary>
            private readonly List<int> _uid_list = new List<int>();

            [ProtoMember(1, IsRequired=false, Name="inven_type", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
            public int inven_type { get; set; }

            [ProtoMember(2, IsRequired=false, Name="uid_list", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
            public List<int> uid_list { get { return _uid_list; } }

            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
