/*
 * Gives every error code that protobuf messages can carry a fixed integer, and registers the type
 * with protobuf-net so that a code is serialized as that integer. Each member pairs a C# constant
 * with a ProtoEnum attribute that repeats the same number and identifier. Serialization goes by
 * the attribute's Value, while code that compares or casts goes by the C# constant. The numbers
 * run from 1 to 10001 with unused stretches, and every value appears once, so a new code needs a
 * number that no member already uses. C# lets any int cast to Error, so a received or computed
 * number outside the list yields an Error with no name.
 */
namespace ClientErrorProto {
  /// <summary>
  /// Serializable marks the enum for the .NET runtime serializers. ProtoContract registers it with
  /// protobuf-net under the contract name "Error", and protobuf-net uses that name when it writes
  /// out a schema. The C# type name and namespace can change without touching that name, but
  /// changing the Name string changes the schema.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Error")]
  public enum Error {

    /// <summary>
    /// No member is 0, so default(Error), the value an unassigned Error field or array slot holds,
    /// names no code: ToString returns "0" and Enum.IsDefined returns false. Numbering starts here
    /// at 1, so 0 never stands for TEAM_HAVE_SAME_HERO_ERROR.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_HAVE_SAME_HERO_ERROR", Value=1)]
    TEAM_HAVE_SAME_HERO_ERROR = 1,
            
    /// <summary>
    /// Value and the C# constant are the same number here and in the rest of the list. protobuf-net
    /// writes and reads the attribute's Value, so if the two differed, this member would hold 2 in
    /// memory yet travel as the other number. The Name string repeats the identifier, so renaming
    /// only the identifier leaves the schema name unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_HAVE_THIS_HERO_ERROR", Value=2)]
    NOT_HAVE_THIS_HERO_ERROR = 2,
            
    /// <summary>
    /// MSG_FORMAT_ERR (3), SVR_MSG_FORMAT_ERR (4) and SW_SVR_MSG_FORMAT_ERR (10001) share a suffix
    /// but are three separate codes. A check written against one of them does not match the others,
    /// so handling all three takes three comparisons or a set.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MSG_FORMAT_ERR", Value=3)]
    MSG_FORMAT_ERR = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SVR_MSG_FORMAT_ERR", Value=4)]
    SVR_MSG_FORMAT_ERR = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SHOP_ID_NOT_EXIST_ERR", Value=5)]
    SHOP_ID_NOT_EXIST_ERR = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_MONEY_ERR", Value=6)]
    NOT_ENOUGH_MONEY_ERR = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CAN_NOT_ADD_THIS_ITEM_ERR", Value=7)]
    CAN_NOT_ADD_THIS_ITEM_ERR = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MAP_ID_ERR", Value=8)]
    MAP_ID_ERR = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"USER_NUM_ERR", Value=9)]
    USER_NUM_ERR = 9,
            
    [global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_MY_FRIEND_ERR", Value=10)]
    USER_NOT_MY_FRIEND_ERR = 10,
            
    /// <summary>
    /// The value jumps from 10 to 12, and no member holds 11. Casting 11 still compiles and runs:
    /// (Error)11 prints as "11" and Enum.IsDefined(typeof(Error), 11) is false. Code that turns a
    /// received int into text or a lookup key therefore meets numbers that have no member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"THIS_PLAYER_NOT_REQ_TO_ME_EVER_ERR", Value=12)]
    THIS_PLAYER_NOT_REQ_TO_ME_EVER_ERR = 12,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OPE_FRIEND_RELATE_TYPE_ERR", Value=13)]
    OPE_FRIEND_RELATE_TYPE_ERR = 13,
            
    [global::ProtoBuf.ProtoEnum(Name=@"IN_MATCH_CANNOT_MAKE_TEAM_ERR", Value=14)]
    IN_MATCH_CANNOT_MAKE_TEAM_ERR = 14,
            
    [global::ProtoBuf.ProtoEnum(Name=@"IN_TEAM_CANNOT_MATCH_ERR", Value=15)]
    IN_TEAM_CANNOT_MATCH_ERR = 15,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SYS_SWITCH_ERR", Value=16)]
    SYS_SWITCH_ERR = 16,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SYS_WORLD_ERR", Value=17)]
    SYS_WORLD_ERR = 17,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SYS_DB_ERR", Value=18)]
    SYS_DB_ERR = 18,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SEND_DATA_ERR", Value=19)]
    SEND_DATA_ERR = 19,
            
    /// <summary>
    /// A switch over Error matches only the cases it lists. An incoming number such as 11 or 146
    /// reaches the default branch, or no branch at all if there is none, so a switch that logs or
    /// displays codes needs a default path to cover unnamed values.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MATCH_ERR", Value=20)]
    MATCH_ERR = 20,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MATCH_SERVER_DOWN_ERR", Value=21)]
    MATCH_SERVER_DOWN_ERR = 21,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SWITCH_SERVER_DOWN_ERR", Value=22)]
    SWITCH_SERVER_DOWN_ERR = 22,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_NOT_EXIST", Value=23)]
    PLAYER_NOT_EXIST = 23,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_HAS_NOT_RACE_STATE_ERR", Value=24)]
    PLAYER_HAS_NOT_RACE_STATE_ERR = 24,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_HAVE_LOGIN_ERR", Value=25)]
    PLAYER_HAVE_LOGIN_ERR = 25,
            
    [global::ProtoBuf.ProtoEnum(Name=@"HERO_ID_NOT_CORRECT_ERR", Value=26)]
    HERO_ID_NOT_CORRECT_ERR = 26,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TASK_NOT_FIND_ERR", Value=27)]
    TASK_NOT_FIND_ERR = 27,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TASK_ILLEGAL_PARAM_ERR", Value=28)]
    TASK_ILLEGAL_PARAM_ERR = 28,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TASK_ACCEPT_REPEAT_ERR", Value=29)]
    TASK_ACCEPT_REPEAT_ERR = 29,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TASK_SUBMIT_ERR", Value=30)]
    TASK_SUBMIT_ERR = 30,
            
    /// <summary>
    /// The suffix on a name, whether _ERR, _ERROR or none as here, carries no meaning for the code,
    /// since only the number is compared or serialized; FRIEND_NUM_OUT_OF_MAX_NUM at 31 and
    /// FRIEND_NUM_REACH_LIMIT_ERR at 180 are different codes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_NUM_OUT_OF_MAX_NUM", Value=31)]
    FRIEND_NUM_OUT_OF_MAX_NUM = 31,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ADD_FRIEND_INVITEE_NOT_ONLINE", Value=32)]
    ADD_FRIEND_INVITEE_NOT_ONLINE = 32,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SET_RUNE_PAGE_ERR", Value=33)]
    SET_RUNE_PAGE_ERR = 33,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SWAPACTION_ID_NOT_EXIST_ERR", Value=34)]
    SWAPACTION_ID_NOT_EXIST_ERR = 34,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TIME_OUT_OF_RANGE", Value=35)]
    TIME_OUT_OF_RANGE = 35,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SELECT_RUNEPAGE_ERR", Value=36)]
    SELECT_RUNEPAGE_ERR = 36,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RSIGN_REPEAT_SIGN_ERR", Value=37)]
    RSIGN_REPEAT_SIGN_ERR = 37,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RSIGN_SIGN_ERR", Value=38)]
    RSIGN_SIGN_ERR = 38,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RUNE_DECOMPOSE_ERR", Value=39)]
    RUNE_DECOMPOSE_ERR = 39,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RUNE_DECOMPOSE_NOT_ENOUGH_ERR", Value=40)]
    RUNE_DECOMPOSE_NOT_ENOUGH_ERR = 40,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_NAME_DIRTY_WORD_ERR", Value=41)]
    CHANGE_NAME_DIRTY_WORD_ERR = 41,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_FORMAT_DIRTY_WORD_ERR", Value=42)]
    CHANGE_FORMAT_DIRTY_WORD_ERR = 42,
            
    /// <summary>
    /// After CHANGE_FORMAT_DIRTY_WORD_ERR at 42, the numbering resumes at 100, leaving 43 to 99
    /// unused. A loop from the smallest to the largest value would visit those 57 numbers as
    /// unnamed Errors, while Enum.GetValues(typeof(Error)) returns only declared members.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_ROLE_NOT_EXIST", Value=100)]
    LOGIN_ROLE_NOT_EXIST = 100,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CREATE_ROLE_ERROR", Value=101)]
    CREATE_ROLE_ERROR = 101,
            
    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_SESSION_ERROR", Value=102)]
    LOGIN_SESSION_ERROR = 102,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CREATE_ROLE_EXIST", Value=103)]
    CREATE_ROLE_EXIST = 103,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ID_IS_ILLEGAL", Value=104)]
    ID_IS_ILLEGAL = 104,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INVITEE_IS_NEW_PLAYER_ERR", Value=105)]
    INVITEE_IS_NEW_PLAYER_ERR = 105,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SWAPACTION_COSTS_LACK", Value=106)]
    SWAPACTION_COSTS_LACK = 106,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SWAPACTION_USE_LIMIT", Value=107)]
    SWAPACTION_USE_LIMIT = 107,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SWAPACTION_NEED_LACK", Value=108)]
    SWAPACTION_NEED_LACK = 108,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SWAPACTION_OUTITEM_ERROR", Value=109)]
    SWAPACTION_OUTITEM_ERROR = 109,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SWAPACTION_GETITEM_LIMIT", Value=110)]
    SWAPACTION_GETITEM_LIMIT = 110,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SWAPACTION_HERO_FORVER", Value=111)]
    SWAPACTION_HERO_FORVER = 111,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DOUBLE_GOLD_USE", Value=112)]
    DOUBLE_GOLD_USE = 112,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DOUBLE_EXP_USE", Value=113)]
    DOUBLE_EXP_USE = 113,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GIVE_UP_ITEM", Value=114)]
    GIVE_UP_ITEM = 114,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BAG_IS_FULL", Value=115)]
    BAG_IS_FULL = 115,
            
    [global::ProtoBuf.ProtoEnum(Name=@"IS_EXCHANGE_ING", Value=116)]
    IS_EXCHANGE_ING = 116,
            
    [global::ProtoBuf.ProtoEnum(Name=@"THIS_IS_FORBID_HERO_ERR", Value=117)]
    THIS_IS_FORBID_HERO_ERR = 117,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DIRTY_WORLD_ERR", Value=118)]
    DIRTY_WORLD_ERR = 118,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TASK_HAS_RAND", Value=119)]
    TASK_HAS_RAND = 119,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TASK_RAN_IS_LIMIT", Value=120)]
    TASK_RAN_IS_LIMIT = 120,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EMAIL_HAD_GET", Value=121)]
    EMAIL_HAD_GET = 121,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_VIP_ERROR", Value=122)]
    NOT_VIP_ERROR = 122,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHAT_IS_TOO_FAST", Value=123)]
    CHAT_IS_TOO_FAST = 123,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COUPONS_IS_NOT_ENOUGH", Value=124)]
    COUPONS_IS_NOT_ENOUGH = 124,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NO_JURISDICTION", Value=125)]
    NO_JURISDICTION = 125,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_QUIT_CD", Value=126)]
    TEAM_QUIT_CD = 126,
            
    /// <summary>
    /// 127 is the largest number that fits in a single protobuf varint byte. Every code from 128
    /// upward, including the final 10001, takes two bytes on the wire, since two varint bytes reach
    /// up to 16383. The choice of number thus changes message size by a byte but nothing else.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_NOT_ONLINE_ERR", Value=127)]
    PLAYER_NOT_ONLINE_ERR = 127,
            
    /// <summary>
    /// This member is declared ahead of 128 but holds 129. Declaration order has no effect on
    /// values or serialization, which go only by the numbers. Enum.GetValues sorts by value, so it
    /// lists PLAYER_NOT_INVITE_YOU_ERR (128) before this member, and (Error)128 resolves to the
    /// member declared below.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_LEVEL_LOWER_ERR", Value=129)]
    PLAYER_LEVEL_LOWER_ERR = 129,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_NOT_INVITE_YOU_ERR", Value=128)]
    PLAYER_NOT_INVITE_YOU_ERR = 128,
            
    [global::ProtoBuf.ProtoEnum(Name=@"HAVE_TEAM", Value=130)]
    HAVE_TEAM = 130,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_IS_RACING_ERR", Value=131)]
    PLAYER_IS_RACING_ERR = 131,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_IS_JOIN_OTHER_TEAM_ERR", Value=132)]
    PLAYER_IS_JOIN_OTHER_TEAM_ERR = 132,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SEND_MSG_TOO_FREQUENTLY_ERR", Value=133)]
    SEND_MSG_TOO_FREQUENTLY_ERR = 133,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHAT_NEED_REACH_LIMIT_LEVEL", Value=134)]
    CHAT_NEED_REACH_LIMIT_LEVEL = 134,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHAT_NEED_WAIT_LIMIT_SECONDS", Value=135)]
    CHAT_NEED_WAIT_LIMIT_SECONDS = 135,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHAT_NEED_WAIT_LIMIT_FIVE_SECONDS", Value=136)]
    CHAT_NEED_WAIT_LIMIT_FIVE_SECONDS = 136,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHAT_LIMIT_FRI_SECONDS", Value=137)]
    CHAT_LIMIT_FRI_SECONDS = 137,
            
    /// <summary>
    /// The name mentions zero, but the value is 138; the 0 held by default(Error) is a different
    /// value and matches no member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_ID_IS_ZERO", Value=138)]
    TEAM_ID_IS_ZERO = 138,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_SKILL_ID_IS_REEOR", Value=139)]
    TEAM_SKILL_ID_IS_REEOR = 139,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_SKILL_LVEL_IS_REEOR", Value=140)]
    TEAM_SKILL_LVEL_IS_REEOR = 140,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_FIND_PVE_EQUIP_ERROR", Value=141)]
    NOT_FIND_PVE_EQUIP_ERROR = 141,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_FIND_FROM_PVE_CONFIGURE_ERROR", Value=142)]
    NOT_FIND_FROM_PVE_CONFIGURE_ERROR = 142,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CAT_CHAT_JING_YAN_ERROR", Value=143)]
    CAT_CHAT_JING_YAN_ERROR = 143,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CAT_Mail_Gift_IS_NOT_EXIT_ERROR", Value=144)]
    CAT_Mail_Gift_IS_NOT_EXIT_ERROR = 144,
            
    [global::ProtoBuf.ProtoEnum(Name=@"HAVE_THIS_SKIN_ERROR", Value=145)]
    HAVE_THIS_SKIN_ERROR = 145,
            
    /// <summary>
    /// Numbering skips from HAVE_THIS_SKIN_ERROR at 145 to 150 here, so no member holds 146 to 149.
    /// Those four numbers cast to unnamed Errors like any other gap.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_IS_NOT_CAPTAIN", Value=150)]
    TEAM_IS_NOT_CAPTAIN = 150,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_CAN_NOT_TRANSFER_TEAM_TO_SELF", Value=151)]
    TEAM_CAN_NOT_TRANSFER_TEAM_TO_SELF = 151,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_NOT_IN_THE_SAME_TEAM", Value=152)]
    TEAM_NOT_IN_THE_SAME_TEAM = 152,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_TRANSFER_IS_NOT_THE_SAME_CAPTAIN", Value=153)]
    TEAM_TRANSFER_IS_NOT_THE_SAME_CAPTAIN = 153,
            
    [global::ProtoBuf.ProtoEnum(Name=@"YOU_ARE_NOT_VIP_QIONGBI", Value=154)]
    YOU_ARE_NOT_VIP_QIONGBI = 154,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INVITEE_NOT_HAVE_SECRET_AREA_KEY_ERR", Value=155)]
    INVITEE_NOT_HAVE_SECRET_AREA_KEY_ERR = 155,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INVITEE_NOT_SAME_LAYER_ERR", Value=156)]
    INVITEE_NOT_SAME_LAYER_ERR = 156,
            
    [global::ProtoBuf.ProtoEnum(Name=@"STUDENT_LEVEL_ERROR", Value=157)]
    STUDENT_LEVEL_ERROR = 157,
            
    [global::ProtoBuf.ProtoEnum(Name=@"STUDENT_HAS_MENTOR", Value=158)]
    STUDENT_HAS_MENTOR = 158,
            
    [global::ProtoBuf.ProtoEnum(Name=@"STUDENT_APPRENTICE_YIME", Value=159)]
    STUDENT_APPRENTICE_YIME = 159,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MENTOR_STUDENT_GRADING", Value=160)]
    MENTOR_STUDENT_GRADING = 160,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MENTOR_VACANCY_FILL", Value=161)]
    MENTOR_VACANCY_FILL = 161,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MENTOR_LEVEL_ERROR", Value=162)]
    MENTOR_LEVEL_ERROR = 162,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MENTOR_APPRENTICE_YIME", Value=163)]
    MENTOR_APPRENTICE_YIME = 163,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MENTOR_HAS_MENTOR", Value=164)]
    MENTOR_HAS_MENTOR = 164,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RUNE_DELICATE_ERROR", Value=165)]
    RUNE_DELICATE_ERROR = 165,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MERITORIOUS_NOT_ENOUGH", Value=166)]
    MERITORIOUS_NOT_ENOUGH = 166,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SCORE_IS_OVERFLOW_THE_TEAM", Value=167)]
    SCORE_IS_OVERFLOW_THE_TEAM = 167,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_ALLOW_DOUR_GROUP_RANK", Value=168)]
    NOT_ALLOW_DOUR_GROUP_RANK = 168,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RANK_THIS_HERO_IS_NOT_FOREVER", Value=169)]
    RANK_THIS_HERO_IS_NOT_FOREVER = 169,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RANK_ACCEPTPLAYE_HERO_IS_LESS", Value=170)]
    RANK_ACCEPTPLAYE_HERO_IS_LESS = 170,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_INVITE_MAKE_TEAM_SELF", Value=171)]
    CANT_INVITE_MAKE_TEAM_SELF = 171,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_INVITE_MAKE_TEAM_ERR", Value=172)]
    CANT_INVITE_MAKE_TEAM_ERR = 172,
            
    [global::ProtoBuf.ProtoEnum(Name=@"REFUSE_INVITE_MAKE_TEAM", Value=173)]
    REFUSE_INVITE_MAKE_TEAM = 173,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_TEAM_LEADER_ERR", Value=174)]
    CHANGE_TEAM_LEADER_ERR = 174,
            
    [global::ProtoBuf.ProtoEnum(Name=@"LEAVE_TEAM_ERR", Value=175)]
    LEAVE_TEAM_ERR = 175,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_TEAM_MATCH_MODE_ERR", Value=176)]
    CHANGE_TEAM_MATCH_MODE_ERR = 176,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHANGE_TEAMMATE_PREPARE_STATE_ERR", Value=177)]
    CHANGE_TEAMMATE_PREPARE_STATE_ERR = 177,
            
    [global::ProtoBuf.ProtoEnum(Name=@"KICK_OUT_PLAYER_FROM_TEAM_ERR", Value=178)]
    KICK_OUT_PLAYER_FROM_TEAM_ERR = 178,
            
    /// <summary>
    /// The names at 179 to 181 each recur with an OTHER_ prefix eight numbers later, at 187 to 189.
    /// So 179 and 187, 180 and 188, and 181 and 189 are distinct codes that a handler can tell
    /// apart only by number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BLACK_FRIEND_NUM_REACH_LIMIT_ERR", Value=179)]
    BLACK_FRIEND_NUM_REACH_LIMIT_ERR = 179,
            
    [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_NUM_REACH_LIMIT_ERR", Value=180)]
    FRIEND_NUM_REACH_LIMIT_ERR = 180,
            
    [global::ProtoBuf.ProtoEnum(Name=@"FRIEND_NTY_NUM_REACH_LIMIT_ERR", Value=181)]
    FRIEND_NTY_NUM_REACH_LIMIT_ERR = 181,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_BE_BLACK_FRIEND_ERR", Value=182)]
    ALREADY_BE_BLACK_FRIEND_ERR = 182,
            
    [global::ProtoBuf.ProtoEnum(Name=@"IS_NOT_A_FRIEND_ERR", Value=183)]
    IS_NOT_A_FRIEND_ERR = 183,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_BE_FRIEND_ERR", Value=184)]
    ALREADY_BE_FRIEND_ERR = 184,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_IN_BLACK_FRIEND_LIST_ERR", Value=185)]
    NOT_IN_BLACK_FRIEND_LIST_ERR = 185,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CAN_NOT_MAKE_THE_PLAYER_BE_FRIEND_ERR", Value=186)]
    CAN_NOT_MAKE_THE_PLAYER_BE_FRIEND_ERR = 186,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OTHER_BLACK_FRIEND_NUM_REACH_LIMIT_ERR", Value=187)]
    OTHER_BLACK_FRIEND_NUM_REACH_LIMIT_ERR = 187,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OTHER_FRIEND_NUM_REACH_LIMIT_ERR", Value=188)]
    OTHER_FRIEND_NUM_REACH_LIMIT_ERR = 188,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OTHER_FRIEND_NTY_NUM_REACH_LIMIT_ERR", Value=189)]
    OTHER_FRIEND_NTY_NUM_REACH_LIMIT_ERR = 189,
            
    [global::ProtoBuf.ProtoEnum(Name=@"IN_OTHER_BLACK_FRIEND_LIST_ERR", Value=190)]
    IN_OTHER_BLACK_FRIEND_LIST_ERR = 190,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_INVITE_MAKE_FRIEND_ERR", Value=191)]
    ALREADY_INVITE_MAKE_FRIEND_ERR = 191,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INVITE_PLAYER_IS_NOT_ONLINE_ERR", Value=192)]
    INVITE_PLAYER_IS_NOT_ONLINE_ERR = 192,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INVITE_PLAYER_IS_IN_RACE_ERR", Value=193)]
    INVITE_PLAYER_IS_IN_RACE_ERR = 193,
            
    [global::ProtoBuf.ProtoEnum(Name=@"INVITE_PLAYER_IS_IN_TEAM_ERR", Value=194)]
    INVITE_PLAYER_IS_IN_TEAM_ERR = 194,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SELF_IS_IN_RACE_ERR", Value=195)]
    SELF_IS_IN_RACE_ERR = 195,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SELF_IS_IN_TEAM_ERR", Value=196)]
    SELF_IS_IN_TEAM_ERR = 196,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OTHER_REJECT_INVITATION_ERR", Value=197)]
    OTHER_REJECT_INVITATION_ERR = 197,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_IS_FULL_ERR", Value=198)]
    TEAM_IS_FULL_ERR = 198,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_IS_NOT_TEAM_LEADER_ERR", Value=199)]
    PLAYER_IS_NOT_TEAM_LEADER_ERR = 199,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_IS_NOT_IN_TEAM_ERR", Value=200)]
    PLAYER_IS_NOT_IN_TEAM_ERR = 200,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OTHER_IS_NOT_IN_TEAM_ERR", Value=201)]
    OTHER_IS_NOT_IN_TEAM_ERR = 201,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MATCH_MODE_MISMATCHING_PLAYER_NUM_ERR", Value=202)]
    MATCH_MODE_MISMATCHING_PLAYER_NUM_ERR = 202,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_IS_NOT_PREPARE_IN_TEAM_ERR", Value=203)]
    PLAYER_IS_NOT_PREPARE_IN_TEAM_ERR = 203,
            
    /// <summary>
    /// Values 204 to 211 are eight consecutive members whose names end in IS_IN_MATCHING_ERR, so
    /// the test value &gt;= 204 &amp;&amp; value &lt;= 211 picks out exactly those. The codes at
    /// 213 and 214 also end in IN_MATCHING_ERR. Widening the test to 214 to take them in would also
    /// admit 212, whose name does not end that way.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_INVITE_TEAM_IS_IN_MATCHING_ERR", Value=204)]
    CANT_INVITE_TEAM_IS_IN_MATCHING_ERR = 204,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_JOIN_TEAM_IS_IN_MATCHING_ERR", Value=205)]
    CANT_JOIN_TEAM_IS_IN_MATCHING_ERR = 205,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_CHANGE_PREPARE_TEAM_IS_IN_MATCHING_ERR", Value=206)]
    CANT_CHANGE_PREPARE_TEAM_IS_IN_MATCHING_ERR = 206,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_CHANGE_LEADER_TEAM_IS_IN_MATCHING_ERR", Value=207)]
    CANT_CHANGE_LEADER_TEAM_IS_IN_MATCHING_ERR = 207,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_LEAVE_TEAM_IS_IN_MATCHING_ERR", Value=208)]
    CANT_LEAVE_TEAM_IS_IN_MATCHING_ERR = 208,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_CHANGE_TEAM_MATCH_MODE_IS_IN_MATCHING_ERR", Value=209)]
    CANT_CHANGE_TEAM_MATCH_MODE_IS_IN_MATCHING_ERR = 209,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_KICKOUT_PLAYER_TEAM_IS_IN_MATCHING_ERR", Value=210)]
    CANT_KICKOUT_PLAYER_TEAM_IS_IN_MATCHING_ERR = 210,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_BEGIN_MATCH_TEAM_IS_IN_MATCHING_ERR", Value=211)]
    CANT_BEGIN_MATCH_TEAM_IS_IN_MATCHING_ERR = 211,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_BEGIN_MATCH_TEAM_IS_SUPPORT_TWO_PLAYER_ERR", Value=212)]
    CANT_BEGIN_MATCH_TEAM_IS_SUPPORT_TWO_PLAYER_ERR = 212,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_MAKE_TEAM_ON_OTHER_IN_MATCHING_ERR", Value=213)]
    CANT_MAKE_TEAM_ON_OTHER_IN_MATCHING_ERR = 213,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANT_MAKE_TEAM_ON_SELF_IN_MATCHING_ERR", Value=214)]
    CANT_MAKE_TEAM_ON_SELF_IN_MATCHING_ERR = 214,
            
    /// <summary>
    /// The last member jumps from 214 to 10001, far past the rest. It has no trailing comma, so a
    /// member added after it needs a comma here first. At 10001 it still encodes in two varint
    /// bytes. Because of its distance from the others, a lookup array indexed by code would need
    /// 10002 slots, while a dictionary holds only the declared codes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SW_SVR_MSG_FORMAT_ERR", Value=10001)]
    SW_SVR_MSG_FORMAT_ERR = 10001
  }
  
}
#pragma warning restore 1591, 0612, 3021
