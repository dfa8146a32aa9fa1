// Stand-in for the Unity engine: immediate-mode GUI (OnGUI is called each frame; GUI.Button answers a click that
// ended inside its rect this frame, GUI coordinates measured from the screen's top), Assertions.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public bool wordWrap { get; set; }
        public bool richText { get; set; }
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { if (other != null) { fontSize = other.fontSize; alignment = other.alignment; } }
    }
    public class GUIStyleState { public Color textColor { get; set; } public Texture2D background { get; set; } }
    public class GUIContent { public string text; public GUIContent(string t) { text = t; } }
    public class GUISkin : Object { public GUIStyle label { get; set; } = new GUIStyle(); public GUIStyle button { get; set; } = new GUIStyle(); public GUIStyle box { get; set; } = new GUIStyle(); }

    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static int depth { get; set; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static GUISkin skin { get; set; } = new GUISkin();
        /// <summary>Labels and buttons drawn this frame, for the host's screen dump.</summary>
        public static readonly List<string> Drawn = new List<string>();
        internal static bool Clicked(Rect r)
        {
            if (!Input.GetMouseButtonUp(0)) return false;
            Vector3 m = Input.mousePosition;
            return r.Contains(new Vector2(m.x, Screen.height - m.y));
        }
        public static bool Button(Rect r, string text) { Drawn.Add("[" + text + "]"); return enabled && Clicked(r); }
        public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, text); }
        public static bool Button(Rect r, Texture t) { return enabled && Clicked(r); }
        public static void Label(Rect r, string text) { Drawn.Add(text); }
        public static void Label(Rect r, string text, GUIStyle style) { Drawn.Add(text); }
        public static void Label(Rect r, GUIContent c) { Drawn.Add(c.text); }
        public static void Box(Rect r, string text) { Drawn.Add(text); }
        public static void Box(Rect r, string text, GUIStyle s) { Drawn.Add(text); }
        public static void DrawTexture(Rect r, Texture t) { }
        public static string TextField(Rect r, string text) { return text; }
        public static bool Toggle(Rect r, bool v, string text) { Drawn.Add((v ? "[x] " : "[ ] ") + text); return Clicked(r) ? !v : v; }
    }
    public static class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] o) { GUI.Drawn.Add("[" + text + "]"); return false; }
        public static void Label(string text, params GUILayoutOption[] o) { GUI.Drawn.Add(text); }
        public static void Label(string text, GUIStyle s, params GUILayoutOption[] o) { GUI.Drawn.Add(text); }
        public static void BeginHorizontal(params GUILayoutOption[] o) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] o) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect r) { }
        public static void EndArea() { }
        public static void Space(float p) { }
        public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
    }
    public sealed class GUILayoutOption { }
}

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception { public AssertionException(string m) : base(m) { } }
    public static class Assert
    {
        public static bool raiseExceptions { get; set; } = true;
        static void Fail(string m) { if (raiseExceptions) throw new AssertionException(m); Debug.LogAssertion(m); }
        public static void IsTrue(bool c, string m = null) { if (!c) Fail(m ?? "Value was False"); }
        public static void IsFalse(bool c, string m = null) { if (c) Fail(m ?? "Value was True"); }
        public static void IsNull(object o, string m = null) { if (o != null && !(o is Object && !(Object)o)) Fail(m ?? "Value was not Null"); }
        public static void IsNotNull(object o, string m = null) { if (o == null || (o is Object && !(Object)o)) Fail(m ?? "Value was Null"); }
        public static void AreEqual<T>(T a, T b, string m = null) { if (!Equals(a, b)) Fail(m ?? ("Values are not equal: " + a + " != " + b)); }
        public static void AreNotEqual<T>(T a, T b, string m = null) { if (Equals(a, b)) Fail(m ?? ("Values are equal: " + a)); }
    }
}
