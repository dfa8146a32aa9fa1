/*
 * Base class for dialog views. The builder stores the texts in protected fields through the Notify
 * methods and triggers OnShow and OnCancel. Subclasses call HandlePositiveBtn and
 * HandleNegativeBtn from their button handlers, which run the actions the builder assigned.
 */
using System;

namespace Libra.Runtime.MVC
{
    public abstract class AlertDialogView
    {
        protected string titleStr;
        protected string messageStr;
        protected string positiveBtnName;
        protected string negativeBtnName;

        /// <summary>
        /// Both actions start empty, so a button pressed before the builder wires them does
        /// nothing.
        /// </summary>
        internal Action onClickPositiveBtn = () => { };
        internal Action onClickNagetiveBtn = () => { };

        protected AlertDialogView()
        {
        }

        internal void NotifyToSetTitle(string titleStr)
        {
            this.titleStr = titleStr;
        }

        internal void NotifyToSetMessage(string messageStr)
        {
            this.messageStr = messageStr;
        }

        internal void NotifyToSetPositiveBtn(string btnName)
        {
            positiveBtnName = btnName;
        }

        internal void NotifyToSetNagetiveBtn(string btnName)
        {
            negativeBtnName = btnName;
        }

        internal void NotifyToShow()
        {
            OnShow();
        }

        internal void NotifyToCancel()
        {
            OnCancel();
        }

        protected void HandlePositiveBtn()
        {
            onClickPositiveBtn();
        }

        protected void HandleNegativeBtn()
        {
            onClickNagetiveBtn();
        }

        // ---- 逻辑回调

        protected abstract void OnShow();

        protected abstract void OnCancel();
    }
}
