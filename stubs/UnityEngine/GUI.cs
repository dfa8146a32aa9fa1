// Stand-in for the Unity engine: immediate-mode GUI (OnGUI is called each frame; GUI.Button answers a click that
// ended inside its rect this frame, GUI coordinates measured from the screen's top), and the namespace UnityEngine.Assertions.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static bool enabled { get; set; } = true;
        /// <summary>Labels and buttons drawn this frame, for the host's screen dump.</summary>
        public static readonly List<string> Drawn = new List<string>();
        internal static bool Clicked(Rect r)
        {
            if (!Input.GetMouseButtonUp(0)) return false;
            Vector3 m = Input.mousePosition;
            return r.Contains(new Vector2(m.x, Screen.height - m.y));
        }
        public static bool Button(Rect r, string text) { Drawn.Add("[" + text + "]"); return enabled && Clicked(r); }
    }
}

namespace UnityEngine.Assertions
{
    /// <summary>PNGs names this namespace; nothing in it is called.</summary>
    public static class Assert { }
}
