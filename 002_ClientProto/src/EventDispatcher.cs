using System;
using System.Collections.Generic;

/// <summary>
/// 事件派发器：按事件类型保存监听，派发时依加入顺序调用。
/// </summary>
public class EventDispatcher
{
    private Dictionary<string, List<Action<BaseEvent>>> _listenerDic = new Dictionary<string, List<Action<BaseEvent>>>();

    /// <summary>
    /// The same listener added twice is called twice.
    /// </summary>
    public void AddEventListener(string type, Action<BaseEvent> listener)
    {
        List<Action<BaseEvent>> list;
        if (!_listenerDic.TryGetValue(type, out list))
        {
            list = new List<Action<BaseEvent>>();
            _listenerDic.Add(type, list);
        }
        list.Add(listener);
    }

    public void RemoveEventListener(string type, Action<BaseEvent> listener)
    {
        List<Action<BaseEvent>> list;
        if (_listenerDic.TryGetValue(type, out list))
        {
            list.Remove(listener);
        }
    }

    /// <summary>
    /// Listeners are called from a copy, so one may add or remove listeners (itself too) while the
    /// event is being dispatched.
    /// </summary>
    public void DispatchEvent(string type, object obj = null)
    {
        List<Action<BaseEvent>> list;
        if (!_listenerDic.TryGetValue(type, out list))
        {
            return;
        }

        BaseEvent evt = new BaseEvent(type, obj);
        foreach (Action<BaseEvent> listener in list.ToArray())
        {
            listener(evt);
        }
    }

    public void RemoveAllEventListender()
    {
        _listenerDic.Clear();
    }
}
