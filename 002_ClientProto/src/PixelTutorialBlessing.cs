/*
 * Builds the blessing tutorial's command list: wait for the fade-out and lock screen sliding, then
 * open the suitcase. From there it guides a tap on the blessing Add button and the first bag item,
 * then unlocks sliding.
 */
using Libra.Runtime.Tutorial;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PixelTutorialBlessing : PixelTutorialBase
{
    public static string SuitcasePanelPath = "UIStage/Canvas(Clone)/SuitcasePanel(Clone)/BaseBg/Bg/";
    public static string BagPanelPath = "UIStage/Canvas(Clone)/BagPanel(Clone)/BaseBg/BagBg/";

    public PixelTutorialBlessing(BaseTutorial.IHandler handler) : base(handler, PixelTutorialType.Blessing) { }

    public override void OnStart()
    {
        base.OnStart();

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForScreenFadeOut));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, false, false));



        // The check runs once, when the list is built. The open-suitcase steps are added only if
        // the panel is not already under the UI layer at start.
        if (LayerManager.uiLayer.Find("SuitcasePanel(Clone)") == null)
        {
            // Args are screenPos false and touchRight true: a right-hand finger placed at the
            // button's transform position.
            commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true, (PixelTutorialCommand.GetWidgetObject)delegate () {
                return GameObject.Find("UIStage/Canvas(Clone)/MainPanel(Clone)/BoxBtn");
            }));
            commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForUI, "SuitcasePanel"));
        }

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Sleep, 0.3f));

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true, (PixelTutorialCommand.GetWidgetObject)delegate () {
            return GameObject.Find(SuitcasePanelPath + "Blessing/Add");
        }));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.WaitForUI, "BagPanel"));
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Click, false, true, (PixelTutorialCommand.GetWidgetObject)delegate () {
            return GameObject.Find(BagPanelPath + "BlessingPnl/Scroll View/Mask/ItemGrid/T_1");
        }));

        // Sliding is unlocked only as the last step, after the item tap.
        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.SetScreenSlide, true, true));
    }

    protected override bool IsTriggerMatch()
    {
        // The tutorial can start only while the active scene is named "Home".
        return SceneManager.GetActiveScene().name.Equals("Home");
    }
}
