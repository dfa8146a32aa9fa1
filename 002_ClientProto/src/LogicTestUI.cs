using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using UnityEngine.Events;

/// <summary>
/// Plain panel module: it opens the TestUI prefab, whose Esc button closes it.
/// </summary>
public class LogicTestUI : LIBUnityUIModule<TestUI>
{
    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);
        SetPrefab("TestUI");

        // Esc finishes the module, and its destroy closes the panel.
        UIScript.onTapEsc = new UnityAction(Finish);
    }
}
