/*
 * Wraps a repeated list of InBattleInfo entries under tag 1. Each entry is written as its own
 * length-prefixed nested message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"UseridInBattleInfo")]
  [global::System.Serializable]
  public class UseridInBattleInfo : pb::IExtensible {
    /// <summary>
    /// A read-only list created with the object. Merging a second message into the same instance
    /// appends its entries to the ones already present.
    /// </summary>
    private readonly scg::List<commonproto.InBattleInfo> _info = new scg::List<commonproto.InBattleInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<commonproto.InBattleInfo> info {
      get { return _info; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
