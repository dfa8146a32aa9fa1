/*
 * Request contract holding a repeated list of unsigned hero ids under tag 1 and a required map id
 * under tag 2. It has the same layout as CSGetRankHotHeroAssist_0x203C.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"CSGetRankStrongHeroAssist_0x203E")]
    [Serializable]
	public class CSGetRankStrongHeroAssist_0x203E : IExtensible
	{
		public CSGetRankStrongHeroAssist_0x203E() {}
		
		/// <summary>
		/// Deserialization adds ids to this list rather than swapping it out. Ids are written
		/// unpacked, so three ids give three tag-1 varints.
		/// </summary>
		private readonly List<uint> _heroID = new List<uint>();
		[ProtoMember(1, Name=@"heroID", DataFormat = DataFormat.TwosComplement)]
		public List<uint> heroID
		{
			get { return _heroID; }
		}
		  
		private uint _mapID;
		/// <summary>
		/// Written even when zero because IsRequired forces output.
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
