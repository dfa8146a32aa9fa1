/*
 * Builds the bag request as a protobuf-net contract with one optional varint field 1; it shares
 * its 0x3132 suffix with SCGetAllItems_0x3132, whose items list carries the bag.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// Asks for every item in the user's bag.
    /// </summary>
    [Serializable, ProtoContract(Name="CSGetAllItems_0x3132")]
    public class CSGetAllItems_0x3132 : IExtensible
    {
        private uint _userid;
        /// <summary>
        /// A userid of 0 is the default, so it is not sent at all and the receiver sees field 1
        /// absent.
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
