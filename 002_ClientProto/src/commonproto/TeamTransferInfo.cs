/*
 * A protobuf-net message with three optional uint ids (captaionID, teamID and transferID) and
 * three optional strings (captainAccount, transferAccount and teamName) under tags 1 to 6. Zero
 * ids and empty strings are left out of the output. Missing tags read back as 0 or the empty
 * string.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"TeamTransferInfo")]
  [global::System.Serializable]
  public class TeamTransferInfo : pb::IExtensible {
    private uint _captaionID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"captaionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint captaionID {
      get { return _captaionID; }
      set { _captaionID = value; }
    }

    private uint _teamID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint teamID {
      get { return _teamID; }
      set { _teamID = value; }
    }

    /// <summary>
    /// transferID and captaionID are separate fields; this class does not keep them different or
    /// link either one to the account strings.
    /// </summary>
    private uint _transferID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"transferID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint transferID {
      get { return _transferID; }
      set { _transferID = value; }
    }

    /// <summary>
    /// Like transferAccount and teamName, this string starts empty rather than null, which matches
    /// its DefaultValue. An unset string is therefore omitted, and a missing tag from 4 to 6 reads
    /// back as empty.
    /// </summary>
    private string _captainAccount = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"captainAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string captainAccount {
      get { return _captainAccount; }
      set { _captainAccount = value; }
    }

    private string _transferAccount = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"transferAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transferAccount {
      get { return _transferAccount; }
      set { _transferAccount = value; }
    }

    private string _teamName = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"teamName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string teamName {
      get { return _teamName; }
      set { _teamName = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
