/*
 * Carries three required members, written on every serialization: a UTF-8 string rankname at tag
 * 1, an unsigned start at tag 2 and a signed end at tag 3.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSGetTeamRank_0x205F")]
  public class CSGetTeamRank_0x205F : IExtensible
  {
    private string _rankname;
    private uint _start;
    /// <summary>
    /// end is signed while start is not. With TwosComplement, a negative end such as -1 is
    /// sign-extended to 64 bits and sent as a ten-byte varint.
    /// </summary>
    private int _end;

    [ProtoMember(1, IsRequired = true, Name=@"rankname", DataFormat = DataFormat.Default)]
    public string rankname
    {
      get { return _rankname; }
      set { _rankname = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"start", DataFormat = DataFormat.TwosComplement)]
    public uint start
    {
      get { return _start; }
      set { _start = value; }
    }

    [ProtoMember(3, IsRequired = true, Name=@"end", DataFormat = DataFormat.TwosComplement)]
    public int end
    {
      get { return _end; }
      set { _end = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
