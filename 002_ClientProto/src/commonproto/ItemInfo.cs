/*
 * Describes one item entry as a protobuf-net message. itemID and count at tags 1 and 2 are
 * required. state, getTime, endTime, type and consumeNum are optional and are omitted when zero,
 * so a zero and an absent value decode alike.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace commonproto
{
    [Serializable, ProtoContract(Name="ItemInfo")]
    public class ItemInfo : IExtensible
    {
        private uint _itemID;
        [ProtoMember(1, IsRequired = true, Name="itemID", DataFormat = DataFormat.TwosComplement)]
        public uint itemID
        {
            get { return this._itemID; }
            set { this._itemID = value; }
        }
        private uint _count;
        /// <summary>
        /// Because it is required, a count of 0 is still sent; the class does not reject a zero
        /// count.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="count", DataFormat = DataFormat.TwosComplement)]
        public uint count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        private uint _state;
        /// <summary>
        /// A state of 0 is never written, so a reader sees 0 whether the sender set it or left it
        /// alone.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="state", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint state
        {
            get { return this._state; }
            set { this._state = value; }
        }
        private uint _getTime;
        [ProtoMember(4, IsRequired = false, Name="getTime", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint getTime
        {
            get { return this._getTime; }
            set { this._getTime = value; }
        }
        private uint _endTime;
        /// <summary>
        /// Nothing here checks endTime against getTime, and an endTime of 0 is not written.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name="endTime", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint endTime
        {
            get { return this._endTime; }
            set { this._endTime = value; }
        }
        private uint _type;
        [ProtoMember(6, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        private uint _consumeNum;
        [ProtoMember(7, IsRequired = false, Name="consumeNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint consumeNum
        {
            get { return this._consumeNum; }
            set { this._consumeNum = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
