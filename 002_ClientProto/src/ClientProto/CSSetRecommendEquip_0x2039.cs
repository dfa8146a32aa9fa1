/*
 * Request contract carrying a type, a hero id and up to eighteen equip slots. The two leading
 * fields are required and always written. The eighteen equip slots are optional with a default of
 * zero, so protobuf-net skips any slot holding zero, and a reader leaves absent slots at zero.
 * Slot n sits under tag n+2, so equip1 is tag 3 and equip18 is tag 20; this numbering differs from
 * HeroRecommendEquip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"CSSetRecommendEquip_0x2039")]
    [Serializable]
	public class CSSetRecommendEquip_0x2039 : IExtensible
	{
		public CSSetRecommendEquip_0x2039() {}
		
		/// <summary>
		/// Tag 1, written even when zero because IsRequired forces output.
		/// </summary>
		private uint _type;
		[ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		/// <summary>
		/// Tag 2. It is also always written, so a hero id of 0 still produces the bytes 0x10 0x00.
		/// </summary>
		private uint _heroID;
		[ProtoMember(2, IsRequired = true, Name=@"heroID", DataFormat = DataFormat.TwosComplement)]
		public uint heroID
		{
			get { return _heroID; }
			set { _heroID = value; }
		}
		/// <summary>
		/// Optional with DefaultValue zero, so a zero here is omitted from the payload. The
		/// receiver cannot tell an explicit zero from a slot that was never set.
		/// </summary>
		private uint _equip1;
		[ProtoMember(3, IsRequired = false, Name=@"equip1", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip1
		{
			get { return _equip1; }
			set { _equip1 = value; }
		}
		/// <summary>
		/// Same pattern as equip1. Setting equip2 to 5 adds the bytes 0x20 0x05 (tag 4, varint 5),
		/// while leaving it at 0 adds nothing.
		/// </summary>
		private uint _equip2;
		[ProtoMember(4, IsRequired = false, Name=@"equip2", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip2
		{
			get { return _equip2; }
			set { _equip2 = value; }
		}
		private uint _equip3;
		[ProtoMember(5, IsRequired = false, Name=@"equip3", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip3
		{
			get { return _equip3; }
			set { _equip3 = value; }
		}
		private uint _equip4;
		[ProtoMember(6, IsRequired = false, Name=@"equip4", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip4
		{
			get { return _equip4; }
			set { _equip4 = value; }
		}
		/// <summary>
		/// Tags run contiguously from 3 to 20 with no gaps. Renumbering any slot would break
		/// compatibility with peers that encode the existing numbers.
		/// </summary>
		private uint _equip5;
		[ProtoMember(7, IsRequired = false, Name=@"equip5", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip5
		{
			get { return _equip5; }
			set { _equip5 = value; }
		}
		private uint _equip6;
		[ProtoMember(8, IsRequired = false, Name=@"equip6", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip6
		{
			get { return _equip6; }
			set { _equip6 = value; }
		}
		private uint _equip7;
		[ProtoMember(9, IsRequired = false, Name=@"equip7", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip7
		{
			get { return _equip7; }
			set { _equip7 = value; }
		}
		private uint _equip8;
		[ProtoMember(10, IsRequired = false, Name=@"equip8", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip8
		{
			get { return _equip8; }
			set { _equip8 = value; }
		}
		private uint _equip9;
		[ProtoMember(11, IsRequired = false, Name=@"equip9", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip9
		{
			get { return _equip9; }
			set { _equip9 = value; }
		}
		/// <summary>
		/// equip10 is tag 12. It still has a one-byte key, like every slot up to equip13.
		/// </summary>
		private uint _equip10;
		[ProtoMember(12, IsRequired = false, Name=@"equip10", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip10
		{
			get { return _equip10; }
			set { _equip10 = value; }
		}
		private uint _equip11;
		[ProtoMember(13, IsRequired = false, Name=@"equip11", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip11
		{
			get { return _equip11; }
			set { _equip11 = value; }
		}
		private uint _equip12;
		[ProtoMember(14, IsRequired = false, Name=@"equip12", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip12
		{
			get { return _equip12; }
			set { _equip12 = value; }
		}
		private uint _equip13;
		[ProtoMember(15, IsRequired = false, Name=@"equip13", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip13
		{
			get { return _equip13; }
			set { _equip13 = value; }
		}
		/// <summary>
		/// equip14 is tag 16, the first slot needing a two-byte key. So equip14 through equip18
		/// each cost one extra byte when nonzero.
		/// </summary>
		private uint _equip14;
		[ProtoMember(16, IsRequired = false, Name=@"equip14", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip14
		{
			get { return _equip14; }
			set { _equip14 = value; }
		}
		private uint _equip15;
		[ProtoMember(17, IsRequired = false, Name=@"equip15", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip15
		{
			get { return _equip15; }
			set { _equip15 = value; }
		}
		private uint _equip16;
		[ProtoMember(18, IsRequired = false, Name=@"equip16", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip16
		{
			get { return _equip16; }
			set { _equip16 = value; }
		}
		private uint _equip17;
		[ProtoMember(19, IsRequired = false, Name=@"equip17", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip17
		{
			get { return _equip17; }
			set { _equip17 = value; }
		}
		private uint _equip18;
		[ProtoMember(20, IsRequired = false, Name=@"equip18", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip18
		{
			get { return _equip18; }
			set { _equip18 = value; }
		}
		/// <summary>
		/// Holds fields this contract does not declare, so they survive a read followed by a write.
		/// It is created lazily, only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
