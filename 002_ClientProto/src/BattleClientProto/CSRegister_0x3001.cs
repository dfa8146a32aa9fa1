/*
 * Carries three optional fields in order: userid as varint 1, name as string 2 and charid as
 * varint 3. A field left at 0 or "" is omitted, so an absent field on the wire stands for that
 * default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// Registers a character on the game server: the user id, the chosen name and the character
    /// (look) id.
    /// </summary>
    [Serializable, ProtoContract(Name="CSRegister_0x3001")]
    public class CSRegister_0x3001 : IExtensible
    {
        private uint _userid;
        [ProtoMember(1, IsRequired = false, Name="userid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint userid
        {
            get { return this._userid; }
            set { this._userid = value; }
        }
        /// <summary>
        /// The empty-string start keeps name non-null until something assigns it, and an empty name
        /// matches the default, so it is not sent.
        /// </summary>
        private string _name = "";
        [ProtoMember(2, IsRequired = false, Name="name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        private uint _charid;
        /// <summary>
        /// A charid of 0 is never sent, so a look id of 0 can't be told apart from an unset one.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="charid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint charid
        {
            get { return this._charid; }
            set { this._charid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
