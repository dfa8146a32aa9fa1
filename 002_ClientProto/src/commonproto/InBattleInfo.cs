/*
 * Describes one entry of UseridInBattleInfo.info: a userid and a uInBattle value. Both are
 * optional uints and are left off the wire when zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"InBattleInfo")]
  [global::System.Serializable]
  public class InBattleInfo : pb::IExtensible {
    private uint _userid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    /// <summary>
    /// Zero is the default and is not written, so a reader sees 0 both for an explicit zero and for
    /// a missing tag 2.
    /// </summary>
    private uint _uInBattle;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uInBattle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uInBattle {
      get { return _uInBattle; }
      set { _uInBattle = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
