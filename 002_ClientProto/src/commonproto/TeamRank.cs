/*
 * Five small protobuf-net contracts with lowercase names: rankinfo, applyteamid, user_ids,
 * swapvalue and teamrankinfo. Every field but one is required, so protobuf-net writes it even when
 * a uint is 0. The exception is teamrankinfo.top, which is optional and left out when 0. Each type
 * keeps an extension object so unknown fields survive a read-write round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace commonproto
{
  /// <summary>
  /// The ProtoContract Name matches the class name exactly, lowercase included. protobuf-net uses
  /// it as the message name in generated schema, not in the binary stream.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"rankinfo")]
  public class rankinfo : IExtensible
  {
    public rankinfo() {}
    
    private uint _id;
    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _gist;
    [ProtoMember(2, IsRequired = true, Name = @"gist", DataFormat = DataFormat.TwosComplement)]
    public uint gist
    {
      get { return _gist; }
      set { _gist = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// applyteamid carries one required field: teamid 5 encodes as 08 05, and 0 encodes as 08 00
  /// because required fields are written even at zero.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name = @"applyteamid")]
  public class applyteamid : IExtensible
  {
    public applyteamid() {}
    
    private uint _teamid;
    [ProtoMember(1, IsRequired = true, Name = @"teamid", DataFormat = DataFormat.TwosComplement)]
    public uint teamid
    {
      get { return _teamid; }
      set { _teamid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, ProtoContract(Name = @"user_ids")]
  public class user_ids : IExtensible
  {
    public user_ids() {}
    
    /// <summary>
    /// user_ids and swapvalue share userid and swapid but at different tags (1 and 2 here, 2 and 3
    /// in swapvalue), so their bytes are not interchangeable.
    /// </summary>
    private uint _userid;
    [ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private uint _swapid;
    [ProtoMember(2, IsRequired = true, Name = @"swapid", DataFormat = DataFormat.TwosComplement)]
    public uint swapid
    {
      get { return _swapid; }
      set { _swapid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, ProtoContract(Name = @"swapvalue")]
  public class swapvalue : IExtensible
  {
    public swapvalue() {}
    
    /// <summary>
    /// count leads swapvalue at tag 1, and a count of 0 is still written because the field is
    /// required.
    /// </summary>
    private uint _count;
    [ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private uint _userid;
    [ProtoMember(2, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    private uint _swapid;
    [ProtoMember(3, IsRequired = true, Name = @"swapid", DataFormat = DataFormat.TwosComplement)]
    public uint swapid
    {
      get { return _swapid; }
      set { _swapid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, ProtoContract(Name = @"teamrankinfo")]
  public class teamrankinfo : IExtensible
  {
    public teamrankinfo() {}
    
    private uint _userid;
    [ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }
    /// <summary>
    /// name is required and has no initializer, so it is null until set. PlaySomeInfo.name, which
    /// has DefaultValue(""), starts empty instead.
    /// </summary>
    private string _name;
    [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private uint _vip;
    [ProtoMember(3, IsRequired = true, Name = @"vip", DataFormat = DataFormat.TwosComplement)]
    public uint vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private uint _score;
    [ProtoMember(4, IsRequired = true, Name = @"score", DataFormat = DataFormat.TwosComplement)]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private uint _pic;
    [ProtoMember(5, IsRequired = true, Name = @"pic", DataFormat = DataFormat.TwosComplement)]
    public uint pic
    {
      get { return _pic; }
      set { _pic = value; }
    }
    /// <summary>
    /// top is the only optional member in this file. Its default is 0, so top = 0 is not written,
    /// and a reader cannot tell it from an absent value.
    /// </summary>
    private uint _top = default(uint);
    [ProtoMember(6, IsRequired = false, Name = @"top", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint top
    {
      get { return _top; }
      set { _top = value; }
    }
    /// <summary>
    /// Extension store created on demand so fields not declared in teamrankinfo are kept when a
    /// message is read and written again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
