/*
 * Wraps one optional RaceMemberInfo and writes it as a nested, length-prefixed protobuf message at
 * tag 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace commonproto
{
    [Serializable, ProtoContract(Name="CSSaveRaceMember")]
    public class CSSaveRaceMember : IExtensible
    {
        private RaceMemberInfo _member_info;
        /// <summary>
        /// With a default of null, an unset member_info is left off the wire, and reading a message
        /// without tag 1 leaves the property null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="member_info", DataFormat = DataFormat.Default), DefaultValue(null)]
        public RaceMemberInfo member_info
        {
            get { return this._member_info; }
            set { this._member_info = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
