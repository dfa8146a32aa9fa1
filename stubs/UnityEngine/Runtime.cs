// Stand-in for the Unity engine: Debug, Input, Screen, Application, PlayerPrefs, SystemInfo and the script attributes.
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
        public static bool isDebugBuild { get { return true; } }
        public static bool developerConsoleVisible { get; set; }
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
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
        public static void LogException(Exception e) { Write(LogType.Exception, e); }
        public static void LogException(Exception e, Object context) { Write(LogType.Exception, e); }
        public static void LogAssertion(object message) { Write(LogType.Assert, message); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c, float d = 0) { }
        public static void DrawRay(Vector3 a, Vector3 dir) { }
        public static void DrawRay(Vector3 a, Vector3 dir, Color c, float d = 0) { }
        public static void Break() { }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public Vector2 rawPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
        public float deltaTime { get; set; }
    }

    /// <summary>Input, fed by the Player's commands or by a test (Set* members), read by the scripts.</summary>
    public static class Input
    {
        static Vector3 s_Mouse, s_LastMouse;
        static readonly bool[] s_Buttons = new bool[3], s_Down = new bool[3], s_Up = new bool[3];
        static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>(), s_KeysDown = new HashSet<KeyCode>(), s_KeysUp = new HashSet<KeyCode>();
        static readonly List<Touch> s_Touches = new List<Touch>();
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        public static bool touchSupported { get { return false; } }
        public static Vector2 mouseScrollDelta { get; set; }
        public static string inputString { get; set; } = "";
        public static Vector3 mousePosition { get { return s_Mouse; } }
        public static Vector3 acceleration { get; set; }
        public static bool GetMouseButton(int b) { return s_Buttons[b]; }
        public static bool GetMouseButtonDown(int b) { return s_Down[b]; }
        public static bool GetMouseButtonUp(int b) { return s_Up[b]; }
        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch[] touches { get { return s_Touches.ToArray(); } }
        public static Touch GetTouch(int i) { return s_Touches[i]; }
        public static float GetAxis(string name) { float v; return s_Axes.TryGetValue(name, out v) ? v : 0; }
        public static float GetAxisRaw(string name) { return Math.Sign(GetAxis(name)); }
        public static bool GetButton(string name) { return GetAxis(name) != 0 || s_Keys.Contains(KeyFor(name)); }
        public static bool GetButtonDown(string name) { return s_KeysDown.Contains(KeyFor(name)); }
        public static bool GetButtonUp(string name) { return s_KeysUp.Contains(KeyFor(name)); }
        public static bool GetKey(KeyCode k) { return s_Keys.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return s_KeysDown.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return s_KeysUp.Contains(k); }
        public static bool GetKey(string k) { return GetKey(Parse(k)); }
        public static bool GetKeyDown(string k) { return GetKeyDown(Parse(k)); }
        public static bool GetKeyUp(string k) { return GetKeyUp(Parse(k)); }
        public static bool anyKey { get { return s_Keys.Count > 0 || s_Buttons[0] || s_Buttons[1] || s_Buttons[2]; } }
        public static bool anyKeyDown { get { return s_KeysDown.Count > 0 || s_Down[0] || s_Down[1] || s_Down[2]; } }
        public static Vector3 LastMousePosition { get { return s_LastMouse; } }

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

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
    public struct Resolution { public int width, height, refreshRate; }
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get { return 96; } }
        public static bool fullScreen { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }
    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic = 19, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum ThreadPriority { Low, BelowNormal, Normal, High = 4 }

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
        public static string temporaryCachePath { get { return Dir("cache"); } }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get { return true; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get { return "1.0.0"; } }
        public static string productName { get { return "Game"; } }
        public static string companyName { get { return "Libra"; } }
        public static string identifier { get { return "com.libra.game"; } }
        public static string unityVersion { get { return "2017.4.0f1"; } }
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static ThreadPriority backgroundLoadingPriority { get; set; }
        public static event Action<string, string, LogType> logMessageReceived { add { Debug.OnLog += (s, t) => value(s, "", t); } remove { } }
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static void RegisterLogCallback(LogCallback cb) { if (cb != null) Debug.OnLog += (s, t) => cb(s, "", t); }
        public static readonly List<string> OpenedUrls = new List<string>();
        public static void OpenURL(string url) { OpenedUrls.Add(url); Debug.Log("OpenURL " + url); }
        public static void Quit() { EngineLoop.Quit(); }
        public static bool CanStreamedLevelBeLoaded(string name) { return Resources.Exists("Scenes/" + name); }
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
        static void Set(string k, string v) { Values[k] = v; Save(); }
        public static void SetInt(string k, int v) { Set(k, v.ToString()); }
        public static void SetFloat(string k, float v) { Set(k, v.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static void SetString(string k, string v) { Set(k, v ?? ""); }
        public static int GetInt(string k, int d = 0) { string v; int r; return Values.TryGetValue(k, out v) && int.TryParse(v, out r) ? r : d; }
        public static float GetFloat(string k, float d = 0) { string v; float r; return Values.TryGetValue(k, out v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out r) ? r : d; }
        public static string GetString(string k, string d = "") { string v; return Values.TryGetValue(k, out v) ? v : d; }
        public static bool HasKey(string k) { return Values.ContainsKey(k); }
        public static void DeleteKey(string k) { if (Values.Remove(k)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }
    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; set; } = "device-0001";
        public static string deviceModel { get { return "Player"; } }
        public static string deviceName { get { return "Player"; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static int systemMemorySize { get { return 4096; } }
        public static int graphicsMemorySize { get { return 1024; } }
        public static string graphicsDeviceName { get { return "None"; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static bool supportsVibration { get { return false; } }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)] public abstract class PropertyAttribute : Attribute { public int order { get; set; } }
    public sealed class RangeAttribute : PropertyAttribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
    public sealed class HeaderAttribute : PropertyAttribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    public sealed class TooltipAttribute : PropertyAttribute { public readonly string tooltip; public TooltipAttribute(string t) { tooltip = t; } }
    public sealed class SpaceAttribute : PropertyAttribute { public SpaceAttribute() { } public SpaceAttribute(float h) { } }
    public sealed class TextAreaAttribute : PropertyAttribute { public TextAreaAttribute() { } public TextAreaAttribute(int a, int b) { } }
    public sealed class MultilineAttribute : PropertyAttribute { public MultilineAttribute() { } public MultilineAttribute(int l) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type t) { m_Type0 = t; }
        public RequireComponent(Type t, Type t2) { m_Type0 = t; m_Type1 = t2; }
        public RequireComponent(Type t, Type t2, Type t3) { m_Type0 = t; m_Type1 = t2; m_Type2 = t3; }
    }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteAlways : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string m) { } public AddComponentMenu(string m, int o) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class CreateAssetMenuAttribute : Attribute { public string fileName { get; set; } public string menuName { get; set; } public int order { get; set; } }
    [AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string n) { } }
    [AttributeUsage(AttributeTargets.Method)] public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute { public RuntimeInitializeOnLoadMethodAttribute() { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class SelectionBaseAttribute : Attribute { }
}
