using System.Collections.Generic;

namespace Libra.Runtime.MVC
{
    /// <summary>
    /// The view of a message box module: told when the module launches and closes, gets the whole
    /// list on each change and the newly pushed messages.
    /// </summary>
    public abstract class MsgBoxView
    {
        protected MsgBoxView()
        {
        }

        internal void NotifyToLaunch()
        {
            OnLaunch();
        }

        internal void NotifyToClose()
        {
            OnClose();
        }

        internal void NotifyToUpdateMsgs(List<string> msgList)
        {
            OnUpdateMsgs(msgList);
        }

        internal void NotifyToPushMsgs(List<string> msgList)
        {
            OnPushMsgs(msgList);
        }

        // ---- 逻辑回调

        protected abstract void OnLaunch();

        protected abstract void OnClose();

        protected abstract void OnUpdateMsgs(List<string> msgList);

        protected abstract void OnPushMsgs(List<string> msgList);
    }
}
