/*
 * Response contract with two repeated lists of commonproto element types, under tags 1 and 2, and
 * a required map id under tag 3. It shares its suffix with CSGetRankHotHeroAssist_0x203C.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"SCGetRankHotHeroAssist_0x203C")]
    [Serializable]
	public class SCGetRankHotHeroAssist_0x203C : IExtensible
	{
		public SCGetRankHotHeroAssist_0x203C() {}
		
		/// <summary>
		/// Readonly and getter-only, so deserialization adds elements to this list. An empty list
		/// writes nothing.
		/// </summary>
		private readonly List<commonproto.HreoRankUserElem> _use = new List<commonproto.HreoRankUserElem>();
		[ProtoMember(1, Name=@"use", DataFormat = DataFormat.Default)]
		public List<commonproto.HreoRankUserElem> use
		{
			get { return _use; }
		}
		  
		/// <summary>
		/// Independent of the tag-1 list: the code enforces no matching length or order between the
		/// two.
		/// </summary>
		private readonly List<commonproto.HreoRankWinElem> _win = new List<commonproto.HreoRankWinElem>();
		[ProtoMember(2, Name=@"win", DataFormat = DataFormat.Default)]
		public List<commonproto.HreoRankWinElem> win
		{
			get { return _win; }
		}
		  
		/// <summary>
		/// Tag 3, written even when zero.
		/// </summary>
		private uint _mapID;
		[ProtoMember(3, IsRequired = true, Name=@"mapID", DataFormat = DataFormat.TwosComplement)]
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
