/*
 * Stack module that shows the guide panel and, on the "show" event naming it, wires the panel's
 * cancel callback to Finish; OnDestroy removes the listener and hides the panel.
 */
using UnityEngine;
using Libra.Runtime.MVC;

public class ModuleGuide : LIBStackModule
{
    GuidePanel m_GuidePanel;
    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);
        ModuleManager.AddEventListener("show",_OnShowPanel);
        ModuleManager.Show(ModuleType.GUIDE_PANEL,null);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        ModuleManager.RemoveEventListener("show",_OnShowPanel);
        ModuleManager.Hide(ModuleType.GUIDE_PANEL);
    }

    public override bool EnableStack()
    {
        return false;
    }

    /// <summary>
    /// Every panel shown while this module is listening reaches this handler, so it acts only for
    /// the guide panel's name.
    /// </summary>
    void _OnShowPanel(BaseEvent baseEvent)
    {
        string panelName = baseEvent.EventObj as string;
        // 引导界面
        if(panelName.Equals(ModuleType.GUIDE_PANEL))
        {
            m_GuidePanel = (ModuleManager.GetModule(ModuleType.GUIDE_PANEL) as GuidePanel);
            m_GuidePanel.onCancel = ()=>
            {
                Finish();
            };
        }
    }
}
