/// <summary>
/// 单例基类：首次访问 Ins 时创建，并带有事件派发。
/// </summary>
public class SingletonBase<T> : EventDispatcher where T : new()
{
    private static T _ins;

    public static T Ins
    {
        get
        {
            // For a class T, the first read of Ins creates the instance; every later read returns
            // that one.
            if (_ins == null)
            {
                _ins = new T();
            }
            return _ins;
        }
    }
}
