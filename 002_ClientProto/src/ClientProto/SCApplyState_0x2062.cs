/*
 * Returns a repeated list of commonproto applyteamid messages at tag 1, each encoded as its own
 * length-delimited entry.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;
using commonproto;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCApplyState_0x2062")]
  public class SCApplyState_0x2062 : IExtensible
  {
    /// <summary>
    /// The list is created once and never replaced, so merging into a reused instance, as with
    /// Serializer.Merge, adds to the entries already present.
    /// </summary>
    private readonly List<applyteamid> _teamid = new List<applyteamid>();

    [ProtoMember(1, Name=@"teamid", DataFormat = DataFormat.Default)]
    public List<applyteamid> teamid
    {
      get { return _teamid; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
