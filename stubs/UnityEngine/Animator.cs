// Stand-in for the Unity engine: Animator and Animation. An Animator runs the controller its view names: a text
// file of states and transitions on bool/trigger parameters. Clips have no length: normalizedTime grows by
// one a second, and a state with an exit transition (no condition) leaves it the next frame.
//
// Controller format, one statement a line ('#' starts a comment):
//   state <Name>                    a state; the first is the default unless "default <Name>" says otherwise
//   param <name> bool|trigger|float|int
//   <From>|Any -> <To> [when <cond> [and <cond> ...]]    cond: "name" (bool true / trigger set), "!name" (bool false)
//   behaviour <State>|* <TypeName>  a StateMachineBehaviour told of that state's enter/update/exit
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the controller from a plain-text file parsed line by line, unlike Unity's compiled
    /// controller assets: a line that fits no keyword and has no "-&gt;" as its second word is
    /// skipped.
    /// </summary>
    internal class AnimatorControllerData
    {
        public readonly List<string> states = new List<string>();
        public string defaultState;
        public readonly Dictionary<string, string> paramTypes = new Dictionary<string, string>();
        public readonly List<Transition> transitions = new List<Transition>();
        public readonly List<KeyValuePair<string, Type>> behaviours = new List<KeyValuePair<string, Type>>();
        public class Transition { public string from, to; public List<KeyValuePair<string, bool>> conds = new List<KeyValuePair<string, bool>>(); }

        public static AnimatorControllerData Parse(string text)
        {
            AnimatorControllerData d = new AnimatorControllerData();
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                int hash = line.IndexOf('#');
                if (hash >= 0) line = line.Substring(0, hash).Trim();
                if (line.Length == 0) continue;
                string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w[0] == "state") { d.states.Add(w[1]); if (d.defaultState == null) d.defaultState = w[1]; }
                else if (w[0] == "default") d.defaultState = w[1];
                else if (w[0] == "param") d.paramTypes[w[1]] = w.Length > 2 ? w[2] : "bool";
                else if (w[0] == "behaviour") d.behaviours.Add(new KeyValuePair<string, Type>(w[1], ViewLoader.FindType(w[2])));
                else if (w.Length >= 3 && w[1] == "->")
                {
                    Transition t = new Transition { from = w[0], to = w[2] };
                    for (int i = 4; i < w.Length; i++)
                    {
                        if (w[i] == "and") continue;
                        bool neg = w[i].StartsWith("!");
                        t.conds.Add(new KeyValuePair<string, bool>(w[i].TrimStart('!'), !neg));
                    }
                    d.transitions.Add(t);
                }
            }
            return d;
        }
    }

    public struct AnimatorStateInfo
    {
        internal string m_Name;
        public float normalizedTime { get; internal set; }
        public float speed { get; internal set; }
        public int shortNameHash { get { return Animator.StringToHash(m_Name); } }
        public bool IsName(string name) { return name == m_Name || name == "Base Layer." + m_Name; }
    }
    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely, BasedOnRenderers = 1 }
    public enum AnimatorControllerParameterType { Float = 1, Int = 3, Bool = 4, Trigger = 9 }

    public class Animator : Behaviour, IEngineComponent
    {
        [SerializeField] RuntimeAnimatorController m_Controller;
        AnimatorControllerData m_Data;
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
        readonly HashSet<string> m_Triggers = new HashSet<string>();
        readonly List<KeyValuePair<string, StateMachineBehaviour>> m_Behaviours = new List<KeyValuePair<string, StateMachineBehaviour>>();
        string m_State;
        float m_Time;
        bool m_Entered;
        public float speed { get; set; } = 1;
        public AnimatorCullingMode cullingMode { get; set; }
        public bool keepAnimatorControllerStateOnDisable { get; set; }

        static readonly List<Animator> s_All = new List<Animator>();
        static Animator()
        {
            // Animators advance once a frame after LateUpdate, while Unity evaluates them between
            // Update and LateUpdate.
            EngineLoop.OnAfterLateUpdate += () => { foreach (Animator a in s_All.ToArray()) if (a.isActiveAndEnabled) a.Tick(Time.deltaTime); };
            EngineLoop.OnWorldReset += s_All.Clear;
        }
        void IEngineComponent.OnEngineEnable() { if (!s_All.Contains(this)) s_All.Add(this); if (m_Data == null) Bind(); }
        void IEngineComponent.OnEngineDisable() { s_All.Remove(this); if (!keepAnimatorControllerStateOnDisable) { m_State = null; m_Data = null; } }
        void IEngineComponent.OnEngineDestroy() { s_All.Remove(this); }

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return m_Controller; }
            set { m_Controller = value; m_Data = null; m_State = null; if (isActiveAndEnabled) Bind(); }
        }

        void Bind()
        {
            m_Data = m_Controller == null ? null : m_Controller.m_Data;
            m_Behaviours.Clear();
            if (m_Data == null) return;
            foreach (KeyValuePair<string, Type> kv in m_Data.behaviours)
                if (kv.Value != null) m_Behaviours.Add(new KeyValuePair<string, StateMachineBehaviour>(kv.Key, (StateMachineBehaviour)ScriptableObject.CreateInstance(kv.Value)));
            Enter(m_Data.defaultState);
        }

        void Enter(string state)
        {
            if (m_State != null) Notify("OnStateExit");
            m_State = state; m_Time = 0; m_Entered = true;
            Notify("OnStateEnter");
        }
        void Notify(string what)
        {
            AnimatorStateInfo info = GetCurrentAnimatorStateInfo(0);
            foreach (KeyValuePair<string, StateMachineBehaviour> kv in m_Behaviours.ToArray())
            {
                if (kv.Key != "*" && kv.Key != m_State) continue;
                if (what == "OnStateEnter") kv.Value.OnStateEnter(this, info, 0);
                else if (what == "OnStateExit") kv.Value.OnStateExit(this, info, 0);
                else kv.Value.OnStateUpdate(this, info, 0);
            }
        }

        public void Update(float deltaTime) { Tick(deltaTime); }
        internal void Tick(float dt)
        {
            if (m_Data == null) Bind();
            if (m_Data == null || m_State == null) return;
            if (!m_Entered)
            {
                m_Time += dt * speed;
                Notify("OnStateUpdate");
            }
            m_Entered = false;
            foreach (AnimatorControllerData.Transition t in m_Data.transitions)
            {
                if (t.from != m_State && t.from != "Any") continue;
                if (t.from == "Any" && t.to == m_State) continue;
                bool ok = true;
                foreach (KeyValuePair<string, bool> c in t.conds)
                {
                    // Conditions test only bools and triggers, so float and int parameters are
                    // never compared here, unlike Unity's Greater, Less and Equals conditions.
                    bool v = m_Triggers.Contains(c.Key) || (m_Bools.ContainsKey(c.Key) && m_Bools[c.Key]);
                    if (v != c.Value) { ok = false; break; }
                }
                if (!ok) continue;
                foreach (KeyValuePair<string, bool> c in t.conds) m_Triggers.Remove(c.Key);
                Enter(t.to);
                break;
            }
        }

        /// <summary>
        /// A 33-times-plus-character hash from 5381, so these ids do not match the ones Unity gives
        /// for the same names.
        /// </summary>
        public static int StringToHash(string name) { unchecked { int h = 5381; foreach (char c in name) h = h * 33 + c; return h; } }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            if (m_Data == null && isActiveAndEnabled) Bind();
            return new AnimatorStateInfo { m_Name = m_State ?? "", normalizedTime = m_Time, speed = speed };
        }
        public void Play(string state) { Play(state, -1, 0); }
        public void Play(string state, int layer, float normalizedTime)
        {
            if (m_Data == null) Bind();
            if (m_Data == null || !m_Data.states.Contains(state)) { Debug.LogWarning("Animator.Play: state " + state + " could not be found"); return; }
            Enter(state);
            m_Time = float.IsNegativeInfinity(normalizedTime) ? 0 : normalizedTime;
        }
        public void SetBool(string name, bool value) { m_Bools[name] = value; }
        /// <summary>
        /// The hash is turned back into a name by searching the known bools, floats and parameters;
        /// an unknown id is stored under its decimal text.
        /// </summary>
        public void SetBool(int id, bool value) { SetBool(NameOf(id), value); }
        public void SetTrigger(string name) { m_Triggers.Add(name); }
        public void SetFloat(string name, float v) { m_Floats[name] = v; }
        public float GetFloat(string name) { float v; return m_Floats.TryGetValue(name, out v) ? v : 0; }
        public AnimatorControllerParameter[] parameters
        {
            get
            {
                if (m_Data == null) Bind();
                List<AnimatorControllerParameter> l = new List<AnimatorControllerParameter>();
                if (m_Data != null)
                    foreach (KeyValuePair<string, string> kv in m_Data.paramTypes)
                        l.Add(new AnimatorControllerParameter { name = kv.Key, type = kv.Value == "trigger" ? AnimatorControllerParameterType.Trigger : kv.Value == "float" ? AnimatorControllerParameterType.Float : kv.Value == "int" ? AnimatorControllerParameterType.Int : AnimatorControllerParameterType.Bool });
                return l.ToArray();
            }
        }
        public T GetBehaviour<T>() where T : StateMachineBehaviour
        {
            if (m_Data == null) Bind();
            foreach (KeyValuePair<string, StateMachineBehaviour> kv in m_Behaviours) if (kv.Value is T) return (T)kv.Value;
            return null;
        }
        string NameOf(int id)
        {
            foreach (string k in m_Bools.Keys) if (StringToHash(k) == id) return k;
            foreach (string k in m_Floats.Keys) if (StringToHash(k) == id) return k;
            if (m_Data != null) foreach (string k in m_Data.paramTypes.Keys) if (StringToHash(k) == id) return k;
            return id.ToString();
        }
    }
    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public int nameHash { get { return Animator.StringToHash(name); } }
        public AnimatorControllerParameterType type { get; set; }
    }
    public sealed class AnimationState
    {
        public string name { get; internal set; }
        public AnimationClip clip { get; internal set; }
    }
    /// <summary>Legacy Animation: keeps its clips; Play marks one as playing until its length has passed.</summary>
    public sealed class Animation : Behaviour, System.Collections.IEnumerable
    {
        [SerializeField] AnimationClip m_Clip;
        [SerializeField] List<AnimationClip> m_Clips = new List<AnimationClip>();
        string m_Playing; float m_Start;
        AnimationClip Find(string n) { if (m_Clip != null && m_Clip.name == n) return m_Clip; return m_Clips.Find(c => c != null && c.name == n); }
        public bool Play(string name) { m_Playing = name; m_Start = Time.time; return Find(name) != null; }
        /// <summary>
        /// The fade time is ignored and the clip switches at once, while Unity blends over t
        /// seconds.
        /// </summary>
        public void CrossFade(string name, float t) { Play(name); }
        public AnimationClip GetClip(string name) { return Find(name); }
        public System.Collections.IEnumerator GetEnumerator() { foreach (AnimationClip c in m_Clips) yield return new AnimationState { name = c.name, clip = c }; }
    }
}
