/*
 * Carries a user id together with a repeated list of FriendState messages. Each list entry is
 * written as its own length-prefixed field under tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace commonproto
{
    [Serializable, ProtoContract(Name="SCGetFriendState_0x2017")]
    public class SCGetFriendState_0x2017 : IExtensible
    {
        private uint _userid;
        [ProtoMember(1, IsRequired = false, Name="userid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint userid
        {
            get { return this._userid; }
            set { this._userid = value; }
        }
        /// <summary>
        /// This list is never null, and an empty list writes nothing for tag 2. protobuf-net
        /// appends decoded entries here rather than replacing the list.
        /// </summary>
        private readonly List<FriendState> _states = new List<FriendState>();
        [ProtoMember(2, Name="states", DataFormat = DataFormat.Default)]
        public List<FriendState> states
        {
            get { return this._states; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
