/*
 * Defines the messages for one request and its reply, as protobuf contracts. The outer class has
 * no fields of its own. Req carries pay_id, goods_idx and reward_value as ZigZag integers. Ack
 * returns a list of ItemInfo records. Each class implements IExtensible, so any wire field that
 * matches no ProtoMember is kept in its extension object instead of being dropped. The
 * noblesse_serializer Read and Write overloads turn these shapes into bytes and back.
 */
namespace noblesse.Packet
{
    using noblesse.Common;
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    [GenIgnore]
    public class RewardPackageItem : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Lets the library fetch the store of unmatched fields, or create it when createIfMissing
        /// is true. The ref argument lets it assign a new store back into extensionObject.
        /// </summary>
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
            /// The field is readonly and created together with the object, so reward_list is never
            /// null. A reader therefore appends to this list and never replaces it.
            /// </summary>
            private readonly List<noblesse.Common.ItemInfo> _reward_list = new List<noblesse.Common.ItemInfo>();

            [ProtoMember(1, IsRequired=false, Name="reward_list", DataFormat=ProtoBuf.DataFormat.Default)]
            public List<noblesse.Common.ItemInfo> reward_list { get { return _reward_list; } }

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

            [ProtoMember(1, IsRequired=false, Name="pay_id", DataFormat=ProtoBuf.DataFormat.ZigZag)]
            public int pay_id { get; set; }

            [ProtoMember(2, IsRequired=false, Name="goods_idx", DataFormat=ProtoBuf.DataFormat.ZigZag)]
            public int goods_idx { get; set; }

            [ProtoMember(3, IsRequired=false, Name="reward_value", DataFormat=ProtoBuf.DataFormat.ZigZag)]
            public int reward_value { get; set; }

            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }
    }
}
