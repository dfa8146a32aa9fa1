/*
 * Holds the login server's answer to CSSessionLogin_0x0100; protobuf-net reads user_id from field
 * 1 and ret from field 2.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace loginproto
{
    /// <summary>
    /// Result of a session check: the user id, and ret 0 when the session is valid.
    /// </summary>
    [Serializable, ProtoContract(Name="SCSessionLogin_0x0100")]
    public class SCSessionLogin_0x0100 : IExtensible
    {
        private uint _user_id;
        [ProtoMember(1, IsRequired = false, Name="user_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint user_id
        {
            get { return this._user_id; }
            set { this._user_id = value; }
        }
        private uint _ret;
        /// <summary>
        /// A missing field 2 leaves ret at 0, the valid value; an empty body, which
        /// SocketManager.AddCmdListener's parser turns into a new message, gives ret 0 and user_id
        /// 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name="ret", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint ret
        {
            get { return this._ret; }
            set { this._ret = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
