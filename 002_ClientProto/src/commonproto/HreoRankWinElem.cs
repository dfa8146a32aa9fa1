/*
 * Pairs a hero id with a win count. It matches HreoRankKillElem tag for tag, so the same bytes
 * decode into either type.
 */
using System;
using ProtoBuf;
namespace commonproto
{
    [Serializable, ProtoContract(Name="HreoRankWinElem")]
    public class HreoRankWinElem : IExtensible
    {
        private uint _heroid;
        [ProtoMember(1, IsRequired = true, Name="heroid", DataFormat = DataFormat.TwosComplement)]
        public uint heroid
        {
            get { return this._heroid; }
            set { this._heroid = value; }
        }
        private uint _win;
        /// <summary>
        /// With heroid 5 and win 3, the encoded body is 08 05 10 03: key 8, value 5, key 16, value
        /// 3.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="win", DataFormat = DataFormat.TwosComplement)]
        public uint win
        {
            get { return this._win; }
            set { this._win = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
