/*
 * Holds a required unsigned grant at tag 1 plus optional unsigned userid and position at tags 2
 * and 3, all varints.
 */
using System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace ClientProto
{
  [Serializable, ProtoContract(Name=@"SCGrantMan_0x2059")]
  public class SCGrantMan_0x2059 : IExtensible
  {
    private uint _grant;

    [ProtoMember(1, IsRequired = true, Name=@"grant", DataFormat = DataFormat.TwosComplement)]
    public uint grant
    {
      get { return _grant; }
      set { _grant = value; }
    }

    /// <summary>
    /// userid and position default to 0 and are left off the wire at that value. A message with
    /// grant 1 and nothing else set therefore encodes as just 08 01, and a reader sees both
    /// optional fields as 0.
    /// </summary>
    private uint _userid = default(uint);

    [ProtoMember(2, IsRequired = false, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint userid
    {
      get { return _userid; }
      set { _userid = value; }
    }

    private uint _position = default(uint);

    [ProtoMember(3, IsRequired = false, Name=@"position", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint position
    {
      get { return _position; }
      set { _position = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
