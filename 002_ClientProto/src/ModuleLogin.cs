/*
 * Module whose creation activates the login panel through PixelRoot; its destroy handler only
 * defers to the base class.
 */
using UnityEngine;
using Libra.Runtime.MVC;

public class ModuleLogin : LIBModule
{
    public ModuleLogin(){}

    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);

        PixelRoot.GetInstance().ActivePanel(ModuleType.LOGIN_PANEL,null);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
