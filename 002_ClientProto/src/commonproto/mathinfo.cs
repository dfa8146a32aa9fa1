/*
 * A protobuf-net message with three required uints (userid, heroid and index), all written even
 * when zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"mathinfo")]
  [global::System.Serializable]
  public class mathinfo : pb::IExtensible {
    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    private uint _heroid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint heroid {
      get { return _heroid; }
      set { _heroid = value; }
    }

    /// <summary>
    /// index is an unsigned tag-3 field, so it cannot carry a negative number; values from 0 to 127
    /// take a single varint byte.
    /// </summary>
    private uint _index;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint index {
      get { return _index; }
      set { _index = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
