using System;
using ProtoBuf;
namespace BattleClientProto
{
    /// <summary>
    /// Reply to a character registration. It carries no fields; the login result follows as
    /// SCLogin_0x3000.
    /// </summary>
    [Serializable, ProtoContract(Name="SCRegister_0x3001")]
    public class SCRegister_0x3001 : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
