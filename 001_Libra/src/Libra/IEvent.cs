namespace Libra
{
    /// <summary>
    /// 本地事件的参数，由广播者定义具体内容
    /// </summary>
    public interface IEvent
    {
    }
}
