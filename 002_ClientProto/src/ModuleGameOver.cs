/*
 * Stack module that shows the game-over panel, passing args[2] as its show data. When the
 * framework's "show" event names that panel, it fetches the panel, gives it the picture from
 * args[1], and makes the panel's save tap call Finish. The listener is registered before Show is
 * called and removed in OnDestroy together with hiding the panel.
 */
using UnityEngine;
using Libra.Runtime.MVC;

public class ModuleGameOver : LIBStackModule
{
    GameOverPanel m_GameOverPanel;
    int m_PicID;
    Texture2D m_Pic;
    string m_FromPanelName;

    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);
        m_PicID = (int)args[0];
        m_Pic = (Texture2D)args[1];
        m_FromPanelName = (string)args[2];
        ModuleManager.AddEventListener("show",_OnShowPanel);
        ModuleManager.Show(ModuleType.GAMEOVER_PANEL,m_FromPanelName);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        ModuleManager.RemoveEventListener("show",_OnShowPanel);
        ModuleManager.Hide(ModuleType.GAMEOVER_PANEL);
    }

    void _OnShowPanel(BaseEvent baseEvent)
    {
        string panelName = baseEvent.EventObj as string;
        // 游戏结束界面
        if(panelName.Equals(ModuleType.GAMEOVER_PANEL))
        {
            m_GameOverPanel = (ModuleManager.GetModule(ModuleType.GAMEOVER_PANEL) as GameOverPanel);
            m_GameOverPanel.SetPixelPic(m_Pic);
            m_GameOverPanel.onTapSave = () =>
            {
                Finish();
            };
        }
    }
}
