/*
 * A dialog handle that carries the two button mask values and a cancel action. Cancel runs
 * whatever action was assigned, which does nothing by default.
 */
using System;

namespace Libra.Runtime.MVC
{
    /// <summary>
    /// 对话框数据，视图传入此数据的Cancel回调，模块监听此对话框数据
    /// </summary>
    public class AlertDialog
    {
        /// <summary>
        /// 肯定按钮的掩码表示，通知模块处理时判定回调
        /// </summary>
        public const byte BUTTON_POSITIVE = 0x01;
        /// <summary>
        /// 否定按钮的掩码表示，通知模块处理时判定回调
        /// </summary>
        public const byte BUTTON_NEGATIVE = 0x02;

        internal Action onCancel = () => { };

        public void Cancel()
        {
            onCancel();
        }
    }
}
