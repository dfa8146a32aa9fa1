/*
 * Holds one ranking entry: a required string, a required unsigned score, and an optional index
 * that is left out when zero.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace commonproto
{
    [Serializable, ProtoContract(Name="ScoreRankElem")]
    public class ScoreRankElem : IExtensible
    {
        private string _userinfo;
        /// <summary>
        /// A string is written as its key, a varint byte length and then the UTF-8 bytes. A
        /// three-letter ASCII value therefore costs 1 + 1 + 3 = 5 bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="userinfo", DataFormat = DataFormat.Default)]
        public string userinfo
        {
            get { return this._userinfo; }
            set { this._userinfo = value; }
        }
        private uint _score;
        [ProtoMember(2, IsRequired = true, Name="score", DataFormat = DataFormat.TwosComplement)]
        public uint score
        {
            get { return this._score; }
            set { this._score = value; }
        }
        private uint _index;
        /// <summary>
        /// An index of 0 is not written, so a reader cannot tell index 0 from an unset index.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="index", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint index
        {
            get { return this._index; }
            set { this._index = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
