/*
 * Uses the same tag layout as CSUpdateTaemDel_0x2064, a required unsigned teamid at tag 1 and a
 * required string del at tag 2, so bytes from one deserialize into the other.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCUpdateTaemDel_0x2064")]
  public class SCUpdateTaemDel_0x2064 : IExtensible
  {
    private uint _teamid;

    [ProtoMember(1, IsRequired = true, Name=@"teamid", DataFormat = DataFormat.TwosComplement)]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }

    /// <summary>
    /// _del has no initializer, so it is null until it is set or read from the wire.
    /// </summary>
    private string _del;

    [ProtoMember(2, IsRequired = true, Name=@"del", DataFormat = DataFormat.Default)]
    public string del
    {
      get { return _del; }
      set { _del = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
