/*
 * Wraps one required unsigned teamID at tag 1, serialized as a varint. Values under 128 take one
 * byte after the key, so teamID 5 encodes as 08 05.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSQuitTeam_0x205B")]
  public class CSQuitTeam_0x205B : IExtensible
  {
    private uint _teamID;

    [ProtoMember(1, IsRequired = true, Name=@"teamID", DataFormat = DataFormat.TwosComplement)]
    public uint teamID
    {
      get { return _teamID; }
      set { _teamID = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
