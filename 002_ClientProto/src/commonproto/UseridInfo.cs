/*
 * Holds a list of uint userids under the repeated tag 1 for protobuf-net.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"UseridInfo")]
  [global::System.Serializable]
  public class UseridInfo : pb::IExtensible {
    /// <summary>
    /// Not packed, so each id is written with its own key byte: the three ids 1, 2 and 3 become
    /// 0x08 0x01 0x08 0x02 0x08 0x03. Duplicates are kept as given.
    /// </summary>
    private readonly scg::List<uint> _userid = new scg::List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<uint> userid {
      get { return _userid; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
