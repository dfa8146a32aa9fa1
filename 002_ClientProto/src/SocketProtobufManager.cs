/// <summary>
/// 游戏服连接：消息按 CmdUtil.GetProtoPackage 打包。
/// </summary>
public class SocketProtobufManager : SocketManager<SocketProtobufManager>
{
    /// <summary>
    /// SocketManager.Send calls this on its shared packer instance, with serverTime 0 and the
    /// serialized message as data.
    /// </summary>
    protected override ByteArray GetPackage(int type, uint serverTime, ByteArray data)
    {
        return CmdUtil.GetProtoPackage(type, serverTime, data);
    }
}
