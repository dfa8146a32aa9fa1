/*
 * Grants the gift through Custom commands only. An optional first step waits for an open message
 * panel to close; a final step requests the reward item and advances.
 */
using Libra.Runtime.Tutorial;
using UnityEngine.SceneManagement;

public class PixelTutorialGift : PixelTutorialBase
{
    /// <summary>
    /// Carried as args[0] of a Custom command and read back by the switch in OnGotoCommand.
    /// </summary>
    public enum CustomType
    {
        CloseMsg,
        RequestReward
    }

    public PixelTutorialGift(BaseTutorial.IHandler handler) : base(handler, PixelTutorialType.Gift) { }

    public override void OnStart()
    {
        base.OnStart();

        // Checked once in OnStart, so a message panel opened after the list is built gets no close
        // step.
        if (LayerManager.uiLayer.Find("MessagePanel(Clone)") != null)
        {
            commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Custom, CustomType.CloseMsg));
        }

        commandList.Add(new PixelTutorialCommand(PixelTutorialCommand.CommmandType.Custom, CustomType.RequestReward));
    }

    protected override bool IsTriggerMatch()
    {
        return SceneManager.GetActiveScene().name.Equals("Home");
    }

    protected override void OnGotoCommand(BaseTutorialCommand command)
    {
        base.OnGotoCommand(command);
        if (command.commandId == (byte)PixelTutorialCommand.CommmandType.Custom)
        {
            CustomType ct = (CustomType)(((object[])command.args)[0]);
            switch (ct)
            {
                case CustomType.CloseMsg:
                    // Subscribes without showing any panel and advances only when the open message
                    // panel closes; _CloseMsg unsubscribes itself.
                    MessagePanel.CloseHandler += _CloseMsg;
                    break;
                case CustomType.RequestReward:
                    SingletonBase<GameModel>.Ins.RequestGetRewardItem();
                    NextStep();
                    break;
            }
        }
    }

    void _CloseMsg()
    {
        MessagePanel.CloseHandler -= _CloseMsg;
        NextStep();
    }
}
