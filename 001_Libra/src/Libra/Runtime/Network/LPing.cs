namespace Libra.Runtime.Network
{
    /// <summary>
    /// ping 结果：delay 为往返延时（毫秒），time 为显示的时间
    /// </summary>
    public class LPing
    {
        public long delay;
        public long time;
    }
}
