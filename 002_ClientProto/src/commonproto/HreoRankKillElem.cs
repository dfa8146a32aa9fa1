/*
 * Pairs a hero id with a kill count as a two-field protobuf-net message. Both fields are required,
 * so each is written even when it is zero.
 */
using System;
using ProtoBuf;
namespace commonproto
{
    [Serializable, ProtoContract(Name="HreoRankKillElem")]
    public class HreoRankKillElem : IExtensible
    {
        private uint _heroid;
        [ProtoMember(1, IsRequired = true, Name="heroid", DataFormat = DataFormat.TwosComplement)]
        public uint heroid
        {
            get { return this._heroid; }
            set { this._heroid = value; }
        }
        private uint _kill;
        /// <summary>
        /// A kill value of 300 is written as the varint bytes 0xAC 0x02. The low seven bits are 44,
        /// sent with the continuation bit set, and the remaining 2 follows, since 300 = 44 + 2 ×
        /// 128.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="kill", DataFormat = DataFormat.TwosComplement)]
        public uint kill
        {
            get { return this._kill; }
            set { this._kill = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
