/*
 * Request contract that declares no fields. Serializing it writes only the unknown fields, if any,
 * that the extension object kept from a previous read.
 */
using System;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"CSGetAccountSelf_0x2040")]
    [Serializable]
	public class CSGetAccountSelf_0x2040 : IExtensible
	{
		public CSGetAccountSelf_0x2040() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
