/*
 * Declares the DeleteTeamAll request and reply as protobuf-net contracts nested in the partial
 * Packet class. The request names one item by item_uid. The reply returns a list of leaderInfo
 * entries, each a team_index and slot_num pair, encoded as repeated length-delimited sub-messages
 * at tag 1.
 */
namespace noblesse
{
    using global::System;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    public partial class Packet : global::ProtoBuf.IExtensible
    {
        public partial class DeleteTeamAll : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoContract(Name=@"Req")]
            public partial class Req : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Required varint at tag 1, written even when 0, so the request is never empty on
                /// the wire.
                /// </summary>
                private int _item_uid;
                [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                public int item_uid
                {
                    get { return _item_uid; }
                    set { _item_uid = value; }
                }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            [global::ProtoBuf.ProtoContract(Name=@"Ack")]
            public partial class Ack : global::ProtoBuf.IExtensible
            {
                /// <summary>
                /// Repeated sub-messages at tag 1: each leaderInfo is written as the key 0x0A
                /// followed by its length and body, so two entries produce two separate 0x0A
                /// records. The list exists from construction and has no setter, so decoding
                /// appends to it, and an empty list sends nothing.
                /// </summary>
                private readonly System.Collections.Generic.List<leaderInfo> _leader_list = new System.Collections.Generic.List<leaderInfo>();
                [global::ProtoBuf.ProtoMember(1, Name=@"leader_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
                public System.Collections.Generic.List<leaderInfo> leader_list
                {
                    get { return _leader_list; }
                }      
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                [global::ProtoBuf.ProtoContract(Name=@"leaderInfo")]
                public partial class leaderInfo : global::ProtoBuf.IExtensible
                {
                    /// <summary>
                    /// Both leaderInfo fields are required ints. For example, team_index 2 and
                    /// slot_num 1 encode as 0x08 0x02 0x10 0x01, which gives the enclosing 0x0A
                    /// record a length of 4.
                    /// </summary>
                    private int _team_index;
                    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"team_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int team_index
                    {
                        get { return _team_index; }
                        set { _team_index = value; }
                    }
                    private int _slot_num;
                    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
                    public int slot_num
                    {
                        get { return _slot_num; }
                        set { _slot_num = value; }
                    }
                    /// <summary>
                    /// Each leaderInfo keeps its own extension store, so unknown fields inside an
                    /// entry stay with that entry rather than with the Ack.
                    /// </summary>
                    private global::ProtoBuf.IExtension extensionObject;
                    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
                }
            }
        }
    }
}
