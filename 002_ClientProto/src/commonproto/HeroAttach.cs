/*
 * Pairs a heroid with a time value in a two-field protobuf-net message. Both fields are required
 * and are written as varints even when zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"HeroAttach")]
  [global::System.Serializable]
  public class HeroAttach : pb::IExtensible {
    private uint _heroid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint heroid {
      get { return _heroid; }
      set { _heroid = value; }
    }

    private uint _time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint time {
      get { return _time; }
      set { _time = value; }
    }

    /// <summary>
    /// Stores fields under unknown tags so they pass through a read and a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
