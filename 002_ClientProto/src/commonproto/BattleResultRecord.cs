/*
 * Carries one battle result as a protobuf-net message with seven required numeric fields under
 * tags 1 to 7. Each field is written on every serialization, even when it is zero. Six fields are
 * unsigned varints, and rankChange is the only signed one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"BattleResultRecord")]
  [global::System.Serializable]
  public class BattleResultRecord : pb::IExtensible {
    private uint _startTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }

    /// <summary>
    /// gameMode (tag 2) and mode (tag 7) are separate fields; setting one leaves the other
    /// unchanged.
    /// </summary>
    private uint _gameMode;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint gameMode {
      get { return _gameMode; }
      set { _gameMode = value; }
    }

    private uint _rankScore;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rankScore {
      get { return _rankScore; }
      set { _rankScore = value; }
    }

    /// <summary>
    /// Written as a plain two's-complement varint. A positive change such as 12 takes one byte, but
    /// a negative one such as -3 is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    private int _rankChange;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rankChange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankChange {
      get { return _rankChange; }
      set { _rankChange = value; }
    }

    private uint _killNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint killNum {
      get { return _killNum; }
      set { _killNum = value; }
    }

    private uint _evaluateScore;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"evaluateScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint evaluateScore {
      get { return _evaluateScore; }
      set { _evaluateScore = value; }
    }

    private uint _mode;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mode {
      get { return _mode; }
      set { _mode = value; }
    }

    /// <summary>
    /// Keeps fields with unrecognized tags from incoming data, so they are written back out when
    /// the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
