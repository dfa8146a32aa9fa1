using System;
using ProtoBuf;
namespace BattleClientProto
{
    /// <summary>
    /// Sent by the go-home tutorial to have the server send the mole home. Despite the SC prefix it
    /// goes from client to server; it carries no fields.
    /// </summary>
    [Serializable, ProtoContract(Name="SCHelpGoHome_0x3320")]
    public class SCHelpGoHome_0x3320 : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
