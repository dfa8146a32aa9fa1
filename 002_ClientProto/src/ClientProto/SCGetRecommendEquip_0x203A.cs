/*
 * Response contract returning two lists: HeroRecommendEquip entries under tag 1 and
 * HeroProficiency entries under tag 2. It shares its suffix with CSGetRecommendEquip_0x203A.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"SCGetRecommendEquip_0x203A")]
    [Serializable]
	public class SCGetRecommendEquip_0x203A : IExtensible
	{
		public SCGetRecommendEquip_0x203A() {}
		
		/// <summary>
		/// Each entry is written as a nested length-prefixed message under tag 1. Deserialization
		/// adds entries to this list.
		/// </summary>
		private readonly List<ClientProto.HeroRecommendEquip> _heroEquips = new List<ClientProto.HeroRecommendEquip>();
		[ProtoMember(1, Name=@"heroEquips", DataFormat = DataFormat.Default)]
		public List<ClientProto.HeroRecommendEquip> heroEquips
		{
			get { return _heroEquips; }
		}
		  
		/// <summary>
		/// Nothing links this list to heroEquips except the heroID inside each element, and the
		/// code enforces no matching order or length.
		/// </summary>
		private readonly List<ClientProto.HeroProficiency> _heroProficiency = new List<ClientProto.HeroProficiency>();
		[ProtoMember(2, Name=@"heroProficiency", DataFormat = DataFormat.Default)]
		public List<ClientProto.HeroProficiency> heroProficiency
		{
			get { return _heroProficiency; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
