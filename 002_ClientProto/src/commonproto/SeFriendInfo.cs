/*
 * A protobuf-net message with three optional uints: friend_id, relation and create_time under tags
 * 1 to 3. Each is omitted when zero, so a record with all three at zero serializes to an empty
 * message.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"SeFriendInfo")]
  [global::System.Serializable]
  public class SeFriendInfo : pb::IExtensible {
    private uint _friend_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint friend_id {
      get { return _friend_id; }
      set { _friend_id = value; }
    }

    /// <summary>
    /// relation is a bare number; this class defines and checks no particular values for it.
    /// </summary>
    private uint _relation;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"relation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint relation {
      get { return _relation; }
      set { _relation = value; }
    }

    /// <summary>
    /// create_time keeps whatever uint the sender set. No unit or range is enforced, and 0 reads
    /// back the same as a missing field.
    /// </summary>
    private uint _create_time;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint create_time {
      get { return _create_time; }
      set { _create_time = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
