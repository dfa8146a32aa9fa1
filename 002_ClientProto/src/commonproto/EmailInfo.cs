/*
 * EmailInfo is a flat protobuf-net record of ids, a sender nickname, a title, content, a send time
 * and a few optional values. Tags 2 through 8 are marked required and tags 1 and 9 to 11 are
 * optional. Which fields reach the wire therefore depends on that flag as well as on the values.
 * The extension object keeps unknown fields across a round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace commonproto
{
    [global::System.Serializable, ProtoContract(Name = @"EmailInfo")]
    public class EmailInfo : IExtensible
    {
        public EmailInfo() { }

        /// <summary>
        /// id is optional with default 0, so an id of 0 is left out when serializing and reads back
        /// as 0.
        /// </summary>
        private uint _id = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Required members are written even when zero. Their backing fields have no initializer,
        /// so the uints start at 0 and the strings sendnick, title and content start as null until
        /// set.
        /// </summary>
        private uint _recvid;
        [ProtoMember(2, IsRequired = true, Name = @"recvid", DataFormat = DataFormat.TwosComplement)]
        public uint recvid
        {
            get { return _recvid; }
            set { _recvid = value; }
        }
        private uint _sendid;
        [ProtoMember(3, IsRequired = true, Name = @"sendid", DataFormat = DataFormat.TwosComplement)]
        public uint sendid
        {
            get { return _sendid; }
            set { _sendid = value; }
        }
        private uint _type;
        [ProtoMember(4, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _sendnick;
        [ProtoMember(5, IsRequired = true, Name = @"sendnick", DataFormat = DataFormat.Default)]
        public string sendnick
        {
            get { return _sendnick; }
            set { _sendnick = value; }
        }
        private string _title;
        [ProtoMember(6, IsRequired = true, Name = @"title", DataFormat = DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _content;
        [ProtoMember(7, IsRequired = true, Name = @"content", DataFormat = DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private uint _sendtime;
        [ProtoMember(8, IsRequired = true, Name = @"sendtime", DataFormat = DataFormat.TwosComplement)]
        public uint sendtime
        {
            get { return _sendtime; }
            set { _sendtime = value; }
        }
        /// <summary>
        /// state, accessory and source go back to the optional pattern: a value equal to its
        /// default (0 or an empty string) is skipped on write.
        /// </summary>
        private uint _state = default(uint);
        [ProtoMember(9, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Initialized to string.Empty so the field already equals DefaultValue("") on a new
        /// instance.
        /// </summary>
        private string _accessory = string.Empty;
        [ProtoMember(10, IsRequired = false, Name = @"accessory", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string accessory
        {
            get { return _accessory; }
            set { _accessory = value; }
        }

        private uint _source = default(uint);
        [ProtoMember(11, IsRequired = false, Name = @"source", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint source
        {
            get { return _source; }
            set { _source = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
