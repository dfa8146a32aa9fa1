/*
 * Has the same shape as CSGetSomeOneInBattle_0x103E, except that tag 1 holds a UseridInBattleInfo.
 * That list pairs each userid with a uInBattle value, and tag 2 is a single optional userid.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace commonproto {
  
  [global::ProtoBuf.ProtoContract(Name=@"SCGetSomeOneInBattle_0x103E")]
  [global::System.Serializable]
  public class SCGetSomeOneInBattle_0x103E : pb::IExtensible {
    /// <summary>
    /// Null until assigned and skipped when null, so readers must check for null before walking
    /// infos.info.
    /// </summary>
    private commonproto.UseridInBattleInfo _infos = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public commonproto.UseridInBattleInfo infos {
      get { return _infos; }
      set { _infos = value; }
    }

    /// <summary>
    /// Left out when zero, so after a read an explicit 0 and a missing field look the same.
    /// </summary>
    private uint _userid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userid {
      get { return _userid; }
      set { _userid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}

#endregion
