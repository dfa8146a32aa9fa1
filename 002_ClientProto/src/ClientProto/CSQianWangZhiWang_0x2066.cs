/*
 * Declares a protobuf contract with no fields, so a fresh instance serializes to zero bytes; only
 * unknown fields kept in the extension object are ever written.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSQianWangZhiWang_0x2066")]
  public class CSQianWangZhiWang_0x2066 : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
