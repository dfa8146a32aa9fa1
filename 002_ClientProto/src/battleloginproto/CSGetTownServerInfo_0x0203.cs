using System;
using ProtoBuf;
namespace battleloginproto
{
    /// <summary>
    /// Asks the login server for the game (town) server's address. It carries no fields.
    /// </summary>
    [Serializable, ProtoContract(Name="CSGetTownServerInfo_0x0203")]
    public class CSGetTownServerInfo_0x0203 : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
