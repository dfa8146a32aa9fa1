/*
 * Holds a single required unsigned userid at protobuf tag 1. Being required, it is written on
 * every serialization, so the receiver sees an explicit zero rather than an absent field.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSLookFriTeam_0x2067")]
  public class CSLookFriTeam_0x2067 : IExtensible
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
