using System;
using ProtoBuf;
namespace commonproto
{
    /// <summary>
    /// One race member, carried by CSSaveRaceMember and SCGetRaceMember_0x2016. It declares no
    /// fields; anything the server sends in it is kept in the extension object and written back
    /// unchanged.
    /// </summary>
    [Serializable, ProtoContract(Name="RaceMemberInfo")]
    public class RaceMemberInfo : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
