/*
 * Scene module that loads the "Home" level and, once loading finishes, attaches a HomePanel to the
 * scene object named Home and shows the main panel. On destroy it cancels all UI through
 * PixelRoot.
 */
using UnityEngine;
using Libra.Runtime;
using Libra.Runtime.MVC;

public class ModuleHome : ModuleBaseScene
{
    HomePanel _homePanel;
    public ModuleHome(LIBRoot root) : base(root)
    {

    }

    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);
        LoadLevel("Home");
    }

    protected override void OnLevelLoadFinish()
    {
        _homePanel = GameObject.Find("Home").AddComponent<HomePanel>();
        ModuleManager.Show(ModuleType.MAIN_PANEL,null);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        PixelRoot.GetInstance().CancelAllUI();
    }
}
