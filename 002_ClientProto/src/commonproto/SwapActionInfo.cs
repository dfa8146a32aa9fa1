/*
 * Bundles id, count and tm as required unsigned varints, plus an optional add field at tag 4 that
 * is dropped when zero.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace commonproto
{
    [Serializable, ProtoContract(Name="SwapActionInfo")]
    public class SwapActionInfo : IExtensible
    {
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name="id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        private uint _count;
        [ProtoMember(2, IsRequired = true, Name="count", DataFormat = DataFormat.TwosComplement)]
        public uint count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        private uint _tm;
        /// <summary>
        /// Required like id and count, and stored exactly as given with no conversion.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name="tm", DataFormat = DataFormat.TwosComplement)]
        public uint tm
        {
            get { return this._tm; }
            set { this._tm = value; }
        }
        private uint _add;
        /// <summary>
        /// Because add is optional with default 0, it costs no bytes when 0. A value of 1 adds two
        /// bytes: the key 32 (4 × 8) and the value 1.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name="add", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint add
        {
            get { return this._add; }
            set { this._add = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
