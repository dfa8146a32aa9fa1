using System;
using ProtoBuf;
using System.ComponentModel;
namespace battleloginproto
{
    /// <summary>
    /// The user id for a device number. flag 0 means the device is known; any other flag means it
    /// must be registered first.
    /// </summary>
    [Serializable, ProtoContract(Name="SCLoginGetUserIDByDeviceNum_0x0201")]
    public class SCLoginGetUserIDByDeviceNum_0x0201 : IExtensible
    {
        private uint _userId;
        [ProtoMember(1, IsRequired = false, Name="userId", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint userId
        {
            get { return this._userId; }
            set { this._userId = value; }
        }
        private uint _flag;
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
