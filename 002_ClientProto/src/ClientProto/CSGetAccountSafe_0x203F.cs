/*
 * Request contract with no fields of its own. Its encoded payload holds nothing except any unknown
 * fields that the extension object kept from an earlier read.
 */
using System;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"CSGetAccountSafe_0x203F")]
    [Serializable]
	public class CSGetAccountSafe_0x203F : IExtensible
	{
		public CSGetAccountSafe_0x203F() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
