/*
 * Declares three small protobuf-net enums whose ProtoEnum Value numbers are what go on the wire.
 * Those numbers, not declaration order or the C# names, must stay in step with whatever reads or
 * writes the messages.
 */
namespace ClientProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatType")]
  public enum ChatType {

    /// <summary>
    /// ChatType is the only one of the three with a 0 member, so default(ChatType) is TYPE_SYSTEM
    /// rather than an unnamed value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_SYSTEM", Value=0)]
    TYPE_SYSTEM = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_CHANNEL", Value=1)]
    TYPE_CHANNEL = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_TEAM", Value=2)]
    TYPE_TEAM = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_WHISPER", Value=3)]
    TYPE_WHISPER = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_RACE", Value=4)]
    TYPE_RACE = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_ZHANDUI", Value=5)]
    TYPE_ZHANDUI = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_ACCOUNT", Value=6)]
    TYPE_ACCOUNT = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_RACING", Value=7)]
    TYPE_RACING = 7
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SynAttrReason")]
  public enum SynAttrReason {

    /// <summary>
    /// SynAttrReason and Tips start at 1, so their default of 0 names no member; (SynAttrReason)0
    /// prints as "0".
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ATTR_OTHER_REASON", Value=1)]
    ATTR_OTHER_REASON = 1
  }
  
  /// <summary>
  /// Tips values run from 1 to 9 without gaps, so a cast of any int from 1 to 9 lands on a named
  /// member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tips")]
  public enum Tips {

    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_MORE", Value=1)]
    LOGIN_MORE = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COSTS_LACK", Value=2)]
    COSTS_LACK = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OVER_TIME", Value=3)]
    OVER_TIME = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"USE_LIMIT", Value=4)]
    USE_LIMIT = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ONCE_LIMIT", Value=5)]
    ONCE_LIMIT = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NEED_SWAPACTION_LACK", Value=6)]
    NEED_SWAPACTION_LACK = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OUTITEM_ERROR", Value=7)]
    OUTITEM_ERROR = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GETITEM_LIMIT", Value=8)]
    GETITEM_LIMIT = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SAME_BUFF_USING", Value=9)]
    SAME_BUFF_USING = 9
  }
  
}
#pragma warning restore 1591, 0612, 3021
