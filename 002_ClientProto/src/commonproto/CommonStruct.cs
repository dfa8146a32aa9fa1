/*
 * Defines message contracts that protobuf-net reads and writes by field number. Each class pairs
 * private backing fields with public properties, and each ProtoMember tag fixes that field's place
 * on the wire. Renaming a property does not change the bytes, but changing a tag, IsRequired or
 * DataFormat does, and then the other side can no longer read it. Some classes nest:
 * SCGetFightPowerRankPlayerInfo_0x2085 holds FightPowerRankPlayerInfo entries, which hold
 * FightPowerRankPveEquipInfo entries, and SCGetPlaySomeInfo_0x2070 holds PlaySomeInfo entries.
 * Every class implements IExtensible, so fields with tags it does not declare are kept when a
 * message is read and written back out. No class holds logic beyond its own fields.
 */
using System;
using ProtoBuf;

namespace commonproto
{
	/// <summary>
	/// The only field is a repeated message at tag 1 with wire type 2. Each PlaySomeInfo is written
	/// as key byte 0x0A, then its length, then its nested bytes. An empty list writes nothing at
	/// all.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCGetPlaySomeInfo_0x2070")]
	public class SCGetPlaySomeInfo_0x2070 : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly with a getter only, so protobuf-net fills it by adding items to this instance's
		/// list. Reading into an object that already has entries appends to them instead of
		/// replacing them. A fresh instance decodes to an empty list, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::commonproto.PlaySomeInfo> _players = new global::System.Collections.Generic.List<global::commonproto.PlaySomeInfo>();
		/// <summary>
		/// DataFormat.Default on a message-typed list writes each element length-prefixed rather
		/// than as a start/end group.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="players", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::commonproto.PlaySomeInfo> players
		{
			get { return _players; }
		}

		/// <summary>
		/// Lazily created store for fields whose tags this class does not know. It stays null until
		/// the serializer meets such a field or a caller asks with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reached only through an IExtensible
		/// reference. Extensible.GetExtensionObject creates the store through the ref argument when
		/// asked to and otherwise returns the one already held.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Both fields are optional with a default of 0. A zero value is left off the wire, and an
	/// absent field reads back as 0, so after decoding the two cases cannot be told apart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="skillInfo")]
	public class skillInfo : global::ProtoBuf.IExtensible
	{
		private uint _skillid;
		/// <summary>
		/// TwosComplement on a uint writes a plain varint. Values below 128 take one byte, 300
		/// takes two (0xAC 0x02), and uint.MaxValue takes five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skillid
		{
			get { return _skillid; }
			set { _skillid = value; }
		}
		private uint _skilllevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="skilllevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skilllevel
		{
			get { return _skilllevel; }
			set { _skilllevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The first four fields (tags 1 to 4) are required and always written, even when 0. The rest
	/// are optional and are dropped from the wire when they equal 0, or 0.0f for the float fields.
	/// Tags run 1 to 30 without gaps. Tags 16 and above need a two-byte field key instead of one,
	/// so those fields cost a byte more each.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PveEquip")]
	public class PveEquip : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A public parameterless constructor lets the serializer create the instance before it
		/// fills fields from the stream.
		/// </summary>
		public PveEquip() {}
		
		private uint _equipID;
		/// <summary>
		/// Required, so it is written on every serialize: equipID = 0 still costs two bytes, key
		/// 0x08 and value 0x00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="equipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint equipID
		{
			get { return _equipID; }
			set { _equipID = value; }
		}
		private uint _getTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="getTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint getTime
		{
			get { return _getTime; }
			set { _getTime = value; }
		}
		private uint _strengthenLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="strengthenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint strengthenLevel
		{
			get { return _strengthenLevel; }
			set { _strengthenLevel = value; }
		}
		private uint _state;
		/// <summary>
		/// The last required field. Every field after it follows the optional, omitted-when-0 rule.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint state
		{
			get { return _state; }
			set { _state = value; }
		}
		private uint _pos1;
		/// <summary>
		/// pos1 to pos6 (tags 5 to 10) are separate optional slots. On the wire, setting one to 0
		/// is the same as never setting it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="pos1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos1
		{
			get { return _pos1; }
			set { _pos1 = value; }
		}
		private uint _pos2;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="pos2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos2
		{
			get { return _pos2; }
			set { _pos2 = value; }
		}
		private uint _pos3;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="pos3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos3
		{
			get { return _pos3; }
			set { _pos3 = value; }
		}
		private uint _pos4;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="pos4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos4
		{
			get { return _pos4; }
			set { _pos4 = value; }
		}
		private uint _pos5;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="pos5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos5
		{
			get { return _pos5; }
			set { _pos5 = value; }
		}
		private uint _pos6;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="pos6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pos6
		{
			get { return _pos6; }
			set { _pos6 = value; }
		}
		private uint _type;
		/// <summary>
		/// A single varint at tag 11. The key is (11 &lt;&lt; 3) | 0 = 88 (0x58), one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private uint _attr1ID;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="attr1ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attr1ID
		{
			get { return _attr1ID; }
			set { _attr1ID = value; }
		}
		private float _attr1Value;
		/// <summary>
		/// FixedSize makes this a 32-bit little-endian float with wire type 5, so it always takes 4
		/// bytes plus its key. For tag 13 the key is (13 &lt;&lt; 3) | 5 = 109 (0x6D), one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="attr1Value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float attr1Value
		{
			get { return _attr1Value; }
			set { _attr1Value = value; }
		}
		private uint _attr1Value100;
		/// <summary>
		/// Written as a separate varint next to attr1Value. Nothing in this class derives one value
		/// from the other, so a caller must set each one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="attr1Value100", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attr1Value100
		{
			get { return _attr1Value100; }
			set { _attr1Value100 = value; }
		}
		private uint _attr2ID;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="attr2ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attr2ID
		{
			get { return _attr2ID; }
			set { _attr2ID = value; }
		}
		private float _attr2Value;
		/// <summary>
		/// Tag 16 is the first whose key no longer fits in one byte: (16 &lt;&lt; 3) | 5 = 133,
		/// which as a varint becomes 0x85 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="attr2Value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float attr2Value
		{
			get { return _attr2Value; }
			set { _attr2Value = value; }
		}
		private uint _attr2Value100;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="attr2Value100", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attr2Value100
		{
			get { return _attr2Value100; }
			set { _attr2Value100 = value; }
		}
		private uint _attr3ID;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="attr3ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attr3ID
		{
			get { return _attr3ID; }
			set { _attr3ID = value; }
		}
		private float _attr3Value;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="attr3Value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float attr3Value
		{
			get { return _attr3Value; }
			set { _attr3Value = value; }
		}
		private uint _attr3Value100;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="attr3Value100", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attr3Value100
		{
			get { return _attr3Value100; }
			set { _attr3Value100 = value; }
		}
		private uint _attr4ID;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="attr4ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attr4ID
		{
			get { return _attr4ID; }
			set { _attr4ID = value; }
		}
		private float _attr4Value;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="attr4Value", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float attr4Value
		{
			get { return _attr4Value; }
			set { _attr4Value = value; }
		}
		private uint _attr4Value100;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name="attr4Value100", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint attr4Value100
		{
			get { return _attr4Value100; }
			set { _attr4Value100 = value; }
		}
		private uint _diamond1;
		/// <summary>
		/// diamond1 to diamond6 take tags 24 to 29. As optional zero-default uints, each is written
		/// only when non-zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name="diamond1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint diamond1
		{
			get { return _diamond1; }
			set { _diamond1 = value; }
		}
		private uint _diamond2;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name="diamond2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint diamond2
		{
			get { return _diamond2; }
			set { _diamond2 = value; }
		}
		private uint _diamond3;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name="diamond3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint diamond3
		{
			get { return _diamond3; }
			set { _diamond3 = value; }
		}
		private uint _diamond4;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name="diamond4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint diamond4
		{
			get { return _diamond4; }
			set { _diamond4 = value; }
		}
		private uint _diamond5;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name="diamond5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint diamond5
		{
			get { return _diamond5; }
			set { _diamond5 = value; }
		}
		private uint _diamond6;
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name="diamond6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint diamond6
		{
			get { return _diamond6; }
			set { _diamond6 = value; }
		}
		private uint _endTime;
		/// <summary>
		/// The highest tag in the class. Its key is (30 &lt;&lt; 3) | 0 = 240, encoded as 0xF0
		/// 0x01, and a value of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name="endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
  
	/// <summary>
	/// All three fields are required, so every instance writes all of them, zeros included. equipID
	/// and getTime use tags 1 and 2 with the same wire type as in PveEquip. Their varint bytes
	/// therefore decode alike in either class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="PveEquipKey")]
	public class PveEquipKey : global::ProtoBuf.IExtensible
	{
		public PveEquipKey() {}
		
		private uint _equipID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="equipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint equipID
		{
			get { return _equipID; }
			set { _equipID = value; }
		}
		private uint _getTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="getTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint getTime
		{
			get { return _getTime; }
			set { _getTime = value; }
		}
		/// <summary>
		/// Required, unlike the optional pos1 to pos6 in PveEquip, so a pos of 0 is still sent
		/// explicitly.
		/// </summary>
		private uint _pos;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Three required varint fields that are always written. When every value is below 128, the
	/// whole message is six bytes: keys 0x08, 0x10 and 0x18, each followed by one value byte.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="RecruitmentFri")]
	public class RecruitmentFri : global::ProtoBuf.IExtensible
	{
		public RecruitmentFri() {}
		
		private uint _userID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint userID
		{
			get { return _userID; }
			set { _userID = value; }
		}
		private uint _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level
		{
			get { return _level; }
			set { _level = value; }
		}
		private uint _diamond;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	 /// <summary>
	 /// Both fields are required varints at tags 1 and 2. The Name strings matter only for
	 /// schema-level naming, not for the bytes.
	 /// </summary>
	 [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SwapStruct")]
  public class SwapStruct : global::ProtoBuf.IExtensible
  {
    public SwapStruct() {}
    
    private uint _swaoid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="swaoid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint swaoid
    {
      get { return _swaoid; }
      set { _swaoid = value; }
    }
    private uint _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three required scalar fields come first, then an unbounded repeated list of uint.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCBroadCastMsg_0x2084")]
  public class SCBroadCastMsg_0x2084 : global::ProtoBuf.IExtensible
  {
    public SCBroadCastMsg_0x2084() {}
    
    private uint _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    private uint _userid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private string _nick;
    /// <summary>
    /// A string uses wire type 2: key 0x1A, then the UTF-8 byte length as a varint, then the bytes.
    /// A two-character ASCII nick costs four bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    /// <summary>
    /// Not marked as packed, so each element is written with its own key. param = [1, 2] becomes
    /// 0x20 0x01 0x20 0x02, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _param = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(4, Name="param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> param
    {
      get { return _param; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
 	/// <summary>
 	/// Required pveEquipID, lv and pos come first, then four optional attribute pairs and six
 	/// optional diamond slots, all as varints. Unlike PveEquip, this class has no float fields and
 	/// its tags stop at 17. Fields with matching names sit at different tags in the two classes, so
 	/// their bytes do not map onto each other.
 	/// </summary>
 	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="FightPowerRankPveEquipInfo")]
  public class FightPowerRankPveEquipInfo : global::ProtoBuf.IExtensible
  {
    public FightPowerRankPveEquipInfo() {}
    
    private uint _pveEquipID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="pveEquipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pveEquipID
    {
      get { return _pveEquipID; }
      set { _pveEquipID = value; }
    }
    private uint _lv;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint lv
    {
      get { return _lv; }
      set { _lv = value; }
    }
    private uint _pos;
    /// <summary>
    /// Required, so a pos of 0 is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private uint _attr1ID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="attr1ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attr1ID
    {
      get { return _attr1ID; }
      set { _attr1ID = value; }
    }
    private uint _attr1Value10000;
    /// <summary>
    /// An unsigned varint, so it cannot carry a negative value, and an absent field decodes to 0.
    /// Tags 4 to 11 alternate between an ID and this kind of value, one pair per attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="attr1Value10000", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attr1Value10000
    {
      get { return _attr1Value10000; }
      set { _attr1Value10000 = value; }
    }
    private uint _attr2ID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="attr2ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attr2ID
    {
      get { return _attr2ID; }
      set { _attr2ID = value; }
    }
    private uint _attr2Value10000;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="attr2Value10000", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attr2Value10000
    {
      get { return _attr2Value10000; }
      set { _attr2Value10000 = value; }
    }
    private uint _attr3ID;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="attr3ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attr3ID
    {
      get { return _attr3ID; }
      set { _attr3ID = value; }
    }
    private uint _attr3Value10000;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="attr3Value10000", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attr3Value10000
    {
      get { return _attr3Value10000; }
      set { _attr3Value10000 = value; }
    }
    private uint _attr4ID;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="attr4ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attr4ID
    {
      get { return _attr4ID; }
      set { _attr4ID = value; }
    }
    private uint _attr4Value10000;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="attr4Value10000", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint attr4Value10000
    {
      get { return _attr4Value10000; }
      set { _attr4Value10000 = value; }
    }
    private uint _diamond1;
    /// <summary>
    /// diamond1 to diamond6 take tags 12 to 17. Only diamond6 needs a two-byte key: (17 &lt;&lt; 3)
    /// | 0 = 136 becomes 0x88 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="diamond1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint diamond1
    {
      get { return _diamond1; }
      set { _diamond1 = value; }
    }
    private uint _diamond2;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="diamond2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint diamond2
    {
      get { return _diamond2; }
      set { _diamond2 = value; }
    }
    private uint _diamond3;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="diamond3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint diamond3
    {
      get { return _diamond3; }
      set { _diamond3 = value; }
    }
    private uint _diamond4;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="diamond4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint diamond4
    {
      get { return _diamond4; }
      set { _diamond4 = value; }
    }
    private uint _diamond5;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="diamond5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint diamond5
    {
      get { return _diamond5; }
      set { _diamond5 = value; }
    }
    private uint _diamond6;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="diamond6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint diamond6
    {
      get { return _diamond6; }
      set { _diamond6 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// userid, name and head are required. fightPower and vipType are optional and dropped when 0.
  /// The pveEquip list at tag 5 sits between them, and protobuf-net writes fields in tag order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="FightPowerRankPlayerInfo")]
  public class FightPowerRankPlayerInfo : global::ProtoBuf.IExtensible
  {
    public FightPowerRankPlayerInfo() {}
    
    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _head;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="head", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint head
    {
      get { return _head; }
      set { _head = value; }
    }
    private uint _fightPower;
    /// <summary>
    /// Optional with a default of 0, so a player whose fightPower is 0 sends no field, and the
    /// reader sees 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="fightPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fightPower
    {
      get { return _fightPower; }
      set { _fightPower = value; }
    }
    /// <summary>
    /// Each entry is a nested FightPowerRankPveEquipInfo, written as its own length-delimited
    /// record under key 0x2A. Entries keep their list order on the wire and after reading. Reading
    /// into an existing instance appends to the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::commonproto.FightPowerRankPveEquipInfo> _pveEquip = new global::System.Collections.Generic.List<global::commonproto.FightPowerRankPveEquipInfo>();
    [global::ProtoBuf.ProtoMember(5, Name="pveEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::commonproto.FightPowerRankPveEquipInfo> pveEquip
    {
      get { return _pveEquip; }
    }
  
    private uint _vipType;
    /// <summary>
    /// Declared after the list in the source, but placed on the wire by its tag (6). A value of 0
    /// is omitted and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="vipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint vipType
    {
      get { return _vipType; }
      set { _vipType = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only a list of user ids, under tag 1. It shares its suffix with
  /// SCGetFightPowerRankPlayerInfo_0x2085, whose list entries each carry their own userid.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="CSGetFightPowerRankPlayerInfo_0x2085")]
  public class CSGetFightPowerRankPlayerInfo_0x2085 : global::ProtoBuf.IExtensible
  {
    public CSGetFightPowerRankPlayerInfo_0x2085() {}
    
    /// <summary>
    /// Unpacked repeated varints under key 0x08: ids 5, 6, 7 serialize to 0x08 0x05 0x08 0x06 0x08
    /// 0x07. Duplicate ids are kept as separate entries, because a List does no de-duplication.
    /// </summary>
    private readonly global::System.Collections.Generic.List<uint> _userids = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(1, Name="userids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> userids
    {
      get { return _userids; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="SCGetFightPowerRankPlayerInfo_0x2085")]
  public class SCGetFightPowerRankPlayerInfo_0x2085 : global::ProtoBuf.IExtensible
  {
    public SCGetFightPowerRankPlayerInfo_0x2085() {}
    
    /// <summary>
    /// A readonly list that the serializer fills by appending. A message with no entries decodes to
    /// an empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::commonproto.FightPowerRankPlayerInfo> _infos = new global::System.Collections.Generic.List<global::commonproto.FightPowerRankPlayerInfo>();
    [global::ProtoBuf.ProtoMember(1, Name="infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::commonproto.FightPowerRankPlayerInfo> infos
    {
      get { return _infos; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All five fields are required and always written, zeros included. The string name at tag 4 is
  /// length-delimited with key 0x22, and the other four fields are varints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="YuanXiaoPlayerInfo")]
  public class YuanXiaoPlayerInfo : global::ProtoBuf.IExtensible
  {
    public YuanXiaoPlayerInfo() {}
    
    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private uint _towin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="towin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint towin
    {
      get { return _towin; }
      set { _towin = value; }
    }
    private uint _time;
    /// <summary>
    /// A plain uint varint. Its meaning and units are not fixed by this class, and the serializer
    /// applies no conversion.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _VIP;
    /// <summary>
    /// The upper-case property name is written as the field name, but the wire uses only tag 5 (key
    /// 0x28).
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name="VIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint VIP
    {
      get { return _VIP; }
      set { _VIP = value; }
    }
    /// <summary>
    /// Same lazily created unknown-field store as in every other class here. Extra fields that
    /// arrive with this message are kept in it and written back out on the next serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
