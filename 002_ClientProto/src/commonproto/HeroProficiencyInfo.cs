/*
 * A protobuf-net message holding a heroID, an isForever flag and a proficiency number. All three
 * are required, so each is written on every serialization.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"HeroProficiencyInfo")]
  [global::System.Serializable]
  public class HeroProficiencyInfo : pb::IExtensible {
    private uint _heroID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint heroID {
      get { return _heroID; }
      set { _heroID = value; }
    }

    /// <summary>
    /// Encoded as a varint of 0 or 1. Because the field is required, false is still sent as tag 2
    /// with value 0 rather than omitted.
    /// </summary>
    private bool _isForever;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isForever", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isForever {
      get { return _isForever; }
      set { _isForever = value; }
    }

    /// <summary>
    /// Unsigned, so values run from 0 to 4294967295; any value of 128 or more takes two or more
    /// varint bytes.
    /// </summary>
    private uint _proficiency;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"proficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint proficiency {
      get { return _proficiency; }
      set { _proficiency = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
