using System;
using ProtoBuf;
namespace ClientProto
{
    /// <summary>
    /// Empty request; the reply returns all heroes' equipment and proficiency.
    /// </summary>
    [ProtoContract(Name = @"CSGetRecommendEquip_0x203A")]
    [Serializable]
	public class CSGetRecommendEquip_0x203A : IExtensible
	{
		public CSGetRecommendEquip_0x203A() {}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
