/*
 * Defines message contracts for protobuf-net. Each class holds only data, and the ProtoMember tag
 * on each property decides where its value goes in the serialized bytes. The serializer reads and
 * writes values through the setters and getters, and it fills repeated fields by adding to the
 * get-only list properties. Each class also implements IExtensible, so fields with tags it does
 * not declare are kept in an extension object that is created only when first needed. Members
 * marked IsRequired are always written, even when zero. Members with a DefaultValue are left out
 * of the bytes when they equal that default.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ClientProto
{

    /// <summary>
    /// Holds a repeated uint under tag 1 and a required uint under tag 2. An instance with an empty
    /// mentor list and tab at 0 still serializes to the two bytes 0x10 0x00, because tab is
    /// required and an empty list writes nothing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCStudentMentor_0x20B1")]
    public class SCStudentMentor_0x20B1 : IExtensible
    {
        private uint _tab;
        /// <summary>
        /// Holds the data of any fields read with tags this class does not declare. It stays null
        /// until protobuf-net asks for it with createIfMissing true, so a message with no unknown
        /// fields never allocates one.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and created with the instance, so mentor is never null. The serializer adds
        /// items to this existing list, so deserializing into an instance that already has items
        /// appends to them rather than replacing them.
        /// </summary>
        private readonly List<uint> _mentor = new List<uint>();
        public SCStudentMentor_0x20B1()
        {
        }


        /// <summary>
        /// Not packed, so each element is written as its own key and varint. For example, mentor =
        /// [5, 7] becomes 0x08 0x05 0x08 0x07, keeping list order and any duplicates.
        /// </summary>
        [ProtoMember(1, Name = @"mentor", DataFormat = DataFormat.TwosComplement)]
        public List<uint> mentor
        {
            get { return _mentor; }
        }


        /// <summary>
        /// IsRequired makes protobuf-net write tab even when it is 0. TwosComplement means a plain
        /// varint, so tab = 300 is written as key 0x10 (tag 2, varint) followed by 0xAC 0x02.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"tab", DataFormat = DataFormat.TwosComplement)]
        public uint tab
        {
            get { return _tab; }
            set { _tab = value; }
        }

        /// <summary>
        /// The serializer calls this explicit IExtensible member to store or read unknown fields.
        /// Extensible.GetExtensionObject writes a new object into extensionObject through the ref
        /// only when createIfMissing is true. Otherwise it returns the current value, which can be
        /// null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Its only member is a repeated uint under tag 1. An instance with an empty list therefore
    /// serializes to zero bytes, apart from any unknown fields kept in its extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetAllStudent_0x20B2")]
    public class CSGetAllStudent_0x20B2 : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<uint> _userid = new List<uint>();
        public CSGetAllStudent_0x20B2()
        {
        }


        /// <summary>
        /// Elements go out in list order under tag 1, one key and varint each. Duplicate ids are
        /// written as they stand, since a List does no deduplication.
        /// </summary>
        [ProtoMember(1, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        public List<uint> userid
        {
            get { return _userid; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries a repeated list of commonproto.student under tag 1. Each element is written in list
    /// order using whatever contract protobuf-net has for that type.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCGetAllStudent_0x20B2")]
    public class SCGetAllStudent_0x20B2 : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<commonproto.student> _stu = new List<commonproto.student>();
        public SCGetAllStudent_0x20B2()
        {
        }


        /// <summary>
        /// DataFormat.Default leaves the element encoding to protobuf-net's handling of the element
        /// type. The TwosComplement setting used elsewhere only matters for integer members.
        /// </summary>
        [ProtoMember(1, Name = @"stu", DataFormat = DataFormat.Default)]
        public List<commonproto.student> stu
        {
            get { return _stu; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds one required uint. Because the value is always written, EffectID = 0 still produces
    /// 0x08 0x00, so the tag is present in the bytes rather than absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSSetKillerEffect_0x20B3")]
    public class CSSetKillerEffect_0x20B3 : IExtensible
    {
        private uint _EffectID;
        private IExtension extensionObject;
        public CSSetKillerEffect_0x20B3()
        {
        }


        /// <summary>
        /// A uint varint takes one byte for values up to 127. The largest value, 4294967295, takes
        /// five bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"EffectID", DataFormat = DataFormat.TwosComplement)]
        public uint EffectID
        {
            get { return _EffectID; }
            set { _EffectID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same layout as CSSetKillerEffect_0x20B3: one required uint at tag 1. The bytes of either
    /// class parse into the other, landing in EmojiID or EffectID.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSSetRaceEmoji_0x20B4")]
    public class CSSetRaceEmoji_0x20B4 : IExtensible
    {
        private uint _EmojiID;
        private IExtension extensionObject;
        public CSSetRaceEmoji_0x20B4()
        {
        }


        [ProtoMember(1, IsRequired = true, Name = @"EmojiID", DataFormat = DataFormat.TwosComplement)]
        public uint EmojiID
        {
            get { return _EmojiID; }
            set { _EmojiID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Holds two required uints at tags 1 and 2. With FirRuneType = 1 and SecRuneType = 2, the
    /// whole message is 0x08 0x01 0x10 0x02.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSDelicateRuneCompound_0x20B5")]
    public class CSDelicateRuneCompound_0x20B5 : IExtensible
    {
        private uint _FirRuneType;
        private uint _SecRuneType;
        private IExtension extensionObject;

        public CSDelicateRuneCompound_0x20B5()
        { }

        [ProtoMember(1, IsRequired = true, Name = @"FirRuneType", DataFormat = DataFormat.TwosComplement)]
        public uint FirRuneType
        {
            get { return _FirRuneType; }
            set { _FirRuneType = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"SecRuneType", DataFormat = DataFormat.TwosComplement)]
        public uint SecRuneType
        {
            get { return _SecRuneType; }
            set { _SecRuneType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Repeats tags 1 and 2 with the same types as CSDelicateRuneCompound_0x20B5, then adds a
    /// required uint at tag 3 and a list at tag 4. Bytes of that class therefore parse into this
    /// one, with NewRuneType left at 0 and costItems empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCDelicateRuneCompound_0x20B5")]
    public class SCDelicateRuneCompound_0x20B5 : IExtensible
    {
        private uint _FirRuneType;
        private uint _SecRuneType;
        private uint _NewRuneType;
        private IExtension extensionObject;
        /// <summary>
        /// Initialized in its declaration, so costItems is non-null right after construction. It
        /// stays non-null after deserialization even when no tag 4 entries arrive.
        /// </summary>
        private readonly List<commonproto.ItemInfo> _costItems = new List<commonproto.ItemInfo>();

        public SCDelicateRuneCompound_0x20B5()
        { }

        [ProtoMember(1, IsRequired = true, Name = @"FirRuneType", DataFormat = DataFormat.TwosComplement)]
        public uint FirRuneType
        {
            get { return _FirRuneType; }
            set { _FirRuneType = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"SecRuneType", DataFormat = DataFormat.TwosComplement)]
        public uint SecRuneType
        {
            get { return _SecRuneType; }
            set { _SecRuneType = value; }
        }

        /// <summary>
        /// New fields here need a number other than 1 to 4. Reusing a tag would make older bytes
        /// fill the wrong member.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"NewRuneType", DataFormat = DataFormat.TwosComplement)]
        public uint NewRuneType
        {
            get { return _NewRuneType; }
            set { _NewRuneType = value; }
        }

        [ProtoMember(4, Name = @"costItems", DataFormat = DataFormat.Default)]
        public List<commonproto.ItemInfo> costItems
        {
            get { return _costItems; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs a required uint with a required string. leave_msg has no initializer, so it starts as
    /// null, unlike the optional strings further down, which start as empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSInviteFriend_0x3100")]
    public class CSInviteFriend_0x3100 : IExtensible
    {
        private uint _invitee_id;
        private string _leave_msg;
        private IExtension extensionObject;
        public CSInviteFriend_0x3100()
        {
        }


        [ProtoMember(1, IsRequired = true, Name = @"invitee_id", DataFormat = DataFormat.TwosComplement)]
        public uint invitee_id
        {
            get { return _invitee_id; }
            set { _invitee_id = value; }
        }

        /// <summary>
        /// Strings are written as UTF-8 with a length prefix. For example, leave_msg = "hi" under
        /// tag 2 becomes 0x12 0x02 followed by the two bytes of "hi".
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"leave_msg", DataFormat = DataFormat.Default)]
        public string leave_msg
        {
            get { return _leave_msg; }
            set { _leave_msg = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds two required uints. accept is a uint, not a bool, so any value from 0 to 4294967295
    /// can be carried, and the class itself places no limit on it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSInviteFriendAck_0x3102")]
    public class CSInviteFriendAck_0x3102 : IExtensible
    {
        private uint _accept;
        private uint _inviter_id;
        private IExtension extensionObject;
        public CSInviteFriendAck_0x3102()
        {
        }


        [ProtoMember(1, IsRequired = true, Name = @"accept", DataFormat = DataFormat.TwosComplement)]
        public uint accept
        {
            get { return _accept; }
            set { _accept = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"inviter_id", DataFormat = DataFormat.TwosComplement)]
        public uint inviter_id
        {
            get { return _inviter_id; }
            set { _inviter_id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Both members are optional, each with a DefaultValue equal to its initial value. An untouched
    /// instance serializes to zero bytes, and op_type = 3 alone gives 0x08 0x03.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSFriendOpt_0x3104")]
    public class CSFriendOpt_0x3104 : IExtensible
    {
        private uint _op_type = default(uint);
        private uint _user_id = default(uint);
        private IExtension extensionObject;
        public CSFriendOpt_0x3104()
        {
        }


        /// <summary>
        /// The DefaultValue has to agree with the field initializer. protobuf-net skips a value
        /// equal to DefaultValue when writing, and a skipped field keeps its initializer when read.
        /// If the two matched no longer, a skipped value would come back as something else.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"op_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint op_type
        {
            get { return _op_type; }
            set { _op_type = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Uses the same tags, types and defaults as CSFriendOpt_0x3104. Bytes written by one class
    /// read back unchanged into the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCFriendOpt_0x3104")]
    public class SCFriendOpt_0x3104 : IExtensible
    {
        private uint _op_type = default(uint);
        private uint _user_id = default(uint);
        private IExtension extensionObject;
        public SCFriendOpt_0x3104()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"op_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint op_type
        {
            get { return _op_type; }
            set { _op_type = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// player_name starts as the empty string and carries the same DefaultValue. An empty name is
    /// therefore left out, and the message is then zero bytes long.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSSearchPlayer_0x3109")]
    public class CSSearchPlayer_0x3109 : IExtensible
    {
        private string _player_name = @"";
        private IExtension extensionObject;
        public CSSearchPlayer_0x3109()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"player_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string player_name
        {
            get { return _player_name; }
            set { _player_name = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Declares no members, so its serialized form is empty unless its extension object holds
    /// unknown fields read earlier. protobuf-net writes only members that carry a ProtoMember tag,
    /// so any field added here needs one.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetNearPlayerList_0x310A")]
    public class CSGetNearPlayerList_0x310A : IExtensible
    {
        private IExtension extensionObject;
        public CSGetNearPlayerList_0x310A()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Also has no members. Its bytes match those of CSGetNearPlayerList_0x310A, since both are
    /// empty, so nothing in the bytes tells the two apart.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetLastlyFightPlayerList_0x310B")]
    public class CSGetLastlyFightPlayerList_0x310B : IExtensible
    {
        private IExtension extensionObject;
        public CSGetLastlyFightPlayerList_0x310B()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A third class with no members. Deserializing any bytes into it keeps every field in the
    /// extension object, because it declares no tags of its own.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetRecommendPlayerList_0x310C")]
    public class CSGetRecommendPlayerList_0x310C : IExtensible
    {
        private IExtension extensionObject;
        public CSGetRecommendPlayerList_0x310C()
        {
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds one required uint at tag 1, the same tag and type as invitee_id in
    /// CSInviteFriend_0x3100. That class's bytes parse here, with leave_msg kept as an unknown
    /// field in the extension object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSInviteMakeTeam")]
    public class CSInviteMakeTeam : IExtensible
    {
        private uint _invitee_id;
        private IExtension extensionObject;
        public CSInviteMakeTeam()
        {
        }


        [ProtoMember(1, IsRequired = true, Name = @"invitee_id", DataFormat = DataFormat.TwosComplement)]
        public uint invitee_id
        {
            get { return _invitee_id; }
            set { _invitee_id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds three required uints at tags 1 to 3. Tag 1 matches accept in CSInviteFriendAck_0x3102,
    /// but tag 2 here is IsNotReceiveMsg5Min rather than inviter_id. Reading that class's bytes
    /// into this one therefore moves its inviter_id into IsNotReceiveMsg5Min.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSInviteMakeTeamAck")]
    public class CSInviteMakeTeamAck : IExtensible
    {
        private uint _accept;
        private uint _IsNotReceiveMsg5Min;
        private uint _inviter_id;
        private IExtension extensionObject;
        public CSInviteMakeTeamAck()
        {
        }


        [ProtoMember(1, IsRequired = true, Name = @"accept", DataFormat = DataFormat.TwosComplement)]
        public uint accept
        {
            get { return _accept; }
            set { _accept = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"IsNotReceiveMsg5Min", DataFormat = DataFormat.TwosComplement)]
        public uint IsNotReceiveMsg5Min
        {
            get { return _IsNotReceiveMsg5Min; }
            set { _IsNotReceiveMsg5Min = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"inviter_id", DataFormat = DataFormat.TwosComplement)]
        public uint inviter_id
        {
            get { return _inviter_id; }
            set { _inviter_id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Combines a required string with two required uints. rankname has no initializer and starts
    /// as null, while SCGetRankInfo.rankName starts as empty. The two names also differ in case,
    /// which matters only in code, since the bytes carry tags, not names.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetRankInfo")]
    public class CSGetRankInfo : IExtensible
    {
        private string _rankname;
        private uint _startID;
        private uint _endID;
        private IExtension extensionObject;
        public CSGetRankInfo()
        {
        }


        [ProtoMember(1, IsRequired = true, Name = @"rankname", DataFormat = DataFormat.Default)]
        public string rankname
        {
            get { return _rankname; }
            set { _rankname = value; }
        }

        /// <summary>
        /// startID and endID are plain varints. With startID = 1 and endID = 10, the message ends
        /// with 0x10 0x01 0x18 0x0A.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"startID", DataFormat = DataFormat.TwosComplement)]
        public uint startID
        {
            get { return _startID; }
            set { _startID = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"endID", DataFormat = DataFormat.TwosComplement)]
        public uint endID
        {
            get { return _endID; }
            set { _endID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Mixes required numbers, a repeated list and an optional string. On read, totalCount and
    /// selfRank come from tags 1 and 2, elems gains one item per tag 3 entry in arrival order, and
    /// rankName stays empty if tag 4 is missing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCGetRankInfo")]
    public class SCGetRankInfo : IExtensible
    {
        private uint _totalCount;
        /// <summary>
        /// Signed and written with TwosComplement. A negative value such as -1 takes ten varint
        /// bytes (its sign-extended 64-bit form), while 0 to 127 take one byte.
        /// </summary>
        private int _selfRank;
        private IExtension extensionObject;
        private readonly List<commonproto.ScoreRankElem> _elems = new List<commonproto.ScoreRankElem>();
        private string _rankName = @"";
        public SCGetRankInfo()
        {
        }


        /// <summary>
        /// The Name in ProtoMember does not reach the bytes; only the tag number does. Renaming the
        /// property leaves the format unchanged, while renumbering the tag stops older bytes from
        /// landing here.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"totalCount", DataFormat = DataFormat.TwosComplement)]
        public uint totalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"selfRank", DataFormat = DataFormat.TwosComplement)]
        public int selfRank
        {
            get { return _selfRank; }
            set { _selfRank = value; }
        }

        /// <summary>
        /// elems is not required, so an empty list writes nothing, and the reader sees an empty
        /// list rather than null.
        /// </summary>
        [ProtoMember(3, Name = @"elems", DataFormat = DataFormat.Default)]
        public List<commonproto.ScoreRankElem> elems
        {
            get { return _elems; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"rankName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string rankName
        {
            get { return _rankName; }
            set { _rankName = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Both members are required, and rankName starts as null until set. rankName is tag 2 here but
    /// tag 5 in SCGetPlayerRanking, so the two classes share the field name without sharing the
    /// number.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetPlayerRanking")]
    public class CSGetPlayerRanking : IExtensible
    {
        private uint _userid;
        private string _rankName;
        private IExtension extensionObject;
        public CSGetPlayerRanking()
        {
        }


        [ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"rankName", DataFormat = DataFormat.Default)]
        public string rankName
        {
            get { return _rankName; }
            set { _rankName = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds five required members. index is signed while userid, iconid and score are unsigned, so
    /// index = -1 is ten bytes after key 0x20, and score can reach 4294967295.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCGetPlayerRanking")]
    public class SCGetPlayerRanking : IExtensible
    {
        private uint _userid;
        private uint _iconid;
        private uint _score;
        private int _index;
        private string _rankName;
        private IExtension extensionObject;
        public SCGetPlayerRanking()
        {
        }




        [ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = DataFormat.TwosComplement)]
        public uint userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"iconid", DataFormat = DataFormat.TwosComplement)]
        public uint iconid
        {
            get { return _iconid; }
            set { _iconid = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        public uint score
        {
            get { return _score; }
            set { _score = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"index", DataFormat = DataFormat.TwosComplement)]
        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"rankName", DataFormat = DataFormat.Default)]
        public string rankName
        {
            get { return _rankName; }
            set { _rankName = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Every member is optional, with a default matching its initializer, so an instance left as
    /// constructed writes nothing. protobuf-net writes members in tag order, so name (tag 3) comes
    /// before state (tag 4) even though _state is declared first.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCInitMoleInfo")]
    public class SCInitMoleInfo : IExtensible
    {
        private uint _iconid = default(uint);
        private uint _charid = default(uint);
        private uint _state = default(uint);
        private IExtension extensionObject;
        private string _name = @"";
        public SCInitMoleInfo()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"iconid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint iconid
        {
            get { return _iconid; }
            set { _iconid = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"charid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint charid
        {
            get { return _charid; }
            set { _charid = value; }
        }

        /// <summary>
        /// name starts as the empty string, so a missing tag 3 reads back as "", not null.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint state
        {
            get { return _state; }
            set { _state = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds only state, which is optional with a default of 0. state = 0 gives an empty message
    /// and state = 2 gives 0x08 0x02. A reader of an empty message sees state as 0 either way.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCNotifyMoleState")]
    public class SCNotifyMoleState : IExtensible
    {
        private uint _state = default(uint);
        private IExtension extensionObject;
        public SCNotifyMoleState()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint state
        {
            get { return _state; }
            set { _state = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds one nested value at tag 1. The field and its DefaultValue both use
    /// default(commonproto.MailInfo), so leaving newMail unset writes nothing, and bytes without
    /// tag 1 leave it at that default.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCNotifyNewMail_0x3301")]
    public class SCNotifyNewMail_0x3301 : IExtensible
    {
        private commonproto.MailInfo _newMail = default(commonproto.MailInfo);
        private IExtension extensionObject;
        public SCNotifyNewMail_0x3301()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"newMail", DataFormat = DataFormat.Default)]
        [DefaultValue(default(commonproto.MailInfo))]
        public commonproto.MailInfo newMail
        {
            get { return _newMail; }
            set { _newMail = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds one optional mailid. A mailid of 0 equals the default and is not written, so the
    /// request body is then empty and still reads back as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSReadMail_0x3302")]
    public class CSReadMail_0x3302 : IExtensible
    {
        private uint _mailid = default(uint);
        private IExtension extensionObject;
        public CSReadMail_0x3302()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint mailid
        {
            get { return _mailid; }
            set { _mailid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Has the same single optional uint at tag 1 as CSReadMail_0x3302. The four mail classes below
    /// share this layout too, so all six read each other's bytes into mailid.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCReadMailResult_0x3302")]
    public class SCReadMailResult_0x3302 : IExtensible
    {
        private uint _mailid = default(uint);
        private IExtension extensionObject;
        public SCReadMailResult_0x3302()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint mailid
        {
            get { return _mailid; }
            set { _mailid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// For example, mailid = 300 is written as 0x08 0xAC 0x02, and any of the other single-mailid
    /// classes reads those bytes back as 300.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSGetAllMailItem_0x3304")]
    public class CSGetAllMailItem_0x3304 : IExtensible
    {
        private uint _mailid = default(uint);
        private IExtension extensionObject;
        public CSGetAllMailItem_0x3304()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint mailid
        {
            get { return _mailid; }
            set { _mailid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Identical in layout to CSGetAllMailItem_0x3304. Its extension object belongs to each
    /// instance, so unknown fields read into one instance are not seen by another.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCGetAllMailItemResult_0x3304")]
    public class SCGetAllMailItemResult_0x3304 : IExtensible
    {
        private uint _mailid = default(uint);
        private IExtension extensionObject;
        public SCGetAllMailItemResult_0x3304()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint mailid
        {
            get { return _mailid; }
            set { _mailid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// As in the other mail requests, the only data is mailid. Reading and deleting the same id
    /// produce the same bytes; only the contract type differs.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CSDeleteMail_0x3305")]
    public class CSDeleteMail_0x3305 : IExtensible
    {
        private uint _mailid = default(uint);
        private IExtension extensionObject;
        public CSDeleteMail_0x3305()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint mailid
        {
            get { return _mailid; }
            set { _mailid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The last of the single-mailid classes. A message of zero bytes reads back as mailid 0, with
    /// no unknown fields kept and the extension object left null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SCDelMailResult_0x3305")]
    public class SCDelMailResult_0x3305 : IExtensible
    {
        private uint _mailid = default(uint);
        private IExtension extensionObject;
        public SCDelMailResult_0x3305()
        {
        }


        [ProtoMember(1, IsRequired = false, Name = @"mailid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint mailid
        {
            get { return _mailid; }
            set { _mailid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
