/*
 * Decodes a single optional varint, field 1, into count; the protobuf-net hook keeps any fields
 * this class doesn't declare.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// The user's new mole bean total.
    /// </summary>
    [Serializable, ProtoContract(Name="SCSyncMoleDou_0x3146")]
    public class SCSyncMoleDou_0x3146 : IExtensible
    {
        private uint _count;
        /// <summary>
        /// A total of 0 is the default and is not sent, so an empty message body decodes as a count
        /// of 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="count", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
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
