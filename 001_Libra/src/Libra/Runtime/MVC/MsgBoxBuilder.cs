/*
 * Push and Clear update a message list at any time, but tell the view only while the module is
 * created and a view is set. OnCreate launches the view, then sends the stored messages as a push
 * and as a full update. OnDestroy closes the view. SetView must run before the module is created,
 * or the launch and replay never reach a view.
 */
using System.Collections.Generic;

namespace Libra.Runtime.MVC
{
    /// <summary>
    /// 消息框模块构造器
    /// <para>It keeps the message list; messages pushed before the module is created reach the
    /// view once it is.</para>
    /// </summary>
    public class MsgBoxBuilder : LIBPopUIModule
    {
        private MsgBoxView m_MsgBoxView;
        private List<string> m_MsgList = new List<string>();

        public MsgBoxBuilder(LIBModuleAdmin admin) : base(admin)
        {
        }

        /// <summary>
        /// 消息框模块的视图接口
        /// </summary>
        public MsgBoxBuilder SetView(MsgBoxView view)
        {
            m_MsgBoxView = view;
            return this;
        }

        public MsgBoxBuilder Push(params string[] msgs)
        {
            m_MsgList.AddRange(msgs);
            if (IsCreate() && m_MsgBoxView != null)
            {
                // The view gets a copy of only the new messages, then the whole list itself;
                // pushing "b" onto ["a"] sends ["b"], then ["a","b"].
                m_MsgBoxView.NotifyToPushMsgs(new List<string>(msgs));
                m_MsgBoxView.NotifyToUpdateMsgs(m_MsgList);
            }
            return this;
        }

        public MsgBoxBuilder Clear()
        {
            m_MsgList.Clear();
            if (IsCreate() && m_MsgBoxView != null)
            {
                // Clearing sends only the now-empty list; there is no push.
                m_MsgBoxView.NotifyToUpdateMsgs(m_MsgList);
            }
            return this;
        }

        // ---- 业务逻辑

        protected override void OnCreate(object[] args)
        {
            base.OnCreate(args);
            if (m_MsgBoxView != null)
            {
                m_MsgBoxView.NotifyToLaunch();
                if (m_MsgList.Count > 0)
                {
                    // The push is skipped when the list is empty, but the update below still runs,
                    // so the view always gets the full list.
                    m_MsgBoxView.NotifyToPushMsgs(new List<string>(m_MsgList));
                }
                m_MsgBoxView.NotifyToUpdateMsgs(m_MsgList);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (m_MsgBoxView != null)
            {
                m_MsgBoxView.NotifyToClose();
            }
        }
    }
}
