using System;
using ProtoBuf;
namespace BattleClientProto
{
    /// <summary>
    /// Sent by the gift tutorial to have the server hand out the tutorial reward. Despite the SC
    /// prefix it goes from client to server; it carries no fields.
    /// </summary>
    [Serializable, ProtoContract(Name="SCHelpGetRewardItem_0x3322")]
    public class SCHelpGetRewardItem_0x3322 : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
