/*
 * Builds the food tutorial's command list. It leaves the shop if the shop is open, waits for the
 * fade-out and locks sliding. It then shows a tip and waits for it to close, before guiding taps
 * through the box button, the suitcase food Add button and the first food item, then unlocks
 * sliding.
 */
using Libra.Runtime.Tutorial;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PixelTutorialFood : PixelTutorialBase
{
    public static string SuitcasePanelPath = "UIStage/Canvas(Clone)/SuitcasePanel(Clone)/BaseBg/Bg/";
    public static string BagPanelPath = "UIStage/Canvas(Clone)/BagPanel(Clone)/BaseBg/BagBg/";

    public PixelTutorialFood(BaseTutorial.IHandler handler) : base(handler, PixelTutorialType.Food) { }

    public override void OnStart()
    {
        base.OnStart();

        // Checked once at start. The back-button tap is queued ahead of the fade-out wait only
        // when the shop panel is already open.
        if (LayerManager.uiLayer.Find("ShopPanel(Clone)") != null)
        {
            commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true, (PixelTutorialCommand.GetWidgetObject)delegate () {
                return GameObject.Find("UIStage/Canvas(Clone)/ShopPanel(Clone)/ShopBg/Title/BackBtn");
            }));
        }

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForScreenFadeOut));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, false, false));

        // Args are the message text and a MessageBgType; the tutorial pauses here until the
        // message panel is closed.
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.PopTips, "现在把串烤海琴花放进拉姆的旅行箱里吧,刚才收获的橘子豆也可以放进去，橘子豆可以为小拉姆带来幸运！", MessageBgType.Yellow));
        // Unlike the blessing and dungeon lists, the box-button tap is always queued here, with no
        // check for an open suitcase.
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true, (PixelTutorialCommand.GetWidgetObject)delegate () {
            return GameObject.Find("UIStage/Canvas(Clone)/MainPanel(Clone)/BoxBtn");
        }));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForUI, "SuitcasePanel"));

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true, (PixelTutorialCommand.GetWidgetObject)delegate () {
            return GameObject.Find(SuitcasePanelPath + "Food/Add");
        }));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForUI, "BagPanel"));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true, (PixelTutorialCommand.GetWidgetObject)delegate () {
            return GameObject.Find(BagPanelPath + "FoodPnl/Scroll View/Mask/ItemGrid/T_1");
        }));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, true, true));
    }

    protected override bool IsTriggerMatch()
    {
        return SceneManager.GetActiveScene().name.Equals("Home");
    }
}
