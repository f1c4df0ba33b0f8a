/*
 * Defines the friend-point request and its reply. Req carries a list of uids plus an optional
 * EventQuestAction sub-message. Ack returns a list of uids. Every class keeps unmatched wire
 * fields in its extension object, so those fields survive a read followed by a write.
 */
namespace noblesse.Packet
{
    using noblesse.Common;
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    [GenIgnore]
    public class SendFriendPoint : ProtoBuf.IExtensible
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
            private readonly List<int> _uid_list = new List<int>();

            [ProtoMember(1, IsRequired=false, Name="uid_list", DataFormat=ProtoBuf.DataFormat.Default)]
            public List<int> uid_list { get { return _uid_list; } }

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
            /// The field is readonly and initialised here, so a decoder can always append to it. An
            /// empty list writes no field-1 entries at all.
            /// </summary>
            private readonly List<int> _uid_list = new List<int>();

            [ProtoMember(1, IsRequired=false, Name="uid_list", DataFormat=ProtoBuf.DataFormat.Default)]
            public List<int> uid_list { get { return _uid_list; } }

            /// <summary>
            /// This property may be null, and the writer then leaves field 2 out. If a reader meets
            /// field 2 more than once, it merges each occurrence into the same object.
            /// </summary>
            [ProtoMember(2, IsRequired=false, Name="event_info", DataFormat=ProtoBuf.DataFormat.Default)]
            public noblesse.Common.EventQuestAction event_info { get; set; }

            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
