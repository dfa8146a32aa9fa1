using System;
using ProtoBuf;
namespace BattleClientProto
{
    /// <summary>
    /// Collects the mole beans waiting in town. It carries no fields, and the server's reply under
    /// the same id is empty too.
    /// </summary>
    [Serializable, ProtoContract(Name="CSColletMoleDou_0x3145")]
    public class CSColletMoleDou_0x3145 : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
