// Stand-in for the Unity engine: UnityEngine.Events (UnityEvent, UnityAction).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract class UnityEventBase
    {
        internal abstract UnityEventBase CloneEvent();
    }

    /// <summary>Listeners added in code; an instantiated copy starts without them, as Unity's runtime listeners do.</summary>
    [Serializable]
    public abstract class UnityEventBase<TDelegate> : UnityEventBase where TDelegate : class
    {
        protected readonly List<TDelegate> m_Calls = new List<TDelegate>();
        public void AddListener(TDelegate call) { m_Calls.Add(call); }
        public void RemoveListener(TDelegate call) { m_Calls.Remove(call); }
        public void RemoveAllListeners() { m_Calls.Clear(); }
        internal override UnityEventBase CloneEvent() { return (UnityEventBase)Activator.CreateInstance(GetType()); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase<UnityAction>
    {
        /// <summary>
        /// Only listeners added with AddListener run, since this stub keeps no persistent
        /// listeners; Unity's Invoke also calls those set up in the Inspector.
        /// </summary>
        public void Invoke() { foreach (UnityAction a in m_Calls.ToArray()) a(); }
    }
    [Serializable]
    public class UnityEvent<T0> : UnityEventBase<UnityAction<T0>>
    {
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in m_Calls.ToArray()) a(arg0); }
    }
}
