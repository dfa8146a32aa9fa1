using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// The new count of one item type after a change; a count of 0 means the item is gone.
    /// </summary>
    [Serializable, ProtoContract(Name="SCSyncItemCount_0x3133")]
    public class SCSyncItemCount_0x3133 : IExtensible
    {
        private uint _itemid;
        [ProtoMember(1, IsRequired = false, Name="itemid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint itemid
        {
            get { return this._itemid; }
            set { this._itemid = value; }
        }
        private uint _count;
        [ProtoMember(2, IsRequired = false, Name="count", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
