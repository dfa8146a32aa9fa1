/*
 * Pairs a user id with a state code as a protobuf-net message. SCGetFriendState_0x2017 carries a
 * list of these.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace commonproto
{
    [Serializable, ProtoContract(Name="FriendState")]
    public class FriendState : IExtensible
    {
        private uint _user_id;
        [ProtoMember(1, IsRequired = false, Name="user_id", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint user_id
        {
            get { return this._user_id; }
            set { this._user_id = value; }
        }
        private uint _state;
        /// <summary>
        /// Both fields are optional with default 0, so a state of 0 is not written. A reader
        /// therefore cannot tell an explicit 0 from an absent field.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name="state", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint state
        {
            get { return this._state; }
            set { this._state = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
