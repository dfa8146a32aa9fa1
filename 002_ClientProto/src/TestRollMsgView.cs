/*
 * Message box view that opens the RollingMsg prefab on launch, hands it each updated message list
 * and closes it on close.
 */
using Libra.Runtime.MVC.General;
using System.Collections.Generic;
using Libra.Runtime.MVC;
using UnityEngine;
using UnityEngine.Events;

public class TestRollMsgView : MsgBoxView
{
    UITestRollingMsg m_UIRollingMsg;

    protected override void OnLaunch()
    {
		m_UIRollingMsg = UIRootPlayerScript.PlayOpenUI("RollingMsg").GetComponent<UITestRollingMsg>();
    }

    protected override void OnClose()
    {
        if (m_UIRollingMsg != null)
        {
            UIRootPlayerScript.PlayCloseUI(m_UIRollingMsg.gameObject);
        }
    }

    protected override void OnUpdateMsgs(List<string> msgList)
    {
		// Updates that come while no prefab is open are dropped.
		if (m_UIRollingMsg != null)
		{
			m_UIRollingMsg.SetMsgs(msgList);
		}
    }


	protected override void OnPushMsgs(List<string> msgList)
	{
	}
}
