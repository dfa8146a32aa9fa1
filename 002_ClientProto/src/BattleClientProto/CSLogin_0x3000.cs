/*
 * Encodes the login pair as protobuf field 1, a length-delimited string, and field 2, a varint;
 * both are optional and are left off the wire while they hold their defaults.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// Game server login request: the account (the device id) and the user id that the login server
    /// gave.
    /// </summary>
    [Serializable, ProtoContract(Name="CSLogin_0x3000")]
    public class CSLogin_0x3000 : IExtensible
    {
        /// <summary>
        /// Starts as "" rather than null, so a fresh message reads an empty account, which matches
        /// DefaultValue("") and is not written.
        /// </summary>
        private string _account = "";
        [ProtoMember(1, IsRequired = false, Name="account", DataFormat = DataFormat.Default), DefaultValue("")]
        public string account
        {
            get { return this._account; }
            set { this._account = value; }
        }
        private uint _userID;
        [ProtoMember(2, IsRequired = false, Name="userID", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint userID
        {
            get { return this._userID; }
            set { this._userID = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
