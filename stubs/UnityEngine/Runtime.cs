// Stand-in for the Unity engine: Debug, Input, Screen, Application, PlayerPrefs, SystemInfo, the script attributes and the
// runtime's code pages.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        /// <summary>Every line logged, for the host and the tests to read.</summary>
        public static readonly List<string> Lines = new List<string>();
        public static event Action<string, LogType> OnLog;
        static void Write(LogType type, object message)
        {
            string s = message == null ? "Null" : message.ToString();
            lock (Lines) Lines.Add((type == LogType.Log ? "" : type + ": ") + s);
            if (OnLog != null) OnLog(s, type);
            if (Echo) Console.Error.WriteLine((type == LogType.Log ? "" : type + ": ") + s);
        }
        /// <summary>Whether logged lines also go to stderr (the Player turns it on with a setting).</summary>
        public static bool Echo { get; set; }
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogException(Exception e) { Write(LogType.Exception, e); }
        /// <summary>
        /// Draws nothing here; Unity shows the line in the Scene view for the given duration.
        /// </summary>
        public static void DrawLine(Vector3 a, Vector3 b, Color c, float d = 0) { }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    /// <summary>Input, fed by the Player's commands or by a test (Set* members), read by the scripts.</summary>
    public static class Input
    {
        static Vector3 s_Mouse, s_LastMouse;
        static readonly bool[] s_Buttons = new bool[3], s_Down = new bool[3], s_Up = new bool[3];
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>(), s_KeysDown = new HashSet<KeyCode>(), s_KeysUp = new HashSet<KeyCode>();
        static readonly List<Touch> s_Touches = new List<Touch>();
        public static Vector2 mouseScrollDelta { get; set; }
        public static Vector3 mousePosition { get { return s_Mouse; } }
        public static bool GetMouseButton(int b) { return s_Buttons[b]; }
        public static bool GetMouseButtonDown(int b) { return s_Down[b]; }
        public static bool GetMouseButtonUp(int b) { return s_Up[b]; }
        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch GetTouch(int i) { return s_Touches[i]; }
        /// <summary>
        /// An axis never set gives 0 in this stub, while Unity throws an ArgumentException for an
        /// axis not set up in the Input Manager.
        /// </summary>
        public static float GetAxis(string name) { float v; return s_Axes.TryGetValue(name, out v) ? v : 0; }

        static KeyCode KeyFor(string button)
        {
            switch (button) { case "Jump": return KeyCode.Space; case "Fire1": return KeyCode.LeftControl; case "Cancel": return KeyCode.Escape; case "Submit": return KeyCode.Return; }
            return Parse(button);
        }
        static KeyCode Parse(string k)
        {
            KeyCode c;
            return Enum.TryParse(k, true, out c) ? c : KeyCode.None;
        }

        // ---- Feeding ----
        public static void SetMousePosition(Vector3 p)
        {
            s_Mouse = p;
            for (int i = 0; i < s_Touches.Count; i++)
            {
                Touch t = s_Touches[i];
                t.deltaPosition = (Vector2)p - t.position; t.position = p; t.phase = TouchPhase.Moved;
                s_Touches[i] = t;
            }
        }
        public static void SetMouseButton(int button, bool pressed)
        {
            if (s_Buttons[button] == pressed) return;
            s_Buttons[button] = pressed;
            if (pressed) s_Down[button] = true; else s_Up[button] = true;
            // Button 0 also stands for one touch here; in Unity a mouse press adds no touch, and
            // touchCount stays 0 on desktop.
            if (button == 0)
            {
                s_Touches.Clear();
                s_Touches.Add(new Touch { fingerId = 0, position = s_Mouse, phase = pressed ? TouchPhase.Began : TouchPhase.Ended, tapCount = 1 });
            }
        }
        /// <summary>Puts a finger down at p, or moves it there if it is down; the mouse stays as it is.</summary>
        public static void SetTouch(int fingerId, Vector2 p)
        {
            int i = s_Touches.FindIndex(t => t.fingerId == fingerId);
            if (i < 0) { s_Touches.Add(new Touch { fingerId = fingerId, position = p, phase = TouchPhase.Began, tapCount = 1 }); return; }
            Touch m = s_Touches[i];
            m.deltaPosition = p - m.position; m.position = p; m.phase = TouchPhase.Moved;
            s_Touches[i] = m;
        }
        /// <summary>Lifts every finger: the touches end this frame.</summary>
        public static void EndTouches()
        {
            for (int i = 0; i < s_Touches.Count; i++) { Touch t = s_Touches[i]; t.phase = TouchPhase.Ended; s_Touches[i] = t; }
        }
        /// <summary>Sets an axis ("Horizontal" 1) or, for a key name, holds the key (v != 0) or lets it go.</summary>
        public static void SetAxis(string name, float v)
        {
            s_Axes[name] = v;
            KeyCode k = KeyFor(name);
            if (k == KeyCode.None) return;
            if (v != 0 && s_Keys.Add(k)) s_KeysDown.Add(k);
            if (v == 0 && s_Keys.Remove(k)) s_KeysUp.Add(k);
        }
        internal static void EndFrame()
        {
            s_LastMouse = s_Mouse;
            Array.Clear(s_Down, 0, 3); Array.Clear(s_Up, 0, 3);
            s_KeysDown.Clear(); s_KeysUp.Clear();
            for (int i = s_Touches.Count - 1; i >= 0; i--)
            {
                Touch t = s_Touches[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { s_Touches.RemoveAt(i); continue; }
                t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; s_Touches[i] = t;
            }
            mouseScrollDelta = Vector2.zero;
        }
        internal static void ResetAll()
        {
            s_Mouse = s_LastMouse = Vector3.zero;
            Array.Clear(s_Buttons, 0, 3); Array.Clear(s_Down, 0, 3); Array.Clear(s_Up, 0, 3);
            s_Axes.Clear(); s_Keys.Clear(); s_KeysDown.Clear(); s_KeysUp.Clear(); s_Touches.Clear();
        }
    }
    public static class Screen
    {
        /// <summary>
        /// Settable with fixed defaults here; Unity's width and height are read-only and report the
        /// actual window.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        /// <summary>
        /// Always 96 here; Unity reports the device's DPI, or 0 when it cannot be read.
        /// </summary>
        public static float dpi { get { return 96; } }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic = 19, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }

    public static class Application
    {
        /// <summary>The data folder: the GAME_DATA_DIR environment variable, else "data" beside the program.</summary>
        public static string DataRoot
        {
            get
            {
                if (s_Root == null) s_Root = Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? Path.Combine(AppContext.BaseDirectory, "data");
                return s_Root;
            }
            set { s_Root = value; PlayerPrefs.Reload(); }
        }
        static string s_Root;
        static string Dir(string sub) { string p = Path.Combine(DataRoot, sub); Directory.CreateDirectory(p); return p.Replace('\\', '/'); }
        public static string persistentDataPath { get { return Dir("persistent"); } }
        public static string streamingAssetsPath { get { return Dir("StreamingAssets"); } }
        public static string dataPath { get { return Dir("Data"); } }
        /// <summary>
        /// Settable with a fixed default here; in Unity platform is read-only and names where the
        /// player runs.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        /// <summary>
        /// Always true here; Unity returns false in the Editor outside Play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static string unityVersion { get { return "2017.4.0f1"; } }
        /// <summary>
        /// Settable with a fixed default here; Unity's is read-only and reads the operating
        /// system's language.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_Values;
        static string FilePath { get { return Path.Combine(Application.DataRoot, "playerprefs.txt"); } }
        static Dictionary<string, string> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        int i = line.IndexOf('=');
                        if (i > 0) s_Values[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1));
                    }
                return s_Values;
            }
        }
        internal static void Reload() { s_Values = null; }
        public static void Save()
        {
            if (s_Values == null) return;
            Directory.CreateDirectory(Application.DataRoot);
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in s_Values) lines.Add(Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value));
            File.WriteAllLines(FilePath, lines);
        }
        /// <summary>
        /// Writes the file on every set; Unity keeps changes in memory until Save or quitting.
        /// </summary>
        static void Set(string k, string v) { Values[k] = v; Save(); }
        public static void SetInt(string k, int v) { Set(k, v.ToString()); }
        public static void SetString(string k, string v) { Set(k, v ?? ""); }
        public static int GetInt(string k, int d = 0) { string v; int r; return Values.TryGetValue(k, out v) && int.TryParse(v, out r) ? r : d; }
        public static string GetString(string k, string d = "") { string v; return Values.TryGetValue(k, out v) ? v : d; }
        public static bool HasKey(string k) { return Values.ContainsKey(k); }
    }
    public static class SystemInfo
    {
        /// <summary>
        /// A fixed, settable value here; Unity's is read-only and comes from the device.
        /// </summary>
        public static string deviceUniqueIdentifier { get; set; } = "device-0001";
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)] public abstract class PropertyAttribute : Attribute { }
    public sealed class RangeAttribute : PropertyAttribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
    public sealed class HeaderAttribute : PropertyAttribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type t) { m_Type0 = t; }
        /// <summary>
        /// Only one- and two-type forms here; Unity also has a constructor that takes three types.
        /// </summary>
        public RequireComponent(Type t, Type t2) { m_Type0 = t; m_Type1 = t2; }
    }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }

    /// <summary>Stand-in: the engine's runtime carries the legacy code pages (GB2312 and others), which .NET serves
    /// through its code pages provider, registered once when the engine assembly loads.</summary>
    internal static class CodePages
    {
#pragma warning disable CA2255
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init() { System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance); }
#pragma warning restore CA2255
    }
}
