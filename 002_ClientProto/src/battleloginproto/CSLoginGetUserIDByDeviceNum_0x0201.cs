using System;
using ProtoBuf;
using System.ComponentModel;
namespace battleloginproto
{
    /// <summary>
    /// Logs in to the login server by device number (the account field holds the device id).
    /// </summary>
    [Serializable, ProtoContract(Name="CSLoginGetUserIDByDeviceNum_0x0201")]
    public class CSLoginGetUserIDByDeviceNum_0x0201 : IExtensible
    {
        private string _account = "";
        [ProtoMember(1, IsRequired = false, Name="account", DataFormat = DataFormat.Default), DefaultValue("")]
        public string account
        {
            get { return this._account; }
            set { this._account = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
