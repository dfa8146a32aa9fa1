/*
 * Carries a repeated list of RaceMemberInfo messages at tag 1, each written as a separate
 * length-prefixed entry.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace commonproto
{
    [Serializable, ProtoContract(Name="SCGetRaceMember_0x2016")]
    public class SCGetRaceMember_0x2016 : IExtensible
    {
        /// <summary>
        /// The list is created with the object and exposed without a setter, so callers fill it
        /// with Add. An empty list produces an empty message body.
        /// </summary>
        private readonly List<RaceMemberInfo> _member_info = new List<RaceMemberInfo>();
        [ProtoMember(1, Name="member_info", DataFormat = DataFormat.Default)]
        public List<RaceMemberInfo> member_info
        {
            get { return this._member_info; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
