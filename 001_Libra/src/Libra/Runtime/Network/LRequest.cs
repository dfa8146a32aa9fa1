namespace Libra.Runtime.Network
{
    /// <summary>
    /// 发往服务器的请求
    /// </summary>
    public class LRequest
    {
    }
}
