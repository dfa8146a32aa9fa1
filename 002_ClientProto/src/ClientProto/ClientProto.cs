/*
 * Declares protobuf-net message contracts that map each class's public properties to numbered
 * protobuf fields, so a serializer can turn instances into protobuf bytes and back. Each class is
 * a plain data holder. The private fields back the properties, and the ProtoMember attributes fix
 * each field's wire number, its encoding, and whether it is written when it holds its default
 * value. Some contracts are nested: SCAutoMatchSuccNotify_0x1003 holds AutoMatchPlayerInfo items,
 * which hold MatchHeroInfo items, and SCLogin_0x1000 holds AttributeInfo items. Every class also
 * implements IExtensible, so fields the serializer does not recognise are kept and not dropped.
 * Classes whose contract names share a hex suffix appear in CS and SC pairs, and that suffix is
 * part of the contract name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ClientProto
{
    /// <summary>
    /// Has no members, so a fresh instance serializes to zero bytes. Only data held in its
    /// extension object would add any bytes.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "CSGetServerInfo_0x103B")]
    public class CSGetServerInfo_0x103B : IExtensible
    {
        /// <summary>
        /// Starts as null and is filled only when the serializer meets fields it cannot map, or
        /// when the extension is requested with createIfMissing set. Those fields are then written
        /// back when the object is serialized again.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor during
        /// deserialization and then sets the properties one by one, so removing it or making it
        /// private would break reading these messages.
        /// </summary>
        public CSGetServerInfo_0x103B()
        {
        }

        /// <summary>
        /// Implemented explicitly, so the method is only reachable through an IExtensible
        /// reference. The library helper allocates the backing extension on first use when
        /// createIfMissing is true, and otherwise returns the current value, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries two optional fields. A receiver reading an empty payload gets an instance whose
    /// server_ip is "" and whose server_port is 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SCGetServerInfo_0x103B")]
    public class SCGetServerInfo_0x103B : IExtensible
    {
        /// <summary>
        /// Starting at string.Empty matches the DefaultValue below, so an untouched instance writes
        /// nothing for this field instead of an empty string entry.
        /// </summary>
        private string _server_ip = string.Empty;
        private uint _server_port;
        private IExtension extensionObject;

        public SCGetServerInfo_0x103B()
        {
        }

        /// <summary>
        /// Optional and compared against "" before writing, so an empty string is omitted. A
        /// non-empty value goes out as key byte 0x0A (field 1, length-delimited), then a length,
        /// then the UTF-8 bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "server_ip", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string server_ip
        {
            get { return _server_ip; }
            set { _server_ip = value; }
        }

        /// <summary>
        /// TwosComplement on a uint gives a plain varint. For example, 8080 is written as key 0x10
        /// (field 2, varint) followed by 0x90 0x3F: the low seven bits 0x10 with the continue bit
        /// set, then 8080 &gt;&gt; 7 = 63.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "server_port", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint server_port
        {
            get { return _server_port; }
            set { _server_port = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Mixes required and optional fields. The first three members are written even when they hold
    /// 0 or empty values, while source and cm are left out whenever they are 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "CSLogin_0x1000")]
    public class CSLogin_0x1000 : IExtensible
    {
        private uint _account;
        private uint _userID;
        /// <summary>
        /// Unlike the optional strings in this file, this field has no initializer and starts as
        /// null.
        /// </summary>
        private string _token;
        private uint _source;
        private uint _cm;
        private IExtension extensionObject;

        public CSLogin_0x1000()
        {
        }

        /// <summary>
        /// IsRequired makes the serializer write this field even when it is 0, so the value always
        /// appears on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "account", DataFormat = DataFormat.TwosComplement)]
        public uint account
        {
            get { return _account; }
            set { _account = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "userID", DataFormat = DataFormat.TwosComplement)]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "token", DataFormat = DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// Optional with a default of 0, so the field is skipped when 0. A receiver that finds the
        /// field absent gets 0 from the backing field, which gives the same result as an explicit
        /// 0.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = "source", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint source
        {
            get { return _source; }
            set { _source = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "cm", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint cm
        {
            get { return _cm; }
            set { _cm = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A pair of required varints. Each item in SCLogin_0x1000.attribute is written as its own
    /// length-prefixed sub-message holding these two fields.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "AttributeInfo")]
    public class AttributeInfo : IExtensible
    {
        private uint _id;
        private uint _count;
        private IExtension extensionObject;

        public AttributeInfo()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "count", DataFormat = DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The largest contract here, with fields 1 to 25 numbered without gaps. Required scalars are
    /// always written, optional scalars are skipped at 0 or false, and repeated members are written
    /// once per element.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SCLogin_0x1000")]
    public class SCLogin_0x1000 : IExtensible
    {
        private uint _userID;
        private string _name;
        private uint _pic;
        private uint _gold;
        private uint _coupons;
        private uint _level;
        private uint _exp;
        /// <summary>
        /// Every list is readonly and exposed without a setter. protobuf-net therefore adds decoded
        /// elements to the existing list instead of replacing it, so deserializing into an instance
        /// that already holds items appends to them.
        /// </summary>
        private readonly List<commonproto.HeroInfo> _heros = new List<commonproto.HeroInfo>();
        private uint _proficiency;
        private uint _score;
        private bool _inTop100;
        private readonly List<commonproto.TaskInfo> _taskInfo = new List<commonproto.TaskInfo>();
        private readonly List<AttributeInfo> _attribute = new List<AttributeInfo>();
        private uint _registerTime;
        private uint _serverTime;
        private readonly List<commonproto.RuneInfo> _runeInfo = new List<commonproto.RuneInfo>();
        private readonly List<commonproto.RunePageInfo> _runePageInfo = new List<commonproto.RunePageInfo>();
        private uint _sex;
        private uint _firstWinTime;
        private uint _teamID;
        private uint _forbidFlag;
        private uint _forbidTime;
        private uint _AntiIndulged;
        private readonly List<commonproto.PveEquip> _pveEquips = new List<commonproto.PveEquip>();
        private readonly List<string> _runePageName = new List<string>();
        private IExtension extensionObject;

        public SCLogin_0x1000()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "userID", DataFormat = DataFormat.TwosComplement)]
        public uint userID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "pic", DataFormat = DataFormat.TwosComplement)]
        public uint pic
        {
            get { return _pic; }
            set { _pic = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = "gold", DataFormat = DataFormat.TwosComplement)]
        public uint gold
        {
            get { return _gold; }
            set { _gold = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = "coupons", DataFormat = DataFormat.TwosComplement)]
        public uint coupons
        {
            get { return _coupons; }
            set { _coupons = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = "level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = "exp", DataFormat = DataFormat.TwosComplement)]
        public uint exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        /// <summary>
        /// A repeated field that is not packed. Each hero is written as its own key 0x42 (field 8,
        /// length-delimited), a length and the nested bytes. An empty list writes nothing, and the
        /// list is never null.
        /// </summary>
        [ProtoMember(8, Name = "heros", DataFormat = DataFormat.Default)]
        public List<commonproto.HeroInfo> heros
        {
            get { return _heros; }
        }

        [ProtoMember(9, IsRequired = false, Name = "proficiency", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint proficiency
        {
            get { return _proficiency; }
            set { _proficiency = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = "score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint score
        {
            get { return _score; }
            set { _score = value; }
        }

        /// <summary>
        /// A bool is a varint of 0 or 1. With the false default, only true is written, as 0x58 0x01
        /// (field 11, varint).
        /// </summary>
        [ProtoMember(11, IsRequired = false, Name = "inTop100", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool inTop100
        {
            get { return _inTop100; }
            set { _inTop100 = value; }
        }

        [ProtoMember(12, Name = "taskInfo", DataFormat = DataFormat.Default)]
        public List<commonproto.TaskInfo> taskInfo
        {
            get { return _taskInfo; }
        }

        [ProtoMember(13, Name = "attribute", DataFormat = DataFormat.Default)]
        public List<AttributeInfo> attribute
        {
            get { return _attribute; }
        }

        [ProtoMember(14, IsRequired = true, Name = "registerTime", DataFormat = DataFormat.TwosComplement)]
        public uint registerTime
        {
            get { return _registerTime; }
            set { _registerTime = value; }
        }

        [ProtoMember(15, IsRequired = true, Name = "serverTime", DataFormat = DataFormat.TwosComplement)]
        public uint serverTime
        {
            get { return _serverTime; }
            set { _serverTime = value; }
        }

        /// <summary>
        /// From field 16 upward the key needs two bytes. Here (16 &lt;&lt; 3) | 2 = 130 is written
        /// as 0x82 0x01 before each element, whereas fields 1 to 15 need one key byte.
        /// </summary>
        [ProtoMember(16, Name = "runeInfo", DataFormat = DataFormat.Default)]
        public List<commonproto.RuneInfo> runeInfo
        {
            get { return _runeInfo; }
        }

        [ProtoMember(17, Name = "runePageInfo", DataFormat = DataFormat.Default)]
        public List<commonproto.RunePageInfo> runePageInfo
        {
            get { return _runePageInfo; }
        }

        [ProtoMember(18, IsRequired = true, Name = "sex", DataFormat = DataFormat.TwosComplement)]
        public uint sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = "firstWinTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint firstWinTime
        {
            get { return _firstWinTime; }
            set { _firstWinTime = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = "teamID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint teamID
        {
            get { return _teamID; }
            set { _teamID = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = "forbidFlag", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint forbidFlag
        {
            get { return _forbidFlag; }
            set { _forbidFlag = value; }
        }

        [ProtoMember(22, IsRequired = false, Name = "forbidTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint forbidTime
        {
            get { return _forbidTime; }
            set { _forbidTime = value; }
        }

        [ProtoMember(23, IsRequired = false, Name = "AntiIndulged", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint AntiIndulged
        {
            get { return _AntiIndulged; }
            set { _AntiIndulged = value; }
        }

        [ProtoMember(24, Name = "pveEquips", DataFormat = DataFormat.Default)]
        public List<commonproto.PveEquip> pveEquips
        {
            get { return _pveEquips; }
        }

        /// <summary>
        /// Each string in the list is written as its own field-25 entry. An empty list writes
        /// nothing, and element order is preserved on both sides.
        /// </summary>
        [ProtoMember(25, Name = "runePageName", DataFormat = DataFormat.Default)]
        public List<string> runePageName
        {
            get { return _runePageName; }
        }

        /// <summary>
        /// Gives the serializer the same unknown-field store used by the other contracts, so fields
        /// beyond 25 from a peer survive a decode and re-encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// All three fields are optional, so an instance left at "" and 0 serializes to zero bytes.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "CSCreateRole_0x1001")]
    public class CSCreateRole_0x1001 : IExtensible
    {
        private string _name = string.Empty;
        private uint _pic;
        private uint _account;
        private IExtension extensionObject;

        public CSCreateRole_0x1001()
        {
        }

        [ProtoMember(1, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "pic", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint pic
        {
            get { return _pic; }
            set { _pic = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "account", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint account
        {
            get { return _account; }
            set { _account = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// ret is always written, even at 0, while dirtyWorld appears only when it is non-empty.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SCCreateRole_0x1001")]
    public class SCCreateRole_0x1001 : IExtensible
    {
        private uint _ret;
        private string _dirtyWorld = string.Empty;
        private IExtension extensionObject;

        public SCCreateRole_0x1001()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "ret", DataFormat = DataFormat.TwosComplement)]
        public uint ret
        {
            get { return _ret; }
            set { _ret = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "dirtyWorld", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string dirtyWorld
        {
            get { return _dirtyWorld; }
            set { _dirtyWorld = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Both fields are required uints and are always written, so the smallest encoding is four
    /// bytes: 0x08 0x00 0x10 0x00.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SCErrorNotify_0x0001")]
    public class SCErrorNotify_0x0001 : IExtensible
    {
        private uint _cmd;
        private uint _dwErrorCode;
        private IExtension extensionObject;

        public SCErrorNotify_0x0001()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "cmd", DataFormat = DataFormat.TwosComplement)]
        public uint cmd
        {
            get { return _cmd; }
            set { _cmd = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "dwErrorCode", DataFormat = DataFormat.TwosComplement)]
        public uint dwErrorCode
        {
            get { return _dwErrorCode; }
            set { _dwErrorCode = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Every field is required and is written even at 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "CSAutoMatch_0x1002")]
    public class CSAutoMatch_0x1002 : IExtensible
    {
        private ulong _mapID;
        private uint _timTab;
        private uint _matchmode;
        private IExtension extensionObject;

        public CSAutoMatch_0x1002()
        {
        }

        /// <summary>
        /// A ulong varint carries seven bits per byte, so it takes from one byte (values below 128)
        /// up to ten bytes for the largest values.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "mapID", DataFormat = DataFormat.TwosComplement)]
        public ulong mapID
        {
            get { return _mapID; }
            set { _mapID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "timTab", DataFormat = DataFormat.TwosComplement)]
        public uint timTab
        {
            get { return _timTab; }
            set { _timTab = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "matchmode", DataFormat = DataFormat.TwosComplement)]
        public uint matchmode
        {
            get { return _matchmode; }
            set { _matchmode = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Like CSGetServerInfo_0x103B, this contract has no members and encodes to zero bytes unless
    /// extension data is present.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SCAutoMatch_0x1002")]
    public class SCAutoMatch_0x1002 : IExtensible
    {
        private IExtension extensionObject;

        public SCAutoMatch_0x1002()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Used only as an element of AutoMatchPlayerInfo.heros, where each item becomes a nested
    /// sub-message holding one varint.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "MatchHeroInfo")]
    public class MatchHeroInfo : IExtensible
    {
        private uint _heroID;
        private IExtension extensionObject;

        public MatchHeroInfo()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "heroID", DataFormat = DataFormat.TwosComplement)]
        public uint heroID
        {
            get { return _heroID; }
            set { _heroID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable]
    [ProtoContract(Name = "ExchangeHero")]
    public class ExchangeHero : IExtensible
    {
        private uint _id;
        private IExtension extensionObject;

        public ExchangeHero()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Used as an element of SCAutoMatchSuccNotify_0x1003.players. Its required fields are id,
    /// name, pos, teamID and vip, while randomHero and randomTime are skipped at 0.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "AutoMatchPlayerInfo")]
    public class AutoMatchPlayerInfo : IExtensible
    {
        private uint _id;
        /// <summary>
        /// Has no initializer and starts as null, unlike the optional strings that start as empty.
        /// </summary>
        private string _name;
        private uint _pos;
        private uint _teamID;
        private readonly List<MatchHeroInfo> _heros = new List<MatchHeroInfo>();
        private uint _randomHero;
        private uint _randomTime;
        private uint _vip;
        private readonly List<uint> _pveEquips = new List<uint>();
        private IExtension extensionObject;

        public AutoMatchPlayerInfo()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "pos", DataFormat = DataFormat.TwosComplement)]
        public uint pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = "teamID", DataFormat = DataFormat.TwosComplement)]
        public uint teamID
        {
            get { return _teamID; }
            set { _teamID = value; }
        }

        [ProtoMember(5, Name = "heros", DataFormat = DataFormat.Default)]
        public List<MatchHeroInfo> heros
        {
            get { return _heros; }
        }

        [ProtoMember(6, IsRequired = false, Name = "randomHero", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint randomHero
        {
            get { return _randomHero; }
            set { _randomHero = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = "randomTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint randomTime
        {
            get { return _randomTime; }
            set { _randomTime = value; }
        }

        [ProtoMember(8, IsRequired = true, Name = "vip", DataFormat = DataFormat.TwosComplement)]
        public uint vip
        {
            get { return _vip; }
            set { _vip = value; }
        }

        /// <summary>
        /// A repeated uint that is not packed, so each value gets its own key. For example, [5, 7]
        /// is written as 0x48 0x05 0x48 0x07, where 0x48 is (9 &lt;&lt; 3) | 0.
        /// </summary>
        [ProtoMember(9, Name = "pveEquips", DataFormat = DataFormat.TwosComplement)]
        public List<uint> pveEquips
        {
            get { return _pveEquips; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Nests two levels deep. Each player is a length-prefixed sub-message, and each player's heros
    /// are sub-messages inside that one, so the lengths are computed from the innermost level
    /// outward.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SCAutoMatchSuccNotify_0x1003")]
    public class SCAutoMatchSuccNotify_0x1003 : IExtensible
    {
        private uint _userid;
        private readonly List<AutoMatchPlayerInfo> _players = new List<AutoMatchPlayerInfo>();
        /// <summary>
        /// Holds ExchangeHero items, each written as a field-3 sub-message with one required id.
        /// </summary>
        private readonly List<ExchangeHero> _canUserID = new List<ExchangeHero>();
        private IExtension extensionObject;

        public SCAutoMatchSuccNotify_0x1003()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "userid", DataFormat = DataFormat.TwosComplement)]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        [ProtoMember(2, Name = "players", DataFormat = DataFormat.Default)]
        public List<AutoMatchPlayerInfo> players
        {
            get { return _players; }
        }

        [ProtoMember(3, Name = "canUserID", DataFormat = DataFormat.Default)]
        public List<ExchangeHero> canUserID
        {
            get { return _canUserID; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// id and type are always written, while discountId, RepeatNum and BuyType are omitted at 0, so
    /// a receiver cannot tell an explicit 0 from an absent field.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "CSShop_0x1004")]
    public class CSShop_0x1004 : IExtensible
    {
        private uint _id;
        private uint _type;
        private uint _discountId;
        private uint _RepeatNum;
        private uint _BuyType;
        private IExtension extensionObject;

        public CSShop_0x1004()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "discountId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint discountId
        {
            get { return _discountId; }
            set { _discountId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "RepeatNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint RepeatNum
        {
            get { return _RepeatNum; }
            set { _RepeatNum = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = "BuyType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint BuyType
        {
            get { return _BuyType; }
            set { _BuyType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Consists only of repeated members, so an instance with four empty lists encodes to zero
    /// bytes. Its contract name carries the same suffix as CSShop_0x1004.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "SCItemHeroChangeNotify_0x1004")]
    public class SCItemHeroChangeNotify_0x1004 : IExtensible
    {
        /// <summary>
        /// rewardItems and costItems share the same element type but use separate field numbers (1
        /// and 4), so the two lists are never mixed on the wire.
        /// </summary>
        private readonly List<commonproto.ItemInfo> _rewardItems = new List<commonproto.ItemInfo>();
        private readonly List<commonproto.HeroInfo> _rewardHeros = new List<commonproto.HeroInfo>();
        private readonly List<commonproto.RuneInfo> _rewardRunes = new List<commonproto.RuneInfo>();
        private readonly List<commonproto.ItemInfo> _costItems = new List<commonproto.ItemInfo>();
        private IExtension extensionObject;

        public SCItemHeroChangeNotify_0x1004()
        {
        }

        [ProtoMember(1, Name = "rewardItems", DataFormat = DataFormat.Default)]
        public List<commonproto.ItemInfo> rewardItems
        {
            get { return _rewardItems; }
        }

        [ProtoMember(2, Name = "rewardHeros", DataFormat = DataFormat.Default)]
        public List<commonproto.HeroInfo> rewardHeros
        {
            get { return _rewardHeros; }
        }

        [ProtoMember(3, Name = "rewardRunes", DataFormat = DataFormat.Default)]
        public List<commonproto.RuneInfo> rewardRunes
        {
            get { return _rewardRunes; }
        }

        [ProtoMember(4, Name = "costItems", DataFormat = DataFormat.Default)]
        public List<commonproto.ItemInfo> costItems
        {
            get { return _costItems; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One required varint, so even a 0 value is written as 0x08 0x00.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = "CSSelectFightHero_0x1005")]
    public class CSSelectFightHero_0x1005 : IExtensible
    {
        private uint _HeroId;
        private IExtension extensionObject;

        public CSSelectFightHero_0x1005()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = "HeroId", DataFormat = DataFormat.TwosComplement)]
        public uint HeroId
        {
            get { return _HeroId; }
            set { _HeroId = value; }
        }

        /// <summary>
        /// Each contract keeps its own extension store, so unknown fields are kept separately for
        /// every message instance, including nested items.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
