/*
 * Defines the protobuf-net data contracts for race results. RaceResultPlayerInfo holds one
 * player's figures for a race. RWSaveRaceResult and SCGetRaceResultByRaceID_0x103A each wrap a
 * list of those entries together with the race's time, room and map fields, and
 * SCGetRaceResult_0x1010 wraps a list of RWSaveRaceResult records. CSGetRaceResult_0x1010 and
 * CSGetRaceResultByRaceID_0x103A carry only two numeric values each. Data nests outward: player
 * entries sit inside a record's list, records sit inside the 0x1010 list, and protobuf-net writes
 * each nested item as a length-prefixed submessage. The classes hold no logic and share no state,
 * and compatibility with peers rests on the ProtoMember tag numbers and formats, not on property
 * names or source order.
 */
namespace commonproto {
  /// <summary>
  /// The Name given to ProtoContract is the message name protobuf-net reports for this contract;
  /// the serialized bytes carry only tag numbers and values, so neither this name nor the class
  /// name appears on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RaceResultPlayerInfo")]
  public class RaceResultPlayerInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net uses this parameterless constructor to create an instance before reading into
    /// it. Members absent from the input keep their initial state: numbers stay 0, name stays null
    /// and clohtes stays an empty list.
    /// </summary>
    public RaceResultPlayerInfo() {}

    /// <summary>
    /// Field 1 is required, so protobuf-net writes it even when it is zero. A userID of 0 still
    /// costs two bytes on the wire: key 0x08 (tag 1, varint) followed by value 0x00.
    /// </summary>
    private uint _userID;
    /// <summary>
    /// TwosComplement on a uint means a plain base-128 varint with 7 bits per byte. Values up to
    /// 127 take one byte, 300 becomes 0xAC 0x02, and the largest uint takes five bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userID {
      get { return _userID; }
      set { _userID = value; }
    }

    /// <summary>
    /// This has no initializer, so it is null until assigned. It is written as length-delimited
    /// UTF-8: "abc" becomes key 0x12 (tag 2, wire type 2), length 0x03, then the three character
    /// bytes.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Fields 3 to 17 follow the same pattern as userID. Each is a required unsigned varint that is
    /// written even when its value is 0.
    /// </summary>
    private uint _pos;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pos {
      get { return _pos; }
      set { _pos = value; }
    }

    private uint _heroID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"heroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint heroID {
      get { return _heroID; }
      set { _heroID = value; }
    }

    private uint _killNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint killNum {
      get { return _killNum; }
      set { _killNum = value; }
    }

    private uint _dieNum;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"dieNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint dieNum {
      get { return _dieNum; }
      set { _dieNum = value; }
    }

    private uint _assistsAtk;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"assistsAtk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint assistsAtk {
      get { return _assistsAtk; }
      set { _assistsAtk = value; }
    }

    private uint _maxCombo;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"maxCombo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxCombo {
      get { return _maxCombo; }
      set { _maxCombo = value; }
    }

    private uint _maxManyKill;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"maxManyKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxManyKill {
      get { return _maxManyKill; }
      set { _maxManyKill = value; }
    }

    private uint _totalDamage;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"totalDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint totalDamage {
      get { return _totalDamage; }
      set { _totalDamage = value; }
    }

    private uint _heroDamage;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"heroDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint heroDamage {
      get { return _heroDamage; }
      set { _heroDamage = value; }
    }

    private uint _selfDamage;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"selfDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint selfDamage {
      get { return _selfDamage; }
      set { _selfDamage = value; }
    }

    private uint _killSoldiersNum;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"killSoldiersNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint killSoldiersNum {
      get { return _killSoldiersNum; }
      set { _killSoldiersNum = value; }
    }

    private uint _destroyArchNum;
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"destroyArchNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint destroyArchNum {
      get { return _destroyArchNum; }
      set { _destroyArchNum = value; }
    }

    private uint _killMonsterNum;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"killMonsterNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint killMonsterNum {
      get { return _killMonsterNum; }
      set { _killMonsterNum = value; }
    }

    /// <summary>
    /// From tag 16 onward each field key needs two bytes instead of one. For example, tag 16 as a
    /// varint gives key (16 &lt;&lt; 3) = 128, which is encoded as 0x80 0x01.
    /// </summary>
    private uint _score;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint score {
      get { return _score; }
      set { _score = value; }
    }

    private uint _result;
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint result {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// The list is readonly and created up front, so it is never null and has no setter; callers
    /// fill it with Add or Clear. It is not packed, so each element carries its own key: [5, 7] is
    /// written as 0x90 0x01 0x05 0x90 0x01 0x07. An empty list writes nothing, and reading into an
    /// instance that already holds items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _clohtes = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(18, Name=@"clohtes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> clohtes {
      get { return _clohtes; }
    }

    /// <summary>
    /// A required field can follow the repeated one. Whether a field is required is set per member
    /// and does not depend on tag order.
    /// </summary>
    private uint _keepKill;
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"keepKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint keepKill {
      get { return _keepKill; }
      set { _keepKill = value; }
    }

    private uint _treatment;
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"treatment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint treatment {
      get { return _treatment; }
      set { _treatment = value; }
    }

    /// <summary>
    /// Starting here, most members are optional. Setting IsRequired = false together with
    /// DefaultValue(0) lets protobuf-net skip the field whenever it equals 0, so zero costs no
    /// bytes, and a reader that finds no field keeps the initializer's 0. As a result, a receiver
    /// cannot tell an explicit 0 apart from a field that was never sent.
    /// </summary>
    private uint _rankScore = default(uint);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"rankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint rankScore {
      get { return _rankScore; }
      set { _rankScore = value; }
    }

    /// <summary>
    /// The DefaultValue attribute and the field initializer must agree. If the initializer were
    /// changed to 5 while the attribute still said 0, a value of 0 would be skipped on write and
    /// then read back as 5.
    /// </summary>
    private uint _evaluate = default(uint);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"evaluate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint evaluate {
      get { return _evaluate; }
      set { _evaluate = value; }
    }

    /// <summary>
    /// Unlike the optional members around it, heroLV is required, so it is always written, even
    /// when it is 0.
    /// </summary>
    private uint _heroLV;
    [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"heroLV", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint heroLV {
      get { return _heroLV; }
      set { _heroLV = value; }
    }

    private uint _totalScoreBeforeRace = default(uint);
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"totalScoreBeforeRace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint totalScoreBeforeRace {
      get { return _totalScoreBeforeRace; }
      set { _totalScoreBeforeRace = value; }
    }

    private uint _inTop100Flag = default(uint);
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"inTop100Flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint inTop100Flag {
      get { return _inTop100Flag; }
      set { _inTop100Flag = value; }
    }

    private uint _Bdragon = default(uint);
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"Bdragon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Bdragon {
      get { return _Bdragon; }
      set { _Bdragon = value; }
    }

    private uint _Sdragon = default(uint);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"Sdragon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint Sdragon {
      get { return _Sdragon; }
      set { _Sdragon = value; }
    }

    /// <summary>
    /// For a signed int, TwosComplement sign-extends negative values to 64 bits before varint
    /// encoding. Every negative number therefore takes ten bytes, and -1 becomes nine 0xFF bytes
    /// followed by 0x01. Switching to ZigZag would change these bytes for every peer reading this
    /// field.
    /// </summary>
    private int _iMVPValue = default(int);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"iMVPValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iMVPValue {
      get { return _iMVPValue; }
      set { _iMVPValue = value; }
    }

    private int _TotalBuildingDamage = default(int);
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"TotalBuildingDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TotalBuildingDamage {
      get { return _TotalBuildingDamage; }
      set { _TotalBuildingDamage = value; }
    }

    private int _RaceUseSkin = default(int);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"RaceUseSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RaceUseSkin {
      get { return _RaceUseSkin; }
      set { _RaceUseSkin = value; }
    }

    private int _CombatTeamID = default(int);
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"CombatTeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CombatTeamID {
      get { return _CombatTeamID; }
      set { _CombatTeamID = value; }
    }

    /// <summary>
    /// A non-negative int and a uint with the same value encode to identical bytes. The difference
    /// between them only shows for negative ints or for uint values of 2^31 and above.
    /// </summary>
    private int _AllExp = default(int);
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"AllExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AllExp {
      get { return _AllExp; }
      set { _AllExp = value; }
    }

    private int _AllGold = default(int);
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"AllGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AllGold {
      get { return _AllGold; }
      set { _AllGold = value; }
    }

    /// <summary>
    /// Tags 34 to 47 are optional uints that follow the rule at tag 21: each is omitted when it is
    /// 0 and reads back as 0 when absent.
    /// </summary>
    private uint _NewBaseGold = default(uint);
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"NewBaseGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint NewBaseGold {
      get { return _NewBaseGold; }
      set { _NewBaseGold = value; }
    }

    private uint _FirstWinGold = default(uint);
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"FirstWinGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint FirstWinGold {
      get { return _FirstWinGold; }
      set { _FirstWinGold = value; }
    }

    private uint _PVPWinGold = default(uint);
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"PVPWinGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PVPWinGold {
      get { return _PVPWinGold; }
      set { _PVPWinGold = value; }
    }

    private uint _NewDoubleGold = default(uint);
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"NewDoubleGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint NewDoubleGold {
      get { return _NewDoubleGold; }
      set { _NewDoubleGold = value; }
    }

    private uint _VIPGold = default(uint);
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"VIPGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint VIPGold {
      get { return _VIPGold; }
      set { _VIPGold = value; }
    }

    private uint _ZhanDuiGold = default(uint);
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"ZhanDuiGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ZhanDuiGold {
      get { return _ZhanDuiGold; }
      set { _ZhanDuiGold = value; }
    }

    private uint _ActiveGold = default(uint);
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"ActiveGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ActiveGold {
      get { return _ActiveGold; }
      set { _ActiveGold = value; }
    }

    private uint _BaseExp = default(uint);
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"BaseExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BaseExp {
      get { return _BaseExp; }
      set { _BaseExp = value; }
    }

    private uint _FirstWinExp = default(uint);
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"FirstWinExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint FirstWinExp {
      get { return _FirstWinExp; }
      set { _FirstWinExp = value; }
    }

    private uint _PVPWinExp = default(uint);
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"PVPWinExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint PVPWinExp {
      get { return _PVPWinExp; }
      set { _PVPWinExp = value; }
    }

    private uint _DoubleExp = default(uint);
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"DoubleExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint DoubleExp {
      get { return _DoubleExp; }
      set { _DoubleExp = value; }
    }

    private uint _VIPExp = default(uint);
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"VIPExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint VIPExp {
      get { return _VIPExp; }
      set { _VIPExp = value; }
    }

    private uint _ZhanDuiExp = default(uint);
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"ZhanDuiExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ZhanDuiExp {
      get { return _ZhanDuiExp; }
      set { _ZhanDuiExp = value; }
    }

    private uint _ActiveExp = default(uint);
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"ActiveExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ActiveExp {
      get { return _ActiveExp; }
      set { _ActiveExp = value; }
    }

    /// <summary>
    /// This optional signed field uses the ten-byte encoding described at iMVPValue whenever its
    /// value is negative.
    /// </summary>
    private int _gold = default(int);
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold {
      get { return _gold; }
      set { _gold = value; }
    }

    private int _Zhiliao = default(int);
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"Zhiliao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Zhiliao {
      get { return _Zhiliao; }
      set { _Zhiliao = value; }
    }

    private uint _meritoriousValues = default(uint);
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"meritoriousValues", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint meritoriousValues {
      get { return _meritoriousValues; }
      set { _meritoriousValues = value; }
    }

    private uint _addProficiency = default(uint);
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"addProficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint addProficiency {
      get { return _addProficiency; }
      set { _addProficiency = value; }
    }

    private uint _teamid = default(uint);
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint teamid {
      get { return _teamid; }
      set { _teamid = value; }
    }

    /// <summary>
    /// Like the other signed optional members, a negative hideScore is always written in ten bytes,
    /// while 0 is not written at all.
    /// </summary>
    private int _hideScore = default(int);
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"hideScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hideScore {
      get { return _hideScore; }
      set { _hideScore = value; }
    }

    private uint _skinExp = default(uint);
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"skinExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint skinExp {
      get { return _skinExp; }
      set { _skinExp = value; }
    }

    private uint _BaseProficiency = default(uint);
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"BaseProficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BaseProficiency {
      get { return _BaseProficiency; }
      set { _BaseProficiency = value; }
    }

    private uint _DoubleProficiency = default(uint);
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"DoubleProficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint DoubleProficiency {
      get { return _DoubleProficiency; }
      set { _DoubleProficiency = value; }
    }

    private uint _ActiveProficiency = default(uint);
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"ActiveProficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ActiveProficiency {
      get { return _ActiveProficiency; }
      set { _ActiveProficiency = value; }
    }

    /// <summary>
    /// Tag 58 is the highest tag used in this message, and tags 1 to 58 are all taken. A new member
    /// needs tag 59 or above so that existing peers do not misread it.
    /// </summary>
    private uint _SkinProficiency = default(uint);
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"SkinProficiency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SkinProficiency {
      get { return _SkinProficiency; }
      set { _SkinProficiency = value; }
    }
    /// <summary>
    /// Holds data for tags this class does not declare. It stays null until protobuf-net asks for
    /// storage with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit interface implementation is reachable only through an IExtensible reference.
    /// protobuf-net calls it while reading to keep unrecognised fields, and while writing to emit
    /// them again, so a message read and re-sent keeps fields this class does not declare. With
    /// createIfMissing false it returns whatever is stored, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one race record: a list of per-player entries plus race-level fields. The same message
  /// type nests inside SCGetRaceResult_0x1010.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RWSaveRaceResult")]
  public class RWSaveRaceResult : global::ProtoBuf.IExtensible {
    public RWSaveRaceResult() {}

    /// <summary>
    /// Each entry is written under tag 1 as its own length-prefixed RaceResultPlayerInfo
    /// submessage, in list order. An empty list adds no bytes, and the getter always returns the
    /// same list instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<commonproto.RaceResultPlayerInfo> _playersInfo = new global::System.Collections.Generic.List<commonproto.RaceResultPlayerInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"playersInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<commonproto.RaceResultPlayerInfo> playersInfo {
      get { return _playersInfo; }
    }

    /// <summary>
    /// keepTime and startTime are required, so both are always written; the code sets no unit for
    /// either value.
    /// </summary>
    private uint _keepTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"keepTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint keepTime {
      get { return _keepTime; }
      set { _keepTime = value; }
    }

    private uint _startTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }

    /// <summary>
    /// roomID is optional with a default of 0, so a record with roomID 0 carries no tag 4 at all.
    /// </summary>
    private uint _roomID = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roomID {
      get { return _roomID; }
      set { _roomID = value; }
    }

    /// <summary>
    /// mapID is required even though it follows an optional field; it is written on every record,
    /// including when its value is 0.
    /// </summary>
    private uint _mapID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"mapID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mapID {
      get { return _mapID; }
      set { _mapID = value; }
    }

    /// <summary>
    /// This is a 64-bit varint, so values above the uint range still fit. For example, 2^32 needs
    /// 33 bits and therefore five value bytes, and the largest ulong needs ten.
    /// </summary>
    private ulong _raceID = default(ulong);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"raceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong raceID {
      get { return _raceID; }
      set { _raceID = value; }
    }

    /// <summary>
    /// win is written only when it is non-zero; a reader gets 0 both for an explicit 0 and for a
    /// record where the field is missing.
    /// </summary>
    private uint _win = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint win {
      get { return _win; }
      set { _win = value; }
    }

    /// <summary>
    /// useridStat and secretAreaLayer follow the same optional-zero rule as win.
    /// </summary>
    private uint _useridStat = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"useridStat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint useridStat {
      get { return _useridStat; }
      set { _useridStat = value; }
    }

    private uint _secretAreaLayer = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"secretAreaLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint secretAreaLayer {
      get { return _secretAreaLayer; }
      set { _secretAreaLayer = value; }
    }
    /// <summary>
    /// This is per-instance storage for unknown tags, handled the same way as in
    /// RaceResultPlayerInfo.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both members are required. Even with both values at zero the message is four bytes: 0x08 0x00
  /// 0x10 0x00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetRaceResult_0x1010")]
  public class CSGetRaceResult_0x1010 : global::ProtoBuf.IExtensible {
    public CSGetRaceResult_0x1010() {}
    
    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    /// <summary>
    /// num is another required unsigned varint under tag 2; the code places no range limit on it.
    /// </summary>
    private uint _num;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint num {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Nesting here goes two levels deep: each RWSaveRaceResult in raceInfo carries its own list of
  /// RaceResultPlayerInfo entries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetRaceResult_0x1010")]
  public class SCGetRaceResult_0x1010 : global::ProtoBuf.IExtensible {
    public SCGetRaceResult_0x1010() {}

    /// <summary>
    /// The list is readonly and never null. Each record is written under tag 1 as a length-prefixed
    /// submessage, so an empty list adds nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<commonproto.RWSaveRaceResult> _raceInfo = new global::System.Collections.Generic.List<commonproto.RWSaveRaceResult>();
    [global::ProtoBuf.ProtoMember(1, Name=@"raceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<commonproto.RWSaveRaceResult> raceInfo {
      get { return _raceInfo; }
    }
  
    /// <summary>
    /// userid is required and always written, even when raceInfo is empty.
    /// </summary>
    private uint _userid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    /// <summary>
    /// credits is optional and omitted when it is 0.
    /// </summary>
    private uint _credits = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"credits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint credits {
      get { return _credits; }
      set { _credits = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both members are required uints, so raceID and time are always written, even when they are 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetRaceResultByRaceID_0x103A")]
  public class CSGetRaceResultByRaceID_0x103A : global::ProtoBuf.IExtensible {
    public CSGetRaceResultByRaceID_0x103A() {}
    
    private uint _raceID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"raceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint raceID {
      get { return _raceID; }
      set { _raceID = value; }
    }

    private uint _time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint time {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tags 1 to 5 match RWSaveRaceResult in number, type and required flag, so those fields are
  /// encoded the same way in both messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGetRaceResultByRaceID_0x103A")]
  public class SCGetRaceResultByRaceID_0x103A : global::ProtoBuf.IExtensible {
    public SCGetRaceResultByRaceID_0x103A() {}

    /// <summary>
    /// The list is readonly and never null; each player entry is a length-prefixed submessage under
    /// tag 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<commonproto.RaceResultPlayerInfo> _playersInfo = new global::System.Collections.Generic.List<commonproto.RaceResultPlayerInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"playersInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<commonproto.RaceResultPlayerInfo> playersInfo {
      get { return _playersInfo; }
    }

    private uint _keepTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"keepTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint keepTime {
      get { return _keepTime; }
      set { _keepTime = value; }
    }

    private uint _startTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }

    private uint _roomID = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint roomID {
      get { return _roomID; }
      set { _roomID = value; }
    }

    private uint _mapID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"mapID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mapID {
      get { return _mapID; }
      set { _mapID = value; }
    }
  
    /// <summary>
    /// Here raceID is a required uint, while RWSaveRaceResult uses an optional ulong under the same
    /// tag. Assigning that ulong here needs an explicit cast, which in an unchecked context keeps
    /// only the low 32 bits, so 4294967297 becomes 1.
    /// </summary>
    private uint _raceID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"raceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint raceID {
      get { return _raceID; }
      set { _raceID = value; }
    }
    /// <summary>
    /// This is per-instance storage for unknown tags, handled the same way as in the other messages
    /// in this namespace.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
