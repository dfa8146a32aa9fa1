/*
 * Holds the login server's answer to CSRegisterDevice_0x0202; protobuf-net reads userID from field
 * 1 and flag from field 2, both as varints.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace battleloginproto
{
    /// <summary>
    /// Result of a device registration: the new user id, and flag 0 on success.
    /// </summary>
    [Serializable, ProtoContract(Name="SCRegisterDevice_0x0202")]
    public class SCRegisterDevice_0x0202 : IExtensible
    {
        private uint _userID;
        [ProtoMember(1, IsRequired = false, Name="userID", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint userID
        {
            get { return this._userID; }
            set { this._userID = value; }
        }
        private uint _flag;
        /// <summary>
        /// Since 0 is the default, a reply that omits field 2 leaves flag at 0 and so reads as
        /// success; an empty body, which SocketManager's parser turns into a new message, does the
        /// same.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name="flag", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint flag
        {
            get { return this._flag; }
            set { this._flag = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
