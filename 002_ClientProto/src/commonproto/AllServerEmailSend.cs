/*
 * Holds one mail record as a protobuf-net contract: a repeated list of recipient account numbers,
 * then required sender, type, nickname, title, content and send time, then optional fields under
 * tags 8 to 17. Serializers match the properties by their ProtoMember tag numbers, not by
 * declaration order or names, so the tags must stay stable at both ends. Required fields are
 * written even when they are zero or empty. Optional fields equal to their DefaultValue are left
 * out of the message and come back as that default after a read. Fields under unknown tags are
 * kept in the extension object, so they survive a read and rewrite.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"AllServerEmailSend")]
  [global::System.Serializable]
  public class AllServerEmailSend : pb::IExtensible {
    /// <summary>
    /// The list is created once and has no setter, so a read appends recipients to this instance.
    /// The member is not packed, so each uint is written as its own tag-1 varint entry, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly scg::List<uint> _recvaccount = new scg::List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"recvaccount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<uint> recvaccount {
      get { return _recvaccount; }
    }

    private uint _sendaccount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sendaccount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sendaccount {
      get { return _sendaccount; }
      set { _sendaccount = value; }
    }

    private uint _type;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Unlike accessary, the required strings sendnick, title and content have no initializer, so
    /// they stay null until assigned.
    /// </summary>
    private string _sendnick;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sendnick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sendnick {
      get { return _sendnick; }
      set { _sendnick = value; }
    }

    private string _title;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title {
      get { return _title; }
      set { _title = value; }
    }

    private string _content;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content {
      get { return _content; }
      set { _content = value; }
    }

    private uint _sendtime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"sendtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sendtime {
      get { return _sendtime; }
      set { _sendtime = value; }
    }

    /// <summary>
    /// Starts as the empty string, which matches its DefaultValue. An untouched or empty accessary
    /// is omitted on write, and a missing tag 8 reads back as empty rather than null.
    /// </summary>
    private string _accessary = string.Empty;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"accessary", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string accessary {
      get { return _accessary; }
      set { _accessary = value; }
    }

    /// <summary>
    /// Zero equals the DefaultValue. For example, source = 0 sends nothing under tag 9, while
    /// source = 5 sends the key byte 0x48 ((9 &lt;&lt; 3) | 0) followed by 0x05. A reader therefore
    /// cannot tell zero from a field that was never set, and the same holds for every optional uint
    /// from tag 9 to 17.
    /// </summary>
    private uint _source;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"source", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint source {
      get { return _source; }
      set { _source = value; }
    }

    private uint _allServer;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"allServer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint allServer {
      get { return _allServer; }
      set { _allServer = value; }
    }

    private uint _recvtime;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"recvtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recvtime {
      get { return _recvtime; }
      set { _recvtime = value; }
    }

    /// <summary>
    /// Each bound is an independent optional field; this class does not compare lowscore with
    /// highscore or lowlevel with highlevel.
    /// </summary>
    private uint _lowscore;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"lowscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lowscore {
      get { return _lowscore; }
      set { _lowscore = value; }
    }

    private uint _highscore;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"highscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint highscore {
      get { return _highscore; }
      set { _highscore = value; }
    }

    private uint _lowlevel;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"lowlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lowlevel {
      get { return _lowlevel; }
      set { _lowlevel = value; }
    }

    private uint _highlevel;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"highlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint highlevel {
      get { return _highlevel; }
      set { _highlevel = value; }
    }

    private uint _ID;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ID {
      get { return _ID; }
      set { _ID = value; }
    }

    private uint _state;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint state {
      get { return _state; }
      set { _state = value; }
    }

    /// <summary>
    /// Holds fields whose tags this class does not declare. It stays null until GetExtensionObject
    /// is called with createIfMissing true, which protobuf-net does when it meets such a field
    /// during a read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
