/*
 * Sends two required unsigned varints, teamID at tag 1 and score at tag 2, both written on every
 * serialization.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSSetTeamLimit_0x205E")]
  public class CSSetTeamLimit_0x205E : IExtensible
  {
    private uint _teamID;
    /// <summary>
    /// score shares the 32-bit unsigned range of teamID; a score of 1000 encodes as 10 E8 07 after
    /// the teamID entry.
    /// </summary>
    private uint _score;

    [ProtoMember(1, IsRequired = true, Name=@"teamID", DataFormat = DataFormat.TwosComplement)]
    public uint teamID
    {
      get { return _teamID; }
      set { _teamID = value; }
    }

    [ProtoMember(2, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    public uint score
    {
      get { return _score; }
      set { _score = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
