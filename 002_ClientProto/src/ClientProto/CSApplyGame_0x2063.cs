/*
 * Defines a protobuf-net contract with three required integer fields: QQ, tel and mimi. They are
 * tags 1 to 3 and serialize as varints. A required member is written even when its value is zero.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"CSApplyGame_0x2063")]
  public class CSApplyGame_0x2063 : IExtensible
  {
    private uint _QQ;

    [ProtoMember(1, IsRequired = true, Name=@"QQ", DataFormat = DataFormat.TwosComplement)]
    public uint QQ
    {
      get { return _QQ; }
      set { _QQ = value; }
    }

    /// <summary>
    /// tel is the only 64-bit field here, so it holds values above uint.MaxValue, and it is still
    /// encoded as a varint.
    /// </summary>
    private ulong _tel;

    [ProtoMember(2, IsRequired = true, Name=@"tel", DataFormat = DataFormat.TwosComplement)]
    public ulong tel
    {
      get { return _tel; }
      set { _tel = value; }
    }

    private uint _mimi;

    [ProtoMember(3, IsRequired = true, Name=@"mimi", DataFormat = DataFormat.TwosComplement)]
    public uint mimi
    {
      get { return _mimi; }
      set { _mimi = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
