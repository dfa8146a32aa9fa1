/*
 * Holds one required unsigned userid at protobuf tag 1. This is the same field layout as
 * CSCancelInviteFight_0x2060, so bytes written by either class deserialize into the other.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCCancelInviteFight_0x2060")]
  public class SCCancelInviteFight_0x2060 : IExtensible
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
