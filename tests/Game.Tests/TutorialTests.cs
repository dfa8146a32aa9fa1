using GameServer;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>G10: the pixel tutorials of a new account, from the login screen, driven as the Player drives them
/// (clicks on the fingers' targets, slides with the pointer); the server keeps the learn step.</summary>
public class TutorialTests : ServerTest
{
    const string UI = "UIStage/Canvas(Clone)/";
    const string Shop = UI + "ShopPanel(Clone)/ShopBg/";
    const string Suitcase = UI + "SuitcasePanel(Clone)/BaseBg/Bg/";
    const string Bag = UI + "BagPanel(Clone)/BaseBg/BagBg/";

    /// <summary>A new device logs in on the login screen: it registers, leaves the first picture, and comes to Town.</summary>
    Account LoginNewDevice()
    {
        LoginNewDeviceOnTheLoginScreen();
        Until(() => GameObject.Find(UI + "GamePlayPanel(Clone)/Btn_Return") != null);
        EngineLoop.RunFrames(2);
        Assert.True(UIActions.Click(GameObject.Find(UI + "GamePlayPanel(Clone)/Btn_Return")));
        Until(() => GameObject.Find("Town") != null && GameObject.Find("Town").GetComponent<TownPanel>() != null);
        return ServerAccount(LoginModel.Ins.userId);
    }

    uint LearnStep(Account a)
    {
        lock (m_Host.Accounts) return a.LearnStep;
    }

    /// <summary>Waits for the finger, checks that the step's click target is the object at path, and clicks it.</summary>
    static void ClickPrompted(string path)
    {
        ForceEnableClickEvent prompt = null;
        Until(() => (prompt = Object.FindObjectOfType<ForceEnableClickEvent>()) != null);
        EngineLoop.Step();
        Assert.Same(GameObject.Find(path), prompt.targetClickObj);
        Assert.True(UIActions.Click(prompt.targetClickObj), path);
        EngineLoop.Step();
    }

    /// <summary>Waits for the message that the tutorial waits on, and taps it away.</summary>
    static void CloseMessage()
    {
        Until(() => GameObject.Find(UI + "MessagePanel(Clone)") != null && MessagePanel.CloseHandler != null);
        Assert.True(UIActions.Click(GameObject.Find(UI + "MessagePanel(Clone)")));
        EngineLoop.Step();
    }

    /// <summary>Slides the screen by dx pixels: down, ten moves, up.</summary>
    static void Slide(float dx)
    {
        Input.SetMousePosition(new Vector3(640, 300));
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        for (int i = 1; i <= 10; i++)
        {
            Input.SetMousePosition(new Vector3(640 + dx * i / 10, 300));
            EngineLoop.Step();
        }
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
    }

    /// <summary>Taps the screen point as the Player's down and up do, through the event system's hit-testing.</summary>
    static void Tap(Vector2 point)
    {
        Input.SetMousePosition(point);
        Input.SetMouseButton(0, true);
        EngineLoop.Step();
        Input.SetMouseButton(0, false);
        EngineLoop.Step();
    }

    static float TownX()
    {
        return GameObject.Find("Town/TownImage").transform.position.x;
    }

    [Fact]
    public void ANewAccountRunsTheChainInOrderAndTheServerKeepsEachStep()
    {
        StartWithServer();
        Initiator.SkipTutorial = false;
        Account account = LoginNewDevice();
        Assert.Equal(0u, LearnStep(account));

        // Harvest: two tips, slide to the beans (the other way is locked), collect them; the harvest shows as a reward.
        CloseMessage();
        CloseMessage();
        Slide(200);
        Assert.Equal(0f, TownX());
        Slide(-400);
        ClickPrompted("Town/TownImage/Bean");
        Until(() => LearnStep(account) == 1);

        // GoHome: close the reward, slide back, go home.
        ClickPrompted(UI + "RewardPanel(Clone)/CloseBtn");
        Slide(500);
        ClickPrompted("Town/TownImage/HomeBtn");
        Until(() => LearnStep(account) == 3);

        // Shopping in Home: a tip, the shop, the goods twice, agree, the prompt.
        CloseMessage();
        ClickPrompted(UI + "MainPanel(Clone)/ShopBtn");
        ClickPrompted(Shop + "Scroll View/Viewport/Content/Item_0/Item_1");
        ClickPrompted(Shop + "Scroll View/Viewport/Content/Item_0/Item_1");
        ClickPrompted(Shop + "Confirm/ConfirmBg/Agree");
        ClickPrompted(Shop + "Prompt");
        Until(() => LearnStep(account) == 7);

        // Food: out of the shop, a tip, the suitcase's food slot filled from the bag.
        ClickPrompted(Shop + "Title/BackBtn");
        CloseMessage();
        ClickPrompted(UI + "MainPanel(Clone)/BoxBtn");
        ClickPrompted(Suitcase + "Food/Add");
        ClickPrompted(Bag + "FoodPnl/Scroll View/Mask/ItemGrid/T_1");
        Until(() => LearnStep(account) == 15);

        // Blessing, the suitcase still open.
        ClickPrompted(Suitcase + "Blessing/Add");
        ClickPrompted(Bag + "BlessingPnl/Scroll View/Mask/ItemGrid/T_1");
        Until(() => LearnStep(account) == 31);

        // Dungeon: close the suitcase; the pet goes out, which the server tells with a message.
        ClickPrompted(Suitcase + "CloseBtn");
        Until(() => LearnStep(account) == 63);

        // Gift: once that message is closed, the gift comes as a reward.
        CloseMessage();
        Until(() => LearnStep(account) == 127);
        Until(() => GameObject.Find(UI + "RewardPanel(Clone)") != null);

        // Done: back in Town nothing starts again, and the slide is free both ways.
        PixelRoot.GetInstance().GotoScene(SceneType.Town);
        Until(() => GameObject.Find("Town") != null && GameObject.Find("Town").GetComponent<TownPanel>() != null);
        EngineLoop.RunFrames(30);
        Assert.Null(Object.FindObjectOfType<ForceEnableClickEvent>());
        Assert.Null(GameObject.Find(UI + "MessagePanel(Clone)"));
        Slide(200);
        Assert.Equal(200f, TownX());
    }

    [Fact]
    public void TheMaskBlocksATapBesideItsTargetAndPassesOneOnIt()
    {
        StartWithServer();
        Initiator.SkipTutorial = false;
        Account account = LoginNewDevice();
        CloseMessage();
        CloseMessage();
        Slide(-400);
        Until(() => Object.FindObjectOfType<ForceEnableClickEvent>() != null);
        EngineLoop.Step();

        // Home's button, of which the slide left a strip at the screen's left edge, lies under the mask (the UI camera
        // draws over Town's): the tap stops there.
        Tap(UIActions.ScreenPosition(GameObject.Find("Town/TownImage/HomeBtn")) + new Vector2(90, 0));
        EngineLoop.RunFrames(60);
        Assert.Null(GameObject.Find("Home"));
        Assert.Equal(0u, LearnStep(account));

        // On the beans it goes through, and the chain goes on.
        Tap(UIActions.ScreenPosition(GameObject.Find("Town/TownImage/Bean")));
        Until(() => LearnStep(account) == 1);
    }

    [Fact]
    public void SkipTutorialLeavesANewAccountsTownAlone()
    {
        StartWithServer();
        Assert.True(Initiator.SkipTutorial);
        Account account = LoginNewDevice();
        EngineLoop.RunFrames(30);
        Assert.Null(GameObject.Find(UI + "MessagePanel(Clone)"));
        Slide(200);
        Assert.Equal(200f, TownX());
        Assert.Equal(0u, LearnStep(account));
    }
}
