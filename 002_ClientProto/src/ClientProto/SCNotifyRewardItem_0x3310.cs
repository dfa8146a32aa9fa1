using System;
using ProtoBuf;
using System.Collections.Generic;
namespace ClientProto
{
    /// <summary>
    /// Pushed when the user is given items and pictures. Either list may be empty; the reward panel
    /// shows one page for all items and one page per picture.
    /// </summary>
    [Serializable, ProtoContract(Name="SCNotifyRewardItem_0x3310")]
    public class SCNotifyRewardItem_0x3310 : IExtensible
    {
        /// <summary>
        /// Created once and readonly, so deserialization appends to this instance and the list is
        /// never null.
        /// </summary>
        private readonly List<commonproto.MoleRewardItem> _items = new List<commonproto.MoleRewardItem>();
        [ProtoMember(1, Name="items", DataFormat = DataFormat.Default)]
        public List<commonproto.MoleRewardItem> items
        {
            get { return this._items; }
        }
        private readonly List<commonproto.MoleRewardPicture> _pictures = new List<commonproto.MoleRewardPicture>();
        [ProtoMember(2, Name="pictures", DataFormat = DataFormat.Default)]
        public List<commonproto.MoleRewardPicture> pictures
        {
            get { return this._pictures; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
