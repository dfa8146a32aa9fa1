/*
 * Holds one required unsigned sign at protobuf tag 1, with the same layout as
 * SCDissolveTeam_0x205C, written as a varint even when zero.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCSetTeamLimit_0x205E")]
  public class SCSetTeamLimit_0x205E : IExtensible
  {
    private uint _sign;

    [ProtoMember(1, IsRequired = true, Name=@"sign", DataFormat = DataFormat.TwosComplement)]
    public uint sign
    {
      get { return _sign; }
      set { _sign = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
