/*
 * Returns a repeated list of commonproto TeamElem messages at tag 1. The getter-only list starts
 * empty and an empty list writes no bytes, so receivers get zero entries rather than null.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using commonproto;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCRecommendTeam_0x205D")]
  public class SCRecommendTeam_0x205D : IExtensible
  {
    private readonly List<TeamElem> _team = new List<TeamElem>();

    [ProtoMember(1, Name=@"team", DataFormat = DataFormat.Default)]
    public List<TeamElem> team
    {
      get { return _team; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
