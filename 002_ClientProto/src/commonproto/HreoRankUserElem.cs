/*
 * Pairs a user id with a time value, both stored as required unsigned varints at tags 1 and 2.
 */
using System;
using ProtoBuf;
namespace commonproto
{
    [Serializable, ProtoContract(Name="HreoRankUserElem")]
    public class HreoRankUserElem : IExtensible
    {
        private uint _userid;
        [ProtoMember(1, IsRequired = true, Name="userid", DataFormat = DataFormat.TwosComplement)]
        public uint userid
        {
            get { return this._userid; }
            set { this._userid = value; }
        }
        private uint _time;
        /// <summary>
        /// The largest uint takes five varint bytes. This element is therefore at most 12 bytes
        /// long: two one-byte keys plus two five-byte values.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get { return this._time; }
            set { this._time = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
