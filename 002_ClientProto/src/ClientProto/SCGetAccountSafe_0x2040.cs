/*
 * Response contract with one required unsigned state under tag 1. It shares its suffix with
 * CSGetAccountSelf_0x2040.
 */
using System;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"SCGetAccountSafe_0x2040")]
    [Serializable]
	public class SCGetAccountSafe_0x2040 : IExtensible
	{
		public SCGetAccountSafe_0x2040() {}
		
		/// <summary>
		/// Always written, so a state of 0 still produces the two bytes 0x08 0x00.
		/// </summary>
		private uint _state;
		[ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
		public uint state
		{
			get { return _state; }
			set { _state = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
