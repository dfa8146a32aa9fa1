/*
 * Carries a required unsigned teamid at tag 1 and a required string del at tag 2.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSUpdateTaemDel_0x2064")]
  public class CSUpdateTaemDel_0x2064 : IExtensible
  {
    private uint _teamid;

    [ProtoMember(1, IsRequired = true, Name=@"teamid", DataFormat = DataFormat.TwosComplement)]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }

    /// <summary>
    /// del is written as length-delimited UTF-8, so a multibyte character adds its encoded byte
    /// count to the length prefix.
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
