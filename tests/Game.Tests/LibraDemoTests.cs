using System.Collections.Generic;
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>D1 and D2: the Libra MVC demo (TestRoot) through its scene view, driven as the Player drives it.</summary>
public class LibraDemoTests : EngineTest
{
    const string UIs = "/UIRoot/UIs/";

    static GameObject Find(string path) { return GameObject.Find(path); }
    static string TextOf(string path) { return Find(path).GetComponent<Text>().text; }

    /// <summary>A module with no behaviour of its own, to follow the admin's callbacks.</summary>
    class PlainModule : LIBModule { }

    static void Click(string path, int frames = 4)
    {
        Assert.True(UIActions.Click(Find(path)));
        EngineLoop.RunFrames(frames);
    }

    /// <summary>Starts the demo and waits until level 1 (with its one-second preload) is in.</summary>
    void StartLevel1()
    {
        StartScene("LibraDemo", 5);
        Assert.True(UIRootPlayerScript.GetCurrentFadeEffect().IsFadeInFinish());
        Assert.Equal("我是温馨提示", TextOf("/UIRoot/LoadingTips/LoadingTips(Clone)/Tips"));
        EngineLoop.RunFrames(80);
        Assert.Equal("LevelTest1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LevelsSwitchBehindTheFadeWithHudAndRollingMessages()
    {
        StartLevel1();
        Assert.True(UIRootPlayerScript.GetCurrentFadeEffect().IsFadeOutFinish());
        Assert.Null(Find("/UIRoot/LoadingTips/LoadingTips(Clone)"));
        Assert.True(UIRootPlayerScript.IsUIOpen(Find(UIs + "TestHUD1")));
        Assert.Equal("测试1", TextOf(UIs + "RollingMsg/Frame/Msg"));
        // The message scrolls off the 600 wide frame at 30 a second, then the next one comes.
        EngineLoop.RunFrames(1100);
        Assert.Equal("测试2", TextOf(UIs + "RollingMsg/Frame/Msg"));

        // A press shows a mouse effect for 0.2 s.
        Input.SetMousePosition(new Vector3(100, 100));
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Assert.NotNull(Find("/UIRoot/MouseEffect/MouseEffect(Clone)/Effect1"));
        Input.SetMouseButton(0, false);
        EngineLoop.RunFrames(12);
        Assert.Null(Find("/UIRoot/MouseEffect/MouseEffect(Clone)/Effect1"));

        Click(UIs + "TestHUD1/SwitchToTest2", 5);
        Assert.True(UIRootPlayerScript.IsUIHide(Find(UIs + "TestHUD1")));
        Assert.Null(Find(UIs + "RollingMsg"));
        Assert.NotNull(Find("/UIRoot/LoadingTips/LoadingTips(Clone)"));
        EngineLoop.RunFrames(10);
        Assert.Equal("LevelTest2", SceneManager.GetActiveScene().name);
        Assert.True(UIRootPlayerScript.IsUIOpen(Find(UIs + "TestHUD2")));
        // Launched and closed in the same frame, the rolling message is closed once created.
        TestRoot.GetInstance().rollingMsg.Launch();
        TestRoot.GetInstance().rollingMsg.Close();
        EngineLoop.RunFrames(3);
        Assert.Null(Find(UIs + "RollingMsg"));

        Click(UIs + "TestHUD2/SwitchToTest1", 90);
        Assert.Equal("LevelTest1", SceneManager.GetActiveScene().name);
        Assert.True(UIRootPlayerScript.IsUIHide(Find(UIs + "TestHUD2")));
        Assert.Equal("测试1", TextOf(UIs + "RollingMsg/Frame/Msg"));
    }

    [Fact]
    public void DialogsCloseOnTheChosenButtonAndPanelsOpenAndClose()
    {
        StartLevel1();
        Click(UIs + "TestHUD1/SwitchToTest2", 20);

        Click(UIs + "TestHUD2/ShowQueryDialog");
        Assert.Equal("这是询问框", TextOf(UIs + "TestAlertDialog/Msg"));
        Assert.Equal("取消", TextOf(UIs + "TestAlertDialog/Negative/Label"));
        Click(UIs + "TestAlertDialog/Negative");
        Assert.Null(Find(UIs + "TestAlertDialog"));

        // The confirm dialog has no negative button.
        Click(UIs + "TestHUD2/ShowConfirmDialog");
        Assert.Null(Find(UIs + "TestAlertDialog/Negative"));
        Click(UIs + "TestAlertDialog/Positive");
        Assert.Null(Find(UIs + "TestAlertDialog"));

        foreach (string panel in new[] { "TestUI", "TestPopUI" })
        {
            Click(UIs + "TestHUD2/Show" + panel);
            Assert.True(UIRootPlayerScript.IsUIOpen(Find(UIs + panel)));
            Assert.True(UIRootPlayerScript.IsUIHide(Find(UIs + "TestHUD2")));
            Click(UIs + panel + "/Esc");
            Assert.Null(Find(UIs + panel));
            Assert.True(UIRootPlayerScript.IsUIOpen(Find(UIs + "TestHUD2")));
        }

        var module = new PlainModule();
        var calls = new List<string>();
        TestRoot.GetInstance().ActiveModule(module, () => calls.Add("create 1"), () => calls.Add("destroy 1"));
        EngineLoop.Step();
        // Cancelled and activated again in one frame: the old destroy callback runs, then the new create one.
        TestRoot.GetInstance().CancelModule(module);
        TestRoot.GetInstance().ActiveModule(module, () => calls.Add("create 2"), () => calls.Add("destroy 2"));
        EngineLoop.Step();
        TestRoot.GetInstance().CancelModule(module);
        EngineLoop.Step();
        Assert.Equal(new[] { "create 1", "destroy 1", "create 2", "destroy 2" }, calls);
    }
}
