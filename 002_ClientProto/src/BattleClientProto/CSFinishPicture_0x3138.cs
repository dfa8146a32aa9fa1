/*
 * Defines a protobuf-net contract with one optional varint field, number 1; fields this class
 * doesn't declare are kept in the extension object, which is created only when asked for.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// Tells the server that the picture with this unique id is finished.
    /// </summary>
    [Serializable, ProtoContract(Name="CSFinishPicture_0x3138")]
    public class CSFinishPicture_0x3138 : IExtensible
    {
        private uint _uniqueid;
        /// <summary>
        /// A uniqueid of 0 equals the default, so it is not written, and a message without field 1
        /// reads back as 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="uniqueid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint uniqueid
        {
            get { return this._uniqueid; }
            set { this._uniqueid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
