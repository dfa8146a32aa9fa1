/*
 * Decodes the login reply into seven optional fields, numbered 1 to 7: the uints as varints and
 * name as a length-delimited string. Each field left out of the message keeps its zero or empty
 * start value. A reply holding only flag therefore reads with an empty name and zero userID,
 * charid, gold, score and time.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// Game server login reply. flag 0 means the user has a character and is logged in; any other
    /// flag means it must register one first. login_server_time is the server's time in seconds
    /// since 1970.
    /// </summary>
    [Serializable, ProtoContract(Name="SCLogin_0x3000")]
    public class SCLogin_0x3000 : IExtensible
    {
        /// <summary>
        /// Because flag 0 is the default and is not sent, the logged-in case arrives with no field
        /// 1 at all and decodes the same way.
        /// </summary>
        private uint _flag;
        [ProtoMember(1, IsRequired = false, Name="flag", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint flag
        {
            get { return this._flag; }
            set { this._flag = value; }
        }
        private uint _userID;
        [ProtoMember(2, IsRequired = false, Name="userID", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint userID
        {
            get { return this._userID; }
            set { this._userID = value; }
        }
        /// <summary>
        /// "" is the start value, so a reply without field 3 gives an empty string, not null.
        /// </summary>
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name="name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        private uint _charid;
        [ProtoMember(4, IsRequired = false, Name="charid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint charid
        {
            get { return this._charid; }
            set { this._charid = value; }
        }
        private uint _gold;
        [ProtoMember(5, IsRequired = false, Name="gold", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint gold
        {
            get { return this._gold; }
            set { this._gold = value; }
        }
        /// <summary>
        /// The player's mole beans (摩豆), later kept up to date by SCSyncMoleDou_0x3146.
        /// </summary>
        private uint _score;
        [ProtoMember(6, IsRequired = false, Name="score", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint score
        {
            get { return this._score; }
            set { this._score = value; }
        }
        /// <summary>
        /// This is a 32-bit unsigned count of seconds. A value such as 2,000,000,000 times 1000
        /// exceeds uint's 4,294,967,295, so the value must be widened to long before it is turned
        /// into milliseconds.
        /// </summary>
        private uint _login_server_time;
        [ProtoMember(7, IsRequired = false, Name="login_server_time", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint login_server_time
        {
            get { return this._login_server_time; }
            set { this._login_server_time = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
