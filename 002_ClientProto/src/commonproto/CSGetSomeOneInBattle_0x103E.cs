/*
 * A protobuf-net message with two optional fields: a nested UseridInfo list under tag 1 and a
 * single userid under tag 2.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"CSGetSomeOneInBattle_0x103E")]
  [global::System.Serializable]
  public class CSGetSomeOneInBattle_0x103E : pb::IExtensible {
    /// <summary>
    /// Null by default and left out of the output while null. When tag 1 is present on read, a
    /// UseridInfo is created and its list is filled.
    /// </summary>
    private commonproto.UseridInfo _userids = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public commonproto.UseridInfo userids {
      get { return _userids; }
      set { _userids = value; }
    }

    /// <summary>
    /// A userid of 0 equals the default and is not written, so an explicit 0 and a missing field
    /// read back the same.
    /// </summary>
    private uint _userid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
