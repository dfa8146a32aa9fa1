/*
 * Holds the login server's reply naming the game server; protobuf-net fills server_ip from field 1
 * and server_port from field 2, and a field absent from the body keeps its initial value, an empty
 * string or 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace battleloginproto
{
    /// <summary>
    /// The game (town) server's address: its IP and TCP port.
    /// </summary>
    [Serializable, ProtoContract(Name="SCGetTownServerInfo_0x0203")]
    public class SCGetTownServerInfo_0x0203 : IExtensible
    {
        private string _server_ip = "";
        [ProtoMember(1, IsRequired = false, Name="server_ip", DataFormat = DataFormat.Default), DefaultValue("")]
        public string server_ip
        {
            get { return this._server_ip; }
            set { this._server_ip = value; }
        }
        private uint _server_port;
        [ProtoMember(2, IsRequired = false, Name="server_port", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint server_port
        {
            get { return this._server_port; }
            set { this._server_port = value; }
        }
        /// <summary>
        /// Fields whose numbers this class does not declare are kept here instead of being
        /// discarded.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
