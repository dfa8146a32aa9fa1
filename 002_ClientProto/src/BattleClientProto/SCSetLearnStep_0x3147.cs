using System;
using ProtoBuf;
using System.ComponentModel;
namespace BattleClientProto
{
    /// <summary>
    /// The saved tutorial bit set, bit n set when tutorial n is finished.
    /// </summary>
    [Serializable, ProtoContract(Name="SCSetLearnStep_0x3147")]
    public class SCSetLearnStep_0x3147 : IExtensible
    {
        private uint _step;
        [ProtoMember(1, IsRequired = false, Name="step", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint step
        {
            get { return this._step; }
            set { this._step = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
