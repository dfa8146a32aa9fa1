// Stand-in for the Unity engine: GameObject, with its components, active state and the path finder.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroy;
        internal bool m_IsAsset;
        Transform m_Transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool register)
        {
            this.name = name;
            m_Transform = new Transform();
            AttachRaw(m_Transform);
            if (register) EngineLoop.Register(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is kept here. Unity accepts only layers 0 to 31 and logs an error for any other
        /// value.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is stored and compared here. Unity throws when a tag that is not defined in
        /// its tag list is set, and its CompareTag logs an error for such a tag.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool isStatic { get; set; }
        public bool CompareTag(string t) { return tag == t; }
        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed) return false;
                for (Transform t = m_Transform; t != null; t = t.parent)
                    if (!t.gameObject.m_ActiveSelf || t.gameObject.m_IsAsset) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            if (!value && was) DeactivateTree();
            m_ActiveSelf = value;
            if (value && activeInHierarchy) ActivateTree();
        }

        // Awake/OnEnable on every component of the subtree that is now active.
        internal void ActivateTree()
        {
            if (!activeInHierarchy) return;
            foreach (Component c in m_Components.ToArray())
                if (!c.m_Destroyed) EngineLoop.ComponentActivated(c);
            foreach (Transform child in m_Transform.m_Children.ToArray())
                if (child.gameObject.m_ActiveSelf) child.gameObject.ActivateTree();
        }

        internal void DeactivateTree()
        {
            foreach (Transform child in m_Transform.m_Children.ToArray())
                if (child.gameObject.m_ActiveSelf) child.gameObject.DeactivateTree();
            foreach (Component c in m_Components.ToArray())
                EngineLoop.ComponentDeactivated(c);
        }

        internal void SwapToRectTransform()
        {
            if (m_Transform is RectTransform) return;
            RectTransform rt = new RectTransform();
            Transform old = m_Transform;
            rt.m_GameObject = this;
            rt.name = name;
            old.CopyStateTo(rt);
            rt.m_Parent = old.m_Parent;
            if (old.m_Parent != null) old.m_Parent.m_Children[old.m_Parent.m_Children.IndexOf(old)] = rt;
            rt.m_Children.AddRange(old.m_Children);
            foreach (Transform c in rt.m_Children) c.m_Parent = rt;
            old.m_Children.Clear();
            m_Components[m_Components.IndexOf(old)] = rt;
            old.m_Destroyed = true;
            m_Transform = rt;
        }

        internal void AttachRaw(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
        }

        // ---- Components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) || type == typeof(Transform)) { if (type == typeof(RectTransform)) SwapToRectTransform(); return m_Transform; }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type r in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (r != null && GetComponent(r) == null) AddComponent(r);
            Component c = (Component)ObjectCopier.CreateInstance(type);
            AttachRaw(c);
            if (activeInHierarchy) EngineLoop.ComponentActivated(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() { return ComponentsOf(typeof(T)).ConvertAll(c => (T)(object)c).ToArray(); }
        internal List<Component> ComponentsOf(Type type)
        {
            List<Component> l = new List<Component>();
            foreach (Component c in m_Components) if (!c.m_Destroyed && type.IsInstanceOfType(c)) l.Add(c);
            return l;
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform ch in m_Transform.m_Children)
            {
                c = ch.gameObject.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> l = new List<T>();
            CollectInChildren(typeof(T), includeInactive, c => l.Add((T)(object)c));
            return l.ToArray();
        }
        internal void CollectInChildren(Type type, bool includeInactive, Action<Component> add)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in ComponentsOf(type)) add(c);
            foreach (Transform ch in m_Transform.m_Children.ToArray()) ch.gameObject.CollectInChildren(type, includeInactive, add);
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        /// <summary>
        /// This walk also returns components from inactive parents. Unity's one-argument
        /// GetComponentInParent returns only components on active game objects.
        /// </summary>
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (Component c in m_Components.ToArray())
                if (c is MonoBehaviour && EngineLoop.Invoke(c, methodName, value)) any = true;
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- Finders ----
        /// <summary>Finds an active object by name, or by path ("a/b", "/a/b" from a root).</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                bool rooted = name.StartsWith("/");
                string[] parts = name.Trim('/').Split('/');
                foreach (GameObject root in EngineLoop.RootObjects())
                {
                    if (!root.activeInHierarchy || root.name != parts[0]) continue;
                    Transform t = parts.Length == 1 ? root.transform : root.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                if (rooted) return null;
                foreach (GameObject go in EngineLoop.AllGameObjects())
                {
                    if (!go.activeInHierarchy || go.name != parts[0]) continue;
                    Transform t = go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject go in EngineLoop.AllGameObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            if (activeInHierarchy) DeactivateTree();
            DestroyTree();
            // By reference: a destroyed transform equals nothing any more.
            if (m_Transform.m_Parent != null) m_Transform.m_Parent.m_Children.RemoveAll(t => ReferenceEquals(t, m_Transform));
            m_Transform.m_Parent = null;
        }
        void DestroyTree()
        {
            foreach (Transform ch in m_Transform.m_Children.ToArray()) ch.gameObject.DestroyTree();
            foreach (Component c in m_Components.ToArray()) EngineLoop.ComponentDestroyed(c);
            m_Destroyed = true;
            EngineLoop.Unregister(this);
        }
    }
}
