/*
 * Static publish-subscribe hub keyed by integer event IDs. Listeners register per ID, and
 * Broadcast calls each listener of that ID with the event object, in registration order.
 */
using System;
using System.Collections.Generic;

namespace Libra
{
    /// <summary>
    /// 本地事件
    /// </summary>
    public partial class LocalEvent
    {
        static Dictionary<int, List<Action<IEvent>>> k_EventListnerDic = new Dictionary<int, List<Action<IEvent>>>();

        public static void RegisterListener(int eventID, Action<IEvent> callback)
        {
            // Registering the same delegate twice for one ID keeps a single entry, so it runs once
            // per broadcast.
            if (!k_EventListnerDic.ContainsKey(eventID))
            {
                k_EventListnerDic.Add(eventID, new List<Action<IEvent>>());
            }

            if (!k_EventListnerDic[eventID].Contains(callback))
            {
                k_EventListnerDic[eventID].Add(callback);
            }
        }

        public static void CancelListener(int eventID, Action<IEvent> callback)
        {
            if (k_EventListnerDic.ContainsKey(eventID))
            {
                k_EventListnerDic[eventID].Remove(callback);

                // An ID's list is removed once its last listener is cancelled; cancelling an
                // unknown ID or callback does nothing.
                if (k_EventListnerDic[eventID].Count == 0)
                {
                    k_EventListnerDic.Remove(eventID);
                }
            }
        }

        public static void Broadcast(int eventID, IEvent evt)
        {
            // Broadcasting an ID with no listeners does nothing.
            if (k_EventListnerDic.ContainsKey(eventID))
            {
                var list = new List<Action<IEvent>>(k_EventListnerDic[eventID]);
                // A copy is enumerated, so listeners may register or cancel on this id during a broadcast.
                foreach (var callback in list)
                {
                    callback(evt);
                }
            }
        }
    }
}
