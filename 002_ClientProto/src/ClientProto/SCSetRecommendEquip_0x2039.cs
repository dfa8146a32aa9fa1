/*
 * Response contract with no fields of its own. Its payload holds only unknown fields that the
 * extension object kept from an earlier read.
 */
using System;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"SCSetRecommendEquip_0x2039")]
    [Serializable]
	public class SCSetRecommendEquip_0x2039 : IExtensible
	{
		public SCSetRecommendEquip_0x2039() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
