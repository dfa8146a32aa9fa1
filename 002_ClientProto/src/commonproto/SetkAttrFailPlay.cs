/*
 * A two-field protobuf-net message with a required userid and a required win value. Both are uints
 * and are written on every serialization.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"SetkAttrFailPlay")]
  [global::System.Serializable]
  public class SetkAttrFailPlay : pb::IExtensible {
    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    /// <summary>
    /// win is a uint rather than a bool, so any value up to 4294967295 passes through unchanged.
    /// Because the field is required, 0 is still written.
    /// </summary>
    private uint _win;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint win {
      get { return _win; }
      set { _win = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
