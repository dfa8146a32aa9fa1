/*
 * Request contract that pairs a repeated list of unsigned hero ids (tag 1) with one required map
 * id (tag 2). protobuf-net fills the list by adding to the instance this class creates.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"CSGetRankHotHeroAssist_0x203C")]
    [Serializable]
	public class CSGetRankHotHeroAssist_0x203C : IExtensible
	{
		public CSGetRankHotHeroAssist_0x203C() {}
		
		/// <summary>
		/// Readonly and getter-only, so callers add ids rather than replace the list. An empty list
		/// writes nothing, and each id goes out unpacked as its own tag-1 varint.
		/// </summary>
		private readonly List<uint> _heroID = new List<uint>();
		[ProtoMember(1, Name=@"heroID", DataFormat = DataFormat.TwosComplement)]
		public List<uint> heroID
		{
			get { return _heroID; }
		}
		  
		private uint _mapID;
		/// <summary>
		/// Required, so a map id of 0 is still written as two bytes.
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
