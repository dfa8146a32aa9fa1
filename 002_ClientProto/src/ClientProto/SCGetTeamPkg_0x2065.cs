/*
 * Bundles two repeated commonproto lists with an optional unsigned selfrank at tag 3. The lists
 * are user, holding teamrankinfo at tag 1, and rank, holding rankinfo at tag 2.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using commonproto;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCGetTeamPkg_0x2065")]
  public class SCGetTeamPkg_0x2065 : IExtensible
  {
    private readonly List<teamrankinfo> _user = new List<teamrankinfo>();

    [ProtoMember(1, Name=@"user", DataFormat = DataFormat.Default)]
    public List<teamrankinfo> user
    {
      get { return _user; }
    }

    private readonly List<rankinfo> _rank = new List<rankinfo>();

    [ProtoMember(2, Name=@"rank", DataFormat = DataFormat.Default)]
    public List<rankinfo> rank
    {
      get { return _rank; }
    }

    /// <summary>
    /// selfrank is optional with a default of 0. protobuf-net omits it when it equals 0, and a
    /// reader that finds no tag 3 leaves it at 0, so a zero selfrank and an absent one look the
    /// same.
    /// </summary>
    private uint _selfrank = default(uint);

    [ProtoMember(3, IsRequired = false, Name=@"selfrank", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint selfrank
    {
      get { return _selfrank; }
      set { _selfrank = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
