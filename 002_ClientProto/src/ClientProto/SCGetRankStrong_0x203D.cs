/*
 * Response contract with a repeated list of commonproto elements under tag 1 and a required map id
 * under tag 2. It shares its suffix with CSGetRankStrong_0x203D.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"SCGetRankStrong_0x203D")]
    [Serializable]
	public class SCGetRankStrong_0x203D : IExtensible
	{
		public SCGetRankStrong_0x203D() {}
		
		/// <summary>
		/// Readonly and getter-only, so protobuf-net appends to this instance when reading. An
		/// empty list writes nothing.
		/// </summary>
		private readonly List<commonproto.HeroRankKillElem> _elems = new List<commonproto.HeroRankKillElem>();
		[ProtoMember(1, Name=@"elems", DataFormat = DataFormat.Default)]
		public List<commonproto.HeroRankKillElem> elems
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
