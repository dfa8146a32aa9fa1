/*
 * Has the same shape as the bag request: one optional varint field 1 holding the user id, plus the
 * protobuf-net hook that keeps fields this class doesn't name.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// Asks for every picture the user has collected.
    /// </summary>
    [Serializable, ProtoContract(Name="CSGetAllPicture_0x3135")]
    public class CSGetAllPicture_0x3135 : IExtensible
    {
        private uint _userid;
        /// <summary>
        /// Because the default is 0, an unset userid and an explicit 0 encode the same way: as
        /// nothing.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="userid", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint userid
        {
            get { return this._userid; }
            set { this._userid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
