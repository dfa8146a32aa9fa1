namespace Libra.Runtime.Network
{
    /// <summary>
    /// 服务器的回应
    /// </summary>
    public class LResponse
    {
    }
}
