// Stand-in for the Unity engine: the player loop. One static world; Reset() starts a fresh one.
// Each Step() is one frame of fixed length: Start, FixedUpdate (+ physics), input events, Update,
// coroutines, LateUpdate, OnGUI, OnRenderObject (GL drawing), end-of-frame coroutines, then pending destroys and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameTime = 0.02f;
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly HashSet<Component> s_Awoken = new HashSet<Component>();
        static readonly HashSet<Component> s_Started = new HashSet<Component>();
        static readonly HashSet<Component> s_Enabled = new HashSet<Component>();
        static readonly List<Behaviour> s_Updatable = new List<Behaviour>();
        static readonly List<CoroutineState> s_Coroutines = new List<CoroutineState>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly List<Action> s_EndOfFrame = new List<Action>();
        /// <summary>Hooks of other engine parts, run each frame (physics, animators, UI input).</summary>
        public static event Action OnFixedStep, OnBeforeUpdate, OnAfterLateUpdate, OnWorldReset;
        public static bool Quitting { get; private set; }

        /// <summary>Starts a fresh world: no objects, time zero, input cleared.</summary>
        public static void Reset()
        {
            s_Objects.Clear(); s_PendingStart.Clear(); s_Awoken.Clear(); s_Started.Clear(); s_Enabled.Clear();
            s_Updatable.Clear(); s_Coroutines.Clear(); s_DestroyQueue.Clear(); s_EndOfFrame.Clear(); s_Waiting.Clear();
            Quitting = false;
            Time.ResetClock();
            Input.ResetAll();
            if (OnWorldReset != null) OnWorldReset();
        }

        public static void Register(GameObject go) { s_Objects.Add(go); }

        /// <summary>
        /// For the host and tests: carries into the fresh world an object that a static constructor
        /// made in an earlier one (that constructor won't run again), as it was: no Awake or Start again.
        /// </summary>
        public static void Adopt(GameObject go)
        {
            if (go == null || s_Objects.Contains(go)) return;
            foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
            {
                s_Objects.Add(t.gameObject);
                foreach (Component c in t.gameObject.m_Components)
                {
                    s_Awoken.Add(c); s_Started.Add(c);
                    Behaviour b = c as Behaviour;
                    if (b != null && b.m_Enabled && t.gameObject.activeInHierarchy && s_Enabled.Add(c)) s_Updatable.Add(b);
                }
            }
        }
        public static void Unregister(GameObject go) { s_Objects.Remove(go); }
        public static IEnumerable<GameObject> AllGameObjects() { return s_Objects.ToArray(); }
        public static List<GameObject> RootObjects()
        {
            List<GameObject> l = new List<GameObject>();
            foreach (GameObject go in s_Objects) if (go.transform.parent == null && !go.m_IsAsset) l.Add(go);
            return l;
        }
        internal static int RootIndex(GameObject go) { return RootObjects().IndexOf(go); }

        // ---- Messages by reflection ----
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
        public static MethodInfo FindMethod(Type t, string name)
        {
            string key = t.FullName + "::" + name;
            MethodInfo m;
            if (s_Methods.TryGetValue(key, out m)) return m;
            for (Type x = t; x != null && m == null; x = x.BaseType)
                foreach (MethodInfo mi in x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsAbstract) { m = mi; break; }
            s_Methods[key] = m;
            return m;
        }

        /// <summary>Calls a message on a component if it has it; logs what it throws, as Unity does.</summary>
        public static bool Invoke(Component c, string name, object arg = null)
        {
            MethodInfo m = FindMethod(c.GetType(), name);
            if (m == null) return false;
            try
            {
                object r = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
                // Here an IEnumerator returned by Awake or OnEnable runs as a coroutine, unlike
                // Unity, where neither can be one. An IEnumerator returned by any other message is
                // dropped without running, while Unity also runs collision and trigger messages as
                // coroutines.
                if (r is IEnumerator && c is MonoBehaviour && (name == "Start" || name == "OnEnable" || name == "Awake"))
                    ((MonoBehaviour)c).StartCoroutine((IEnumerator)r);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        internal static void ComponentActivated(Component c)
        {
            if (!s_Awoken.Contains(c))
            {
                s_Awoken.Add(c);
                if (c is MonoBehaviour) Invoke(c, "Awake");
                if (c.m_Destroyed || !c.gameObject.activeInHierarchy) return;
            }
            Behaviour b = c as Behaviour;
            if (b != null && !b.m_Enabled) return;
            if (!s_Enabled.Add(c)) return;
            if (b != null) s_Updatable.Add(b);
            if (c is MonoBehaviour)
            {
                Invoke(c, "OnEnable");
                if (!s_Started.Contains(c) && !s_PendingStart.Contains((MonoBehaviour)c)) s_PendingStart.Add((MonoBehaviour)c);
            }
            if (c is IEngineComponent) ((IEngineComponent)c).OnEngineEnable();
        }

        internal static void ComponentDisabled(Component c)
        {
            if (!s_Enabled.Remove(c)) return;
            s_Updatable.Remove(c as Behaviour);
            if (c is MonoBehaviour) Invoke(c, "OnDisable");
            if (c is IEngineComponent) ((IEngineComponent)c).OnEngineDisable();
        }

        internal static void ComponentDeactivated(Component c)
        {
            ComponentDisabled(c);
            if (c is MonoBehaviour) StopAllCoroutines((MonoBehaviour)c);
        }

        internal static void ComponentDestroyed(Component c)
        {
            if (c.m_Destroyed) return;
            if (c is MonoBehaviour)
            {
                if (s_Awoken.Contains(c)) Invoke(c, "OnDestroy");
                StopAllCoroutines((MonoBehaviour)c);
            }
            if (c is IEngineComponent) ((IEngineComponent)c).OnEngineDestroy();
            c.m_Destroyed = true;
            s_Awoken.Remove(c); s_Started.Remove(c); s_Enabled.Remove(c); s_Updatable.Remove(c as Behaviour);
        }

        internal static void ScheduleDestroy(Object o, float t)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(o, Time.time + t));
        }

        // ---- The frame ----
        public static void Step()
        {
            Time.Advance(FrameTime);
            RunStarts();
            Time.inFixedTimeStep = true;
            // Each Step moves time by exactly FrameTime and runs FixedUpdate exactly once. In
            // Unity, frame length varies and FixedUpdate runs as many times as whole fixed steps
            // fit into the elapsed time, possibly none. Setting Time.fixedDeltaTime here changes
            // deltaTime inside FixedUpdate, but not how often FixedUpdate runs or how far time
            // moves.
            ForEachEnabled("FixedUpdate");
            if (OnFixedStep != null) OnFixedStep();
            Time.inFixedTimeStep = false;
            ResumeCoroutines(Wait.FixedUpdate);
            if (OnBeforeUpdate != null) OnBeforeUpdate();
            RunStarts();
            ForEachEnabled("Update");
            ResumeCoroutines(Wait.Frame);
            RunWaiting();
            ForEachEnabled("LateUpdate");
            GUI.Drawn.Clear();
            // OnGUI is called once per frame in this stub, unlike Unity, which calls it several
            // times a frame, once for each GUI event such as layout, repaint and each input event.
            ForEachEnabled("OnGUI");
            GL.Vertices.Clear();
            ForEachEnabled("OnRenderObject");
            if (OnAfterLateUpdate != null) OnAfterLateUpdate();
            ResumeCoroutines(Wait.EndOfFrame);
            foreach (Action a in s_EndOfFrame.ToArray()) a();
            s_EndOfFrame.Clear();
            // Pending destroys run only here, after LateUpdate, OnGUI, OnRenderObject and
            // end-of-frame coroutines. So an object destroyed during Update still gets those calls
            // this frame, while Unity completes the destruction before rendering.
            RunDestroys();
            Input.EndFrame();
        }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) Step(); }

        /// <summary>Runs frames until the condition holds or the frame budget runs out; true if it held.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 3000)
        {
            for (int i = 0; i < maxFrames; i++) { if (condition()) return true; Step(); }
            return condition();
        }

        internal static void AtEndOfFrame(Action a) { s_EndOfFrame.Add(a); }
        static readonly List<KeyValuePair<AsyncOperation, Action<AsyncOperation>>> s_Waiting = new List<KeyValuePair<AsyncOperation, Action<AsyncOperation>>>();
        static void RunWaiting()
        {
            foreach (KeyValuePair<AsyncOperation, Action<AsyncOperation>> kv in s_Waiting.ToArray())
                if (kv.Key.isDone) { s_Waiting.Remove(kv); kv.Value(kv.Key); }
        }

        static void RunStarts()
        {
            while (s_PendingStart.Count > 0)
            {
                List<MonoBehaviour> list = s_PendingStart;
                s_PendingStart = new List<MonoBehaviour>();
                foreach (MonoBehaviour mb in list)
                {
                    if (mb.m_Destroyed || !mb.isActiveAndEnabled || s_Started.Contains(mb)) continue;
                    s_Started.Add(mb);
                    Invoke(mb, "Start");
                }
            }
        }

        static void ForEachEnabled(string message)
        {
            foreach (Behaviour b in s_Updatable.ToArray())
            {
                if (b.m_Destroyed || !b.m_Enabled || !(b is MonoBehaviour) || !s_Started.Contains(b)) continue;
                if (!b.gameObject.activeInHierarchy) continue;
                Invoke(b, message);
            }
        }

        static void RunDestroys()
        {
            float now = Time.time;
            for (int i = 0; i < s_DestroyQueue.Count; i++)
            {
                KeyValuePair<Object, float> kv = s_DestroyQueue[i];
                if (kv.Value > now + 1e-6f) continue;
                s_DestroyQueue.RemoveAt(i--);
                if (kv.Key) kv.Key.DestroyNow();
            }
            SceneManagement.SceneManager.RunPendingLoads();
        }

        /// <summary>OnApplicationPause / OnApplicationQuit to every behaviour, as the host does.</summary>
        public static void SendToAll(string message, object arg = null)
        {
            foreach (GameObject go in s_Objects.ToArray())
                foreach (Component c in go.m_Components.ToArray())
                    if (c is MonoBehaviour && !c.m_Destroyed && s_Awoken.Contains(c)) Invoke(c, message, arg);
        }
        public static void Quit()
        {
            if (Quitting) return;
            Quitting = true;
            // Quitting only sends OnApplicationQuit and saves PlayerPrefs. Objects stay alive and
            // later frames still run them, unlike Unity, which after quitting disables and
            // destroys every object, calling OnDisable and OnDestroy.
            SendToAll("OnApplicationQuit");
            PlayerPrefs.Save();
        }

        // ---- Coroutines ----
        internal enum Wait { Frame, FixedUpdate, EndOfFrame }
        internal class CoroutineState
        {
            public MonoBehaviour owner;
            public Coroutine handle;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public Wait wait;
            public Func<bool> until;
            public bool done;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            CoroutineState st = new CoroutineState { owner = owner };
            st.handle = new Coroutine { m_State = st, m_Routine = routine };
            st.stack.Push(routine);
            s_Coroutines.Add(st);
            Advance(st);
            return st.handle;
        }

        static void Advance(CoroutineState st)
        {
            while (!st.done)
            {
                if (st.stack.Count == 0) { Finish(st); return; }
                IEnumerator top = st.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(st); return; }
                if (st.done) return;
                if (!more) { st.stack.Pop(); continue; }
                object y = top.Current;
                st.until = null; st.wait = Wait.Frame;
                if (y == null) return;
                if (y is WaitForSeconds) { float end = Time.time + ((WaitForSeconds)y).m_Seconds; st.until = () => Time.time >= end - 1e-5f; return; }
                if (y is WaitForSecondsRealtime) { float end = Time.realtimeSinceStartup + ((WaitForSecondsRealtime)y).waitTime; st.until = () => Time.realtimeSinceStartup >= end - 1e-5f; return; }
                if (y is WaitForEndOfFrame) { st.wait = Wait.EndOfFrame; return; }
                if (y is WaitForFixedUpdate) { st.wait = Wait.FixedUpdate; return; }
                if (y is Coroutine) { CoroutineState other = ((Coroutine)y).m_State; st.until = () => other == null || other.done; if (st.until()) continue; return; }
                if (y is AsyncOperation) { AsyncOperation op = (AsyncOperation)y; st.until = () => op.isDone; if (op.isDone) continue; return; }
                if (y is CustomYieldInstruction) { CustomYieldInstruction cy = (CustomYieldInstruction)y; st.until = () => !cy.keepWaiting; if (!cy.keepWaiting) continue; return; }
                if (y is IEnumerator) { st.stack.Push((IEnumerator)y); continue; }
                return;
            }
        }

        static void Finish(CoroutineState st)
        {
            st.done = true;
            s_Coroutines.Remove(st);
        }

        static void ResumeCoroutines(Wait phase)
        {
            foreach (CoroutineState st in s_Coroutines.ToArray())
            {
                if (st.done || st.wait != phase) continue;
                if (st.owner.m_Destroyed || !st.owner.gameObject.activeInHierarchy) { Finish(st); continue; }
                if (st.until != null && !st.until()) continue;
                if (st.handle.m_StartFrame == Time.frameCount && st.until == null && phase == Wait.Frame) continue;
                Advance(st);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine c, IEnumerator e, string method)
        {
            foreach (CoroutineState st in s_Coroutines.ToArray())
                if (st.owner == owner && ((c != null && st.handle == c) || (e != null && st.handle.m_Routine == e) || (method != null && st.handle.m_MethodName == method)))
                    Finish(st);
        }
        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (CoroutineState st in s_Coroutines.ToArray()) if (st.owner == owner) Finish(st);
        }

    }

    /// <summary>Engine components (physics bodies, animators, UI graphics) that want to hear enable/disable/destroy.</summary>
    public interface IEngineComponent
    {
        void OnEngineEnable();
        void OnEngineDisable();
        void OnEngineDestroy();
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal EngineLoop.CoroutineState m_State;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal int m_StartFrame = Time.frameCount;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        public float waitTime { get; set; }
        float m_End = -1;
        public override bool keepWaiting
        {
            get
            {
                if (m_End < 0) m_End = Time.realtimeSinceStartup + waitTime;
                bool w = Time.realtimeSinceStartup < m_End - 1e-5f;
                if (!w) m_End = -1;
                return w;
            }
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> m_IsDone = () => true;
        internal Func<float> m_Progress;
        public bool isDone { get { return m_IsDone(); } }
        public float progress { get { return m_Progress != null ? m_Progress() : (isDone ? 1 : 0); } }
        public bool allowSceneActivation { get; set; } = true;
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get { return inFixedTimeStep ? fixedDeltaTime : s_Delta * timeScale; } }
        static float s_Delta;
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get { return s_Delta; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1;
        public static int frameCount { get; private set; }
        /// <summary>
        /// realtimeSinceStartup is the unscaled frame clock here, so it advances 0.02 s per Step
        /// rather than with wall-clock time as in Unity. For example, WaitForSecondsRealtime(1)
        /// ends after about 50 Steps, however long they take.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static bool inFixedTimeStep { get; internal set; }
        static float s_LevelLoadTime;
        internal static void ResetClock() { time = 0; unscaledTime = 0; s_Delta = 0; frameCount = 0; timeScale = 1; s_LevelLoadTime = 0; fixedDeltaTime = 0.02f; }
        internal static void Advance(float dt) { s_Delta = dt; time += dt * timeScale; unscaledTime += dt; frameCount++; }
        internal static void LevelLoaded() { s_LevelLoadTime = time; }
    }
}
