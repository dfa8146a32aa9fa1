/*
 * Module for the TestHUD1 prefab: its buttons switch the main loop to level two or open a new
 * LogicTestUI on each tap.
 */
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using UnityEngine.Events;

public class LogicTestHUD1 : LIBUnityUIModule<TestHUD1>
{
    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);
        SetPrefab("TestHUD1");

        UIScript.onTapSwitchToTest2 = new UnityAction(TestRoot.GetInstance().GotoTest2);
        UIScript.onTapShowTestUI = new UnityAction(() => {
            TestRoot.GetInstance().ActiveModule(new LogicTestUI());
        });
    }

    protected override void OnGetFocus()
    {
        base.OnGetFocus();
		// Rolling messages run only while this HUD has focus; OnLoseFocus clears them.
		TestRoot.GetInstance().rollingMsg.Push("测试1", "测试2", "测试3");
    }

	protected override void OnLoseFocus()
	{
		base.OnLoseFocus();
		TestRoot.GetInstance().rollingMsg.Clear();
	}
}
