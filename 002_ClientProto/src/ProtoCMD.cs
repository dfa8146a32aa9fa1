/// <summary>
/// Command ids of the login server and the game server. Each is the id written into the package
/// header by CmdUtil, and the same id is used for a request and its reply.
/// </summary>
public static class ProtoCMD
{
    // login服务器
    public const int Cmd_CheckSession = 0x0100;            // 校验session
    public const int Cmd_LoginLoginServer = 0x0201;        // 设备号登录
    public const int Cmd_RegisterLoginServer = 0x0202;     // 设备号注册
    public const int Cmd_GetGameServerIp = 0x0203;         // 获取game服务器地址

    // game服务器
    public const int CLIENT_ERROR_NOTIFY_CMD = 0x0001;     // 错误通知
    public const int Cmd_LoginGameServer = 0x3000;         // 登录
    public const int Cmd_RegisterGameServer = 0x3001;      // 注册角色

    public const int CLIENT_GET_ALL_ITEMS = 0x3132;        // 全部物品
    public const int CLIENT_UPDATE_ITEM = 0x3133;          // 使用物品/同步物品数量
    public const int CLIENT_GET_ALL_PICTURE = 0x3135;      // 全部图片
    public const int CLIENT_ADD_PICTURE = 0x3136;          // 新增图片通知
    public const int CLIENT_FINISH_PICTURE = 0x3138;       // 完成图片

    /// <summary>
    /// The two mole notices carry no id in their message names; 0x3140 and 0x3141 are free ids
    /// chosen for them.
    /// </summary>
    public const int CLIENT_INIT_MOLE_INFO = 0x3140;       // 摩尔信息
    public const int CLIENT_NOTIFY_MOLE_STATE = 0x3141;    // 摩尔状态变化

    public const int CLIENT_COLLECT_MOLE_DOU_CMD = 0x3145; // 收集摩豆
    public const int CLIENT_SYNC_MOLE_DOU_CMD = 0x3146;    // 同步摩豆
    public const int CLIENT_SET_LEARN_STEP = 0x3147;       // 新手引导步骤

    public const int CLIENT_NOTIFY_REWARD_INFO = 0x3310;   // 获得物品通知

    public const int CLIENT_HELP_GO_HOME = 0x3320;         // 帮助动画：回家
    public const int CLIENT_HELP_GO_DUNGEON = 0x3321;      // 帮助动画：地下城
    public const int CLIENT_HELP_REWARD_ITEM = 0x3322;     // 帮助动画：领奖
}
