/*
 * Four protobuf-net team contracts: TeamFriend, TeamElem, TeamApply and KickPlayer. TeamElem is
 * the large one, with fourteen required values, seven optional skill slots and a required score at
 * tag 22. The other three are short sets of required uints. Every type matches fields by
 * ProtoMember tag and keeps an extension object for undeclared fields. Renaming a property leaves
 * the binary form unchanged; renumbering a tag does not.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace commonproto
{
  [global::System.Serializable, ProtoContract(Name = @"TeamFriend")]
  public class TeamFriend : IExtensible
  {
    public TeamFriend() {}
    
    /// <summary>
    /// TeamFriend's three fields are all required, so teamid, userid and position are written even
    /// when 0.
    /// </summary>
    private uint _teamid;
    [ProtoMember(1, IsRequired = true, Name = @"teamid", DataFormat = DataFormat.TwosComplement)]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }
    private uint _userid;
    [ProtoMember(2, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private uint _position;
    [ProtoMember(3, IsRequired = true, Name = @"position", DataFormat = DataFormat.TwosComplement)]
    public uint position
    {
      get { return _position; }
      set { _position = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, ProtoContract(Name = @"TeamElem")]
  public class TeamElem : IExtensible
  {
    public TeamElem() {}
    
    /// <summary>
    /// teamid is tag 1 here as in TeamFriend and TeamApply, but each contract is encoded on its
    /// own. The shared number does not link the messages.
    /// </summary>
    private uint _teamid;
    [ProtoMember(1, IsRequired = true, Name = @"teamid", DataFormat = DataFormat.TwosComplement)]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }
    private uint _captain;
    [ProtoMember(2, IsRequired = true, Name = @"captain", DataFormat = DataFormat.TwosComplement)]
    public uint captain
    {
      get { return _captain; }
      set { _captain = value; }
    }
    /// <summary>
    /// name and state are required strings with no initializer, so they are null on a new TeamElem
    /// until assigned. On read they take whatever string the message carries.
    /// </summary>
    private string _name;
    [ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _time;
    [ProtoMember(4, IsRequired = true, Name = @"time", DataFormat = DataFormat.TwosComplement)]
    public uint time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// state here is a string carried length-prefixed as UTF-8 (DataFormat.Default for a string),
    /// unlike the uint state in EmailInfo.
    /// </summary>
    private string _state;
    [ProtoMember(5, IsRequired = true, Name = @"state", DataFormat = DataFormat.Default)]
    public string state
    {
      get { return _state; }
      set { _state = value; }
    }
    private uint _level;
    [ProtoMember(6, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    private uint _sill;
    [ProtoMember(7, IsRequired = true, Name = @"sill", DataFormat = DataFormat.TwosComplement)]
    public uint sill
    {
      get { return _sill; }
      set { _sill = value; }
    }
    private uint _sillnum;
    [ProtoMember(8, IsRequired = true, Name = @"sillnum", DataFormat = DataFormat.TwosComplement)]
    public uint sillnum
    {
      get { return _sillnum; }
      set { _sillnum = value; }
    }
    private uint _limitnum;
    [ProtoMember(9, IsRequired = true, Name = @"limitnum", DataFormat = DataFormat.TwosComplement)]
    public uint limitnum
    {
      get { return _limitnum; }
      set { _limitnum = value; }
    }
    private uint _nownum;
    [ProtoMember(10, IsRequired = true, Name = @"nownum", DataFormat = DataFormat.TwosComplement)]
    public uint nownum
    {
      get { return _nownum; }
      set { _nownum = value; }
    }
    private uint _active;
    [ProtoMember(11, IsRequired = true, Name = @"active", DataFormat = DataFormat.TwosComplement)]
    public uint active
    {
      get { return _active; }
      set { _active = value; }
    }
    private uint _token;
    [ProtoMember(12, IsRequired = true, Name = @"token", DataFormat = DataFormat.TwosComplement)]
    public uint token
    {
      get { return _token; }
      set { _token = value; }
    }
    private uint _tokenlimit;
    [ProtoMember(13, IsRequired = true, Name = @"tokenlimit", DataFormat = DataFormat.TwosComplement)]
    public uint tokenlimit
    {
      get { return _tokenlimit; }
      set { _tokenlimit = value; }
    }
    private uint _tokentime;
    [ProtoMember(14, IsRequired = true, Name = @"tokentime", DataFormat = DataFormat.TwosComplement)]
    public uint tokentime
    {
      get { return _tokentime; }
      set { _tokentime = value; }
    }
    /// <summary>
    /// The seven skill slots are optional with default 0. A 0 in any slot is skipped on write, so
    /// an empty slot and an unsent one read back alike.
    /// </summary>
    private uint _skill1 = default(uint);
    [ProtoMember(15, IsRequired = false, Name = @"skill1", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint skill1
    {
      get { return _skill1; }
      set { _skill1 = value; }
    }
    private uint _skill2 = default(uint);
    /// <summary>
    /// From tag 16 on, the field key needs two bytes. The key is (16 &lt;&lt; 3) | 0 = 128, which
    /// as a varint is 80 01, whereas tag 15 gives 120, a single byte.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name = @"skill2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint skill2
    {
      get { return _skill2; }
      set { _skill2 = value; }
    }
    private uint _skill3 = default(uint);
    [ProtoMember(17, IsRequired = false, Name = @"skill3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint skill3
    {
      get { return _skill3; }
      set { _skill3 = value; }
    }
    private uint _skill4 = default(uint);
    [ProtoMember(18, IsRequired = false, Name = @"skill4", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint skill4
    {
      get { return _skill4; }
      set { _skill4 = value; }
    }
    private uint _skill5 = default(uint);
    [ProtoMember(19, IsRequired = false, Name = @"skill5", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint skill5
    {
      get { return _skill5; }
      set { _skill5 = value; }
    }
    private uint _skill6 = default(uint);
    [ProtoMember(20, IsRequired = false, Name = @"skill6", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint skill6
    {
      get { return _skill6; }
      set { _skill6 = value; }
    }
    private uint _skill7 = default(uint);
    [ProtoMember(21, IsRequired = false, Name = @"skill7", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint skill7
    {
      get { return _skill7; }
      set { _skill7 = value; }
    }
    /// <summary>
    /// score comes after the skill slots at tag 22 and is required again, so unlike the skills it
    /// is written even when 0. Its key takes two bytes, since 22 &lt;&lt; 3 = 176.
    /// </summary>
    private uint _score;
    [ProtoMember(22, IsRequired = true, Name = @"score", DataFormat = DataFormat.TwosComplement)]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// Lazily created store for unknown fields, filled while reading and written back on the next
    /// serialization.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, ProtoContract(Name = @"TeamApply")]
  public class TeamApply : IExtensible
  {
    public TeamApply() {}
    
    /// <summary>
    /// TeamApply holds four required uints. protobuf-net writes them in tag order, so reordering
    /// the C# properties changes nothing on the wire, but renumbering would.
    /// </summary>
    private uint _teamid;
    [ProtoMember(1, IsRequired = true, Name = @"teamid", DataFormat = DataFormat.TwosComplement)]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }
    private uint _sendid;
    [ProtoMember(2, IsRequired = true, Name = @"sendid", DataFormat = DataFormat.TwosComplement)]
    public uint sendid
    {
      get { return _sendid; }
      set { _sendid = value; }
    }
    /// <summary>
    /// sendtime is a varint, so any value of 2^28 (268,435,456) or more takes five bytes, the most
    /// a uint can need.
    /// </summary>
    private uint _sendtime;
    [ProtoMember(3, IsRequired = true, Name = @"sendtime", DataFormat = DataFormat.TwosComplement)]
    public uint sendtime
    {
      get { return _sendtime; }
      set { _sendtime = value; }
    }
    private uint _id;
    [ProtoMember(4, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, ProtoContract(Name = @"KickPlayer")]
  public class KickPlayer : IExtensible
  {
    public KickPlayer() {}
    
    /// <summary>
    /// KickPlayer wraps a single required userid that is written even when 0. An encoded KickPlayer
    /// is therefore at least two bytes: key 08 followed by the value.
    /// </summary>
    private uint _userid;
    [ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
