/*
 * Wraps a single required unsigned userid as protobuf tag 1, written as a varint even when it is
 * zero.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSApplyState_0x2062")]
  public class CSApplyState_0x2062 : IExtensible
  {
    private uint _userid;

    [ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }

    /// <summary>
    /// Holds fields with unknown tags met while deserializing; it is created lazily and those
    /// fields are written back out on serialization.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
