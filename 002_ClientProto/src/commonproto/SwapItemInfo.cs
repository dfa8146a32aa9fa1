/*
 * An item entry for protobuf-net with an optional item_id and item_count, each left out of the
 * output when zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"SwapItemInfo")]
  [global::System.Serializable]
  public class SwapItemInfo : pb::IExtensible {
    private uint _item_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_id {
      get { return _item_id; }
      set { _item_id = value; }
    }

    /// <summary>
    /// A count of 0 produces no tag 2. For example, item_id 7 with count 0 writes only the bytes
    /// 0x08 0x07, and the count reads back as 0.
    /// </summary>
    private uint _item_count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint item_count {
      get { return _item_count; }
      set { _item_count = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
