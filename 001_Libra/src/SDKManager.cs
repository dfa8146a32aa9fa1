/*
 * Starts crash reporting, with debug mode off and exception capture on, and analytics under a
 * channel that defaults to "android" when null or empty, then logs that channel.
 */
using UnityEngine;

public class SDKManager
{

    //配置崩溃系统的远程部分
    public static void SetupBugly()
    {
        BuglyAgent.ConfigDebugMode(false);
        BuglyAgent.InitWithAppId("YOUR_BUGLY_APP_ID");
        BuglyAgent.EnableExceptionHandler();
    }

    public static void SetupUmeng(string channel)
    {
        if (string.IsNullOrEmpty(channel))
        {
            channel = "android";
        }
        Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", channel);
        Umeng.Analytics.SetLogEnabled(false);
        GameAnalysisMgr.Ins.SetUp();
        Debug.Log("init channel: " + channel);
    }

}
