/*
 * Holds one required unsigned userid at tag 1, serialized as a varint; userid 200 needs two bytes
 * after the key, giving 08 C8 01.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCQuitTeam_0x205B")]
  public class SCQuitTeam_0x205B : IExtensible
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
