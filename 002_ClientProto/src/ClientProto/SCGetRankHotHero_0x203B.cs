/*
 * Response contract with a repeated list of commonproto elements under tag 1 and a required map id
 * under tag 2. It shares its suffix with CSGetRankHotHero_0x203B.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"SCGetRankHotHero_0x203B")]
    [Serializable]
	public class SCGetRankHotHero_0x203B : IExtensible
	{
		public SCGetRankHotHero_0x203B() {}
		
		/// <summary>
		/// Deserialization adds to this list; it never replaces it. An empty list contributes no
		/// bytes, while mapID is always written.
		/// </summary>
		private readonly List<commonproto.HeroRankElem> _elems = new List<commonproto.HeroRankElem>();
		[ProtoMember(1, Name=@"elems", DataFormat = DataFormat.Default)]
		public List<commonproto.HeroRankElem> elems
		{
			get { return _elems; }
		}
		  
		private uint _mapID;
		[ProtoMember(2, IsRequired = true, Name=@"mapID", DataFormat = DataFormat.TwosComplement)]
		public uint mapID
		{
			get { return _mapID; }
			set { _mapID = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
