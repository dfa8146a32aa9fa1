/*
 * Request contract carrying a required user id (tag 1) and a required map id (tag 2). It has the
 * same field layout as CSGetRankHotHero_0x203B.
 */
using System;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"CSGetRankStrong_0x203D")]
    [Serializable]
	public class CSGetRankStrong_0x203D : IExtensible
	{
		public CSGetRankStrong_0x203D() {}
		
		private uint _userid;
		/// <summary>
		/// Unsigned varint: a user id of 1 takes one byte, and values of 128 or more take two or
		/// more.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"userid", DataFormat = DataFormat.TwosComplement)]
		public uint userid
		{
			get { return _userid; }
			set { _userid = value; }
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
