/*
 * Scene module that loads the "Town" level and, once loading finishes, attaches a TownPanel to the
 * scene object named Town and shows the main panel. On destroy it cancels all UI through
 * PixelRoot.
 */
using UnityEngine;
using Libra.Runtime;
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;

public class ModuleTown : ModuleBaseScene
{
    TownPanel _townPanel;
    public ModuleTown(LIBRoot root) : base(root)
    {

    }

    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);
        LoadLevel("Town");
    }

    protected override void OnLevelLoadFinish()
    {
        base.OnLevelLoadFinish();
        // Find needs an active object named Town in the loaded scene; otherwise AddComponent is
        // called on null.
        _townPanel = GameObject.Find("Town").AddComponent<TownPanel>();
        ModuleManager.Show(ModuleType.MAIN_PANEL, null);
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        PixelRoot.GetInstance().CancelAllUI();
    }
}
