/*
 * Packs three required unsigned fields, receiveid, position and teamid, into protobuf tags 1, 2
 * and 3, each a varint written even when zero.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSGrantMan_0x2059")]
  public class CSGrantMan_0x2059 : IExtensible
  {
    /// <summary>
    /// Only the ProtoMember tags decide the wire layout. A message with receiveid 5, position 2 and
    /// teamid 300 encodes as 08 05 10 02 18 AC 02, with 300 taking two varint bytes.
    /// </summary>
    private uint _receiveid;
    private uint _position;
    private uint _teamid;

    [ProtoMember(1, IsRequired = true, Name=@"receiveid", DataFormat = DataFormat.TwosComplement)]
    public uint receiveid
    {
      get { return _receiveid; }
      set { _receiveid = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"position", DataFormat = DataFormat.TwosComplement)]
    public uint position
    {
      get { return _position; }
      set { _position = value; }
    }

    [ProtoMember(3, IsRequired = true, Name=@"teamid", DataFormat = DataFormat.TwosComplement)]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
