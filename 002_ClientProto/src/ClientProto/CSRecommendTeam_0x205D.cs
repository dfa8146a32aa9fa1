/*
 * Declares an empty protobuf contract whose serialized form holds only the unknown fields its
 * extension object has retained.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSRecommendTeam_0x205D")]
  public class CSRecommendTeam_0x205D : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
