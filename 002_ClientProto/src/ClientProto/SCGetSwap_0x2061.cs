/*
 * Returns a repeated list of commonproto swapvalue messages at tag 1. Although named count, it
 * holds entries rather than a number, and its size is count.Count.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using commonproto;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCGetSwap_0x2061")]
  public class SCGetSwap_0x2061 : IExtensible
  {
    private readonly List<swapvalue> _count = new List<swapvalue>();

    [ProtoMember(1, Name=@"count", DataFormat = DataFormat.Default)]
    public List<swapvalue> count
    {
      get { return _count; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
