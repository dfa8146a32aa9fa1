/*
 * A key/value pair for protobuf-net, with a required string key and a required uint value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"RankElemStringKey")]
  [global::System.Serializable]
  public class RankElemStringKey : pb::IExtensible {
    /// <summary>
    /// Has no initializer, so key is null until set. It is written under tag 1 as a length-prefixed
    /// UTF-8 string.
    /// </summary>
    private string _key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key {
      get { return _key; }
      set { _key = value; }
    }

    /// <summary>
    /// The property is named value, the same as the setter's parameter. Inside the setter, value
    /// means the incoming argument, so the assignment stores it in the field.
    /// </summary>
    private uint _value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint value {
      get { return _value; }
      set { _value = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
