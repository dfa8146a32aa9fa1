/*
 * Builds the dungeon tutorial's command list. It waits for the fade-out, locks sliding and opens
 * the suitcase if needed. Then it guides a tap on the suitcase close button, runs a Custom step
 * that requests the dungeon and unlocks sliding.
 */
using Libra.Runtime.Tutorial;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PixelTutorialDungeon : PixelTutorialBase
{
    public static string SuitcasePanelPath = "UIStage/Canvas(Clone)/SuitcasePanel(Clone)/BaseBg/Bg/";
    public static string BagPanelPath = "UIStage/Canvas(Clone)/BagPanel(Clone)/BaseBg/BagBg/";

    public PixelTutorialDungeon(BaseTutorial.IHandler handler) : base(handler, PixelTutorialType.Dungeon) { }

    public override void OnStart()
    {
        base.OnStart();

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForScreenFadeOut));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, false, false));



        // The check happens once, in OnStart. If the suitcase is already open, the box-button
        // steps are skipped.
        if (LayerManager.uiLayer.Find("SuitcasePanel(Clone)") == null)
        {
            commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true, (PixelTutorialCommand.GetWidgetObject)delegate () {
                return GameObject.Find("UIStage/Canvas(Clone)/MainPanel(Clone)/BoxBtn");
            }));
            commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForUI, "SuitcasePanel"));
        }

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Sleep, 0.3f));

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true, (PixelTutorialCommand.GetWidgetObject)delegate () {
            return GameObject.Find(SuitcasePanelPath + "CloseBtn");
        }));
        // The base switch has no Custom case, so this command only advances through the
        // OnGotoCommand override below.
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Custom));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, true, true));
    }

    protected override bool IsTriggerMatch()
    {
        return SceneManager.GetActiveScene().name.Equals("Home");
    }

    protected override void OnGotoCommand(BaseTutorialCommand command)
    {
        base.OnGotoCommand(command);
        // Base runs first and does nothing for Custom. This branch then requests the dungeon and
        // advances without waiting for any reply.
        if (command.commandId == (byte)PixelTutorialCommand.CommmandType.Custom)
        {
            SingletonBase<GameModel>.Ins.RequestGoDungeon();
            NextStep();
        }
    }
}
