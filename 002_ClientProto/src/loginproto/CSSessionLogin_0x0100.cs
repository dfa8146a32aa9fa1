/*
 * Describes, for protobuf-net, the session check sent to the login server: account, session and
 * mac are strings in fields 1, 2 and 5, and source and the_uid are varints in fields 3 and 4, all
 * optional.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace loginproto
{
    /// <summary>
    /// Checks an account session on the login server. source is 0 for a guest and 1 for a GarvoBex
    /// account; the_uid is the account's uid and mac the device id.
    /// </summary>
    [Serializable, ProtoContract(Name="CSSessionLogin_0x0100")]
    public class CSSessionLogin_0x0100 : IExtensible
    {
        private string _account = "";
        [ProtoMember(1, IsRequired = false, Name="account", DataFormat = DataFormat.Default), DefaultValue("")]
        public string account
        {
            get { return this._account; }
            set { this._account = value; }
        }
        private string _session = "";
        /// <summary>
        /// AccountStore.SignIn hands out a session together with a uid, and
        /// AccountStore.CheckSession accepts a session only if it equals the one the last SignIn
        /// gave that user id, so session and the_uid must come from the same sign-in.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name="session", DataFormat = DataFormat.Default), DefaultValue("")]
        public string session
        {
            get { return this._session; }
            set { this._session = value; }
        }
        private uint _source;
        /// <summary>
        /// Left at its default 0, as for a guest, this field is not written at all.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="source", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint source
        {
            get { return this._source; }
            set { this._source = value; }
        }
        private uint _the_uid;
        [ProtoMember(4, IsRequired = false, Name="the_uid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint the_uid
        {
            get { return this._the_uid; }
            set { this._the_uid = value; }
        }
        private string _mac = "";
        [ProtoMember(5, IsRequired = false, Name="mac", DataFormat = DataFormat.Default), DefaultValue("")]
        public string mac
        {
            get { return this._mac; }
            set { this._mac = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
