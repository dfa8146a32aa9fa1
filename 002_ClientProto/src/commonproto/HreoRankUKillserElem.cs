/*
 * Pairs a user id with a kill count. Its layout matches HreoRankKillElem tag for tag, so equal
 * numbers give identical bytes, and only the type chosen for decoding tells the two apart.
 */
using System;
using ProtoBuf;
namespace commonproto
{
    [Serializable, ProtoContract(Name="HreoRankUKillserElem")]
    public class HreoRankUKillserElem : IExtensible
    {
        private uint _userid;
        [ProtoMember(1, IsRequired = true, Name="userid", DataFormat = DataFormat.TwosComplement)]
        public uint userid
        {
            get { return this._userid; }
            set { this._userid = value; }
        }
        private uint _kill;
        /// <summary>
        /// Because it is required, a zero count still costs two bytes: key 16 (2 × 8) and the value
        /// 0.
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
