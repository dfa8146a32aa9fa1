/*
 * HeroRankElem and HeroRankKillElem are two protobuf-net contracts, each a pair of required uint
 * fields: id at tag 1 and score at tag 2. The two layouts are identical, so equal values encode to
 * the same bytes. Only the contract name differs, and it is used for schema generation, not in the
 * binary stream.
 */
using System;
using ProtoBuf;

namespace commonproto
{
  [global::System.Serializable, ProtoContract(Name = @"HeroRankElem")]
  public class HeroRankElem : IExtensible
  {
    public HeroRankElem() {}
    
    private uint _id;
    /// <summary>
    /// IsRequired makes protobuf-net write id and score even when they are 0, so both keys appear
    /// in every encoded element.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _score;
    [ProtoMember(2, IsRequired = true, Name = @"score", DataFormat = DataFormat.TwosComplement)]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [global::System.Serializable, ProtoContract(Name = @"HeroRankKillElem")]
  public class HeroRankKillElem : IExtensible
  {
    public HeroRankKillElem() {}
    
    private uint _id;
    [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _score;
    [ProtoMember(2, IsRequired = true, Name = @"score", DataFormat = DataFormat.TwosComplement)]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
