/*
 * Builds and runs a pop-up dialog module through chained setters whose values are read only when
 * the module is created. OnCreate makes an AlertDialog whose Cancel finishes the module. It also
 * wires the view's two buttons to the click listener with the matching mask and the dialog ID,
 * pushes the texts to the view and shows it. OnDestroy tells the view to cancel and drops both
 * references. Setters called after creation are not passed to the view.
 */
using System;

namespace Libra.Runtime.MVC
{
    /// <summary>
    /// 对话框模块构造器
    /// </summary>
    public class AlertDialogBuilder : LIBPopUIModule
    {
        private AlertDialogView m_DialogView;
        private AlertDialog m_AlertDialog;
        private Action<AlertDialog, byte, int> m_OnDialogClick;
        /// <summary>
        /// Passed back unchanged to the click listener; it stays -1 unless SetDialogId is called.
        /// </summary>
        private int m_DialogId = -1;

        private string m_TitleStr = string.Empty;
        private string m_MsgStr = string.Empty;
        private string m_PositiveBtnName = string.Empty;
        private string m_NagetiveBtnName = string.Empty;

        public AlertDialogBuilder(LIBStackModuleAdmin controller) : base(controller)
        {
        }

        public AlertDialogBuilder SetDialogId(int dialogId)
        {
            m_DialogId = dialogId;
            return this;
        }

        public AlertDialogBuilder SetTitle(string titleStr)
        {
            m_TitleStr = titleStr;
            return this;
        }

        public AlertDialogBuilder SetMessage(string messageStr)
        {
            m_MsgStr = messageStr;
            return this;
        }

        public AlertDialogBuilder SetPositiveBtn(string btnName)
        {
            m_PositiveBtnName = btnName;
            return this;
        }

        public AlertDialogBuilder SetNagetiveBtn(string btnName)
        {
            m_NagetiveBtnName = btnName;
            return this;
        }

        /// <summary>
        /// 通过此回调通知用户响应结果信息
        /// <para>回调参数：通知放弃的对话框、被点击按钮掩码、对话框识别ID</para>
        /// </summary>
        public AlertDialogBuilder SetClickListener(Action<AlertDialog, byte, int> onClick)
        {
            // The listener receives the AlertDialog and closes the dialog by calling Cancel on it;
            // a button click on its own does not finish the module.
            m_OnDialogClick = onClick;
            return this;
        }

        /// <summary>
        /// 对话框模块的视图接口
        /// </summary>
        public AlertDialogBuilder SetView(AlertDialogView view)
        {
            m_DialogView = view;
            return this;
        }

        // ---- 业务逻辑

        protected override void OnCreate(object[] args)
        {
            base.OnCreate(args);

            m_AlertDialog = new AlertDialog();
            m_AlertDialog.onCancel = () =>
            {
                Finish();
            };

            // Without a view, nothing is shown and button clicks cannot reach the listener.
            if (m_DialogView != null)
            {
                m_DialogView.onClickPositiveBtn = () =>
                {
                    if (m_OnDialogClick != null)
                    {
                        m_OnDialogClick(m_AlertDialog, AlertDialog.BUTTON_POSITIVE, m_DialogId);
                    }
                };
                m_DialogView.onClickNagetiveBtn = () =>
                {
                    if (m_OnDialogClick != null)
                    {
                        m_OnDialogClick(m_AlertDialog, AlertDialog.BUTTON_NEGATIVE, m_DialogId);
                    }
                };
                m_DialogView.NotifyToSetTitle(m_TitleStr);
                m_DialogView.NotifyToSetMessage(m_MsgStr);
                m_DialogView.NotifyToSetPositiveBtn(m_PositiveBtnName);
                m_DialogView.NotifyToSetNagetiveBtn(m_NagetiveBtnName);
                // The texts are pushed before NotifyToShow so that OnShow can read them from the
                // view's fields.
                m_DialogView.NotifyToShow();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            m_AlertDialog = null;
            if (m_DialogView != null)
            {
                m_DialogView.NotifyToCancel();
            }
            m_DialogView = null;
        }
    }
}
