// Stand-in for Umeng's Unity analytics plugin (namespace Umeng: Analytics, and GA for game events).
// Nothing is sent: each call is logged (Debug.Log) and kept in Calls, for tests to read.
using System.Collections.Generic;
using UnityEngine;

namespace Umeng
{
    public class Analytics
    {
        /// <summary>Every call made, as "Method(args)", oldest first.</summary>
        public static readonly List<string> Calls = new List<string>();

        protected static void Record(string call)
        {
            Calls.Add(call);
            Debug.Log("Umeng." + call);
        }

        public static void StartWithAppKeyAndChannelId(string appKey, string channelId) { Record("StartWithAppKeyAndChannelId(" + appKey + ", " + channelId + ")"); }
        public static void SetLogEnabled(bool value) { Record("SetLogEnabled(" + value + ")"); }
        public static void onPause() { Record("onPause()"); }
        public static void onResume() { Record("onResume()"); }
        public static void onKillProcess() { Record("onKillProcess()"); }
        /// <summary>A counted event (the game's analysis events).</summary>
        public static void Event(string eventId) { Record("Event(" + eventId + ")"); }
    }

    /// <summary>Game analytics: level start/finish on top of the plain analytics.</summary>
    public class GA : Analytics
    {
        public static void StartLevel(string level) { Record("StartLevel(" + level + ")"); }
        public static void FinishLevel(string level) { Record("FinishLevel(" + level + ")"); }
    }
}
