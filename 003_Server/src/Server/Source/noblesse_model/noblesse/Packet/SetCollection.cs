/*
 * Defines the collection message. The outer class has no fields. Its Ack returns hero_group as a
 * repeated integer field 1, written one varint per entry. Wire fields that match no member are
 * kept in each class's extension object.
 */
namespace noblesse.Packet
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    [GenIgnore]
    public class SetCollection : ProtoBuf.IExtensible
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
            /// The field is readonly and initialised here, so decoded values are always appended to
            /// this one list.
            /// </summary>
            private readonly List<int> _hero_group = new List<int>();

            [ProtoMember(1, IsRequired=false, Name="hero_group", DataFormat=ProtoBuf.DataFormat.Default)]
            public List<int> hero_group { get { return _hero_group; } }

            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
