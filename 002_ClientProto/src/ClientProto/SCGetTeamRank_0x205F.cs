/*
 * Carries a repeated list of commonproto rankinfo at tag 1 and a required signed selfrank at tag
 * 2. Optional count, score and rankName at tags 3 to 5 fall back to their defaults when absent.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using commonproto;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCGetTeamRank_0x205F")]
  public class SCGetTeamRank_0x205F : IExtensible
  {
    private readonly List<rankinfo> _rank = new List<rankinfo>();

    [ProtoMember(1, Name=@"rank", DataFormat = DataFormat.Default)]
    public List<rankinfo> rank
    {
      get { return _rank; }
    }

    /// <summary>
    /// selfrank is signed and required, so it is always sent; a negative value such as -1 is
    /// sign-extended and takes ten varint bytes.
    /// </summary>
    private int _selfrank;

    [ProtoMember(2, IsRequired = true, Name=@"selfrank", DataFormat = DataFormat.TwosComplement)]
    public int selfrank
    {
      get { return _selfrank; }
      set { _selfrank = value; }
    }

    /// <summary>
    /// count and score default to 0 and are skipped on write at that value, so a zero and a missing
    /// field cannot be told apart.
    /// </summary>
    private uint _count = default(uint);

    [ProtoMember(3, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }

    private uint _score = default(uint);

    [ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }

    /// <summary>
    /// rankName starts as an empty string, not null, matching its DefaultValue, so an empty name is
    /// left off the wire.
    /// </summary>
    private string _rankName = string.Empty;

    [ProtoMember(5, IsRequired = false, Name=@"rankName", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rankName
    {
      get { return _rankName; }
      set { _rankName = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
