/*
 * Declares the protocol buffer message classes of the ClientProto namespace, each mapped to a
 * protobuf-net contract by attributes. None of them holds logic beyond storing values: private
 * backing fields sit behind public properties, and protobuf-net reads and writes those properties
 * by the ProtoMember tag numbers. The encoded bytes therefore depend on tag numbers and data
 * formats, not on property names, so renaming a property is harmless while changing a tag breaks
 * every peer using the old layout. Several CS and SC classes share a numeric suffix, and some SC
 * classes repeat the fields of their CS partner. Each class also keeps an extension object so
 * fields with tags it does not declare survive a read and a later write.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace ClientProto {
  #region Messages
  /// <summary>
  /// Carries eighteen optional fields: fifteen uints and three strings. Because every member is
  /// non-required and has a DefaultValue, protobuf-net writes only those differing from zero or the
  /// empty string, so a sparse instance encodes to a few bytes and the reader gets zero or empty
  /// for the rest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCLookFriTeam_0x2067")]
  public class SCLookFriTeam_0x2067 : pb::IExtensible {
    /// <summary>
    /// The parameterless constructor is what protobuf-net uses to create an instance before filling
    /// it from the stream, so it must stay public and parameterless.
    /// </summary>
    public SCLookFriTeam_0x2067() {
    }

    /// <summary>
    /// TwosComplement on a uint means plain varint encoding: values up to 127 take one byte and 300
    /// takes two, so small ids and counts stay compact.
    /// </summary>
    private uint _userid;
    /// <summary>
    /// Tag 1 together with wire type 0 gives the key byte (1 &lt;&lt; 3) | 0 = 8; tags 1 to 15 all
    /// fit their key in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    /// <summary>
    /// Starts as string.Empty to match the DefaultValue(""), so an unset name is neither written
    /// nor null after reading a message that lacks it.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    private uint _pic;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pic {
      get { return _pic; }
      set { _pic = value; }
    }

    private uint _level;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }

    private uint _score;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score {
      get { return _score; }
      set { _score = value; }
    }

    private uint _fightCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fightCount {
      get { return _fightCount; }
      set { _fightCount = value; }
    }

    private uint _winCount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"winCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint winCount {
      get { return _winCount; }
      set { _winCount = value; }
    }

    private uint _rank;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rank {
      get { return _rank; }
      set { _rank = value; }
    }

    private uint _qualityScore;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"qualityScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint qualityScore {
      get { return _qualityScore; }
      set { _qualityScore = value; }
    }

    private uint _sex;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sex {
      get { return _sex; }
      set { _sex = value; }
    }

    /// <summary>
    /// Like name and teamname, this string is written as UTF-8 with a length prefix, and only when
    /// it is not empty.
    /// </summary>
    private string _signature = string.Empty;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string signature {
      get { return _signature; }
      set { _signature = value; }
    }

    private uint _vipType;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"vipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vipType {
      get { return _vipType; }
      set { _vipType = value; }
    }

    private uint _teamid;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint teamid {
      get { return _teamid; }
      set { _teamid = value; }
    }

    private string _teamname = string.Empty;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"teamname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string teamname {
      get { return _teamname; }
      set { _teamname = value; }
    }

    private uint _exp;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint exp {
      get { return _exp; }
      set { _exp = value; }
    }

    /// <summary>
    /// Tags from 16 upward need a two-byte key: (16 &lt;&lt; 3) | 0 = 128, above 127, while tag 15
    /// gives 120 and fits in one byte.
    /// </summary>
    private uint _headerNum;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"headerNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint headerNum {
      get { return _headerNum; }
      set { _headerNum = value; }
    }

    private uint _skinNum;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"skinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skinNum {
      get { return _skinNum; }
      set { _skinNum = value; }
    }

    /// <summary>
    /// Tag 18 is the highest used here; a new member needs an unused tag, and reusing a retired one
    /// would make old data decode into the wrong property.
    /// </summary>
    private uint _heroNum;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"heroNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint heroNum {
      get { return _heroNum; }
      set { _heroNum = value; }
    }
    /// <summary>
    /// Holds the data of any field whose tag this class does not declare; it stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private pb::IExtension extensionObject;

   /// <summary>
   /// Explicit IExtensible implementation that hands the field by reference to
   /// Extensible.GetExtensionObject, which creates the store on demand when createIfMissing is true
   /// and otherwise may return null.
   /// </summary>
   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 神秘密码
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSMiraculousPassword_0x2069")]
  public class CSMiraculousPassword_0x2069 : pb::IExtensible {
    /// <summary>
    /// Holds a single required string; the class has no other members besides the extension store.
    /// </summary>
    public CSMiraculousPassword_0x2069() {
    }

    /// <summary>
    /// Has no initializer, unlike the optional strings in this namespace, so gibberish is null
    /// until assigned or read from a message.
    /// </summary>
    private string _gibberish;
    /// <summary>
    /// IsRequired = true makes protobuf-net write this member on every serialization instead of
    /// skipping it when it equals a default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gibberish", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gibberish {
      get { return _gibberish; }
      set { _gibberish = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only a required uint, so even a ret of zero is written to the stream (key byte 8,
  /// value byte 0).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCMiraculousPassword_0x2069")]
  public class SCMiraculousPassword_0x2069 : pb::IExtensible {
    public SCMiraculousPassword_0x2069() {
    }

    private uint _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ret {
      get { return _ret; }
      set { _ret = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One required uint under tag 1; the same teamID layout appears in CSTeamSkillUp_0x2072.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetTeamSomeInfo_0x2071")]
  public class CSGetTeamSomeInfo_0x2071 : pb::IExtensible {
    public CSGetTeamSomeInfo_0x2071() {
    }

    private uint _teamID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint teamID {
      get { return _teamID; }
      set { _teamID = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mixes a repeated sub-message, an optional uint and a required uint; its tags are 1, 8 and 9,
  /// and the gap is legal since tags need only be unique within the message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetTeamSomeInfo_0x2071")]
  public class SCGetTeamSomeInfo_0x2071 : pb::IExtensible {
    public SCGetTeamSomeInfo_0x2071() {
    }

    /// <summary>
    /// Read-only with only a getter, so protobuf-net adds decoded skillInfo entries to this list
    /// created at construction; each entry is a length-prefixed sub-message under tag 1.
    /// </summary>
    private readonly scg::List<commonproto.skillInfo> _skill = new scg::List<commonproto.skillInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<commonproto.skillInfo> skill {
      get { return _skill; }
    }

    /// <summary>
    /// Optional with DefaultValue zero, so a token of 0 is not written and an absent token reads
    /// back as 0.
    /// </summary>
    private uint _token;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint token {
      get { return _token; }
      set { _token = value; }
    }

    /// <summary>
    /// Required, so level is written even when it is 0, unlike token just above.
    /// </summary>
    private uint _level;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All three members are required, so every serialization writes teamID, skillid and leavel,
  /// including zeros.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTeamSkillUp_0x2072")]
  public class CSTeamSkillUp_0x2072 : pb::IExtensible {
    public CSTeamSkillUp_0x2072() {
    }

    private uint _teamID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint teamID {
      get { return _teamID; }
      set { _teamID = value; }
    }

    private uint _skillid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint skillid {
      get { return _skillid; }
      set { _skillid = value; }
    }

    private uint _leavel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"leavel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint leavel {
      get { return _leavel; }
      set { _leavel = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Repeats the teamID, skillid and leavel tags of CSTeamSkillUp_0x2072 but makes them optional,
  /// so here zero values are left out of the stream.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTeamSkillUp_0x2072")]
  public class SCTeamSkillUp_0x2072 : pb::IExtensible {
    public SCTeamSkillUp_0x2072() {
    }

    private uint _teamID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint teamID {
      get { return _teamID; }
      set { _teamID = value; }
    }

    private uint _skillid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skillid {
      get { return _skillid; }
      set { _skillid = value; }
    }

    private uint _leavel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leavel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint leavel {
      get { return _leavel; }
      set { _leavel = value; }
    }

    /// <summary>
    /// ret and cost under tags 4 and 5 are optional too; a message whose five fields are all zero
    /// encodes to no bytes at all, apart from any extension data.
    /// </summary>
    private uint _ret;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ret {
      get { return _ret; }
      set { _ret = value; }
    }

    private uint _cost;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cost {
      get { return _cost; }
      set { _cost = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two optional uints, userid and num; with both at zero the encoded message is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTellGetDaiBi_0x2073")]
  public class SCTellGetDaiBi_0x2073 : pb::IExtensible {
    public SCTellGetDaiBi_0x2073() {
    }

    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    private uint _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint num {
      get { return _num; }
      set { _num = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so an instance encodes to zero bytes unless it carries extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetFangChenMi_0x2074")]
  public class CSGetFangChenMi_0x2074 : pb::IExtensible {
    public CSGetFangChenMi_0x2074() {
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The single member opan is required, so it appears in every encoded message even when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetFangChenMi_0x2074")]
  public class SCGetFangChenMi_0x2074 : pb::IExtensible {
    public SCGetFangChenMi_0x2074() {
    }

    private uint _opan;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"opan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint opan {
      get { return _opan; }
      set { _opan = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// equipID and getTime under tags 1 and 2 are required and always written; luckyID and lickyNum
  /// are optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSStrengthenEquip_0x2076")]
  public class CSStrengthenEquip_0x2076 : pb::IExtensible {
    public CSStrengthenEquip_0x2076() {
    }

    private uint _equipID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint equipID {
      get { return _equipID; }
      set { _equipID = value; }
    }

    private uint _getTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"getTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint getTime {
      get { return _getTime; }
      set { _getTime = value; }
    }

    /// <summary>
    /// Optional with DefaultValue zero: leaving luckyID and lickyNum at 0 omits them from the
    /// stream, and a reader sees 0 for both.
    /// </summary>
    private uint _luckyID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"luckyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint luckyID {
      get { return _luckyID; }
      set { _luckyID = value; }
    }

    private uint _lickyNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lickyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint lickyNum {
      get { return _lickyNum; }
      set { _lickyNum = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Combines a required bool, a repeated sub-message list and one optional sub-message reference.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCStrengthenEquip_0x2076")]
  public class SCStrengthenEquip_0x2076 : pb::IExtensible {
    public SCStrengthenEquip_0x2076() {
    }

    /// <summary>
    /// DataFormat.Default on a bool writes a varint of 0 or 1; being required, false is still
    /// written.
    /// </summary>
    private bool _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool ret {
      get { return _ret; }
      set { _ret = value; }
    }

    /// <summary>
    /// Repeated field with no setter, filled in place by protobuf-net; an empty list writes nothing
    /// under tag 2.
    /// </summary>
    private readonly scg::List<commonproto.ItemInfo> _costItems = new scg::List<commonproto.ItemInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"costItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<commonproto.ItemInfo> costItems {
      get { return _costItems; }
    }

  /// <summary>
  /// A reference-type member with DefaultValue(null): when equip is null nothing is written under
  /// tag 3, and a reader that finds no tag 3 leaves it null, so callers must check before use.
  /// </summary>
  private commonproto.PveEquip _equip;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public commonproto.PveEquip equip
  {
    get { return _equip; }
    set { _equip = value; }
  }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a required state value with a repeated list of PveEquipKey entries under tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSSetPveEquipState_0x2078")]
  public class CSSetPveEquipState_0x2078 : pb::IExtensible {
    public CSSetPveEquipState_0x2078() {
    }

    private uint _state;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint state {
      get { return _state; }
      set { _state = value; }
    }

    /// <summary>
    /// Each PveEquipKey is written as its own length-prefixed entry under tag 2; an empty list adds
    /// no bytes.
    /// </summary>
    private readonly scg::List<commonproto.PveEquipKey> _equips = new scg::List<commonproto.PveEquipKey>();
    [global::ProtoBuf.ProtoMember(2, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<commonproto.PveEquipKey> equips {
      get { return _equips; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares the same tags, types and required flags as CSSetPveEquipState_0x2078, so the same
  /// bytes decode into either class.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCSetPveEquipState_0x2078")]
  public class SCSetPveEquipState_0x2078 : pb::IExtensible {
    public SCSetPveEquipState_0x2078() {
    }

    private uint _state;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint state {
      get { return _state; }
      set { _state = value; }
    }

    private readonly scg::List<commonproto.PveEquipKey> _equips = new scg::List<commonproto.PveEquipKey>();
    [global::ProtoBuf.ProtoMember(2, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<commonproto.PveEquipKey> equips {
      get { return _equips; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single required uint, so SkinID is written even when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSSelectVisionWardSkin_0x2075")]
  public class CSSelectVisionWardSkin_0x2075 : pb::IExtensible {
    public CSSelectVisionWardSkin_0x2075() {
    }

    private uint _SkinID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SkinID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint SkinID {
      get { return _SkinID; }
      set { _SkinID = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only a repeated uint field and no scalar members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCDelSwapAction_0x2077")]
  public class SCDelSwapAction_0x2077 : pb::IExtensible {
    public SCDelSwapAction_0x2077() {
    }

    /// <summary>
    /// No packed option is set, so each id is written as its own key byte 8 plus varint; three ids
    /// take at least six bytes.
    /// </summary>
    private readonly scg::List<uint> _SwapID = new scg::List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"SwapID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public scg::List<uint> SwapID {
      get { return _SwapID; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A required string and a required uint; both are written on every serialization.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSInputrecruitment_0x2079")]
  public class CSInputrecruitment_0x2079 : pb::IExtensible {
    public CSInputrecruitment_0x2079() {
    }

    /// <summary>
    /// No initializer, so password is null until assigned or read from a message.
    /// </summary>
    private string _password;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password {
      get { return _password; }
      set { _password = value; }
    }

    private uint _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single required uint, always written, including a value of 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCInputrecruitment_0x2079")]
  public class SCInputrecruitment_0x2079 : pb::IExtensible {
    public SCInputrecruitment_0x2079() {
    }

    private uint _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ret {
      get { return _ret; }
      set { _ret = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One required uint under tag 1, the same layout as CSGetTeamSomeInfo_0x2071 but a different
  /// property name, so the bytes cannot tell the two apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetrecruitmentInfo_0x2080")]
  public class CSGetrecruitmentInfo_0x2080 : pb::IExtensible {
    public CSGetrecruitmentInfo_0x2080() {
    }

    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four required scalars around one repeated sub-message field; count and players are separate
  /// members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetrecruitmentInfo_0x2080")]
  public class SCGetrecruitmentInfo_0x2080 : pb::IExtensible {
    public SCGetrecruitmentInfo_0x2080() {
    }

    /// <summary>
    /// Nothing in this class keeps count equal to players.Count; the two are stored and written
    /// independently.
    /// </summary>
    private uint _count;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint count {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// Read-only list filled in place during deserialization; each RecruitmentFri is a
    /// length-prefixed sub-message under tag 2.
    /// </summary>
    private readonly scg::List<commonproto.RecruitmentFri> _players = new scg::List<commonproto.RecruitmentFri>();
    [global::ProtoBuf.ProtoMember(2, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<commonproto.RecruitmentFri> players {
      get { return _players; }
    }

    private uint _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Required, so diamond is written even when 0.
    /// </summary>
    private uint _diamond;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint diamond {
      get { return _diamond; }
      set { _diamond = value; }
    }

    /// <summary>
    /// Required string with no initializer, null until assigned or read.
    /// </summary>
    private string _password;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password {
      get { return _password; }
      set { _password = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields; an instance encodes to zero bytes apart from any extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetPowerNum_0x2081")]
  public class CSGetPowerNum_0x2081 : pb::IExtensible {
    public CSGetPowerNum_0x2081() {
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Six required uints under tags 1 to 6, each always written, so even an all-zero message takes
  /// twelve bytes: one key byte and one value byte per field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetPowerNum_0x2081")]
  public class SCGetPowerNum_0x2081 : pb::IExtensible {
    public SCGetPowerNum_0x2081() {
    }

    /// <summary>
    /// FightPower1 to FightPower6 differ only in tag number; their order on the wire follows the
    /// tags, not the property names.
    /// </summary>
    private uint _FightPower1;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FightPower1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FightPower1 {
      get { return _FightPower1; }
      set { _FightPower1 = value; }
    }

    private uint _FightPower2;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FightPower2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FightPower2 {
      get { return _FightPower2; }
      set { _FightPower2 = value; }
    }

    private uint _FightPower3;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"FightPower3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FightPower3 {
      get { return _FightPower3; }
      set { _FightPower3 = value; }
    }

    private uint _FightPower4;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"FightPower4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FightPower4 {
      get { return _FightPower4; }
      set { _FightPower4 = value; }
    }

    private uint _FightPower5;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"FightPower5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FightPower5 {
      get { return _FightPower5; }
      set { _FightPower5 = value; }
    }

    private uint _FightPower6;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"FightPower6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint FightPower6 {
      get { return _FightPower6; }
      set { _FightPower6 = value; }
    }
    private pb::IExtension extensionObject;

   pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
   { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
}

#pragma warning restore 1591, 0612, 3021
#endregion
