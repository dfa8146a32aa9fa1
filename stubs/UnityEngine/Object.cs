// Stand-in for the Unity engine: UnityEngine.Object, with Instantiate (deep copy, references remapped), Destroy and the finders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId = 1;
        int m_InstanceId = s_NextId++;
        internal bool m_Destroyed;
        string m_Name = "";

        public virtual string name { get { return m_Name; } set { m_Name = value ?? ""; } }
        public override int GetHashCode() { return m_InstanceId; }
        public override bool Equals(object other) { Object o = other as Object; return ReferenceEquals(o, null) ? IsNull(this) && other == null : ReferenceEquals(this, o); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        // ---- Destroy ----
        public static void Destroy(Object obj) { Destroy(obj, 0); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineLoop.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowAssets is ignored, and any object is marked destroyed at once; Unity refuses to
        /// destroy an asset this way unless allowAssets is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowAssets) { if (!IsNull(obj)) obj.DestroyNow(); }
        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
            if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
        }

        // ---- Finders ----
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { Object[] all = FindObjectsOfType(type); return all.Length > 0 ? all[0] : null; }
        public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> res = new List<Object>();
            foreach (GameObject go in EngineLoop.AllGameObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) res.Add(go);
                foreach (Component c in go.m_Components)
                    if (type.IsInstanceOfType(c)) res.Add(c); // as in Unity, disabled components of active objects too
            }
            return res.ToArray();
        }

        // ---- Instantiate ----
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
        public static Object Instantiate(Object original) { return CloneObject(original, null, false, null, null); }
        public static Object Instantiate(Object original, Transform parent, bool worldPositionStays) { return CloneObject(original, parent, worldPositionStays, null, null); }

        static Object CloneObject(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
            if (srcGo == null)
            {
                Object copy = original.CloneAsset();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = ObjectCopier.CloneTree(srcGo, map);
            clone.name = srcGo.name + "(Clone)";
            if (parent != null) clone.transform.SetParent(parent, worldStays);
            if (pos.HasValue) { clone.transform.position = pos.Value; clone.transform.rotation = rot.Value; }
            clone.ActivateTree();
            return original is GameObject ? clone : map[original];
        }

        /// <summary>Copy of an asset object (Material, Texture...): a memberwise copy.</summary>
        internal virtual Object CloneAsset()
        {
            // A memberwise copy keeps non-serialized fields and shares every object the original
            // refers to; Unity's Instantiate of an asset copies only its serialized data.
            Object o = (Object)MemberwiseClone();
            o.m_InstanceId = s_NextId++;
            return o;
        }
    }

    /// <summary>Copies GameObject trees as Unity's serializer would: serialized fields only, references into the tree remapped.</summary>
    internal static class ObjectCopier
    {
        public static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject go = CreateShells(src, null, map);
            foreach (KeyValuePair<Object, Object> kv in new List<KeyValuePair<Object, Object>>(map))
            {
                if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
                else if (kv.Key is Transform) ((Transform)kv.Key).CopyStateTo((Transform)kv.Value);
            }
            return go;
        }

        static GameObject CreateShells(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(src.name, true);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.layer = src.layer; go.tag = src.tag;
            if (src.transform is RectTransform) go.SwapToRectTransform();
            map[src] = go;
            map[src.transform] = go.transform;
            if (parent != null) go.transform.SetParentRaw(parent);
            foreach (Component c in src.m_Components)
            {
                if (c is Transform) continue;
                Component nc = (Component)CreateInstance(c.GetType());
                go.AttachRaw(nc);
                if (c is Behaviour) ((Behaviour)nc).m_Enabled = ((Behaviour)c).m_Enabled;
                map[c] = nc;
            }
            foreach (Transform child in src.transform.m_Children) CreateShells(child.gameObject, go.transform, map);
            return go;
        }

        public static object CreateInstance(Type t)
        {
            return Activator.CreateInstance(t, true);
        }

        static readonly Dictionary<Type, List<FieldInfo>> s_Fields = new Dictionary<Type, List<FieldInfo>>();
        public static List<FieldInfo> SerializedFields(Type t)
        {
            List<FieldInfo> list;
            if (s_Fields.TryGetValue(t, out list)) return list;
            list = new List<FieldInfo>();
            for (Type x = t; x != null && x != typeof(Object) && x != typeof(object); x = x.BaseType)
            {
                bool engineType = x.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), true);
                    if (engineType) serialized = f.IsDefined(typeof(SerializeField), true) || (f.IsPublic && !f.Name.StartsWith("m_"));
                    if (serialized && IsSerializableType(f.FieldType)) list.Add(f);
                }
            }
            s_Fields[t] = list;
            return list;
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            // Only the element type is checked, so jagged arrays and lists of lists count as
            // serializable in this stub; Unity does not serialize nested collections like these.
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t)) return false;
            if (t.Assembly == typeof(Object).Assembly && t.IsValueType) return true;
            if (t.Assembly == typeof(Object).Assembly && typeof(Events.UnityEventBase).IsAssignableFrom(t)) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && !t.IsAbstract && !t.IsInterface;
        }

        public static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), f.FieldType, map, 0));
        }

        static object CopyValue(object v, Type declared, Dictionary<Object, Object> map, int depth)
        {
            if (v == null) return null;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string) return v;
            Object uo = v as Object;
            if (!ReferenceEquals(uo, null))
            {
                Object m;
                return map != null && map.TryGetValue(uo, out m) ? m : uo;
            }
            if (depth > 7) return null;
            if (t.IsArray)
            {
                Array a = (Array)v; Array r = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) r.SetValue(CopyValue(a.GetValue(i), t.GetElementType(), map, depth + 1), i);
                return r;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList a = (IList)v; IList r = (IList)Activator.CreateInstance(t);
                foreach (object o in a) r.Add(CopyValue(o, t.GetGenericArguments()[0], map, depth + 1));
                return r;
            }
            if (v is Events.UnityEventBase) return ((Events.UnityEventBase)v).CloneEvent();
            if (t.IsValueType && t.Assembly == typeof(Object).Assembly) return v;
            object copy = CreateInstance(t);
            CopyFields(v, copy, map);
            return copy;
        }
    }
}
