/*
 * Stack module that takes a PixelProfile from args[0] and shows the operation panel. When the
 * "show" event names that panel, it hands the profile over and makes the panel's cancel callback
 * finish this module.
 */
using UnityEngine;
using Libra.Runtime.MVC;

public class ModuleOperation : LIBStackModule
{
    OperationPanel m_OperationPanel;
    PixelProfile m_PixelProfile;

    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);
        m_PixelProfile = (PixelProfile)args[0];
        ModuleManager.AddEventListener("show",_OnShowPanel);
        ModuleManager.Show(ModuleType.OPERATION_PANEL,null);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        ModuleManager.RemoveEventListener("show",_OnShowPanel);
        ModuleManager.Hide(ModuleType.OPERATION_PANEL);
    }

    public override bool EnableStack()
    {
        return false;
    }

    /// <summary>
    /// Show events for other panels are ignored, and the profile is applied again each time this
    /// panel is reported shown while the listener is registered.
    /// </summary>
    void _OnShowPanel(BaseEvent baseEvent)
    {
        string panelName = baseEvent.EventObj as string;
        // 操作界面
        if(panelName.Equals(ModuleType.OPERATION_PANEL))
        {
            m_OperationPanel = (ModuleManager.GetModule(ModuleType.OPERATION_PANEL) as OperationPanel);
            m_OperationPanel.SetPixelProfile(m_PixelProfile);
            m_OperationPanel.onCancel = ()=>
            {
                Finish();
            };
        }
    }
}
