/*
 * Two protobuf-net message contracts: PlaySomeInfo holds nine optional uint or string values, and
 * CSGetPlaySomeInfo_0x2070 holds a repeated list of uint ids. protobuf-net matches fields by the
 * ProtoMember tag numbers, not by property names. A property can therefore be renamed without
 * changing the bytes, but its tag must stay fixed. Neither type has logic of its own. Each keeps
 * an extension object, so fields it does not declare survive a read-write round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace commonproto
{
  [global::System.Serializable, ProtoContract(Name = @"PlaySomeInfo")]
  public class PlaySomeInfo : IExtensible
  {
    public PlaySomeInfo() {}
    
    private uint _userid = default(uint);
    /// <summary>
    /// Every PlaySomeInfo member is optional with a zero or empty default. protobuf-net omits a
    /// field that holds its default, so a reader sees 0 whether the value was sent as 0 or not sent
    /// at all.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""), so an unset name is skipped on write and
    /// reads back empty rather than null.
    /// </summary>
    private string _name = string.Empty;
    [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _pic = default(uint);
    [ProtoMember(3, IsRequired = false, Name = @"pic", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint pic
    {
      get { return _pic; }
      set { _pic = value; }
    }
    private uint _vipType = default(uint);
    [ProtoMember(4, IsRequired = false, Name = @"vipType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint vipType
    {
      get { return _vipType; }
      set { _vipType = value; }
    }
    private uint _top100 = default(uint);
    [ProtoMember(5, IsRequired = false, Name = @"top100", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint top100
    {
      get { return _top100; }
      set { _top100 = value; }
    }
    private uint _score = default(uint);
    [ProtoMember(6, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
  
    private uint _qualitysocre = default(uint);
    [ProtoMember(7, IsRequired = false, Name = @"qualitysocre", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint qualitysocre
    {
      get { return _qualitysocre; }
      set { _qualitysocre = value; }
    }
  
    private uint _level = default(uint);
    [ProtoMember(8, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
  
    private uint _lastlogin = default(uint);
    [ProtoMember(9, IsRequired = false, Name = @"lastlogin", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint lastlogin
    {
      get { return _lastlogin; }
      set { _lastlogin = value; }
    }
  
    /// <summary>
    /// Created on demand through Extensible.GetExtensionObject when createIfMissing is true. It
    /// stores unknown fields met while reading so they are written back out.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
  [global::System.Serializable, ProtoContract(Name = @"CSGetPlaySomeInfo_0x2070")]
  public class CSGetPlaySomeInfo_0x2070 : IExtensible
  {
    public CSGetPlaySomeInfo_0x2070() {}
    
    /// <summary>
    /// Readonly with no setter: protobuf-net appends decoded ids to this existing list, so callers
    /// Add to it rather than replace it. An empty list writes nothing, and without IsPacked each id
    /// gets its own field key.
    /// </summary>
    private readonly List<uint> _id = new List<uint>();
    [ProtoMember(1, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public List<uint> id
    {
      get { return _id; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
