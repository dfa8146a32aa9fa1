/*
 * A module with a focus flag that LIBStackModuleAdmin sets and clears through the Notify calls.
 * OnGetFocus and OnLoseFocus are raised after the flag changes. If EnableStack returns false, the
 * module stays out of the focus stack.
 */
namespace Libra.Runtime.MVC
{
    using UnityEngine;


    public abstract class LIBStackModule : LIBModule
    {
        private bool m_IsGetFocus = false;

        /// <summary>
        /// 判断模块是否已经得到焦点
        /// </summary>
        /// <returns></returns>
        public bool IsGetFocus()
        {
            return m_IsGetFocus;
        }

        public virtual bool EnableStack()
        {
            return true;
        }

        internal void NotifyToGetFocus()
        {
            m_IsGetFocus = true;
            OnGetFocus();
        }
        internal void NotifyToLoseFocus()
        {
            m_IsGetFocus = false;
            OnLoseFocus();
        }

        /// <summary>
        /// 得到焦点事件
        /// </summary>
        protected virtual void OnGetFocus()
        {
        }

        /// <summary>
        /// 失去焦点事件
        /// </summary>
        protected virtual void OnLoseFocus()
        {
        }
    }
}
