/*
 * RuneInfo and RunePageInfo are two protobuf-net contracts of uint fields, matched on the wire by
 * tag number. RuneInfo has two required fields and one optional field. RunePageInfo has three
 * required fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace commonproto
{
  [global::System.Serializable, ProtoContract(Name = @"RuneInfo")]
  public class RuneInfo : IExtensible
  {
    public RuneInfo() {}
    
    private uint _runeid;
    [ProtoMember(1, IsRequired = true, Name = @"runeid", DataFormat = DataFormat.TwosComplement)]
    public uint runeid
    {
      get { return _runeid; }
      set { _runeid = value; }
    }
    private uint _count;
    [ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// type is optional, so a value of 0 is omitted when writing. A reader sees 0 whether it was
    /// sent as 0 or not sent.
    /// </summary>
    private uint _type = default(uint);
    [ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(uint))]
    public uint type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Extension store for fields with no member here, created on demand, so such fields pass
    /// through a read-write cycle intact.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, ProtoContract(Name = @"RunePageInfo")]
  public class RunePageInfo : IExtensible
  {
    public RunePageInfo() {}
    
    /// <summary>
    /// All three RunePageInfo fields are required and written even at 0. Each is a varint, so a
    /// value under 128 takes one byte after its one-byte key.
    /// </summary>
    private uint _pageNum;
    [ProtoMember(1, IsRequired = true, Name = @"pageNum", DataFormat = DataFormat.TwosComplement)]
    public uint pageNum
    {
      get { return _pageNum; }
      set { _pageNum = value; }
    }
    private uint _slotNum;
    [ProtoMember(2, IsRequired = true, Name = @"slotNum", DataFormat = DataFormat.TwosComplement)]
    public uint slotNum
    {
      get { return _slotNum; }
      set { _slotNum = value; }
    }
    private uint _runeid;
    [ProtoMember(3, IsRequired = true, Name = @"runeid", DataFormat = DataFormat.TwosComplement)]
    public uint runeid
    {
      get { return _runeid; }
      set { _runeid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
