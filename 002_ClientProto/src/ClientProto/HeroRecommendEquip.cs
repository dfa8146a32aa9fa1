/*
 * Contract for one hero's equip list, used as list elements of SCGetRecommendEquip_0x203A. The
 * hero id and equip1 through equip6 are required and always written. equip7 through equip18 are
 * optional with a default of zero and are dropped from the payload when zero. Slot n sits under
 * tag n+1 here, one less than in CSSetRecommendEquip_0x2039, so tags must not be copied between
 * the two.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace ClientProto
{
    [ProtoContract(Name = @"HeroRecommendEquip")]
    [Serializable]
	public class HeroRecommendEquip : IExtensible
	{
		public HeroRecommendEquip() {}
		
		/// <summary>
		/// Tag 1, written even when zero.
		/// </summary>
		private uint _heroID;
		[ProtoMember(1, IsRequired = true, Name=@"heroID", DataFormat = DataFormat.TwosComplement)]
		public uint heroID
		{
			get { return _heroID; }
			set { _heroID = value; }
		}
		/// <summary>
		/// Required, like the next five slots. An all-zero record still writes seven fields (the
		/// hero id plus six zero slots) at two bytes each, which is 14 bytes.
		/// </summary>
		private uint _equip1;
		[ProtoMember(2, IsRequired = true, Name=@"equip1", DataFormat = DataFormat.TwosComplement)]
		public uint equip1
		{
			get { return _equip1; }
			set { _equip1 = value; }
		}
		private uint _equip2;
		[ProtoMember(3, IsRequired = true, Name=@"equip2", DataFormat = DataFormat.TwosComplement)]
		public uint equip2
		{
			get { return _equip2; }
			set { _equip2 = value; }
		}
		private uint _equip3;
		[ProtoMember(4, IsRequired = true, Name=@"equip3", DataFormat = DataFormat.TwosComplement)]
		public uint equip3
		{
			get { return _equip3; }
			set { _equip3 = value; }
		}
		private uint _equip4;
		[ProtoMember(5, IsRequired = true, Name=@"equip4", DataFormat = DataFormat.TwosComplement)]
		public uint equip4
		{
			get { return _equip4; }
			set { _equip4 = value; }
		}
		private uint _equip5;
		[ProtoMember(6, IsRequired = true, Name=@"equip5", DataFormat = DataFormat.TwosComplement)]
		public uint equip5
		{
			get { return _equip5; }
			set { _equip5 = value; }
		}
		private uint _equip6;
		[ProtoMember(7, IsRequired = true, Name=@"equip6", DataFormat = DataFormat.TwosComplement)]
		public uint equip6
		{
			get { return _equip6; }
			set { _equip6 = value; }
		}
		/// <summary>
		/// From equip7 on, slots are optional with default zero. Only nonzero slots are written,
		/// and absent ones read back as zero, so an explicit zero cannot be told apart from an
		/// unset slot.
		/// </summary>
		private uint _equip7;
		[ProtoMember(8, IsRequired = false, Name=@"equip7", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip7
		{
			get { return _equip7; }
			set { _equip7 = value; }
		}
		private uint _equip8;
		[ProtoMember(9, IsRequired = false, Name=@"equip8", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip8
		{
			get { return _equip8; }
			set { _equip8 = value; }
		}
		private uint _equip9;
		[ProtoMember(10, IsRequired = false, Name=@"equip9", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip9
		{
			get { return _equip9; }
			set { _equip9 = value; }
		}
		/// <summary>
		/// equip10 is tag 11. Setting it to 7 adds the bytes 0x58 0x07.
		/// </summary>
		private uint _equip10;
		[ProtoMember(11, IsRequired = false, Name=@"equip10", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip10
		{
			get { return _equip10; }
			set { _equip10 = value; }
		}
		private uint _equip11;
		[ProtoMember(12, IsRequired = false, Name=@"equip11", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip11
		{
			get { return _equip11; }
			set { _equip11 = value; }
		}
		private uint _equip12;
		[ProtoMember(13, IsRequired = false, Name=@"equip12", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip12
		{
			get { return _equip12; }
			set { _equip12 = value; }
		}
		private uint _equip13;
		[ProtoMember(14, IsRequired = false, Name=@"equip13", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip13
		{
			get { return _equip13; }
			set { _equip13 = value; }
		}
		/// <summary>
		/// equip14 is tag 15, the last tag with a one-byte key. equip15 to equip18 use tags 16 to
		/// 19 and need two-byte keys.
		/// </summary>
		private uint _equip14;
		[ProtoMember(15, IsRequired = false, Name=@"equip14", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip14
		{
			get { return _equip14; }
			set { _equip14 = value; }
		}
		private uint _equip15;
		[ProtoMember(16, IsRequired = false, Name=@"equip15", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip15
		{
			get { return _equip15; }
			set { _equip15 = value; }
		}
		private uint _equip16;
		[ProtoMember(17, IsRequired = false, Name=@"equip16", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip16
		{
			get { return _equip16; }
			set { _equip16 = value; }
		}
		private uint _equip17;
		[ProtoMember(18, IsRequired = false, Name=@"equip17", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip17
		{
			get { return _equip17; }
			set { _equip17 = value; }
		}
		private uint _equip18;
		[ProtoMember(19, IsRequired = false, Name=@"equip18", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint equip18
		{
			get { return _equip18; }
			set { _equip18 = value; }
		}
		/// <summary>
		/// Keeps fields this contract does not declare, so they are written back unchanged.
		/// Extensible creates it only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
