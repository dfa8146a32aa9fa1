using TelriLin.UnityUtil;
using UnityEngine;
using Xunit;

/// <summary>The SDK helpers of 001_Libra/src reaching their plugin stand-ins.</summary>
public class SdkTests : EngineTest
{
    /// <summary>A click at a screen point, as the Player's down and up.</summary>
    internal static void Tap(float x, float y)
    {
        Input.SetMousePosition(new Vector3(x, y));
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
    }

    [Fact]
    public void ExampleButtonsAndAppEventsReachUmeng()
    {
        Umeng.Analytics.Calls.Clear();
        StartScene("UmengExample");
        Assert.Equal(new[] { "StartWithAppKeyAndChannelId(app key, App Store)", "SetLogEnabled(True)" }, Umeng.Analytics.Calls);

        // The buttons sit 100..200 and 300..400 px from the screen's top.
        Tap(300, 570);
        Tap(300, 50);
        Tap(300, 370);
        Assert.Equal(new[] { "StartLevel(your level name)", "FinishLevel(your level name)" }, Umeng.Analytics.Calls.GetRange(2, 2));

        EngineLoop.SendToAll("OnApplicationPause", true);
        EngineLoop.SendToAll("OnApplicationPause", false);
        EngineLoop.Quit();
        Assert.Equal(new[] { "onPause()", "onResume()", "onKillProcess()" }, Umeng.Analytics.Calls.GetRange(4, 3));
    }

    [Fact]
    public void SocialSignInReportsTheFailure()
    {
        int code = 0;
        string id = null;
        SocialHelper.AuthenticateSocialPlatform((c, s) => { code = c; id = s; });
        Assert.Equal(-1, code);
        Assert.Equal("", id);
    }
}
