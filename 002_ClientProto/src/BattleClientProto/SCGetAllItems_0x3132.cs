using System;
using ProtoBuf;
using System.Collections.Generic;
namespace BattleClientProto
{
    /// <summary>
    /// The whole bag, one iteminfo per item type held.
    /// </summary>
    [Serializable, ProtoContract(Name="SCGetAllItems_0x3132")]
    public class SCGetAllItems_0x3132 : IExtensible
    {
        /// <summary>
        /// Created once and readonly, so deserialization appends to this instance and the list is
        /// never null.
        /// </summary>
        private readonly List<iteminfo> _items = new List<iteminfo>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<iteminfo> items
        {
            get { return this._items; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
