/*
 * Dialog view that opens the TestAlertDialog prefab on show, fills it from the dialog settings and
 * closes it on cancel.
 */
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using UnityEngine;
using UnityEngine.Events;

public class TestDialogView : AlertDialogView
{
	TestDialog m_UIDialog;

    protected override void OnShow()
    {
		m_UIDialog = UIRootPlayerScript.PlayOpenUI("TestAlertDialog").GetComponent<TestDialog>();
        m_UIDialog.SetMsg(messageStr);
        // An empty name, as the confirm dialog passes, keeps that button hidden.
        if (!string.IsNullOrEmpty(positiveBtnName))
        {
            m_UIDialog.SetPositiveBtn(positiveBtnName);
        }
        if (!string.IsNullOrEmpty(negativeBtnName))
        {
            m_UIDialog.SetNegativeBtn(negativeBtnName);
        }

        m_UIDialog.onTapPositive = new UnityAction(HandlePositiveBtn);
        m_UIDialog.onTapNegative = new UnityAction(HandleNegativeBtn);
    }

	protected override void OnCancel()
	{
		// Skips closing if the prefab was never opened.
		if (m_UIDialog != null)
        {
            UIRootPlayerScript.PlayCloseUI(m_UIDialog.gameObject);
        }
	}
}
