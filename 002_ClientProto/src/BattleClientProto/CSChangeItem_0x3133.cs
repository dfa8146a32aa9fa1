/*
 * A protobuf-net message for one item type: field 1 is the type, and field 2 is the signed change,
 * both sent as plain varints.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// Changes the count of one item type. change_cnt is signed, so using an item sends a negative
    /// change.
    /// </summary>
    [Serializable, ProtoContract(Name="CSChangeItem_0x3133")]
    public class CSChangeItem_0x3133 : IExtensible
    {
        private uint _type;
        [ProtoMember(1, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        private int _change_cnt;
        /// <summary>
        /// In TwosComplement format a negative change_cnt is sign-extended and so takes ten bytes
        /// on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name="change_cnt", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public int change_cnt
        {
            get { return this._change_cnt; }
            set { this._change_cnt = value; }
        }
        /// <summary>
        /// Stores fields that are not declared here; GetExtensionObject creates it only when asked
        /// to.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
