/*
 * Module for the TestHUD2 prefab that wires five buttons through TestRoot: back to level one, a
 * new LogicTestUI or LogicTestPopUI per tap, and a confirm or query dialog.
 */
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using UnityEngine.Events;

public class LogicTestHUD2 : LIBUnityUIModule<TestHUD2>
{
    protected override void OnCreate(object[] args)
    {
        base.OnCreate(args);
        SetPrefab("TestHUD2");

        UIScript.onTapSwitchToTest1 = new UnityAction(TestRoot.GetInstance().GotoTest1);
		UIScript.onTapShowTestUI = new UnityAction(() => {
			TestRoot.GetInstance().ActiveModule(new LogicTestUI());
		});
		UIScript.onTapShowTestPopUI = new UnityAction(() => {
			TestRoot.GetInstance().ActiveModule(new LogicTestPopUI());
        });
		UIScript.onTapShowTestConfirmDialog = new UnityAction(() => {
			// The confirm dialog has no negative button, so any click cancels it.
			TestRoot.GetInstance().PopConfirmDialog("这是确认框", (alertDialog, whichButton, dialogId) =>
            {
                alertDialog.Cancel();
			}, "确认");
		});
		UIScript.onTapShowTestQuertDialog = new UnityAction(()=> {
			TestRoot.GetInstance().PopQueryDialog("这是询问框", (alertDialog, whichButton, dialogId) =>
													    {
														    // Button ids 1 and 2 both cancel the dialog; any
														    // other id leaves it open.
														    if (whichButton == 1)
														    {
															    alertDialog.Cancel();
														    }
														    else if(whichButton == 2)
														    {
															    alertDialog.Cancel();
														    }
													    }, "确认", "取消");
		});
    }
}
