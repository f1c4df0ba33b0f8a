/*
 * Defines the message for saving guild battle positions. The outer class has no fields. Req
 * carries position_list as a repeated integer field 1. Unmatched wire fields are kept in each
 * class's extension object.
 */
namespace noblesse.Packet
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    [GenIgnore]
    public class SaveGuildBattlePosition : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [ProtoContract]
        [GenIgnore]
        public class Req : ProtoBuf.IExtensible
        {
            private ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// The list is created once and can't be replaced, so decoded positions are appended to
            /// it.
            /// </summary>
            private readonly List<int> _position_list = new List<int>();

            [ProtoMember(1, IsRequired=false, Name="position_list", DataFormat=ProtoBuf.DataFormat.Default)]
            public List<int> position_list { get { return _position_list; } }

            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
