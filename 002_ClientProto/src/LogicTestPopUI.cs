using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using UnityEngine.Events;

/// <summary>
/// Pop panel module: it opens the TestPopUI prefab, whose Esc button closes it.
/// </summary>
public class LogicTestPopUI : LIBUnityUIModule<TestPopUI>
{
    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);
        SetPrefab("TestPopUI");

        // Esc finishes the module, and its destroy closes the panel.
        UIScript.onTapEsc = new UnityAction(Finish);
    }
}
