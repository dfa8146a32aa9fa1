// Stand-in for Bugly's Unity crash-report plugin (BuglyAgent, global namespace as SDKManager calls it).
// Nothing is sent: each call is logged (Debug.Log) and kept in Calls, for tests to read.
using System.Collections.Generic;
using UnityEngine;

public static class BuglyAgent
{
    /// <summary>Every call made, as "Method(args)", oldest first.</summary>
    public static readonly List<string> Calls = new List<string>();

    static void Record(string call)
    {
        Calls.Add(call);
        Debug.Log("BuglyAgent." + call);
    }

    public static void ConfigDebugMode(bool enable) { Record("ConfigDebugMode(" + enable + ")"); }
    public static void InitWithAppId(string appId) { Record("InitWithAppId(" + appId + ")"); }
    public static void EnableExceptionHandler() { Record("EnableExceptionHandler()"); }
}
