/*
 * Sends a repeated list of commonproto user_ids messages, each written as its own length-delimited
 * entry under tag 1.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using commonproto;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSGetSwap_0x2061")]
  public class CSGetSwap_0x2061 : IExtensible
  {
    /// <summary>
    /// The list is readonly and getter-only, so the deserializer appends into it; an empty list
    /// puts no bytes on the wire.
    /// </summary>
    private readonly List<user_ids> _userid = new List<user_ids>();

    [ProtoMember(1, Name=@"userid", DataFormat = DataFormat.Default)]
    public List<user_ids> userid
    {
      get { return _userid; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
