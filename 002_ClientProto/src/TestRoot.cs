/*
 * Root of the test client: a singleton that sets up shared UI effects and the rolling message box,
 * offers helpers that launch confirm and query dialogs with TestDialogView, and swaps the main
 * loop between the two test levels. The instance is set in Start, so GetInstance and rollingMsg
 * return null before Start has run.
 */
using UnityEngine;
using System;
using Libra.Runtime.MVC;
using Libra.Util;
using Libra.Runtime.MVC.General;

public class TestRoot : LIBRoot
{
    #region 单例相关
    private static TestRoot k_Instance = null;

    public static TestRoot GetInstance()
    {
        return k_Instance;
    }
    #endregion

	MsgBoxBuilder m_RollingMsg;
	public MsgBoxBuilder rollingMsg
	{
		get
		{
			return m_RollingMsg;
		}
	}

	/// <summary>
	/// Returns the builder after Launch; onClick gets the dialog, the button id and the dialog id.
	/// </summary>
	public AlertDialogBuilder PopQueryDialog(string msg, Action<AlertDialog, byte, int> onClick, string positiveBtnName, string nagetiveBtnName)
    {
        var alertDialog = BuildAlertDialog();
        alertDialog.SetNagetiveBtn(nagetiveBtnName)
        .SetPositiveBtn(positiveBtnName)
        .SetView(new TestDialogView())
        .SetTitle(string.Empty)
        .SetMessage(msg)
        .SetClickListener(onClick)
        .Launch();
        return alertDialog;
	}

	public AlertDialogBuilder PopConfirmDialog(string msg, Action<AlertDialog, byte, int> onClick, string positiveBtnName)
    {
        var alertDialog = BuildAlertDialog();
        // An empty negative name keeps TestDialogView from showing the second button.
        alertDialog.SetNagetiveBtn(string.Empty)
            .SetPositiveBtn(positiveBtnName)
            .SetView(new TestDialogView())
            .SetTitle(string.Empty)
            .SetMessage(msg)
            .SetClickListener(onClick)
            .Launch();
        return alertDialog;
    }

    public void GotoTest1()
    {
        SetMainLoop(new LogicLevelTest1());
    }

    public void GotoTest2()
    {
        SetMainLoop(new LogicLevelTest2());
    }

	protected override void Start ()
	{
		base.Start();

		k_Instance = this;
		
		UIRootScript.SetFadeEffect(ResourcesLoad.ConstructObj<FadePanel>("FadeEffect"));
		UIRootScript.SetupLoadingTips(ResourcesLoad.ConstructObj<TestLoadingTips>("LoadingTips"));
		UIRootScript.SetupMouseEffect(ResourcesLoad.ConstructObj<TestMouseEffect>("MouseEffect"));

		// Built before GotoTest1 so rollingMsg is set before the first level starts.
		m_RollingMsg = BuildMsgBox();
		m_RollingMsg.SetView(new TestRollMsgView());

        GotoTest1();
    }
}
