/*
 * These classes are protobuf-net message contracts for a login exchange with a server. A Request
 * carries a required header of command, serial and session_id, plus optional payload sub-messages
 * under tags 4 and 5. A Response repeats the command and serial, adds a Result code, and carries
 * optional payloads under tags 4 to 6. The command enum is declared on Request and reused by
 * Response, so both directions share the same numeric command codes. Every contract implements
 * IExtensible, so fields the reader doesn't recognise can be kept and written back.
 */
namespace login
{
  /// <summary>
  /// Define has no serialized members of its own and only groups the LoginType enum that
  /// ServerAliveCheck requests use.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name="Define")]
  public class Define : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net stores fields it cannot map to a member here during deserialization. It stays
    /// null until the library asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// The members start at 1 and none is 0, so a new ServerAliveCheck whose login_type is never
    /// assigned holds 0, which matches no named member.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"LoginType")]
    public enum LoginType
    {
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"LOGIN_TYPE_IOS", Value=1)]
      LOGIN_TYPE_IOS = 1,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"LOGIN_TYPE_AOS", Value=2)]
      LOGIN_TYPE_AOS = 2,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"LOGIN_TYPE_ONE", Value=3)]
      LOGIN_TYPE_ONE = 3
    }
    
    /// <summary>
    /// The field is passed by ref so that protobuf-net's Extensible helper can allocate the
    /// extension store on first use and keep it in this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContractAttribute(Name="Request")]
  public class Request : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ServerAliveCheck")]
    public class ServerAliveCheck : global::ProtoBuf.IExtensible
    {
      private string _user_token;
      /// <summary>
      /// IsRequired makes protobuf-net write this member even when it holds its default value,
      /// rather than omitting it as it does for optional members.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"user_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string user_token
      {
        get { return _user_token; }
        set { _user_token = value; }
      }
      private global::login.Define.LoginType _login_type;
      /// <summary>
      /// TwosComplement writes the enum's integer as a plain varint, so LOGIN_TYPE_AOS (2) goes out
      /// as the single byte 0x02 after the tag.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"login_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::login.Define.LoginType login_type
      {
        get { return _login_type; }
        set { _login_type = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"SetClientVersion")]
    public class SetClientVersion : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Tags 1 and 2 here are local to SetClientVersion and don't collide with the Request header
      /// tags of the same numbers.
      /// </summary>
      private int _version_os;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"version_os", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int version_os
      {
        get { return _version_os; }
        set { _version_os = value; }
      }
      private int _version_num;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"version_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int version_num
      {
        get { return _version_num; }
        set { _version_num = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// NONE is the default value for a new message. SERVER_ALIVE_CHECK and SET_CLIENT_VERSION have
    /// matching payload classes in Request. GET_CLIENT_VERSION and GET_NOTICE have none there and
    /// get payloads only in Response.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Command")]
    public enum Command
    {
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"NONE", Value=0)]
      NONE = 0,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"SERVER_ALIVE_CHECK", Value=101)]
      SERVER_ALIVE_CHECK = 101,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"SET_CLIENT_VERSION", Value=102)]
      SET_CLIENT_VERSION = 102,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"GET_CLIENT_VERSION", Value=103)]
      GET_CLIENT_VERSION = 103,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"GET_NOTICE", Value=104)]
      GET_NOTICE = 104
    }
    
    private global::login.Request.Command _command;
    /// <summary>
    /// Tags 1 to 3 form the header that every Request writes. The payload members use tags from 4
    /// upward, so adding payloads doesn't renumber the header.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::login.Request.Command command
    {
      get { return _command; }
      set { _command = value; }
    }
    private int _serial;
    /// <summary>
    /// Response also defines a serial under tag 2 and a Result named ERROR_SERIAL_NUMBER. The value
    /// that goes in here therefore appears in both directions of the exchange.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"serial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int serial
    {
      get { return _serial; }
      set { _serial = value; }
    }
    private byte[] _session_id;
    /// <summary>
    /// The session is an opaque byte array. Response.ServerAliveCheck returns a byte array under
    /// the same name.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] session_id
    {
      get { return _session_id; }
      set { _session_id = value; }
    }
    /// <summary>
    /// With IsRequired false and a null default, protobuf-net writes nothing for this member while
    /// it is null. A reader of a message without tag 4 sees null here, so consumers must null-check
    /// it.
    /// </summary>
    private global::login.Request.ServerAliveCheck _server_alive_check = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"server_alive_check", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::login.Request.ServerAliveCheck server_alive_check
    {
      get { return _server_alive_check; }
      set { _server_alive_check = value; }
    }
    private global::login.Request.SetClientVersion _set_client_version = null;
    /// <summary>
    /// Tag 5 means SetClientVersion in a Request but GetClientVersion in a Response. Tags are
    /// scoped per message, so this isn't a conflict, but the two must not be read with each other's
    /// contract.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"set_client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::login.Request.SetClientVersion set_client_version
    {
      get { return _set_client_version; }
      set { _set_client_version = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tag numbers, not the order of declaration in this class, identify members on the wire. The
  /// header members declared at the bottom still use tags 1 to 3, and the payloads above them use
  /// tags 4 to 6.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name="Response")]
  public class Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This is the reply payload for SERVER_ALIVE_CHECK. All four members are required and are
    /// written even when they are zero or, for the byte array, empty.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"ServerAliveCheck")]
    public class ServerAliveCheck : global::ProtoBuf.IExtensible
    {
      private byte[] _session_id;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] session_id
      {
        get { return _session_id; }
        set { _session_id = value; }
      }
      private int _version_num;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"version_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int version_num
      {
        get { return _version_num; }
        set { _version_num = value; }
      }
      private int _start_timestamp;
      /// <summary>
      /// Both timestamps are 32-bit signed ints encoded as TwosComplement varints. A negative value
      /// would therefore take ten bytes on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"start_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int start_timestamp
      {
        get { return _start_timestamp; }
        set { _start_timestamp = value; }
      }
      private int _end_timestamp;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"end_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int end_timestamp
      {
        get { return _end_timestamp; }
        set { _end_timestamp = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// This class has one version field for each of the three suffixes in LoginType (AOS, IOS,
    /// ONE), and all three are written in every reply.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetClientVersion")]
    public class GetClientVersion : global::ProtoBuf.IExtensible
    {
      private int _aos_version;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"aos_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int aos_version
      {
        get { return _aos_version; }
        set { _aos_version = value; }
      }
      private int _ios_version;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ios_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int ios_version
      {
        get { return _ios_version; }
        set { _ios_version = value; }
      }
      private int _one_version;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"one_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int one_version
      {
        get { return _one_version; }
        set { _one_version = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::ProtoBuf.ProtoContractAttribute(Name=@"GetNotice")]
    public class GetNotice : global::ProtoBuf.IExtensible
    {
      [global::ProtoBuf.ProtoContractAttribute(Name=@"NoticeInfo")]
      public class NoticeInfo : global::ProtoBuf.IExtensible
      {
        private int _notice_seq;
        /// <summary>
        /// ZigZag maps signed ints to unsigned before varint encoding, for example 0→0, -1→1, 1→2,
        /// -2→3. The peer must declare these fields as sint32, or it will misread the values. This
        /// differs from the TwosComplement members elsewhere in the file.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"notice_seq", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int notice_seq
        {
          get { return _notice_seq; }
          set { _notice_seq = value; }
        }
        private string _title;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string title
        {
          get { return _title; }
          set { _title = value; }
        }
        private string _contents;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"contents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string contents
        {
          get { return _contents; }
          set { _contents = value; }
        }
        private int _show_panel;
        /// <summary>
        /// show_panel, show_seq and view_flag are plain ints encoded the same ZigZag way as
        /// notice_seq. This code doesn't constrain their ranges.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"show_panel", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int show_panel
        {
          get { return _show_panel; }
          set { _show_panel = value; }
        }
        private int _show_seq;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"show_seq", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int show_seq
        {
          get { return _show_seq; }
          set { _show_seq = value; }
        }
        private int _view_flag;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"view_flag", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int view_flag
        {
          get { return _view_flag; }
          set { _view_flag = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
      /// <summary>
      /// The list is readonly and has only a getter, so protobuf-net appends each decoded
      /// NoticeInfo to this existing instance in wire order and keeps duplicates. An empty list
      /// writes nothing, and a reply without tag 1 leaves it empty rather than null.
      /// </summary>
      private readonly global::System.Collections.Generic.List<global::login.Response.GetNotice.NoticeInfo> _notice_list = new global::System.Collections.Generic.List<global::login.Response.GetNotice.NoticeInfo>();
      /// <summary>
      /// This repeated member has no IsRequired setting, and each element is written as its own
      /// length-delimited entry under tag 1.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"notice_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<global::login.Response.GetNotice.NoticeInfo> notice_list
      {
        get { return _notice_list; }
      }
      
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// SUCCESS is 0, so it is also the default. The failure codes start at 1001, with gaps before
    /// 1019 and 1029.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Result")]
    public enum Result
    {
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"SUCCESS", Value=0)]
      SUCCESS = 0,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"FAILURE", Value=1001)]
      FAILURE = 1001,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"INSPECT", Value=1002)]
      INSPECT = 1002,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"SESSION_EXPIRED", Value=1003)]
      SESSION_EXPIRED = 1003,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"CALL_REGISTER_USER", Value=1004)]
      CALL_REGISTER_USER = 1004,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERROR_NOTEXIST_PLAYER", Value=1019)]
      ERROR_NOTEXIST_PLAYER = 1019,
      
      [global::ProtoBuf.ProtoEnumAttribute(Name=@"ERROR_SERIAL_NUMBER", Value=1029)]
      ERROR_SERIAL_NUMBER = 1029
    }
    
    /// <summary>
    /// The optional payloads default to null, and only the one that is set gets written. Nothing in
    /// this class ties a payload to the value of command.
    /// </summary>
    private global::login.Response.ServerAliveCheck _server_alive_check = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"server_alive_check", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::login.Response.ServerAliveCheck server_alive_check
    {
      get { return _server_alive_check; }
      set { _server_alive_check = value; }
    }
    private global::login.Response.GetClientVersion _get_client_version = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"get_client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::login.Response.GetClientVersion get_client_version
    {
      get { return _get_client_version; }
      set { _get_client_version = value; }
    }
    private global::login.Response.GetNotice _get_notice = null;
    /// <summary>
    /// The null default means a Response without tag 6 has no GetNotice object at all, which is not
    /// the same as one whose notice_list is empty.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"get_notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::login.Response.GetNotice get_notice
    {
      get { return _get_notice; }
      set { _get_notice = value; }
    }
    /// <summary>
    /// Unknown tags found while reading a Response, for example payloads this contract lacks, are
    /// kept here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    private global::login.Request.Command _command;
    /// <summary>
    /// The type is Request.Command, so Response codes use the same numbers as requests. This class
    /// declares no separate response command enum.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::login.Request.Command command
    {
      get { return _command; }
      set { _command = value; }
    }
    private int _serial;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"serial", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int serial
    {
      get { return _serial; }
      set { _serial = value; }
    }
    private global::login.Response.Result _result;
    /// <summary>
    /// result is required and defaults to 0, which is SUCCESS, so a Response built without
    /// assigning result is sent as a success.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::login.Response.Result result
    {
      get { return _result; }
      set { _result = value; }
    }
  }
  
}
