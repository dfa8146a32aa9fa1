/*
 * Carries a single required unsigned sign at tag 1, written as a varint on every serialization,
 * even when zero.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCDissolveTeam_0x205C")]
  public class SCDissolveTeam_0x205C : IExtensible
  {
    /// <summary>
    /// sign ranges from 0 to 4294967295 and takes one to five varint bytes on the wire.
    /// </summary>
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
