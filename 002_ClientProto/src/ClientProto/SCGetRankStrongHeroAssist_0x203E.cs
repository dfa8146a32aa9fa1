/*
 * Response contract with two repeated lists of commonproto element types, under tags 1 and 2, and
 * a required map id under tag 3. It shares its suffix with CSGetRankStrongHeroAssist_0x203E.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"SCGetRankStrongHeroAssist_0x203E")]
    [Serializable]
	public class SCGetRankStrongHeroAssist_0x203E : IExtensible
	{
		public SCGetRankStrongHeroAssist_0x203E() {}
		
		/// <summary>
		/// Getter-only and readonly, so callers fill this list in place. Every element goes out
		/// under tag 1.
		/// </summary>
		private readonly List<commonproto.HreoRankKillElem> _hero = new List<commonproto.HreoRankKillElem>();
		[ProtoMember(1, Name=@"hero", DataFormat = DataFormat.Default)]
		public List<commonproto.HreoRankKillElem> hero
		{
			get { return _hero; }
		}
		  
		/// <summary>
		/// Filled independently of the hero list. The two lists can differ in length, and either
		/// can be empty.
		/// </summary>
		private readonly List<commonproto.HreoRankUKillserElem> _user = new List<commonproto.HreoRankUKillserElem>();
		[ProtoMember(2, Name=@"user", DataFormat = DataFormat.Default)]
		public List<commonproto.HreoRankUKillserElem> user
		{
			get { return _user; }
		}
		  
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
