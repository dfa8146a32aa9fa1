/*
 * Carries one optional user id and a repeated list of user ids as a protobuf-net message. Both are
 * unsigned varints, and the list is not packed, so each entry goes out as its own tag-2 field.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace commonproto
{
    [Serializable, ProtoContract(Name="CSGetFriendState_0x2017")]
    public class CSGetFriendState_0x2017 : IExtensible
    {
        private uint _userid;
        [ProtoMember(1, IsRequired = false, Name="userid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint userid
        {
            get { return this._userid; }
            set { this._userid = value; }
        }
        /// <summary>
        /// The list is created with the object and has no setter, so it is never null. Callers fill
        /// it with Add, and protobuf-net appends decoded entries to whatever the list already
        /// holds.
        /// </summary>
        private readonly List<uint> _userids = new List<uint>();
        [ProtoMember(2, Name="userids", DataFormat = DataFormat.TwosComplement)]
        public List<uint> userids
        {
            get { return this._userids; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
