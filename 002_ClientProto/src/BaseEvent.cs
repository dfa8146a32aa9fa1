/// <summary>
/// 事件基类：事件类型加一个可选的携带对象。
/// </summary>
public class BaseEvent
{
    /// <summary>
    /// 完成
    /// </summary>
    public const string COMPLETE = "complete";

    private string _type;
    private object _eventObj;

    /// <summary>
    /// type names the event; obj is handed to every listener as EventObj.
    /// </summary>
    public BaseEvent(string type, object obj = null)
    {
        _type = type;
        _eventObj = obj;
    }

    public object EventObj
    {
        get { return _eventObj; }
    }
}
