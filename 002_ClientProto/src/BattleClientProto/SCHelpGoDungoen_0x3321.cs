using System;
using ProtoBuf;
namespace BattleClientProto
{
    /// <summary>
    /// Sent by the dungeon tutorial to have the server send the mole to the dungeon. Despite the SC
    /// prefix it goes from client to server; it carries no fields.
    /// </summary>
    [Serializable, ProtoContract(Name="SCHelpGoDungoen_0x3321")]
    public class SCHelpGoDungoen_0x3321 : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
