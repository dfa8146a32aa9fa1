/*
 * Carries one required unsigned teamid at protobuf tag 1, always written as a varint, so a teamid
 * of 0 is sent as the bytes 08 00.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSGetTeamPkg_0x2065")]
  public class CSGetTeamPkg_0x2065 : IExtensible
  {
    private uint _teamid;

    [ProtoMember(1, IsRequired = true, Name=@"teamid", DataFormat = DataFormat.TwosComplement)]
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
