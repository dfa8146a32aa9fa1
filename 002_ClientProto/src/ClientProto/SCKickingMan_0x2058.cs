/*
 * Wraps a required unsigned userid at protobuf tag 1, encoded as a varint on every serialization,
 * so a zero userid still appears on the wire.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCKickingMan_0x2058")]
  public class SCKickingMan_0x2058 : IExtensible
  {
    private uint _userid;

    [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
