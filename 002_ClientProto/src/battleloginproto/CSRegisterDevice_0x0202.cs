/*
 * Describes, for protobuf-net, the device registration request: field 1 is the account string and
 * field 2 the phone number, both optional, and a member still equal to its DefaultValue is left
 * out of the encoded body.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace battleloginproto
{
    /// <summary>
    /// Registers a device number on the login server, with an optional bound phone number (0 for
    /// none).
    /// </summary>
    [Serializable, ProtoContract(Name="CSRegisterDevice_0x0202")]
    public class CSRegisterDevice_0x0202 : IExtensible
    {
        private string _account = "";
        [ProtoMember(1, IsRequired = false, Name="account", DataFormat = DataFormat.Default), DefaultValue("")]
        public string account
        {
            get { return this._account; }
            set { this._account = value; }
        }
        private ulong _phoneNum;
        /// <summary>
        /// With TwosComplement the unsigned phone number is written as a plain varint, so it needs
        /// no sign handling.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name="phoneNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0UL)]
        public ulong phoneNum
        {
            get { return this._phoneNum; }
            set { this._phoneNum = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
