/*
 * A protobuf-net message with no fields of its own, so it serializes to an empty body unless
 * unknown fields were kept from an earlier read.
 */
using System;
using ProtoBuf;
namespace commonproto
{
    [Serializable, ProtoContract(Name="CSGetRaceMember_0x2016")]
    public class CSGetRaceMember_0x2016 : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
