/*
 * Holds one user's race statistics as a protobuf-net message of unsigned varint counters. Tags 1
 * to 25 are required, so each is written on every serialization even when it is zero. Tags 32 and
 * 33 are optional and are dropped from the output when zero. Fields this class does not declare
 * are kept in the extension object, so reading and then writing a message carries them through.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace commonproto
{
    /// <summary>
    /// The Name values only label the schema; only tag numbers go on the wire. Renaming a property
    /// leaves the bytes unchanged, but changing a tag number changes them.
    /// </summary>
    [Serializable, ProtoContract(Name="CharStatInfo")]
    public class CharStatInfo : IExtensible
    {
        private uint _userid;
        /// <summary>
        /// Each field starts with a key equal to tag × 8 + wire type, where varints use wire type
        /// 0. For tag 1 that key is the single byte 8, followed by the varint value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name="userid", DataFormat = DataFormat.TwosComplement)]
        public uint userid
        {
            get { return this._userid; }
            set { this._userid = value; }
        }
        private uint _raceSeason;
        [ProtoMember(2, IsRequired = true, Name="raceSeason", DataFormat = DataFormat.TwosComplement)]
        public uint raceSeason
        {
            get { return this._raceSeason; }
            set { this._raceSeason = value; }
        }
        private uint _raceType;
        [ProtoMember(3, IsRequired = true, Name="raceType", DataFormat = DataFormat.TwosComplement)]
        public uint raceType
        {
            get { return this._raceType; }
            set { this._raceType = value; }
        }
        private uint _raceNum;
        [ProtoMember(4, IsRequired = true, Name="raceNum", DataFormat = DataFormat.TwosComplement)]
        public uint raceNum
        {
            get { return this._raceNum; }
            set { this._raceNum = value; }
        }
        private uint _winNum;
        /// <summary>
        /// Nothing here keeps winNum at or below raceNum; each setter stores whatever value it is
        /// given.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name="winNum", DataFormat = DataFormat.TwosComplement)]
        public uint winNum
        {
            get { return this._winNum; }
            set { this._winNum = value; }
        }
        private uint _totalDamage;
        /// <summary>
        /// Damage totals are uint, ranging from 0 to 4,294,967,295. The largest value takes five
        /// varint bytes, while anything under 128 takes one.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name="totalDamage", DataFormat = DataFormat.TwosComplement)]
        public uint totalDamage
        {
            get { return this._totalDamage; }
            set { this._totalDamage = value; }
        }
        private uint _heroDamage;
        [ProtoMember(7, IsRequired = true, Name="heroDamage", DataFormat = DataFormat.TwosComplement)]
        public uint heroDamage
        {
            get { return this._heroDamage; }
            set { this._heroDamage = value; }
        }
        private uint _killHeroNum;
        [ProtoMember(8, IsRequired = true, Name="killHeroNum", DataFormat = DataFormat.TwosComplement)]
        public uint killHeroNum
        {
            get { return this._killHeroNum; }
            set { this._killHeroNum = value; }
        }
        private uint _killSoldierNum;
        [ProtoMember(9, IsRequired = true, Name="killSoldierNum", DataFormat = DataFormat.TwosComplement)]
        public uint killSoldierNum
        {
            get { return this._killSoldierNum; }
            set { this._killSoldierNum = value; }
        }
        private uint _killMonsterNum;
        [ProtoMember(10, IsRequired = true, Name="killMonsterNum", DataFormat = DataFormat.TwosComplement)]
        public uint killMonsterNum
        {
            get { return this._killMonsterNum; }
            set { this._killMonsterNum = value; }
        }
        private uint _desTowerNum;
        [ProtoMember(11, IsRequired = true, Name="desTowerNum", DataFormat = DataFormat.TwosComplement)]
        public uint desTowerNum
        {
            get { return this._desTowerNum; }
            set { this._desTowerNum = value; }
        }
        private uint _deadNum;
        [ProtoMember(12, IsRequired = true, Name="deadNum", DataFormat = DataFormat.TwosComplement)]
        public uint deadNum
        {
            get { return this._deadNum; }
            set { this._deadNum = value; }
        }
        private uint _assisAtk;
        [ProtoMember(13, IsRequired = true, Name="assisAtk", DataFormat = DataFormat.TwosComplement)]
        public uint assisAtk
        {
            get { return this._assisAtk; }
            set { this._assisAtk = value; }
        }
        private uint _tripleKill;
        [ProtoMember(14, IsRequired = true, Name="tripleKill", DataFormat = DataFormat.TwosComplement)]
        public uint tripleKill
        {
            get { return this._tripleKill; }
            set { this._tripleKill = value; }
        }
        private uint _quadrupleKill;
        [ProtoMember(15, IsRequired = true, Name="quadrupleKill", DataFormat = DataFormat.TwosComplement)]
        public uint quadrupleKill
        {
            get { return this._quadrupleKill; }
            set { this._quadrupleKill = value; }
        }
        private uint _pentaKill;
        /// <summary>
        /// From tag 16 on, the key needs two bytes: 16 × 8 = 128, which is above the one-byte
        /// varint limit of 127.
        /// </summary>
        [ProtoMember(16, IsRequired = true, Name="pentaKill", DataFormat = DataFormat.TwosComplement)]
        public uint pentaKill
        {
            get { return this._pentaKill; }
            set { this._pentaKill = value; }
        }
        private uint _legendary;
        [ProtoMember(17, IsRequired = true, Name="legendary", DataFormat = DataFormat.TwosComplement)]
        public uint legendary
        {
            get { return this._legendary; }
            set { this._legendary = value; }
        }
        private uint _mvpNum;
        [ProtoMember(18, IsRequired = true, Name="mvpNum", DataFormat = DataFormat.TwosComplement)]
        public uint mvpNum
        {
            get { return this._mvpNum; }
            set { this._mvpNum = value; }
        }
        private uint _maxGoldNum;
        /// <summary>
        /// The max* fields are stored values only; setting one does not compare it with the value
        /// it replaces.
        /// </summary>
        [ProtoMember(19, IsRequired = true, Name="maxGoldNum", DataFormat = DataFormat.TwosComplement)]
        public uint maxGoldNum
        {
            get { return this._maxGoldNum; }
            set { this._maxGoldNum = value; }
        }
        private uint _maxDesTowerNum;
        [ProtoMember(20, IsRequired = true, Name="maxDesTowerNum", DataFormat = DataFormat.TwosComplement)]
        public uint maxDesTowerNum
        {
            get { return this._maxDesTowerNum; }
            set { this._maxDesTowerNum = value; }
        }
        private uint _maxDamageNum;
        [ProtoMember(21, IsRequired = true, Name="maxDamageNum", DataFormat = DataFormat.TwosComplement)]
        public uint maxDamageNum
        {
            get { return this._maxDamageNum; }
            set { this._maxDamageNum = value; }
        }
        private uint _maxBeDamgeNum;
        [ProtoMember(22, IsRequired = true, Name="maxBeDamgeNum", DataFormat = DataFormat.TwosComplement)]
        public uint maxBeDamgeNum
        {
            get { return this._maxBeDamgeNum; }
            set { this._maxBeDamgeNum = value; }
        }
        private uint _maxAssistNum;
        [ProtoMember(23, IsRequired = true, Name="maxAssistNum", DataFormat = DataFormat.TwosComplement)]
        public uint maxAssistNum
        {
            get { return this._maxAssistNum; }
            set { this._maxAssistNum = value; }
        }
        private uint _maxKillNum;
        [ProtoMember(24, IsRequired = true, Name="maxKillNum", DataFormat = DataFormat.TwosComplement)]
        public uint maxKillNum
        {
            get { return this._maxKillNum; }
            set { this._maxKillNum = value; }
        }
        private uint _failMvpNum;
        [ProtoMember(25, IsRequired = true, Name="failMvpNum", DataFormat = DataFormat.TwosComplement)]
        public uint failMvpNum
        {
            get { return this._failMvpNum; }
            set { this._failMvpNum = value; }
        }
        private uint _Bdragon;
        /// <summary>
        /// Being optional with default 0, a zero Bdragon is not written, and a reader that never
        /// sees tag 32 leaves the property at 0. When written, its key is 32 × 8 = 256, which takes
        /// two bytes.
        /// </summary>
        [ProtoMember(32, IsRequired = false, Name="Bdragon", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint Bdragon
        {
            get { return this._Bdragon; }
            set { this._Bdragon = value; }
        }
        private uint _Sdragon;
        /// <summary>
        /// Follows the same zero-skipping rule as Bdragon, at tag 33.
        /// </summary>
        [ProtoMember(33, IsRequired = false, Name="Sdragon", DataFormat = DataFormat.TwosComplement), DefaultValue(0L)]
        public uint Sdragon
        {
            get { return this._Sdragon; }
            set { this._Sdragon = value; }
        }
        /// <summary>
        /// Starts null. protobuf-net fills it through GetExtensionObject when it meets tags this
        /// class does not declare, and it writes those bytes back out on serialization.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// This is the explicit IExtensible hook. With createIfMissing false it returns the stored
        /// extension or null; with true it creates one on first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
