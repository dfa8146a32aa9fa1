/*
 * A player summary as a protobuf-net message of five optional uints (userid, name, charid, iconid
 * and score). Each is dropped from the output when zero, and missing tags read back as 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"SePlayerAllInfo")]
  [global::System.Serializable]
  public class SePlayerAllInfo : pb::IExtensible {
    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    /// <summary>
    /// This name is a uint written as a varint, while SePlayerInfo writes a string under tag 2. The
    /// wire types differ, so a message built from one class cannot be read as the other on this
    /// tag.
    /// </summary>
    private uint _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint name {
      get { return _name; }
      set { _name = value; }
    }

    private uint _charid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"charid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint charid {
      get { return _charid; }
      set { _charid = value; }
    }

    /// <summary>
    /// Tags 1, 3, 4 and 5 use the same uint varint layout as userid, charid, icon and score in
    /// SePlayerInfo; only tag 2 differs between the two classes.
    /// </summary>
    private uint _iconid;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint iconid {
      get { return _iconid; }
      set { _iconid = value; }
    }

    private uint _score;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score {
      get { return _score; }
      set { _score = value; }
    }

    /// <summary>
    /// Stores fields under unknown tags so they are written back on the next serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
