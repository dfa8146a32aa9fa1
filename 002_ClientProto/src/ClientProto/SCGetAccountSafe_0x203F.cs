/*
 * Response contract with three required unsigned fields, phone, mibao and emial, under tags 1 to
 * 3, each written even when zero. It shares its suffix with CSGetAccountSafe_0x203F.
 */
using System;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"SCGetAccountSafe_0x203F")]
    [Serializable]
	public class SCGetAccountSafe_0x203F : IExtensible
	{
		public SCGetAccountSafe_0x203F() {}
		
		/// <summary>
		/// Declared as a uint varint, so this field carries a number and no text. Values above
		/// uint.MaxValue cannot be represented.
		/// </summary>
		private uint _phone;
		[ProtoMember(1, IsRequired = true, Name=@"phone", DataFormat = DataFormat.TwosComplement)]
		public uint phone
		{
			get { return _phone; }
			set { _phone = value; }
		}
		private uint _mibao;
		[ProtoMember(2, IsRequired = true, Name=@"mibao", DataFormat = DataFormat.TwosComplement)]
		public uint mibao
		{
			get { return _mibao; }
			set { _mibao = value; }
		}
		private uint _emial;
		[ProtoMember(3, IsRequired = true, Name=@"emial", DataFormat = DataFormat.TwosComplement)]
		public uint emial
		{
			get { return _emial; }
			set { _emial = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
