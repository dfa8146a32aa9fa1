/*
 * Holds two required unsigned integers, teamID at tag 1 and position at tag 2, serialized as
 * varints. The tag numbers, not the declaration order, identify them on the wire, so renaming a
 * property keeps the binary format while renumbering a tag changes it.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSDissolveTeam_0x205C")]
  public class CSDissolveTeam_0x205C : IExtensible
  {
    private uint _teamID;
    private uint _position;

    [ProtoMember(1, IsRequired = true, Name=@"teamID", DataFormat = DataFormat.TwosComplement)]
    public uint teamID
    {
      get { return _teamID; }
      set { _teamID = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"position", DataFormat = DataFormat.TwosComplement)]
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
