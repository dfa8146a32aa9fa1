/*
 * A fuller player record for protobuf-net: userid, a string name, charid, icon, three score
 * fields, last_logintm and state, all optional under tags 1 to 9. Every uint member is skipped
 * when zero and the name is skipped when empty, so an object with only userid set writes a single
 * field. A read fills only the tags that are present. All other fields keep their initial value of
 * 0 or the empty string.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"SePlayerInfo")]
  [global::System.Serializable]
  public class SePlayerInfo : pb::IExtensible {
    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    /// <summary>
    /// Starts as the empty string rather than null, so callers can read name without a null check
    /// when tag 2 was missing. It is sent as length-prefixed UTF-8: a four-character ASCII name
    /// costs one key byte, one length byte and four data bytes.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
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

    private uint _icon;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint icon {
      get { return _icon; }
      set { _icon = value; }
    }

    /// <summary>
    /// score, doublescore and fourscore are three independent fields under tags 5, 6 and 7; this
    /// class derives none of them from another.
    /// </summary>
    private uint _score;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score {
      get { return _score; }
      set { _score = value; }
    }

    private uint _doublescore;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"doublescore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint doublescore {
      get { return _doublescore; }
      set { _doublescore = value; }
    }

    private uint _fourscore;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fourscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fourscore {
      get { return _fourscore; }
      set { _fourscore = value; }
    }

    /// <summary>
    /// last_logintm is a plain uint; this class enforces no unit or range on it.
    /// </summary>
    private uint _last_logintm;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"last_logintm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint last_logintm {
      get { return _last_logintm; }
      set { _last_logintm = value; }
    }

    /// <summary>
    /// A state of 0 is never sent, so the receiver must treat a missing tag 9 as 0.
    /// </summary>
    private uint _state;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state {
      get { return _state; }
      set { _state = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
