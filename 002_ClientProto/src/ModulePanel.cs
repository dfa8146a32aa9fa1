/*
 * Stack module that shows the panel named in args[0] with args[1] as data. It hides that panel
 * when it loses focus and shows it again with the same data when focus returns.
 */
using UnityEngine;
using Libra.Runtime.MVC;

public class ModulePanel : LIBStackModule
{
    string _panelName;
    object _data;

    public ModulePanel(){}

    protected override void OnCreate(object[] args)
    {
        _panelName = (string)args[0];
        _data = args[1];
        ModuleManager.Show(_panelName, _data);
    }

    protected override void OnDestroy()
    {
        ModuleManager.Hide(_panelName);
    }

    protected override void OnGetFocus()
    {
        base.OnGetFocus();
        ModuleManager.Show(_panelName, _data);
    }

    protected override void OnLoseFocus()
    {
        base.OnLoseFocus();
        ModuleManager.Hide(_panelName);
    }
}
