/// <summary>
/// 登录服连接：消息按 CmdUtil.GetLoginPackage 打包。
/// </summary>
public class LoginSocketManager : SocketManager<LoginSocketManager>
{
    /// <summary>
    /// Each login-server message is framed by CmdUtil.GetLoginPackage from its type, server time
    /// and data.
    /// </summary>
    protected override ByteArray GetPackage(int type, uint serverTime, ByteArray data)
    {
        return CmdUtil.GetLoginPackage(type, serverTime, data);
    }
}
