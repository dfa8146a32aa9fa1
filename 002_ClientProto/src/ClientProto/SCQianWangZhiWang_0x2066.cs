/*
 * Carries four required unsigned fields, each always written as a varint: first, second and third
 * at tags 1 to 3, and swapid at tag 4.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCQianWangZhiWang_0x2066")]
  public class SCQianWangZhiWang_0x2066 : IExtensible
  {
    private uint _first;

    [ProtoMember(1, IsRequired = true, Name=@"first", DataFormat = DataFormat.TwosComplement)]
    public uint first
    {
      get { return _first; }
      set { _first = value; }
    }

    private uint _second;

    [ProtoMember(2, IsRequired = true, Name=@"second", DataFormat = DataFormat.TwosComplement)]
    public uint second
    {
      get { return _second; }
      set { _second = value; }
    }

    private uint _third;

    [ProtoMember(3, IsRequired = true, Name=@"third", DataFormat = DataFormat.TwosComplement)]
    public uint third
    {
      get { return _third; }
      set { _third = value; }
    }

    /// <summary>
    /// Because all four fields are required, the smallest encoding is eight bytes, a one-byte key
    /// and a one-byte zero per tag: 08 00 10 00 18 00 20 00.
    /// </summary>
    private uint _swapid;

    [ProtoMember(4, IsRequired = true, Name=@"swapid", DataFormat = DataFormat.TwosComplement)]
    public uint swapid
    {
      get { return _swapid; }
      set { _swapid = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
