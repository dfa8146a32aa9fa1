/*
 * Defines protobuf-net message contracts that the serializer turns into and out of protocol buffer
 * bytes; the types only hold data and run no logic of their own. Each property is bound to a
 * numbered tag, and that tag, not the property name or its place in the class, identifies the
 * field on the wire, so tags have to match on both ends. Scalar members are unsigned varints, and
 * repeated members are get-only lists that deserialization fills in place. Nested messages such as
 * SkinIDGetTime and the commonproto element types are written length-prefixed inside their parent,
 * and every type keeps an extension object so unknown fields survive a read and rewrite.
 */
namespace ClientProto
{
    /// <summary>
    /// Carries only a repeated list of commonproto.HeroAttach entries, so an empty message (no tag
    /// 1 present) reads back as an instance with an empty list rather than a null one.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SCGetHeroAttach_0x20A7")]
    [System.Serializable]
    public class SCGetHeroAttach_0x20A7 : ProtoBuf.IExtensible
    {
        public SCGetHeroAttach_0x20A7() {}
        /// <summary>
        /// The list is created once and never replaced: there is no setter, so the serializer adds
        /// decoded elements to this instance. Merging a second payload into the same object appends
        /// to it instead of overwriting.
        /// </summary>
        private readonly System.Collections.Generic.List<commonproto.HeroAttach> _info = new System.Collections.Generic.List<commonproto.HeroAttach>();
        /// <summary>
        /// DataFormat.Default on a message-typed element means each HeroAttach is written as its
        /// own tag-1 entry holding a length prefix and the nested bytes. Zero elements produce no
        /// bytes at all for this member.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<commonproto.HeroAttach> info
        {
            get { return _info; }
        }

        /// <summary>
        /// Backing store for fields whose tags this class does not declare; it stays null until
        /// GetExtensionObject is asked to create it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference.
        /// protobuf-net's Extensible helper creates the backing object on first use only when
        /// createIfMissing is true, which lets unknown fields be kept from a read and written back
        /// out.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required varints: userid at tag 1 and heroID at tag 2. The reply type below reuses both
    /// names but places them at other tags, so copying values between the two must go property by
    /// property, not byte by byte.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"CSGetHeroStatInfo_0x20A8")]
    [System.Serializable]
    public class CSGetHeroStatInfo_0x20A8 : ProtoBuf.IExtensible
    {
        public CSGetHeroStatInfo_0x20A8() {}
        private uint _userid;
        /// <summary>
        /// IsRequired = true makes the serializer write this field even when it holds 0. For
        /// example, userid = 0 still costs two bytes: key 0x08 (tag 1 shifted left three bits, wire
        /// type 0) and value 0x00.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private uint _heroID;
        /// <summary>
        /// TwosComplement on a uint is the plain varint encoding, seven bits per byte. For example,
        /// heroID = 300 is written as 0x10 0xAC 0x02: one key byte for tag 2, then two value bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"heroID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint heroID
        {
            get { return _heroID; }
            set { _heroID = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a skin id (tag 1) with a time value (tag 2). Nothing here reads it on its own; it
    /// appears as the element type of the skinIDS list in SCGetHeroStatInfo_0x20A8.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SkinIDGetTime")]
    [System.Serializable]
    public class SkinIDGetTime : ProtoBuf.IExtensible
    {
        public SkinIDGetTime() {}
        private uint _skinID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"skinID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint skinID
        {
            get { return _skinID; }
            set { _skinID = value; }
        }
        private uint _getTime;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"getTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint getTime
        {
            get { return _getTime; }
            set { _getTime = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Sixteen tagged members: fifteen required varints plus one repeated nested list at tag 14.
    /// Unlike the CS type with the same suffix, heroID sits at tag 1 and userid at tag 16, so the
    /// two layouts do not line up.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SCGetHeroStatInfo_0x20A8")]
    [System.Serializable]
    public class SCGetHeroStatInfo_0x20A8 : ProtoBuf.IExtensible
    {
        public SCGetHeroStatInfo_0x20A8() {}
        private uint _heroID;
        /// <summary>
        /// Tags 1 to 15 need only a single key byte on the wire, so the members declared up to tag
        /// 13 each cost one key byte plus their varint value.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"heroID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint heroID
        {
            get { return _heroID; }
            set { _heroID = value; }
        }
        /// <summary>
        /// Required like its neighbours, so a 0 here is always written and cannot be told apart
        /// from a field that was explicitly set to 0.
        /// </summary>
        private uint _firstWinTime;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"firstWinTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint firstWinTime
        {
            get { return _firstWinTime; }
            set { _firstWinTime = value; }
        }
        private uint _firstMvpTime;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"firstMvpTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint firstMvpTime
        {
            get { return _firstMvpTime; }
            set { _firstMvpTime = value; }
        }
        /// <summary>
        /// totalRaceNum and winRaceNum are independent fields; nothing in this class checks that
        /// one is no greater than the other, so any ratio computed from them must handle
        /// totalRaceNum = 0.
        /// </summary>
        private uint _totalRaceNum;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"totalRaceNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint totalRaceNum
        {
            get { return _totalRaceNum; }
            set { _totalRaceNum = value; }
        }
        private uint _winRaceNum;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"winRaceNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint winRaceNum
        {
            get { return _winRaceNum; }
            set { _winRaceNum = value; }
        }
        private uint _killHeroNum;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"killHeroNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint killHeroNum
        {
            get { return _killHeroNum; }
            set { _killHeroNum = value; }
        }
        /// <summary>
        /// tripleKill, quadrupleKill and pentaKill (tags 7 to 9) are three separate counters, each
        /// encoded on its own, with no relationship between them enforced here.
        /// </summary>
        private uint _tripleKill;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"tripleKill", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint tripleKill
        {
            get { return _tripleKill; }
            set { _tripleKill = value; }
        }
        private uint _quadrupleKill;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"quadrupleKill", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint quadrupleKill
        {
            get { return _quadrupleKill; }
            set { _quadrupleKill = value; }
        }
        private uint _pentaKill;
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"pentaKill", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint pentaKill
        {
            get { return _pentaKill; }
            set { _pentaKill = value; }
        }
        /// <summary>
        /// Tags 10 to 13 pair a count with a time field, maxKillHeroNum with maxKillHeroTime and
        /// maxassistAtkNum with maxassistAtkTime; the class holds them as unrelated uints.
        /// </summary>
        private uint _maxKillHeroNum;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"maxKillHeroNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint maxKillHeroNum
        {
            get { return _maxKillHeroNum; }
            set { _maxKillHeroNum = value; }
        }
        private uint _maxKillHeroTime;
        [ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"maxKillHeroTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint maxKillHeroTime
        {
            get { return _maxKillHeroTime; }
            set { _maxKillHeroTime = value; }
        }
        private uint _maxassistAtkNum;
        [ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"maxassistAtkNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint maxassistAtkNum
        {
            get { return _maxassistAtkNum; }
            set { _maxassistAtkNum = value; }
        }
        private uint _maxassistAtkTime;
        [ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"maxassistAtkTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint maxassistAtkTime
        {
            get { return _maxassistAtkTime; }
            set { _maxassistAtkTime = value; }
        }
        /// <summary>
        /// Get-only list of nested SkinIDGetTime messages. Each element is written as its own
        /// tag-14 entry wrapping that element's tag-1 and tag-2 varints, and decoding appends to
        /// this list.
        /// </summary>
        private readonly System.Collections.Generic.List<SkinIDGetTime> _skinIDS = new System.Collections.Generic.List<SkinIDGetTime>();
        [ProtoBuf.ProtoMember(14, Name = @"skinIDS", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<SkinIDGetTime> skinIDS
        {
            get { return _skinIDS; }
        }

        /// <summary>
        /// getTime at tag 15 is the last tag that fits in a one-byte key: 15 shifted left by 3 is
        /// 120, below 128.
        /// </summary>
        private uint _getTime;
        [ProtoBuf.ProtoMember(15, IsRequired = true, Name = @"getTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint getTime
        {
            get { return _getTime; }
            set { _getTime = value; }
        }
        /// <summary>
        /// userid at tag 16 needs a two-byte key: 16 shifted left by 3 is 128, which varint-encodes
        /// as 0x80 0x01. Renumbering it below 16 would change the wire format for both ends.
        /// </summary>
        private uint _userid;
        [ProtoBuf.ProtoMember(16, IsRequired = true, Name = @"userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no constructor, so the compiler supplies a public parameterless one, which the
    /// serializer uses. Its field layout is tag for tag the same as CSSelectPlace_0x20A9, so bytes
    /// from either type decode as the other.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"SCSelectPlace_0x20A9")]
    public class SCSelectPlace_0x20A9 : ProtoBuf.IExtensible
    {

        private uint _userid;

        /// <summary>
        /// The only required member of this type; the two choice fields after it are optional.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        private uint _firstchoice;
        /// <summary>
        /// IsRequired = false together with DefaultValue(0) makes the serializer skip this field
        /// whenever it is 0. A reader then gets 0 either way, so 0 means "absent or zero" and no
        /// other value can signal "not chosen".
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"firstchoice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint firstchoice
        {
            get { return _firstchoice; }
            set { _firstchoice = value; }
        }

        private uint _secondchoice;
        /// <summary>
        /// Same optional rule as firstchoice: secondchoice = 5 is written as 0x18 0x05, while
        /// secondchoice = 0 writes nothing at all.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"secondchoice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint secondchoice
        {
            get { return _secondchoice; }
            set { _secondchoice = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Same three tags, types and optional rules as SCSelectPlace_0x20A9: userid required at tag 1,
    /// then firstchoice and secondchoice skipped when 0.
    /// </summary>
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"CSSelectPlace_0x20A9")]
    public class CSSelectPlace_0x20A9 : ProtoBuf.IExtensible
    {

        private uint _userid;

        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        private uint _firstchoice;
        /// <summary>
        /// Left out of the output when 0, as in the SC type; callers that need 0 as a real choice
        /// cannot express it through this field.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"firstchoice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint firstchoice
        {
            get { return _firstchoice; }
            set { _firstchoice = value; }
        }

        private uint _secondchoice;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"secondchoice", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint secondchoice
        {
            get { return _secondchoice; }
            set { _secondchoice = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required varints, student at tag 1 and Mentor at tag 2. The same two-field layout is
    /// used by SCAnswerGetMyMentor_0x20AB, CSAcceptStudent_0x20AC, SCAnswerAcceptStudent_0x20AD,
    /// SCRelieveMentorStudent_0x20AE and SCStudentBeTeacher_0x20B0.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"CSGetMyMentor_0x20AA")]
    [System.Serializable]
    public class CSGetMyMentor_0x20AA : ProtoBuf.IExtensible
    {
        public CSGetMyMentor_0x20AA() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Seven required members: student and Mentor at tags 1 and 2, then studentScore, name,
    /// qualityscore, vip and top100 at tags 3 to 7. SCAcceptStudent_0x20AC declares exactly the
    /// same tags and types.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SCGetMyMentor_0x20AA")]
    [System.Serializable]
    public class SCGetMyMentor_0x20AA : ProtoBuf.IExtensible
    {
        public SCGetMyMentor_0x20AA() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }
        private uint _studentScore;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"studentScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint studentScore
        {
            get { return _studentScore; }
            set { _studentScore = value; }
        }
        /// <summary>
        /// The only string in this type, written as a length-delimited UTF-8 field at tag 4. It has
        /// no initializer, so it is null until set or decoded.
        /// </summary>
        private string _name;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private uint _qualityscore;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"qualityscore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint qualityscore
        {
            get { return _qualityscore; }
            set { _qualityscore = value; }
        }
        private uint _vip;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"vip", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint vip
        {
            get { return _vip; }
            set { _vip = value; }
        }
        /// <summary>
        /// top100 is an ordinary uint like the others; nothing here limits it to 0 and 1 or to any
        /// range.
        /// </summary>
        private uint _top100;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"top100", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint top100
        {
            get { return _top100; }
            set { _top100 = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Adds a required tab varint at tag 3 after the student/Mentor pair.
    /// CSAnswerAcceptStudent_0x20AD and CSRelieveMentorStudent_0x20AE use the same three-tag
    /// layout.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"CSAnswerGetMyMentor_0x20AB")]
    [System.Serializable]
    public class CSAnswerGetMyMentor_0x20AB : ProtoBuf.IExtensible
    {
        public CSAnswerGetMyMentor_0x20AB() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }
        /// <summary>
        /// Required, so tab = 0 is still written (key 0x18, value 0x00) rather than omitted.
        /// </summary>
        private uint _tab;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"tab", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint tab
        {
            get { return _tab; }
            set { _tab = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Only the student/Mentor pair at tags 1 and 2. If a sender included a tag 3, it would be kept
    /// in the extension object rather than dropped.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SCAnswerGetMyMentor_0x20AB")]
    [System.Serializable]
    public class SCAnswerGetMyMentor_0x20AB : ProtoBuf.IExtensible
    {
        public SCAnswerGetMyMentor_0x20AB() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same student/Mentor pair as CSGetMyMentor_0x20AA; the contract name is the only thing that
    /// tells the two apart.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"CSAcceptStudent_0x20AC")]
    [System.Serializable]
    public class CSAcceptStudent_0x20AC : ProtoBuf.IExtensible
    {
        public CSAcceptStudent_0x20AC() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Mirrors SCGetMyMentor_0x20AB member for member, so code that fills one can fill the other
    /// the same way, property by property.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SCAcceptStudent_0x20AC")]
    [System.Serializable]
    public class SCAcceptStudent_0x20AC : ProtoBuf.IExtensible
    {
        public SCAcceptStudent_0x20AC() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }
        private uint _studentScore;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"studentScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint studentScore
        {
            get { return _studentScore; }
            set { _studentScore = value; }
        }
        /// <summary>
        /// Null until set, like the name in SCGetMyMentor_0x20AB; there is no empty-string default
        /// here.
        /// </summary>
        private string _name;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private uint _qualityscore;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"qualityscore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint qualityscore
        {
            get { return _qualityscore; }
            set { _qualityscore = value; }
        }
        private uint _vip;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"vip", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint vip
        {
            get { return _vip; }
            set { _vip = value; }
        }
        private uint _top100;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"top100", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint top100
        {
            get { return _top100; }
            set { _top100 = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// student, Mentor and tab as required varints at tags 1 to 3, the same layout as
    /// CSAnswerGetMyMentor_0x20AB.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"CSAnswerAcceptStudent_0x20AD")]
    [System.Serializable]
    public class CSAnswerAcceptStudent_0x20AD : ProtoBuf.IExtensible
    {
        public CSAnswerAcceptStudent_0x20AD() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }
        private uint _tab;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"tab", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint tab
        {
            get { return _tab; }
            set { _tab = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Two required varints with the same tags as the other student/Mentor replies in this
    /// namespace.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SCAnswerAcceptStudent_0x20AD")]
    [System.Serializable]
    public class SCAnswerAcceptStudent_0x20AD : ProtoBuf.IExtensible
    {
        public SCAnswerAcceptStudent_0x20AD() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required varints: student, Mentor and tab. A reader with a type that drops tab would
    /// keep tag 3 only in its extension object.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"CSRelieveMentorStudent_0x20AE")]
    [System.Serializable]
    public class CSRelieveMentorStudent_0x20AE : ProtoBuf.IExtensible
    {
        public CSRelieveMentorStudent_0x20AE() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }
        private uint _tab;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"tab", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint tab
        {
            get { return _tab; }
            set { _tab = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Student/Mentor pair only; it does not carry the tab value that CSRelieveMentorStudent_0x20AE
    /// sends.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SCRelieveMentorStudent_0x20AE")]
    [System.Serializable]
    public class SCRelieveMentorStudent_0x20AE : ProtoBuf.IExtensible
    {
        public SCRelieveMentorStudent_0x20AE() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds just a required userid at tag 1; an instance left at its defaults still serializes to
    /// the two bytes 0x08 0x00.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"CSPushMentorStudent_0x20AF")]
    [System.Serializable]
    public class CSPushMentorStudent_0x20AF : ProtoBuf.IExtensible
    {
        public CSPushMentorStudent_0x20AF() {}
        private uint _userid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The one type here that mixes repeated and optional members: two get-only lists (tags 1 and
    /// 3) and two uints that are omitted when 0 (tags 2 and 4).
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SCPushMentorStudent_0x20AF")]
    [System.Serializable]
    public class SCPushMentorStudent_0x20AF : ProtoBuf.IExtensible
    {
        public SCPushMentorStudent_0x20AF() {}
        /// <summary>
        /// A repeated uint written unpacked, since IsPacked is not set: each value gets its own
        /// key. For example, the values 1 and 2 are written as 0x08 0x01 0x08 0x02.
        /// </summary>
        private readonly System.Collections.Generic.List<uint> _match_gate = new System.Collections.Generic.List<uint>();
        [ProtoBuf.ProtoMember(1, Name = @"match_gate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<uint> match_gate
        {
            get { return _match_gate; }
        }
        private uint _mentor;
        /// <summary>
        /// The contract name is lowercase "mentor" here, where other types use "Mentor"; the wire
        /// matches only on tag 2. Because it is optional with default 0, a 0 value is not written.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint mentor
        {
            get { return _mentor; }
            set { _mentor = value; }
        }
        /// <summary>
        /// Get-only list of nested commonproto.student messages, each one a length-prefixed tag-3
        /// entry; decoding appends to this existing list.
        /// </summary>
        private readonly System.Collections.Generic.List<commonproto.student> _stu = new System.Collections.Generic.List<commonproto.student>();
        [ProtoBuf.ProtoMember(3, Name = @"stu", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<commonproto.student> stu
        {
            get { return _stu; }
        }
        private uint _GardSelf;
        /// <summary>
        /// Optional with default 0, so GardSelf = 0 leaves no bytes and reads back as 0, the same
        /// as a message that never had the field.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"GardSelf", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(uint))]
        public uint GardSelf
        {
            get { return _GardSelf; }
            set { _GardSelf = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Student/Mentor pair at tags 1 and 2, both required, with nothing else.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SCStudentBeTeacher_0x20B0")]
    [System.Serializable]
    public class SCStudentBeTeacher_0x20B0 : ProtoBuf.IExtensible
    {
        public SCStudentBeTeacher_0x20B0() {}
        private uint _student;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"student", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint student
        {
            get { return _student; }
            set { _student = value; }
        }
        private uint _Mentor;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Mentor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint Mentor
        {
            get { return _Mentor; }
            set { _Mentor = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Required userid at tag 1 and tab at tag 2. Tab sits one tag lower than in the three-field
    /// student/Mentor/tab types, because there is no separate student and Mentor pair here.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"CSStudentMentor_0x20B1")]
    [System.Serializable]
    public class CSStudentMentor_0x20B1 : ProtoBuf.IExtensible
    {
        public CSStudentMentor_0x20B1() {}
        private uint _userid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// Required, so every instance writes both of its tags even when both values are 0.
        /// </summary>
        private uint _tab;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"tab", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint tab
        {
            get { return _tab; }
            set { _tab = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
