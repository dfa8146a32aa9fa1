/*
 * A protobuf-net message with a required userid, a required grad and an optional mentor, all of
 * them uints.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"student")]
  [global::System.Serializable]
  public class student : pb::IExtensible {
    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    private uint _grad;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"grad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint grad {
      get { return _grad; }
      set { _grad = value; }
    }

    /// <summary>
    /// Unlike the two required fields, mentor is optional with a default of 0. A mentor of 0 is
    /// omitted and a missing tag 3 reads as 0, so an explicit 0 cannot be told apart from an unset
    /// value.
    /// </summary>
    private uint _mentor;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mentor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint mentor {
      get { return _mentor; }
      set { _mentor = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
