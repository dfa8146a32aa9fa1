/*
 * Defines protobuf-net message contracts: each class maps its properties to numbered protobuf
 * fields, so the serializer reads and writes instances by tag number, not by property name.
 * Optional scalar and string fields declare a default, and protobuf-net leaves a member off the
 * wire when it holds that default (0, an empty string or null). A field missing on read keeps its
 * initial value. Repeated fields are get-only lists created with the object, and deserialization
 * fills them in place. Some contracts nest others, such as MailInfo inside SCInitMailList_0x3300,
 * and every class keeps an extension slot that the library uses to hold fields whose numbers the
 * class does not declare.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace commonproto
{

    /// <summary>
    /// Carries only userid at tag 1, so an instance with userid 0 serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSCancelTeamMatch")]
    public class CSCancelTeamMatch : IExtensible
    {
        private uint _userid;
        /// <summary>
        /// IsRequired = false plus a default of 0 means a zero userid is not written, and a reader
        /// cannot tell an explicit 0 from a missing field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// Storage for unknown fields read from the wire; it stays null until the library asks for
        /// it with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the hook is reachable only through IExtensible;
        /// Extensible.GetExtensionObject allocates into the ref field on demand and otherwise
        /// returns what is already there.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no scalar fields, only the repeated player_id list at tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetRankPlayerInfo")]
    public class CSGetRankPlayerInfo : IExtensible
    {
        /// <summary>
        /// Readonly and created here, so the list is never null. Deserialization adds each decoded
        /// id to it, so reading into an already filled instance appends rather than replaces.
        /// </summary>
        private readonly List<uint> _player_id = new List<uint>();
        /// <summary>
        /// No IsPacked, so each id is written as its own tag-1 varint entry in list order; an empty
        /// list writes nothing at all.
        /// </summary>
        [ProtoMember(1, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        public List<uint> player_id
        {
            get { return _player_id; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"SCGetRankPlayerInfo")]
    public class SCGetRankPlayerInfo : IExtensible
    {
        private uint _userid;
        /// <summary>
        /// Same readonly-list rule as player_id in CSGetRankPlayerInfo: never null, filled by
        /// appending.
        /// </summary>
        private readonly List<SePlayerInfo> _player_info = new List<SePlayerInfo>();
        [ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// DataFormat.Default on a message element type embeds each SePlayerInfo as its own
        /// length-prefixed tag-2 entry, one per list item.
        /// </summary>
        [ProtoMember(2, Name = @"player_info", DataFormat = DataFormat.Default)]
        public List<SePlayerInfo> player_info
        {
            get { return _player_info; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same one-field shape as CSCancelTeamMatch and CSGetMailList_0x3300. Protobuf bytes carry no
    /// type name, so equal userid values give identical payloads, and the caller must pick the
    /// right class when reading.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetSelfInfo")]
    public class CSGetSelfInfo : IExtensible
    {
        private uint _userid;
        [ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unlike SCGetRankPlayerInfo, holds a single optional SePlayerInfo rather than a list.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCNotifySelfInfo")]
    public class SCNotifySelfInfo : IExtensible
    {
        private uint _userid;
        /// <summary>
        /// Starts as null. When null, tag 2 is not written, and after reading a message without tag
        /// 2 it is still null, so callers must check it before use.
        /// </summary>
        private SePlayerInfo _player_info = null;
        [ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"player_info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute(default(SePlayerInfo))]
        public SePlayerInfo player_info
        {
            get { return _player_info; }
            set { _player_info = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Groups thirteen optional fields under tags 1 to 13; in this file it is used as the element
    /// type of SCInitMailList_0x3300.mails.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MailInfo")]
    public class MailInfo : IExtensible
    {
        private uint _mailId;
        private uint _mailType;
        private uint _senderId;
        /// <summary>
        /// String fields start as string.Empty to match the DefaultValue("") on their properties,
        /// so a fresh or partly read instance returns empty strings rather than null, and empty
        /// values are not written.
        /// </summary>
        private string _senderName = string.Empty;
        private uint _recvierId;
        private string _recvierName = string.Empty;
        private uint _flag;
        private uint _sendTime;
        private string _title = string.Empty;
        private string _content = string.Empty;
        private uint _isHasItem;
        private string _itemInfo = string.Empty;
        private uint _picture;
        /// <summary>
        /// Tag numbers, not property names, identify fields on the wire. Renumbering any member
        /// breaks exchange with peers that use the old numbers, while renaming a property does not.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"mailId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"mailType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint mailType
        {
            get { return _mailType; }
            set { _mailType = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"senderId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint senderId
        {
            get { return _senderId; }
            set { _senderId = value; }
        }
        /// <summary>
        /// Strings are written as length-delimited UTF-8 fields.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"senderName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string senderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"recvierId", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint recvierId
        {
            get { return _recvierId; }
            set { _recvierId = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"recvierName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string recvierName
        {
            get { return _recvierName; }
            set { _recvierName = value; }
        }
        [ProtoMember(7, IsRequired = false, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        [ProtoMember(8, IsRequired = false, Name = @"sendTime", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint sendTime
        {
            get { return _sendTime; }
            set { _sendTime = value; }
        }
        [ProtoMember(9, IsRequired = false, Name = @"title", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        [ProtoMember(10, IsRequired = false, Name = @"content", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        [ProtoMember(11, IsRequired = false, Name = @"isHasItem", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint isHasItem
        {
            get { return _isHasItem; }
            set { _isHasItem = value; }
        }
        [ProtoMember(12, IsRequired = false, Name = @"itemInfo", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string itemInfo
        {
            get { return _itemInfo; }
            set { _itemInfo = value; }
        }
        [ProtoMember(13, IsRequired = false, Name = @"picture", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint picture
        {
            get { return _picture; }
            set { _picture = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only the contract Name differs from the other single-userid messages; the field layout is
    /// the same.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetMailList_0x3300")]
    public class CSGetMailList_0x3300 : IExtensible
    {
        private uint _userid;
        [ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"SCInitMailList_0x3300")]
    public class SCInitMailList_0x3300 : IExtensible
    {
        private uint _userid;
        /// <summary>
        /// Readonly and never null; each MailInfo read from tag 2 is appended in wire order.
        /// </summary>
        private readonly List<MailInfo> _mails = new List<MailInfo>();
        [ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// Each MailInfo is written as a separate length-prefixed sub-message under tag 2, so list
        /// order is kept.
        /// </summary>
        [ProtoMember(2, Name = @"mails", DataFormat = DataFormat.Default)]
        public List<MailInfo> mails
        {
            get { return _mails; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A pair of optional varints; an item with both itemid and count at 0 serializes to an empty
    /// sub-message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MoleRewardItem")]
    public class MoleRewardItem : IExtensible
    {
        private uint _itemid;
        private uint _count;
        [ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint itemid
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single optional varint at tag 1; a zero picid is omitted like the other defaults.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MoleRewardPicture")]
    public class MoleRewardPicture : IExtensible
    {
        private uint _picid;
        [ProtoMember(1, IsRequired = false, Name = @"picid", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint picid
        {
            get { return _picid; }
            set { _picid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
