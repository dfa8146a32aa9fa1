/*
 * Carries three required unsigned fields: recvid at tag 1, teamid at tag 2 and position at tag 3.
 * This order is the reverse of CSGrantMan_0x2059, which puts position at tag 2 and teamid at tag
 * 3.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCRefreshTeam_0x205A")]
  public class SCRefreshTeam_0x205A : IExtensible
  {
    /// <summary>
    /// All three fields are written on every serialization, so recvid 1, teamid 2 and position 3
    /// encode as 08 01 10 02 18 03.
    /// </summary>
    private uint _recvid;
    private uint _teamid;
    private uint _position;

    [ProtoMember(1, IsRequired = true, Name=@"recvid", DataFormat = DataFormat.TwosComplement)]
    public uint recvid
    {
      get { return _recvid; }
      set { _recvid = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"teamid", DataFormat = DataFormat.TwosComplement)]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }

    [ProtoMember(3, IsRequired = true, Name=@"position", DataFormat = DataFormat.TwosComplement)]
    public uint position
    {
      get { return _position; }
      set { _position = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
