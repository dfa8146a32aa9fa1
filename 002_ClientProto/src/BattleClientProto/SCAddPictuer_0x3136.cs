/*
 * Decodes a pushed picture as three optional varint fields: uniqueid 1, type 2 and state 3. These
 * are numbered exactly as in pictureinfo, so the same bytes decode into either class.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// Pushed when the user gets a new picture; the same fields as pictureinfo.
    /// </summary>
    [Serializable, ProtoContract(Name="SCAddPictuer_0x3136")]
    public class SCAddPictuer_0x3136 : IExtensible
    {
        /// <summary>
        /// Any field the server leaves out, or sends as 0, stays at 0 here, since 0 is the default
        /// of each field.
        /// </summary>
        private uint _uniqueid;
        [ProtoMember(1, IsRequired = false, Name="uniqueid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint uniqueid
        {
            get { return this._uniqueid; }
            set { this._uniqueid = value; }
        }
        private uint _type;
        [ProtoMember(2, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        private uint _state;
        /// <summary>
        /// To a reader, a state of 0 and a missing state are the same: both leave _state at 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="state", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint state
        {
            get { return this._state; }
            set { this._state = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
