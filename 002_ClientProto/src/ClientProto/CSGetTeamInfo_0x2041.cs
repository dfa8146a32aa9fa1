/*
 * Request contract whose only content is a repeated list of unsigned team ids under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"CSGetTeamInfo_0x2041")]
    [Serializable]
	public class CSGetTeamInfo_0x2041 : IExtensible
	{
		public CSGetTeamInfo_0x2041() {}
		
		/// <summary>
		/// Ids are written unpacked, one tag per id: three ids mean three tagged varints, and none
		/// means an empty payload.
		/// </summary>
		private readonly List<uint> _teamID = new List<uint>();
		[ProtoMember(1, Name=@"teamID", DataFormat = DataFormat.TwosComplement)]
		public List<uint> teamID
		{
			get { return _teamID; }
		}
		  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
