/*
 * Describes one hero entry as a protobuf-net message. heroID, getTime and outTime at tags 1 to 3
 * are required and written on every serialization. Tags 4 to 18 hold optional counters and times
 * that are left out of the output when zero. Every field is an unsigned varint, so an unset
 * optional field and one set to 0 read back the same.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace commonproto
{
    [Serializable, ProtoContract(Name="HeroInfo")]
    public class HeroInfo : IExtensible
    {
        private uint _heroID;
        /// <summary>
        /// Because it is required, a zero heroID is still written, as key byte 8 followed by a
        /// single 0 byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="heroID", DataFormat = DataFormat.TwosComplement)]
        public uint heroID
        {
            get { return this._heroID; }
            set { this._heroID = value; }
        }
        private uint _getTime;
        /// <summary>
        /// The class applies no unit or conversion to times; it carries whatever uint was set.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name="getTime", DataFormat = DataFormat.TwosComplement)]
        public uint getTime
        {
            get { return this._getTime; }
            set { this._getTime = value; }
        }
        private uint _outTime;
        /// <summary>
        /// Nothing here checks that outTime comes after getTime.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name="outTime", DataFormat = DataFormat.TwosComplement)]
        public uint outTime
        {
            get { return this._outTime; }
            set { this._outTime = value; }
        }
        private uint _skinID;
        /// <summary>
        /// Optional fields start here. DefaultValue(0L) is a long, but protobuf-net compares it
        /// with the uint value, so a skinID of 0 is skipped on write.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name="skinID", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint skinID
        {
            get { return this._skinID; }
            set { this._skinID = value; }
        }
        private uint _type;
        [ProtoMember(5, IsRequired = false, Name="type", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint type
        {
            get { return this._type; }
            set { this._type = value; }
        }
        private uint _consumeNum;
        [ProtoMember(6, IsRequired = false, Name="consumeNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint consumeNum
        {
            get { return this._consumeNum; }
            set { this._consumeNum = value; }
        }
        private uint _firstWinTime;
        /// <summary>
        /// A zero time is omitted on the wire, so a reader sees 0 both for a time never set and for
        /// one set to zero.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name="firstWinTime", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint firstWinTime
        {
            get { return this._firstWinTime; }
            set { this._firstWinTime = value; }
        }
        private uint _firstMvpTime;
        [ProtoMember(8, IsRequired = false, Name="firstMvpTime", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint firstMvpTime
        {
            get { return this._firstMvpTime; }
            set { this._firstMvpTime = value; }
        }
        private uint _totalRaceNum;
        [ProtoMember(9, IsRequired = false, Name="totalRaceNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint totalRaceNum
        {
            get { return this._totalRaceNum; }
            set { this._totalRaceNum = value; }
        }
        private uint _winRaceNum;
        /// <summary>
        /// As in CharStatInfo, nothing ties winRaceNum to totalRaceNum.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name="winRaceNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint winRaceNum
        {
            get { return this._winRaceNum; }
            set { this._winRaceNum = value; }
        }
        private uint _killHeroNum;
        [ProtoMember(11, IsRequired = false, Name="killHeroNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint killHeroNum
        {
            get { return this._killHeroNum; }
            set { this._killHeroNum = value; }
        }
        private uint _tripleKill;
        [ProtoMember(12, IsRequired = false, Name="tripleKill", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint tripleKill
        {
            get { return this._tripleKill; }
            set { this._tripleKill = value; }
        }
        private uint _quadrupleKill;
        [ProtoMember(13, IsRequired = false, Name="quadrupleKill", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint quadrupleKill
        {
            get { return this._quadrupleKill; }
            set { this._quadrupleKill = value; }
        }
        private uint _pentaKill;
        [ProtoMember(14, IsRequired = false, Name="pentaKill", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint pentaKill
        {
            get { return this._pentaKill; }
            set { this._pentaKill = value; }
        }
        private uint _maxKillHeroNum;
        /// <summary>
        /// Tag 15 is the last with a one-byte key (15 × 8 = 120); tag 16 below needs two bytes
        /// (128).
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name="maxKillHeroNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint maxKillHeroNum
        {
            get { return this._maxKillHeroNum; }
            set { this._maxKillHeroNum = value; }
        }
        private uint _maxKillHeroTime;
        /// <summary>
        /// Stored independently of maxKillHeroNum; setting one does not update the other.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name="maxKillHeroTime", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint maxKillHeroTime
        {
            get { return this._maxKillHeroTime; }
            set { this._maxKillHeroTime = value; }
        }
        private uint _maxassistAtkNum;
        [ProtoMember(17, IsRequired = false, Name="maxassistAtkNum", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint maxassistAtkNum
        {
            get { return this._maxassistAtkNum; }
            set { this._maxassistAtkNum = value; }
        }
        private uint _maxassistAtkTime;
        [ProtoMember(18, IsRequired = false, Name="maxassistAtkTime", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint maxassistAtkTime
        {
            get { return this._maxassistAtkTime; }
            set { this._maxassistAtkTime = value; }
        }
        /// <summary>
        /// Holds fields from tags this class does not declare, so they survive a read followed by a
        /// write.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
