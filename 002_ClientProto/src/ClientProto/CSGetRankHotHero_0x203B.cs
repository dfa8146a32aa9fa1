/*
 * Request contract with two required unsigned fields: user id under tag 1 and map id under tag 2.
 * Both are written as varints even when zero.
 */
using System;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"CSGetRankHotHero_0x203B")]
    [Serializable]
	public class CSGetRankHotHero_0x203B : IExtensible
	{
		public CSGetRankHotHero_0x203B() {}
		
		private uint _userid;
		[ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
		public uint userid
		{
			get { return _userid; }
			set { _userid = value; }
		}
		private uint _mapID;
		/// <summary>
		/// Plain varint encoding: a map id of 1 takes one byte, 300 takes two, and the largest uint
		/// takes five.
		/// </summary>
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
