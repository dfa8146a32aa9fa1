/*
 * Decodes one bag row as two optional varint fields, type 1 and count 2. SCGetAllItems_0x3132
 * repeats it under its field 1, one embedded message per row.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// One bag entry of SCGetAllItems_0x3132: the item type id and how many the user holds.
    /// </summary>
    [Serializable, ProtoContract(Name="iteminfo")]
    public class iteminfo : IExtensible
    {
        private uint _type;
        [ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        private uint _count;
        /// <summary>
        /// A count of 0 is left off the wire, so a row that holds only field 1 reads as that type
        /// with count 0.
        /// </summary>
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
