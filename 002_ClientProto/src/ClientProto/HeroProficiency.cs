/*
 * Contract pairing a hero id (tag 1) with an unsigned proficiency value (tag 2), both required and
 * always written. It appears as list elements in SCGetRecommendEquip_0x203A.
 */
using System;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"HeroProficiency")]
    [Serializable]
	public class HeroProficiency : IExtensible
	{
		public HeroProficiency() {}
		
		private uint _heroID;
		[ProtoMember(1, IsRequired = true, Name=@"heroID", DataFormat = DataFormat.TwosComplement)]
		public uint heroID
		{
			get { return _heroID; }
			set { _heroID = value; }
		}
		/// <summary>
		/// Unsigned varint, so negative values cannot be carried, and 0 is still sent.
		/// </summary>
		private uint _proficiency;
		[ProtoMember(2, IsRequired = true, Name=@"proficiency", DataFormat = DataFormat.TwosComplement)]
		public uint proficiency
		{
			get { return _proficiency; }
			set { _proficiency = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
